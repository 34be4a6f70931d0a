/*
 * Internal wrapper matching the page-content block's XML; FaxControl exposes only its Pages list.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    internal class PageContentControl
    {
        [DataMember(Order = 0)]
        public Pages Pages { get; set; }
    }
}
