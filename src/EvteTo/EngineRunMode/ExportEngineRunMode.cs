/*
 * Keeps one IBase_Job and runs its Start_Job on the calling thread, which blocks for as long as
 * the job runs.
 */
using EvteTo.Interface;

namespace EvteTo.EngineRunMode
{
    public class ExportEngineRunMode
    {
        private IBase_Job engine;

        public ExportEngineRunMode(IBase_Job engine)
        {
            this.engine = engine;
        }

        public void ExportEngineRun()
        {
            engine.Start_Job();
        }
    }
}
