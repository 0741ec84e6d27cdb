/*
 * Writes log text to one file per day, named by the current date, under Log in the application
 * base directory. The file is appended to when it exists and written new when it does not; an
 * exception's full ToString follows the message after a line break.
 */
using System;
using EvteTo.Library;

namespace EvteTo
{
    /// <summary>
    /// 日志：每天一个文本文件，放在程序目录的 Log 文件夹下。
    /// </summary>
    public class LogBLL
    {
        private static readonly object locker = new object();

        public static void WriteLog(string message)
        {
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            // Serializes the exists check and the write across threads in this process.
            lock (locker)
            {
                if (System.IO.File.Exists(path))
                {
                    FileFactory.FileAppend(path, message);
                }
                else
                {
                    FileFactory.WriteFile(path, message);
                }
            }
        }

        public static void WriteLog(string message, Exception ex)
        {
            WriteLog(message + "\r\n" + ex.ToString());
        }
    }
}
