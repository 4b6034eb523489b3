namespace LanvaVex.ESCMainWebService
{
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://escwebservices.example/", ConfigurationName="ESCMainWebService.MainWebService120100Soap")]
    public interface MainWebService120100Soap
    {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://escwebservices.example/GetDetailsByServerID", ReplyAction="*")]
        System.IAsyncResult BeginGetDetailsByServerID(GetDetailsByServerIDRequest request, System.AsyncCallback callback, object asyncState);
        
        GetDetailsByServerIDResponse EndGetDetailsByServerID(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://escwebservices.example/GetProductVersionsByVersion", ReplyAction="*")]
        System.IAsyncResult BeginGetProductVersionsByVersion(GetProductVersionsByVersionRequest request, System.AsyncCallback callback, object asyncState);
        
        GetProductVersionsByVersionResponse EndGetProductVersionsByVersion(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://escwebservices.example/CheckVersion", ReplyAction="*")]
        System.IAsyncResult BeginCheckVersion(CheckVersionRequest request, System.AsyncCallback callback, object asyncState);
        
        CheckVersionResponse EndCheckVersion(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://escwebservices.example/GetMiddleTierServersList", ReplyAction="*")]
        System.IAsyncResult BeginGetMiddleTierServersList(GetMiddleTierServersListRequest request, System.AsyncCallback callback, object asyncState);
        
        GetMiddleTierServersListResponse EndGetMiddleTierServersList(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://escwebservices.example/GetLicenseInformation", ReplyAction="*")]
        System.IAsyncResult BeginGetLicenseInformation(GetLicenseInformationRequest request, System.AsyncCallback callback, object asyncState);
        
        GetLicenseInformationResponse EndGetLicenseInformation(System.IAsyncResult result);

		[System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://escwebservices.example/UpdateLicenseMW", ReplyAction="*")]
        System.IAsyncResult BeginUpdateLicenseMW(UpdateLicenseMWRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateLicenseMWResponse EndUpdateLicenseMW(System.IAsyncResult result);
		
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://escwebservices.example/RecoverLicensePassword", ReplyAction="*")]
        System.IAsyncResult BeginRecoverLicensePassword(RecoverLicensePasswordRequest request, System.AsyncCallback callback, object asyncState);
        
        RecoverLicensePasswordResponse EndRecoverLicensePassword(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eTier120100", Namespace="http://escwebservices.example/")]
    public enum eTier120100 {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Release,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Beta,
    }
}
