// Stand-in for Outlook's part in loading the add-in: the installer's settings on first run, the
// Inbox filled from message files, ThisAddIn loaded through the VSTO entry points, and the host
// context that hands the add-in its Application and shows its task panes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlmeLin;
using Microsoft.Office.Tools;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace GarsaviaHost
{
    public class OutlookHost : IServiceProvider
    {
        public const string SettingsKey = @"SOFTWARE\GarsaviaPlugin";
        public readonly Outlook.Application Application = new Outlook.Application();
        public readonly List<CustomTaskPane> TaskPanes = new List<CustomTaskPane>();
        public ThisAddIn AddIn;

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(Outlook.Application)) return Application;
            return serviceType == typeof(IList<CustomTaskPane>) ? TaskPanes : null;
        }

        /// <summary>
        /// The installer's part, once: the default settings into the registry, InstallFolder
        /// pointing at the copy of the install folder beside this program.
        /// </summary>
        public static void Install()
        {
            using (RegistryKey existing = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                if (existing != null) return;
            }
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                foreach (string line in File.ReadAllLines(Path.Combine(folder, "DefaultSettings.txt")).Where(l => l.Contains("=")))
                {
                    key.SetValue(line.Substring(0, line.IndexOf('=')), line.Substring(line.IndexOf('=') + 1));
                }
                key.SetValue("InstallFolder", Path.Combine(folder, "InstallFolder"));
            }
        }

        /// <summary>Opens the explorer on the Inbox, fills it from the folder's message files and loads the add-in.</summary>
        public void Start(string mailFolder)
        {
            Outlook.MAPIFolder inbox = Application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Application.Explorers.Add(inbox, Type.Missing);
            if (Directory.Exists(mailFolder))
            {
                foreach (string file in Directory.GetFiles(mailFolder, "*.eml").OrderBy(f => f))
                {
                    ReadMessage(file).Move(inbox);
                }
            }

            AddIn = new ThisAddIn();
            IEntryPoint entryPoint = AddIn;
            entryPoint.Initialize(this);
            entryPoint.InitializeDataBindings();
            entryPoint.FinishInitialization();
        }

        public void Shutdown()
        {
            ((IEntryPoint)AddIn).OnShutdown();
        }

        /// <summary>
        /// A message file: "From:", "Subject:" and "Attachment:" (a file beside it) headers, a
        /// blank line, then the HTML body.
        /// </summary>
        public Outlook.MailItem ReadMessage(string path)
        {
            Outlook.MailItem item = (Outlook.MailItem)Application.CreateItem(Outlook.OlItemType.olMailItem);
            string[] lines = File.ReadAllLines(path);
            int blank = Array.IndexOf(lines, "");
            foreach (string header in lines.Take(blank < 0 ? lines.Length : blank))
            {
                string name = header.Split(':')[0].Trim(), value = header.Substring(header.IndexOf(':') + 1).Trim();
                if (name == "From") item.SenderEmailAddress = value;
                if (name == "Subject") item.Subject = value;
                if (name == "Attachment") item.Attachments.Add(Path.Combine(Path.GetDirectoryName(path), value), Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
            }
            item.HTMLBody = blank < 0 ? "" : string.Join("\n", lines.Skip(blank + 1));
            return item;
        }
    }
}
