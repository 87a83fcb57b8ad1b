/*
 * Checks the setup page's button that fetches database settings from a Flow server's /preferences.
 * Each test gets one reader, freshly started and on the setup page. GetDatabase writes the
 * preferences the server will send, sets the URL and presses the button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dummyReader;
using Telerik.WinControls.UI;
using Xunit;

public class FlowTests : IDisposable
{
    readonly FormMain reader;

    public FlowTests()
    {
        Ui.Start(Ui.Saved("One"));
        reader = Ui.Readers().Single();
        Ui.ShowPage(reader, "radPageSetup");
    }

    public void Dispose()
    {
        Ui.CloseAll();
    }

    string GetDatabase(string flowURL, string preferences)
    {
        File.WriteAllText(StandIn.Preferences, preferences);
        Ui.Get<TextBox>(reader, "textBoxFlowURL").Text = flowURL;
        return Ui.Answer("OK", Ui.Get<RadButton>(reader, "radButtonGetDBInfo").PerformClick);
    }

    [Fact]
    public void TheFlowServerGivesTheDatabaseThatIsThenTested()
    {
        Ui.Get<TextBox>(reader, "textBoxMysqlServer").Text = "elsewhere";
        Ui.Get<TextBox>(reader, "textBoxMysqlDatabase").Text = "other";

        string message = GetDatabase("localhost:8642/flow", "{\"DBLocation\": \"localhost\", \"DBName\": \"superticker\"}");

        Assert.Equal("Successful connection to database.", message);
        Assert.Equal("localhost", Ui.Get<TextBox>(reader, "textBoxMysqlServer").Text);
        Assert.Equal("superticker", Ui.Get<TextBox>(reader, "textBoxMysqlDatabase").Text);
    }

    [Fact]
    public void NoURLNoServerOrNoValuesAreReported()
    {
        Ui.Get<TextBox>(reader, "textBoxMysqlServer").Text = "elsewhere";

        Assert.Equal("Please enter a Flow URL", GetDatabase("", "{}"));
        // Port 1 is expected to refuse the connection, and preferences without DBName must fail
        // the same way; neither case changes the server box.
        Assert.Equal("Couldn't get attributes from that url", GetDatabase("http://localhost:1/flow", "{}"));
        Assert.Equal("Couldn't get attributes from that url", GetDatabase("localhost:8642/flow", "{\"DBLocation\": \"localhost\"}"));
        Assert.Equal("elsewhere", Ui.Get<TextBox>(reader, "textBoxMysqlServer").Text);
    }
}
