// Stand-in for TweetSharp: the members the add-in calls, working on a local store of users, tweets,
// direct messages and access tokens (TwitterStore.xml beside the program, first copied from the
// sample TwitterSample.xml) instead of Twitter's servers. Its sign-in hands out a token for any PIN.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace TweetSharp
{
    public class TwitterUser
    {
        public long Id { get; set; }
        public string ScreenName { get; set; }
        public string Description { get; set; }
        public DateTime CreatedDate { get; set; }
        public int FavouritesCount { get; set; }
        public int ListedCount { get; set; }
        /// <summary>The screen names this user follows.</summary>
        public List<string> Following { get; set; }

        /// <summary>
        /// A local file path beside the program, not the http URL of the avatar that Twitter gives.
        /// </summary>
        [XmlIgnore] public string ProfileImageUrl { get { return Path.Combine(TwitterService.Folder, "avatar_normal.png"); } }
        [XmlIgnore] public int StatusesCount { get; set; }
        [XmlIgnore] public int FollowersCount { get; set; }
        [XmlIgnore] public int FriendsCount { get { return Following.Count; } }
        [XmlIgnore] public TwitterStatus Status { get; set; }
    }

    public class TwitterStatus
    {
        public long Id { get; set; }
        public string AuthorName { get; set; }
        public string Text { get; set; }
        public DateTime CreatedDate { get; set; }
        [XmlIgnore] public TwitterUser User { get; set; }
    }

    public class TwitterDirectMessage
    {
        public long Id { get; set; }
        public string SenderScreenName { get; set; }
        public string RecipientScreenName { get; set; }
        public string Text { get; set; }
        public DateTime CreatedDate { get; set; }
    }

    public class OAuthRequestToken { public string Token { get; set; } public string TokenSecret { get; set; } }

    public class OAuthAccessToken
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
        public string ScreenName { get; set; }
    }

    public class GetUserProfileForOptions { public string ScreenName { get; set; } }
    public class UnfollowUserOptions { public string ScreenName { get; set; } }
    public class SendTweetOptions { public string Status { get; set; } }
    public class DeleteTweetOptions { public long Id { get; set; } }
    public class DeleteDirectMessageOptions { public long Id { get; set; } }
    public class ListTweetsOnHomeTimelineOptions { }
    public class ListTweetsOnUserTimelineOptions { public string ScreenName { get; set; } }
    public class ListTweetsMentioningMeOptions { }
    public class ListDirectMessagesReceivedOptions { }
    public class ListDirectMessagesSentOptions { }

    /// <summary>The service's state as it is saved. An access token is "screen name|token|secret".</summary>
    public class TwitterStore
    {
        public List<TwitterUser> Users = new List<TwitterUser>();
        public List<TwitterStatus> Tweets = new List<TwitterStatus>();
        public List<TwitterDirectMessage> Messages = new List<TwitterDirectMessage>();
        public List<string> AccessTokens = new List<string>();
    }

    public class TwitterService
    {
        internal static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(TwitterStore));
        /// <summary>Where the store is kept; created from the sample when it isn't there.</summary>
        public static string StorePath = Path.Combine(Folder, "TwitterStore.xml");

        private string me;

        public TwitterService(string consumerKey, string consumerSecret) { }

        public void AuthenticateWith(string consumerKey, string consumerSecret, string token, string tokenSecret)
        {
            string grant = Load().AccessTokens.FirstOrDefault(t => t.EndsWith("|" + token + "|" + tokenSecret));
            me = grant == null ? null : grant.Split('|')[0];
        }

        public OAuthRequestToken GetRequestToken()
        {
            return new OAuthRequestToken { Token = Guid.NewGuid().ToString("N"), TokenSecret = Guid.NewGuid().ToString("N") };
        }

        public Uri GetAuthorizationUri(OAuthRequestToken requestToken)
        {
            return new Uri("https://api.twitter.com/oauth/authorize?oauth_token=" + requestToken.Token);
        }

        /// <summary>The PIN names the account that signs in: a user of the store, or a new one.</summary>
        public OAuthAccessToken GetAccessToken(OAuthRequestToken requestToken, string verifier)
        {
            TwitterStore store = Load();
            if (!store.Users.Any(u => u.ScreenName == verifier))
                store.Users.Add(new TwitterUser { Id = store.Users.Count + 1, ScreenName = verifier, CreatedDate = DateTime.Now, Description = "", Following = new List<string>() });
            OAuthAccessToken access = new OAuthAccessToken { ScreenName = verifier, Token = Guid.NewGuid().ToString("N"), TokenSecret = Guid.NewGuid().ToString("N") };
            store.AccessTokens.Add(verifier + "|" + access.Token + "|" + access.TokenSecret);
            Save(store);
            return access;
        }

        public TwitterUser GetUserProfileFor(GetUserProfileForOptions options)
        {
            TwitterStore store = Load();
            TwitterUser user = store.Users.FirstOrDefault(u => u.ScreenName.Equals(options.ScreenName, StringComparison.OrdinalIgnoreCase));
            if (user == null) return null;
            List<TwitterStatus> tweets = store.Tweets.Where(t => t.AuthorName == user.ScreenName).OrderByDescending(t => t.CreatedDate).ToList();
            user.StatusesCount = tweets.Count;
            user.FollowersCount = store.Users.Count(u => u.Following.Contains(user.ScreenName));
            user.Status = tweets.FirstOrDefault();
            return user;
        }

        public TwitterUser UnfollowUser(UnfollowUserOptions options)
        {
            TwitterStore store = Load();
            Me(store).Following.RemoveAll(name => name.Equals(options.ScreenName, StringComparison.OrdinalIgnoreCase));
            Save(store);
            return GetUserProfileFor(new GetUserProfileForOptions { ScreenName = options.ScreenName });
        }

        public TwitterStatus SendTweet(SendTweetOptions options)
        {
            TwitterStore store = Load();
            // Text of any length is stored, whereas Twitter refuses a status that is over its
            // length limit.
            TwitterStatus status = new TwitterStatus { Id = NextId(store), AuthorName = Me(store).ScreenName, Text = options.Status, CreatedDate = DateTime.Now };
            store.Tweets.Add(status);
            Save(store);
            return status;
        }

        public TwitterStatus DeleteTweet(DeleteTweetOptions options)
        {
            TwitterStore store = Load();
            TwitterStatus status = store.Tweets.FirstOrDefault(t => t.Id == options.Id && t.AuthorName == Me(store).ScreenName);
            store.Tweets.Remove(status);
            Save(store);
            return status;
        }

        public TwitterDirectMessage DeleteDirectMessage(DeleteDirectMessageOptions options)
        {
            TwitterStore store = Load();
            string name = Me(store).ScreenName;
            TwitterDirectMessage message = store.Messages.FirstOrDefault(m => m.Id == options.Id && (m.SenderScreenName == name || m.RecipientScreenName == name));
            store.Messages.Remove(message);
            Save(store);
            return message;
        }

        /// <summary>Tweets by this account and by those it follows, newest first.</summary>
        public IEnumerable<TwitterStatus> ListTweetsOnHomeTimeline(ListTweetsOnHomeTimelineOptions options)
        {
            TwitterStore store = Load();
            TwitterUser user = Me(store);
            return Tweets(store, t => t.AuthorName == user.ScreenName || user.Following.Contains(t.AuthorName));
        }

        public IEnumerable<TwitterStatus> ListTweetsOnUserTimeline(ListTweetsOnUserTimelineOptions options)
        {
            return Tweets(Load(), t => t.AuthorName.Equals(options.ScreenName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<TwitterStatus> ListTweetsMentioningMe(ListTweetsMentioningMeOptions options)
        {
            TwitterStore store = Load();
            string name = Me(store).ScreenName;
            return Tweets(store, t => t.Text.IndexOf("@" + name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public IEnumerable<TwitterDirectMessage> ListDirectMessagesReceived(ListDirectMessagesReceivedOptions options)
        {
            TwitterStore store = Load();
            return store.Messages.Where(m => m.RecipientScreenName == Me(store).ScreenName).OrderByDescending(m => m.CreatedDate).ToList();
        }

        public IEnumerable<TwitterDirectMessage> ListDirectMessagesSent(ListDirectMessagesSentOptions options)
        {
            TwitterStore store = Load();
            return store.Messages.Where(m => m.SenderScreenName == Me(store).ScreenName).OrderByDescending(m => m.CreatedDate).ToList();
        }

        private List<TwitterStatus> Tweets(TwitterStore store, Func<TwitterStatus, bool> which)
        {
            // Every matching tweet is returned with no count limit, whereas Twitter's timelines
            // return 20 by default.
            List<TwitterStatus> tweets = store.Tweets.Where(which).OrderByDescending(t => t.CreatedDate).ToList();
            foreach (TwitterStatus t in tweets) t.User = store.Users.FirstOrDefault(u => u.ScreenName == t.AuthorName);
            return tweets;
        }

        private TwitterUser Me(TwitterStore store)
        {
            TwitterUser user = store.Users.FirstOrDefault(u => u.ScreenName == me);
            // A service whose token is not in the store throws here, where TweetSharp returns null
            // and reports the failure in its Response.
            if (user == null) throw new UnauthorizedAccessException("Could not authenticate you.");
            return user;
        }

        private static long NextId(TwitterStore store)
        {
            return store.Tweets.Select(t => t.Id).Concat(store.Messages.Select(m => m.Id)).DefaultIfEmpty(0).Max() + 1;
        }

        private static TwitterStore Load()
        {
            if (!File.Exists(StorePath)) File.Copy(Path.Combine(Folder, "TwitterSample.xml"), StorePath);
            using (FileStream stream = File.OpenRead(StorePath)) return (TwitterStore)serializer.Deserialize(stream);
        }

        private static void Save(TwitterStore store)
        {
            using (FileStream stream = File.Create(StorePath)) serializer.Serialize(stream, store);
        }
    }
}
