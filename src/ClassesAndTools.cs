using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using TweetSharp;

namespace AlmeLin
{
    /// <summary>
    /// The add-in's shared settings, counters and tools: the mail rules, the vendor's server and
    /// the Twitter accounts.
    /// </summary>
    public static class ClassesAndTools
    {
        #region Paths and switches (set by ReadConfig)

        public static string ApplicationFolder = "";
        public static string TempPath = "";
        public static string AssetsFolder = "";
        public static string BackupPath = "";
        public static string CacheFile = "";
        public static string SwearList = "";
        public static string SpamWordList = "";
        public static string SocialMediaSpamList = "";
        public static string SocialMediaFile = "";

        public static bool KeepLog;
        public static bool DeepScan;
        public static bool SocialMediaScan;
        public static bool AutoDrop;
        public static bool ShowTimeLine;
        public static bool IsTimeLineShowing;

        #endregion

        #region Counters, licence and encryption state

        public static long TotalScans;
        public static long ScanStats;
        public static long SpamCaught;
        public static long ProfanityStats;
        public static long SocialScanStats;

        public static bool IsLicensed;
        public static int _DaysLeft;
        public static bool updateformshown;

        public static bool IsEncrypted;
        public static string EncryptedMessageID = "";
        public static string EncryptionPassword = "";

        /// <summary>The text after "You have " in the License button's tooltip.</summary>
        public static string DaysLeft
        {
            get { return _DaysLeft + " days left"; }
        }

        #endregion

        #region Settings

        private const string SettingsKey = @"SOFTWARE\GarsaviaPlugin";

        public static string TwitterKey { get { return ReadSetting("TwitterKey"); } }
        public static string TwitterSecret { get { return ReadSetting("TwitterSecret"); } }

        internal static string ReadSetting(string name)
        {
            Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();
            myRegistry.SubKey = SettingsKey;
            return myRegistry.Read(name);
        }

        public static void WriteToRegistry(string KeyName, string Value)
        {
            Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();
            myRegistry.SubKey = SettingsKey;
            myRegistry.Write(KeyName, Value);
        }

        /// <summary>
        /// Adds each counter to its running total in the settings, under the counter's name, and
        /// sets the counter back to 0.
        /// </summary>
        public static void FlushAllStats()
        {
            TotalScans = AddToTotal("TotalScans", TotalScans);
            ScanStats = AddToTotal("ScanStats", ScanStats);
            SpamCaught = AddToTotal("SpamCaught", SpamCaught);
            ProfanityStats = AddToTotal("ProfanityStats", ProfanityStats);
            SocialScanStats = AddToTotal("SocialScanStats", SocialScanStats);
        }

        private static long AddToTotal(string name, long count)
        {
            long total;
            long.TryParse(ReadSetting(name), out total);
            WriteToRegistry(name, (total + count).ToString());
            return 0;
        }

        #endregion

        #region Mail rules

