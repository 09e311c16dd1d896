namespace AlmeLin
{
    partial class SocialDirectMessages
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnClose;

        private System.Windows.Forms.Button btnDeleteMsg;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btndeleteallmsg;
        private System.Windows.Forms.ImageList imageList1;

        private System.Windows.Forms.Panel panel7;
        public System.Windows.Forms.Label lblinfo;
        private System.Windows.Forms.TabControl tcMessages;
        private System.Windows.Forms.TabPage tpdirectmessages;
        private System.Windows.Forms.TabPage tpDirectMessagesSent;
        public System.Windows.Forms.ListView lvDirectMessages;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TabPage tpMentions;
        public System.Windows.Forms.ListView lvmentions;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        public System.Windows.Forms.ListView lvDMsent;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.TabPage tpMyTweets;
        public System.Windows.Forms.ListView lvMyTweets;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.Button btnUnfollow;
        private System.Windows.Forms.Button btnViewProfile;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ColumnHeader columnHeader13;
            System.Windows.Forms.ColumnHeader columnHeader7;
            System.Windows.Forms.ColumnHeader columnHeader1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SocialDirectMessages));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblinfo = new System.Windows.Forms.Label();
            this.tcMessages = new System.Windows.Forms.TabControl();
            this.tpdirectmessages = new System.Windows.Forms.TabPage();
            this.lvDirectMessages = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tpDirectMessagesSent = new System.Windows.Forms.TabPage();
            this.lvDMsent = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.tpMentions = new System.Windows.Forms.TabPage();
            this.lvmentions = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.tpMyTweets = new System.Windows.Forms.TabPage();
            this.lvMyTweets = new System.Windows.Forms.ListView();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.btnViewProfile = new System.Windows.Forms.Button();
            this.btndeleteallmsg = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnUnfollow = new System.Windows.Forms.Button();
            this.btnDeleteMsg = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            columnHeader13 = new System.Windows.Forms.ColumnHeader();
            columnHeader7 = new System.Windows.Forms.ColumnHeader();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel7.SuspendLayout();
            this.tcMessages.SuspendLayout();
            this.tpdirectmessages.SuspendLayout();
            this.tpDirectMessagesSent.SuspendLayout();
            this.tpMentions.SuspendLayout();
            this.tpMyTweets.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader13
            // 
            columnHeader13.Text = "From";
            columnHeader13.Width = 120;
            // 
            // columnHeader7
            // 
            columnHeader7.Text = "From";
            columnHeader7.Width = 120;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "To";
            columnHeader1.Width = 120;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "announce.png");
            this.imageList1.Images.SetKeyName(1, "mail.png");
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.panel7.Controls.Add(this.lblinfo);
            this.panel7.Location = new System.Drawing.Point(13, 10);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(689, 35);
            this.panel7.TabIndex = 34;
            // 
            // lblinfo
            // 
            this.lblinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblinfo.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblinfo.Location = new System.Drawing.Point(0, 0);
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(689, 35);
            this.lblinfo.TabIndex = 0;
            // 
            // tcMessages
            // 
            this.tcMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMessages.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcMessages.Controls.Add(this.tpdirectmessages);
            this.tcMessages.Controls.Add(this.tpDirectMessagesSent);
            this.tcMessages.Controls.Add(this.tpMentions);
            this.tcMessages.Controls.Add(this.tpMyTweets);
            this.tcMessages.Location = new System.Drawing.Point(13, 51);
            this.tcMessages.Name = "tcMessages";
            this.tcMessages.SelectedIndex = 0;
            this.tcMessages.ShowToolTips = true;
            this.tcMessages.Size = new System.Drawing.Size(687, 260);
            this.tcMessages.TabIndex = 35;
            this.tcMessages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcMessages_Selecting);
            // 
            // tpdirectmessages
            // 
            this.tpdirectmessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpdirectmessages.Controls.Add(this.lvDirectMessages);
            this.tpdirectmessages.Location = new System.Drawing.Point(4, 25);
            this.tpdirectmessages.Margin = new System.Windows.Forms.Padding(0);
            this.tpdirectmessages.Name = "tpdirectmessages";
            this.tpdirectmessages.Size = new System.Drawing.Size(679, 231);
            this.tpdirectmessages.TabIndex = 0;
            this.tpdirectmessages.Text = "Direct Messages Received";
            this.tpdirectmessages.UseVisualStyleBackColor = true;
            // 
            // lvDirectMessages
            // 
            this.lvDirectMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDirectMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader13,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lvDirectMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDirectMessages.FullRowSelect = true;
            this.lvDirectMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDirectMessages.Location = new System.Drawing.Point(0, 0);
            this.lvDirectMessages.Name = "lvDirectMessages";
            this.lvDirectMessages.ShowItemToolTips = true;
            this.lvDirectMessages.Size = new System.Drawing.Size(677, 229);
            this.lvDirectMessages.StateImageList = this.imageList1;
            this.lvDirectMessages.TabIndex = 1;
            this.lvDirectMessages.UseCompatibleStateImageBehavior = false;
            this.lvDirectMessages.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Message";
            this.columnHeader2.Width = 390;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 1;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 1;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Type";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Date";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 85;
            // 
            // tpDirectMessagesSent
            // 
            this.tpDirectMessagesSent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpDirectMessagesSent.Controls.Add(this.lvDMsent);
            this.tpDirectMessagesSent.Location = new System.Drawing.Point(4, 25);
            this.tpDirectMessagesSent.Margin = new System.Windows.Forms.Padding(0);
            this.tpDirectMessagesSent.Name = "tpDirectMessagesSent";
            this.tpDirectMessagesSent.Size = new System.Drawing.Size(679, 231);
            this.tpDirectMessagesSent.TabIndex = 1;
            this.tpDirectMessagesSent.Text = "Direct Messages Sent";
            this.tpDirectMessagesSent.UseVisualStyleBackColor = true;
            // 
            // lvDMsent
            // 
            this.lvDMsent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDMsent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
            this.lvDMsent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDMsent.FullRowSelect = true;
            this.lvDMsent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDMsent.Location = new System.Drawing.Point(0, 0);
            this.lvDMsent.MultiSelect = false;
            this.lvDMsent.Name = "lvDMsent";
            this.lvDMsent.ShowItemToolTips = true;
            this.lvDMsent.Size = new System.Drawing.Size(677, 229);
            this.lvDMsent.StateImageList = this.imageList1;
            this.lvDMsent.TabIndex = 3;
            this.lvDMsent.UseCompatibleStateImageBehavior = false;
            this.lvDMsent.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Message";
            this.columnHeader14.Width = 390;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "";
            this.columnHeader15.Width = 1;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Width = 1;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Type";
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Date";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Width = 85;
            // 
            // tpMentions
            // 
            this.tpMentions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpMentions.Controls.Add(this.lvmentions);
            this.tpMentions.Location = new System.Drawing.Point(4, 25);
            this.tpMentions.Margin = new System.Windows.Forms.Padding(0);
            this.tpMentions.Name = "tpMentions";
            this.tpMentions.Size = new System.Drawing.Size(679, 231);
            this.tpMentions.TabIndex = 2;
            this.tpMentions.Text = "Mentions";
            this.tpMentions.UseVisualStyleBackColor = true;
            // 
            // lvmentions
            // 
            this.lvmentions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvmentions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lvmentions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvmentions.FullRowSelect = true;
            this.lvmentions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvmentions.Location = new System.Drawing.Point(0, 0);
            this.lvmentions.MultiSelect = false;
            this.lvmentions.Name = "lvmentions";
            this.lvmentions.ShowItemToolTips = true;
            this.lvmentions.Size = new System.Drawing.Size(677, 229);
            this.lvmentions.StateImageList = this.imageList1;
            this.lvmentions.TabIndex = 2;
            this.lvmentions.UseCompatibleStateImageBehavior = false;
            this.lvmentions.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Message";
            this.columnHeader8.Width = 390;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "";
            this.columnHeader9.Width = 1;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 1;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Type";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Date";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader12.Width = 85;
            // 
            // tpMyTweets
            // 
            this.tpMyTweets.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpMyTweets.Controls.Add(this.lvMyTweets);
            this.tpMyTweets.Location = new System.Drawing.Point(4, 25);
            this.tpMyTweets.Margin = new System.Windows.Forms.Padding(0);
            this.tpMyTweets.Name = "tpMyTweets";
            this.tpMyTweets.Size = new System.Drawing.Size(679, 231);
            this.tpMyTweets.TabIndex = 3;
            this.tpMyTweets.Text = "My Tweets";
            this.tpMyTweets.UseVisualStyleBackColor = true;
            // 
            // lvMyTweets
            // 
            this.lvMyTweets.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvMyTweets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader24});
            this.lvMyTweets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMyTweets.FullRowSelect = true;
            this.lvMyTweets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMyTweets.Location = new System.Drawing.Point(0, 0);
            this.lvMyTweets.Name = "lvMyTweets";
            this.lvMyTweets.ShowItemToolTips = true;
            this.lvMyTweets.Size = new System.Drawing.Size(677, 229);
            this.lvMyTweets.StateImageList = this.imageList1;
            this.lvMyTweets.TabIndex = 4;
            this.lvMyTweets.UseCompatibleStateImageBehavior = false;
            this.lvMyTweets.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Message";
            this.columnHeader20.Width = 550;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "";
            this.columnHeader21.Width = 1;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Width = 1;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Date";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader24.Width = 85;
            // 
            // btnViewProfile
            // 
            this.btnViewProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnViewProfile.Image = global::AlmeLin.Properties.Resources.student_32;
            this.btnViewProfile.Location = new System.Drawing.Point(17, 313);
            this.btnViewProfile.Name = "btnViewProfile";
            this.btnViewProfile.Size = new System.Drawing.Size(41, 41);
            this.btnViewProfile.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btnViewProfile, "View profile of selected Twitterer");
            this.btnViewProfile.UseVisualStyleBackColor = true;
            this.btnViewProfile.Click += new System.EventHandler(this.btnViewProfile_Click);
            // 
            // btndeleteallmsg
            // 
            this.btndeleteallmsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btndeleteallmsg.Image = global::AlmeLin.Properties.Resources.empty_trash_32;
            this.btndeleteallmsg.Location = new System.Drawing.Point(147, 313);
            this.btndeleteallmsg.Name = "btndeleteallmsg";
            this.btndeleteallmsg.Size = new System.Drawing.Size(41, 41);
            this.btndeleteallmsg.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btndeleteallmsg, "Delete all messages");
            this.btndeleteallmsg.UseVisualStyleBackColor = true;
            this.btndeleteallmsg.Click += new System.EventHandler(this.btndeleteallmsg_Click);
            // 
            // btnScan
            // 
            this.btnScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnScan.Image = global::AlmeLin.Properties.Resources.hot_articcle_32;
            this.btnScan.Location = new System.Drawing.Point(612, 313);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(41, 41);
            this.btnScan.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnScan, "Scan for Spam in messages");
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnUnfollow
            // 
            this.btnUnfollow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUnfollow.Image = global::AlmeLin.Properties.Resources.remove_user_32;
            this.btnUnfollow.Location = new System.Drawing.Point(60, 313);
            this.btnUnfollow.Name = "btnUnfollow";
            this.btnUnfollow.Size = new System.Drawing.Size(41, 41);
            this.btnUnfollow.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnUnfollow, "Unfollow selected Twitterer");
            this.btnUnfollow.UseVisualStyleBackColor = true;
            this.btnUnfollow.Click += new System.EventHandler(this.btnUnfollow_Click);
            // 
            // btnDeleteMsg
            // 
            this.btnDeleteMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteMsg.Image = global::AlmeLin.Properties.Resources.read_message_26;
            this.btnDeleteMsg.Location = new System.Drawing.Point(104, 313);
            this.btnDeleteMsg.Name = "btnDeleteMsg";
            this.btnDeleteMsg.Size = new System.Drawing.Size(41, 41);
            this.btnDeleteMsg.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnDeleteMsg, "Delete selected messages");
            this.btnDeleteMsg.UseVisualStyleBackColor = true;
            this.btnDeleteMsg.Click += new System.EventHandler(this.btnDeleteMsg_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = global::AlmeLin.Properties.Resources.ok_32;
            this.btnClose.Location = new System.Drawing.Point(659, 313);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(41, 41);
            this.btnClose.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnClose, "Close screen");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SocialDirectMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 362);
            this.Controls.Add(this.btnViewProfile);
            this.Controls.Add(this.tcMessages);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.btndeleteallmsg);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnUnfollow);
            this.Controls.Add(this.btnDeleteMsg);
            this.Controls.Add(this.btnClose);
            this.Name = "SocialDirectMessages";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Social Media Messages";
            this.Load += new System.EventHandler(this.SocialDirectMessages_Load);
            this.panel7.ResumeLayout(false);
            this.tcMessages.ResumeLayout(false);
            this.tpdirectmessages.ResumeLayout(false);
            this.tpDirectMessagesSent.ResumeLayout(false);
            this.tpMentions.ResumeLayout(false);
            this.tpMyTweets.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
