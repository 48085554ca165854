/*
 * Drives the Options, Mountpoints, Register and Activate forms as a user would, through Ui helpers
 * that reach private controls, fields and handlers by name. The same helpers wait for conditions
 * and collect message boxes and file dialogs. A Receiver, optionally started from a state file,
 * answers on a port as the device and records the lines written to it. Tests that use a Receiver
 * check both the settings object and the commands in Receiver.Lines. Tests that need no device
 * build a form without showing it and feed it reply text directly, so reply parsing is checked
 * apart from any port.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using TiltManager.License;
using TiltManager.Properties;
using Xunit;

namespace TiltManager.Tests
{
    /// <summary>
    /// Puts these tests in the xUnit collection UI so that they run one after another; they show
    /// forms and save to the same user settings store.
    /// </summary>
    [Collection("UI")]
    public class DialogTests
    {
        /// <summary>
        /// Only builds the object. Nothing reaches the store until a test calls Save or a form's
        /// save button does, and a null port makes HasValidOutboundPort false.
        /// </summary>
        private static MainSettings Settings(string port) => new MainSettings
        {
            OutboundPort = port, OutboundBaudRate = 115200, OutputBaudRate = 9600, License = null, VoiceSynthesis = false, TiltAction = 0,
            FrequencyGGA = 0, FrequencyGSV = 0, FrequencySensor = 0, PoleHeight = 1.8, CasterIPDomain = null, CasterPort = 2101, CasterFrequencyGGA = 0
        };

        /// <summary>
        /// Show is not modal, so the test keeps control, and it raises Load, which the Mountpoints
        /// test needs for its preselection.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        /// <summary>
        /// Controls are private designer fields found by name, so renaming one in a form's Designer
        /// file fails these tests only at run time.
        /// </summary>
        private static T Control<T>(Form form, string name) => Ui.Field<T>(form, name);

        [Fact]
        public void OptionsApplicationTabSplitsPortsClearsAndSaves()
        {
            using (var receiver = new Receiver())
            {
                var settings = Settings(receiver.Port);
                settings.Save();
                var options = Open(new Options { Settings = settings });
                var outbound = Control<ComboBox>(options, "cbOutboundPort");
                var output = Control<ComboBox>(options, "cbOutputComPort");
                // The outbound combo holds only Bluetooth ComDevice items and the output combo
                // only the other ports.
                Assert.All(outbound.Items.Cast<ComDeviceMgmt.ComDevice>(), d => Assert.True(d.Bluetooth));
                Assert.All(output.Items.Cast<ComDeviceMgmt.ComDevice>(), d => Assert.False(d.Bluetooth));
                // SelectedValue is the device name string, since it must equal the port name.
                Assert.Equal(receiver.Port, outbound.SelectedValue);
                // The tab is not enabled by Show itself, so the test polls until it is.
                Assert.True(Ui.WaitUntil(() => Control<TabPage>(options, "tpNMEA").Enabled));

                // Picking index 2 writes 38400 into settings at once, before any Save, and
                // disables the NMEA tab.
                Control<ComboBox>(options, "cbOutboundBaudRate").SelectedIndex = 2;
                Assert.False(Control<TabPage>(options, "tpNMEA").Enabled);
                Assert.Equal(38400, settings.OutboundBaudRate);
                Control<CheckBox>(options, "chkVoiceSynthesis").Checked = true;
                Control<ComboBox>(options, "cbTiltAction").SelectedIndex = 1;
                // Delete in the combo clears both the selection and the stored port, which
                // HasValidOutboundPort then reports. The port is chosen again so that Save has one
                // to store.
                Ui.Call(options, "ClearCombo_KeyUp", outbound, new KeyEventArgs(Keys.Delete));
                Assert.Equal(-1, outbound.SelectedIndex);
                Assert.False(settings.HasValidOutboundPort);
                outbound.SelectedValue = receiver.Port;

                Control<Button>(options, "btnSettingsSave").PerformClick();
                Assert.True(options.IsDisposed);
                // A new MainSettings reads the user store, so this checks what the Save button
                // persisted after the form closed and disposed itself.
                var saved = new MainSettings();
                Assert.Equal((receiver.Port, 38400, true, 1), (saved.OutboundPort, saved.OutboundBaudRate, saved.VoiceSynthesis, saved.TiltAction));
            }
        }

        [Fact]
        public void OptionsNmeaTabReadsAndSavesTheLogList()
        {
            using (var receiver = new Receiver("receiver2.state"))
            {
                var settings = Settings(receiver.Port);
                var options = Open(new Options { Settings = settings });
                Assert.True(Ui.WaitUntil(() => Control<TabPage>(options, "tpNMEA").Enabled));
                Control<TabControl>(options, "tabs").SelectedTab = Control<TabPage>(options, "tpNMEA");
                // Set to a value that the read replaces, so the wait below ends only once the
                // reply has been applied.
                settings.FrequencyGSA = 5;
                Control<Button>(options, "btnReadNMEA").PerformClick();
                Assert.True(Ui.WaitUntil(() => settings.FrequencyGSA == 0));
                // These are combo indexes, not periods: 3 for GGA and GST stands for 200, and 5
                // for ZDA and RMC stands for 1000.
                Assert.Equal(new[] { 3, 0, 5, 5, 3, 5, 0 }, new[] { settings.FrequencyGGA, settings.FrequencyGSA, settings.FrequencyGSV, settings.FrequencyZDA, settings.FrequencyGST, settings.FrequencyRMC, settings.FrequencyGEVCV });
                Assert.True(Ui.WaitUntil(() => Control<ComboBox>(options, "cbGGA").SelectedIndex == 3));

                Control<ComboBox>(options, "cbGSV").SelectedIndex = 11;
                Control<Button>(options, "btnSaveNMEA").PerformClick();
                // GSV index 11 goes out as 60000, and the other entries keep the periods of their
                // read indexes. The expected text stops at '*', so the checksum is not compared.
                Assert.True(receiver.Received("@GNSS,SET,DEVICE.LOGLIST,GGA:200|GSA:0|GSV:60000|ZDA:1000|GST:200|VTG:0|RMC:1000|GLL:0|GEDOP:0|GEREF:0|GESNR:0|GEVCV:0*"));
                Assert.True(Control<Button>(options, "btnSaveNMEA").Enabled);
                options.Close();
            }
        }

        [Fact]
        public void OptionsImuTabReadsAndSavesPoleAndSensor()
        {
            using (var receiver = new Receiver("receiver2.state"))
            {
                var settings = Settings(receiver.Port);
                var options = Open(new Options { Settings = settings });
                Assert.True(Ui.WaitUntil(() => Control<TabPage>(options, "tpIMU").Enabled));
                Control<TabControl>(options, "tabs").SelectedTab = Control<TabPage>(options, "tpIMU");
                Control<Button>(options, "btnReadIMU").PerformClick();
                // The read sets a pole height of 2.0 and sensor index 1, and the numeric box
                // follows.
                Assert.True(Ui.WaitUntil(() => settings.PoleHeight == 2.0 && settings.FrequencySensor == 1));
                Assert.True(Ui.WaitUntil(() => Control<NumericUpDown>(options, "nudPoleHeight").Value == 2.0m));

                Control<ComboBox>(options, "cbFrequencySensor").SelectedIndex = 2;
                Control<NumericUpDown>(options, "nudPoleHeight").Value = 1.7m;
                Control<Button>(options, "btnSaveIMU").PerformClick();
                // Sensor index 2 is sent as 5. The 1.7 m pole goes out twice, once as 1700, scaled
                // by 1000, and once with three decimals as the pole length.
                foreach (var command in new[] { "SET,SENSOR.FREQUENCY,5*", "SET,DEVICE.ANT_MEASURE,4*", "SET,DEVICE.ANT_HEIGHT,1700*", "SET,SENSOR.POLE_LEN,1.700*" })
                {
                    Assert.True(receiver.Received(command), command);
                }
                options.Close();
            }
        }

        [Fact]
        public void OptionsNtripTabReadsListsMountpointsAndSavesInOrder()
        {
            using (var receiver = new Receiver("receiver2.state"))
            {
                var settings = Settings(receiver.Port);
                var options = Open(new Options { Settings = settings });
                Assert.True(Ui.WaitUntil(() => Control<TabPage>(options, "tpNTRIP").Enabled));
                Control<TabControl>(options, "tabs").SelectedTab = Control<TabPage>(options, "tpNTRIP");
                Control<Button>(options, "btnReadNTRIP").PerformClick();
                // The read leaves upload index 5 in CasterFrequencyGGA; on save it becomes
                // NETWORK.UPLOADGGA,30.
                Assert.True(Ui.WaitUntil(() => Control<Button>(options, "btnMountpointList").Enabled && settings.CasterFrequencyGGA == 5));
                Assert.Equal(new[] { "web.provider.net", "ntrip.example.net", "NEAREST_MSM", "fieldcrew", "p4ss:word" },
                    new[] { settings.ApnName, settings.CasterIPDomain, settings.CasterMountpoint, settings.CasterUserName, settings.CasterPassword });
                Assert.Equal(2102, settings.CasterPort);
                // The mountpoint list read from the device sits in the private field _mountpoints.
                Assert.Equal(new[] { "NEAREST_MSM", "CMRPLUS", "RTCM32_GG" }, Ui.Field<string[]>(options, "_mountpoints"));

                Control<TextBox>(options, "txtCasterMountpoint").Text = "CMRPLUS";
                Control<Button>(options, "btnSaveNTRIP").PerformClick();
                // The whole save sequence in order, from the access point name to the final
                // reconnect. A change in order or an extra SET command fails the comparison below.
                var expected = new[] { "NETWORK.APN,web.provider.net", "DEVICE.CUR_DATALINK,NETWORK", "NETWORK.DISCONNECT", "NETWORK.MODE,NTRIP", "NETWORK.ADDR,ntrip.example.net", "NETWORK.PORT,2102",
                    "NETWORK.MOUNTPOINT,CMRPLUS", "NETWORK.MOUNTPOINTUSERPASS,fieldcrew|p4ss:word", "NETWORK.UPLOADGGA,30", "NETWORK.AUTO_CONNECT,YES", "NETWORK.RECONNECT" };
                Assert.True(receiver.Received("@GNSS,SET,NETWORK.RECONNECT*"));
                // Substring(10, ...) drops the ten characters of "@GNSS,SET," and stops before
                // '*', which leaves the command and its value.
                Assert.Equal(expected, receiver.Lines.Where(l => l.StartsWith("@GNSS,SET,")).Select(l => l.Substring(10, l.IndexOf('*') - 10)));
                options.Close();
            }
        }

        [Fact]
        public void MountpointDialogPreselectsAndReturnsTheChoice()
        {
            // The using block disposes the dialog even though it was shown modelessly.
            using (var dialog = Open(new Mountpoints { MountpointList = new[] { "A", "B", "C" }, SelectedMountpoint = "B" }))
            {
                var list = Control<ListBox>(dialog, "lbMountpoints");
                Assert.Equal("B", list.SelectedItem);
                list.SelectedItem = "C";
                // PerformClick runs btnOK_Click, and the button's DialogResult reaches the form.
                Control<Button>(dialog, "btnOK").PerformClick();
                Assert.Equal(("C", DialogResult.OK), (dialog.SelectedMountpoint, dialog.DialogResult));
            }
        }

        [Fact]
        public void OptionsMappingsGoBothWays()
        {
            var options = new Options { Settings = Settings(null) };
            int Map(string method, int value) => (int)Ui.Call(options, method, value);
            var periods = new[] { 0, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 15000, 30000, 60000 };
            // All twelve entries must map from index to period and back without loss.
            Assert.Equal(periods, Enumerable.Range(0, 12).Select(i => Map("GetLogFrequency", i)));
            Assert.Equal(Enumerable.Range(0, 12), periods.Select(p => Map("GetLogIndex", p)));
            // An index out of range gives period 0, and a period not in the table gives index -1.
            Assert.Equal((0, 0, -1), (Map("GetLogFrequency", -1), Map("GetLogFrequency", 12), Map("GetLogIndex", 7)));
            // Sensor index -1 maps to rate 0.
            Assert.Equal(new[] { 0, 1, 5, 0 }, new[] { 0, 1, 2, -1 }.Select(i => Map("GetSensorFrequency", i)));
            // Rate 2 has no index, so it gives -1.
            Assert.Equal(new[] { 0, 1, 2, -1 }, new[] { 0, 1, 5, 2 }.Select(f => Map("GetSensorIndex", f)));

            var upload = Control<ComboBox>(options, "cbCasterFrequencyGGA");
            var uploads = new[] { 0, 1, 5, 10, 15, 30, 60 };
            // GetUploadGGA takes no argument and reads the combo, so the test sets SelectedIndex
            // before each call.
            Assert.Equal(uploads, Enumerable.Range(0, 7).Select(i => { upload.SelectedIndex = i; return (int)Ui.Call(options, "GetUploadGGA"); }));
            Assert.Equal(Enumerable.Range(0, 7), uploads.Select(p => Map("GetUploadGGAIndex", p)));
            // 20 is not an upload interval, so it maps to -1.
            Assert.Equal(-1, Map("GetUploadGGAIndex", 20));
        }

        [Fact]
        public void LogListReplyIsReadPairByPair()
        {
            var settings = Settings(null);
            var options = new Options { Settings = settings };
            // ZDA is absent from the reply below, so its value of 3 must survive the read.
            settings.FrequencyZDA = 3;
            // The reply text comes without the '@' and the checksum. GGA:50 becomes index 1,
            // GSA:60000 index 11 and GEDOP:7 index -1, and the UNKNOWN pair is passed over without
            // an error.
            Ui.Feed(options, "GNSS,GET,DEVICE.LOGLIST,OK,GGA:50|GSA:60000|GEDOP:7|UNKNOWN:50");
            Assert.Equal((1, 11, -1, 3), (settings.FrequencyGGA, settings.FrequencyGSA, settings.FrequencyGEDOP, settings.FrequencyZDA));
            // A reply whose status is not OK is ignored, so GGA keeps index 1.
            Ui.Feed(options, "GNSS,GET,DEVICE.LOGLIST,ERROR,GGA:1000");
            Assert.Equal(1, settings.FrequencyGGA);
            // A name given twice makes the handler throw, and the exception arrives wrapped in
            // TargetInvocationException.
            Assert.Throws<System.Reflection.TargetInvocationException>(() => Ui.Feed(options, "GNSS,GET,DEVICE.LOGLIST,OK,GGA:50|GGA:100"));
        }

        private static string LicenceFile(LicenseFile licence)
        {
            // Each call writes a new temp file with a unique name, so the tests do not share
            // licence files.
            var file = Path.Combine(Path.GetTempPath(), $"licence-{Guid.NewGuid():N}.xml");
            using (var writer = new StreamWriter(file))
            {
                new XmlSerializer(typeof(LicenseFile)).Serialize(writer, licence);
            }
            return file;
        }

        [Fact]
        public void RegisterReadsTheDeviceAndRefusesWhatDoesNotMatch()
        {
            using (var receiver = new Receiver())
            {
                var settings = Settings(receiver.Port);
                settings.License = new LicenseFile { Model = "T1", Serial = "9" };
                var register = new Register { Settings = settings, PublicKey = LicenseHelper.LoadPublicKey(Resources.publicKey) };
                // Installing before the device has been read gives ErrorReadDeviceFirst. Show also
                // runs inside the capture, so any box it raised would be counted too.
                Assert.Equal(new[] { Resources.ErrorReadDeviceFirst }, Ui.MessageBoxes(() => { register.Show(); Ui.Call(register, "btnInstall_Click", null, EventArgs.Empty); }));
                // The licence box shows a file name built from the stored model and serial,
                // TiltManagerLicense_T1_9.xml for T1 and 9.
                Assert.Equal("TiltManagerLicense_T1_9.xml", Control<TextBox>(register, "txtLicense").Text);
                Assert.True(Ui.WaitUntil(() => Control<Button>(register, "btnInstall").Enabled));
                // Model and serial come from the device, not from the stored licence.
                Assert.Equal(("T20", "2305001"), (Control<TextBox>(register, "txtModel").Text, Control<TextBox>(register, "txtSerial").Text));

                var unsigned = LicenceFile(new LicenseFile { Model = "T20", Serial = "2305001" });
                var wrong = LicenceFile(new LicenseFile { Model = "T20", Serial = "2305001", Signature = Convert.ToBase64String(new byte[256]) });
                var notXml = Path.GetTempFileName();
                File.WriteAllText(notXml, "not a licence");
                // A missing signature gives ErrorInvalidLicenseFile, while a signature that is
                // present but does not verify gives ErrorWrongLicenseFile.
                Assert.Equal(new[] { Resources.ErrorInvalidLicenseFile }, Ui.OpenFile(unsigned, () => Control<Button>(register, "btnInstall").PerformClick()));
                Assert.Equal(new[] { Resources.ErrorWrongLicenseFile }, Ui.OpenFile(wrong, () => Control<Button>(register, "btnInstall").PerformClick()));
                // Text that is not XML still ends in exactly one message box; its wording is not
                // checked.
                Assert.Single(Ui.OpenFile(notXml, () => Control<Button>(register, "btnInstall").PerformClick()));
                // None of the three refused files changes the stored licence.
                Assert.Equal("T1", settings.License.Model);
                register.Close();
            }
        }

        [Fact]
        public void RegisterInstallsALicenceSignedForTheDevice()
        {
            using (var receiver = new Receiver("receiver2.state"))
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                // The signed data is the model and serial joined as ASCII, T302211047, hashed with
                // SHA-256; the install succeeds only when the device reports that model and
                // serial.
                var signature = Convert.ToBase64String(rsa.SignData(Encoding.ASCII.GetBytes("T30" + "2211047"), "SHA256"));
                var file = LicenceFile(new LicenseFile { Model = "T30", Serial = "2211047", Signature = signature });
                var settings = Settings(receiver.Port);
                // The form gets the public half of the new key pair, so only this test's signature
                // verifies.
                var register = Open(new Register { Settings = settings, PublicKey = rsa.ExportParameters(false) });
                Assert.True(Ui.WaitUntil(() => Control<Button>(register, "btnInstall").Enabled));
                Assert.Equal(new[] { Resources.InstallLicenseSuccess }, Ui.OpenFile(file, () => Control<Button>(register, "btnInstall").PerformClick()));
                // A successful install saves the licence to the user store and closes the form.
                Assert.Equal(signature, new MainSettings().License.Signature);
                Assert.True(register.IsDisposed);
            }
        }

        [Fact]
        public void ActivateShowsFeaturesAndSendsOnlyAFullCode()
        {
            using (var receiver = new Receiver())
            {
                var activate = Open(new Activate { Settings = Settings(receiver.Port) });
                Assert.True(Ui.WaitUntil(() => Control<Button>(activate, "btnActivate").Enabled));
                Assert.Equal(new DateTime(2027, 12, 31).ToLongDateString(), Control<TextBox>(activate, "txtExpireOn").Text);
                Assert.Equal("Multi band,Full constellation,5Hz,UHFOn,IMU full functions,CAMERA", Control<TextBox>(activate, "txtFunctions").Text);

                // A 63-character code is refused with a message and is never sent, while 64
                // characters go out as DEVICE.REGI.
                Control<TextBox>(activate, "txtCode").Text = new string('A', 63);
                Assert.Equal(new[] { Resources.ErrorWrongActivationCode }, Ui.MessageBoxes(Control<Button>(activate, "btnActivate").PerformClick));
                Control<TextBox>(activate, "txtCode").Text = new string('A', 64);
                Control<Button>(activate, "btnActivate").PerformClick();
                Assert.True(receiver.Received("@GNSS,SET,DEVICE.REGI," + new string('A', 64) + "*"));
                // After activation the expiry date is requested again, so two requests are
                // expected in all.
                Assert.True(Ui.WaitUntil(() => receiver.Lines.Count(l => l.StartsWith("@GNSS,GET,DEVICE.EXPIRE_DATE*")) == 2));
                Assert.DoesNotContain(receiver.Lines, l => l.Contains("REGI," + new string('A', 63) + "*"));
                activate.Close();
            }
        }

        /// <summary>
        /// Each row feeds the seven replies of one device and expects a features text. The text
        /// depends on the brand as well as on the models, the datalinks and the REG_OPTION value,
        /// and the ACME row's text starts with an empty first item.
        /// </summary>
        [Theory]
        [InlineData("CUSTOMER_OBSATO", "SENSOR|RADIO", "UHF", 0x213 | 0x80, "Multi band,GPS+Glonass,10Hz,UHFOn,CAMERA")]
        [InlineData("CUSTOMER_OBSATO", "SENSOR", "UHF", 0x0C, "L1 only,GPS+BeiDou+Galileo,5Hz,UHFOff")]
        [InlineData("CUSTOMER_OBSATO2", "RADIO", "NETWORK", 0x8D, "Multi band,Full constellation,5Hz")]
        [InlineData("CUSTOMER_OBSATO2", "SENSOR", "NETWORK", 0x35, "Multi band,Full constellation,50Hz,UHFOn,EBubbleOn")]
        [InlineData("CUSTOMER_OBSATO2", "SENSOR|RADIO", "UHF", 0x8C | 0x4000, "L1 only,Full constellation,5Hz,UHFOn,IMU full functions,PHOTO MEAS")]
        [InlineData("ACME", "SENSOR", "UHF", 0x226, ",GPS+Glonass+BeiDou,20Hz,CAMERA")]
        public void RegOptionIsDecodedForTheBrand(string brand, string models, string datalinks, int options, string functions)
        {
            var activate = new Activate { Settings = Settings(null) };
            foreach (var reply in new[] { $"DEVICE.INFO.BRAND_NAME,OK,{brand}", "DEVICE.INFO.SUPP_AR,OK,YES", "DEVICE.INFO.PMEAS,OK,NO", "DEVICE.INFO.SUPP_CAMERA_MEAS,OK,YES",
                         $"DEVICE.AVAILABLE_MODEL,OK,{models}", $"DEVICE.AVAILABLE_DATALINK,OK,{datalinks}", $"DEVICE.REG_OPTION,OK,{options}" })
            {
                Ui.Feed(activate, "GNSS,GET," + reply);
            }
            Assert.Equal(functions, Control<TextBox>(activate, "txtFunctions").Text);
            // _received counts the replies handled, which here is all seven.
            Assert.Equal(7, Ui.Field<int>(activate, "_received"));
        }
    }
}
