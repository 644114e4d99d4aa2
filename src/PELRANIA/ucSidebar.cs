/*
 * Gives a MainForm its navigation column. Each menu button casts the host form to MainForm and
 * passes it a newly built page through ShowPage. Logout asks for confirmation and restarts the
 * application only on Yes. HighlightButton recolors the Dashboard and Register buttons by
 * comparing caption text.
 */
using EnterpriseBiometricApp;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELRANIA
{
    public partial class ucSidebar : UserControl
    {
        public ucSidebar()
        {
            InitializeComponent();
        }




        private void btnMenuDashboard_Click(object sender, EventArgs e)
        {
            // The Register, Mark Attendance and Report handlers repeat this cast-and-ShowPage
            // step, and every click constructs a fresh page instance instead of reusing an earlier
            // one.
            MainForm p = (MainForm)this.FindForm();
            p.ShowPage(new ucDashboard(),true);
        }

        private void btnMenuRegister_Click(object sender, EventArgs e)
        {
            MainForm p = (MainForm)this.FindForm();
            
            p.ShowPage(new uc_CandiateList(),true);
            
        }

        private void ucSidebar_Load(object sender, EventArgs e)
        {
            
             
        }

        public void HighlightButton(string buttonName)
        {
            // Only these two captions match, and the match is exact; any other string, such as
            // "Report", turns both buttons Transparent.
            btnMenuDashboard.BackColor = buttonName == "Dashboard" ? System.Drawing.Color.Blue : System.Drawing.Color.Transparent;
            btnMenuRegister.BackColor = buttonName == "Register Candidate" ? System.Drawing.Color.Blue : System.Drawing.Color.Transparent;
             
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure to logout?", "Confirm", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                Application.Restart();
            }
        }

        private void btnMenuMarkAttendance_Click(object sender, EventArgs e)
        {
            MainForm p = (MainForm)this.FindForm();

            p.ShowPage(new ucMarkAttendance(), true);

        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            MainForm p = (MainForm)this.FindForm();

            p.ShowPage(new ucAttendanceReport(), true);
        }
    }
}
