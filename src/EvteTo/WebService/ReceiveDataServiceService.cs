/*
 * SOAP client for the platform's data-receiving service. Each method sends its arguments as a
 * wrapped document/literal request in the shared namespace and reads back the single element named
 * return. Invoke returns the response parts as an object array, and element 0 is cast to the
 * declared type, so a reply of another type throws InvalidCastException.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace EvteTo.WebService.GZFWPT_WW_WebService
{
    /// <summary>
    /// 省平台数据接收服务（SOAP 1.1，document/literal）的客户端。
    /// </summary>
    [WebServiceBinding(Name = "ReceiveDataServiceSoapBinding", Namespace = ReceiveDataServiceService.Namespace)]
    public class ReceiveDataServiceService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Used by the binding and by every request and response namespace, so the service only
        /// matches elements when it agrees with this value.
        /// </summary>
        public const string Namespace = "http://gzfwpt.receivedata/";

        public ReceiveDataServiceService(string url)
        {
            // The endpoint comes only from this argument, because the binding attribute carries no
            // address.
            this.Url = url;
        }

        /// <summary>
        /// 通知平台包已上传到 FTP，1 为接收成功。
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public int fileInfoUpload(string fileName, string code)
        {
            return (int)this.Invoke("fileInfoUpload", new object[] { fileName, code })[0];
        }

        /// <summary>
        /// 审核号大于 auditNum 的回复包列表（DataSet 的 XML：FILENAME、AUDITNUM）。
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string getFileInfoByAuditNum(string code, string auditNum)
        {
            return (string)this.Invoke("getFileInfoByAuditNum", new object[] { code, auditNum })[0];
        }

        /// <summary>
        /// 确认回复包已下载，1 为成功。
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public int packStatusUpdate(string fileName, string time)
        {
            return (int)this.Invoke("packStatusUpdate", new object[] { fileName, time })[0];
        }
    }
}
