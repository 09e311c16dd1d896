/*
 * Prepares each test's environment. Start deletes the add-in's registry key, installs, and copies
 * the InstallFolder template into a new temp folder. It points the TweetSharp store into that
 * folder, writes the default settings and then the test's own, and starts the host on the sample
 * mail folder. The static constructor starts the vendor server once for the whole run, on port
 * 8643. Dialogs answers modal windows from a WinForms timer while the action blocks. The assembly
 * attribute turns off parallel tests, because all of them share the registry key, the static
 * InstallFolder and the static state of ClassesAndTools.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarsaviaHost;
using Microsoft.Office.Core;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garsavia.Tests
{
    /// <summary>Starts the add-in in the stand-in host on fresh settings and a fresh install folder.</summary>
    public static class TestHost
    {
        public static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Goes four folders up from the test binaries to reach the sample mail.
        /// </summary>
        public static readonly string MailFolder = Path.GetFullPath(Path.Combine(Here, "../../../../stubs/Host/Mail"));
        /// <summary>
        /// Each Start replaces this folder, so tests read it only after their own Start.
        /// </summary>
        public static string InstallFolder;
        public const string ServerAddress = "http://127.0.0.1:8643/";

        /// <summary>
        /// Runs once before TestHost is first used. The listener then serves every test until the
        /// process ends.
        /// </summary>
        static TestHost()
        {
            VendorServer.Server.Start(ServerAddress);
        }

        public static OutlookHost Start(params string[] settings)
        {
            // The false argument means a missing key raises no error.
            Registry.CurrentUser.DeleteSubKeyTree(OutlookHost.SettingsKey, false);
            OutlookHost.Install();
            // The "N" format gives 32 hex digits without hyphens, so every Start gets its own
            // folder and earlier files cannot leak into later tests.
            InstallFolder = Path.Combine(Path.GetTempPath(), "garsavia-test-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(Here, "InstallFolder"), InstallFolder);
            TweetSharp.TwitterService.StorePath = Path.Combine(InstallFolder, "TwitterStore.xml");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(OutlookHost.SettingsKey))
            {
                key.SetValue("InstallFolder", InstallFolder);
                // The defaults are written first and the test's settings after them; writing the
                // same name again overwrites it. For example, Start("FirstStart=True") writes
                // False and then True.
                foreach (string setting in new[] { "FirstStart=False", "ServerAddress=" + ServerAddress }.Concat(settings))
                {
                    // The name is the text before the first '=' and the value is everything after
                    // it, stored as a string. "SpamThreshold=10" gives SpamThreshold and "10".
                    key.SetValue(setting.Split('=')[0], setting.Substring(setting.IndexOf('=') + 1));
                }
            }
            OutlookHost host = new OutlookHost();
            host.Start(MailFolder);
            return host;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            // Recurses into subfolders before copying files. File.Copy does not overwrite, which
            // is fine here because the target folder is new.
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }

        public static Outlook.MAPIFolder Folder(OutlookHost host, Outlook.OlDefaultFolders kind)
        {
            return host.Application.Session.GetDefaultFolder(kind);
        }

        /// <summary>Delivers the sample message as new mail, sent by the given sender when one is named.</summary>
        public static Outlook.MailItem Deliver(OutlookHost host, string file, string sender = null)
        {
            Outlook.MailItem item = host.ReadMessage(Path.Combine(MailFolder, file));
            // The sender is changed before Deliver, so the add-in sees the replaced address.
            if (sender != null) item.SenderEmailAddress = sender;
            host.Application.Deliver(item);
            return item;
        }

        /// <summary>Signs the sample account in, as Configure does, and makes it the configured account.</summary>
        public static void AddSampleAccount()
        {
            TweetSharp.OAuthAccessToken access = new TweetSharp.TwitterService("", "").GetAccessToken(new TweetSharp.OAuthRequestToken(), "garsavia_user");
            // The screen name and tokens are stored through AddTwitterAccount, which
            // GetTwitterService("garsavia_user") in the Twitter tests depends on.
            AlmeLin.ClassesAndTools.AddTwitterAccount(access.ScreenName, access.Token, access.TokenSecret);
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads public or private instance fields by name, such as a form's designer controls.
            // An unknown name makes GetField return null, so GetValue then throws.
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        public static CommandBarButton Button(CommandBars bars, string bar, string caption)
        {
            // First throws if the bar has no button with that caption, so a caption change shows
            // up as an exception.
            return bars[bar].Controls.OfType<CommandBarButton>().First(b => b.Caption == caption);
        }

        public static string Setting(string name)
        {
            // A value that was never written reads as "".
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(OutlookHost.SettingsKey)) return (key.GetValue(name) ?? "").ToString();
        }

        /// <summary>Runs the action; each modal window it opens gets the next reply, which answers and closes it.</summary>
        public static List<string> Dialogs(Action action, params Action<Form>[] replies)
        {
            List<string> seen = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // This is the WinForms Timer. Its ticks run on the UI thread through the message loop
            // that a modal window keeps pumping while action is blocked inside it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because a reply may close a form and change OpenForms
                // during the loop. The answered set keeps a form that is still closing from
                // getting a second reply.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList().Where(f => f.Modal && !answered.Contains(f)))
                {
                    answered.Add(form);
                    seen.Add(form.Text);
                    // Replies are used in the order windows appear, and any window beyond them
                    // gets Cancel. With one reply and two windows, the second is cancelled, and
                    // both titles are returned.
                    if (seen.Count <= replies.Length) replies[seen.Count - 1](form);
                    else form.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            // The finally block stops the timer even when the action throws, so it cannot answer
            // windows from a later test.
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return form => form.DialogResult = result;
        }

        /// <summary>Types the text into the window's text box, then answers OK.</summary>
        public static Action<Form> Type(string text)
        {
            return form =>
            {
                // The first text box in depth-first order of the window's controls gets the text.
                Controls(form).OfType<TextBox>().First().Text = text;
                form.DialogResult = DialogResult.OK;
            };
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            // Returns every nested control depth first, each one before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }
    }
}
