using System.Runtime.InteropServices;
using System.Runtime.Serialization;


namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Ids echoed back by the service. Either one may be absent from the reply.
    /// </summary>
    [DataContract(Name = "TransmissionControl", Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    class ResponseTransmissionControl
    {
        /// <summary>
        /// Gets or sets the transmission ID.
        /// </summary>
        /// <value>
        /// The transmission ID.
        /// </value>
        [DataMember(Order = 0)]
        public string TransmissionID { get; set; }
        /// <summary>
        /// Gets or sets the doc ID.
        /// </summary>
        /// <value>
        /// The doc ID.
        /// </value>
        [DataMember(Order = 1)]
        public string DOCID { get; set; }
    }
}
