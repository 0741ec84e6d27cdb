/*
 * Keeps one IBase_Job and runs its Start_Job on the calling thread, which blocks for as long as
 * the job runs.
 */
using EvteTo.Interface;

namespace EvteTo.EngineRunMode
{
    public class ImportEngineRunMode
    {
        private IBase_Job engine;

        public ImportEngineRunMode(IBase_Job engine)
        {
            this.engine = engine;
        }

        public void ImportEngineRun()
        {
            engine.Start_Job();
        }
    }
}
