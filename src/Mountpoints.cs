/*
 * Shows MountpointList in a list box and preselects SelectedMountpoint when the form loads. On OK
 * it copies the chosen item back into SelectedMountpoint for the caller to read.
 */
using System;
using System.Windows.Forms;

namespace TiltManager
{
    /// <summary>
    /// Lists the caster's mountpoints; OK returns the one chosen in SelectedMountpoint.
    /// </summary>
    public partial class Mountpoints : Form
    {
        public Mountpoints()
        {
            InitializeComponent();
        }

        public string[] MountpointList { get; set; }

        public string SelectedMountpoint { get; set; }

        private void Mountpoints_Load(object sender, EventArgs e)
        {
            lbMountpoints.Items.AddRange(MountpointList);
            lbMountpoints.SelectedItem = SelectedMountpoint;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected this stores null. Cancel has no handler, so it leaves the
            // preset value in place.
            SelectedMountpoint = lbMountpoints.SelectedItem as string;
        }
    }
}
