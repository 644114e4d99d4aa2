/*
 * Enrolls candidates by capturing both thumbs on a SecuGen reader, and later identifies them by
 * comparing one fresh capture with every stored template before logging attendance. The Load
 * handler opens the device and sizes imageBuffer. Every capture writes into that one buffer,
 * ShowFingerprintImage draws whatever it holds, and ResetForm zeroes it. Fetch reads a candidate's
 * name and father name from separate slip tables and enables or disables Register by the outcome.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using EnterpriseBiometricApp;
using SecuGen.FDxSDKPro.Windows;

namespace PELRANIA
{
    public partial class uc_CandiateList : UserControl
    {
        // SecuGen Fingerprint Manager Object
        private SGFingerPrintManager m_FPM;
        /// <summary>
        /// Raw sensor image with one byte per pixel, stored in rows of imgWidth; allocated once in
        /// Load, so each new capture overwrites the previous image.
        /// </summary>
        private Byte[] imageBuffer;
        private Int32 imgWidth;
        private Int32 imgHeight;

        public uc_CandiateList()
        {   
            InitializeComponent();
        }

        private void uc_CandiateList_Load(object sender, EventArgs e)
        {
            // An Init result other than ERROR_NONE skips device setup, which leaves imageBuffer
            // null and imgWidth zero; ShowFingerprintImage checks for exactly that state.
            m_FPM = new SGFingerPrintManager();
            Int32 iError = m_FPM.Init(SGFPMDeviceName.DEV_AUTO);

            if (iError == (Int32)SGFPMError.ERROR_NONE)
            {
                // Device kholein
                m_FPM.OpenDevice(0);

                // Sensor ki physical width aur height nikalein
                SGFPMDeviceInfoParam info = new SGFPMDeviceInfoParam();
                // The dimensions come from the attached device, so the buffer fits its sensor; for
                // example, a 260 x 300 image needs a 78,000-byte buffer.
                m_FPM.GetDeviceInfo(info);
                imgWidth = info.ImageWidth;
                imgHeight = info.ImageHeight;

                // Is width aur height ke hisab se memory allocate karein
                imageBuffer = new Byte[imgWidth * imgHeight];
            }
            else
            {
                MessageBox.Show("Init Failed. Check USB connection.");
            }
        }

        private void btnRegister_Click_1(object sender, EventArgs e)
        {
            string rollNo = txtRollNo.Text.Trim();
            if (string.IsNullOrEmpty(rollNo))
            {
                MessageBox.Show("Enter Roll Number first.");
                return;
            }

            // 1. Left Thumb
            MessageBox.Show("Place LEFT thumb on sensor");
            // Captures run strictly left then right, each after a blocking prompt; if either
            // returns null, nothing is written to the database and the current images stay on
            // screen.
            byte[] leftTemplate = CaptureFingerprint(leftThumb);
            if (leftTemplate == null) return;

            // 2. Right Thumb
            MessageBox.Show("Place RIGHT thumb on sensor");
            byte[] rightTemplate = CaptureFingerprint(rightThumb);
            if (rightTemplate == null) return;

            // DB Save
            if (!SaveStudentTemplates(rollNo, leftTemplate, rightTemplate)) return;
            // Reached only after the insert succeeds; ResetForm then clears the roll number, both
            // pictures and the raw buffer for the next candidate.
            MessageBox.Show("Student Registered Successfully!");
            ResetForm();
        }

        /// <summary>
        /// Fills imageBuffer, draws it into targetBox, then builds a template from it; returns null
        /// if capture or template creation fails, and shows a message only for a capture failure.
        /// </summary>
        private byte[] CaptureFingerprint(PictureBox targetBox)
        {
            // Image capture function
            int result = m_FPM.GetImageEx(imageBuffer, 5000, targetBox.Handle.ToInt32(), 80);

            if (result != (int)SGFPMError.ERROR_NONE)
            {
                MessageBox.Show("Capture Error: " + result.ToString());
                return null;
            }

            // 1. UI par image dikhane ke liye display karein

            ShowFingerprintImage(targetBox);


            // 2. Template Banayein
            int templateSize = 0;
            // The template array is sized to the SDK's maximum template size, and that full-length
            // array is what gets stored or matched.
            m_FPM.GetMaxTemplateSize(ref templateSize); 
            byte[] template = new byte[templateSize];

            result = m_FPM.CreateTemplate(imageBuffer, template);
            return result == (int)SGFPMError.ERROR_NONE ? template : null;
        }

        private void ShowFingerprintImage(PictureBox targetBox)
        {
            if (imageBuffer == null || imgWidth == 0) return;

            // 1. Grayscale Bitmap (8bpp) banayein
            Bitmap bmp = new Bitmap(imgWidth, imgHeight, PixelFormat.Format8bppIndexed);

            // 2. Palette set karein (Black and White pixels ke liye)
            ColorPalette ncp = bmp.Palette;
            // Each palette index maps to the gray level of the same value, so a raw byte of 0
            // shows black and 255 shows white.
            for (int i = 0; i < 256; i++) ncp.Entries[i] = Color.FromArgb(i, i, i);
            bmp.Palette = ncp;

            // 3. Raw pixels ko Bitmap memory mein copy karein
            BitmapData bData = bmp.LockBits(new Rectangle(0, 0, imgWidth, imgHeight),
                                                ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            IntPtr pNative = bData.Scan0;

            // Har line (row) ko copy karna
            for (int i = 0; i < imgHeight; i++)
            {
                // Rows are copied one at a time because Stride is padded to a multiple of four
                // bytes; with a width of 258, row i is read from offset i * 258 but written at i *
                // 260.
                IntPtr destLine = new IntPtr(pNative.ToInt64() + (i * bData.Stride));
                Marshal.Copy(imageBuffer, i * imgWidth, destLine, imgWidth);
            }
            bmp.UnlockBits(bData);

            // 4. PictureBox mein set karein
            targetBox.SizeMode = PictureBoxSizeMode.Zoom;
            if (targetBox.Image != null) targetBox.Image.Dispose();
            targetBox.Image = bmp;
            targetBox.Refresh();
        }

        /// <summary>
        /// Inserts one row with both templates. Exceptions are shown in a message box and not
        /// rethrown; false is then returned.
        /// </summary>
        private bool SaveStudentTemplates(string rollNo, byte[] leftTemplate, byte[] rightTemplate)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DB.Conn))
                {
                    con.Open();
                    // Ensure your table has LeftThumb and RightThumb as VARBINARY
                    string query = "INSERT INTO Candidates (RollNo, LeftThumb, RightThumb) VALUES (@RollNo, @Left, @Right)";
                    using (SqlCommand cmd = new SqlCommand(query, con))
                    {
                        cmd.Parameters.AddWithValue("@RollNo", rollNo);
                        cmd.Parameters.AddWithValue("@Left", leftTemplate);
                        cmd.Parameters.AddWithValue("@Right", rightTemplate);
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("Database Error: " + ex.Message); return false; }
        }

        private void btnMarkAttendance_Click_1(object sender, EventArgs e)
        {
            // 1. Purana display saaf karein
            if (leftThumb.Image != null) { leftThumb.Image.Dispose(); leftThumb.Image = null; }
            if (rightThumb.Image != null) { rightThumb.Image.Dispose(); rightThumb.Image = null; }

            byte[] capturedLeft = CaptureFingerprint(leftThumb);
            if (capturedLeft == null) return;

            // 2. Matching function mein matchedSide ka hisaab handle karein
            string matchedSide;
            // matchedSide stays empty when no row matches, and is null when the scan fails.
            string rollNo = MatchFingerprint(capturedLeft, out matchedSide);
            // A null side means the database scan threw and has already shown its error, so
            // nothing more is reported.
            if (matchedSide == null) return;

            if (!string.IsNullOrEmpty(rollNo))
            {
                // 3. Sahi thumb ka logic
                if (matchedSide == "LEFT")
                {
                    ShowFingerprintImage(leftThumb);
                    rightThumb.Image = null;
                }
                else if (matchedSide == "RIGHT")
                {
                    // For a right-thumb match the capture moves from the left box to the right
                    // one, and the left bitmap drawn during capture is disposed.
                    ShowFingerprintImage(rightThumb);
                    if (leftThumb.Image != null) { leftThumb.Image.Dispose(); leftThumb.Image = null; }
                }

                // The success message appears only after the attendance insert succeeds; on
                // failure, MarkAttendanceInDb has already shown the exception.
                if (!MarkAttendanceInDb(rollNo)) return;
                MessageBox.Show($"Match Found! Roll No: {rollNo}\nMatched Side: {matchedSide} Thumb");
            }
            else
            {
                MessageBox.Show("No match found!");
                ResetForm();
            }
        }

        internal static bool MarkAttendanceInDb(string rollNo)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DB.Conn))
                {
                    con.Open();
                    string query = "INSERT INTO Attendance (RollNo, AttendanceDate, AttendanceTime) VALUES (@RollNo, @Date, @Time)";
                    SqlCommand cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@RollNo", rollNo);
                    cmd.Parameters.AddWithValue("@Date", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@Time", DateTime.Now);
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }

        /// <summary>
        /// Scans every candidate, checking left before right, and the first match in read order
        /// wins. A DBNull thumb makes the cast throw, which ends the scan with null and a null side.
        /// </summary>
        private string MatchFingerprint(byte[] capturedTemplate, out string matchedSide)
        {
            // The empty string is the no-match value; the catch replaces it with null so the
            // caller can tell a failed scan from a clean miss.
            matchedSide = ""; // Initialize kiya gaya hai
            try
            {
                using (SqlConnection con = new SqlConnection(DB.Conn))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("SELECT RollNo, LeftThumb, RightThumb FROM Candidates", con);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string roll = reader.GetString(0);
                            byte[] dbLeft = (byte[])reader["LeftThumb"];
                            byte[] dbRight = (byte[])reader["RightThumb"];

                            if (IsMatch(capturedTemplate, dbLeft))
                            {
                                matchedSide = "LEFT";
                                return roll;
                            }
                            
                            if (IsMatch(capturedTemplate, dbRight))
                            {
                                matchedSide = "RIGHT";
                                return roll;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); matchedSide = null; }
            return null;
        }

        private bool IsMatch(byte[] captured, byte[] reference)
        {
            // matched starts false, and only this ref flag decides the result; MatchTemplate's
            // return code is not read.
            bool matched = false;
            // Match logic (Fingerprint Level)
            m_FPM.MatchTemplate(captured, reference, SGFPMSecurityLevel.HIGHER, ref matched);
            return matched;
        }

        private void ResetForm()
        {
            txtRollNo.Clear();
            if (leftThumb.Image != null) { leftThumb.Image.Dispose(); leftThumb.Image = null; }
            if (rightThumb.Image != null) { rightThumb.Image.Dispose(); rightThumb.Image = null; }
            // Zeroing keeps the allocation for the next capture, so a later ShowFingerprintImage
            // call draws an all-black image and not the previous print.
            if (imageBuffer != null) { Array.Clear(imageBuffer, 0, imageBuffer.Length); }
            txtRollNo.Focus();
        }

        private void btnFetch_Click(object sender, EventArgs e)
        {
            string rollNo = txtRollNo.Text.Trim();

            if (string.IsNullOrEmpty(rollNo))
            {
                MessageBox.Show("Please enter a Roll Number first.");
                return;
            }

            bool isFetched = FetchCandidateData(rollNo);

            if (isFetched)
            {
                btnRegister.Enabled = true;
                
            }
            else
            {
                btnRegister.Enabled = false;
                MessageBox.Show("No candidate record found for this Roll Number. Check the number again.");
            }

        }

        /// <summary>
        /// Returns true only when the join yields a row; both an empty result and an exception
        /// return false, but only the exception shows a message here. TOP 1 keeps a single row even
        /// when several detail rows share the roll number.
        /// </summary>
        private bool FetchCandidateData(string rollNo)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DB.Conn))
                {
                    con.Open();

                    // SQL Query with JOIN
                    string query = @"
                SELECT TOP 1
                    p.NAME, p.FNAME, p.ROLLNO, p.INSTITE_NAME, 
                    p.FINALCENTER, p.SHIFT, d.DETAILEDCODEDESCR, 
                    d.PAPERDATE, d.REPORTINGTIME, d.PAPERTIME
                FROM [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_PERSONALINFO_225] p
                INNER JOIN [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_DETAIL_225] d
                    ON p.ROLLNO = d.ROLLNO
                WHERE p.ROLLNO = @RollNo";

                    using (SqlCommand cmd = new SqlCommand(query, con))
                    {
                        cmd.Parameters.AddWithValue("@RollNo", rollNo);

                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {

                                // UI mein data bharein
                                lblName.Text = reader["NAME"].ToString();
                                lblFatherName.Text = reader["FNAME"].ToString();
                               

                                panelDetails.Visible = true;
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("Fetch Error: " + ex.Message); }

            return false;
        }


    }
}
