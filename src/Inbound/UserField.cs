/*
 * Data contract for one name/value user field sent with a fax; unlike the other inbound types, its
 * setters are public.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [DataContract(Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class UserField
    {
        [DataMember(Order = 0)]
        public string FieldName { get; set; }

        [DataMember(Order = 1)]
        public string FieldValue { get; set; }
    }
}
