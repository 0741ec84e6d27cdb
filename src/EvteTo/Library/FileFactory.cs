/*
 * Static file and folder helpers over System.IO that never throw. Each method catches every
 * exception and either returns an empty string or does nothing, so callers can't tell a failed
 * write, copy, move or delete from a successful one. WriteFile relies on FolderCreateByPath to
 * make the parent folder first. The two-argument FolderCreate changes the process-wide current
 * directory, which affects every later relative path in the process.
 */
using System;
using System.Text;
using System.IO;

namespace EvteTo.Library
{
    public class FileFactory
    {
        public static string GetFileExtension(string path)
        {
            // Returned unchanged if Path.GetExtension throws, so a failure looks the same as a
            // path with no extension.
            string extension = string.Empty;
            try
            {
                extension = Path.GetExtension(path);
                return extension;
            }
            catch (Exception)
            {
                return extension;
            }
        }
        public static string GetFileName(string path)
        {
            string filename = string.Empty;
            try
            {
                filename = Path.GetFileName(path);
                return filename;
            }
            catch (Exception)
            {
                return filename;
            }
        }
        public static void WriteFile(string path, string content)
        {
            try
            {
                //确保创建目录
                FolderCreateByPath(path);
                // File.CreateText below creates or truncates the file in either case; afterward
                // the file holds content plus one line break, written as UTF-8.
                if (!File.Exists(path))
                {
                    FileStream fs = File.Create(path);
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                }
                StreamWriter sw = File.CreateText(path);
                sw.WriteLine(content);
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
            catch (Exception)
            {
            }
        }
        public static void FileAppend(string path, string content)
        {
            try
            {
                // A missing file stays missing: nothing is appended and no file is created.
                if (File.Exists(path))
                {
                    StreamWriter sw = File.AppendText(path);
                    sw.WriteLine(content);
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
        public static void FileCopy(string orignFile, string newFile)
        {
            try
            {
                if (File.Exists(orignFile))
                {
                    // The third argument lets an existing newFile be overwritten.
                    File.Copy(orignFile, newFile, true);
                }
            }
            catch (Exception)
            {
            }
        }
        public static void FileMove(string orignFile, string newFile)
        {
            try
            {
                if (File.Exists(orignFile))
                {
                    // File.Move fails when newFile already exists; the catch then leaves both
                    // files as they were.
                    File.Move(orignFile, newFile);
                }
            }
            catch (Exception)
            {
            }
        }
        public static void FileDelete(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
            }
        }
        public static string FileRead(string path)
        {
            string content = string.Empty;
            try
            {
                // A missing file, an unreadable file and an empty file all yield an empty string.
                if (File.Exists(path))
                {
                    StreamReader sr = new StreamReader(path, System.Text.Encoding.UTF8);
                    content = sr.ReadToEnd();
                    sr.Close();
                }
                return content;
            }
            catch (Exception)
            {
                return content;
            }
        }
        public static void FolderCreateByPath(string path)
        {
            try
            {
                // For "C:\out\a.xml" this gives "C:\out". A bare file name gives an empty string,
                // so no folder is created and WriteFile writes into the current directory.
                string destDir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(destDir))
                {
                    FolderCreate(destDir);
                }
            }
            catch (Exception)
            {
            }
        }
        public static void FolderCreate(string orignFolder)
        {
            try
            {
                if (!Directory.Exists(orignFolder))
                {
                    Directory.CreateDirectory(orignFolder);
                }
            }
            catch (Exception)
            {
            }
        }
        public static void FolderDelete(string orignFolder)
        {
            try
            {
                if (Directory.Exists(orignFolder))
                {
                    // The true argument also deletes every file and subfolder inside.
                    Directory.Delete(orignFolder,true);
                }
            }
            catch (Exception)
            {
            }
        }
        public static void FolderCreate(string orignFolder, string newFloder)
        {
            try
            {
                if (!Directory.Exists(orignFolder))
                {
                    Directory.CreateDirectory(orignFolder);
                }
                // Changes the current directory for the whole process. A relative newFloder is
                // then created inside orignFolder, and relative paths used anywhere afterward
                // resolve from there.
                Directory.SetCurrentDirectory(orignFolder);
                if (!Directory.Exists(newFloder))
                {
                    Directory.CreateDirectory(newFloder);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
