namespace AlmeLin
{
    partial class SocialProfile
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblinfo;
        public System.Windows.Forms.ListView lvProfile;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.PictureBox pbAvatar;
        public System.Windows.Forms.Label lblbio;
        public System.Windows.Forms.Label lbltweet;
        private System.Windows.Forms.Button btnUnfollow;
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
            this.lblinfo = new System.Windows.Forms.Label();
            this.lvProfile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pbAvatar = new System.Windows.Forms.PictureBox();
            this.lblbio = new System.Windows.Forms.Label();
            this.lbltweet = new System.Windows.Forms.Label();
            this.btnUnfollow = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).BeginInit();
            this.SuspendLayout();
            // 
            // lblinfo
            // 
            this.lblinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblinfo.Location = new System.Drawing.Point(96, 12);
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(300, 30);
            // 
            // pbAvatar
            // 
            this.pbAvatar.Location = new System.Drawing.Point(12, 12);
            this.pbAvatar.Name = "pbAvatar";
            this.pbAvatar.Size = new System.Drawing.Size(73, 73);
            // 
            // lvProfile
            // 
            this.lvProfile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvProfile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvProfile.Location = new System.Drawing.Point(12, 96);
            this.lvProfile.Name = "lvProfile";
            this.lvProfile.Size = new System.Drawing.Size(384, 150);
            this.lvProfile.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Width = 120;
            this.columnHeader2.Width = 240;
            // 
            // lblbio
            // 
            this.lblbio.Location = new System.Drawing.Point(96, 46);
            this.lblbio.Name = "lblbio";
            this.lblbio.Size = new System.Drawing.Size(300, 40);
            // 
            // lbltweet
            // 
            this.lbltweet.Location = new System.Drawing.Point(12, 252);
            this.lbltweet.Name = "lbltweet";
            this.lbltweet.Size = new System.Drawing.Size(384, 40);
            // 
            // btnUnfollow
            // 
            this.btnUnfollow.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnUnfollow.Location = new System.Drawing.Point(240, 298);
            this.btnUnfollow.Name = "btnUnfollow";
            this.btnUnfollow.Size = new System.Drawing.Size(75, 25);
            this.btnUnfollow.Text = "Unfollow";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(321, 298);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "Close";
            // 
            // SocialProfile
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(408, 335);
            this.Controls.Add(this.lblinfo);
            this.Controls.Add(this.pbAvatar);
            this.Controls.Add(this.lvProfile);
            this.Controls.Add(this.lblbio);
            this.Controls.Add(this.lbltweet);
            this.Controls.Add(this.btnUnfollow);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SocialProfile";
            this.ShowInTaskbar = false;
            this.Text = "Profile";
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
