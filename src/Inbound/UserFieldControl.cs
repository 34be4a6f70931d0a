/*
 * Internal wrapper for the user-field block, holding the reported count beside the list; the count
 * is not checked against the list.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    internal class UserFieldControl
    {
        [DataMember(Order = 0)]
        public int UserFieldsRead { get; set; }

        [DataMember(Order = 1)]
        public UserFields UserFields { get; set; }
    }
}
