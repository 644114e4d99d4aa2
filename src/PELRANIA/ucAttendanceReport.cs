/*
 * Fills the grid with what DBHandler.GetPapers returns for the session username and the chosen
 * shift, once a shift is chosen.
 */
using System;
using System.Windows.Forms;

namespace PELRANIA
{
    public partial class ucAttendanceReport : UserControl
    {
        public ucAttendanceReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (cmbShift.SelectedItem == null)
            {
                MessageBox.Show("Please select a shift first.");
                return;
            }
            try
            {
                // The shift goes in as its item text, Morning or Evening; on a database error the
                // grid keeps its earlier rows.
                dgvReport.DataSource = DBHandler.GetPapers(UserSession.Username, cmbShift.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Database Error: " + ex.Message);
            }
        }
    }
}
