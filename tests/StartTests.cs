/*
 * Checks what the add-in sets up when the host starts: the Garsavia bar's buttons in this order
 * with License hidden, Scan Inbox found by its tag, one task pane, and the licence timer running
 * at one second or less. It also checks that new mail already gets the footer. The second test
 * covers the welcome window that FirstStart=True opens: Cancel leaves the buttons out and keeps
 * FirstStart, while OK saves it as False.
 */
using System.Linq;
using System.Windows.Forms;
using GarsaviaHost;
using Microsoft.Office.Core;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Garsavia.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartPutsTheBarsPaneAndTimerInPlaceAndJoinsNewMail()
        {
            OutlookHost host = TestHost.Start();
            CommandBars bars = host.Application.ActiveExplorer().CommandBars;

            Assert.Equal(new[] { "Configure", "Scan Inbox", "Social Messages", "Tweet", "Show Timeline", "Report Spam", "License" },
                bars["Garsavia"].Controls.OfType<CommandBarButton>().Select(b => b.Caption));
            Assert.False(TestHost.Button(bars, "Garsavia", "License").Visible);
            // The last argument of FindControl limits the search to visible controls.
            Assert.Equal("Scan Inbox", bars.FindControl(MsoControlType.msoControlButton, System.Type.Missing, "lbtn2scan", true).Caption);
            Assert.Single(host.TaskPanes);
            Assert.True(host.AddIn.LicenseTimer.Enabled && host.AddIn.LicenseTimer.Interval <= 1000);

            Outlook.MailItem delivered = TestHost.Deliver(host, "01-clean.eml");
            Assert.Contains("Message scanned with", delivered.HTMLBody);
            host.Shutdown();
        }

        [Fact]
        public void FirstStartShowsWelcomeWhoseCancelRemovesTheButtonsAndWhoseOkEndsTheFirstStart()
        {
            OutlookHost host = null;
            // Dialogs returns the title of each modal window it answered, so exactly one window,
            // the welcome, must open during this start.
            Assert.Equal(new[] { "Welcome to Garsavia" }, TestHost.Dialogs(() => host = TestHost.Start("FirstStart=True"), TestHost.Reply(DialogResult.Cancel)));
            CommandBars bars = host.Application.ActiveExplorer().CommandBars;
            Assert.DoesNotContain(bars.Cast<CommandBar>(), b => b.Name == "Garsavia");
            Assert.Null(bars.FindControl(MsoControlType.msoControlButton, System.Type.Missing, "lbtn2scan", true));
            // After Cancel the setting stays "True", so the welcome appears again at the next
            // start.
            Assert.Equal("True", TestHost.Setting("FirstStart"));

            // The welcome is closed by clicking its OK button, found by text anywhere in its
            // control tree.
            TestHost.Dialogs(() => host = TestHost.Start("FirstStart=True"), form => ((Button)TestHost.Controls(form).First(c => c.Text == "OK")).PerformClick());
            Assert.Equal("False", TestHost.Setting("FirstStart"));
            Assert.NotNull(host.Application.ActiveExplorer().CommandBars["Garsavia"]);
        }
    }
}
