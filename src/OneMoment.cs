using System.Windows.Forms;

namespace AlmeLin
{
    /// <summary>
    /// A small window that says what is being done while the work runs.
    /// </summary>
    public partial class OneMoment : Form
    {
        public OneMoment()
        {
            InitializeComponent();
        }
    }
}
