using System;
using System.Configuration;
using System.Windows.Forms;

namespace PELRANIA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The centre code: DBHandler.GetPapers passes the username as the centre code.
            UserSession.Username = ConfigurationManager.AppSettings["Username"];
            BiometricManager.Initialize();
            Application.Run(new MainForm());
            BiometricManager.Dispose();
        }
    }
}
