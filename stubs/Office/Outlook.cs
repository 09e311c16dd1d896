// Stand-in for Microsoft.Office.Interop.Outlook: the application, its windows, folders and mail
// items kept in memory. The stand-in host fills the folders and raises the events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Core = Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderJunk = 23 }
    public enum OlFlagStatus { olNoFlag = 0, olFlagComplete = 1, olFlagMarked = 2 }
    public enum OlSaveAsType { olTXT = 0, olMSG = 3 }
    public enum OlAttachmentType { olByValue = 1 }
    public enum OlItemType { olMailItem = 0 }

    public delegate void ApplicationEvents_11_NewMailExEventHandler(string EntryIDCollection);
    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
    public delegate void ApplicationEvents_11_ItemContextMenuDisplayEventHandler(Core.CommandBar CommandBar, Selection Selection);
    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public class Application
    {
        public Application()
        {
            Session = new NameSpace(this);
            Explorers = new Explorers(this);
            Inspectors = new Inspectors(this);
        }

        public NameSpace Session { get; private set; }
        public Explorers Explorers { get; private set; }
        public Inspectors Inspectors { get; private set; }

        public event ApplicationEvents_11_NewMailExEventHandler NewMailEx;
        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;
        public event ApplicationEvents_11_ItemContextMenuDisplayEventHandler ItemContextMenuDisplay;

        public Explorer ActiveExplorer() { return Explorers.active; }
        public object CreateItem(OlItemType ItemType) { return new MailItem(this); }
        public NameSpace GetNamespace(string Type) { return Session; }

        /// <summary>Host side: puts a message in the Inbox and raises NewMailEx.</summary>
        public void Deliver(MailItem item)
        {
            item.folder = Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            item.folder.Items.items.Add(item);
            if (NewMailEx != null) NewMailEx(item.EntryID);
        }

        /// <summary>Host side: raises ItemSend; unless cancelled, the item goes to Sent Items.</summary>
        public bool Send(MailItem item)
        {
            bool cancel = false;
            if (ItemSend != null) ItemSend(item, ref cancel);
            if (!cancel) item.Move(Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
            return !cancel;
        }

        /// <summary>Host side: raises ItemContextMenuDisplay on a new bar and gives it back.</summary>
        public Core.CommandBar ShowContextMenu(Selection selection)
        {
            Core.CommandBar bar = new Core.CommandBars().Add("Context Menu", Core.MsoBarPosition.msoBarPopup, false, true);
            if (ItemContextMenuDisplay != null) ItemContextMenuDisplay(bar, selection);
            return bar;
        }
    }

    public class NameSpace
    {
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> defaults = new Dictionary<OlDefaultFolders, MAPIFolder>();
        private static readonly Dictionary<OlDefaultFolders, string> names = new Dictionary<OlDefaultFolders, string>
        {
            { OlDefaultFolders.olFolderInbox, "Inbox" }, { OlDefaultFolders.olFolderOutbox, "Outbox" },
            { OlDefaultFolders.olFolderSentMail, "Sent Items" }, { OlDefaultFolders.olFolderDeletedItems, "Deleted Items" },
            { OlDefaultFolders.olFolderJunk, "Junk E-mail" }
        };

        internal NameSpace(Application application)
        {
            Application = application;
            Folders = new Folders(application);
            foreach (OlDefaultFolders kind in Enum.GetValues(typeof(OlDefaultFolders)))
            {
                // The default folders sit directly in Session.Folders here, so
                // Session.Folders["Inbox"] finds the Inbox; in Outlook, Session.Folders holds the
                // stores, and the default folders lie under a store's root folder.
                defaults[kind] = Folders.Add(names[kind], kind);
            }
        }

        public Application Application { get; private set; }
        public Folders Folders { get; private set; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) { return defaults[FolderType]; }

        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            // An EntryID that no item has makes First throw InvalidOperationException in this
            // stub, where Outlook raises a COM error; EntryIDStore is ignored.
            return AllFolders(Folders).SelectMany(f => f.Items.items).First(i => i.EntryID == EntryIDItem);
        }

        internal static IEnumerable<MAPIFolder> AllFolders(Folders folders)
        {
            return folders.folders.SelectMany(f => new[] { f }.Concat(AllFolders(f.Folders)));
        }
    }

    public class Folders : IEnumerable
    {
        private readonly Application application;
        internal readonly List<MAPIFolder> folders = new List<MAPIFolder>();
        internal Folders(Application application) { this.application = application; }

        public int Count { get { return folders.Count; } }

        /// <summary>By position or name; as in Outlook, a name that no folder has throws.</summary>
        public MAPIFolder this[object Index]
        {
            get
            {
                if (Index is int) return folders[(int)Index - 1];
                MAPIFolder folder = folders.FirstOrDefault(f => f.Name == (string)Index);
                if (folder == null) throw new System.Runtime.InteropServices.COMException("The attempted operation failed. An object could not be found.");
                return folder;
            }
        }

        public MAPIFolder Add(string Name, object Type)
        {
            if (folders.Any(f => f.Name == Name)) throw new InvalidOperationException("Cannot create the folder.");
            MAPIFolder folder = new MAPIFolder(application, Name);
            folders.Add(folder);
            return folder;
        }

        public IEnumerator GetEnumerator() { return folders.ToArray().GetEnumerator(); }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(Application application, string name)
        {
            Name = name;
            EntryID = Guid.NewGuid().ToString("N");
            Folders = new Folders(application);
            Items = new Items();
        }

        public string Name { get; set; }
        public string EntryID { get; private set; }
        public Folders Folders { get; private set; }
        public Items Items { get; private set; }
    }

    public class Items : IEnumerable
    {
        internal readonly List<MailItem> items = new List<MailItem>();
        public int Count { get { return items.Count; } }
        public object this[object Index] { get { return items[(int)Index - 1]; } }
        public IEnumerator GetEnumerator() { return items.ToArray().GetEnumerator(); }
    }

    public class MailItem
    {
        internal MAPIFolder folder;
        private readonly Application application;
        private string htmlBody = "";
        private bool stale;

        internal MailItem(Application application)
        {
            this.application = application;
            EntryID = Guid.NewGuid().ToString("N").ToUpper();
            Attachments = new Attachments();
            Subject = To = SenderEmailAddress = "";
            UnRead = true;
        }

        public string EntryID { get; private set; }
        public string SenderEmailAddress { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public OlFlagStatus FlagStatus { get; set; }
        public bool UnRead { get; set; }
        public Attachments Attachments { get; private set; }
        public bool Saved { get; private set; }

        public string HTMLBody
        {
            get { return htmlBody; }
            set { htmlBody = value ?? ""; Saved = false; }
        }

        /// <summary>The plain text of HTMLBody; setting it sets the HTML body to that text.</summary>
        public string Body
        {
            get { return System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(htmlBody, "<br\\s*/?>", "\r\n", RegexOptions.IgnoreCase), "<[^>]*>", "")); }
            set { HTMLBody = System.Net.WebUtility.HtmlEncode(value ?? "").Replace("\n", "<br>"); }
        }

        /// <summary>As in Outlook, a deleted item's reference is stale and can't be saved.</summary>
        public void Save()
        {
            if (stale) throw new System.Runtime.InteropServices.COMException("The item has been moved or deleted.");
            Saved = true;
        }

        public object Move(MAPIFolder DestFldr)
        {
            if (folder != null) folder.Items.items.Remove(this);
            folder = DestFldr;
            DestFldr.Items.items.Add(this);
            return this;
        }

        public void Delete()
        {
            MAPIFolder deleted = application.Session.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            if (folder == deleted) folder.Items.items.Remove(this); else Move(deleted);
            stale = true;
        }

        /// <summary>Writes the message in the host's plain format, attachments included as base64.</summary>
        public void SaveAs(string Path, object Type)
        {
            // The Type argument is ignored, so olMSG still gives this text format rather than the
            // MSG file that Outlook writes for it.
            using (StreamWriter writer = new StreamWriter(Path))
            {
                writer.WriteLine("From: " + SenderEmailAddress);
                writer.WriteLine("To: " + To);
                writer.WriteLine("Subject: " + Subject);
                foreach (Attachment a in Attachments.attachments)
                    writer.WriteLine("Attachment-Data: " + a.FileName + " " + Convert.ToBase64String(a.data));
                writer.WriteLine();
                writer.Write(HTMLBody);
            }
        }
    }

    public class Attachments : IEnumerable
    {
        internal readonly List<Attachment> attachments = new List<Attachment>();

        public int Count { get { return attachments.Count; } }
        public Attachment this[object Index] { get { return attachments[(int)Index - 1]; } }

        public void Remove(int Index) { attachments.RemoveAt(Index - 1); }

        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            // Source is cast to a file path, so passing a mail item throws InvalidCastException
            // here, though Outlook accepts an item as an attachment source; Type and Position are
            // ignored.
            string path = (string)Source;
            Attachment attachment = new Attachment
            {
                FileName = System.IO.Path.GetFileName(path),
                DisplayName = Core.CommandBars.Given(DisplayName) as string ?? System.IO.Path.GetFileName(path),
                data = File.ReadAllBytes(path)
            };
            attachments.Add(attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator() { return attachments.ToArray().GetEnumerator(); }
    }

    public class Attachment
    {
        internal byte[] data;
        public string FileName { get; internal set; }
        public string DisplayName { get; set; }
        public void SaveAsFile(string Path) { File.WriteAllBytes(Path, data); }
    }

    public class Selection
    {
        private readonly List<object> items;
        public Selection(IEnumerable<object> items) { this.items = items.ToList(); }

        public int Count { get { return items.Count; } }
        public object this[object Index] { get { return items[(int)Index - 1]; } }
    }

    public class Explorers
    {
        internal Explorer active;
        internal Explorers(Application application) { Application = application; }

        public Application Application { get; private set; }

        public Explorer Add(object Folder, object DisplayMode)
        {
            active = new Explorer(Application) { CurrentFolder = (MAPIFolder)Folder };
            return active;
        }
    }

    public class Explorer
    {
        internal Explorer(Application application)
        {
            Application = application;
            CommandBars = new Core.CommandBars();
            CommandBars.Add("Standard", Core.MsoBarPosition.msoBarTop, false, false).Visible = true;
            Selection = new Selection(new object[0]);
        }

        public Application Application { get; private set; }
        public NameSpace Session { get { return Application.Session; } }
        public Core.CommandBars CommandBars { get; private set; }
        public MAPIFolder CurrentFolder { get; set; }
        /// <summary>
        /// The setter is public in this stub so the host can change the selection; in Outlook,
        /// Explorer.Selection is read-only.
        /// </summary>
        public Selection Selection { get; set; }
    }

    public class Inspectors
    {
        internal Inspectors(Application application) { Application = application; }

        public Application Application { get; private set; }
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        public Inspector Add(object Item)
        {
            Inspector inspector = new Inspector { CurrentItem = Item };
            if (NewInspector != null) NewInspector(inspector);
            return inspector;
        }
    }

    public class Inspector
    {
        public Inspector()
        {
            CommandBars = new Core.CommandBars();
            CommandBars.Add("Standard", Core.MsoBarPosition.msoBarTop, false, false).Visible = true;
        }

        public object CurrentItem { get; internal set; }
        public Core.CommandBars CommandBars { get; private set; }
    }
}
