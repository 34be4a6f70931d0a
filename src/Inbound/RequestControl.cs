/*
 * Internal data contract for the request header, holding the raw request date text and the request
 * type.
 */
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [DataContract(Namespace = "")]
    internal class RequestControl
    {
        /// <summary>
        /// Kept as text under the element name RequestDate; InboundPostRequest parses it on every
        /// read.
        /// </summary>
        [DataMember(Name = "RequestDate", Order = 0)]
        public string RequestDateInternal { get; set; }

        [DataMember(Order = 1)]
        public RequestType RequestType { get; set; }
    }
}
