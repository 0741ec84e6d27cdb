/*
 * Read-only access to appSettings entries: the web service address, the daily run window, run
 * intervals, retry count, database and FTP connection strings, folders and codes. Numeric and time
 * properties fall back to built-in defaults when a value is missing or won't parse. String
 * properties return the raw value, which is null when the key is absent.
 */
using System;
using System.Configuration;

namespace EvteTo.SysConfig
{
    public class BaseConfig
    {
        #region webservice
        public static string GZFWPT_WW_WebService
        {
            get
            {
                return ConfigurationManager.AppSettings["GZFWPT_WW_WebService"];
            }
        }
        #endregion

        #region public
        /// <summary>
        /// Combines today's date with the configured hour and minute, so "09:30" gives today at
        /// 09:30:00. A value that makes the combined string unparsable falls back to 11:00 today.
        /// </summary>
        public static DateTime StartTime
        {
            get
            {
                string Today = DateTime.Now.ToString("yyyy-MM-dd");
                DateTime _startTime;
                try
                {
                    _startTime = DateTime.Parse(Today + " " + ConfigurationManager.AppSettings["StartTime"] + ":00");
                }
                catch
                {
                    _startTime = DateTime.Parse(Today + " 11:00:00");
                }
                return _startTime;
            }
        }
        /// <summary>
        /// Same scheme as StartTime, with a fallback of 18:00 today.
        /// </summary>
        public static DateTime EndTime
        {
            get
            {
                string Today = DateTime.Now.ToString("yyyy-MM-dd");
                DateTime _endTime;
                try
                {
                    _endTime = DateTime.Parse(Today + " " + ConfigurationManager.AppSettings["EndTime"] + ":00");
                }
                catch
                {
                    _endTime = DateTime.Parse(Today + " 18:00:00");
                }
                return _endTime;
            }
        }
        /// <summary>
        /// Defaults to 360 when the key is missing or is not an integer; ImportRunMode below does
        /// the same with 60.
        /// </summary>
        public static int ExportRunMode
        {
            get
            {
                int runMode = 360;
                try
                {
                    runMode = int.Parse(ConfigurationManager.AppSettings["ExportRunMode"]);
                }
                catch
                {
                }
                return runMode;
            }
        }
        public static int ImportRunMode
        {
            get
            {
                int runMode = 60;
                try
                {
                    runMode = int.Parse(ConfigurationManager.AppSettings["ImportRunMode"]);
                }
                catch
                {
                }
                return runMode;
            }
        }
        /// <summary>
        /// Defaults to 3 under the same rule.
        /// </summary>
        public static int FailedNum
        {
            get
            {
                int failedNum = 3;
                try
                {
                    failedNum = int.Parse(ConfigurationManager.AppSettings["FailedNum"]);
                }
                catch
                {
                }
                return failedNum;
            }
        }
        public static string RunOnOff
        {
            get
            {
                return ConfigurationManager.AppSettings["RunOnOff"];
            }
        }
        public static string BACon
        {
            get
            {
                // The configured password passes through AddSec before it goes into the string, so
                // the database login uses the transformed value, not the text written in the
                // configuration.
                string _con = string.Format("server={0};database={1};uid={2};pwd={3}", ConfigurationManager.AppSettings["SQLServerIP_BA"], ConfigurationManager.AppSettings["DataBase_BA"], ConfigurationManager.AppSettings["LoginUser_BA"], AddSec(ConfigurationManager.AppSettings["LoginPassword_BA"]));
                return _con;
            }
        }
        /// <summary>
        /// Builds a letter string from the input. It sums the character codes and doubles the sum;
        /// then, for each character from last to first, it emits the letter 65 + Cycle % 26 and
        /// subtracts that character's code. For "AB": Cycle = (66+65)*2 = 262 gives "C", 262-66 =
        /// 196 gives "O", so Target_1 is "CO".
        /// </summary>
        public static string AddSec(string M_Info)
        {
            int Length;
            int Cycle = 0;
            int Times, Times2;
            string Target_1 = "";
            string Target_2 = "";
            Length = M_Info.Length;
            if (Length != 0)
            {
                Cycle = 0;
                for (var i = 0; i < Length; i++)
                {
                    Cycle = Cycle + Convert.ToChar(M_Info.Substring(Length - i - 1, 1).ToString());
                }
                Cycle = Cycle * 2;
                for (var i = 0; i < Length; i++)
                {
                    Times = Cycle % 26;
                    Cycle = Cycle - Convert.ToChar(M_Info.Substring(Length - i - 1, 1).ToString());
                    Target_1 = Target_1 + (Convert.ToChar(65 + Times));
                }

                // Pads toward 12 characters. Times2 = 12 - Length letters are made from three
                // times the remaining Cycle, which equals the plain code sum after the first loop,
                // and are put in front of Target_1. For "AB", Cycle starts at 393, giving "D",
                // then 384 gives "U". Inputs of 12 or more characters get no padding.
                Times2 = 12 - Length;
                Cycle = Cycle * 3;
                for (var i = 0; i < Times2; i++)
                {
                    Times = Cycle % 26;
                    Cycle = Cycle - Times * 3;
                    Target_2 = Target_2 + (Convert.ToChar(65 + Times));
                }
                return Target_2 + Target_1;
            }
            else
            {
                return "";
            }
        }
        public static string Number
        {
            get
            {
                return ConfigurationManager.AppSettings["Number"];
            }
        }
        public static string ExportDir
        {
            get
            {
                return ConfigurationManager.AppSettings["ExportDir"];
            }
        }
        public static string FtpUploadAddr
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpUploadAddr"];
            }
        }
        public static string FtpUploadAcc
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpUploadAcc"];
            }
        }
        public static string FtpUploadPwd
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpUploadPwd"];
            }
        }
        public static string FtpUploadCon
        {
            get
            {
                string _con = "ftp://" + FtpUploadAcc + ":" + FtpUploadPwd + "@" + FtpUploadAddr + ":21";
                return _con;
            }
        }
        public static string FtpUploadFilePath
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpUploadFilePath"];
            }
        }
        public static string ImportDir
        {
            get
            {
                return ConfigurationManager.AppSettings["ImportDir"];
            }
        }
        public static string FtpDownloadAddr
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpDownloadAddr"];
            }
        }
        public static string FtpDownloadAcc
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpDownloadAcc"];
            }
        }
        public static string FtpDownloadPwd
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpDownloadPwd"];
            }
        }
        public static string FtpDownloadCon
        {
            get
            {
                // Same form as FtpUploadCon, built from the download settings.
                string _con = "ftp://" + FtpDownloadAcc + ":" + FtpDownloadPwd + "@" + FtpDownloadAddr + ":21";
                return _con;
            }
        }
        public static string FtpDownloadFilePath
        {
            get
            {
                return ConfigurationManager.AppSettings["FtpDownloadFilePath"];
            }
        }
        public static string BADetailCode
        {
            get
            {
                return ConfigurationManager.AppSettings["BADetailCode"];
            }
        }
        public static string XFJDDetailCode
        {
            get
            {
                return ConfigurationManager.AppSettings["XFJDDetailCode"];
            }
        }
        public static int TimeSpace
        {
            get
            {
                // A minus sign is put before the configured value, so "30" yields -30 and "15"
                // yields -15. A missing key, or a value that already starts with a minus, fails to
                // parse and leaves the default of -30.
                int TimeSpace = -30;
                int parsed;
                if (int.TryParse("-" + ConfigurationManager.AppSettings["TimeSpace"], out parsed))
                {
                    TimeSpace = parsed;
                }
                return TimeSpace;
            }
        }
        #endregion
    }
}
