/*
 * Runs an endless export schedule when the base configuration's run switch is "1". Each pass works
 * out a daily window, sleeps until the next due moment inside or after it, calls DataExport on one
 * TransactApp, and then logs the outcome. The window and the step between exports are reread from
 * SysConfig.BaseConfig on every pass, so configuration changes apply from the next iteration. Any
 * exception is logged and the loop carries on.
 */
using System;
using EvteTo.Interface;

namespace EvteTo.Engine
{
    public class ExportEngine : IDataExport, IBase_Job
    {
        public void Start_Job()
        {
            // Any other value returns at once without entering the loop.
            if (SysConfig.BaseConfig.RunOnOff == "1")
            {
                TransactApp t = new TransactApp();
                while (true)
                {
                    try
                    {
                        DateTime dtBeginTime;
                        DateTime dtEndTime;

                        // If the configured end is at or before the configured start, today's
                        // 11:00 to 18:00 window is used instead; otherwise the configured values
                        // are kept, including their own date parts.
                        if (SysConfig.BaseConfig.EndTime <= SysConfig.BaseConfig.StartTime)
                        {
                            dtBeginTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 11:00:00");
                            dtEndTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 18:00:00");
                        }
                        else
                        {
                            dtBeginTime = DateTime.Parse(SysConfig.BaseConfig.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            dtEndTime = DateTime.Parse(SysConfig.BaseConfig.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }

                        // Before the window opens, this waits until its start, exports, and then
                        // falls through so the checks below see the new time.
                        if (DateTime.Now <= dtBeginTime)
                        {
                            System.Threading.Thread.Sleep((int)((dtBeginTime - DateTime.Now).TotalMilliseconds));
                            t.DataExport();
                        }

                        if (DateTime.Now > dtBeginTime && DateTime.Now <= dtEndTime)
                        {
                            // Steps forward from the window start in ExportRunMode-minute steps to
                            // the first slot after now. For example, with a start of 11:00, a
                            // 30-minute step and a time of 12:10, the slots are 11:30, 12:00 and
                            // 12:30, so the export runs after a 20-minute sleep.
                            DateTime d = DateTime.Parse(dtBeginTime.ToString("yyyy-MM-dd HH:mm:ss"));

                            //间隔执行任务
                            while (System.DateTime.Now > d)
                            {
                                d = d.AddMinutes(SysConfig.BaseConfig.ExportRunMode);
                            }

                            if (d <= dtEndTime)
                            {
                                System.Threading.Thread.Sleep((int)((d - System.DateTime.Now).TotalMilliseconds));
                                t.DataExport();
                            }
                            else
                            {
                                // The next slot falls past the window end, so this waits for the
                                // same start time on the following day.
                                System.Threading.Thread.Sleep((int)((dtBeginTime.AddDays(1) - System.DateTime.Now).TotalMilliseconds));
                                t.DataExport();

                                if (SysConfig.BaseConfig.EndTime <= SysConfig.BaseConfig.StartTime)
                                {
                                    dtBeginTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 11:00:00");
                                    dtEndTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 18:00:00");
                                }
                                else
                                {
                                    dtBeginTime = DateTime.Parse(SysConfig.BaseConfig.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                    dtEndTime = DateTime.Parse(SysConfig.BaseConfig.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                            }
                        }

                        if (System.DateTime.Now > dtEndTime)
                        {
                            // Once the window has closed, the next export is at the following
                            // day's start time.
                            System.Threading.Thread.Sleep((int)((dtBeginTime.AddDays(1) - System.DateTime.Now).TotalMilliseconds));
                            t.DataExport();
                        }

                        // Success is logged for every pass that returns from its waits and exports
                        // without an exception.
                        LogBLL.WriteLog("自动执行上报服务成功！--" + System.DateTime.Now.ToString());
                    }
                    catch (Exception ex)
                    {
                        LogBLL.WriteLog("自动执行上报服务失败！--" + System.DateTime.Now.ToString(), ex);
                    }
                }
            }
        }



    }
}
