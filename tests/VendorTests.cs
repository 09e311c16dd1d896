/*
 * xUnit tests that start an Outlook host through TestHost.Start, deliver sample .eml messages,
 * press Garsavia toolbar buttons and call ClassesAndTools statics, then check subjects, folders,
 * counters and files on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlmeLin;
using GarsaviaHost;
using Microsoft.Office.Core;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;
using static Garsavia.Tests.TestHost;

namespace Garsavia.Tests
{
    public class VendorTests
    {
        [Fact]
        public void ListedSendersAreCaughtOnArrivalAndListedDomainsOnlyByScanInbox()
        {
            // The CheckDomains=True setting is passed, yet the listed domain stays unmarked on
            // arrival; only the later Scan Inbox run is expected to move it to Junk.
            OutlookHost host = Start("CheckDomains=True");
            Assert.StartsWith("[SPAM]", Deliver(host, "09-listedsender.eml").Subject);
            Outlook.MailItem fromDomain = Deliver(host, "10-listeddomain.eml", "office@spamdomain.example");
            Assert.DoesNotContain("[SPAM]", fromDomain.Subject);

            Button(host.Application.ActiveExplorer().CommandBars, "Garsavia", "Scan Inbox").Execute();
            Assert.Contains(fromDomain, Folder(host, Outlook.OlDefaultFolders.olFolderJunk).Items.Cast<Outlook.MailItem>());
        }

        [Fact]
        public void TheServerAnswersForListedAndUnlistedSendersAndAccountsAndRefusesTheLicence()
        {
            // The host is started only for its side effects; the returned host is not needed here.
            Start();
            // The address is given in uppercase, so a match here means the lookup must not depend
            // on letter case.
            Assert.True(ClassesAndTools.GetSpamdata("SPAMMER@bulk.example"));
            Assert.True(ClassesAndTools.GetSpamdata("spamdomain.example"));
            Assert.False(ClassesAndTools.GetSpamdata("alice@friends.example"));
            Assert.True(ClassesAndTools.GetSocialMediaUserCheck("spammer_joe"));
            Assert.False(ClassesAndTools.GetSocialMediaUserCheck("alice"));

            // Setting 30 first lets the check below show that a refused licence resets the counter
            // to 0 rather than leaving it unchanged.
            ClassesAndTools._DaysLeft = 30;
            Assert.False(ClassesAndTools.CheckLicense(ClassesAndTools.GetMacAddress(), "check", "ANY-KEY"));
            Assert.Equal(0, ClassesAndTools._DaysLeft);
        }

        [Fact]
        public void UpdatesAreFoundOnlyForANewerVersionAndDataFilesAreTheServers()
        {
            Start();
            string version = Path.Combine(Here, "Data", "Version.txt");
            Assert.True(ClassesAndTools.CheckForUpdates());
            // Writing 1.0.0 makes the local version older, so CheckForUpdates should now report
            // false; the finally block puts 1.1.0 back for later tests.
            File.WriteAllText(version, "1.0.0");
            try { Assert.False(ClassesAndTools.CheckForUpdates()); }
            finally { File.WriteAllText(version, "1.1.0"); }

            ClassesAndTools.GetDataFiles();
            // After GetDataFiles, each installed list must match its copy under Data/DataFiles
            // byte for byte as text.
            foreach (string list in new[] { "SpamWordList.dat", "ProfanityList.dat", "SocialMediaList.dat" })
            {
                Assert.Equal(File.ReadAllText(Path.Combine(Here, "Data", "DataFiles", list)), File.ReadAllText(Path.Combine(InstallFolder, list)));
            }
        }
    }

    /// <summary>Runs alone under faketime, from a little before xx:45:15 (see README).</summary>
    public class ClockTests
    {
        [Fact]
        public void AtMinute45Second15TheUpdateLicenceAndDataFileChecksRun()
        {
            Assert.True(DateTime.Now.Minute == 44 || (DateTime.Now.Minute == 45 && DateTime.Now.Second < 14), "start this test under faketime before xx:45:14");
            OutlookHost host = Start();
            // The 90-second limit stops the wait from hanging if the clock never reaches xx:45:17.
            DateTime until = DateTime.Now.AddSeconds(90);
            while (!(DateTime.Now.Minute == 45 && DateTime.Now.Second > 16) && DateTime.Now < until)
            {
                // DoEvents pumps the message loop so timer-driven checks can run on this thread
                // while it waits.
                Application.DoEvents();
                Thread.Sleep(50);
            }

            CommandBars bars = host.Application.ActiveExplorer().CommandBars;
            // Together these expect the update form, a disabled Scan Inbox button, a zero-day
            // licence tooltip and a refreshed word list.
            Assert.Single(Application.OpenForms.OfType<AvailableUpdate>());
            Assert.False(Button(bars, "Garsavia", "Scan Inbox").Enabled);
            Assert.True(Button(bars, "Garsavia", "License").Visible);
            Assert.Equal("You have 0 days left", Button(bars, "Garsavia", "License").TooltipText);
            Assert.Contains("lottery", File.ReadAllText(Path.Combine(InstallFolder, "SpamWordList.dat")));
        }
    }
}