        public static bool CheckCache(string CacheFile, string Address)
        {
            return File.Exists(CacheFile) && File.ReadAllLines(CacheFile).Any(line => line.Trim().Equals(Address.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public static void AddToCache(string Address, string CacheFile)
        {
            File.AppendAllText(CacheFile, Address.Trim() + Environment.NewLine);
        }

        /// <summary>
        /// The points of every SpamWordList entry found in the message, each counted once. A list
        /// has an entry a line: its points, a space, then the phrase, matched in any case.
        /// </summary>
        public static long DeepScanMessage(string Message)
        {
            return ScorePhrases(SpamWordList, Message);
        }

        public static long SocialScanMessage(string Message)
        {
            return ScorePhrases(SocialMediaSpamList, Message);
        }

        private static long ScorePhrases(string ListFile, string Message)
        {
            long points = 0;
            foreach (string line in File.ReadAllLines(ListFile))
            {
                string[] entry = line.Trim().Split(new[] { ' ' }, 2);
                long value;
                if (entry.Length == 2 && long.TryParse(entry[0], out value) && Message.IndexOf(entry[1].Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    points += value;
                }
            }
            return points;
        }

        /// <summary>The @names in the text, without the @, each once.</summary>
        public static List<string> GetTwitterNames(string Text)
        {
            return Regex.Matches(Text ?? "", @"(?<![\w@])@(\w{1,15})").Cast<Match>().Select(m => m.Groups[1].Value).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Each word of the profanity list, as a whole word in any case, becomes asterisks of its length.</summary>
        public static string ProfanityCheck(string Message)
        {
            foreach (string word in File.ReadAllLines(SwearList).Select(w => w.Trim()).Where(w => w != ""))
            {
                Message = Regex.Replace(Message, @"\b" + Regex.Escape(word) + @"\b", m => new string('*', m.Length), RegexOptions.IgnoreCase);
            }
            return Message;
        }

        public static void WriteToLog(string Message, string LogPath)
        {
            if (KeepLog)
            {
                File.AppendAllText(Path.Combine(LogPath, "Garsavia.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Message + Environment.NewLine);
            }
        }

        public static void PlaySound(string Folder)
        {
            PlaySound(Folder, @"SoundEvents\SpamFound.wav");
        }

        /// <summary>Plays the sound on a thread of its own, so the scan never waits for the sound device.</summary>
        public static void PlaySound(string Folder, string Sound)
        {
            new System.Threading.Thread(() =>
            {
                try
                {
                    new System.Media.SoundPlayer(Folder + Sound).PlaySync();
                }
                catch (Exception)
                {
                    // No sound device: the scan goes on silently.
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Encrypts the file with AES, its key derived from EncryptionPassword with PBKDF2. The
        /// target holds the salt (16 bytes), the IV (16 bytes), then the cipher text.
        /// </summary>
        public static void EncryptFile(string SourceFile, string TargetFile)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(salt);
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(EncryptionPassword, salt, 10000))
            using (Aes aes = Aes.Create())
            using (FileStream output = File.Create(TargetFile))
            {
                aes.Key = key.GetBytes(32);
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = File.ReadAllBytes(SourceFile);
                    crypto.Write(plain, 0, plain.Length);
                }
            }
        }

        #endregion

        #region The vendor's server

        /// <summary>One GET to the server named by the ServerAddress setting; null when it can't be reached.</summary>
        private static string AskServer(string Page, string Query)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(ReadSetting("ServerAddress").TrimEnd('/') + "/" + Page + "?" + Query).Trim();
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        public static bool GetSpamdata(string Sender)
        {
            return AskServer("SpamCheck.aspx", "sender=" + Uri.EscapeDataString(Sender)) == "True";
        }

        public static bool GetSocialMediaUserCheck(string ScreenName)
        {
            return AskServer("SocialCheck.aspx", "name=" + Uri.EscapeDataString(ScreenName)) == "True";
        }

        /// <summary>
        /// The server answers "licensed|days left"; an answer that can't be had or read leaves the
        /// add-in unlicensed with its days unchanged.
        /// </summary>
        public static bool CheckLicense(string MacAddress, string Action, string Key)
        {
            string answer = AskServer("License.aspx", "mac=" + Uri.EscapeDataString(MacAddress) + "&action=" + Uri.EscapeDataString(Action) + "&key=" + Uri.EscapeDataString(Key));
            string[] parts = (answer ?? "").Split('|');
            if (parts.Length == 2) int.TryParse(parts[1], out _DaysLeft);
            return parts[0] == "True";
        }

        /// <summary>True when the server's version is newer than this add-in's.</summary>
        public static bool CheckForUpdates()
        {
            Version latest;
            return Version.TryParse(AskServer("Version.aspx", "") ?? "", out latest) && latest > Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>Downloads the three data lists into the install folder, each only when the server has it.</summary>
        public static void GetDataFiles()
        {
            foreach (string file in new[] { SpamWordList, SwearList, SocialMediaSpamList })
            {
                string content = AskServer("DataFiles.aspx", "file=" + Path.GetFileName(file));
                if (content != null) File.WriteAllText(file, content + Environment.NewLine);
            }
        }

        public static string GetMacAddress()
        {
            NetworkInterface card = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return card == null ? "" : card.GetPhysicalAddress().ToString();
        }

        #endregion

        #region Twitter accounts

        /// <summary>The configured accounts: SocialAccounts.cfg has one a line, "account|token|secret".</summary>
        public static List<string> GetTwitterAccounts()
        {
            return File.Exists(SocialMediaFile) ? File.ReadAllLines(SocialMediaFile).Where(l => l.Contains("|")).Select(l => l.Split('|')[0]).ToList() : new List<string>();
        }

        /// <summary>The account's access token and secret as "token|secret", or "" for an unknown account.</summary>
        public static string GetTwitterTokens(string Account)
        {
            string line = File.ReadAllLines(SocialMediaFile).FirstOrDefault(l => l.Split('|')[0].Equals(Account, StringComparison.OrdinalIgnoreCase));
            return line == null ? "" : line.Substring(line.IndexOf('|') + 1);
        }

        public static void AddTwitterAccount(string Account, string Token, string Secret)
        {
            RemoveTwitterAccount(Account);
            File.AppendAllText(SocialMediaFile, Account + "|" + Token + "|" + Secret + Environment.NewLine);
        }

        /// <summary>Removes the account; the file goes with the last one, since its presence means accounts are set up.</summary>
        public static void RemoveTwitterAccount(string Account)
        {
            if (!File.Exists(SocialMediaFile)) return;
            string[] rest = File.ReadAllLines(SocialMediaFile).Where(l => l.Contains("|") && !l.Split('|')[0].Equals(Account, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (rest.Length == 0) File.Delete(SocialMediaFile); else File.WriteAllLines(SocialMediaFile, rest);
        }

        /// <summary>A service signed in with the account's tokens.</summary>
        public static TwitterService GetTwitterService(string Account)
        {
            TwitterService service = new TwitterService(TwitterKey, TwitterSecret);
            string[] tokens = GetTwitterTokens(Account).Split('|');
            service.AuthenticateWith(TwitterKey, TwitterSecret, tokens[0], tokens[1]);
            return service;
        }

        public static void TwitterUnfollowFromAccount(string Account, string ScreenName)
        {
            GetTwitterService(Account).UnfollowUser(new UnfollowUserOptions { ScreenName = ScreenName });
        }

        /// <summary>Unfollows the account from every configured account.</summary>
        public static void TwitterUnfollow(string ScreenName)
        {
            foreach (string account in GetTwitterAccounts())
            {
                TwitterUnfollowFromAccount(account, ScreenName);
            }
        }

        public static void DeleteDirectMessages(string ID, string Account)
        {
            GetTwitterService(Account).DeleteDirectMessage(new DeleteDirectMessageOptions { Id = long.Parse(ID) });
        }

        public static void DeleteTweet(string ID, string Account)
        {
            GetTwitterService(Account).DeleteTweet(new DeleteTweetOptions { Id = long.Parse(ID) });
        }

        #endregion
    }
}
