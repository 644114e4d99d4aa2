/*
 * Reads attendance rows for the signed-in user's centre from stored procedures and shows them. On
 * Load, the control sets up a detail-view list with seven columns and fills it with one row per
 * result row from sp_GetAttendanceHistoryV2, tinting rows whose present count falls below the
 * total. A refresh handler is attached only if a control named btnRefresh turns up among the
 * descendants; it calls sp_GetAttendanceHistory and writes the first row's counts into labels
 * found by name. LoadShiftCards shows the same V2 rows as morning and evening panels instead of
 * list rows.
 */
using EnterpriseBiometricApp;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PELRANIA
{
    public partial class ucDashboard : UserControl
    {

        public ucDashboard()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps at most one subscription, so Load never
            // runs the handler twice.
            this.Load -= new EventHandler(ucDashboard_Load);
            this.Load += new EventHandler(ucDashboard_Load);
            // The search covers nested controls. The designer code here creates no control with
            // this name, so the Click wiring happens only if such a button exists.
            var btn = FindControlByName("btnRefresh") as Button;
            if (btn != null)
            {
                btn.Click -= new EventHandler(btnRefresh_Click);
                btn.Click += new EventHandler(btnRefresh_Click);
            }
            this.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Reads each row and sends it to a panel by shift. A row for a shift that repeats
        /// overwrites the earlier one's labels.
        /// </summary>
        private void LoadShiftCards()
        {
            using (SqlConnection con = new SqlConnection(EnterpriseBiometricApp.DB.Conn))
            {
                SqlCommand cmd = new SqlCommand("sp_GetAttendanceHistoryV2", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@CentreCode", UserSession.Username);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();

                // Both panels are hidden before reading, so a shift with no row stays hidden.
                panelMorning.Visible = false;
                panelEvening.Visible = false;

                while (dr.Read())
                {
                    string shiftNo = dr["ShiftNo"].ToString();
                    // Overwritten on every row, so it ends up holding the last row's date.
                    lblPaperDate.Text = dr["PaperDate"].ToString();

                    // The comparison is exact and case-sensitive. Any other value, including
                    // empty, fills the evening panel.
                    if (shiftNo == "Morning")
                    {
                        panelMorning.Visible = true;

                        lblMorningShift.Text = "🌞 Morning Shift";
                        lblMorningPaper.Text = "Paper: "
                            + dr["Paper"] + " - "
                            + dr["PaperDescription"];

                        lblMorningTotal.Text = "Total: " + dr["TotalCandidates"];
                        lblMorningPresent.Text = "Present: " + dr["Present"];
                        lblMorningAbsent.Text = "Absent: " + dr["Absent"];
                    }
                    else
                    {
                        panelEvening.Visible = true;

                        lblEveningShift.Text = "🌙 Evening Shift";
                        lblEveningPaper.Text = "Paper: "
                            + dr["Paper"] + " - "
                            + dr["PaperDescription"];

                        lblEveningTotal.Text = "Total: " + dr["TotalCandidates"];
                        lblEveningPresent.Text = "Present: " + dr["Present"];
                        lblEveningAbsent.Text = "Absent: " + dr["Absent"];
                    }
                }

                dr.Close();
            }
        }

        private void ucDashboard_Load(object sender, EventArgs e)
        {
            // The column order must match the order in which LoadAttendanceSummary adds subitems.
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;

            listView1.Columns.Add("Shift", 120);
            listView1.Columns.Add("PaperDate", 200);
            listView1.Columns.Add("Paper", 150);
            listView1.Columns.Add("Description", 200);
            listView1.Columns.Add("Total", 80);
            listView1.Columns.Add("Present", 80);
            listView1.Columns.Add("Absent", 80);

            // Connection, procedure or reader failures are caught here, so the control still loads
            // and shows a warning.
            try { LoadAttendanceSummary(); }
            catch (Exception ex)
            {
                // No partial list is left behind the warning.
                listView1.Items.Clear();
                MessageBox.Show("Unable to load dashboard: " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A null username is passed on as an empty string.
            string username = UserSession.Username ?? string.Empty;
            LoadSummary(username);
        }

        private void LoadAttendanceSummary()
        {
            using (SqlConnection con = EnterpriseBiometricApp.DB.Get())
            {
                SqlCommand cmd = new SqlCommand("sp_GetAttendanceHistoryV2", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@CentreCode", UserSession.Username);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();

                // Clearing after the query has run means a failed query leaves the list to the
                // catch in the Load handler.
                listView1.Items.Clear();

                while (dr.Read())
                {
                    string shiftNo = dr["ShiftNo"].ToString();
                    // Every row whose shift is not exactly "Morning" gets the "evening" key.
                    string stateKey = shiftNo == "Morning" ? "morning" : "evening";

                    ListViewItem item = new ListViewItem(shiftNo);
                    item.ImageKey = stateKey;
                    item.SubItems.Add(dr["PaperDate"].ToString());
                    item.SubItems.Add(dr["Paper"].ToString());
                    item.SubItems.Add(dr["PaperDescription"].ToString());
                    item.SubItems.Add(dr["TotalCandidates"].ToString());
                    item.SubItems.Add(dr["Present"].ToString());
                    item.SubItems.Add(dr["Absent"].ToString());
                    // SafeInt reads a DBNull count as 0.
                    int total = SafeInt(dr, "TotalCandidates");
                    int present = SafeInt(dr, "Present");

                    // With 50 total and 45 present, 45 < 50 makes the row yellow, and 45 < 40 is
                    // false, so it stays yellow. With a total of 0, neither test passes and the
                    // colour is unchanged.
                    if (present < total)
                    {
                        item.BackColor = System.Drawing.Color.LightYellow;
                    }
                    // This test runs second, so coral replaces yellow. With 50 total and 35
                    // present, 35 < 40.0 makes the row coral.
                    if (present < total * 0.80)
                    {
                        item.BackColor = System.Drawing.Color.LightCoral;
                    }

                    listView1.Items.Add(item);
                }

                dr.Close();
            }
        }

        /// <summary>
        /// Reads only the first row. No rows writes zeros, and an exception writes zeros to the
        /// four count labels but leaves label1 to label4 as they were.
        /// </summary>
        private void LoadSummary(string centerCode)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(EnterpriseBiometricApp.DB.Conn))
                using (SqlCommand cmd = new SqlCommand("sp_GetAttendanceHistory", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CentreCode", centerCode ?? string.Empty);

                    con.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // safe extraction and conversion
                            int total = SafeInt(dr, "TotalCandidates");
                            int present = SafeInt(dr, "Present");
                            int pending = SafeInt(dr, "Pending");
                            int manual = SafeInt(dr, "ManualMarked");

                            // write to labels if present (prefer existing named controls)
                            SetLabelTextIfExists("lblTotalCount", total.ToString());
                            SetLabelTextIfExists("lblPresentCount", present.ToString());
                            SetLabelTextIfExists("lblPendingCount", pending.ToString());
                            SetLabelTextIfExists("lblManualCount", manual.ToString());


                            // secondary panel updates (if those controls exist)
                            SetLabelTextIfExists("label1", $"Total: {total}");
                            SetLabelTextIfExists("label2", $"Present: {present}");
                            SetLabelTextIfExists("label3", $"Pending: {pending}");
                            SetLabelTextIfExists("label4", $"Manual: {manual}");

                            // "g" is the short date plus short time in the current culture.
                            SetLabelTextIfExists("lblLastUpdated", "Last updated: " + DateTime.Now.ToString("g"));
                        }
                        else
                        {
                            SetLabelTextIfExists("lblTotalCount", "0");
                            SetLabelTextIfExists("lblPresentCount", "0");
                            SetLabelTextIfExists("lblPendingCount", "0");
                            SetLabelTextIfExists("lblManualCount", "0");
                            SetLabelTextIfExists("label1", "Total: 0");
                            SetLabelTextIfExists("label2", "Present: 0");
                            SetLabelTextIfExists("label3", "Pending: 0");
                            SetLabelTextIfExists("label4", "Manual: 0");
                            SetLabelTextIfExists("lblLastUpdated", "Last updated: " + DateTime.Now.ToString("g"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // safe defaults on error
                SetLabelTextIfExists("lblTotalCount", "0");
                SetLabelTextIfExists("lblPresentCount", "0");
                SetLabelTextIfExists("lblPendingCount", "0");
                SetLabelTextIfExists("lblManualCount", "0");
                SetLabelTextIfExists("lblLastUpdated", "Last updated: " + DateTime.Now.ToString("g"));

                MessageBox.Show("Unable to load dashboard: " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // ---------- helpers ----------
        private int SafeInt(SqlDataReader dr, string colName)
        {
            // Finds the column by name without regard to case. A null reader, a missing column,
            // DBNull, text that is not an integer (such as "12.5") or any exception gives 0, while
            // "42" gives 42.
            try
            {
                if (dr == null) return 0;
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    if (string.Equals(dr.GetName(i), colName, StringComparison.OrdinalIgnoreCase))
                    {
                        var val = dr.GetValue(i);
                        if (val == DBNull.Value) return 0;
                        int parsed;
                        return int.TryParse(val.ToString(), out parsed) ? parsed : 0;
                    }
                }
            }
            catch { }
            return 0;
        }

        private Control FindControlByName(string name)
        {
            // Passing true also searches nested children. The first match is returned, or null
            // when nothing matches.
            var found = this.Controls.Find(name, true);
            return (found.Length > 0) ? found[0] : null;
        }

        private void SetLabelTextIfExists(string name, string text)
        {
            var ctrl = FindControlByName(name);
            if (ctrl == null) return;
            // When called off the UI thread, the method re-runs itself on the control's owning
            // thread, where InvokeRequired is false, and then stops.
            if (ctrl.InvokeRequired) { ctrl.Invoke(new Action(() => SetLabelTextIfExists(name, text))); return; }
            // All three branches set the same Text property, so a non-label control with a
            // matching name is written too.
            if (ctrl is Label lbl) lbl.Text = text;
            else if (ctrl is Button btn) btn.Text = text;
            else ctrl.Text = text;
        }
    }
}
