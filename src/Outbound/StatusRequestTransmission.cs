using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    [DataContract(Name = "Transmission", Namespace = "")]
    class StatusRequestTransmission
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StatusRequestTransmission"/> class.
        /// </summary>
        internal StatusRequestTransmission()
	    {
            // Created here so that callers can set the ids directly after construction.
            TransmissionControl = new StatusRequestTransmissionControl();
        }

        /// <summary>
        /// Required, so this element is always written, even when both ids are null.
        /// </summary>
        [DataMember(IsRequired=true)]
        internal StatusRequestTransmissionControl TransmissionControl { get; set; }
    }
}
