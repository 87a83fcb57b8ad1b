/*
 * test helpers that open the program's forms on the test thread and wait for them. Start writes
 * the saved instances as JSON, then Restart shows the instances form and waits for each reader it
 * opened to finish loading. Pump turns the message loop in 10 ms steps and fails the test after 60
 * seconds. Answer uses a timer to click a message box that would otherwise block the action.
 * CloseAll sets the shared exit flag before closing every form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dummyReader;
using ReaderUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/*
 * drives the program's windows as a user would
 */
static class Ui
{
    public static readonly string InstancesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instances.json");
    public static readonly string ErrorLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");

    /// <summary>
    /// reads a field by name, public or not; an unknown name leaves GetField returning null, so the
    /// call fails with a NullReferenceException.
    /// </summary>
    public static T Get<T>(object form, string field)
    {
        return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    // buttons click only on the page that is shown
    public static void ShowPage(FormMain reader, string page)
    {
        Get<Telerik.WinControls.UI.RadPageView>(reader, "radPageViewMain").SelectedTab = Get<Telerik.WinControls.UI.RadPageViewPage>(reader, page);
    }

    public static void Pump(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(60);
        while (!done())
        {
            // failing the assertion ends the test instead of letting it hang.
            Assert.True(DateTime.Now < end, "timed out");
            // the test holds the UI thread, so form events and worker completions run only while
            // DoEvents is called here.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static List<FormMain> Readers()
    {
        return Application.OpenForms.OfType<FormMain>().ToList();
    }

    // waits until the loading worker has set the database status
    public static FormMain Loaded(FormMain reader)
    {
        Pump(() => Get<PictureBox>(reader, "pictureBoxDBStatus").Image != null);
        return reader;
    }

    public static FormInstances Start(params Instance[] saved)
    {
        Globals.exit = false;
        // deleting a missing file does nothing, so with no saved instances the program starts
        // without a file.
        File.Delete(InstancesFile);
        if (saved.Length > 0)
        {
            File.WriteAllText(InstancesFile, Newtonsoft.Json.JsonConvert.SerializeObject(saved));
        }
        return Restart();
    }

    public static FormInstances Restart()
    {
        Globals.exit = false;
        FormInstances main = new FormInstances();
        main.Show();
        // only readers already open after Show are waited for.
        Readers().ForEach(r => Loaded(r));
        return main;
    }

    public static Instance Saved(string name, string curatorID = "")
    {
        return new Instance { name = name, curatorID = curatorID, MySQLServer = "localhost", MySQLUserid = "Updater", MySQLPassword = "YOUR_DB_PASSWORD", DatabaseName = "superticker" };
    }

    // presses `button` on the message box that `action` shows, and returns the box's message
    public static string Answer(string button, Action action)
    {
        string message = null;
        // a Forms timer ticks on this thread even while the message box's modal loop runs inside
        // action, so the box can be answered before action returns.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                timer.Stop();
                message = Get<string>(box, "msgbox_text");
                // First throws if no button on the box has that text.
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            }
        };
        timer.Start();
        action();
        timer.Stop();
        // null when no box appeared while action ran.
        return message;
    }

    public static void CloseAll()
    {
        // the flag is already true while the forms' close handlers run.
        Globals.exit = true;
        // copied first because closing a form removes it from OpenForms.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Close();
        }
    }
}

/*
 * the feed API and Flow stand-in, started at first use
 */
static class StandIn
{
    public static readonly string Feeds = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feeds");
    public static readonly string Preferences = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "preferences.json");

    static StandIn()
    {
        Directory.CreateDirectory(Feeds);
        // runs once, the first time StandIn is used.
        new StandInServer("http://localhost:8642/", "key", Feeds, Preferences).Start();
    }
}
