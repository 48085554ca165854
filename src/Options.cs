/*
 * Edits the application settings and, through a serial NMEA reader on the outbound port, reads and
 * writes the receiver's logging, tilt-sensor and NTRIP configuration. Load binds the editing
 * controls to Settings and fills the port lists. Shown opens the reader, and a 300 ms timer waits
 * for the first received sentence before it enables the device tabs. The Read buttons send GET
 * commands, and the replies arrive in NmeaReader_NmeaSentenceReceived, which parses them into
 * Settings on the form's thread and refreshes the controls. The Save buttons persist Settings and
 * send SET commands built from the current control values. Closing the form detaches the handler
 * and closes the reader.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using TiltManager.GNSS;

namespace TiltManager
{
    /// <summary>
    /// Options form class.
    /// </summary>
    public partial class Options : Form
    {
        #region [Public Properties]
        /// <summary>
        /// Configuration Settings.
        /// </summary>
        public MainSettings Settings { get; set; }
        #endregion

        #region [Private Fields]
        /// <summary>
        /// Progress of the start-up handshake. It is set to Waiting when the reader opens, moves to
        /// ReceiveData on the first sentence of any kind, and is moved to Initialized by the timer.
        /// </summary>
        private InitStatus _initStatus;
        /// <summary>
        /// Mountpoint names from the last NETWORK.MOUNTPOINTLIST reply, split on '|'. It stays null
        /// until a non-empty list arrives, and the list button does nothing while it is null.
        /// </summary>
        private string[] _mountpoints;
        /// <summary>
        /// One reader serves the whole dialog: it is opened once in Shown, used by every Send in
        /// InitCommands, and closed in FormClosing.
        /// </summary>
        private readonly NmeaReader _nmeaReader = new NmeaReader();
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Options"/> class.
        /// </summary>
        public Options()
        {
            InitializeComponent();
        }

        #region [Events Handling]
        private void Options_Load(object sender, EventArgs e)
        {
            // Settings must be assigned before the form loads, because it is dereferenced here and
            // below with no null check.
            var list = ComDeviceMgmt.GetDevices();
            // A saved outbound port that is no longer in the device list is cleared, so the combo
            // and the reader never start from a device that is absent.
            if (!ComDeviceMgmt.ComPortExists(Settings.OutboundPort, list))
            {
                Settings.OutboundPort = null;
            }

            // Data Sources COM port
            cbOutboundPort.ValueMember = "Name";
            cbOutboundPort.DisplayMember = "Description";
            // The data-source combo lists only Bluetooth ports and the output combo below lists
            // only the others, so one port never appears in both lists.
            cbOutboundPort.DataSource = list.Where(p => p.Bluetooth).ToList();

            // Data Output COM port
            cbOutputComPort.ValueMember = "Name";
            cbOutputComPort.DisplayMember = "Description";
            cbOutputComPort.DataSource = list.Where(p => !p.Bluetooth).ToList();

            // Every binding writes back on each change (OnPropertyChanged), so Settings always
            // mirrors the controls. Save then persists whatever is shown. A port combo with no
            // selection stores null, as the settings hold a missing port.
            var setCbOutboundPort = new Binding("SelectedValue", Settings, "OutboundPort", true,
                DataSourceUpdateMode.OnPropertyChanged) { DataSourceNullValue = null };
            cbOutboundPort.DataBindings.Add(setCbOutboundPort);

            var setCbOutboundBaudRate = new Binding("Text", Settings, "OutboundBaudRate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbOutboundBaudRate.DataBindings.Add(setCbOutboundBaudRate);

            var setCbOutputComPort = new Binding("SelectedValue", Settings, "OutputComPort", true,
                DataSourceUpdateMode.OnPropertyChanged) { DataSourceNullValue = null };
            cbOutputComPort.DataBindings.Add(setCbOutputComPort);

            var setCbOutputBaudRate = new Binding("Text", Settings, "OutputBaudRate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbOutputBaudRate.DataBindings.Add(setCbOutputBaudRate);

            // Mono's ComboBox raises no TextChanged when a list selection changes, so the two
            // baud rate bindings are written when the selection does.
            cbOutboundBaudRate.SelectedIndexChanged += (s, a) => setCbOutboundBaudRate.WriteValue();
            cbOutputBaudRate.SelectedIndexChanged += (s, a) => setCbOutputBaudRate.WriteValue();

            // SelectedIndex bindings store the item's position, not its text, so reordering the
            // resource items would change the meaning of every saved value.
            var setCbTiltAction = new Binding("SelectedIndex", Settings, "TiltAction", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbTiltAction.DataBindings.Add(setCbTiltAction);

            var setVoiceSynthesis = new Binding("Checked", Settings, "VoiceSynthesis", true,
                DataSourceUpdateMode.OnPropertyChanged);
            chkVoiceSynthesis.DataBindings.Add(setVoiceSynthesis);

            var setDisplayBatteryLevel = new Binding("Checked", Settings, "DisplayBatteryLevel", true,
                DataSourceUpdateMode.OnPropertyChanged);
            chkDisplayBatteryLevel.DataBindings.Add(setDisplayBatteryLevel);

            // The twelve NMEA combos store indexes 0..11, which GetLogFrequency and GetLogIndex
            // translate to and from device periods. For example, index 5 is sent as 1000.
            var setCbFrequencyGGA = new Binding("SelectedIndex", Settings, "FrequencyGGA", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGGA.DataBindings.Add(setCbFrequencyGGA);

            var setCbFrequencyGSA = new Binding("SelectedIndex", Settings, "FrequencyGSA", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGSA.DataBindings.Add(setCbFrequencyGSA);
            
            var setCbFrequencyGST = new Binding("SelectedIndex", Settings, "FrequencyGST", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGST.DataBindings.Add(setCbFrequencyGST);

            var setCbFrequencyRMC = new Binding("SelectedIndex", Settings, "FrequencyRMC", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbRMC.DataBindings.Add(setCbFrequencyRMC);

            var setCbFrequencyZDA = new Binding("SelectedIndex", Settings, "FrequencyZDA", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbZDA.DataBindings.Add(setCbFrequencyZDA);

            var setCbFrequencyGSV = new Binding("SelectedIndex", Settings, "FrequencyGSV", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGSV.DataBindings.Add(setCbFrequencyGSV);

            var setCbFrequencyVTG = new Binding("SelectedIndex", Settings, "FrequencyVTG", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbVTG.DataBindings.Add(setCbFrequencyVTG);

            var setCbFrequencyGLL = new Binding("SelectedIndex", Settings, "FrequencyGLL", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGLL.DataBindings.Add(setCbFrequencyGLL);

            var setCbFrequencyGEDOP = new Binding("SelectedIndex", Settings, "FrequencyGEDOP", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGEDOP.DataBindings.Add(setCbFrequencyGEDOP);

            var setCbFrequencyGEREF = new Binding("SelectedIndex", Settings, "FrequencyGEREF", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGEREF.DataBindings.Add(setCbFrequencyGEREF);

            var setCbFrequencyGESNR = new Binding("SelectedIndex", Settings, "FrequencyGESNR", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGESNR.DataBindings.Add(setCbFrequencyGESNR);

            var setCbFrequencyGEVCV = new Binding("SelectedIndex", Settings, "FrequencyGEVCV", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbGEVCV.DataBindings.Add(setCbFrequencyGEVCV);

            var setCbFrequencySensor = new Binding("SelectedIndex", Settings, "FrequencySensor", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbFrequencySensor.DataBindings.Add(setCbFrequencySensor);

            // Pole height is bound through Text. The reply handler later clamps the numeric value
            // into the control's own Minimum..Maximum range.
            var setNudPoleHeight = new Binding("Text", Settings, "PoleHeight", true,
                DataSourceUpdateMode.OnPropertyChanged);
            nudPoleHeight.DataBindings.Add(setNudPoleHeight);

            var setApnName = new Binding("Text", Settings, "ApnName", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtNameAPN.DataBindings.Add(setApnName);

            var setCasterIPDomain = new Binding("Text", Settings, "CasterIPDomain", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCasterIPDomain.DataBindings.Add(setCasterIPDomain);

            // The port is also bound through Text. The control's range of 1..65535 applies when
            // the reply handler assigns the value.
            var setCasterPort = new Binding("Text", Settings, "CasterPort", true,
                DataSourceUpdateMode.OnPropertyChanged);
            nudCasterPort.DataBindings.Add(setCasterPort);

            var setCasterMountpoint = new Binding("Text", Settings, "CasterMountpoint", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCasterMountpoint.DataBindings.Add(setCasterMountpoint);

            var setCasterUserName = new Binding("Text", Settings, "CasterUserName", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCasterUserName.DataBindings.Add(setCasterUserName);

            var setCasterPassword = new Binding("Text", Settings, "CasterPassword", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCasterPassword.DataBindings.Add(setCasterPassword);

            var setCasterFrequencyGGA = new Binding("SelectedIndex", Settings, "CasterFrequencyGGA", true,
                DataSourceUpdateMode.OnPropertyChanged);
            cbCasterFrequencyGGA.DataBindings.Add(setCasterFrequencyGGA);

            // Setting the data sources above can raise SelectedIndexChanged, which disables the
            // tabs. The tab state is therefore set after all bindings exist.
            SetTabs(Settings.HasValidOutboundPort);

            // The handler is attached now but fires only once the reader is opened in Shown.
            _nmeaReader.NmeaSentenceReceived += NmeaReader_NmeaSentenceReceived;
        }

        /// <summary>
        /// Opening waits for Shown, so the form is already on screen with its wait cursor, and the
        /// Load bindings are in place before any reply is parsed.
        /// </summary>
        private void Options_Shown(object sender, EventArgs e)
        {
            OpenReaderAndStartInit();
        }

        /// <summary>
        /// Shared by both outbound port and baud combos. The reader stays open on the old port, so
        /// the device tabs are disabled. Only the init timer's Initialized step turns them back on,
        /// and Save is allowed only while the chosen port is valid.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTabs(false);
            btnSettingsSave.Enabled = Settings.HasValidOutboundPort;
        }

        /// <summary>
        /// Pressing Delete empties a port combo. Through the binding's DataSourceNullValue this
        /// stores null in Settings, and the suppressed key press never reaches the combo itself.
        /// </summary>
        private void ClearCombo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                (sender as ComboBox).SelectedIndex = -1;
                (sender as ComboBox).SelectedItem = null;
                e.SuppressKeyPress = true;
            }
        }

        private void btnSettingsSave_Click(object sender, EventArgs e)
        {
            SettingsSave();
        }

        private void btnReadNMEA_Click(object sender, EventArgs e)
        {
            ReadNMEA();
        }

        private void btnSaveNMEA_Click(object sender, EventArgs e)
        {
            SaveNMEA();
        }

        private void btnReadIMU_Click(object sender, EventArgs e)
        {
            ReadIMU();
        }

        private void btnSaveIMU_Click(object sender, EventArgs e)
        {
            SaveIMU();
        }

        private void btnReadNTRIP_Click(object sender, EventArgs e)
        {
            ReadNTRIP();
        }

        private void btnSaveNTRIP_Click(object sender, EventArgs e)
        {
            SaveNTRIP();
        }

        /// <summary>
        /// The dialog opens preselected on the saved mountpoint. On OK the choice goes into the
        /// text box, and the OnPropertyChanged binding copies it into Settings.CasterMountpoint.
        /// </summary>
        private void btnMountpointList_Click(object sender, EventArgs e)
        {
            if (_mountpoints != null)
            {
                using (Mountpoints mountpoints = new Mountpoints())
                {
                    mountpoints.MountpointList = _mountpoints;
                    mountpoints.SelectedMountpoint = Settings.CasterMountpoint;
                    if (mountpoints.ShowDialog() == DialogResult.OK)
                    {
                        txtCasterMountpoint.Text = mountpoints.SelectedMountpoint;
                    }
                }
            }
        }

        /// <summary>
        /// The handler is detached before the reader closes, so a sentence arriving during shutdown
        /// no longer reaches controls that are being disposed.
        /// </summary>
        private void Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            _nmeaReader.NmeaSentenceReceived -= NmeaReader_NmeaSentenceReceived;
            if (_nmeaReader.IsOpen)
            {
                _nmeaReader.Close();
            }
        }
        #endregion

        #region [Private Methods]
        /// <summary>
        /// Settings already mirror the controls through the bindings, so saving needs no copying.
        /// Close then triggers FormClosing, which releases the reader.
        /// </summary>
        private void SettingsSave()
        {
            Settings.Save();
            Close();
        }

        /// <summary>
        /// The reply is parsed by the DEVICE.LOGLIST case of the sentence handler, which refills
        /// the twelve combos through Settings.
        /// </summary>
        private void ReadNMEA()
        {
            this.InitCommands(SendCommands.GETLOGLIST);
        }

        /// <summary>
        /// The button stays disabled from here until the lambda queued at the end of the SETNMEA
        /// case re-enables it, which blocks a second press in between.
        /// </summary>
        private void SaveNMEA()
        {
            Settings.Save();
            btnSaveNMEA.Enabled = false;
            InitCommands(SendCommands.SETNMEA);
        }

        /// <summary>
        /// Sends two reads. Their replies fill FrequencySensor and PoleHeight separately, in
        /// whatever order they arrive.
        /// </summary>
        private void ReadIMU()
        {
            this.InitCommands(SendCommands.GETSENSORFREQ);
        }

        /// <summary>
        /// This follows the same disable, send, and re-enable pattern as SaveNMEA, with SETIMU.
        /// </summary>
        private void SaveIMU()
        {
            Settings.Save();
            btnSaveIMU.Enabled = false;
            InitCommands(SendCommands.SETIMU);
        }

        /// <summary>
        /// The NTRIP fields and the mountpoint list are requested as two groups. Each reply is
        /// matched by its command name, so the arrival order does not matter.
        /// </summary>
        private void ReadNTRIP()
        {
            this.InitCommands(SendCommands.GETNTRIP);
            this.InitCommands(SendCommands.GETMOUNTPOINTLIST);
        }

        /// <summary>
        /// This follows the same disable, send, and re-enable pattern, with SETNTRIP.
        /// </summary>
        private void SaveNTRIP()
        {
            Settings.Save();
            btnSaveNTRIP.Enabled = false;
            InitCommands(SendCommands.SETNTRIP);
        }

        /// <summary>
        /// Does nothing if the port is invalid or the reader is already open, so a second Shown
        /// cannot reopen it.
        /// </summary>
        private void OpenReaderAndStartInit()
        {
            if (Settings.HasValidOutboundPort && !_nmeaReader.IsOpen)
            {
                Cursor = Cursors.WaitCursor;
                // If the open fails, the timer never starts, so the device tabs keep the state set
                // in Load and no handshake follows.
                if (_nmeaReader.Open(Settings.OutboundPort, Settings.OutboundBaudRate))
                {
                    // From here each 300 ms tick checks the status. While no sentence has arrived,
                    // the status stays Waiting, the ticks do nothing, and the wait cursor remains.
                    _initStatus = InitStatus.Waiting;
                    tmInit.Start();
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Only the three device tabs are toggled; the Application tab with Save and Cancel always
        /// stays usable.
        /// </summary>
        private void SetTabs(Boolean enabled)
        {
            tpNMEA.Enabled = enabled;
            tpIMU.Enabled = enabled;
            tpNTRIP.Enabled = enabled;
        }

        /// <summary>
        /// Turns one SendCommands value into plain-text device commands, each sent as a separate
        /// Send on the calling thread. The SET cases build their text from the current control
        /// values and end by queuing a lambda that saves Settings again and re-enables the Save
        /// button that its caller disabled.
        /// </summary>
        private void InitCommands(SendCommands commands)
        {
            switch (commands)
            {
                // None and any unlisted value send nothing.
                default:
                    break;

                case SendCommands.GETLOGLIST:
                    // The reply is handled by the DEVICE.LOGLIST case of the sentence handler.
                    _nmeaReader.Send($"GET,DEVICE.LOGLIST");
                    break;

                case SendCommands.GETSENSORFREQ:
                    _nmeaReader.Send($"GET,SENSOR.FREQUENCY");
                    _nmeaReader.Send($"GET,DEVICE.ANT_HEIGHT");
                    break;

                case SendCommands.GETNTRIP:
                    _nmeaReader.Send($"GET,NETWORK.APN");
                    _nmeaReader.Send($"GET,NETWORK.ADDR");
                    _nmeaReader.Send($"GET,NETWORK.PORT");
                    _nmeaReader.Send($"GET,NETWORK.MOUNTPOINT");
                    _nmeaReader.Send($"GET,NETWORK.MOUNTPOINTUSERPASS");
                    _nmeaReader.Send($"GET,NETWORK.UPLOADGGA");
                    break;

                case SendCommands.GETMOUNTPOINTLIST:
                    _nmeaReader.Send($"GET,NETWORK.MOUNTPOINTLIST");
                    break;

                case SendCommands.SETNMEA:
                    // Данные жлать не нужно
                    _nmeaReader.Send(GetLogListCommand());
                    // Сигнализируем о готовности записи
                    this.UI(() =>
                    {
                        Settings.Save();
                        btnSaveNMEA.Enabled = true;
                    });
                    break;

                case SendCommands.SETIMU:
                    // Частота отправки даннх
                    _nmeaReader.Send($"SET,SENSOR.FREQUENCY,{GetSensorFrequency(cbFrequencySensor.SelectedIndex)}");
                    // Данные по расстоянию от антенны до основания прибора
                    var height = nudPoleHeight.Value;
                    // The device receives the same height twice: as an antenna height in
                    // millimetres and as a pole length in metres.
                    _nmeaReader.Send("SET,DEVICE.ANT_MEASURE,4");
                    // A height of 1.8 becomes 1800.000, which F0 renders as "1800". This matches
                    // the reply handler, which divides by 1000.
                    _nmeaReader.Send($"SET,DEVICE.ANT_HEIGHT,{height * 1000:F0}");
                    // The invariant culture keeps the decimal point in "1.800" regardless of the
                    // user's regional settings.
                    _nmeaReader.Send(string.Format(CultureInfo.InvariantCulture, "SET,SENSOR.POLE_LEN,{0:F3}", height));
                    // Сигнализируем о готовности записи
                    this.UI(() =>
                    {
                        Settings.Save();
                        btnSaveIMU.Enabled = true;
                    });
                    break;

                case SendCommands.SETNTRIP:
                    // Имя точки доступа GPRS
                    _nmeaReader.Send("SET,NETWORK.APN," + txtNameAPN.Text);
                    _nmeaReader.Send("SET,DEVICE.CUR_DATALINK,NETWORK");
                    _nmeaReader.Send("SET,NETWORK.DISCONNECT");
                    // The remaining network values are set between this NTRIP mode switch and the
                    // AUTO_CONNECT and RECONNECT commands at the end of the list.
                    _nmeaReader.Send("SET,NETWORK.MODE,NTRIP");
                    _nmeaReader.Send("SET,NETWORK.ADDR," + txtCasterIPDomain.Text);
                    // The NumericUpDown value is a decimal. F0 with the invariant culture sends it
                    // as a plain integer, for example "2101".
                    _nmeaReader.Send(string.Format(CultureInfo.InvariantCulture, "SET,NETWORK.PORT,{0:F0}", nudCasterPort.Value));
                    _nmeaReader.Send("SET,NETWORK.MOUNTPOINT," + txtCasterMountpoint.Text);
                    // The credentials come from Settings rather than from the two text boxes,
                    // which reach Settings only through their bindings.
                    _nmeaReader.Send("SET,NETWORK.MOUNTPOINTUSERPASS," + Settings.CasterUserPassword);
                    // Combo index 5 gives 30 and sends "SET,NETWORK.UPLOADGGA,30"; with no
                    // selection, 0 is sent.
                    _nmeaReader.Send($"SET,NETWORK.UPLOADGGA,{GetUploadGGA():F0}");
                    _nmeaReader.Send("SET,NETWORK.AUTO_CONNECT,YES");
                    _nmeaReader.Send("SET,NETWORK.RECONNECT");
                    // Сигнализируем о готовности записи
                    this.UI(() =>
                    {
                        Settings.Save();
                        btnSaveNTRIP.Enabled = true;
                    });
                    break;
            }
        }

        /// <summary>
        /// Parses device replies into Settings. Off the form's thread, the whole call is re-queued
        /// and then rerun on the form's thread, so the parsing below always runs on that thread.
        /// </summary>
        private void NmeaReader_NmeaSentenceReceived(object sender, NmeaSentenceReceivedArgs e)
        {
            // The reader raises this on its own thread; Settings are bound to the controls, so
            // they are changed on the form's thread.
            if (InvokeRequired)
            {
                this.UI(() =>
                {
                    // On the form's thread InvokeRequired is false, so this call skips the branch
                    // and runs the parsing below.
                    NmeaReader_NmeaSentenceReceived(sender, e);
                    // Mono's bindings do not follow the settings' PropertyChanged, and its
                    // NumericUpDown takes a new text as its value only when edited, so the
                    // controls read back the settings that a reply may have changed.
                    if (e.NmeaSentence is GnssSentence)
                    {
                        // Every binding on Settings is re-read, not only the one that changed, so
                        // a single reply refreshes the whole form.
                        foreach (Binding binding in BindingContext[Settings].Bindings)
                        {
                            binding.ReadValue();
                        }
                        // The value is clamped because assigning outside Minimum..Maximum throws.
                        // A reply of 1400 gives PoleHeight 1.4, which the control shows as its
                        // Minimum of 1.5, while a missing height becomes 0 and is clamped the same
                        // way.
                        nudPoleHeight.Value = Math.Min(Math.Max((decimal)Settings.PoleHeight.GetValueOrDefault(), nudPoleHeight.Minimum), nudPoleHeight.Maximum);
                        // A port of 0 from the device is shown as the Minimum of 1, and values
                        // above 65535 are shown as 65535.
                        nudCasterPort.Value = Math.Min(Math.Max(Settings.CasterPort, nudCasterPort.Minimum), nudCasterPort.Maximum);
                    }
                });
                return;
            }

            // Any sentence counts, including ones that are not GNSS replies; the timer only needs
            // proof that data is flowing.
            if (_initStatus == InitStatus.Waiting)
            {
                _initStatus = InitStatus.ReceiveData;
            }

            // Only successful GET replies change Settings. Replies to SET commands and non-OK
            // statuses stop here after the status step.
            if (e.NmeaSentence is GnssSentence gnssSentence && gnssSentence.Direction == "GET" && gnssSentence.Status == "OK")
            {
                switch (gnssSentence.Command)
                {
                    case "DEVICE.LOGLIST":
                        // $GNC,GET,DEVICE.LOGLIST,OK,GGA:50|GSA:1000|GSV:1000|ZDA:0|GST:0|VTG:0|RMC:0|GLL:0|GEDOP:0|GEREF:0|GESNR:0|GEVCV:0
                        var dict = new Dictionary<String, Int32>();
                        // For "GGA:50|GSA:1000", the loop yields GGA→1 and GSA→5. A name that
                        // appears twice makes Dictionary.Add throw, and a non-numeric period makes
                        // int.Parse throw.
                        var loglist = gnssSentence.Slices[4].Split('|');
                        for (var index = 0; index < loglist.Length; index++)
                        {
                            var pair = loglist[index].Split(':');
                            // A period outside the table maps to -1, which leaves that combo with
                            // no selection.
                            dict.Add(pair[0], GetLogIndex(int.Parse(pair[1])));
                        }

                        foreach (var item in dict)
                        {
                            var frequency = item.Value;

                            // Names not listed below are skipped without error.
                            switch (item.Key)
                            {
                                case "GGA":
                                    Settings.FrequencyGGA = frequency;
                                    break;

                                case "GSA":
                                    Settings.FrequencyGSA = frequency;
                                    break;

                                case "GST":
                                    Settings.FrequencyGST = frequency;
                                    break;

                                case "RMC":
                                    Settings.FrequencyRMC = frequency;
                                    break;

                                case "ZDA":
                                    Settings.FrequencyZDA = frequency;
                                    break;

                                case "GSV":
                                    Settings.FrequencyGSV = frequency;
                                    break;

                                case "VTG":
                                    Settings.FrequencyVTG = frequency;
                                    break;

                                case "GLL":
                                    Settings.FrequencyGLL = frequency;
                                    break;

                                case "GEDOP":
                                    Settings.FrequencyGEDOP = frequency;
                                    break;

                                case "GEREF":
                                    Settings.FrequencyGEREF = frequency;
                                    break;

                                case "GESNR":
                                    Settings.FrequencyGESNR = frequency;
                                    break;

                                case "GEVCV":
                                    Settings.FrequencyGEVCV = frequency;
                                    break;
                            }
                        }
                        break;

                    case "SENSOR.FREQUENCY":
                        // $GNC,GET,SENSOR.FREQUENCY,OK,5
                        if (int.TryParse(gnssSentence.Slices[4], out Int32 ifrequency))
                        {
                            // A reply of 5 gives index 2. Any value other than 0, 1 or 5 gives -1
                            // and clears the selection.
                            Settings.FrequencySensor = GetSensorIndex(ifrequency);
                        }
                        break;

                    case "DEVICE.ANT_HEIGHT":
                        // $GNC,GET,DEVICE.ANT_HEIGHT,OK,1400
                        if (Double.TryParse(gnssSentence.Slices[4], out Double antennaHeight))
                        {
                            // The device reports millimetres, so 1400 becomes 1.4.
                            Settings.PoleHeight = antennaHeight / 1000d;
                        }
                        break;

                    case "NETWORK.APN":
                        // $GNC,GET,NETWORK.APN,OK,internet
                        Settings.ApnName = gnssSentence.Slices[4];
                        break;

                    case "NETWORK.ADDR":
                        Settings.CasterIPDomain = gnssSentence.Slices[4];
                        // The mountpoint button is re-evaluated whenever the address or port
                        // changes.
                        btnMountpointList.Enabled = Settings.HasValidCaster;
                        break;

                    case "NETWORK.PORT":
                        // $GNC,GET,NETWORK.PORT,OK,2101
                        if (int.TryParse(gnssSentence.Slices[4], out Int32 port))
                        {
                            // A non-numeric port leaves CasterPort unchanged, but the button state
                            // is still recomputed from the unchanged value.
                            Settings.CasterPort = port;
                        }
                        btnMountpointList.Enabled = Settings.HasValidCaster;
                        break;

                    case "NETWORK.MOUNTPOINT":
                        // $GNC,GET,NETWORK.MOUNTPOINT,OK,VRS_CMRplus
                        Settings.CasterMountpoint = gnssSentence.Slices[4];
                        break;

                    case "NETWORK.MOUNTPOINTLIST":
                        // $GNC,GET,NETWORK.MOUNTPOINTLIST,OK,SITE_ID_1|SITE_ID_2|SITE_ID_3
                        String mountpointlist = gnssSentence.Slices[4];
                        if (!String.IsNullOrEmpty(mountpointlist))
                        {
                            // "SITE_ID_1|SITE_ID_2|SITE_ID_3" gives three entries. An empty list
                            // clears the array and disables the button.
                            _mountpoints = mountpointlist.Split('|');
                        }
                        else
                        {
                            _mountpoints = null;
                        }
                        btnMountpointList.Enabled = _mountpoints != null;
                        break;

                    case "NETWORK.MOUNTPOINTUSERPASS":
                        var userPass = gnssSentence.Slices[4].Split('|');
                        // Exactly two parts are required. A value with no '|' or with more than
                        // one leaves both credentials unchanged.
                        if (userPass.Length == 2)
                        {
                            Settings.CasterUserName = userPass[0];
                            Settings.CasterPassword = userPass[1];
                        }
                        break;

                    case "NETWORK.UPLOADGGA":
                        // $GNC,GET,NETWORK.UPLOADGGA,OK,30
                        if (int.TryParse(gnssSentence.Slices[4], out Int32 uploadgga))
                        {
                            // A reply of 30 gives index 5. Any period outside 0, 1, 5, 10, 15, 30
                            // or 60 gives -1 and clears the selection.
                            Settings.CasterFrequencyGGA = GetUploadGGAIndex(uploadgga);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs two steps, at least one tick apart after the first sentence, so the device tabs
        /// open 300 to 600 ms after data starts to flow.
        /// </summary>
        private void tmInit_Tick(object sender, EventArgs e)
        {
            switch (_initStatus)
            {
                case InitStatus.ReceiveData:
                    // The first tick after data arrives only restores the cursor and advances the
                    // state.
                    Cursor = Cursors.Default;
                    _initStatus = InitStatus.Initialized;
                    break;

                case InitStatus.Initialized:
                    // Stopping first makes this step run once, even though it sends a further
                    // request.
                    tmInit.Stop();
                    SetTabs(Settings.HasValidOutboundPort);
                    if (Settings.HasValidCaster)
                    {
                        // With a valid caster, the mountpoint list is fetched automatically, so
                        // the list button can work without pressing Read.
                        InitCommands(SendCommands.GETMOUNTPOINTLIST);
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps the upload combo index to the value sent to the device. Index 0, no selection (-1)
        /// and indexes above 6 all give 0.
        /// </summary>
        private Int32 GetUploadGGA()
        {
            Int32 period = 0;
            switch (cbCasterFrequencyGGA.SelectedIndex)
            {
                case 1:
                    period = 1;
                    break;

                case 2:
                    period = 5;
                    break;

                case 3:
                    period = 10;
                    break;

                case 4:
                    period = 15;
                    break;

                case 5:
                    period = 30;
                    break;

                case 6:
                    period = 60;
                    break;
            }
            return period;
        }

        /// <summary>
        /// This is the inverse of GetUploadGGA, used for replies: 0→0, 1→1, 5→2, 10→3, 15→4, 30→5,
        /// 60→6, and anything else gives -1.
        /// </summary>
        private Int32 GetUploadGGAIndex(Int32 period)
        {
            Int32 value = -1;
            switch (period)
            {
                case 0:
                    value = 0;
                    break;

                case 1:
                    value = 1;
                    break;

                case 5:
                    value = 2;
                    break;

                case 10:
                    value = 3;
                    break;

                case 15:
                    value = 4;
                    break;

                case 30:
                    value = 5;
                    break;

                case 60:
                    value = 6;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Index 1 gives 1 and index 2 gives 5. Index 0, no selection and any other index give 0.
        /// </summary>
        private Int32 GetSensorFrequency(Int32 index)
        {
            Int32 value = 0;
            switch (index)
            {
                case 1:
                    value = 1;
                    break;

                case 2:
                    value = 5;
                    break;
            }

            return value;
        }

        /// <summary>
        /// This is the inverse of GetSensorFrequency, so a read followed by a save sends back the
        /// same value.
        /// </summary>
        private Int32 GetSensorIndex(Int32 frequency)
        {
            Int32 value = -1;
            switch (frequency)
            {
                case 0:
                    value = 0;
                    break;

                case 1:
                    value = 1;
                    break;

                case 5:
                    value = 2;
                    break;
            }

            return value;
        }

        /// <summary>
        /// The sentences are joined with '|' in the same order as the device's LOGLIST reply. With
        /// GGA at index 1 and all others at 0, it builds
        /// "SET,DEVICE.LOGLIST,GGA:50|GSA:0|…|GEVCV:0".
        /// </summary>
        private String GetLogListCommand()
        {
            return $"SET,DEVICE.LOGLIST," +
                $"GGA:{GetLogFrequency(cbGGA.SelectedIndex)}|" +
                $"GSA:{GetLogFrequency(cbGSA.SelectedIndex)}|" +
                $"GSV:{GetLogFrequency(cbGSV.SelectedIndex)}|" +
                $"ZDA:{GetLogFrequency(cbZDA.SelectedIndex)}|" +
                $"GST:{GetLogFrequency(cbGST.SelectedIndex)}|" +
                $"VTG:{GetLogFrequency(cbVTG.SelectedIndex)}|" +
                $"RMC:{GetLogFrequency(cbRMC.SelectedIndex)}|" +
                $"GLL:{GetLogFrequency(cbGLL.SelectedIndex)}|" +
                $"GEDOP:{GetLogFrequency(cbGEDOP.SelectedIndex)}|" +
                $"GEREF:{GetLogFrequency(cbGEREF.SelectedIndex)}|" +
                $"GESNR:{GetLogFrequency(cbGESNR.SelectedIndex)}|" +
                $"GEVCV:{GetLogFrequency(cbGEVCV.SelectedIndex)}";
        }

        /// <summary>
        /// This maps a combo index (0..11, matching the twelve items) to a period value. Index 0,
        /// no selection (-1) or an out-of-range index gives 0.
        /// </summary>
        private Int32 GetLogFrequency(Int32 index)
        {
            Int32 frequency = 0;
            // The eleven non-zero cases must stay in step with GetLogIndex, so that a read
            // followed by a save returns the same period, for example 2000 ↔ 6.
            switch (index)
            {
                case 1:
                    frequency = 50;
                    break;

                case 2:
                    frequency = 100;
                    break;

                case 3:
                    frequency = 200;
                    break;

                case 4:
                    frequency = 500;
                    break;

                case 5:
                    frequency = 1000;
                    break;

                case 6:
                    frequency = 2000;
                    break;

                case 7:
                    frequency = 5000;
                    break;

                case 8:
                    frequency = 10000;
                    break;

                case 9:
                    frequency = 15000;
                    break;

                case 10:
                    frequency = 30000;
                    break;

                case 11:
                    frequency = 60000;
                    break;
            }

            return frequency;
        }

        /// <summary>
        /// This is the inverse of GetLogFrequency. A period outside the table gives -1, which
        /// leaves the combo with no selection.
        /// </summary>
        private Int32 GetLogIndex(Int32 frequency)
        {
            Int32 index;
            switch (frequency)
            {
                case 0:
                    index = 0;
                    break;

                case 50:
                    index = 1;
                    break;

                case 100:
                    index = 2;
                    break;

                case 200:
                    index = 3;
                    break;

                case 500:
                    index = 4;
                    break;

                case 1000:
                    index = 5;
                    break;

                case 2000:
                    index = 6;
                    break;

                case 5000:
                    index = 7;
                    break;

                case 10000:
                    index = 8;
                    break;

                case 15000:
                    index = 9;
                    break;

                case 30000:
                    index = 10;
                    break;

                case 60000:
                    index = 11;
                    break;

                default:
                    index = -1;
                    break;
            }

            return index;
        }

        #endregion

        /// <summary>
        /// The stages of the start-up handshake, driven by the first received sentence and by the
        /// init timer.
        /// </summary>
        private enum InitStatus
        {
            Waiting = 0,
            ReceiveData = 1,
            Initialized = 2
        }

        /// <summary>
        /// Each value selects one case in InitCommands. The SET values also pair with a Save button
        /// that InitCommands re-enables.
        /// </summary>
        [Flags]
        private enum SendCommands
        {
            None = 0x0,
            SETIMU = 0x1,
            SETNTRIP = 0x2,
            SETNMEA = 0x3,
            GETLOGLIST = 0x4,
            GETSENSORFREQ = 0x5,
            GETNTRIP = 0x6,
            GETMOUNTPOINTLIST = 0x7
        }
    }
}
