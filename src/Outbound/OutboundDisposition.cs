using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Read-only typed view over a parsed delivery report. Attribute strings are converted each
    /// time a property is read.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class OutboundDisposition
    {
        /// <summary>
        /// Hidden from the debugger's variable views, which keeps the raw credentials out of watch
        /// windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        OutboundDispositionInternal _outboundDisposition;

        /// <summary>
        /// Initializes a new instance of the <see cref="OutboundDisposition"/> class.
        /// </summary>
        /// <param name="outboundDisposition">The outbound disposition.</param>
        internal OutboundDisposition(OutboundDispositionInternal outboundDisposition)
        {
            _outboundDisposition = outboundDisposition;
        }

        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName
        {
            get
            {
                return _outboundDisposition.UserName;
            }
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password
        {
            get
            {
                return _outboundDisposition.Password;
            }
        }

        /// <summary>
        /// Gets the transmission id.
        /// </summary>
        /// <value>
        /// The transmission id.
        /// </value>
        public string TransmissionID
        {
            get
            {
                return _outboundDisposition.TransmissionID;
            }
        }

        /// <summary>
        /// Gets the doc id.
        /// </summary>
        /// <value>
        /// The doc id.
        /// </value>
        public string DOCID
        {
            get
            {
                return _outboundDisposition.DOCID;
            }
        }

        /// <summary>
        /// Gets the fax number.
        /// </summary>
        /// <value>
        /// The fax number.
        /// </value>
        public string FaxNumber
        {
            get
            {
                return _outboundDisposition.FaxNumber;
            }
        }

        /// <summary>
        /// Gets the recipient CSID.
        /// </summary>
        /// <value>
        /// The recipient CSID.
        /// </value>
        public string RecipientCSID
        {
            get
            {
                return _outboundDisposition.RecipientCSID;
            }
        }

        /// <summary>
        /// Gets the completion date.
        /// </summary>
        /// <value>
        /// The completion date.
        /// </value>
        public DateTime CompletionDate
        {
            get
            {
                // A missing or empty value gives DateTime.MinValue. Parsing uses the invariant
                // culture, as the service posts one fixed format, and text that cannot be parsed
                // throws FormatException.
                if (!string.IsNullOrEmpty(_outboundDisposition.CompletionDate))
                    return DateTime.Parse(_outboundDisposition.CompletionDate, CultureInfo.InvariantCulture);
                else
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets the fax status.
        /// </summary>
        /// <value>
        /// The fax status.
        /// </value>
        public int FaxStatus
        {
            get
            {
                // A missing or empty value gives 0, which cannot be told apart from a reported 0.
                // Text that is not a number throws FormatException.
                if (!string.IsNullOrEmpty(_outboundDisposition.FaxStatus))
                    return int.Parse(_outboundDisposition.FaxStatus);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets the duration.
        /// </summary>
        /// <value>
        /// The duration.
        /// </value>
        public float Duration
        {
            get
            {
                // Parsing uses the invariant culture's decimal point, as the service posts it. A
                // missing or empty value gives 0.
                if (!string.IsNullOrEmpty(_outboundDisposition.Duration))
                    return float.Parse(_outboundDisposition.Duration, CultureInfo.InvariantCulture);
                else
                    return 0.0F;
            }
        }

        /// <summary>
        /// Gets the pages sent.
        /// </summary>
        /// <value>
        /// The pages sent.
        /// </value>
        public int PagesSent
        {
            get
            {
                // A missing or empty value gives 0. Text that is not a number throws
                // FormatException.
                if (!string.IsNullOrEmpty(_outboundDisposition.PagesSent))
                    return int.Parse(_outboundDisposition.PagesSent);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets the number of retries.
        /// </summary>
        /// <value>
        /// The number of retries.
        /// </value>
        public int NumberOfRetries
        {
            get
            {
                // A missing or empty value gives 0. Text that is not a number throws
                // FormatException.
                if (!string.IsNullOrEmpty(_outboundDisposition.NumberOfRetries))
                    return int.Parse(_outboundDisposition.NumberOfRetries);
                else
                    return 0;
            }
        }
    }

    /// <summary>
    /// The root element must be named OutboundDisposition. Every value is read as a string
    /// attribute, so type conversion happens later, in the wrapper.
    /// </summary>
    [XmlRoot("OutboundDisposition")]
    public class OutboundDispositionInternal
    {
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        [XmlAttribute("UserName")]
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        [XmlAttribute("Password")]
        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the transmission id.
        /// </summary>
        /// <value>
        /// The transmission id.
        /// </value>
        [XmlAttribute("TransmissionID")]
        public string TransmissionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the doc id.
        /// </summary>
        /// <value>
        /// The doc id.
        /// </value>
        [XmlAttribute("DOCID")]
        public string DOCID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the fax number.
        /// </summary>
        /// <value>
        /// The fax number.
        /// </value>
        [XmlAttribute("FaxNumber")]
        public string FaxNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the completion date.
        /// </summary>
        /// <value>
        /// The completion date.
        /// </value>
        [XmlAttribute("CompletionDate")]
        public string CompletionDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the fax status.
        /// </summary>
        /// <value>
        /// The fax status.
        /// </value>
        [XmlAttribute("FaxStatus")]
        public string FaxStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the recipient CSID.
        /// </summary>
        /// <value>
        /// The recipient CSID.
        /// </value>
        [XmlAttribute("RecipientCSID")]
        public string RecipientCSID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>
        /// The duration.
        /// </value>
        [XmlAttribute("Duration")]
        public string Duration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the pages sent.
        /// </summary>
        /// <value>
        /// The pages sent.
        /// </value>
        [XmlAttribute("PagesSent")]
        public string PagesSent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the number of retries.
        /// </summary>
        /// <value>
        /// The number of retries.
        /// </value>
        [XmlAttribute("NumberOfRetries")]
        public string NumberOfRetries
        {
            get;
            set;
        }
    }
}
