/*
 * SOAP client proxy for a remote information port. The constructor builds the endpoint URL from
 * the manager's configured server address. GetTreeByType sends two string arguments and returns
 * the single string the service answers. BeginGetTreeByType and EndGetTreeByType make the same
 * call asynchronously, and the End method must be given the IAsyncResult that Begin returned.
 */
namespace VelvaTo.Messenger {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InformationPortBinding", Namespace="http://Business.WebTE/")]
    public class TEInformationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        


        public TEInformationService()
        {
            // The URL is read only once, here, so a later change to the manager's server address
            // does not reach an existing instance unless Url is set again.
            this.Url = Bravotix.Qyd.Manager.Manager.GetManagerInstance().TEServer + @"/WebTE/InformationPort";
        }
       
        /// <summary>
        /// In document/literal wrapped style, the two arguments go out as unqualified child
        /// elements named after the parameters, inside a wrapper in the service namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://Business.WebTE/", ResponseNamespace="http://Business.WebTE/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GetTreeByType([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            object[] results = this.Invoke("GetTreeByType", new object[] {
                        arg0,
                        arg1});
            // The wrapped response holds one return element, so the result is the first array
            // entry cast to string.
            return ((string)(results[0]));
        }
        
       
        public System.IAsyncResult BeginGetTreeByType(string arg0, string arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTreeByType", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
      
        public string EndGetTreeByType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
