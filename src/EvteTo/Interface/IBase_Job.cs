/*
 * Contract for a job started by one Start_Job call, as ImportEngine does.
 */
namespace EvteTo.Interface
{
    public interface IBase_Job
    {
        void Start_Job();
    }
}
