/*
 * Data contract for the inbound fax itself: account, dialed number, receipt time, file data and
 * optional user fields, barcodes and page images. The serializer reads its elements in the
 * declared Order; an element out of that sequence is not read into its member. Nested control
 * blocks are kept internal and surfaced through flattening properties that return null when the
 * block was absent. Binary content is hidden from COM and offered through object-returning methods
 * instead.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class FaxControl
    {
        #region Index Members
        [DataMember(Order = 0)]
        public string AccountID { get; internal set; }

        [DataMember(Order = 1)]
        public string NumberDialed { get; internal set; }

        /// <summary>
        /// Holds the raw date text exactly as posted under the element name DateReceived; the
        /// public DateReceived property parses it on every read.
        /// </summary>
        [DataMember(Name = "DateReceived", Order = 2)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal string DateReceivedInternal { get; set; }
        /// <summary>
        /// Parsed with the invariant culture, as the service posts one fixed format whatever the
        /// host's culture; throws on null or unparseable text.
        /// </summary>
        public DateTime DateReceived { get { return DateTime.Parse(DateReceivedInternal, System.Globalization.CultureInfo.InvariantCulture); } }

        [DataMember(Order = 3)]
        public string FaxName { get; internal set; }

        [DataMember(Order = 4)]
        public FaxFileType FileType { get; internal set; }

        [DataMember(Order = 5)]
        public int PageCount { get; internal set; }

        [DataMember(Order = 6)]
        public string CSID { get; internal set; }

        [DataMember(Order = 7)]
        public string ANI { get; internal set; }

        [DataMember(Order = 8)]
        public int Status { get; internal set; }

        [DataMember(Order = 9)]
        public int MCFID { get; internal set; }

        [DataMember(Order = 10)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal UserFieldControl UserFieldControl { get; set; }
        /// <summary>
        /// Null when the post carried no user-field block, so callers must check before
        /// enumerating.
        /// </summary>
        public UserFields UserFields { get { return UserFieldControl == null ? null : UserFieldControl.UserFields; } }

        [DataMember(Order = 11)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal BarcodeControl BarcodeControl { get; set; }
        /// <summary>
        /// Same null rule as UserFields: a post with no barcode block yields null, not an empty
        /// list.
        /// </summary>
        public Barcodes Barcodes { get { return BarcodeControl == null ? null : BarcodeControl.Barcodes; } }

        /// <summary>
        /// Byte arrays cannot be exposed through this COM interface as typed arrays, so the
        /// property is hidden from COM.
        /// </summary>
        [ComVisible(false)]
        [DataMember(Order = 12)] public byte[] FileContents { get; internal set; }
        /// <summary>
        /// Returns the same array typed as object so COM clients can receive the file bytes as a
        /// variant.
        /// </summary>
        public object GetFileContentsCOM() { return FileContents; }

        [DataMember(Order = 13)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal PageContentControl PageContentControl { get; set; }
        /// <summary>
        /// Null when the post had no page-content block.
        /// </summary>
        public Pages Pages { get { return PageContentControl == null ? null : PageContentControl.Pages; } }
        #endregion
    }
}
