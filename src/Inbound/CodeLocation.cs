/*
 * Data contract giving the page number and on-page rectangle where a barcode was found.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [DataContract(Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CodeLocation
    {
        [DataMember(Order = 0)]
        public int PageNumber { get; internal set; }

        [DataMember(Order = 1)]
        public PageCoordinates PageCoordinates { get; internal set; }
    }
}
