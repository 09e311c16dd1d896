/*
 * Shows one account's received and sent direct messages, its mentions and its own tweets, and lets
 * the user delete items, unfollow senders, view profiles and scan received messages for spam. Load
 * fills four list views through a TweetSharp service. Each row keeps the item id in a 1-pixel-wide
 * column, and message rows also keep a type. The delete, scan and unfollow handlers read these
 * back by sub-item index, so the column order set in MessageRow must hold. Slow handlers show a
 * OneMoment progress form centred on this one and call DoEvents so its label repaints while the
 * work runs on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TweetSharp;

namespace AlmeLin
{
    public partial class SocialDirectMessages : Form
    {
        /// <summary>
        /// Static, so every instance shares it. Load and the delete, unfollow and profile handlers
        /// all pass it as the account to act for, so it must be set before the form is shown.
        /// </summary>
        public static string AccountName = "";
        /// <summary>
        /// Spam hits from the last scan, each stored as "screen name,id,type" joined with commas.
        /// btnScan splits them back by position, so the three parts must stay in this order.
        /// </summary>
        List<string> SpamList = new List<string>();
        public SocialDirectMessages()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks each row of lvDirectMessages for spam, whatever tab is shown. It then asks
        /// whether to unfollow every flagged sender and delete their direct messages.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            OneMoment f = new OneMoment();
            f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Centres the progress form on this one. With this form 730 wide at X 100 and f 300
            // wide, X is 100 + (730 - 300) / 2 = 315; Y is worked the same way from the heights.
            f.Location = new System.Drawing.Point((this.Location.X + ((this.Width - f.Width) / 2)), (this.Location.Y + ((this.Height - f.Height) / 2)));
            f.Show();
            int TotalSPAM = 0;
            SpamList.Clear();
            int nCount = lvDirectMessages.Items.Count;
            // Starts at 1 so the first pass reads "Processing 1 of N messages".
            int iCtr = 1;
            foreach (ListViewItem lvi in lvDirectMessages.Items)
            {
                f.lblInfo.Text = "Processing " + iCtr + " of " + nCount + " messages";
                iCtr++;
                string acct = lvi.Text;
                // Lets the progress label repaint and the window respond, since the checks below
                // run on the UI thread.
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Application.DoEvents();
                // A row counts as spam when either the sender check returns true or the text scan
                // counts one or more hits. For example, a false check with a count of 2 still
                // flags the row.
                bool bIsSpam = ClassesAndTools.GetSocialMediaUserCheck(acct);
                long nSpamCount = ClassesAndTools.SocialScanMessage(lvi.SubItems[1].Text);
                if (nSpamCount > 0) bIsSpam = true;
                if (bIsSpam)
                {
                    // Stores the sender, the id (sub-item 2) and the type (sub-item 4), so the
                    // unfollow pass below works from SpamList alone and reads no list rows.
                    SpamList.Add(acct + "," + lvi.SubItems[2].Text + "," + lvi.SubItems[4].Text);
                    TotalSPAM++;
                }
            }
            // The progress form is closed and disposed before the question box, so it does not
            // stay up while the user answers.
            f.Close();
            f.Dispose();
            f = null;

            if (TotalSPAM > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                // Nothing is unfollowed or deleted unless the user answers Yes. A No still reaches
                // the SpamList.Clear below.
                if (MessageBox.Show(TotalSPAM + " Spammers found." + System.Environment.NewLine + "Do you want to un-follow them?" + System.Environment.NewLine + System.Environment.NewLine + "Un-Following does not remove any mentions from that Twitterer, those *cannot* be removed.  Any direct messages will be removed automatically." + System.Environment.NewLine, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    f = new OneMoment();
                    f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    f.Location = new System.Drawing.Point((this.Location.X + ((this.Width - f.Width) / 2)), (this.Location.Y + ((this.Height - f.Height) / 2)));
                    f.Show();
                    foreach (string SpamEntry in SpamList)
                    {
                        // row[0] is the screen name, row[1] the message id and row[2] the type, in
                        // the order joined in the scan loop.
                        string[] row = SpamEntry.Split(',');
                        ClassesAndTools.TwitterUnfollowFromAccount(SocialDirectMessages.AccountName, row[0]);
                        System.Windows.Forms.Application.DoEvents();
                        f.lblInfo.Text = row[0] + " un-followed";
                        // Only rows typed "Message" have a direct message to delete by id; the
                        // sender is unfollowed either way.
                        if (row[2] == "Message")
                        {
                            ClassesAndTools.DeleteDirectMessages(row[1], SocialDirectMessages.AccountName);
                            // RemoveByKey matches the row's Name, which MessageRow sets to the
                            // screen name.
                            lvDirectMessages.Items.RemoveByKey(row[0]);
                        }
                        // Pauses 2 milliseconds between entries.
                        System.Threading.Thread.Sleep(2);
                    }
                    f.Close();
                    f.Dispose();
                    f = null;
                }
                // Emptied so the next scan starts from an empty list.
                SpamList.Clear();
            }

        }

        /// <summary>
        /// After a Yes/No confirmation, deletes the selected rows of the shown tab. That covers
        /// received messages, the selected sent message, or the selected own tweets; the Mentions
        /// tab has no branch.
        /// </summary>
        private void btnDeleteMsg_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to delete the selected message(s)?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // The box offers only Yes and No, so any answer other than No goes on.
            if (result == System.Windows.Forms.DialogResult.No) return;

            if (tcMessages.SelectedTab == tpdirectmessages && lvDirectMessages.SelectedItems.Count > 0)
            {
                long nCount = lvDirectMessages.SelectedItems.Count;
                long nProcessed = 0;
                OneMoment f = new OneMoment();
                f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                f.Location = new System.Drawing.Point((this.Location.X + ((this.Width - f.Width) / 2)), (this.Location.Y + ((this.Height - f.Height) / 2)));
                f.Show();
                foreach (ListViewItem lvi in lvDirectMessages.SelectedItems)
                {
                    // Rows not typed "Message" are skipped and not counted, so the label's total
                    // can be larger than the number of messages actually deleted.
                    if (lvi.SubItems[4].Text == "Message")
                    {
                        nProcessed++;
                        f.lblInfo.Text = "Deleting message " + nProcessed + " of " + nCount;
                        // Sub-item 2 holds the message id that MessageRow wrote from the numeric
                        // Id.
                        string sID = lvi.SubItems[2].Text;
                        ClassesAndTools.DeleteDirectMessages(sID, SocialDirectMessages.AccountName);
                        lvDirectMessages.Items.Remove(lvi);
                    }
                }
                f.Close();
                f.Dispose();
                f = null;

            }
            if (tcMessages.SelectedTab == tpDirectMessagesSent && lvDMsent.SelectedItems.Count > 0)
            {
                // lvDMsent has MultiSelect turned off, so the user can select at most one row
                // there.
                if (lvDMsent.SelectedItems[0].SubItems[4].Text == "Message")
                {
                    string sID = lvDMsent.SelectedItems[0].SubItems[2].Text;
                    ClassesAndTools.DeleteDirectMessages(sID, SocialDirectMessages.AccountName);
                    lvDMsent.Items.Remove(lvDMsent.SelectedItems[0]);
                }
            }
            if (tcMessages.SelectedTab == tpMyTweets && lvMyTweets.SelectedItems.Count > 0)
            {
                long nCount = lvMyTweets.SelectedItems.Count;
                long nProcessed = 0;
                OneMoment f = new OneMoment();
                f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                f.Location = new System.Drawing.Point((this.Location.X + ((this.Width - f.Width) / 2)), (this.Location.Y + ((this.Height - f.Height) / 2)));
                f.Show();
                foreach (ListViewItem lvi in lvMyTweets.SelectedItems)
                {
                    // My Tweets rows keep the id in sub-item 1, not 2, because they have no
                    // screen-name column.
                    string tID = lvi.SubItems[1].Text;
                    nProcessed++;
                    f.lblInfo.Text = "Deleting tweet " + nProcessed + " of " + nCount;
                    // Lets the label show the new count before the call below runs.
                    System.Windows.Forms.Application.DoEvents();
                    ClassesAndTools.DeleteTweet(tID, SocialDirectMessages.AccountName);
                    lvMyTweets.Items.Remove(lvi);
                }
                f.Close();
                f.Dispose();
                f = null;
            }
        }

        /// <summary>
        /// Uses the list of the shown message tab, received or sent. The first selected row's text
        /// is the sender's or the recipient's account.
        /// </summary>
        private void btnUnfollow_Click(object sender, EventArgs e)
        {
            ListView shown = tcMessages.SelectedTab == tpDirectMessagesSent ? lvDMsent : lvDirectMessages;
            // On any tab other than the sent one, the received list is used. The Selecting handler
            // disables this button on Mentions and My Tweets.
            if (shown.SelectedItems.Count > 0) ClassesAndTools.TwitterUnfollowFromAccount(SocialDirectMessages.AccountName, shown.SelectedItems[0].Text);
        }

        /// <summary>
        /// Removes every row of the shown message tab, received or sent, and deletes through the
        /// service each row typed "Message". The Selecting handler disables this button on Mentions
        /// and My Tweets.
        /// </summary>
        private void btndeleteallmsg_Click(object sender, EventArgs e)
        {
            OneMoment f = new OneMoment();
            f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            f.Location = new System.Drawing.Point((this.Location.X + ((this.Width - f.Width) / 2)), (this.Location.Y + ((this.Height - f.Height) / 2)));
            f.Show();
            int DelTotal = 0;
            if (tcMessages.SelectedTab == tpdirectmessages)
            {
                string strCount = lvDirectMessages.Items.Count.ToString();
                // Loops over an ArrayList copy of Items, so removing rows from the list inside the
                // loop does not break the enumeration.
                foreach (ListViewItem lvi in new System.Collections.ArrayList(lvDirectMessages.Items))
                {
                    DelTotal++;
                    f.lblInfo.Text = "Processing " + DelTotal + " of " + strCount;
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(2);
                    // The row is removed from the list before its type is checked. The removed
                    // item keeps its sub-items, so the check and the delete can still read them.
                    lvDirectMessages.Items.Remove(lvi);
                    if (lvi.SubItems[4].Text == "Message")
                    {
                        ClassesAndTools.DeleteDirectMessages(lvi.SubItems[2].Text, SocialDirectMessages.AccountName);
                    }
                }
                lvDirectMessages.Items.Clear();
                f.Close();
                f.Dispose();
                f = null;
                return;
            }
            if (tcMessages.SelectedTab == tpDirectMessagesSent)
            {
                string strCount = lvDMsent.Items.Count.ToString();
                foreach (ListViewItem lvi in new System.Collections.ArrayList(lvDMsent.Items))
                {
                    DelTotal++;
                    f.lblInfo.Text = "Processing " + DelTotal + " of " + strCount;
                    System.Windows.Forms.Application.DoEvents();
                    // Same order as in the received branch: remove the row first, then delete its
                    // message if it is typed "Message".
                    lvDMsent.Items.Remove(lvi);
                    if (lvi.SubItems[4].Text == "Message")
                    {
                        ClassesAndTools.DeleteDirectMessages(lvi.SubItems[2].Text, SocialDirectMessages.AccountName);
                    }
                }
                lvDMsent.Items.Clear();
                f.Close();
                f.Dispose();
                f = null;
                return;
            }
        }

        /// <summary>
        /// Fills the four lists for AccountName. The message lists hold the screen name (also the
        /// row's Name, the key that the scan removes rows by), the message, the id, a blank, the
        /// type and the date; My Tweets holds the text, the id, a blank and the date.
        /// </summary>
        private void SocialDirectMessages_Load(object sender, EventArgs e)
        {
            // Reads all four lists with one service for AccountName. Each list call gets fresh
            // options, and only the timeline call sets a field: the screen name.
            TwitterService service = ClassesAndTools.GetTwitterService(SocialDirectMessages.AccountName);
            foreach (TwitterDirectMessage dm in service.ListDirectMessagesReceived(new ListDirectMessagesReceivedOptions()))
            {
                lvDirectMessages.Items.Add(MessageRow(dm.SenderScreenName, dm.Text, dm.Id, "Message", dm.CreatedDate));
            }
            foreach (TwitterDirectMessage dm in service.ListDirectMessagesSent(new ListDirectMessagesSentOptions()))
            {
                lvDMsent.Items.Add(MessageRow(dm.RecipientScreenName, dm.Text, dm.Id, "Message", dm.CreatedDate));
            }
            foreach (TwitterStatus mention in service.ListTweetsMentioningMe(new ListTweetsMentioningMeOptions()))
            {
                // Mentions are typed "Mention". The delete handlers act only on rows typed
                // "Message", so they never send a delete for a mention.
                lvmentions.Items.Add(MessageRow(mention.User.ScreenName, mention.Text, mention.Id, "Mention", mention.CreatedDate));
            }
            foreach (TwitterStatus tweet in service.ListTweetsOnUserTimeline(new ListTweetsOnUserTimelineOptions { ScreenName = SocialDirectMessages.AccountName }))
            {
                // Tweet rows have no screen name or type. Text goes in the Message column, the id
                // in sub-item 1 (a 1-pixel column), and the date in the culture's short-date form.
                lvMyTweets.Items.Add(new ListViewItem(new[] { tweet.Text, tweet.Id.ToString(), "", tweet.CreatedDate.ToString("d") }));
            }
        }

        /// <summary>
        /// Builds one message row in the column order the handlers rely on: 0 screen name, 1 text,
        /// 2 id, 3 blank, 4 type, 5 date. The id and the blank land in the two 1-pixel columns.
        /// </summary>
        private static ListViewItem MessageRow(string ScreenName, string Text, long ID, string Type, DateTime Date)
        {
            ListViewItem row = new ListViewItem(new[] { ScreenName, Text, ID.ToString(), "", Type, Date.ToString("d") });
            // The Name is the key that RemoveByKey in btnScan_Click finds rows by.
            row.Name = ScreenName;
            return row;
        }

        /// <summary>
        /// Runs before a tab change and sets the buttons for the target tab. My Tweets enables only
        /// delete, both message tabs enable all four, and Mentions enables only View Profile. Scan
        /// and Close are never changed here. The first tab's state comes from the designer, where
        /// every button starts enabled.
        /// </summary>
        private void tcMessages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // All four are reset first, so any tab not matched below leaves them disabled.
            btnViewProfile.Enabled = false;
            btnUnfollow.Enabled = false;
            btndeleteallmsg.Enabled = false;
            btnDeleteMsg.Enabled = false;
            if (e.TabPage == tpMyTweets)
            {
                btnViewProfile.Enabled = false;
                btndeleteallmsg.Enabled = false;
                btnDeleteMsg.Enabled = true;
                btnUnfollow.Enabled = false;
            }
            if (e.TabPage == tpdirectmessages || e.TabPage == tpDirectMessagesSent)
            {
                btnViewProfile.Enabled = true;
                btnUnfollow.Enabled = true;
                btndeleteallmsg.Enabled = true;
                btnDeleteMsg.Enabled = true;
            }
            if (e.TabPage == tpMentions)
            {
                btnViewProfile.Enabled = true;
            }
        }

        /// <summary>
        /// Opens a SocialProfile dialog for the screen name in the first selected row of the shown
        /// tab: received, sent or mentions. The dialog is filled from the service, and an Abort
        /// result unfollows that user. The three branches differ only in which list they read.
        /// </summary>
        private void btnViewProfile_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            TwitterService service = new TwitterService(ClassesAndTools.TwitterKey, ClassesAndTools.TwitterSecret);
            // The stored tokens come back as one string split by '|'. tokens[0] and tokens[1] are
            // passed as the access token and its secret, in that order.
            string sTokens = ClassesAndTools.GetTwitterTokens(SocialDirectMessages.AccountName);
            string[] tokens = sTokens.Split('|');
            service.AuthenticateWith(ClassesAndTools.TwitterKey, ClassesAndTools.TwitterSecret, tokens[0], tokens[1]);
            // With no row selected on the shown tab, no branch below runs and no dialog opens.
            if (tcMessages.SelectedTab == tpdirectmessages)
            {
                if (lvDirectMessages.SelectedItems.Count > 0)
                {
                    string ScreenName = lvDirectMessages.SelectedItems[0].Text;
                    SocialProfile nextpg = new SocialProfile();
                    nextpg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    // Centres the dialog on this form with the same arithmetic as the progress
                    // forms.
                    nextpg.Location = new System.Drawing.Point((this.Location.X + ((this.Width - nextpg.Width) / 2)), (this.Location.Y + ((this.Height - nextpg.Height) / 2)));
                    TweetSharp.GetUserProfileForOptions options = new TweetSharp.GetUserProfileForOptions();
                    options.ScreenName = ScreenName;
                    TwitterUser profile = service.GetUserProfileFor(options);
                    nextpg.lblinfo.Text = ScreenName;
                    nextpg.lvProfile.Items.Clear();
                    string sURL = profile.ProfileImageUrl;
                    // Replaces "_normal" in the avatar URL with "_bigger" to fetch the larger
                    // variant of the same image.
                    sURL = sURL.Replace("_normal", "_bigger");
                    // PictureBox.Load with a URL downloads the image synchronously, before the
                    // dialog is shown.
                    nextpg.pbAvatar.Load(sURL);
                    ListViewItem lvitem = new ListViewItem();
                    lvitem.Text = "Screen name";
                    lvitem.SubItems.Add(profile.ScreenName);
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Created on";
                    // The pattern gives the abbreviated weekday and month names, the day without a
                    // leading zero, a comma, and the four-digit year.
                    lvitem.SubItems.Add(profile.CreatedDate.ToString("ddd MMM d, yyyy"));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    // A blank row that spaces the date apart from the counts below.
                    lvitem.Text = "";
                    lvitem.SubItems.Add("");
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Tweets";
                    // "{0:0,0}" groups thousands, so 12345 shows as "12,345" under a
                    // comma-separator culture. The two zero placeholders pad single digits, so 7
                    // shows as "07".
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.StatusesCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Followers";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FollowersCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Friends";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FriendsCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Favourites";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FavouritesCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Listed";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.ListedCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    nextpg.lblbio.Text = profile.Description;
                    // Reads the user's latest status. An account that has no status gives null
                    // here, and shows no tweet.
                    nextpg.lbltweet.Text = profile.Status == null ? "" : profile.Status.Text;
                    // ShowDialog blocks until the profile form closes, and an Abort result is
                    // taken as the request to unfollow.
                    DialogResult result = nextpg.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.Abort)
                    {
                        ClassesAndTools.TwitterUnfollowFromAccount(SocialDirectMessages.AccountName, ScreenName);
                        MessageBox.Show("You un-followed " + ScreenName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Disposed here because a form shown with ShowDialog is not disposed when it
                    // closes.
                    nextpg.Dispose();
                    nextpg = null;
                }
            }
            if (tcMessages.SelectedTab == tpDirectMessagesSent)
            {
                // Same steps as the received branch, reading the recipient's screen name from the
                // sent list.
                if (lvDMsent.SelectedItems.Count > 0)
                {
                    string ScreenName = lvDMsent.SelectedItems[0].Text;
                    SocialProfile nextpg = new SocialProfile();
                    nextpg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    nextpg.Location = new System.Drawing.Point((this.Location.X + ((this.Width - nextpg.Width) / 2)), (this.Location.Y + ((this.Height - nextpg.Height) / 2)));
                    TweetSharp.GetUserProfileForOptions options = new TweetSharp.GetUserProfileForOptions();
                    options.ScreenName = ScreenName;
                    TwitterUser profile = service.GetUserProfileFor(options);
                    nextpg.lblinfo.Text = ScreenName;
                    nextpg.lvProfile.Items.Clear();
                    string sURL = profile.ProfileImageUrl;
                    sURL = sURL.Replace("_normal", "_bigger");
                    nextpg.pbAvatar.Load(sURL);
                    ListViewItem lvitem = new ListViewItem();
                    lvitem.Text = "Screen name";
                    lvitem.SubItems.Add(profile.ScreenName);
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Created on";
                    lvitem.SubItems.Add(profile.CreatedDate.ToString("ddd MMM d, yyyy"));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "";
                    lvitem.SubItems.Add("");
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Tweets";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.StatusesCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Followers";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FollowersCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Friends";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FriendsCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Favourites";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FavouritesCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Listed";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.ListedCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    nextpg.lblbio.Text = profile.Description;
                    nextpg.lbltweet.Text = profile.Status == null ? "" : profile.Status.Text;
                    DialogResult result = nextpg.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.Abort)
                    {
                        ClassesAndTools.TwitterUnfollowFromAccount(SocialDirectMessages.AccountName, ScreenName);
                        MessageBox.Show("You un-followed " + ScreenName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    nextpg.Dispose();
                    nextpg = null;
                }
            }
            if (tcMessages.SelectedTab == tpMentions)
            {
                // Same steps again, reading the mention author's screen name from lvmentions.
                if (lvmentions.SelectedItems.Count > 0)
                {
                    string ScreenName = lvmentions.SelectedItems[0].Text;
                    SocialProfile nextpg = new SocialProfile();
                    nextpg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    nextpg.Location = new System.Drawing.Point((this.Location.X + ((this.Width - nextpg.Width) / 2)), (this.Location.Y + ((this.Height - nextpg.Height) / 2)));
                    TweetSharp.GetUserProfileForOptions options = new TweetSharp.GetUserProfileForOptions();
                    options.ScreenName = ScreenName;
                    TwitterUser profile = service.GetUserProfileFor(options);
                    nextpg.lblinfo.Text = ScreenName;
                    nextpg.lvProfile.Items.Clear();
                    string sURL = profile.ProfileImageUrl;
                    sURL = sURL.Replace("_normal", "_bigger");
                    nextpg.pbAvatar.Load(sURL);
                    ListViewItem lvitem = new ListViewItem();
                    lvitem.Text = "Screen name";
                    lvitem.SubItems.Add(profile.ScreenName);
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Created on";
                    lvitem.SubItems.Add(profile.CreatedDate.ToString("ddd MMM d, yyyy"));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "";
                    lvitem.SubItems.Add("");
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Tweets";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.StatusesCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Followers";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FollowersCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Friends";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FriendsCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Favourites";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.FavouritesCount));
                    nextpg.lvProfile.Items.Add(lvitem);
                    lvitem = new ListViewItem();
                    lvitem.Text = "Listed";
                    lvitem.SubItems.Add(string.Format("{0:0,0}", profile.ListedCount));
                    // Here the bio and tweet labels are set before the "Listed" row is added,
                    // unlike the other branches; the rows end up in the same order.
                    nextpg.lblbio.Text = profile.Description;
                    nextpg.lbltweet.Text = profile.Status == null ? "" : profile.Status.Text;
                    nextpg.lvProfile.Items.Add(lvitem);
                    DialogResult result = nextpg.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.Abort)
                    {
                        ClassesAndTools.TwitterUnfollowFromAccount(SocialDirectMessages.AccountName, ScreenName);
                        MessageBox.Show("You un-followed " + ScreenName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    nextpg.Dispose();
                    nextpg = null;
                }
            }
        }
    }
}
