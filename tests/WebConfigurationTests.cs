/*
 * Checks that client settings saved through a hosted web application's configuration are read back
 * on a later request. The test builds a temporary site folder holding a bin copy of both
 * assemblies and a web.config that maps settings.axd to the handler. It then calls
 * CreateApplicationHost anew for each request. The handler loads and/or overwrites and saves the
 * settings as the query asks, and writes the four values back for comparison.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using NORVORA.eFaxDeveloper.Outbound;
using Xunit;

/// <summary>
/// Loads (query "load"), then saves with the user name given (query "save") the settings inside a
/// web request of a hosted web application.
/// </summary>
public class SettingsHandler : IHttpHandler
{
    public bool IsReusable { get { return false; } }

    public void ProcessRequest(HttpContext context)
    {
        var client = new OutboundClient();
        if (context.Request.QueryString["load"] != null)
            client.LoadWebConfiguration();
        if (context.Request.QueryString["save"] != null)
        {
            client.UserName = context.Request.QueryString["save"];
            client.Password = "secret";
            client.AccountId = "1234567890";
            client.ServiceUrl = "http://127.0.0.1:8181/";
            client.SaveWebConfiguration(false);
        }
        // Joining with "|" gives the exact strings the test asserts, in the order user name,
        // password, account id, service URL.
        context.Response.Write(string.Join("|", client.UserName, client.Password, client.AccountId, client.ServiceUrl));
    }
}

public class WebApplicationHost : MarshalByRefObject
{
    public string Request(string query)
    {
        var output = new StringWriter();
        // The output writer collects the response body, so the handler's written text is what this
        // method returns.
        HttpRuntime.ProcessRequest(new SimpleWorkerRequest("settings.axd", query, output));
        return output.ToString();
    }
}

public class WebConfigurationTests
{
    [Fact]
    public void SavedSettingsAreLoadedBackFromTheWebConfig()
    {
        var site = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(site, "bin"));
        // The bin copies let the hosted application resolve both the handler type named in
        // web.config and the client it uses.
        foreach (var assembly in new[] { typeof(SettingsHandler).Assembly, typeof(OutboundClient).Assembly })
            File.Copy(assembly.Location, Path.Combine(site, "bin", Path.GetFileName(assembly.Location)));
        File.WriteAllText(Path.Combine(site, "web.config"),
            "<configuration><system.web><httpHandlers><add verb=\"*\" path=\"settings.axd\" type=\"SettingsHandler, "
            + typeof(SettingsHandler).Assembly.GetName().Name + "\" /></httpHandlers></system.web></configuration>");
        try
        {
            ((WebApplicationHost)ApplicationHost.CreateApplicationHost(typeof(WebApplicationHost), "/", site)).Request("save=user");
            var loaded = ((WebApplicationHost)ApplicationHost.CreateApplicationHost(typeof(WebApplicationHost), "/", site)).Request("load=1");

            Assert.Equal("user|secret|1234567890|http://127.0.0.1:8181/", loaded);

            ((WebApplicationHost)ApplicationHost.CreateApplicationHost(typeof(WebApplicationHost), "/", site)).Request("load=1&save=other");
            loaded = ((WebApplicationHost)ApplicationHost.CreateApplicationHost(typeof(WebApplicationHost), "/", site)).Request("load=1");
            Assert.Equal("other|secret|1234567890|http://127.0.0.1:8181/", loaded);
        }
        finally
        {
            // The recursive delete runs even when an assertion fails, so no temporary site folder
            // is left behind.
            Directory.Delete(site, true);
        }
    }
}
