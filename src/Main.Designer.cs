using System.Windows.Forms;

namespace TiltManager
{
	partial class Main
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.gbSource = new System.Windows.Forms.GroupBox();
			this.lblOutboundPort = new System.Windows.Forms.Label();
			this.lblTiltAction = new System.Windows.Forms.Label();
			this.lblBaudRate = new System.Windows.Forms.Label();
			this.txtTiltAction = new System.Windows.Forms.TextBox();
			this.txtBaudRate = new System.Windows.Forms.TextBox();
			this.txtOutboundPort = new System.Windows.Forms.TextBox();
			this.gbPosition = new System.Windows.Forms.GroupBox();
			this.txtFixQuality = new System.Windows.Forms.TextBox();
			this.lblFixQuality = new System.Windows.Forms.Label();
			this.txtAltitude = new System.Windows.Forms.TextBox();
			this.lblAltitude = new System.Windows.Forms.Label();
			this.txtLongitude = new System.Windows.Forms.TextBox();
			this.lblLongitude = new System.Windows.Forms.Label();
			this.txtSatellites = new System.Windows.Forms.TextBox();
			this.txtPdop = new System.Windows.Forms.TextBox();
			this.txtSigmaAltitude = new System.Windows.Forms.TextBox();
			this.txtSigmaLongtitude = new System.Windows.Forms.TextBox();
			this.lblSatellites = new System.Windows.Forms.Label();
			this.lblSigmaAltitude = new System.Windows.Forms.Label();
			this.lblPdop = new System.Windows.Forms.Label();
			this.txtSigmaLatitude = new System.Windows.Forms.TextBox();
			this.lblSigmaLongitude = new System.Windows.Forms.Label();
			this.txtLatitude = new System.Windows.Forms.TextBox();
			this.lblSigmaLatitude = new System.Windows.Forms.Label();
			this.lblLatitude = new System.Windows.Forms.Label();
			this.gbCorrectedPosition = new System.Windows.Forms.GroupBox();
			this.txtCorrectedSigmaAltitude = new System.Windows.Forms.TextBox();
			this.lblCorrectedSigmaAltitude = new System.Windows.Forms.Label();
			this.txtCorrectedSigmaLongtitude = new System.Windows.Forms.TextBox();
			this.lblCorrectedSigmaLongitude = new System.Windows.Forms.Label();
			this.txtCorrectedSigmaLatitude = new System.Windows.Forms.TextBox();
			this.lblCorrectedSigmaLatitude = new System.Windows.Forms.Label();
			this.txtCorrectedAltitude = new System.Windows.Forms.TextBox();
			this.lblCorrectedAltitude = new System.Windows.Forms.Label();
			this.txtCorrectedLongitude = new System.Windows.Forms.TextBox();
			this.lblCorrectedLongitude = new System.Windows.Forms.Label();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.txtPoleHeight = new System.Windows.Forms.TextBox();
			this.txtGround = new System.Windows.Forms.TextBox();
			this.txtPoleAngle = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblPoleHeight = new System.Windows.Forms.Label();
			this.lblGround = new System.Windows.Forms.Label();
			this.txtCorrectedLatitude = new System.Windows.Forms.TextBox();
			this.lblPoleAngle = new System.Windows.Forms.Label();
			this.lblCorrectedLatitude = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnStart = new System.Windows.Forms.Button();
			this.btnPower = new System.Windows.Forms.Button();
			this.ssStatus = new System.Windows.Forms.StatusStrip();
			this.ssMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.msMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.activateFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lblBattery = new System.Windows.Forms.Label();
			this.fdBrowse = new System.Windows.Forms.FolderBrowserDialog();
			this.tmInit = new System.Windows.Forms.Timer(this.components);
			this.gbSource.SuspendLayout();
			this.gbPosition.SuspendLayout();
			this.gbCorrectedPosition.SuspendLayout();
			this.ssStatus.SuspendLayout();
			this.msMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbSource
			// 
			this.gbSource.Controls.Add(this.lblOutboundPort);
			this.gbSource.Controls.Add(this.lblTiltAction);
			this.gbSource.Controls.Add(this.lblBaudRate);
			this.gbSource.Controls.Add(this.txtTiltAction);
			this.gbSource.Controls.Add(this.txtBaudRate);
			this.gbSource.Controls.Add(this.txtOutboundPort);
			resources.ApplyResources(this.gbSource, "gbSource");
			this.gbSource.Name = "gbSource";
			this.gbSource.TabStop = false;
			// 
			// lblOutboundPort
			// 
			resources.ApplyResources(this.lblOutboundPort, "lblOutboundPort");
			this.lblOutboundPort.Name = "lblOutboundPort";
			// 
			// lblTiltAction
			// 
			resources.ApplyResources(this.lblTiltAction, "lblTiltAction");
			this.lblTiltAction.Name = "lblTiltAction";
			// 
			// lblBaudRate
			// 
			resources.ApplyResources(this.lblBaudRate, "lblBaudRate");
			this.lblBaudRate.Name = "lblBaudRate";
			// 
			// txtTiltAction
			// 
			resources.ApplyResources(this.txtTiltAction, "txtTiltAction");
			this.txtTiltAction.Name = "txtTiltAction";
			this.txtTiltAction.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtTiltAction, resources.GetString("txtTiltAction.ToolTip"));
			// 
			// txtBaudRate
			// 
			resources.ApplyResources(this.txtBaudRate, "txtBaudRate");
			this.txtBaudRate.Name = "txtBaudRate";
			this.txtBaudRate.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtBaudRate, resources.GetString("txtBaudRate.ToolTip"));
			// 
			// txtOutboundPort
			// 
			resources.ApplyResources(this.txtOutboundPort, "txtOutboundPort");
			this.txtOutboundPort.Name = "txtOutboundPort";
			this.txtOutboundPort.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtOutboundPort, resources.GetString("txtOutboundPort.ToolTip"));
			// 
			// gbPosition
			// 
			this.gbPosition.Controls.Add(this.txtFixQuality);
			this.gbPosition.Controls.Add(this.lblFixQuality);
			this.gbPosition.Controls.Add(this.txtAltitude);
			this.gbPosition.Controls.Add(this.lblAltitude);
			this.gbPosition.Controls.Add(this.txtLongitude);
			this.gbPosition.Controls.Add(this.lblLongitude);
			this.gbPosition.Controls.Add(this.txtSatellites);
			this.gbPosition.Controls.Add(this.txtPdop);
			this.gbPosition.Controls.Add(this.txtSigmaAltitude);
			this.gbPosition.Controls.Add(this.txtSigmaLongtitude);
			this.gbPosition.Controls.Add(this.lblSatellites);
			this.gbPosition.Controls.Add(this.lblSigmaAltitude);
			this.gbPosition.Controls.Add(this.lblPdop);
			this.gbPosition.Controls.Add(this.txtSigmaLatitude);
			this.gbPosition.Controls.Add(this.lblSigmaLongitude);
			this.gbPosition.Controls.Add(this.txtLatitude);
			this.gbPosition.Controls.Add(this.lblSigmaLatitude);
			this.gbPosition.Controls.Add(this.lblLatitude);
			resources.ApplyResources(this.gbPosition, "gbPosition");
			this.gbPosition.Name = "gbPosition";
			this.gbPosition.TabStop = false;
			// 
			// txtFixQuality
			// 
			resources.ApplyResources(this.txtFixQuality, "txtFixQuality");
			this.txtFixQuality.Name = "txtFixQuality";
			this.txtFixQuality.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtFixQuality, resources.GetString("txtFixQuality.ToolTip"));
			// 
			// lblFixQuality
			// 
			resources.ApplyResources(this.lblFixQuality, "lblFixQuality");
			this.lblFixQuality.Name = "lblFixQuality";
			// 
			// txtAltitude
			// 
			resources.ApplyResources(this.txtAltitude, "txtAltitude");
			this.txtAltitude.Name = "txtAltitude";
			this.txtAltitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtAltitude, resources.GetString("txtAltitude.ToolTip"));
			// 
			// lblAltitude
			// 
			resources.ApplyResources(this.lblAltitude, "lblAltitude");
			this.lblAltitude.Name = "lblAltitude";
			// 
			// txtLongitude
			// 
			resources.ApplyResources(this.txtLongitude, "txtLongitude");
			this.txtLongitude.Name = "txtLongitude";
			this.txtLongitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtLongitude, resources.GetString("txtLongitude.ToolTip"));
			// 
			// lblLongitude
			// 
			resources.ApplyResources(this.lblLongitude, "lblLongitude");
			this.lblLongitude.Name = "lblLongitude";
			// 
			// txtSatellites
			// 
			resources.ApplyResources(this.txtSatellites, "txtSatellites");
			this.txtSatellites.Name = "txtSatellites";
			this.txtSatellites.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtSatellites, resources.GetString("txtSatellites.ToolTip"));
			// 
			// txtPdop
			// 
			resources.ApplyResources(this.txtPdop, "txtPdop");
			this.txtPdop.Name = "txtPdop";
			this.txtPdop.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtPdop, resources.GetString("txtPdop.ToolTip"));
			// 
			// txtSigmaAltitude
			// 
			resources.ApplyResources(this.txtSigmaAltitude, "txtSigmaAltitude");
			this.txtSigmaAltitude.Name = "txtSigmaAltitude";
			this.txtSigmaAltitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtSigmaAltitude, resources.GetString("txtSigmaAltitude.ToolTip"));
			// 
			// txtSigmaLongtitude
			// 
			resources.ApplyResources(this.txtSigmaLongtitude, "txtSigmaLongtitude");
			this.txtSigmaLongtitude.Name = "txtSigmaLongtitude";
			this.txtSigmaLongtitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtSigmaLongtitude, resources.GetString("txtSigmaLongtitude.ToolTip"));
			// 
			// lblSatellites
			// 
			resources.ApplyResources(this.lblSatellites, "lblSatellites");
			this.lblSatellites.Name = "lblSatellites";
			// 
			// lblSigmaAltitude
			// 
			resources.ApplyResources(this.lblSigmaAltitude, "lblSigmaAltitude");
			this.lblSigmaAltitude.Name = "lblSigmaAltitude";
			// 
			// lblPdop
			// 
			resources.ApplyResources(this.lblPdop, "lblPdop");
			this.lblPdop.Name = "lblPdop";
			// 
			// txtSigmaLatitude
			// 
			resources.ApplyResources(this.txtSigmaLatitude, "txtSigmaLatitude");
			this.txtSigmaLatitude.Name = "txtSigmaLatitude";
			this.txtSigmaLatitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtSigmaLatitude, resources.GetString("txtSigmaLatitude.ToolTip"));
			// 
			// lblSigmaLongitude
			// 
			resources.ApplyResources(this.lblSigmaLongitude, "lblSigmaLongitude");
			this.lblSigmaLongitude.Name = "lblSigmaLongitude";
			// 
			// txtLatitude
			// 
			resources.ApplyResources(this.txtLatitude, "txtLatitude");
			this.txtLatitude.Name = "txtLatitude";
			this.txtLatitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtLatitude, resources.GetString("txtLatitude.ToolTip"));
			// 
			// lblSigmaLatitude
			// 
			resources.ApplyResources(this.lblSigmaLatitude, "lblSigmaLatitude");
			this.lblSigmaLatitude.Name = "lblSigmaLatitude";
			// 
			// lblLatitude
			// 
			resources.ApplyResources(this.lblLatitude, "lblLatitude");
			this.lblLatitude.Name = "lblLatitude";
			// 
			// gbCorrectedPosition
			// 
			this.gbCorrectedPosition.Controls.Add(this.txtCorrectedSigmaAltitude);
			this.gbCorrectedPosition.Controls.Add(this.lblCorrectedSigmaAltitude);
			this.gbCorrectedPosition.Controls.Add(this.txtCorrectedSigmaLongtitude);
			this.gbCorrectedPosition.Controls.Add(this.lblCorrectedSigmaLongitude);
			this.gbCorrectedPosition.Controls.Add(this.txtCorrectedSigmaLatitude);
			this.gbCorrectedPosition.Controls.Add(this.lblCorrectedSigmaLatitude);
			this.gbCorrectedPosition.Controls.Add(this.txtCorrectedAltitude);
			this.gbCorrectedPosition.Controls.Add(this.lblCorrectedAltitude);
			this.gbCorrectedPosition.Controls.Add(this.txtCorrectedLongitude);
			this.gbCorrectedPosition.Controls.Add(this.lblCorrectedLongitude);
			this.gbCorrectedPosition.Controls.Add(this.txtStatus);
			this.gbCorrectedPosition.Controls.Add(this.txtPoleHeight);
			this.gbCorrectedPosition.Controls.Add(this.txtGround);
			this.gbCorrectedPosition.Controls.Add(this.txtPoleAngle);
			this.gbCorrectedPosition.Controls.Add(this.lblStatus);
			this.gbCorrectedPosition.Controls.Add(this.lblPoleHeight);
			this.gbCorrectedPosition.Controls.Add(this.lblGround);
			this.gbCorrectedPosition.Controls.Add(this.txtCorrectedLatitude);
			this.gbCorrectedPosition.Controls.Add(this.lblPoleAngle);
			this.gbCorrectedPosition.Controls.Add(this.lblCorrectedLatitude);
			resources.ApplyResources(this.gbCorrectedPosition, "gbCorrectedPosition");
			this.gbCorrectedPosition.Name = "gbCorrectedPosition";
			this.gbCorrectedPosition.TabStop = false;
			// 
			// txtCorrectedSigmaAltitude
			// 
			resources.ApplyResources(this.txtCorrectedSigmaAltitude, "txtCorrectedSigmaAltitude");
			this.txtCorrectedSigmaAltitude.Name = "txtCorrectedSigmaAltitude";
			this.txtCorrectedSigmaAltitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCorrectedSigmaAltitude, resources.GetString("txtCorrectedSigmaAltitude.ToolTip"));
			// 
			// lblCorrectedSigmaAltitude
			// 
			resources.ApplyResources(this.lblCorrectedSigmaAltitude, "lblCorrectedSigmaAltitude");
			this.lblCorrectedSigmaAltitude.Name = "lblCorrectedSigmaAltitude";
			// 
			// txtCorrectedSigmaLongtitude
			// 
			resources.ApplyResources(this.txtCorrectedSigmaLongtitude, "txtCorrectedSigmaLongtitude");
			this.txtCorrectedSigmaLongtitude.Name = "txtCorrectedSigmaLongtitude";
			this.txtCorrectedSigmaLongtitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCorrectedSigmaLongtitude, resources.GetString("txtCorrectedSigmaLongtitude.ToolTip"));
			// 
			// lblCorrectedSigmaLongitude
			// 
			resources.ApplyResources(this.lblCorrectedSigmaLongitude, "lblCorrectedSigmaLongitude");
			this.lblCorrectedSigmaLongitude.Name = "lblCorrectedSigmaLongitude";
			// 
			// txtCorrectedSigmaLatitude
			// 
			resources.ApplyResources(this.txtCorrectedSigmaLatitude, "txtCorrectedSigmaLatitude");
			this.txtCorrectedSigmaLatitude.Name = "txtCorrectedSigmaLatitude";
			this.txtCorrectedSigmaLatitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCorrectedSigmaLatitude, resources.GetString("txtCorrectedSigmaLatitude.ToolTip"));
			// 
			// lblCorrectedSigmaLatitude
			// 
			resources.ApplyResources(this.lblCorrectedSigmaLatitude, "lblCorrectedSigmaLatitude");
			this.lblCorrectedSigmaLatitude.Name = "lblCorrectedSigmaLatitude";
			// 
			// txtCorrectedAltitude
			// 
			resources.ApplyResources(this.txtCorrectedAltitude, "txtCorrectedAltitude");
			this.txtCorrectedAltitude.Name = "txtCorrectedAltitude";
			this.txtCorrectedAltitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCorrectedAltitude, resources.GetString("txtCorrectedAltitude.ToolTip"));
			// 
			// lblCorrectedAltitude
			// 
			resources.ApplyResources(this.lblCorrectedAltitude, "lblCorrectedAltitude");
			this.lblCorrectedAltitude.Name = "lblCorrectedAltitude";
			// 
			// txtCorrectedLongitude
			// 
			resources.ApplyResources(this.txtCorrectedLongitude, "txtCorrectedLongitude");
			this.txtCorrectedLongitude.Name = "txtCorrectedLongitude";
			this.txtCorrectedLongitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCorrectedLongitude, resources.GetString("txtCorrectedLongitude.ToolTip"));
			// 
			// lblCorrectedLongitude
			// 
			resources.ApplyResources(this.lblCorrectedLongitude, "lblCorrectedLongitude");
			this.lblCorrectedLongitude.Name = "lblCorrectedLongitude";
			// 
			// txtStatus
			// 
			resources.ApplyResources(this.txtStatus, "txtStatus");
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtStatus, resources.GetString("txtStatus.ToolTip"));
			// 
			// txtPoleHeight
			// 
			resources.ApplyResources(this.txtPoleHeight, "txtPoleHeight");
			this.txtPoleHeight.Name = "txtPoleHeight";
			this.txtPoleHeight.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtPoleHeight, resources.GetString("txtPoleHeight.ToolTip"));
			// 
			// txtGround
			// 
			resources.ApplyResources(this.txtGround, "txtGround");
			this.txtGround.Name = "txtGround";
			this.txtGround.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtGround, resources.GetString("txtGround.ToolTip"));
			// 
			// txtPoleAngle
			// 
			resources.ApplyResources(this.txtPoleAngle, "txtPoleAngle");
			this.txtPoleAngle.Name = "txtPoleAngle";
			this.txtPoleAngle.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtPoleAngle, resources.GetString("txtPoleAngle.ToolTip"));
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// lblPoleHeight
			// 
			resources.ApplyResources(this.lblPoleHeight, "lblPoleHeight");
			this.lblPoleHeight.Name = "lblPoleHeight";
			// 
			// lblGround
			// 
			resources.ApplyResources(this.lblGround, "lblGround");
			this.lblGround.Name = "lblGround";
			// 
			// txtCorrectedLatitude
			// 
			resources.ApplyResources(this.txtCorrectedLatitude, "txtCorrectedLatitude");
			this.txtCorrectedLatitude.Name = "txtCorrectedLatitude";
			this.txtCorrectedLatitude.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCorrectedLatitude, resources.GetString("txtCorrectedLatitude.ToolTip"));
			// 
			// lblPoleAngle
			// 
			resources.ApplyResources(this.lblPoleAngle, "lblPoleAngle");
			this.lblPoleAngle.Name = "lblPoleAngle";
			// 
			// lblCorrectedLatitude
			// 
			resources.ApplyResources(this.lblCorrectedLatitude, "lblCorrectedLatitude");
			this.lblCorrectedLatitude.Name = "lblCorrectedLatitude";
			// 
			// btnStart
			// 
			this.btnStart.Image = global::TiltManager.Properties.Resources.play_icon;
			resources.ApplyResources(this.btnStart, "btnStart");
			this.btnStart.Name = "btnStart";
			this.toolTip.SetToolTip(this.btnStart, resources.GetString("btnStart.ToolTip"));
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnPower
			// 
			this.btnPower.Image = global::TiltManager.Properties.Resources.power_grey;
			resources.ApplyResources(this.btnPower, "btnPower");
			this.btnPower.Name = "btnPower";
			this.toolTip.SetToolTip(this.btnPower, resources.GetString("btnPower.ToolTip"));
			this.btnPower.UseVisualStyleBackColor = true;
			this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
			// 
			// ssStatus
			// 
			this.ssStatus.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ssMessage});
			resources.ApplyResources(this.ssStatus, "ssStatus");
			this.ssStatus.Name = "ssStatus";
			this.ssStatus.SizingGrip = false;
			// 
			// ssMessage
			// 
			this.ssMessage.Name = "ssMessage";
			resources.ApplyResources(this.ssMessage, "ssMessage");
			// 
			// msMain
			// 
			this.msMain.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
			resources.ApplyResources(this.msMain, "msMain");
			this.msMain.Name = "msMain";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = global::TiltManager.Properties.Resources.close_window;
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.registerToolStripMenuItem,
            this.activateFeatureToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Image = global::TiltManager.Properties.Resources.settings_options;
			resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// registerToolStripMenuItem
			// 
			this.registerToolStripMenuItem.Image = global::TiltManager.Properties.Resources.legal_registered;
			resources.ApplyResources(this.registerToolStripMenuItem, "registerToolStripMenuItem");
			this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
			this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
			// 
			// activateFeatureToolStripMenuItem
			// 
			this.activateFeatureToolStripMenuItem.Image = global::TiltManager.Properties.Resources.security_unlock;
			resources.ApplyResources(this.activateFeatureToolStripMenuItem, "activateFeatureToolStripMenuItem");
			this.activateFeatureToolStripMenuItem.Name = "activateFeatureToolStripMenuItem";
			this.activateFeatureToolStripMenuItem.Click += new System.EventHandler(this.activateFeatureToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = global::TiltManager.Properties.Resources.Main;
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// lblBattery
			// 
			resources.ApplyResources(this.lblBattery, "lblBattery");
			this.lblBattery.Name = "lblBattery";
			// 
			// tmInit
			// 
			this.tmInit.Interval = 1000;
			this.tmInit.Tick += new System.EventHandler(this.tmInit_Tick);
			// 
			// Main
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblBattery);
			this.Controls.Add(this.ssStatus);
			this.Controls.Add(this.msMain);
			this.Controls.Add(this.btnPower);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.gbCorrectedPosition);
			this.Controls.Add(this.gbPosition);
			this.Controls.Add(this.gbSource);
			this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.msMain;
			this.MaximizeBox = false;
			this.Name = "Main";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
			this.Load += new System.EventHandler(this.Main_Load);
			this.Shown += new System.EventHandler(this.Main_Shown);
			this.gbSource.ResumeLayout(false);
			this.gbSource.PerformLayout();
			this.gbPosition.ResumeLayout(false);
			this.gbPosition.PerformLayout();
			this.gbCorrectedPosition.ResumeLayout(false);
			this.gbCorrectedPosition.PerformLayout();
			this.ssStatus.ResumeLayout(false);
			this.ssStatus.PerformLayout();
			this.msMain.ResumeLayout(false);
			this.msMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox gbSource;
		private System.Windows.Forms.Label lblTiltAction;
		private System.Windows.Forms.Label lblBaudRate;
		private System.Windows.Forms.TextBox txtOutboundPort;
		private System.Windows.Forms.GroupBox gbPosition;
		private System.Windows.Forms.Label lblLatitude;
		private System.Windows.Forms.TextBox txtLatitude;
		private System.Windows.Forms.TextBox txtLongitude;
		private System.Windows.Forms.Label lblLongitude;
		private System.Windows.Forms.TextBox txtAltitude;
		private System.Windows.Forms.Label lblAltitude;
		private System.Windows.Forms.GroupBox gbCorrectedPosition;
		private System.Windows.Forms.TextBox txtCorrectedAltitude;
		private System.Windows.Forms.Label lblCorrectedAltitude;
		private System.Windows.Forms.TextBox txtCorrectedLongitude;
		private System.Windows.Forms.Label lblCorrectedLongitude;
		private System.Windows.Forms.TextBox txtCorrectedLatitude;
		private System.Windows.Forms.Label lblCorrectedLatitude;
		private System.Windows.Forms.TextBox txtPoleAngle;
		private System.Windows.Forms.Label lblPoleAngle;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.TextBox txtSigmaLatitude;
		private System.Windows.Forms.Label lblSigmaLatitude;
		private System.Windows.Forms.TextBox txtSigmaAltitude;
		private System.Windows.Forms.TextBox txtSigmaLongtitude;
		private System.Windows.Forms.Label lblSigmaAltitude;
		private System.Windows.Forms.Label lblSigmaLongitude;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TextBox txtFixQuality;
		private System.Windows.Forms.Label lblFixQuality;
		private System.Windows.Forms.TextBox txtPoleHeight;
		private System.Windows.Forms.Label lblPoleHeight;
		private System.Windows.Forms.TextBox txtSatellites;
		private System.Windows.Forms.TextBox txtPdop;
		private System.Windows.Forms.Label lblSatellites;
		private System.Windows.Forms.Label lblPdop;
		private System.Windows.Forms.TextBox txtCorrectedSigmaAltitude;
		private System.Windows.Forms.Label lblCorrectedSigmaAltitude;
		private System.Windows.Forms.TextBox txtCorrectedSigmaLatitude;
		private System.Windows.Forms.Label lblCorrectedSigmaLatitude;
		private System.Windows.Forms.StatusStrip ssStatus;
		private System.Windows.Forms.Label lblOutboundPort;
		private System.Windows.Forms.ToolStripStatusLabel ssMessage;
		private System.Windows.Forms.FolderBrowserDialog fdBrowse;
		private System.Windows.Forms.TextBox txtCorrectedSigmaLongtitude;
		private System.Windows.Forms.Label lblCorrectedSigmaLongitude;
		private System.Windows.Forms.MenuStrip msMain;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.TextBox txtBaudRate;
		private System.Windows.Forms.TextBox txtTiltAction;
		private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
		private System.Windows.Forms.Timer tmInit;
		private System.Windows.Forms.TextBox txtGround;
		private System.Windows.Forms.Label lblGround;
		private System.Windows.Forms.ToolStripMenuItem activateFeatureToolStripMenuItem;
		private System.Windows.Forms.Label lblBattery;
		private System.Windows.Forms.Button btnPower;
	}
}
