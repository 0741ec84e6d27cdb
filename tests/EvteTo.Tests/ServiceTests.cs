using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace EvteTo.Tests
{
    public class ServiceTests
    {
        /// <summary>Calls OnStart and OnStop as mono-service does.</summary>
        private class HostedService : Service1
        {
            public void Run()
            {
                OnStart(new string[0]);
                // Mono 6.8 can crash when a thread is aborted while it starts or ends, so the
                // engines, which return at once here, are let end first.
                foreach (string name in new[] { "exportThread", "importThread" })
                {
                    ((Thread)typeof(Service1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Join();
                }
                OnStop();
            }
        }

        [Fact]
        public void The_service_starts_its_engines_and_stops_them()
        {
            // The engines return at once with RunOnOff "0", so they leave the stand-ins to the other tests.
            string old = StandIns.Setting("RunOnOff", "0");
            try
            {
                string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                File.Delete(log);

                new HostedService().Run();

                string text = File.ReadAllText(log);
                Assert.Contains("启动服务成功", text);
                Assert.Contains("关闭服务成功", text);
                Assert.True(text.IndexOf("启动服务成功") < text.IndexOf("关闭服务成功"));
            }
            finally
            {
                StandIns.Setting("RunOnOff", old);
            }
        }
    }
}
