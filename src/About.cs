/*
 * Shows the About dialog with its Close button, and writes "Version " plus
 * Application.ProductVersion into the version label when the form is first shown.
 */
namespace TiltManager
{
    using System;
    using System.Windows.Forms;

    public partial class About : Form
    {
        public About()
        {
            this.InitializeComponent();
        }

        private void About_Shown(object sender, EventArgs e)
        {
            this.lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
