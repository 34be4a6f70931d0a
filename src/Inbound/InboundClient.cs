/*
 * Turns the XML the service posts for an inbound fax into an InboundPostRequest object graph with
 * DataContractSerializer. One overload reads a string and the other reads a stream. Both log a
 * debug entry on start, reject missing input up front, and on any failure log the exception and
 * rethrow it unchanged.
 */
using System;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class InboundClient
    {
        public InboundPostRequest DeserializeInboundPostRequest(string xml)
        {
            Logger.LogDebug("Start DeserializeInboundPostRequest");

            // An empty string is rejected the same way as null, both as ArgumentNullException.
            if (string.IsNullOrEmpty(xml)) throw new ArgumentNullException("xml");

            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(InboundPostRequest));
                    // DTD processing is prohibited and no resolver is set, so a document type
                    // declaration makes the read fail and no external entity is fetched.
                    return serializer.ReadObject(new XmlTextReader(sr) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }) as InboundPostRequest;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogError(ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// The caller owns the stream: it is read from its current position and is not closed here.
        /// </summary>
        public InboundPostRequest DeserializeInboundPostRequest(Stream stream)
        {
            Logger.LogDebug("Start DeserializeInboundPostRequest");

            if (stream == null) throw new ArgumentNullException("stream");

            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(InboundPostRequest));
                // The root element must match InboundPostRequest with no namespace, or ReadObject
                // throws before the cast.
                return serializer.ReadObject(stream) as InboundPostRequest;
            }
            catch (System.Exception ex)
            {
                Logger.LogError(ex);
                throw;
            }
        }
    }
}
