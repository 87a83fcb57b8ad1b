/*
 * Checks the reader against the local MySQL database: connecting at load and with the setup page's
 * test button, restoring the saved content group, logging a failed heartbeat, and the play/pause
 * countdown with its agent_status rows. Each test starts from tables emptied by Db.Clear and
 * closes every window in Dispose, so no test sees another's rows or readers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLSoft;
using dummyReader;
using ReaderUtils;
using Telerik.WinControls.UI;
using Xunit;

public class DatabaseTests : IDisposable
{
    public DatabaseTests()
    {
        Db.Clear();
    }

    public void Dispose()
    {
        Ui.CloseAll();
    }

    /// <summary>
    /// Types a password on the setup page and presses the test button, returning the text that the
    /// tests compare with the connection messages; it then goes back to the run page.
    /// </summary>
    static string TestConnection(FormMain reader, string password)
    {
        Ui.ShowPage(reader, "radPageSetup");
        Ui.Get<TextBox>(reader, "textBoxMysqlPassword").Text = password;
        string message = Ui.Answer("OK", Ui.Get<RadButton>(reader, "radButtonTestDBConnect").PerformClick);
        Ui.ShowPage(reader, "radPageRun");
        return message;
    }

    [Fact]
    public void ConnectsOnLoadAndWithTheTestButton()
    {
        // The hub row must make North appear in the content groups after the fixed Global entry.
        Db.Scalar("INSERT INTO sr_users_hub (hub_name) VALUES ('North')");
        Ui.Start(Ui.Saved("One"));
        FormMain reader = Ui.Readers().Single();

        Assert.True(Ui.Get<bool>(reader, "dbOK"));
        Assert.Equal(new object[] { "Global", "North" }, Ui.Get<ComboBox>(reader, "comboBoxContentGroup").Items.Cast<object>());
        // A reader that is loaded but not playing must report Datafeed Inactive under the module
        // Custom.
        Assert.Equal("Datafeed Inactive", Db.Scalar("SELECT status FROM agent_status WHERE module='Custom'"));
        // The reader's dataSourceID must equal the id of the Curator row in sources.
        Assert.Equal(Convert.ToInt32(Db.Scalar("SELECT id FROM sources WHERE name='Curator'")), Ui.Get<int>(reader, "dataSourceID"));

        // A wrong password must turn dbOK off and disable the content group box, and the right one
        // must turn dbOK back on.
        Assert.Equal("Could not connect to database.", TestConnection(reader, "wrong"));
        Assert.False(Ui.Get<bool>(reader, "dbOK"));
        Assert.False(Ui.Get<ComboBox>(reader, "comboBoxContentGroup").Enabled);

        Assert.Equal("Successful connection to database.", TestConnection(reader, "YOUR_DB_PASSWORD"));
        Assert.True(Ui.Get<bool>(reader, "dbOK"));
        // Connecting again must not add a second Curator row, so the count stays at one.
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM sources"));
    }

    [Fact]
    public void TheSavedContentGroupIsSelectedAgainElseGlobal()
    {
        Db.Scalar("INSERT INTO sr_users_hub (hub_name) VALUES ('North')");
        Instance north = Ui.Saved("One"), gone = Ui.Saved("Two");
        north.contentGroup = "North";
        gone.contentGroup = "Gone";
        Ui.Start(north, gone);

        var readers = Ui.Readers();
        Assert.Equal("North", Ui.Get<ComboBox>(readers[0], "comboBoxContentGroup").Text);
        // A chosen hub limits the queries to its ID. Global, or a saved group no longer in
        // sr_users_hub, limits them to rows with no hub.
        Assert.Equal(" AND hubID=" + Db.Scalar("SELECT ID FROM sr_users_hub"), Ui.Get<string>(readers[0], "_hubClause"));
        Assert.Equal("Global", Ui.Get<ComboBox>(readers[1], "comboBoxContentGroup").Text);
        Assert.Equal(" AND hubID IS NULL", Ui.Get<string>(readers[1], "_hubClause"));
    }

    [Fact]
    public void AFailedHeartBeatIsLoggedNotThrown()
    {
        // Connects to port 3306 with a wrong password so that the open fails inside HeartBeat; the
        // test passes only if nothing is thrown and the log names the module.
        var agentStatus = new AgentStatus("localhost", 3306, "superticker", "Updater", "wrong") { ModuleName = "Probe" };

        agentStatus.HeartBeat(true, "Datafeed Active", 15);

        Assert.Contains("Probe: heartbeat failed", File.ReadAllText(Ui.ErrorLogFile));
    }

    [Fact]
    public void PlayAndPauseToggleTheCountdownAndReadNow()
    {
        Ui.Start(Ui.Saved("One"));
        FormMain reader = Ui.Readers().Single();
        var playPause = Ui.Get<RadButton>(reader, "radButtonPlayPause");
        var timer = Ui.Get<Timer>(reader, "timerDatafeed");
        var readNow = Ui.Get<RadButton>(reader, "radButtonReadNow");

        // By the asserts below, image index 3 marks playing and 0 marks paused.
        playPause.PerformClick();
        Assert.Equal(3, playPause.ImageIndex);
        Assert.True(timer.Enabled && readNow.Enabled);
        Assert.Equal("Datafeed Active", Db.Scalar("SELECT status FROM agent_status"));

        // A two-minute interval must show as 2:00 on the clock.
        Ui.Get<NumericUpDown>(reader, "numericUpDownDatafeedInterval").Value = 2;
        Assert.Equal("2:00", Ui.Get<TextBox>(reader, "textBoxClock").Text);

        playPause.PerformClick();
        Assert.Equal(0, playPause.ImageIndex);
        Assert.False(timer.Enabled || readNow.Enabled);
        Assert.Equal("Datafeed Inactive", Db.Scalar("SELECT status FROM agent_status"));

        // With the database unreachable, play must leave the timer and Read Now off, and a later
        // successful connection test must turn them on without another click.
        TestConnection(reader, "wrong");
        playPause.PerformClick();
        Assert.False(timer.Enabled || readNow.Enabled);

        TestConnection(reader, "YOUR_DB_PASSWORD");
        Assert.True(timer.Enabled && readNow.Enabled);
        // Closing the window must leave Application Closed as the status.
        Ui.CloseAll();
        Assert.Equal("Application Closed", Db.Scalar("SELECT status FROM agent_status"));
    }
}
