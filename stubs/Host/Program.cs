// The host example: starts the stand-in Outlook with the add-in loaded, and shows its explorer.
// Arguments: the folder of message files that fill the Inbox, and the incoming folder, whose
// message files are delivered as new mail as they are dropped there.
using System;
using System.IO;
using System.Windows.Forms;

namespace GarsaviaHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string mailFolder = args.Length > 0 ? args[0] : Path.Combine(here, "Mail");
            string incomingFolder = args.Length > 1 ? args[1] : Path.Combine(here, "Incoming");
            Directory.CreateDirectory(incomingFolder);

            OutlookHost.Install();
            OutlookHost host = new OutlookHost();
            host.Start(mailFolder);
            Application.Run(new ExplorerWindow(host, incomingFolder));
        }
    }
}
