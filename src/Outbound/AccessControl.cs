/*
 * Data contract for the username and password that travel with a request. Both members are
 * required and not emitted at default, so serializing either one as null throws, and both elements
 * must be present when read.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class AccessControl
    {
        [DataMember(EmitDefaultValue=false, IsRequired = true, Order = 0)] 
        public string UserName { get; internal set; }

        [DataMember(EmitDefaultValue=false, IsRequired = true, Order = 1)]
        public string Password { get; internal set; }
    }
}
