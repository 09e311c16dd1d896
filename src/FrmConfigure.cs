/*
 * Edits settings in a dialog: the constructor fills each check box, the spam action list, the
 * threshold and the account list from the settings, and OK writes them all back. The account
 * buttons change the accounts file at once, so Cancel does not undo an added or removed account.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TweetSharp;

namespace AlmeLin
{
    /// <summary>
    /// Edits the settings that ReadConfig reads, and adds or removes Twitter accounts. Each check
    /// box's Tag is the name of its setting.
    /// </summary>
    public partial class FrmConfigure : Form
    {
        public FrmConfigure()
        {
            InitializeComponent();

            foreach (CheckBox box in Controls.OfType<CheckBox>())
            {
                box.Checked = ClassesAndTools.ReadSetting((string)box.Tag) == "True";
            }

            int action;
            int.TryParse(ClassesAndTools.ReadSetting("OnSpamAction"), out action);
            // A stored index outside the list, or none at all, selects item 0; for example "5"
            // against three items gives 0.
            cbSpamAction.SelectedIndex = action >= 0 && action < cbSpamAction.Items.Count ? action : 0;

            int threshold;
            // A missing setting gives 15, and a stored 0 or below becomes 1, the box's minimum.
            nudSpamThreshold.Value = int.TryParse(ClassesAndTools.ReadSetting("SpamThreshold"), out threshold) ? Math.Max(threshold, 1) : 15;

            lbAccounts.Items.AddRange(ClassesAndTools.GetTwitterAccounts().ToArray());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (CheckBox box in Controls.OfType<CheckBox>())
            {
                // Checked.ToString() writes "True" or "False", which the constructor compares
                // against "True".
                ClassesAndTools.WriteToRegistry((string)box.Tag, box.Checked.ToString());
            }

            ClassesAndTools.WriteToRegistry("OnSpamAction", cbSpamAction.SelectedIndex.ToString());
            ClassesAndTools.WriteToRegistry("SpamThreshold", nudSpamThreshold.Value.ToString());
        }

        /// <summary>
        /// Twitter's PIN sign-in: the user opens the authorization address, allows the add-in and
        /// types the PIN shown there, which is traded for the account's access token.
        /// </summary>
        private void btnAddAccount_Click(object sender, EventArgs e)
        {
            TwitterService service = new TwitterService(ClassesAndTools.TwitterKey, ClassesAndTools.TwitterSecret);
            OAuthRequestToken requestToken = service.GetRequestToken();
            Uri address = service.GetAuthorizationUri(requestToken);
            string pin = Microsoft.VisualBasic.Interaction.InputBox("Sign in to Twitter at this address, allow Garsavia, then type the PIN shown there:\r\n\r\n" + address, "Add Twitter account", "");
            // Cancelling the input box returns an empty string, so nothing is stored.
            if (pin.Trim() == "")
            {
                return;
            }

            OAuthAccessToken access = service.GetAccessToken(requestToken, pin.Trim());
            ClassesAndTools.AddTwitterAccount(access.ScreenName, access.Token, access.TokenSecret);
            // Removing before adding keeps one entry when an account already listed is signed in
            // again, matching AddTwitterAccount, which replaces its line.
            lbAccounts.Items.Remove(access.ScreenName);
            lbAccounts.Items.Add(access.ScreenName);
        }

        private void btnRemoveAccount_Click(object sender, EventArgs e)
        {
            if (lbAccounts.SelectedItem != null)
            {
                ClassesAndTools.RemoveTwitterAccount((string)lbAccounts.SelectedItem);
                lbAccounts.Items.Remove(lbAccounts.SelectedItem);
            }
        }
    }
}
