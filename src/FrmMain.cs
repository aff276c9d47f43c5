/*
 * Turns accelerometer readings into music playback commands. On load, AMController's service
 * checks gate the whole session, and LoadAppConfig copies the saved settings into the angle fields
 * and controls. While MuSense runs, gPollTimer calls CheckSensorAxisAngle, and the mode boxes and
 * the registry lock state decide whether each tick acts. A matched gesture sends one command, then
 * startPCT hands control to playbackControlTimer, which restores polling after pauseActionVal
 * one-second ticks. An upward angleY hands control to pocketTimer until the angle drops back.
 * Calibration, either manual through the track bars or assisted through calibrationTimer, writes
 * new windows through SaveToAppConfig, and a LoadAppConfig call always follows to refresh the
 * fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace SenseControl
{
    public partial class FrmMain : Form
    {
        /* Get rotation sensor data */ 
        private string versionNo = "MuSense v1.2";
        /// <summary>
        /// Receives every command the gestures produce (Next, Prev, Play, Pause) and performs the
        /// service checks at load.
        /// </summary>
        private AudioManagerController AMController = new AudioManagerController();
        /// <summary>
        /// Supplies SensorData and SensorDataOld. beginSenTimer and calibration start it, and
        /// stopSenTimer and stopCalibrationTimer stop it.
        /// </summary>
        private HTCSensor HTCGSensor = new HTCSensor();

        /* Axis Values */
        private int lXMin;
        /// <summary>
        /// lXMin..lXMax is the inclusive angleX window for a left tilt, which sends Prev. The
        /// defaults are 70..90.
        /// </summary>
        private int lXMax;
        /// <summary>
        /// Upper bound of the left window. In both calibration modes it is derived as the minimum
        /// plus the detection range.
        /// </summary>
        private int rXMin;
        /// <summary>
        /// rXMin..rXMax is the inclusive angleX window for a right tilt, which sends Next. The
        /// defaults are 270..290.
        /// </summary>
        private int rXMax;
        /// <summary>
        /// xYAngleMin..xYAngleMax bounds the angleY test of the do-while loop. With the defaults
        /// 340 and 20, no angle passes both tests, so the loop body runs exactly once per call.
        /// </summary>
        private int xYAngleMin;
        private int xYAngleMax;
        /// <summary>
        /// Passed to IsShakeDetected. It also sets resetWindow as one less than itself, so the
        /// default 3 gives 2.
        /// </summary>
        private byte shakeCounterVal;
        /// <summary>
        /// Number of one-second playbackControlTimer ticks that polling stays suspended after a
        /// command. It is read from "pauseBetweenAction", default 2.
        /// </summary>
        private byte pauseActionVal;
        /// <summary>
        /// Tick counter for playbackControlTimer. It goes back to 0 each time the pause completes.
        /// </summary>
        private byte PCT;

        /* Sleep Timer Values */
        private DateTime timeStarted, currentTime;
        /// <summary>
        /// Width of each tilt window in degrees. The control limits it to 10..40 in steps of 5, and
        /// the default is 20.
        /// </summary>
        private byte detectRangeValue;
        /// <summary>
        /// Multiplies the shake track bar value into the threshold for IsShakeDetected. The track
        /// bar runs from 6 to its default maximum of 10, so thresholds span 900..1500, and the
        /// default 9 gives 1350.
        /// </summary>
        private int scalevalue = 150;

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowWindow is imported from coredll.dll, the Windows CE core library, because the form
        /// minimises through the native window handle.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        private const int SW_MINIMIZED = 6;

        private void Minimize()
        {
            // The border and box properties are set before ShowWindow so the window is in a
            // normal, minimisable state when the native call runs.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.WindowState = FormWindowState.Normal;
            this.ControlBox = true;
            this.MinimizeBox = true;
            this.MaximizeBox = true;
            ShowWindow(this.Handle, SW_MINIMIZED);
        }

        /// <summary>
        /// Configuration loads only when both IsManilaRunning and IsAudioManagerRunning succeed.
        /// Otherwise the user is warned and the form closes.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //Check if does Manila! service is running 

            if (AMController.IsManilaRunning())
            {
                //Check to see if AUDIO_MANAGER_ENG service is running

                if (AMController.IsAudioManagerRunning())
                {

                    //Start Audio Manager 

                    try
                    {
                        // Any exception from StartAudioManager is swallowed, so the configuration
                        // still loads even if the start fails.
                        AMController.StartAudioManager();
                    }
                    catch { }

                    //Load configuration file

                    LoadAppConfig();

                    // Selecting index 0 ("Manual") raises cmbCalMode_SelectedIndexChanged. That
                    // handler shows the track-bar panels and hides the assisted calibration panel.
                    cmbCalMode.SelectedIndex = 0;
                   
                }

                else
                {

                    MessageBox.Show("Unable to find AUDIO_MANAGER_ENG, please navigate to the music tab in sense and re-launch MuSense. \n\nMuSense will now close.", "AUDIO_MANAGER_ENG service is not running", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // BeginInvoke queues Close on the message loop, so the form closes after the
                    // Load handler has returned rather than inside it.
                    this.BeginInvoke(new MethodInvoker(this.Close));

                }


            }

            else
            {


                   
                    MessageBox.Show("Sense/Manila is currently not enabled. \n\nTo use MuSense please ensure the Sense interface is enabled. \n\nMuSense will now close.", "Manila service is not running", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    this.BeginInvoke(new MethodInvoker(this.Close));
                
                
            }
        }

        #region AppConfig

        /// <summary>
        /// Every key is converted inside one try. The first failure shows a warning, writes the
        /// defaults and calls this method again. The recursion ends because every default value
        /// lies within its control's range.
        /// </summary>
        public void LoadAppConfig()
        {

            try
            {
                // Convert.ToInt32 turns a missing (null) key into 0 rather than throwing, so
                // absent axis keys silently become 0.
                lXMin = Convert.ToInt32(ConfigurationManager.AppSettings["lXMinVal"]);
                lXMax = Convert.ToInt32(ConfigurationManager.AppSettings["lXMaxVal"]);
                rXMin = Convert.ToInt32(ConfigurationManager.AppSettings["rXMinVal"]);
                rXMax = Convert.ToInt32(ConfigurationManager.AppSettings["rXMaxVal"]);
                xYAngleMin = Convert.ToInt32(ConfigurationManager.AppSettings["xYAngleMinVal"]);
                xYAngleMax = Convert.ToInt32(ConfigurationManager.AppSettings["xYAngleMaxVal"]);
                // Convert.ToByte throws for text that is not a number or is above 255, which sends
                // the load into the reset path.
                shakeCounterVal = Convert.ToByte(ConfigurationManager.AppSettings["shakeCounterVal"]);
                pauseActionVal = Convert.ToByte(ConfigurationManager.AppSettings["pauseBetweenAction"]);
                detectRangeValue = Convert.ToByte(ConfigurationManager.AppSettings["detectionRangeVal"]);

                //Set manual values
                
                txtLXMin.Text = Convert.ToString(lXMin);
                txtLXMax.Text = Convert.ToString(lXMax);
                txtRXMin.Text = Convert.ToString(rXMin);
                txtRXMax.Text = Convert.ToString(rXMax);
                // The track bars accept 0..50. Assigning a stored value outside that range throws
                // and also resets the configuration.
                trbLeft.Value = Convert.ToByte(ConfigurationManager.AppSettings["trbLeftVal"]);
                trbRight.Value = Convert.ToByte(ConfigurationManager.AppSettings["trbRightVal"]);
                
                //Set sens. feat values

                threshold_trackBar.Value = Convert.ToByte(ConfigurationManager.AppSettings["thresholdTrackBar"]);
                // NumericUpDown accepts only 1..9 here. An out-of-range pause value throws into
                // the catch block.
                nudPauseBetweenGestures.Value = pauseActionVal;
                // Must be within 10..40. Setting it raises nudDetectionRange_ValueChanged, which
                // recomputes the two Max text boxes from the current lXMin and rXMin.
                nudDetectionRange.Value = detectRangeValue;

                //Set bool config states

                if (ConfigurationManager.AppSettings["continousState"] == Convert.ToString(1))
                {
                    // Unlike the lock setting, any value other than "1" leaves this box as it was.
                    // Checking it raises chkContinuous_CheckStateChanged, which toggles
                    // chkOnLock.Enabled.
                    chkContinuous.Checked = true;
                }

                // Only the string "1" checks a box. Any other lock value unchecks chkOnLock, so a
                // reset to defaults leaves lock mode.
                if (ConfigurationManager.AppSettings["lockedState"] == Convert.ToString(1))
                {
                    chkOnLock.Checked = true;
                }
                else
                {
                    chkOnLock.Checked = false;
                }

            }
            catch
            {
                // After the warning, defaults are written and saved, then the method reloads from
                // them.
                MessageBox.Show("The was a problem loading the config file, using default settings instead. \nAny customisations applied previously will need to be re-applied. Ensure detection ranges are within range (0-360)", "Configuration reset", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                ResetConfigDefaults();
                LoadAppConfig();
            }
        }

        /// <summary>
        /// Axis windows come from the fields, but the pause, range, track bar and shake values come
        /// straight from the controls. The fields for those controls catch up only when the caller
        /// runs LoadAppConfig afterwards, which both callers do.
        /// </summary>
        private void SaveToAppConfig()
        {
            //Convert User values into app setting.

            ConfigurationManager.AppSettings["lXMinVal"] = Convert.ToString(lXMin);
            ConfigurationManager.AppSettings["lXMaxVal"] = Convert.ToString(lXMax);
            ConfigurationManager.AppSettings["rXMinVal"] = Convert.ToString(rXMin);
            ConfigurationManager.AppSettings["rXMaxVal"] = Convert.ToString(rXMax);
            ConfigurationManager.AppSettings["xYAngleMinVal"] = Convert.ToString(xYAngleMin);
            ConfigurationManager.AppSettings["xYAngleMaxVal"] = Convert.ToString(xYAngleMax);
            ConfigurationManager.AppSettings["shakeCounterVal"] = Convert.ToString(shakeCounterVal);
            // The decimal from the control is stored as its plain text, for example "2", which
            // Convert.ToByte parses back on load.
            ConfigurationManager.AppSettings["pauseBetweenAction"] = Convert.ToString(nudPauseBetweenGestures.Value);
            ConfigurationManager.AppSettings["detectionRangeVal"] = Convert.ToString(nudDetectionRange.Value);
            ConfigurationManager.AppSettings["trbLeftVal"] = Convert.ToString(trbLeft.Value);
            ConfigurationManager.AppSettings["trbRightVal"] = Convert.ToString(trbRight.Value);
            ConfigurationManager.AppSettings["thresholdTrackBar"] = Convert.ToString(threshold_trackBar.Value);

            //States

            if (chkContinuous.Checked)
            {
                ConfigurationManager.AppSettings["continousState"] = Convert.ToString(1);
                
            }
            else
            {
                ConfigurationManager.AppSettings["continousState"] = Convert.ToString(0);
            }

            if (chkOnLock.Checked)
            {
                ConfigurationManager.AppSettings["lockedState"] = Convert.ToString(1);
            }
            else
            {
                ConfigurationManager.AppSettings["lockedState"] = Convert.ToString(0);
            }


            // Save persists the settings. Until it runs, changes exist only in memory.
            ConfigurationManager.Save();
            statBar.Text = "Calibration saved.";
        }

        /// <summary>
        /// Writes and saves the default set but leaves the controls untouched, so callers follow it
        /// with LoadAppConfig.
        /// </summary>
        private void ResetConfigDefaults()
        {

            ConfigurationManager.AppSettings["lXMinVal"] = Convert.ToString(70);
            ConfigurationManager.AppSettings["lXMaxVal"] = Convert.ToString(90);
            ConfigurationManager.AppSettings["rXMinVal"] = Convert.ToString(270);
            ConfigurationManager.AppSettings["rXMaxVal"] = Convert.ToString(290);
            ConfigurationManager.AppSettings["xYAngleMinVal"] = Convert.ToString(340);
            // The minimum (340) is larger than the maximum (20), which is what makes the loop
            // condition false for every angleY with the defaults.
            ConfigurationManager.AppSettings["xYAngleMaxVal"] = Convert.ToString(20);
            ConfigurationManager.AppSettings["shakeCounterVal"] = Convert.ToString(3);
            ConfigurationManager.AppSettings["pauseBetweenAction"] = Convert.ToString(2);
            ConfigurationManager.AppSettings["detectionRangeVal"] = Convert.ToString(20);
            ConfigurationManager.AppSettings["trbLeftVal"] = Convert.ToString(30);
            ConfigurationManager.AppSettings["trbRightVal"] = Convert.ToString(30);
            ConfigurationManager.AppSettings["thresholdTrackBar"] = Convert.ToString(9);
            // Defaults to continuous mode on and lock mode off.
            ConfigurationManager.AppSettings["continousState"] = Convert.ToString(1);
            ConfigurationManager.AppSettings["lockedState"] = Convert.ToString(0);

            ConfigurationManager.Save();
            statBar.Text = "Calibration reset.";

        }

        #endregion

        #region Sensor and Sense Sessions

        //This method checks sensor data

        private void CheckSensorAxisAngle(int lXMin, int lXMax, int rXMin, int rXMax, int xYAngleMin, int xYAngleMax, int shakeCounterVal)
        {
            // One sample per call. SensorData keeps this reading for the rest of the method.
            HTCGSensor.ReadDataFromSensor();

            int resetWindow = 0;
            // Example: shakeCounterVal 3 gives resetWindow 2, passed alongside it to
            // IsShakeDetected.
            resetWindow = -1 + shakeCounterVal;

            do
            {

                // Right tilt: angleX inside rXMin..rXMax inclusive sends Next. With the defaults,
                // 275 matches and 291 does not.
                if (HTCGSensor.SensorData.angleX >= rXMin && HTCGSensor.SensorData.angleX <= rXMax)
                {
                    AMController.Next();
                    // The start button colour shows which command fired: blue Next, purple Prev,
                    // green Play, red Pause. playbackControlTimer turns it black again.
                    btnStartTimer.BackColor = Color.Blue;
                    // Suspends polling so a held tilt does not repeat the command on every tick.
                    startPCT();

                    if (chkEventLogging.Checked)
                    {
                        // The relative file name is appended to on each event, with the command
                        // line first and then the raw readings.
                        CommandLog("gsensorlog.txt" , "Tilted right");
                        SensorOutputFileLog("gsensorlog.txt", HTCGSensor.SensorData.tiltX, HTCGSensor.SensorData.tiltY, HTCGSensor.SensorData.tiltZ, HTCGSensor.SensorData.angleX, HTCGSensor.SensorData.angleY);
                    }
                }

                // Left tilt uses the same inclusive test on the left window. With the defaults the
                // two windows do not overlap, so at most one of them fires.
                if (HTCGSensor.SensorData.angleX >= lXMin && HTCGSensor.SensorData.angleX <= lXMax)
                {
                    AMController.Prev();
                    btnStartTimer.BackColor = Color.Purple;
                    startPCT();

                    if (chkEventLogging.Checked)
                    {
                        CommandLog("gsensorlog.txt", "Tilted left");
                        SensorOutputFileLog("gsensorlog.txt", HTCGSensor.SensorData.tiltX, HTCGSensor.SensorData.tiltY, HTCGSensor.SensorData.tiltZ, HTCGSensor.SensorData.angleX, HTCGSensor.SensorData.angleY);
                    }
                }


            } while (HTCGSensor.SensorData.angleY >= xYAngleMin && HTCGSensor.SensorData.angleY <= xYAngleMax);


            // Strictly between 100 and 320 counts as pocketed: polling stops and pocketTimer takes
            // over until pocketMode sees angleY below 100.
            if (HTCGSensor.SensorData.angleY > 100 && HTCGSensor.SensorData.angleY < 320)
            {
                gPollTimer.Enabled = false;
                pocketTimer.Enabled = true;
            }

            // Overlaps the pocket test. For example, angleY 110 both enters pocket mode and sends
            // Play, so when the pause ends gPollTimer stays off because pocketTimer is enabled.
            // angleY 100 sends Play without entering pocket mode.
            if (HTCGSensor.SensorData.angleY >= 100 && HTCGSensor.SensorData.angleY <= 120)
            {
                AMController.Play();
                btnStartTimer.BackColor = Color.Green;
                startPCT();

                if (chkEventLogging.Checked)
                {
                    CommandLog("gsensorlog.txt", "Tilted up");
                    SensorOutputFileLog("gsensorlog.txt", HTCGSensor.SensorData.tiltX, HTCGSensor.SensorData.tiltY, HTCGSensor.SensorData.tiltZ, HTCGSensor.SensorData.angleX, HTCGSensor.SensorData.angleY);
                }
            }

            // The && operator short-circuits, so IsShakeDetected runs only when shake detection is
            // checked and angleY is within 0..40. The threshold is the track bar value times
            // scalevalue, for example 9 × 150 = 1350.
            if (chkShakeDetection.Checked
               && HTCGSensor.SensorData.angleY >= (0) && HTCGSensor.SensorData.angleY <= 40
               && HTCGSensor.IsShakeDetected(HTCGSensor.SensorDataOld, HTCGSensor.SensorData, (threshold_trackBar.Value * scalevalue), shakeCounterVal, resetWindow))
            {
                AMController.Pause();
                btnStartTimer.BackColor = Color.Red;
                startPCT();

                if (chkEventLogging.Checked)
                {
                    CommandLog("gsensorlog.txt", "Shaken");
                    SensorOutputFileLog("gsensorlog.txt", HTCGSensor.SensorData.tiltX, HTCGSensor.SensorData.tiltY, HTCGSensor.SensorData.tiltZ, HTCGSensor.SensorData.angleX, HTCGSensor.SensorData.angleY);
                }

            }

            // Refreshes the on-screen readout on every call, whether or not a gesture fired.
            SensorOutputLog();
        }

        //Sense session state

        private string IsLocked()
        {
            /* Reads the device lock state stored in the registry */

            int lockOutput = -1;

            // The "1" fallback is returned when the Lock value is absent, which maps to "Locked
            // with password".
            var strRetVal = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\System\State", @"Lock", "1");

            // Convert Registry value to a int

            lockOutput = int.Parse(strRetVal.ToString());

            // int.Parse throws on non-numeric registry text. Callers compare the returned strings,
            // so those strings are the contract for the lock modes.
            switch (lockOutput)
            {

                case 0:
                    return "Unlocked";
                case 1:
                    return "Locked with password";
                case 2:
                    return "Locked";
                default:
                    return "Unknown status";
            }
        }

        //Main MuSense timer

        private void gPollTimer_Tick(object sender, EventArgs e)
        {
            //On Continuous Mode

            if (chkContinuous.Checked)
            {
                //Send commands when unlocked 

                if (IsLocked() == "Unlocked")
                {
                    // Continuous mode takes priority. When its box is checked, the lock branch is
                    // never reached, and sensing happens only while the device reports "Unlocked".
                    CheckSensorAxisAngle(lXMin, lXMax, rXMin, rXMax, xYAngleMin, xYAngleMax, shakeCounterVal);
                
                }
            }

            //Only when Phone is locked Mode

            else if (chkOnLock.Checked)
            {
                //Send commands when locked 

                if (IsLocked() == "Locked" || IsLocked() == "Locked with password")
                {
                    // Both locked states qualify. IsLocked is called once for each comparison, so
                    // the registry may be read twice per tick.
                    CheckSensorAxisAngle(lXMin, lXMax, rXMin, rXMax, xYAngleMin, xYAngleMax, shakeCounterVal);
                 
                }

            }

        }

        //Sleep timer

        private void sleepTimer_Tick(object sender, EventArgs e)
        {

            // The timer runs every 500 ms, so playback pauses on the first tick at or after the
            // target. Example: start 22:00:00 with 30 minutes gives a pause at about 22:30:00.
            // trkBSleep is disabled while running, so the target cannot shift.
            currentTime = DateTime.Now;

            //When current time is greater than current time when button clicked + trackbars minute value, pause playback.

            if ((currentTime == timeStarted.AddMinutes(Convert.ToInt16(trkBSleep.Value))) || (currentTime > timeStarted.AddMinutes(Convert.ToInt16(trkBSleep.Value))))
            {
                //Set current time here
                lblCmdSent.Text = "Sleep at: " + currentTime.ToString("HH:mm:ss");
                //Pause playback
                AMController.Pause();
                //Update sleep status
                lblMin.Text = "Sleep successful.";
                //Reset Sleep Timer Button / Text
                STOff();
                //Update Status bar
                statBar.Text = "Playback stopped successfully";


                //If option enabled then disable MuSense upon sleep

                if (chkSleepMusenseOff.Checked)
                {

                    // The button text is the only running flag, so MuSense is stopped only if the
                    // button currently offers "Stop".
                    if (btnStartTimer.Text.Contains("Stop"))
                    {
                        stopSenTimer();
                        statBar.Text = "MuSense disabled successfully";
                    }
                }

            }

        }

        //Pocket mode

        private void pocketTimer_Tick(object sender, EventArgs e)
        {
            // Each tick re-checks the angle through pocketMode.
            pocketMode();
        }

        //Playback Control Timer

        private void playbackControlTimer_Tick(object sender, EventArgs e)
        {

            // Each tick steps the counter up by one. Once it matches pauseActionVal, it resets to
            // 0, polling resumes unless pocket mode holds it, and the button turns black again.
            if (++PCT == pauseActionVal)
            {
                //Set timer back

                playbackControlTimer.Enabled = false;
                PCT = 0;
                gPollTimer.Enabled = !pocketTimer.Enabled;
                btnStartTimer.BackColor = Color.Black;
                return;

            }
        }

        /// <summary>
        /// Hysteresis with CheckSensorAxisAngle: pocket mode starts above 100 but ends only below
        /// 100, so an angleY of exactly 100 keeps the device pocketed.
        /// </summary>
        private void pocketMode()
        {

            HTCGSensor.ReadDataFromSensor();

            if (HTCGSensor.SensorData.angleY < 100)
            {
                pocketTimer.Enabled = false;
                gPollTimer.Enabled = true;

            }
        }

        //Playback Controller

        private void startPCT()
        {
            // Polling is disabled before the one-second playbackControlTimer starts. With
            // pauseActionVal 2, polling resumes about two seconds later.
            gPollTimer.Enabled = false;
            playbackControlTimer.Enabled = true;
  
        }

        #endregion

        #region Sen timer start/stop
        /*********************Sen timer start/stop***************************/

        private void beginSenTimer()
        {
            // Both timers run on the UI thread, so the first poll tick cannot arrive until this
            // method has returned and the sensor has started.
            gPollTimer.Enabled = true;
            HTCGSensor.StartSensor();
            btnStartTimer.Text = "Stop MuSense";
            statBar.Text = "MuSense: On";
            // Locking both mode boxes keeps the mode fixed while polling runs.
            chkContinuous.Enabled = false;
            chkOnLock.Enabled = false;
        }

        /// <summary>
        /// Unchecking a mode box raises its CheckStateChanged handler, which toggles the other
        /// box's Enabled. The two lines that follow then force both boxes back to enabled whatever
        /// that toggle did.
        /// </summary>
        private void stopSenTimer()
        {
            gPollTimer.Enabled = false;
            HTCGSensor.StopSensor();
            btnStartTimer.Text = "Start MuSense";
            statBar.Text = "MuSense: Off";

            if (chkContinuous.Checked)
            {
                chkContinuous.Checked = false;
            }

            else if (chkOnLock.Checked)
            {
                chkOnLock.Checked = false;
            }

            chkContinuous.Enabled = true;
            chkOnLock.Enabled = true;
        }

        /// <summary>
        /// Shared by cancel and by sleep expiry. It re-enables the track bar so a new duration can
        /// be picked.
        /// </summary>
        private void STOff()
        {
            sleepTimer.Enabled = false;
            btnStrSleep.Text = "Start Sleep";
            trkBSleep.Enabled = true;

           

        }

        private void STOn()
        {
            // Disabling the track bar freezes the minutes value that sleepTimer_Tick compares
            // against.
            sleepTimer.Enabled = true;
            btnStrSleep.Text = "Stop Sleep";
            trkBSleep.Enabled = false;

        }

        #endregion

        #region Continuous and Lock Mode


        //Continuous Mode checked

        private void chkContinuous_CheckStateChanged(object sender, EventArgs e)
        {
            // This flips chkOnLock.Enabled on every state change rather than setting it from
            // Checked. Mutual exclusion therefore holds only while checks and unchecks alternate,
            // as they do through the UI.
            if (chkOnLock.Enabled)
            {
                 chkOnLock.Enabled = false;    
            }

            else if (!chkOnLock.Enabled)
 
            {
                chkOnLock.Enabled = true;
            }
        }
        

        //On Lock Mode Checked

        private void chkOnLock_CheckStateChanged(object sender, EventArgs e)
        {
            // Mirror of the continuous handler: it flips chkContinuous.Enabled on each state
            // change of the lock box.
            if (chkContinuous.Enabled)
            {
                chkContinuous.Enabled = false;
                
                

            }
            else if (!chkContinuous.Enabled)
 
            {

                chkContinuous.Enabled = true;
               
            }
        }
        


        #endregion

        #region Sleep Timer Control
        /************************Sleep Timer Control***************************/

        /***********Track Changes**********/

        private void trkBSleep_ValueChanged(object sender, EventArgs e)
        {

            // Integer division truncates the hours: 90 shows "90 Mins (1 Hour/s)" and 15 shows "15
            // Mins (0 Hour/s)".
            lblTrackVal.Text = Convert.ToString(trkBSleep.Value) + " Mins (" + Convert.ToString(trkBSleep.Value / 60) + " Hour/s)";

        }

        #endregion

        #region Loggers

        /// <summary>
        /// Opens the file in append mode on every call and closes it at once, so each entry is
        /// written out before the method returns.
        /// </summary>
        public void SensorOutputFileLog(string FileName, int X, int Y, int Z, int AngleX, int AngleY)
        {
            //create a logging text filer
            TextWriter tw = new StreamWriter(FileName, true);
            tw.WriteLine("\nX=" + X.ToString() + "\nY=" + Y.ToString() +
            "\nZ=" + Z.ToString() + "\nAngleX=" + AngleX.ToString() + "\nAngleY=" + AngleY.ToString());
            tw.Close();
        }

        /// <summary>
        /// Appends one line, "&lt;command&gt; sent successfully", to the given file.
        /// </summary>
        public void CommandLog(string fileName, string commandName)
        {
            TextWriter tw = new StreamWriter(fileName, true);
            tw.WriteLine(commandName + " sent successfully");
            tw.Close();
        }

        /// <summary>
        /// Shows readings only while sensor output is checked. The label lists Y Angle before X
        /// Angle.
        /// </summary>
        public void SensorOutputLog()
        {

            if (chkOSLog.Checked == true)
            {
                String output = String.Format("X Axis:{0}\r\nY Axis:{1}\r\nZ Axis:{2}\r\nY Angle:{3}\r\nX Angle:{4}", HTCGSensor.SensorData.tiltX, HTCGSensor.SensorData.tiltY, HTCGSensor.SensorData.tiltZ, HTCGSensor.SensorData.angleY, HTCGSensor.SensorData.angleX);
                lblResults.Text = output;
            }
            
        }

        #endregion

        #region All Button activity

        /// <summary>
        /// At least one mode box must be checked before startTimer may toggle MuSense on or off.
        /// </summary>
        private void btnStartTimer_Click(object sender, EventArgs e)
        {
            if (chkContinuous.Checked)
            {
                startTimer();
            }
            else if (chkOnLock.Checked)
            {
                startTimer();
            }
            else
            {
                MessageBox.Show("Please check either; Continuous or Lock Screen functionality", "Don't rush", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }

        }

        private void startTimer()
        {
            // The button text doubles as the running state. sleepTimer_Tick and
            // startCalibrationTimer read the same text.
            if (btnStartTimer.Text.Contains("Start"))
            {
                beginSenTimer();

            }

            else if (btnStartTimer.Text.Contains("Stop"))
            {
                stopSenTimer();
            }

        }


        private void btnStrSleep_Click(object sender, EventArgs e)
        {
            if (btnStrSleep.Text.Contains("Start"))
            {
                // Captured before STOn enables sleepTimer, so the first tick always compares
                // against a set start time.
                timeStarted = DateTime.Now;
                
                STOn();
                lblMin.Text = "Sleep timer activated.";
                lblCmdStart.Text = "Started at:    " + timeStarted.ToString("HH:mm:ss");
                // Uses the same start-plus-minutes sum as sleepTimer_Tick, so the estimate matches
                // the actual trigger to within a 500 ms tick.
                lblExpectedFinish.Text = "Est. sleep at: " + timeStarted.AddMinutes(Convert.ToInt16(trkBSleep.Value)).ToString("HH:mm:ss");
                lblCmdSent.Text = "";
            }


            else if (btnStrSleep.Text.Contains("Stop"))
            {
                STOff();
                lblCmdStart.Text = "Cancelled at: " + DateTime.Now.ToString("HH:mm:ss");
                lblExpectedFinish.Text = "";
                lblMin.Text = "Sleep timer cancelled.";
            }
        }

        private void mnuResetConfig_Click(object sender, EventArgs e)
        {
            // Only a Yes answer writes defaults. LoadAppConfig then pushes them into the fields
            // and controls.
            if (MessageBox.Show("Are you sure you want to reset to defaults?", "Reset to defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                ResetConfigDefaults();
                LoadAppConfig();
            } 

        }

        private void chkStartup_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkStartup.Checked)
            {
                // Passes the new checked state to RunStartup.
                AMController.RunStartup(true);
            }
            else if (!chkStartup.Checked)
            {
                AMController.RunStartup(false);
            }

        }

        private void mnuExit_Click(object sender, EventArgs e)
        {

            this.Close();

        }

        private void mnuMin_Click(object sender, EventArgs e)
        {
            this.Minimize();
        }

        
        
        private void mnuAB_Click(object sender, EventArgs e)
        {
            AMController.StartAudioBooster();

        }

        private void mnuAC_Click(object sender, EventArgs e)
        {
            AMController.StartAccCalibrator();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This application comes with no warranty. \n\nUse at your own risk. \n\nCreated by dev.sample. \n\n" + versionNo + "", "About MuSense");
        }

        private void mnuRestartSense_Click(object sender, EventArgs e)
        {

            // Calls the static RestartManila on RestartSense directly. No form state changes.
            RestartSense.RestartManila();

        }


        #endregion



        /// <summary>
        /// Manual windows are offsets from 40 and 320. Example: trbLeft 30 and range 20 give left
        /// 70..90. trbRight 30 gives right 270..290, which are the defaults. Raising a track bar
        /// moves its window further from those anchors.
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            //Left axis
            lXMin = 40 + Convert.ToByte(trbLeft.Value);
            lXMax = 40 + Convert.ToByte(trbLeft.Value) + Convert.ToByte(nudDetectionRange.Value);
            //Right
            rXMin = 320 - Convert.ToByte(trbRight.Value) - Convert.ToByte(nudDetectionRange.Value);
            //Right
            rXMax = 320 - Convert.ToByte(trbRight.Value);

            SaveToAppConfig();
            // Reloading copies the saved pause and range back into their fields and refreshes the
            // text boxes.
            LoadAppConfig();

        }


        private void btnAxisCalibration_Click(object sender, EventArgs e)
        {

            startCalibrationTimer();


        }

        #region Calibration

        private void startCalibrationTimer()
        {
            //If Musense is already on.
            if (btnStartTimer.Text.Contains("Stop"))
            {
                // Yes stops MuSense, and the recursive call then sees "Start" on the button and
                // enters the calibration branch.
                if (MessageBox.Show("MuSense is currently running, would you like to stop MuSense to enter calibration mode?", "MuSense is running", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    stopSenTimer();
                    startCalibrationTimer();
                }
            }

            //Enbale sensor/gsensor 

            else if (btnStartTimer.Text.Contains("Start"))
            {
                if (btnAxisCalibration.Text.Contains("Start"))
                {
                    if (MessageBox.Show("Calibration mode: \nYou can use the devices accelerometer to determine the best axis value for the left and right tilt gesture. \n\n To start hold the device out at arms length, screen facing the sky. \nThen tilt the device either left/right, click the corresponding save button where you would like the phone to trigger an action.\n\nReady?", "Calibration help", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {

                        // This start entry is written even when file logging is unchecked.
                        CommandLog("gsensorlog.txt", "Calibration mode started: " + DateTime.Now.ToString("HH:mm:ss"));

                        calibrationTimer.Enabled = true;
                        HTCGSensor.StartSensor();
                        btnAxisCalibration.Text = "Cancel Calibration";
                        statBar.Text = "Calibration Mode: On";
                        // Salmon marks a side as not yet saved. Pressing its save button turns it
                        // GreenYellow, and calibrationTimer_Tick reads these colours as its state.
                        txtLXMin.BackColor = Color.Salmon;
                        txtRXMin.BackColor = Color.Salmon;

                        btnLeftCalSave.Enabled = true;
                        btnRightCalSave.Enabled = true;
                    }
                }
                else if (btnAxisCalibration.Text.Contains("Cancel"))
                {
                    // Cancelling stops sampling, then writes the defaults and reloads them,
                    // discarding the live values in the text boxes.
                    stopCalibrationTimer();
                    MessageBox.Show("Calibration has been cancelled, resetting to defaults.", "Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    ResetConfigDefaults();
                    LoadAppConfig();
                }

            }

        }

        private void stopCalibrationTimer()
        {
            calibrationTimer.Enabled = false;
            HTCGSensor.StopSensor();
            // The text still contains "Start", which is what startCalibrationTimer tests on the
            // next click.
            btnAxisCalibration.Text = "Start Calibration";
            statBar.Text = "Calibration Mode: Off";

            btnLeftCalSave.Enabled = false;
            btnRightCalSave.Enabled = false;

            txtLXMin.BackColor = Color.White;
            txtRXMin.BackColor = Color.White;

        }

        /// <summary>
        /// Each tick copies live angleX into every side whose box is not yet GreenYellow, which
        /// freezes a saved side's value. Once both sides are saved it stops, builds the windows and
        /// saves them.
        /// </summary>
        private void calibrationTimer_Tick(object sender, EventArgs e)
        {

            HTCGSensor.ReadDataFromSensor();

            if (txtLXMin.BackColor.Equals(Color.GreenYellow) && txtRXMin.BackColor.Equals(Color.GreenYellow))
            {
                stopCalibrationTimer();

                lXMin = Convert.ToInt16(txtLXMin.Text);
                // Each maximum is its minimum plus the range. For example, left 60 and right 300
                // with range 20 give 60..80 and 300..320.
                lXMax = Convert.ToInt16(txtLXMin.Text) + Convert.ToByte(nudDetectionRange.Value);
                rXMin = Convert.ToInt16(txtRXMin.Text);
                rXMax = Convert.ToInt16(txtRXMin.Text) + Convert.ToByte(nudDetectionRange.Value);

                SaveToAppConfig();
                MessageBox.Show("Configuration has been saved successfully", "Configuration saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                LoadAppConfig();

            }

            else if (txtLXMin.BackColor.Equals(Color.GreenYellow))
            {
                txtRXMin.Text = Convert.ToString(HTCGSensor.SensorData.angleX);
            }

            else if (txtRXMin.BackColor.Equals(Color.GreenYellow))
            {
                txtLXMin.Text = Convert.ToString(HTCGSensor.SensorData.angleX);
            }


            else
            {
                
                txtRXMin.Text = Convert.ToString(HTCGSensor.SensorData.angleX);
                txtLXMin.Text = Convert.ToString(HTCGSensor.SensorData.angleX);
            }



        }

        private void btnLeftCalSave_Click(object sender, EventArgs e)
        {
            // Values of 90 and above are rejected first, so only 0..89 turn the box green.
            // Negative values pass neither test and nothing happens.
            if (Convert.ToInt32(txtLXMin.Text) >= 90)
            {
                MessageBox.Show("Please ensure that you choose a value between 0 - 90", "Value out of range", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }

            else if (Convert.ToInt32(txtLXMin.Text) >= 0 && Convert.ToInt32(txtLXMin.Text) <= 90)
            {
                txtLXMin.BackColor = Color.GreenYellow;
            }

        }

        private void btnRightCalSave_Click(object sender, EventArgs e)
        {
            // Values up to 270 are rejected first, so 271..360 are accepted. Values above 360 pass
            // neither test and change nothing.
            if (Convert.ToInt32(txtRXMin.Text) <= 270)
            {
                MessageBox.Show("Please ensure that you choose a value between 270 - 360", "Value out of range", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }

            else if (Convert.ToInt32(txtRXMin.Text) >= 270 && Convert.ToInt32(txtRXMin.Text) <= 360)
            {
                txtRXMin.BackColor = Color.GreenYellow;
            }
        }

        #endregion

        private void cmbCalMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the displayed text. Manual shows the track bars and btnSaveConfig, and
            // Assisted shows only the calibration panel.
            if (cmbCalMode.Text == "Manual")
            {
                panCalibration.Visible = false;
                panLeft.Visible = true;
                panRight.Visible = true;
                btnSaveConfig.Visible = true;
            }

            else if (cmbCalMode.Text == "Assisted")
            {
                panCalibration.Visible = true;
                panLeft.Visible = false;
                panRight.Visible = false;
                btnSaveConfig.Visible = false;
            }

        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("With the phone out at arms length (screen facing the sky) you can:\n\nTilt Left = Skip to Previous Track\nTilt Right = Skip to Next Track\nTilt Towards = Play/Resume track\nShake Device =  Pause Track", "Help", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        private void nudDetectionRange_ValueChanged(object sender, EventArgs e)
        {
            // Only previews the Max boxes from the current minimums, for example rXMin 270 with
            // range 25 shows 295. The fields change only when a save runs.
            txtRXMax.Text = Convert.ToString(rXMin + Convert.ToByte(nudDetectionRange.Value));
            txtLXMax.Text = Convert.ToString(lXMin + Convert.ToByte(nudDetectionRange.Value));

        }

        private void mnuUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Would you like to check to if an update is available? You will be redirected to the thread on XDA-Developers. \n\nThis version:\n\n" + versionNo + "", "Check for update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    // Any exception from starting the browser is caught and reported as a
                    // connectivity problem.
                    VisitLink();
                }

                catch
                {

                    MessageBox.Show("Unable to check for updates, please check internet connectivity and try again.");
                }

            }

        }
        private void VisitLink()
        {

            // Passes a fixed web address to IExplore.exe as a new process.
            System.Diagnostics.Process.Start("IExplore.exe", @"http://forum.xda-developers.com/showthread.php?t=1646433");
        }


    }
}
