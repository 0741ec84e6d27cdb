/*
 * Windows service that runs an export engine and an import engine on two separate threads when it
 * starts, and aborts both threads when it stops.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using EvteTo.Engine;
using EvteTo.EngineRunMode;

namespace EvteTo
{
    public partial class Service1 : ServiceBase
    {
        /// <summary>
        /// Kept as fields so OnStop can reach the threads started in OnStart; either stays null if
        /// OnStart failed before creating it.
        /// </summary>
        private System.Threading.Thread exportThread;
        private System.Threading.Thread importThread;
        public Service1()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            LogBLL.WriteLog("外网备案数据交互服务(V.20110801) 启动服务开始--" + DateTime.Now.ToString());
            // The export thread starts before the import engine is built, so a failure on the
            // import side leaves export running with importThread null. Exceptions are only
            // logged, so the service still reports a successful start.
            try
            {
                EvteTo.EngineRunMode.ExportEngineRunMode exportEngineRunMode;
                exportEngineRunMode = new EvteTo.EngineRunMode.ExportEngineRunMode(new EvteTo.Engine.ExportEngine());
                ThreadStart threadStartA = new ThreadStart(exportEngineRunMode.ExportEngineRun);
                exportThread = new Thread(threadStartA);
                exportThread.Start();
                EvteTo.EngineRunMode.ImportEngineRunMode importEngineRunMode;
                importEngineRunMode = new EvteTo.EngineRunMode.ImportEngineRunMode(new EvteTo.Engine.ImportEngine());
                ThreadStart threadStartB = new ThreadStart(importEngineRunMode.ImportEngineRun);
                importThread = new Thread(threadStartB);
                importThread.Start();
                LogBLL.WriteLog("启动服务成功！--" + DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                LogBLL.WriteLog("启动服务失败！--" + DateTime.Now.ToString(),ex);
            }
        }

        protected override void OnStop()
        {
            LogBLL.WriteLog("外网备案数据交互服务(V.20110801) 关闭服务开始--" + DateTime.Now.ToString());
            try
            {
                // Abort raises ThreadAbortException inside each worker thread; OnStop returns
                // without waiting for either thread to finish.
                if (exportThread != null)
                    exportThread.Abort();
                if (importThread != null)
                    importThread.Abort();
                LogBLL.WriteLog("关闭服务成功！--" + DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                LogBLL.WriteLog("关闭服务失败！--" + DateTime.Now.ToString(), ex);
            }
        }
    }
}
