/*
 * Tests four features of the running MainForm: the COM port log, the recording-folder watcher, the
 * live view and the timer Gantt chart. A BoxStandIn.Box on its own loopback address answers the
 * form's HTTP requests and records them, and UseBox makes that box current. player.py from the
 * stubs folder is set as the player program and writes its calls to the file named in PLAYER_LOG.
 * Settings the tests change are saved first and restored in finally blocks. Asynchronous results
 * are polled with WaitFor or SpinWait.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    /// <summary>COM port monitor, recording-folder watcher, live view, timer Gantt chart.</summary>
    [Collection("program")]
    public class MonitorGanttTests
    {
        const string Ip = "127.0.0.141", BoxName = "box141";
        static MainForm Form => GrabberApp.Form;
        /// <summary>
        /// Reads any named field, public or private, from any object. The second overload applies
        /// it to the form, and the first also reaches the chart's _bars list.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        static T F<T>(string name) => F<T>(Form, name);
        /// <summary>
        /// Joins the whole log into one string, one line per entry, for Contains checks and failure
        /// messages.
        /// </summary>
        static string Log() => string.Join("\n", Form.lb_Log.Items.Cast<object>());

        static string Player()
        {
            // Walks up from the test binaries' folder until a parent holds the player script in
            // either of two layouts. Throws if no ancestor has it.
            for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                foreach (var p in new[] { "stubs/Player/player.py", "src/stubs/Player/player.py" })
                    if (File.Exists(Path.Combine(d.FullName, p))) return Path.Combine(d.FullName, p);
            throw new FileNotFoundException("stubs/Player/player.py");
        }

        /// <summary>Makes the test box the current box (box list row, box chooser); the returned action undoes it.</summary>
        static Action UseBox()
        {
            return GrabberApp.Ui(() =>
            {
                var row = Form.Dt_Dbox.NewRow();
                // The flag columns get explicit false values instead of being left unset.
                row["IP"] = Ip; row["BoxName"] = BoxName; row["UDP"] = "31341"; row["GUI"] = "unknown";
                foreach (var c in new[] { "sofort_verbinden", "Record", "VLCisRunning", "IsNeutrinoHD" }) row[c] = false;
                Form.Dt_Dbox.Rows.Add(row);
                // ActivateSettings runs after adding the row and again after removing it, so
                // "box141" can be selected by name and is dropped afterwards.
                Form.ActivateSettings();
                F<ToolStripComboBox>("tscb_AktuellDBox").SelectedItem = BoxName;
                // The undo action is built inside a Ui call but calls GrabberApp.Ui itself, so the
                // test can run it from its own thread.
                return (Action)(() => GrabberApp.Ui(() => { Form.Dt_Dbox.Rows.Remove(row); Form.ActivateSettings(); }));
            });
        }

        [Fact]
        public void ComPortLineIsListedAndFailedOpenIsLoggedAndUnchecked()
        {
            GrabberApp.Ui(() =>
            {
                // The serial line must show up in the COM log after a prefix ending in ": ".
                Form.AddSerialLog("Box meldet: bereit\r\n");
                // A port name that does not exist makes opening fail. That must clear the checkbox
                // again and log the port as closed.
                Form.tb_ComName.Text = "/tmp/ttyG1720-fehlt";
                Form.cb_ActivateCom.Checked = true;
            });
            Assert.Matches(@": Box meldet: bereit$", GrabberApp.Ui(() => Form.lb_ComLog.Items[Form.lb_ComLog.Items.Count - 1].ToString()));
            Assert.False(GrabberApp.Ui(() => Form.cb_ActivateCom.Checked));
            Assert.Contains("COM-Port: geschlossen auf /tmp/ttyG1720-fehlt", GrabberApp.Ui(Log));
            // Clears the COM log at the end of the test.
            GrabberApp.Ui(() => Form.Btn_ComLog_loeschenClick(null, null));
        }

        [Fact]
        public void WatchedFolderListsNewFileWithSizeAndPlayRunsThePlayer()
        {
            // The player log sits next to the watched folder, not inside it, so it never appears
            // in the watched list.
            string dir = Path.Combine(Path.GetTempPath(), "g1720-rec-" + Guid.NewGuid().ToString("N")), log = dir + ".player.log";
            Directory.CreateDirectory(dir);
            // Child processes inherit the environment, so the player the form starts receives this
            // log path.
            Environment.SetEnvironmentVariable("PLAYER_LOG", log);
            var lv = GrabberApp.Ui(() => F<ListView>("lv_fsw"));
            // The folder and player path are saved here and restored in finally.
            string oldFolder = GrabberApp.Ui(() => Form.tb_udrec_Optionen_Folder.Text), oldPlayer = GrabberApp.Ui(() => F<Control>("tb_Optionen_PfadVLC").Text);
            try
            {
                GrabberApp.Ui(() =>
                {
                    Form.Btn_ShowFSWClick(null, EventArgs.Empty);
                    Form.tb_udrec_Optionen_Folder.Text = dir;
                    F<Control>("tb_Optionen_PfadVLC").Text = Player();
                    Form.cb_CheckRecordDirectory.Checked = true;
                });
                File.WriteAllBytes(Path.Combine(dir, "aufnahme.ts"), new byte[1000]);
                // Sizes below 1 kB are shown in bytes.
                Assert.True(GrabberApp.WaitFor(() => lv.FindItemWithText("aufnahme.ts")?.SubItems[2].Text == "1000 B"));
                using (var f = new FileStream(Path.Combine(dir, "aufnahme.ts"), FileMode.Append)) f.Write(new byte[4000], 0, 4000);
                // After 4000 more bytes, the 5000-byte file shows as 4.88 kB, which is 5000 / 1024
                // rounded to two places.
                Assert.True(GrabberApp.WaitFor(() => lv.FindItemWithText("aufnahme.ts").SubItems[2].Text == "4.88 kB"));
                GrabberApp.Ui(() => Form.Tsb_RecordViewClick(null, null));
                // The player must log the file's full path with its 5000 bytes. The form's log
                // serves as the failure message.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(log) && File.ReadAllText(log).Contains(Path.Combine(dir, "aufnahme.ts") + ", 5000 Bytes"), 10000), GrabberApp.Ui(Log));
            }
            finally
            {
                GrabberApp.Ui(() =>
                {
                    Form.cb_CheckRecordDirectory.Checked = false;
                    Form.Btn_ClearFSWClick(null, EventArgs.Empty);
                    Form.tb_udrec_Optionen_Folder.Text = oldFolder;
                    F<Control>("tb_Optionen_PfadVLC").Text = oldPlayer;
                });
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LiveViewLocksRemoteStartsPlayerWithStreamUrlAndUnlocks()
        {
            string log = Path.Combine(Path.GetTempPath(), "g1720-live-" + Guid.NewGuid().ToString("N") + ".log");
            Environment.SetEnvironmentVariable("PLAYER_LOG", log);
            // PLAYER_SECONDS also reaches the player through the inherited environment.
            Environment.SetEnvironmentVariable("PLAYER_SECONDS", "1");
            string oldPlayer = GrabberApp.Ui(() => F<Control>("tb_Optionen_PfadVLC").Text);
            using (var box = new BoxStandIn.Box(Ip))
            {
                box.Start();
                var undo = UseBox();
                try
                {
                    GrabberApp.Ui(() => { F<Control>("tb_Optionen_PfadVLC").Text = Player(); Form.Ll_LiveViewLinkClicked(null, null); });
                    // The unlock is the last request of the live view, so its arrival means the
                    // run has finished.
                    Assert.True(SpinWait.SpinUntil(() => box.Requests.Contains("GET /control/rc?unlock"), 20000), string.Join("\n", box.Requests));
                    var r = box.Requests.ToList();
                    // The remote is locked before the box is switched to spts playback.
                    Assert.True(r.IndexOf("GET /control/rc?lock") < r.IndexOf("GET /control/system?setAViAExtPlayBack=spts"));
                    // The player gets the stream URL on port 31339 and must report a byte count of
                    // at least one.
                    Assert.Matches(@"Player: http://127\.0\.0\.141:31339/0,0x64,0x1FF,0x200, [1-9]\d* Bytes", File.ReadAllText(log));
                    // The unlock comes only after the stream was requested from the box.
                    Assert.True(r.IndexOf("GET /control/rc?unlock") > r.IndexOf("GET /0,0x64,0x1FF,0x200 HTTP/1.1"));

                    // A box that gives no PIDs: the worker logs its message, the remote is unlocked again.
                    int n = box.Requests.Count;
                    // An empty PMTPid is the no-PID case, and the player path travels in
                    // ExtraInfo.
                    var info = new clsHTTPD.StreamInfo { HostOrIP = Ip, Mode = BoxOption.Mode.tv, PMTPid = "", ExtraInfo = Player() };
                    var work = new DoWorkEventArgs(info);
                    // VLCisRunning is set to true first, so the check below proves the completion
                    // handler reset it.
                    GrabberApp.Ui(() => Form.Dt_Dbox.Select("IP = '" + Ip + "'")[0]["VLCisRunning"] = true);
                    // DoWork runs on the test thread, like a background worker would. Its Result
                    // is then handed to the completion handler on the form's side.
                    Form.Bgw_VLCLiveViewDoWork(null, work);
                    GrabberApp.Ui(() => Form.Bgw_VLCLiveViewRunWorkerCompleted(null, new RunWorkerCompletedEventArgs(work.Result, null, false)));
                    Assert.Contains("GET /control/rc?unlock", box.Requests.Skip(n));
                    Assert.Contains("LiveView: Player konnte nicht gestartet werden", GrabberApp.Ui(Log));
                    Assert.False((bool)GrabberApp.Ui(() => Form.Dt_Dbox.Select("IP = '" + Ip + "'")[0]["VLCisRunning"]));
                }
                finally
                {
                    GrabberApp.Ui(() => F<Control>("tb_Optionen_PfadVLC").Text = oldPlayer);
                    undo();
                }
            }
        }

        [Fact]
        public void GanttChartHasOneBarPerTimerAndHoverEnablesTheMatchingDeleteButton()
        {
            using (var box = new BoxStandIn.Box(Ip))
            {
                box.Start();
                // A second box timer besides the box's own one; its bar is hovered while the other one's row is selected.
                string url = "http://" + Ip + "/control/timer";
                // The box's timer list is split on spaces. Field 7 serves as the channel of the
                // new timer, and field 5 is later searched for to show the seeded timer is still
                // there.
                string[] seeded = new System.Net.WebClient().DownloadString(url).Split(' ');
                DateTime added = DateTime.Today.AddDays(1).AddHours(15);
                // The added timer's alarm as Unix seconds in UTC, the form in which it is searched
                // for in the box's list after deletion.
                string addedAlarm = ((long)(added.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
                // Adds a second box timer for tomorrow with alarm 15:00 and stop 16:00.
                new System.Net.WebClient().DownloadString(url + "?action=new&type=5&channel_id=" + seeded[7]
                    + "&alDate=" + added.ToString("dd.MM.yyyy") + "&alTime=15:00&stDate=" + added.ToString("dd.MM.yyyy") + "&stTime=16:00");
                var undo = UseBox();
                DateTime day = DateTime.Today.AddDays(2);
                // Two local timers the day after tomorrow, 9:00 to 10:00 and 18:00 to 19:00. With
                // the two box timers, the chart should show four bars.
                var timers = GrabberApp.Ui(() => new[] { 9, 18 }.Select(h =>
                {
                    var t = Form.Dt_Timer.NewRow();
                    t["Start"] = day.AddHours(h); t["Ende"] = day.AddHours(h + 1); t["DBoxIP"] = Ip; t["TimerType"] = "RO"; t["TimerAktiv"] = true;
                    Form.Dt_Timer.Rows.Add(t);
                    return t;
                }).ToArray());
                try
                {
                    var chart = GrabberApp.Ui(() => F<GanttChart>("ganttChart1"));
                    var boxButton = GrabberApp.Ui(() => F<Button>("btn_BoxTimerLoeschen"));
                    var showButton = GrabberApp.Ui(() => F<Button>("btn_GantChartShow2"));
                    var boxGrid = GrabberApp.Ui(() => F<DataGridView>("dgv_BoxTimer"));
                    GrabberApp.Ui(() =>
                    {
                        // Selects the second page of both tab controls and sets the chart date to
                        // today before showing the chart.
                        F<TabControl>("tc_Control").SelectedIndex = 1;
                        F<TabControl>("tc_Timer").SelectedIndex = 1;
                        F<DateTimePicker>("dtp_GantChart").Value = DateTime.Today;
                        Form.Btn_GantChartShow1Click(showButton, EventArgs.Empty);
                    });
                    // The box grid fills asynchronously, so the test waits for both box timers
                    // before counting bars.
                    Assert.True(GrabberApp.WaitFor(() => boxGrid.Rows.Count == 2));
                    Assert.Equal(4, GrabberApp.Ui(() => F<IList>(chart, "_bars").Count));

                    // Hover along the bar row until a box-timer bar and a local-timer bar were found.
                    string boxTip = null, localTip = null;
                    bool boxEnabled = false, localBoxEnabled = true, addedEnabled = false;
                    GrabberApp.Ui(() =>
                    {
                        // 12 pixels below the header falls inside the bar row that the sweep
                        // hovers.
                        int y = (int)chart.GetType().GetProperty("HeaderHeight", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart) + 12;
                        // OnMouseMove is protected, so it is invoked through reflection to feed
                        // hover positions.
                        var move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
                        int addedX = -1;
                        // Sweeps every x once. It records the first x over the added timer, plus
                        // the tip text and delete-button state at the first box bar and the first
                        // local bar.
                        for (int x = 0; x < chart.Width; x++)
                        {
                            move.Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, y, 0) });
                            string tip = string.Join("|", chart.ToolTipText);
                            if (tip.Contains(added.ToLongDateString() + " - 15:00") && addedX < 0) addedX = x;
                            if (tip.Contains("[b]BoxTimer") && boxTip == null) { boxTip = chart.ToolTipTextTitle + "|" + tip; boxEnabled = boxButton.Enabled; }
                            if (tip.Contains("[b]Lokaler Timer") && localTip == null) { localTip = tip; localBoxEnabled = boxButton.Enabled; }
                        }
                        boxGrid.ClearSelection();
                        // Selects the other box timer's grid row, then hovers over the added bar.
                        // The asserts show that the hovered bar, not the selected row, decides
                        // what the delete button removes.
                        boxGrid.Rows.Cast<DataGridViewRow>().First(r => !added.Equals(((DataRowView)r.DataBoundItem).Row["AlarmTime"])).Selected = true;
                        move.Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, addedX, y, 0) });
                        addedEnabled = boxButton.Enabled;
                        Form.Btn_BoxTimerLoeschenClick(boxButton, EventArgs.Empty);
                    });
                    Assert.True(addedEnabled);
                    string left = new System.Net.WebClient().DownloadString(url);
                    // The seeded timer must remain and the added one must be gone.
                    Assert.Contains(" " + seeded[5] + " ", left);
                    Assert.DoesNotContain(" " + addedAlarm + " ", left);
                    Assert.StartsWith(Ip + "|[b]Aufnahme-Event|von ", boxTip);
                    Assert.True(boxEnabled);
                    // Grid row and bar come from two fetches of the box's list: its times must not depend on the moment of the fetch.
                    Assert.All(Enumerable.Range(0, 100), i => Assert.Equal(0, Form.HttpD.GetDateFromTimestamp(1797255900).Ticks % TimeSpan.TicksPerSecond));
                    Assert.Contains(day.AddHours(9).ToLongDateString() + " - 09:00", localTip);
                    // Hovering a local timer's bar must leave the box-timer delete button
                    // disabled.
                    Assert.False(localBoxEnabled);
                }
                finally
                {
                    GrabberApp.Ui(() =>
                    {
                        // Calls the show handler again with the other button as sender, returns
                        // both tab controls to their first page and removes the two local timers.
                        Form.Btn_GantChartShow1Click(F<Button>("btn_GantChartShow2"), EventArgs.Empty);
                        F<TabControl>("tc_Timer").SelectedIndex = 0;
                        F<TabControl>("tc_Control").SelectedIndex = 0;
                        foreach (var t in timers) Form.Dt_Timer.Rows.Remove(t);
                    });
                    undo();
                }
            }
        }
    }
}
