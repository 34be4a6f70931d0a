/*
 * Data contract for one barcode read from a fax, pairing its decoded key with its read details and
 * location.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class Barcode
    {
        [DataMember(Order = 0)]
        public string Key { get; internal set; }

        [DataMember(Order = 1)]
        public AdditionalInfo AdditionalInfo { get; internal set; }
    }
}
