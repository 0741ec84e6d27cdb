/*
 * Uploads and downloads files over FTP, resolving each remote name against one base directory Uri.
 * Every call builds a fresh FtpWebRequest through Create, with the stored credentials, binary mode
 * and KeepAlive off, so calls share no connection. UploadFile can first probe the remote file size
 * to avoid overwriting, and DownloadFile streams the reply into a local file.
 */
using System;
using System.IO;
using System.Net;

namespace EvteTo.Library
{
    /// <summary>
    /// FTP 上传下载（FtpWebRequest）。Uri 是远程目录，文件名相对于它。
    /// </summary>
    public class FTPFactory
    {
        private Uri uri;
        private NetworkCredential credential;

        public FTPFactory(Uri uri, string account, string password)
        {
            this.uri = uri;
            this.credential = new NetworkCredential(account, password);
        }

        public Uri Uri
        {
            get { return this.uri; }
        }

        /// <summary>
        /// 发送一个 FTP 命令（如 LIST、RETR），返回服务器的应答。
        /// </summary>
        public FtpWebResponse Open(Uri target, string method)
        {
            return (FtpWebResponse)Create(target, method).GetResponse();
        }

        public void UploadFile(string localFile, string remoteName, bool overwrite)
        {
            // Relative Uri rules apply: base .../in/ with a.zip gives .../in/a.zip, but without
            // the trailing slash the base's last segment is replaced.
            Uri target = new Uri(this.uri, remoteName);
            if (!overwrite)
            {
                bool exists = true;
                try
                {
                    // A SIZE reply counts as the file existing, and any WebException, whatever its
                    // cause, counts as absent, so the upload goes ahead.
                    Open(target, WebRequestMethods.Ftp.GetFileSize).Close();
                }
                catch (WebException)
                {
                    exists = false;
                }
                if (exists)
                {
                    throw new IOException("FTP文件已存在：" + remoteName);
                }
            }
            FtpWebRequest request = Create(target, WebRequestMethods.Ftp.UploadFile);
            // The whole local file is read into memory before the request stream opens.
            byte[] content = File.ReadAllBytes(localFile);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(content, 0, content.Length);
            }
            // Reading the response completes the transfer and surfaces the server's failure as a
            // WebException.
            request.GetResponse().Close();
        }

        public void DownloadFile(string remoteName, string localFolder, string localName)
        {
            using (FtpWebResponse response = Open(new Uri(this.uri, remoteName), WebRequestMethods.Ftp.DownloadFile))
            using (Stream stream = response.GetResponseStream())
            {
                FileFactory.FolderCreate(localFolder);
                // The folder and name are concatenated, not combined, so localFolder must end with
                // a separator; File.Create replaces an existing file.
                using (FileStream file = File.Create(localFolder + localName))
                {
                    stream.CopyTo(file);
                }
            }
        }

        private FtpWebRequest Create(Uri target, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(target);
            request.Method = method;
            request.Credentials = this.credential;
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }
    }
}
