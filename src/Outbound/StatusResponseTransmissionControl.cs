using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Element "TransmissionControl" in an empty namespace. Members are read in Order sequence.
    /// </summary>
    [DataContract(Name = "TransmissionControl", Namespace = "")]
    class StatusResponseTransmissionControl
    {
        /// <summary>
        /// Gets or sets the transmission ID.
        /// </summary>
        /// <value>
        /// The transmission ID.
        /// </value>
        [DataMember(Order = 0)]
        internal string TransmissionID { get; set; }

        /// <summary>
        /// Gets or sets the customer ID.
        /// </summary>
        /// <value>
        /// The customer ID.
        /// </value>
        [DataMember(Order = 1)]
        internal string CustomerID { get; set; }
    }
}
