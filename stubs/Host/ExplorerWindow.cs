// Stand-in for Outlook's explorer and inspector windows: command bars as tool strips, the folders
// and their items, the item context menu, the incoming folder, new mail with Send, the task panes.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace GarsaviaHost
{
    public class ExplorerWindow : Form
    {
        private readonly OutlookHost host;
        private readonly string incomingFolder;
        private readonly Panel bars = new Panel { Dock = DockStyle.Top, AutoSize = true };
        private readonly TreeView folders = new TreeView { Dock = DockStyle.Left, Width = 180, HideSelection = false };
        private readonly ListView items = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Panel panes = new Panel { Dock = DockStyle.Right, Width = 320, Visible = false };
        /// <summary>
        /// Unlike Outlook, which redraws as things change, this window polls every 500 ms, and
        /// Redraw rebuilds only when its state string differs from the last one.
        /// </summary>
        private readonly Timer refresh = new Timer { Interval = 500 };
        private string shown = "", shownBars = "";

        public ExplorerWindow(OutlookHost host, string incomingFolder)
        {
            this.host = host;
            this.incomingFolder = incomingFolder;
            Text = "Inbox - Outlook (stand-in)";
            Width = 1100;
            Height = 650;
            foreach (string column in new[] { "From", "Subject", "Flag", "Unread" }) items.Columns.Add(column, column == "Subject" ? 380 : 160);
            items.SelectedIndexChanged += (s, e) => host.Application.ActiveExplorer().Selection = new Outlook.Selection(items.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag));
            items.MouseUp += Items_MouseUp;
            folders.AfterSelect += (s, e) => { host.Application.ActiveExplorer().CurrentFolder = (Outlook.MAPIFolder)e.Node.Tag; shown = ""; };
            Controls.Add(items);
            Controls.Add(panes);
            Controls.Add(folders);
            Controls.Add(bars);
            ToolStrip outlook = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            outlook.Items.Add(new ToolStripButton("New mail", null, (s, e) => NewMail()));
            Controls.Add(outlook);
            refresh.Tick += (s, e) => Redraw();
            refresh.Start();
            // Closing this window calls the add-in's shutdown through the host, as quitting
            // Outlook would.
            FormClosed += (s, e) => { refresh.Stop(); host.Shutdown(); };
            Redraw();
        }

        /// <summary>Draws again whatever changed: the bars, folders, items and panes; and delivers incoming mail.</summary>
        private void Redraw()
        {
            if (Directory.Exists(incomingFolder))
            {
                // Each .eml file in the incoming folder is read, deleted and then delivered, so
                // each file arrives once; Outlook receives mail from a server instead.
                foreach (string file in Directory.GetFiles(incomingFolder, "*.eml"))
                {
                    Outlook.MailItem item = host.ReadMessage(file);
                    File.Delete(file);
                    host.Application.Deliver(item);
                }
            }

            Outlook.Explorer explorer = host.Application.ActiveExplorer();
            Outlook.MAPIFolder current = explorer.CurrentFolder;
            var allFolders = Flatten(host.Application.Session.Folders, 0).ToList();
            string barsState = string.Join("|", BarsState(explorer.CommandBars));
            string state = barsState + string.Join("|", allFolders.Select(f => f.Item2 + f.Item1.Name))
                + string.Join("|", current.Items.Cast<Outlook.MailItem>().Select(m => m.EntryID + m.Subject + m.FlagStatus + m.UnRead))
                + string.Join("|", host.TaskPanes.Select(p => p.Visible));
            if (state == shown) return;
            shown = state;

            // Rebuilt only when the bars changed: mono doesn't repaint tool strips laid out anew.
            if (barsState != shownBars) ShowBars(bars, explorer.CommandBars);
            shownBars = barsState;
            folders.BeginUpdate();
            folders.Nodes.Clear();
            foreach (var folder in allFolders)
            {
                // Folder depth is shown as four spaces of indent per level in a flat list, not as
                // nested nodes as in Outlook's folder tree.
                TreeNode node = folders.Nodes.Add(new string(' ', folder.Item2 * 4) + folder.Item1.Name + " (" + folder.Item1.Items.Count + ")");
                node.Tag = folder.Item1;
                if (folder.Item1 == current) folders.SelectedNode = node;
            }
            folders.EndUpdate();

            items.BeginUpdate();
            items.Items.Clear();
            foreach (Outlook.MailItem mail in current.Items)
            {
                items.Items.Add(new ListViewItem(new[] { mail.SenderEmailAddress, mail.Subject, mail.FlagStatus == Outlook.OlFlagStatus.olFlagMarked ? "Flagged" : "", mail.UnRead ? "Unread" : "" }) { Tag = mail });
            }
            items.EndUpdate();

            panes.Controls.Clear();
            foreach (var pane in host.TaskPanes.Where(p => p.Visible))
            {
                pane.Control.Dock = DockStyle.Fill;
                panes.Controls.Add(pane.Control);
                panes.Width = pane.Width;
            }
            panes.Visible = panes.Controls.Count > 0;
        }

        private static System.Collections.Generic.IEnumerable<Tuple<Outlook.MAPIFolder, int>> Flatten(Outlook.Folders list, int depth)
        {
            return list.Cast<Outlook.MAPIFolder>().SelectMany(f => new[] { Tuple.Create(f, depth) }.Concat(Flatten(f.Folders, depth + 1)));
        }

        private static System.Collections.Generic.IEnumerable<string> BarsState(CommandBars commandBars)
        {
            return commandBars.Cast<CommandBar>().SelectMany(b => new[] { b.Name + b.Visible }.Concat(b.Controls.Cast<CommandBarControl>().Select(c => c.Caption + c.Visible + c.Enabled + c.TooltipText)));
        }

        /// <summary>Each visible command bar as a tool strip; a click on a button raises its Click.</summary>
        public static void ShowBars(Control target, CommandBars commandBars)
        {
            target.Controls.Clear();
            foreach (CommandBar bar in commandBars.Cast<CommandBar>().Where(b => b.Visible).Reverse())
            {
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
                strip.Items.Add(new ToolStripLabel(bar.Name + ":"));
                // Only visible CommandBarButton controls are drawn; other control types on a bar
                // are left out, unlike Outlook.
                foreach (CommandBarButton button in bar.Controls.OfType<CommandBarButton>().Where(c => c.Visible))
                {
                    CommandBarButton clicked = button;
                    strip.Items.Add(new ToolStripButton(button.Caption, null, (s, e) => ClickButton(clicked)) { Enabled = button.Enabled, ToolTipText = button.TooltipText });
                }
                target.Controls.Add(strip);
            }
        }

        /// <summary>Raises a button's Click as Outlook does: an exception from the add-in's handler is printed, and the host goes on.</summary>
        private static void ClickButton(CommandBarButton button)
        {
            try { button.Execute(); }
            catch (Exception error) { Console.Error.WriteLine(error); }
        }

        private void Items_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewItem hit = items.GetItemAt(e.X, e.Y);
            if (e.Button != MouseButtons.Right || hit == null) return;
            if (!hit.Selected) { items.SelectedItems.Clear(); hit.Selected = true; }
            CommandBar menu = host.Application.ShowContextMenu(host.Application.ActiveExplorer().Selection);
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (CommandBarButton button in menu.Controls.OfType<CommandBarButton>().Where(c => c.Visible))
            {
                CommandBarButton clicked = button;
                strip.Items.Add(button.Caption, null, (s, a) => ClickButton(clicked));
            }
            if (strip.Items.Count > 0) strip.Show(items, e.Location);
        }

        /// <summary>An inspector on a new message: To, Subject, Body, its command bars and Send.</summary>
        public void NewMail()
        {
            Outlook.MailItem mail = (Outlook.MailItem)host.Application.CreateItem(Outlook.OlItemType.olMailItem);
            Outlook.Inspector inspector = host.Application.Inspectors.Add(mail);
            Form window = new Form { Text = "Untitled - Message (stand-in)", Width = 600, Height = 420 };
            TextBox to = new TextBox { Dock = DockStyle.Top }, subject = new TextBox { Dock = DockStyle.Top };
            TextBox body = new TextBox { Dock = DockStyle.Fill, Multiline = true };
            Panel inspectorBars = new Panel { Dock = DockStyle.Top, AutoSize = true };
            Button send = new Button { Text = "Send", Dock = DockStyle.Bottom };
            send.Click += (s, e) =>
            {
                // The sender is a fixed address here; in Outlook it comes from the sending
                // account.
                mail.SenderEmailAddress = "me@garsavia.example";
                mail.To = to.Text;
                mail.Subject = subject.Text;
                mail.Body = body.Text;
                if (host.Application.Send(mail)) window.Close();
            };
            window.Controls.Add(body);
            window.Controls.Add(new Label { Text = "Message:", Dock = DockStyle.Top });
            window.Controls.Add(subject);
            window.Controls.Add(new Label { Text = "Subject:", Dock = DockStyle.Top });
            window.Controls.Add(to);
            window.Controls.Add(new Label { Text = "To:", Dock = DockStyle.Top });
            window.Controls.Add(inspectorBars);
            window.Controls.Add(send);
            ShowBars(inspectorBars, inspector.CommandBars);
            window.Show(this);
        }
    }
}
