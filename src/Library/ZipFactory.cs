/*
 * Wraps SharpZipLib to pack a folder's matching XML files into one zip archive and to unpack an
 * archive into a folder. Before Zip, the caller sets FolderToZIP, FileNameZipped and FiltrName;
 * before UnZip, FileNameZipped and ZIPToFolder. The stream fields hold the archive open only
 * during one call, and CloseZipFile releases them. Relative paths resolve against the process
 * current directory.
 */
using System;
using System.IO;
using EvteTo.Library;

namespace Library
{
    public class ZipFactory : IDisposable
    {
        private string m_FolderToZIP;	//将要压缩的文件
        private string m_FileNameZipped;	//压缩后的文件名
        private string m_ZIPToFolder;	//解压缩路径
        /// <summary>
        /// In the Zip loop a file is packed only when its full path contains this text; the default
        /// empty string matches every path.
        /// </summary>
        private string m_FiltrName;     //排除文件类型
        /// <summary>
        /// Reused for every entry and reset before each file's checksum.
        /// </summary>
        private ICSharpCode.SharpZipLib.Checksum.Crc32 m_Crc;
        /// <summary>
        /// 将要压缩的文件
        /// </summary>
        public string FolderToZIP
        {
            get { return this.m_FolderToZIP; }
            set { this.m_FolderToZIP = value; }
        }

        /// <summary>
        /// 解压缩路径
        /// </summary>
        public string ZIPToFolder
        {
            get { return this.m_ZIPToFolder; }
            set { this.m_ZIPToFolder = value; }
        }

        /// <summary>
        /// 压缩后的文件名
        /// </summary>
        public string FileNameZipped
        {
            get { return this.m_FileNameZipped; }
            set { this.m_FileNameZipped = value; }
        }
        /// <summary>
        /// 排除类型名
        /// </summary>
        public string FiltrName
        {
            get { return this.m_FiltrName; }
            set { this.m_FiltrName = value; }
        }

        private ICSharpCode.SharpZipLib.Zip.ZipOutputStream m_ZipOutputStream = null;
        private ICSharpCode.SharpZipLib.Zip.ZipInputStream m_ZipInputStream = null;

        public ZipFactory()
        {
            this.m_FolderToZIP = string.Empty;
            this.m_FileNameZipped = string.Empty;
            this.m_FiltrName = string.Empty;
        }

