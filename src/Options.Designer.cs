namespace TiltManager
{
    partial class Options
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.fdBrowse = new System.Windows.Forms.FolderBrowserDialog();
            this.tpNTRIP = new System.Windows.Forms.TabPage();
            this.gbGSM = new System.Windows.Forms.GroupBox();
            this.txtNameAPN = new System.Windows.Forms.TextBox();
            this.lblAPN = new System.Windows.Forms.Label();
            this.btnSaveNTRIP = new System.Windows.Forms.Button();
            this.btnReadNTRIP = new System.Windows.Forms.Button();
            this.gbCaster = new System.Windows.Forms.GroupBox();
            this.btnMountpointList = new System.Windows.Forms.Button();
            this.cbCasterFrequencyGGA = new System.Windows.Forms.ComboBox();
            this.nudCasterPort = new System.Windows.Forms.NumericUpDown();
            this.txtCasterPassword = new System.Windows.Forms.TextBox();
            this.txtCasterUserName = new System.Windows.Forms.TextBox();
            this.lblFrequencyGGA = new System.Windows.Forms.Label();
            this.lblCasterPassword = new System.Windows.Forms.Label();
            this.txtCasterMountpoint = new System.Windows.Forms.TextBox();
            this.lblCasterUserName = new System.Windows.Forms.Label();
            this.txtCasterIPDomain = new System.Windows.Forms.TextBox();
            this.lblCasterMountpoint = new System.Windows.Forms.Label();
            this.lblCasterPort = new System.Windows.Forms.Label();
            this.lblCasterIPDomain = new System.Windows.Forms.Label();
            this.tpIMU = new System.Windows.Forms.TabPage();
            this.btnSaveIMU = new System.Windows.Forms.Button();
            this.btnReadIMU = new System.Windows.Forms.Button();
            this.gbTilt = new System.Windows.Forms.GroupBox();
            this.nudPoleHeight = new System.Windows.Forms.NumericUpDown();
            this.cbFrequencySensor = new System.Windows.Forms.ComboBox();
            this.lblFrenquencySensor = new System.Windows.Forms.Label();
            this.lblPoleHeight = new System.Windows.Forms.Label();
            this.tpNMEA = new System.Windows.Forms.TabPage();
            this.btnSaveNMEA = new System.Windows.Forms.Button();
            this.btnReadNMEA = new System.Windows.Forms.Button();
            this.gbNMEA = new System.Windows.Forms.GroupBox();
            this.cbGSA = new System.Windows.Forms.ComboBox();
            this.lblGEVCV = new System.Windows.Forms.Label();
            this.cbGGA = new System.Windows.Forms.ComboBox();
            this.lblGESNR = new System.Windows.Forms.Label();
            this.lblGSV = new System.Windows.Forms.Label();
            this.lblGEREF = new System.Windows.Forms.Label();
            this.cbGST = new System.Windows.Forms.ComboBox();
            this.lblGEDOP = new System.Windows.Forms.Label();
            this.cbRMC = new System.Windows.Forms.ComboBox();
            this.lblGLL = new System.Windows.Forms.Label();
            this.lblZDA = new System.Windows.Forms.Label();
            this.lblVTG = new System.Windows.Forms.Label();
            this.cbZDA = new System.Windows.Forms.ComboBox();
            this.cbGEVCV = new System.Windows.Forms.ComboBox();
            this.cbGSV = new System.Windows.Forms.ComboBox();
            this.cbGESNR = new System.Windows.Forms.ComboBox();
            this.lblRMC = new System.Windows.Forms.Label();
            this.cbGEREF = new System.Windows.Forms.ComboBox();
            this.lblGGA = new System.Windows.Forms.Label();
            this.cbGEDOP = new System.Windows.Forms.ComboBox();
            this.lblGSA = new System.Windows.Forms.Label();
            this.cbGLL = new System.Windows.Forms.ComboBox();
            this.lblGST = new System.Windows.Forms.Label();
            this.cbVTG = new System.Windows.Forms.ComboBox();
            this.tpApplication = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkDisplayBatteryLevel = new System.Windows.Forms.CheckBox();
            this.chkVoiceSynthesis = new System.Windows.Forms.CheckBox();
            this.lblTiltAction = new System.Windows.Forms.Label();
            this.cbTiltAction = new System.Windows.Forms.ComboBox();
            this.gbOutput = new System.Windows.Forms.GroupBox();
            this.cbOutputComPort = new System.Windows.Forms.ComboBox();
            this.cbOutputBaudRate = new System.Windows.Forms.ComboBox();
            this.lblOutputComPort = new System.Windows.Forms.Label();
            this.lblOutputBaudRate = new System.Windows.Forms.Label();
            this.gbComPort = new System.Windows.Forms.GroupBox();
            this.cbOutboundPort = new System.Windows.Forms.ComboBox();
            this.cbOutboundBaudRate = new System.Windows.Forms.ComboBox();
            this.lblOutboundPort = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.btnSettingsSave = new System.Windows.Forms.Button();
            this.tabs = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tmInit = new System.Windows.Forms.Timer(this.components);
            this.tpNTRIP.SuspendLayout();
            this.gbGSM.SuspendLayout();
            this.gbCaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCasterPort)).BeginInit();
            this.tpIMU.SuspendLayout();
            this.gbTilt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPoleHeight)).BeginInit();
            this.tpNMEA.SuspendLayout();
            this.gbNMEA.SuspendLayout();
            this.tpApplication.SuspendLayout();
            this.gbOutput.SuspendLayout();
            this.gbComPort.SuspendLayout();
            this.tabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpNTRIP
            // 
            this.tpNTRIP.Controls.Add(this.gbGSM);
            this.tpNTRIP.Controls.Add(this.btnSaveNTRIP);
            this.tpNTRIP.Controls.Add(this.btnReadNTRIP);
            this.tpNTRIP.Controls.Add(this.gbCaster);
            resources.ApplyResources(this.tpNTRIP, "tpNTRIP");
            this.tpNTRIP.Name = "tpNTRIP";
            this.tpNTRIP.UseVisualStyleBackColor = true;
            // 
            // gbGSM
            // 
            this.gbGSM.Controls.Add(this.txtNameAPN);
            this.gbGSM.Controls.Add(this.lblAPN);
            resources.ApplyResources(this.gbGSM, "gbGSM");
            this.gbGSM.Name = "gbGSM";
            this.gbGSM.TabStop = false;
            // 
            // txtNameAPN
            // 
            resources.ApplyResources(this.txtNameAPN, "txtNameAPN");
            this.txtNameAPN.Name = "txtNameAPN";
            this.toolTip.SetToolTip(this.txtNameAPN, resources.GetString("txtNameAPN.ToolTip"));
            // 
            // lblAPN
            // 
            resources.ApplyResources(this.lblAPN, "lblAPN");
            this.lblAPN.Name = "lblAPN";
            // 
            // btnSaveNTRIP
            // 
            this.btnSaveNTRIP.Image = global::TiltManager.Properties.Resources.gnss_settings_save;
            resources.ApplyResources(this.btnSaveNTRIP, "btnSaveNTRIP");
            this.btnSaveNTRIP.Name = "btnSaveNTRIP";
            this.toolTip.SetToolTip(this.btnSaveNTRIP, resources.GetString("btnSaveNTRIP.ToolTip"));
            this.btnSaveNTRIP.UseVisualStyleBackColor = true;
            this.btnSaveNTRIP.Click += new System.EventHandler(this.btnSaveNTRIP_Click);
            // 
            // btnReadNTRIP
            // 
            this.btnReadNTRIP.Image = global::TiltManager.Properties.Resources.gnss_settings_read;
            resources.ApplyResources(this.btnReadNTRIP, "btnReadNTRIP");
            this.btnReadNTRIP.Name = "btnReadNTRIP";
            this.toolTip.SetToolTip(this.btnReadNTRIP, resources.GetString("btnReadNTRIP.ToolTip"));
            this.btnReadNTRIP.UseVisualStyleBackColor = true;
            this.btnReadNTRIP.Click += new System.EventHandler(this.btnReadNTRIP_Click);
            // 
            // gbCaster
            // 
            this.gbCaster.Controls.Add(this.btnMountpointList);
            this.gbCaster.Controls.Add(this.cbCasterFrequencyGGA);
            this.gbCaster.Controls.Add(this.nudCasterPort);
            this.gbCaster.Controls.Add(this.txtCasterPassword);
            this.gbCaster.Controls.Add(this.txtCasterUserName);
            this.gbCaster.Controls.Add(this.lblFrequencyGGA);
            this.gbCaster.Controls.Add(this.lblCasterPassword);
            this.gbCaster.Controls.Add(this.txtCasterMountpoint);
            this.gbCaster.Controls.Add(this.lblCasterUserName);
            this.gbCaster.Controls.Add(this.txtCasterIPDomain);
            this.gbCaster.Controls.Add(this.lblCasterMountpoint);
            this.gbCaster.Controls.Add(this.lblCasterPort);
            this.gbCaster.Controls.Add(this.lblCasterIPDomain);
            resources.ApplyResources(this.gbCaster, "gbCaster");
            this.gbCaster.Name = "gbCaster";
            this.gbCaster.TabStop = false;
            // 
            // btnMountpointList
            // 
            resources.ApplyResources(this.btnMountpointList, "btnMountpointList");
            this.btnMountpointList.Name = "btnMountpointList";
            this.toolTip.SetToolTip(this.btnMountpointList, resources.GetString("btnMountpointList.ToolTip"));
            this.btnMountpointList.UseVisualStyleBackColor = true;
            this.btnMountpointList.Click += new System.EventHandler(this.btnMountpointList_Click);
            // 
            // cbCasterFrequencyGGA
            // 
            this.cbCasterFrequencyGGA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCasterFrequencyGGA.Items.AddRange(new object[] {
            resources.GetString("cbCasterFrequencyGGA.Items"),
            resources.GetString("cbCasterFrequencyGGA.Items1"),
            resources.GetString("cbCasterFrequencyGGA.Items2"),
            resources.GetString("cbCasterFrequencyGGA.Items3"),
            resources.GetString("cbCasterFrequencyGGA.Items4"),
            resources.GetString("cbCasterFrequencyGGA.Items5"),
            resources.GetString("cbCasterFrequencyGGA.Items6")});
            resources.ApplyResources(this.cbCasterFrequencyGGA, "cbCasterFrequencyGGA");
            this.cbCasterFrequencyGGA.Name = "cbCasterFrequencyGGA";
            this.toolTip.SetToolTip(this.cbCasterFrequencyGGA, resources.GetString("cbCasterFrequencyGGA.ToolTip"));
            // 
            // nudCasterPort
            // 
            resources.ApplyResources(this.nudCasterPort, "nudCasterPort");
            this.nudCasterPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCasterPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCasterPort.Name = "nudCasterPort";
            this.toolTip.SetToolTip(this.nudCasterPort, resources.GetString("nudCasterPort.ToolTip"));
            this.nudCasterPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtCasterPassword
            // 
            resources.ApplyResources(this.txtCasterPassword, "txtCasterPassword");
            this.txtCasterPassword.Name = "txtCasterPassword";
            this.toolTip.SetToolTip(this.txtCasterPassword, resources.GetString("txtCasterPassword.ToolTip"));
            // 
            // txtCasterUserName
            // 
            resources.ApplyResources(this.txtCasterUserName, "txtCasterUserName");
            this.txtCasterUserName.Name = "txtCasterUserName";
            this.toolTip.SetToolTip(this.txtCasterUserName, resources.GetString("txtCasterUserName.ToolTip"));
            // 
            // lblFrequencyGGA
            // 
            resources.ApplyResources(this.lblFrequencyGGA, "lblFrequencyGGA");
            this.lblFrequencyGGA.Name = "lblFrequencyGGA";
            // 
            // lblCasterPassword
            // 
            resources.ApplyResources(this.lblCasterPassword, "lblCasterPassword");
            this.lblCasterPassword.Name = "lblCasterPassword";
            // 
            // txtCasterMountpoint
            // 
            resources.ApplyResources(this.txtCasterMountpoint, "txtCasterMountpoint");
            this.txtCasterMountpoint.Name = "txtCasterMountpoint";
            this.toolTip.SetToolTip(this.txtCasterMountpoint, resources.GetString("txtCasterMountpoint.ToolTip"));
            // 
            // lblCasterUserName
            // 
            resources.ApplyResources(this.lblCasterUserName, "lblCasterUserName");
            this.lblCasterUserName.Name = "lblCasterUserName";
            // 
            // txtCasterIPDomain
            // 
            resources.ApplyResources(this.txtCasterIPDomain, "txtCasterIPDomain");
            this.txtCasterIPDomain.Name = "txtCasterIPDomain";
            this.toolTip.SetToolTip(this.txtCasterIPDomain, resources.GetString("txtCasterIPDomain.ToolTip"));
            // 
            // lblCasterMountpoint
            // 
            resources.ApplyResources(this.lblCasterMountpoint, "lblCasterMountpoint");
            this.lblCasterMountpoint.Name = "lblCasterMountpoint";
            // 
            // lblCasterPort
            // 
            resources.ApplyResources(this.lblCasterPort, "lblCasterPort");
            this.lblCasterPort.Name = "lblCasterPort";
            // 
            // lblCasterIPDomain
            // 
            resources.ApplyResources(this.lblCasterIPDomain, "lblCasterIPDomain");
            this.lblCasterIPDomain.Name = "lblCasterIPDomain";
            // 
            // tpIMU
            // 
            this.tpIMU.Controls.Add(this.btnSaveIMU);
            this.tpIMU.Controls.Add(this.btnReadIMU);
            this.tpIMU.Controls.Add(this.gbTilt);
            resources.ApplyResources(this.tpIMU, "tpIMU");
            this.tpIMU.Name = "tpIMU";
            this.tpIMU.UseVisualStyleBackColor = true;
            // 
            // btnSaveIMU
            // 
            this.btnSaveIMU.Image = global::TiltManager.Properties.Resources.gnss_settings_save;
            resources.ApplyResources(this.btnSaveIMU, "btnSaveIMU");
            this.btnSaveIMU.Name = "btnSaveIMU";
            this.toolTip.SetToolTip(this.btnSaveIMU, resources.GetString("btnSaveIMU.ToolTip"));
            this.btnSaveIMU.UseVisualStyleBackColor = true;
            this.btnSaveIMU.Click += new System.EventHandler(this.btnSaveIMU_Click);
            // 
            // btnReadIMU
            // 
            this.btnReadIMU.Image = global::TiltManager.Properties.Resources.gnss_settings_read;
            resources.ApplyResources(this.btnReadIMU, "btnReadIMU");
            this.btnReadIMU.Name = "btnReadIMU";
            this.toolTip.SetToolTip(this.btnReadIMU, resources.GetString("btnReadIMU.ToolTip"));
            this.btnReadIMU.UseVisualStyleBackColor = true;
            this.btnReadIMU.Click += new System.EventHandler(this.btnReadIMU_Click);
            // 
            // gbTilt
            // 
            this.gbTilt.Controls.Add(this.nudPoleHeight);
            this.gbTilt.Controls.Add(this.cbFrequencySensor);
            this.gbTilt.Controls.Add(this.lblFrenquencySensor);
            this.gbTilt.Controls.Add(this.lblPoleHeight);
            resources.ApplyResources(this.gbTilt, "gbTilt");
            this.gbTilt.Name = "gbTilt";
            this.gbTilt.TabStop = false;
            // 
            // nudPoleHeight
            // 
            this.nudPoleHeight.DecimalPlaces = 3;
            this.nudPoleHeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudPoleHeight, "nudPoleHeight");
            this.nudPoleHeight.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.nudPoleHeight.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.nudPoleHeight.Name = "nudPoleHeight";
            this.toolTip.SetToolTip(this.nudPoleHeight, resources.GetString("nudPoleHeight.ToolTip"));
            this.nudPoleHeight.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // cbFrequencySensor
            // 
            this.cbFrequencySensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrequencySensor.Items.AddRange(new object[] {
            resources.GetString("cbFrequencySensor.Items"),
            resources.GetString("cbFrequencySensor.Items1"),
            resources.GetString("cbFrequencySensor.Items2")});
            resources.ApplyResources(this.cbFrequencySensor, "cbFrequencySensor");
            this.cbFrequencySensor.Name = "cbFrequencySensor";
            this.toolTip.SetToolTip(this.cbFrequencySensor, resources.GetString("cbFrequencySensor.ToolTip"));
            // 
            // lblFrenquencySensor
            // 
            resources.ApplyResources(this.lblFrenquencySensor, "lblFrenquencySensor");
            this.lblFrenquencySensor.Name = "lblFrenquencySensor";
            // 
            // lblPoleHeight
            // 
            resources.ApplyResources(this.lblPoleHeight, "lblPoleHeight");
            this.lblPoleHeight.Name = "lblPoleHeight";
            // 
            // tpNMEA
            // 
            this.tpNMEA.Controls.Add(this.btnSaveNMEA);
            this.tpNMEA.Controls.Add(this.btnReadNMEA);
            this.tpNMEA.Controls.Add(this.gbNMEA);
            resources.ApplyResources(this.tpNMEA, "tpNMEA");
            this.tpNMEA.Name = "tpNMEA";
            this.tpNMEA.UseVisualStyleBackColor = true;
            // 
            // btnSaveNMEA
            // 
            this.btnSaveNMEA.Image = global::TiltManager.Properties.Resources.gnss_settings_save;
            resources.ApplyResources(this.btnSaveNMEA, "btnSaveNMEA");
            this.btnSaveNMEA.Name = "btnSaveNMEA";
            this.toolTip.SetToolTip(this.btnSaveNMEA, resources.GetString("btnSaveNMEA.ToolTip"));
            this.btnSaveNMEA.UseVisualStyleBackColor = true;
            this.btnSaveNMEA.Click += new System.EventHandler(this.btnSaveNMEA_Click);
            // 
            // btnReadNMEA
            // 
            this.btnReadNMEA.Image = global::TiltManager.Properties.Resources.gnss_settings_read;
            resources.ApplyResources(this.btnReadNMEA, "btnReadNMEA");
            this.btnReadNMEA.Name = "btnReadNMEA";
            this.toolTip.SetToolTip(this.btnReadNMEA, resources.GetString("btnReadNMEA.ToolTip"));
            this.btnReadNMEA.UseVisualStyleBackColor = true;
            this.btnReadNMEA.Click += new System.EventHandler(this.btnReadNMEA_Click);
            // 
            // gbNMEA
            // 
            this.gbNMEA.Controls.Add(this.cbGSA);
            this.gbNMEA.Controls.Add(this.lblGEVCV);
            this.gbNMEA.Controls.Add(this.cbGGA);
            this.gbNMEA.Controls.Add(this.lblGESNR);
            this.gbNMEA.Controls.Add(this.lblGSV);
            this.gbNMEA.Controls.Add(this.lblGEREF);
            this.gbNMEA.Controls.Add(this.cbGST);
            this.gbNMEA.Controls.Add(this.lblGEDOP);
            this.gbNMEA.Controls.Add(this.cbRMC);
            this.gbNMEA.Controls.Add(this.lblGLL);
            this.gbNMEA.Controls.Add(this.lblZDA);
            this.gbNMEA.Controls.Add(this.lblVTG);
            this.gbNMEA.Controls.Add(this.cbZDA);
            this.gbNMEA.Controls.Add(this.cbGEVCV);
            this.gbNMEA.Controls.Add(this.cbGSV);
            this.gbNMEA.Controls.Add(this.cbGESNR);
            this.gbNMEA.Controls.Add(this.lblRMC);
            this.gbNMEA.Controls.Add(this.cbGEREF);
            this.gbNMEA.Controls.Add(this.lblGGA);
            this.gbNMEA.Controls.Add(this.cbGEDOP);
            this.gbNMEA.Controls.Add(this.lblGSA);
            this.gbNMEA.Controls.Add(this.cbGLL);
            this.gbNMEA.Controls.Add(this.lblGST);
            this.gbNMEA.Controls.Add(this.cbVTG);
            resources.ApplyResources(this.gbNMEA, "gbNMEA");
            this.gbNMEA.Name = "gbNMEA";
            this.gbNMEA.TabStop = false;
            // 
            // cbGSA
            // 
            this.cbGSA.FormattingEnabled = true;
            this.cbGSA.Items.AddRange(new object[] {
            resources.GetString("cbGSA.Items"),
            resources.GetString("cbGSA.Items1"),
            resources.GetString("cbGSA.Items2"),
            resources.GetString("cbGSA.Items3"),
            resources.GetString("cbGSA.Items4"),
            resources.GetString("cbGSA.Items5"),
            resources.GetString("cbGSA.Items6"),
            resources.GetString("cbGSA.Items7"),
            resources.GetString("cbGSA.Items8"),
            resources.GetString("cbGSA.Items9"),
            resources.GetString("cbGSA.Items10"),
            resources.GetString("cbGSA.Items11")});
            resources.ApplyResources(this.cbGSA, "cbGSA");
            this.cbGSA.Name = "cbGSA";
            this.toolTip.SetToolTip(this.cbGSA, resources.GetString("cbGSA.ToolTip"));
            // 
            // lblGEVCV
            // 
            resources.ApplyResources(this.lblGEVCV, "lblGEVCV");
            this.lblGEVCV.Name = "lblGEVCV";
            // 
            // cbGGA
            // 
            this.cbGGA.FormattingEnabled = true;
            this.cbGGA.Items.AddRange(new object[] {
            resources.GetString("cbGGA.Items"),
            resources.GetString("cbGGA.Items1"),
            resources.GetString("cbGGA.Items2"),
            resources.GetString("cbGGA.Items3"),
            resources.GetString("cbGGA.Items4"),
            resources.GetString("cbGGA.Items5"),
            resources.GetString("cbGGA.Items6"),
            resources.GetString("cbGGA.Items7"),
            resources.GetString("cbGGA.Items8"),
            resources.GetString("cbGGA.Items9"),
            resources.GetString("cbGGA.Items10"),
            resources.GetString("cbGGA.Items11")});
            resources.ApplyResources(this.cbGGA, "cbGGA");
            this.cbGGA.Name = "cbGGA";
            this.toolTip.SetToolTip(this.cbGGA, resources.GetString("cbGGA.ToolTip"));
            // 
            // lblGESNR
            // 
            resources.ApplyResources(this.lblGESNR, "lblGESNR");
            this.lblGESNR.Name = "lblGESNR";
            // 
            // lblGSV
            // 
            resources.ApplyResources(this.lblGSV, "lblGSV");
            this.lblGSV.Name = "lblGSV";
            // 
            // lblGEREF
            // 
            resources.ApplyResources(this.lblGEREF, "lblGEREF");
            this.lblGEREF.Name = "lblGEREF";
            // 
            // cbGST
            // 
            this.cbGST.FormattingEnabled = true;
            this.cbGST.Items.AddRange(new object[] {
            resources.GetString("cbGST.Items"),
            resources.GetString("cbGST.Items1"),
            resources.GetString("cbGST.Items2"),
            resources.GetString("cbGST.Items3"),
            resources.GetString("cbGST.Items4"),
            resources.GetString("cbGST.Items5"),
            resources.GetString("cbGST.Items6"),
            resources.GetString("cbGST.Items7"),
            resources.GetString("cbGST.Items8"),
            resources.GetString("cbGST.Items9"),
            resources.GetString("cbGST.Items10"),
            resources.GetString("cbGST.Items11")});
            resources.ApplyResources(this.cbGST, "cbGST");
            this.cbGST.Name = "cbGST";
            this.toolTip.SetToolTip(this.cbGST, resources.GetString("cbGST.ToolTip"));
            // 
            // lblGEDOP
            // 
            resources.ApplyResources(this.lblGEDOP, "lblGEDOP");
            this.lblGEDOP.Name = "lblGEDOP";
            // 
            // cbRMC
            // 
            this.cbRMC.FormattingEnabled = true;
            this.cbRMC.Items.AddRange(new object[] {
            resources.GetString("cbRMC.Items"),
            resources.GetString("cbRMC.Items1"),
            resources.GetString("cbRMC.Items2"),
            resources.GetString("cbRMC.Items3"),
            resources.GetString("cbRMC.Items4"),
            resources.GetString("cbRMC.Items5"),
            resources.GetString("cbRMC.Items6"),
            resources.GetString("cbRMC.Items7"),
            resources.GetString("cbRMC.Items8"),
            resources.GetString("cbRMC.Items9"),
            resources.GetString("cbRMC.Items10"),
            resources.GetString("cbRMC.Items11")});
            resources.ApplyResources(this.cbRMC, "cbRMC");
            this.cbRMC.Name = "cbRMC";
            this.toolTip.SetToolTip(this.cbRMC, resources.GetString("cbRMC.ToolTip"));
            // 
            // lblGLL
            // 
            resources.ApplyResources(this.lblGLL, "lblGLL");
            this.lblGLL.Name = "lblGLL";
            // 
            // lblZDA
            // 
            resources.ApplyResources(this.lblZDA, "lblZDA");
            this.lblZDA.Name = "lblZDA";
            // 
            // lblVTG
            // 
            resources.ApplyResources(this.lblVTG, "lblVTG");
            this.lblVTG.Name = "lblVTG";
            // 
            // cbZDA
            // 
            this.cbZDA.FormattingEnabled = true;
            this.cbZDA.Items.AddRange(new object[] {
            resources.GetString("cbZDA.Items"),
            resources.GetString("cbZDA.Items1"),
            resources.GetString("cbZDA.Items2"),
            resources.GetString("cbZDA.Items3"),
            resources.GetString("cbZDA.Items4"),
            resources.GetString("cbZDA.Items5"),
            resources.GetString("cbZDA.Items6"),
            resources.GetString("cbZDA.Items7"),
            resources.GetString("cbZDA.Items8"),
            resources.GetString("cbZDA.Items9"),
            resources.GetString("cbZDA.Items10"),
            resources.GetString("cbZDA.Items11")});
            resources.ApplyResources(this.cbZDA, "cbZDA");
            this.cbZDA.Name = "cbZDA";
            this.toolTip.SetToolTip(this.cbZDA, resources.GetString("cbZDA.ToolTip"));
            // 
            // cbGEVCV
            // 
            this.cbGEVCV.FormattingEnabled = true;
            this.cbGEVCV.Items.AddRange(new object[] {
            resources.GetString("cbGEVCV.Items"),
            resources.GetString("cbGEVCV.Items1"),
            resources.GetString("cbGEVCV.Items2"),
            resources.GetString("cbGEVCV.Items3"),
            resources.GetString("cbGEVCV.Items4"),
            resources.GetString("cbGEVCV.Items5"),
            resources.GetString("cbGEVCV.Items6"),
            resources.GetString("cbGEVCV.Items7"),
            resources.GetString("cbGEVCV.Items8"),
            resources.GetString("cbGEVCV.Items9"),
            resources.GetString("cbGEVCV.Items10"),
            resources.GetString("cbGEVCV.Items11")});
            resources.ApplyResources(this.cbGEVCV, "cbGEVCV");
            this.cbGEVCV.Name = "cbGEVCV";
            this.toolTip.SetToolTip(this.cbGEVCV, resources.GetString("cbGEVCV.ToolTip"));
            // 
            // cbGSV
            // 
            this.cbGSV.FormattingEnabled = true;
            this.cbGSV.Items.AddRange(new object[] {
            resources.GetString("cbGSV.Items"),
            resources.GetString("cbGSV.Items1"),
            resources.GetString("cbGSV.Items2"),
            resources.GetString("cbGSV.Items3"),
            resources.GetString("cbGSV.Items4"),
            resources.GetString("cbGSV.Items5"),
            resources.GetString("cbGSV.Items6"),
            resources.GetString("cbGSV.Items7"),
            resources.GetString("cbGSV.Items8"),
            resources.GetString("cbGSV.Items9"),
            resources.GetString("cbGSV.Items10"),
            resources.GetString("cbGSV.Items11")});
            resources.ApplyResources(this.cbGSV, "cbGSV");
            this.cbGSV.Name = "cbGSV";
            this.toolTip.SetToolTip(this.cbGSV, resources.GetString("cbGSV.ToolTip"));
            // 
            // cbGESNR
            // 
            this.cbGESNR.FormattingEnabled = true;
            this.cbGESNR.Items.AddRange(new object[] {
            resources.GetString("cbGESNR.Items"),
            resources.GetString("cbGESNR.Items1"),
            resources.GetString("cbGESNR.Items2"),
            resources.GetString("cbGESNR.Items3"),
            resources.GetString("cbGESNR.Items4"),
            resources.GetString("cbGESNR.Items5"),
            resources.GetString("cbGESNR.Items6"),
            resources.GetString("cbGESNR.Items7"),
            resources.GetString("cbGESNR.Items8"),
            resources.GetString("cbGESNR.Items9"),
            resources.GetString("cbGESNR.Items10"),
            resources.GetString("cbGESNR.Items11")});
            resources.ApplyResources(this.cbGESNR, "cbGESNR");
            this.cbGESNR.Name = "cbGESNR";
            this.toolTip.SetToolTip(this.cbGESNR, resources.GetString("cbGESNR.ToolTip"));
            // 
            // lblRMC
            // 
            resources.ApplyResources(this.lblRMC, "lblRMC");
            this.lblRMC.Name = "lblRMC";
            // 
            // cbGEREF
            // 
            this.cbGEREF.FormattingEnabled = true;
            this.cbGEREF.Items.AddRange(new object[] {
            resources.GetString("cbGEREF.Items"),
            resources.GetString("cbGEREF.Items1"),
            resources.GetString("cbGEREF.Items2"),
            resources.GetString("cbGEREF.Items3"),
            resources.GetString("cbGEREF.Items4"),
            resources.GetString("cbGEREF.Items5"),
            resources.GetString("cbGEREF.Items6"),
            resources.GetString("cbGEREF.Items7"),
            resources.GetString("cbGEREF.Items8"),
            resources.GetString("cbGEREF.Items9"),
            resources.GetString("cbGEREF.Items10"),
            resources.GetString("cbGEREF.Items11")});
            resources.ApplyResources(this.cbGEREF, "cbGEREF");
            this.cbGEREF.Name = "cbGEREF";
            this.toolTip.SetToolTip(this.cbGEREF, resources.GetString("cbGEREF.ToolTip"));
            // 
            // lblGGA
            // 
            resources.ApplyResources(this.lblGGA, "lblGGA");
            this.lblGGA.Name = "lblGGA";
            // 
            // cbGEDOP
            // 
            this.cbGEDOP.FormattingEnabled = true;
            this.cbGEDOP.Items.AddRange(new object[] {
            resources.GetString("cbGEDOP.Items"),
            resources.GetString("cbGEDOP.Items1"),
            resources.GetString("cbGEDOP.Items2"),
            resources.GetString("cbGEDOP.Items3"),
            resources.GetString("cbGEDOP.Items4"),
            resources.GetString("cbGEDOP.Items5"),
            resources.GetString("cbGEDOP.Items6"),
            resources.GetString("cbGEDOP.Items7"),
            resources.GetString("cbGEDOP.Items8"),
            resources.GetString("cbGEDOP.Items9"),
            resources.GetString("cbGEDOP.Items10"),
            resources.GetString("cbGEDOP.Items11")});
            resources.ApplyResources(this.cbGEDOP, "cbGEDOP");
            this.cbGEDOP.Name = "cbGEDOP";
            this.toolTip.SetToolTip(this.cbGEDOP, resources.GetString("cbGEDOP.ToolTip"));
            // 
            // lblGSA
            // 
            resources.ApplyResources(this.lblGSA, "lblGSA");
            this.lblGSA.Name = "lblGSA";
            // 
            // cbGLL
            // 
            this.cbGLL.FormattingEnabled = true;
            this.cbGLL.Items.AddRange(new object[] {
            resources.GetString("cbGLL.Items"),
            resources.GetString("cbGLL.Items1"),
            resources.GetString("cbGLL.Items2"),
            resources.GetString("cbGLL.Items3"),
            resources.GetString("cbGLL.Items4"),
            resources.GetString("cbGLL.Items5"),
            resources.GetString("cbGLL.Items6"),
            resources.GetString("cbGLL.Items7"),
            resources.GetString("cbGLL.Items8"),
            resources.GetString("cbGLL.Items9"),
            resources.GetString("cbGLL.Items10"),
            resources.GetString("cbGLL.Items11")});
            resources.ApplyResources(this.cbGLL, "cbGLL");
            this.cbGLL.Name = "cbGLL";
            this.toolTip.SetToolTip(this.cbGLL, resources.GetString("cbGLL.ToolTip"));
            // 
            // lblGST
            // 
            resources.ApplyResources(this.lblGST, "lblGST");
            this.lblGST.Name = "lblGST";
            // 
            // cbVTG
            // 
            this.cbVTG.FormattingEnabled = true;
            this.cbVTG.Items.AddRange(new object[] {
            resources.GetString("cbVTG.Items"),
            resources.GetString("cbVTG.Items1"),
            resources.GetString("cbVTG.Items2"),
            resources.GetString("cbVTG.Items3"),
            resources.GetString("cbVTG.Items4"),
            resources.GetString("cbVTG.Items5"),
            resources.GetString("cbVTG.Items6"),
            resources.GetString("cbVTG.Items7"),
            resources.GetString("cbVTG.Items8"),
            resources.GetString("cbVTG.Items9"),
            resources.GetString("cbVTG.Items10"),
            resources.GetString("cbVTG.Items11")});
            resources.ApplyResources(this.cbVTG, "cbVTG");
            this.cbVTG.Name = "cbVTG";
            this.toolTip.SetToolTip(this.cbVTG, resources.GetString("cbVTG.ToolTip"));
            // 
            // tpApplication
            // 
            this.tpApplication.Controls.Add(this.btnCancel);
            this.tpApplication.Controls.Add(this.chkDisplayBatteryLevel);
            this.tpApplication.Controls.Add(this.chkVoiceSynthesis);
            this.tpApplication.Controls.Add(this.lblTiltAction);
            this.tpApplication.Controls.Add(this.cbTiltAction);
            this.tpApplication.Controls.Add(this.gbOutput);
            this.tpApplication.Controls.Add(this.gbComPort);
            this.tpApplication.Controls.Add(this.btnSettingsSave);
            resources.ApplyResources(this.tpApplication, "tpApplication");
            this.tpApplication.Name = "tpApplication";
            this.tpApplication.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkDisplayBatteryLevel
            // 
            resources.ApplyResources(this.chkDisplayBatteryLevel, "chkDisplayBatteryLevel");
            this.chkDisplayBatteryLevel.Name = "chkDisplayBatteryLevel";
            this.toolTip.SetToolTip(this.chkDisplayBatteryLevel, resources.GetString("chkDisplayBatteryLevel.ToolTip"));
            this.chkDisplayBatteryLevel.UseVisualStyleBackColor = true;
            // 
            // chkVoiceSynthesis
            // 
            resources.ApplyResources(this.chkVoiceSynthesis, "chkVoiceSynthesis");
            this.chkVoiceSynthesis.Name = "chkVoiceSynthesis";
            this.toolTip.SetToolTip(this.chkVoiceSynthesis, resources.GetString("chkVoiceSynthesis.ToolTip"));
            this.chkVoiceSynthesis.UseVisualStyleBackColor = true;
            // 
            // lblTiltAction
            // 
            resources.ApplyResources(this.lblTiltAction, "lblTiltAction");
            this.lblTiltAction.Name = "lblTiltAction";
            // 
            // cbTiltAction
            // 
            this.cbTiltAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTiltAction.FormattingEnabled = true;
            this.cbTiltAction.Items.AddRange(new object[] {
            resources.GetString("cbTiltAction.Items"),
            resources.GetString("cbTiltAction.Items1")});
            resources.ApplyResources(this.cbTiltAction, "cbTiltAction");
            this.cbTiltAction.Name = "cbTiltAction";
            this.toolTip.SetToolTip(this.cbTiltAction, resources.GetString("cbTiltAction.ToolTip"));
            // 
            // gbOutput
            // 
            this.gbOutput.Controls.Add(this.cbOutputComPort);
            this.gbOutput.Controls.Add(this.cbOutputBaudRate);
            this.gbOutput.Controls.Add(this.lblOutputComPort);
            this.gbOutput.Controls.Add(this.lblOutputBaudRate);
            resources.ApplyResources(this.gbOutput, "gbOutput");
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.TabStop = false;
            // 
            // cbOutputComPort
            // 
            this.cbOutputComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutputComPort.FormattingEnabled = true;
            resources.ApplyResources(this.cbOutputComPort, "cbOutputComPort");
            this.cbOutputComPort.Name = "cbOutputComPort";
            this.toolTip.SetToolTip(this.cbOutputComPort, resources.GetString("cbOutputComPort.ToolTip"));
            this.cbOutputComPort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ClearCombo_KeyUp);
            // 
            // cbOutputBaudRate
            // 
            this.cbOutputBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutputBaudRate.FormattingEnabled = true;
            this.cbOutputBaudRate.Items.AddRange(new object[] {
            resources.GetString("cbOutputBaudRate.Items"),
            resources.GetString("cbOutputBaudRate.Items1"),
            resources.GetString("cbOutputBaudRate.Items2"),
            resources.GetString("cbOutputBaudRate.Items3"),
            resources.GetString("cbOutputBaudRate.Items4")});
            resources.ApplyResources(this.cbOutputBaudRate, "cbOutputBaudRate");
            this.cbOutputBaudRate.Name = "cbOutputBaudRate";
            this.toolTip.SetToolTip(this.cbOutputBaudRate, resources.GetString("cbOutputBaudRate.ToolTip"));
            // 
            // lblOutputComPort
            // 
            resources.ApplyResources(this.lblOutputComPort, "lblOutputComPort");
            this.lblOutputComPort.Name = "lblOutputComPort";
            // 
            // lblOutputBaudRate
            // 
            resources.ApplyResources(this.lblOutputBaudRate, "lblOutputBaudRate");
            this.lblOutputBaudRate.Name = "lblOutputBaudRate";
            // 
            // gbComPort
            // 
            this.gbComPort.Controls.Add(this.cbOutboundPort);
            this.gbComPort.Controls.Add(this.cbOutboundBaudRate);
            this.gbComPort.Controls.Add(this.lblOutboundPort);
            this.gbComPort.Controls.Add(this.lblBaudRate);
            resources.ApplyResources(this.gbComPort, "gbComPort");
            this.gbComPort.Name = "gbComPort";
            this.gbComPort.TabStop = false;
            // 
            // cbOutboundPort
            // 
            this.cbOutboundPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutboundPort.FormattingEnabled = true;
            resources.ApplyResources(this.cbOutboundPort, "cbOutboundPort");
            this.cbOutboundPort.Name = "cbOutboundPort";
            this.toolTip.SetToolTip(this.cbOutboundPort, resources.GetString("cbOutboundPort.ToolTip"));
            this.cbOutboundPort.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            this.cbOutboundPort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ClearCombo_KeyUp);
            // 
            // cbOutboundBaudRate
            // 
            this.cbOutboundBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutboundBaudRate.FormattingEnabled = true;
            this.cbOutboundBaudRate.Items.AddRange(new object[] {
            resources.GetString("cbOutboundBaudRate.Items"),
            resources.GetString("cbOutboundBaudRate.Items1"),
            resources.GetString("cbOutboundBaudRate.Items2"),
            resources.GetString("cbOutboundBaudRate.Items3"),
            resources.GetString("cbOutboundBaudRate.Items4")});
            resources.ApplyResources(this.cbOutboundBaudRate, "cbOutboundBaudRate");
            this.cbOutboundBaudRate.Name = "cbOutboundBaudRate";
            this.toolTip.SetToolTip(this.cbOutboundBaudRate, resources.GetString("cbOutboundBaudRate.ToolTip"));
            this.cbOutboundBaudRate.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // lblOutboundPort
            // 
            resources.ApplyResources(this.lblOutboundPort, "lblOutboundPort");
            this.lblOutboundPort.Name = "lblOutboundPort";
            // 
            // lblBaudRate
            // 
            resources.ApplyResources(this.lblBaudRate, "lblBaudRate");
            this.lblBaudRate.Name = "lblBaudRate";
            // 
            // btnSettingsSave
            // 
            this.btnSettingsSave.Image = global::TiltManager.Properties.Resources.settings_save;
            resources.ApplyResources(this.btnSettingsSave, "btnSettingsSave");
            this.btnSettingsSave.Name = "btnSettingsSave";
            this.toolTip.SetToolTip(this.btnSettingsSave, resources.GetString("btnSettingsSave.ToolTip"));
            this.btnSettingsSave.UseVisualStyleBackColor = true;
            this.btnSettingsSave.Click += new System.EventHandler(this.btnSettingsSave_Click);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tpApplication);
            this.tabs.Controls.Add(this.tpNMEA);
            this.tabs.Controls.Add(this.tpIMU);
            this.tabs.Controls.Add(this.tpNTRIP);
            resources.ApplyResources(this.tabs, "tabs");
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            // 
            // tmInit
            // 
            this.tmInit.Interval = 300;
            this.tmInit.Tick += new System.EventHandler(this.tmInit_Tick);
            // 
            // Options
            // 
            this.AcceptButton = this.btnSettingsSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
            this.Load += new System.EventHandler(this.Options_Load);
            this.Shown += new System.EventHandler(this.Options_Shown);
            this.tpNTRIP.ResumeLayout(false);
            this.gbGSM.ResumeLayout(false);
            this.gbGSM.PerformLayout();
            this.gbCaster.ResumeLayout(false);
            this.gbCaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCasterPort)).EndInit();
            this.tpIMU.ResumeLayout(false);
            this.gbTilt.ResumeLayout(false);
            this.gbTilt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPoleHeight)).EndInit();
            this.tpNMEA.ResumeLayout(false);
            this.gbNMEA.ResumeLayout(false);
            this.gbNMEA.PerformLayout();
            this.tpApplication.ResumeLayout(false);
            this.tpApplication.PerformLayout();
            this.gbOutput.ResumeLayout(false);
            this.gbComPort.ResumeLayout(false);
            this.gbComPort.PerformLayout();
            this.tabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog fdBrowse;
        private System.Windows.Forms.TabPage tpNTRIP;
        private System.Windows.Forms.GroupBox gbCaster;
        private System.Windows.Forms.ComboBox cbCasterFrequencyGGA;
        private System.Windows.Forms.NumericUpDown nudCasterPort;
        private System.Windows.Forms.TextBox txtCasterPassword;
        private System.Windows.Forms.TextBox txtCasterUserName;
        private System.Windows.Forms.Label lblFrequencyGGA;
        private System.Windows.Forms.Label lblCasterPassword;
        private System.Windows.Forms.TextBox txtCasterMountpoint;
        private System.Windows.Forms.Label lblCasterUserName;
        private System.Windows.Forms.TextBox txtCasterIPDomain;
        private System.Windows.Forms.Label lblCasterMountpoint;
        private System.Windows.Forms.Label lblCasterPort;
        private System.Windows.Forms.Label lblCasterIPDomain;
        private System.Windows.Forms.TabPage tpIMU;
        private System.Windows.Forms.GroupBox gbTilt;
        private System.Windows.Forms.NumericUpDown nudPoleHeight;
        private System.Windows.Forms.ComboBox cbFrequencySensor;
        private System.Windows.Forms.Label lblFrenquencySensor;
        private System.Windows.Forms.Label lblPoleHeight;
        private System.Windows.Forms.TabPage tpNMEA;
        private System.Windows.Forms.GroupBox gbNMEA;
        private System.Windows.Forms.ComboBox cbGSA;
        private System.Windows.Forms.Label lblGEVCV;
        private System.Windows.Forms.ComboBox cbGGA;
        private System.Windows.Forms.Label lblGESNR;
        private System.Windows.Forms.Label lblGSV;
        private System.Windows.Forms.Label lblGEREF;
        private System.Windows.Forms.ComboBox cbGST;
        private System.Windows.Forms.Label lblGEDOP;
        private System.Windows.Forms.ComboBox cbRMC;
        private System.Windows.Forms.Label lblGLL;
        private System.Windows.Forms.Label lblZDA;
        private System.Windows.Forms.Label lblVTG;
        private System.Windows.Forms.ComboBox cbZDA;
        private System.Windows.Forms.ComboBox cbGEVCV;
        private System.Windows.Forms.ComboBox cbGSV;
        private System.Windows.Forms.ComboBox cbGESNR;
        private System.Windows.Forms.Label lblRMC;
        private System.Windows.Forms.ComboBox cbGEREF;
        private System.Windows.Forms.Label lblGGA;
        private System.Windows.Forms.ComboBox cbGEDOP;
        private System.Windows.Forms.Label lblGSA;
        private System.Windows.Forms.ComboBox cbGLL;
        private System.Windows.Forms.Label lblGST;
        private System.Windows.Forms.ComboBox cbVTG;
        private System.Windows.Forms.TabPage tpApplication;
        private System.Windows.Forms.CheckBox chkVoiceSynthesis;
        private System.Windows.Forms.Label lblTiltAction;
        private System.Windows.Forms.ComboBox cbTiltAction;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox gbOutput;
        private System.Windows.Forms.ComboBox cbOutputComPort;
        private System.Windows.Forms.ComboBox cbOutputBaudRate;
        private System.Windows.Forms.Label lblOutputComPort;
        private System.Windows.Forms.Label lblOutputBaudRate;
        private System.Windows.Forms.GroupBox gbComPort;
        private System.Windows.Forms.ComboBox cbOutboundPort;
        private System.Windows.Forms.ComboBox cbOutboundBaudRate;
        private System.Windows.Forms.Label lblOutboundPort;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Button btnSettingsSave;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.CheckBox chkDisplayBatteryLevel;
        private System.Windows.Forms.Timer tmInit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveNMEA;
        private System.Windows.Forms.Button btnReadNMEA;
        private System.Windows.Forms.Button btnReadIMU;
        private System.Windows.Forms.Button btnSaveIMU;
        private System.Windows.Forms.Button btnSaveNTRIP;
        private System.Windows.Forms.Button btnReadNTRIP;
        private System.Windows.Forms.GroupBox gbGSM;
        private System.Windows.Forms.TextBox txtNameAPN;
        private System.Windows.Forms.Label lblAPN;
        private System.Windows.Forms.Button btnMountpointList;
    }
}
