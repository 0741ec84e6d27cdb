/*
 * Prepares the shared test environment, with the assembly's tests run one at a time because they
 * share the same folders, database and configuration file. The static constructor runs once: it
 * climbs from the test binaries to the folder holding stubs/start.sh, derives the run, upload and
 * reply paths from it, and runs that script, failing setup on a non-zero exit. Tests then call
 * Reset to clear folders and tables, and use SeedRecords, Log, Item and PutReply to build the rows
 * and reply packages the jobs consume. Setting rewrites one appSettings value on disk and installs
 * a fresh configuration system so the new value is read.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using EvteTo.Library;
using EvteTo.SysConfig;
using Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvteTo.Tests
{
    /// <summary>
    /// The stand-ins of stubs/start.sh (SQL Server, FTP, platform web service), started once, and a
    /// clean database and clean folders before each test.
    /// </summary>
    public static class StandIns
    {
        public static readonly string Run;
        public static readonly string Upload;
        public static readonly string Reply;

        static StandIns()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one directory per pass until the script is found.
            while (!File.Exists(Path.Combine(root, "stubs", "start.sh")))
            {
                // TrimEnd drops a trailing separator; without it GetDirectoryName would return the
                // same folder and the loop would never climb.
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Run = Path.Combine(root, "run");
            Upload = Path.Combine(Run, "ftp", "upload");
            Reply = Path.Combine(Run, "ftp", "reply");
            // Under the test host Mono's System.Web, once a SOAP client is made, replaces the
            // configuration system with one that finds no settings (the host has no entry
            // assembly); the test assembly's own settings are kept in force.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            // Fails setup early if the service address setting is missing.
            Assert.NotNull(BaseConfig.GZFWPT_WW_WebService);
            // Captured before the client is built and written back right after it is disposed, so
            // the configuration system swapped in while the client is created does not stay in
            // force.
            object settings = system.GetValue(null);
            new EvteTo.WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(BaseConfig.GZFWPT_WW_WebService).Dispose();
            system.SetValue(null, settings);
            // The path is quoted so spaces in it survive; WaitForExit blocks until the script has
            // finished starting everything.
            Process start = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(root, "stubs", "start.sh") + "\"") { UseShellExecute = false });
            start.WaitForExit();
            Assert.Equal(0, start.ExitCode);
        }

        public static string YearMonth
        {
            // Month is not zero-padded, so month 4 gives the year, a separator, "4" and a trailing
            // separator.
            get { return DateTime.Now.Year + Path.DirectorySeparatorChar.ToString() + DateTime.Now.Month + Path.DirectorySeparatorChar; }
        }

        /// <summary>Empties the tables and the folders that the jobs read and write.</summary>
        public static BADataContextDataContext Reset()
        {
            // Only top-level files are deleted; subfolders and the folders themselves are kept.
            foreach (string folder in new[] { Upload, Reply })
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    File.Delete(file);
                }
            }
            // File.Delete does not throw when the file is absent, so Reset also works before the
            // file has ever been written.
            File.Delete(Path.Combine(Run, "ftp", "state.json"));
            FileFactory.FolderDelete(BaseConfig.ExportDir);
            FileFactory.FolderDelete(BaseConfig.ImportDir);
            BADataContextDataContext context = Context();
            // Rows are removed with raw SQL on a fresh context, which is then returned for the
            // test's own queries.
            foreach (string table in new[] { "T_Record_Info", "T_About_Units", "T_Project_Info", "T_Field_Info", "T_Pot_Info", "T_Project_Main_Content_Info", "sys_Group", "Sys_Log", "T_Notice_Info" })
            {
                context.ExecuteCommand("delete from " + table);
            }
            return context;
        }

        public static BADataContextDataContext Context()
        {
            return new BADataContextDataContext(BaseConfig.BACon);
        }

        /// <summary>Pending filing records (Check_Flag 1, not exported), each with its related rows and group.</summary>
        public static List<string> SeedRecords(int count)
        {
            BADataContextDataContext context = Context();
            // The group is inserted once per call and referenced by every record through group_ID
            // 1.
            context.sys_Group.InsertOnSubmit(new sys_Group { GroupID = 1, G_CName = "贵阳市消防支队" });
            List<string> numbers = new List<string>();
            for (int i = 0; i < count; i++)
            {
                // The index is padded to three digits, so i = 7 gives "BA2026007"; counts above
                // 1000 give longer numbers.
                string no = "BA2026" + i.ToString("000");
                numbers.Add(no);
                // Filing times step one hour per record, so records sort in seeding order.
                context.T_Record_Info.InsertOnSubmit(new T_Record_Info { Beian_No = no, Beian_type = 1, Project_name = "工程" + i, Project_Addr = "贵阳市观山湖区", Unit_Name = "建设单位", Check_Flag = "1", delete_flag = 0, prep_field3 = "0", prep_field5 = "0", Beian_DateTime = new DateTime(2026, 12, 1, 9, 0, 0).AddHours(i), group_ID = 1, validate_code = "V" + i });
                context.T_About_Units.InsertOnSubmit(new T_About_Units { beiAn_No = no, unit_name = "设计院" });
                context.T_Project_Info.InsertOnSubmit(new T_Project_Info { Beian_No = no, Builder_Name = "综合楼", Height = 12.5m });
                context.T_Field_Info.InsertOnSubmit(new T_Field_Info { Beian_no = no, Field_Material_Name = "木材", Field_Material_Quantity = 3.25m });
                context.T_Pot_Info.InsertOnSubmit(new T_Pot_Info { Beian_No = no, Position = "东侧", Type_Water = 1 });
                context.T_Project_Main_Content_Info.InsertOnSubmit(new T_Project_Main_Content_Info { beiAn_No = no, item_material = "钢结构" });
            }
            // All queued rows are written in a single SubmitChanges.
            context.SubmitChanges();
            return numbers;
        }

        public static Sys_Log Log(char logType, char ftp, char webService, string fileName)
        {
            // Both failure counters start at 1; the flag chars come from the caller or from
            // casting the enum members.
            return new Sys_Log { ID = Common.Get_NewUUID(), Logdate = DateTime.Now, Logtype = logType, IsFTP = ftp, FTPFailedNum = 1, IsWebService = webService, ServiceFailedNum = 1, ISFQ = (char)eISFQ.否, FileName = fileName, Deleted = (char)eDeleted.否 };
        }

        /// <summary>
        /// A reply package in the FTP reply folder: name.zip with name-GGSJ.xml and
        /// name-FileValidate.xml, as the platform writes them.
        /// </summary>
        public static void PutReply(string name, List<XFJD_FLWSB_YGFWGA> items)
        {
            // Files are staged outside the reply folder, so only the finished zip appears where
            // the jobs look.
            string folder = Path.Combine(Run, "replysource") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            using (FileStream fs = File.Create(folder + name + "-GGSJ.xml"))
            {
                // Serialized with the list's own runtime type, List<XFJD_FLWSB_YGFWGA>.
                new DataContractSerializer(items.GetType()).WriteObject(fs, items);
            }
            using (FileStream fs = File.Create(folder + name + "-FileValidate.xml"))
            {
                new DataContractSerializer(typeof(FileValidate)).WriteObject(fs, new FileValidate { PreviousFile = "previous.zip" });
            }
            new global::Library.ZipFactory { FolderToZIP = folder, FileNameZipped = Path.Combine(Reply, name + ".zip"), FiltrName = name }.Zip();
        }

        public static XFJD_FLWSB_YGFWGA Item(string beianNo, string gglx, char cljg, DateTime slsj)
        {
            return new XFJD_FLWSB_YGFWGA { ID = Common.Get_NewUUID(), WWBH = beianNo, GGLX = gglx, CLJG = cljg, SLSJ = slsj };
        }

        /// <summary>Sets one appSettings value in the test assembly's settings; returns the old one.</summary>
        public static string Setting(string key, string value)
        {
            // Opens the very file the app domain reads its settings from, not a copy.
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            // The key must already exist: the indexer yields null for an absent key, and the read
            // then throws.
            string old = config.AppSettings.Settings[key].Value;
            config.AppSettings.Settings[key].Value = value;
            config.Save();
            // Mono's RefreshSection does not read the file again: a new configuration system does.
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            // Creates ClientConfigurationSystem through its non-public constructor, so the next
            // read loads the saved file.
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Activator.CreateInstance(client, true));
            // Returning the old value lets a test restore it with a second call.
            return old;
        }

        public static string PlatformState()
        {
            // Throws if the platform web service has not yet written its state file since the last
            // Reset.
            return File.ReadAllText(Path.Combine(Run, "ftp", "state.json"));
        }
    }
}
