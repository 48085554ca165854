/*
 * Runs one session with a serial receiver and shows its position data. On load it clears stored
 * COM ports that no longer exist and subscribes to the NmeaReader events. Start opens the reader
 * and, depending on _initStatus, starts tmInit, which ticks every 1000 ms as set in the designer.
 * Each received sentence is passed through this.UI to fill the raw and corrected position boxes,
 * while replies to GET commands supply the receiver model, serial and battery level. Each tick
 * advances _initStatus: it requests the ids, checks the license signature over them, sends the
 * pole settings and then optionally polls the battery. Closing the form unsubscribes the handlers
 * and closes the reader.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Microsoft.Toolkit.Uwp.Notifications;
using Microsoft.WindowsAPICodePack.Taskbar;
using TiltManager.GNSS;
using TiltManager.License;
using TiltManager.Properties;

namespace TiltManager
{
	public partial class Main : Form
	{
		/// <summary>
		/// Replaced by the object returned from the Options or Register dialog when that dialog
		/// returns OK, so other code must read it through this field each time.
		/// </summary>
		private MainSettings                          _settings;
		readonly SpeechSynthesizer                    _speechSynthesizer = new SpeechSynthesizer();
		readonly NmeaReader                           _nmeaReader        = new NmeaReader();
		readonly ConcurrentQueue<AbstractNmeaSentence> _queue             = new ConcurrentQueue<AbstractNmeaSentence>();
		/// <summary>
		/// Loaded once in Main_Load and used both by the Register dialog and by the signature check
		/// in tmInit_Tick.
		/// </summary>
		private RSAParameters                         _publicKey;
		/// <summary>
		/// Tells btnStart_Click whether the next click stops or starts, and gates btnPower_Click.
		/// </summary>
		private bool                                  _running = false;
		/// <summary>
		/// Set while an error toast is outstanding, so a run of invalid IMU sentences raises only
		/// one toast until a valid one clears it.
		/// </summary>
		private bool                                  _notificationDisplayed;
		/// <summary>
		/// _gnssModel and _gnssSerial are filled from DEVICE.INFO replies; their concatenation,
		/// model first, is the message whose license signature is verified.
		/// </summary>
		private string                                _gnssModel;
		private string                                _gnssSerial;
		/// <summary>
		/// Starts at Waiting, the default enum value; btnStart_Click compares it with &lt;=, so the
		/// declaration order of InitStatus matters.
		/// </summary>
		private InitStatus                            _initStatus;
		/// <summary>
		/// Ten minutes in milliseconds, used as the battery polling interval.
		/// </summary>
		const int                                     BATTERY_TIMER = 600000;

		public Main(MainSettings settings)
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer,         true);
			SetStyle(ControlStyles.ResizeRedraw,         true);
			SetStyle(ControlStyles.UserPaint,            true);

			// The settings object is stored after the controls exist; Main_Load reads it, so it
			// must be non-null.
			InitializeComponent();
			this._settings = settings;
		}

		#region GUI events
		//========================================================================================

		private void Main_Load(object sender, EventArgs e)
		{
			// Loaded before any dialog or tick can need it.
			_publicKey = LicenseHelper.LoadPublicKey(Resources.publicKey);

			// Check valid COM ports
			var devices = ComDeviceMgmt.GetDevices();

			// Stored ports are checked against the current device list, and the settings are saved
			// only if at least one port had to be cleared.
			var changed = false;
			if (!ComDeviceMgmt.ComPortExists(_settings.OutboundPort, devices))
			{
				_settings.OutboundPort = null;
				changed = true;
			}

			if (!ComDeviceMgmt.ComPortExists(_settings.OutputComPort, devices))
			{
				_settings.OutputComPort = null;
				changed = true;
			}

			// If something changed, save it
			if (changed)
			{
				_settings.Save();
			}

			var validPort = _settings.HasValidOutboundPort;

			// Set GUI correct
			btnStart.Enabled                   = validPort && _settings.License != null;
			// Register and Activate need a valid outbound port but no license; Start needs both.
			registerToolStripMenuItem.Enabled  = validPort;
			activateFeatureToolStripMenuItem.Enabled = validPort;

			// Bind obtained data automatically
			var binding = new Binding("Text", _settings, "OutboundPort", true, DataSourceUpdateMode.OnPropertyChanged);
			// The port box is bound to the settings' OutboundPort and updates on PropertyChanged,
			// so clearing the port above is shown here.
			txtOutboundPort.DataBindings.Add(binding);
			txtBaudRate.Text          = _settings.OutboundBaudRate.ToString();
			txtTiltAction.Text        = GetTiltAction();
			lblBattery.Visible        = _settings.DisplayBatteryLevel;

			// Subscribed once per form; Main_FormClosing removes the same three handlers.
			_nmeaReader.NmeaSentenceReceived += NmeaReader_NmeaSentenceReceived;
			_nmeaReader.ErrorReceived += NmeaReader_ErrorReceived;
			_nmeaReader.DeviceLost += NmeaReader_DeviceLost;
		}

		private void Main_Shown(object sender, EventArgs e)
		{
			// Exactly one warning is shown: a combined one when both port and license are missing,
			// otherwise one for whichever is missing. Each is spoken first when VoiceSynthesis is
			// on.
			if (!_settings.HasValidOutboundPort)
			{
				if (_settings.License == null)
				{
					if (_settings.VoiceSynthesis)
					{
						_speechSynthesizer.SpeakAsync(Resources.SpeechDefineSettingsAndInstallLicence);
					}

					// There are no settings defined, warn the user about it.
					MessageBox.Show(Resources.MissingSettingsAndLicense, Resources.MissingSettingsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if (_settings.VoiceSynthesis)
				{
					_speechSynthesizer.SpeakAsync(Resources.SpeechDefineSettings);
				}

				// There are no settings defined, warn the user about it.
				MessageBox.Show(Resources.MissingSettings, Resources.MissingSettingsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (_settings.License == null)
			{
				if (_settings.VoiceSynthesis)
				{
					_speechSynthesizer.SpeakAsync(Resources.SpeechInstallLicence);
				}

				// There are no Licence installed, warn the user about it.
				MessageBox.Show(Resources.MissingLicense, Resources.MissingSettingsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void NmeaReader_ErrorReceived(object sender, NmeaReaderExceptionArgs e)
		{
			// Reader errors are only reported in the status strip; reading continues.
			this.UI(() => ssMessage.Text = e.Exception.Message);
		}

		private void NmeaReader_DeviceLost(object sender, EventArgs e)
		{
			// A lost device takes the same path as the user pressing Stop, with its own message.
			this.UI(() => StopReading(Resources.DeviceLost));
		}

		private void NmeaReader_NmeaSentenceReceived(object sender, NmeaSentenceReceivedArgs e)
		{
			// The first sentence of any type moves Waiting to ReceiveData; until then tmInit ticks
			// do nothing, so the id requests are sent only once the port is seen to deliver data.
			this.UI(() =>
			        {
				        // Initialize first time... this must assure that is getting something correct!
				        if (_initStatus == InitStatus.Waiting)
				        {
					        _initStatus = InitStatus.ReceiveData;
				        }

				        switch (e.NmeaSentence)
				        {
					        case GgaSentence gga:
					        {
						        // Stays empty for any fix value not listed below.
						        var fixQuality = string.Empty;
						        switch (gga.Fix)
						        {
							        case GgaSentence.FixQuality.Invalid:
								        fixQuality = Resources.FixQuality_NoFix;
								        break;
							        case GgaSentence.FixQuality.GpsFix:
								        fixQuality = Resources.FixQuality_GpsFix;
								        break;
							        case GgaSentence.FixQuality.DgpsFix:
								        fixQuality = Resources.FixQuality_DgpsFix;
								        break;
							        case GgaSentence.FixQuality.PpsFix:
								        fixQuality = Resources.FixQuality_PpsFix;
								        break;
							        case GgaSentence.FixQuality.Rtk:
								        fixQuality = Resources.FixQuality_RtkFix;
								        break;
							        case GgaSentence.FixQuality.FloatRtk:
								        fixQuality = Resources.FixQuality_RtkFloat;
								        break;
							        case GgaSentence.FixQuality.Estimated:
								        fixQuality = Resources.FixQuality_Estimated;
								        break;
							        case GgaSentence.FixQuality.User:
								        fixQuality = Resources.FixQuality_User;
								        break;
							        case GgaSentence.FixQuality.SWLM:
								        fixQuality = Resources.FixQuality_SWLM;
								        break;
							        case GgaSentence.FixQuality.SBAS:
								        fixQuality = Resources.FixQuality_SBAS;
								        break;
						        }

						        // Layout is suspended around each batch of text updates so the
						        // form lays out once per sentence.
						        this.SuspendLayout();

						        txtLatitude.Text   = gga.Latitude.ToString();
						        txtLongitude.Text  = gga.Longitude.ToString();
						        txtAltitude.Text   = gga.AltitudeInMeters.ToString("F3");
						        txtSatellites.Text = gga.NumberOfSatellites.ToString();
						        txtFixQuality.Text = fixQuality;

						        this.ResumeLayout();

						        break;
					        }

					        case GstSentence gst:
					        {
						        this.SuspendLayout();

						        txtSigmaLatitude.Text    = gst.LatitudeSd.ToString("F3");
						        txtSigmaLongtitude.Text  = gst.LongitudeSd.ToString("F3");
						        txtSigmaAltitude.Text    = gst.AltitudeSd.ToString("F3");

						        this.ResumeLayout();

						        break;
					        }

					        case GsaSentence gsa:
					        {
						        this.SuspendLayout();

						        txtPdop.Text       = gsa.PositionalDilutionOfPrecision.ToString();

						        this.ResumeLayout();

						        break;
					        }

					        case ImuSentence imu:
					        {
						        // Worked example: AltitudeInMeters 100.000 and PoleHeight 2.000
						        // show 102.000 as corrected altitude, while the ground box shows
						        // the unadjusted 100.000.
						        var realAltitude = imu.AltitudeInMeters + imu.PoleHeight;
						        this.SuspendLayout();

						        txtCorrectedLatitude.Text    = imu.Latitude.ToString();
						        txtCorrectedLongitude.Text   = imu.Longitude.ToString();
						        txtCorrectedAltitude.Text    = realAltitude.ToString("F3");
						        txtCorrectedSigmaLatitude.Text   = imu.LatitudeSd.ToString("F3");
						        txtCorrectedSigmaLongtitude.Text = imu.LongitudeSd.ToString("F3");
						        txtCorrectedSigmaAltitude.Text   = imu.AltitudeSd.ToString("F3");
						        txtPoleHeight.Text        = imu.PoleHeight.ToString("F3");
						        txtPoleAngle.Text         = imu.PoleAngle.ToString("F2");
						        txtGround.Text            = imu.AltitudeInMeters.ToString("F3");
						        // Every IMU sentence calls NotifyUser; that method decides whether
						        // a toast or badge change actually follows.
						        if (imu.IsValid)
						        {
							        txtStatus.Text      = Resources.IMU_IsValid;
							        txtStatus.BackColor = txtStatus.BackColor;
							        txtStatus.ForeColor = Color.Green;
							        NotifyUser(true, Resources.IMU_Notification_MsgValid);
						        }
						        else
						        {
							        // The numeric status is read as a set of ImuStatus bits so
							        // GetReason can pick one cause.
							        var message = GetReason((ImuStatus)imu.Status);

							        txtStatus.Text      = message;
							        txtStatus.BackColor = txtStatus.BackColor;
							        txtStatus.ForeColor = Color.Red;

							        NotifyUser(false, message);
						        }

						        this.ResumeLayout();

						        break;
					        }

					        case GnssSentence sentence:
					        {
						        // Only successful replies to GET requests are handled; the value
						        // is taken from the fifth slice.
						        if (sentence.Status == "OK" && sentence.Direction == "GET")
						        {
							        switch (sentence.Command)
							        {
								        // Model and serial replies may come in either order;
								        // whichever arrives second moves ReceiveData to GnssIds,
								        // provided the other is already stored.
								        case "DEVICE.INFO.SERIAL":
									        _gnssSerial = sentence.Slices[4];
									        if (_initStatus == InitStatus.ReceiveData && !string.IsNullOrEmpty(_gnssModel))
									        {
										        _initStatus = InitStatus.GnssIds;
									        }

									        break;

								        case "DEVICE.INFO.MODEL":
									        _gnssModel = sentence.Slices[4];
									        if (_initStatus == InitStatus.ReceiveData && !string.IsNullOrEmpty(_gnssSerial))
									        {
										        _initStatus = InitStatus.GnssIds;
									        }

									        break;

								        case "DEVICE.POWER_LEVEL":
									        // A level that does not parse as an integer leaves the
									        // battery display unchanged.
									        if (int.TryParse(sentence.Slices[4], out var level))
									        {
										        UpdateBatteryIcon(level);
									        }

									        break;
							        }
						        }

						        break;
					        }
				        }
			        });
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// The same button stops a running session.
			if (_running)
			{
				StopReading(Resources.StopListening);
				return;
			}

			// The timer is restarted while the hand-shake or set-up is unfinished, or when battery
			// polling is on. In the other states, Start only reopens the port.
			if (_initStatus <= InitStatus.Initialized || (_settings.DisplayBatteryLevel && _initStatus == InitStatus.BatteryLevel))
			{
				// The check avoids restarting a timer that is already running, which would reset
				// its current interval count.
				if (!tmInit.Enabled)
				{
					tmInit.Start();
				}
			}
			ssMessage.Text            = Resources.StartListening;
			txtStatus.Text            = Resources.IMU_Waiting;
			txtStatus.BackColor       = txtStatus.BackColor;
			txtStatus.ForeColor       = Color.Red;
			// Settings, registration and activation are locked while the port is open; StopReading
			// unlocks them.
			optionsToolStripMenuItem.Enabled         = false;
			registerToolStripMenuItem.Enabled        = false;
			activateFeatureToolStripMenuItem.Enabled = false;
			btnStart.Image            = Resources.pause_icon;
			btnPower.Image            = Resources.power_green;

			// Connect to serial port
			if (_settings.HasValidOutputComPort)
			{
				// With a valid output port the reader also gets that port, its baud rate and the
				// ReplaceGGA flag; otherwise only the inbound port is opened.
				_nmeaReader.Open(_settings.OutboundPort, _settings.OutboundBaudRate,
						 	_settings.OutputComPort, _settings.OutputBaudRate, _settings.ReplaceGGA);
			}
			else
			{
				_nmeaReader.Open(_settings.OutboundPort, _settings.OutboundBaudRate);
			}

			// Set only after Open returns, so an exception from Open leaves the form in the
			// stopped state.
			_running = true;
        }

        /// <summary>
        /// Stops the timer but keeps _initStatus, so a later Start does not repeat steps already
        /// done; for example, after Initialized with battery display on, Start resumes battery
        /// polling without validating the license again.
        /// </summary>
        private void StopReading(string message)
        {
	        _running = false;
	        if (tmInit.Enabled)
	        {
		        tmInit.Stop();
	        }
	        _nmeaReader.Close();

	        ssMessage.Text            = message;
	        optionsToolStripMenuItem.Enabled         = true;
	        registerToolStripMenuItem.Enabled        = true;
	        activateFeatureToolStripMenuItem.Enabled = true;
	        btnStart.Image = Resources.play_icon;
	        btnPower.Image = Resources.power_grey;
        }

        /// <summary>
        /// Acts only while running and only once per power-off.
        /// </summary>
        private void btnPower_Click(object sender, EventArgs e)
        {
	        if (_running && _initStatus != InitStatus.PowerOff)
	        {
		        // Start is disabled so the session cannot be toggled while the device powers down;
		        // Refresh repaints the red icon and message before the command is sent.
		        btnStart.Enabled = false;
		        btnPower.Image = Resources.power_red;
		        ssMessage.Text = Resources.PowerOffDevice;
		        Refresh();
		        // After the command, the next tick, three seconds later, finds PowerOff and closes
		        // the form.
		        tmInit.Interval = 3000;
		        tmInit.Start();
		        _nmeaReader.Send("SET,DEVICE.POWEROFF");
		        _initStatus = InitStatus.PowerOff;
	        }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog receives the current settings object; the result replaces it only on OK,
			// but the controls below are refreshed in either case.
			using (var frmOptions = new Options {Settings = _settings})
			{
				if (frmOptions.ShowDialog(this) == DialogResult.OK)
				{
					_settings = frmOptions.Settings;
				}

				// Set GUI correct
				var validPort = _settings.HasValidOutboundPort;
				registerToolStripMenuItem.Enabled  = validPort;
				activateFeatureToolStripMenuItem.Enabled = validPort;

				// Bind obtained data automatically; Mono's binding does not follow the settings'
				// PropertyChanged, so the port is read back here.
				txtOutboundPort.DataBindings["Text"].ReadValue();
				txtBaudRate.Text          = _settings.OutboundBaudRate.ToString();
				txtTiltAction.Text        = GetTiltAction();

				btnStart.Enabled   = _settings.HasValidOutboundPort && _settings.License != null;
				lblBattery.Visible = _settings.DisplayBatteryLevel;
			}
		}

		private void registerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The public key is passed so the dialog can work with the same key as the startup
			// check.
			using (var frmRegister = new Register {Settings = _settings, PublicKey = _publicKey})
			{
				if (frmRegister.ShowDialog(this) == DialogResult.OK)
				{
					_settings = frmRegister.Settings;
				}

				btnStart.Enabled = _settings.HasValidOutboundPort && _settings.License != null;
			}
		}

		private void activateFeatureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var activateForm = new Activate {Settings = _settings})
			{
				activateForm.ShowDialog(this);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var frmAbout = new About())
			{
				frmAbout.ShowDialog(this);
			}
		}

        private void tmInit_Tick(object sender, EventArgs e)
        {
	        // Each tick performs one step for the current state; Waiting has no case, so ticks
	        // before the first sentence are no-ops.
	        switch (_initStatus)
	        {
		        case InitStatus.ReceiveData:
			        ssMessage.Text = Resources.LicenseValidating;
			        // Sent on every tick while in ReceiveData, so the requests repeat each second
			        // until both replies have arrived.
			        _nmeaReader.Send("GET,DEVICE.INFO.MODEL");
			        _nmeaReader.Send("GET,DEVICE.INFO.SERIAL");
			        break;
		        case InitStatus.GnssIds:
			        // The license signature must match the model plus serial read from the
			        // connected device; on failure the timer stops, the port closes and the form
			        // closes after the message.
			        if (LicenseHelper.VerifySignature(_gnssModel + _gnssSerial, _settings.License.Signature, _publicKey))
			        {
				        _initStatus = InitStatus.Initialize;
				        ssMessage.Text = Resources.LicenseValidated;
			        }
			        else
			        {
				        tmInit.Stop();
				        _nmeaReader.Close();

				        if (_settings.VoiceSynthesis)
				        {
					        _speechSynthesizer.SpeakAsync(Resources.SpeechWrongLicenseFile);
				        }

				        MessageBox.Show(Resources.ErrorWrongLicenseFile, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				        Close();
			        }
			        break;
		        case InitStatus.Initialize:
			        // Example: PoleHeight 1.8 gives ANT_HEIGHT,1800 in millimetres and
			        // POLE_LEN,1.800 in metres; the pole length uses the invariant culture so the
			        // decimal point is always a dot.
			        var poleHeight          = _settings.PoleHeight.Value;
			        var antennaMeasureCmd   = "SET,DEVICE.ANT_MEASURE,4";
			        var antennaHeightCmd    = $"SET,DEVICE.ANT_HEIGHT,{poleHeight * 1000:F0}";
			        var changePole          = string.Format(CultureInfo.InvariantCulture, "SET,SENSOR.POLE_LEN,{0:F3}", poleHeight);
			        _nmeaReader.Send(antennaMeasureCmd);
			        _nmeaReader.Send(antennaHeightCmd);
			        _nmeaReader.Send(changePole);
			        // These three commands are sent only once; the next tick moves on from
			        // Initialized.
			        _initStatus = InitStatus.Initialized;
			        break;
		        case InitStatus.Initialized:
			        // With battery display on, the first poll happens now and later polls every
			        // BATTERY_TIMER; otherwise the timer stops here.
			        if (_settings.DisplayBatteryLevel)
			        {
				        _nmeaReader.Send("GET,DEVICE.POWER_LEVEL");
				        tmInit.Interval = BATTERY_TIMER;
				        _initStatus = InitStatus.BatteryLevel;
			        }
			        else
			        {
				        tmInit.Stop();
			        }
			        break;
		        case InitStatus.BatteryLevel:
			        _nmeaReader.Send("GET,DEVICE.POWER_LEVEL");
			        break;
		        case InitStatus.PowerOff:
			        Close();
			        break;
	        }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Cleared first so nothing treats the session as running during shutdown.
            _running = false;

            if (_nmeaReader != null)
            {
	            // Handlers are removed before the port closes, so late reader events do not reach
	            // this closing form.
	            _nmeaReader.NmeaSentenceReceived -= NmeaReader_NmeaSentenceReceived;
	            _nmeaReader.ErrorReceived        -= NmeaReader_ErrorReceived;
	            _nmeaReader.DeviceLost           -= NmeaReader_DeviceLost;

	            if (_nmeaReader.IsOpen)
	            {
		            _nmeaReader.Close();
	            }
            }
        }
		//========================================================================================
		#endregion

		#region Helpers
		//========================================================================================

		private string GetTiltAction()
		{
			// Only TiltAction 0 and 1 have a text; any other value shows an empty box.
			var tiltValue = string.Empty;

			switch (_settings.TiltAction)
			{
				case 0:
					tiltValue = Resources.TiltAction_Ignore;
					break;
				case 1:
					tiltValue = Resources.TiltAction_Replace;
					break;
			}

			return tiltValue;
		}

		#region IMU status defines
		/// <summary>
		/// Bit flags, so one status value can hold several causes at once; Ready has no text of its
		/// own in GetReason.
		/// </summary>
		[Flags]
		private enum ImuStatus
		{
			None = 0,
			Init = 1 << 0,
			Ready = 1 << 1,
			Inaccurate = 1 << 2,
			TiltReject = 1 << 3,
			GnssReject = 1 << 4,
			GyroOverRange = 1 << 5,
			NeedMoving = 1 << 6,
			GnssLost = 1 << 7,
			AccOverRange = 1 << 8,
			MemsOnly = 1 << 9,
			MagEnvChange = 1 << 10
		}
		//========================================================================================
		#endregion

		private enum InitStatus
		{
			/// <summary>
			/// Is waiting
			/// </summary>
			Waiting,
			/// <summary>
			/// Receiving some data from GNSS, this shows us that it's correct connected
			/// </summary>
			ReceiveData,
			/// <summary>
			/// Having the formerly in ReceiveData selected from GNSS the Model and Serial and is in memory.
			/// </summary>
			GnssIds,
			/// <summary>
			/// Starting initialise all other
			/// </summary>
			Initialize,
			/// <summary>
			/// Initialize has run through
			/// </summary>
			Initialized,
			/// <summary>
			/// Reading battery
			/// </summary>
			BatteryLevel,
			/// <summary>
			/// Powering off
			/// </summary>
			PowerOff
		}

		/// <summary>
		/// Init alone yields the initializing text, and the first set flag in the order below
		/// replaces it, formatted with the whole numeric status. Example: status 12 (Inaccurate and
		/// TiltReject) reports Inaccurate with 12; status 2 (Ready only) yields an empty string.
		/// </summary>
		private string GetReason(ImuStatus status)
		{
			var reason = status.HasFlag(ImuStatus.Init) ? Resources.IMU_Status_Initializing : string.Empty;

			if (status.HasFlag(ImuStatus.Inaccurate))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_Inaccurate);
			}
			else if (status.HasFlag(ImuStatus.TiltReject))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_TiltReject);
			}
			else if (status.HasFlag(ImuStatus.GnssReject))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_GnssReject);
			}
			else if (status.HasFlag(ImuStatus.GyroOverRange))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_GyroOverRange);
			}
			else if (status.HasFlag(ImuStatus.NeedMoving))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_NeedMoving);
			}
			else if (status.HasFlag(ImuStatus.GnssLost))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_GnssNoFix);
			}
			else if (status.HasFlag(ImuStatus.AccOverRange))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_AccOverRange);
			}
			else if (status.HasFlag(ImuStatus.MemsOnly))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_MemsOnly);
			}
			else if (status.HasFlag(ImuStatus.MagEnvChange))
			{
				reason = string.Format(Resources.IMU_IsNotValid, (int)status, Resources.IMU_Status_MagEnvChange);
			}

			return reason;
		}

		/// <summary>
		/// An error toast is shown only on the first invalid call of a run. A valid toast is shown
		/// only when an error toast preceded it. The badge is set on each valid call and on the
		/// first invalid call.
		/// </summary>
		private void NotifyUser(bool valid, string message)
		{
			// Get valid intro
			string title;
			if (valid)
			{
				title = Resources.IMU_Notification_TitleValid;

				// Reset notification display flag
				if (_notificationDisplayed)
				{
					// Clearing the flag here re-arms the error toast for the next invalid status.
					_notificationDisplayed = false;

					new ToastContentBuilder().AddText(title)
					   .AddText(message)
					   .Show();
				}

				// Change overlay badge
				BadgeIconNotify(valid, title);
			}
			else
			{
				if (_notificationDisplayed)
				{
					return;
				}

				_notificationDisplayed = true;
				title                  = Resources.IMU_Notification_TitleError;

				// The error toast uses the alarm scenario and an OK button.
				new ToastContentBuilder().AddText(title)
				   .AddText(message)
				   .AddButton(new ToastButton().SetContent(Resources.IMU_Notification_OK))
				   .SetToastScenario(ToastScenario.Alarm)
				   .Show();

				// Change overlay badge
				BadgeIconNotify(valid, title);
			}
		}

		private void BadgeIconNotify(bool? valid, string title)
		{
			System.Drawing.Icon overlay;

			// A value of true selects the green icon and false the red one; a null value passes a
			// null icon.
			if (valid.HasValue)
			{
				if (valid.Value)
				{
					overlay = Resources.green_square;
				}
				else
				{
					overlay = Resources.red_square;
				}
			}
			else
			{
				overlay = null;
			}

			TaskbarManager.Instance.SetOverlayIcon(Handle, overlay, title);
		}

		/// <summary>
		/// Bands: up to 7, 8–20, 21–40, 41–60, 61–79, and 80 or more. Example: 15 shows battery_20
		/// and speaks the low message; 79 shows battery_80; 80 shows battery_100. Level 0 falls in
		/// the lowest band and its label shows a question mark.
		/// </summary>
		private void UpdateBatteryIcon(int level)
		{
			var image = Resources.battery_undefined;
			if (level <= 7)
			{
				image = Resources.battery_7;
				if (_settings.VoiceSynthesis)
				{
					_speechSynthesizer.SpeakAsync(string.Format(Resources.SpeechBatteryEmpty, level));
				}
			}
			else if (level > 7 && level <= 20)
			{
				image = Resources.battery_20;
				if (_settings.VoiceSynthesis)
				{
					_speechSynthesizer.SpeakAsync(string.Format(Resources.SpeechBatteryLow, level));
				}
			}
			else if (level > 20 && level <= 40)
			{
				image = Resources.battery_40;
			}
			else if (level > 40 && level <= 60)
			{
				image = Resources.battery_60;
			}
			else if (level > 60 && level < 80)
			{
				image = Resources.battery_80;
			}
			else if (level >= 80)
			{
				image = Resources.battery_100;
			}

			lblBattery.Image = image?.ToBitmap();
			lblBattery.Text = level == 0 ? @"?" : $@"{level}%";

            // At 10 percent or less the polling interval is shortened from BATTERY_TIMER to 200
            // seconds and stays there.
            if (level <= 10)
            {
	            tmInit.Interval = 200000;
            }
		}
		//========================================================================================
		#endregion
	}
}
