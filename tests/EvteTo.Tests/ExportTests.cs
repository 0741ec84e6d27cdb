/*
 * xUnit tests of the export path and of the zip helpers. Each test resets the database and folders
 * through StandIns, seeds pending records or Sys_Log rows, and runs TransactApp's automatic,
 * manual or retry export. It then reads a fresh context to check the uploaded package, the record
 * flags, the Sys_Log row and the platform's saved state. Tests that change a setting restore it in
 * finally, so later tests see the old value. The zip tests work in their own folders under
 * StandIns.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvteTo.Engine;
using EvteTo.SysConfig;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Xunit;

namespace EvteTo.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Today's date, in yyMMdd form, is part of the prefix, so the expected names hold only for
        /// packages made on the same day the assertions run; a three-digit number and .zip follow.
        /// </summary>
        private static string Prefix
        {
            get { return "GZ-99-01-01-D" + DateTime.Now.ToString("yyMMdd") + "-52010-"; }
        }

        [Fact]
        public void DataExport_uploads_the_package_marks_the_records_and_logs_success()
        {
            StandIns.Reset();
            StandIns.SeedRecords(3);

            new TransactApp().DataExport();

            string zip = Path.Combine(StandIns.Upload, Prefix + "001.zip");
            Assert.True(File.Exists(zip));
            using (ZipFile package = new ZipFile(zip))
            {
                // Each entry name is the prefix, a three-digit number, then a suffix.
                // Substring(Prefix.Length + 3) cuts off the first two, so only the three suffixes
                // are compared, sorted ordinally.
                Assert.Equal(new[] { "-BASLSJ.xml", "-BASLSJSL.xml", "-FileValidate.xml" }, package.Cast<ZipEntry>().Select(e => e.Name.Substring(Prefix.Length + 3)).OrderBy(n => n, StringComparer.Ordinal));
            }
            BADataContextDataContext context = StandIns.Context();
            // prep_field5 "1" marks an exported record, and the batch-failure test expects "0" for
            // records that are still pending.
            Assert.All(context.T_Record_Info, r => Assert.Equal("1", r.prep_field5));
            Sys_Log log = context.Sys_Log.Single();
            Assert.Equal(Prefix + "001.zip", log.FileName);
            Assert.Equal((char)eLogType.数据导出, log.Logtype);
            Assert.Equal((char)eFTPType.成功, log.IsFTP);
            Assert.Equal((char)eWebServiceState.成功, log.IsWebService);
            // The package name must appear in the platform's saved state, showing the platform was
            // told of the upload.
            Assert.Contains(Prefix + "001.zip", StandIns.PlatformState());
        }

        [Fact]
        public void ManualDataExport_returns_the_count_and_the_summary()
        {
            StandIns.Reset();
            StandIns.SeedRecords(2);

            string message;
            int count = new TransactApp().ManualDataExport("admin", "管理员", out message);

            Assert.Equal(2, count);
            // Each "\\n" here is a literal backslash and n, not a line break, and the 【2】 count
            // matches the two seeded records.
            Assert.Equal("已上报" + Prefix + "001.zip信件包至互联网管理系统\\n里面包含【2】条外网备案受理数据\\n备案时间从 2026-12-01 09:00:00 到 2026-12-01 10:00:00\\n", message);
            Sys_Log log = StandIns.Context().Sys_Log.Single();
            Assert.Equal("admin", log.Acc);
            Assert.Equal((char)eWebServiceState.成功, log.IsWebService);
        }

        [Fact]
        public void AfreshUpload_uploads_and_reports_a_package_whose_upload_failed()
        {
            BADataContextDataContext context = StandIns.Reset();
            string name = Prefix + "005.zip";
            // AfreshUpload sends the file that already lies under ExportDir plus the folder stored
            // in FileFolder, and it does not rebuild that file, so its content "package" arrives
            // unchanged.
            Directory.CreateDirectory(BaseConfig.ExportDir + StandIns.YearMonth);
            File.WriteAllText(BaseConfig.ExportDir + StandIns.YearMonth + name, "package");
            Sys_Log failed = StandIns.Log((char)eLogType.数据导出, (char)eFTPType.失败, (char)eWebServiceState.失败, name);
            failed.FileFolder = StandIns.YearMonth;
            context.Sys_Log.InsertOnSubmit(failed);
            context.SubmitChanges();

            string message;
            // The returned message becomes the assertion's failure text when the call returns
            // false.
            Assert.True(new TransactApp().AfreshUpload(failed.ID, "admin", "管理员", out message), message);

            Assert.Equal("package", File.ReadAllText(Path.Combine(StandIns.Upload, name)));
            Sys_Log log = StandIns.Context().Sys_Log.Single();
            // The existing row is updated in place, and Acc takes the manual caller's account.
            Assert.Equal((char)eFTPType.成功, log.IsFTP);
            Assert.Equal((char)eWebServiceState.成功, log.IsWebService);
            Assert.Equal("admin", log.Acc);
        }

        [Fact]
        public void The_package_number_follows_the_highest_of_the_day()
        {
            BADataContextDataContext context = StandIns.Reset();
            // The highest number logged today is 007, so the next package is 008; the 042 row has
            // another date and does not count.
            context.Sys_Log.InsertOnSubmit(StandIns.Log((char)eLogType.数据导出, (char)eFTPType.成功, (char)eWebServiceState.成功, Prefix + "007.zip"));
            context.Sys_Log.InsertOnSubmit(StandIns.Log((char)eLogType.数据导出, (char)eFTPType.成功, (char)eWebServiceState.成功, "GZ-99-01-01-D000101-52010-042.zip"));
            context.SubmitChanges();
            StandIns.SeedRecords(1);

            new TransactApp().DataExport();

            Assert.True(File.Exists(Path.Combine(StandIns.Upload, Prefix + "008.zip")));
        }

        [Fact]
        public void A_failed_upload_that_reaches_FailedNum_is_given_up()
        {
            BADataContextDataContext context = StandIns.Reset();
            Sys_Log failed = StandIns.Log((char)eLogType.数据导出, (char)eFTPType.失败, (char)eWebServiceState.失败, "missing.zip");
            // Starting one below the limit, the retry inside DataExport fails because missing.zip
            // does not exist, which raises the count to FailedNum and sets ISFQ to 是.
            failed.FTPFailedNum = BaseConfig.FailedNum - 1;
            context.Sys_Log.InsertOnSubmit(failed);
            context.SubmitChanges();
            StandIns.SeedRecords(1);

            new TransactApp().DataExport();

            Sys_Log log = StandIns.Context().Sys_Log.Single(c => c.ID == failed.ID);
            Assert.Equal(BaseConfig.FailedNum, log.FTPFailedNum);
            Assert.Equal((char)eISFQ.是, log.ISFQ);
        }

        [Fact]
        public void A_batch_that_fails_before_its_package_leaves_its_records_pending()
        {
            StandIns.Reset();
            List<string> records = StandIns.SeedRecords(2);
            BADataContextDataContext context = StandIns.Context();
            // The older record, taken last, names a group that has no sys_Group row.
            context.T_Record_Info.Single(r => r.Beian_No == records[0]).group_ID = 2;
            context.SubmitChanges();

            // The automatic run lets the exception escape, while the manual call returns -1; in
            // both cases every record stays unexported.
            Assert.ThrowsAny<Exception>(() => new TransactApp().DataExport());
            string message;
            Assert.Equal(-1, new TransactApp().ManualDataExport("admin", "管理员", out message));

            Assert.All(StandIns.Context().T_Record_Info, r => Assert.Equal("0", r.prep_field5));
        }

        [Fact]
        public void A_failed_upload_keeps_its_month_folder_and_is_retried_from_it()
        {
            StandIns.Reset();
            StandIns.SeedRecords(1);
            // Setting returns the previous value for the finally block to restore, and a remote
            // folder that does not exist makes the upload fail after the package is built.
            string old = StandIns.Setting("FtpUploadFilePath", "/missing/");
            try
            {
                new TransactApp().DataExport();
            }
            finally
            {
                StandIns.Setting("FtpUploadFilePath", old);
            }
            BADataContextDataContext context = StandIns.Context();
            Sys_Log failed = context.Sys_Log.Single();
            Assert.Equal((char)eFTPType.失败, failed.IsFTP);
            // FileFolder keeps the year and month folder the package was written to.
            Assert.Equal(StandIns.YearMonth, failed.FileFolder);

            // A month later: the package lies in last month's folder and one more record is pending.
            DateTime earlier = DateTime.Now.AddMonths(-1);
            // Year, separator, unpadded month, separator, so month 3 gives "3" and not "03".
            string lastMonth = earlier.Year + Path.DirectorySeparatorChar.ToString() + earlier.Month + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(BaseConfig.ExportDir + lastMonth);
            File.Move(BaseConfig.ExportDir + StandIns.YearMonth + failed.FileName, BaseConfig.ExportDir + lastMonth + failed.FileName);
            failed.FileFolder = lastMonth;
            // Setting prep_field5 back to "0" gives the second DataExport a pending record to
            // export.
            context.T_Record_Info.Single().prep_field5 = "0";
            context.SubmitChanges();

            new TransactApp().DataExport();

            Sys_Log log = StandIns.Context().Sys_Log.Single(c => c.ID == failed.ID);
            Assert.Equal((char)eFTPType.成功, log.IsFTP);
            // The retry reads the package from the stored FileFolder, not from the current month's
            // folder, and leaves FileFolder unchanged.
            Assert.Equal(lastMonth, log.FileFolder);
            Assert.True(File.Exists(Path.Combine(StandIns.Upload, failed.FileName)));
        }

        [Fact]
        public void A_retried_report_that_the_platform_refuses_stays_failed()
        {
            BADataContextDataContext context = StandIns.Reset();
            // FTP succeeded but the report failed, so the retry calls the platform again for
            // missing.zip and is refused.
            Sys_Log failed = StandIns.Log((char)eLogType.数据导出, (char)eFTPType.成功, (char)eWebServiceState.失败, "missing.zip");
            context.Sys_Log.InsertOnSubmit(failed);
            context.SubmitChanges();
            StandIns.SeedRecords(1);

            new TransactApp().DataExport();

            Sys_Log log = StandIns.Context().Sys_Log.Single(c => c.ID == failed.ID);
            Assert.Equal((char)eWebServiceState.失败, log.IsWebService);
            // The refused retry adds to ServiceFailedNum, which ends at 2, and IsWebService stays
            // 失败.
            Assert.Equal(2, log.ServiceFailedNum);
        }

        [Fact]
        public void Number_sets_the_batch_size_and_star_takes_all()
        {
            // With Number "2", three pending records give package 001 with two records and 002
            // with one. With "*", all three go into 001.
            string old = StandIns.Setting("Number", "2");
            try
            {
                StandIns.Reset();
                StandIns.SeedRecords(3);
                new TransactApp().DataExport();
                Assert.Equal(new[] { Prefix + "001.zip", Prefix + "002.zip" }, Directory.GetFiles(StandIns.Upload).Select(Path.GetFileName).OrderBy(n => n));

                StandIns.Setting("Number", "*");
                // Reset empties the upload folder, because the second assertion lists only this
                // run's package.
                StandIns.Reset();
                StandIns.SeedRecords(3);
                new TransactApp().DataExport();
                Assert.Equal(new[] { Prefix + "001.zip" }, Directory.GetFiles(StandIns.Upload).Select(Path.GetFileName));
            }
            finally
            {
                StandIns.Setting("Number", old);
            }
        }

        [Fact]
        public void AddSec_encodes_the_database_password()
        {
            // Output length is not input length: two characters give twelve, and thirteen give
            // thirteen.
            Assert.Equal("NAAAAAAAAAAG", BaseConfig.AddSec("ab"));
            Assert.Equal("", BaseConfig.AddSec(""));
            Assert.Equal(13, BaseConfig.AddSec("abcdefghijklm").Length);
        }

        [Fact]
        public void Zip_keeps_its_files_when_one_cannot_be_read()
        {
            string folder = Path.Combine(StandIns.Run, "zip") + Path.DirectorySeparatorChar;
            EvteTo.Library.FileFactory.FolderDelete(folder);
            EvteTo.Library.FileFactory.FolderCreate(folder);
            foreach (string name in new[] { "P-1.xml", "P-2.xml", "P-3.xml" })
            {
                File.WriteAllText(folder + name, name);
            }

            // FileShare.None keeps P-2.xml unreadable while this block runs, so Zip fails partway,
            // and all three source files must still exist afterwards.
            using (File.Open(folder + "P-2.xml", FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.ThrowsAny<Exception>(() => new global::Library.ZipFactory { FolderToZIP = folder, FileNameZipped = folder + "P.zip", FiltrName = "P-" }.Zip());
            }

            Assert.All(new[] { "P-1.xml", "P-2.xml", "P-3.xml" }, name => Assert.True(File.Exists(folder + name), name));
        }

        [Fact]
        public void UnZip_makes_the_folders_of_its_entries()
        {
            string folder = Path.Combine(StandIns.Run, "unzip") + Path.DirectorySeparatorChar;
            EvteTo.Library.FileFactory.FolderDelete(folder);
            EvteTo.Library.FileFactory.FolderCreate(folder);
            string zip = Path.Combine(StandIns.Run, "folders.zip");
            using (ZipOutputStream output = new ZipOutputStream(File.Create(zip)))
            {
                // A directory entry comes first, then a file inside it, so UnZip must create sub
                // before it writes sub/a.xml.
                output.PutNextEntry(new ZipEntry("sub/"));
                output.PutNextEntry(new ZipEntry("sub/a.xml"));
                output.Write(new byte[] { 1 }, 0, 1);
            }

            new global::Library.ZipFactory { ZIPToFolder = folder, FileNameZipped = zip }.UnZip();

            Assert.True(File.Exists(Path.Combine(folder, "sub", "a.xml")));
        }

        [Fact]
        public void UnZip_refuses_an_entry_outside_its_folder()
        {
            string folder = Path.Combine(StandIns.Run, "unzip") + Path.DirectorySeparatorChar;
            EvteTo.Library.FileFactory.FolderDelete(folder);
            EvteTo.Library.FileFactory.FolderCreate(folder);
            string zip = Path.Combine(StandIns.Run, "evil.zip");
            using (ZipOutputStream output = new ZipOutputStream(File.Create(zip)))
            {
                // This entry name climbs one level above the target folder, so UnZip must throw
                // with the name in its message and write nothing outside the folder.
                output.PutNextEntry(new ZipEntry("../evil.xml"));
                output.Write(new byte[] { 1 }, 0, 1);
            }

            Exception refused = Assert.ThrowsAny<Exception>(() => new global::Library.ZipFactory { ZIPToFolder = folder, FileNameZipped = zip }.UnZip());

            Assert.Contains("../evil.xml", refused.Message);
            Assert.False(File.Exists(Path.Combine(StandIns.Run, "evil.xml")));
        }
    }
}
