namespace TiltManager
{
    partial class Activate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Activate));
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblExpireOn = new System.Windows.Forms.Label();
            this.txtExpireOn = new System.Windows.Forms.TextBox();
            this.lblFunctions = new System.Windows.Forms.Label();
            this.txtFunctions = new System.Windows.Forms.TextBox();
            this.tmInit = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // btnActivate
            // 
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblExpireOn
            // 
            resources.ApplyResources(this.lblExpireOn, "lblExpireOn");
            this.lblExpireOn.Name = "lblExpireOn";
            // 
            // txtExpireOn
            // 
            resources.ApplyResources(this.txtExpireOn, "txtExpireOn");
            this.txtExpireOn.Name = "txtExpireOn";
            this.txtExpireOn.ReadOnly = true;
            this.txtExpireOn.TabStop = false;
            // 
            // lblFunctions
            // 
            resources.ApplyResources(this.lblFunctions, "lblFunctions");
            this.lblFunctions.Name = "lblFunctions";
            // 
            // txtFunctions
            // 
            resources.ApplyResources(this.txtFunctions, "txtFunctions");
            this.txtFunctions.Name = "txtFunctions";
            this.txtFunctions.ReadOnly = true;
            this.txtFunctions.TabStop = false;
            // 
            // tmInit
            // 
            this.tmInit.Interval = 300;
            this.tmInit.Tick += new System.EventHandler(this.tmInit_Tick);
            // 
            // Activate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.txtFunctions);
            this.Controls.Add(this.lblFunctions);
            this.Controls.Add(this.txtExpireOn);
            this.Controls.Add(this.lblExpireOn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Activate";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Activate_FormClosing);
            this.Load += new System.EventHandler(this.Activate_Load);
            this.Shown += new System.EventHandler(this.Activate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblExpireOn;
        private System.Windows.Forms.TextBox txtExpireOn;
        private System.Windows.Forms.Label lblFunctions;
        private System.Windows.Forms.TextBox txtFunctions;
        private System.Windows.Forms.Timer tmInit;
    }
}
