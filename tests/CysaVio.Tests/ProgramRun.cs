using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CysaVio.Tests
{
    //Starts the trading server stand-in with a feed, then the program's own start (Program.Main) on the
    //tests' UI thread, in a working folder holding the shipped data files, as a user would.
    internal sealed class ProgramRun : IDisposable
    {
        public const string Address = "http://127.0.0.1:8086/";

        //A feed for a run that needs no prices: at a tick in five seconds, the stream stays open through it.
        public static readonly string[] Idle = { Price("4001", "1.1", "1.2") };

        //The runs take turns on one UI thread, as the program has one: Mono's WinForms posts every
        //worker's completion to the thread that ran the first message loop.
        private static readonly BlockingCollection<Action> s_colStarts = new BlockingCollection<Action>();

        public readonly TradingServer.Server Server;
        public readonly string Folder;
        public frmDORSANIXMain Window;
        private readonly ManualResetEvent m_mreEnded = new ManualResetEvent(false);
        private readonly string m_strOldDirectory = Environment.CurrentDirectory;
        private Exception m_exFailure;

        static ProgramRun()
        {
            //One process, so one pool of connections to the stand-in for all runs: the stream of an
            //ended run, never read to its end, would keep one of its two connections.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            // This one thread takes each queued start in turn, and Program.Main runs to its end
            // before the next start begins.
            Thread thrUi = new Thread(() =>
            {
                foreach (Action acStart in s_colStarts.GetConsumingEnumerable())
                {
                    acStart();
                }
            });
            // WinForms needs a single-threaded apartment on its UI thread.
            thrUi.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the test process alive after the last run.
            thrUi.IsBackground = true;
            thrUi.Start();
        }

        public ProgramRun(string[] p_arFeed, int p_nTickMilliseconds = 20, string[] p_arArguments = null, Func<string, string, string> p_fnPreferences = null, bool p_bGzipStream = false)
        {
            // Each run gets a new folder, so its Errors.txt and CSV files never show up in another
            // run.
            Folder = Path.Combine(Path.GetTempPath(), "CysaVio.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string strBase = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(strBase, "XMLSecurities.xml"), Path.Combine(Folder, "XMLSecurities.xml"));
            string strPreferences = File.ReadAllText(Path.Combine(strBase, "XMLDefaultPreferences.xml"));
            // p_fnPreferences gets the shipped text and the run's folder, and returns the text to
            // write.
            File.WriteAllText(Path.Combine(Folder, "XMLDefaultPreferences.xml"), p_fnPreferences == null ? strPreferences : p_fnPreferences(strPreferences, Folder));
            // Program.Main finds its data files through the current directory; Dispose puts the
            // old directory back.
            Environment.CurrentDirectory = Folder;

            Server = new TradingServer.Server(p_arFeed, Address, p_nTickMilliseconds, p_bGzipStream);
            Server.Start();
            s_colStarts.Add(() =>
            {
                try
                {
                    Program.Main(p_arArguments ?? new[] { "trader", "secret", "demo" });
                }
                catch (Exception ex)
                {
                    // The exception is kept so that Shown can attach it when no window came.
                    m_exFailure = ex;
                }
                //The ended program's workers are let go, so that none of them restarts or reports
                //into a later run, and what it left queued on the thread is handled.
                if (Window != null)
                {
                    // CreateDelegate builds a delegate equal to the subscribed one (same target
                    // and method), and -= removes by that equality.
                    Window.bwStreamData.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), Window, "bwStreamData_RunWorkerCompleted");
                    BusinessModule bmPreferences = Field<BusinessModule>("Bm");
                    bmPreferences.RssEnabled = false;
                    bmPreferences.RssFeeds = new List<string>();
                }
                // DoEvents runs whatever the ended program left queued before the next run starts
                // on this thread.
                Application.DoEvents();
                m_mreEnded.Set();
            });
        }

        //Waits for the main window to be shown and to have subscribed to its default instrument.
        public ProgramRun Shown()
        {
            try
            {
                // Ended stops the wait early when Main has returned without ever showing a window.
                WaitFor(() => (Window = OpenForms().OfType<frmDORSANIXMain>().FirstOrDefault()) != null || Ended, "the main window");
                if (Window == null)
                {
                    throw new InvalidOperationException("The start ended without a window", m_exFailure);
                }
                // The first subscribe request marks the end of the window's own start.
                WaitFor(() => Requests("secure/subscribe").Length > 0, "the first subscription");
                return this;
            }
            catch (Exception)
            {
                // The caller's using block never gets this object, so the run is torn down here.
                Dispose();
                throw;
            }
        }

        public bool Ended
        {
            // A timeout of zero only checks the event and never blocks.
            get { return m_mreEnded.WaitOne(0); }
        }

        public T Ui<T>(Func<T> p_fnCall)
        {
            return (T)Window.Invoke(p_fnCall);
        }

        public void Ui(Action p_acCall)
        {
            Window.Invoke(p_acCall);
        }

        //Starts a call that opens a modal dialog, without waiting for it.
        public void UiLater(Action p_acCall)
        {
            // BeginInvoke returns at once, while Invoke would block until a modal dialog closed.
            Window.BeginInvoke(p_acCall);
        }

        //Clicks a dialog's button. A click made through Invoke runs inside Mono's wait for the next message,
        //so a modal loop sees the dialog's result only at a later message: Wake gives it one at once, as a
        //real click's own messages do.
        public void Click(Form p_frmDialog, string p_strButton)
        {
            p_frmDialog.Invoke(new Action(() =>
            {
                ((Button)p_frmDialog.Controls.Find(p_strButton, true)[0]).PerformClick();
                Wake();
            }));
        }

        //Posts an empty message to the main window, on its thread.
        private void Wake()
        {
            // XplatUI and Msg are internal to Mono's WinForms, so they are reached by reflection;
            // message 0 carries nothing.
            Type tMsg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo miPost = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), tMsg, typeof(IntPtr), typeof(IntPtr) }, null);
            miPost.Invoke(null, new object[] { Window.Handle, Enum.ToObject(tMsg, 0), IntPtr.Zero, IntPtr.Zero });
        }

        //The main window's instrument panels, in the order it opened them.
        public List<frmInstrument> Panels()
        {
            // The list is copied on the UI thread, so the test never reads it while the window
            // changes it.
            return Ui(() => Field<List<frmInstrument>>("InstrumentContainer").ToList());
        }

        public T Control<T>(string p_strName) where T : Control
        {
            // A search with true looks through nested controls too; a name that is not found
            // throws on the [0].
            return (T)Window.Controls.Find(p_strName, true)[0];
        }

        public T Field<T>(string p_strName)
        {
            return (T)Get(Window, p_strName);
        }

        public static object Get(object p_oObject, string p_strName)
        {
            // GetField returns null for an unknown name, and the GetValue call then throws.
            return p_oObject.GetType().GetField(p_strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(p_oObject);
        }

        //Raises a control's event as a user's action would, through its protected On... method.
        public static void Raise(Control p_cControl, string p_strMethod, EventArgs p_eaArgs)
        {
            p_cControl.GetType().GetMethod(p_strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_cControl, new object[] { p_eaArgs });
        }

        //The bodies of the requests that reached the stand-in at this path.
        public string[] Requests(string p_strPath)
        {
            // Requests are kept as "path body". For example, "secure/subscribe <req>..." gives
            // "<req>...".
            return Server.Requests.Where(r => r.StartsWith(p_strPath + " ")).Select(r => r.Substring(p_strPath.Length + 1)).ToArray();
        }

        public static string Subscription(string p_strInstrument)
        {
            return "<req><body><subscription><ob2>" + p_strInstrument + "</ob2></subscription></body></req>";
        }

        //The message box open on any thread, by the text it shows.
        public static Form MessageBox(out string o_strText)
        {
            Form frmMessage = null;
            WaitFor(() => (frmMessage = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, "a message box");
            o_strText = (string)Get(frmMessage, "msgbox_text");
            return frmMessage;
        }

        //The forms open now, without those of an ended run that are still on the way out.
        public static Form[] OpenForms()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated && !f.IsDisposed).ToArray();
        }

        public static T OpenForm<T>() where T : Form
        {
            T frmOpen = null;
            WaitFor(() => (frmOpen = OpenForms().OfType<T>().FirstOrDefault()) != null, typeof(T).Name + " to open");
            return frmOpen;
        }

        public static void WaitFor(Func<bool> p_fnCondition, string p_strWhat, int p_nSeconds = 30)
        {
            // The condition is checked before the deadline, so a condition that already holds
            // never times out. It is polled every 50 ms.
            DateTime dtEnd = DateTime.Now.AddSeconds(p_nSeconds);
            while (!p_fnCondition())
            {
                if (DateTime.Now > dtEnd)
                {
                    throw new TimeoutException("Waited in vain for " + p_strWhat);
                }
                Thread.Sleep(50);
            }
        }

        public static string Price(string p_strInstrument, string p_strBid, string p_strOffer)
        {
            return p_strInstrument + "|10@" + p_strBid + "|20@" + p_strOffer;
        }

        public void Dispose()
        {
            try
            {
                //A form may go between the look and the call, as the program ends.
                foreach (Form frmOpen in OpenForms().Reverse())
                {
                    CallLater(frmOpen, frmOpen.Close);
                }
                if (Window != null)
                {
                    // The wake comes after the closes and gives a waiting message loop a message
                    // to see them by.
                    CallLater(Window, Wake);
                }
                // After at most ten seconds teardown goes on anyway, whether or not the program
                // has ended.
                m_mreEnded.WaitOne(10000);
            }
            finally
            {
                Server.Stop();
                Environment.CurrentDirectory = m_strOldDirectory;
            }
        }

        private static void CallLater(Control p_cControl, Action p_acCall)
        {
            try
            {
                p_cControl.BeginInvoke(p_acCall);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
