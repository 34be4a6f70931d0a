using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// The reply to a fax request. Its public properties read through to the required Transmission
    /// part.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class OutboundResponse
    {
        /// <summary>
        /// Gets or sets the transmission.
        /// </summary>
        /// <value>
        /// The transmission.
        /// </value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DataMember(Order = 0, IsRequired = true)]
        internal ResponseTransmission Transmission { get; set; }
        
        /// <summary>
        /// Gets the transmission id.
        /// </summary>
        /// <value>
        /// The transmission id.
        /// </value>
        public string TransmissionID { get { return Transmission.TransmissionControl.TransmissionID; } }
        
        /// <summary>
        /// Gets the doc id.
        /// </summary>
        /// <value>
        /// The doc id.
        /// </value>
        public string DOCID { get { return Transmission.TransmissionControl.DOCID; } }

        /// <summary>
        /// Gets the status code.
        /// </summary>
        /// <value>
        /// The status code.
        /// </value>
        public StatusCode StatusCode
        {
            get
            {
                // Transmission and Response are both required by the contract, so a successful
                // read always has them.
                return Transmission.Response.StatusCode;
            }
        }

        /// <summary>
        /// Gets the status description.
        /// </summary>
        /// <value>
        /// The status description.
        /// </value>
        public string StatusDescription
        {
            get
            {
                return Transmission.Response.StatusDescription;
            }
        }

        /// <summary>
        /// Gets the error level.
        /// </summary>
        /// <value>
        /// The error level.
        /// </value>
        public ErrorLevel ErrorLevel
        {
            get
            {
                // A missing error level is reported as ErrorLevel.Undefined instead of null.
                return Transmission.Response.ErrorLevel.HasValue
                    ? Transmission.Response.ErrorLevel.Value
                    : ErrorLevel.Undefined;
            }
        }
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public string ErrorMessage
        {
            get
            {
                return Transmission.Response.ErrorMessage;
            }
        }
    }
}
