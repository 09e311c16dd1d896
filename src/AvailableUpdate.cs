using System;
using System.Windows.Forms;

namespace AlmeLin
{
    /// <summary>
    /// Says that a new version of the add-in is available.
    /// </summary>
    public partial class AvailableUpdate : Form
    {
        public AvailableUpdate()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
