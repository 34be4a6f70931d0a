using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Element "Recipient" of a status reply. Members are read in Order sequence.
    /// </summary>
    [DataContract(Name = "Recipient", Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class StatusResponseRecipient
    {
        /// <summary>
        /// The service writes DOCID, Name, Company, Fax and Status in this sequence. Changing these
        /// Order values would leave the later members unread.
        /// </summary>
        [DataMember(Order = 0)]
        public string DOCID { get; internal set; }

        [DataMember(Order = 1)]
        public string Name { get; internal set; }

        [DataMember(Order = 2)]
        public string Company { get; internal set; }

        [DataMember(Order = 3)]
        public string Fax { get; internal set; }

        [DataMember(Order = 4)]
        public RecipientStatus Status { get; internal set; }
    }
}
