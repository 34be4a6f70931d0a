/*
 * Builds the status query body under the root OutboundStatus: credentials first, then a
 * transmission whose control holds the ids that SendOutboundStatusRequest sets.
 */
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    [DataContract(Name = "OutboundStatus", Namespace = "")]
    class OutboundStatusRequest: IHasAccessControl
    {
        public OutboundStatusRequest()
        {
            AccessControl = new AccessControl();
            this.Transmission = new StatusRequestTransmission();
        }

        [DataMember(Order = 0, IsRequired = true)]
        public AccessControl AccessControl { get; set; }

        [DataMember(Order = 1, IsRequired = true)]
        internal StatusRequestTransmission Transmission { get; set; }
    }
}
