/*
 * Data contract for the start edge of a barcode's area, as two points. Each point is an X and Y
 * float, and the four values bind to elements in their Order.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [DataContract(Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class StartEdge
    {

        [DataMember(Order = 0)]
        public float XStartPointA { get; internal set; }

        [DataMember(Order = 1)]
        public float YStartPointA { get; internal set; }

        [DataMember(Order = 2)]
        public float XStartPointB { get; internal set; }

        [DataMember(Order = 3)]
        public float YStartPointB { get; internal set; }
    }
}
