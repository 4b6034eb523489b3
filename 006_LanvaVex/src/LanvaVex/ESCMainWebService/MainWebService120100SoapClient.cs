namespace LanvaVex.ESCMainWebService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MainWebService120100SoapClient : System.ServiceModel.ClientBase<MainWebService120100Soap>, MainWebService120100Soap {
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginGetDetailsByServerIDDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndGetDetailsByServerIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetDetailsByServerIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginGetProductVersionsByVersionDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndGetProductVersionsByVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductVersionsByVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginCheckVersionDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndCheckVersionDelegate;
        
        private System.Threading.SendOrPostCallback onCheckVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginGetMiddleTierServersListDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndGetMiddleTierServersListDelegate;
        
        private System.Threading.SendOrPostCallback onGetMiddleTierServersListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginGetLicenseInformationDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndGetLicenseInformationDelegate;
        
        private System.Threading.SendOrPostCallback onGetLicenseInformationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginUpdateLicenseMWDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndUpdateLicenseMWDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateLicenseMWCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginRecoverLicensePasswordDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndRecoverLicensePasswordDelegate;
        
        private System.Threading.SendOrPostCallback onRecoverLicensePasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public MainWebService120100SoapClient() : 
                base(MainWebService120100SoapClient.GetDefaultBinding(), MainWebService120100SoapClient.GetDefaultEndpointAddress()) {
        }
        
        public MainWebService120100SoapClient(EndpointConfiguration endpointConfiguration) : 
                base(MainWebService120100SoapClient.GetBindingForEndpoint(endpointConfiguration), MainWebService120100SoapClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        public MainWebService120100SoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(MainWebService120100SoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public MainWebService120100SoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(MainWebService120100SoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        public MainWebService120100SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an" +
                            " HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetDetailsByServerIDCompletedEventArgs> GetDetailsByServerIDCompleted;
        
        public event System.EventHandler<GetProductVersionsByVersionCompletedEventArgs> GetProductVersionsByVersionCompleted;
        
        public event System.EventHandler<CheckVersionCompletedEventArgs> CheckVersionCompleted;
        
        public event System.EventHandler<GetMiddleTierServersListCompletedEventArgs> GetMiddleTierServersListCompleted;
        
        public event System.EventHandler<GetLicenseInformationCompletedEventArgs> GetLicenseInformationCompleted;
        
        public event System.EventHandler<UpdateLicenseMWCompletedEventArgs> UpdateLicenseMWCompleted;
        
        public event System.EventHandler<RecoverLicensePasswordCompletedEventArgs> RecoverLicensePasswordCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MainWebService120100Soap.BeginGetDetailsByServerID(GetDetailsByServerIDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDetailsByServerID(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDetailsByServerID(string ticket, string ServerID, System.AsyncCallback callback, object asyncState) {
            GetDetailsByServerIDRequest inValue = new GetDetailsByServerIDRequest();
            inValue.Body = new GetDetailsByServerIDRequestBody();
            inValue.Body.ticket = ticket;
            inValue.Body.ServerID = ServerID;
            return ((MainWebService120100Soap)(this)).BeginGetDetailsByServerID(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDetailsByServerIDResponse MainWebService120100Soap.EndGetDetailsByServerID(System.IAsyncResult result) {
            return base.Channel.EndGetDetailsByServerID(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private WebUserSettings120100 EndGetDetailsByServerID(System.IAsyncResult result) {
            return ((MainWebService120100Soap)(this)).EndGetDetailsByServerID(result).Body.GetDetailsByServerIDResult;
        }
        
        private System.IAsyncResult OnBeginGetDetailsByServerID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ticket = ((string)(inValues[0]));
            string ServerID = ((string)(inValues[1]));
            return this.BeginGetDetailsByServerID(ticket, ServerID, callback, asyncState);
        }
        
        private object[] OnEndGetDetailsByServerID(System.IAsyncResult result) {
            WebUserSettings120100 retVal = this.EndGetDetailsByServerID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDetailsByServerIDCompleted(object state) {
            if ((this.GetDetailsByServerIDCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDetailsByServerIDCompleted(this, new GetDetailsByServerIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDetailsByServerIDAsync(string ticket, string ServerID) {
            this.GetDetailsByServerIDAsync(ticket, ServerID, null);
        }
        
        public void GetDetailsByServerIDAsync(string ticket, string ServerID, object userState) {
            if ((this.onBeginGetDetailsByServerIDDelegate == null)) {
                this.onBeginGetDetailsByServerIDDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginGetDetailsByServerID);
            }
            if ((this.onEndGetDetailsByServerIDDelegate == null)) {
                this.onEndGetDetailsByServerIDDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndGetDetailsByServerID);
            }
            if ((this.onGetDetailsByServerIDCompletedDelegate == null)) {
                this.onGetDetailsByServerIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDetailsByServerIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetDetailsByServerIDDelegate, new object[] {
                        ticket,
                        ServerID}, this.onEndGetDetailsByServerIDDelegate, this.onGetDetailsByServerIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MainWebService120100Soap.BeginGetProductVersionsByVersion(GetProductVersionsByVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProductVersionsByVersion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetProductVersionsByVersion(string ticket, string Version, string ServerID, System.AsyncCallback callback, object asyncState) {
            GetProductVersionsByVersionRequest inValue = new GetProductVersionsByVersionRequest();
            inValue.Body = new GetProductVersionsByVersionRequestBody();
            inValue.Body.ticket = ticket;
            inValue.Body.Version = Version;
            inValue.Body.ServerID = ServerID;
            return ((MainWebService120100Soap)(this)).BeginGetProductVersionsByVersion(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductVersionsByVersionResponse MainWebService120100Soap.EndGetProductVersionsByVersion(System.IAsyncResult result) {
            return base.Channel.EndGetProductVersionsByVersion(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private WebProductVersionsList120051 EndGetProductVersionsByVersion(System.IAsyncResult result) {
            return ((MainWebService120100Soap)(this)).EndGetProductVersionsByVersion(result).Body.GetProductVersionsByVersionResult;
        }
        
        private System.IAsyncResult OnBeginGetProductVersionsByVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ticket = ((string)(inValues[0]));
            string Version = ((string)(inValues[1]));
            string ServerID = ((string)(inValues[2]));
            return this.BeginGetProductVersionsByVersion(ticket, Version, ServerID, callback, asyncState);
        }
        
        private object[] OnEndGetProductVersionsByVersion(System.IAsyncResult result) {
            WebProductVersionsList120051 retVal = this.EndGetProductVersionsByVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProductVersionsByVersionCompleted(object state) {
            if ((this.GetProductVersionsByVersionCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProductVersionsByVersionCompleted(this, new GetProductVersionsByVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProductVersionsByVersionAsync(string ticket, string Version, string ServerID) {
            this.GetProductVersionsByVersionAsync(ticket, Version, ServerID, null);
        }
        
        public void GetProductVersionsByVersionAsync(string ticket, string Version, string ServerID, object userState) {
            if ((this.onBeginGetProductVersionsByVersionDelegate == null)) {
                this.onBeginGetProductVersionsByVersionDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginGetProductVersionsByVersion);
            }
            if ((this.onEndGetProductVersionsByVersionDelegate == null)) {
                this.onEndGetProductVersionsByVersionDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndGetProductVersionsByVersion);
            }
            if ((this.onGetProductVersionsByVersionCompletedDelegate == null)) {
                this.onGetProductVersionsByVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProductVersionsByVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetProductVersionsByVersionDelegate, new object[] {
                        ticket,
                        Version,
                        ServerID}, this.onEndGetProductVersionsByVersionDelegate, this.onGetProductVersionsByVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MainWebService120100Soap.BeginCheckVersion(CheckVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckVersion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCheckVersion(string ticket, string Version, string ServerID, System.AsyncCallback callback, object asyncState) {
            CheckVersionRequest inValue = new CheckVersionRequest();
            inValue.Body = new CheckVersionRequestBody();
            inValue.Body.ticket = ticket;
            inValue.Body.Version = Version;
            inValue.Body.ServerID = ServerID;
            return ((MainWebService120100Soap)(this)).BeginCheckVersion(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckVersionResponse MainWebService120100Soap.EndCheckVersion(System.IAsyncResult result) {
            return base.Channel.EndCheckVersion(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndCheckVersion(System.IAsyncResult result) {
            return ((MainWebService120100Soap)(this)).EndCheckVersion(result).Body.CheckVersionResult;
        }
        
        private System.IAsyncResult OnBeginCheckVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ticket = ((string)(inValues[0]));
            string Version = ((string)(inValues[1]));
            string ServerID = ((string)(inValues[2]));
            return this.BeginCheckVersion(ticket, Version, ServerID, callback, asyncState);
        }
        
        private object[] OnEndCheckVersion(System.IAsyncResult result) {
            string retVal = this.EndCheckVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckVersionCompleted(object state) {
            if ((this.CheckVersionCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckVersionCompleted(this, new CheckVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckVersionAsync(string ticket, string Version, string ServerID) {
            this.CheckVersionAsync(ticket, Version, ServerID, null);
        }
        
        public void CheckVersionAsync(string ticket, string Version, string ServerID, object userState) {
            if ((this.onBeginCheckVersionDelegate == null)) {
                this.onBeginCheckVersionDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginCheckVersion);
            }
            if ((this.onEndCheckVersionDelegate == null)) {
                this.onEndCheckVersionDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndCheckVersion);
            }
            if ((this.onCheckVersionCompletedDelegate == null)) {
                this.onCheckVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckVersionCompleted);
            }
            base.InvokeAsync(this.onBeginCheckVersionDelegate, new object[] {
                        ticket,
                        Version,
                        ServerID}, this.onEndCheckVersionDelegate, this.onCheckVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MainWebService120100Soap.BeginGetMiddleTierServersList(GetMiddleTierServersListRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMiddleTierServersList(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetMiddleTierServersList(string ticket, System.AsyncCallback callback, object asyncState) {
            GetMiddleTierServersListRequest inValue = new GetMiddleTierServersListRequest();
            inValue.Body = new GetMiddleTierServersListRequestBody();
            inValue.Body.ticket = ticket;
            return ((MainWebService120100Soap)(this)).BeginGetMiddleTierServersList(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMiddleTierServersListResponse MainWebService120100Soap.EndGetMiddleTierServersList(System.IAsyncResult result) {
            return base.Channel.EndGetMiddleTierServersList(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<MiddleTierConnectionSettings> EndGetMiddleTierServersList(System.IAsyncResult result) {
            return ((MainWebService120100Soap)(this)).EndGetMiddleTierServersList(result).Body.GetMiddleTierServersListResult;
        }
        
        private System.IAsyncResult OnBeginGetMiddleTierServersList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ticket = ((string)(inValues[0]));
            return this.BeginGetMiddleTierServersList(ticket, callback, asyncState);
        }
        
        private object[] OnEndGetMiddleTierServersList(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<MiddleTierConnectionSettings> retVal = this.EndGetMiddleTierServersList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMiddleTierServersListCompleted(object state) {
            if ((this.GetMiddleTierServersListCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMiddleTierServersListCompleted(this, new GetMiddleTierServersListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMiddleTierServersListAsync(string ticket) {
            this.GetMiddleTierServersListAsync(ticket, null);
        }
        
        public void GetMiddleTierServersListAsync(string ticket, object userState) {
            if ((this.onBeginGetMiddleTierServersListDelegate == null)) {
                this.onBeginGetMiddleTierServersListDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginGetMiddleTierServersList);
            }
            if ((this.onEndGetMiddleTierServersListDelegate == null)) {
                this.onEndGetMiddleTierServersListDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndGetMiddleTierServersList);
            }
            if ((this.onGetMiddleTierServersListCompletedDelegate == null)) {
                this.onGetMiddleTierServersListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMiddleTierServersListCompleted);
            }
            base.InvokeAsync(this.onBeginGetMiddleTierServersListDelegate, new object[] {
                        ticket}, this.onEndGetMiddleTierServersListDelegate, this.onGetMiddleTierServersListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MainWebService120100Soap.BeginGetLicenseInformation(GetLicenseInformationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLicenseInformation(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetLicenseInformation(string ticket, string Email, string Password, System.AsyncCallback callback, object asyncState) {
            GetLicenseInformationRequest inValue = new GetLicenseInformationRequest();
            inValue.Body = new GetLicenseInformationRequestBody();
            inValue.Body.ticket = ticket;
            inValue.Body.Email = Email;
            inValue.Body.Password = Password;
            return ((MainWebService120100Soap)(this)).BeginGetLicenseInformation(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLicenseInformationResponse MainWebService120100Soap.EndGetLicenseInformation(System.IAsyncResult result) {
            return base.Channel.EndGetLicenseInformation(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private LicenseInformation120059 EndGetLicenseInformation(System.IAsyncResult result) {
            return ((MainWebService120100Soap)(this)).EndGetLicenseInformation(result).Body.GetLicenseInformationResult;
        }
        
        private System.IAsyncResult OnBeginGetLicenseInformation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ticket = ((string)(inValues[0]));
            string Email = ((string)(inValues[1]));
            string Password = ((string)(inValues[2]));
            return this.BeginGetLicenseInformation(ticket, Email, Password, callback, asyncState);
        }
        
        private object[] OnEndGetLicenseInformation(System.IAsyncResult result) {
            LicenseInformation120059 retVal = this.EndGetLicenseInformation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLicenseInformationCompleted(object state) {
            if ((this.GetLicenseInformationCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLicenseInformationCompleted(this, new GetLicenseInformationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLicenseInformationAsync(string ticket, string Email, string Password) {
            this.GetLicenseInformationAsync(ticket, Email, Password, null);
        }
        
        public void GetLicenseInformationAsync(string ticket, string Email, string Password, object userState) {
            if ((this.onBeginGetLicenseInformationDelegate == null)) {
                this.onBeginGetLicenseInformationDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginGetLicenseInformation);
            }
            if ((this.onEndGetLicenseInformationDelegate == null)) {
                this.onEndGetLicenseInformationDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndGetLicenseInformation);
            }
            if ((this.onGetLicenseInformationCompletedDelegate == null)) {
                this.onGetLicenseInformationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLicenseInformationCompleted);
            }
            base.InvokeAsync(this.onBeginGetLicenseInformationDelegate, new object[] {
                        ticket,
                        Email,
                        Password}, this.onEndGetLicenseInformationDelegate, this.onGetLicenseInformationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MainWebService120100Soap.BeginUpdateLicenseMW(UpdateLicenseMWRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLicenseMW(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateLicenseMW(string ticket, string Email, string Password, int NewLicenses, System.AsyncCallback callback, object asyncState) {
            UpdateLicenseMWRequest inValue = new UpdateLicenseMWRequest();
            inValue.Body = new UpdateLicenseMWRequestBody();
            inValue.Body.ticket = ticket;
            inValue.Body.Email = Email;
            inValue.Body.Password = Password;
            inValue.Body.NewLicenses = NewLicenses;
            return ((MainWebService120100Soap)(this)).BeginUpdateLicenseMW(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateLicenseMWResponse MainWebService120100Soap.EndUpdateLicenseMW(System.IAsyncResult result) {
            return base.Channel.EndUpdateLicenseMW(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndUpdateLicenseMW(System.IAsyncResult result) {
            return ((MainWebService120100Soap)(this)).EndUpdateLicenseMW(result).Body.UpdateLicenseMWResult;
        }
        
        private System.IAsyncResult OnBeginUpdateLicenseMW(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ticket = ((string)(inValues[0]));
            string Email = ((string)(inValues[1]));
            string Password = ((string)(inValues[2]));
            int NewLicenses = ((int)(inValues[3]));
            return this.BeginUpdateLicenseMW(ticket, Email, Password, NewLicenses, callback, asyncState);
        }
        
        private object[] OnEndUpdateLicenseMW(System.IAsyncResult result) {
            string retVal = this.EndUpdateLicenseMW(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateLicenseMWCompleted(object state) {
            if ((this.UpdateLicenseMWCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateLicenseMWCompleted(this, new UpdateLicenseMWCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateLicenseMWAsync(string ticket, string Email, string Password, int NewLicenses) {
            this.UpdateLicenseMWAsync(ticket, Email, Password, NewLicenses, null);
        }
        
        public void UpdateLicenseMWAsync(string ticket, string Email, string Password, int NewLicenses, object userState) {
            if ((this.onBeginUpdateLicenseMWDelegate == null)) {
                this.onBeginUpdateLicenseMWDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginUpdateLicenseMW);
            }
            if ((this.onEndUpdateLicenseMWDelegate == null)) {
                this.onEndUpdateLicenseMWDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndUpdateLicenseMW);
            }
            if ((this.onUpdateLicenseMWCompletedDelegate == null)) {
                this.onUpdateLicenseMWCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateLicenseMWCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateLicenseMWDelegate, new object[] {
                        ticket,
                        Email,
                        Password,
                        NewLicenses}, this.onEndUpdateLicenseMWDelegate, this.onUpdateLicenseMWCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MainWebService120100Soap.BeginRecoverLicensePassword(RecoverLicensePasswordRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRecoverLicensePassword(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginRecoverLicensePassword(string ticket, string Email, System.AsyncCallback callback, object asyncState) {
            RecoverLicensePasswordRequest inValue = new RecoverLicensePasswordRequest();
            inValue.Body = new RecoverLicensePasswordRequestBody();
            inValue.Body.ticket = ticket;
            inValue.Body.Email = Email;
            return ((MainWebService120100Soap)(this)).BeginRecoverLicensePassword(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RecoverLicensePasswordResponse MainWebService120100Soap.EndRecoverLicensePassword(System.IAsyncResult result) {
            return base.Channel.EndRecoverLicensePassword(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndRecoverLicensePassword(System.IAsyncResult result) {
            return ((MainWebService120100Soap)(this)).EndRecoverLicensePassword(result).Body.RecoverLicensePasswordResult;
        }
        
        private System.IAsyncResult OnBeginRecoverLicensePassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ticket = ((string)(inValues[0]));
            string Email = ((string)(inValues[1]));
            return this.BeginRecoverLicensePassword(ticket, Email, callback, asyncState);
        }
        
        private object[] OnEndRecoverLicensePassword(System.IAsyncResult result) {
            string retVal = this.EndRecoverLicensePassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRecoverLicensePasswordCompleted(object state) {
            if ((this.RecoverLicensePasswordCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.RecoverLicensePasswordCompleted(this, new RecoverLicensePasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RecoverLicensePasswordAsync(string ticket, string Email) {
            this.RecoverLicensePasswordAsync(ticket, Email, null);
        }
        
        public void RecoverLicensePasswordAsync(string ticket, string Email, object userState) {
            if ((this.onBeginRecoverLicensePasswordDelegate == null)) {
                this.onBeginRecoverLicensePasswordDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginRecoverLicensePassword);
            }
            if ((this.onEndRecoverLicensePasswordDelegate == null)) {
                this.onEndRecoverLicensePasswordDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndRecoverLicensePassword);
            }
            if ((this.onRecoverLicensePasswordCompletedDelegate == null)) {
                this.onRecoverLicensePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRecoverLicensePasswordCompleted);
            }
            base.InvokeAsync(this.onBeginRecoverLicensePasswordDelegate, new object[] {
                        ticket,
                        Email}, this.onEndRecoverLicensePasswordDelegate, this.onRecoverLicensePasswordCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MainWebService120100Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<MainWebService120100Soap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override MainWebService120100Soap CreateChannel() {
            return new MainWebService120100SoapClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.MainWebService120100Soap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.Security.Mode = GetEndpointAddress(endpointConfiguration).Uri.Scheme == "https" ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.MainWebService120100Soap)) {
                return new System.ServiceModel.EndpointAddress(System.Environment.GetEnvironmentVariable("MAINWEBSERVICE_URL") ?? "https://webservices.example/MainWebService120100.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return MainWebService120100SoapClient.GetBindingForEndpoint(EndpointConfiguration.MainWebService120100Soap);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return MainWebService120100SoapClient.GetEndpointAddress(EndpointConfiguration.MainWebService120100Soap);
        }
        
        private class MainWebService120100SoapClientChannel : ChannelBase<MainWebService120100Soap>, MainWebService120100Soap {
            
            public MainWebService120100SoapClientChannel(System.ServiceModel.ClientBase<MainWebService120100Soap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetDetailsByServerID(GetDetailsByServerIDRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDetailsByServerID", _args, callback, asyncState);
                return _result;
            }
            
            public GetDetailsByServerIDResponse EndGetDetailsByServerID(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetDetailsByServerIDResponse _result = ((GetDetailsByServerIDResponse)(base.EndInvoke("GetDetailsByServerID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetProductVersionsByVersion(GetProductVersionsByVersionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetProductVersionsByVersion", _args, callback, asyncState);
                return _result;
            }
            
            public GetProductVersionsByVersionResponse EndGetProductVersionsByVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetProductVersionsByVersionResponse _result = ((GetProductVersionsByVersionResponse)(base.EndInvoke("GetProductVersionsByVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCheckVersion(CheckVersionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CheckVersion", _args, callback, asyncState);
                return _result;
            }
            
            public CheckVersionResponse EndCheckVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                CheckVersionResponse _result = ((CheckVersionResponse)(base.EndInvoke("CheckVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetMiddleTierServersList(GetMiddleTierServersListRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetMiddleTierServersList", _args, callback, asyncState);
                return _result;
            }
            
            public GetMiddleTierServersListResponse EndGetMiddleTierServersList(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetMiddleTierServersListResponse _result = ((GetMiddleTierServersListResponse)(base.EndInvoke("GetMiddleTierServersList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetLicenseInformation(GetLicenseInformationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetLicenseInformation", _args, callback, asyncState);
                return _result;
            }
            
            public GetLicenseInformationResponse EndGetLicenseInformation(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetLicenseInformationResponse _result = ((GetLicenseInformationResponse)(base.EndInvoke("GetLicenseInformation", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateLicenseMW(UpdateLicenseMWRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateLicenseMW", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateLicenseMWResponse EndUpdateLicenseMW(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateLicenseMWResponse _result = ((UpdateLicenseMWResponse)(base.EndInvoke("UpdateLicenseMW", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRecoverLicensePassword(RecoverLicensePasswordRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("RecoverLicensePassword", _args, callback, asyncState);
                return _result;
            }
            
            public RecoverLicensePasswordResponse EndRecoverLicensePassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                RecoverLicensePasswordResponse _result = ((RecoverLicensePasswordResponse)(base.EndInvoke("RecoverLicensePassword", _args, result)));
                return _result;
            }
        }
        
        public enum EndpointConfiguration {
            
            MainWebService120100Soap,
        }
    }
}