        /// <summary>
        /// 压缩指定文件夹下指定文件
        /// </summary>
        public void Zip()
        {
            //检查存在性
            if (!System.IO.Directory.Exists(this.m_FolderToZIP))
            {
                throw new Exception("待压缩的文件夹目录不存在！");
            }
            else if (this.m_FileNameZipped.Trim().Length == 0)
            {
                throw new Exception("请给定一个压缩文件名！");
            }

            // Only files directly in the folder are listed; subfolders are not searched.
            string[] filenames = System.IO.Directory.GetFiles(this.m_FolderToZIP.Trim());
            // This checks only that some file exists. If none of the files passes the filter
            // below, an archive with no entries is still written.
            if (filenames.Length == 0)
            {
                throw new Exception("当前待压缩的文件夹目录(" + this.m_FolderToZIP + ")下没有文件！");
            }

            try
            {
                //计算文件的 CRC 信息
                this.m_Crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

                this.m_ZipOutputStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(this.m_FileNameZipped));
                this.m_ZipOutputStream.SetLevel(6);	//压缩级别 (0-9)
                System.Collections.Generic.List<string> zipped = new System.Collections.Generic.List<string>();

                foreach (string file in filenames)
                {
                    // The extension test is case-sensitive, so "a.XML" is skipped even when its
                    // path contains FiltrName.
                    if (file.IndexOf(this.m_FiltrName) != -1 && Path.GetExtension(file) == ".xml")
                    {
                        System.IO.FileStream fileStream = System.IO.File.OpenRead(file);
                        // The whole file is read into memory with one Read call sized to its
                        // length. Its CRC is computed from that buffer before the entry header is
                        // written.
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);

                        // Entries use the bare file name, so the archive is flat; the timestamp is
                        // the time of zipping, not the file's own.
                        ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(Path.GetFileName(file));

                        entry.DateTime = System.DateTime.Now;
                        entry.Size = fileStream.Length;
                        fileStream.Close();

                        this.m_Crc.Reset();
                        this.m_Crc.Update(buffer);
                        entry.Crc = this.m_Crc.Value;

                        this.m_ZipOutputStream.PutNextEntry(entry);
                        this.m_ZipOutputStream.Write(buffer, 0, buffer.Length);
                        zipped.Add(file);
                    }
                }
                // The archive must be closed before deletion so its central directory is written.
                // If any step above throws, deletion is skipped and the source files remain.
                this.CloseZipFile();
                // The source files are deleted only once the archive is complete.
                zipped.ForEach(FileFactory.FileDelete);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 解压缩一个 zip 文件。
        /// </summary>
        public void UnZip()
        {
            //检查存在性
            if (!System.IO.File.Exists(this.m_FileNameZipped.Trim()))
            {
                throw new Exception("待解压缩的文件不存在！");
            }
            else if (!System.IO.Directory.Exists(this.m_ZIPToFolder.Trim()))
            {
                throw new Exception("解压缩的文件存放目录不存在！");
            }

            try
            {
                //解压缩从这里开始
                this.m_ZipInputStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(System.IO.File.OpenRead(this.m_FileNameZipped));

                ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                // Used as the allowed prefix: every resolved entry path must start with it, which
                // rejects names such as "..\x.xml" that climb out of the folder.
                string rootPath = Path.GetFullPath(this.m_ZIPToFolder);
                while ((entry = this.m_ZipInputStream.GetNextEntry()) != null)
                {
                    // Entry names are appended with no separator, so ZIPToFolder is expected to
                    // end in one: "C:\in\" plus "a/b.xml" gives "C:\in\a\b.xml".
                    string targetPath = Path.GetFullPath(this.m_ZIPToFolder + entry.Name);
                    if (!targetPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                    {
                        this.CloseZipFile();
                        throw new Exception("压缩包内文件路径超出解压缩目录：" + entry.Name);
                    }
                    // The entry's folder is created; a folder entry has nothing more to write. An
                    // existing file with the same name is overwritten.
                    Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                    if (entry.IsDirectory)
                    {
                        continue;
                    }
                    System.IO.FileStream fileStream = System.IO.File.Create(targetPath);
                    int size = 2048;
                    byte[] buffer = new byte[2048];
                    while (true)
                    {
                        // Read returns 0 at the end of the current entry, not of the whole
                        // archive, and that ends the copy for this file.
                        size = m_ZipInputStream.Read(buffer, 0, buffer.Length);
                        if (size > 0)
                        {
                            fileStream.Write(buffer, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    fileStream.Close();
                }
                this.CloseZipFile();
            }
            catch (Exception ex)
            {
                // Closes the input stream before rethrowing so the archive file is not left open.
                this.CloseZipFile();
                throw ex;
            }
        }

        /// <summary>
        /// 关闭打开的文件 ZipInstream ZipOutstream
        /// </summary>
        private void CloseZipFile()
        {
            if (this.m_ZipOutputStream != null)
            {
                this.m_ZipOutputStream.Close();
                this.m_ZipOutputStream = null;
            }

            if (this.m_ZipInputStream != null)
            {
                this.m_ZipInputStream.Close();
                this.m_ZipInputStream = null;
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Closes only the output stream; UnZip releases the input stream itself on both success
        /// and failure.
        /// </summary>
        public void Dispose()
        {
            if (this.m_ZipOutputStream != null)
            {
                this.m_ZipOutputStream.Close();
                this.m_ZipOutputStream = null;
            }
        }

        #endregion
    }
}
