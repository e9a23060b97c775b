/*
 * Exercises local and box timers through the form's real button handlers and dialogs, with the
 * test box registered as "g45". Run executes a handler on the UI thread from a worker task and
 * feeds each modal dialog it opens a scripted answer. Save fills and saves the timer dialog,
 * Answer presses a named button, and any unexpected dialog fails the test. Results are checked
 * both in Dt_Timer and in the XML read back by FromFile, proving each change was also persisted.
 * Dispose finds and removes the test timers by their "g45" title prefix, the box IP or a
 * function-timer start near t0, then saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BoxStandIn;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    /// <summary>
    /// Local timers (new, edit, delete, collision answers, repeats, program and function timers, save and load)
    /// and the box's timers, run through the program's own handlers and dialogs against the box stand-in on 127.0.0.71.
    /// </summary>
    [Collection("program")]
    public class TimerTests : IDisposable
    {
        /// <summary>
        /// ChId is the channel ID every Save answer writes and that box timers must list.
        /// </summary>
        const string Ip = "127.0.0.71", ChId = "40100011002";
        readonly Box box = new Box(Ip);
        readonly MainForm f = GrabberApp.Form;
        /// <summary>
        /// Three days ahead at 20:00, so no timer built on it comes due while a test runs, and
        /// Functions can find function timers by start.
        /// </summary>
        readonly DateTime t0 = DateTime.Today.AddDays(3).AddHours(20);

        public TimerTests()
        {
            box.Start();
            try
            {
                GrabberApp.Ui(() =>
                {
                    DataRow row = f.Dt_Dbox.NewRow();
                    row["IP"] = Ip;
                    row["BoxName"] = "g45";
                    f.Dt_Dbox.Rows.Add(row);
                    // Calls the box grid's Leave handler, as if the user had just finished editing
                    // it.
                    f.Dgv_dboxLeave(null, EventArgs.Empty);
                });
            }
            catch
            {
                // When the constructor throws, xUnit gets no instance to dispose, so cleanup runs
                // here before rethrowing.
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            try
            {
                GrabberApp.Ui(() =>
                {
                    // SaveTimer writes the file after the removal, so FromFile in later tests does
                    // not see these rows.
                    foreach (DataRow r in f.Dt_Timer.Select("[Sendung-Programm] LIKE 'g45*' OR DBoxIP = '" + Ip + "' OR " + Functions)) f.Dt_Timer.Rows.Remove(r);
                    f.SaveTimer();
                    F<TabControl>("tc_Timer").SelectedIndex = 0;
                    F<TabControl>("tc_Control").SelectedIndex = 0;
                });
            }
            finally
            {
                // Nested finally so the box is disposed even if removing the box rows throws.
                try { GrabberApp.RemoveBoxes("IP = '" + Ip + "'"); }
                finally { box.Dispose(); }
            }
        }

        /// <summary>
        /// Function timers have an empty DBoxIP, so they are found by type and a start within two
        /// hours of t0; at ten minutes apart, the function test stays inside this window for up to
        /// 13 functions.
        /// </summary>
        string Functions => "(TimerType = 'FI' AND DBoxIP = '' AND Start >= #" + D(t0) + "# AND Start <= #" + D(t0.AddHours(2)) + "#)";

        /// <summary>
        /// Invariant culture gives the date form that DataTable expressions read between # signs.
        /// </summary>
        static string D(DateTime t) => t.ToString(System.Globalization.CultureInfo.InvariantCulture);

        T F<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);

        DataRow[] Rows(string title) => GrabberApp.Ui(() => f.Dt_Timer.Select("[Sendung-Programm] = '" + title + "'"));

        DataTable FromFile()
        {
            // A fresh table loaded from Settings.DataBaseXML, so assertions see what was saved
            // rather than the in-memory rows.
            var t = f.FileOperation.CreateTimerTable();
            Assert.True(f.FileOperation.LoadTableFromXML(f.Settings.DataBaseXML, t));
            return t;
        }

        // Runs a UI action; each modal dialog it opens gets the next answer (on the UI thread). A dialog
        // without an answer is closed and fails the test.
        void Run(Action action, params Action<Form>[] answers)
        {
            // The action runs on the UI thread through a worker task, leaving this thread free to
            // find and answer the dialogs it opens.
            var run = Task.Run(() => GrabberApp.Ui(action));
            var extra = new List<string>();
            int n = 0;
            while (!run.Wait(100))
            {
                var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !(x is MainForm) && x.Visible && x.Modal);
                if (d == null) continue;
                // Answers go through Invoke because the dialog lives on the UI thread; a dialog
                // beyond the scripted answers is recorded by title and closed.
                if (n < answers.Length) { var a = answers[n++]; d.Invoke(new Action(() => a(d))); }
                else { extra.Add(d.Text); d.Invoke(new Action(d.Close)); }
                // Waits up to five seconds for the dialog to close, so the next poll does not
                // answer the same dialog twice.
                for (int i = 0; i < 50 && d.Visible && !run.IsCompleted; i++) Thread.Sleep(100);
            }
            run.Wait();
            Assert.Empty(extra);
            // Every answer must be used: New(Save(...)) expects exactly one dialog, and a Run
            // without answers, as in the delete test, expects none.
            Assert.Equal(answers.Length, n);
        }

        /// <summary>
        /// Fills the timer dialog with title, channel, ChId, this box's IP and a start with the
        /// given length in minutes; more can set further fields before the save button is clicked.
        /// </summary>
        Action<Form> Save(string title, DateTime start, int minutes, Action<frmTimer> more = null) => d =>
        {
            var t = (frmTimer)d;
            t.tb_Titel.Text = title;
            t.tb_channel.Text = "Kanal Zwei";
            t.tb_ChannelID.Text = ChId;
            t.dud_DBoxIP.Text = Ip;
            t.dtp_RecordStart.Value = start;
            t.dtp_RecordEnd.Value = start.AddMinutes(minutes);
            more?.Invoke(t);
            t.bt_TimerSave.PerformClick();
        };

        /// <summary>
        /// Calls the dialog's Btn_&lt;button&gt;Click handler through reflection; "Ignore", for
        /// example, calls Btn_IgnoreClick.
        /// </summary>
        static Action<Form> Answer(string button) => d => d.GetType().GetMethod("Btn_" + button + "Click").Invoke(d, new object[] { null, EventArgs.Empty });

        void New(params Action<Form>[] answers) => Run(() => f.Btn_TimerNeuClick(F<Button>("btn_TimerNeu"), EventArgs.Empty), answers);

        /// <summary>
        /// Selects only the first grid row whose bound DataRow matches; First throws when none
        /// does.
        /// </summary>
        void Select(DataGridView dgv, Func<DataRow, bool> which) => GrabberApp.Ui(() =>
        {
            dgv.ClearSelection();
            dgv.Rows.Cast<DataGridViewRow>().First(r => which(((DataRowView)r.DataBoundItem).Row)).Selected = true;
        });

        [Fact]
        public void NewTimer_IsListedSavedAndReadBack()
        {
            New(Save("g45-Neu", t0, 30));
            Assert.Equal("RO", Rows("g45-Neu").Single()["TimerType"]);
            GrabberApp.Ui(() => F<TabControl>("tc_Control").SelectedIndex = 1);
            // The timer grid is on the second tab of tc_Control; the row must show the title in
            // cell 3 and the IP in cell 7.
            Assert.True(GrabberApp.WaitFor(() => F<DataGridView>("dgv_Timer").Rows.Cast<DataGridViewRow>().Any(r => "g45-Neu".Equals(r.Cells[3].Value) && Ip.Equals(r.Cells[7].FormattedValue))));
            var back = FromFile().Select("[Sendung-Programm] = 'g45-Neu'").Single();
            Assert.Equal(t0, (DateTime)back["Start"]);
            Assert.Equal(ChId, back["ChannelID"]);
        }

        [Theory]
        [InlineData("Ignore")]
        [InlineData("Edit")]
        [InlineData("Cancel")]
        public void Collision_EachAnswerDoesWhatItSays(string answer)
        {
            // Alt runs from t0 to t0+60 and Neu from t0+30 to t0+90, so saving Neu raises a
            // collision dialog, which the second answer handles.
            New(Save("g45-Alt", t0, 60));
            var answers = new List<Action<Form>> { Save("g45-Neu", t0.AddMinutes(30), 60), Answer(answer) };
            // Edit reopens the timer dialog still titled Neu; moving it to t0+2h puts it after Alt
            // ends, so no further collision dialog appears.
            if (answer == "Edit") answers.Add(d => { Assert.Equal("g45-Neu", ((frmTimer)d).tb_Titel.Text); Save("g45-Neu", t0.AddHours(2), 60)(d); });
            New(answers.ToArray());
            var added = Rows("g45-Neu");
            // Cancel adds nothing; Ignore keeps the colliding start t0+30, and Edit keeps the new
            // start t0+2h.
            Assert.Equal(answer == "Cancel" ? 0 : 1, added.Length);
            if (answer != "Cancel") Assert.Equal(answer == "Edit" ? t0.AddHours(2) : t0.AddMinutes(30), (DateTime)added[0]["Start"]);
            Assert.Equal(added.Length, FromFile().Select("[Sendung-Programm] = 'g45-Neu'").Length);
        }

        [Fact]
        public void Edit_ChangesThatTimerOnly_EvenWhenItMovesPastAnother()
        {
            New(Save("g45-Wandert", t0, 30));
            // Bleibt repeats with the first weekday checked, stored as WeekDays "1".
            New(Save("g45-Bleibt", t0.AddHours(2), 30, t => { t.rb_TimerRepeat.Checked = true; t.clb_TimerRepeateCycle.SetItemChecked(0, true); }));
            var moved = Rows("g45-Wandert")[0];
            // TimerEnde is cleared first so the assertion below shows the edit leaves it unset.
            GrabberApp.Ui(() => moved["TimerEnde"] = DBNull.Value);
            Select(F<DataGridView>("dgv_Timer"), r => r == moved);
            // Moves Wandert from t0 to t0+4h, past Bleibt at t0+2h; only Wandert may change.
            Run(() => f.Btn_TimerBearbeitenClick(null, EventArgs.Empty), Save("g45-Wandert", t0.AddHours(4), 45));
            Assert.Equal(t0.AddHours(4), (DateTime)moved["Start"]);
            Assert.True(moved.IsNull("TimerEnde"));
            var other = Rows("g45-Bleibt").Single();
            Assert.Equal(t0.AddHours(2), (DateTime)other["Start"]);
            Assert.Equal(new object[] { "RR", "1", "Kanal Zwei" }, new[] { other["TimerType"], other["WeekDays"], other["Kanal-Argumente"] });
            Assert.Equal(t0.AddHours(4).AddMinutes(45), (DateTime)FromFile().Select("[Sendung-Programm] = 'g45-Wandert'").Single()["Ende"]);
        }

        // The wake-up entry follows each edit of the start, not only the first.
        [Fact]
        public void EditedTwice_TheWakeUpEntryFollowsBothEdits()
        {
            var setData = F<CheckBox>("chk_Energie_SetData");
            bool was = GrabberApp.Ui(() => setData.Checked);
            GrabberApp.Ui(() => setData.Checked = true);
            // This box's wake-up entries end in its IP; they are cleared before and after, so only
            // this test's entry is counted.
            Action clear = () => { foreach (DataRow r in f.Dt_StartUp.Select("Ident LIKE '*" + Ip + "'")) f.Dt_StartUp.Rows.Remove(r); };
            GrabberApp.Ui(clear);
            try
            {
                New(Save("g45-Wecken", t0, 30));
                var row = Rows("g45-Wecken").Single();
                foreach (int hours in new[] { 1, 2 })
                {
                    Select(F<DataGridView>("dgv_Timer"), r => r == row);
                    Run(() => f.Btn_TimerBearbeitenClick(null, EventArgs.Empty), Save("g45-Wecken", t0.AddHours(hours), 30));
                }
                // The Ident is start, ChId and IP joined with spaces removed; after the second
                // edit exactly one entry for t0+2h must exist, starting nud_Energie_Aufwachzeit
                // minutes earlier (a value of 5 gives t0+2h minus 5 minutes).
                var wake = GrabberApp.Ui(() => f.Dt_StartUp.Select("Ident = '" + (t0.AddHours(2) + ChId + Ip).Replace(" ", "") + "'"));
                decimal ahead = GrabberApp.Ui(() => F<NumericUpDown>("nud_Energie_Aufwachzeit").Value);
                Assert.Equal(t0.AddHours(2).AddMinutes(-(double)ahead), (DateTime)wake.Single()["Start"]);
            }
            finally
            {
                GrabberApp.Ui(() =>
                {
                    setData.Checked = was;
                    clear();
                });
            }
        }

        [Fact]
        public void Delete_RemovesATimerThatIsNotRecording_WithoutAsking()
        {
            New(Save("g45-Weg", t0, 30));
            Select(F<DataGridView>("dgv_Timer"), r => "g45-Weg".Equals(r["Sendung-Programm"]));
            // No answers given, so any confirmation dialog fails the test.
            Run(() => f.Btn_TimerLoeschenClick(null, EventArgs.Empty));
            Assert.Empty(Rows("g45-Weg"));
            Assert.Empty(FromFile().Select("[Sendung-Programm] = 'g45-Weg'"));
        }

        [Fact]
        public void RepeatingTimer_StoresItsWeekdaysAndRollsToTheNextOne()
        {
            // Checking items 0 and 2 stores WeekDays "1,3", which the assertions below tie to
            // Monday and Wednesday.
            New(Save("g45-Serie", t0, 30, t => { t.rb_TimerRepeat.Checked = true; t.clb_TimerRepeateCycle.SetItemChecked(0, true); t.clb_TimerRepeateCycle.SetItemChecked(2, true); }));
            var src = Rows("g45-Serie").Single();
            Assert.Equal(new object[] { "RR", "1,3" }, new[] { src["TimerType"], src["WeekDays"] });
            // SetTimerRepeat adds the next occurrence as a new "RR" row and turns the source into
            // "RO".
            GrabberApp.Ui(() => f.SetTimerRepeat(src));
            var next = Rows("g45-Serie").Single(r => r != src);
            var start = (DateTime)next["Start"];
            Assert.Contains(start.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Wednesday });
            Assert.True(start > DateTime.Now && start.TimeOfDay == t0.TimeOfDay && (DateTime)next["Ende"] == start.AddMinutes(30));
            Assert.Equal(new object[] { "RR", "RO" }, new[] { next["TimerType"], src["TimerType"] });
        }

        [Fact]
        public void RepeatAfterRecording_RestoresAStoredEnd_AndKeepsTheEndWithoutOne()
        {
            New(Save("g45-Wdh", t0, 30, t => { t.rb_TimerRepeat.Checked = true; t.clb_TimerRepeateCycle.SetItemChecked(0, true); }));
            var row = Rows("g45-Wdh").Single();
            // With Ende at 40 minutes and TimerEnde at 30, the copy made after the recording gets
            // back the 30-minute length.
            GrabberApp.Ui(() => { row["Ende"] = t0.AddMinutes(40); row["TimerEnde"] = t0.AddMinutes(30); f.DoActionAfter(row); });
            var copy = Rows("g45-Wdh").Single(r => r != row);
            Assert.Equal(TimeSpan.FromMinutes(30), (DateTime)copy["Ende"] - (DateTime)copy["Start"]);
            // The copy is stretched to 40 minutes, and the next occurrence must keep that length.
            GrabberApp.Ui(() => { copy["Ende"] = ((DateTime)copy["Start"]).AddMinutes(40); f.DoActionAfter(copy); });
            var third = Rows("g45-Wdh").Single(r => r != row && r != copy);
            Assert.Equal(TimeSpan.FromMinutes(40), (DateTime)third["Ende"] - (DateTime)third["Start"]);
        }

        [Fact]
        public void FunctionTimers_EachFunction_AndARepeatMovesOnEnabledOnce()
        {
            // Takes the names from a throwaway dialog's list, so every internal function gets a
            // timer.
            var names = GrabberApp.Ui(() => { using (var t = new frmTimer()) return t.cb_InternalFunctionList.Items.Cast<string>().ToArray(); });
            for (int i = 0; i < names.Length; i++)
            {
                var start = t0.AddMinutes(10 * i);
                // Tab 2 is the function page; each timer starts ten minutes after the previous
                // one.
                New(d => { var t = (frmTimer)d; t.tc_TimerWahl.SelectedIndex = 2; t.cb_InternalFunctionList.SelectedItem = names[i]; t.dtp_StartFunction.Value = start; t.bt_TimerSave.PerformClick(); });
                Assert.Single(FromFile().Select("TimerType = 'FI' AND [Sendung-Programm] = '" + names[i] + "' AND Start = #" + D(start) + "#"));
            }
            // Removed again before the repeat part, which looks timers up by WeekDays '2'.
            GrabberApp.Ui(() => { foreach (DataRow r in f.Dt_Timer.Select(Functions)) f.Dt_Timer.Rows.Remove(r); });

            New(d =>
            {
                var t = (frmTimer)d;
                t.tc_TimerWahl.SelectedIndex = 2;
                t.cb_InternalFunctionList.SelectedItem = "Einstellungen ZIP-packen";
                t.dtp_StartFunction.Value = t0;
                // Item 1 of the function repeat list is stored as WeekDays "2", matching the
                // copy's Tuesday start asserted below.
                t.clb_IF_TimerRepeateCycle.SetItemChecked(1, true);
                t.rb_IF_TimerRepeat.Checked = true;
                t.bt_TimerSave.PerformClick();
            });
            var src = GrabberApp.Ui(() => f.Dt_Timer.Select("TimerType = 'FI' AND WeekDays = '2'").Single());
            GrabberApp.Ui(() =>
            {
                // Start a minute ago and disabled; two ticks must still yield exactly one copy,
                // enabled and on a future Tuesday, while the source stays disabled.
                src["Start"] = DateTime.Now.AddMinutes(-1);
                src["TimerAktiv"] = false;
                f.Timer10Tick(null, EventArgs.Empty);
                f.Timer10Tick(null, EventArgs.Empty);
            });
            var copy = GrabberApp.Ui(() => f.Dt_Timer.Select("TimerType = 'FI' AND WeekDays = '2'").Single(r => r != src));
            Assert.True((bool)copy["TimerAktiv"] && ((DateTime)copy["Start"]).DayOfWeek == DayOfWeek.Tuesday && (DateTime)copy["Start"] > DateTime.Now);
            Assert.False((bool)src["TimerAktiv"]);
            // Removed here because Functions in Dispose only covers starts near t0.
            GrabberApp.Ui(() => { f.Dt_Timer.Rows.Remove(src); f.Dt_Timer.Rows.Remove(copy); });
        }

        [Fact]
        public void ProgramTimers_FromTheDialogAndFromCode_AreStoredAsProgramTimers()
        {
            New(d =>
            {
                var t = (frmTimer)d;
                // Tab 1 is the program page; the program name goes to Sendung-Programm, its
                // arguments to Kanal-Argumente and the folder to PEWorkingDir.
                t.tc_TimerWahl.SelectedIndex = 1;
                t.tb_Program.Text = "g45-touch";
                t.tb_Arguments.Text = "-c /tmp/g45";
                t.tb_WorkingDir.Text = "/tmp";
                t.dtp_TimerProgStart.Value = t0;
                t.bt_TimerSave.PerformClick();
            });
            // A program timer made from code, with no box; its DBoxIP is stored as "nothing".
            GrabberApp.Ui(() => f.NewProgramTimer("g45-code", "-x", 3600, string.Empty, true, false, "/var"));
            var file = FromFile();
            var dialog = file.Select("[Sendung-Programm] = 'g45-touch'").Single();
            Assert.Equal(new object[] { "PE", "-c /tmp/g45", "/tmp", t0 }, new[] { dialog["TimerType"], dialog["Kanal-Argumente"], dialog["PEWorkingDir"], dialog["Start"] });
            var code = file.Select("[Sendung-Programm] = 'g45-code'").Single();
            Assert.Equal(new object[] { "PE", "-x", "nothing", "/var" }, new[] { code["TimerType"], code["Kanal-Argumente"], code["DBoxIP"], code["PEWorkingDir"] });
        }

        [Fact]
        public void WebTimer_KeepsItsWeekdaysAndIsSaved()
        {
            // Adds a repeating timer without a dialog; the weekdays "2,4" must be stored
            // unchanged.
            GrabberApp.Ui(() => f.AddTimer(new MainForm.MinimalTimerData { IPorHostAdress = Ip, ChannelID = ChId, Channel = "Kanal Zwei", EPGID = "", Start = t0, Ende = t0.AddHours(1), Titel = "g45-Web", TimerTyp = "RR", WeekDays = "2,4" }));
            var row = FromFile().Select("[Sendung-Programm] = 'g45-Web'").Single();
            Assert.Equal(new object[] { "RR", "2,4", ChId }, new[] { row["TimerType"], row["WeekDays"], row["ChannelID"] });
        }

        [Fact]
        public void BoxTimer_AddedIsListedByTheBox_AndDeleted()
        {
            GrabberApp.Ui(() => f.tscb_AktuellDBox.SelectedItem = "g45");
            // The box lists timers by alarm time in seconds since 1970 UTC; the surrounding spaces
            // keep the number from matching inside a longer one.
            string alarm = ((long)(t0.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            Run(() => f.Btn_BoxTimerNeuClick(F<Button>("btn_BoxTimerNeu"), EventArgs.Empty), Save("g45-Box", t0, 30, t => t.rb_RecordBoxTimer.Checked = true));
            Assert.Contains(" " + alarm + " ", new WebClient().DownloadString("http://" + Ip + "/control/timer"));
            // A box timer is sent to the box and not added to the local timer table.
            Assert.Empty(Rows("g45-Box"));

            var dgv = F<DataGridView>("dgv_BoxTimer");
            // The box timer grid is the second tab of tc_Timer inside the second tab of
            // tc_Control; a row must show ChId at the start of cell 3 and t0 in cell 1.
            GrabberApp.Ui(() => { F<TabControl>("tc_Control").SelectedIndex = 1; F<TabControl>("tc_Timer").SelectedIndex = 1; });
            Assert.True(GrabberApp.WaitFor(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => (r.Cells[3].Value + "").StartsWith(ChId) && t0.Equals(r.Cells[1].Value))));
            Select(dgv, r => t0.Equals(r["AlarmTime"]));
            GrabberApp.Ui(() => f.Btn_BoxTimerLoeschenClick(null, EventArgs.Empty));
            // After the delete, the box's timer list no longer holds the alarm.
            Assert.DoesNotContain(" " + alarm + " ", new WebClient().DownloadString("http://" + Ip + "/control/timer"));
        }
    }
}
