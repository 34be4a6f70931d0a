/*
 * Data contract for one page image of an inbound fax: its page number and raw bytes.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class Page
    {
        [DataMember(Order = 0)] public int PageNumber { get; internal set; }

        [ComVisible(false)]
        [DataMember(Order = 1)] public byte[] PageContents { get; internal set; }
        /// <summary>
        /// Returns the page bytes typed as object so COM clients, which cannot see the byte[]
        /// property, can still read them.
        /// </summary>
        public object GetPageContentsCOM() { return PageContents; }
    }
}
