namespace AlmeLin
{
    partial class FrmConfigure
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkRemoveAttachments;
        private System.Windows.Forms.CheckBox chkMarkAsRead;
        private System.Windows.Forms.CheckBox chkCheckDomains;
        private System.Windows.Forms.CheckBox chkProfanityFilter;
        private System.Windows.Forms.CheckBox chkKeepLog;
        private System.Windows.Forms.CheckBox chkDeepScan;
        private System.Windows.Forms.CheckBox chkShowTimeLine;
        private System.Windows.Forms.CheckBox chkSocialMediaScan;
        private System.Windows.Forms.CheckBox chkAutoDrop;
        private System.Windows.Forms.ComboBox cbSpamAction;
        private System.Windows.Forms.Label lblSpamAction;
        private System.Windows.Forms.NumericUpDown nudSpamThreshold;
        private System.Windows.Forms.Label lblSpamThreshold;
        private System.Windows.Forms.ListBox lbAccounts;
        private System.Windows.Forms.Button btnAddAccount;
        private System.Windows.Forms.Button btnRemoveAccount;
        private System.Windows.Forms.Button btnOK;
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
            this.chkRemoveAttachments = new System.Windows.Forms.CheckBox();
            this.chkMarkAsRead = new System.Windows.Forms.CheckBox();
            this.chkCheckDomains = new System.Windows.Forms.CheckBox();
            this.chkProfanityFilter = new System.Windows.Forms.CheckBox();
            this.chkKeepLog = new System.Windows.Forms.CheckBox();
            this.chkDeepScan = new System.Windows.Forms.CheckBox();
            this.chkShowTimeLine = new System.Windows.Forms.CheckBox();
            this.chkSocialMediaScan = new System.Windows.Forms.CheckBox();
            this.chkAutoDrop = new System.Windows.Forms.CheckBox();
            this.cbSpamAction = new System.Windows.Forms.ComboBox();
            this.lblSpamAction = new System.Windows.Forms.Label();
            this.nudSpamThreshold = new System.Windows.Forms.NumericUpDown();
            this.lblSpamThreshold = new System.Windows.Forms.Label();
            this.lbAccounts = new System.Windows.Forms.ListBox();
            this.btnAddAccount = new System.Windows.Forms.Button();
            this.btnRemoveAccount = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpamThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // chkRemoveAttachments
            // 
            this.chkRemoveAttachments.AutoSize = true;
            this.chkRemoveAttachments.Location = new System.Drawing.Point(12, 12);
            this.chkRemoveAttachments.Name = "chkRemoveAttachments";
            this.chkRemoveAttachments.Size = new System.Drawing.Size(330, 20);
            this.chkRemoveAttachments.Tag = "RemoveAttachments";
            this.chkRemoveAttachments.Text = "Remove attachments from spam (a copy goes to Backups)";
            // 
            // chkMarkAsRead
            // 
            this.chkMarkAsRead.Location = new System.Drawing.Point(12, 36);
            this.chkMarkAsRead.Name = "chkMarkAsRead";
            this.chkMarkAsRead.Size = new System.Drawing.Size(330, 20);
            this.chkMarkAsRead.Tag = "MarkAsRead";
            this.chkMarkAsRead.Text = "Mark spam as read";
            // 
            // chkCheckDomains
            // 
            this.chkCheckDomains.Location = new System.Drawing.Point(12, 60);
            this.chkCheckDomains.Name = "chkCheckDomains";
            this.chkCheckDomains.Size = new System.Drawing.Size(330, 20);
            this.chkCheckDomains.Tag = "CheckDomains";
            this.chkCheckDomains.Text = "Look up the sender's domain when scanning the Inbox";
            // 
            // chkProfanityFilter
            // 
            this.chkProfanityFilter.Location = new System.Drawing.Point(12, 84);
            this.chkProfanityFilter.Name = "chkProfanityFilter";
            this.chkProfanityFilter.Size = new System.Drawing.Size(330, 20);
            this.chkProfanityFilter.Tag = "ProfanityFilter";
            this.chkProfanityFilter.Text = "Filter profanities";
            // 
            // chkKeepLog
            // 
            this.chkKeepLog.Location = new System.Drawing.Point(12, 108);
            this.chkKeepLog.Name = "chkKeepLog";
            this.chkKeepLog.Size = new System.Drawing.Size(330, 20);
            this.chkKeepLog.Tag = "KeepLog";
            this.chkKeepLog.Text = "Keep a log";
            // 
            // chkDeepScan
            // 
            this.chkDeepScan.Location = new System.Drawing.Point(12, 132);
            this.chkDeepScan.Name = "chkDeepScan";
            this.chkDeepScan.Size = new System.Drawing.Size(330, 20);
            this.chkDeepScan.Tag = "DeepScan";
            this.chkDeepScan.Text = "Deep scan the message text";
            // 
            // chkShowTimeLine
            // 
            this.chkShowTimeLine.Location = new System.Drawing.Point(12, 156);
            this.chkShowTimeLine.Name = "chkShowTimeLine";
            this.chkShowTimeLine.Size = new System.Drawing.Size(330, 20);
            this.chkShowTimeLine.Tag = "ShowTimeLine";
            this.chkShowTimeLine.Text = "Show the Twitter timeline at start";
            // 
            // chkSocialMediaScan
            // 
            this.chkSocialMediaScan.Location = new System.Drawing.Point(12, 180);
            this.chkSocialMediaScan.Name = "chkSocialMediaScan";
            this.chkSocialMediaScan.Size = new System.Drawing.Size(330, 20);
            this.chkSocialMediaScan.Tag = "SocialMediaScan";
            this.chkSocialMediaScan.Text = "Scan Twitter notifications";
            // 
            // chkAutoDrop
            // 
            this.chkAutoDrop.Location = new System.Drawing.Point(12, 204);
            this.chkAutoDrop.Name = "chkAutoDrop";
            this.chkAutoDrop.Size = new System.Drawing.Size(330, 20);
            this.chkAutoDrop.Tag = "AutoDrop";
            this.chkAutoDrop.Text = "Unfollow Twitter spammers automatically";
            // 
            // lblSpamAction
            // 
            this.lblSpamAction.Location = new System.Drawing.Point(12, 234);
            this.lblSpamAction.Size = new System.Drawing.Size(120, 20);
            this.lblSpamAction.Text = "Spam goes to:";
            // 
            // cbSpamAction
            // 
            this.cbSpamAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpamAction.Items.AddRange(new object[] {
            "Junk E-mail",
            "Quarantined Messages",
            "Deleted (removed)"});
            this.cbSpamAction.Location = new System.Drawing.Point(140, 234);
            this.cbSpamAction.Name = "cbSpamAction";
            this.cbSpamAction.Size = new System.Drawing.Size(200, 21);
            // 
            // lblSpamThreshold
            // 
            this.lblSpamThreshold.Location = new System.Drawing.Point(12, 262);
            this.lblSpamThreshold.Size = new System.Drawing.Size(120, 20);
            this.lblSpamThreshold.Text = "Deep scan threshold:";
            // 
            // nudSpamThreshold
            // 
            this.nudSpamThreshold.Location = new System.Drawing.Point(140, 262);
            this.nudSpamThreshold.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.nudSpamThreshold.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudSpamThreshold.Name = "nudSpamThreshold";
            this.nudSpamThreshold.Size = new System.Drawing.Size(80, 20);
            // 
            // lbAccounts
            // 
            this.lbAccounts.Location = new System.Drawing.Point(12, 290);
            this.lbAccounts.Name = "lbAccounts";
            this.lbAccounts.Size = new System.Drawing.Size(200, 60);
            // 
            // btnAddAccount
            // 
            this.btnAddAccount.Location = new System.Drawing.Point(220, 290);
            this.btnAddAccount.Name = "btnAddAccount";
            this.btnAddAccount.Size = new System.Drawing.Size(120, 25);
            this.btnAddAccount.Text = "Add Twitter account";
            this.btnAddAccount.Click += new System.EventHandler(this.btnAddAccount_Click);
            // 
            // btnRemoveAccount
            // 
            this.btnRemoveAccount.Location = new System.Drawing.Point(220, 320);
            this.btnRemoveAccount.Name = "btnRemoveAccount";
            this.btnRemoveAccount.Size = new System.Drawing.Size(120, 25);
            this.btnRemoveAccount.Text = "Remove account";
            this.btnRemoveAccount.Click += new System.EventHandler(this.btnRemoveAccount_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(184, 358);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            // 
            // FrmConfigure
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 394);
            this.Controls.Add(this.chkRemoveAttachments);
            this.Controls.Add(this.chkMarkAsRead);
            this.Controls.Add(this.chkCheckDomains);
            this.Controls.Add(this.chkProfanityFilter);
            this.Controls.Add(this.chkKeepLog);
            this.Controls.Add(this.chkDeepScan);
            this.Controls.Add(this.chkShowTimeLine);
            this.Controls.Add(this.chkSocialMediaScan);
            this.Controls.Add(this.chkAutoDrop);
            this.Controls.Add(this.cbSpamAction);
            this.Controls.Add(this.lblSpamAction);
            this.Controls.Add(this.nudSpamThreshold);
            this.Controls.Add(this.lblSpamThreshold);
            this.Controls.Add(this.lbAccounts);
            this.Controls.Add(this.btnAddAccount);
            this.Controls.Add(this.btnRemoveAccount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmConfigure";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configure Garsavia";
            ((System.ComponentModel.ISupportInitialize)(this.nudSpamThreshold)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
