/*
 * Checks InboundClient against the sample notification at SamplePath. The first test parses it
 * through both the text and Stream overloads and runs the same asserts on each result, from the
 * credentials and dates down to the barcode coordinates and page bytes. The second reads
 * month-first dates under a day-first culture. The third checks that an empty string and a null
 * stream are both refused.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NORVORA.eFaxDeveloper;
using NORVORA.eFaxDeveloper.Inbound;
using Xunit;

public class InboundClientTests
{
    const string SamplePath = "Data/InboundPostRequest.xml";

    [Fact]
    public void ReadsTheNotificationFromTextAndFromAStream()
    {
        var client = new InboundClient();
        InboundPostRequest fromStream;
        using (var stream = File.OpenRead(SamplePath))
            fromStream = client.DeserializeInboundPostRequest(stream);

        // Both results go through identical asserts, so the two overloads must agree field by
        // field.
        foreach (var request in new[] { client.DeserializeInboundPostRequest(File.ReadAllText(SamplePath)), fromStream })
        {
            Assert.Equal("user", request.UserName);
            Assert.Equal("secret", request.Password);
            Assert.Equal(RequestType.NewInbound, request.RequestType);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 15), request.RequestDate);

            var fax = request.FaxControl;
            Assert.Equal("1234567890", fax.AccountID);
            Assert.Equal("5551234567", fax.NumberDialed);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 29, 58), fax.DateReceived);
            Assert.Equal("Invoice 4711", fax.FaxName);
            Assert.Equal(FaxFileType.pdf, fax.FileType);
            Assert.Equal(2, fax.PageCount);
            Assert.Equal("ACME SALES", fax.CSID);
            Assert.Equal(98765, fax.MCFID);
            Assert.Equal(new[] { "Customer=ACME", "Department=Billing" },
                fax.UserFields.Select(f => f.FieldName + "=" + f.FieldValue));

            var barcode = Assert.Single(fax.Barcodes);
            Assert.Equal("INV-4711", barcode.Key);
            Assert.Equal(ReadDirection.TwoDimensional, barcode.AdditionalInfo.ReadDirection);
            Assert.Equal("QR Code", barcode.AdditionalInfo.Symbology);
            Assert.Equal(1, barcode.AdditionalInfo.CodeLocation.PageNumber);
            // 10.5 and 80 are exactly representable as float, so exact equality is safe here.
            Assert.Equal(10.5f, barcode.AdditionalInfo.CodeLocation.PageCoordinates.StartEdge.XStartPointA);
            Assert.Equal(80f, barcode.AdditionalInfo.CodeLocation.PageCoordinates.EndEdge.YEndPointB);

            // File and page contents come back as raw bytes; the ASCII view here is the start of a
            // PDF header.
            Assert.Equal("%PDF-1.4\n", Encoding.ASCII.GetString(fax.FileContents));
            Assert.Equal(new[] { "1:Page one", "2:Page two" },
                fax.Pages.Select(p => p.PageNumber + ":" + Encoding.ASCII.GetString(p.PageContents)));
        }
    }

    [Fact]
    public void ReadsTheMonthFirstDatesUnderADayFirstCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // Under de-DE a day-first reading of 12/14/2026 would make 14 the month, which no date
        // has, so the test passes only if these dates are not parsed with the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var request = new InboundClient().DeserializeInboundPostRequest(
                File.ReadAllText(SamplePath).Replace("2026-12-14T", "12/14/2026 "));
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 15), request.RequestDate);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 29, 58), request.FaxControl.DateReceived);
        }
        finally
        {
            // CurrentCulture belongs to the thread, so it is restored even when an assert fails,
            // keeping German formats out of later tests.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void RejectsAnEmptyStringAndANullStream()
    {
        var client = new InboundClient();
        // An empty string is refused with ArgumentNullException, the same type as a null stream.
        Assert.Throws<ArgumentNullException>(() => client.DeserializeInboundPostRequest(""));
        Assert.Throws<ArgumentNullException>(() => client.DeserializeInboundPostRequest((Stream)null));
    }
}
