/*
 * Exercises the program's pages end to end, each on its own UI thread through Ui: the main form's
 * dashboard and sidebar, candidate registration with two thumbs, single-thumb attendance, the
 * report, and the message shown when the database cannot be reached. Tests check both what the
 * pages show and the rows they write, by querying the database directly. Rows added by one test
 * stay for the others, so tests that count attendance read a starting value or compare before and
 * after.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EnterpriseBiometricApp;
using Xunit;

namespace PELRANIA.Tests
{
    /// <summary>Each test uses roll numbers of its own: 2001 to register, 2002 to verify, 2009 for the
    /// report, 2010 for the dashboard. Morning's sample paper has 4 of 5 present.</summary>
    public class PageTests
    {
        /// <summary>
        /// Picks the dashboard row whose first column is the shift; Single throws if that shift is
        /// missing or appears twice.
        /// </summary>
        static ListViewItem Row(Form main, string shift) =>
            Ui.Find<ListView>(main, "listView1").Items.Cast<ListViewItem>().Single(i => i.Text == shift);

        [Fact]
        public void Dashboard_ListsTheCentresLatestPapers_AndCountsAttendanceWhenOpenedAgain()
        {
            Ui.Run(() =>
            {
                Form main = Ui.Show(new MainForm());
                // The dashboard shows one row per shift, with Morning and Evening expected here.
                Assert.Equal(2, Ui.Find<ListView>(main, "listView1").Items.Count);
                ListViewItem morning = Row(main, "Morning"), evening = Row(main, "Evening");
                // Columns from index 2 on are paper code, subject, total, present and absent: 5 on
                // the roll, 4 present, 1 absent.
                Assert.Equal(new[] { "ENG-101", "English", "5", "4", "1" }, morning.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
                // Column 1 holds the paper's date, which must parse to today.
                Assert.Equal(DateTime.Today, DateTime.Parse(morning.SubItems[1].Text));
                Assert.Equal(Color.LightYellow, morning.BackColor);
                Assert.Equal(Color.LightCoral, evening.BackColor);
                // Evening's present count is read rather than assumed, since other tests also
                // insert attendance rows.
                int present = int.Parse(evening.SubItems[5].Text);

                // One more attendance for today; pressing the dashboard button rebuilds the page,
                // so the counts are queried again.
                Ui.AddAttendance("2010", DateTime.Now);
                Ui.Click(main, "btnMenuDashboard");
                evening = Row(main, "Evening");
                // With p present before, the row must now show p+1 present and 10-(p+1) = 9-p
                // absent; for p = 3 that is "4" and "6".
                Assert.Equal(new[] { "MTH-201", "Mathematics", "10", (present + 1).ToString(), (9 - present).ToString() },
                             evening.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
                main.Close();
            });
        }

        [Fact]
        public void SidebarButtons_ShowOnePageAtATime()
        {
            Ui.Run(() =>
            {
                Form main = Ui.Show(new MainForm());
                Panel pages = Ui.Find<Panel>(main, "panelPage");
                // On opening, the page panel holds exactly one control, the dashboard.
                Control previous = Assert.IsType<ucDashboard>(Assert.Single(pages.Controls.Cast<Control>()));
                foreach (var (button, page) in new[] { ("btnMenuRegister", typeof(uc_CandiateList)), ("btnMenuMarkAttendance", typeof(ucMarkAttendance)),
                                                       ("btnReport", typeof(ucAttendanceReport)), ("btnMenuDashboard", typeof(ucDashboard)) })
                {
                    // An empty list means the switch raised no message box.
                    Assert.Empty(Ui.Click(main, button));
                    Control shown = Assert.Single(pages.Controls.Cast<Control>());
                    Assert.IsType(page, shown);
                    // The old page is disposed, not just hidden, so the panel never holds two
                    // pages.
                    Assert.True(previous.IsDisposed);
                    previous = shown;
                }
                main.Close();
            });
        }

        [Fact]
        public void RegisterCandidate_StoresBothThumbs_ThenMarkAttendanceFindsTheMatchingSide()
        {
            // Different seeds give two distinct fingers, so a match can tell the sides apart.
            byte[] left = Ui.Finger(21), right = Ui.Finger(22);
            Ui.Run(() =>
            {
                var page = new uc_CandiateList();
                Form form = Ui.Show(page);
                Ui.Find<TextBox>(page, "txtRollNo").Text = "2001";
                Assert.Empty(Ui.Click(page, "btnFetch"));
                Assert.Equal("Faisal Mehmood", Ui.Find<Label>(page, "lblName").Text);
                Assert.Equal("Arif Mehmood", Ui.Find<Label>(page, "lblFatherName").Text);

                // The callback runs while each prompt is open, so the right image is already on
                // the sensor when the page captures after OK.
                var texts = Ui.Click(page, "btnRegister", text => Ui.PutFinger(text.Contains("LEFT") ? left : right));
                Assert.Equal(new[] { "Place LEFT thumb on sensor", "Place RIGHT thumb on sensor", "Student Registered Successfully!" }, texts);
                // One stored row with differing templates shows that both thumbs were kept and not
                // one saved twice.
                Assert.Equal(1L, Ui.Scalar("SELECT COUNT(*) FROM Candidates WHERE RollNo = @RollNo AND LeftThumb <> RightThumb", "@RollNo", "2001"));
                // A successful registration clears the roll number box.
                Assert.Equal("", Ui.Find<TextBox>(page, "txtRollNo").Text);

                // Registering the roll number again fails, and is not reported as done.
                Ui.Find<TextBox>(page, "txtRollNo").Text = "2001";
                // The same roll number a second time hits the database, and its error is the last
                // message shown.
                texts = Ui.Click(page, "btnRegister", text => Ui.PutFinger(text.Contains("LEFT") ? left : right));
                Assert.StartsWith("Database Error: ", texts.Last());
                Assert.DoesNotContain("Student Registered Successfully!", texts);
                // After a failure the roll number stays in the box.
                Assert.Equal("2001", Ui.Find<TextBox>(page, "txtRollNo").Text);

                // The finger is placed before the click because marking attendance shows no
                // prompt, only the result.
                Ui.PutFinger(right);
                Assert.Equal(new[] { "Match Found! Roll No: 2001\nMatched Side: RIGHT Thumb" }, Ui.Click(page, "btnMarkAttendance"));
                Assert.NotNull(Ui.Find<PictureBox>(page, "rightThumb").Image);
                // Only the matched side's picture box gets an image.
                Assert.Null(Ui.Find<PictureBox>(page, "leftThumb").Image);
                Assert.Equal(1, Ui.Attendance("2001"));

                // The total row count is taken before the unknown finger, so an equal count
                // afterwards proves nothing was inserted.
                object rows = Ui.Scalar("SELECT COUNT(*) FROM Attendance");
                Ui.PutFinger(Ui.Finger(23));
                Assert.Equal(new[] { "No match found!" }, Ui.Click(page, "btnMarkAttendance"));
                Assert.Equal(rows, Ui.Scalar("SELECT COUNT(*) FROM Attendance"));
                form.Close();
            });
        }

        [Fact]
        public void FetchRecord_AnUnknownRollNumberDisablesRegister()
        {
            Ui.Run(() =>
            {
                var page = new uc_CandiateList();
                Form form = Ui.Show(page);
                // Fetching with an empty box gives a prompt instead of a query.
                Assert.Equal(new[] { "Please enter a Roll Number first." }, Ui.Click(page, "btnFetch"));
                Ui.Find<TextBox>(page, "txtRollNo").Text = "2001";
                Ui.Click(page, "btnFetch");
                // A known roll number enables Register.
                Assert.True(Ui.Find<Button>(page, "btnRegister").Enabled);
                Ui.Find<TextBox>(page, "txtRollNo").Text = "0404";
                Assert.Equal(new[] { "No candidate record found for this Roll Number. Check the number again." }, Ui.Click(page, "btnFetch"));
                // A later failed fetch disables it again, so Register cannot use the previous
                // candidate's details.
                Assert.False(Ui.Find<Button>(page, "btnRegister").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void VerifyThumb_RecordsAttendanceOnlyForTheCandidatesOwnThumb()
        {
            byte[] left = Ui.Finger(31);
            // Initialize must run first: Ui.Template captures through BiometricManager.Scanner and
            // its ImageBuffer.
            Assert.True(BiometricManager.Initialize());
            // The candidate is inserted directly with templates made the way the pages make them,
            // so this test does not depend on registration.
            Ui.Scalar("INSERT INTO Candidates (RollNo, LeftThumb, RightThumb) VALUES (@RollNo, @Left, @Right)",
                      "@RollNo", "2002", "@Left", Ui.Template(left), "@Right", Ui.Template(Ui.Finger(32)));
            Ui.Run(() =>
            {
                var page = new ucMarkAttendance();
                Form form = Ui.Show(page);
                Assert.Contains("MTH-201 - Mathematics", Ui.Find<Label>(page, "lblTodaysPaper").Text);
                Ui.Find<TextBox>(page, "txtRollNo").Text = "2002";
                Assert.Empty(Ui.Click(page, "btnFetch"));
                DataGridView grid = Ui.Find<DataGridView>(page, "dgvCandidate");
                // Grid rows are bound to CandidateDetail objects, so the fetched record is read
                // back through DataBoundItem.
                Assert.Equal("Ghazala Parveen", ((CandidateDetail)grid.Rows[0].DataBoundItem).Name);

                // A different finger gives the prompt, then a rejection, and no attendance row.
                Assert.Equal(new[] { "Place thumb on sensor", "Thumb does not match this candidate. Attendance not marked." },
                             Ui.Click(page, "btnVerify", text => Ui.PutFinger(Ui.Finger(33))));
                Assert.Equal(0, Ui.Attendance("2002"));

                // The left thumb matches, and the grid records which side matched.
                Ui.Click(page, "btnVerify", text => Ui.PutFinger(left));
                Assert.Equal("LEFT", ((CandidateDetail)grid.Rows[0].DataBoundItem).ThumbMatched);
                Assert.Equal(1, Ui.Attendance("2002"));
                form.Close();
            });
        }

        [Fact]
        public void MarkAttendancePage_FindsOnlyCandidatesOfThisCentre()
        {
            Ui.Run(() =>
            {
                var page = new ucMarkAttendance();
                Form form = Ui.Show(page);
                Ui.Find<TextBox>(page, "txtRollNo").Text = "9001";
                // A roll number from another centre is not found.
                Assert.Equal(new[] { "No candidate with this Roll Number at this centre." }, Ui.Click(page, "btnFetch"));
                // Verify refuses to run until a candidate has been fetched.
                Assert.Equal(new[] { "Fetch a candidate's record first." }, Ui.Click(page, "btnVerify"));
                form.Close();
            });
        }

        [Fact]
        public void DashboardAndMarkAttendancePage_SayWhenTheDatabaseCannotBeReached()
        {
            // The private static _Conn field holds DB's encrypted connection string and is swapped
            // by reflection.
            FieldInfo conn = typeof(DB).GetField("_Conn", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = conn.GetValue(null);
            Func<string, string> secret = name => (string)typeof(DB).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // It is encrypted with DB's own key and iv fields so that DB can decrypt it; port 1
            // with a 2-second timeout makes the connection fail quickly.
            conn.SetValue(null, Ui.Encrypt("Data Source=127.0.0.1,1;Connect Timeout=2", secret("key"), secret("iv")));
            try
            {
                Ui.Run(() =>
                {
                    Form main = null;
                    // Show runs inside Answer because the load error opens a message box while the
                    // form is being shown; exactly one is expected.
                    Assert.StartsWith("Unable to load dashboard: ", Assert.Single(Ui.Answer(() => main = Ui.Show(new MainForm()))));
                    // After the failure the dashboard list stays empty.
                    Assert.Empty(Ui.Find<ListView>(main, "listView1").Items);
                    main.Close();
                    Form form = null;
                    Assert.StartsWith("Database Error: ", Assert.Single(Ui.Answer(() => form = Ui.Show(new ucMarkAttendance()))));
                    form.Close();
                });
            }
            finally
            {
                // The real connection string is put back even if an assertion fails, so later
                // tests still reach the database.
                conn.SetValue(null, saved);
            }
        }

        [Fact]
        public void Report_ShowsTheShiftsPapersWithTheirAttendance()
        {
            // One attendance row for roll number 2009 at a fixed afternoon time; the report later
            // shows it as PHY-202's single present candidate.
            Ui.AddAttendance("2009", new DateTime(2026, 12, 1, 13, 40, 0));
            Ui.Run(() =>
            {
                var page = new ucAttendanceReport();
                Form form = Ui.Show(page);
                // Show requires a shift to be chosen first.
                Assert.Equal(new[] { "Please select a shift first." }, Ui.Click(page, "btnShow"));
                Ui.Find<ComboBox>(page, "cmbShift").SelectedItem = "Evening";
                Assert.Empty(Ui.Click(page, "btnShow"));
                var table = (DataTable)Ui.Find<DataGridView>(page, "dgvReport").DataSource;
                Assert.Equal(new object[] { "MTH-201", "PHY-202" }, table.Rows.Cast<DataRow>().Select(r => r["Paper"]));
                DataRow physics = table.Rows[1];
                // Convert.ToInt64 reads the counts whatever integer type the query returned: 10 on
                // the roll, 1 present, 9 absent.
                Assert.Equal(new long[] { 10, 1, 9 }, new[] { "TotalCandidates", "Present", "Absent" }.Select(c => Convert.ToInt64(physics[c])));
                form.Close();
            });
        }
    }
}
