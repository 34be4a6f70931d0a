// Stand-in for the fax provider's web service, which can't be reached here. It does the
// service's work for one account on loopback: it checks the credentials and the request, puts
// each sent fax's files into an outbox folder, keeps the transmissions in memory and answers
// status queries from them.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace FaxService
{
    public class FaxServer
    {
        readonly HttpListener _listener = new HttpListener();
        readonly string _accountId, _userName, _password, _outbox;
        readonly List<XElement> _transmissions = new List<XElement>();
        int _lastDocId;

        public FaxServer(string prefix, string accountId, string userName, string password, string outbox)
        {
            _listener.Prefixes.Add(prefix);
            _accountId = accountId;
            _userName = userName;
            _password = password;
            _outbox = outbox;
        }

        public void Start()
        {
            Directory.CreateDirectory(_outbox);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var reply = Encoding.UTF8.GetBytes(Handle(HttpUtility.ParseQueryString(body)));
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Answers one posted form: id (the account), xml (the request document) and respond.
        /// </summary>
        string Handle(NameValueCollection form)
        {
            XElement request;
            try { request = XElement.Parse(form["xml"] ?? ""); }
            catch (System.Xml.XmlException) { request = null; }
            string reply;
            string kind = request == null ? "unreadable" : request.Name.LocalName;
            if (kind == "OutboundRequest")
                reply = Send(form["id"], request);
            else if (kind == "OutboundStatus")
                reply = Status(form["id"], request);
            else
                reply = Error("System", "Unknown request document: " + kind);
            Console.WriteLine("{0} {1} -> {2}", DateTime.Now.ToString("s"), kind, Outcome(reply));
            return reply;
        }

        string Send(string accountId, XElement request)
        {
            var failure = CheckAccess(accountId, request);
            var transmission = request.Element("Transmission");
            var recipient = transmission == null ? null : transmission.Descendants("Recipient").FirstOrDefault();
            var files = transmission == null ? new List<XElement>() : transmission.Descendants("File")
                .Where(f => !string.IsNullOrEmpty((string)f.Element("FileContents"))).ToList();
            if (failure == null && (recipient == null || string.IsNullOrEmpty((string)recipient.Element("RecipientFax"))))
                failure = "The recipient has no RecipientFax";
            if (failure == null && files.Count == 0)
                failure = "The request has no File with FileContents";
            if (failure != null)
                return Error("User", failure);

            string docId, transmissionId = (string)transmission.Descendants("TransmissionID").FirstOrDefault();
            lock (_transmissions)
                docId = (++_lastDocId).ToString();
            for (int n = 0; n < files.Count; n++)
            {
                var name = string.Format("{0}-{1}.{2}", docId, n + 1, (string)files[n].Element("FileType"));
                File.WriteAllBytes(Path.Combine(_outbox, name), Convert.FromBase64String((string)files[n].Element("FileContents")));
            }
            lock (_transmissions)
                _transmissions.Add(new XElement("Transmission",
                    new XElement("TransmissionID", transmissionId),
                    new XElement("DOCID", docId),
                    new XElement("Name", (string)recipient.Element("RecipientName")),
                    new XElement("Company", (string)recipient.Element("RecipientCompany")),
                    new XElement("Fax", (string)recipient.Element("RecipientFax"))));

            return new XElement("OutboundResponse",
                new XElement("Transmission",
                    new XElement("TransmissionControl",
                        new XElement("TransmissionID", transmissionId),
                        new XElement("DOCID", docId)),
                    new XElement("Response",
                        new XElement("StatusCode", 1),
                        new XElement("StatusDescription", "Success: the fax is in the outbox")))).ToString();
        }

        string Status(string accountId, XElement request)
        {
            var failure = CheckAccess(accountId, request);
            if (failure != null)
                return Error("User", failure);
            var transmissionId = (string)request.Descendants("TransmissionID").FirstOrDefault();
            var docId = (string)request.Descendants("DOCID").FirstOrDefault();
            XElement kept;
            lock (_transmissions)
                kept = _transmissions.FirstOrDefault(t =>
                    (transmissionId != null && (string)t.Element("TransmissionID") == transmissionId)
                    || (docId != null && (string)t.Element("DOCID") == docId));
            if (kept == null)
                return Error("User", "No transmission with " + (transmissionId != null ? "TransmissionID " + transmissionId : "DOCID " + docId));

            // This stub reports every stored transmission as sent with Success. The real service
            // reports each fax's actual progress and outcome.
            return new XElement("OutboundStatusResponse",
                new XElement("Transmission",
                    new XElement("TransmissionControl",
                        kept.Element("TransmissionID"),
                        new XElement("CustomerID", _accountId)),
                    new XElement("Recipients",
                        new XElement("Recipient",
                            kept.Element("DOCID"), kept.Element("Name"), kept.Element("Company"), kept.Element("Fax"),
                            new XElement("Status",
                                new XElement("Message", "Your fax has been sent"),
                                new XElement("Classification", "Success"),
                                new XElement("Outcome", "Success")))))).ToString();
        }

        string CheckAccess(string accountId, XElement request)
        {
            var access = request.Element("AccessControl");
            if (accountId != _accountId)
                return "Unknown account id " + accountId;
            if (access == null || (string)access.Element("UserName") != _userName || (string)access.Element("Password") != _password)
                return "Invalid user name or password";
            return null;
        }

        static string Error(string level, string message)
        {
            return new XElement("OutboundResponse",
                new XElement("Transmission",
                    new XElement("TransmissionControl"),
                    new XElement("Response",
                        new XElement("StatusCode", 2),
                        new XElement("StatusDescription", "Failure"),
                        new XElement("ErrorLevel", level),
                        new XElement("ErrorMessage", message)))).ToString();
        }

        static string Outcome(string reply)
        {
            var document = XElement.Parse(reply);
            return (string)document.Descendants("ErrorMessage").FirstOrDefault()
                ?? "DOCID " + (string)document.Descendants("DOCID").FirstOrDefault();
        }
    }
}
