/*
 * DataContractSerializer fills Message, Classification and Outcome only when they appear in that
 * order; an element out of sequence is skipped and stays null. The internal setters leave all
 * three read-only outside the library.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Element "Status" of a status reply's recipient.
    /// </summary>
    [DataContract(Name = "Status", Namespace = "")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class RecipientStatus
    {
        [DataMember(Order = 0)]
        public string Message { get; internal set; }

        [DataMember(Order = 1)]
        public string Classification { get; internal set; }

        [DataMember(Order = 2)]
        public string Outcome { get; internal set; }
    }
}
