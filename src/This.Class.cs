/*
 * Runs an Outlook add-in that checks mail for spam, acts on what it finds, and adds social and
 * encryption features. ThisAddIn_Startup builds a toolbar and a Standard-bar button, loads
 * settings from the registry through ReadConfig, subscribes to the new-mail, send, context-menu
 * and new-inspector events, and starts a half-second timer. Application_NewMailEx handles each
 * arriving message, and ScanInbox walks the whole inbox on demand. Both run one chain: a
 * black-list cache check, an optional social check for tweet notifications, an optional deep scan
 * scored against _Threshold, then a sender lookup. On a spam verdict the message is tagged,
 * flagged, optionally backed up and stripped, then moved or deleted; otherwise it gets a footer.
 * The settings fields and the static state in ClassesAndTools are shared by every handler, so
 * ReadConfig must have run before mail is scanned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools;
using Microsoft.Office.Core;
using System.Diagnostics;
using System.Reflection;
using System.Net.Mail;

namespace AlmeLin
{
    public partial class ThisAddIn
    {
        #region Properties and variable definition

        /// <summary>
        /// Active explorer captured at startup. Its CommandBars collection hosts the add-in's own
        /// bar and the Standard bar.
        /// </summary>
        private Outlook.Explorer explorer;
        /// <summary>
        /// Top toolbar made at startup. RemoveButton later finds it by its name and deletes it.
        /// </summary>
        private CommandBar bar;
        /// <summary>
        /// The explorer's built-in Standard bar, which gets a second Scan Inbox button.
        /// </summary>
        private CommandBar StandardBar;

        private CommandBarButton ConfigureButton;
        private CommandBarButton ScanButton;
        /// <summary>
        /// Tagged at startup so RemoveButton can find it with FindControl.
        /// </summary>
        private CommandBarButton StandardScanButton;
        private CommandBarButton SocialButton;
        /// <summary>
        /// Hidden at startup. timer_Tick shows it when five or fewer licence days remain.
        /// </summary>
        private CommandBarButton LicenseButton;
        private CommandBarButton ReportButton;
        private CommandBarButton TweetButton;
        private CommandBarButton TimeLineButton;




        public NotifyIcon DispTray = new NotifyIcon();
        /// <summary>
        /// Drives timer_Tick. ThisAddIn_Startup sets the interval and starts it, and
        /// ThisAddIn_Shutdown stops, disposes and clears it.
        /// </summary>
        public System.Windows.Forms.Timer LicenseTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// A deep-scan score at or above this value marks a message as spam. For example, with 15,
        /// a score of 14 passes and 15 is spam. ReadConfig replaces the default with the
        /// SpamThreshold registry value.
        /// </summary>
        private int _Threshold = 15; //Default value
        private string LicenseKey = "";
        /// <summary>
        /// Set by ReadConfig to a LogFiles folder under the install folder, which it also creates.
        /// Passed to each WriteToLog call.
        /// </summary>
        public string LogPath = "";
        /// <summary>
        /// When true, a spam message is saved as a .msg under BackupPath before its attachments are
        /// removed.
        /// </summary>
        private bool RemoveAttachments;
        /// <summary>
        /// Chooses what happens to spam: 0 moves it to Junk, 1 moves it to the quarantine folder, 2
        /// deletes it. Any other value matches no case, so spam stays where it is after being
        /// tagged.
        /// </summary>
        private int _SpamAction;
        /// <summary>
        /// Applied only to spam. True marks it read; false forces it unread.
        /// </summary>
        private bool MarkAsRead;
        /// <summary>
        /// Read only by ScanInbox, which then also looks up the sender's domain.
        /// Application_NewMailEx checks the full address only.
        /// </summary>
        private bool CheckDomains;
        /// <summary>
        /// When true, each scanned message that is not deleted goes through ProfanityCheck after
        /// the spam action.
        /// </summary>
        private bool CheckProfanities;
        /// <summary>
        /// Loaded from FirstStart. When true, ReadConfig shows the Welcome dialog.
        /// </summary>
        private bool FirstTime;
        /// <summary>
        /// Custom task pane created once at startup around MyTimeLines. Its Visible flag is the
        /// state that TimeLineButton_Click toggles.
        /// </summary>
        public Microsoft.Office.Tools.CustomTaskPane TimeLinesPane;
        /// <summary>
        /// Timeline control held in the pane. timer_Tick and the timeline button call LoadTimeLines
        /// on it.
        /// </summary>
        public TwitterTimeLines MyTimeLines;


        /// <summary>
        /// Held in fields so the Outlook objects whose events are subscribed stay referenced for
        /// the add-in's lifetime.
        /// </summary>
        private Outlook.Explorers _Explorers;
        private Outlook.Inspectors _Inspectors;
        private Outlook.NameSpace outlookNamespace; 
        
        #endregion

        /// <summary>
        /// Type.Missing, passed wherever a COM method takes an optional argument that should keep
        /// its default.
        /// </summary>
        private object missing = System.Type.Missing;

        #region Main code

        /// <summary>
        /// Acts only when the wall-clock time hits exact minute and second values. With a 500 ms
        /// interval, a matching second normally sees two ticks.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            //Check for License.

            //call check license.
            int minutes, seconds;
           
            minutes = DateTime.Now.Minute;
            seconds = DateTime.Now.Second;


            if (MyTimeLines != null)
            {
                // Timelines reload at second 10 of minutes 1, 10, 20, 30, 40 and 50, and only once
                // MyTimeLines exists.
                if (minutes == 10 && seconds == 10 || minutes == 20 && seconds == 10 || minutes == 30 && seconds == 10 || minutes == 40 && seconds == 10 || minutes == 50 && seconds == 10 || minutes == 1 && seconds == 10)
                {
                    MyTimeLines.LoadTimeLines();
                }
            }

            // Update and licence work runs once an hour, at minute 45, second 15.
            if (minutes == 45 && seconds == 15)
            {
                // The timer stays stopped for the update check and the licence call, and restarts
                // right after the licence result is stored.
                LicenseTimer.Stop();
                // updateformshown keeps the update notice to one showing per session.
                if (ClassesAndTools.CheckForUpdates() && ClassesAndTools.updateformshown == false)
                {
                    AvailableUpdate frm = new AvailableUpdate();
                    frm.Show();
                    ClassesAndTools.updateformshown = true;
                }


                ClassesAndTools.IsLicensed = ClassesAndTools.CheckLicense(ClassesAndTools.GetMacAddress(), "check", "");
                LicenseTimer.Start();

                // Drops a minus sign so the count is always non-negative. For example, -3 becomes
                // "3" and then 3, which the five-day test below then treats as close to expiry.
                string BuildOutput = ClassesAndTools._DaysLeft.ToString();
                BuildOutput = BuildOutput.Replace("-", "");
                ClassesAndTools._DaysLeft = int.Parse(BuildOutput);

                if (ClassesAndTools._DaysLeft <= 5)
                {
                    LicenseButton.Visible = true;
                    // The tooltip reads the DaysLeft property, not the _DaysLeft field normalised
                    // just above.
                    LicenseButton.TooltipText = "You have " + ClassesAndTools.DaysLeft;
                 
                }
                else
                {
                    LicenseButton.Visible = false;
                }
                
                // Only the add-in toolbar's scan button is disabled here.
                if (ClassesAndTools.IsLicensed == false)
                {
                    ScanButton.Enabled = false;
                }

                // GetDataFiles runs once an hour, after the licence check.
                ClassesAndTools.GetDataFiles();

            }
            //end check license.

        }

        /// <summary>
        /// Adds the sender of the first selected item to the black-list cache, after a Yes/No
        /// confirmation. Selection is 1-based, and Application_ItemContextMenuDisplay adds this
        /// button only when that first item is a MailItem.
        /// </summary>
        private void customContextMenuTag_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Outlook.Explorer Explorer = Globals.ThisAddIn.Application.ActiveExplorer();
            Outlook.MailItem mailItem = Explorer.Selection[1] as Outlook.MailItem;
            DialogResult result = MessageBox.Show("Are you sure you want to add " + mailItem.SenderEmailAddress + " to your black list?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // Writes to the same CacheFile that CheckCache reads during scans, so later mail
                // from this address hits the cache.
                ClassesAndTools.AddToCache(mailItem.SenderEmailAddress, ClassesAndTools.CacheFile);
            }
        }

        /// <summary>
        /// Runs every time Outlook shows an item context menu. A new black-list button is added
        /// each time, but only when the first selected item is mail.
        /// </summary>
        void Application_ItemContextMenuDisplay(CommandBar CommandBar, Outlook.Selection Selection)
        {
            if (Selection[1] is Outlook.MailItem)
            {
                CustomContextMenu(CommandBar, Selection);
            }
             
        }

       
        /// <summary>
        /// Removes every attachment, then saves. Attachments is 1-based and removing one shifts the
        /// later ones down, so the loop goes from last to first. With 3 attachments it removes
        /// index 3, then 2, then 1. With none, the loop is skipped and the item is still saved.
        /// </summary>
        public void DeleteAttachments(Outlook.MailItem mailItem)
        {
            int length = mailItem.Attachments.Count;

            for (int i = length; i > 0; i--)
            {         
                mailItem.Attachments.Remove(i);
            }

            mailItem.Save();
        }

        /// <summary>
        /// Scans each newly arrived item, identified by its EntryID, using the same chain as
        /// ScanInbox but without the domain lookup. Saves every change it makes on the item.
        /// </summary>
        private void Application_NewMailEx(string EntryID)
        {
            Outlook.MAPIFolder folder = Application.ActiveExplorer().Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            // The quarantine folder is looked up by display name under the inbox, and made there
            // when it is missing (the lookup throws for a missing folder).
            Outlook.MAPIFolder Quarantined = null;
            try
            {
                Quarantined = folder.Folders["Quarantined Messages"];
            }
            catch (System.Runtime.InteropServices.COMException)
            { }

            if (Quarantined == null)
            {
                this.CreateCustomFolder("Quarantined Messages");
                Quarantined = folder.Folders["Quarantined Messages"];
            }

            // Counts one scan run per arriving item, before the item is known to be mail.
            ClassesAndTools.TotalScans++;

            // Set only by the social branch to a specific sound. An empty value makes PlaySound
            // use its default.
            string SoundToPlay = "";

            ClassesAndTools.WriteToLog("Starting scan", LogPath);
            // GetItemFromID resolves the EntryID. The as-cast gives null for anything that is not
            // a MailItem, such as a meeting request, and the handler stops there.
            Microsoft.Office.Interop.Outlook.MailItem newEmail = this._Explorers.Application.Session.GetItemFromID(EntryID, missing) as Microsoft.Office.Interop.Outlook.MailItem;
            if (newEmail == null) return;
            ClassesAndTools.WriteToLog("Scanning " + newEmail.SenderEmailAddress, LogPath);
            // A cache hit marks the message as spam at once and skips every later check.
            bool IsItSpam = ClassesAndTools.CheckCache(ClassesAndTools.CacheFile, newEmail.SenderEmailAddress);
            if (IsItSpam == false&& ClassesAndTools.SocialMediaScan == true)
            {
             //check body content for TwitterName and if found, check Social Media Database.
             if (newEmail.SenderEmailAddress.ToLower().Contains("twitter.com")) //Confirm it's a tweet indeed
             {

                 // Names are taken from the plain-text body and checked in order. The first one
                 // flagged ends the loop, and only that name is unfollowed when AutoDrop is set.
                 List<string> names = ClassesAndTools.GetTwitterNames(newEmail.Body);

                 if (names.Count != 0)
                    {
                        foreach (string name in names)
                        {
                            IsItSpam = ClassesAndTools.GetSocialMediaUserCheck(name);
                            if (IsItSpam == true)
                            {
                            
                                if (ClassesAndTools.AutoDrop == true)
                                {
                                    //Unfollow !!!

                                    ClassesAndTools.TwitterUnfollow(name);
                                }
                            
                                break;
                            }
                        }
                    }

                   // Scored on the HTML body whatever the name checks found. Any score above zero
                   // marks spam, and with AutoDrop every name found in the subject is unfollowed.
                   long SocialSpamPoints = ClassesAndTools.SocialScanMessage(newEmail.HTMLBody);
                 if (SocialSpamPoints > 0)
                 {
                     //Has spam in body, check for twitter name and unfollow!

                     if (ClassesAndTools.AutoDrop == true)
                     {
                         names = ClassesAndTools.GetTwitterNames(newEmail.Subject);
                         if (names.Count != 0)
                         {
                             foreach (string name in names)
                             {
                                 ClassesAndTools.TwitterUnfollow(name);
                             }
                         }
                     }

                     IsItSpam = true;

                 }

                 // Counts a social catch and picks the social sound. The path is relative to
                 // ApplicationFolder.
                 if (IsItSpam == true)
                    {
                        ClassesAndTools.SocialScanStats++;
                        SoundToPlay = @"SoundEvents\SocialSpamFound.wav";
                    }
             }
            }

            if (IsItSpam == false)
            {
                // Runs only if no earlier check marked the message. The deep scan runs only when
                // enabled, and the sender lookup runs only if the deep score stayed below
                // _Threshold.
                if (ClassesAndTools.DeepScan == true)
                {
                    long DeepPoints = ClassesAndTools.DeepScanMessage(newEmail.HTMLBody);
                    if (DeepPoints >= _Threshold) { IsItSpam = true; }
                }

                if (IsItSpam == false)
                {
                    IsItSpam = ClassesAndTools.GetSpamdata(newEmail.SenderEmailAddress);
                }
            }

            if (IsItSpam == true)
            {
                // The case-sensitive "[SPAM]" test stops a message from being tagged and given the
                // detection footer twice.
                if (!newEmail.Subject.Contains("[SPAM]"))
                {
                    newEmail.Subject = "[SPAM] " + newEmail.Subject;

                    newEmail.HTMLBody += "<br>---<br>";
                    newEmail.HTMLBody += "Spam detected with <a href='http://product.example'>Garsavia</a>";
                    newEmail.Save();
                }

                ClassesAndTools.SpamCaught++;

                ClassesAndTools.WriteToLog(newEmail.SenderEmailAddress + " is marked as spam", LogPath);

                if (SoundToPlay != "")
                {
                    ClassesAndTools.PlaySound(ClassesAndTools.ApplicationFolder, SoundToPlay);
                    SoundToPlay = "";
                }
                else
                {
                    ClassesAndTools.PlaySound(ClassesAndTools.ApplicationFolder);
                }
                

                // The flag and read state are set and saved before any backup, so the saved .msg
                // copy includes them.
                newEmail.FlagStatus = Outlook.OlFlagStatus.olFlagMarked;

                if (this.MarkAsRead == true)
                {
                    newEmail.UnRead = false;
                }
                else
                {
                    newEmail.UnRead = true;
                }
                newEmail.Save();

                // The backup is named after the item's EntryID. It must be written before
                // DeleteAttachments, because that call saves the stripped item.
                if (RemoveAttachments == true)
                {
                    string strEmailEntryID = newEmail.EntryID;
                    newEmail.SaveAs(ClassesAndTools.BackupPath + strEmailEntryID + @".msg", Outlook.OlSaveAsType.olMSG);
                    DeleteAttachments(newEmail);
                }

                // Move returns the item in its new folder, so it is reassigned for the profanity
                // step. Deleting clears the reference, which makes that step skip the item.
                switch (this._SpamAction)
                {
                    case 0: //Junk
                        Outlook.MAPIFolder trashFolder = Application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderJunk);

                        newEmail = (Outlook.MailItem)newEmail.Move(trashFolder);
                        break;

                    case 1: //Lock in Folder

                        newEmail = (Outlook.MailItem)newEmail.Move(Quarantined);
                        break;

                    case 2: //Delete Forever

                        newEmail.Delete();
                        newEmail = null;
                        break;

                }

            }
            else
            {
                // The case-insensitive marker test keeps the clean-mail footer from being added
                // twice.
                if (!newEmail.HTMLBody.ToLower().Contains("message scanned with"))
                {
                    newEmail.HTMLBody += "<br>---<br>";

                    newEmail.HTMLBody += "Message scanned with <a href='http://product.example/'>Garsavia</a>, spam and malware protection.<br>";
                    newEmail.Save();
                }
            
                ClassesAndTools.WriteToLog(newEmail.SenderEmailAddress + " is not spam", LogPath);

            }

            // Profanity filtering runs after the spam action, on the moved item; a deleted item is
            // left as it is.
            if (CheckProfanities == true && newEmail != null)
            {
                //Check for Profanities in the message.
                string BeforeCheck = newEmail.HTMLBody;
                // ProfanityCheck returns the body to use. A result that differs from the input
                // means something was replaced.
                string AfterCheck = ClassesAndTools.ProfanityCheck(newEmail.HTMLBody);

                if (BeforeCheck != AfterCheck) //Profanity was found and cleaned!
                {
                    ClassesAndTools.ProfanityStats++;

                    //Backup message


                    try
                    {
                        // A failed backup is ignored so the cleaned body is still saved.
                        string strEmailEntryID = newEmail.EntryID;
                        newEmail.SaveAs(ClassesAndTools.BackupPath + strEmailEntryID + @".msg", Outlook.OlSaveAsType.olMSG);
                    }
                    catch
                    {
                    }

                    newEmail.HTMLBody = AfterCheck;

                    newEmail.Save();

                }
            }

            // FlushAllStats persists the counters updated in this scan.
            ClassesAndTools.ScanStats++;

            ClassesAndTools.FlushAllStats(); 
        }

        /// <summary>
        /// Scans every item in the default inbox with a progress form, applying the same verdict
        /// chain and actions as new mail, plus an optional domain lookup.
        /// </summary>
        private void ScanInbox()
        {
            Outlook.MAPIFolder folder = Application.ActiveExplorer().Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.MAPIFolder Quarantined = null;
            try
            {
                Quarantined = folder.Folders["Quarantined Messages"];
            }
            catch (System.Runtime.InteropServices.COMException)
            { }

            if (Quarantined == null)
            {
                this.CreateCustomFolder("Quarantined Messages");
                Quarantined = folder.Folders["Quarantined Messages"];
            }

            string SoundToPlay = "";

            // The same default inbox as folder above. Junk is resolved once here for the whole
            // run.
            Outlook.MAPIFolder selectedFolder = Application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.MAPIFolder trashFolder = Application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderJunk);
           
            // TotalScans counts this run once. ScanStats below counts each item, including items
            // that are not mail.
            ClassesAndTools.TotalScans++;

            // The form is shown without blocking. Its label and address list are updated per item,
            // and it is closed and disposed after the loop.
            ScanForm frm = new ScanForm();
            frm.lblprogress.Text = "";
            frm.lbScannedAddresses.Items.Clear();
            frm.Show();
            

            // Walks from the last index down to 1. Spam that is moved or deleted leaves the folder
            // and shifts later indices, but items not yet visited keep theirs. For example, with 5
            // items, moving item 5 leaves item 4 still at index 4.
            for (int i = selectedFolder.Items.Count; i > 0; i--)
            {
                ClassesAndTools.ScanStats++;
                // Count is re-read on each pass, so the total shown shrinks as spam leaves the
                // inbox.
                frm.lblprogress.Text = i.ToString() + " of " + selectedFolder.Items.Count.ToString();


                // Items that are not mail give null and are skipped.
                Outlook.MailItem eMail = selectedFolder.Items[i] as Outlook.MailItem;
                if (eMail != null)
                {
                    frm.lbScannedAddresses.Items.Add(eMail.SenderEmailAddress);
                    string SenderAddress = eMail.SenderEmailAddress;
                    // MailAddress throws on sender strings that are not SMTP addresses (an
                    // internal sender, say); such a sender has no domain to look up.
                    string strDomain = "";
                    try
                    {
                        MailAddress SenderID = new MailAddress(SenderAddress);
                        strDomain = SenderID.Host;
                    }
                    catch (FormatException)
                    { }

                    // Same order as in Application_NewMailEx: cache first, then social, deep scan
                    // and sender lookup, each only if nothing before it marked spam.
                    bool IsItSpam = ClassesAndTools.CheckCache(ClassesAndTools.CacheFile, eMail.SenderEmailAddress);

                    if (IsItSpam == false && ClassesAndTools.SocialMediaScan == true)
                    {
                        //check body content for TwitterName and if found, check Social Media Database.
                        if (eMail.SenderEmailAddress.ToLower().Contains("twitter.com")) //Confirm it's a tweet indeed
                        {
                            List<string> names = ClassesAndTools.GetTwitterNames(eMail.Body);

                            if (names.Count != 0)
                            {
                                foreach (string name in names)
                                {
                                    IsItSpam = ClassesAndTools.GetSocialMediaUserCheck(name);
                                    if (IsItSpam == true)
                                    {

                                        if (ClassesAndTools.AutoDrop == true)
                                        {
                                            //Unfollow !!!

                                            ClassesAndTools.TwitterUnfollow(name);
                                        }

                                        break;
                                    }
                                }
                            }

                            long SocialSpamPoints = ClassesAndTools.SocialScanMessage(eMail.HTMLBody);
                            if (SocialSpamPoints > 0)
                            {
                                //Has spam in body, check for twitter name and unfollow!

                                if (ClassesAndTools.AutoDrop == true)
                                {
                                    names = ClassesAndTools.GetTwitterNames(eMail.Subject);
                                    if (names.Count != 0)
                                    {
                                        foreach (string name in names)
                                        {
                                            ClassesAndTools.TwitterUnfollow(name);
                                        }
                                    }
                                }

                                IsItSpam = true;

                            }

                            if (IsItSpam == true)
                            {
                                ClassesAndTools.SocialScanStats++;
                                SoundToPlay = @"SoundEvents\SocialSpamFound.wav";
                            }
                        }
                    }

                    if (IsItSpam == false)
                    {
                        if (ClassesAndTools.DeepScan == true)
                        {
                            long DeepPoints = ClassesAndTools.DeepScanMessage(eMail.HTMLBody);
                            if (DeepPoints >= _Threshold) { IsItSpam = true; }
                        }
                        
                        if (IsItSpam == false)
                        {
                            IsItSpam = ClassesAndTools.GetSpamdata(SenderAddress);
                        }

                        // The domain lookup runs last, and only with CheckDomains set. strDomain
                        // is still empty when the sender could not be parsed.
                        if (IsItSpam == false && CheckDomains == true)
                        {
                            IsItSpam = ClassesAndTools.GetSpamdata(strDomain);
                        }

                    }

                    

                    if (IsItSpam == true)
                    {
                        if (!eMail.Subject.Contains("[SPAM]"))
                        {
                            eMail.Subject = "[SPAM] " + eMail.Subject;
                            eMail.HTMLBody += "<br>---<br>";
                            eMail.HTMLBody += "Spam detected with <a href='http://product.example'>Garsavia</a>";
                            eMail.Save();
                        }

                        ClassesAndTools.SpamCaught++;

                        
                        if (SoundToPlay != "")
                        {
                            ClassesAndTools.PlaySound(ClassesAndTools.ApplicationFolder, SoundToPlay);
                            // Cleared after playing, so a later non-social spam in the same run
                            // plays the default sound.
                            SoundToPlay = "";
                        }
                        else
                        {
                            ClassesAndTools.PlaySound(ClassesAndTools.ApplicationFolder);
                        }

                        eMail.FlagStatus = Outlook.OlFlagStatus.olFlagMarked;

                        if (this.MarkAsRead == true)
                        {
                            eMail.UnRead = false;
                        }
                        else
                        {
                            eMail.UnRead = true;
                        }
                        eMail.Save();

                        if(RemoveAttachments == true)
                        {
                            string strEmailEntryID = eMail.EntryID;
                            eMail.SaveAs(ClassesAndTools.BackupPath + strEmailEntryID + @".msg", Outlook.OlSaveAsType.olMSG);
                            DeleteAttachments(eMail);

                        }

                        // Uses the Junk folder resolved before the loop. Move and Delete take the
                        // item out of the inbox, which the backward loop allows for.
                        switch (this._SpamAction)
                        {
                            case 0: //Junk
                                eMail = (Outlook.MailItem)eMail.Move(trashFolder);
                                break;

                            case 1: //Lock in Folder

                                eMail = (Outlook.MailItem)eMail.Move(Quarantined);
                                break;

                            case 2: //Delete Forever

                                eMail.Delete();
                                eMail = null;
                                break;

                        }

                      

                    }
                    else
                    {
                        if (!eMail.HTMLBody.ToLower().Contains("message scanned with"))
                        {
                            eMail.HTMLBody += "<br>---<br>";

                            eMail.HTMLBody += "Message scanned with <a href='http://product.example/'>Garsavia</a>, spam and malware protection.<br>";
                            eMail.Save();
                        }
                   
                    }

                    // Runs after the spam action, on the moved item. Deleted items are skipped
                    // because eMail is null.
                    if (this.CheckProfanities == true && eMail != null)
                    {
                        //Check for Profanities in the message.
                        string BeforeCheck = eMail.HTMLBody;
                        string AfterCheck = ClassesAndTools.ProfanityCheck(eMail.HTMLBody);

                        if (BeforeCheck != AfterCheck) //Profanity was found and cleaned!
                        {
                            ClassesAndTools.ProfanityStats++;

                            //Backup message


                            try
                            {
                                string strEmailEntryID = eMail.EntryID;
                                eMail.SaveAs(ClassesAndTools.BackupPath + strEmailEntryID + @".msg", Outlook.OlSaveAsType.olMSG);
                            }
                            catch
                            {
                            }

                            eMail.HTMLBody = AfterCheck;

                            eMail.Save();

                        }
                    }

                }
            }

            // Counters are flushed once for the whole run, then the progress form is closed and
            // disposed.
            ClassesAndTools.FlushAllStats();
            frm.Close();
            frm.Dispose();
            frm = null;
        }

        /// <summary>
        /// Handles ItemSend for each outgoing item. It never sets Cancel, so the send always goes
        /// ahead. It either swaps a marked message for an encrypted attachment or adds the scan
        /// footer.
        /// </summary>
        private void SendEmail(object Item, ref bool Cancel)
        {
            Outlook.MailItem mailItem = Item as Outlook.MailItem;
            bool AddFooter = true;

            if (mailItem == null)
            {
                return;
            }

            // IsEncrypted is set by the inspector's Encrypt button. Only a message whose
            // GetHashCode string equals the recorded EncryptedMessageID is encrypted. Either way,
            // the flag and password are cleared below, so a mark lasts for one send.
            if (ClassesAndTools.IsEncrypted == true)
            {
                if (mailItem.GetHashCode().ToString() == ClassesAndTools.EncryptedMessageID)
                {
                    OneMoment frm = new OneMoment();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.lblInfo.Text = "Encrypting message..";
                    frm.Show();

                    // A dashless GUID gives a unique temp file name, so parallel sends do not
                    // collide on the .msg and .Garsavia files.
                    string FileName = Guid.NewGuid().ToString();
                    FileName = FileName.Replace("-", "");

                    // The message is saved as a .msg in TempPath, and EncryptFile writes the
                    // encrypted copy beside it under the same name with another extension.
                    mailItem.SaveAs(ClassesAndTools.TempPath + FileName + @".msg", Outlook.OlSaveAsType.olMSG);
                    ClassesAndTools.EncryptFile(ClassesAndTools.TempPath + FileName + @".msg", ClassesAndTools.TempPath + FileName + @".Garsavia");
                    System.Threading.Thread.Sleep(15);

                    frm.Close();
                    frm.Dispose();
                    AddFooter = false;
                    frm = null;

                    // The body is replaced by a notice, so the original content travels only
                    // inside the attachment.
                    mailItem.HTMLBody = "This message has been encrypted with <a href=\"http://product.example\">Garsavia&trade;</a>, you will need Garsavia&trade; installed to decrypt.<br><br>";
                    mailItem.HTMLBody += "You can download Garsavia&trade; at <a href=\"product.example\">http://product.example</a><br><br>";

                    string DisplayName = "Garsavia Encrypted Message";
                    // Body length plus one puts the attachment after the notice text.
                    int Position = mailItem.Body.Length + 1;
                    // Attached by value, so the item gets its own copy and the temp file can be
                    // deleted next.
                    mailItem.Attachments.Add(ClassesAndTools.TempPath + FileName + @".Garsavia", Outlook.OlAttachmentType.olByValue, Position, DisplayName);

                    // Empties the whole of TempPath, not just this message's two files.
                    string[] files = System.IO.Directory.GetFiles(ClassesAndTools.TempPath);
                    foreach (string file in files)
                    {
                        System.IO.File.Delete(file);
                    }
                }

                ClassesAndTools.IsEncrypted = false;
                ClassesAndTools.EncryptionPassword = "";
            }
            else
            {
                AddFooter = true;
            }

            // The footer goes on once, and never on an encrypted message.
            if (!mailItem.HTMLBody.ToLower().Contains("message scanned with") && AddFooter == true)
            {
                mailItem.HTMLBody += "<br>---<br>";
                mailItem.HTMLBody += "Message scanned with <a href='http://product.example/'>Garsavia</a>, spam and malware protection.<br>";
                mailItem.Save();
            }
        }

        /// <summary>
        /// Startup order matters here. Buttons come before ReadConfig, events are wired after
        /// settings are loaded, and the timer starts last.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            explorer = this.Application.ActiveExplorer();
            _Explorers = this.Application.Explorers;
            _Inspectors = this.Application.Inspectors;
            outlookNamespace = this.Application.GetNamespace("MAPI");

            // The bar is made before ReadConfig, whose first-start Cancel removes it again.
            bar = explorer.CommandBars.Add("Garsavia", MsoBarPosition.msoBarTop, false, true);
            bar.Visible = true;
            ConfigureButton = AddButton(bar, "Configure", "Configure Garsavia");
            ConfigureButton.Click += new _CommandBarButtonEvents_ClickEventHandler(ConfigureButton_Click);
            ScanButton = AddButton(bar, "Scan Inbox", "Scan the Inbox for spam");
            ScanButton.Click += new _CommandBarButtonEvents_ClickEventHandler(ScanButton_Click);
            SocialButton = AddButton(bar, "Social Messages", "Your Twitter messages");
            SocialButton.Click += new _CommandBarButtonEvents_ClickEventHandler(SocialButton_Click);
            TweetButton = AddButton(bar, "Tweet", "Post a tweet");
            TweetButton.Click += new _CommandBarButtonEvents_ClickEventHandler(TweetButton_Click);
            TimeLineButton = AddButton(bar, "Show Timeline", "Show or hide your Twitter timeline");
            TimeLineButton.Click += new _CommandBarButtonEvents_ClickEventHandler(TimeLineButton_Click);
            ReportButton = AddButton(bar, "Report Spam", "Report spam to Garsavia");
            ReportButton.Click += new _CommandBarButtonEvents_ClickEventHandler(reportButton_Click);
            LicenseButton = AddButton(bar, "License", "");
            LicenseButton.Visible = false;
            LicenseButton.Click += new _CommandBarButtonEvents_ClickEventHandler(LicenseButton_Click);

            // Adds a second Scan Inbox button to Outlook's Standard bar with the same click
            // handler.
            StandardBar = explorer.CommandBars["Standard"];
            StandardScanButton = AddButton(StandardBar, "Scan Inbox", "Scan the Inbox for spam with Garsavia");
            StandardScanButton.Tag = "lbtn2scan";
            StandardScanButton.Click += new _CommandBarButtonEvents_ClickEventHandler(ScanButton_Click);

            this.ReadConfig();

            // Subscribed after ReadConfig, so the settings fields are already loaded when the
            // first new-mail or send event arrives.
            this.Application.NewMailEx += new Outlook.ApplicationEvents_11_NewMailExEventHandler(Application_NewMailEx);
            this.Application.ItemSend += new Outlook.ApplicationEvents_11_ItemSendEventHandler(SendEmail);
            this.Application.ItemContextMenuDisplay += new Outlook.ApplicationEvents_11_ItemContextMenuDisplayEventHandler(Application_ItemContextMenuDisplay);
            _Inspectors.NewInspector += new Outlook.InspectorsEvents_NewInspectorEventHandler(Inspectors_NewInspector);

            // The pane is always created. It is shown at startup only when ShowTimeLine is set and
            // the social accounts file exists.
            MyTimeLines = new TwitterTimeLines();
            TimeLinesPane = this.CustomTaskPanes.Add(MyTimeLines, "Twitter Timeline");
            if (ClassesAndTools.ShowTimeLine && System.IO.File.Exists(ClassesAndTools.SocialMediaFile))
            {
                MyTimeLines.LoadTimeLines();
                TimeLinesPane.Visible = true;
                ClassesAndTools.IsTimeLineShowing = true;
                TimeLineButton.Caption = "Hide Timeline";
            }

            // timer_Tick acts on exact wall-clock seconds, so it must tick at least once a second.
            LicenseTimer.Interval = 500;
            LicenseTimer.Tick += new EventHandler(timer_Tick);
            LicenseTimer.Start();
        }

        /// <summary>
        /// Adds a caption-only button at the end of the given bar. The final true makes the control
        /// temporary, so Office does not keep it after Outlook closes.
        /// </summary>
        private CommandBarButton AddButton(CommandBar target, string caption, string tooltip)
        {
            CommandBarButton button = (CommandBarButton)target.Controls.Add(MsoControlType.msoControlButton, missing, missing, missing, true);
            button.Style = MsoButtonStyle.msoButtonCaption;
            button.Caption = caption;
            button.TooltipText = tooltip;
            return button;
        }

        /// <summary>
        /// Adds the black-list button to the context menu being shown and attaches its click
        /// handler to that new button.
        /// </summary>
        private void CustomContextMenu(CommandBar CommandBar, Outlook.Selection Selection)
        {
            CommandBarButton button = AddButton(CommandBar, "Add sender to black list", "Treat all mail from this sender as spam");
            button.Click += new _CommandBarButtonEvents_ClickEventHandler(customContextMenuTag_Click);
        }

        /// <summary>
        /// Puts an Encrypt button on each new mail's inspector. Its click asks for the password and
        /// marks that message for encryption when it is sent.
        /// </summary>
        private void Inspectors_NewInspector(Outlook.Inspector Inspector)
        {
            // Inspectors that hold something other than mail get no Encrypt button.
            Outlook.MailItem mailItem = Inspector.CurrentItem as Outlook.MailItem;
            if (mailItem == null)
            {
                return;
            }

            CommandBarButton encryptButton = AddButton(Inspector.CommandBars["Standard"], "Encrypt", "Encrypt this message with a password");
            encryptButton.Click += delegate(CommandBarButton Ctrl, ref bool CancelDefault)
            {
                // InputBox returns an empty string both on Cancel and on empty input, and neither
                // marks the message.
                string password = Microsoft.VisualBasic.Interaction.InputBox("Password to encrypt this message with:", "Encrypt", "");
                if (password != "")
                {
                    ClassesAndTools.EncryptionPassword = password;
                    // Only one message can be marked at a time. A later Encrypt click in any
                    // inspector replaces the recorded ID and password.
                    ClassesAndTools.EncryptedMessageID = mailItem.GetHashCode().ToString();
                    ClassesAndTools.IsEncrypted = true;
                }
            };
        }

        /// <summary>
        /// Needs the social accounts file. Opens the direct-messages dialog for the first account
        /// from GetTwitterAccounts; without the file, it offers configuration instead.
        /// </summary>
        private void SocialButton_Click(CommandBarButton ctrl, ref bool cancel)
        {
            if (System.IO.File.Exists(ClassesAndTools.SocialMediaFile))
            {
                SocialDirectMessages.AccountName = ClassesAndTools.GetTwitterAccounts()[0];
                SocialDirectMessages frm = new SocialDirectMessages();
                frm.lblinfo.Text = SocialDirectMessages.AccountName;
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                OfferConfigure();
            }
        }

        /// <summary>
        /// Stops the timer before the final stats flush, then deletes every file left in TempPath.
        /// </summary>
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            LicenseTimer.Stop();
            LicenseTimer.Dispose();
            LicenseTimer = null;
            ClassesAndTools.FlushAllStats();

            string[] files = System.IO.Directory.GetFiles(ClassesAndTools.TempPath);
            foreach (string file in files)
            {
                System.IO.File.Delete(file);
            }
        }

        private void reportButton_Click(CommandBarButton ctrl, ref bool cancel)
        {
            // Process.Start with a web address opens the report page in the default browser.
            Process.Start("http://vendor.example/spamfilter/ReportSpam.aspx");
        }

        /// <summary>
        /// Opens the tweet dialog modally if social accounts are configured; otherwise it offers
        /// configuration.
        /// </summary>
        private void TweetButton_Click(CommandBarButton ctrl, ref bool cancel)
        {

              if (System.IO.File.Exists(ClassesAndTools.SocialMediaFile))
            {
                PostTweet frm = new PostTweet();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                frm.Dispose();
                frm = null;
            }
            else
            {
                OfferConfigure();
            }


        }

        /// <summary>
        /// After the configuration dialog closes, settings are reloaded whatever the dialog
        /// returned.
        /// </summary>
        private void OfferConfigure()
        {
            DialogResult result = MessageBox.Show("You have not set-up any social media accounts yet.\r\nDo you want to do this now?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                FrmConfigure frm = new FrmConfigure();
                frm.ShowDialog();
                this.ReadConfig();
            }
        }

        /// <summary>
        /// Toggles the timeline pane and keeps IsTimeLineShowing and the button caption in step
        /// with it. Without the social accounts file, the click does nothing.
        /// </summary>
        private void TimeLineButton_Click(CommandBarButton ctrl, ref bool cancel)
        {


            //Show timeline

            if (System.IO.File.Exists(ClassesAndTools.SocialMediaFile))
            {
                if (TimeLinesPane.Visible == false)
                {
                    // Timelines are reloaded each time the pane is opened.
                    MyTimeLines.LoadTimeLines();
                    TimeLinesPane.Visible = true;
                    ClassesAndTools.IsTimeLineShowing = true;
                    TimeLineButton.Caption = "Hide Timeline";
                }
                else
                {
                    TimeLinesPane.Visible = false;
                    ClassesAndTools.IsTimeLineShowing = false;
                    TimeLineButton.Caption = "Show Timeline";
                }


               
            }

        }

        /// <summary>
        /// Deletes the tagged Standard-bar button and the add-in's own toolbar. Any COM error is
        /// shown to the user, and deletion stops at that point.
        /// </summary>
        private void RemoveButton()
        {
            try
            {
                string tag = "lbtn2scan";
                CommandBarButton ctrl = (CommandBarButton)Application.ActiveExplorer().CommandBars.FindControl(MsoControlType.msoControlButton, missing, tag, true);

                if (ctrl != null)
                    ctrl.Delete(true);

                foreach (CommandBar commandBar in Application.ActiveExplorer().CommandBars)
                {
                    if (commandBar.Name.Equals("Garsavia"))
                    {
                        commandBar.Delete();
                    }
                }

                //End Delete Button.
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Settings are reloaded after the dialog, so changes apply to the next scan or new mail.
        /// </summary>
        private void ConfigureButton_Click(CommandBarButton ctrl, ref bool cancel)
        {
            FrmConfigure frm = new FrmConfigure();
            frm.ShowDialog();
            this.ReadConfig();
        }

        private void ScanButton_Click(CommandBarButton ctrl, ref bool cancel)
        {
        
            ScanInbox();
          
        }


        #endregion

        /// <summary>
        /// Opens the payment page with the MAC address from GetMacAddress as the payment ID.
        /// </summary>
        private void LicenseButton_Click(CommandBarButton ctrl, ref bool cancel)
        {
            
                Process.Start("http://paymentportal.vendor.example/paymentportal/?PaymentID=" + ClassesAndTools.GetMacAddress());
        }


        /// <summary>
        /// Creates a mail folder under the default inbox and records its EntryID under the
        /// QuarantineFolder registry value, whatever FolderName is. Any failure is swallowed,
        /// leaving the caller's own lookup to decide what happens next.
        /// </summary>
        private void CreateCustomFolder(string FolderName)
        {
            //create a new default mail folder just below the normal inbox
            Outlook.MAPIFolder folder = Application.ActiveExplorer().Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.MAPIFolder NewFolder = null;

            try
            {
                NewFolder = folder.Folders.Add(FolderName, Outlook.OlDefaultFolders.olFolderInbox);
                ClassesAndTools.WriteToRegistry("QuarantineFolder", NewFolder.EntryID);
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Same as CreateCustomFolder, but the registry value is named after the folder itself.
        /// </summary>
        private void CreateCustomPersonalFolder(string FolderName)
        {
            //create a new default mail folder just below the normal inbox
            Outlook.MAPIFolder folder = Application.ActiveExplorer().Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.MAPIFolder NewFolder = null;

            try
            {
                NewFolder = folder.Folders.Add(FolderName, Outlook.OlDefaultFolders.olFolderInbox);
                ClassesAndTools.WriteToRegistry(FolderName, NewFolder.EntryID);
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Loads every setting from the GarsaviaPlugin registry key and derives the file and folder
        /// paths. Only OnSpamAction has a default, "0" when empty. Any value that fails to parse
        /// throws, and the single catch then shows the message. Every assignment after the failing
        /// line keeps its earlier value, so a missing DeepScan, for example, also leaves all the
        /// paths unset.
        /// </summary>
        private void ReadConfig()
        {
            try
            {
                Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();
                myRegistry.SubKey = @"SOFTWARE\GarsaviaPlugin";

                string action = myRegistry.Read("OnSpamAction");
                if (action == "")
                {
                    action = "0";
                }

                this._SpamAction = Int32.Parse(action);
                this.RemoveAttachments = Boolean.Parse(myRegistry.Read("RemoveAttachments"));
                this.MarkAsRead = Boolean.Parse(myRegistry.Read("MarkAsRead"));
                this.CheckDomains = Boolean.Parse(myRegistry.Read("CheckDomains"));
                this.CheckProfanities = Boolean.Parse(myRegistry.Read("ProfanityFilter"));
                ClassesAndTools.KeepLog = Boolean.Parse(myRegistry.Read("KeepLog"));
                ClassesAndTools.DeepScan = Boolean.Parse(myRegistry.Read("DeepScan"));
                FirstTime = Boolean.Parse(myRegistry.Read("FirstStart"));
                ClassesAndTools.ShowTimeLine = Boolean.Parse(myRegistry.Read("ShowTimeLine"));
                ClassesAndTools.SocialMediaScan = Boolean.Parse(myRegistry.Read("SocialMediaScan"));
                ClassesAndTools.AutoDrop = Boolean.Parse(myRegistry.Read("AutoDrop"));

                this._Threshold = Int32.Parse(myRegistry.Read("SpamThreshold"));

                this.LicenseKey = myRegistry.Read("LicenseKey");

                ClassesAndTools.ApplicationFolder = myRegistry.Read("InstallFolder");
                // Forces exactly one trailing backslash. For example, both "C:\App" and "C:\App\\"
                // become "C:\App\".
                ClassesAndTools.ApplicationFolder = ClassesAndTools.ApplicationFolder.TrimEnd('\\') + "\\";

                ClassesAndTools.TempPath = ClassesAndTools.ApplicationFolder + "\\Temp\\";

                ClassesAndTools.AssetsFolder = ClassesAndTools.ApplicationFolder + "Assets\\";

                ClassesAndTools.CacheFile = ClassesAndTools.ApplicationFolder + "BlackListCache.dat";
                ClassesAndTools.SwearList = ClassesAndTools.ApplicationFolder + "ProfanityList.dat";
                ClassesAndTools.SpamWordList = ClassesAndTools.ApplicationFolder + "SpamWordList.dat";
                ClassesAndTools.SocialMediaSpamList = ClassesAndTools.ApplicationFolder + "SocialMediaList.dat";

                // The trailing backslash lets callers append a file name directly, such as an
                // EntryID plus ".msg".
                ClassesAndTools.BackupPath = ClassesAndTools.ApplicationFolder + "Backups";
                ClassesAndTools.BackupPath = ClassesAndTools.BackupPath.TrimEnd('\\') + "\\";
               
                ClassesAndTools.SocialMediaFile = ClassesAndTools.ApplicationFolder + "SocialAccounts.cfg";

                this.LogPath = ClassesAndTools.ApplicationFolder + @"\LogFiles\";
                // CreateDirectory does nothing if the log folder already exists.
                System.IO.Directory.CreateDirectory(this.LogPath);

                // On first start, the Welcome dialog is shown modally. Cancelling it removes both
                // the add-in toolbar and the Standard-bar button built earlier in
                // ThisAddIn_Startup.
                if (this.FirstTime == true) //Show Welcome Screen!
                {
                    ClassesAndTools.GetMacAddress();
                    Welcome welcome = new Welcome();
                   DialogResult result = welcome.ShowDialog();
                   if (result == DialogResult.Cancel)
                   {
                       this.RemoveButton();
                   }
                }

            }

            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
