/*
 * Marks exam attendance by fingerprint. On load it lists today's papers from DBHandler. Fetch
 * looks up one candidate by roll number at the session's centre and keeps it in candidate, which
 * Verify needs, so Fetch must run first, and each new Fetch clears the old candidate. Verify
 * captures an image into BiometricManager's shared ImageBuffer and turns it into a template. It
 * then reads the candidate's stored left and right thumb templates and, on a match, sets
 * ThumbMatched and hands the roll number to uc_CandiateList.MarkAttendanceInDb.
 */
using EnterpriseBiometricApp;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SecuGen.FDxSDKPro.Windows;

namespace PELRANIA
{
    public partial class ucMarkAttendance : UserControl
    {
        private readonly DBHandler db = new DBHandler();
        // The candidate of the last successful fetch; verifying needs one.
        private CandidateDetail candidate;

        public ucMarkAttendance()
        {
            InitializeComponent();
        }

        private void ucMarkAttendance_Load(object sender, EventArgs e)
        {
            List<Paper> papers;
            try
            {
                papers = db.GetTodaysPaper();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Database Error: " + ex.Message);
                return;
            }
            // One line per paper, as code - name  (time); an empty list shows the no-paper text
            // instead of a blank label.
            lblTodaysPaper.Text = papers.Count == 0 ? "No paper today."
                : string.Join(Environment.NewLine, papers.Select(p => p.PaperCode + " - " + p.PaperName + "  (" + p.PaperTime + ")"));
        }

        private void btnFetch_Click(object sender, EventArgs e)
        {
            string rollNo = txtRollNo.Text.Trim();
            // Cleared before validation, so a blank entry or a failed lookup leaves no candidate
            // for Verify and no stale row in the grid.
            candidate = null;
            dgvCandidate.DataSource = null;
            if (string.IsNullOrEmpty(rollNo))
            {
                MessageBox.Show("Please enter a Roll Number first.");
                return;
            }

            try
            {
                candidate = db.GetCandidateDetail(UserSession.Username, rollNo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Database Error: " + ex.Message);
                return;
            }

            // A null result without an exception is the not-found case; candidate stays null, so
            // Verify will refuse.
            if (candidate == null)
            {
                MessageBox.Show("No candidate with this Roll Number at this centre.");
                return;
            }
            // Wrapped in a one-item list because the grid binds to lists, which turns the
            // candidate's properties into columns.
            dgvCandidate.DataSource = new List<CandidateDetail> { candidate };
        }

        /// <summary>
        /// Matches a fresh capture against the fetched candidate's left thumb, then the right, and
        /// records attendance only on a match.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            if (candidate == null)
            {
                MessageBox.Show("Fetch a candidate's record first.");
                return;
            }
            if (!BiometricManager.IsReady)
            {
                MessageBox.Show("Fingerprint scanner is not ready.");
                return;
            }

            MessageBox.Show("Place thumb on sensor");
            int result = BiometricManager.Scanner.GetImageEx(BiometricManager.ImageBuffer, 5000, this.Handle.ToInt32(), 80);
            if (result != (int)SGFPMError.ERROR_NONE)
            {
                MessageBox.Show("Capture Error: " + result.ToString());
                return;
            }
            // The template buffer takes the scanner's largest template size, so whatever
            // CreateTemplate writes fits.
            int templateSize = 0;
            BiometricManager.Scanner.GetMaxTemplateSize(ref templateSize);
            byte[] captured = new byte[templateSize];
            result = BiometricManager.Scanner.CreateTemplate(BiometricManager.ImageBuffer, captured);
            if (result != (int)SGFPMError.ERROR_NONE)
            {
                MessageBox.Show("Template Error: " + result.ToString());
                return;
            }

            byte[] left = null, right = null;
            try
            {
                // Stored thumbs come from the Candidates row for the roll number; with no row both
                // stay null and the check after this block stops.
                using (SqlConnection con = DB.Get())
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("SELECT LeftThumb, RightThumb FROM Candidates WHERE RollNo = @RollNo", con);
                    cmd.Parameters.AddWithValue("@RollNo", candidate.RollNo);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // The as byte[] cast turns a NULL column into null, so a candidate
                            // with one thumb stored keeps only that side.
                            left = reader["LeftThumb"] as byte[];
                            right = reader["RightThumb"] as byte[];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Database Error: " + ex.Message);
                return;
            }
            if (left == null && right == null)
            {
                MessageBox.Show("No thumbs are registered for this candidate.");
                return;
            }

            // Left is tried first and right only if left is missing or fails to match, so a
            // capture matching both is recorded as LEFT.
            if (left != null && BiometricManager.VerifyMatch(captured, left))
                candidate.ThumbMatched = "LEFT";
            else if (right != null && BiometricManager.VerifyMatch(captured, right))
                candidate.ThumbMatched = "RIGHT";
            else
            {
                MessageBox.Show("Thumb does not match this candidate. Attendance not marked.");
                return;
            }

            // Rebound so the grid shows the new ThumbMatched; a false from MarkAttendanceInDb then
            // ends without the success message.
            dgvCandidate.DataSource = new List<CandidateDetail> { candidate };
            if (!uc_CandiateList.MarkAttendanceInDb(candidate.RollNo)) return;
            MessageBox.Show($"Attendance marked for Roll No: {candidate.RollNo}\nMatched Side: {candidate.ThumbMatched} Thumb");
        }
    }
}
