// Data contracts of MainWebService120100Soap. Members carry no Order, so they travel in
// alphabetical order of their names.
namespace LanvaVex.ESCMainWebService
{
    using System.Runtime.Serialization;

    [DataContract(Name="WebUserSettings120100", Namespace="http://escwebservices.example/")]
    public partial class WebUserSettings120100
    {
        /// <summary>
        /// A flag missing from the incoming XML keeps its default of false, since none of these
        /// members sets IsRequired.
        /// </summary>
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public bool EnabledAHS { get; set; }
        [DataMember] public bool EnabledAtR { get; set; }
        [DataMember] public bool EnabledFO { get; set; }
        [DataMember] public bool EnabledMO { get; set; }
        [DataMember] public bool EnabledMW { get; set; }
        [DataMember] public bool EnabledSQ { get; set; }
        /// <summary>
        /// License counts are always written, zero included, because only Name, ServerID and
        /// Version set EmitDefaultValue to false.
        /// </summary>
        [DataMember] public int LicensesFO { get; set; }
        [DataMember] public int LicensesMO { get; set; }
        [DataMember] public int LicensesMW { get; set; }
        /// <summary>
        /// A null Name is left out of the message instead of being sent as a nil element.
        /// </summary>
        [DataMember(EmitDefaultValue=false)] public string Name { get; set; }
        [DataMember(EmitDefaultValue=false)] public string ServerID { get; set; }
        /// <summary>
        /// Tier is written even when it holds its default enum value.
        /// </summary>
        [DataMember] public eTier120100 Tier { get; set; }
        /// <summary>
        /// Like ServerID, a null Version drops out of the message.
        /// </summary>
        [DataMember(EmitDefaultValue=false)] public string Version { get; set; }
    }

    [DataContract(Name="WebProductVersionsList120051", Namespace="http://escwebservices.example/")]
    public partial class WebProductVersionsList120051
    {
    }

    [DataContract(Name="LicenseInformation120059", Namespace="http://escwebservices.example/")]
    public partial class LicenseInformation120059
    {
    }

    [DataContract(Name="MiddleTierConnectionSettings", Namespace="http://escwebservices.example/")]
    public partial class MiddleTierConnectionSettings
    {
    }
}
