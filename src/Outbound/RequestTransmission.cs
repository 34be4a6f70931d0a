using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Element "Transmission" of a request. Its parts are written in the order control,
    /// disposition, recipients, files.
    /// </summary>
    [DataContract(Name = "Transmission", Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    class RequestTransmission
    {
        public RequestTransmission()
        {
            // Every part is created here, so serialization never meets a null required member.
            TransmissionControl = new RequestTransmissionControl();
            DispositionControl = new DispositionControl();
            Recipients = new Recipients();
            Files = new FaxFiles();
            // Adds exactly one empty recipient. OutboundRequest.Recipient reads index 0 and
            // depends on this entry.
            this.Recipients.Add(new Recipient());
        }
        /// <summary>
        /// Gets or sets the transmission control.
        /// </summary>
        /// <value>
        /// The transmission control.
        /// </value>
        [DataMember(Order = 0, IsRequired = true)]
        public RequestTransmissionControl TransmissionControl { get; set; }
        /// <summary>
        /// Gets or sets the disposition control.
        /// </summary>
        /// <value>
        /// The disposition control.
        /// </value>
        [DataMember(Order = 1, IsRequired = true)]
        public DispositionControl DispositionControl { get; set; }
        /// <summary>
        /// Gets or sets the recipients.
        /// </summary>
        /// <value>
        /// The recipients.
        /// </value>
        [DataMember(Order = 2, IsRequired = true)]
        internal Recipients Recipients { get; set; }
        /// <summary>
        /// Gets or sets the files.
        /// </summary>
        /// <value>
        /// The files.
        /// </value>
        [DataMember(Order = 3, IsRequired = true)]
        public FaxFiles Files { get; set; }
    }
}
