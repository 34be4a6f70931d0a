/*
 * Data contract for the detail reported with a read barcode: read order, read direction, symbology
 * and page location. Members bind to namespace-less elements in their Order, and callers outside
 * the assembly can only read them.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class AdditionalInfo
    {
        [DataMember(Order = 0)]
        public int ReadSequence { get; internal set; }

        [DataMember(Order = 1)]
        public ReadDirection ReadDirection { get; internal set; }

        [DataMember(Order = 2)]
        public string Symbology { get; internal set; }

        [DataMember(Order = 3)]
        public CodeLocation CodeLocation { get; internal set; }
    }
}
