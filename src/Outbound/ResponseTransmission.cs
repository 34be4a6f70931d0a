using System.Runtime.InteropServices;
using System.Runtime.Serialization;


namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// The transmission part of a reply. Both of its members are required for a read to succeed.
    /// </summary>
    [DataContract(Name = "Transmission", Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    class ResponseTransmission
    {
        /// <summary>
        /// Gets or sets the transmission control.
        /// </summary>
        /// <value>
        /// The transmission control.
        /// </value>
        [DataMember(Order = 0, IsRequired = true)]
        public ResponseTransmissionControl TransmissionControl { get; set; }
        
        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        /// <value>
        /// The response.
        /// </value>
        [DataMember(Order = 1, IsRequired = true)]
        public Response Response { get; set; }
    }
}
