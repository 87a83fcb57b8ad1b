namespace dummyReader
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radPageViewMain = new Telerik.WinControls.UI.RadPageView();
            this.radPageRun = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageSetup = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageCurator = new Telerik.WinControls.UI.RadPageViewPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxInstance = new System.Windows.Forms.TextBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.radButtonPlayPause = new Telerik.WinControls.UI.RadButton();
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.radButtonReadNow = new Telerik.WinControls.UI.RadButton();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownDatafeedInterval = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxContentGroup = new System.Windows.Forms.ComboBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.radButtonTestDBConnect = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFlowURL = new System.Windows.Forms.TextBox();
            this.radButtonGetDBInfo = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxApiKey = new System.Windows.Forms.TextBox();
            this.gridCuratorIDs = new Telerik.WinControls.UI.RadGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxTextOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxPhotos = new System.Windows.Forms.CheckBox();
            this.checkBoxVideos = new System.Windows.Forms.CheckBox();
            this.timerDatafeed = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.radPageViewMain.SuspendLayout();
            this.radPageRun.SuspendLayout();
            this.radPageSetup.SuspendLayout();
            this.radPageCurator.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCuratorIDs)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPageViewMain
            // 
            this.radPageViewMain.Controls.Add(this.radPageRun);
            this.radPageViewMain.Controls.Add(this.radPageSetup);
            this.radPageViewMain.Controls.Add(this.radPageCurator);
            this.radPageViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageViewMain.Name = "radPageViewMain";
            this.radPageViewMain.TabIndex = 0;
            // 
            // radPageRun
            // 
            this.radPageRun.Controls.Add(this.groupBox5);
            this.radPageRun.Controls.Add(this.radGroupBox2);
            this.radPageRun.Controls.Add(this.groupBox1);
            this.radPageRun.Controls.Add(this.textBoxStatus);
            this.radPageRun.Name = "radPageRun";
            this.radPageRun.Text = "Run";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.textBoxInstance);
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(456, 50);
            this.groupBox5.Text = "Instance";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Name";
            // 
            // textBoxInstance
            // 
            this.textBoxInstance.Location = new System.Drawing.Point(90, 19);
            this.textBoxInstance.Name = "textBoxInstance";
            this.textBoxInstance.Size = new System.Drawing.Size(350, 20);
            this.textBoxInstance.TabIndex = 0;
            this.textBoxInstance.TextChanged += new System.EventHandler(this.textBoxInstance_TextChanged);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.Controls.Add(this.textBoxClock);
            this.radGroupBox2.Controls.Add(this.radButtonPlayPause);
            this.radGroupBox2.Controls.Add(this.radButtonReadNow);
            this.radGroupBox2.Controls.Add(this.label10);
            this.radGroupBox2.Controls.Add(this.pictureBoxDBStatus);
            this.radGroupBox2.Controls.Add(this.label15);
            this.radGroupBox2.Controls.Add(this.numericUpDownDatafeedInterval);
            this.radGroupBox2.Controls.Add(this.label16);
            this.radGroupBox2.Location = new System.Drawing.Point(8, 64);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(456, 96);
            this.radGroupBox2.Text = "Datafeed";
            // 
            // textBoxClock
            // 
            this.textBoxClock.Location = new System.Drawing.Point(10, 24);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(60, 20);
            this.textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // radButtonPlayPause
            // 
            this.radButtonPlayPause.ImageIndex = 0;
            this.radButtonPlayPause.ImageList = this.imageListControls;
            this.radButtonPlayPause.Location = new System.Drawing.Point(80, 20);
            this.radButtonPlayPause.Name = "radButtonPlayPause";
            this.radButtonPlayPause.Size = new System.Drawing.Size(32, 28);
            this.radButtonPlayPause.TabIndex = 1;
            this.toolTip.SetToolTip(this.radButtonPlayPause, "Play / Pause");
            this.radButtonPlayPause.Click += new System.EventHandler(this.radButtonPlayPause_Click);
            // 
            // imageListControls
            // 
            this.imageListControls.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListControls.ImageSize = new System.Drawing.Size(16, 16);
            // blank placeholders: 0 play, 3 pause
            this.imageListControls.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageListControls.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageListControls.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageListControls.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // radButtonReadNow
            // 
            this.radButtonReadNow.Enabled = false;
            this.radButtonReadNow.Location = new System.Drawing.Point(120, 20);
            this.radButtonReadNow.Name = "radButtonReadNow";
            this.radButtonReadNow.Size = new System.Drawing.Size(80, 28);
            this.radButtonReadNow.TabIndex = 2;
            this.radButtonReadNow.Text = "Read Now";
            this.radButtonReadNow.Click += new System.EventHandler(this.buttonReadNow_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(220, 27);
            this.label10.Name = "label10";
            this.label10.Text = "Database";
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(290, 24);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(20, 20);
            this.toolTip.SetToolTip(this.pictureBoxDBStatus, "Database status");
            // 
            // imageListStatus
            // 
            this.imageListStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListStatus.ImageSize = new System.Drawing.Size(16, 16);
            // blank placeholders: 0 connected, 1 not connected
            this.imageListStatus.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageListStatus.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 64);
            this.label15.Name = "label15";
            this.label15.Text = "Read every";
            // 
            // numericUpDownDatafeedInterval
            // 
            this.numericUpDownDatafeedInterval.Location = new System.Drawing.Point(80, 61);
            this.numericUpDownDatafeedInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numericUpDownDatafeedInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDatafeedInterval.Name = "numericUpDownDatafeedInterval";
            this.numericUpDownDatafeedInterval.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDatafeedInterval.TabIndex = 3;
            this.numericUpDownDatafeedInterval.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDownDatafeedInterval.ValueChanged += new System.EventHandler(this.numericUpDownDatafeedInterval_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(146, 64);
            this.label16.Name = "label16";
            this.label16.Text = "minutes";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.comboBoxContentGroup);
            this.groupBox1.Location = new System.Drawing.Point(8, 166);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(456, 50);
            this.groupBox1.Text = "Content Group";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 22);
            this.label11.Name = "label11";
            this.label11.Text = "Hub";
            // 
            // comboBoxContentGroup
            // 
            this.comboBoxContentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContentGroup.Enabled = false;
            this.comboBoxContentGroup.Location = new System.Drawing.Point(90, 19);
            this.comboBoxContentGroup.Name = "comboBoxContentGroup";
            this.comboBoxContentGroup.Size = new System.Drawing.Size(220, 21);
            this.comboBoxContentGroup.TabIndex = 4;
            this.comboBoxContentGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentGroup_SelectedIndexChanged);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(8, 222);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(456, 84);
            // 
            // radPageSetup
            // 
            this.radPageSetup.Controls.Add(this.groupBox3);
            this.radPageSetup.Controls.Add(this.radGroupBox1);
            this.radPageSetup.Name = "radPageSetup";
            this.radPageSetup.Text = "Setup";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBoxMysqlServer);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.groupBox3.Controls.Add(this.radButtonTestDBConnect);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(456, 136);
            this.groupBox3.Text = "MySQL";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 24);
            this.label4.Name = "label4";
            this.label4.Text = "Server";
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.Location = new System.Drawing.Point(90, 21);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(250, 20);
            this.textBoxMysqlServer.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 50);
            this.label8.Name = "label8";
            this.label8.Text = "Database";
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(90, 47);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(250, 20);
            this.textBoxMysqlDatabase.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 76);
            this.label6.Name = "label6";
            this.label6.Text = "User ID";
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(90, 73);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(250, 20);
            this.textBoxMysqlUserid.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 102);
            this.label7.Name = "label7";
            this.label7.Text = "Password";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(90, 99);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(250, 20);
            this.textBoxMysqlPassword.TabIndex = 3;
            this.textBoxMysqlPassword.UseSystemPasswordChar = true;
            // 
            // radButtonTestDBConnect
            // 
            this.radButtonTestDBConnect.Location = new System.Drawing.Point(350, 95);
            this.radButtonTestDBConnect.Name = "radButtonTestDBConnect";
            this.radButtonTestDBConnect.Size = new System.Drawing.Size(96, 28);
            this.radButtonTestDBConnect.TabIndex = 4;
            this.radButtonTestDBConnect.Text = "Test Connection";
            this.radButtonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.Controls.Add(this.label2);
            this.radGroupBox1.Controls.Add(this.textBoxFlowURL);
            this.radGroupBox1.Controls.Add(this.radButtonGetDBInfo);
            this.radGroupBox1.Location = new System.Drawing.Point(8, 150);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(456, 60);
            this.radGroupBox1.Text = "Flow";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 26);
            this.label2.Name = "label2";
            this.label2.Text = "Flow URL";
            // 
            // textBoxFlowURL
            // 
            this.textBoxFlowURL.Location = new System.Drawing.Point(90, 23);
            this.textBoxFlowURL.Name = "textBoxFlowURL";
            this.textBoxFlowURL.Size = new System.Drawing.Size(250, 20);
            this.textBoxFlowURL.TabIndex = 5;
            // 
            // radButtonGetDBInfo
            // 
            this.radButtonGetDBInfo.Location = new System.Drawing.Point(350, 19);
            this.radButtonGetDBInfo.Name = "radButtonGetDBInfo";
            this.radButtonGetDBInfo.Size = new System.Drawing.Size(96, 28);
            this.radButtonGetDBInfo.TabIndex = 6;
            this.radButtonGetDBInfo.Text = "Get Database";
            this.toolTip.SetToolTip(this.radButtonGetDBInfo, "Read the database location from Flow");
            this.radButtonGetDBInfo.Click += new System.EventHandler(this.radButtonGetDBInfo_Click);
            // 
            // radPageCurator
            // 
            this.radPageCurator.Controls.Add(this.label3);
            this.radPageCurator.Controls.Add(this.textBoxApiKey);
            this.radPageCurator.Controls.Add(this.gridCuratorIDs);
            this.radPageCurator.Controls.Add(this.groupBox2);
            this.radPageCurator.Name = "radPageCurator";
            this.radPageCurator.Text = "Feeds";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 12);
            this.label3.Name = "label3";
            this.label3.Text = "API Key";
            // 
            // textBoxApiKey
            // 
            this.textBoxApiKey.Location = new System.Drawing.Point(70, 9);
            this.textBoxApiKey.Name = "textBoxApiKey";
            this.textBoxApiKey.Size = new System.Drawing.Size(394, 20);
            this.textBoxApiKey.TabIndex = 0;
            this.textBoxApiKey.TextChanged += new System.EventHandler(this.textBoxApiKey_TextChanged);
            // 
            // gridCuratorIDs
            // 
            this.gridCuratorIDs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCuratorIDs.Columns.Add("Topic", "Topic");
            this.gridCuratorIDs.Columns.Add("FeedID", "Feed ID");
            this.gridCuratorIDs.Location = new System.Drawing.Point(8, 36);
            this.gridCuratorIDs.Name = "gridCuratorIDs";
            this.gridCuratorIDs.Size = new System.Drawing.Size(456, 214);
            this.gridCuratorIDs.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxTextOnly);
            this.groupBox2.Controls.Add(this.checkBoxPhotos);
            this.groupBox2.Controls.Add(this.checkBoxVideos);
            this.groupBox2.Location = new System.Drawing.Point(8, 256);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(456, 50);
            this.groupBox2.Text = "Content";
            // 
            // checkBoxTextOnly
            // 
            this.checkBoxTextOnly.AutoSize = true;
            this.checkBoxTextOnly.Location = new System.Drawing.Point(10, 20);
            this.checkBoxTextOnly.Name = "checkBoxTextOnly";
            this.checkBoxTextOnly.Text = "Text Only";
            this.checkBoxTextOnly.CheckedChanged += new System.EventHandler(this.checkBoxTextOnly_CheckedChanged);
            // 
            // checkBoxPhotos
            // 
            this.checkBoxPhotos.AutoSize = true;
            this.checkBoxPhotos.Location = new System.Drawing.Point(120, 20);
            this.checkBoxPhotos.Name = "checkBoxPhotos";
            this.checkBoxPhotos.Text = "Photos";
            this.checkBoxPhotos.CheckedChanged += new System.EventHandler(this.checkBoxPhotos_CheckedChanged);
            // 
            // checkBoxVideos
            // 
            this.checkBoxVideos.AutoSize = true;
            this.checkBoxVideos.Location = new System.Drawing.Point(230, 20);
            this.checkBoxVideos.Name = "checkBoxVideos";
            this.checkBoxVideos.Text = "Videos";
            this.checkBoxVideos.CheckedChanged += new System.EventHandler(this.checkBoxVideos_CheckedChanged);
            // 
            // timerDatafeed
            // 
            this.timerDatafeed.Interval = 1000;
            this.timerDatafeed.Tick += new System.EventHandler(this.timerDatafeed_Tick);
            // 
            // bgWorkerDatafeed
            // 
            this.bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDatafeed_DoWork);
            this.bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 340);
            this.Controls.Add(this.radPageViewMain);
            this.Name = "FormMain";
            this.Text = "Reader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.radPageViewMain.ResumeLayout(false);
            this.radPageRun.ResumeLayout(false);
            this.radPageRun.PerformLayout();
            this.radPageSetup.ResumeLayout(false);
            this.radPageCurator.ResumeLayout(false);
            this.radPageCurator.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCuratorIDs)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        private System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxClock;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxInstance;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadPageView radPageViewMain;
        private Telerik.WinControls.UI.RadPageViewPage radPageRun;
        private Telerik.WinControls.UI.RadPageViewPage radPageSetup;
        private Telerik.WinControls.UI.RadButton radButtonTestDBConnect;
        private Telerik.WinControls.UI.RadButton radButtonReadNow;
        private Telerik.WinControls.UI.RadButton radButtonPlayPause;
        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.ImageList imageListStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton radButtonGetDBInfo;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadPageViewPage radPageCurator;
        private System.Windows.Forms.TextBox textBoxApiKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDownDatafeedInterval;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxContentGroup;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxVideos;
        private System.Windows.Forms.CheckBox checkBoxPhotos;
        private System.Windows.Forms.CheckBox checkBoxTextOnly;
        private Telerik.WinControls.UI.RadGridView gridCuratorIDs;
    }
}
