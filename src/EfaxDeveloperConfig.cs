/*
 * Stores the service credentials and endpoint as a .NET configuration section with the attributes
 * userName, password, accountId and url. Each public setting reads and writes the base class's
 * property bag under one of the name constants. The constant, the ConfigurationProperty attribute
 * and the accessor must therefore name the same key. The constructor seeds the HTTPS endpoint. The
 * redeclared base members return the base values unchanged and only hide themselves from property
 * grids.
 */
using System.Configuration;
using System.ComponentModel;

namespace NORVORA.eFaxDeveloper
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [Description("efax developer settings")]
    [System.Xml.Serialization.XmlRoot("efaxDeveloperSettings")]
    public class EfaxDeveloperConfig : System.Configuration.ConfigurationSection
    {
        /// <summary>
        /// Matches the XmlRoot name on the class, so it is the element name a configuration file
        /// uses for this section.
        /// </summary>
        internal const string EFAXDEVELOPER_SETTINGS = "efaxDeveloperSettings";
        internal const string DESCRIPTION = "efax developer settings";
        /// <summary>
        /// These four keys are shared by the ConfigurationProperty attributes and the indexer calls
        /// below; renaming one in only one place splits the two apart.
        /// </summary>
        internal const string USERNAME = "userName";
        internal const string PASSWORD = "password";
        internal const string ACCOUNTID = "accountId";
        internal const string SERVICE_URL = "url";

        /// <summary>
        /// The plain-HTTP and HTTPS forms of the same endpoint; only the HTTPS one is applied by
        /// default.
        /// </summary>
        public const string DEFAULT_URL = "http://secure.efaxdeveloper.com/EFax_WebFax.serv";
        public const string DEFAULT_URL_SSL = "https://secure.efaxdeveloper.com/EFax_WebFax.serv";

        public EfaxDeveloperConfig() {
            // Gives an instance built in code a usable endpoint before any other setting is
            // assigned; a url attribute read from configuration replaces it.
            ServiceUrl = DEFAULT_URL_SSL;
        }

        #region Config members

        /// <summary>
        /// Each redeclared member below only passes through to the base value, and its
        /// Browsable(false) keeps it out of designers that list this section's settings.
        /// </summary>
        [Browsable(false)]
        public new bool LockItem
        {
            get { return base.LockItem; }
            set { base.LockItem = value; }
        }

        [Browsable(false)]
        public new System.Configuration.ElementInformation ElementInformation
        {
            get { return base.ElementInformation; }
        }

        [Browsable(false)]
        public new ConfigurationLockCollection LockAllAttributesExcept
        {
            get { return base.LockAllAttributesExcept; }
        }

        [Browsable(false)]
        public new ConfigurationLockCollection LockAllElementsExcept
        {
            get { return base.LockAllElementsExcept; }
        }

        [Browsable(false)]
        public new ConfigurationLockCollection LockAttributes
        {
            get { return base.LockAttributes; }
        }

        [Browsable(false)]
        public new ConfigurationLockCollection LockElements
        {
            get { return base.LockElements; }
        }

        [Browsable(false)]
        public new System.Configuration.SectionInformation SectionInformation
        {
            get { return base.SectionInformation; }
        }

        #endregion

        /// <summary>
        /// Identifies user on the service
        /// </summary>
        [Browsable(true)]
        [ConfigurationProperty(USERNAME, IsRequired = true)]
        public string UserName
        {
            // Reads the untyped base value under the userName key and casts it to string.
            get { return (string)base[USERNAME]; }
            set { base[USERNAME] = value; }
        }

        /// <summary>
        /// Used with the user to gain access to the service
        /// </summary>
        [Browsable(true)]
        [ConfigurationProperty(PASSWORD, IsRequired = true)]
        public string Password
        {
            get { return (string)base[PASSWORD]; }
            set { base[PASSWORD] = value; }
        }

        /// <summary>
        /// The account that the user will be using to send the fax
        /// </summary>
        [Browsable(true)]
        [ConfigurationProperty(ACCOUNTID, IsRequired = true)]
        public string AccountId
        {
            get { return (string)base[ACCOUNTID]; }
            set { base[ACCOUNTID] = value; }
        }

        /// <summary>
        /// Has no summary like its siblings; this is the address requests go to, and it starts as
        /// the HTTPS default from the constructor.
        /// </summary>
        [Browsable(true)]
        [ConfigurationProperty(SERVICE_URL, IsRequired = true)]
        public string ServiceUrl
        {
            get { return (string)base[SERVICE_URL]; }
            set { base[SERVICE_URL] = value; }
        }
    }
}
