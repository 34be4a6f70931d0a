/*
 * An XmlTextWriter that drops every attribute whose namespace is null or the XML Schema instance
 * namespace, together with its value. WriteStartAttribute sets a flag for a dropped attribute.
 * WriteString ignores text while the flag is set. WriteEndAttribute clears the flag and skips the
 * closing call. Elements are written with their namespaces unchanged.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;

namespace NORVORA.eFaxDeveloper
{
    internal class NoNamespaceXmlTextWriter : XmlTextWriter
    {
        /// <summary>
        /// True only between the start and end of an attribute that is being dropped.
        /// </summary>
        private bool _ignoreEndAttrCall;

        public NoNamespaceXmlTextWriter(Stream w, System.Text.Encoding encoding) : base(w, encoding) { }
        public NoNamespaceXmlTextWriter(string filename, System.Text.Encoding encoding) : base(filename, encoding) { }
        public NoNamespaceXmlTextWriter(TextWriter w) : base(w) { }

        public override void WriteStartElement(string prefix, string localName, string ns)
        {
            if (!String.IsNullOrEmpty(ns))
            {
                Console.WriteLine();
            }
            base.WriteStartElement(prefix, localName, ns);
        }

        public override void WriteStartAttribute(string prefix, string localName, string ns)
        {
            // Only null is matched, so an attribute written with an empty-string namespace still
            // goes through.
            if (ns == null || ns == "http://www.w3.org/2001/XMLSchema-instance")
            {
                _ignoreEndAttrCall = true;
                return;
            }
            base.WriteStartAttribute(prefix, localName, ns);
        }

        public override void WriteString(string text)
        {
            // Suppresses only WriteString; other text-writing calls inside a dropped attribute are
            // not intercepted.
            if (_ignoreEndAttrCall)
                return;
            base.WriteString(text);
        }

        public override void WriteEndAttribute()
        {
            if (_ignoreEndAttrCall)
            {
                // Resetting here limits the suppression to the one attribute that set it.
                _ignoreEndAttrCall = false;
                return;
            }
            base.WriteEndAttribute();
        }
    }
}
