/*
 * Checks how reader instances are opened, added, deleted and saved across a restart. These tests
 * do not clear the database, and each closes every window in Dispose.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dummyReader;
using Telerik.WinControls.UI;
using Xunit;

public class InstanceTests : System.IDisposable
{
    public void Dispose()
    {
        Ui.CloseAll();
    }

    [Fact]
    public void StartOpensEverySavedInstance()
    {
        // One's curator ID holds two topic~feed pairs, which must become two grid rows with the
        // feed id in the second cell.
        Ui.Start(Ui.Saved("One", "News~a1|Sport~b2"), Ui.Saved("Two"));

        var readers = Ui.Readers();
        Assert.Equal(new[] { "One", "Two" }, readers.Select(r => r.Text));
        var grid = Ui.Get<RadGridView>(readers[0], "gridCuratorIDs");
        Assert.Equal(2, grid.Rows.Count);
        Assert.Equal("b2", grid.Rows[1].Cells[1].Value);
    }

    [Fact]
    public void StartWithNothingSavedOpensTheDefaults()
    {
        // With nothing saved, the single reader must show localhost as the server and 15 as the
        // interval.
        Ui.Start();

        FormMain reader = Ui.Readers().Single();
        Assert.Equal("localhost", Ui.Get<TextBox>(reader, "textBoxMysqlServer").Text);
        Assert.Equal("15", Ui.Get<NumericUpDown>(reader, "numericUpDownDatafeedInterval").Text);
    }

    [Fact]
    public void NewInstanceOpensAnotherReader()
    {
        FormInstances main = Ui.Start(Ui.Saved("One"));

        Ui.Get<ToolStripMenuItem>(main, "newInstanceToolStripMenuItem").PerformClick();

        Assert.Equal(2, Ui.Readers().Count);
        // A reader opened from the menu must carry the title Reader.
        Assert.Equal("Reader", Ui.Loaded(Ui.Readers()[1]).Text);
    }

    [Fact]
    public void ClosingAReaderAsksBeforeItIsDeleted()
    {
        FormInstances main = Ui.Start(Ui.Saved("One"), Ui.Saved("Two"));
        FormMain one = Ui.Readers()[0];

        // No keeps the window open and Yes closes it. The file is written only when the main
        // window closes, and it must then hold Two but not One.
        string question = Ui.Answer("No", one.Close);
        Assert.Equal("Are you sure you want to delete this instance?", question);
        Assert.Equal(2, Ui.Readers().Count);

        Ui.Answer("Yes", one.Close);
        main.Close();
        Assert.DoesNotContain("One", File.ReadAllText(Ui.InstancesFile));
        Assert.Contains("Two", File.ReadAllText(Ui.InstancesFile));
    }

    [Fact]
    public void ClosingTheMainWindowSavesWhatTheNextStartRestores()
    {
        // Each field changed here must come back after the main window closes and the next start
        // reads instances.json.
        FormInstances main = Ui.Start(Ui.Saved("One", "News~a1"));
        FormMain reader = Ui.Readers().Single();
        Ui.Get<TextBox>(reader, "textBoxInstance").Text = "Renamed";
        Ui.Get<TextBox>(reader, "textBoxApiKey").Text = "key";
        Ui.Get<CheckBox>(reader, "checkBoxVideos").Checked = false;
        Ui.Get<NumericUpDown>(reader, "numericUpDownDatafeedInterval").Value = 5;
        Ui.Get<RadGridView>(reader, "gridCuratorIDs").Rows.Add("Sport", "b2");

        main.Close();
        Ui.Restart();

        reader = Ui.Readers().Single();
        Assert.Equal("Renamed", Ui.Get<TextBox>(reader, "textBoxInstance").Text);
        Assert.Equal("key", Ui.Get<TextBox>(reader, "textBoxApiKey").Text);
        Assert.False(Ui.Get<CheckBox>(reader, "checkBoxVideos").Checked);
        Assert.Equal(5, Ui.Get<NumericUpDown>(reader, "numericUpDownDatafeedInterval").Value);
        // The saved News row and the added Sport row make two.
        Assert.Equal(2, Ui.Get<RadGridView>(reader, "gridCuratorIDs").Rows.Count);
    }
}
