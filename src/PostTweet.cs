/*
 * Lets the user post a tweet. The constructor lists the Twitter accounts and selects the first one
 * if there are any. Typing updates the count of characters left. Send posts through the chosen
 * account's service, refreshes the timeline pane when it is showing, and closes the dialog with
 * OK.
 */
using System;
using System.Windows.Forms;
using TweetSharp;

namespace AlmeLin
{
    /// <summary>
    /// Sends a tweet from one of the configured accounts.
    /// </summary>
    public partial class PostTweet : Form
    {
        public PostTweet()
        {
            InitializeComponent();
            cbAccounts.Items.AddRange(ClassesAndTools.GetTwitterAccounts().ToArray());
            if (cbAccounts.Items.Count > 0) cbAccounts.SelectedIndex = 0;
        }

        private void txtTweet_TextChanged(object sender, EventArgs e)
        {
            // Characters left out of MaxLength 140; for example, 25 typed characters give 115.
            lblCount.Text = (txtTweet.MaxLength - txtTweet.Text.Length).ToString();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtTweet.Text.Trim() == "")
            {
                MessageBox.Show("Please type your tweet first.", "Tweet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ClassesAndTools.GetTwitterService((string)cbAccounts.SelectedItem).SendTweet(new SendTweetOptions { Status = txtTweet.Text });
            if (ClassesAndTools.IsTimeLineShowing) Globals.ThisAddIn.MyTimeLines.LoadTimeLines();
            DialogResult = DialogResult.OK;
        }
    }
}
