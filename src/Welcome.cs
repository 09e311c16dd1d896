using System;
using System.Windows.Forms;

namespace AlmeLin
{
    /// <summary>
    /// Shown on the first start. OK ends the first start; Cancel leaves the add-in without its
    /// buttons.
    /// </summary>
    public partial class Welcome : Form
    {
        public Welcome()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ClassesAndTools.WriteToRegistry("FirstStart", "False");
        }
    }
}
