/*
 * Drives the Main window against a Receiver process: start-up warnings, private helpers called by
 * reflection, listening with live values, licence refusal, set-up commands, power-off, a lost
 * device, output to a second port and saving options. Private controls and fields are reached by
 * name through Ui.Field, Ui.Call and Ui.SetState, so renaming them breaks these tests. Speech,
 * toasts and taskbar overlays are checked as lines on standard output captured by Ui.Output, and
 * message boxes are answered and collected by Ui.MessageBoxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TiltManager.License;
using TiltManager.Properties;
using Xunit;

namespace TiltManager.Tests
{
    [Collection("UI")]
    public class MainTests
    {
        /// <summary>
        /// Calls without a port leave OutboundPort null; a requested licence names serial 2305001,
        /// which the default receiver reports, with a signature of 256 one-bytes that the licence
        /// test shows is refused.
        /// </summary>
        private static MainSettings Settings(string port, bool license, bool voice = false, bool battery = false)
        {
            var settings = new MainSettings { OutboundPort = port, OutboundBaudRate = 115200, OutputComPort = null, TiltAction = 0, PoleHeight = 1.8 };
            settings.VoiceSynthesis = voice;
            settings.DisplayBatteryLevel = battery;
            settings.License = license ? new LicenseFile { Model = "T20", Serial = "2305001", Signature = Convert.ToBase64String(Enumerable.Repeat((byte)1, 256).ToArray()) } : null;
            return settings;
        }

        [Fact]
        public void StartUpWarnsOfMissingSettingsAndLicence()
        {
            using (var receiver = new Receiver())
            {
                // Each case lacks the port, the licence or both, and must raise exactly one
                // message box and one spoken phrase, both matching.
                foreach (var (settings, message, speech) in new[]
                         {
                             (Settings(null, false, voice: true), Resources.MissingSettingsAndLicense, Resources.SpeechDefineSettingsAndInstallLicence),
                             (Settings(null, true, voice: true), Resources.MissingSettings, Resources.SpeechDefineSettings),
                             (Settings(receiver.Port, false, voice: true), Resources.MissingLicense, Resources.SpeechInstallLicence),
                         })
                {
                    Main main = null;
                    var output = Ui.Output(() => Assert.Equal(new[] { message }, Ui.MessageBoxes(() => (main = new Main(settings)).Show())));
                    Assert.Contains("Speech: " + speech, output);
                    // Start is enabled only with a valid port and a licence, so all three cases
                    // leave it disabled.
                    Assert.Equal(settings.HasValidOutboundPort && settings.License != null, Ui.Field<Button>(main, "btnStart").Enabled);
                    main.Close();
                }

                using (var ready = new Main(Settings(receiver.Port, true)))
                {
                    Assert.Empty(Ui.MessageBoxes(ready.Show));
                    Assert.True(Ui.Field<Button>(ready, "btnStart").Enabled);
                }
            }
        }

        [Fact]
        public void MissingPortIsClearedAtStart()
        {
            var settings = Settings("/dev/rfcomm-gone", true);
            Ui.MessageBoxes(() => new Main(settings).Show());
            // The form clears the missing port in the very settings object it was given.
            Assert.False(settings.HasValidOutboundPort);
        }

        [Fact]
        public void ExitClosesAndAboutShowsVersion()
        {
            var main = new Main(Settings(null, false));
            Ui.MessageBoxes(main.Show);
            using (var about = new About())
            {
                about.Show();
                // The label is filled after Show, hence the wait; the expected text keeps three
                // version parts, such as 1.2.3.
                Ui.WaitUntil(() => Ui.Field<Label>(about, "lblVersion").Text.StartsWith("Version "));
                Assert.Equal("Version " + typeof(About).Assembly.GetName().Version.ToString(3), Ui.Field<Label>(about, "lblVersion").Text);
            }

            Ui.Field<ToolStripMenuItem>(main, "exitToolStripMenuItem").PerformClick();
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void ReasonNamesTheFirstFlagAndTheWord()
        {
            var main = new Main(Settings(null, false));
            var type = typeof(Main).GetNestedType("ImuStatus", System.Reflection.BindingFlags.NonPublic);
            // GetReason takes the private ImuStatus enum, so plain numbers are converted with
            // Enum.ToObject.
            string Reason(int status) => (string)Ui.Call(main, "GetReason", Enum.ToObject(type, status));

            // A not-valid status formats IMU_IsNotValid with the number and one status word, such
            // as Inaccurate for 12.
            Assert.Equal(string.Format(Resources.IMU_IsNotValid, 12, Resources.IMU_Status_Inaccurate), Reason(12));
            Assert.Equal(string.Format(Resources.IMU_IsNotValid, 9, Resources.IMU_Status_TiltReject), Reason(9));
            Assert.Equal(string.Format(Resources.IMU_IsNotValid, 128, Resources.IMU_Status_GnssNoFix), Reason(128));
            Assert.Equal(string.Format(Resources.IMU_IsNotValid, 1024, Resources.IMU_Status_MagEnvChange), Reason(1024));
            Assert.Contains("12", Reason(12));
            // Status 1 gives the initializing text alone, without a number; 0 gives an empty
            // string.
            Assert.Equal(Resources.IMU_Status_Initializing, Reason(1));
            Assert.Equal(string.Empty, Reason(0));
        }

        [Fact]
        public void BatteryBandsSpeakOnlyWhenLowAndPollFasterAtTenPercent()
        {
            var main = new Main(Settings(null, false, voice: true));
            var label = Ui.Field<Label>(main, "lblBattery");
            var timer = Ui.Field<Timer>(main, "tmInit");

            // At 20 the low phrase carries the number, the label reads 20% and tmInit runs at 1000
            // ms; at 7 the empty phrase is spoken and the interval becomes 200000 ms.
            Assert.Contains("Speech: " + string.Format(Resources.SpeechBatteryLow, 20), Ui.Output(() => Ui.Call(main, "UpdateBatteryIcon", 20)));
            Assert.Equal("20%", label.Text);
            Assert.Equal(1000, timer.Interval);
            Assert.Contains("Speech: " + string.Format(Resources.SpeechBatteryEmpty, 7), Ui.Output(() => Ui.Call(main, "UpdateBatteryIcon", 7)));
            Assert.Equal(200000, timer.Interval);
            // At 21 nothing is spoken, and 0 is shown as a question mark.
            Assert.Empty(Ui.Output(() => Ui.Call(main, "UpdateBatteryIcon", 21)));
            Assert.NotNull(label.Image);
            Ui.Call(main, "UpdateBatteryIcon", 0);
            Assert.Equal("?", label.Text);
        }

        /// <summary>
        /// Presses Start and then overwrites _initStatus by the enum value's name, replacing
        /// whatever the click set. Message boxes are not answered here; callers that expect one
        /// wrap the call in Ui.MessageBoxes.
        /// </summary>
        private static Main Listen(MainSettings settings, string state = null)
        {
            var main = new Main(settings);
            main.Show();
            Ui.Field<Button>(main, "btnStart").PerformClick();
            if (state != null) Ui.SetState(main, "_initStatus", state);
            return main;
        }

        private static string Text(Main main, string textBox) => Ui.Field<TextBox>(main, textBox).Text;

        [Fact]
        public void ListeningShowsPositionAndImuUntilStopped()
        {
            using (var receiver = new Receiver())
            {
                Main main = null;
                var output = Ui.Output(() => main = Listen(Settings(receiver.Port, true), "Initialized"));
                // Waits for a valid IMU status and a filled PDOP box before reading values; the
                // second capture is appended to the first.
                output += Ui.Output(() => Assert.True(Ui.WaitUntil(() => Text(main, "txtStatus") == Resources.IMU_IsValid && Text(main, "txtPdop") != "")));
                Assert.Equal(48.137154, double.Parse(Text(main, "txtLatitude")), 6);
                Assert.Equal(11.576124, double.Parse(Text(main, "txtLongitude")), 6);
                // 48.137154 and 48.1371502 still differ at six decimals, so the raw and corrected
                // latitudes are told apart.
                Assert.Equal(48.1371502, double.Parse(Text(main, "txtCorrectedLatitude")), 6);
                // Worked example: ground 517.502 is the corrected altitude 519.302 minus the 1.800
                // pole height; PDOP uses the current culture, hence 1.6.ToString().
                Assert.Equal(new[] { "519.300", "14", Resources.FixQuality_RtkFix, 1.6.ToString(), "519.302", "517.502", "1.800", "12.50", "0.008", "0.012" },
                    new[] { "txtAltitude", "txtSatellites", "txtFixQuality", "txtPdop", "txtCorrectedAltitude", "txtGround", "txtPoleHeight", "txtPoleAngle", "txtSigmaLatitude", "txtCorrectedSigmaLatitude" }.Select(t => Text(main, t)));
                Assert.Equal(Color.Green, Ui.Field<TextBox>(main, "txtStatus").ForeColor);
                Assert.Contains("Taskbar overlay: " + Resources.IMU_Notification_TitleValid, output);

                // A second click stops listening and closes the reader.
                Ui.Field<Button>(main, "btnStart").PerformClick();
                Assert.Equal(Resources.StopListening, Ui.Field<ToolStripStatusLabel>(main, "ssMessage").Text);
                Assert.False(Ui.Field<GNSS.NmeaReader>(main, "_nmeaReader").IsOpen);
                main.Close();
            }
        }

        [Fact]
        public void InvalidImuShowsReasonInRedOnce()
        {
            using (var receiver = new Receiver("receiver2.state"))
            {
                Main main = null;
                var output = Ui.Output(() =>
                {
                    main = Listen(Settings(receiver.Port, true), "Initialized");
                    Assert.True(Ui.WaitUntil(() => Text(main, "txtStatus").Contains(Resources.IMU_Status_Inaccurate)));
                    // Pumps for 1.5 s more after the first invalid status, so the single alarm
                    // toast asserted below is not just the first of several.
                    Ui.WaitUntil(() => false, 1500);
                });
                Assert.Contains("12", Text(main, "txtStatus"));
                Assert.Equal(Color.Red, Ui.Field<TextBox>(main, "txtStatus").ForeColor);
                Assert.Single(output.Split('\n'), line => line.StartsWith("Toast (Alarm): " + Resources.IMU_Notification_TitleError));
                main.Close();
            }
        }

        [Fact]
        public void WrongLicenceIsRefusedAndTheWindowCloses()
        {
            using (var receiver = new Receiver())
            {
                Main main = null;
                var boxes = Ui.MessageBoxes(() =>
                {
                    // No state is set, so the licence check runs and queries the receiver for
                    // model and serial.
                    main = Listen(Settings(receiver.Port, true));
                    Assert.True(receiver.Received("@GNSS,GET,DEVICE.INFO.MODEL*"));
                    // Stop and Start while the licence is being validated resume the check.
                    Ui.Field<Button>(main, "btnStart").PerformClick();
                    Ui.Field<Button>(main, "btnStart").PerformClick();
                    Ui.WaitUntil(() => main.IsDisposed);
                });
                // The refusal closes and disposes the window after exactly one
                // ErrorWrongLicenseFile box.
                Assert.Equal(new[] { Resources.ErrorWrongLicenseFile }, boxes);
                Assert.True(receiver.Received("@GNSS,GET,DEVICE.INFO.MODEL*") && receiver.Received("@GNSS,GET,DEVICE.INFO.SERIAL*"));
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void BehindTheCheckSetUpIsSentOnceAndBatteryIsPolled()
        {
            using (var receiver = new Receiver("receiver2.state"))
            {
                Main main = null;
                var output = Ui.Output(() =>
                {
                    // With Initialize the set-up runs, and the battery is polled until the label
                    // reads 15%.
                    main = Listen(Settings(receiver.Port, true, voice: true, battery: true), "Initialize");
                    Assert.True(Ui.WaitUntil(() => Ui.Field<Label>(main, "lblBattery").Text == "15%"));
                });
                Assert.Contains("Speech: " + string.Format(Resources.SpeechBatteryLow, 15), output);
                // Each set-up command must be sent exactly once. The trailing asterisk ends each
                // match at the checksum, so ANT_HEIGHT must be exactly 1800, the 1.8 m pole times
                // 1000.
                foreach (var command in new[] { "SET,DEVICE.ANT_MEASURE,4*", "SET,DEVICE.ANT_HEIGHT,1800*", "SET,SENSOR.POLE_LEN,1.800*" })
                {
                    Assert.Single(receiver.Lines, line => line.Contains(command));
                }
                main.Close();
            }
        }

        [Fact]
        public void PowerOffClosesTheWindowAfterThreeSeconds()
        {
            using (var receiver = new Receiver())
            {
                var main = Listen(Settings(receiver.Port, true), "Initialized");
                Assert.True(Ui.WaitUntil(() => Text(main, "txtLatitude") != "" && !Ui.Field<Timer>(main, "tmInit").Enabled));
                Ui.Field<Button>(main, "btnPower").PerformClick();
                Assert.True(receiver.Received("@GNSS,SET,DEVICE.POWEROFF*"));
                // The window must still be open 2 s after the power-off command and be disposed
                // within the next 3 s.
                Assert.False(Ui.WaitUntil(() => main.IsDisposed, 2000));
                Assert.True(Ui.WaitUntil(() => main.IsDisposed, 3000));
            }
        }

        [Fact]
        public void LostDeviceStopsListening()
        {
            // Not in a using block: the receiver is disposed midway, which sends SIGTERM and
            // removes its link while the window listens.
            var receiver = new Receiver();
            var main = Listen(Settings(receiver.Port, true), "Initialized");
            Assert.True(Ui.WaitUntil(() => Text(main, "txtLatitude") != ""));
            receiver.Dispose();
            Assert.True(Ui.WaitUntil(() => Ui.Field<ToolStripStatusLabel>(main, "ssMessage").Text == Resources.DeviceLost));
            // After the loss the Options menu is enabled again.
            Assert.True(Ui.Field<ToolStripMenuItem>(main, "optionsToolStripMenuItem").Enabled);
            main.Close();
        }

        [Fact]
        public void OutputPortGetsTheLinesWithTheCorrectedGga()
        {
            var lines = new List<string>();
            // socat creates a pseudo-terminal linked as /dev/ttyUSB90 and copies what it reads to
            // standard output, which Receiver.Start collects into lines.
            using (var receiver = new Receiver())
            using (var farEnd = Receiver.Start("socat", "-u pty,raw,echo=0,link=/dev/ttyUSB90 STDOUT", lines))
            {
                Ui.WaitUntil(() => System.IO.File.Exists("/dev/ttyUSB90"));
                var settings = Settings(receiver.Port, true);
                settings.OutputComPort = "/dev/ttyUSB90";
                // Tilt action 1 is the replace choice, as the Options test shows, so GGA lines on
                // the output port carry the corrected position.
                settings.TiltAction = 1;
                var main = Listen(settings, "Initialized");
                // At least two GGA lines and one GSA line are required, showing that other
                // sentences are forwarded too.
                Assert.True(Ui.WaitUntil(() => lines.ToArray().Count(l => l.StartsWith("$GPGGA")) >= 2 && lines.ToArray().Any(l => l.StartsWith("$GPGSA"))));
                main.Close();
                // socat is killed, not asked to stop, so the link is deleted here.
                farEnd.Kill();
                System.IO.File.Delete("/dev/ttyUSB90");

                var gga = (GNSS.GgaSentence)GNSS.SentenceFactory.Parse(lines.Last(l => l.StartsWith("$GPGGA")).Trim());
                // The forwarded GGA carries the corrected values of the listening test, 48.1371502
                // and 519.302, and keeps the Rtk fix.
                Assert.Equal(48.1371502, gga.Latitude, 6);
                Assert.Equal(11.5761311, gga.Longitude, 6);
                Assert.Equal(519.302, gga.AltitudeInMeters, 3);
                Assert.Equal(GNSS.GgaSentence.FixQuality.Rtk, gga.Fix);
            }
        }

        [Fact]
        public void OptionsSavedFromTheMenuShowInTheWindow()
        {
            using (var receiver = new Receiver())
            using (var timer = new Timer { Interval = 200 })
            {
                var settings = Settings(null, true);
                var main = new Main(settings);
                Ui.MessageBoxes(main.Show);
                // These ticks run while the menu click below is in progress; once an Options form
                // is open the timer stops, then fills in the form and saves it.
                timer.Tick += (s, e) =>
                {
                    var options = Application.OpenForms.OfType<Options>().FirstOrDefault();
                    if (options == null) return;
                    timer.Stop();
                    Ui.Field<ComboBox>(options, "cbOutboundPort").SelectedValue = receiver.Port;
                    Ui.Field<ComboBox>(options, "cbOutboundBaudRate").SelectedIndex = 3;
                    Ui.Field<ComboBox>(options, "cbTiltAction").SelectedIndex = 1;
                    Ui.Field<CheckBox>(options, "chkDisplayBatteryLevel").Checked = false;
                    Ui.Field<Button>(options, "btnSettingsSave").PerformClick();
                };
                timer.Start();
                Ui.Field<ToolStripMenuItem>(main, "optionsToolStripMenuItem").PerformClick();

                // Baud index 3 shows as 57600, and tilt index 1 shows as the replace action.
                Assert.Equal(new[] { receiver.Port, "57600", Resources.TiltAction_Replace }, new[] { "txtOutboundPort", "txtBaudRate", "txtTiltAction" }.Select(t => Text(main, t)));
                Assert.False(Ui.Field<Label>(main, "lblBattery").Visible);
                Assert.True(Ui.Field<Button>(main, "btnStart").Enabled);
                // A fresh MainSettings reads the new port, so saving persists beyond the form's
                // own instance.
                Assert.Equal(receiver.Port, new MainSettings().OutboundPort);
                main.Close();
            }
        }
    }
}
