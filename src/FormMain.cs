/*
 * Runs one reader instance as a window: it downloads posts for each topic and feed ID pair in the
 * grid from a Curator HTTP endpoint and mirrors them into the MySQL custom, custom_tag and
 * custom_topic tables. A one-second timer counts clockSeconds down; at zero it copies the grid
 * into CuratorFeed items and hands them to bgWorkerDatafeed, whose DoWork runs ReadFeed on its own
 * connection inside BEGIN/COMMIT and whose completion handler reports errMsg and restarts the
 * countdown. At load, bgWorkerLoading opens a separate GUI connection, and its completion calls
 * ToggleDBStatus to start the AgentStatus heartbeat, look up the source ID and fill the hub list.
 * Values the worker reads while the UI may change them go through properties locked on locker.
 * Settings and GetInstance move the configuration in and out as an Instance, and FormClosed adds
 * that snapshot to Globals.instances when the application is exiting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using BLSoft;
using MySql.Data;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using ReaderUtils;
using Telerik.WinControls.UI;

namespace dummyReader
{
    public partial class FormMain : Form
    {
        // url to get curator feed, from appSettings in the config file: feed_id, api_key
        static readonly string URL = System.Configuration.ConfigurationManager.AppSettings["URL"];

        // url to get curator sources: api_key
        const string SOURCE_URL = "https://api.curator.io/v1/sources?api_key={0}";

        /// <summary>
        /// Maps each hub name in the combo box to its database ID; "Global" maps to null, which
        /// SetTopicID treats as "no hub". Filled by ToggleDBStatus and read by
        /// comboBoxContentGroup_SelectedIndexChanged.
        /// </summary>
        private Dictionary<string, int?> contentGroups = new Dictionary<string, int?>();

        /// <summary>
        /// Name of the selected hub, saved with the instance; ToggleDBStatus falls back to "Global"
        /// when this name is not in the loaded list.
        /// </summary>
        string contentGroup = "Global";
        /// <summary>
        /// Database ID of the selected hub, or null for Global; used when SetTopicID has to insert
        /// a new topic row.
        /// </summary>
        int? hubID = null;

        // boolean and status controls
        bool ignoreEvents = false;
        /// <summary>
        /// Created only in ToggleDBStatus(true), so every HeartBeat call is guarded by dbOK to
        /// avoid using it before a successful connection.
        /// </summary>
        AgentStatus agentStatus;
        /// <summary>
        /// User's play/pause choice; the countdown and Read Now run only while both this and dbOK
        /// are true.
        /// </summary>
        bool enabled = false;
        /// <summary>
        /// Set only by ToggleDBStatus; true after the GUI connection opened at load or on Test
        /// Connection.
        /// </summary>
        bool dbOK = false;
        /// <summary>
        /// Worker-thread connection, rebuilt by DBInit at the start of each background read.
        /// </summary>
        MySqlConnection dbConn;
        /// <summary>
        /// UI-thread connection, kept apart from dbConn so the loading and test paths never share a
        /// connection with a running read.
        /// </summary>
        MySqlConnection dbConnGUI;
        /// <summary>
        /// Worker-thread command; ReadFeed and SetTopicID reuse it for every statement, clearing
        /// Parameters before each parameterised one.
        /// </summary>
        MySqlCommand dbCommand;
        /// <summary>
        /// UI-thread command, bound to dbConnGUI by DBInitGUI and used for the hub query in
        /// ToggleDBStatus.
        /// </summary>
        MySqlCommand dbCommandGUI;
        /// <summary>
        /// Source ID written into each inserted custom row; stays 0 if the SourceTracking lookup in
        /// ToggleDBStatus fails.
        /// </summary>
        int dataSourceID = 0;
        /// <summary>
        /// Backing field for textOnly; read only through the locked property because the worker
        /// thread reads it while the UI may write it.
        /// </summary>
        bool _textOnly = true;
        /// <summary>
        /// When false, ReadFeed drops posts that have neither an image nor a video.
        /// </summary>
        bool textOnly
        {
            // The lock makes the read and write of the field atomic against the worker thread
            // inside ReadFeed.
            get { lock (locker) { return _textOnly; } }
            // Written by checkBoxTextOnly_CheckedChanged and Settings on the UI thread.
            set { lock (locker) { _textOnly = value; } }
        }
        /// <summary>
        /// Backing field for photos; accessed only through the locked property.
        /// </summary>
        bool _photos = true;
        /// <summary>
        /// When false, ReadFeed drops every post whose has_image flag is 1, including posts that
        /// also carry a video.
        /// </summary>
        bool photos
        {
            // Locked so the worker sees a consistent value while the UI toggles it.
            get { lock (locker) { return _photos; } }
            // Written by checkBoxPhotos_CheckedChanged and Settings.
            set { lock (locker) { _photos = value; } }
        }

        /// <summary>
        /// Backing field for videos; accessed only through the locked property.
        /// </summary>
        bool _videos = true;

        /// <summary>
        /// When false, ReadFeed drops posts with has_video 1 and a non-empty video field.
        /// </summary>
        bool videos
        {
            // Locked so the worker sees a consistent value while the UI toggles it.
            get { lock (locker) { return _videos; } }
            // Written by checkBoxVideos_CheckedChanged and Settings.
            set { lock (locker) { _videos = value; } }
        }

        /// <summary>
        /// Backing field for hubClause; empty until a hub is first selected in the combo box.
        /// </summary>
        string _hubClause = string.Empty;
        /// <summary>
        /// SQL fragment appended to the topic lookup in SetTopicID, either " AND hubID=&lt;id&gt;"
        /// or " AND hubID IS NULL", so a topic name is matched only within the selected hub.
        /// </summary>
        string hubClause
        {
            // Read on the worker thread by SetTopicID.
            get { lock (locker) { return _hubClause; } }
            // Written on the UI thread by comboBoxContentGroup_SelectedIndexChanged.
            set { lock (locker) { _hubClause = value; } }
        }

        // settings for this instance
        string _apiKey = string.Empty;
        /// <summary>
        /// Key substituted as the second placeholder of URL for every feed request in ReadFeed.
        /// </summary>
        private string apiKey
        {
            // Locked because ReadFeed reads it on the worker thread.
            get { lock (locker) { return _apiKey; } }
            // Written by textBoxApiKey_TextChanged and Settings.
            set { lock (locker) { _apiKey = value; } }
        }

        /// <summary>
        /// Backing field for userKey; accessed only through the locked property.
        /// </summary>
        string _userKey = string.Empty;
        /// <summary>
        /// Locked string property with the same pattern as apiKey.
        /// </summary>
        private string userKey
        {
            // Read under the shared lock.
            get { lock (locker) { return _userKey; } }
            // Written under the shared lock.
            set { lock (locker) { _userKey = value; } }
        }

        /// <summary>
        /// Backing field for curatorID; accessed only through the locked property.
        /// </summary>
        string _curatorID = string.Empty;
        /// <summary>
        /// Serialised grid contents in the form "topic~feedID|topic~feedID", parsed by PopulateGrid
        /// and rebuilt by FormatCuratorID.
        /// </summary>
        private string curatorID
        {
            // Read under the shared lock.
            get { lock (locker) { return _curatorID; } }
            // Written under the shared lock.
            set { lock (locker) { _curatorID = value; } }
        }
        /// <summary>
        /// Current instance name, kept in step with the window title and textBoxInstance.
        /// </summary>
        string instanceName = string.Empty;
        /// <summary>
        /// Window title captured at load, before any instance name is shown.
        /// </summary>
        string originalInstanceName = string.Empty;
        /// <summary>
        /// Connection and Flow defaults that remain in place unless Settings or the Setup page
        /// replaces them; MySQLPort is never changed in this form.
        /// </summary>
        string MySQLServer = "localhost", MySQLUserid = "Updater", MySQLPassword = "YOUR_DB_PASSWORD", MySQLPort = "3306",
                DatabaseName = "superticker", flowURL = "localhost/chameleon";
        /// <summary>
        /// Minutes between reads; the countdown restarts at clockInterval * 60 seconds, for example
        /// 15 gives 900.
        /// </summary>
        int clockInterval = 15;
        /// <summary>
        /// Shared by the UI and the worker: cleared before a read starts, overwritten by each
        /// failure in the worker, and inspected by the completion handler; only the last error of a
        /// run is shown.
        /// </summary>
        string errMsg = string.Empty;

        // seconds until the next read, shown on the clock
        int _clockSeconds = 300;
        /// <summary>
        /// Seconds remaining before the next read; only the UI thread may set it because the setter
        /// writes to textBoxClock.
        /// </summary>
        private int clockSeconds
        {
            // Not locked, unlike the other properties, since only timer and UI handlers touch it.
            get { return _clockSeconds; }
            // Setting the value also redraws the clock text.
            set
            {
                // Stored first so the display below always matches the value the timer compares
                // against zero.
                _clockSeconds = value;
                // Formats as minutes and two-digit seconds: 900 gives "15:00" and 61 gives "1:01".
                textBoxClock.Text = string.Format("{0}:{1:00}", _clockSeconds / 60, _clockSeconds % 60);
            }
        }

        // list of feed sources
        Dictionary<int, string> sources = new Dictionary<int, string>();

        /*
         * Constructor
         */
        readonly object locker = new object();

        /// <summary>
        /// Only builds the controls; configuration arrives later through Settings and is pushed
        /// into the controls by FormMain_Load.
        /// </summary>
        public FormMain()
        {
            // Creates every control and wires the event handlers.
            InitializeComponent();
        }

        /*
         * form load
         */
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Keeps the title as it is before the instance name from Settings is reapplied through
            // the text box.
            originalInstanceName = this.Text;
            // Suppresses the ValueChanged and CheckedChanged handlers while the saved values are
            // pushed into the controls, so they do not write back or reset the countdown.
            ignoreEvents = true;
            // clock and datafeed controls
            clockSeconds = clockInterval * 60;
            // NumericUpDown accepts only 1 to 1440 here, so clockInterval must be in that range or
            // this assignment throws.
            numericUpDownDatafeedInterval.Value = clockInterval;

            // keys to call curator api
            textBoxApiKey.Text = apiKey;
            // The filter check boxes mirror the locked properties loaded by Settings.
            checkBoxTextOnly.Checked = textOnly;
            // Same pattern for the photo filter.
            checkBoxPhotos.Checked = photos;
            // Same pattern for the video filter.
            checkBoxVideos.Checked = videos;
            // From here on, user edits to these controls update the fields again.
            ignoreEvents = false;

            // database objects
            dbConn = new MySqlConnection();
            // Placeholder objects so DBInit and DBInitGUI can set properties on the commands
            // before the first real connection is built.
            dbCommand = new MySqlCommand();
            // Replaced by DBInitGUI with a connection built from the current settings.
            dbConnGUI = new MySqlConnection();
            // Bound to dbConnGUI by DBInitGUI.
            dbCommandGUI = new MySqlCommand();

            // database controls
            textBoxMysqlServer.Text = MySQLServer;
            // The Setup text boxes start from the current fields; the fields change again only
            // when Test Connection is clicked.
            textBoxMysqlDatabase.Text = DatabaseName;
            // Shown for editing; copied back to MySQLUserid on Test Connection.
            textBoxMysqlUserid.Text = MySQLUserid;
            // The text box masks this value with the system password character.
            textBoxMysqlPassword.Text = MySQLPassword;

            // meta controls
            textBoxFlowURL.Text = flowURL;

            // populate curator id grid
            PopulateGrid();

            // key is id returned from curator query; value is Chameleon source type
            sources.Add(1, "Twitter");
            // Keys run from 1 to 11 and each key is unique, because Dictionary.Add throws on a
            // duplicate.
            sources.Add(2, "Instagram");
            // Next entry of the source table.
            sources.Add(3, "Facebook");
            // Next entry of the source table.
            sources.Add(4, "Pinterest");
            // Next entry of the source table.
            sources.Add(5, "Google");
            // Next entry of the source table.
            sources.Add(6, "Vine");
            // Next entry of the source table.
            sources.Add(7, "Flickr");
            // Next entry of the source table.
            sources.Add(8, "Youtube");
            // Next entry of the source table.
            sources.Add(9, "Tumblr");
            // Next entry of the source table.
            sources.Add(10, "RSS");
            // Last entry of the source table.
            sources.Add(11, "Linkedin");

            // start the loading thread
            bgWorkerLoading.RunWorkerAsync();
        }

        /*
         * close the main form
         */
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // agentStatus exists only after a successful connection, so the closing heartbeat is
            // sent only then.
            if (dbOK)
            {
                // Reports the agent as not running, with an interval of 0.
                agentStatus.HeartBeat(false, "Application Closed", 0);
            }

            // format the grid of curator ids
            FormatCuratorID();

            // update global settings if the main form is closed, and this instance is still active
            if (Globals.exit)
            {
                // Built only on application exit so the settings survive; closing a single window
                // instead deletes the instance after the prompt in FormMain_FormClosing.
                Instance instance = new Instance
                {
                    name = instanceName,
                    MySQLServer = MySQLServer,
                    MySQLUserid = MySQLUserid,
                    MySQLPassword = MySQLPassword,
                    DatabaseName = DatabaseName,
                    clockInterval = clockInterval,
                    enabled = enabled,
                    flowURL = flowURL,
                    apiKey = apiKey,
                    curatorID = curatorID,
                    contentGroup = contentGroup,
                    textOnly = textOnly,
                    photos = photos,
                    videos = videos
                };

                // FormatCuratorID runs before this point, so the stored feed string matches the
                // grid as it was at close.
                Globals.instances.Add(instance);
            }
        }

        /*
         * populate the grid of feed ids
         */
        private void PopulateGrid()
        {
            // An empty curatorID splits into one empty entry, which fails the two-part test below,
            // so the grid stays empty.
            string[] feedInfos = curatorID.Split(new char[] { '|' });
            // Each entry is expected as "topic~feedID", for example "News~123".
            foreach (var feedInfo in feedInfos)
            {
                // The topic is the first part and the feed ID the second.
                string[] parts = feedInfo.Split(new char[] { '~' });
                // Entries with no '~' or more than one are skipped silently.
                if (parts.Length == 2)
                {
                    // The two strings fill the Topic and Feed ID columns in that order.
                    gridCuratorIDs.Rows.Add(parts);
                }
            }
        }

        /*
         * Format the contents of the ids to be saved
         */
        private void FormatCuratorID()
        {
            // Rebuilt from the grid, so rows removed in the grid disappear from the saved string.
            curatorID = string.Empty;
            // Rows are kept in grid order, and ReadFeed handles the feeds in the same order.
            for (int i = 0; i < gridCuratorIDs.Rows.Count; i++)
            {
                // Convert.ToString turns an empty cell into an empty string, so Trim cannot fail
                // on a blank cell.
                string topic = Convert.ToString(gridCuratorIDs.Rows[i].Cells[0].Value).Trim();
                // The feed ID is trimmed the same way.
                string feedID = Convert.ToString(gridCuratorIDs.Rows[i].Cells[1].Value).Trim();

                // A row with only one side filled is still kept, for example "News~", and
                // PopulateGrid restores it as two cells.
                string row = string.Format("{0}~{1}", topic, feedID);
                // Rows with both cells blank are dropped.
                if (topic.Length > 0 || feedID.Length > 0)
                {
                    // Each entry gets a leading separator; the first is stripped after the loop.
                    curatorID += "|" + row;
                }
            }
            // Skipped when every row was blank, which leaves curatorID empty.
            if (curatorID.Length > 0)
            {
                // Removes the leading '|', turning "|A~1|B~2" into "A~1|B~2".
                curatorID = curatorID.Remove(0, 1);
            }
        }

        /*
         * return an instance
         */
        public Instance GetInstance()
        {
            // A snapshot of the current fields; curatorID holds the value last set by Settings or
            // FormatCuratorID, not grid edits made since then.
            return new Instance
            {
                name = instanceName,
                MySQLServer = MySQLServer,
                MySQLUserid = MySQLUserid,
                MySQLPassword = MySQLPassword,
                DatabaseName = DatabaseName,
                clockInterval = clockInterval,
                enabled = enabled,
                flowURL = flowURL,
                apiKey = apiKey,
                curatorID = curatorID,
                contentGroup = contentGroup,
                textOnly = textOnly,
                photos = photos,
                videos = videos
            };
        }

        /*
         * Copy the passed instance into current variables
         */
        public void Settings(Instance instance)
        {
            // Goes through the instance property so the title, the name text box and instanceName
            // all receive the name at once.
            this.instance = instance.name;
            // The remaining values are copied to fields and shown in the controls by
            // FormMain_Load.
            MySQLServer = instance.MySQLServer;
            // Copied as is.
            MySQLUserid = instance.MySQLUserid;
            // Copied as is.
            MySQLPassword = instance.MySQLPassword;
            // Copied as is.
            DatabaseName = instance.DatabaseName;
            // Copied as is; FormMain_Load pushes it into the interval control, which limits it to
            // 1 to 1440.
            clockInterval = instance.clockInterval;
            // Copied as is; bgWorkerLoading_RunWorkerCompleted applies it through
            // ToggleEnabledStatus.
            enabled = instance.enabled;
            // Copied as is.
            flowURL = instance.flowURL;
            // Goes through the locked property.
            apiKey = instance.apiKey;
            // PopulateGrid reads this at load to fill the feed grid.
            curatorID = instance.curatorID;
            // Compared by ToggleDBStatus against the hub list read from the database.
            contentGroup = instance.contentGroup;
            // Goes through the locked property.
            textOnly = instance.textOnly;
            // Goes through the locked property.
            photos = instance.photos;
            // Goes through the locked property.
            videos = instance.videos;
        }

        // set the name on the UI
        public string instance
        {
            // Writing textBoxInstance.Text also raises textBoxInstance_TextChanged, which sets the
            // same two values again.
            set { this.Text = textBoxInstance.Text = instanceName = value; }
        }

        /*
         * DATABASE
         */

        // setup db parameters
        private void DBInit()
        {
            // Builds the worker connection from the current fields with a 30-second connect
            // timeout and a 60-second command timeout; unlike the GUI string it asks for the
            // utf8mb4 character set, which the post text inserted by ReadFeed goes through.
            string connectString = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;charset=utf8mb4",
                MySQLServer, MySQLUserid, MySQLPassword, DatabaseName, MySQLPort);
            // A new connection for each read, so changes saved by Test Connection apply to the
            // next read.
            dbConn = new MySqlConnection(connectString);
            // dbCommand itself is reused; only its connection is swapped.
            dbCommand.CommandType = CommandType.Text;
            // All later ReadFeed and SetTopicID statements run on this connection.
            dbCommand.Connection = dbConn;
        }

        // connect to DB
        private bool DBConnect()
        {
            // Returns false instead of throwing, so callers can report the failure through errMsg
            // or the status icon.
            try
            {
                // Opening an already open connection would throw, so it is opened only when not
                // open.
                if (dbConn.State != ConnectionState.Open)
                {
                    // May block for up to the 30-second connect timeout.
                    dbConn.Open();
                }
            }
            catch (Exception e)
            {
                // The instance name prefixes the log entry to tell instances apart.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error connecting to the database: {1}", instanceName, e.Message));
                // Callers treat false as "database unavailable".
                return false;
            }
            // True means the connection is open now.
            return true;
        }

        // disconnect from DB
        public bool DBDisconnect()
        {
            // Any exception from closing is logged and turned into a false result.
            try
            {
                // Ends the worker's connection after COMMIT.
                dbConn.Close();
            }
            catch (Exception e)
            {
                // Logged with the instance name.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error disconnecting to the database: {1}", instanceName, e.Message));
                // Callers do not act on this result.
                return false;
            }
            // True when the close raised no exception.
            return true;
        }

        /*
         * DATABASE for the GUI, don't use the one from the working thread
         */

        // setup db parameters
        private void DBInitGUI()
        {
            // Same settings as DBInit without the character set option; used for the hub and
            // source queries.
            string connectString = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60",
                MySQLServer, MySQLUserid, MySQLPassword, DatabaseName, MySQLPort);
            // Rebuilt on every Test Connection and at load so the current text box values are
            // used.
            dbConnGUI = new MySqlConnection(connectString);
            // The command object is reused across rebuilds.
            dbCommandGUI.CommandType = CommandType.Text;
            // Bound to the new connection for the hub query in ToggleDBStatus.
            dbCommandGUI.Connection = dbConnGUI;
        }

        // connect to DB
        private bool DBConnectGUI()
        {
            // Called on the worker thread by bgWorkerLoading and on the UI thread by Test
            // Connection.
            try
            {
                // Skips the open when the connection is already open.
                if (dbConnGUI.State != ConnectionState.Open)
                {
                    // May block for up to the connect timeout, which is why the load path runs it
                    // on bgWorkerLoading.
                    dbConnGUI.Open();
                }
            }
            catch (Exception e)
            {
                // Logged with the instance name.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error connecting to the database: {1}", instanceName, e.Message));
                // The caller reads the connection state or this result to set the status icon.
                return false;
            }
            // True means dbConnGUI is open.
            return true;
        }

        // disconnect from DB
        public bool DBDisconnectGUI()
        {
            // Called after ToggleDBStatus(true) has finished its queries.
            try
            {
                // Closes the UI connection.
                dbConnGUI.Close();
            }
            catch (Exception e)
            {
                // Logged with the instance name.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error disconnecting to the database: {1}", instanceName, e.Message));
                // Callers do not act on this result.
                return false;
            }
            // True when the close raised no exception.
            return true;
        }

        /*
         * toggles status of read clock
         */
        private void ToggleEnabledStatus(bool ok)
        {
            // Stored first because the last line combines it with dbOK.
            enabled = ok;
            // True starts the countdown, false pauses it.
            if (ok)
            {
                // Index 3 of imageListControls is the pause image.
                radButtonPlayPause.ImageIndex = 3; // change play button to pause
                // No heartbeat without a database, since agentStatus exists only when dbOK is
                // true.
                if (dbOK)
                {
                    // Reports the agent running with its read interval.
                    agentStatus.HeartBeat(true, "Datafeed Active", clockInterval);
                }
            }
            else
            {
                // Index 0 of imageListControls is the play image.
                radButtonPlayPause.ImageIndex = 0; // change pause button to play
                // Same guard as above.
                if (dbOK)
                {
                    // The first argument is still true here; only the message says the feed is
                    // paused.
                    agentStatus.HeartBeat(true, "Datafeed Inactive", clockInterval);
                }

            }
            // The timer and Read Now run only with both a database and the user's go-ahead;
            // pausing stops the timer but leaves clockSeconds where it was, so resuming continues
            // the countdown.
            timerDatafeed.Enabled = radButtonReadNow.Enabled = dbOK && enabled;
        }

        /*
         * toggles the status of the DB indicator
         */
        private void ToggleDBStatus(bool ok)
        {
            // Stored first; HeartBeat guards across the form depend on it.
            dbOK = ok;
            // Expects dbConnGUI to be open, because the source lookup and hub query below use it;
            // callers close it only after this returns.
            if (ok)
            {
                // get a datalog agent
                int port = 3306;
                // With the "3306" default this leaves the port unchanged.
                int.TryParse(MySQLPort, out port);
                // A new status agent for each successful connection, built from the same
                // credentials as the feed connection.
                agentStatus = new AgentStatus(MySQLServer, port, DatabaseName, MySQLUserid, MySQLPassword);
                // Module name reported by the heartbeat.
                agentStatus.ModuleName = "Custom";

                // Index 0 of imageListStatus is the connected image.
                pictureBoxDBStatus.Image = imageListStatus.Images[0];
                // Reports the current play or pause state right away.
                if (enabled)
                {
                    // Running with its interval.
                    agentStatus.HeartBeat(true, "Datafeed Active", clockInterval);

                }
                else
                {
                    // Paused, still reported through the first argument as alive.
                    agentStatus.HeartBeat(true, "Datafeed Inactive", clockInterval);
                }


                // get source id
                dataSourceID = 0;
                // A failed lookup is logged, and new rows are then written with source ID 0.
                try
                {
                    // Uses the GUI connection, which is open at this point.
                    SourceTracking sourceTracking = new SourceTracking(dbConnGUI, string.Empty);
                    // Finds or registers a source named "Curator" of aggregation type and returns
                    // its ID.
                    dataSourceID = sourceTracking.GetSourceId("Curator", "Curator", SourceTracking.SourceType.AggregationService, "https://curator.io/", null);
                }
                catch (Exception ee)
                {
                    // Only logged; the hub list below is still loaded.
                    ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, ee.Message));
                }

                // populate the combobox of content groups (hubs)
                comboBoxContentGroup.Items.Clear();
                // Cleared together with the combo box so the two stay in step after a reconnect.
                contentGroups.Clear();
                // "Global" is always the first entry.
                comboBoxContentGroup.Items.Add("Global");
                // A null hub ID selects topics with no hub.
                contentGroups.Add("Global", null);
                // Reads every hub; an exception here propagates to the caller.
                dbCommandGUI.CommandText = "SELECT ID, hub_name FROM sr_users_hub";
                // The reader must be closed before dbConnGUI can run another command or be closed.
                MySqlDataReader reader = dbCommandGUI.ExecuteReader();
                // With no rows only "Global" is offered.
                if (reader.HasRows)
                {
                    // Hubs are listed in the order the query returns them.
                    while (reader.Read())
                    {
                        // Hub name from the second column.
                        string name = reader.GetString(1);
                        // If two hubs share a name, only the first is listed.
                        if (contentGroups.ContainsKey(name) == false)
                        {
                            // The ID comes from the first column.
                            contentGroups.Add(name, reader.GetInt32(0));
                            // The combo box holds names only; IDs are looked up through
                            // contentGroups.
                            comboBoxContentGroup.Items.Add(name);
                        }
                    }
                }
                // Frees the connection for DBDisconnectGUI.
                reader.Close();
                // In a drop-down list, setting Text selects the matching item, and the selection
                // change sets hubID and hubClause.
                comboBoxContentGroup.Text = contentGroup;
                // A negative index means the saved hub name was not found.
                if (comboBoxContentGroup.SelectedIndex < 0)
                {
                    // Falls back to the hub-less topics.
                    comboBoxContentGroup.Text = "Global";
                }

            }
            else
            {
                // Index 1 of imageListStatus is the not-connected image.
                pictureBoxDBStatus.Image = imageListStatus.Images[1];
            }

            // Hubs can be chosen only while the list came from a live database.
            comboBoxContentGroup.Enabled = dbOK;

            // Same combined rule as in ToggleEnabledStatus, so losing the database also stops the
            // countdown.
            timerDatafeed.Enabled = radButtonReadNow.Enabled = dbOK && enabled;

        }

        /*
         * click to test DB connect
         */
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            // The connection attempt below blocks the UI thread for up to the connect timeout.
            Cursor = Cursors.WaitCursor;

            // The text boxes are copied into the fields only here, so the next background read
            // uses the values last tested.
            MySQLServer = textBoxMysqlServer.Text;
            // Copied from the Setup page.
            DatabaseName = textBoxMysqlDatabase.Text;
            // Copied from the Setup page.
            MySQLUserid = textBoxMysqlUserid.Text;
            // Copied from the Setup page.
            MySQLPassword = textBoxMysqlPassword.Text;

            // Rebuilds dbConnGUI from the values just copied.
            DBInitGUI();
            // On failure the status turns red and the countdown stops.
            if (DBConnectGUI() == false)
            {
                // Also disables the hub combo box.
                ToggleDBStatus(false);
                // Shown after the status change.
                MessageBox.Show("Could not connect to database.");
            }
            else
            {
                // Runs before the disconnect because it queries the still-open dbConnGUI.
                ToggleDBStatus(true);
                // Shown after the hub list has been refreshed.
                MessageBox.Show("Successful connection to database.");
                // The GUI connection is only held open for this test.
                DBDisconnectGUI();
            }

            // Reset on both paths.
            Cursor = Cursors.Default;
        }

        /*
         * timer to read the feed
         */
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            // Each tick takes one second off through the property, which also refreshes the clock
            // text.
            clockSeconds--;
            // Only the tick that reaches exactly zero starts a read.
            if (clockSeconds == 0)
            {
                // Stopped so no tick fires while the worker runs; the completion handler restarts
                // it.
                timerDatafeed.Stop();
                // Both buttons are off during a read, which prevents a second RunWorkerAsync on a
                // busy worker.
                radButtonPlayPause.Enabled = radButtonReadNow.Enabled = false;
                // Shown only as the status line.
                errMsg = "Reading Feed";
                // Time-stamped status, for example "10:15:00 AM  Reading Feed" depending on
                // culture.
                textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);
                // Cleared before the worker starts, so any text in it afterwards comes from this
                // run.
                errMsg = string.Empty;
                // The grid is copied here on the UI thread because the worker does not read the
                // grid.
                List<CuratorFeed> curatorFeeds = new List<CuratorFeed>();
                // Copies every row, including blank ones; ReadFeed skips rows missing either
                // value.
                for (int i = 0; i < gridCuratorIDs.Rows.Count; i++)
                {
                    // A separate object per row for the worker.
                    CuratorFeed curatorFeed = new CuratorFeed();
                    // Topic from the first column, trimmed.
                    curatorFeed.topic = Convert.ToString(gridCuratorIDs.Rows[i].Cells[0].Value).Trim();
                    // Feed ID from the second column, trimmed.
                    curatorFeed.id = Convert.ToString(gridCuratorIDs.Rows[i].Cells[1].Value).Trim();
                    // Kept in grid order.
                    curatorFeeds.Add(curatorFeed);
                }
                // Passes the list as e.Argument for backgroundWorkerDatafeed_DoWork.
                bgWorkerDatafeed.RunWorkerAsync(curatorFeeds);
            }
        }

        /*
         * finish reading the feed thread
         */
        private void backgroundWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // let the user know
            if (errMsg.Length == 0)
            {
                // An empty errMsg after the run counts as success.
                errMsg = "Feed read successfully.";
                // Heartbeat only with a created agentStatus.
                if (dbOK)
                {
                    // Reports success with the interval.
                    agentStatus.HeartBeat(true, errMsg, clockInterval);
                }
            }
            else
            {
                // Failure path: errMsg holds the last error the worker saw.
                if (dbOK)
                {
                    // The heartbeat carries the error text.
                    agentStatus.HeartBeat(false, errMsg, clockInterval);
                }
                // Logged with the instance name.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, errMsg));
            }
            // The status line shows either the success text or the last error.
            textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);

            // start timer again
            if (dbOK && enabled)
            {
                // Restarts the full interval, for example 15 minutes gives 900 seconds.
                clockSeconds = clockInterval * 60;
                // Resumes counting only if the user has not paused and the database is still
                // marked OK.
                timerDatafeed.Start();
                // Read Now comes back only with the timer.
                radButtonReadNow.Enabled = true;
            }
            // Play/pause always returns so the user can resume after a pause.
            radButtonPlayPause.Enabled = true;
        }

        /*
         * thread to read the feed
         */
        private void backgroundWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            // Rebuilds dbConn from the fields on this worker thread.
            DBInit();
            // A failed connect ends the run, and the completion handler reports the message.
            if (DBConnect() == false)
            {
                // Picked up by the completion handler.
                errMsg = "Could not connect to database.";
                // Nothing is read without a database.
                return;
            }

            // tell the database table not to update
            try
            {
                // Opens one transaction around every feed, so the inserts, updates and deletes of
                // a run are committed together.
                dbCommand.CommandText = "BEGIN";
                // A failure here is recorded, but the feeds are still read.
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception er)
            {
                // Recorded for the completion handler.
                errMsg = er.Message;
                // Logged with the instance name.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, er.Message));
            }

            // check each id
            List<CuratorFeed> curatorFeeds = (List<CuratorFeed>)e.Argument;
            // Runs on this thread; it reports trouble only through errMsg and the log, never by
            // throwing.
            ReadFeed(curatorFeeds);

            // tell the database to keep it all
            try
            {
                // Commits what ReadFeed wrote, including feeds that failed part way.
                dbCommand.CommandText = "COMMIT";
                // Executed on the same connection that ran BEGIN.
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception er)
            {
                // Recorded for the completion handler.
                errMsg = er.Message;
                // Logged with the instance name.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, er.Message));
            }

            // The connection is closed after each run; the next run builds a new one.
            DBDisconnect();
        }

        /*
         * read the Curator feed
         */
        private void ReadFeed(List<CuratorFeed> curatorFeeds)
        {
            // check each id
            // do not parallelize this loop, we want to keep the priority in the feed items
            foreach (var anId in curatorFeeds)
            {
                // Each feed has its own try, so a failing request or parse skips only that feed.
                try
                {
                    // Topic name under which the posts are stored.
                    string topic = anId.topic;
                    // Feed ID substituted into URL.
                    string id = anId.id;
                    // Both values are needed, so a row like "News~" is skipped here.
                    if (topic.Length == 0 || id.Length == 0)
                    {
                        // incomplete information to read the feed
                        continue;
                    }

                    // Collects the posts that pass the filters, in feed order; a post with several
                    // images adds one entry per image.
                    List<Curator> curations = new List<Curator>();
                    // URL takes the feed ID as {0} and the API key as {1}; an HTTP error status
                    // throws and skips this feed.
                    using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(string.Format(URL, id, apiKey)).GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        // fill curations with the data
                        JObject jsonObject = JObject.Parse(streamReader.ReadToEnd());
                        // Expects a "posts" array at the top level of the JSON response.
                        foreach (JObject curatorFeed in jsonObject["posts"])
                        {
                            // Defaults leave missing string fields empty and posttype as "text".
                            Curator curation = new Curator();
                            // This ID is stored as datafeedChar and is what later runs match on.
                            curation.id = (string)curatorFeed["id"];
                            // Network name from the post.
                            curation.network = (string)curatorFeed["network_name"];
                            // Screen name from the post.
                            curation.account = (string)curatorFeed["user_screen_name"];
                            // Full name from the post.
                            curation.name = (string)curatorFeed["user_full_name"];
                            // User image from the post.
                            curation.avatar = (string)curatorFeed["user_image"];
                            // Post text.
                            curation.post = (string)curatorFeed["text"];

                            // Only the value 1 counts as having an image.
                            curation.hasImage = (int)curatorFeed["has_image"] == 1;
                            // A video counts only when has_video is 1 and the video field is not
                            // an empty string.
                            curation.hasVideo = (int)curatorFeed["has_video"] == 1 && (string)curatorFeed["video"] != "";

                            // filter for different types
                            if (photos == false && curation.hasImage == true)
                            {
                                // Photo filter: a post with an image is dropped, whether or not it
                                // has a video.
                                continue;
                            }
                            // Video filter.
                            if (videos == false && curation.hasVideo == true)
                            {
                                // Drops the post.
                                continue;
                            }
                            // Text filter: posts with neither an image nor a video are dropped
                            // when textOnly is false.
                            if (textOnly == false && curation.hasVideo == false && curation.hasImage == false)
                            {
                                // Drops the post.
                                continue;
                            }

                            // A thumbnail is read only for media posts.
                            if (curation.hasVideo || curation.hasImage)
                            {
                                // Shared by all image rows split from this post.
                                curation.thumbnail = (string)curatorFeed["thumbnail"];
                            }

                            // An image wins over a video, so a post with both is stored as image
                            // rows.
                            if (curation.hasImage)
                            {
                                // Posts with several images carry them in this array.
                                JArray imageArray = (JArray)curatorFeed["images"];
                                // An empty array means a single image described by the post's own
                                // fields.
                                if (imageArray.Count == 0)
                                {
                                    // Image URL from the post.
                                    curation.media = (string)curatorFeed["image"];
                                    // Width from the post.
                                    curation.width = (int)curatorFeed["image_width"];
                                    // Height from the post.
                                    curation.height = (int)curatorFeed["image_height"];
                                    // Marks the row as an image.
                                    curation.posttype = "image";
                                    // Stored under the post's own ID.
                                    curations.Add(curation);
                                }
                                else
                                {
                                    // Counter for the per-image suffix, starting at 1.
                                    int ix = 1;
                                    // Each image becomes its own row, sharing the post's text and
                                    // author.
                                    foreach (JObject curatorImage in imageArray)
                                    {
                                        // A fresh object so each image gets its own ID and media.
                                        Curator curationImage = new Curator();
                                        // Copied from the post.
                                        curationImage.network = curation.network;
                                        // Copied from the post.
                                        curationImage.account = curation.account;
                                        // Copied from the post.
                                        curationImage.name = curation.name;
                                        // Copied from the post.
                                        curationImage.avatar = curation.avatar;
                                        // Copied from the post.
                                        curationImage.post = curation.post;
                                        // Each split row is an image row.
                                        curationImage.hasImage = true;
                                        // Each split row is an image row, never a video row.
                                        curationImage.hasVideo = false;
                                        // All split rows share the post thumbnail.
                                        curationImage.thumbnail = curation.thumbnail;

                                        // Post "abc" with two images gives "abc-1" and "abc-2", so
                                        // each image matches its own row on later runs.
                                        curationImage.id = string.Format("{0}-{1}", curation.id, ix);
                                        // Image URL from the array entry.
                                        curationImage.media = (string)curatorImage["url"];
                                        // Width from the array entry.
                                        curationImage.width = (int)curatorImage["width"];
                                        // Height from the array entry.
                                        curationImage.height = (int)curatorImage["height"];
                                        // Marks the row as an image.
                                        curationImage.posttype = "image";
                                        // Appended in array order, which keeps their relative
                                        // priority.
                                        curations.Add(curationImage);
                                        // Next suffix.
                                        ix++;
                                    }
                                }
                            }
                            else if (curation.hasVideo)
                            {
                                // Video URL from the post.
                                curation.media = (string)curatorFeed["video"];
                                // Width from the post.
                                curation.width = (int)curatorFeed["video_width"];
                                // Height from the post.
                                curation.height = (int)curatorFeed["video_height"];
                                // Marks the row as a video.
                                curation.posttype = "video";
                                // Stored under the post's own ID.
                                curations.Add(curation);
                            }
                            else
                            {
                                // Text posts keep the default posttype "text", empty media and
                                // zero size.
                                curations.Add(curation);

                            }
                        }
                    }

                    // update the database
                    Dictionary<string, CustomRecord> customIDs;
                    // Finds or creates the topic in the selected hub and loads its existing rows
                    // keyed by datafeedChar.
                    int topicID = SetTopicID(topic, out customIDs);
                    // topicID 0 means the topic lookup or insert, or the query of its rows, failed.
                    // The feed is skipped and its rows are left unchanged.
                    if (topicID == 0)
                    {
                        // must have topics to write
                        continue;
                    }
                    // Priorities count down from the number of entries, so the first post gets the
                    // highest value: three entries get 3, 2 and 1.
                    int priority = curations.Count;
                    // Processed in feed order so the priorities follow that order.
                    foreach (var curation in curations)
                    {
                        // A failure on one post is logged and the loop moves on to the next.
                        try
                        {
                            // Existing row for this post, if any.
                            CustomRecord existingRecord;
                            // Matching is by post ID within the topic.
                            if (customIDs.TryGetValue(curation.id, out existingRecord) == true)
                            {
                                // record exists
                                existingRecord.keep = true;
                                // Existing rows only have their priority refreshed; their tags are
                                // not rewritten.
                                if (priority != existingRecord.priority)
                                {
                                    // only update if priority is different
                                    dbCommand.CommandText = string.Format("UPDATE custom SET priority={0} WHERE ID={1}", priority, existingRecord.id);
                                    // Runs inside the run's transaction.
                                    dbCommand.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // insert new record
                                dbCommand.CommandText = string.Format("INSERT INTO custom (topicID, output, priority, datafeedChar, sourceID) VALUES({0}, 1, {1}, @datafeedChar, {2})",
                                    topicID, priority, dataSourceID);
                                // Cleared because the command is reused and still holds parameters
                                // from the previous statement.
                                dbCommand.Parameters.Clear();
                                // A null ID is stored as an empty string.
                                dbCommand.Parameters.AddWithValue("@datafeedChar", curation.id ?? string.Empty);
                                // Inserts the main row with output set to 1.
                                dbCommand.ExecuteNonQuery();
                                // ID of the row just inserted, used as customID for its tags.
                                int customID = (int)dbCommand.LastInsertedId;
                                // Writes ten key/value tag rows for each new post.
                                foreach (var keyValue in new Dictionary<string, string>
                                {
                                    {  "network", curation.network },
                                    {  "post", curation.post },
                                    {  "account", curation.account },
                                    {  "name", curation.name },
                                    {  "avatar", curation.avatar },
                                    {  "posttype", curation.posttype },
                                    {  "thumbnail", curation.thumbnail },
                                    {  "media", curation.media },
                                    {  "width", curation.width.ToString() },
                                    {  "height", curation.height.ToString() },
                                })
                                {
                                    // Default tag type.
                                    string type = "text";
                                    // Only the size tags are typed as numbers.
                                    if (keyValue.Key == "width" || keyValue.Key == "height")
                                    {
                                        // Numeric tag type.
                                        type = "number";
                                    }

                                    // The key and type come from the fixed set in this loop; the
                                    // value goes through a parameter.
                                    dbCommand.CommandText = string.Format("INSERT INTO custom_tag (customID, `key`, `value`, `type`) VALUES ({0}, '{1}', @value, '{2}')",
                                         customID, keyValue.Key, type);
                                    // Cleared again for each tag row.
                                    dbCommand.Parameters.Clear();
                                    // A null value, such as a missing network name, is stored as
                                    // an empty string.
                                    dbCommand.Parameters.AddWithValue("@value", keyValue.Value ?? string.Empty);
                                    // One insert per tag.
                                    dbCommand.ExecuteNonQuery();
                                }
                            }
                            // The next post gets one less.
                            priority--;
                        }
                        catch (Exception er)
                        {
                            // Recorded for the completion handler.
                            errMsg = er.Message;
                            // Logged with the instance name.
                            ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, er.Message));
                        }
                    }

                    // trim database
                    foreach (var existingRecord in customIDs.Values)
                    {
                        // Rows this run did not see in the feed are deleted, so the topic holds
                        // only what the feed currently returns.
                        if (existingRecord.keep == false)
                        {
                            // Deletes by row ID.
                            dbCommand.CommandText = string.Format("DELETE FROM custom WHERE ID={0}", existingRecord.id);
                            // Runs inside the run's transaction.
                            dbCommand.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception er)
                {
                    // Recorded for the completion handler.
                    errMsg = er.Message;
                    // Logged with the instance name.
                    ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, er.Message));
                }
            }
        }

        /*
         * click to read now
         */
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            // Set to 1 so the tick below brings it to 0 and starts a read at once.
            clockSeconds = 1;
            // Reuses the tick path so the read starts with the same button and timer handling.
            timerDatafeed_Tick(null, null);
        }

        /*
         * thread to load database information
         */
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread so the blocking open does not freeze the window at startup.
            DBInitGUI();
            // The result is not used here; the completion handler checks the connection state
            // instead.
            DBConnectGUI();
        }

        /*
         * finish the thread to load database information
         */
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An open connection means the background attempt succeeded.
            if (dbConnGUI.State == ConnectionState.Open)
            {
                // Must run while dbConnGUI is still open, since it queries hubs and the source
                // through it.
                ToggleDBStatus(true);
                // Closed once the hub list is loaded.
                DBDisconnectGUI();
            }
            else
            {
                // Shows the not-connected icon and keeps the timer off.
                ToggleDBStatus(false);
            }

            // set status, play or pause
            ToggleEnabledStatus(enabled);
        }

        /*
         * change of datafeed interval
         */
        private void numericUpDownDatafeedInterval_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while FormMain_Load sets the saved value.
            if (ignoreEvents == true)
            {
                // Keeps the countdown as loaded.
                return;
            }
            // The control limits this to 1 to 1440 minutes.
            clockInterval = (int)numericUpDownDatafeedInterval.Value;
            // Restarts the countdown at once, for example 30 gives 1800 seconds, shown as "30:00".
            clockSeconds = clockInterval * 60;
        }

        /*
         * InstanceName changed
         */
        private void textBoxInstance_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and also when the instance property sets the text box.
            this.Text = instanceName = textBoxInstance.Text;
        }

        /*
         * click to get database
         */
        private void radButtonGetDBInfo_Click(object sender, EventArgs e)
        {
            // The Flow lookup below runs on the UI thread.
            Cursor = Cursors.WaitCursor;
            // An empty URL is refused before any request.
            if (textBoxFlowURL.Text.Length == 0)
            {
                // Prompts for a URL.
                MessageBox.Show("Please enter a Flow URL");
                // Reset before the early return.
                Cursor = Cursors.Default;
                // Nothing else changes.
                return;
            }

            // Remembered for GetInstance and the saved settings.
            flowURL = textBoxFlowURL.Text;

            // Connects to Flow at the given address.
            FlowConnect flowConnect = new FlowConnect(flowURL);
            if (flowConnect != null)
            {
                // Reads the preference set from Flow.
                var prefItems = flowConnect.GetPreferences();
                // Server address of the database.
                var mySQLServer = prefItems.GetValue("DBLocation");
                // Database name.
                var databaseName = prefItems.GetValue("DBName");
                // Both values must be present before anything is changed.
                if (mySQLServer.Length > 0 && databaseName.Length > 0)
                {
                    // Only the server and database name come from Flow; user ID and password stay
                    // as typed.
                    textBoxMysqlServer.Text = mySQLServer;
                    // Database name from Flow.
                    textBoxMysqlDatabase.Text = databaseName;

                    // Runs Test Connection, which copies the text boxes into the fields,
                    // reconnects and reloads the hubs.
                    radButtonTestDBConnect.PerformClick();
                }
                else
                {
                    // Shown when either preference is empty.
                    MessageBox.Show("Couldn't get attributes from that url");
                }
            }
            else
            {
                // Same message as above.
                MessageBox.Show("Couldn't get attributes from that url");
            }

            // Reset after either message.
            Cursor = Cursors.Default;
        }

        /*
         * change to API key
         */
        private void textBoxApiKey_TextChanged(object sender, EventArgs e)
        {
            // Skipped while FormMain_Load fills the box from the saved key.
            if (ignoreEvents == false)
            {
                // Stored through the locked property; the next read uses it.
                apiKey = textBoxApiKey.Text;
            }
        }

        /*
         * change to textOnly
         */
        private void checkBoxTextOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during load.
            if (ignoreEvents == false)
            {
                // Stored through the locked property read by ReadFeed.
                textOnly = checkBoxTextOnly.Checked;
            }
        }

        /*
         * change to photos
         */
        private void checkBoxPhotos_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during load.
            if (ignoreEvents == false)
            {
                // Stored through the locked property read by ReadFeed.
                photos = checkBoxPhotos.Checked;
            }
        }

        /*
         * change to videos
         */
        private void checkBoxVideos_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during load.
            if (ignoreEvents == false)
            {
                // Stored through the locked property read by ReadFeed.
                videos = checkBoxVideos.Checked;
            }
        }

        /*
         * set the topicID and return
         */
        private int SetTopicID(string topic, out Dictionary<string, CustomRecord> customIDs)
        {
            // Stays 0 when both the lookup and the insert fail.
            int topicID = 0;
            // Always assigned, so callers get an empty dictionary rather than null.
            customIDs = new Dictionary<string, CustomRecord>();
            // Find or create the topic.
            try
            {
                // ensure topic exists
                dbCommand.CommandText = string.Format("SELECT id FROM custom_topic WHERE name = @name{0}", hubClause);
                // Clears parameters left from earlier statements.
                dbCommand.Parameters.Clear();
                // Bound once and used by both the lookup and the insert.
                dbCommand.Parameters.AddWithValue("@name", topic);
                // Must be closed before the next statement on the same connection.
                MySqlDataReader reader = dbCommand.ExecuteReader();
                // If several topics match, the first row returned is used.
                if (reader.HasRows)
                {
                    // Moves to the first row.
                    reader.Read();
                    // Topic ID from the first row.
                    topicID = reader.GetInt32(0);
                    // Closed before reading the custom rows below.
                    reader.Close();
                }
                else
                {
                    // Closed before the insert.
                    reader.Close();
                    // No hub means the new topic gets no hubID, matching the " AND hubID IS NULL"
                    // lookup.
                    if (hubID.HasValue == false)
                    {
                        // The topic name serves as both name and broadcastName.
                        dbCommand.CommandText = "INSERT INTO custom_topic (name, broadcastName) VALUES (@name, @name)";
                    }
                    else
                    {
                        // The selected hub's ID is written into the new topic.
                        dbCommand.CommandText = string.Format("INSERT INTO custom_topic (name, broadcastName, hubID) VALUES (@name, @name, {0})", hubID);
                    }
                    // Reuses the @name parameter still bound above.
                    dbCommand.ExecuteNonQuery();
                    // ID of the newly created topic.
                    topicID = (int)dbCommand.LastInsertedId;
                }
            }
            catch (Exception er)
            {
                // Recorded for the completion handler.
                errMsg = er.Message;
                // Logged without the instance prefix.
                ErrorLog.Log(errMsg);
            }

            // Load the topic's existing rows.
            try
            {
                // get the custom table data by topic
                if (topicID > 0)
                {
                    // Every row of the topic, used for matching and for deleting posts no longer
                    // in the feed.
                    dbCommand.CommandText = string.Format("SELECT id, datafeedChar, priority FROM custom WHERE topicID={0}", topicID);
                    // Must be closed before ReadFeed runs any update.
                    MySqlDataReader reader = dbCommand.ExecuteReader();
                    // A new topic has no rows, so the dictionary stays empty.
                    if (reader.HasRows)
                    {
                        // Reads every row of the topic.
                        while (reader.Read())
                        {
                            // Rows with no datafeedChar cannot be matched, so they are left out
                            // and ReadFeed never deletes them.
                            if (reader.IsDBNull(1) == false)
                            {
                                // keep starts false, so unmatched rows are deleted later.
                                CustomRecord customRecord = new CustomRecord
                                {
                                    id = reader.GetInt32(0),
                                    priority = reader.GetInt32(2)
                                };
                                // Key used to match post IDs.
                                var datafeedChar = reader.GetString(1);
                                // With duplicate datafeedChar values, only the first row is
                                // tracked; the others are neither updated nor deleted.
                                if (customIDs.ContainsKey(datafeedChar) == false)
                                {
                                    // Indexed by post ID.
                                    customIDs.Add(datafeedChar, customRecord);
                                }
                            }
                        }
                    }
                    // Frees the connection for ReadFeed's statements.
                    reader.Close();
                }
            }
            catch (Exception er)
            {
                // Without the topic's rows no post can be matched, so the feed is skipped.
                topicID = 0;
                // Recorded for the completion handler.
                errMsg = er.Message;
                // Logged without the instance prefix.
                ErrorLog.Log(errMsg);
            }

            // Positive when the topic is ready to write, 0 when the feed must be skipped.
            return topicID;
        }

        /*
         * class to represent Curator curatorFeed
         */
        private class Curator
        {
            /// <summary>
            /// One post, or one image of a post, as parsed by ReadFeed; string fields default to
            /// empty.
            /// </summary>
            public string network = string.Empty;
            /// <summary>
            /// Post text.
            /// </summary>
            public string post = string.Empty;
            /// <summary>
            /// Post ID, with a "-n" suffix for split images.
            /// </summary>
            public string id = string.Empty;
            /// <summary>
            /// Screen name.
            /// </summary>
            public string account = string.Empty;
            /// <summary>
            /// Full name.
            /// </summary>
            public string name = string.Empty;
            /// <summary>
            /// User image.
            /// </summary>
            public string avatar = string.Empty;
            /// <summary>
            /// Set only for media posts.
            /// </summary>
            public string thumbnail = string.Empty;
            /// <summary>
            /// Image or video URL; empty for text posts.
            /// </summary>
            public string media = string.Empty;
            /// <summary>
            /// Left as "text" unless ReadFeed sets "image" or "video".
            /// </summary>
            public string posttype = "text";
            /// <summary>
            /// Drives the photo filter and the image branch.
            /// </summary>
            public bool hasImage;
            /// <summary>
            /// Drives the video filter and the video branch.
            /// </summary>
            public bool hasVideo;
            /// <summary>
            /// Written as a "number" tag; 0 for text posts.
            /// </summary>
            public int width;
            /// <summary>
            /// Written as a "number" tag; 0 for text posts.
            /// </summary>
            public int height;
        }

        /*
         * class to represent record in our custom table
         */
        private class CustomRecord
        {
            /// <summary>
            /// ID of the custom row, used by UPDATE and DELETE.
            /// </summary>
            public int id;
            /// <summary>
            /// Stored priority, compared to skip updates that would change nothing.
            /// </summary>
            public int priority;
            /// <summary>
            /// Set by ReadFeed when the feed still contains the post; rows left false are deleted.
            /// </summary>
            public bool keep;
        }

        /*
         * class to represent input for another thread
         */
        private class CuratorFeed
        {
            /// <summary>
            /// Trimmed topic from the grid's first column.
            /// </summary>
            public string topic = string.Empty;
            /// <summary>
            /// Trimmed feed ID from the grid's second column.
            /// </summary>
            public string id = string.Empty;
        }

        /*
         * combobox change of content group
         */
        private void comboBoxContentGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box text is the hub name.
            contentGroup = comboBoxContentGroup.Text;
            // Sets hubID to null when the name is "Global" and also when the name is not in the
            // map.
            contentGroups.TryGetValue(contentGroup, out hubID);
            // A real hub restricts lookups to its ID.
            if (hubID.HasValue)
            {
                // For example hub 7 gives " AND hubID=7".
                hubClause = string.Format(" AND hubID={0}", hubID);
            }
            else
            {
                // Global matches only topics with no hub.
                hubClause = " AND hubID IS NULL";
            }
        }

        /// <summary>
        /// Closing one window removes its instance unless the whole application is exiting.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On exit, FormMain_FormClosed saves the instance instead of asking.
            if (Globals.exit == true)
            {
                // application is being shut down, save all settings
                return;
            }

            // Cancelling keeps the window and its instance.
            if (MessageBox.Show("Are you sure you want to delete this instance?", "Delete Instance", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                // Stops the close.
                e.Cancel = true;
            }
        }

        /*
         * change of user enablement
         */
        private void radButtonPlayPause_Click(object sender, EventArgs e)
        {
            // Flips the user's choice; the timer still runs only if the database is OK.
            ToggleEnabledStatus(!enabled);
        }
    }
}
