using System.Runtime.Serialization;


namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Element "TransmissionControl". TransmissionID must come before DOCID.
    /// </summary>
    [DataContract(Name = "TransmissionControl", Namespace = "")]
    class StatusRequestTransmissionControl
    {
        /// <summary>
        /// Gets or sets the transmission ID.
        /// </summary>
        /// <value>
        /// The transmission ID.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        internal string TransmissionID { get; set; }
        /// <summary>
        /// Gets or sets the doc ID.
        /// </summary>
        /// <value>
        /// The doc ID.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string DOCID { get; set; }
    }
}
