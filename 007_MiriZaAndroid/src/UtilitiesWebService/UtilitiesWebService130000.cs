/*
 * SOAP client proxy for the Utilities web service. The client class sends MobileFeedback as a
 * blocking, document-literal wrapped request and reads no reply. Each event-argument class below
 * only passes an error, a cancelled flag and a user state on to AsyncCompletedEventArgs.
 */
namespace MiriZa.Android.UtilitiesWebService {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks>The Utilities web service proxy, with the operations the app calls; its address is UTILITIESWEBSERVICE_URL when set.</remarks>
    [System.Web.Services.WebServiceBindingAttribute(Name="UtilitiesWebService130000Soap", Namespace="http://escwebservices.example/")]
    public partial class UtilitiesWebService130000 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public UtilitiesWebService130000() {
            // The environment variable is read once, in this constructor, so later changes to it
            // only affect proxies created afterwards.
            this.Url = System.Environment.GetEnvironmentVariable("UTILITIESWEBSERVICE_URL") ?? "https://webservices.example/UtilitiesWebService130000.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://escwebservices.example/MobileFeedback", RequestNamespace="http://escwebservices.example/", ResponseNamespace="http://escwebservices.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MobileFeedback(string Password, string ServerID, string TechID, int Type, string Email, string Feedback) {
            // The array is matched to the method's parameters by position, so its order must stay
            // Password, ServerID, TechID, Type, Email, Feedback. The operation returns nothing, so
            // the results of Invoke are discarded, while failures still surface as exceptions from
            // Invoke.
            this.Invoke("MobileFeedback", new object[] {
                        Password,
                        ServerID,
                        TechID,
                        Type,
                        Email,
                        Feedback});
        }
    }
    
    /// <remarks/>
    public partial class GetConnectionsServerErrorLocationCompletedEventArgs : AsyncCompletedEventArgs {
        
        /// <summary>
        /// Passes the error, cancelled flag and user state straight to the base class.
        /// </summary>
        internal GetConnectionsServerErrorLocationCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetSettingsCompletedEventArgs : AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same pass-through constructor as the other completion argument classes.
        /// </summary>
        internal GetSettingsCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class SendFollowUpEmailCompletedEventArgs : AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same pass-through constructor as the other completion argument classes.
        /// </summary>
        internal SendFollowUpEmailCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class TranslateErrorCompletedEventArgs : AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same pass-through constructor as the other completion argument classes.
        /// </summary>
        internal TranslateErrorCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }
}
