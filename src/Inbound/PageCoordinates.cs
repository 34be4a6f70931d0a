/*
 * Data contract locating a barcode on a page by a start edge and an end edge.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [DataContract(Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PageCoordinates
    {
        [DataMember(Order = 0)]
        public StartEdge StartEdge { get; internal set; }

        [DataMember(Order = 1)]
        public EndEdge EndEdge { get; internal set; }
    }
}
