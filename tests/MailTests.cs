/*
 * Checks the add-in's mail handling end to end. Each test calls TestHost.Start with name=value
 * settings, which resets the registry settings and the install folder, then delivers sample .eml
 * files or runs the host's command bar and menu buttons. It then asserts on subjects, flags,
 * folders, footer text, backup and log files and saved settings. A new Start replaces the static
 * InstallFolder, so a test that starts twice checks files of its latest start only. MailRuleTests
 * skip the host and call the static rule methods of ClassesAndTools on temporary list files.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using AlmeLin;
using GarsaviaHost;
using Microsoft.Office.Core;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;
using static Garsavia.Tests.TestHost;

namespace Garsavia.Tests
{
    public class MailTests
    {
        [Fact]
        public void NewMailFromABlackListedSenderIsTaggedFlaggedAndMovedToJunk()
        {
            OutlookHost host = Start();
            Outlook.MailItem mail = Deliver(host, "03-blacklisted.eml");

            Assert.StartsWith("[SPAM] ", mail.Subject);
            Assert.Equal(Outlook.OlFlagStatus.olFlagMarked, mail.FlagStatus);
            Assert.Contains(mail, Folder(host, Outlook.OlDefaultFolders.olFolderJunk).Items.Cast<Outlook.MailItem>());
            // The log is read from this Start's fresh install folder, so only lines written since
            // this start can match.
            Assert.Contains("offers@blocked.example is marked as spam", File.ReadAllText(Path.Combine(InstallFolder, "LogFiles", "Garsavia.log")));
        }

        [Fact]
        public void SpamActionsQuarantineInAFolderMadeOnTheFirstSpamOrDelete()
        {
            // OnSpamAction=1 quarantines. Indexing Folders by the folder name assumes this first
            // spam created it, so the lookup itself checks that it was created.
            OutlookHost host = Start("OnSpamAction=1");
            Outlook.MAPIFolder inbox = Folder(host, Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.MailItem mail = Deliver(host, "03-blacklisted.eml");
            Assert.Contains(mail, inbox.Folders["Quarantined Messages"].Items.Cast<Outlook.MailItem>());

            // A second Start rewrites the registry and copies a new install folder, so this host
            // begins without the first host's settings or cache.
            host = Start("OnSpamAction=2");
            mail = Deliver(host, "03-blacklisted.eml");
            Assert.Contains(mail, Folder(host, Outlook.OlDefaultFolders.olFolderDeletedItems).Items.Cast<Outlook.MailItem>());

            // A deleted item is not filtered for profanities afterwards, in new mail or in Scan Inbox.
            mail = Deliver(host, "05-profanity.eml", "offers@blocked.example");
            Assert.Contains(mail, Folder(host, Outlook.OlDefaultFolders.olFolderDeletedItems).Items.Cast<Outlook.MailItem>());
            // The test expects that a sender in the cache file counts as spam, so Scan Inbox
            // should move carl's Inbox message to Deleted Items.
            ClassesAndTools.AddToCache("carl@friends.example", ClassesAndTools.CacheFile);
            Button(host.Application.ActiveExplorer().CommandBars, "Garsavia", "Scan Inbox").Execute();
            Assert.Contains(Folder(host, Outlook.OlDefaultFolders.olFolderDeletedItems).Items.Cast<Outlook.MailItem>(), m => m.SenderEmailAddress == "carl@friends.example");
        }

        [Fact]
        public void DeepScanMarksMailAtTheThresholdAndNotBelowIt()
        {
            OutlookHost host = Start();
            // 04-spamwords must reach the default threshold and 08-fewspamwords must stay below
            // it.
            Assert.StartsWith("[SPAM]", Deliver(host, "04-spamwords.eml").Subject);
            Assert.DoesNotContain("[SPAM]", Deliver(host, "08-fewspamwords.eml").Subject);

            // Threshold 10 marks 08-fewspamwords and 11 does not, so its score is exactly 10 and a
            // score equal to the threshold counts as spam.
            host = Start("SpamThreshold=10");
            Assert.StartsWith("[SPAM]", Deliver(host, "08-fewspamwords.eml").Subject);
            host = Start("SpamThreshold=11");
            Assert.DoesNotContain("[SPAM]", Deliver(host, "08-fewspamwords.eml").Subject);
        }

        [Fact]
        public void CleanMailGetsTheFooterOnceAndProfanitiesAreStarredWithABackup()
        {
            OutlookHost host = Start();
            Outlook.MailItem clean = Deliver(host, "01-clean.eml");
            Outlook.MailItem rude = Deliver(host, "05-profanity.eml");
            host.Application.ActiveExplorer().CommandBars["Garsavia"].Controls.OfType<CommandBarButton>().First(b => b.Caption == "Scan Inbox").Execute();

            // Splitting on the footer text and skipping the first piece leaves one piece per
            // occurrence; Single requires exactly one occurrence.
            Assert.Single(clean.HTMLBody.Split(new[] { "Message scanned with" }, StringSplitOptions.None).Skip(1));
            Assert.Contains("What a **** good match", rude.HTMLBody);
            // The backup is named after the item's EntryID in the Backups folder, so it can be
            // found from the mail alone.
            Assert.True(File.Exists(Path.Combine(InstallFolder, "Backups", rude.EntryID + ".msg")));
        }

        [Fact]
        public void RemoveAttachmentsBacksUpSpamThenStripsIt()
        {
            OutlookHost host = Start("RemoveAttachments=True");
            // Caching dana makes the attachment sample spam, which RemoveAttachments=True needs
            // before it strips anything.
            ClassesAndTools.AddToCache("dana@work.example", ClassesAndTools.CacheFile);
            Outlook.MailItem mail = Deliver(host, "06-attachment.eml");

            Assert.Equal(0, mail.Attachments.Count);
            string backup = File.ReadAllText(Path.Combine(InstallFolder, "Backups", mail.EntryID + ".msg"));
            // The backup holds each attachment as "Attachment-Data: name base64". Matching the
            // sample file's bytes shows the backup was written before the attachment was removed.
            Assert.Contains("Attachment-Data: report.txt " + Convert.ToBase64String(File.ReadAllBytes(Path.Combine(MailFolder, "report.txt"))), backup);
        }

        [Fact]
        public void ScanInboxAppliesTheRulesToEveryMessageOfTheInbox()
        {
            OutlookHost host = Start();
            ((Outlook.MailItem)Folder(host, Outlook.OlDefaultFolders.olFolderInbox).Items[1]).SenderEmailAddress = "/O=EXAMPLE/OU=EXCHANGE/CN=RECIPIENTS/CN=ALICE";
            // The button is taken from the Standard bar here, not the Garsavia bar.
            Button(host.Application.ActiveExplorer().CommandBars, "Standard", "Scan Inbox").Execute();

            Outlook.MAPIFolder junk = Folder(host, Outlook.OlDefaultFolders.olFolderJunk);
            // Assert.Equal compares sequences in order, so the junk folder must hold these four
            // senders in exactly this order.
            Assert.Equal(new[] { "spammer@bulk.example", "notify@twitter.com", "promo@shop.example", "offers@blocked.example" }, junk.Items.Cast<Outlook.MailItem>().Select(m => m.SenderEmailAddress));
            Outlook.MailItem[] kept = Folder(host, Outlook.OlDefaultFolders.olFolderInbox).Items.Cast<Outlook.MailItem>().ToArray();
            Assert.Equal(6, kept.Length);
            Assert.All(kept, m => Assert.Contains("Message scanned with", m.HTMLBody));
            // No ScanForm may stay open once the scan returns.
            Assert.False(Application.OpenForms.OfType<ScanForm>().Any());
        }

        [Fact]
        public void TheContextMenuBlackListsTheSenderAfterYes()
        {
            OutlookHost host = Start();
            Outlook.MailItem first = (Outlook.MailItem)Folder(host, Outlook.OlDefaultFolders.olFolderInbox).Items[2];
            host.Application.ActiveExplorer().Selection = new Outlook.Selection(new object[] { first });
            CommandBar menu = host.Application.ShowContextMenu(host.Application.ActiveExplorer().Selection);

            // Yes answers the confirmation that the button opens.
            Dialogs(() => menu.Controls.OfType<CommandBarButton>().Single(b => b.Caption == "Add sender to black list").Execute(), Reply(DialogResult.Yes));
            Assert.Contains("bob@work.example", File.ReadAllLines(Path.Combine(InstallFolder, "BlackListCache.dat")));
            // Mail from bob arriving after the menu action is tagged, so new mail reads the
            // updated cache.
            Assert.StartsWith("[SPAM]", Deliver(host, "02-clean.eml").Subject);
        }

        [Fact]
        public void ConfigureSavesTheSettingsThatTheNextMailFollows()
        {
            OutlookHost host = Start();
            Dialogs(() => Button(host.Application.ActiveExplorer().CommandBars, "Garsavia", "Configure").Execute(), form =>
            {
                Controls(form).OfType<ComboBox>().Single().SelectedIndex = 2;
                // The check box is found by its Tag, not its text.
                Controls(form).OfType<CheckBox>().Single(c => (string)c.Tag == "MarkAsRead").Checked = true;
                Controls(form).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });

            Assert.Equal("2", Setting("OnSpamAction"));
            Outlook.MailItem mail = Deliver(host, "03-blacklisted.eml");
            // With MarkAsRead on, the spam arrives already read.
            Assert.False(mail.UnRead);
            Assert.Contains(mail, Folder(host, Outlook.OlDefaultFolders.olFolderDeletedItems).Items.Cast<Outlook.MailItem>());
        }

        [Fact]
        public void SendingAddsTheFooterAndEncryptReplacesTheBodyWithTheEncryptedMessage()
        {
            OutlookHost host = Start();
            Outlook.MailItem plain = (Outlook.MailItem)host.Application.CreateItem(Outlook.OlItemType.olMailItem);
            plain.Body = "Plain note";
            host.Application.Inspectors.Add(plain);
            host.Application.Send(plain);
            Assert.Contains("Message scanned with", plain.HTMLBody);
            Outlook.MailItem reply = (Outlook.MailItem)host.Application.CreateItem(Outlook.OlItemType.olMailItem);
            reply.HTMLBody = "Thanks<br>" + plain.HTMLBody;
            host.Application.Send(reply);
            Assert.Single(reply.HTMLBody.Split(new[] { "Message scanned with" }, StringSplitOptions.None).Skip(1));

            Outlook.MailItem secret = (Outlook.MailItem)host.Application.CreateItem(Outlook.OlItemType.olMailItem);
            secret.Subject = "Secret";
            secret.Body = "The code is 4711";
            Outlook.Inspector inspector = host.Application.Inspectors.Add(secret);
            // The encrypt prompt gets "pass word" typed into its first text box and is answered
            // OK.
            Dialogs(() => Button(inspector.CommandBars, "Standard", "Encrypt").Execute(), Type("pass word"));
            host.Application.Send(secret);

            Assert.DoesNotContain("4711", secret.HTMLBody);
            Assert.DoesNotContain("Message scanned with", secret.HTMLBody);
            Assert.Contains("This message has been encrypted", secret.HTMLBody);
            string saved = Path.Combine(InstallFolder, "decrypted.msg");
            // Attachments is 1-based, so this saves the first attachment.
            secret.Attachments[1].SaveAsFile(saved);
            string message = Decrypt(File.ReadAllBytes(saved), "pass word");
            Assert.Contains("Subject: Secret", message);
            Assert.Contains("The code is 4711", message);
            // Sending must leave the Temp folder empty.
            Assert.Empty(Directory.GetFiles(Path.Combine(InstallFolder, "Temp")));
        }

        [Fact]
        public void ShutdownAddsTheCountersToTheirTotalsAndEmptiesTemp()
        {
            OutlookHost host = Start("SpamCaught=5");
            // The leftover file lets the test check that shutdown empties Temp.
            File.WriteAllText(Path.Combine(InstallFolder, "Temp", "left.msg"), "x");
            // The counter for this session is 2 and the saved total is 5. Shutdown must save their
            // sum, 7.
            ClassesAndTools.SpamCaught = 2;
            host.Shutdown();

            Assert.Equal("7", Setting("SpamCaught"));
            Assert.Empty(Directory.GetFiles(Path.Combine(InstallFolder, "Temp")));
        }

        /// <summary>
        /// Reads the layout the test expects: bytes 0–15 are the PBKDF2 salt (Rfc2898, 10000
        /// iterations), bytes 16–31 are the IV, and the ciphertext follows from offset 32. A
        /// 32-byte key gives AES-256, and Aes defaults to CBC with PKCS7 padding. For example, an
        /// 80-byte file gives a 48-byte ciphertext of three blocks.
        /// </summary>
        private static string Decrypt(byte[] file, string password)
        {
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, file.Take(16).ToArray(), 10000))
            using (Aes aes = Aes.Create())
            {
                aes.Key = key.GetBytes(32);
                aes.IV = file.Skip(16).Take(16).ToArray();
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(file, 32, file.Length - 32);
                // The plaintext is decoded as UTF-8 and must contain header lines such as
                // "Subject: Secret".
                return System.Text.Encoding.UTF8.GetString(plain);
            }
        }
    }

    /// <summary>
    /// These tests need no host. They point the static list paths of ClassesAndTools at temp files,
    /// which works only because tests do not run in parallel.
    /// </summary>
    public class MailRuleTests
    {
        [Fact]
        public void PhraseListsScoreEachListedPhraseOnceInAnyCaseAndSkipMalformedLines()
        {
            string list = Path.GetTempFileName();
            // Lines are "points phrase". "no points here" has no number and "" is empty, so both
            // must be skipped rather than fail.
            File.WriteAllLines(list, new[] { "5 free money", "7 Act Now", "no points here", "", "3 winner" });
            ClassesAndTools.SpamWordList = list;
            // free money scores 5 once even though it appears twice, and Act Now matches "act now"
            // in any case for 7. winner is absent, so the total is 5 + 7 = 12.
            Assert.Equal(12, ClassesAndTools.DeepScanMessage("FREE MONEY, free money! act now"));
            // Text that equals a malformed line scores 0, so that line never became a phrase.
            Assert.Equal(0, ClassesAndTools.DeepScanMessage("no points here"));
        }

        [Fact]
        public void ProfanitiesAreReplacedAsWholeWordsOnly()
        {
            string list = Path.GetTempFileName();
            File.WriteAllLines(list, new[] { "damn" });
            ClassesAndTools.SwearList = list;
            // "Damn" and "DAMN" become four stars, while DAMNATION stays because only whole words
            // are replaced.
            Assert.Equal("**** it, DAMNATION, ****!", ClassesAndTools.ProfanityCheck("Damn it, DAMNATION, DAMN!"));
        }
    }
}
