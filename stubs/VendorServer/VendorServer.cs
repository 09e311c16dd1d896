// Stand-in for the vendor's server, on this machine: answers the add-in's look-ups from the files in
// its Data folder (SpamSenders.txt: addresses and domains; SpamTwitterAccounts.txt; Version.txt; the
// data lists in DataFiles). It refuses every licence. Argument: the address to listen on.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace VendorServer
{
    public static class Server
    {
        public const string DefaultAddress = "http://127.0.0.1:8642/";
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : DefaultAddress;
            Start(address);
            Console.WriteLine("Vendor server stand-in listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string address)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    string answer = Answer(context.Request.Url.AbsolutePath.Trim('/'), context.Request.QueryString);
                    context.Response.StatusCode = answer == null ? 404 : 200;
                    byte[] body = Encoding.UTF8.GetBytes(answer ?? "Not found");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static string Answer(string page, System.Collections.Specialized.NameValueCollection query)
        {
            switch (page)
            {
                case "SpamCheck.aspx": return Listed("SpamSenders.txt", query["sender"]).ToString();
                case "SocialCheck.aspx": return Listed("SpamTwitterAccounts.txt", query["name"]).ToString();
                case "License.aspx": return "False|0";
                case "Version.aspx": return File.ReadAllText(Path.Combine(Data, "Version.txt")).Trim();
                case "DataFiles.aspx":
                    string file = Path.Combine(Data, "DataFiles", Path.GetFileName(query["file"] ?? ""));
                    return File.Exists(file) ? File.ReadAllText(file).TrimEnd() : null;
                default: return null;
            }
        }

        private static bool Listed(string list, string entry)
        {
            return File.ReadAllLines(Path.Combine(Data, list)).Any(line => line.Trim().Equals((entry ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
