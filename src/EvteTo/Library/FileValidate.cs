/*
 * Data contract holding one string member, PreviousFile, serialized by DataContractSerializer
 * under its own XML namespace.
 */
using System.Runtime.Serialization;

namespace EvteTo.Library
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/FileValidate")]
    public class FileValidate
    {
        private string previousFile;//前置文件信息
        [DataMember]
        public string PreviousFile
        {
            get { return previousFile; }
            set { previousFile = value; }
        }
    }
}
