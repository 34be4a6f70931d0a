using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// The name and company are left out of the XML when null. The fax number is required and
    /// always written, even as an empty element.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class Recipient
    {
        /// <summary>
        /// Gets or sets the name of the recipient.
        /// </summary>
        /// <value>
        /// The name of the recipient.
        /// </value>
        [DataMember(EmitDefaultValue=false, Order = 0)]
        public string RecipientName { get; set; }
        /// <summary>
        /// Gets or sets the recipient company.
        /// </summary>
        /// <value>
        /// The recipient company.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string RecipientCompany { get; set; }
        /// <summary>
        /// Gets or sets the recipient fax.
        /// </summary>
        /// <value>
        /// The recipient fax.
        /// </value>
        [DataMember(IsRequired = true, Order = 2)]
        public string RecipientFax { get; set; }
    }
}
