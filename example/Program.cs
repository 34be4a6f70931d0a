// Example program: uses the library the way a caller does, with the settings from App.config.
using System;
using System.IO;
using System.Linq;
using NORVORA.eFaxDeveloper;
using NORVORA.eFaxDeveloper.Inbound;
using NORVORA.eFaxDeveloper.Outbound;

/// <summary>
/// Entry point of a console tool with four commands. Each handler prints the fields of one library
/// result, and Main turns any exception into a one-line message and exit code 1.
/// </summary>
static class Program
{
    const string Usage = "usage: send <fax number> <file> [<file>...] | status <DOCID> | inbound <xml file> | disposition <xml file>";

    static int Main(string[] args)
    {
        try
        {
            var command = args.Length > 0 ? args[0] : "";
            // send needs a fax number and at least one file, and the other commands need exactly
            // one argument. Anything else, including no arguments at all, throws ArgumentException
            // with Usage as its message, so the catch below prints the usage line and returns 1.
            if (command == "send" && args.Length >= 3)
                Send(args[1], args.Skip(2).ToArray());
            else if (command == "status" && args.Length == 2)
                Status(args[1]);
            else if (command == "inbound" && args.Length == 2)
                Inbound(args[1]);
            else if (command == "disposition" && args.Length == 2)
                Disposition(args[1]);
            else
                throw new ArgumentException(Usage);
            return 0;
        }
        catch (Exception ex)
        {
            var serviceError = ex as eFaxDeveloperException;
            Console.WriteLine(serviceError != null && serviceError.ErrorMessage != null
                ? ex.Message + ": " + serviceError.ErrorLevel + " " + serviceError.ErrorMessage
                : ex.Message);
            return 1;
        }
    }

    /// <summary>
    /// Each call builds a new client and rereads the program config. With no config holding the
    /// client's settings, LoadConfiguration throws eFaxDeveloperException "Invalid configuration
    /// file.", which Main prints.
    /// </summary>
    static OutboundClient ConfiguredClient()
    {
        var client = new OutboundClient();
        client.LoadConfiguration();
        return client;
    }

    static void Send(string faxNumber, string[] paths)
    {
        var request = new OutboundRequest();
        request.Recipient.RecipientFax = faxNumber;
        // The file type comes from the lowercased extension: report.PDF gives ".PDF", then "pdf",
        // then FaxFileType.pdf. An extension that no FaxFileType names, or no extension at all,
        // makes Enum.Parse throw ArgumentException before anything is sent.
        foreach (var path in paths)
            request.Files.Add(new FaxFile
            {
                FileContents = File.ReadAllBytes(path),
                FileType = (FaxFileType)Enum.Parse(typeof(FaxFileType), Path.GetExtension(path).TrimStart('.').ToLowerInvariant())
            });
        // A refused send, such as one with a wrong password, comes back as a reply with StatusCode
        // Failure rather than as an exception. The error therefore shows in the ErrorLevel and
        // ErrorMessage lines below, and the exit code stays 0.
        var response = ConfiguredClient().SendOutboundRequest(request);
        Console.WriteLine("TransmissionID: {0}", response.TransmissionID);
        Console.WriteLine("DOCID: {0}", response.DOCID);
        Console.WriteLine("StatusCode: {0}", response.StatusCode);
        Console.WriteLine("StatusDescription: {0}", response.StatusDescription);
        Console.WriteLine("ErrorLevel: {0}", response.ErrorLevel);
        Console.WriteLine("ErrorMessage: {0}", response.ErrorMessage);
    }

    static void Status(string docId)
    {
        // Only the DOCID is passed; with both ids null the library throws ArgumentException.
        // Unlike send, a status request the service rejects throws eFaxDeveloperException, which
        // Main prints.
        var status = ConfiguredClient().SendOutboundStatusRequest(null, docId);
        Console.WriteLine("TransmissionID: {0}", status.TransmissionID);
        Console.WriteLine("CustomerID: {0}", status.CustomerID);
        Console.WriteLine("Fax: {0}", status.Recipient.Fax);
        Console.WriteLine("Name: {0}", status.Recipient.Name);
        Console.WriteLine("Status: {0} ({1}, {2})", status.Recipient.Status.Message, status.Recipient.Status.Classification, status.Recipient.Status.Outcome);
    }

    static void Inbound(string path)
    {
        InboundPostRequest request;
        // The stream is closed as soon as deserialization returns; the printing below uses only
        // the parsed request.
        using (var stream = File.OpenRead(path))
            request = new InboundClient().DeserializeInboundPostRequest(stream);
        var fax = request.FaxControl;
        Console.WriteLine("Request: {0} at {1:s}", request.RequestType, request.RequestDate);
        Console.WriteLine("Account: {0}", fax.AccountID);
        Console.WriteLine("Number dialed: {0}", fax.NumberDialed);
        Console.WriteLine("Fax name: {0}", fax.FaxName);
        Console.WriteLine("Page count: {0}", fax.PageCount);
        // A null UserFields, Barcodes or Pages list is replaced by an empty one, so its loop
        // prints nothing instead of throwing.
        foreach (var field in fax.UserFields ?? new UserFields())
            Console.WriteLine("User field: {0} = {1}", field.FieldName, field.FieldValue);
        foreach (var barcode in fax.Barcodes ?? new Barcodes())
            Console.WriteLine("Barcode: {0}", barcode.Key);
        foreach (var page in fax.Pages ?? new Pages())
            Console.WriteLine("Page {0}: {1} bytes", page.PageNumber, page.PageContents.Length);
    }

    static void Disposition(string path)
    {
        // Reading a delivery report needs no settings, so a plain unconfigured client is enough.
        // An empty file gives ArgumentNullException, which Main prints.
        var report = new OutboundClient().DeserializeOutboundDisposition(File.ReadAllText(path));
        Console.WriteLine("TransmissionID: {0}", report.TransmissionID);
        Console.WriteLine("DOCID: {0}", report.DOCID);
        Console.WriteLine("Fax number: {0}", report.FaxNumber);
        Console.WriteLine("Recipient CSID: {0}", report.RecipientCSID);
        // A report without a completion date yields DateTime.MinValue, which the s format prints
        // as 0001-01-01T00:00:00.
        Console.WriteLine("Completion date: {0:s}", report.CompletionDate);
        Console.WriteLine("Fax status: {0}", report.FaxStatus);
        Console.WriteLine("Duration: {0}", report.Duration);
        Console.WriteLine("Pages sent: {0}", report.PagesSent);
        Console.WriteLine("Number of retries: {0}", report.NumberOfRetries);
    }
}
