/*
 * Moves T_Record_Info data between a local database and a remote platform. The export methods turn
 * pending records and their related rows into three XML files, zip them, upload the zip by FTP and
 * announce it through ReceiveDataServiceService; the import methods ask that service for a package
 * list, download and unzip each package by FTP, and apply its entries to T_Record_Info and
 * T_Notice_Info. Each step writes or updates a Sys_Log row, and its IsFTP, IsWebService, failure
 * counts and ISFQ flag decide what later runs retry. Scheduled and manual methods also retry
 * earlier failed packages, while the Afresh methods redo one logged package by ID. Each method
 * opens its own data context, so the order of its SubmitChanges calls decides what a failure
 * leaves committed.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using EvteTo.Library;
using Model;
using Library;

namespace EvteTo.Engine
{
    /// <summary>
    /// Has no fields. Every method reads its settings from SysConfig.BaseConfig when it is called
    /// and builds its own context, FTP and web-service objects, so calls share state only through
    /// the database tables and the export and import folders on disk.
    /// </summary>
    public class TransactApp
    {
        /// <summary>
        /// 备案数据导出
        /// </summary>
        public void DataExport()
        {
            // Declared outside the try and created inside it, so a bad connection string also ends
            // in the rethrowing catch at the bottom. Changes made through this context reach the
            // database only when SubmitChanges runs.
            BADataContextDataContext context = null;
            // BADetail and BAIndex are filled side by side in the loop below, one entry each per
            // exported record and in query order, so position N in both lists describes the same
            // record.
            List<BADataExport> BADetail = new List<BADataExport>();
            List<BADataIndex> BAIndex = new List<BADataIndex>();
            // Starts with PreviousFile unset. It stays unset when Sys_Log holds no earlier export
            // log, and the file written from it is still included in the package.
            FileValidate PreviousFileValidate = new FileValidate();
            // Paths are built by plain string concatenation (ExportDir + YearMonth + file name),
            // so the configured folder must already end with a directory separator or the names
            // run together.
            string ExportDir = SysConfig.BaseConfig.ExportDir;
            // The relative folder for this month, for example "<year>\3\" for March on Windows
            // (the platform's separator). The month is not zero-padded. Logs store this value in
            // FileFolder so later retries can find the file again.
            string YearMonth = DateTime.Now.Year + Path.DirectorySeparatorChar.ToString() + DateTime.Now.Month + Path.DirectorySeparatorChar;
            // Credentials and base URI for the upload FTP server. The sub path FtpUploadFilePath
            // is appended only after a connection test against this base URI has passed.
            string ftpAcc = SysConfig.BaseConfig.FtpUploadAcc;
            string ftpPwd = SysConfig.BaseConfig.FtpUploadPwd;
            string ftpFilePath = SysConfig.BaseConfig.FtpUploadCon;
            try
            {
                context = new BADataContextDataContext(SysConfig.BaseConfig.BACon);
                string sqlString = string.Empty;
                // Number "*" means no limit. Any other value is parsed as an integer, so "50"
                // yields "select Top 50 * ..." and a non-numeric value throws a FormatException
                // that reaches the outer catch before anything is queried.
                if (SysConfig.BaseConfig.Number != "*")
                {
                    // Selects records not yet exported (prep_field5 is '0' or null), not deleted
                    // and with Check_Flag '1', newest Beian_DateTime first. The limit is parsed
                    // and rendered back, so only an integer is placed into the SQL text.
                    sqlString = "select Top " + int.Parse(SysConfig.BaseConfig.Number) + " * from T_Record_Info where (prep_field5='0' or prep_field5 is null) and delete_flag='0' and Check_Flag='1' order by Beian_DateTime desc";
                }
                else
                {
                    sqlString = "select * from T_Record_Info where (prep_field5='0' or prep_field5 is null) and delete_flag='0' and Check_Flag='1' order by Beian_DateTime desc";
                }
                // ToList runs the query once and fixes the count used below to spot the last
                // record. The entities come back from the context, which is how the later
                // prep_field5 change is written by a SubmitChanges call.
                var records = context.ExecuteQuery<T_Record_Info>(sqlString).ToList();
                // The rows arrive newest first, so FirstTime ends as the newest Beian_DateTime and
                // LastTime as the oldest. With a single record both hold that record's time; with
                // none both keep DateTime.Now and are never used.
                int no = 1;
                DateTime FirstTime = DateTime.Now;
                DateTime LastTime = DateTime.Now;
                foreach (T_Record_Info record in records)
                {
                    if (no == 1)
                    {
                        // Value throws when Beian_DateTime is null, which stops the whole run
                        // through the outer catch before any file or log is written.
                        FirstTime = record.Beian_DateTime.Value;
                    }

                    // no starts at 1 and is incremented once per record, so this matches exactly
                    // the final row of the list, the oldest one.
                    if (no == records.Count)
                    {
                        LastTime = record.Beian_DateTime.Value;
                    }
                    BADataExport bae = new BADataExport();
                    bae.Record = record;
                    // Each related table is queried separately per record, matching its own key
                    // column against the record's Beian_No, so a batch of N records costs about
                    // six round trips per record. Tables with no matching rows give empty lists.
                    bae.AboutUnit = context.T_About_Units.Where(c => c.beiAn_No == record.Beian_No).ToList();
                    bae.Build = context.T_Project_Info.Where(c => c.Beian_No == record.Beian_No).ToList();
                    bae.Field = context.T_Field_Info.Where(c => c.Beian_no == record.Beian_No).ToList();
                    bae.Pot = context.T_Pot_Info.Where(c => c.Beian_No == record.Beian_No).ToList();
                    bae.ProjectContent = context.T_Project_Main_Content_Info.Where(c => c.beiAn_No == record.Beian_No).ToList();
                    // First throws when no sys_Group row has the record's group_ID, which aborts
                    // the run through the outer catch. Every exported record therefore needs an
                    // existing group.
                    bae.Group = context.sys_Group.Where(c => c.GroupID == record.group_ID).First();
                    BADetail.Add(bae);
                    // The summary entry copies the headline fields of the record. G_CName repeats
                    // the group lookup; since First above already required a match, FirstOrDefault
                    // here always finds one.
                    BADataIndex bai = new BADataIndex
                    {
                        Beian_No = record.Beian_No,
                        Beian_type = record.Beian_type,
                        Project_name = record.Project_name,
                        Beian_DateTime = record.Beian_DateTime,
                        Unit_Name = record.Unit_Name,
                        validate_code = record.validate_code,
                        group_ID = record.group_ID,
                        G_CName = context.sys_Group.Where(c => c.GroupID == record.group_ID).FirstOrDefault().G_CName
                    };
                    // BAIndex.Count doubles as the record count of the package and as the test
                    // below for whether any package is built at all.
                    BAIndex.Add(bai);
                    // Each record is marked as exported here and committed with the package's
                    // log. The next query then skips it, even if the FTP or web-service steps fail
                    // later for this batch; a failure before the package is logged leaves it
                    // pending.
                    record.prep_field5 = "1";
                    no++;
                }

                    // When nothing is pending the method writes no file and no log, and this is
                    // also where the recursive call at the end stops.
                    if (BAIndex.Count > 0)
                    {
                        // Builds the package prefix from the configured code. With a BADetailCode
                        // of "AB12345" it reads "AB-" + "99-01-01-D" + today's yyMMdd + "-12345-".
                        // Substring(2, 5) needs a code of at least seven characters, otherwise it
                        // throws and ends the run.
                        string fileid = SysConfig.BaseConfig.BADetailCode.Substring(0, 2) + "-99-01-01-D" + DateTime.Now.ToString("yyMMdd") + "-" + SysConfig.BaseConfig.BADetailCode.Substring(2 ,5) + "-";
                        // Finds today's highest-numbered package among all Sys_Log rows whose
                        // FileName starts with the prefix. Ordering by the whole name works
                        // because every suffix has exactly three digits.
                        var sysLog = context.Sys_Log.Where(c => c.FileName.StartsWith(fileid)).OrderByDescending(c => c.FileName).FirstOrDefault();
                        if (sysLog == null)
                        {
                            // First package of the day for this prefix gets sequence 001.
                            fileid = fileid + "001";
                        }
                        else
                        {
                            // Log file names end in "NNN.zip", so Length - 7 points at the three
                            // digits. For "...-007.zip" it reads "007", adds one and pads to
                            // "008"; a name with other characters there makes int.Parse throw.
                            fileid = fileid + (int.Parse(sysLog.FileName.Substring((sysLog.FileName.Length - 7), 3)) + 1).ToString().PadLeft(3, '0');
                        }


                        #region 备案概要
                        // Each XML file is produced the same way: serialize into a MemoryStream,
                        // rewind, read the bytes back as text and hand the string to
                        // FileFactory.WriteFile.
                        MemoryStream ms = new MemoryStream();
                        System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(BAIndex.GetType());
                        ser.WriteObject(ms, BAIndex);
                        // Rewinding is required because WriteObject leaves the position at the
                        // end; without it ReadToEnd would return an empty string and an empty file
                        // would be written.
                        ms.Position = 0;
                        StreamReader sr = new StreamReader(ms);
                        string xmlStr = sr.ReadToEnd();
                        sr.Close();
                        // The summary list goes to "<fileid>-BASLSJSL.xml" in this month's export
                        // folder. All three files share the fileid prefix, which the zip step
                        // below relies on.
                        FileFactory.WriteFile(ExportDir + YearMonth + fileid + "-BASLSJSL.xml", xmlStr);
                        #endregion

                        #region 备案明细
                        // A new stream and a new serializer are needed because a
                        // DataContractSerializer is bound to the type it was created for, here the
                        // detail list instead of the summary list.
                        ms = new MemoryStream();
                        ser = new System.Runtime.Serialization.DataContractSerializer(BADetail.GetType());
                        ser.WriteObject(ms, BADetail);
                        ms.Position = 0;
                        sr = new StreamReader(ms);
                        xmlStr = sr.ReadToEnd();
                        sr.Close();
                        // The detail list goes to "<fileid>-BASLSJ.xml" next to the summary file.
                        FileFactory.WriteFile(ExportDir + YearMonth + fileid + "-BASLSJ.xml", xmlStr);
                        #endregion

                        // Takes the newest export log by Logdate whatever its outcome. It runs
                        // before this package's own log is inserted, so it names the package
                        // logged just before this one, including one that failed or was given up.
                        var previousSysLog = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导出).OrderByDescending(c => c.Logdate).FirstOrDefault();
                        if (previousSysLog != null)
                        {
                            // Only the earlier package's FileName is carried, so the new package
                            // records which package preceded it.
                            PreviousFileValidate.PreviousFile = previousSysLog.FileName;
                        }
                        ms = new MemoryStream();
                        ser = new System.Runtime.Serialization.DataContractSerializer(PreviousFileValidate.GetType());
                        ser.WriteObject(ms, PreviousFileValidate);
                        ms.Position = 0;
                        sr = new StreamReader(ms);
                        xmlStr = sr.ReadToEnd();
                        sr.Close();
                        // The third file, "<fileid>-FileValidate.xml", always exists in an
                        // exported package, even when PreviousFile is unset.
                        FileFactory.WriteFile(ExportDir + YearMonth + fileid + "-FileValidate.xml", xmlStr);

                        // Packs the month folder into "<fileid>.zip" in that same folder.
                        // FiltrName is set to fileid, the prefix the three XML files just written
                        // share, while earlier packages of the month sit in the same folder.
                        ZipFactory zf = new ZipFactory();
                        string zipFile = fileid + ".zip";
                        zf.FolderToZIP = ExportDir + YearMonth;
                        zf.FileNameZipped = ExportDir + YearMonth + zipFile;
                        zf.FiltrName = fileid;
                        zf.Zip();

                        FTPFactory ftp = null;
                        int iFTPNum = 0;
                        string sFTPStackTrace = string.Empty;
                        // Up to three connection attempts. Each builds a factory on the base URI,
                        // tests it with a LIST command, and only after that succeeds replaces it
                        // with a factory on base URI plus FtpUploadFilePath; break ends the loop
                        // at the first success.
                        for (int i = 0; i < 3; i++)
                        {
                            try
                            {
                                ftp = new FTPFactory(new Uri(ftpFilePath), ftpAcc, ftpPwd);
                                ftp.Open(ftp.Uri, "LIST");
                                ftp = new FTPFactory(new Uri(ftpFilePath + SysConfig.BaseConfig.FtpUploadFilePath), ftpAcc, ftpPwd);
                                break;
                            }
                            catch (Exception ex)
                            {
                                // iFTPNum counts failed attempts and reaches 3 only when all three
                                // failed. Only the last stack trace is kept for the log.
                                iFTPNum++;
                                sFTPStackTrace = ex.StackTrace;
                            }
                        }

                        // All attempts failed. The new log gets IsFTP and IsWebService set to
                        // failed with both counts at 1, so a later run's FTP retry pass picks it
                        // up and finds the zip already written through FileFolder.
                        if (iFTPNum == 3)
                        {
                            Sys_Log Log = new Sys_Log
                            {
                                ID = Common.Get_NewUUID(),
                                Logdate = DateTime.Now,
                                IsFTP = (char)eFTPType.失败,
                                FTPFailedNum = 1,
                                IsWebService = (char)eWebServiceState.失败,
                                ServiceFailedNum = 1,
                                Logtype = (char)eLogType.数据导出,
                                ISFQ = (char)eISFQ.否,
                                SJQSSJ = LastTime,
                                SJJSSJ = FirstTime,
                                ChgTime = DateTime.Now,
                                FileName = zipFile,
                                FileFolder = YearMonth,
                                Message = "FTP连接失败",
                                Exception = sFTPStackTrace,
                                Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。",
                                Acc = "EvteTo",
                                AccName = "系统引擎",
                                Deleted = (char)eDeleted.否
                            };
                            context.Sys_Log.InsertOnSubmit(Log);
                            context.SubmitChanges();
                            // Ends the run without the recursive call, so the next batch waits for
                            // the next scheduled call.
                            return;
                        }

                        // Earlier packages with a failed FTP upload that are not yet abandoned get
                        // retried before the new one. They are looked up in their own FileFolder,
                        // or in the current month folder when the log has none.
                        List<Sys_Log> sysAllLogs = context.Sys_Log
                            .Where(c => c.IsFTP == (char)eFTPType.失败 && c.Logtype == (char)eLogType.数据导出 && c.ISFQ == (char)eISFQ.否)
                            .OrderByDescending(c => c.Logdate).ToList();
                        // Stays empty unless the new zip uploads; every path that goes on to the
                        // web-service step has set it.
                        string logID = string.Empty;
                        if (sysAllLogs.Count > 0)
                        {
                            foreach (Sys_Log item in sysAllLogs)
                            {
                                string folder = string.IsNullOrEmpty(item.FileFolder) ? YearMonth : item.FileFolder;
                                try
                                {
                                    ftp.UploadFile(ExportDir + folder + item.FileName, item.FileName, true);
                                    // A successful retry changes only the FTP state. IsWebService
                                    // keeps the failed value written when the upload failed, so
                                    // the web-service retry pass further down announces this
                                    // package too.
                                    item.IsFTP = (char)eFTPType.成功;
                                    item.ChgTime = DateTime.Now;
                                    item.Message = "FTP上传文件成功";
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件成功。";
                                    item.Exception = string.Empty;
                                    // Writes back the folder the file was actually found in, so
                                    // later lookups no longer depend on the month of the retry.
                                    item.FileFolder = folder;
                                }
                                catch (Exception ex)
                                {
                                    // Each failed retry adds one to the count. A package logged
                                    // with 1 and a FailedNum of 3 is given up after its second
                                    // failed retry, when the count reaches 3.
                                    item.FTPFailedNum = item.FTPFailedNum + 1;
                                    item.ChgTime = DateTime.Now;
                                    item.Message = "FTP上传文件失败";
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件失败。";
                                    item.Exception = ex.StackTrace;
                                }
                                // The limit check runs after either branch. Once ISFQ is set the
                                // retry query above no longer selects the log; only AfreshUpload
                                // acts on it again.
                                if (item.FTPFailedNum >= SysConfig.BaseConfig.FailedNum)
                                {
                                    item.Remark = item.Remark + "</br>FTP上传文件失败次数超过" + SysConfig.BaseConfig.FailedNum + "次,该包被引擎自动放弃,如需再次上报,请点击【重新上报】操作";
                                    item.ISFQ = (char)eISFQ.是;
                                }
                            }
                            // A single SubmitChanges saves every retried log at once, together
                            // with any record changes still pending in the context.
                            context.SubmitChanges();
                        }

                        try
                        {
                            // The new package is uploaded after the retries, so older failed
                            // packages reach the server first when the connection is working.
                            ftp.UploadFile(ExportDir + YearMonth + zipFile, zipFile, true);
                            // The success log starts with IsWebService eWebServiceState.未应用 and
                            // both counts at 0, which keeps it out of the failed web-service list
                            // queried below.
                            var sLog = new Sys_Log
                            {
                                ID = Common.Get_NewUUID(),
                                Logdate = DateTime.Now,
                                IsFTP = (char)eFTPType.成功,
                                FTPFailedNum = 0,
                                IsWebService = (char)eWebServiceState.未应用,
                                ServiceFailedNum = 0,
                                Message = "FTP上传文件成功",
                                Logtype = (char)eLogType.数据导出,
                                ISFQ = (char)eISFQ.否,
                                SJQSSJ = LastTime,
                                SJJSSJ = FirstTime,
                                ChgTime = DateTime.Now,
                                FileName = zipFile,
                                FileFolder = YearMonth,
                                Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件成功。",
                                Acc = "EvteTo",
                                AccName = "系统引擎",
                                Deleted = (char)eDeleted.否
                            };
                            context.Sys_Log.InsertOnSubmit(sLog);
                            // Saved before the web service is contacted, so a package that reached
                            // the FTP server keeps its log even if every web-service step fails.
                            context.SubmitChanges();
                            logID = sLog.ID;
                        }
                        catch (Exception ex)
                        {
                            // Same shape as the connection-failure log: both states failed and
                            // both counts at 1, so a later run retries the upload first and the
                            // announcement after.
                            var sLog = new Sys_Log
                            {
                                ID = Common.Get_NewUUID(),
                                Logdate = DateTime.Now,
                                IsFTP = (char)eFTPType.失败,
                                FTPFailedNum = 1,
                                IsWebService = (char)eWebServiceState.失败,
                                ServiceFailedNum = 1,
                                Logtype = (char)eLogType.数据导出,
                                ISFQ = (char)eISFQ.否,
                                SJQSSJ = LastTime,
                                SJJSSJ = FirstTime,
                                ChgTime = DateTime.Now,
                                FileName = zipFile,
                                FileFolder = YearMonth,
                                Message = "FTP上传文件失败",
                                Exception = ex.StackTrace,
                                Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件失败。",
                                Acc = "EvteTo",
                                AccName = "系统引擎",
                                Deleted = (char)eDeleted.否
                            };
                            context.Sys_Log.InsertOnSubmit(sLog);
                            context.SubmitChanges();
                            return;
                        }

                        // Queried after the new log is saved. The new log carries
                        // eWebServiceState.未应用, so this list holds only earlier packages.
                        List<Sys_Log> sysWebServiceAllLogs = context.Sys_Log
                            .Where(c => c.IsWebService == (char)eWebServiceState.失败 && c.Logtype == (char)eLogType.数据导出 && c.ISFQ == (char)eISFQ.否)
                            .OrderByDescending(c => c.Logdate).ToList();

                        // Reads the new log back by ID. The context returns the tracked object
                        // inserted above, so changes made to CurrentSysLog are saved by the later
                        // SubmitChanges calls.
                        Sys_Log CurrentSysLog = context.Sys_Log.Where(c => c.ID == logID).FirstOrDefault();
                        WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = null;
                        try
                        {
                            // The proxy is built from the configured service address. If this
                            // fails, the new log is marked and the run ends before any older
                            // package is announced again.
                            webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                        }
                        catch (Exception ex)
                        {
                            CurrentSysLog.IsWebService = (char)eWebServiceState.失败;
                            // Set to 1, not incremented, because this is the first web-service
                            // attempt for this package.
                            CurrentSysLog.ServiceFailedNum = 1;
                            CurrentSysLog.ChgTime = DateTime.Now;
                            CurrentSysLog.Message = "FTP上传文件成功,WebService调用失败";
                            CurrentSysLog.Exception = ex.StackTrace;
                            CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                            context.SubmitChanges();
                            return;
                        }

                        // In this retry pass, as for the new package below, only a return value
                        // of 1 counts as success; any other value is handled as a failed call.
                        if (sysWebServiceAllLogs.Count > 0)
                        {
                            foreach (Sys_Log item in sysWebServiceAllLogs)
                            {
                                try
                                {
                                    if (webservice.fileInfoUpload(item.FileName, SysConfig.BaseConfig.BADetailCode) != 1)
                                    {
                                        // Throwing routes any return value other than 1 into the
                                        // catch below, so the failure count, message and stack
                                        // trace are updated in one place.
                                        throw new Exception("返回-1失败");
                                    }
                                    item.IsWebService = (char)eWebServiceState.成功;
                                    item.ChgTime = DateTime.Now;
                                    item.Message = "FTP上传文件成功,WebService调用成功";
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                    item.Exception = string.Empty;
                                }
                                catch (Exception ex)
                                {
                                    // Each failed announcement adds one; the limit check below
                                    // then gives the package up once the count reaches FailedNum,
                                    // as in the FTP retry pass.
                                    item.ServiceFailedNum = item.ServiceFailedNum + 1;
                                    item.ChgTime = DateTime.Now;
                                    item.Message = "FTP上传文件成功,WebService调用失败";
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                    item.Exception = ex.StackTrace;
                                }
                                if (item.ServiceFailedNum >= SysConfig.BaseConfig.FailedNum)
                                {
                                    item.Remark = item.Remark + "</br>WebService调用失败次数超过" + SysConfig.BaseConfig.FailedNum + "次,该包被引擎自动放弃,如需再次上报,请点击【重新上报】操作";
                                    item.ISFQ = (char)eISFQ.是;
                                }
                            }
                            // Saves the whole retry pass at once before the new package is
                            // announced.
                            context.SubmitChanges();
                        }

                        try
                        {
                            // The new package is announced last, using its zip name and the
                            // configured BADetailCode.
                            int flag = webservice.fileInfoUpload(zipFile, SysConfig.BaseConfig.BADetailCode);
                            if (flag == 1)
                            {
                                CurrentSysLog.IsWebService = (char)eWebServiceState.成功;
                                // Success resets the count to 0 and leaves Exception unset, since
                                // the log was created without one.
                                CurrentSysLog.ServiceFailedNum = 0;
                                CurrentSysLog.ChgTime = DateTime.Now;
                                CurrentSysLog.Message = "FTP上传文件成功,WebService调用成功";
                                CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                            }
                            else
                            {
                                CurrentSysLog.IsWebService = (char)eWebServiceState.失败;
                                // A result other than 1 starts this package's failure count at 1
                                // and stores the fixed text "返回-1失败" whatever the value returned.
                                CurrentSysLog.ServiceFailedNum = 1;
                                CurrentSysLog.ChgTime = DateTime.Now;
                                CurrentSysLog.Message = "FTP上传文件成功,WebService调用失败";
                                CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                CurrentSysLog.Exception = "返回-1失败";
                            }
                            // Unlike the catch below, a non-1 result is saved but does not return,
                            // so the next batch is still exported.
                            context.SubmitChanges();
                        }
                        catch (Exception ex)
                        {
                            CurrentSysLog.IsWebService = (char)eWebServiceState.失败;
                            CurrentSysLog.ServiceFailedNum = 1;
                            CurrentSysLog.ChgTime = DateTime.Now;
                            CurrentSysLog.Message = "FTP上传文件成功,WebService调用失败";
                            CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                            CurrentSysLog.Exception = ex.StackTrace;
                            context.SubmitChanges();
                            return;
                        }

                        #region 继续导出剩余备案数据
                        // Runs the whole export again for the next batch. The records of this
                        // batch are already committed as exported, so the query moves on; the
                        // chain ends when no record is pending or any step returns. With Number
                        // "*" the second call normally finds nothing.
                        DataExport();
                        #endregion
                    }
            }
            catch (Exception ex)
            {
                // Every error not handled above goes to the caller. Logs and record flags already
                // submitted stay in the database.
                throw ex;
            }
        }

        /// <summary>
        /// 备案数据导出(手动接口)
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="AccName"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public int ManualDataExport(string Acc, string AccName, out string Message)
        {
            // The out parameter must be set on every path. It holds the summary on success and the
            // error text when -1 is returned.
            Message = string.Empty;
            // Declared outside the package block so the summary below can name the zip; it stays
            // empty when no record was pending.
            string zipFile = string.Empty;
            string ExportDir = SysConfig.BaseConfig.ExportDir;
            // Same month folder rule as the scheduled export. It is computed once per call, so a
            // call that runs across a month boundary keeps using the month it started in.
            string YearMonth = DateTime.Now.Year + Path.DirectorySeparatorChar.ToString() + DateTime.Now.Month + Path.DirectorySeparatorChar;
            string ftpAcc = SysConfig.BaseConfig.FtpUploadAcc;
            string ftpPwd = SysConfig.BaseConfig.FtpUploadPwd;
            string ftpFilePath = SysConfig.BaseConfig.FtpUploadCon;
            try
            {
                #region 导出备案数据
                List<BADataExport> BADetail = new List<BADataExport>();
                List<BADataIndex> BAIndex = new List<BADataIndex>();
                FileValidate PreviousFileValidate = new FileValidate();
                // Created inside the try, so a connection failure is turned into -1 and the
                // exception text by the final catch.
                BADataContextDataContext context = new BADataContextDataContext(SysConfig.BaseConfig.BACon);
                string sqlString = string.Empty;
                if (SysConfig.BaseConfig.Number != "*")
                {
                    // Same selection and limit as DataExport: Number "*" exports every pending
                    // record, otherwise an integer limit, and a non-numeric value throws and gives
                    // -1.
                    sqlString = "select Top " + int.Parse(SysConfig.BaseConfig.Number) + " * from T_Record_Info where (prep_field5='0' or prep_field5 is null) and delete_flag='0' and Check_Flag='1' order by Beian_DateTime desc";
                }
                else
                {
                    sqlString = "select * from T_Record_Info where (prep_field5='0' or prep_field5 is null) and delete_flag='0' and Check_Flag='1' order by Beian_DateTime desc";
                }
                // The list is fixed here; records that become pending while this call runs are
                // counted only by the remainder query at the end.
                var records = context.ExecuteQuery<T_Record_Info>(sqlString).ToList();
                int no = 1;
                // Newest-first ordering makes FirstTime the newest and LastTime the oldest
                // Beian_DateTime of the batch; the summary message prints them from oldest to
                // newest.
                DateTime FirstTime = DateTime.Now;
                DateTime LastTime = DateTime.Now;
                foreach (T_Record_Info record in records)
                {
                    if (no == 1)
                    {
                        FirstTime = record.Beian_DateTime.Value;
                    }

                    if (no == records.Count)
                    {
                        LastTime = record.Beian_DateTime.Value;
                    }
                    BADataExport bae = new BADataExport();
                    bae.Record = record;
                    bae.AboutUnit = context.T_About_Units.Where(c => c.beiAn_No == record.Beian_No).ToList();
                    bae.Build = context.T_Project_Info.Where(c => c.Beian_No == record.Beian_No).ToList();
                    bae.Field = context.T_Field_Info.Where(c => c.Beian_no == record.Beian_No).ToList();
                    bae.Pot = context.T_Pot_Info.Where(c => c.Beian_No == record.Beian_No).ToList();
                    bae.ProjectContent = context.T_Project_Main_Content_Info.Where(c => c.beiAn_No == record.Beian_No).ToList();
                    // First throws when the record's group is missing, which makes the whole call
                    // return -1 with nothing written.
                    bae.Group = context.sys_Group.Where(c => c.GroupID == record.group_ID).First();
                    BADetail.Add(bae);
                    BADataIndex bai = new BADataIndex
                    {
                        Beian_No = record.Beian_No,
                        Beian_type = record.Beian_type,
                        Project_name = record.Project_name,
                        Beian_DateTime = record.Beian_DateTime,
                        Unit_Name = record.Unit_Name,
                        validate_code = record.validate_code,
                        group_ID = record.group_ID,
                        G_CName = context.sys_Group.Where(c => c.GroupID == record.group_ID).FirstOrDefault().G_CName
                    };
                    // The summary list's count is what this method returns on success.
                    BAIndex.Add(bai);
                    // As in the automatic export, the records are committed as exported with the
                    // package's log.
                    record.prep_field5 = "1";
                    no++;
                }
                #endregion
                // With nothing pending this block is skipped: no file, no log, and the method goes
                // straight to the remainder count and returns 0.
                if (BAIndex.Count > 0)
                {
                    // Same package naming as DataExport, so manual and scheduled packages share
                    // one daily sequence.
                    string fileid = SysConfig.BaseConfig.BADetailCode.Substring(0, 2) + "-99-01-01-D" + DateTime.Now.ToString("yyMMdd") + "-" + SysConfig.BaseConfig.BADetailCode.Substring(2, 5) + "-";
                    var sysLog = context.Sys_Log.Where(c => c.FileName.StartsWith(fileid)).OrderByDescending(c => c.FileName).FirstOrDefault();
                    if (sysLog == null)
                    {
                        fileid = fileid + "001";
                    }
                    else
                    {
                        // The suffix continues after the highest logged name of the day; when
                        // "...-001.zip" is the highest, this gives "002".
                        fileid = fileid + (int.Parse(sysLog.FileName.Substring((sysLog.FileName.Length - 7), 3)) + 1).ToString().PadLeft(3, '0');
                    }


                    #region 备案概要
                    MemoryStream ms = new MemoryStream();
                    System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(BAIndex.GetType());
                    ser.WriteObject(ms, BAIndex);
                    ms.Position = 0;
                    StreamReader sr = new StreamReader(ms);
                    string xmlStr = sr.ReadToEnd();
                    sr.Close();
                    FileFactory.WriteFile(ExportDir + YearMonth + fileid + "-BASLSJSL.xml", xmlStr);
                    #endregion

                    #region 备案明细
                    ms = new MemoryStream();
                    ser = new System.Runtime.Serialization.DataContractSerializer(BADetail.GetType());
                    ser.WriteObject(ms, BADetail);
                    ms.Position = 0;
                    sr = new StreamReader(ms);
                    xmlStr = sr.ReadToEnd();
                    sr.Close();
                    FileFactory.WriteFile(ExportDir + YearMonth + fileid + "-BASLSJ.xml", xmlStr);
                    #endregion

                    // As in the scheduled export, this links the new package to the newest export
                    // log of any outcome, found before the new log exists.
                    var previousSysLog = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导出).OrderByDescending(c => c.Logdate).FirstOrDefault();
                    if (previousSysLog != null)
                    {
                        PreviousFileValidate.PreviousFile = previousSysLog.FileName;
                    }
                    ms = new MemoryStream();
                    ser = new System.Runtime.Serialization.DataContractSerializer(PreviousFileValidate.GetType());
                    ser.WriteObject(ms, PreviousFileValidate);
                    ms.Position = 0;
                    sr = new StreamReader(ms);
                    xmlStr = sr.ReadToEnd();
                    sr.Close();
                    FileFactory.WriteFile(ExportDir + YearMonth + fileid + "-FileValidate.xml", xmlStr);

                    ZipFactory zf = new ZipFactory();
                    // Assigned to the outer variable, so the summary message names the zip after
                    // the block ends.
                    zipFile = fileid + ".zip";
                    zf.FolderToZIP = ExportDir + YearMonth;
                    zf.FileNameZipped = ExportDir + YearMonth + zipFile;
                    zf.FiltrName = fileid;
                    zf.Zip();

                    FTPFactory ftp = null;
                    int iFTPNum = 0;
                    string sFTPStackTrace = string.Empty;
                    // Same three-attempt connection test as DataExport; only when all three fail
                    // does iFTPNum reach 3.
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            ftp = new FTPFactory(new Uri(ftpFilePath), ftpAcc, ftpPwd);
                            ftp.Open(ftp.Uri, "LIST");
                            ftp = new FTPFactory(new Uri(ftpFilePath + SysConfig.BaseConfig.FtpUploadFilePath), ftpAcc, ftpPwd);
                            break;
                        }
                        catch (Exception ex)
                        {
                            iFTPNum++;
                            sFTPStackTrace = ex.StackTrace;
                        }
                    }

                    if (iFTPNum == 3)
                    {
                        // The failure log records the caller's Acc and AccName instead of the
                        // engine account, and the scheduled retry pass treats it like any other
                        // failed package.
                        Sys_Log Log = new Sys_Log
                        {
                            ID = Common.Get_NewUUID(),
                            Logdate = DateTime.Now,
                            IsFTP = (char)eFTPType.失败,
                            FTPFailedNum = 1,
                            IsWebService = (char)eWebServiceState.失败,
                            ServiceFailedNum = 1,
                            Logtype = (char)eLogType.数据导出,
                            ISFQ = (char)eISFQ.否,
                            SJQSSJ = LastTime,
                            SJJSSJ = FirstTime,
                            ChgTime = DateTime.Now,
                            FileName = zipFile,
                            FileFolder = YearMonth,
                            Message = "FTP连接失败",
                            Exception = sFTPStackTrace,
                            Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。",
                            Acc = Acc,
                            AccName = AccName,
                            Deleted = (char)eDeleted.否
                        };
                        context.Sys_Log.InsertOnSubmit(Log);
                        context.SubmitChanges();
                        Message = "FTP连接失败";
                        // Returns before the remainder count, so Message holds only the failure
                        // text.
                        return -1;
                    }

                    // A manual call also retries every failed export package not yet given up,
                    // scheduled or manual, before uploading its own.
                    List<Sys_Log> sysAllLogs = context.Sys_Log
                        .Where(c => c.IsFTP == (char)eFTPType.失败 && c.Logtype == (char)eLogType.数据导出 && c.ISFQ == (char)eISFQ.否)
                        .OrderByDescending(c => c.Logdate).ToList();
                    string logID = string.Empty;
                    if (sysAllLogs.Count > 0)
                    {
                        foreach (Sys_Log item in sysAllLogs)
                        {
                            string folder = string.IsNullOrEmpty(item.FileFolder) ? YearMonth : item.FileFolder;
                            try
                            {
                                ftp.UploadFile(ExportDir + folder + item.FileName, item.FileName, true);
                                item.IsFTP = (char)eFTPType.成功;
                                item.ChgTime = DateTime.Now;
                                item.Message = "FTP上传文件成功";
                                item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件成功。";
                                item.Exception = string.Empty;
                                item.FileFolder = folder;
                            }
                            catch (Exception ex)
                            {
                                item.FTPFailedNum = item.FTPFailedNum + 1;
                                item.ChgTime = DateTime.Now;
                                item.Message = "FTP上传文件失败";
                                item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件失败。";
                                item.Exception = ex.StackTrace;
                            }
                            if (item.FTPFailedNum >= SysConfig.BaseConfig.FailedNum)
                            {
                                item.Remark = item.Remark + "</br>FTP上传文件失败次数超过" + SysConfig.BaseConfig.FailedNum + "次,该包被引擎自动放弃,如需再次上报,请点击【重新上报】操作";
                                item.ISFQ = (char)eISFQ.是;
                            }
                        }
                        // Saves the FTP retry results before the new upload is attempted.
                        context.SubmitChanges();
                    }

                    try
                    {
                        // Uploads the new zip under its own name in the upload sub path.
                        ftp.UploadFile(ExportDir + YearMonth + zipFile, zipFile, true);
                        var sLog = new Sys_Log
                        {
                            ID = Common.Get_NewUUID(),
                            Logdate = DateTime.Now,
                            IsFTP = (char)eFTPType.成功,
                            FTPFailedNum = 0,
                            IsWebService = (char)eWebServiceState.未应用,
                            ServiceFailedNum = 0,
                            Message = "FTP上传文件成功",
                            Logtype = (char)eLogType.数据导出,
                            ISFQ = (char)eISFQ.否,
                            SJQSSJ = LastTime,
                            SJJSSJ = FirstTime,
                            ChgTime = DateTime.Now,
                            FileName = zipFile,
                            FileFolder = YearMonth,
                            Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件成功。",
                            Acc = Acc,
                            AccName = AccName,
                            Deleted = (char)eDeleted.否
                        };
                        // Saved at once so a package that reached the FTP server keeps its log
                        // even if the web-service steps fail.
                        context.Sys_Log.InsertOnSubmit(sLog);
                        context.SubmitChanges();
                        logID = sLog.ID;
                    }
                    catch (Exception ex)
                    {
                        // Both states failed with counts at 1, which makes the package eligible
                        // for the scheduled retry passes.
                        var sLog = new Sys_Log
                        {
                            ID = Common.Get_NewUUID(),
                            Logdate = DateTime.Now,
                            IsFTP = (char)eFTPType.失败,
                            FTPFailedNum = 1,
                            IsWebService = (char)eWebServiceState.失败,
                            ServiceFailedNum = 1,
                            Logtype = (char)eLogType.数据导出,
                            ISFQ = (char)eISFQ.否,
                            SJQSSJ = LastTime,
                            SJJSSJ = FirstTime,
                            ChgTime = DateTime.Now,
                            FileName = zipFile,
                            FileFolder = YearMonth,
                            Message = "FTP上传文件失败",
                            Exception = ex.StackTrace,
                            Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件失败。",
                            Acc = Acc,
                            AccName = AccName,
                            Deleted = (char)eDeleted.否
                        };
                        context.Sys_Log.InsertOnSubmit(sLog);
                        context.SubmitChanges();
                        Message = "FTP上传文件失败";
                        // -1 tells the caller the package was built and logged but not uploaded.
                        return -1;
                    }

                    // As in DataExport, the new log carries eWebServiceState.未应用 and is therefore
                    // not in this list.
                    List<Sys_Log> sysWebServiceAllLogs = context.Sys_Log
                        .Where(c => c.IsWebService == (char)eWebServiceState.失败 && c.Logtype == (char)eLogType.数据导出 && c.ISFQ == (char)eISFQ.否)
                        .OrderByDescending(c => c.Logdate).ToList();

                    // The tracked object of the log just inserted; its later changes are saved by
                    // the SubmitChanges calls in the branches below.
                    Sys_Log CurrentSysLog = context.Sys_Log.Where(c => c.ID == logID).FirstOrDefault();
                    WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = null;
                    try
                    {
                        // A failure to build the proxy marks only the new log; older packages are
                        // not announced again in this call.
                        webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                    }
                    catch (Exception ex)
                    {
                        CurrentSysLog.IsWebService = (char)eWebServiceState.失败;
                        CurrentSysLog.ServiceFailedNum = 1;
                        CurrentSysLog.ChgTime = DateTime.Now;
                        CurrentSysLog.Message = "FTP上传文件成功,WebService调用失败";
                        CurrentSysLog.Exception = ex.StackTrace;
                        CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                        context.SubmitChanges();
                        Message = "FTP上传文件成功,WebService调用失败";
                        return -1;
                    }

                    // As in the automatic retry pass, a return value other than 1 counts as a
                    // failure and increases ServiceFailedNum. These changes are only saved by a
                    // later SubmitChanges in this method.
                    if (sysWebServiceAllLogs.Count > 0)
                    {
                        foreach (Sys_Log item in sysWebServiceAllLogs)
                        {
                            try
                            {
                                // The result is tested inline instead of being turned into an
                                // exception, so a non-1 result clears Exception while a thrown
                                // error stores its stack trace.
                                int flag = webservice.fileInfoUpload(item.FileName, SysConfig.BaseConfig.BADetailCode);
                                if (flag == 1)
                                {
                                    item.IsWebService = (char)eWebServiceState.成功;
                                    item.ChgTime = DateTime.Now;
                                    item.Message = "FTP上传文件成功,WebService调用成功";
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                    item.Exception = string.Empty;
                                }
                                else
                                {
                                    // A non-1 result counts as one more failure, exactly like an
                                    // exception.
                                    item.ServiceFailedNum = item.ServiceFailedNum + 1;
                                    item.ChgTime = DateTime.Now;
                                    item.Message = "FTP上传文件成功,WebService调用失败";
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                    item.Exception = string.Empty;
                                }
                                
                            }
                            catch (Exception ex)
                            {
                                item.ServiceFailedNum = item.ServiceFailedNum + 1;
                                item.ChgTime = DateTime.Now;
                                item.Message = "FTP上传文件成功,WebService调用失败";
                                item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                item.Exception = ex.StackTrace;
                            }
                            // Gives the package up once its count reaches FailedNum; from then on
                            // only AfreshUpload retries it.
                            if (item.ServiceFailedNum >= SysConfig.BaseConfig.FailedNum)
                            {
                                item.Remark = item.Remark + "</br>WebService调用失败次数超过" + SysConfig.BaseConfig.FailedNum + "次,该包被引擎自动放弃,如需再次上报,请点击【重新上报】操作";
                                item.ISFQ = (char)eISFQ.是;
                            }
                        }
                    }

                    try
                    {
                        // Announces the new package after the retry pass.
                        int flag = webservice.fileInfoUpload(zipFile, SysConfig.BaseConfig.BADetailCode);
                        if (flag == 1)
                        {
                            CurrentSysLog.IsWebService = (char)eWebServiceState.成功;
                            CurrentSysLog.ServiceFailedNum = 0;
                            CurrentSysLog.ChgTime = DateTime.Now;
                            CurrentSysLog.Message = "FTP上传文件成功,WebService调用成功";
                            CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                            // Saves the new log together with the pending retry-pass changes.
                            context.SubmitChanges();
                        }
                        else
                        {
                            CurrentSysLog.IsWebService = (char)eWebServiceState.失败;
                            // First failure of this package, so the count is set to 1 rather than
                            // incremented.
                            CurrentSysLog.ServiceFailedNum = 1;
                            CurrentSysLog.ChgTime = DateTime.Now;
                            CurrentSysLog.Message = "FTP上传文件成功,WebService调用失败";
                            CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                            CurrentSysLog.Exception = "返回-1失败";
                            context.SubmitChanges();
                            Message = "FTP上传文件成功,WebService调用失败";
                            // Unlike DataExport, a non-1 result here makes the call return -1.
                            return -1;
                        }
                    }
                    catch (Exception ex)
                    {
                        CurrentSysLog.IsWebService = (char)eWebServiceState.失败;
                        CurrentSysLog.ServiceFailedNum = 1;
                        CurrentSysLog.ChgTime = DateTime.Now;
                        CurrentSysLog.Message = "FTP上传文件成功,WebService调用失败";
                        CurrentSysLog.Remark = CurrentSysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                        CurrentSysLog.Exception = ex.StackTrace;
                        context.SubmitChanges();
                        Message = "FTP上传文件成功,WebService调用失败";
                        return -1;
                    }
                }
                // Runs the unlimited pending query after this batch was committed as exported and
                // keeps only its count, so the message reports how many records still wait for a
                // later package.
                int RecordCount = context.ExecuteQuery<T_Record_Info>("select * from T_Record_Info where (prep_field5='0' or prep_field5 is null) and delete_flag='0' and Check_Flag='1' order by Beian_DateTime desc").ToList().Count;
                // "\\n" in source is a two-character backslash-n sequence, used in every message
                // line here as the separator text.
                Message = "已上报" + zipFile + "信件包至互联网管理系统\\n";
                Message = Message + "里面包含【" + BAIndex.Count + "】条外网备案受理数据\\n";
                // Prints LastTime before FirstTime, which with newest-first ordering reads from
                // the oldest to the newest record.
                Message = Message + "备案时间从 " + LastTime.ToString("yyyy-MM-dd HH:mm:ss") + " 到 " + FirstTime.ToString("yyyy-MM-dd HH:mm:ss") + "\\n";
                if (RecordCount > 0)
                {
                    Message = Message + "还剩余【" + RecordCount + "】条外网备案受理数据未上报";
                }
                // The number of records in the package, or 0 when nothing was pending.
                return BAIndex.Count;
            }
            catch (Exception ex)
            {
                // Changes not yet submitted are lost with the context; the caller gets -1 and the
                // exception message.
                Message = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 重新上报
        /// </summary>
        /// <param name="LogID"></param>
        /// <param name="Acc"></param>
        /// <param name="AccName"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public bool AfreshUpload(string LogID, string Acc, string AccName, out string Message)
        {
            // Both "log not found" and "file missing" return false with the same message text.
            Message = string.Empty;
            string ExportDir = SysConfig.BaseConfig.ExportDir;
            // Default folder when the log has no FileFolder; a stored FileFolder replaces it so
            // the zip is looked up where it was written.
            string YearMonth = DateTime.Now.Year + Path.DirectorySeparatorChar.ToString() + DateTime.Now.Month + Path.DirectorySeparatorChar;
            string ftpAcc = SysConfig.BaseConfig.FtpUploadAcc;
            string ftpPwd = SysConfig.BaseConfig.FtpUploadPwd;
            string ftpFilePath = SysConfig.BaseConfig.FtpUploadCon;
            try
            {
                BADataContextDataContext context = new BADataContextDataContext(SysConfig.BaseConfig.BACon);
                // FirstOrDefault gives null for an unknown ID, which leads to the final else
                // branch.
                Sys_Log sysLog = context.Sys_Log.Where(c => c.ID == LogID).FirstOrDefault();

                if (sysLog != null && !string.IsNullOrEmpty(sysLog.FileFolder))
                {
                    YearMonth = sysLog.FileFolder;
                }

                // The package must still exist locally; a missing zip gives the same "该日志不存在"
                // message as an unknown log.
                if (sysLog != null && File.Exists(ExportDir + YearMonth + sysLog.FileName))
                {
                    FTPFactory ftp = null;

                    #region 链接FTP
                    int iFTPNum = 0;
                    string sFTPStackTrace = string.Empty;
                    // Same three-attempt connection test as the export methods.
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            ftp = new FTPFactory(new Uri(ftpFilePath), ftpAcc, ftpPwd);
                            ftp.Open(ftp.Uri, "LIST");
                            ftp = new FTPFactory(new Uri(ftpFilePath + SysConfig.BaseConfig.FtpUploadFilePath), ftpAcc, ftpPwd);
                            break;
                        }
                        catch (Exception ex)
                        {
                            iFTPNum++;
                            sFTPStackTrace = ex.StackTrace;
                        }
                    }

                    // A connection failure records the caller and the error but leaves counts,
                    // states and ISFQ unchanged.
                    if (iFTPNum == 3)
                    {
                        sysLog.ChgTime = DateTime.Now;
                        sysLog.Message = "FTP连接失败";
                        sysLog.Exception = sFTPStackTrace;
                        sysLog.Acc = Acc;
                        sysLog.AccName = AccName;
                        sysLog.Remark = sysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。";
                        context.SubmitChanges();
                        Message = "FTP连接失败";
                        return false;
                    }
                    #endregion

                    #region 补传FTP
                    // Only a package whose FTP state is failed is uploaded again; one already
                    // uploaded goes straight to the web-service step.
                    if (sysLog.IsFTP == (char)eFTPType.失败)
                    {
                        try
                        {
                            //FTP上传文件到服务器
                            ftp.UploadFile(ExportDir + YearMonth + sysLog.FileName, sysLog.FileName, true);
                            sysLog.IsFTP = (char)eFTPType.成功;
                            sysLog.ChgTime = DateTime.Now;
                            sysLog.Message = "FTP上传文件成功";
                            sysLog.Exception = string.Empty;
                            sysLog.Acc = Acc;
                            sysLog.AccName = AccName;
                            sysLog.Remark = sysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件成功。";
                            // Records the folder used, so an older log without FileFolder gets one
                            // from here on.
                            sysLog.FileFolder = YearMonth;
                            context.SubmitChanges();
                        }
                        catch (Exception ex)
                        {
                            sysLog.FTPFailedNum = sysLog.FTPFailedNum + 1;
                            sysLog.ChgTime = DateTime.Now;
                            sysLog.Message = "FTP上传文件失败";
                            sysLog.Exception = ex.StackTrace;
                            sysLog.Acc = Acc;
                            sysLog.AccName = AccName;
                            sysLog.Remark = sysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP上传文件失败。";
                            // Gives the package up once the count reaches FailedNum; AfreshUpload
                            // can still be called on it again.
                            if (sysLog.FTPFailedNum >= SysConfig.BaseConfig.FailedNum)
                            {
                                sysLog.ISFQ = (char)eISFQ.是;
                            }
                            context.SubmitChanges();
                            Message = "FTP上传文件失败";
                            return false;
                        }
                    }
                    #endregion

                    #region 补传WebService
                    // The proxy is built even when the announcement is not needed, so a
                    // construction failure marks the log as failed and returns false in that case
                    // too.
                    WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = null;
                    try
                    {
                        webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                    }
                    catch (Exception ex)
                    {
                        sysLog.IsWebService = (char)eWebServiceState.失败;
                        // Sets the count to 1 instead of adding to it, so any earlier count is
                        // replaced here.
                        sysLog.ServiceFailedNum = 1;
                        sysLog.ChgTime = DateTime.Now;
                        sysLog.Message = "FTP上传文件成功,WebService调用失败";
                        sysLog.Exception = ex.StackTrace;
                        sysLog.Acc = Acc;
                        sysLog.AccName = AccName;
                        sysLog.Remark = sysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                        context.SubmitChanges();
                        Message = "FTP上传文件成功,WebService调用失败";
                        return false;
                    }
                    // Only a failed announcement is repeated. A log in eWebServiceState.未应用 or 成功
                    // skips this block and the method returns true.
                    if (sysLog.IsWebService == (char)eWebServiceState.失败)
                    {
                        try
                        {
                            int iWebServiceNum = webservice.fileInfoUpload(sysLog.FileName, SysConfig.BaseConfig.BADetailCode);
                            if (iWebServiceNum == 1)
                            {
                                sysLog.IsWebService = (char)eWebServiceState.成功;
                                // A successful announcement clears ISFQ, so a given-up package
                                // counts as active again.
                                sysLog.ISFQ = (char)eISFQ.否;
                                sysLog.ChgTime = DateTime.Now;
                                sysLog.Message = "FTP上传文件成功,WebService调用成功";
                                sysLog.Exception = string.Empty;
                                sysLog.Acc = Acc;
                                sysLog.AccName = AccName;
                                sysLog.Remark = sysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                context.SubmitChanges();
                            }
                            else
                            {
                                // A non-1 result adds one failure, may give the package up, and
                                // returns false.
                                sysLog.ServiceFailedNum = sysLog.ServiceFailedNum + 1;
                                sysLog.ChgTime = DateTime.Now;
                                sysLog.Message = "FTP上传文件成功,WebService调用失败";
                                sysLog.Exception = "返回-1失败";
                                sysLog.Acc = Acc;
                                sysLog.AccName = AccName;
                                sysLog.Remark = sysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                if (sysLog.ServiceFailedNum >= SysConfig.BaseConfig.FailedNum)
                                {
                                    sysLog.ISFQ = (char)eISFQ.是;
                                }
                                context.SubmitChanges();
                                Message = "FTP上传文件成功,WebService调用失败";
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception is counted exactly like a non-1 result.
                            sysLog.ServiceFailedNum = sysLog.ServiceFailedNum + 1;
                            sysLog.ChgTime = DateTime.Now;
                            sysLog.Message = "FTP上传文件成功,WebService调用失败";
                            sysLog.Exception = ex.StackTrace;
                            sysLog.Acc = Acc;
                            sysLog.AccName = AccName;
                            sysLog.Remark = sysLog.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                            if (sysLog.ServiceFailedNum >= SysConfig.BaseConfig.FailedNum)
                            {
                                sysLog.ISFQ = (char)eISFQ.是;
                            }
                            context.SubmitChanges();
                            Message = "FTP上传文件成功,WebService调用失败";
                            return false;
                        }
                    }
                    #endregion
                    // True when whatever was pending for this log finished, or when nothing was
                    // pending.
                    return true;
                }
                else
                {
                    Message = "该日志不存在";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any other exception returns false with its message; changes not yet submitted
                // are lost.
                Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 回复数据下载
        /// </summary>
        public void DataImport()
        {
            // Import files land under ImportDir + YearMonth, so ImportDir must end with a
            // directory separator.
            string ImportDir = SysConfig.BaseConfig.ImportDir;
            string YearMonth = DateTime.Now.Year + Path.DirectorySeparatorChar.ToString() + DateTime.Now.Month + Path.DirectorySeparatorChar;
            string ftpAcc = SysConfig.BaseConfig.FtpDownloadAcc;
            string ftpPwd = SysConfig.BaseConfig.FtpDownloadPwd;
            // The download side has its own FTP account, base URI and sub path, separate from the
            // upload settings.
            string ftpFilePath = SysConfig.BaseConfig.FtpDownloadCon;
            try
            {
                BADataContextDataContext context = new BADataContextDataContext(SysConfig.BaseConfig.BACon);
                // Holds the package list returned by the service; Tables[0] must have FILENAME and
                // AUDITNUM columns for the loops below.
                DataSet ds = new DataSet();
                string resultStr = string.Empty;
                #region 获取升级包列表
                try
                {
                    WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                    // Resumes from the highest AuditNum logged so far; null when none is logged,
                    // an empty Sys_Log included.
                    int? auditNum = context.Sys_Log.OrderByDescending(c => c.AuditNum).Select(c => c.AuditNum).FirstOrDefault();
                    if (!auditNum.HasValue)
                    {
                        // Fallback when no log has an AuditNum: the count of non-deleted logs
                        // minus 2000, never below zero. With 2500 such logs it starts at 500; with
                        // 1200 it becomes -800 and then 0.
                        auditNum = context.Sys_Log.Where(c => c.Deleted == (char)eDeleted.否).Count() - 2000;
                        if (auditNum < 0)
                        {
                            auditNum = 0;
                        }
                    }
                    // Asks the service for packages from this AuditNum on, for the configured
                    // XFJDDetailCode; the answer is an XML string.
                    resultStr = webservice.getFileInfoByAuditNum(SysConfig.BaseConfig.XFJDDetailCode, auditNum.ToString());
                    System.IO.StringReader str = new System.IO.StringReader(resultStr);
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(str);
                    // Prohibiting DTDs makes a reply that carries one throw; that error lands in
                    // the catch below and is logged as a connection failure.
                    reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    // ReadXml infers the tables from the XML. A reply with no rows leaves the
                    // DataSet without tables, which skips everything below.
                    ds.ReadXml(reader);
                    // The list request worked, so the placeholder for a failed list request
                    // (FileName empty, both states failed) is removed.
                    Sys_Log log = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.失败 && c.FileName == string.Empty).FirstOrDefault();
                    if (log != null)
                    {
                        context.Sys_Log.DeleteOnSubmit(log);
                        context.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the list step, whether proxy, call or XML parsing, creates or
                    // refreshes one placeholder row with an empty FileName instead of adding one
                    // row per failed run.
                    var sLog = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.失败 && c.FileName == string.Empty).FirstOrDefault();
                    if (sLog == null)
                    {
                        Sys_Log log = new Sys_Log
                        {
                            ID = Common.Get_NewUUID(),
                            Logdate = DateTime.Now,
                            IsFTP = (char)eFTPType.失败,
                            FTPFailedNum = 1,
                            IsWebService = (char)eWebServiceState.失败,
                            ServiceFailedNum = 1,
                            Logtype = (char)eLogType.数据导入,
                            ISFQ = (char)eISFQ.否,
                            ChgTime = DateTime.Now,
                            FileName = string.Empty,
                            Message = "WebService连接失败",
                            Exception = ex.StackTrace,
                            Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService连接失败。",
                            Acc = "EvteTo",
                            AccName = "系统引擎",
                            Deleted = (char)eDeleted.否

                        };
                        context.Sys_Log.InsertOnSubmit(log);
                    }
                    else
                    {
                        sLog.Logdate = DateTime.Now;
                        sLog.ChgTime = DateTime.Now;
                        sLog.Exception = ex.StackTrace;
                        // The Remark is replaced, not appended, so the placeholder shows only the
                        // latest failure.
                        sLog.Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService连接失败。";
                    }
                    context.SubmitChanges();
                    // Ends the run; neither the retry pass nor the new packages are handled until
                    // the list can be fetched.
                    return;
                }
                #endregion
                #region 从FTP下载文件
                // No tables means no listed package, and in that case the retry pass of failed
                // downloads below is skipped as well.
                if (ds.Tables.Count > 0)
                {
                    int i = 0;
                    string ftpStackTrace = string.Empty;
                    FTPFactory ftp = null;
                    // On a successful connection test the FTP placeholder (FileName empty,
                    // IsWebService 成功) is deleted. Its IsWebService value is what tells it apart
                    // from the list-request placeholder.
                    for (int j = 0; j < 3; j++)
                    {
                        try
                        {
                            ftp = new FTPFactory(new Uri(ftpFilePath), ftpAcc, ftpPwd);
                            ftp.Open(ftp.Uri, "LIST");
                            ftp = new FTPFactory(new Uri(ftpFilePath + SysConfig.BaseConfig.FtpDownloadFilePath), ftpAcc, ftpPwd);
                            Sys_Log log = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.成功 && c.FileName == string.Empty).FirstOrDefault();
                            if (log != null)
                            {
                                context.Sys_Log.DeleteOnSubmit(log);
                                context.SubmitChanges();
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            i++;
                            ftpStackTrace = ex.StackTrace;
                        }
                    }

                    // All three attempts failed: the FTP placeholder is created or refreshed the
                    // same way as the list-request one, and the run ends.
                    if (i == 3)
                    {
                        var sLog = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.成功 && c.FileName == string.Empty).FirstOrDefault();
                        if (sLog == null)
                        {
                            Sys_Log log = new Sys_Log
                            {
                                ID = Common.Get_NewUUID(),
                                Logdate = DateTime.Now,
                                IsFTP = (char)eFTPType.失败,
                                FTPFailedNum = 1,
                                IsWebService = (char)eWebServiceState.成功,
                                ServiceFailedNum = 0,
                                ISFQ = (char)eISFQ.否,
                                Logtype = (char)eLogType.数据导入,
                                ChgTime = DateTime.Now,
                                FileName = string.Empty,
                                Message = "FTP连接失败",
                                Exception = ftpStackTrace,
                                Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。",
                                Acc = "EvteTo",
                                AccName = "系统引擎",
                                Deleted = (char)eDeleted.否
                            };
                            context.Sys_Log.InsertOnSubmit(log);
                        }
                        else
                        {
                            sLog.Logdate = DateTime.Now;
                            sLog.ChgTime = DateTime.Now;
                            sLog.Exception = ftpStackTrace;
                            sLog.Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。";
                        }
                        context.SubmitChanges();
                        return;
                    }

                    // Makes sure this month's import folder exists before anything is downloaded
                    // into it.
                    FileFactory.FolderCreate(ImportDir + YearMonth);

                    #region 补传日志
                    // Import logs with a failed download, a real FileName and ISFQ 否, newest
                    // first. Placeholders are excluded by their empty FileName.
                    var failedLogs = context.Sys_Log.Where(c =>
                                                            c.Logtype == (char)eLogType.数据导入 &&
                                                            c.IsFTP == (char)eFTPType.失败 &&
                                                            c.FileName != string.Empty &&
                                                            c.ISFQ == (char)eISFQ.否)
                                                            .OrderByDescending(c => c.Logdate)
                                                            .ToList();
                    if (failedLogs.Count > 0)
                    {
                        foreach (Sys_Log item in failedLogs)
                        {
                            try
                            {
                                // Retried packages are downloaded into the current month folder,
                                // whatever month they were first listed in, and FileFolder is
                                // updated to match.
                                ftp.DownloadFile(item.FileName, ImportDir + YearMonth, item.FileName);
                                // The FTP state is set to succeeded before the unzip and parse
                                // steps, so the catch below has to set it back when any later step
                                // throws.
                                item.IsFTP = (char)eFTPType.成功;
                                item.ChgTime = DateTime.Now;
                                item.Message = "FTP下载文件成功";
                                item.Exception = string.Empty;
                                item.FileFolder = YearMonth;

                                #region 解压
                                ZipFactory zf = new ZipFactory();
                                zf.ZIPToFolder = ImportDir + YearMonth;
                                zf.FileNameZipped = ImportDir + YearMonth + item.FileName;
                                // Unpacks into the same folder, where the package's XML files are
                                // then read by name.
                                zf.UnZip();
                                #endregion

                                List<XFJD_FLWSB_YGFWGA> GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                                List<T_Notice_Info> notices = new List<T_Notice_Info>();
                                // Strips the extension to get the prefix of the packed files:
                                // "X.zip" gives "X", so the code reads "X-GGSJ.xml" and optionally
                                // "X-FileValidate.xml". A name without a dot makes Substring
                                // throw, which is counted as a download failure.
                                string tmpfilename = item.FileName.Substring(0, item.FileName.LastIndexOf('.'));

                                System.Runtime.Serialization.DataContractSerializer ser = null;
                                FileStream fs = null;
                                FileValidate validate = new FileValidate();
                                // The validation file is optional; without it PreviousFile stays
                                // unset and the log stores that.
                                if (File.Exists(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml"))
                                {
                                    ser = new System.Runtime.Serialization.DataContractSerializer(validate.GetType());
                                    fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml");
                                    validate = (FileValidate)(ser.ReadObject(fs));
                                    fs.Close();
                                }

                                ser = new System.Runtime.Serialization.DataContractSerializer(GAXxData.GetType());
                                // The GGSJ file is required; if it is missing, File.OpenRead
                                // throws and the package counts as a failed download.
                                fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-GGSJ.xml");
                                GAXxData = (List<XFJD_FLWSB_YGFWGA>)(ser.ReadObject(fs));

                                DateTime FirstTime1 = DateTime.Now;
                                DateTime LastTime1 = DateTime.Now;
                                int no = 1;
                                foreach (XFJD_FLWSB_YGFWGA ga in GAXxData)
                                {
                                    // Matches each entry to a local record by WWBH against
                                    // Beian_No. Entries with no matching record change nothing and
                                    // produce no notice.
                                    var record = context.T_Record_Info.Where(c => c.Beian_No == ga.WWBH).FirstOrDefault();
                                    if (record != null)
                                    {
                                        bool flag = false;
                                        #region 整治时间
                                        if (no == 1)
                                        {
                                            FirstTime1 = ga.SLSJ.Value;
                                        }

                                        if (no == GAXxData.Count)
                                        {
                                            LastTime1 = ga.SLSJ.Value;
                                        }

                                        no++;
                                        #endregion

                                        #region 状态变更
                                        // The B codes are checked against the record's Check_Flag
                                        // before the CLJG block below changes it, so they always
                                        // see the flag as it was on arrival.
                                        if (ga.GGLX == "B0" || ga.GGLX == "B1")
                                        {
                                            if (record.Check_Flag == "1")
                                            {
                                                flag = true;
                                                record.prep_field3 = "1";
                                            }
                                        }
                                        else if (ga.GGLX == "B2" || ga.GGLX == "B3")
                                        {
                                            if (record.Check_Flag == "1")
                                            {
                                                flag = true;
                                                record.prep_field3 = "1";
                                            }
                                            else if (record.Check_Flag == "2" || record.Check_Flag == "3")
                                            {
                                                flag = true;
                                                // Adds one to the stored counter, so "2" becomes
                                                // "3". A null or non-numeric prep_field3 throws and
                                                // sends the whole package to the failure branch.
                                                record.prep_field3 = (int.Parse(record.prep_field3) + 1).ToString();
                                            }
                                        }
                                        #endregion

                                        #region 交换表
                                        // The notice takes its project name and date from the
                                        // entry, fixed "0" values for the declarer fields and
                                        // group 1.
                                        T_Notice_Info notice = new T_Notice_Info();
                                        notice.ProjectName = ga.WWBH;
                                        notice.Declarer = "0";
                                        notice.DeclareUnit = "0";
                                        notice.CitySerialNumber = "0";
                                        notice.GroupID = 1;
                                        notice.DeclareDate = ga.SLSJ.Value;
                                        // B0 and B2 give licence type 1, B1 and B3 give 2; any
                                        // other GGLX leaves LicenceType at its default.
                                        if (ga.GGLX == "B0" || ga.GGLX == "B2")
                                        {
                                            notice.LicenceType = 1;
                                        }
                                        else if(ga.GGLX == "B1" || ga.GGLX == "B3")
                                        {
                                            notice.LicenceType = 2;
                                        }
                                        // CLJG is compared with enum values cast to char. The
                                        // first pair gives CheckState "2" and moves Check_Flag
                                        // from "1" to "2"; any other flag is kept.
                                        if (ga.CLJG == (char)eCLJGType.同意公告非本市 || ga.CLJG == (char)eCLJGType.加盖公章退回非本市)
                                        {
                                            notice.CheckState = "2";
                                            if (record.Check_Flag == "1")
                                            {
                                                record.Check_Flag = "2";
                                            }
                                        }
                                        else if (ga.CLJG == (char)eCLJGType.还本市存档 || ga.CLJG == (char)eCLJGType.还本市核实)
                                        {
                                            // The second pair gives CheckState "3" and moves every
                                            // flag except "0" to "3". For example, a record at "2"
                                            // with GGLX "B3" gets prep_field3 raised by one,
                                            // LicenceType 2, CheckState "3" and Check_Flag "3".
                                            notice.CheckState = "3";
                                            if (record.Check_Flag != "0")
                                            {
                                                record.Check_Flag = "3";
                                            }
                                        }
                                        #endregion
                                        // Only entries that passed the B-code test produce a
                                        // notice; the CLJG change above still applies to the
                                        // record when no notice is added.
                                        if (flag)
                                        {
                                            notices.Add(notice);
                                        }
                                    }
                                }
                                fs.Close();
                                // Queued here and committed by the SubmitChanges after the
                                // web-service call, together with the record changes and this
                                // log's updates.
                                context.T_Notice_Info.InsertAllOnSubmit(notices);
                                item.SJQSSJ = LastTime1;
                                item.SJJSSJ = FirstTime1;
                                item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件成功。";
                                // Stores the previous-package name read from the validation file,
                                // unset when the file was absent.
                                item.FileValidate = validate.PreviousFile;

                                #region 调用WebService
                                try
                                {
                                    WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                                    // Reports the package name with the current time. The result
                                    // changes only Remark and Message; IsWebService and the counts
                                    // of a download log are not touched.
                                    int flag = webservice.packStatusUpdate(item.FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    if (flag == 1)
                                    {
                                        item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                        item.Message = "FTP下载文件成功,WebService调用成功";
                                    }
                                    else
                                    {
                                        item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                        item.Message = "FTP下载文件成功,WebService调用失败";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                    item.Message = "FTP下载文件成功,WebService调用失败";
                                    item.Exception = ex.StackTrace;
                                }
                                context.SubmitChanges();
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // Any exception from download, unzip, parsing or record updates
                                // lands here. The FTP state is set back because the success path
                                // had already switched it.
                                item.IsFTP = (char)eFTPType.失败;
                                item.FTPFailedNum = item.FTPFailedNum + 1;
                                item.ChgTime = DateTime.Now;
                                item.Message = "FTP下载文件失败";
                                item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件失败。";
                                item.Exception = ex.StackTrace;
                            }

                            // The limit check runs for every retried log; once it is given up,
                            // only AfreshDownload downloads it again.
                            if (item.FTPFailedNum >= SysConfig.BaseConfig.FailedNum)
                            {
                                item.Remark = item.Remark + "</br>FTP下载文件失败次数超过" + SysConfig.BaseConfig.FailedNum + "次,该包被引擎自动放弃,如需再次下载,请点击【重新下载】操作";
                                item.ISFQ = (char)eISFQ.是;
                            }

                        }
                        // Saves the failure updates; successful retries were already saved inside
                        // the loop.
                        context.SubmitChanges();
                    }
                    #endregion
                    // Walks the listed packages in the order the service returned them.
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {
                        string fileName = dr["FILENAME"].ToString();
                        string loacalFile = ImportDir + YearMonth + fileName;
                        // Skips a package already logged with IsWebService 成功 or already present
                        // in this month's folder. Failed-download logs are created with
                        // IsWebService 成功 too, so such a package is left to the retry pass above
                        // and not downloaded again here.
                        var log = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsWebService == (char)eWebServiceState.成功 && c.FileName == fileName).OrderByDescending(c => c.Logdate).FirstOrDefault();
                        if (log == null && !File.Exists(loacalFile))
                        {
                            List<XFJD_FLWSB_YGFWGA> GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                            List<T_Notice_Info> notices = new List<T_Notice_Info>();
                            string tmpfilename = fileName.Substring(0, fileName.LastIndexOf('.'));

                            System.Runtime.Serialization.DataContractSerializer ser = null;
                            FileStream fs = null;
                            FileValidate validate = new FileValidate();
                            try
                            {
                                // Download, unzip and both XML reads share one try, so a failure
                                // in any of them is logged as a failed download.
                                ftp.DownloadFile(fileName, ImportDir + YearMonth, fileName);
                                #region 解压
                                ZipFactory zf = new ZipFactory();
                                zf.ZIPToFolder = ImportDir + YearMonth;
                                zf.FileNameZipped = loacalFile;
                                zf.UnZip();
                                #endregion

                                if (File.Exists(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml"))
                                {
                                    ser = new System.Runtime.Serialization.DataContractSerializer(validate.GetType());
                                    fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml");
                                    validate = (FileValidate)(ser.ReadObject(fs));
                                    fs.Close();
                                }
                                GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                                notices = new List<T_Notice_Info>();
                                ser = new System.Runtime.Serialization.DataContractSerializer(GAXxData.GetType());
                                fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-GGSJ.xml");
                                GAXxData = (List<XFJD_FLWSB_YGFWGA>)(ser.ReadObject(fs));
                            }
                            catch (Exception ex)
                            {
                                #region FTP下载异常
                                // Stores the row's AUDITNUM, which feeds the next run's starting
                                // point through the highest AuditNum query at the top.
                                Sys_Log log1 = new Sys_Log
                                {
                                    ID = Common.Get_NewUUID(),
                                    Logdate = DateTime.Now,
                                    IsFTP = (char)eFTPType.失败,
                                    FTPFailedNum = 1,
                                    IsWebService = (char)eWebServiceState.成功,
                                    ServiceFailedNum = 0,
                                    ISFQ = (char)eISFQ.否,
                                    Logtype = (char)eLogType.数据导入,
                                    ChgTime = DateTime.Now,
                                    FileName = fileName,
                                    AuditNum = int.Parse(dr["AUDITNUM"].ToString()),
                                    Message = "FTP下载文件失败",
                                    Exception = ex.StackTrace,
                                    Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件失败。",
                                    Acc = "EvteTo",
                                    AccName = "系统引擎",
                                    Deleted = (char)eDeleted.否
                                };
                                context.Sys_Log.InsertOnSubmit(log1);
                                context.SubmitChanges();
                                // A package that fails to download, unzip or read is logged for
                                // the retry pass and ends the whole run. Later rows in the list
                                // are picked up again next time by AuditNum.
                                return;
                                #endregion
                            }

                            // Same status and notice rules as in the retry pass above, applied to
                            // a newly listed package.
                            DateTime FirstTime = DateTime.Now;
                            DateTime LastTime = DateTime.Now;
                            int no = 1;
                            foreach (XFJD_FLWSB_YGFWGA ga in GAXxData)
                            {
                                var record = context.T_Record_Info.Where(c => c.Beian_No == ga.WWBH).FirstOrDefault();
                                if (record != null)
                                {

                                    bool flag = false;
                                    #region 整治时间
                                    if (no == 1)
                                    {
                                        FirstTime = ga.SLSJ.Value;
                                    }

                                    if (no == GAXxData.Count)
                                    {
                                        LastTime = ga.SLSJ.Value;
                                    }

                                    no++;
                                    #endregion

                                    #region 状态变更
                                    if (ga.GGLX == "B0" || ga.GGLX == "B1")
                                    {
                                        if (record.Check_Flag == "1")
                                        {
                                            flag = true;
                                            record.prep_field3 = "1";
                                        }
                                    }
                                    else if (ga.GGLX == "B2" || ga.GGLX == "B3")
                                    {
                                        if (record.Check_Flag == "1")
                                        {
                                            flag = true;
                                            record.prep_field3 = "1";
                                        }
                                        else if (record.Check_Flag == "2" || record.Check_Flag == "3")
                                        {
                                            flag = true;
                                            // Adds one to the record's counter; the same parsing
                                            // rule as in the retry pass applies.
                                            record.prep_field3 = (int.Parse(record.prep_field3) + 1).ToString();
                                        }
                                    }
                                    #endregion

                                    #region 交换表
                                    T_Notice_Info notice = new T_Notice_Info();
                                    notice.ProjectName = ga.WWBH;
                                    notice.Declarer = "0";
                                    notice.DeclareUnit = "0";
                                    notice.CitySerialNumber = "0";
                                    notice.GroupID = 1;
                                    notice.DeclareDate = ga.SLSJ.Value;
                                    if (ga.GGLX == "B0" || ga.GGLX == "B2")
                                    {
                                        notice.LicenceType = 1;
                                    }
                                    else if (ga.GGLX == "B1" || ga.GGLX == "B3")
                                    {
                                        notice.LicenceType = 2;
                                    }
                                    if (ga.CLJG == (char)eCLJGType.同意公告非本市||ga.CLJG == (char)eCLJGType.加盖公章退回非本市)
                                    {
                                        notice.CheckState = "2";
                                        if (record.Check_Flag == "1")
                                        {
                                            record.Check_Flag = "2";
                                        }
                                    }
                                    else if (ga.CLJG == (char)eCLJGType.还本市存档 || ga.CLJG == (char)eCLJGType.还本市核实)
                                    {
                                        notice.CheckState = "3";
                                        if (record.Check_Flag != "0")
                                        {
                                            record.Check_Flag = "3";
                                        }
                                    }
                                    #endregion
                                    if (flag)
                                    {
                                        notices.Add(notice);
                                    }
                                }
                            }
                            // The GGSJ file stays open while its entries are applied and is closed
                            // only here.
                            fs.Close();
                            context.T_Notice_Info.InsertAllOnSubmit(notices);
                            // Notices and record changes are committed before the history log is
                            // built, so they stay saved even if the later web-service step or log
                            // insert fails.
                            context.SubmitChanges();

                            // A downloaded package is logged with both states succeeded whatever
                            // the status call returns; that IsWebService value is what makes the
                            // list loop skip this file on later runs.
                            Sys_Log history = new Sys_Log
                            {
                                ID = Common.Get_NewUUID(),
                                Logdate = DateTime.Now,
                                IsFTP = (char)eFTPType.成功,
                                FTPFailedNum = 0,
                                IsWebService = (char)eWebServiceState.成功,
                                ServiceFailedNum = 0,
                                ISFQ = (char)eISFQ.否,
                                Logtype = (char)eLogType.数据导入,
                                ChgTime = DateTime.Now,
                                SJQSSJ = LastTime,
                                SJJSSJ = FirstTime,
                                FileName = fileName,
                                FileFolder = YearMonth,
                                FileValidate = validate.PreviousFile,
                                AuditNum = int.Parse(dr["AUDITNUM"].ToString()),
                                Message = "FTP下载文件成功",
                                Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件成功。",
                                Acc = "EvteTo",
                                AccName = "系统引擎",
                                Deleted = (char)eDeleted.否
                            };

                            #region 调用WebService
                            try
                            {
                                WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                                // The status call's result only changes the history log's Remark
                                // and Message.
                                int flag = webservice.packStatusUpdate(fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                if (flag == 1)
                                {
                                    history.Remark = history.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                    history.Message = "FTP下载文件成功,WebService调用成功";
                                }
                                else
                                {
                                    history.Remark = history.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                    history.Message = "FTP下载文件成功,WebService调用失败";
                                }
                            }
                            catch (Exception ex)
                            {
                                history.Remark = history.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                history.Message = "FTP下载文件成功,WebService调用失败";
                                history.Exception = ex.StackTrace;
                            }
                            context.Sys_Log.InsertOnSubmit(history);
                            // The history row is inserted only after the status call, with its
                            // outcome already in Remark.
                            context.SubmitChanges();
                            #endregion
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors outside the handled steps go to the caller; everything already submitted
                // stays.
                throw ex;
            }
        }

        /// <summary>
        /// 回复数据下载(手动接口)
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="AccName"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public int ManualDataImport(string Acc, string AccName, out string Message)
        {
            // -1 means failure with the text in Message, 0 means an empty list, and any other
            // value is the number of packages downloaded.
            Message = string.Empty;
            string ImportDir = SysConfig.BaseConfig.ImportDir;
            // Same month folder rule as DataImport, computed once per call.
            string YearMonth = DateTime.Now.Year + Path.DirectorySeparatorChar.ToString() + DateTime.Now.Month + Path.DirectorySeparatorChar;
            string ftpAcc = SysConfig.BaseConfig.FtpDownloadAcc;
            string ftpPwd = SysConfig.BaseConfig.FtpDownloadPwd;
            string ftpFilePath = SysConfig.BaseConfig.FtpDownloadCon;
            try
            {
                BADataContextDataContext context = new BADataContextDataContext(SysConfig.BaseConfig.BACon);
                DataSet ds = new DataSet();
                string resultStr = string.Empty;
                string XFJDDetailCode = SysConfig.BaseConfig.XFJDDetailCode;

                #region 获取升级包列表
                try
                {
                    WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                    // Same starting point as DataImport: the highest logged AuditNum, or
                    // non-deleted logs minus 2000 floored at 0.
                    int? auditNum = context.Sys_Log.OrderByDescending(c => c.AuditNum).Select(c => c.AuditNum).FirstOrDefault();
                    if (!auditNum.HasValue)
                    {
                        auditNum = context.Sys_Log.Where(c => c.Deleted == (char)eDeleted.否).Count() - 2000;
                        if (auditNum < 0)
                        {
                            auditNum = 0;
                        }
                    }
                    resultStr = webservice.getFileInfoByAuditNum(XFJDDetailCode, auditNum.ToString());
                    System.IO.StringReader str = new System.IO.StringReader(resultStr);
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(str);
                    // As in DataImport, a reply carrying a DTD throws and is handled as a
                    // connection failure.
                    reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    ds.ReadXml(reader);
                    // A successful list request removes the list-failure placeholder, whoever
                    // created it.
                    Sys_Log log = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.失败 && c.FileName == string.Empty).FirstOrDefault();
                    if (log != null)
                    {
                        context.Sys_Log.DeleteOnSubmit(log);
                        context.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    // Creates or refreshes the single list-failure placeholder, here with the
                    // caller's account, and returns -1.
                    var sLog = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.失败 && c.FileName == string.Empty).FirstOrDefault();
                    if (sLog == null)
                    {
                        Sys_Log log = new Sys_Log
                        {
                            ID = Common.Get_NewUUID(),
                            Logdate = DateTime.Now,
                            IsFTP = (char)eFTPType.失败,
                            FTPFailedNum = 1,
                            IsWebService = (char)eWebServiceState.失败,
                            ServiceFailedNum = 1,
                            Logtype = (char)eLogType.数据导入,
                            ISFQ = (char)eISFQ.否,
                            ChgTime = DateTime.Now,
                            FileName = string.Empty,
                            Message = "WebService连接失败",
                            Exception = ex.StackTrace,
                            Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService连接失败。",
                            Acc = Acc,
                            AccName = AccName,
                            Deleted = (char)eDeleted.否

                        };
                        context.Sys_Log.InsertOnSubmit(log);
                    }
                    else
                    {
                        sLog.Logdate = DateTime.Now;
                        sLog.ChgTime = DateTime.Now;
                        sLog.Exception = ex.StackTrace;
                        sLog.Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService连接失败。";
                    }
                    context.SubmitChanges();
                    Message = "WebService连接失败";
                    return -1;
                }
                #endregion
                #region 从FTP下载文件
                // An empty package list returns 0 through the else branch, without running the
                // retry pass.
                if (ds.Tables.Count > 0)
                {
                    #region 连接FTP服务器(远程)
                    int i = 0;
                    string ftpStackTrace = string.Empty;
                    FTPFactory ftp = null;
                    // Same three-attempt connection test and FTP placeholder cleanup as in
                    // DataImport.
                    for (int j = 0; j < 3; j++)
                    {
                        try
                        {
                            ftp = new FTPFactory(new Uri(ftpFilePath), ftpAcc, ftpPwd);
                            ftp.Open(ftp.Uri, "LIST");
                            ftp = new FTPFactory(new Uri(ftpFilePath + SysConfig.BaseConfig.FtpDownloadFilePath), ftpAcc, ftpPwd);
                            Sys_Log log = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.成功 && c.FileName == string.Empty).FirstOrDefault();
                            if (log != null)
                            {
                                context.Sys_Log.DeleteOnSubmit(log);
                                context.SubmitChanges();
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            i++;
                            ftpStackTrace = ex.StackTrace;
                        }
                    }

                    // All attempts failed: the FTP placeholder is created or refreshed and the
                    // call returns -1.
                    if (i == 3)
                    {
                        var sLog = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsFTP == (char)eFTPType.失败 && c.IsWebService == (char)eWebServiceState.成功 && c.FileName == string.Empty).FirstOrDefault();
                        if (sLog == null)
                        {
                            Sys_Log log = new Sys_Log
                            {
                                ID = Common.Get_NewUUID(),
                                Logdate = DateTime.Now,
                                IsFTP = (char)eFTPType.失败,
                                FTPFailedNum = 1,
                                IsWebService = (char)eWebServiceState.成功,
                                ServiceFailedNum = 0,
                                ISFQ = (char)eISFQ.否,
                                Logtype = (char)eLogType.数据导入,
                                ChgTime = DateTime.Now,
                                FileName = string.Empty,
                                Message = "FTP连接失败",
                                Exception = ftpStackTrace,
                                Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。",
                                Acc = Acc,
                                AccName = AccName,
                                Deleted = (char)eDeleted.否
                            };
                            context.Sys_Log.InsertOnSubmit(log);
                        }
                        else
                        {
                            sLog.Logdate = DateTime.Now;
                            sLog.ChgTime = DateTime.Now;
                            sLog.Exception = ftpStackTrace;
                            sLog.Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。";
                        }
                        context.SubmitChanges();
                        Message = "FTP连接失败";
                        return -1;
                    }
                    #endregion

                    // Ensures this month's import folder exists before downloading.
                    FileFactory.FolderCreate(ImportDir + YearMonth);

                    #region 补传日志
                    // A manual call also retries every failed download not yet given up, including
                    // those of scheduled runs.
                    var failedLogs = context.Sys_Log.Where(c =>
                                                            c.Logtype == (char)eLogType.数据导入 &&
                                                            c.IsFTP == (char)eFTPType.失败 &&
                                                            c.FileName != string.Empty &&
                                                            c.ISFQ == (char)eISFQ.否)
                                                            .OrderByDescending(c => c.Logdate)
                                                            .ToList();
                    if (failedLogs.Count > 0)
                    {
                        foreach (Sys_Log item in failedLogs)
                        {
                            try
                            {
                                // Retried packages go into the current month folder, and
                                // FileFolder is updated to it.
                                ftp.DownloadFile(item.FileName, ImportDir + YearMonth, item.FileName);
                                item.IsFTP = (char)eFTPType.成功;
                                item.ChgTime = DateTime.Now;
                                item.Message = "FTP下载文件成功";
                                item.Exception = string.Empty;
                                item.FileFolder = YearMonth;
                                #region 解压
                                ZipFactory zf = new ZipFactory();
                                zf.ZIPToFolder = ImportDir + YearMonth;
                                zf.FileNameZipped = ImportDir + YearMonth + item.FileName;
                                zf.UnZip();
                                #endregion

                                List<XFJD_FLWSB_YGFWGA> GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                                List<T_Notice_Info> notices = new List<T_Notice_Info>();
                                // "X.zip" gives the prefix "X"; a name without a dot throws and
                                // counts as a failed download.
                                string tmpfilename = item.FileName.Substring(0, item.FileName.LastIndexOf('.'));

                                System.Runtime.Serialization.DataContractSerializer ser = null;
                                FileStream fs = null;
                                FileValidate validate = new FileValidate();
                                if (File.Exists(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml"))
                                {
                                    ser = new System.Runtime.Serialization.DataContractSerializer(validate.GetType());
                                    fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml");
                                    validate = (FileValidate)(ser.ReadObject(fs));
                                    fs.Close();
                                }
                                GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                                notices = new List<T_Notice_Info>();
                                ser = new System.Runtime.Serialization.DataContractSerializer(GAXxData.GetType());
                                fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-GGSJ.xml");
                                GAXxData = (List<XFJD_FLWSB_YGFWGA>)(ser.ReadObject(fs));

                                DateTime FirstTime1 = DateTime.Now;
                                DateTime LastTime1 = DateTime.Now;
                                int no = 1;
                                foreach (XFJD_FLWSB_YGFWGA ga in GAXxData)
                                {
                                    // Entries without a matching record by WWBH are skipped.
                                    var record = context.T_Record_Info.Where(c => c.Beian_No == ga.WWBH).FirstOrDefault();
                                    if (record != null)
                                    {
                                        bool flag = false;
                                        #region 整治时间
                                        if (no == 1)
                                        {
                                            FirstTime1 = ga.SLSJ.Value;
                                        }

                                        if (no == GAXxData.Count)
                                        {
                                            LastTime1 = ga.SLSJ.Value;
                                        }

                                        no++;
                                        #endregion

                                        #region 状态变更
                                        // Evaluated against Check_Flag before the CLJG block can
                                        // change it.
                                        if (ga.GGLX == "B0" || ga.GGLX == "B1")
                                        {
                                            if (record.Check_Flag == "1")
                                            {
                                                flag = true;
                                                record.prep_field3 = "1";
                                            }
                                        }
                                        else if (ga.GGLX == "B2" || ga.GGLX == "B3")
                                        {
                                            if (record.Check_Flag == "1")
                                            {
                                                flag = true;
                                                record.prep_field3 = "1";
                                            }
                                            else if (record.Check_Flag == "2" || record.Check_Flag == "3")
                                            {
                                                flag = true;
                                                // Raises the counter by one, for example "1" to "2";
                                                // a non-numeric value throws into the catch.
                                                record.prep_field3 = (int.Parse(record.prep_field3) + 1).ToString();
                                            }
                                        }
                                        #endregion

                                        #region 交换表
                                        T_Notice_Info notice = new T_Notice_Info();
                                        notice.ProjectName = ga.WWBH;
                                        notice.Declarer = "0";
                                        notice.DeclareUnit = "0";
                                        notice.CitySerialNumber = "0";
                                        notice.GroupID = 1;
                                        notice.DeclareDate = ga.SLSJ.Value;
                                        if (ga.GGLX == "B0" || ga.GGLX == "B2")
                                        {
                                            notice.LicenceType = 1;
                                        }
                                        else if (ga.GGLX == "B1" || ga.GGLX == "B3")
                                        {
                                            notice.LicenceType = 2;
                                        }
                                        // Same CheckState and Check_Flag rules as in DataImport.
                                        if (ga.CLJG == (char)eCLJGType.同意公告非本市 || ga.CLJG == (char)eCLJGType.加盖公章退回非本市)
                                        {
                                            notice.CheckState = "2";
                                            if (record.Check_Flag == "1")
                                            {
                                                record.Check_Flag = "2";
                                            }
                                        }
                                        else if (ga.CLJG == (char)eCLJGType.还本市存档 || ga.CLJG == (char)eCLJGType.还本市核实)
                                        {
                                            notice.CheckState = "3";
                                            if (record.Check_Flag != "0")
                                            {
                                                record.Check_Flag = "3";
                                            }
                                        }
                                        #endregion
                                        // Only entries that passed the B-code test produce a
                                        // notice. Notices from the retry pass are not counted in
                                        // the summary.
                                        if (flag)
                                        {
                                            notices.Add(notice);
                                        }
                                    }
                                }
                                fs.Close();
                                context.T_Notice_Info.InsertAllOnSubmit(notices);
                                item.SJQSSJ = LastTime1;
                                item.SJJSSJ = FirstTime1;
                                item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件成功。";
                                item.FileValidate = validate.PreviousFile;

                                #region 调用WebService
                                try
                                {
                                    WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                                    int flag = webservice.packStatusUpdate(item.FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    if (flag == 1)
                                    {
                                        item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                        item.Message = "FTP下载文件成功,WebService调用成功";
                                    }
                                    else
                                    {
                                        item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                        item.Message = "FTP下载文件成功,WebService调用失败";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                    item.Message = "FTP下载文件成功,WebService调用失败";
                                    item.Exception = ex.StackTrace;
                                }
                                // Commits this retried package's notices, record changes and log
                                // updates together.
                                context.SubmitChanges();
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // Sets the state back because the success path had switched it
                                // before the later steps ran.
                                item.IsFTP = (char)eFTPType.失败;
                                item.FTPFailedNum = item.FTPFailedNum + 1;
                                item.ChgTime = DateTime.Now;
                                item.Message = "FTP下载文件失败";
                                item.Exception = ex.StackTrace;
                                item.Remark = item.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件失败。";
                            }

                            // Gives the package up once its count reaches FailedNum.
                            if (item.FTPFailedNum >= SysConfig.BaseConfig.FailedNum)
                            {
                                item.Remark = item.Remark + "</br>FTP下载文件失败次数超过" + SysConfig.BaseConfig.FailedNum + "次,该包被引擎自动放弃,如需再次下载,请点击【重新下载】操作";
                                item.ISFQ = (char)eISFQ.是;
                            }

                        }
                        // Saves the failure updates of the retry pass.
                        context.SubmitChanges();
                    }
                    #endregion

                    // iOperNum counts listed packages attempted, iNoticeNum the notices created
                    // from them, fileResult their names for the message, and time the time range
                    // of each package.
                    int iOperNum = 0;
                    int iNoticeNum = 0;
                    string fileResult = string.Empty;
                    List<DateTime> time = new List<DateTime>();
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {
                        string fileName = dr["FILENAME"].ToString();
                        string loacalFile = ImportDir + YearMonth + fileName;
                        var log = context.Sys_Log.Where(c => c.Logtype == (char)eLogType.数据导入 && c.IsWebService == (char)eWebServiceState.成功 && c.FileName == fileName).OrderByDescending(c => c.Logdate).FirstOrDefault();
                        // A package already logged with IsWebService 成功, failed downloads
                        // included, or already on disk this month is neither downloaded nor
                        // counted.
                        if (log == null && !File.Exists(loacalFile))
                        {
                            // Counted before the download; a failure returns -1, so the count is
                            // used only when every attempted package succeeded.
                            iOperNum++;
                            List<XFJD_FLWSB_YGFWGA> GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                            List<T_Notice_Info> notices = new List<T_Notice_Info>();
                            string tmpfilename = fileName.Substring(0, fileName.LastIndexOf('.'));

                            System.Runtime.Serialization.DataContractSerializer ser = null;
                            FileStream fs = null;
                            FileValidate validate = new FileValidate();
                            try
                            {
                                ftp.DownloadFile(fileName, ImportDir + YearMonth, fileName);
                                #region 解压
                                ZipFactory zf = new ZipFactory();
                                zf.ZIPToFolder = ImportDir + YearMonth;
                                zf.FileNameZipped = loacalFile;
                                zf.UnZip();
                                #endregion

                                if (File.Exists(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml"))
                                {
                                    ser = new System.Runtime.Serialization.DataContractSerializer(validate.GetType());
                                    fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml");
                                    validate = (FileValidate)(ser.ReadObject(fs));
                                    fs.Close();
                                }
                                GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                                notices = new List<T_Notice_Info>();
                                ser = new System.Runtime.Serialization.DataContractSerializer(GAXxData.GetType());
                                fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-GGSJ.xml");
                                GAXxData = (List<XFJD_FLWSB_YGFWGA>)(ser.ReadObject(fs));
                            }
                            catch (Exception ex)
                            {
                                #region FTP下载异常
                                // The failed package is logged for the retry pass and the call
                                // returns -1. Packages handled earlier in this loop stay
                                // committed, and their names are not reported.
                                Sys_Log log1 = new Sys_Log
                                {
                                    ID = Common.Get_NewUUID(),
                                    Logdate = DateTime.Now,
                                    IsFTP = (char)eFTPType.失败,
                                    FTPFailedNum = 1,
                                    IsWebService = (char)eWebServiceState.成功,
                                    ServiceFailedNum = 0,
                                    ISFQ = (char)eISFQ.否,
                                    Logtype = (char)eLogType.数据导入,
                                    ChgTime = DateTime.Now,
                                    FileName = fileName,
                                    AuditNum = int.Parse(dr["AUDITNUM"].ToString()),
                                    Message = "FTP下载文件失败",
                                    Exception = ex.StackTrace,
                                    Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件失败。",
                                    Acc = Acc,
                                    AccName = AccName,
                                    Deleted = (char)eDeleted.否
                                };
                                context.Sys_Log.InsertOnSubmit(log1);
                                context.SubmitChanges();
                                Message = "FTP下载文件失败";
                                return -1;
                                #endregion
                            }

                            DateTime FirstTime = DateTime.Now;
                            DateTime LastTime = DateTime.Now;
                            int no = 1;
                            // Same status and notice rules as in DataImport.
                            foreach (XFJD_FLWSB_YGFWGA ga in GAXxData)
                            {
                                var record = context.T_Record_Info.Where(c => c.Beian_No == ga.WWBH).FirstOrDefault();
                                if (record != null)
                                {

                                    bool flag = false;
                                    #region 整治时间
                                    if (no == 1)
                                    {
                                        FirstTime = ga.SLSJ.Value;
                                    }

                                    if (no == GAXxData.Count)
                                    {
                                        LastTime = ga.SLSJ.Value;
                                    }

                                    no++;
                                    #endregion

                                    #region 状态变更
                                    if (ga.GGLX == "B0" || ga.GGLX == "B1")
                                    {
                                        if (record.Check_Flag == "1")
                                        {
                                            flag = true;
                                            record.prep_field3 = "1";
                                        }
                                    }
                                    else if (ga.GGLX == "B2" || ga.GGLX == "B3")
                                    {
                                        if (record.Check_Flag == "1")
                                        {
                                            flag = true;
                                            record.prep_field3 = "1";
                                        }
                                        else if (record.Check_Flag == "2" || record.Check_Flag == "3")
                                        {
                                            flag = true;
                                            record.prep_field3 = (int.Parse(record.prep_field3) + 1).ToString();
                                        }
                                    }
                                    #endregion

                                    #region 交换表
                                    T_Notice_Info notice = new T_Notice_Info();
                                    notice.ProjectName = ga.WWBH;
                                    notice.Declarer = "0";
                                    notice.DeclareUnit = "0";
                                    notice.CitySerialNumber = "0";
                                    notice.GroupID = 1;
                                    notice.DeclareDate = ga.SLSJ.Value;
                                    if (ga.GGLX == "B0" || ga.GGLX == "B2")
                                    {
                                        notice.LicenceType = 1;
                                    }
                                    else if (ga.GGLX == "B1" || ga.GGLX == "B3")
                                    {
                                        notice.LicenceType = 2;
                                    }
                                    if (ga.CLJG == (char)eCLJGType.同意公告非本市 || ga.CLJG == (char)eCLJGType.加盖公章退回非本市)
                                    {
                                        notice.CheckState = "2";
                                        if (record.Check_Flag == "1")
                                        {
                                            record.Check_Flag = "2";
                                        }
                                    }
                                    else if (ga.CLJG == (char)eCLJGType.还本市存档 || ga.CLJG == (char)eCLJGType.还本市核实)
                                    {
                                        notice.CheckState = "3";
                                        if (record.Check_Flag != "0")
                                        {
                                            record.Check_Flag = "3";
                                        }
                                    }
                                    #endregion
                                    if (flag)
                                    {
                                        // Counts only the notices actually added, which is the
                                        // figure the summary reports.
                                        iNoticeNum++;
                                        notices.Add(notice);
                                    }
                                }
                            }
                            fs.Close();
                            if (string.IsNullOrEmpty(fileResult))
                            {
                                fileResult = fileName + "\\n";
                            }
                            else
                            {
                                fileResult = fileResult + "　　　" + fileName + "\\n";
                            }
                            context.T_Notice_Info.InsertAllOnSubmit(notices);
                            // Notices and record changes are committed before this package's
                            // history log is inserted.
                            context.SubmitChanges();

                            // Logged as fully succeeded, which keeps the file out of the list loop
                            // on later calls.
                            Sys_Log history = new Sys_Log
                            {
                                ID = Common.Get_NewUUID(),
                                Logdate = DateTime.Now,
                                IsFTP = (char)eFTPType.成功,
                                FTPFailedNum = 0,
                                IsWebService = (char)eWebServiceState.成功,
                                ServiceFailedNum = 0,
                                ISFQ = (char)eISFQ.否,
                                Logtype = (char)eLogType.数据导入,
                                ChgTime = DateTime.Now,
                                SJQSSJ = LastTime,
                                SJJSSJ = FirstTime,
                                FileName = fileName,
                                FileFolder = YearMonth,
                                FileValidate = validate.PreviousFile,
                                AuditNum = int.Parse(dr["AUDITNUM"].ToString()),
                                Message = "FTP下载文件成功",
                                Remark = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件成功。",
                                Acc = Acc,
                                AccName = AccName,
                                Deleted = (char)eDeleted.否
                            };
                            // Adds the package's LastTime then its FirstTime, so time[0] is the
                            // first package's LastTime and the last element the final package's
                            // FirstTime.
                            time.Add(LastTime);
                            time.Add(FirstTime);
                            #region 调用WebService
                            try
                            {
                                WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                                // The result only decides which Remark and Message the history log
                                // gets.
                                int flag = webservice.packStatusUpdate(fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                if (flag == 1)
                                {
                                    history.Remark = history.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                    history.Message = "FTP下载文件成功,WebService调用成功";
                                }
                                else
                                {
                                    history.Remark = history.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                    history.Message = "FTP下载文件成功,WebService调用失败";
                                }
                            }
                            catch (Exception ex)
                            {
                                history.Remark = history.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                history.Message = "FTP下载文件成功,WebService调用失败";
                                history.Exception = ex.StackTrace;
                            }
                            context.Sys_Log.InsertOnSubmit(history);
                            context.SubmitChanges();
                            #endregion
                        }
                    }
                    // The summary is built only when at least one notice was created; otherwise
                    // Message stays empty even if packages were downloaded.
                    if (iNoticeNum > 0)
                    {
                        // Remove drops the trailing two-character backslash-n: "a.zip\n", seven
                        // characters, becomes "a.zip".
                        Message = "已下载" + fileResult.Remove(fileResult.Length - 2, 2) + "信件包\\n";
                        Message = Message + "里面包含【" + iNoticeNum + "】条外网备案公告\\n" + "办结时间从 " + time[0].ToString("yyyy-MM-dd HH:mm:ss") + " 到 " + time[time.Count - 1].ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // The number of packages downloaded in the list loop; retried packages are not
                    // included.
                    return iOperNum;
                }
                else
                {
                    return 0;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Changes not yet submitted are lost; the caller gets -1 and the exception
                // message.
                Message = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 重新下载(手动接口)
        /// </summary>
        /// <param name="LogID"></param>
        /// <param name="Acc"></param>
        /// <param name="AccName"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public bool AfreshDownload(string LogID, string Acc, string AccName, out string Message)
        {
            Message = string.Empty;
            string ImportDir = SysConfig.BaseConfig.ImportDir;
            // Default target folder; the package is always downloaded into the current month
            // folder, and FileFolder is updated to it.
            string YearMonth = DateTime.Now.Year + Path.DirectorySeparatorChar.ToString() + DateTime.Now.Month + Path.DirectorySeparatorChar;
            string ftpAcc = SysConfig.BaseConfig.FtpDownloadAcc;
            string ftpPwd = SysConfig.BaseConfig.FtpDownloadPwd;
            string ftpFilePath = SysConfig.BaseConfig.FtpDownloadCon;
            try
            {
                BADataContextDataContext context = new BADataContextDataContext(SysConfig.BaseConfig.BACon);
                // FirstOrDefault gives null for an unknown ID, which leads to the final else
                // branch.
                var log = context.Sys_Log.Where(c => c.ID == LogID).FirstOrDefault();
                // Runs only when the log exists and no local copy sits at ImportDir + FileFolder +
                // FileName. A null FileFolder concatenates as empty, so the check then looks
                // directly under ImportDir; an existing copy gives the same "该日志不存在" message.
                if (log != null && !File.Exists(ImportDir + log.FileFolder + log.FileName))
                {
                    #region 连接FTP服务器(远程)
                    int i = 0;
                    string ftpStackTrace = string.Empty;
                    FTPFactory ftp = null;
                    // Same three-attempt connection test as DataImport, against the download
                    // server.
                    for (int j = 0; j < 3; j++)
                    {
                        try
                        {
                            ftp = new FTPFactory(new Uri(ftpFilePath), ftpAcc, ftpPwd);
                            ftp.Open(ftp.Uri, "LIST");
                            ftp = new FTPFactory(new Uri(ftpFilePath + SysConfig.BaseConfig.FtpDownloadFilePath), ftpAcc, ftpPwd);
                            break;
                        }
                        catch (Exception ex)
                        {
                            i++;
                            ftpStackTrace = ex.StackTrace;
                        }
                    }

                    // A connection failure records the caller and the error but leaves counts,
                    // states and ISFQ unchanged.
                    if (i == 3)
                    {
                        log.ChgTime = DateTime.Now;
                        log.Message = "FTP连接失败";
                        log.Exception = ftpStackTrace;
                        log.Acc = Acc;
                        log.AccName = AccName;
                        log.Remark = log.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP连接失败。";
                        context.SubmitChanges();
                        Message = "FTP连接失败";
                        return false;
                    }
                    #endregion

                    #region 补传文件
                    try
                    {
                        // Downloads into the current month folder and then clears ISFQ, so a
                        // given-up package counts as active again once its download succeeds.
                        ftp.DownloadFile(log.FileName, ImportDir + YearMonth, log.FileName);
                        log.IsFTP = (char)eFTPType.成功;
                        log.ISFQ = (char)eISFQ.否;
                        log.ChgTime = DateTime.Now;
                        log.Message = "FTP下载文件成功";
                        log.Exception = string.Empty;

                        log.Acc = Acc;
                        log.AccName = AccName;
                        log.FileFolder = YearMonth;
                        #region 解压
                        ZipFactory zf = new ZipFactory();
                        zf.ZIPToFolder = ImportDir + YearMonth;
                        zf.FileNameZipped = ImportDir + YearMonth + log.FileName;
                        // Unpacks next to the downloaded zip, where the XML files are read by
                        // name.
                        zf.UnZip();
                        #endregion

                        List<XFJD_FLWSB_YGFWGA> GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                        List<T_Notice_Info> notices = new List<T_Notice_Info>();
                        // "X.zip" gives the prefix "X" for the packed XML files; a name without a
                        // dot throws into the catch.
                        string tmpfilename = log.FileName.Substring(0, log.FileName.LastIndexOf('.'));

                        System.Runtime.Serialization.DataContractSerializer ser = null;
                        FileStream fs = null;
                        FileValidate validate = new FileValidate();
                        // The validation file is optional; the GGSJ file read below is required.
                        if (File.Exists(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml"))
                        {
                            ser = new System.Runtime.Serialization.DataContractSerializer(validate.GetType());
                            fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-FileValidate.xml");
                            validate = (FileValidate)(ser.ReadObject(fs));
                            fs.Close();
                        }
                        GAXxData = new List<XFJD_FLWSB_YGFWGA>();
                        notices = new List<T_Notice_Info>();
                        ser = new System.Runtime.Serialization.DataContractSerializer(GAXxData.GetType());
                        fs = File.OpenRead(ImportDir + YearMonth + tmpfilename + "-GGSJ.xml");
                        GAXxData = (List<XFJD_FLWSB_YGFWGA>)(ser.ReadObject(fs));

                        DateTime FirstTime = DateTime.Now;
                        DateTime LastTime = DateTime.Now;
                        int no = 1;
                        foreach (XFJD_FLWSB_YGFWGA ga in GAXxData)
                        {
                            // Entries without a record matching WWBH are skipped.
                            var record = context.T_Record_Info.Where(c => c.Beian_No == ga.WWBH).FirstOrDefault();
                            if (record != null)
                            {

                                bool flag = false;
                                #region 整治时间
                                if (no == 1)
                                {
                                    FirstTime = ga.SLSJ.Value;
                                }

                                if (no == GAXxData.Count)
                                {
                                    LastTime = ga.SLSJ.Value;
                                }

                                no++;
                                #endregion

                                #region 状态变更
                                // Checked against Check_Flag before the CLJG block below can
                                // change it.
                                if (ga.GGLX == "B0" || ga.GGLX == "B1")
                                {
                                    if (record.Check_Flag == "1")
                                    {
                                        flag = true;
                                        record.prep_field3 = "1";
                                    }
                                }
                                else if (ga.GGLX == "B2" || ga.GGLX == "B3")
                                {
                                    if (record.Check_Flag == "1")
                                    {
                                        flag = true;
                                        record.prep_field3 = "1";
                                    }
                                    else if (record.Check_Flag == "2" || record.Check_Flag == "3")
                                    {
                                        flag = true;
                                        // Raises the stored counter by one; a non-numeric value
                                        // throws into the catch.
                                        record.prep_field3 = (int.Parse(record.prep_field3) + 1).ToString();
                                    }
                                }
                                #endregion

                                #region 交换表
                                T_Notice_Info notice = new T_Notice_Info();
                                notice.ProjectName = ga.WWBH;
                                notice.Declarer = "0";
                                notice.DeclareUnit = "0";
                                notice.CitySerialNumber = "0";
                                notice.GroupID = 1;
                                notice.DeclareDate = ga.SLSJ.Value;
                                if (ga.GGLX == "B0" || ga.GGLX == "B2")
                                {
                                    notice.LicenceType = 1;
                                }
                                else if (ga.GGLX == "B1" || ga.GGLX == "B3")
                                {
                                    notice.LicenceType = 2;
                                }
                                // Same CheckState and Check_Flag rules as in the other import
                                // paths.
                                if (ga.CLJG == (char)eCLJGType.同意公告非本市 || ga.CLJG == (char)eCLJGType.加盖公章退回非本市)
                                {
                                    notice.CheckState = "2";
                                    if (record.Check_Flag == "1")
                                    {
                                        record.Check_Flag = "2";
                                    }
                                }
                                else if (ga.CLJG == (char)eCLJGType.还本市存档 || ga.CLJG == (char)eCLJGType.还本市核实)
                                {
                                    notice.CheckState = "3";
                                    if (record.Check_Flag != "0")
                                    {
                                        record.Check_Flag = "3";
                                    }
                                }
                                #endregion
                                // Only entries that passed the B-code test produce a notice.
                                if (flag)
                                {
                                    notices.Add(notice);
                                }
                            }
                        }
                        fs.Close();

                        context.T_Notice_Info.InsertAllOnSubmit(notices);
                        // Notices and record changes are committed here, before the log's time
                        // range, remark and status-call outcome, which are saved by the
                        // SubmitChanges after the web-service call.
                        context.SubmitChanges();
                        log.SJQSSJ = LastTime;
                        log.SJJSSJ = FirstTime;
                        log.Remark = log.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件成功。";
                        log.FileValidate = validate.PreviousFile;

                        #region 调用WebService
                        try
                        {
                            WebService.GZFWPT_WW_WebService.ReceiveDataServiceService webservice = new WebService.GZFWPT_WW_WebService.ReceiveDataServiceService(SysConfig.BaseConfig.GZFWPT_WW_WebService);
                            // The result only decides this log's Remark and Message; IsWebService
                            // is not changed.
                            int flag = webservice.packStatusUpdate(log.FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            if (flag == 1)
                            {
                                log.Remark = log.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用成功。";
                                log.Message = "FTP下载文件成功,WebService调用成功";
                            }
                            else
                            {
                                log.Remark = log.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                                log.Message = "FTP下载文件成功,WebService调用失败";
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Remark = log.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 WebService调用失败。";
                            log.Message = "FTP下载文件成功,WebService调用失败";
                            log.Exception = ex.StackTrace;
                        }
                        context.SubmitChanges();
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Any failure in download, unzip or parsing is counted as a failed
                        // download, and the state set to succeeded above is set back.
                        log.IsFTP = (char)eFTPType.失败;
                        log.FTPFailedNum = log.FTPFailedNum + 1;
                        log.ChgTime = DateTime.Now;
                        log.Message = "FTP下载文件失败";
                        log.Exception = ex.StackTrace;
                        log.Acc = Acc;
                        log.AccName = AccName;
                        log.Remark = log.Remark + "</br>【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 FTP下载文件失败。";
                        // Gives the package up once the count reaches FailedNum; calling
                        // AfreshDownload again still works on it.
                        if (log.FTPFailedNum >= SysConfig.BaseConfig.FailedNum)
                        {
                            log.ISFQ = (char)eISFQ.是;
                        }
                        context.SubmitChanges();
                        Message = "FTP下载文件失败";
                        return false;
                    }
                    #endregion
                    // True once the package was downloaded and applied, whatever the status call
                    // returned.
                    return true;
                }
                else
                {
                    Message = "该日志不存在";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any other exception returns false with its message; changes not yet submitted
                // are lost.
                Message = ex.Message;
                return false;
            }
        }
    }
}
