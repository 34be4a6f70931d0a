using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// The reply to a status query. Transmission is not required here, unlike in OutboundResponse.
    /// </summary>
    [DataContract(Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class OutboundStatusResponse
    {
        /// <summary>
        /// Gets or sets the transmission.
        /// </summary>
        /// <value>
        /// The transmission.
        /// </value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DataMember(Order = 0)]
        internal StatusResponseTransmission Transmission { get; set; }

        /// <summary>
        /// These getters read through to Transmission and its TransmissionControl, and give null
        /// when the reply has no Transmission.
        /// </summary>
        public string TransmissionID { get { return Transmission == null ? null : Transmission.TransmissionControl.TransmissionID; } }
        public string CustomerID { get { return Transmission == null ? null : Transmission.TransmissionControl.CustomerID; } }
        public StatusResponseRecipient Recipient 
        { 
            get 
            { 
                // Returns only the first recipient of the reply.
                return Transmission == null ? null : Transmission.Recipients[0]; 
            } 
        }
    }
}
