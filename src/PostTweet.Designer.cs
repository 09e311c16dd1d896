namespace AlmeLin
{
    partial class PostTweet
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ComboBox cbAccounts;
        public System.Windows.Forms.TextBox txtTweet;
        private System.Windows.Forms.Label lblCount;
        public System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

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
            this.cbAccounts = new System.Windows.Forms.ComboBox();
            this.txtTweet = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbAccounts
            // 
            this.cbAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccounts.Location = new System.Drawing.Point(12, 12);
            this.cbAccounts.Name = "cbAccounts";
            this.cbAccounts.Size = new System.Drawing.Size(200, 21);
            // 
            // txtTweet
            // 
            this.txtTweet.Location = new System.Drawing.Point(12, 40);
            this.txtTweet.MaxLength = 140;
            this.txtTweet.Multiline = true;
            this.txtTweet.Name = "txtTweet";
            this.txtTweet.Size = new System.Drawing.Size(360, 80);
            this.txtTweet.TextChanged += new System.EventHandler(this.txtTweet_TextChanged);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(12, 128);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(60, 20);
            this.lblCount.Text = "140";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(216, 126);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.Text = "Tweet";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            // 
            // PostTweet
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 163);
            this.Controls.Add(this.cbAccounts);
            this.Controls.Add(this.txtTweet);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PostTweet";
            this.ShowInTaskbar = false;
            this.Text = "Tweet";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
