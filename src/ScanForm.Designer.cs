namespace AlmeLin
{
    partial class ScanForm
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblprogress;
        public System.Windows.Forms.ListBox lbScannedAddresses;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblprogress = new System.Windows.Forms.Label();
            this.lbScannedAddresses = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblprogress
            // 
            this.lblprogress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblprogress.Name = "lblprogress";
            this.lblprogress.Size = new System.Drawing.Size(360, 24);
            // 
            // lbScannedAddresses
            // 
            this.lbScannedAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbScannedAddresses.Name = "lbScannedAddresses";
            // 
            // ScanForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Controls.Add(this.lbScannedAddresses);
            this.Controls.Add(this.lblprogress);
            this.Name = "ScanForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scanning Inbox";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
