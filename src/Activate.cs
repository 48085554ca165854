/*
 * Reads a GNSS receiver's expiry date and registered options over an NMEA reader, shows them, and
 * sends an activation code. On Shown the reader opens with the port and baud rate from Settings
 * and tmInit starts. The first sentence of any kind moves _initStatus from Waiting to ReceiveData,
 * and the next tick sends the GET queries. Each counted OK reply raises _received; at 8 a later
 * tick stops the timer and enables btnActivate. The DEVICE.REG_OPTION reply is decoded into a
 * comma-separated list using the brand name and support flags from the earlier replies.
 */
namespace TiltManager
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using TiltManager.GNSS;

    public partial class Activate : Form
    {
        /// <summary>
        /// Steps that tmInit_Tick advances; the field starts at Waiting, and only the sentence
        /// handler moves it to ReceiveData.
        /// </summary>
        private enum InitStatus { Waiting, ReceiveData, Initializing, Initialized }

        /// <summary>
        /// InitCommands matches these values exactly, so a combination of flags hits its default
        /// case and sends nothing.
        /// </summary>
        [Flags]
        private enum SendCommands { None = 0x00, SETDEVREGI = 0x01, GETDEVEXPDATE = 0x02, GETDEVOPTS = 0x03 }

        private InitStatus _initStatus;
        /// <summary>
        /// Subscribed in Load, opened in Shown, and unsubscribed and closed in FormClosing.
        /// </summary>
        private readonly NmeaReader _nmeaReader = new NmeaReader();

        private const string CUSTOMER_OBSATO = "CUSTOMER_OBSATO";
        private const string CUSTOMER_OBSATO2 = "CUSTOMER_OBSATO2";
        /// <summary>
        /// Filled from the DEVICE.INFO.BRAND_NAME reply; while it is empty, a REG_OPTION reply
        /// writes no function text.
        /// </summary>
        private string _brandName = string.Empty;
        /// <summary>
        /// These flags are set from the DEVICE.INFO and AVAILABLE_* replies, and each gates one
        /// item in the decoded function list.
        /// </summary>
        private bool _supportAR = false;
        private bool _supportPMEAS = false;
        private bool _supportMEAS = false;
        private bool _supportSensor = false;
        private bool _supportRadio = false;
        private bool _supportUHF = false;
        /// <summary>
        /// One count for each of the seven option queries and one for a valid expiry date, so 8
        /// marks a full set.
        /// </summary>
        private int _received = 0;

        /// <summary>
        /// Must be set before the form is shown, because OpenReaderAndStartInit reads OutboundPort
        /// and OutboundBaudRate from it.
        /// </summary>
        public MainSettings Settings { get; set; }

        public Activate()
        {
            this.InitializeComponent();
        }

        private void Activate_Load(object sender, EventArgs e)
        {
            // Subscribing here, before Shown opens the reader, lets the first sentences after
            // opening reach the handler.
            this._nmeaReader.NmeaSentenceReceived += this.NmeaReader_NmeaSentenceReceived;
        }

        private void Activate_Shown(object sender, EventArgs e)
        {
            this.OpenReaderAndStartInit();
        }

        private void NmeaReader_NmeaSentenceReceived(object sender, NmeaSentenceReceivedArgs e)
        {
            // Any sentence shows the link is live, so the next timer tick can send the queries.
            if (_initStatus == InitStatus.Waiting)
            {
                _initStatus = InitStatus.ReceiveData;
            }

            // Only successful replies to GET commands are decoded; other sentences only affect the
            // status change above.
            if (e.NmeaSentence is GnssSentence gnssSentence
                && gnssSentence.Direction == "GET"
                && gnssSentence.Status == "OK")
            {
                switch (gnssSentence.Command)
                {
                    case "DEVICE.INFO.BRAND_NAME":
                        // In every case below, Slices[4] holds the returned value.
                        this._brandName = gnssSentence.Slices[4];
                        ++_received;
                        break;

                    case "DEVICE.INFO.SUPP_AR":
                        this._supportAR = "YES".Equals(gnssSentence.Slices[4]);
                        ++_received;
                        break;

                    case "DEVICE.INFO.PMEAS":
                        this._supportPMEAS = "YES".Equals(gnssSentence.Slices[4]);
                        ++_received;
                        break;

                    case "DEVICE.INFO.SUPP_CAMERA_MEAS":
                        this._supportMEAS = "YES".Equals(gnssSentence.Slices[4]);
                        ++_received;
                        break;

                    case "DEVICE.AVAILABLE_MODEL":
                        // These are plain substring checks, so a value containing both words sets
                        // both flags.
                        this._supportSensor = gnssSentence.Slices[4].IndexOf("SENSOR") != -1;
                        this._supportRadio = gnssSentence.Slices[4].IndexOf("RADIO") != -1;
                        ++_received;
                        break;

                    case "DEVICE.AVAILABLE_DATALINK":
                        this._supportUHF = gnssSentence.Slices[4].IndexOf("UHF") != -1;
                        ++_received;
                        break;

                    case "DEVICE.EXPIRE_DATE":
                        var expireOnStr = gnssSentence.Slices[4];
                        // Only an 8-character value is parsed and counted; any other length leaves
                        // the text box and _received unchanged, so the count cannot reach 8. An
                        // 8-character value that is not a valid yyyyMMdd date makes ParseExact
                        // throw.
                        if (!string.IsNullOrEmpty(expireOnStr) && expireOnStr.Length == 8)
                        {
                            var expireOn = DateTime.ParseExact(expireOnStr, "yyyyMMdd", CultureInfo.InvariantCulture);
                            // UI runs the assignment on the form's thread when the handler is
                            // called from another one.
                            this.UI(() =>
                            {
                                this.txtExpireOn.Text = expireOn.ToLongDateString();
                            });
                            ++_received;
                        }
                        break;

                    // Example: options 0x213 gives Multi band (0x01), GPS+Glonass (0x02 under mask
                    // 0x0E), 10Hz (0x10 under mask 0x30) and CAMERA (0x200, when AR is supported).
                    case "DEVICE.REG_OPTION":
                        int options;
                        // A non-numeric value skips all decoding but is still counted below.
                        if (int.TryParse(gnssSentence.Slices[4], out options))
                        {
                            // Decoding depends on the BRAND_NAME reply having arrived; it is
                            // queried before REG_OPTION, but if it is still empty, this reply
                            // shows nothing.
                            if (!string.IsNullOrEmpty(this._brandName))
                            {
                                var functions = string.Empty;
                                var suffix = string.Empty;
                                // Bit 0x01 is decoded only for the two OBSATO brands; other brands
                                // start from an empty string, so their list begins with the comma
                                // of the constellation item.
                                if (this._brandName == CUSTOMER_OBSATO || this._brandName == CUSTOMER_OBSATO2)
                                {
                                    if ((options & 0x01) != 0)
                                        functions += "Multi band";
                                    else
                                        functions += "L1 only";
                                }
                                // For OBSATO2, bits 0x0E are not decoded as constellations;
                                // GenTiltRegInfo reads bits 0x0C instead. UHFOn is added when bit
                                // 0x80 is clear or both radio and UHF are supported, and otherwise
                                // no UHF item is added. Example: 0x94 with sensor support, no
                                // radio and no PMEAS gives "L1 only,Full
                                // constellation,10Hz,EBubbleOn".
                                if (this._brandName == CUSTOMER_OBSATO2)
                                {
                                    functions += ",Full constellation";
                                    // UHF OBSATO2
                                    if ((options & 0x80) == 0 || (this._supportRadio && this._supportUHF))
                                        suffix += ",UHFOn";

                                    suffix += GenTiltRegInfo(options);
                                }
                                else
                                {
                                    // Bits 0x0E select the constellation, and all eight masked
                                    // values have a case.
                                    switch (options & 0x0E)
                                    {
                                        case 0x00:
                                            functions += ",GPS only";
                                            break;
                                        case 0x02:
                                            functions += ",GPS+Glonass";
                                            break;
                                        case 0x04:
                                            functions += ",GPS+BeiDou";
                                            break;
                                        case 0x06:
                                            functions += ",GPS+Glonass+BeiDou";
                                            break;
                                        case 0x08:
                                            functions += ",GPS+Galileo";
                                            break;
                                        case 0x0A:
                                            functions += ",GPS+Glonass+Galileo";
                                            break;
                                        case 0x0C:
                                            functions += ",GPS+BeiDou+Galileo";
                                            break;
                                        case 0x0E:
                                            functions += ",Full constellation";
                                            break;
                                    }
                                    // Only OBSATO reaches this check; other brands get no UHF
                                    // item.
                                    if (this._brandName == CUSTOMER_OBSATO || this._brandName == CUSTOMER_OBSATO2)
                                    {
                                        // UHF OBSATO1
                                        if ((options & 0x80) == 0x80 && this._supportRadio && this._supportUHF)
                                            suffix += ",UHFOn";
                                        else
                                            suffix += ",UHFOff";
                                    }
                                }

                                // Bits 0x30 select the rate, and every masked value has a case, so
                                // one rate item is always added.
                                switch (options & 0x30)
                                {
                                    case 0x00:
                                        functions += ",5Hz";
                                        break;
                                    case 0x10:
                                        functions += ",10Hz";
                                        break;
                                    case 0x20:
                                        functions += ",20Hz";
                                        break;
                                    case 0x30:
                                        functions += ",50Hz";
                                        break;
                                }

                                // The UHF and tilt items collected in suffix are appended after
                                // the rate item.
                                functions += suffix;

                                // CAMERA needs device AR support and option bit 0x200; FTY PMEAS
                                // needs only the device flag; PHOTO MEAS needs the flag and bit
                                // 0x4000.
                                if (this._supportAR && (options & 0x200) == 0x200)
                                {
                                    functions += ",CAMERA";
                                }

                                if (this._supportPMEAS)
                                {
                                    functions += ",FTY PMEAS";
                                }
                                
                                if(this._supportMEAS && (options & 0x4000) == 0x4000)
                                {
                                     functions += ",PHOTO MEAS";
                                }

                                if (!string.IsNullOrEmpty(functions))
                                {
                                    this.UI(() =>
                                    {
                                        this.txtFunctions.Text = functions;
                                    });
                                }
                            }
                        }
                        // The reply is counted even when parsing fails or the brand name is
                        // missing, so initialization can finish without function text.
                        ++_received;
                        break;
                }
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            this.InitCommands(SendCommands.SETDEVREGI);
        }

        private void Activate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribing before closing keeps late sentences from reaching a form that is
            // closing.
            this._nmeaReader.NmeaSentenceReceived -= this.NmeaReader_NmeaSentenceReceived;
            if (this._nmeaReader.IsOpen)
            {
                this._nmeaReader.Close();
            }
        }

        private void tmInit_Tick(object sender, EventArgs e)
        {
            // Runs every 300 ms (the designer interval) and moves at most one state per tick.
            switch (this._initStatus)
            {
                case InitStatus.ReceiveData:
                    // This clears the wait cursor set in OpenReaderAndStartInit. Leaving
                    // ReceiveData means the queries are sent only once.
                    this.Cursor = Cursors.Default;
                    this._initStatus = InitStatus.Initializing;
                    this.GetCurrentGnssSettings();
                    break;

                case InitStatus.Initializing:
                    // If a reply never arrives or is rejected, the timer keeps ticking here and
                    // this method never enables btnActivate.
                    if (_received == 8)
                    {
                        this._initStatus = InitStatus.Initialized;
                    }
                    break;

                // Initialized is handled on the tick after the count check, so the button is
                // enabled up to 300 ms later.
                case InitStatus.Initialized:
                    this.tmInit.Stop();
                    this.btnActivate.Enabled = true;
                    break;
            }
        }

        private void OpenReaderAndStartInit()
        {
            // Does nothing if the reader is already open.
            if (!this._nmeaReader.IsOpen)
            {
                this.Cursor = Cursors.WaitCursor;
                // If Open fails, the cursor is restored and the timer never starts, so no queries
                // are sent.
                if (this._nmeaReader.Open(this.Settings.OutboundPort, this.Settings.OutboundBaudRate))
                {
                    this._initStatus = InitStatus.Waiting;
                    this.tmInit.Start();
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void GetCurrentGnssSettings()
        {
            // Sends eight GET queries together: the expiry date first, then seven option queries,
            // with BRAND_NAME ahead of REG_OPTION.
            this.InitCommands(SendCommands.GETDEVEXPDATE);
            this.InitCommands(SendCommands.GETDEVOPTS);
        }

        private void InitCommands(SendCommands commands)
        {
            switch (commands)
            {
                case SendCommands.GETDEVEXPDATE:
                    this._nmeaReader.Send("GET,DEVICE.EXPIRE_DATE");
                    break;

                case SendCommands.GETDEVOPTS:
                    this._nmeaReader.Send("GET,DEVICE.INFO.BRAND_NAME");
                    this._nmeaReader.Send("GET,DEVICE.INFO.SUPP_AR");
                    this._nmeaReader.Send("GET,DEVICE.INFO.PMEAS");
                    this._nmeaReader.Send("GET,DEVICE.INFO.SUPP_CAMERA_MEAS");
                    this._nmeaReader.Send("GET,DEVICE.AVAILABLE_MODEL");
                    this._nmeaReader.Send("GET,DEVICE.AVAILABLE_DATALINK");
                    this._nmeaReader.Send("GET,DEVICE.REG_OPTION");
                    break;

                case SendCommands.SETDEVREGI:
                    var activationCode = this.txtCode.Text;
                    // The code must be exactly 64 characters; otherwise an error box is shown and
                    // nothing is sent.
                    if (!string.IsNullOrEmpty(activationCode) && activationCode.Length == 64)
                    {
                        this._nmeaReader.Send($"SET,DEVICE.REGI,{activationCode}");
                        // The expiry-date reply refreshes txtExpireOn after registration through
                        // the same handler case, which also raises _received.
                        this._nmeaReader.Send($"GET,DEVICE.EXPIRE_DATE");
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.ErrorWrongActivationCode
                            , Properties.Resources.ErrorTitle
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns tilt items only when AVAILABLE_MODEL listed SENSOR. For bits 0x0C, 0x04 gives
        /// EBubbleOn, 0x0C gives IMU full functions, and 0x00 or 0x08 give an empty string. These
        /// bits lie inside the constellation mask 0x0E, and only the OBSATO2 path, which does not
        /// decode constellations, calls this.
        /// </summary>
        private string GenTiltRegInfo(int options)
        {
            var tiltInfo = string.Empty;

            if (_supportSensor)
            {
                var tilt = options & 0x0C;
                if (tilt == 0x04)
                {
                    tiltInfo = ",EBubbleOn";
                }
                else if (tilt == 0x0C)
                {
                    tiltInfo = ",IMU full functions";
                }
            }

            return tiltInfo;
        }
    }
}
