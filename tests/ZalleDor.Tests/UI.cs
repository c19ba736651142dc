/*
 * Runs queued test bodies one at a time on a single STA background thread, since WinForms windows
 * are tied to the thread that created them. Helpers build a fresh main window on a new log, pump
 * messages, answer modal dialogs from a UI timer, call non-public members by reflection and type
 * in a whole contact. OtherCopy starts a second program under mono with its own HOME and
 * Settings.xml and waits for its port. Parallel test runs are off for the assembly because tests
 * share static Variables and the settings folder.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDor.Tests
{
    /// <summary>Runs test bodies on one UI thread, makes fresh main windows and answers modal windows.</summary>
    static class UI
    {
        /// <summary>
        /// Filled by Run and drained for the life of the process by the thread started in the
        /// static constructor.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static UI()
        {
            // A background thread, so the endless consuming loop does not keep the test host
            // alive.
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            // The apartment must be set before Start; WinForms dialogs expect STA.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Blocks the calling xUnit thread until the body finishes on the UI thread, then rethrows
        /// any failure there.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try { body(); } catch (Exception ex) { error = ex; }
                    // Runs even after a failure, so the next test starts with no forms open; the
                    // ToArray copy is needed because closing forms changes OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) { f.Close(); f.Dispose(); }
                    done.Set();
                });
                done.WaitOne();
            }
            // A new exception keeps the original message for xUnit and keeps the original stack as
            // the inner exception.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>A main window on an empty log with default settings, shown.</summary>
        public static Form1 NewForm(Action settings = null)
        {
            // Empties the settings folder so no saved settings reach the new window, and a GUID
            // log name keeps each window on its own empty log.
            foreach (string file in Directory.GetFiles(MainWorker.userPathSettings)) File.Delete(file);
            Variables.LogFile = Path.Combine(MainWorker.userPathSettings, "log" + Guid.NewGuid().ToString("N") + ".db");
            Variables.currentBand = "20";
            Variables.currentMode = "CW";
            Variables.userPasswordStatus = "";
            // Runs after the defaults above and before construction, so it can override them.
            settings?.Invoke();
            Form1 form = new Form1();
            form.Show();
            // Lets load and show messages run before the caller inspects the window.
            Pump();
            return form;
        }

        public static void Pump(int milliseconds = 50)
        {
            // Always makes at least one DoEvents pass, even for zero milliseconds, sleeping 5 ms
            // between passes.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>Runs trigger; each modal window it opens is handed to answer, which must close it.</summary>
        public static void Modal(Action trigger, Action<Form> answer)
        {
            // A WinForms timer ticks on this thread even while trigger sits inside a modal
            // dialog's loop, because that loop pumps messages.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            var answered = new System.Collections.Generic.HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                // The answered set hands each dialog over only once; BeginInvoke runs the answer
                // outside the tick.
                if (modal != null && answered.Add(modal)) modal.BeginInvoke((Action)(() => answer(modal)));
            };
            timer.Start();
            // The timer stops even if trigger throws; if an answer never closes its dialog,
            // trigger never returns.
            try { trigger(); } finally { timer.Stop(); }
        }

        public static void Key(Control box, char key)
        {
            // Focus comes first so handlers that depend on the focused control see the box as a
            // real keystroke would leave it.
            box.Focus();
            // Calls the protected OnKeyPress, which raises KeyPress to the form's handlers.
            Invoke(box, "OnKeyPress", new KeyPressEventArgs(key));
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            // The name must pick out one method; GetMethod returns null for an unknown name, and
            // the call then throws.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Types a contact into the main fields and presses Enter in the call field.</summary>
        public static void Log(Form1 form, string call, string band, string mode, string spcNum, string country = "")
        {
            form.txtEntryCall.Text = call;
            form.txtEntryBand.Text = band;
            form.txtEntryMode.Text = mode;
            form.txtEntrySpcNum.Text = spcNum;
            form.txtEntryCountryWorked.Text = country;
            // Pressing Enter in the call field commits the contact typed above.
            Key(form.txtEntryCall, '\r');
        }
    }
}

namespace ZalleDor.Tests
{
    /// <summary>Another copy of the program, with its own HOME and the given settings.</summary>
    sealed class OtherCopy : IDisposable
    {
        readonly System.Diagnostics.Process process;

        public OtherCopy(int waitForPort, params string[] settings)
        {
            // A unique HOME per copy, with the settings under .config/ZalleDor inside it.
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), folder = Path.Combine(home, ".config", "ZalleDor");
            Directory.CreateDirectory(folder);
            string xml = "<Settings>";
            // Settings must come in pairs; for example "Port", "5000" becomes <Port>5000</Port>,
            // with the values written unescaped.
            for (int i = 0; i < settings.Length; i += 2) xml += "<" + settings[i] + ">" + settings[i + 1] + "</" + settings[i] + ">";
            File.WriteAllText(Path.Combine(folder, "Settings.xml"), xml + "</Settings>");
            // UseShellExecute must be false for EnvironmentVariables to take effect.
            var start = new System.Diagnostics.ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalleDor.exe")) { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            process = System.Diagnostics.Process.Start(start);
            // Polls up to 100 times at 100 ms apart; it returns at the first successful
            // connection, and otherwise ends after about 10 s without raising an error.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
            {
                try { new System.Net.Sockets.TcpClient("127.0.0.1", waitForPort).Close(); return; } catch (System.Net.Sockets.SocketException) { }
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read back and released for the
            // caller.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
