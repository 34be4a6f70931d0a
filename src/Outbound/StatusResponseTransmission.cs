using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Root element "Transmission" in an empty namespace. The control is read before the
    /// recipients.
    /// </summary>
    [DataContract(Name = "Transmission", Namespace = "")]
    class StatusResponseTransmission
    {
        /// <summary>
        /// Gets or sets the transmission control.
        /// </summary>
        /// <value>
        /// The transmission control.
        /// </value>
        [DataMember(Order = 0)]
        internal StatusResponseTransmissionControl TransmissionControl { get; set; }

        /// <summary>
        /// Gets or sets the recipients.
        /// </summary>
        /// <value>
        /// The recipients.
        /// </value>
        [DataMember(Order = 1)]
        internal StatusResponseRecipients Recipients { get; set; }
    }
}
