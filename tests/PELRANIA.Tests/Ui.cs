using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EnterpriseBiometricApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELRANIA.Tests
{
    /// <summary>Drives the program as a user would: its windows on a UI thread of their own, its
    /// message boxes answered, fingers put on the scanner stand-in's sensor file.</summary>
    internal static class Ui
    {
        public static readonly string Sensor = Environment.GetEnvironmentVariable("SGFPM_SENSOR_IMAGE")
                                               ?? Path.Combine(Path.GetTempPath(), "pelrania-sensor.raw");

        static Ui()
        {
            Environment.SetEnvironmentVariable("SGFPM_SENSOR_IMAGE", Sensor);
            UserSession.Username = ConfigurationManager.AppSettings["Username"];
        }

        /// <summary>Runs body on a new UI thread and rethrows what it threw.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() => { try { body(); } catch (Exception ex) { error = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Shows the control (a page in a form, or a form) and lets it load.</summary>
        public static Form Show(Control control)
        {
            Form form = control as Form ?? new Form { ClientSize = new System.Drawing.Size(1300, 800) };
            if (form != control) { control.Dock = DockStyle.Fill; form.Controls.Add(control); }
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();

        /// <summary>Clicks the button and answers every message box it opens: notes the text, lets
        /// onMessage act on it, then presses OK. Returns the texts in order.</summary>
        public static List<string> Click(Control parent, string button, Action<string> onMessage = null) =>
            Answer(() => Find<Button>(parent, button).PerformClick(), onMessage);

        /// <summary>Does the action and answers every message box it opens, as Click does.</summary>
        public static List<string> Answer(Action action, Action<string> onMessage = null)
        {
            var texts = new List<string>();
            FieldInfo textField = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == textField.DeclaringType && f.Visible).ToList())
                {
                    string text = (string)textField.GetValue(box);
                    texts.Add(text);
                    onMessage?.Invoke(text);
                    box.DialogResult = DialogResult.OK;
                    box.Close();
                }
            };
            timer.Start();
            action();
            Application.DoEvents();
            timer.Stop();
            timer.Dispose();
            return texts;
        }

        /// <summary>A finger: 400 patches of random gray, one per template cell, the same for the same seed.</summary>
        public static byte[] Finger(int seed)
        {
            var random = new Random(seed);
            byte[] cells = new byte[400], image = new byte[260 * 300];
            random.NextBytes(cells);
            for (int i = 0; i < image.Length; i++) image[i] = cells[(i / 260 / 15) * 20 + (i % 260) / 13];
            return image;
        }

        public static void PutFinger(byte[] image) => File.WriteAllBytes(Sensor, image);

        /// <summary>Captures the finger through the program's scanner and makes its template, as the pages do.</summary>
        public static byte[] Template(byte[] finger)
        {
            PutFinger(finger);
            Assert.Equal(0, BiometricManager.Scanner.GetImageEx(BiometricManager.ImageBuffer, 5000, 0, 80));
            int size = 0;
            BiometricManager.Scanner.GetMaxTemplateSize(ref size);
            byte[] template = new byte[size];
            Assert.Equal(0, BiometricManager.Scanner.CreateTemplate(BiometricManager.ImageBuffer, template));
            return template;
        }

        public static string Encrypt(string text, string key, string iv)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Convert.FromBase64String(key), Convert.FromBase64String(iv)))
                return Convert.ToBase64String(encryptor.TransformFinalBlock(Encoding.UTF8.GetBytes(text), 0, text.Length));
        }

        public static object Scalar(string sql, params object[] nameValues)
        {
            using (SqlConnection con = DB.Get())
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        public static void AddAttendance(string rollNo, DateTime when) =>
            Scalar("INSERT INTO Attendance (RollNo, AttendanceDate, AttendanceTime) VALUES (@RollNo, @Date, @Time)",
                   "@RollNo", rollNo, "@Date", when.Date, "@Time", when);

        public static int Attendance(string rollNo) =>
            Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Attendance WHERE RollNo = @RollNo", "@RollNo", rollNo));
    }
}
