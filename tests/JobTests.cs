/*
 * Each test drives the main form through App against simulated phone state. A test sets sensor
 * readings with Phone.Sense and sets up files, processes, PATH and the registry. It then acts
 * through Click, Tick and control values, and asserts on the captured dialog titles, control text,
 * timer Enabled flags, Phone.Reports and the settings file. App(false) is used wherever a start
 * must read a settings file prepared earlier in the test. Tests that change the shared environment
 * put it back in finally blocks, so later tests start from the default phone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

/// <summary>One test a job of JOBS.md, each through FrmMain against the stand-in phone.</summary>
public class JobTests
{
    /// <summary>
    /// These are the exact lines Phone.Reports records for the two commands. Tests look for them as
    /// substrings.
    /// </summary>
    const string Next = "SendMessage AUDIO_MANAGER_ENG msg=0x401 wParam=5", Pause = "SendMessage AUDIO_MANAGER_ENG msg=0x401 wParam=3";

    /// <summary>
    /// A default start shows the two tilt windows 70 to 90 and 270 to 290, the threshold of 9,
    /// Manual calibration and continuous mode. It also launches the audio manager shortcut, and no
    /// dialog appears.
    /// </summary>
    [Fact]
    public void StartUpLoadsTheSettingsFileAndStartsTheAudioManager()
    {
        using (App app = new App())
        {
            Assert.Empty(app.Dialogs);
            Assert.Equal(new[] { "70", "90", "270", "290" }, app.TiltWindows());
            Assert.Equal(9, app.Get<TrackBar>("threshold_trackBar").Value);
            Assert.Equal("Manual", app.Text("cmbCalMode"));
            Assert.True(app.Get<CheckBox>("chkContinuous").Checked);
            Assert.True(Phone.Reported("HTC_AudioManager_eng.lnk: started"));
        }
    }

    /// <summary>
    /// Each missing dependency is checked on its own: first the manila process is killed, then
    /// windows.txt is emptied. Each one is restored before the next check, so only one warning is
    /// expected each time.
    /// </summary>
    [Fact]
    public void StartUpWithoutTheSenseShellOrTheAudioManagerWindowWarnsAndCloses()
    {
        foreach (Process shell in Process.GetProcessesByName("manila"))
        { shell.Kill(); shell.WaitForExit(); }
        try
        { AssertWarnsAndCloses("Manila service is not running"); }
        finally
        { Process.Start("/Windows/manila.exe", "infinity"); }

        // An empty window list has no AUDIO_MANAGER_ENG entry.
        File.WriteAllText("/Windows/windows.txt", "");
        try
        { AssertWarnsAndCloses("AUDIO_MANAGER_ENG service is not running"); }
        finally
        { File.WriteAllText("/Windows/windows.txt", "AUDIO_MANAGER_ENG\n"); }
    }

    /// <summary>
    /// The constructor must leave exactly this one dialog and an already disposed form.
    /// </summary>
    static void AssertWarnsAndCloses(string warning)
    {
        using (App app = new App())
        {
            Assert.Equal(new[] { warning }, app.Dialogs);
            Assert.True(app.Form.IsDisposed);
        }
    }

    /// <summary>
    /// The modes are saved in the first instance, and the second start reads them back from the
    /// file.
    /// </summary>
    [Fact]
    public void SavedModesComeBackFromTheSettingsFileOnTheNextStart()
    {
        using (App app = new App())
        {
            app.Get<CheckBox>("chkContinuous").Checked = false;
            app.Get<CheckBox>("chkOnLock").Checked = true;
            app.Click("btnSaveConfig");
        }
        using (App app = new App(false))
        {
            Assert.False(app.Get<CheckBox>("chkContinuous").Checked);
            Assert.True(app.Get<CheckBox>("chkOnLock").Checked);
        }
    }

    /// <summary>
    /// Replacing 9 with "high" makes the threshold unreadable. The start must raise one dialog, put
    /// 9 back in the slider and write 9 back to the file.
    /// </summary>
    [Fact]
    public void AnUnreadableSettingWarnsAndWritesTheDefaults()
    {
        Phone.DefaultSettings();
        File.WriteAllText(Phone.ConfigFile, File.ReadAllText(Phone.ConfigFile).Replace("\"thresholdTrackBar\" value=\"9\"", "\"thresholdTrackBar\" value=\"high\""));
        using (App app = new App(false))
        {
            Assert.Equal(new[] { "Configuration reset" }, app.Dialogs);
            Assert.Equal(9, app.Get<TrackBar>("threshold_trackBar").Value);
            Assert.Contains("\"thresholdTrackBar\" value=\"9\"", File.ReadAllText(Phone.ConfigFile));
        }
    }

    /// <summary>
    /// The first click starts and the second stops. The assertions check the button text, status
    /// bar, poll timer and sensor open and close reports for each.
    /// </summary>
    [Fact]
    public void StartButtonSwitchesGestureControlOnAndOff()
    {
        using (App app = new App())
        {
            app.Click("btnStartTimer");
            Assert.Equal("Stop MuSense", app.Text("btnStartTimer"));
            Assert.Equal("MuSense: On", app.Text("statBar"));
            Assert.True(app.Get<Timer>("gPollTimer").Enabled);
            Assert.True(Phone.Reported("HTCSensorOpen"));

            app.Click("btnStartTimer");
            Assert.Equal("MuSense: Off", app.Text("statBar"));
            Assert.False(app.Get<Timer>("gPollTimer").Enabled);
            Assert.True(Phone.Reported("HTCSensorClose"));

            // Stopping unchecked the mode, so neither is checked now.
            Assert.Equal(new[] { "Don't rush" }, app.Click("btnStartTimer"));
            Assert.Equal("Start MuSense", app.Text("btnStartTimer"));
        }
    }

    /// <summary>
    /// A reading of 1000, 1000 is about 1414 away from rest, above the default threshold of 9 * 150
    /// = 1350. Four polls are not enough, and the fifth sends Pause.
    /// </summary>
    [Fact]
    public void ShakingPausesAfterMoreThanTheShakeCountOfPolls()
    {
        using (App app = App.Polling())
        {
            app.Get<CheckBox>("chkShakeDetection").Checked = true;
            Phone.Sense("1000 1000 0 0 0");
            // The first poll arms detection, then 3 hits (the shake count) are not yet enough.
            for (int poll = 0; poll < 4; poll++)
            { app.Tick("gPollTimer"); }
            Assert.DoesNotContain(Pause, Phone.Reports);
            app.Tick("gPollTimer");
            Assert.True(Phone.Reported(Pause));
        }
    }

    /// <summary>
    /// A Y angle of 200 stops polling and leaves the pocket timer running. A Y angle of 99 on the
    /// pocket timer's next tick starts polling again and stops the pocket timer.
    /// </summary>
    [Fact]
    public void PocketModeStopsPollingUntilThePhoneComesOut()
    {
        using (App app = App.Polling())
        {
            Phone.Sense("0 0 0 0 200");
            app.Tick("gPollTimer");
            app.Tick("pocketTimer");
            Assert.False(app.Get<Timer>("gPollTimer").Enabled);
            Assert.True(app.Get<Timer>("pocketTimer").Enabled);

            Phone.Sense("0 0 0 0 99");
            app.Tick("pocketTimer");
            Assert.True(app.Get<Timer>("gPollTimer").Enabled);
            Assert.False(app.Get<Timer>("pocketTimer").Enabled);

            // Play at 110 enters pocket mode too, and the pause after it must not resume polling.
            Phone.Sense("0 0 0 0 110");
            // After the play at 110, two playback ticks must still leave polling off while in
            // pocket mode.
            app.Tick("gPollTimer");
            app.Tick("playbackControlTimer");
            app.Tick("playbackControlTimer");
            Assert.False(app.Get<Timer>("gPollTimer").Enabled);
        }
    }

    /// <summary>
    /// The five numbers given to Phone.Sense are X, Y and Z axis, then X angle, then Y angle. The
    /// label lists Y angle before X angle, so "1 2 3 4 5" shows Y Angle:5 then X Angle:4.
    /// </summary>
    [Fact]
    public void SensorOutputShowsTheReadingsOnlyWhenEnabled()
    {
        using (App app = App.Polling())
        {
            Phone.Sense("1 2 3 4 5");
            app.Tick("gPollTimer");
            Assert.Equal("Logging not enabled.", app.Text("lblResults"));
            app.Get<CheckBox>("chkOSLog").Checked = true;
            app.Tick("gPollTimer");
            Assert.Equal("X Axis:1\r\nY Axis:2\r\nZ Axis:3\r\nY Angle:5\r\nX Angle:4", app.Text("lblResults"));
        }
    }

    [Fact]
    public void LoggingAppendsEachGestureAndItsReadingsToTheLogFile()
    {
        // The log is deleted first, so everything read later comes from this run.
        File.Delete("gsensorlog.txt");
        using (App app = App.Polling())
        {
            app.Get<CheckBox>("chkEventLogging").Checked = true;
            // An X angle of 280 lies in the 270 to 290 window, so a right tilt is sent and logged
            // with its angle.
            Phone.Sense("0 0 0 280 0");
            app.Tick("gPollTimer");
        }
        // The log is read only after the using block has disposed the app.
        string log = File.ReadAllText("gsensorlog.txt");
        Assert.Contains("Tilted right sent successfully", log);
        Assert.Contains("AngleX=280", log);
    }

    /// <summary>
    /// The expected finish is timeStarted plus the 90 minutes, formatted as HH:mm:ss.
    /// </summary>
    [Fact]
    public void SleepTimerPausesAtTheDeadlineAndStopsGestureControl()
    {
        using (App app = App.Polling())
        {
            app.Get<TrackBar>("trkBSleep").Value = 90;
            Assert.Equal("90 Mins (1 Hour/s)", app.Text("lblTrackVal"));
            app.Get<CheckBox>("chkSleepMusenseOff").Checked = true;
            app.Click("btnStrSleep");
            DateTime started = app.Get<DateTime>("timeStarted");
            Assert.Equal("Est. sleep at: " + started.AddMinutes(90).ToString("HH:mm:ss"), app.Text("lblExpectedFinish"));

            app.Tick("sleepTimer");
            Assert.DoesNotContain(Pause, Phone.Reports);
            // Moving timeStarted back 90 minutes puts the deadline in the past without waiting.
            // The next tick therefore sends Pause, stops the sleep timer and, because
            // chkSleepMusenseOff is checked, also stops gesture control.
            app.Set("timeStarted", started.AddMinutes(-90));
            app.Tick("sleepTimer");
            Assert.True(Phone.Reported(Pause));
            Assert.Equal("Sleep successful.", app.Text("lblMin"));
            Assert.False(app.Get<Timer>("sleepTimer").Enabled);
            Assert.Equal("Start MuSense", app.Text("btnStartTimer"));
        }
    }

    /// <summary>
    /// A second click on the same button cancels the running sleep timer.
    /// </summary>
    [Fact]
    public void StoppingTheSleepTimerCancelsIt()
    {
        using (App app = new App())
        {
            app.Click("btnStrSleep");
            app.Click("btnStrSleep");
            Assert.Equal("Sleep timer cancelled.", app.Text("lblMin"));
            Assert.False(app.Get<Timer>("sleepTimer").Enabled);
        }
    }

    /// <summary>
    /// Each window's upper bound is its lower bound plus the detection range. The sliders give
    /// lower bounds 50 and 270, and a range of 30 gives 80 and 300. The defaults work the same way:
    /// 70 + 20 = 90 and 270 + 20 = 290.
    /// </summary>
    [Fact]
    public void ManualSaveComputesTheTiltWindowsFromTheSlidersAndRange()
    {
        using (App app = new App())
        {
            app.Get<TrackBar>("trbLeft").Value = 10;
            app.Get<TrackBar>("trbRight").Value = 20;
            app.Get<NumericUpDown>("nudDetectionRange").Value = 30;
            app.Click("btnSaveConfig");
            Assert.Equal(new[] { "50", "80", "270", "300" }, app.TiltWindows());
            Assert.Contains("\"lXMinVal\" value=\"50\"", File.ReadAllText(Phone.ConfigFile));
            Assert.Contains("\"rXMaxVal\" value=\"300\"", File.ReadAllText(Phone.ConfigFile));
        }
    }

    /// <summary>
    /// A range of 30 previews 270 + 30 = 300 and 70 + 30 = 100 in the boxes only. The file keeps
    /// 290 until the settings are saved.
    /// </summary>
    [Fact]
    public void ChangingTheDetectionRangePreviewsTheUpperLimits()
    {
        using (App app = new App())
        {
            app.Get<NumericUpDown>("nudDetectionRange").Value = 30;
            Assert.Equal("300", app.Text("txtRXMax"));
            Assert.Equal("100", app.Text("txtLXMax"));
            Assert.Contains("\"rXMaxVal\" value=\"290\"", File.ReadAllText(Phone.ConfigFile));
        }
    }

    /// <summary>
    /// Index 1 selects assisted calibration, and Yes answers the help prompt. Each calibrationTimer
    /// tick writes the current X angle into txtRXMin. btnLeftCalSave fixes 60 into txtLXMin, and
    /// the next reading of 300 replaces only txtRXMin.
    /// </summary>
    [Fact]
    public void AssistedCalibrationFixesEachBoxFromTheSensorThenSavesTheWindows()
    {
        using (App app = new App())
        {
            app.Get<ComboBox>("cmbCalMode").SelectedIndex = 1;
            Assert.Equal(new[] { "Calibration help" }, app.Click("btnAxisCalibration", DialogResult.Yes));
            Phone.Sense("0 0 0 60 0");
            app.Tick("calibrationTimer");
            Assert.Equal("60", app.Text("txtRXMin"));
            app.Click("btnLeftCalSave");
            Phone.Sense("0 0 0 300 0");
            app.Tick("calibrationTimer");
            Assert.Equal("60", app.Text("txtLXMin"));
            Assert.Equal("300", app.Text("txtRXMin"));
            app.Click("btnRightCalSave");

            // After both saves, the next tick saves the configuration, stops the timer and sets
            // the windows to 60 + 20 = 80 and 300 + 20 = 320.
            Assert.Equal(new[] { "Configuration saved" }, App.Answer(DialogResult.OK, () => app.Tick("calibrationTimer")));
            Assert.Equal(new[] { "60", "80", "300", "320" }, app.TiltWindows());
            Assert.Contains("\"rXMinVal\" value=\"300\"", File.ReadAllText(Phone.ConfigFile));
            Assert.False(app.Get<Timer>("calibrationTimer").Enabled);
        }
    }

    /// <summary>
    /// Threshold 7 and a pause of 5 are saved, and App.Polling(false) starts a second instance that
    /// keeps the file.
    /// </summary>
    [Fact]
    public void SavedOptionsSetTheShakeThresholdAndThePauseBetweenGestures()
    {
        using (App app = new App())
        {
            app.Get<TrackBar>("threshold_trackBar").Value = 7;
            app.Get<NumericUpDown>("nudPauseBetweenGestures").Value = 5;
            app.Click("btnSaveConfig");
        }
        using (App app = App.Polling(false))
        {
            app.Get<CheckBox>("chkShakeDetection").Checked = true;
            // A size of 1100 is over 7 * 150 but under the default 9 * 150.
            Phone.Sense("1100 0 0 0 0");
            for (int poll = 0; poll < 5; poll++)
            { app.Tick("gPollTimer"); }
            Assert.True(Phone.Reported(Pause));
            // With a pause of 5, ticks one to four keep polling off, and the fifth restarts
            // polling and stops the playback timer.
            for (int second = 1; second < 5; second++)
            {
                app.Tick("playbackControlTimer");
                Assert.False(app.Get<Timer>("gPollTimer").Enabled);
            }
            app.Tick("playbackControlTimer");
            Assert.True(app.Get<Timer>("gPollTimer").Enabled);
            Assert.False(app.Get<Timer>("playbackControlTimer").Enabled);
        }
    }

    /// <summary>
    /// Answering No keeps the saved pause of 5. Answering Yes restores the default pause of 2,
    /// unchecks lock mode, enables continuous mode and writes 2 to the file.
    /// </summary>
    [Fact]
    public void ResetToDefaultsAfterYesRestoresTheFileAndControls()
    {
        using (App app = new App())
        {
            app.Get<NumericUpDown>("nudPauseBetweenGestures").Value = 5;
            app.Get<CheckBox>("chkContinuous").Checked = false;
            app.Get<CheckBox>("chkOnLock").Checked = true;
            app.Click("btnSaveConfig");
            Assert.Equal(new[] { "Reset to defaults?" }, app.Click("mnuResetConfig", DialogResult.No));
            Assert.Equal(5, app.Get<NumericUpDown>("nudPauseBetweenGestures").Value);
            app.Click("mnuResetConfig", DialogResult.Yes);
            Assert.Equal(2, app.Get<NumericUpDown>("nudPauseBetweenGestures").Value);
            Assert.False(app.Get<CheckBox>("chkOnLock").Checked);
            Assert.True(app.Get<CheckBox>("chkContinuous").Enabled);
            Assert.Contains("\"pauseBetweenAction\" value=\"2\"", File.ReadAllText(Phone.ConfigFile));
        }
    }

    /// <summary>
    /// The item starts at 7 and ends at 1. One broadcast is expected for each of the two writes.
    /// </summary>
    [Fact]
    public void RestartSenseDisablesTheTodayItemThenEnablesItBroadcastingEachChange()
    {
        const string TodayItem = @"HKEY_LOCAL_MACHINE\Software\Microsoft\Today\Items\HTC Sense";
        Registry.SetValue(TodayItem, "Enabled", 7);
        using (App app = new App())
        {
            app.Click("mnuRestartSense");
            Assert.Equal(2, Regex.Matches(Phone.Reports, "PostMessage HWND_BROADCAST msg=0x1a wParam=0xf2").Count);
            Assert.Equal(1, Registry.GetValue(TodayItem, "Enabled", null));
        }
    }

    /// <summary>
    /// Each menu item launches its program, which Phone reports as "&lt;name&gt;: started".
    /// </summary>
    [Fact]
    public void MenuOpensAudioBoosterAndAccelerometerCalibrator()
    {
        using (App app = new App())
        {
            app.Click("mnuAB");
            app.Click("mnuAC");
            Assert.True(Phone.Reported("AudioBooster.exe: started"));
            Assert.True(Phone.Reported("AccelerometerCalibrator.exe: started"));
        }
    }

    /// <summary>
    /// Help and About show one dialog each. Update with Yes launches a process whose report starts
    /// with http.
    /// </summary>
    [Fact]
    public void HelpAboutAndCheckForUpdatesShowTheirDialogsAndOpenTheBrowser()
    {
        using (App app = new App())
        {
            Assert.Equal(new[] { "Help" }, app.Click("mnuHelp"));
            Assert.Equal(new[] { "About MuSense" }, app.Click("mnuAbout"));
            Assert.Equal(new[] { "Check for update" }, app.Click("mnuUpdate", DialogResult.Yes));
            Assert.True(Phone.Reported("IExplore.exe: started http"));

            string path = Environment.GetEnvironmentVariable("PATH");
            // With PATH narrowed to /bin, the launch fails and a second dialog with an empty title
            // appears. PATH is restored in finally.
            Environment.SetEnvironmentVariable("PATH", "/bin");
            try
            { Assert.Equal(new[] { "Check for update", "" }, app.Click("mnuUpdate", DialogResult.Yes)); }
            finally
            { Environment.SetEnvironmentVariable("PATH", path); }
        }
    }

    /// <summary>
    /// Minimise is seen only as a ShowWindow report with nCmdShow=6, and Exit disposes the form.
    /// </summary>
    [Fact]
    public void MinimiseAsksThePhoneAndCloseEndsTheProgram()
    {
        using (App app = new App())
        {
            app.Click("mnuMin");
            Assert.Matches("ShowWindow .* nCmdShow=6", Phone.Reports);
            app.Click("mnuExit");
            Assert.True(app.Form.IsDisposed);
        }
    }
}
