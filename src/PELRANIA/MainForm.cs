using System.Windows.Forms;

namespace PELRANIA
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            ShowPage(new ucDashboard(), true);
        }

        /// <summary>
        /// Shows the page in the page panel, docked to fill it. With disposeCurrent the page shown
        /// before is removed and disposed; otherwise it is only removed.
        /// </summary>
        public void ShowPage(UserControl page, bool disposeCurrent)
        {
            while (panelPage.Controls.Count > 0)
            {
                Control current = panelPage.Controls[0];
                panelPage.Controls.Remove(current);
                if (disposeCurrent) current.Dispose();
            }
            page.Dock = DockStyle.Fill;
            panelPage.Controls.Add(page);
        }
    }
}
