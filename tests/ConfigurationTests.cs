/*
 * Round-trips the client's settings through the test program's own config file. Each test first
 * deletes that file, so it starts with no saved settings. The first test saves four settings,
 * loads them into a fresh client, then saves a changed UserName and checks that a reload sees it
 * alongside the Password. The second test checks that loading with no file fails with a fixed
 * message.
 */
using System.Configuration;
using System.IO;
using NORVORA.eFaxDeveloper;
using NORVORA.eFaxDeveloper.Outbound;
using Xunit;

// The settings tests delete and rewrite the program's config file, which other tests may read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigurationTests
{
    static void DeleteProgramConfig()
    {
        // File.Delete does not throw when the file is absent, so this also works on a first run.
        File.Delete(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath);
    }

    [Fact]
    public void SavedSettingsAreLoadedBackFromTheProgramConfig()
    {
        DeleteProgramConfig();
        new OutboundClient
        {
            UserName = "user",
            Password = "secret",
            AccountId = "1234567890",
            ServiceUrl = "http://127.0.0.1:8181/"
        }.SaveConfiguration(false);

        var client = new OutboundClient();
        client.LoadConfiguration();

        Assert.Equal("user", client.UserName);
        Assert.Equal("secret", client.Password);
        Assert.Equal("1234567890", client.AccountId);
        Assert.Equal("http://127.0.0.1:8181/", client.ServiceUrl);

        client.UserName = "other";
        client.SaveConfiguration(false);
        var reloaded = new OutboundClient();
        reloaded.LoadConfiguration();
        Assert.Equal("other", reloaded.UserName);
        Assert.Equal("secret", reloaded.Password);
    }

    [Fact]
    public void LoadingAConfigWithoutTheSectionFails()
    {
        DeleteProgramConfig();
        var error = Assert.Throws<eFaxDeveloperException>(() => new OutboundClient().LoadConfiguration());
        Assert.Equal("Invalid configuration file.", error.Message);
    }
}
