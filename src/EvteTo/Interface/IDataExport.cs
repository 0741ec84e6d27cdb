/*
 * Declares no members, so implementing it adds nothing to a type.
 */
namespace EvteTo.Interface
{
    public interface IDataExport
    {
    }
}
