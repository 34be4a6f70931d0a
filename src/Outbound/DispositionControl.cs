/*
 * Data contract telling the service how to report a fax's outcome: an optional callback URL, a
 * required level, an optional method and an e-mail list. Optional members are marked not to be
 * emitted at their default, so null values produce no element.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class DispositionControl
    {
        public DispositionControl()
        {
            // Gives objects built in code an empty list to add to; the data contract serializer
            // does not run constructors, so a deserialized instance gets only what the XML
            // supplies.
            this.DispositionEmails = new DispositionEmails();
        }
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string DispositionURL { get; set; }

        /// <summary>
        /// Required and always emitted; if it is never set, the enum's default value is sent.
        /// </summary>
        [DataMember(IsRequired = true, Order = 1)]
        public DispositionLevel DispositionLevel { get; set; }

        [DataMember(Name="DispositionMethod",EmitDefaultValue = false, Order = 2)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DispositionMethod? DispositionMethodInternal { get; set; }
        public DispositionMethod DispositionMethod { 
            // An unset or absent value reads back as Undefined.
            get{ return DispositionMethodInternal.GetValueOrDefault(DispositionMethod.Undefined); } 
            // Assigning Undefined stores null, which omits the element; any other value is stored
            // and written.
            set{ DispositionMethodInternal = value == DispositionMethod.Undefined ? default(DispositionMethod?) : value;} 
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public DispositionEmails DispositionEmails { get; internal set; }
    }
}
