using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using FaxService;
using NORVORA.eFaxDeveloper;
using NORVORA.eFaxDeveloper.Outbound;
using Xunit;

/// <summary>
/// Runs the fax service stand-in on a free loopback port for the tests that reach the service.
/// </summary>
public class FaxServiceFixture : IDisposable
{
    public readonly string Url, Outbox;
    readonly FaxServer _server;

    public FaxServiceFixture()
    {
        // Port 0 lets the OS choose a free loopback port; its number is read and the probe
        // released so HttpListener can bind it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        // A unique temp folder per fixture (the Guid "N" form is 32 hex digits) keeps runs apart;
        // Dispose deletes it with its contents.
        Outbox = Path.Combine(Path.GetTempPath(), "outbox-" + Guid.NewGuid().ToString("N"));
        _server = new FaxServer(Url, "1234567890", "user", "secret", Outbox);
        _server.Start();
    }

    public OutboundClient Client(string password = "secret")
    {
        return new OutboundClient { UserName = "user", Password = password, AccountId = "1234567890", ServiceUrl = Url };
    }

    public void Dispose()
    {
        // Closing the listener makes the server's GetContext throw, which ends its background
        // loop.
        _server.Stop();
        Directory.Delete(Outbox, true);
    }
}

public class OutboundServiceTests : IClassFixture<FaxServiceFixture>
{
    readonly FaxServiceFixture _service;

    public OutboundServiceTests(FaxServiceFixture service)
    {
        _service = service;
    }

    static OutboundRequest Request(string transmissionId)
    {
        var request = new OutboundRequest();
        request.TransmissionControl.TransmissionID = transmissionId;
        request.Recipient.RecipientName = "Jane Doe";
        request.Recipient.RecipientCompany = "ACME";
        request.Recipient.RecipientFax = "5551234567";
        request.DispositionControl.DispositionLevel = DispositionLevel.BOTH;
        request.DispositionControl.DispositionMethod = DispositionMethod.EMAIL;
        request.DispositionControl.DispositionEmails.Add(new DispositionEmail { DispositionRecipient = "Jane", DispositionAddress = "jane@example.com" });
        request.Files.Add(new FaxFile { FileType = FaxFileType.txt, FileContents = Encoding.ASCII.GetBytes("page one") });
        request.Files.Add(new FaxFile { FileType = FaxFileType.pdf, FileContents = Encoding.ASCII.GetBytes("%PDF-1.4") });
        return request;
    }

    [Fact]
    public void SendsAFaxAndAsksItsStatusByDocIdAndByTransmissionId()
    {
        var client = _service.Client();
        var response = client.SendOutboundRequest(Request("send-1"));

        Assert.Equal(StatusCode.Success, response.StatusCode);
        Assert.Equal("send-1", response.TransmissionID);
        Assert.False(string.IsNullOrEmpty(response.DOCID));
        Assert.Equal(ErrorLevel.Undefined, response.ErrorLevel);
        Assert.Equal("page one", File.ReadAllText(Path.Combine(_service.Outbox, response.DOCID + "-1.txt")));
        Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(_service.Outbox, response.DOCID + "-2.pdf")));

        foreach (var status in new[] { client.SendOutboundStatusRequest(null, response.DOCID), client.SendOutboundStatusRequest("send-1", null) })
        {
            Assert.Equal("send-1", status.TransmissionID);
            Assert.Equal("1234567890", status.CustomerID);
            Assert.Equal(response.DOCID, status.Recipient.DOCID);
            Assert.Equal("5551234567", status.Recipient.Fax);
            Assert.Equal("Jane Doe", status.Recipient.Name);
            Assert.Equal("ACME", status.Recipient.Company);
            Assert.Equal("Success", status.Recipient.Status.Outcome);
        }
    }

    [Fact]
    public void AWrongPasswordGivesAFailureReplyWithoutAThrow()
    {
        var response = _service.Client("wrong").SendOutboundRequest(Request("send-2"));

        Assert.Equal(StatusCode.Failure, response.StatusCode);
        Assert.Equal(ErrorLevel.User, response.ErrorLevel);
        Assert.Contains("password", response.ErrorMessage);
    }

    [Fact]
    public void TheStatusOfAnUnknownDocIdThrowsWithTheServiceError()
    {
        var error = Assert.Throws<eFaxDeveloperException>(() => _service.Client().SendOutboundStatusRequest(null, "999999"));

        Assert.Equal(ErrorLevel.User, error.ErrorLevel);
        Assert.Contains("999999", error.ErrorMessage);
    }

    [Fact]
    public void AStatusReplyWithoutTransmissionGivesNulls()
    {
        // Deserialized directly, with no server involved: an empty root leaves every field null
        // rather than throwing.
        var reply = (OutboundStatusResponse)new DataContractSerializer(typeof(OutboundStatusResponse))
            .ReadObject(XmlReader.Create(new StringReader("<OutboundStatusResponse />")));

        Assert.Null(reply.TransmissionID);
        Assert.Null(reply.CustomerID);
        Assert.Null(reply.Recipient);
    }

    [Fact]
    public void MissingSettingsAndIdsFailBeforeAnyTraffic()
    {
        // UserName is unset and nothing listens on port 1, so getting the settings message proves
        // the check happens before any connection is tried.
        var client = new OutboundClient { Password = "secret", AccountId = "1234567890", ServiceUrl = "http://127.0.0.1:1/" };

        var error = Assert.Throws<eFaxDeveloperException>(() => client.SendOutboundRequest(Request("send-3")));
        Assert.Equal("UserName is Null or empty", error.Message);
        // Even though UserName is still missing, null ids give ArgumentException, so
        // SendOutboundStatusRequest checks its arguments before the settings.
        Assert.Throws<ArgumentException>(() => client.SendOutboundStatusRequest(null, null));
    }
}
