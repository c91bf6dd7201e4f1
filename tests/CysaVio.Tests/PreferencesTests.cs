/*
 * Opens the Preferences dialog and the About box from the main window's menu on a running program
 * and checks what OK, Cancel and the About box's fields do. OpenPreferences starts the menu click
 * without waiting, since the dialog is modal, then finds the dialog and edits its fields on its
 * own thread. Buttons of the Preferences dialog are pressed through ProgramRun.Click, so the modal
 * loop sees the result.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace CysaVio.Tests
{
    //The Preferences dialog and the About box of the main window's menu.
    public class PreferencesTests
    {
        /// <summary>
        /// A 4001 tick with mid (1.1+1.2)/2 = 1.15, then a 4002 tick with mid 2.15.
        /// </summary>
        private static readonly string[] Feed = { ProgramRun.Price("4001", "1.1", "1.2"), ProgramRun.Price("4002", "2.1", "2.2") };

        private static frmPreferences OpenPreferences(ProgramRun p_prRun, string p_strDefaultInstrument, string p_strCSVPath)
        {
            // BeginInvoke returns at once; Invoke would block until the modal dialog closed.
            p_prRun.UiLater(() => p_prRun.Field<ToolStripMenuItem>("mnuPreferences").PerformClick());
            frmPreferences frmDialog = ProgramRun.OpenForm<frmPreferences>();
            frmDialog.Invoke(new Action(() =>
            {
                // The title carries the user name, the first program argument, and the box shows
                // the shipped default.
                Assert.Equal("Preferences - trader", frmDialog.Text);
                Assert.Equal("EURUSD", frmDialog.Controls["txtDefaultInstrument"].Text);
                frmDialog.Controls["txtDefaultInstrument"].Text = p_strDefaultInstrument;
                frmDialog.Controls["txtCSVPath"].Text = p_strCSVPath;
                ((CheckBox)frmDialog.Controls["chkSaveData"]).Checked = true;
            }));
            return frmDialog;
        }

        [Fact]
        public void ANewDefaultInstrumentRetitlesTheChartAndSaveDataTakesEffect()
        {
            using (ProgramRun prRun = new ProgramRun(Feed).Shown())
            {
                string strFolder = Directory.CreateDirectory(Path.Combine(prRun.Folder, "csv")).FullName;
                // Presses OK after setting GBPUSD as default, the new csv folder and Save Data on.
                prRun.Click(OpenPreferences(prRun, "GBPUSD", strFolder), "btnOK");
                ProgramRun.WaitFor(() => prRun.Ui(() => prRun.Field<GraphPane>("MainChart").Title.Text) == "GBPUSD", "the chart's new title");
                //The first panel's ticks go on into a file named after the new default instrument.
                string strFile = Path.Combine(strFolder, "GBPUSD.csv");
                ProgramRun.WaitFor(() => prRun.Ui(() => File.Exists(strFile) && File.ReadAllLines(strFile).Length > 0), "the CSV export");
                // The line ends with 1.15, the 4001 tick's mid, not the 2.15 of 4002.
                Assert.EndsWith(",1.15", prRun.Ui(() => File.ReadAllLines(strFile)[0]));
            }
        }

        [Fact]
        public void CancelChangesNothing()
        {
            using (ProgramRun prRun = new ProgramRun(Feed).Shown())
            {
                // Cancels after the same edits.
                prRun.Click(OpenPreferences(prRun, "GBPUSD", prRun.Folder), "btnCancel");
                ProgramRun.WaitFor(() => !ProgramRun.OpenForms().OfType<frmPreferences>().Any(), "the dialog to close");
                BusinessModule bmPreferences = prRun.Field<BusinessModule>("Bm");
                // Default instrument, SaveData and the chart title all keep their shipped values.
                Assert.Equal(new object[] { "EURUSD", false, "EURUSD" }, prRun.Ui(() => new object[] { bmPreferences.DefaultInstrument, bmPreferences.SaveData, prRun.Field<GraphPane>("MainChart").Title.Text }));
            }
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            using (ProgramRun prRun = new ProgramRun(Feed).Shown())
            {
                prRun.Ui(() => prRun.Field<ToolStripMenuItem>("mnuAbout").PerformClick());
                AboutBox frmAbout = ProgramRun.OpenForm<AboutBox>();
                string[] arShown = (string[])frmAbout.Invoke(new Func<string[]>(() => new[] { frmAbout.Controls["lblProductName"].Text, frmAbout.Controls["lblVersion"].Text }));
                // The version is read from the main form's assembly, so the expected text follows
                // the build.
                Assert.Equal(new[] { "CysaVio", "Version " + typeof(frmDORSANIXMain).Assembly.GetName().Version }, arShown);
                // Closes the About box with its own OK button, then waits for it to go.
                frmAbout.Invoke(new Action(() => ((Button)frmAbout.Controls["btnOK"]).PerformClick()));
                ProgramRun.WaitFor(() => !ProgramRun.OpenForms().OfType<AboutBox>().Any(), "the About box to close");
            }
        }
    }
}
