using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Inbound
{
    /// <summary>
    /// Why the notification was posted, as written in the XML.
    /// </summary>
    [DataContract(Namespace = "")]
    public enum RequestType
    {
        [EnumMember(Value = "New Inbound")]
        NewInbound,

        [EnumMember(Value = "Manual Repost")]
        ManualRepost
    }
}
