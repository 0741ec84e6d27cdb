using System;
using EvteTo.Engine;

namespace ManualCalls
{
    /// <summary>
    /// The management site's part: one of the four manual calls of TransactApp, with an account
    /// and a name, printing the return value and Message.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            TransactApp app = new TransactApp();
            string message;
            if (args.Length == 3 && args[0] == "export")
            {
                Console.WriteLine(app.ManualDataExport(args[1], args[2], out message));
            }
            else if (args.Length == 3 && args[0] == "import")
            {
                Console.WriteLine(app.ManualDataImport(args[1], args[2], out message));
            }
            else if (args.Length == 4 && args[0] == "upload")
            {
                Console.WriteLine(app.AfreshUpload(args[1], args[2], args[3], out message));
            }
            else if (args.Length == 4 && args[0] == "download")
            {
                Console.WriteLine(app.AfreshDownload(args[1], args[2], args[3], out message));
            }
            else
            {
                Console.WriteLine("ManualCalls export|import ACC NAME  or  ManualCalls upload|download LOGID ACC NAME");
                return 2;
            }
            Console.WriteLine(message);
            return 0;
        }
    }
}
