/*
 * Tests the energy side of the shared MainForm: the wake-up task kept through the TaskScheduler
 * library, the list of wake-up times, the standby check after a recording, power requests from the
 * web and from function timers, the autostart Run value and the tray menu. Handlers are called
 * directly on the UI thread through OnUi, and Confirm runs work on a pool thread while it answers
 * each modal dialog with OK, so questions the code asks cannot block the test. Because the form is
 * shared with the other classes of the "program" collection, every test restores the checkboxes,
 * rows, timers and times it changed in a finally block. The static constructor points
 * ScheduledTasks.Folder at a folder per process under the temp path, so task files stay out of the
 * ApplicationData folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TaskScheduler;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    // Energy options, wake-up tasks, autostart and the tray menu.
    [Collection("program")]
    public class EnergyTrayTests
    {
        const string Ip = "127.0.0.151";
        static MainForm Form => GrabberApp.Form;

        static T F<T>(string name) =>
            (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);

        static EnergyTrayTests()
        {
            ScheduledTasks.Folder = Path.Combine(Path.GetTempPath(), "ugrabber-tasks-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        }

        // Runs the work and confirms every modal dialog it opens; returns the dialogs' titles.
        static List<string> Confirm(Action work)
        {
            var seen = new List<string>();
            // The work runs on a pool thread while this thread polls every 100 ms for visible
            // modal forms other than the main form.
            var run = System.Threading.Tasks.Task.Run(work);
            while (!run.Wait(100))
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => !(x is MainForm) && x.Visible && x.Modal).ToArray())
                    try { d.Invoke(new Action(() => { if (d.Visible) { seen.Add(d.Text); d.DialogResult = DialogResult.OK; } })); }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { }
            run.Wait();
            return seen;
        }

        static void OnUi(Action action) => GrabberApp.Ui(action);

        /// <summary>
        /// Reads lb_Log, so callers run it on the UI thread, as GrabberApp.Ui(Log) does.
        /// </summary>
        static string Log() => string.Join("\n", Form.lb_Log.Items.Cast<object>());

        /// <summary>
        /// Opens the task anew each time, so flags and run time come from the saved file; OpenTask
        /// gives null when no task file exists.
        /// </summary>
        static Task TaskNow() => new ScheduledTasks().OpenTask(Form.TaskName);

        /// <summary>
        /// Adds an active 30-minute timer for the box at Ip with the given start and channel; the
        /// caller must remove the returned row.
        /// </summary>
        static DataRow AddTimer(DateTime start, string channel)
        {
            DataRow r = Form.Dt_Timer.NewRow();
            r["Start"] = start; r["Ende"] = start.AddMinutes(30); r["DBoxIP"] = Ip; r["ChannelID"] = channel;
            r["TimerType"] = "RO"; r["TimerAktiv"] = true; r["Sendung-Programm"] = "Energietest";
            Form.Dt_Timer.Rows.Add(r);
            return r;
        }

        // Create the wake-up task, rebuild the wake-up list from the box and local timers,
        // plan the first wake-up, then delete the marked row, which disables the task.
        [Fact]
        public void PlanningTheFirstWakeUpSetsTheTaskToTheNextRecording()
        {
            using (var box = new BoxStandIn.Box(Ip))
            {
                box.Start();
                // The next whole minute at least an hour ahead: at 14:03:20 the minutes since
                // midnight are 843.33, ceiling 844, plus 60 gives 15:04.
                DateTime start = DateTime.Today.AddMinutes(Math.Ceiling((DateTime.Now - DateTime.Today).TotalMinutes) + 60);
                DataRow timer = null, boxRow = null;
                OnUi(() =>
                {
                    // Rows.Add returns the new row, kept so finally can remove it.
                    boxRow = Form.Dt_Dbox.Rows.Add(Ip, "Energie151", null, null, "31351");
                    timer = AddTimer(start, "40100011002");
                    F<CheckBox>("chk_Energie_Automatic").Checked = false;
                });
                try
                {
                    // Creating the task asks exactly once, and the saved task carries only
                    // SystemRequired, so it is enabled.
                    Assert.Single(Confirm(() => OnUi(() => Form.Btn_Energie_NeuerTaskClick(null, null))));
                    Assert.Equal(TaskFlags.SystemRequired, TaskNow().Flags);
                    // Rereading the start times asks once and rebuilds Dt_StartUp from the box's
                    // timers and from Dt_Timer.
                    Assert.Single(Confirm(() => OnUi(() => Form.Btn_Energie_ReReadStartTimesClick(null, null))));

                    // Field 4 of the box's first timer line is read as Unix seconds, turned into
                    // local time and moved 5 minutes earlier, the time its wake-up row must show.
                    string[] boxTimer = new WebClient().DownloadString("http://" + Ip + "/control/timer").Split('\n')[0].Split(' ');
                    DateTime boxWake = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(long.Parse(boxTimer[4])).ToLocalTime().AddMinutes(-5);
                    OnUi(() =>
                    {
                        var rows = Form.Dt_StartUp.Select();
                        Assert.Equal(2, rows.Length);
                        Assert.Contains(rows, r => (DateTime)r["Start"] == boxWake);
                        // The local timer's row starts 5 minutes before the recording (15:04 gives
                        // 14:59); its Ident is the start text, channel and IP joined with all
                        // spaces removed.
                        DataRow local = rows.Single(r => (DateTime)r["Start"] == start.AddMinutes(-5));
                        Assert.Equal((start + "40100011002" + Ip).Replace(" ", ""), local["Ident"]);
                        F<CheckBox>("chk_Energie_Standby").Checked = true;
                        // With standby on, planning the first wake-up must mark this row and set
                        // the task's run time.
                        Form.Btn_Energie_planFirstClick(null, null);
                        Assert.True((bool)local["WakeUp"]);
                    });
                    // NextRunTime gives the earliest trigger time after now, which must be that
                    // row's start.
                    Assert.Equal(start.AddMinutes(-5), TaskNow().NextRunTime);

                    OnUi(() =>
                    {
                        var grid = F<DataGridView>("dgv_StartUp");
                        // Every TabPage on the way up from the grid is selected and DoEvents lets
                        // the form process this, so the grid is shown before its row 0 is read.
                        for (Control c = grid; c != null; c = c.Parent)
                            if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                        Application.DoEvents();
                        DataGridViewRow marked = grid.Rows[0];
                        // The deleting handler is called before the row is deleted, the order of a
                        // user's delete in the grid; row 0 is taken as the marked row.
                        Form.Dgv_StartUpUserDeletingRow(grid, new DataGridViewRowCancelEventArgs(marked));
                        ((DataRowView)marked.DataBoundItem).Row.Delete();
                    });
                    // Deleting the marked row disables the task while SystemRequired stays, and
                    // the log names the task.
                    Assert.Equal(TaskFlags.Disabled | TaskFlags.SystemRequired, TaskNow().Flags);
                    Assert.Contains("TaskSchedule: u-Grabber WakeUp.job deaktiviert.", GrabberApp.Ui(Log));
                }
                finally
                {
                    OnUi(() =>
                    {
                        F<CheckBox>("chk_Energie_Standby").Checked = false;
                        Form.Dt_StartUp.Clear();
                        Form.Dt_Timer.Rows.Remove(timer);
                        Form.Dt_Dbox.Rows.Remove(boxRow);
                    });
                }
            }
        }

        // The standby check after a recording: only with standby on, outside the wake-up time, with
        // no box busy and no active timer within the free time does it ask, replan and set standby.
        [Fact]
        public void StandbyCheckDecidesAsItsSettingsSay()
        {
            // soon holds the timer row a case adds, so the same case removes it again.
            DataRow boxRow = null, soon = null;
            OnUi(() =>
            {
                Form.cb_ShowDebugLog.Checked = true;
                boxRow = Form.Dt_Dbox.Rows.Add(Ip, "Energie151", null, null, "31351");
                // A wake-up row two hours ahead; with a free time of 15 minutes and a wake-up time
                // of 5, the cases below lie on either side of both.
                Form.Dt_StartUp.Rows.Add(DateTime.Now.AddHours(2), "", false);
                F<NumericUpDown>("nud_Energie_SystemFreizeit").Value = 15;
                F<NumericUpDown>("nud_Energie_Aufwachzeit").Value = 5;
            });
            // Sets up one case, runs the after-record tick, reads and clears SetSuspend, removes
            // the case's timer and checks the log, all inside Confirm so any question is answered.
            bool Check(bool standby, bool recording, bool timerSoon, int minutesSinceWakeUp, string logged)
            {
                bool suspend = false;
                var dialogs = Confirm(() => OnUi(() =>
                {
                    F<CheckBox>("chk_Energie_Standby").Checked = standby;
                    boxRow["Record"] = recording;
                    if (timerSoon) soon = AddTimer(DateTime.Now.AddMinutes(10), "40100011001");
                    Form.LastStartUpTime = DateTime.Now.AddMinutes(-minutesSinceWakeUp);
                    Form.lb_Log.Items.Clear();
                    Form.T_AfterRecordTick(F<Timer>("t_AfterRecord"), EventArgs.Empty);
                    suspend = Form.SetSuspend;
                    Form.SetSuspend = false;
                    if (soon != null) Form.Dt_Timer.Rows.Remove(soon);
                    soon = null;
                    Assert.True(Log().Contains(logged), Log());
                }));
                // SetSuspend must be true exactly when a dialog titled "Rückfrage" was confirmed.
                Assert.Equal(suspend, dialogs.Contains("Rückfrage"));
                return suspend;
            }
            try
            {
                // All conditions met: standby on, no box recording, no timer, woken 10 minutes
                // ago, more than the 5-minute wake-up time.
                Assert.True(Check(true, false, false, 10, "TaskSchedule: Bedingungen für PC-Standby erfüllt"));
                Assert.False(Check(false, false, false, 10, "TaskSchedule: Bedingungen für PC-Standby nicht erfüllt"));
                // The box row's Record flag marks that box as busy.
                Assert.False(Check(true, true, false, 10, "TaskSchedule: Bedingungen für PC-Standby nicht erfüllt"));
                // A timer starting in 10 minutes falls inside the 15-minute free time.
                Assert.False(Check(true, false, true, 10, "TaskSchedule: Bedingungen für PC-Standby nicht erfüllt"));
                // Woken 2 minutes ago, less than the 5-minute wake-up time, which the log reports
                // with its own line.
                Assert.False(Check(true, false, false, 2, "TaskSchedule: Letzter Aufwachzeitpunkt kürzer als Aufwachzeit"));
            }
            finally
            {
                OnUi(() =>
                {
                    F<CheckBox>("chk_Energie_Standby").Checked = false;
                    Form.Dt_StartUp.Clear();
                    Form.Dt_Dbox.Rows.Remove(boxRow);
                    // LastStartUpTime is set back to now for the tests that follow.
                    Form.LastStartUpTime = DateTime.Now;
                });
            }
        }

        // A finished recording arms the after-record timer only with standby on.
        [Fact]
        public void FinishedRecordingArmsTheStandbyCheckOnlyWithStandbyOn()
        {
            var armed = new List<bool>();
            OnUi(() =>
            {
                var t = F<Timer>("t_AfterRecord");
                foreach (bool on in new[] { true, false })
                {
                    F<CheckBox>("chk_Energie_Standby").Checked = on;
                    // The completion handler is called with no error and no cancel, as after a
                    // normal recording.
                    Form.Bgw_RecordRunWorkerCompleted(null, new RunWorkerCompletedEventArgs(null, null, false));
                    armed.Add(t.Enabled);
                    // The timer is switched off after each reading, so the next case starts from
                    // off and the check never fires later.
                    t.Enabled = false;
                }
            });
            Assert.Equal(new[] { true, false }, armed);
        }

        // The web control and the function timers ask, then raise the power request that the
        // 10-second timer carries out (the Windows call itself is not made here).
        [Fact]
        public void PowerRequestsFromWebAndFunctionTimerRaiseTheirFlag()
        {
            // Both timers are stopped so raised flags are not acted on; their earlier states are
            // restored in finally.
            var timers = new[] { F<Timer>("Timer10"), F<Timer>("timer1") };
            bool[] enabled = GrabberApp.Ui(() => timers.Select(t => t.Enabled).ToArray());
            OnUi(() => { foreach (var t in timers) t.Enabled = false; Form.Authentification.Password = "geheim"; });
            try
            {
                string reply = null;
                // The right password asks once and returns "reboot=True".
                Assert.Single(Confirm(() => reply = Form.SetPowerFromWeb("/Control/pw=geheim&mode=reboot&usesettings=false")));
                Assert.Equal("reboot=True", reply);
                // A wrong password is refused with no question; it runs outside Confirm, so a
                // dialog here would block the test.
                Assert.Equal("Zugriff nicht erlaubt", Form.SetPowerFromWeb("/Control/pw=falsch&mode=shutdown&usesettings=false"));
                Assert.Single(Confirm(() =>
                {
                    // StartFunction is private and called by reflection; hibernateRequest is set
                    // only after its question is confirmed, so the wait runs inside Confirm.
                    OnUi(() => typeof(MainForm).GetMethod("StartFunction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { "PC Hibernate" }));
                    Assert.True(GrabberApp.WaitFor(() => Form.hibernateRequest));
                }));
                // rebootRequest is still set by the earlier web request, while the refused
                // shutdown raised nothing.
                Assert.True(GrabberApp.Ui(() => Form.rebootRequest && !Form.shutdownRequest));
            }
            finally
            {
                OnUi(() =>
                {
                    Form.rebootRequest = Form.hibernateRequest = Form.shutdownRequest = false;
                    for (int i = 0; i < timers.Length; i++) timers[i].Enabled = enabled[i];
                });
            }
        }

        // Autostart: the Run value appears with the exe path and parameters, and goes again.
        [Fact]
        public void AutostartWritesAndRemovesTheRunValue()
        {
            const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            // Gives null when either the key or the value is missing.
            string Value() { using (var k = Registry.CurrentUser.OpenSubKey(run)) return k?.GetValue("u-Grabber") as string; }
            // An existing Run key with no values is deleted, so the test begins without it.
            using (var k = Registry.CurrentUser.OpenSubKey(run))
                if (k != null && k.ValueCount == 0) Registry.CurrentUser.DeleteSubKey(run);
            var box = GrabberApp.Ui(() => F<CheckBox>("cb_RegStart"));
            OnUi(() => { F<TextBox>("tb_Option_ParameterRegStart").Text = " /min"; box.Checked = true; });
            // The value must be the quoted executable path followed directly by the parameter
            // text, e.g. "/app/u-Grabber.exe" gives "\"/app/u-Grabber.exe\" /min".
            Assert.Equal("\"" + Application.ExecutablePath + "\" /min", Value());
            OnUi(() => box.Checked = false);
            // Clearing the checkbox must remove the value again.
            Assert.Null(Value());
        }

        // The tray menu shows its items as the code decides, and the wake-up and standby items work.
        [Fact]
        public void TrayMenuShowsItsItemsAsDecidedAndTheyWork()
        {
            // The whole test runs in one UI call, so nothing in it may open a modal dialog, as no
            // one would close it.
            OnUi(() =>
            {
                var menu = F<ContextMenuStrip>("cms_TrayIcon");
                // Calls the Opening handler directly, which sets the items' Available and texts.
                void Open() => Form.Cms_TrayIconOpening(menu, new CancelEventArgs());
                ToolStripItem Item(string name) => F<ToolStripItem>(name);
                // A program row for the programs submenu; its ID must come back as the menu item's
                // Tag.
                DataRow prog = Form.Dt_Programs.Rows.Add();
                prog["Name"] = "Packer"; prog["Execute"] = "/bin/true";
                Form.cb_ShowDebugLog.Checked = true;
                try
                {
                    // Just woken and standby off: deleting the wake-up time is offered, shutting
                    // down now is not.
                    Form.LastStartUpTime = DateTime.Now;
                    F<CheckBox>("chk_Energie_Standby").Checked = false;
                    Open();
                    Assert.True(Item("cms_Tray_AufwachzeitLöschen").Available);
                    Assert.False(Item("cms_Tray_JetztHerunterfahren").Available);
                    // The record and stop items follow the Enabled state of the toolbar buttons.
                    Assert.Equal(F<ToolStripItem>("tsb_RecordStart").Enabled, Item("cms_Tray_Record").Available);
                    Assert.Equal(F<ToolStripItem>("tsb_RecordStop").Enabled, Item("cms_Tray_Stop").Available);
                    Assert.Equal("Aktuelle DBox: " + Form.tscb_AktuellDBox.Text, Item("cms_tray_DBox").Text);
                    var progs = ((ToolStripMenuItem)Item("cms_Tray_ProgMenuItem")).DropDownItems.Cast<ToolStripItem>();
                    Assert.Contains(progs, p => p.Text == "Packer" && Equals(p.Tag, prog["ID"]));

                    // After the wake-up time is deleted and standby is turned on, the two items
                    // swap.
                    Item("cms_Tray_AufwachzeitLöschen").PerformClick();
                    F<CheckBox>("chk_Energie_Standby").Checked = true;
                    Open();
                    Assert.False(Item("cms_Tray_AufwachzeitLöschen").Available);
                    Assert.True(Item("cms_Tray_JetztHerunterfahren").Available);

                    Form.lb_Log.Items.Clear();
                    // A box marked as recording makes shutting down now refuse, with the standby
                    // log line.
                    Form.Dt_Dbox.Rows.Add(Ip, "Energie151", null, null, "31351")["Record"] = true;
                    Item("cms_Tray_JetztHerunterfahren").PerformClick();
                    Assert.Contains("TaskSchedule: Bedingungen für PC-Standby nicht erfüllt", Log());
                }
                finally
                {
                    F<CheckBox>("chk_Energie_Standby").Checked = false;
                    // This box row was added without keeping a reference, so every row with Ip is
                    // removed.
                    foreach (DataRow r in Form.Dt_Dbox.Select("IP = '" + Ip + "'")) Form.Dt_Dbox.Rows.Remove(r);
                    Form.Dt_Programs.Rows.Remove(prog);
                    Form.LastStartUpTime = DateTime.Now;
                }
            });
        }
    }
}
