namespace SenseControl
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.mnuUpdate = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuAB = new System.Windows.Forms.MenuItem();
            this.mnuAC = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuRestartSense = new System.Windows.Forms.MenuItem();
            this.mnuResetConfig = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuMin = new System.Windows.Forms.MenuItem();
            this.gPollTimer = new System.Windows.Forms.Timer();
            this.playbackControlTimer = new System.Windows.Forms.Timer();
            this.sleepTimer = new System.Windows.Forms.Timer();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpMuSense = new System.Windows.Forms.TabPage();
            this.lblExpectedFinish = new System.Windows.Forms.Label();
            this.chkShakeDetection = new System.Windows.Forms.CheckBox();
            this.chkSleepMusenseOff = new System.Windows.Forms.CheckBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblCmdSent = new System.Windows.Forms.Label();
            this.lblCmdStart = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblTrackVal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnStrSleep = new System.Windows.Forms.Button();
            this.lblSleep = new System.Windows.Forms.Label();
            this.trkBSleep = new System.Windows.Forms.TrackBar();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkOnLock = new System.Windows.Forms.CheckBox();
            this.chkEventLogging = new System.Windows.Forms.CheckBox();
            this.chkContinuous = new System.Windows.Forms.CheckBox();
            this.lblResults = new System.Windows.Forms.Label();
            this.chkOSLog = new System.Windows.Forms.CheckBox();
            this.btnStartTimer = new System.Windows.Forms.Button();
            this.tbpConfig = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbCalMode = new System.Windows.Forms.ComboBox();
            this.panConfig = new System.Windows.Forms.Panel();
            this.nudDetectionRange = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRXMax = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panRight = new System.Windows.Forms.Panel();
            this.lblRight = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.trbRight = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.panLeft = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.trbLeft = new System.Windows.Forms.TrackBar();
            this.panCalibration = new System.Windows.Forms.Panel();
            this.btnAxisCalibration = new System.Windows.Forms.Button();
            this.btnRightCalSave = new System.Windows.Forms.Button();
            this.btnLeftCalSave = new System.Windows.Forms.Button();
            this.txtLXMax = new System.Windows.Forms.TextBox();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRXMin = new System.Windows.Forms.TextBox();
            this.txtLXMin = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbpOptions = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.threshold_trackBar = new System.Windows.Forms.TrackBar();
            this.nudPauseBetweenGestures = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkStartup = new System.Windows.Forms.CheckBox();
            this.pocketTimer = new System.Windows.Forms.Timer();
            this.statBar = new System.Windows.Forms.StatusBar();
            this.calibrationTimer = new System.Windows.Forms.Timer();
            this.tbcMain.SuspendLayout();
            this.tbpMuSense.SuspendLayout();
            this.tbpConfig.SuspendLayout();
            this.panConfig.SuspendLayout();
            this.panRight.SuspendLayout();
            this.panLeft.SuspendLayout();
            this.panCalibration.SuspendLayout();
            this.tbpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.Add(this.menuItem1);
            this.mnuMain.MenuItems.Add(this.mnuMin);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.mnuHelp);
            this.menuItem1.MenuItems.Add(this.menuItem4);
            this.menuItem1.MenuItems.Add(this.mnuAbout);
            this.menuItem1.MenuItems.Add(this.mnuUpdate);
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.MenuItems.Add(this.mnuAB);
            this.menuItem1.MenuItems.Add(this.mnuAC);
            this.menuItem1.MenuItems.Add(this.menuItem2);
            this.menuItem1.MenuItems.Add(this.mnuRestartSense);
            this.menuItem1.MenuItems.Add(this.mnuResetConfig);
            this.menuItem1.MenuItems.Add(this.menuItem6);
            this.menuItem1.MenuItems.Add(this.mnuExit);
            this.menuItem1.Text = "File";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Text = "Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "-";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuUpdate
            // 
            this.mnuUpdate.Text = "Check for updates";
            this.mnuUpdate.Click += new System.EventHandler(this.mnuUpdate_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // mnuAB
            // 
            this.mnuAB.Text = "Open Audio Booster";
            this.mnuAB.Click += new System.EventHandler(this.mnuAB_Click);
            // 
            // mnuAC
            // 
            this.mnuAC.Text = "Open Accelerometer Calibrator";
            this.mnuAC.Click += new System.EventHandler(this.mnuAC_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // mnuRestartSense
            // 
            this.mnuRestartSense.Text = "Restart Sense";
            this.mnuRestartSense.Click += new System.EventHandler(this.mnuRestartSense_Click);
            // 
            // mnuResetConfig
            // 
            this.mnuResetConfig.Text = "Reset Sensitivity to defaults";
            this.mnuResetConfig.Click += new System.EventHandler(this.mnuResetConfig_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "-";
            // 
            // mnuExit
            // 
            this.mnuExit.Text = "Close Application";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuMin
            // 
            this.mnuMin.Text = "Minimise";
            this.mnuMin.Click += new System.EventHandler(this.mnuMin_Click);
            // 
            // gPollTimer
            // 
            this.gPollTimer.Tick += new System.EventHandler(this.gPollTimer_Tick);
            // 
            // playbackControlTimer
            // 
            this.playbackControlTimer.Interval = 1000;
            this.playbackControlTimer.Tick += new System.EventHandler(this.playbackControlTimer_Tick);
            // 
            // sleepTimer
            // 
            this.sleepTimer.Interval = 500;
            this.sleepTimer.Tick += new System.EventHandler(this.sleepTimer_Tick);
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMain.Controls.Add(this.tbpMuSense);
            this.tbcMain.Controls.Add(this.tbpConfig);
            this.tbcMain.Controls.Add(this.tbpOptions);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tbcMain.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.tbcMain.Location = new System.Drawing.Point(0, 3);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(480, 511);
            this.tbcMain.TabIndex = 48;
            // 
            // tbpMuSense
            // 
            this.tbpMuSense.Controls.Add(this.lblExpectedFinish);
            this.tbpMuSense.Controls.Add(this.chkShakeDetection);
            this.tbpMuSense.Controls.Add(this.chkSleepMusenseOff);
            this.tbpMuSense.Controls.Add(this.lblMin);
            this.tbpMuSense.Controls.Add(this.lblCmdSent);
            this.tbpMuSense.Controls.Add(this.lblCmdStart);
            this.tbpMuSense.Controls.Add(this.label14);
            this.tbpMuSense.Controls.Add(this.lblTrackVal);
            this.tbpMuSense.Controls.Add(this.label2);
            this.tbpMuSense.Controls.Add(this.btnStrSleep);
            this.tbpMuSense.Controls.Add(this.lblSleep);
            this.tbpMuSense.Controls.Add(this.trkBSleep);
            this.tbpMuSense.Controls.Add(this.lblTitle);
            this.tbpMuSense.Controls.Add(this.label1);
            this.tbpMuSense.Controls.Add(this.chkOnLock);
            this.tbpMuSense.Controls.Add(this.chkEventLogging);
            this.tbpMuSense.Controls.Add(this.chkContinuous);
            this.tbpMuSense.Controls.Add(this.lblResults);
            this.tbpMuSense.Controls.Add(this.chkOSLog);
            this.tbpMuSense.Controls.Add(this.btnStartTimer);
            this.tbpMuSense.Location = new System.Drawing.Point(0, 0);
            this.tbpMuSense.Name = "tbpMuSense";
            this.tbpMuSense.Size = new System.Drawing.Size(480, 460);
            this.tbpMuSense.Text = "MuSense";
            // 
            // lblExpectedFinish
            // 
            this.lblExpectedFinish.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lblExpectedFinish.Location = new System.Drawing.Point(287, 372);
            this.lblExpectedFinish.Name = "lblExpectedFinish";
            this.lblExpectedFinish.Size = new System.Drawing.Size(186, 20);
            // 
            // chkShakeDetection
            // 
            this.chkShakeDetection.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkShakeDetection.Location = new System.Drawing.Point(7, 187);
            this.chkShakeDetection.Name = "chkShakeDetection";
            this.chkShakeDetection.Size = new System.Drawing.Size(249, 33);
            this.chkShakeDetection.TabIndex = 98;
            this.chkShakeDetection.Text = "Enable shake detection";
            // 
            // chkSleepMusenseOff
            // 
            this.chkSleepMusenseOff.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkSleepMusenseOff.Location = new System.Drawing.Point(7, 331);
            this.chkSleepMusenseOff.Name = "chkSleepMusenseOff";
            this.chkSleepMusenseOff.Size = new System.Drawing.Size(274, 33);
            this.chkSleepMusenseOff.TabIndex = 82;
            this.chkSleepMusenseOff.Text = "Disable MuSense on sleep";
            // 
            // lblMin
            // 
            this.lblMin.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lblMin.Location = new System.Drawing.Point(287, 332);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(186, 20);
            this.lblMin.Text = "Sleep timer deactivated.";
            // 
            // lblCmdSent
            // 
            this.lblCmdSent.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lblCmdSent.Location = new System.Drawing.Point(287, 392);
            this.lblCmdSent.Name = "lblCmdSent";
            this.lblCmdSent.Size = new System.Drawing.Size(186, 20);
            // 
            // lblCmdStart
            // 
            this.lblCmdStart.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lblCmdStart.Location = new System.Drawing.Point(287, 352);
            this.lblCmdStart.Name = "lblCmdStart";
            this.lblCmdStart.Size = new System.Drawing.Size(186, 20);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(7, 307);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 21);
            this.label14.Text = "Sleep in:";
            // 
            // lblTrackVal
            // 
            this.lblTrackVal.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lblTrackVal.Location = new System.Drawing.Point(83, 307);
            this.lblTrackVal.Name = "lblTrackVal";
            this.lblTrackVal.Size = new System.Drawing.Size(192, 22);
            this.lblTrackVal.Text = "15 Mins";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(290, 307);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 25);
            this.label2.Text = "Sleep Stats:";
            // 
            // btnStrSleep
            // 
            this.btnStrSleep.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnStrSleep.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnStrSleep.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnStrSleep.Location = new System.Drawing.Point(290, 242);
            this.btnStrSleep.Name = "btnStrSleep";
            this.btnStrSleep.Size = new System.Drawing.Size(182, 62);
            this.btnStrSleep.TabIndex = 70;
            this.btnStrSleep.Text = "Start Sleep Timer";
            this.btnStrSleep.Click += new System.EventHandler(this.btnStrSleep_Click);
            // 
            // lblSleep
            // 
            this.lblSleep.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblSleep.Location = new System.Drawing.Point(7, 223);
            this.lblSleep.Name = "lblSleep";
            this.lblSleep.Size = new System.Drawing.Size(224, 25);
            this.lblSleep.Text = "Sleep Timer";
            // 
            // trkBSleep
            // 
            this.trkBSleep.LargeChange = 15;
            this.trkBSleep.Location = new System.Drawing.Point(12, 251);
            this.trkBSleep.Maximum = 120;
            this.trkBSleep.Minimum = 15;
            this.trkBSleep.Name = "trkBSleep";
            this.trkBSleep.Size = new System.Drawing.Size(263, 53);
            this.trkBSleep.SmallChange = 15;
            this.trkBSleep.TabIndex = 73;
            this.trkBSleep.TickFrequency = 15;
            this.trkBSleep.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkBSleep.Value = 15;
            this.trkBSleep.ValueChanged += new System.EventHandler(this.trkBSleep_ValueChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(7, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(249, 28);
            this.lblTitle.Text = "MuSense Options:";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(290, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 25);
            this.label1.Text = "Sensor output:";
            // 
            // chkOnLock
            // 
            this.chkOnLock.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkOnLock.Location = new System.Drawing.Point(7, 70);
            this.chkOnLock.Name = "chkOnLock";
            this.chkOnLock.Size = new System.Drawing.Size(268, 33);
            this.chkOnLock.TabIndex = 34;
            this.chkOnLock.Text = "Enable only when locked";
            this.chkOnLock.CheckStateChanged += new System.EventHandler(this.chkOnLock_CheckStateChanged);
            // 
            // chkEventLogging
            // 
            this.chkEventLogging.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkEventLogging.Location = new System.Drawing.Point(7, 148);
            this.chkEventLogging.Name = "chkEventLogging";
            this.chkEventLogging.Size = new System.Drawing.Size(249, 33);
            this.chkEventLogging.TabIndex = 30;
            this.chkEventLogging.Text = "Enable logging to file";
            // 
            // chkContinuous
            // 
            this.chkContinuous.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkContinuous.Location = new System.Drawing.Point(7, 31);
            this.chkContinuous.Name = "chkContinuous";
            this.chkContinuous.Size = new System.Drawing.Size(249, 33);
            this.chkContinuous.TabIndex = 35;
            this.chkContinuous.Text = "Enable whilst unlocked";
            this.chkContinuous.CheckStateChanged += new System.EventHandler(this.chkContinuous_CheckStateChanged);
            // 
            // lblResults
            // 
            this.lblResults.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lblResults.Location = new System.Drawing.Point(291, 97);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(182, 113);
            this.lblResults.Text = "Logging not enabled.";
            // 
            // chkOSLog
            // 
            this.chkOSLog.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkOSLog.Location = new System.Drawing.Point(7, 109);
            this.chkOSLog.Name = "chkOSLog";
            this.chkOSLog.Size = new System.Drawing.Size(249, 33);
            this.chkOSLog.TabIndex = 38;
            this.chkOSLog.Text = "Enable sensor output";
            // 
            // btnStartTimer
            // 
            this.btnStartTimer.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnStartTimer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnStartTimer.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnStartTimer.Location = new System.Drawing.Point(291, 7);
            this.btnStartTimer.Name = "btnStartTimer";
            this.btnStartTimer.Size = new System.Drawing.Size(182, 62);
            this.btnStartTimer.TabIndex = 4;
            this.btnStartTimer.Text = "Start MuSense";
            this.btnStartTimer.Click += new System.EventHandler(this.btnStartTimer_Click);
            // 
            // tbpConfig
            // 
            this.tbpConfig.Controls.Add(this.label19);
            this.tbpConfig.Controls.Add(this.cmbCalMode);
            this.tbpConfig.Controls.Add(this.panConfig);
            this.tbpConfig.Location = new System.Drawing.Point(0, 0);
            this.tbpConfig.Name = "tbpConfig";
            this.tbpConfig.Size = new System.Drawing.Size(472, 465);
            this.tbpConfig.Text = "Config";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(7, 12);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(161, 25);
            this.label19.Text = "Calibration mode:";
            // 
            // cmbCalMode
            // 
            this.cmbCalMode.DisplayMember = "Manual";
            this.cmbCalMode.Items.Add("Manual");
            this.cmbCalMode.Items.Add("Assisted");
            this.cmbCalMode.Location = new System.Drawing.Point(174, 7);
            this.cmbCalMode.Name = "cmbCalMode";
            this.cmbCalMode.Size = new System.Drawing.Size(286, 41);
            this.cmbCalMode.TabIndex = 109;
            this.cmbCalMode.SelectedIndexChanged += new System.EventHandler(this.cmbCalMode_SelectedIndexChanged);
            // 
            // panConfig
            // 
            this.panConfig.Controls.Add(this.nudDetectionRange);
            this.panConfig.Controls.Add(this.label11);
            this.panConfig.Controls.Add(this.txtRXMax);
            this.panConfig.Controls.Add(this.label3);
            this.panConfig.Controls.Add(this.panRight);
            this.panConfig.Controls.Add(this.label4);
            this.panConfig.Controls.Add(this.panLeft);
            this.panConfig.Controls.Add(this.panCalibration);
            this.panConfig.Controls.Add(this.txtLXMax);
            this.panConfig.Controls.Add(this.btnSaveConfig);
            this.panConfig.Controls.Add(this.label15);
            this.panConfig.Controls.Add(this.label9);
            this.panConfig.Controls.Add(this.txtRXMin);
            this.panConfig.Controls.Add(this.txtLXMin);
            this.panConfig.Controls.Add(this.label7);
            this.panConfig.Controls.Add(this.label8);
            this.panConfig.Location = new System.Drawing.Point(20, 61);
            this.panConfig.Name = "panConfig";
            this.panConfig.Size = new System.Drawing.Size(440, 396);
            // 
            // nudDetectionRange
            // 
            this.nudDetectionRange.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.nudDetectionRange.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudDetectionRange.Location = new System.Drawing.Point(256, 348);
            this.nudDetectionRange.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudDetectionRange.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDetectionRange.Name = "nudDetectionRange";
            this.nudDetectionRange.Size = new System.Drawing.Size(91, 30);
            this.nudDetectionRange.TabIndex = 109;
            this.nudDetectionRange.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDetectionRange.ValueChanged += new System.EventHandler(this.nudDetectionRange_ValueChanged);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(11, 350);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(237, 27);
            this.label11.Text = "Axis detection range value:";
            // 
            // txtRXMax
            // 
            this.txtRXMax.Location = new System.Drawing.Point(233, 278);
            this.txtRXMax.Name = "txtRXMax";
            this.txtRXMax.ReadOnly = true;
            this.txtRXMax.Size = new System.Drawing.Size(104, 41);
            this.txtRXMax.TabIndex = 95;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(105, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 23);
            this.label3.Text = "Tilt left";
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.lblRight);
            this.panRight.Controls.Add(this.label18);
            this.panRight.Controls.Add(this.label10);
            this.panRight.Controls.Add(this.trbRight);
            this.panRight.Location = new System.Drawing.Point(342, 4);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(95, 338);
            // 
            // lblRight
            // 
            this.lblRight.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblRight.Location = new System.Drawing.Point(-1, 3);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(112, 23);
            this.lblRight.Text = "Tilt right";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(29, 288);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 17);
            this.label18.Text = "Low";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(23, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 17);
            this.label10.Text = "High";
            // 
            // trbRight
            // 
            this.trbRight.Location = new System.Drawing.Point(15, 48);
            this.trbRight.Maximum = 50;
            this.trbRight.Name = "trbRight";
            this.trbRight.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbRight.Size = new System.Drawing.Size(60, 247);
            this.trbRight.SmallChange = 5;
            this.trbRight.TabIndex = 91;
            this.trbRight.TickFrequency = 5;
            this.trbRight.TickStyle = System.Windows.Forms.TickStyle.Both;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(233, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 23);
            this.label4.Text = "Tilt right";
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.label17);
            this.panLeft.Controls.Add(this.lblLeft);
            this.panLeft.Controls.Add(this.label16);
            this.panLeft.Controls.Add(this.trbLeft);
            this.panLeft.Location = new System.Drawing.Point(3, 3);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(96, 339);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(22, 288);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 17);
            this.label17.Text = "Low";
            // 
            // lblLeft
            // 
            this.lblLeft.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblLeft.Location = new System.Drawing.Point(1, 4);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(99, 23);
            this.lblLeft.Text = "Tilt left";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(17, 37);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 17);
            this.label16.Text = "High";
            // 
            // trbLeft
            // 
            this.trbLeft.Location = new System.Drawing.Point(8, 49);
            this.trbLeft.Maximum = 50;
            this.trbLeft.Name = "trbLeft";
            this.trbLeft.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbLeft.Size = new System.Drawing.Size(60, 246);
            this.trbLeft.TabIndex = 90;
            this.trbLeft.TickFrequency = 5;
            this.trbLeft.TickStyle = System.Windows.Forms.TickStyle.Both;
            // 
            // panCalibration
            // 
            this.panCalibration.Controls.Add(this.btnAxisCalibration);
            this.panCalibration.Controls.Add(this.btnRightCalSave);
            this.panCalibration.Controls.Add(this.btnLeftCalSave);
            this.panCalibration.Location = new System.Drawing.Point(100, 4);
            this.panCalibration.Name = "panCalibration";
            this.panCalibration.Size = new System.Drawing.Size(240, 157);
            this.panCalibration.Visible = false;
            // 
            // btnAxisCalibration
            // 
            this.btnAxisCalibration.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAxisCalibration.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.btnAxisCalibration.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnAxisCalibration.Location = new System.Drawing.Point(3, 3);
            this.btnAxisCalibration.Name = "btnAxisCalibration";
            this.btnAxisCalibration.Size = new System.Drawing.Size(234, 60);
            this.btnAxisCalibration.TabIndex = 74;
            this.btnAxisCalibration.Text = "Start axis calibration";
            this.btnAxisCalibration.Click += new System.EventHandler(this.btnAxisCalibration_Click);
            // 
            // btnRightCalSave
            // 
            this.btnRightCalSave.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRightCalSave.Enabled = false;
            this.btnRightCalSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnRightCalSave.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnRightCalSave.Location = new System.Drawing.Point(133, 89);
            this.btnRightCalSave.Name = "btnRightCalSave";
            this.btnRightCalSave.Size = new System.Drawing.Size(104, 59);
            this.btnRightCalSave.TabIndex = 69;
            this.btnRightCalSave.Text = "Save";
            this.btnRightCalSave.Click += new System.EventHandler(this.btnRightCalSave_Click);
            // 
            // btnLeftCalSave
            // 
            this.btnLeftCalSave.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnLeftCalSave.Enabled = false;
            this.btnLeftCalSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnLeftCalSave.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnLeftCalSave.Location = new System.Drawing.Point(3, 89);
            this.btnLeftCalSave.Name = "btnLeftCalSave";
            this.btnLeftCalSave.Size = new System.Drawing.Size(104, 59);
            this.btnLeftCalSave.TabIndex = 70;
            this.btnLeftCalSave.Text = "Save";
            this.btnLeftCalSave.Click += new System.EventHandler(this.btnLeftCalSave_Click);
            // 
            // txtLXMax
            // 
            this.txtLXMax.Location = new System.Drawing.Point(104, 278);
            this.txtLXMax.Name = "txtLXMax";
            this.txtLXMax.ReadOnly = true;
            this.txtLXMax.Size = new System.Drawing.Size(104, 41);
            this.txtLXMax.TabIndex = 92;
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnSaveConfig.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnSaveConfig.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSaveConfig.Location = new System.Drawing.Point(93, 93);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(254, 60);
            this.btnSaveConfig.TabIndex = 63;
            this.btnSaveConfig.Text = "Save Configuration";
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(233, 252);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 23);
            this.label15.Text = "Range:";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(105, 252);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 23);
            this.label9.Text = "Range:";
            // 
            // txtRXMin
            // 
            this.txtRXMin.Location = new System.Drawing.Point(233, 208);
            this.txtRXMin.Name = "txtRXMin";
            this.txtRXMin.ReadOnly = true;
            this.txtRXMin.Size = new System.Drawing.Size(104, 41);
            this.txtRXMin.TabIndex = 94;
            this.txtRXMin.TabStop = false;
            // 
            // txtLXMin
            // 
            this.txtLXMin.Location = new System.Drawing.Point(104, 208);
            this.txtLXMin.Name = "txtLXMin";
            this.txtLXMin.ReadOnly = true;
            this.txtLXMin.Size = new System.Drawing.Size(104, 41);
            this.txtLXMin.TabIndex = 91;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(104, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 18);
            this.label7.Text = "Axis value:";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(234, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 18);
            this.label8.Text = "Axis value:";
            // 
            // tbpOptions
            // 
            this.tbpOptions.Controls.Add(this.label12);
            this.tbpOptions.Controls.Add(this.label5);
            this.tbpOptions.Controls.Add(this.threshold_trackBar);
            this.tbpOptions.Controls.Add(this.nudPauseBetweenGestures);
            this.tbpOptions.Controls.Add(this.label13);
            this.tbpOptions.Controls.Add(this.label6);
            this.tbpOptions.Controls.Add(this.chkStartup);
            this.tbpOptions.Location = new System.Drawing.Point(0, 0);
            this.tbpOptions.Name = "tbpOptions";
            this.tbpOptions.Size = new System.Drawing.Size(472, 465);
            this.tbpOptions.Text = "Options";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(6, 157);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 17);
            this.label12.Text = "High";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(7, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(207, 22);
            this.label5.Text = "Shake Sensitivity";
            // 
            // threshold_trackBar
            // 
            this.threshold_trackBar.LargeChange = 1;
            this.threshold_trackBar.Location = new System.Drawing.Point(45, 151);
            this.threshold_trackBar.Minimum = 6;
            this.threshold_trackBar.Name = "threshold_trackBar";
            this.threshold_trackBar.Size = new System.Drawing.Size(394, 39);
            this.threshold_trackBar.TabIndex = 108;
            this.threshold_trackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.threshold_trackBar.Value = 10;
            // 
            // nudPauseBetweenGestures
            // 
            this.nudPauseBetweenGestures.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.nudPauseBetweenGestures.Location = new System.Drawing.Point(244, 50);
            this.nudPauseBetweenGestures.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudPauseBetweenGestures.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPauseBetweenGestures.Name = "nudPauseBetweenGestures";
            this.nudPauseBetweenGestures.Size = new System.Drawing.Size(100, 30);
            this.nudPauseBetweenGestures.TabIndex = 106;
            this.nudPauseBetweenGestures.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(445, 157);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(31, 17);
            this.label13.Text = "Low";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(7, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(231, 22);
            this.label6.Text = "Pause between gestures:";
            // 
            // chkStartup
            // 
            this.chkStartup.Enabled = false;
            this.chkStartup.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkStartup.Location = new System.Drawing.Point(7, 7);
            this.chkStartup.Name = "chkStartup";
            this.chkStartup.Size = new System.Drawing.Size(274, 40);
            this.chkStartup.TabIndex = 55;
            this.chkStartup.Text = "Run on Windows Start-up";
            this.chkStartup.CheckStateChanged += new System.EventHandler(this.chkStartup_CheckStateChanged);
            // 
            // pocketTimer
            // 
            this.pocketTimer.Tick += new System.EventHandler(this.pocketTimer_Tick);
            // 
            // statBar
            // 
            this.statBar.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.statBar.Location = new System.Drawing.Point(0, 509);
            this.statBar.Name = "statBar";
            this.statBar.Size = new System.Drawing.Size(480, 27);
            this.statBar.Text = "MuSense: Off";
            // 
            // calibrationTimer
            // 
            this.calibrationTimer.Tick += new System.EventHandler(this.calibrationTimer_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 536);
            this.Controls.Add(this.statBar);
            this.Controls.Add(this.tbcMain);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mnuMain;
            this.Name = "FrmMain";
            this.Text = "MuSense";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tbcMain.ResumeLayout(false);
            this.tbpMuSense.ResumeLayout(false);
            this.tbpConfig.ResumeLayout(false);
            this.panConfig.ResumeLayout(false);
            this.panRight.ResumeLayout(false);
            this.panLeft.ResumeLayout(false);
            this.panCalibration.ResumeLayout(false);
            this.tbpOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.Timer gPollTimer;
        private System.Windows.Forms.Timer playbackControlTimer;
        private System.Windows.Forms.Timer sleepTimer;
        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem mnuAbout;
        private System.Windows.Forms.MenuItem mnuExit;
        private System.Windows.Forms.MenuItem mnuMin;
        private System.Windows.Forms.TabPage tbpMuSense;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkOnLock;
        private System.Windows.Forms.CheckBox chkEventLogging;
        private System.Windows.Forms.CheckBox chkContinuous;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.CheckBox chkOSLog;
        private System.Windows.Forms.Button btnStartTimer;
        private System.Windows.Forms.TabPage tbpConfig;
        private System.Windows.Forms.MenuItem mnuAB;
        private System.Windows.Forms.MenuItem mnuAC;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Timer pocketTimer;
        private System.Windows.Forms.MenuItem mnuRestartSense;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem mnuResetConfig;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnLeftCalSave;
        private System.Windows.Forms.Button btnRightCalSave;
        private System.Windows.Forms.Button btnAxisCalibration;
        private System.Windows.Forms.Panel panCalibration;
        private System.Windows.Forms.StatusBar statBar;
        private System.Windows.Forms.Timer calibrationTimer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblCmdSent;
        private System.Windows.Forms.Label lblCmdStart;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTrackVal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnStrSleep;
        private System.Windows.Forms.Label lblSleep;
        private System.Windows.Forms.TrackBar trkBSleep;
        private System.Windows.Forms.CheckBox chkSleepMusenseOff;
        private System.Windows.Forms.TrackBar trbLeft;
        private System.Windows.Forms.TabPage tbpOptions;
        private System.Windows.Forms.TrackBar trbRight;
        private System.Windows.Forms.CheckBox chkStartup;
        private System.Windows.Forms.TextBox txtLXMax;
        private System.Windows.Forms.TextBox txtLXMin;
        private System.Windows.Forms.TextBox txtRXMax;
        private System.Windows.Forms.TextBox txtRXMin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkShakeDetection;
        private System.Windows.Forms.Panel panConfig;
        private System.Windows.Forms.ComboBox cmbCalMode;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panRight;
        private System.Windows.Forms.Panel panLeft;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.MenuItem mnuHelp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar threshold_trackBar;
        private System.Windows.Forms.NumericUpDown nudPauseBetweenGestures;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudDetectionRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.MenuItem mnuUpdate;
        private System.Windows.Forms.Label lblExpectedFinish;
    }
}
