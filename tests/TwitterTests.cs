/*
 * Checks the Twitter features against TweetSharp, whose store TestHost.Start places in the fresh
 * install folder. AddSampleAccount signs garsavia_user in, and Service and Following read the
 * store back through the same account to see what a form changed. Forms are either created
 * directly or opened through the Garsavia bar, and Dialogs answers the modal windows they open.
 * Items[name] finds list rows by their key, so rows are keyed by screen name.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlmeLin;
using GarsaviaHost;
using Microsoft.Office.Core;
using TweetSharp;
using Xunit;
using static Garsavia.Tests.TestHost;

namespace Garsavia.Tests
{
    public class TwitterTests
    {
        private static TwitterService Service()
        {
            // Works only after the account has been added, through AddSampleAccount or Configure.
            return ClassesAndTools.GetTwitterService("garsavia_user");
        }

        private static string[] Following(string name)
        {
            return Service().GetUserProfileFor(new GetUserProfileForOptions { ScreenName = name }).Following.ToArray();
        }

        private static SocialDirectMessages OpenMessages()
        {
            // AccountName is static and is set before the form is made and shown.
            SocialDirectMessages.AccountName = "garsavia_user";
            SocialDirectMessages form = new SocialDirectMessages();
            form.Show();
            return form;
        }

        [Fact]
        public void ConfigureAddsAnAccountThroughThePinSignInAndKeepsItsTokens()
        {
            Start();
            FrmConfigure form = new FrmConfigure();
            form.Show();
            // The sign-in window gets the account name typed in and is answered OK.
            Dialogs(() => Field<Button>(form, "btnAddAccount").PerformClick(), Type("garsavia_user"));

            Assert.Equal(new[] { "garsavia_user" }, Field<ListBox>(form, "lbAccounts").Items.Cast<string>());
            // The stored tokens read back as "token|secret", and the store file holds them as
            // "name|token|secret".
            string[] tokens = ClassesAndTools.GetTwitterTokens("garsavia_user").Split('|');
            Assert.Equal(2, tokens.Length);
            Assert.Contains("garsavia_user|" + tokens[0] + "|" + tokens[1], File.ReadAllText(TweetSharp.TwitterService.StorePath));
            // An unknown account gives "" rather than null.
            Assert.Equal("", ClassesAndTools.GetTwitterTokens("nobody"));
            form.Close();
        }

        [Fact]
        public void TweetPostsATweetThatTheTimelinePaneShowsAndTheButtonToggles()
        {
            OutlookHost host = Start();
            CommandBars bars = host.Application.ActiveExplorer().CommandBars;
            // With no account added, Tweet asks for confirmation, and No declines.
            Assert.Equal(new[] { "Confirmation" }, Dialogs(() => Button(bars, "Garsavia", "Tweet").Execute(), Reply(DialogResult.No)));

            AddSampleAccount();
            Dialogs(() => Button(bars, "Garsavia", "Tweet").Execute(), form =>
            {
                Field<TextBox>(form, "txtTweet").Text = "Spring is here";
                Field<Button>(form, "btnSend").PerformClick();
            });
            Button(bars, "Garsavia", "Show Timeline").Execute();

            Assert.True(host.TaskPanes[0].Visible);
            // The first row of the timeline holds the newest tweet, with its text in column 1.
            Assert.Equal("Spring is here", host.AddIn.MyTimeLines.lvTimeLines.Items[0].SubItems[1].Text);
            // Button looks buttons up by caption, so this line also requires Show Timeline to have
            // been renamed.
            Button(bars, "Garsavia", "Hide Timeline").Execute();
            Assert.False(host.TaskPanes[0].Visible);
        }

        [Fact]
        public void AnEmptyTweetIsRefused()
        {
            Start();
            AddSampleAccount();
            PostTweet form = new PostTweet();
            form.Show();
            // Sending an empty tweet shows a window titled "Tweet". The timeline then still has
            // only the sample account's one tweet.
            Assert.Equal(new[] { "Tweet" }, Dialogs(() => form.btnSend.PerformClick(), Reply(DialogResult.OK)));
            Assert.Single(Service().ListTweetsOnUserTimeline(new ListTweetsOnUserTimelineOptions { ScreenName = "garsavia_user" }));
            form.Close();
        }

        [Fact]
        public void SocialMessagesFillsTheFourListsInTheColumnsTheScanReads()
        {
            OutlookHost host = Start();
            AddSampleAccount();
            SocialDirectMessages shown = null;
            Dialogs(() => Button(host.Application.ActiveExplorer().CommandBars, "Garsavia", "Social Messages").Execute(), form =>
            {
                shown = (SocialDirectMessages)form;
                form.DialogResult = DialogResult.OK;
            });

            Assert.Equal("garsavia_user", shown.lblinfo.Text);
            ListViewItem carol = shown.lvDirectMessages.Items["promo_carol"];
            // The received-message row columns are sender, text, id, an empty column and the kind
            // "Message".
            Assert.Equal(new[] { "promo_carol", "Click here to get free followers", "203", "", "Message" }, carol.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(i => i.Text));
            Assert.Equal(3, shown.lvDirectMessages.Items.Count);
            Assert.Equal("bob", shown.lvDMsent.Items[0].Text);
            Assert.Equal(new[] { "spammer_joe", "alice" }, shown.lvmentions.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.All(shown.lvmentions.Items.Cast<ListViewItem>(), i => Assert.Equal("Mention", i.SubItems[4].Text));
            Assert.Equal(new[] { "Hello from the sample account.", "103" }, new[] { shown.lvMyTweets.Items[0].Text, shown.lvMyTweets.Items[0].SubItems[1].Text });
        }

        [Fact]
        public void ScanUnfollowsTheSpammerAndTheSpamPhraseSenderAndDeletesTheirMessagesAfterYes()
        {
            Start();
            AddSampleAccount();
            SocialDirectMessages form = OpenMessages();
            Dialogs(() => Field<Button>(form, "btnScan").PerformClick(), Reply(DialogResult.Yes));

            // After Yes, only alice and bob are still followed, and only alice's message is left
            // both on the service and in the list.
            Assert.Equal(new[] { "alice", "bob" }, Following("garsavia_user"));
            Assert.Equal(new[] { "alice" }, Service().ListDirectMessagesReceived(new ListDirectMessagesReceivedOptions()).Select(m => m.SenderScreenName));
            Assert.Equal(new[] { "alice" }, form.lvDirectMessages.Items.Cast<ListViewItem>().Select(i => i.Text));
            form.Close();
        }

        [Fact]
        public void DeleteSelectedDeleteAllAndUnfollowChangeTheStoreButMentionsAreNeverDeletedAsMessages()
        {
            Start();
            AddSampleAccount();
            SocialDirectMessages form = OpenMessages();
            TabControl tabs = Field<TabControl>(form, "tcMessages");
            form.lvDirectMessages.Items["alice"].Selected = true;
            Dialogs(() => Field<Button>(form, "btnDeleteMsg").PerformClick(), Reply(DialogResult.Yes));
            form.lvDirectMessages.Items["promo_carol"].Selected = true;
            Field<Button>(form, "btnUnfollow").PerformClick();
            // Deleting alice's selected message must remove id 201 from the service.
            Assert.DoesNotContain(Service().ListDirectMessagesReceived(new ListDirectMessagesReceivedOptions()), m => m.Id == 201);
            Assert.DoesNotContain("promo_carol", Following("garsavia_user"));
            // Delete all on the two rows left deletes both on the service.
            Field<Button>(form, "btndeleteallmsg").PerformClick();
            Assert.Empty(Service().ListDirectMessagesReceived(new ListDirectMessagesReceivedOptions()));

            // Tab 2 lists mentions. Delete and delete all there must leave both mentions on the
            // service.
            tabs.SelectedIndex = 2;
            form.lvmentions.Items[0].Selected = true;
            Dialogs(() => Field<Button>(form, "btnDeleteMsg").PerformClick(), Reply(DialogResult.Yes));
            Field<Button>(form, "btndeleteallmsg").PerformClick();
            Assert.Equal(2, Service().ListTweetsMentioningMe(new ListTweetsMentioningMeOptions()).Count());

            // Tab 1 lists sent messages, so Unfollow acts on the selected recipient, bob.
            tabs.SelectedIndex = 1;
            form.lvDMsent.Items["bob"].Selected = true;
            Field<Button>(form, "btnUnfollow").PerformClick();
            Assert.DoesNotContain("bob", Following("garsavia_user"));
            Field<Button>(form, "btndeleteallmsg").PerformClick();
            Assert.Empty(Service().ListDirectMessagesSent(new ListDirectMessagesSentOptions()));
            form.Close();
        }

        [Fact]
        public void ViewProfileFillsTheProfileAndItsUnfollowUnfollows()
        {
            Start();
            AddSampleAccount();
            SocialDirectMessages form = OpenMessages();
            form.lvDirectMessages.Items["alice"].Selected = true;
            SocialProfile profile = null;
            // The first window is the profile, whose own Unfollow is clicked. Any second window is
            // answered OK.
            Dialogs(() => Field<Button>(form, "btnViewProfile").PerformClick(), shown =>
            {
                profile = (SocialProfile)shown;
                Field<Button>(shown, "btnUnfollow").PerformClick();
            }, Reply(DialogResult.OK));

            Assert.Equal("Gardener.", profile.lblbio.Text);
            Assert.Equal("Tomatoes are in! @garsavia_user come and see", profile.lbltweet.Text);
            // The Favourites row of the profile list shows the count with a group separator.
            Assert.Equal("1,234", profile.lvProfile.Items.Cast<ListViewItem>().Single(i => i.Text == "Favourites").SubItems[1].Text);
            Assert.DoesNotContain("alice", Following("garsavia_user"));

            // An account that has never tweeted, seen from the sent tab, shows no tweet.
            TwitterService bob = new TwitterService("", "");
            OAuthAccessToken access = bob.GetAccessToken(new OAuthRequestToken(), "bob");
            bob.AuthenticateWith("", "", access.Token, access.TokenSecret);
            // Tweet 102 is deleted through bob's own sign-in, so his profile is expected to show
            // an empty tweet label.
            bob.DeleteTweet(new DeleteTweetOptions { Id = 102 });
            Field<TabControl>(form, "tcMessages").SelectedIndex = 1;
            form.lvDMsent.Items["bob"].Selected = true;
            Dialogs(() => Field<Button>(form, "btnViewProfile").PerformClick(), shown =>
            {
                profile = (SocialProfile)shown;
                // Cancel closes the profile without any action.
                shown.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal("bob", profile.lblinfo.Text);
            Assert.Equal("", profile.lbltweet.Text);
            form.Close();
        }

        [Fact]
        public void ANotificationNamingAListedSpammerIsSpamAndWithAutoDropIsUnfollowed()
        {
            // With AutoDrop=True, a notification naming an account on the spam list must both tag
            // the mail and unfollow that account.
            OutlookHost host = Start("AutoDrop=True");
            AddSampleAccount();
            Assert.StartsWith("[SPAM]", Deliver(host, "07-twitter.eml").Subject);
            Assert.DoesNotContain("spammer_joe", Following("garsavia_user"));
        }

        [Fact]
        public void TwitterNamesAreTakenOnceEachWithoutTheAt()
        {
            Assert.Equal(new[] { "spammer_joe", "Alice" }, ClassesAndTools.GetTwitterNames("@spammer_joe and @Alice follow you; @SPAMMER_JOE again, mail a@b.example"));
        }
    }
}
