/*
 * Data contract for one disposition e-mail target. The recipient name is omitted when null, while
 * the address is always emitted and must be present when read.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Outbound
{
    [DataContract(Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DispositionEmail
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string DispositionRecipient { get; set; }

        [DataMember(IsRequired = true, Order = 1)]
        public string DispositionAddress { get; set; }
    }
}
