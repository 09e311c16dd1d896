using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TweetSharp;

namespace AlmeLin
{
    /// <summary>
    /// The task pane's content: the home timelines of the configured Twitter accounts.
    /// </summary>
    public partial class TwitterTimeLines : UserControl
    {
        public TwitterTimeLines()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the tweets of every configured account's home timeline, newest first, each
        /// tweet once.
        /// </summary>
        public void LoadTimeLines()
        {
            List<TwitterStatus> tweets = new List<TwitterStatus>();
            foreach (string account in ClassesAndTools.GetTwitterAccounts())
            {
                tweets.AddRange(ClassesAndTools.GetTwitterService(account).ListTweetsOnHomeTimeline(new ListTweetsOnHomeTimelineOptions()));
            }

            lvTimeLines.BeginUpdate();
            lvTimeLines.Items.Clear();
            foreach (TwitterStatus tweet in tweets.GroupBy(t => t.Id).Select(g => g.First()).OrderByDescending(t => t.CreatedDate))
            {
                lvTimeLines.Items.Add(new ListViewItem(new[] { tweet.User.ScreenName, tweet.Text, tweet.CreatedDate.ToString("g") }));
            }
            lvTimeLines.EndUpdate();
        }
    }
}
