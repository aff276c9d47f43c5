/*
 * Checks the rules behind the jobs: each tilt reading against its command and pocket flag, and
 * each lock registry value against the chosen mode. It calls the shake counter directly on a
 * sensor object and checks the calibration range limits. Shared registry state is reset in a
 * finally block.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using SenseControl;
using Xunit;

/// <summary>The rules the jobs rest on: gesture windows, lock modes, shake detection, calibration ranges.</summary>
public class RuleTests
{
    /// <summary>Job 4: each window sends its command and pauses polling; up to 120 also enters pocket mode.</summary>
    [Theory]
    [InlineData("0 0 0 270 0", "wParam=5", false)]
    [InlineData("0 0 0 290 0", "wParam=5", false)]
    [InlineData("0 0 0 70 0", "wParam=7", false)]
    [InlineData("0 0 0 90 0", "wParam=7", false)]
    [InlineData("0 0 0 100 100", "wParam=1", false)]
    [InlineData("0 0 0 100 120", "wParam=1", true)]
    [InlineData("0 0 0 91 0", null, false)]
    [InlineData("0 0 0 269 0", null, false)]
    public void TiltWindowsSendTheirCommand(string reading, string command, bool pocket)
    {
        using (App app = App.Polling())
        {
            Phone.Sense(reading);
            app.Tick("gPollTimer");
            if (command == null)
            {
                Assert.DoesNotContain("SendMessage", Phone.Reports);
                Assert.True(app.Get<Timer>("gPollTimer").Enabled);
                return;
            }
            // The trailing $ requires the command to be the last report, sent with lParam=0.
            Assert.Matches("SendMessage AUDIO_MANAGER_ENG msg=0x401 " + command + " lParam=0\n$", Phone.Reports);
            Assert.False(app.Get<Timer>("gPollTimer").Enabled);
            Assert.True(app.Get<Timer>("playbackControlTimer").Enabled);
            Assert.Equal(pocket, app.Get<Timer>("pocketTimer").Enabled);
        }
    }

    /// <summary>Continuous mode acts only when unlocked, lock mode only when locked (1 or 2).</summary>
    [Theory]
    [InlineData(false, 0, true)]
    [InlineData(false, 2, false)]
    [InlineData(true, 1, true)]
    [InlineData(true, 2, true)]
    [InlineData(true, 0, false)]
    [InlineData(true, 3, false)]
    public void LockStateDecidesWhetherGesturesAct(bool lockMode, int lockValue, bool acts)
    {
        // The lock value is written before the app starts. finally resets it to 0, so other tests
        // run unlocked.
        Registry.SetValue(Phone.LockKey, "Lock", lockValue);
        try
        {
            using (App app = new App())
            {
                if (lockMode)
                {
                    app.Get<CheckBox>("chkContinuous").Checked = false;
                    app.Get<CheckBox>("chkOnLock").Checked = true;
                }
                app.Click("btnStartTimer");
                Phone.Sense("0 0 0 280 0");
                app.Tick("gPollTimer");
                // Continuous mode acts at 0 but not at 2, and lock mode acts at 1 or 2 but not at
                // 0 or 3.
                Assert.Equal(acts, Phone.Reports.Contains("SendMessage"));
            }
        }
        finally
        { Registry.SetValue(Phone.LockKey, "Lock", 0); }
    }

    [Fact]
    public void ShakeIsArmedByTheFirstCallThenNeedsMoreHitsThanTheDetectWindow()
    {
        // The moved sample is sqrt(3² + 4²) = 5 from rest. The last two arguments are 1 in every
        // call.
        HTCSensor sensor = new HTCSensor();
        HTCSensor.HTCSensorDataOld old = new HTCSensor.HTCSensorDataOld();
        HTCSensor.HTCSensorData quiet = new HTCSensor.HTCSensorData();
        HTCSensor.HTCSensorData moved = new HTCSensor.HTCSensorData { tiltX = 3, tiltY = 4 };

        // The first call only arms detection, even though 5 exceeds the threshold of 4.
        Assert.False(sensor.IsShakeDetected(old, moved, 4, 1, 1));
        Assert.Equal(0, sensor.DetectWindowCount);
        // A distance equal to the threshold is quiet.
        Assert.False(sensor.IsShakeDetected(old, moved, 5, 1, 1));
        Assert.Equal(0, sensor.DetectWindowCount);
        // This is the first hit, which is not more than 1. The second hit is, so it reports a
        // shake and clears the counter.
        Assert.False(sensor.IsShakeDetected(old, moved, 4, 1, 1));
        Assert.True(sensor.IsShakeDetected(old, moved, 4, 1, 1));
        Assert.Equal(0, sensor.DetectWindowCount);

        // More quiet samples than the reset window clear the hits.
        sensor.IsShakeDetected(old, moved, 4, 1, 1);
        sensor.IsShakeDetected(old, quiet, 4, 1, 1);
        sensor.IsShakeDetected(old, quiet, 4, 1, 1);
        // One hit followed by two quiet samples exceeds the reset window of 1. The hits are
        // cleared, so a lone hit reports nothing.
        Assert.False(sensor.IsShakeDetected(old, moved, 4, 1, 1));
    }

    [Fact]
    public void CalibrationSavesRejectOutOfRangeValuesAndCancelResetsTheDefaults()
    {
        using (App app = new App())
        {
            // With a range of 30, the left save rejects an X angle of 90 and the right save
            // rejects 270 but accepts 271. After that, txtLXMin turns Salmon.
            app.Get<ComboBox>("cmbCalMode").SelectedIndex = 1;
            app.Get<NumericUpDown>("nudDetectionRange").Value = 30;
            app.Click("btnAxisCalibration", DialogResult.Yes);
            Phone.Sense("0 0 0 90 0");
            app.Tick("calibrationTimer");
            Assert.Equal(new[] { "Value out of range" }, app.Click("btnLeftCalSave"));
            Phone.Sense("0 0 0 270 0");
            app.Tick("calibrationTimer");
            Assert.Equal(new[] { "Value out of range" }, app.Click("btnRightCalSave"));
            Phone.Sense("0 0 0 271 0");
            app.Tick("calibrationTimer");
            Assert.Empty(app.Click("btnRightCalSave"));
            Assert.Equal(System.Drawing.Color.Salmon, app.Get<TextBox>("txtLXMin").BackColor);

            // Clicking the calibration button again cancels, stops the timer and puts the
            // detection range back to 20.
            Assert.Equal(new[] { "Cancelled" }, app.Click("btnAxisCalibration"));
            Assert.False(app.Get<Timer>("calibrationTimer").Enabled);
            Assert.Equal(20, app.Get<NumericUpDown>("nudDetectionRange").Value);
        }
    }
}
