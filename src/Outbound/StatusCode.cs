using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// The reply's StatusCode element holds 1 for success and 2 for failure.
    /// </summary>
    [DataContract(Namespace = "")]
    public enum StatusCode
    {
        [EnumMember(Value = "1")]
        Success = 1,

        [EnumMember(Value = "2")]
        Failure = 2
    }
}
