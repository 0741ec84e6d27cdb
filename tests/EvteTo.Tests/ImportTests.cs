/*
 * xUnit tests of the import path. Replies are placed through StandIns.PutReply, and TransactApp's
 * automatic, manual or retry import is run. A fresh context then checks the record flags, the
 * notices written, the Sys_Log row and what the platform holds as confirmed. Retry tests seed
 * Sys_Log rows marked as failed downloads and check their failure counters and ISFQ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvteTo.Engine;
using EvteTo.SysConfig;
using Model;
using Xunit;

namespace EvteTo.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Reference time for the reply items.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 10, 10, 0, 0);

        /// <summary>Four pending records and a reply with GGLX B0 to B3, CLJG 1 to 4, and an unknown record.</summary>
        private static List<string> SeedReply(string name)
        {
            List<string> records = StandIns.SeedRecords(4);
            List<XFJD_FLWSB_YGFWGA> items = new List<XFJD_FLWSB_YGFWGA>();
            for (int i = 0; i < 4; i++)
            {
                // Item i is stamped i days before Day, so the four items span three days that end
                // at Day.
                items.Add(StandIns.Item(records[i], "B" + i, (char)('1' + i), Day.AddDays(-i)));
            }
            items.Add(StandIns.Item("BA-UNKNOWN", "B0", '1', Day));
            StandIns.PutReply(name, items);
            return records;
        }

        private static void AssertApplied(BADataContextDataContext context, List<string> records)
        {
            Dictionary<string, T_Record_Info> byNo = context.T_Record_Info.ToDictionary(r => r.Beian_No);
            // In record order, CLJG 1 and 2 give Check_Flag "2", and CLJG 3 and 4 give "3".
            Assert.Equal(new[] { "2", "2", "3", "3" }, records.Select(no => byNo[no].Check_Flag));
            Assert.All(records, no => Assert.Equal("1", byNo[no].prep_field3));
            // The notices read LicenceType:CheckState, so CLJG 1 to 4 give 1:2, 2:2, 1:3 and 2:3:
            // CheckState follows Check_Flag, and LicenceType goes 1, 2, 1, 2.
            Assert.Equal(new[] { "1:2", "2:2", "1:3", "2:3" }, records.Select(no => context.T_Notice_Info.Single(n => n.ProjectName == no)).Select(n => n.LicenceType + ":" + n.CheckState));
        }

        [Fact]
        public void DataImport_applies_a_reply_package_and_confirms_it()
        {
            StandIns.Reset();
            List<string> records = SeedReply("R-001");

            new TransactApp().DataImport();

            BADataContextDataContext context = StandIns.Context();
            AssertApplied(context, records);
            Sys_Log log = context.Sys_Log.Single();
            Assert.Equal((char)eLogType.数据导入, log.Logtype);
            Assert.Equal("R-001.zip", log.FileName);
            Assert.Equal(1, log.AuditNum);
            Assert.Equal("previous.zip", log.FileValidate);
            Assert.Equal("FTP下载文件成功,WebService调用成功", log.Message);
            // R-001.zip must appear under confirmed in the platform's state, showing the download
            // was confirmed back to the platform.
            Assert.Contains("\"confirmed\": {\n  \"R-001.zip\"", StandIns.PlatformState());
        }

        [Fact]
        public void ManualDataImport_returns_the_count_and_the_summary()
        {
            StandIns.Reset();
            List<string> records = StandIns.SeedRecords(2);
            StandIns.PutReply("R-002", new List<XFJD_FLWSB_YGFWGA> { StandIns.Item(records[0], "B0", '1', Day), StandIns.Item(records[1], "B1", '3', Day.AddDays(-1)) });

            string message;
            int count = new TransactApp().ManualDataImport("admin", "管理员", out message);

            // The return value counts packages (one), while the message counts notices (two).
            Assert.Equal(1, count);
            // The time range runs from the older item, one day before Day, to Day, and "\\n" stays
            // a literal backslash and n.
            Assert.Equal("已下载R-002.zip信件包\\n里面包含【2】条外网备案公告\\n办结时间从 2026-12-09 10:00:00 到 2026-12-10 10:00:00", message);
            Assert.Equal("admin", StandIns.Context().Sys_Log.Single().Acc);
        }

        [Fact]
        public void AfreshDownload_downloads_and_applies_a_package_whose_download_failed()
        {
            BADataContextDataContext context = StandIns.Reset();
            List<string> records = SeedReply("R-003");
            // The row marks the download as failed while the reply already sits on the platform,
            // so AfreshDownload fetches the package, applies it and stores the current month
            // folder in FileFolder.
            Sys_Log failed = StandIns.Log((char)eLogType.数据导入, (char)eFTPType.失败, (char)eWebServiceState.成功, "R-003.zip");
            context.Sys_Log.InsertOnSubmit(failed);
            context.SubmitChanges();

            string message;
            Assert.True(new TransactApp().AfreshDownload(failed.ID, "admin", "管理员", out message), message);

            context = StandIns.Context();
            AssertApplied(context, records);
            Sys_Log log = context.Sys_Log.Single();
            Assert.Equal((char)eFTPType.成功, log.IsFTP);
            Assert.Equal(StandIns.YearMonth, log.FileFolder);
            Assert.Equal("admin", log.Acc);
        }

        [Fact]
        public void A_package_already_logged_is_skipped()
        {
            BADataContextDataContext context = StandIns.Reset();
            SeedReply("R-004");
            // A logged row for R-004.zip makes DataImport skip that package, so no flag, notice or
            // new row appears.
            context.Sys_Log.InsertOnSubmit(StandIns.Log((char)eLogType.数据导入, (char)eFTPType.成功, (char)eWebServiceState.成功, "R-004.zip"));
            context.SubmitChanges();

            new TransactApp().DataImport();

            context = StandIns.Context();
            Assert.All(context.T_Record_Info, r => Assert.Equal("1", r.Check_Flag));
            Assert.Empty(context.T_Notice_Info);
            Assert.Equal(1, context.Sys_Log.Count());
        }

        [Fact]
        public void A_failed_download_that_reaches_FailedNum_is_given_up()
        {
            BADataContextDataContext context = StandIns.Reset();
            SeedReply("R-005");
            // gone.zip cannot be downloaded, so the retry raises FTPFailedNum from FailedNum - 1
            // to FailedNum and sets ISFQ.
            Sys_Log failed = StandIns.Log((char)eLogType.数据导入, (char)eFTPType.失败, (char)eWebServiceState.成功, "gone.zip");
            failed.FTPFailedNum = BaseConfig.FailedNum - 1;
            context.Sys_Log.InsertOnSubmit(failed);
            context.SubmitChanges();

            new TransactApp().DataImport();

            Sys_Log log = StandIns.Context().Sys_Log.Single(c => c.ID == failed.ID);
            Assert.Equal(BaseConfig.FailedNum, log.FTPFailedNum);
            Assert.Equal((char)eISFQ.是, log.ISFQ);
        }

        [Fact]
        public void A_retried_download_that_cannot_be_read_stays_failed()
        {
            BADataContextDataContext context = StandIns.Reset();
            // The file downloads but is not a zip, so each attempt fails after the download and
            // IsFTP stays 失败.
            File.WriteAllText(Path.Combine(StandIns.Reply, "R-006.zip"), "not a zip");
            Sys_Log failed = StandIns.Log((char)eLogType.数据导入, (char)eFTPType.失败, (char)eWebServiceState.成功, "R-006.zip");
            context.Sys_Log.InsertOnSubmit(failed);
            context.SubmitChanges();

            new TransactApp().DataImport();
            Assert.Equal((char)eFTPType.失败, StandIns.Context().Sys_Log.Single().IsFTP);

            string message;
            new TransactApp().ManualDataImport("admin", "管理员", out message);
            Assert.Equal((char)eFTPType.失败, StandIns.Context().Sys_Log.Single().IsFTP);

            EvteTo.Library.FileFactory.FolderDelete(BaseConfig.ImportDir);
            Assert.False(new TransactApp().AfreshDownload(failed.ID, "admin", "管理员", out message));
            Sys_Log log = StandIns.Context().Sys_Log.Single();
            Assert.Equal((char)eFTPType.失败, log.IsFTP);
            // After three failed attempts (automatic, manual, then the retry with ImportDir
            // deleted), the counter reads 4.
            Assert.Equal(4, log.FTPFailedNum);
        }

        [Fact]
        public void A_new_package_that_cannot_be_read_is_logged_for_a_retry()
        {
            StandIns.Reset();
            File.WriteAllText(Path.Combine(StandIns.Reply, "R-007.zip"), "not a zip");

            // An unreadable new package still gets a Sys_Log row, marked failed, which later runs
            // can retry.
            new TransactApp().DataImport();

            Sys_Log log = StandIns.Context().Sys_Log.Single();
            Assert.Equal("R-007.zip", log.FileName);
            Assert.Equal((char)eFTPType.失败, log.IsFTP);
            Assert.Equal(1, log.AuditNum);

            File.WriteAllText(Path.Combine(StandIns.Reply, "R-008.zip"), "not a zip");
            string message;
            // The manual call returns -1 when the new package cannot be applied, and it still logs
            // that package as failed.
            Assert.Equal(-1, new TransactApp().ManualDataImport("admin", "管理员", out message));
            Assert.Equal((char)eFTPType.失败, StandIns.Context().Sys_Log.Single(c => c.FileName == "R-008.zip").IsFTP);
        }

        [Fact]
        public void A_reply_that_lists_nothing_changes_nothing()
        {
            StandIns.Reset();
            StandIns.SeedRecords(1);

            // With no reply on the platform, the run logs nothing and writes no notice.
            new TransactApp().DataImport();

            BADataContextDataContext context = StandIns.Context();
            Assert.Empty(context.Sys_Log);
            Assert.Empty(context.T_Notice_Info);
            Assert.Equal("1", context.T_Record_Info.Single().Check_Flag);
        }
    }
}
