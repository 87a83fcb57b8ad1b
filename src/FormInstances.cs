/*
 * Restores the saved reader windows when the main window loads and writes them back when it
 * closes. Load reads instances.json beside the program and opens one FormMain per saved Instance,
 * or a single blank one when nothing is saved. Closing sets Globals.exit, empties
 * Globals.instances, closes each open FormMain and then serializes whatever those windows put into
 * Globals.instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using ReaderUtils;

namespace dummyReader
{
    /*
     * main window: opens the saved instances and saves them when it closes
     */
    public partial class FormInstances : Form
    {
        static readonly string instancesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instances.json");

        public FormInstances()
        {
            InitializeComponent();
        }

        private void FormInstances_Load(object sender, EventArgs e)
        {
            List<Instance> instances = new List<Instance>();
            if (File.Exists(instancesFile))
            {
                // A file holding JSON null deserializes to null, and the ?? keeps the empty list
                // so that the blank-window case below still applies.
                instances = JsonConvert.DeserializeObject<List<Instance>>(File.ReadAllText(instancesFile)) ?? instances;
            }

            if (instances.Count == 0)
            {
                // Makes sure a first run still opens one reader.
                new FormMain().Show();
            }
            foreach (var instance in instances)
            {
                FormMain formMain = new FormMain();
                formMain.Settings(instance);
                formMain.Show();
            }
        }

        private void newInstanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormMain().Show();
        }

        private void FormInstances_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each instance adds itself to Globals.instances as it closes, without asking to be
            // deleted.
            Globals.exit = true;
            // Must run before the Close calls below, so that the file holds only what the windows
            // closed here add.
            Globals.instances.Clear();
            // ToList takes a copy first, because closing a form removes it from OpenForms while
            // the loop would still be enumerating it.
            foreach (FormMain formMain in Application.OpenForms.OfType<FormMain>().ToList())
            {
                formMain.Close();
            }
            File.WriteAllText(instancesFile, JsonConvert.SerializeObject(Globals.instances, Formatting.Indented));
        }
    }
}
