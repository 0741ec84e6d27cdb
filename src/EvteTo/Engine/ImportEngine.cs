using System;
using EvteTo.Interface;

namespace EvteTo.Engine
{
    public class ImportEngine : IBase_Job
    {
        /// <summary>
        /// Runs forever on the calling thread when RunOnOff is "1": one import pass, then a wait
        /// of ImportRunMode minutes.
        /// </summary>
        public void Start_Job()
        {
            if (SysConfig.BaseConfig.RunOnOff == "1")
            {
                TransactApp t = new TransactApp();
                while (true)
                {
                    try
                    {
                        t.DataImport();
                        LogBLL.WriteLog("自动执行下载服务成功！--" + System.DateTime.Now.ToString());
                    }
                    catch (Exception ex)
                    {
                        LogBLL.WriteLog("自动执行下载服务失败！--" + System.DateTime.Now.ToString(), ex);
                    }
                    System.Threading.Thread.Sleep(SysConfig.BaseConfig.ImportRunMode * 60000);
                }
            }
        }
    }
}
