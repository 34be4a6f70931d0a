/*
 * Models one outbound fax request as a data contract: access control first, then a transmission
 * holding control settings, one recipient and the files. The constructor builds every part, so the
 * pass-through properties work at once, and SendRequest fills the credentials before serializing.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    [DataContract(Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class OutboundRequest: IHasAccessControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutboundRequest"/> class.
        /// </summary>
        public OutboundRequest()
        {
            ((IHasAccessControl)this).AccessControl = new AccessControl();
            this.Transmission = new RequestTransmission();
        }

        #region IHasAccessControl
        /// <summary>
        /// The member is implemented explicitly, so it is hidden from the class's public surface.
        /// Name is given because the explicit member's own name carries the interface prefix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DataMember(Name = "AccessControl", Order = 0, IsRequired = true)]
        AccessControl IHasAccessControl.AccessControl { get; set; }


        /// <summary>
        /// Gets or sets the transmission.
        /// </summary>
        /// <value>
        /// The transmission.
        /// </value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DataMember(Order = 1, IsRequired = true)]
        internal RequestTransmission Transmission {get;set;}

        #endregion

        /// <summary>
        /// These properties pass through to Transmission. Their setters are internal, so outside
        /// callers edit the existing objects in place.
        /// </summary>
        public RequestTransmissionControl TransmissionControl
        {
            get
            {
                return this.Transmission.TransmissionControl;
            }
            internal set
            {
                this.Transmission.TransmissionControl = value;
            }
        }

        public DispositionControl DispositionControl
        {
            get
            {
                return this.Transmission.DispositionControl;
            }
            internal set
            {
                this.Transmission.DispositionControl = value;
            }
        }

        /// <summary>
        /// Returns the first entry of Recipients, which RequestTransmission's constructor adds, so
        /// it exists on a new request.
        /// </summary>
        public Recipient Recipient
        {
            get
            {
                return this.Transmission.Recipients[0];
            }
        }

        public FaxFiles Files
        {
            get
            {
                return Transmission.Files;
            }
            internal set
            {
                Transmission.Files = value;
            }
        }

    }
}
