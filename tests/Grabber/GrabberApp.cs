using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using u_Grabber;

namespace GrabberTests
{
    /// <summary>
    /// The program for the tests: one main form, made through the program's own form provider (as
    /// MyApplication.OnCreateMainForm makes it) on a UI thread with a message loop, its settings folder
    /// in a temporary APPDATA. Run code on the UI thread with Ui(...).
    /// </summary>
    public static class GrabberApp
    {
        private static readonly object Gate = new object();
        private static MainForm form;
        public static string AppData { get; private set; }

        public static MainForm Form
        {
            get
            {
                lock (Gate)
                {
                    if (form == null) Start();
                    return form;
                }
            }
        }

        private static void Start()
        {
            AppData = Path.Combine(Path.GetTempPath(), "ugrabber-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("APPDATA", AppData);
            // Mono now and then leaves a request to a box unanswered until its timeout, and holds its
            // connection on; with the default two connections a host, every later request to that box
            // then times out as well.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            Exception failed = null;
            var ready = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                try
                {
                    form = u_Grabber.My.MyProject.Forms.MainForm;
                    form.Show();
                }
                catch (Exception ex) { failed = ex; }
                ready.Set();
                if (failed == null) Application.Run(form);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ready.WaitOne();
            if (failed != null) throw failed;
            // End the message loop before the test domain unloads, or Mono aborts the UI thread mid-paint.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { form.BeginInvoke(new Action(Application.ExitThread)); ui.Join(30000); };
        }

        public static void Ui(Action action) { Form.Invoke(action); }

        public static T Ui<T>(Func<T> func) { return (T)Form.Invoke(func); }

        /// <summary>Removes a test's boxes from the box table and grid, and leaves no box chosen.</summary>
        public static void RemoveBoxes(string filter)
        {
            Ui(() =>
            {
                var grid = (DataGridView)typeof(MainForm).GetField("dgv_dbox", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
                object source = grid.DataSource;
                grid.DataSource = null;
                foreach (DataRow r in form.Dt_Dbox.Select(filter)) r.Delete();
                form.Dt_Dbox.AcceptChanges();
                grid.DataSource = source;
                form.ActivateSettings();
                form.tscb_AktuellDBox.SelectedIndex = -1;
            });
        }

        /// <summary>Waits up to the timeout for the condition, checked on the UI thread.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Ui(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }

    [Xunit.CollectionDefinition("program")]
    public class ProgramCollection { }
}
