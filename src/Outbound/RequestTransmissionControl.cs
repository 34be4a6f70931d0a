using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Element "TransmissionControl" of a request. The reply echoes the TransmissionID.
    /// </summary>
    [DataContract(Name = "TransmissionControl", Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class RequestTransmissionControl
    {
        /// <summary>
        /// The caller's own id for the fax; left out of the XML when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string TransmissionID { get; set; }
    }
}
