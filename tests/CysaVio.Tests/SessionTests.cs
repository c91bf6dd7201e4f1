/*
 * Runs the program with command-line arguments and a scripted price stream, then checks the
 * requests it sends. These are the login at the start, heartbeats while ticks flow, a new stream
 * and subscription after the stream ends, and unsubscribes and a logout on exit.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CysaVio.Tests
{
    //The start, the session's requests, the stream's recovery and the exit.
    public class SessionTests
    {
        [Theory]
        [InlineData("demo", "DEMO.", "CFD_DEMO", "secret", "secret")]
        [InlineData("live", "LIVE.", "CFD_LIVE", "a<b&c", "a&lt;b&amp;c")]
        public void TheStartLogsInAndTheWindowSubscribesToTheDefaultInstrument(string p_strMode, string p_strShown, string p_strProduct, string p_strPassword, string p_strSent)
        {
            // The arguments are username, password and mode. The mode picks the product type and
            // the status text, and the password is XML-escaped in the login body, so a<b&c is sent
            // as a&lt;b&amp;c.
            using (ProgramRun prRun = new ProgramRun(new[] { ProgramRun.Price("4001", "1.1", "1.2") }, p_arArguments: new[] { "trader", p_strPassword, p_strMode }).Shown())
            {
                Assert.Equal(new[] { "<req><body><username>trader</username><productType>" + p_strProduct + "</productType><password>" + p_strSent + "</password></body></req>" }, prRun.Requests("public/security/login"));
                ProgramRun.WaitFor(() => prRun.Ui(() => prRun.Control<TextBox>("txtTradingStatus").Text) == p_strShown, p_strShown);
                Assert.Contains(ProgramRun.Subscription("4001"), prRun.Requests("secure/subscribe"));
            }
        }

        [Theory]
        [InlineData(new[] { "trader", "", "demo" }, "Login refused: FAILED")]
        [InlineData(new[] { "trader", "secret" }, "Usage: CysaVio.exe <username> <password> demo|live")]
        public void ARefusedLoginOrAMissingArgumentIsShownAndOpensNoWindow(string[] p_arArguments, string p_strShown)
        {
            // In the first case the empty password is refused, and in the second two arguments are
            // too few. Either way a message shows and no main window opens.
            using (ProgramRun prRun = new ProgramRun(new string[0], p_arArguments: p_arArguments))
            {
                string strText;
                Form frmMessage = ProgramRun.MessageBox(out strText);
                Assert.Equal(p_strShown, strText);
                Assert.Empty(ProgramRun.OpenForms().OfType<frmDORSANIXMain>());
                frmMessage.Invoke(new Action(frmMessage.Close));
                // Waiting for the start to end before the last check ensures that no stream
                // request can still follow.
                ProgramRun.WaitFor(() => prRun.Ended, "the start to end");
                Assert.Empty(prRun.Requests("push/stream"));
            }
        }

        [Fact]
        public void EveryThousandthTickOfTheFirstPanelSendsAHeartbeat()
        {
            string[] arFeed = Enumerable.Repeat(ProgramRun.Price("4001", "1.1", "1.2"), 1100).ToArray();
            using (ProgramRun prRun = new ProgramRun(arFeed, 1).Shown())
            {
                Assert.Empty(prRun.Requests("secure/read/heartbeat"));
                ProgramRun.WaitFor(() => prRun.Requests("secure/read/heartbeat").Length > 0, "a heartbeat", 120);
                // Both numbers are read in one UI-thread call so they match. With 1050 ticks
                // counted, 1050 / 1000 gives one heartbeat.
                int[] arSeen = prRun.Ui(() => new[] { prRun.Field<int>("m_nMainChartTicCount"), prRun.Requests("secure/read/heartbeat").Length });
                Assert.Equal(arSeen[0] / 1000, arSeen[1]);
            }
        }

        [Fact]
        public void WhenTheStreamEndsItIsLoggedAndTheDefaultInstrumentFlowsAgain()
        {
            using (ProgramRun prRun = new ProgramRun(new[] { ProgramRun.Price("4001", "1.1", "1.2"), ProgramRun.Price("4001", "1.3", "1.4") }).Shown())
            {
                // Each pass of the stream holds only two prices, so a tick count above 2 can only
                // come from a reopened stream. Each reopening must also subscribe the default
                // instrument again.
                ProgramRun.WaitFor(() => prRun.Requests("push/stream").Length >= 2, "the stream to start again");
                ProgramRun.WaitFor(() => prRun.Ui(() => prRun.Field<int>("m_nMainChartTicCount")) > 2, "prices after the restart");
                Assert.True(prRun.Requests("secure/subscribe").Count(r => r == ProgramRun.Subscription("4001")) >= 2);
                string strErrors = File.ReadAllText(Path.Combine(prRun.Folder, "Errors.txt"));
                Assert.Contains("External Loop: eof", strErrors);
                Assert.Contains("Restart ASYNC", strErrors);
            }
        }

        [Fact]
        public void ExitUnsubscribesEveryPanelLogsOutAndEndsTheProgram()
        {
            //Ticks a second apart: the stream of the ended session ends after the program.
            using (ProgramRun prRun = new ProgramRun(new[] { ProgramRun.Price("4001", "1.1", "1.2") }, 1000).Shown())
            {
                // The second panel adds a second subscription to undo. The exit click is queued
                // with UiLater, and the end is waited for separately.
                prRun.Ui(() => prRun.Window.CreateNewSecurityPanel("GBPUSD", "4002"));
                prRun.UiLater(() => prRun.Field<ToolStripMenuItem>("mnuExit").PerformClick());
                ProgramRun.WaitFor(() => prRun.Ended, "the program to end");
                // Unsubscribes go out in the order the panels were made, followed by exactly one
                // logout.
                Assert.Equal(new[] { ProgramRun.Subscription("4001"), ProgramRun.Subscription("4002") }, prRun.Requests("secure/unsubscribe"));
                Assert.Single(prRun.Requests("public/security/logout"));
            }
        }
    }
}
