/*
 * Internal wrapper matching the barcode block's XML shape; FaxControl exposes only the inner
 * Barcodes list to callers.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    internal class BarcodeControl
    {
        [DataMember(Order = 0)]
        public int BarcodesRead { get; internal set; }

        [DataMember(Order = 1)]
        public Barcodes Barcodes { get; internal set; }
    }
}
