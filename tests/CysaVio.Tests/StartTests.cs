using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CysaVio.Tests
{
    public class StartTests
    {
        private static readonly string[] Feed = { ProgramRun.Price("4001", "1.1", "1.2") };

        [Theory]
        [InlineData("demo", "DEMO.", "CFD_DEMO")]
        [InlineData("live", "LIVE.", "CFD_LIVE")]
        public void LogsInAndOpensTheWindowSubscribedToTheDefaultInstrument(string p_strMode, string p_strShown, string p_strProduct)
        {
            using (ProgramRun prRun = new ProgramRun(Feed, p_strMode: p_strMode).Shown())
            {
                Assert.Equal(new[] { "<req><body><username>trader</username><productType>" + p_strProduct + "</productType><password>secret</password></body></req>" }, prRun.Requests("public/security/login"));
                ProgramRun.WaitFor(() => prRun.Ui(() => prRun.Control<TextBox>("txtTradingStatus").Text) == p_strShown, p_strShown);
                Assert.Contains(ProgramRun.Subscription("4001"), prRun.Requests("secure/subscribe"));
            }
        }

        [Fact]
        public void AnEmptyPasswordIsRefusedAndShownAndOpensNoWindow()
        {
            using (ProgramRun prRun = new ProgramRun(Feed, p_strPassword: ""))
            {
                Form frmMessage = ProgramRun.OpenForm<Form>();
                Assert.Equal("Login refused: FAILED", ProgramRun.Get(frmMessage, "msgbox_text"));
                Assert.Empty(Application.OpenForms.OfType<frmDORSANIXMain>());
                frmMessage.Invoke(new System.Action(frmMessage.Close));
                ProgramRun.WaitFor(() => prRun.Ended, "the start to end");
                Assert.Empty(prRun.Requests("push/stream"));
            }
        }
    }
}
