/*
 * Checks how OutboundClient reads delivery reports, both from the sample file and from inline XML.
 * The sample goes through the text and Stream overloads with the same asserts. A de-DE run checks
 * that Duration and CompletionDate survive a comma-decimal, day-first culture. A report carrying
 * only DOCID and an empty FaxStatus must fall back to defaults instead of throwing, and an empty
 * string must be refused.
 */
using System;
using System.Globalization;
using System.IO;
using NORVORA.eFaxDeveloper.Outbound;
using Xunit;

public class OutboundDispositionTests
{
    const string SamplePath = "Data/OutboundDisposition.xml";

    [Fact]
    public void ReadsTheReportFromTextAndFromAStream()
    {
        var client = new OutboundClient();
        OutboundDisposition fromStream;
        using (var stream = File.OpenRead(SamplePath))
            fromStream = client.DeserializeOutboundDisposition(stream);

        // Both results get identical asserts, so text and Stream input must agree field by field.
        foreach (var report in new[] { client.DeserializeOutboundDisposition(File.ReadAllText(SamplePath)), fromStream })
        {
            Assert.Equal("user", report.UserName);
            Assert.Equal("secret", report.Password);
            Assert.Equal("INV-4711", report.TransmissionID);
            Assert.Equal("17", report.DOCID);
            Assert.Equal("5551234567", report.FaxNumber);
            Assert.Equal("ACME SALES", report.RecipientCSID);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 35, 0), report.CompletionDate);
            Assert.Equal(0, report.FaxStatus);
            // 0.5 is exactly representable as float, so exact equality is safe here.
            Assert.Equal(0.5f, report.Duration);
            Assert.Equal(2, report.PagesSent);
            Assert.Equal(1, report.NumberOfRetries);
        }
    }

    [Fact]
    public void ReadsTheDurationAndMonthFirstDateUnderADayFirstCommaCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // de-DE uses the comma as decimal separator and the point to group thousands, and it reads
        // dates day first. A culture-bound parse would therefore not give 0.5 or 14 December from
        // point-decimal, month-first text.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var report = new OutboundClient().DeserializeOutboundDisposition(
                File.ReadAllText(SamplePath).Replace("2026-12-14T", "12/14/2026 "));
            Assert.Equal(0.5f, report.Duration);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 35, 0), report.CompletionDate);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void AReportWithoutDateOrNumbersGivesMinValueAndZero()
    {
        // FaxStatus is present but empty while the other fields are absent; both cases must give
        // 0, and the missing date must give DateTime.MinValue.
        var report = new OutboundClient().DeserializeOutboundDisposition(
            "<OutboundDisposition DOCID=\"17\" FaxStatus=\"\" />");

        Assert.Equal("17", report.DOCID);
        Assert.Equal(DateTime.MinValue, report.CompletionDate);
        Assert.Equal(0, report.FaxStatus);
        Assert.Equal(0f, report.Duration);
        Assert.Equal(0, report.PagesSent);
        Assert.Equal(0, report.NumberOfRetries);
    }

    [Fact]
    public void RejectsAnEmptyString()
    {
        // Empty text is refused with ArgumentNullException, matching InboundClient's behaviour on
        // empty input.
        Assert.Throws<ArgumentNullException>(() => new OutboundClient().DeserializeOutboundDisposition(""));
    }
}
