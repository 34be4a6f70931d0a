using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    /// <summary>
    /// Root of an inbound notification; member order must match the posted XML.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract(Namespace = "")]
    public class InboundPostRequest
    {
        #region Index Members
        /// <summary>
        /// Reuses the outbound access control type for the credentials in the post.
        /// </summary>
        [DataMember(Order = 0)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Outbound.AccessControl AccessControl { get; set; }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [DataMember(Order = 1)]
        internal RequestControl RequestControl { get; set; }

        [DataMember(Order = 2)]
        public FaxControl FaxControl { get; internal set; }
        #endregion

        #region UI
        /// <summary>
        /// Throws NullReferenceException when the post carried no access control block.
        /// </summary>
        public string UserName { get { return this.AccessControl.UserName; } }
        public string Password { get { return this.AccessControl.Password; } }

        /// <summary>
        /// Parsed on each read with the invariant culture, as the service posts one fixed format;
        /// throws when the request control or its date is missing.
        /// </summary>
        public DateTime RequestDate { get { return DateTime.Parse(this.RequestControl.RequestDateInternal, System.Globalization.CultureInfo.InvariantCulture); } }
        public RequestType RequestType { get { return this.RequestControl.RequestType; } }
        #endregion
    }
}
