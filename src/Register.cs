/*
 * Dialog that reads the connected device's model and serial, then installs a license file whose
 * signature matches them. When the dialog is shown, the port opens and the timer starts. The first
 * sentence received moves _initStatus from Waiting to ReceiveData, and the next tick sends the two
 * GET queries. The replies fill the text boxes; once both are filled, a later tick stops the timer
 * and enables Install. Settings and PublicKey must be assigned before the form loads.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using TiltManager.GNSS;
using TiltManager.License;
using TiltManager.Properties;

namespace TiltManager
{
    public partial class Register : Form
    {
        /// <summary>
        /// Only GETDEVINFO exists, and InitCommands compares by equality, not by flag test.
        /// </summary>
        [Flags]
        private enum SendCommands
        {
            None,
            GETDEVINFO = 0x0001
        }

        /// <summary>
        /// States advance only forward, driven by received sentences and timer ticks, in the order
        /// listed.
        /// </summary>
        private enum InitStatus
        {
            Waiting = 0x0000,
            ReceiveData = 0x0001,
            Initializing = 0x0002,
            Initialized = 0x0003
        }

        private readonly NmeaReader _nmeaReader = new NmeaReader();

        /// <summary>
        /// Set by the reader's event handler and by timer ticks; the text box writes in the handler
        /// go through UI, but this field is set directly.
        /// </summary>
        private InitStatus _initStatus;

        public Register()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Register_Load dereferences Settings, so it must be set before the form is shown.
        /// </summary>
        public MainSettings Settings { get; set; }
        public RSAParameters PublicKey { get; set; }

        private void Register_Load(object sender, EventArgs e)
        {
            _nmeaReader.NmeaSentenceReceived += NmeaReader_NmeaSentenceReceived;

            if (Settings.License != null)
            {
                txtLicense.Text = string.Format(Resources.LicenseFileNameTemplate, Settings.License.Model, Settings.License.Serial);
            }
        }

        private void Register_Shown(object sender, EventArgs e)
        {
            OpenReaderAndStartInit();
        }

        private void NmeaReader_NmeaSentenceReceived(object sender, NmeaSentenceReceivedArgs e)
        {
            // Any sentence, even an unrelated one, shows that the port is delivering data.
            if (_initStatus == InitStatus.Waiting) _initStatus = InitStatus.ReceiveData;

            if (e.NmeaSentence is GnssSentence gnssSentence)
            {
                // Only successful replies to GET queries are used; replies are matched by command
                // name, so their order does not matter.
                if (gnssSentence.Status == "OK" && gnssSentence.Direction == "GET")
                {
                    switch (gnssSentence.Command)
                    {
                        case "DEVICE.INFO.MODEL":
                            this.UI(() =>
                            {
                                // The value is the reply's fifth field.
                                txtModel.Text = gnssSentence.Slices[4];
                            });
                            break;
                        case "DEVICE.INFO.SERIAL":
                            this.UI(() =>
                            {
                                txtSerial.Text = gnssSentence.Slices[4];
                            });
                            break;
                    }
                }
            }
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            // Verification needs both values read from the device, since they are what was signed.
            if (string.IsNullOrEmpty(txtModel.Text) || string.IsNullOrEmpty(txtSerial.Text))
            {
                MessageBox.Show(Resources.ErrorReadDeviceFirst, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            openFileDialog.Filter = Resources.LicenseFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    LicenseFile license;
                    var xmlSerializer = new XmlSerializer(typeof(LicenseFile));
                    using (TextReader reader = new StreamReader(openFileDialog.FileName))
                    {
                        // The as cast yields null for a wrong type; malformed XML throws and is
                        // caught below.
                        license = xmlSerializer.Deserialize(reader) as LicenseFile;
                    }

                    if (license != null && !string.IsNullOrEmpty(license.Signature))
                    {
                        // The signed text is the device's model immediately followed by its
                        // serial, not the file's own Model and Serial: model "X1" and serial "123"
                        // give "X1123".
                        var isValid = LicenseHelper.VerifySignature(txtModel.Text + txtSerial.Text, license.Signature, PublicKey);
                        if (isValid)
                        {
                            // The license is stored and saved only after the signature matches.
                            Settings.License = license;
                            Settings.Save();

                            txtLicense.Text = string.Format(Resources.LicenseFileNameTemplate, Settings.License.Model, Settings.License.Serial);

                            MessageBox.Show(Resources.InstallLicenseSuccess, Resources.InstallLicenseTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Close();
                        }
                        else
                        {
                            MessageBox.Show(Resources.ErrorWrongLicenseFile, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.ErrorInvalidLicenseFile, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure reading the file, deserializing it or decoding the signature is
                    // shown as its message, and the dialog stays open.
                    MessageBox.Show(ex.Message, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Register_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_nmeaReader != null)
            {
                // Unsubscribing first stops late sentences from reaching a closing form.
                _nmeaReader.NmeaSentenceReceived -= NmeaReader_NmeaSentenceReceived;
                if (_nmeaReader.IsOpen) _nmeaReader.Close();
            }
        }

        private void tmInit_Tick(object sender, EventArgs e)
        {
            switch (_initStatus)
            {
                // The queries go out once, because the state moves on in the same tick.
                case InitStatus.ReceiveData:
                    Cursor = Cursors.Default;
                    _initStatus = InitStatus.Initializing;
                    GetCurrentGnssSettings();
                    break;
                case InitStatus.Initializing:
                    {
                        // Stays here until both replies arrive; there is no timeout, so the timer
                        // keeps ticking.
                        if (!string.IsNullOrEmpty(txtModel.Text) && !string.IsNullOrEmpty(txtSerial.Text))
                        {
                            _initStatus = InitStatus.Initialized;
                        }
                    }
                    break;
                case InitStatus.Initialized:
                    // Install is enabled one tick after both values are present.
                    tmInit.Stop();
                    btnInstall.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// If the port fails to open the timer never starts, so install stays disabled and the
        /// cursor is restored.
        /// </summary>
        private void OpenReaderAndStartInit()
        {
            // The reader is opened only if it is not already open, so showing the dialog again
            // does not reopen the port.
            if (!_nmeaReader.IsOpen)
            {
                Cursor = Cursors.WaitCursor;
                if (_nmeaReader.Open(Settings.OutboundPort, Settings.OutboundBaudRate))
                {
                    _initStatus = InitStatus.Waiting;
                    tmInit.Start();
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void GetCurrentGnssSettings()
        {
            InitCommands(SendCommands.GETDEVINFO);
        }

        private void InitCommands(SendCommands commands)
        {
            if (commands == SendCommands.GETDEVINFO)
            {
                // Both queries are sent back to back without waiting for a reply.
                _nmeaReader.Send("GET,DEVICE.INFO.MODEL");
                _nmeaReader.Send("GET,DEVICE.INFO.SERIAL");
            }
        }
    }
}
