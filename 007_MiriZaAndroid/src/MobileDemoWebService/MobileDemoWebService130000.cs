/*
 * SOAP client proxy for the MobileDemo web service. The client class turns each call into a
 * blocking request and reply over HTTP. The event-argument classes below only pass an error, a
 * cancelled flag and a user state on to AsyncCompletedEventArgs.
 */
namespace MiriZa.Android.MobileDemoWebService {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks>The MobileDemo web service proxy, with the operations the app calls; its address is MOBILEDEMOWEBSERVICE_URL when set.</remarks>
    [System.Web.Services.WebServiceBindingAttribute(Name="MobileDemoWebService130000Soap", Namespace="http://escwebservices.example/")]
    public partial class MobileDemoWebService130000 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public MobileDemoWebService130000() {
            // The address is read once, when the proxy is constructed, so changing the variable
            // later does not affect proxies that already exist.
            this.Url = System.Environment.GetEnvironmentVariable("MOBILEDEMOWEBSERVICE_URL") ?? "https://webservices.example/MobileDemoWebService130000.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://escwebservices.example/CreateTech", RequestNamespace="http://escwebservices.example/", ResponseNamespace="http://escwebservices.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateTech() {
            // The request has no parameters, and the service's reply is expected as the first
            // element of results, cast to string.
            object[] results = this.Invoke("CreateTech", new object[0]);
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    public partial class CreateTechCompletedEventArgs : AsyncCompletedEventArgs {
        
        /// <summary>
        /// Only passes its arguments to the base class, which then exposes them as Error, Cancelled
        /// and UserState.
        /// </summary>
        internal CreateTechCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class EchoCompletedEventArgs : AsyncCompletedEventArgs {
        
        internal EchoCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
}
