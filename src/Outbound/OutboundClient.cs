/*
 * Sends fax requests and status queries to the service and parses the disposition XML it posts
 * back. All settings live in one EfaxDeveloperConfig, which the properties edit and which the load
 * and save methods swap for a section of the web or executable configuration file. Each send
 * checks the settings, serializes the request to XML, URL-encodes it into a form POST with the
 * account id, and reads the reply with DataContractSerializer. An unexpected reply becomes
 * eFaxDeveloperException. Disposition XML goes through XmlSerializer instead and is wrapped in
 * OutboundDisposition.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// AutoDual exposes the public members to COM as a dual interface, as well as to .NET callers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class OutboundClient
    {
        /// <summary>
        /// Holds the four settings. The Load methods and AttachSettings replace this object, so
        /// values set through the properties before a Load are lost. After a load it is the very
        /// section object of the configuration it was read from.
        /// </summary>
        EfaxDeveloperConfig _config = new EfaxDeveloperConfig();

        #region PublicProperties
        
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName
        {
            // Each property reads and writes _config directly, so it follows whichever object
            // _config holds at that moment.
            get
            {
                return _config.UserName;
            }
            set
            {
                _config.UserName = value;
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password
        {
            get
            {
                return _config.Password;
            }
            set
            {
                _config.Password = value;
            }
        }

        /// <summary>
        /// Gets or sets the account id.
        /// </summary>
        /// <value>
        /// The account id.
        /// </value>
        public string AccountId
        {
            get
            {
                return _config.AccountId;
            }
            set
            {
                _config.AccountId = value;
            }
        }

        /// <summary>
        /// Gets or sets the service URL.
        /// </summary>
        /// <value>
        /// The service URL.
        /// </value>
        public string ServiceUrl
        {
            get
            {
                return _config.ServiceUrl;
            }
            set
            {
                _config.ServiceUrl = value;
            }
        }

        #endregion

        #region LoadSaveConfigFile

        /// <summary>
        /// Loads the web configuration.
        /// </summary>
        /// <exception cref="eFaxDeveloperException">Invalid configuration file.</exception>
        public void LoadWebConfiguration()
        {
            System.Configuration.Configuration configWeb;
            // "~" opens the configuration of the web application's root.
            configWeb = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            // A missing efaxDeveloperSettings section throws and leaves the current _config
            // unchanged.
            if (configWeb.Sections["efaxDeveloperSettings"] != null)
                _config = configWeb.Sections["efaxDeveloperSettings"] as EfaxDeveloperConfig;
            else
            {
                throw new eFaxDeveloperException("Invalid configuration file.");
            }
        }
        /// <summary>
        /// Saves the web configuration.
        /// </summary>
        /// <param name="protect">if set to <c>true</c> [protect].</param>
        public void SaveWebConfiguration(bool protect)
        {
            System.Configuration.Configuration configWeb;
            configWeb = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            // AttachSettings must run first so that ProtectSection acts on the section this
            // configuration will save, not on a section from another file.
            AttachSettings(configWeb);
            if (protect)
            {
                // DataProtectionConfigurationProvider encrypts the section with Windows DPAPI, and
                // the configuration system decrypts it on later reads.
                _config.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
            }
            configWeb.Save();
        }

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        /// <exception cref="eFaxDeveloperException">Invalid configuration file.</exception>
        public void LoadConfiguration()
        {
            // ConfigurationUserLevel.None opens the config file of the running executable, not a
            // per-user file.
            var currentConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (currentConfig.Sections["efaxDeveloperSettings"] != null)
                _config = currentConfig.Sections["efaxDeveloperSettings"] as EfaxDeveloperConfig;
            else
            {
                throw new eFaxDeveloperException("Invalid configuration file.");
            }
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        /// <param name="protect">if set to <c>true</c> [protect].</param>
        public void SaveConfiguration(bool protect)
        {
            // Same order as SaveWebConfiguration, against the executable's own config file.
            var currentConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AttachSettings(currentConfig);
            if (protect)
            {
                _config.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
            }
            currentConfig.Save();
        }

        /// <summary>
        /// Copies the settings into the configuration's section, which is added where it has none,
        /// and makes that section the current one. A section belongs to one configuration only.
        /// </summary>
        void AttachSettings(System.Configuration.Configuration config)
        {
            // Reusing an existing section keeps a single efaxDeveloperSettings section in the
            // file, with only the four settings overwritten.
            var section = config.Sections["efaxDeveloperSettings"] as EfaxDeveloperConfig;
            if (section == null)
                config.Sections.Add("efaxDeveloperSettings", section = new EfaxDeveloperConfig());
            section.UserName = _config.UserName;
            section.Password = _config.Password;
            section.AccountId = _config.AccountId;
            section.ServiceUrl = _config.ServiceUrl;
            // _config now points at the section inside config, which is what ProtectSection and
            // Save then act on.
            _config = section;
        }

        /// <summary>
        /// Checks the configuration.
        /// </summary>
        /// <exception cref="eFaxDeveloperException">Required field tags</exception>
        void CheckConfiguration()
        {
            // Called by SendRequest before anything is built. ServiceUrl is not checked here, and
            // the order of the checks decides which missing field is reported first.
            if (string.IsNullOrEmpty(_config.UserName))
            {
                throw new eFaxDeveloperException("UserName is Null or empty");
            }
            if (string.IsNullOrEmpty(_config.Password))
            {
                throw new eFaxDeveloperException("Password is Null or empty");
            }
            if (string.IsNullOrEmpty(_config.AccountId))
            {
                throw new eFaxDeveloperException("AccountId is Null or empty");
            }
        }
        #endregion

        #region DeserializeOutboundDisposition
        /// <summary>
        /// Deserializes the outbound disposition.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <exception cref="System.ArgumentNullException">stream</exception>
        public OutboundDisposition DeserializeOutboundDisposition(Stream stream)
        {
            Logger.LogDebug("Start DeserializeOutboundDisposition");
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            try
            {
                // The serializer expects an OutboundDisposition root element with the fields as
                // attributes. Any other root makes Deserialize throw InvalidOperationException.
                var s = new XmlSerializer(typeof(OutboundDispositionInternal));
                var outboundDisposition = s.Deserialize(stream) as OutboundDispositionInternal;
                return new OutboundDisposition(outboundDisposition);
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown with their original stack.
                Logger.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Deserializes the outbound disposition.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <exception cref="System.ArgumentNullException">xml</exception>
        public OutboundDisposition DeserializeOutboundDisposition(string xml)
        {
            Logger.LogDebug("Start DeserializeOutboundDisposition");
            // An empty string is rejected like null, with ArgumentNullException rather than
            // ArgumentException.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentNullException("xml");
            }
            try
            {
                using (var reader = new StringReader(xml))
                {
                    var s = new XmlSerializer(typeof(OutboundDispositionInternal));
                    var outboundDisposition = s.Deserialize(reader) as OutboundDispositionInternal;
                    return new OutboundDisposition(outboundDisposition);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                throw;
            }
        }
        #endregion

        #region SendRequest
        /// <summary>
        /// Sends the request.
        /// </summary>
        /// <param name="requestData">The request data.</param>
        U SendRequest<U, T>(T requestData)
            where U : class
            where T : IHasAccessControl
        {
            // The static ServicePointManager sets this for the whole process, so it affects every
            // later HttpWebRequest, not only this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Validation runs before the credentials are copied in, so no request is built with an
            // empty user name, password or account id.
            CheckConfiguration();
            // Credentials always come from the settings and overwrite anything the caller put into
            // the request's AccessControl.
            requestData.AccessControl.UserName = _config.UserName;
            requestData.AccessControl.Password = _config.Password;

            var ser = new DataContractSerializer(typeof(T));

            var xml = new StringBuilder();
            var writer = new StringWriter(xml);

            // The writer has namespace support turned off and writes indented output; indentation
            // adds only whitespace to the posted XML.
            var xmlWriter = new NoNamespaceXmlTextWriter(writer)
            {
                Namespaces = false,
                Formatting = System.Xml.Formatting.Indented
            };
            // The root element takes the contract name of T, followed by T's data members in their
            // Order. For example, OutboundStatusRequest is written as OutboundStatus.
            ser.WriteObject(xmlWriter, requestData);

            if (Logger.ShouldTrace(TraceEventType.Verbose))
            {
                Logger.LogDebug("XML Request data:");
                // Masking relies on CheckConfiguration. Replace throws on an empty search string,
                // and the password is known to be non-empty here.
                Logger.LogDebug(xml.ToString().Replace(_config.Password, "********"));
            }

            // The whole XML becomes one form field, so ampersands, equals signs and angle brackets
            // are percent-encoded and cannot break the field boundaries.
            var encodedXml = System.Web.HttpUtility.UrlEncode(xml.ToString());
            xml = new StringBuilder();
            // The body is id= the account id as is, then &xml= the encoded XML, then &respond= the
            // text of ResponseType.XML.
            xml.Append("id=");
            xml.Append(_config.AccountId);
            xml.Append("&xml=");
            xml.Append(encodedXml);
            xml.Append("&respond=");
            xml.AppendFormat("{0}", ResponseType.XML);
            if (Logger.ShouldTrace(TraceEventType.Verbose))
            {
                Logger.LogDebug("POST Request data:");
                // The body holds the password in URL-encoded form, so that form is what gets
                // masked.
                Logger.LogDebug(xml.ToString().Replace(System.Web.HttpUtility.UrlEncode(_config.Password), "********"));
            }

            // A null or malformed ServiceUrl makes Create throw. A non-HTTP scheme makes the cast
            // throw InvalidCastException.
            var webRequest = (HttpWebRequest)WebRequest.Create(_config.ServiceUrl);

            Logger.LogInfo("Sending requests using: {0}", _config.ServiceUrl);
            
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Method = "POST";
            // The using block closes the request stream before GetResponse is called.
            using (var streamWriter = new StreamWriter(webRequest.GetRequestStream()))
            {
                streamWriter.Write(xml.ToString());
            }

            // An HTTP error status makes GetResponse throw WebException, so the parsing below only
            // sees successful replies.
            var response = (HttpWebResponse)webRequest.GetResponse();
            using (var responseStream = response.GetResponseStream())
            {
                // The reply is read into a string first because it may have to be parsed twice.
                string webResponse = null;
                using (var reader = new StreamReader(responseStream))
                {
                    webResponse = reader.ReadToEnd();
                }

                if (Logger.ShouldTrace(TraceEventType.Verbose))
                {
                    Logger.LogDebug("Response data:");
                    Logger.LogDebug(webResponse);
                }

                try
                {
                    var serRet = new DataContractSerializer(typeof(U));
                    // With XmlResolver null, the reader does not fetch external DTDs or entities
                    // named in the reply. A root element that does not match U's contract name
                    // throws and lands in the catch.
                    return serRet.ReadObject(new XmlTextReader(new StringReader(webResponse)) { XmlResolver = null }) as U;
                }
                catch (Exception ex)
                {
                    // if trying to deserialize U fails, try to deserialize it as an OutboundResponse
                    if (typeof(U) == typeof(OutboundResponse))
                    {
                        // When U is OutboundResponse, the first deserialization error is passed on
                        // unchanged.
                        throw;
                    }
                    // XmlTextReader is forward-only, so a new reader parses the same text again
                    // from the start.
                    var serRet = new DataContractSerializer(typeof(OutboundResponse));
                    var webDocResponse = serRet.ReadObject(new XmlTextReader(new StringReader(webResponse)) { XmlResolver = null }) as OutboundResponse;
                    // When the reply is an OutboundResponse instead of U, its ErrorLevel and
                    // ErrorMessage are copied onto the exception.
                    if (webDocResponse != null)
                    { 
                        var efd = new eFaxDeveloperException("Unexpected response");
                        efd.ErrorLevel = webDocResponse.ErrorLevel;
                        efd.ErrorMessage = webDocResponse.ErrorMessage;
                        throw efd;
                    }
                    // Reached when the second read gives null; the first deserialization error
                    // becomes the inner exception.
                    throw new eFaxDeveloperException("Unexpected response", ex);
                }
            }
        }
        /// <summary>
        /// Sends the outbound request.
        /// </summary>
        /// <param name="outboundRequest">The outbound request.</param>
        /// <exception cref="System.ArgumentNullException">outboundRequest</exception>
        public OutboundResponse SendOutboundRequest(OutboundRequest outboundRequest)
        {
            Logger.LogDebug("Start SendOutboundRequest");
            if (outboundRequest == null)
            {
                throw new ArgumentNullException("outboundRequest");
            }

            try
            {
                // With U as OutboundResponse, an unreadable reply rethrows the first
                // deserialization error instead of the wrapped "Unexpected response".
                return SendRequest<OutboundResponse, OutboundRequest>(outboundRequest);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the outbound status request.
        /// </summary>
        /// <param name="transmissionId">The transmission id.</param>
        /// <param name="docId">The doc id.</param>
        /// <exception cref="System.ArgumentException">transmissionId and docId are not set</exception>
        public OutboundStatusResponse SendOutboundStatusRequest(string transmissionId, string docId)
        {
            Logger.LogDebug("Start SendOutboundStatusRequest");
            // Either id is enough, and the call fails only when both are null or empty. For
            // example, with transmissionId "T1" and docId null, DOCID stays null and, because
            // EmitDefaultValue is false, its element is left out of the XML.
            if (string.IsNullOrEmpty(transmissionId) && string.IsNullOrEmpty(docId))
            {
                throw new ArgumentException("transmissionId and docId are not set");
            }

            try
            {
                var req = new OutboundStatusRequest();
                req.Transmission.TransmissionControl.TransmissionID = transmissionId;
                req.Transmission.TransmissionControl.DOCID = docId;
                // U is OutboundStatusResponse, so a reply that is an OutboundResponse surfaces as
                // eFaxDeveloperException carrying the service's error fields.
                return this.SendRequest<OutboundStatusResponse, OutboundStatusRequest>(req);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                throw;
            }
        }
        #endregion
    }
}
