using System.Windows.Forms;

namespace AlmeLin
{
    /// <summary>
    /// Shows the progress of Scan Inbox and the addresses scanned so far.
    /// </summary>
    public partial class ScanForm : Form
    {
        public ScanForm()
        {
            InitializeComponent();
        }
    }
}
