namespace AlmeLin
{
    partial class AvailableUpdate
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.Button btnClose;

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
            this.lblUpdate = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUpdate
            // 
            this.lblUpdate.Location = new System.Drawing.Point(12, 12);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(296, 40);
            this.lblUpdate.Text = "A new version of Garsavia is available.";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(233, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AvailableUpdate
            // 
            this.ClientSize = new System.Drawing.Size(320, 97);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AvailableUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update available";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
