// Web reference proxy of the image server's upload web service (service namespace http://tempuri.org/).
namespace MyMusic.UploadService
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "UploadServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class UploadService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Invoke matches the object array to this method's parameters by position, so the order
        /// fs, fileName, path must stay as in the signature. The byte array travels base64-encoded,
        /// and results[0] holds the string the service returns.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Upload", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Upload([XmlElement(DataType = "base64Binary")] byte[] fs, string fileName, string path)
        {
            object[] results = this.Invoke("Upload", new object[] { fs, fileName, path });
            return (string)results[0];
        }

        /// <summary>
        /// Delete takes path before fileName, the reverse of Upload's order. It returns nothing,
        /// and a fault raised by the service surfaces as a SoapException from Invoke.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Delete", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Delete(string path, string fileName)
        {
            this.Invoke("Delete", new object[] { path, fileName });
        }
    }
}
