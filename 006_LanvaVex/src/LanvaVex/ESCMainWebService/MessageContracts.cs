// Message contracts of MainWebService120100Soap, in the shape svcutil gives them (wrapped bodies).
namespace LanvaVex.ESCMainWebService
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [MessageContract(IsWrapped=false)]
    public partial class GetDetailsByServerIDRequest
    {
        /// <summary>
        /// With IsWrapped=false the class adds no element of its own, so this member, named after
        /// the operation, is the body's top element, and its Name and Namespace must match the
        /// element the service expects.
        /// </summary>
        [MessageBodyMember(Name="GetDetailsByServerID", Namespace="http://escwebservices.example/", Order=0)]
        public GetDetailsByServerIDRequestBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetDetailsByServerIDRequestBody
    {
        /// <summary>
        /// Order fixes the element sequence, ticket first and ServerID second;
        /// EmitDefaultValue=false leaves a null ticket out of the message rather than sending it as
        /// nil.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string ticket;
        /// <summary>
        /// A null ServerID is likewise omitted, not sent as an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string ServerID;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDetailsByServerIDResponse
    {
        /// <summary>
        /// The reply's top element is the operation name followed by Response; this Name must match
        /// it for Body to be read from the reply.
        /// </summary>
        [MessageBodyMember(Name="GetDetailsByServerIDResponse", Namespace="http://escwebservices.example/", Order=0)]
        public GetDetailsByServerIDResponseBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetDetailsByServerIDResponseBody
    {
        /// <summary>
        /// Read from the result element of the reply; when the service leaves it out, the field
        /// keeps its default of null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public WebUserSettings120100 GetDetailsByServerIDResult;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProductVersionsByVersionRequest
    {
        /// <summary>
        /// Same pattern as GetDetailsByServerID: the member's Name is the operation, and the body
        /// type below carries its parameters.
        /// </summary>
        [MessageBodyMember(Name="GetProductVersionsByVersion", Namespace="http://escwebservices.example/", Order=0)]
        public GetProductVersionsByVersionRequestBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetProductVersionsByVersionRequestBody
    {
        /// <summary>
        /// ticket leads every request body in this file, always at Order 0.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string ticket;
        /// <summary>
        /// Version sits between ticket and ServerID; the Order values, not the field names, set
        /// this sequence on the wire.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string Version;
        /// <summary>
        /// Last element of the request; null leaves it out.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string ServerID;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProductVersionsByVersionResponse
    {
        /// <summary>
        /// Reply element for GetProductVersionsByVersion, read into the body type below.
        /// </summary>
        [MessageBodyMember(Name="GetProductVersionsByVersionResponse", Namespace="http://escwebservices.example/", Order=0)]
        public GetProductVersionsByVersionResponseBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetProductVersionsByVersionResponseBody
    {
        /// <summary>
        /// An absent result element leaves this null rather than an empty list object.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public WebProductVersionsList120051 GetProductVersionsByVersionResult;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CheckVersionRequest
    {
        /// <summary>
        /// CheckVersion sends the same three parameters, in the same order, as
        /// GetProductVersionsByVersion.
        /// </summary>
        [MessageBodyMember(Name="CheckVersion", Namespace="http://escwebservices.example/", Order=0)]
        public CheckVersionRequestBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class CheckVersionRequestBody
    {
        /// <summary>
        /// Omitted from the message when null, like every string member in this file.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string ticket;
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string Version;
        /// <summary>
        /// Order 2 places ServerID after Version.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string ServerID;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CheckVersionResponse
    {
        /// <summary>
        /// The reply body holds a single string element.
        /// </summary>
        [MessageBodyMember(Name="CheckVersionResponse", Namespace="http://escwebservices.example/", Order=0)]
        public CheckVersionResponseBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class CheckVersionResponseBody
    {
        /// <summary>
        /// Null when the reply carries no result element, so callers cannot tell an absent result
        /// from a null one.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string CheckVersionResult;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetMiddleTierServersListRequest
    {
        /// <summary>
        /// GetMiddleTierServersList takes no parameter but ticket.
        /// </summary>
        [MessageBodyMember(Name="GetMiddleTierServersList", Namespace="http://escwebservices.example/", Order=0)]
        public GetMiddleTierServersListRequestBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetMiddleTierServersListRequestBody
    {
        /// <summary>
        /// The only request member, so a null ticket sends an empty GetMiddleTierServersList
        /// element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string ticket;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetMiddleTierServersListResponse
    {
        /// <summary>
        /// Reply element whose body carries the server list.
        /// </summary>
        [MessageBodyMember(Name="GetMiddleTierServersListResponse", Namespace="http://escwebservices.example/", Order=0)]
        public GetMiddleTierServersListResponseBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetMiddleTierServersListResponseBody
    {
        /// <summary>
        /// The whole list comes as one element; if it is missing the field stays null, not an empty
        /// collection.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<MiddleTierConnectionSettings> GetMiddleTierServersListResult;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetLicenseInformationRequest
    {
        /// <summary>
        /// GetLicenseInformation sends ticket, Email and Password, in that order.
        /// </summary>
        [MessageBodyMember(Name="GetLicenseInformation", Namespace="http://escwebservices.example/", Order=0)]
        public GetLicenseInformationRequestBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetLicenseInformationRequestBody
    {
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string ticket;
        /// <summary>
        /// Email comes second; when null it is left out.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string Email;
        /// <summary>
        /// Password comes third and is likewise omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string Password;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetLicenseInformationResponse
    {
        [MessageBodyMember(Name="GetLicenseInformationResponse", Namespace="http://escwebservices.example/", Order=0)]
        public GetLicenseInformationResponseBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class GetLicenseInformationResponseBody
    {
        /// <summary>
        /// The license information object, or null when the reply has no result element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public LicenseInformation120059 GetLicenseInformationResult;
    }

    [MessageContract(IsWrapped=false)]
    public partial class UpdateLicenseMWRequest
    {
        /// <summary>
        /// UpdateLicenseMW sends the same credentials as GetLicenseInformation plus a license
        /// count.
        /// </summary>
        [MessageBodyMember(Name="UpdateLicenseMW", Namespace="http://escwebservices.example/", Order=0)]
        public UpdateLicenseMWRequestBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class UpdateLicenseMWRequestBody
    {
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string ticket;
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string Email;
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string Password;
        /// <summary>
        /// NewLicenses lacks EmitDefaultValue=false, so it is always written, zero included; with
        /// that flag a count of 0 would vanish from the message.
        /// </summary>
        [DataMember(Order=3)]
        public int NewLicenses;
    }

    [MessageContract(IsWrapped=false)]
    public partial class UpdateLicenseMWResponse
    {
        /// <summary>
        /// The reply body carries a single string.
        /// </summary>
        [MessageBodyMember(Name="UpdateLicenseMWResponse", Namespace="http://escwebservices.example/", Order=0)]
        public UpdateLicenseMWResponseBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class UpdateLicenseMWResponseBody
    {
        /// <summary>
        /// Null when the reply omits its result element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string UpdateLicenseMWResult;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoverLicensePasswordRequest
    {
        /// <summary>
        /// RecoverLicensePassword sends only ticket and Email.
        /// </summary>
        [MessageBodyMember(Name="RecoverLicensePassword", Namespace="http://escwebservices.example/", Order=0)]
        public RecoverLicensePasswordRequestBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class RecoverLicensePasswordRequestBody
    {
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string ticket;
        /// <summary>
        /// Email is the second and last member; null leaves it out.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string Email;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoverLicensePasswordResponse
    {
        /// <summary>
        /// Reply element for RecoverLicensePassword.
        /// </summary>
        [MessageBodyMember(Name="RecoverLicensePasswordResponse", Namespace="http://escwebservices.example/", Order=0)]
        public RecoverLicensePasswordResponseBody Body;
    }

    [DataContract(Namespace="http://escwebservices.example/")]
    public partial class RecoverLicensePasswordResponseBody
    {
        /// <summary>
        /// The service's string reply, or null when the element is absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string RecoverLicensePasswordResult;
    }
}
