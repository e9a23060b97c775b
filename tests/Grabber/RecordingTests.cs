/*
 * Drives the program's recording, external-program and function-timer paths end to end against a
 * test box, then checks the requests the box received and the files, log text and database rows
 * the program left. The constructor starts the box, registers it as a box row, and points both
 * recording folders at a fresh temp directory with a fixed file name pattern. Dispose undoes each
 * of these changes on the UI thread, then stops the box and deletes the folder. All form access
 * goes through GrabberApp.Ui so it runs on the form's thread. Recordings run asynchronously, so
 * most tests start work and then poll with GrabberApp.WaitFor.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BoxStandIn;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    /// <summary>
    /// Recordings (timer, instant, HD box with wget, box-started), external programs and function
    /// timers, run through the program's own handlers against the box stand-in on 127.0.0.81.
    /// </summary>
    [Collection("program")]
    public class RecordingTests : IDisposable
    {
        /// <summary>
        /// Each test class uses its own loopback address, so DBoxIP filters and box rows of one
        /// class never match another's.
        /// </summary>
        const string Ip = "127.0.0.81";
        readonly Box box = new Box(Ip);
        /// <summary>
        /// The GUID makes the folder unique per test instance, so Files() with Single() sees only
        /// this test's output.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "g678-rec-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The one MainForm shared by every test in the collection; each change made to it must be
        /// undone in Dispose.
        /// </summary>
        readonly MainForm f = GrabberApp.Form;
        DataRow boxRow;
        /// <summary>
        /// Folder and file-name settings captured in the constructor and written back in Dispose,
        /// index for index.
        /// </summary>
        string[] saved;
        decimal savedActionTime;

        public RecordingTests()
        {
            Directory.CreateDirectory(dir);
            box.Start();
            GrabberApp.Ui(() =>
            {
                boxRow = f.Dt_Dbox.NewRow();
                boxRow["IP"] = Ip;
                boxRow["BoxName"] = "g678";
                f.Dt_Dbox.Rows.Add(boxRow);
                // Captured before the next lines overwrite them.
                saved = new[] { f.tb_udrec_Optionen_Folder.Text, f.tb_udrec_Optionen_FolderFB.Text, f.tb_RecordFileName.Text };
                savedActionTime = f.nud_ActionBevoreTime.Value;
                f.tb_udrec_Optionen_Folder.Text = dir;
                f.tb_udrec_Optionen_FolderFB.Text = dir;
                // The tests derive base names by stripping "_00.ts", "-00.ts" or "_00.vpes", so
                // they depend on the pattern set here.
                f.tb_RecordFileName.Text = "%C%_%T%";
            });
        }

        public void Dispose()
        {
            GrabberApp.Ui(() =>
            {
                // Removes every timer row for this box, including rows a failed test left behind,
                // before the box row itself goes.
                foreach (DataRow r in f.Dt_Timer.Select("DBoxIP = '" + Ip + "'")) f.Dt_Timer.Rows.Remove(r);
                // Clears all external programs, not only those this class added.
                f.Dt_Programs.Rows.Clear();
                Control<CheckBox>("cb_UseWgetOnHD").Checked = false;
                f.Dt_Dbox.Rows.Remove(boxRow);
                // Applied after the option and box row are reset, so the active settings no longer
                // carry this test's values.
                f.ActivateSettings();
                f.tb_udrec_Optionen_Folder.Text = saved[0];
                f.tb_udrec_Optionen_FolderFB.Text = saved[1];
                f.tb_RecordFileName.Text = saved[2];
                f.nud_ActionBevoreTime.Value = savedActionTime;
            });
            box.Dispose();
            // Deleting throws IOException while a file is still held open; the folder is then left
            // behind instead of failing the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Registers an external program that runs touch with the given arguments; before and after
        /// choose whether it runs ahead of a recording (with zero lead time) or after it. The row
        /// is returned so a test can change its flags later, as the program-timer test does with
        /// RunAfterResume.
        /// </summary>
        DataRow AddProgram(string args, bool before, bool after)
        {
            return GrabberApp.Ui(() =>
            {
                var p = f.Dt_Programs.NewRow();
                p["Name"] = "touch";
                p["Execute"] = "/usr/bin/touch";
                p["Arguments"] = args;
                p["RunBevoreRec"] = before;
                p["TimeBevoreRecord"] = 0;
                p["RunAfterRec"] = after;
                f.Dt_Programs.Rows.Add(p);
                return p;
            });
        }

        string[] Files(string pattern) { return Directory.GetFiles(dir, pattern); }

        /// <summary>
        /// Reads a private MainForm field by name through reflection; a wrong name makes GetField
        /// return null and the call throw, and a wrong T fails the cast.
        /// </summary>
        T Control<T>(string name) { return (T)typeof(MainForm).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f); }

        [Fact]
        public void TimerRecording_ActionsFilesSideFilesDatabaseAndPrograms()
        {
            // "%ip%" must expand to the box IP, since the test later looks for "vorher-" plus the
            // IP; "%txt%" must expand to the recording's .txt side file, checked as baseName +
            // ".txt.nachher".
            AddProgram(Path.Combine(dir, "vorher-%ip%"), true, false);
            AddProgram("%txt%.nachher", false, true);
            // Row count before the test, so the end can require exactly one new database row at
            // index dbRows.
            int dbRows = GrabberApp.Ui(() => f.Dt_DB.Rows.Count);
            GrabberApp.Ui(() =>
            {
                // Takes the first space-separated field of the second line of the box's channel
                // list as the channel to record.
                string other = f.HttpD.GetChannelList(Ip).Split('\n')[1].Split(' ')[0];
                f.nud_ActionBevoreTime.Value = 15;
                var frm = new frmTimer();
                // Start 12 seconds and end 42 seconds from now, so the timer comes due within the
                // 40-second wait below and records for about 30 seconds.
                f.Timer.FillTimerForm(frm, new[] { "", "", DateTime.Now.AddSeconds(12).ToString(), "", DateTime.Now.AddSeconds(42).ToString(), "", "Testaufnahme" }, "Kanal Zwei", other, Ip, false);
                // Type "RO" plus the options whose effects are asserted below: rc lock and unlock,
                // the spts switch, and the .txt, .xml, .log and database outputs.
                frm.TimerType = "RO";
                frm.rb_RecordTS.Checked = true;
                frm.cb_SwitchBoxToSPTS.Checked = true;
                frm.cb_LockRC.Checked = frm.cb_EPGtxt.Checked = frm.cb_EPGxml.Checked = frm.cb_Log.Checked = frm.cb_AddToDatabase.Checked = true;
                // The row is added to Dt_Timer directly; the program's own timer loop then starts
                // the recording.
                f.Dt_Timer.Rows.Add(f.Timer.AddTimerToDataBase(frm, f.Dt_Timer));
                frm.Dispose();
            });
            // "STREAM START" in the box's request log marks that the program opened the stream.
            Assert.True(GrabberApp.WaitFor(() => box.Requests.Contains("STREAM START"), 40000));
            // Finished means both that the after-program left its .nachher file and that no active
            // recording row remains for this box.
            Assert.True(GrabberApp.WaitFor(() => Files("*.nachher").Length == 1 && f.Dt_Timer.Select("DBoxIP = '" + Ip + "' AND RecordAktiv = True").Length == 0, 90000));
            var req = box.Requests;
            // Each control request must appear at least once; a failure message lists every
            // /control request the box received.
            foreach (var r in new[] { "GET /control/zapto?4", "GET /control/rc?lock", "GET /control/system?setAViAExtPlayBack=spts", "GET /control/setmode?record=start", "GET /control/setmode?record=stop", "GET /control/rc?unlock" })
                Assert.True(req.Any(l => l.StartsWith(r)), r + " fehlt: " + string.Join(" | ", req.Where(l => l.StartsWith("GET /control"))));
            Assert.True(File.Exists(Path.Combine(dir, "vorher-" + Ip)));
            // Exactly one "_00.ts" file must exist, and more than 100000 bytes shows stream data
            // was actually written.
            var ts = Files("*_00.ts").Single();
            Assert.True(new FileInfo(ts).Length > 100000);
            // Stripping "_00.ts" gives the base name shared by the side files and stored in the
            // Datei column.
            string baseName = ts.Substring(0, ts.Length - "_00.ts".Length);
            Assert.Equal(3, File.ReadAllLines(baseName + ".txt").Length);
            Assert.Contains("<record command=\"record\">", File.ReadAllText(baseName + ".xml"));
            string log = File.ReadAllText(baseName + ".log");
            Assert.Contains("-ts", log);
            Assert.Contains("Videogrösse:", log);
            Assert.True(File.Exists(baseName + ".txt.nachher"));
            Assert.True(GrabberApp.Ui(() => f.Dt_DB.Rows.Count == dbRows + 1 && (string)f.Dt_DB.Rows[dbRows]["Datei"] == baseName));
            // ThreadLog tags udrec lines for a box with "|ip|", so no such line may have reached
            // udrec_log during this recording.
            Assert.DoesNotContain("|" + Ip + "|", GrabberApp.Ui(() => f.udrec_log.ToString()));
        }

        [Fact]
        public void HdBox_InstantRecordingThroughWget_Plus10MinAndStop()
        {
            GrabberApp.Ui(() =>
            {
                // The detection result for a box that answers as NeutrinoHD.
                boxRow["GUI"] = "NeutrinoHD";
                // With cb_UseWgetOnHD checked and the GUI value set above, the instant recording
                // is expected to fetch the stream itself.
                Control<CheckBox>("cb_UseWgetOnHD").Checked = true;
                f.nud_Sofortaufnahme_Timer.Value = 1;
                // Cleared before ActivateSettings and set to this box after it, so selecting
                // "g678" is a change from null.
                f.tscb_AktuellDBox.SelectedItem = null;
                f.ActivateSettings();
                f.tscb_AktuellDBox.SelectedItem = "g678";
                // The record button's handler, called directly as a click would.
                f.Tsb_RecordStartClick(null, EventArgs.Empty);
            });
            // A request line starting with "31339 GET /0x" in the box's log shows the stream fetch
            // has begun.
            Assert.True(GrabberApp.WaitFor(() => box.Requests.Any(l => l.StartsWith("31339 GET /0x")), 30000));
            // Reads the active timer's end; the +10 minutes button must then move it by exactly
            // ten minutes.
            DateTime end = GrabberApp.Ui(() => (DateTime)f.Dt_Timer.Select("DBoxIP = '" + Ip + "' AND RecordAktiv = True")[0]["Ende"]);
            GrabberApp.Ui(() => f.Tsb_Add10minClick(null, EventArgs.Empty));
            Assert.Equal(end.AddMinutes(10), GrabberApp.Ui(() => (DateTime)f.Dt_Timer.Select("DBoxIP = '" + Ip + "' AND RecordAktiv = True")[0]["Ende"]));
            // Lets about five seconds of stream data arrive so the file passes the 100000-byte
            // check.
            System.Threading.Thread.Sleep(5000);
            GrabberApp.Ui(() => f.Tsb_RecordStopClick(null, EventArgs.Empty));
            // Stopping is complete only when the box row's Record flag is false and no active
            // timer row remains.
            Assert.True(GrabberApp.WaitFor(() => (bool)boxRow["Record"] == false && f.Dt_Timer.Select("DBoxIP = '" + Ip + "' AND RecordAktiv = True").Length == 0, 60000));
            var ts = Files("*.ts").Single();
            // This path names its single file with "-00.ts", not the "_00.ts" of the timer
            // recording.
            Assert.EndsWith("-00.ts", ts);
            Assert.True(new FileInfo(ts).Length > 100000);
        }

        [Fact]
        public void StreamingServer_BoxStartedRecordingAndStop()
        {
            int dbRows = GrabberApp.Ui(() => f.Dt_DB.Rows.Count);
            GrabberApp.Ui(() =>
            {
                // Port 4081 must match the address the box is told to notify in SendRecordStart
                // and SendRecordStop.
                f.nud_TCP_Port.Value = 4081;
                f.cb_ss_WriteXml.Checked = f.cb_ss_WriteTxt.Checked = f.cb_ss_udrec_log.Checked = f.cb_ss_AddToDB.Checked = true;
                // Checking cb_ss_start starts the server; the wait below polls until its Listener
                // exists before the box connects.
                f.cb_ss_start.Checked = true;
            });
            try
            {
                Assert.True(GrabberApp.WaitFor(() => f.StreamingServer.Listener != null));
                box.SendRecordStart("127.0.0.1", 4081);
                Assert.True(GrabberApp.WaitFor(() => box.Requests.Contains("STREAM START"), 30000));
                // Twenty seconds of recording before the stop, enough for the 100000-byte check.
                System.Threading.Thread.Sleep(20000);
                box.SendRecordStop("127.0.0.1", 4081);
                // The single .log file signals that the program finished and wrote its side files.
                Assert.True(GrabberApp.WaitFor(() => Files("*.log").Length == 1, 60000));
            }
            finally
            {
                // In finally, so the streaming server is stopped and its port freed even when an
                // assertion fails.
                GrabberApp.Ui(() => f.cb_ss_start.Checked = false);
            }
            // Recordings started by the box are written as "_00.vpes", and the .xml must end with
            // the closing tag written last.
            var vpes = Files("*_00.vpes").Single();
            Assert.True(new FileInfo(vpes).Length > 100000);
            string baseName = vpes.Substring(0, vpes.Length - "_00.vpes".Length);
            Assert.Contains("<channelname>", File.ReadAllText(baseName + ".xml"));
            Assert.EndsWith("</neutrino>", File.ReadAllText(baseName + ".xml"));
            Assert.True(File.Exists(baseName + ".txt"));
            Assert.Contains("Streamingserver-Aufnahme", File.ReadAllText(baseName + ".log"));
            Assert.True(GrabberApp.Ui(() => f.Dt_DB.Rows.Count == dbRows + 1 && (string)f.Dt_DB.Rows[dbRows]["Datei"] == baseName));
        }

        [Fact]
        public void ProgramTimer_ProgramsMenuAndAfterResume_RunTheProgram()
        {
            string marker = Path.Combine(dir, "pe");
            // A program timer made from code that touches marker + "-timer"; the file appearing
            // shows the timer came due and ran.
            GrabberApp.Ui(() => f.NewProgramTimer("/usr/bin/touch", marker + "-timer", 1, string.Empty, false, false, dir));
            Assert.True(GrabberApp.WaitFor(() => File.Exists(marker + "-timer"), 30000));

            // Here "%ip%" expands to LastRecordFromBox, so the menu run creates marker-menu and
            // the resume run marker-resume.
            var p = AddProgram(marker + "-%ip%", false, false);
            GrabberApp.Ui(() =>
            {
                f.LastRecordFromBox = "menu";
                // Opening the menu fills its items from Dt_Programs; the item named "touch" is
                // then clicked.
                f.ProgrammeToolStripMenuItemDropDownOpening(null, EventArgs.Empty);
                Control<ToolStripMenuItem>("programmeToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "touch").PerformClick();
            });
            Assert.True(GrabberApp.WaitFor(() => File.Exists(marker + "-menu"), 5000));

            GrabberApp.Ui(() =>
            {
                // The row is flagged RunAfterResume before a Resume event is passed to
                // PowerModeChanged, a private handler reached through reflection.
                p["RunAfterResume"] = true;
                f.LastRecordFromBox = "resume";
                f.chk_Energie_Standby.Checked = true;
                typeof(MainForm).GetMethod("PowerModeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, new Microsoft.Win32.PowerModeChangedEventArgs(Microsoft.Win32.PowerModes.Resume) });
                // The standby option is on only for that call, so it does not stay on for later
                // tests.
                f.chk_Energie_Standby.Checked = false;
            });
            Assert.True(GrabberApp.WaitFor(() => File.Exists(marker + "-resume"), 5000));
        }

        [Fact]
        public void RunProgramm_AProgramThatCannotStart_IsOnlyLogged()
        {
            string file = Path.Combine(dir, "nicht-ausfuehrbar");
            // A text file rather than an executable, so starting it fails.
            File.WriteAllText(file, "kein Programm");
            string before = GrabberApp.Ui(() => f.timerp_log);
            GrabberApp.Ui(() => f.RunProgramm(new MainForm.cProgrammExecuteData(file, "")));
            // The failure must show up only as a change in timerp_log; the call itself must return
            // without throwing.
            Assert.NotEqual(before, GrabberApp.Ui(() => f.timerp_log));
        }

        [Fact]
        public void FunctionTimer_RunsItsFunction()
        {
            // Counts backup archives in the settings folder; the function timer below must add
            // one.
            string[] Zips() => Directory.GetFiles(GrabberApp.Ui(() => f.Settings.SettingsDir), "Sicherung-*.zip");
            int before = Zips().Length;
            GrabberApp.Ui(() =>
            {
                var frm = new frmTimer();
                // Start five seconds ago and end 30 seconds ahead, so the timer is already due at
                // the next check; the title is the function's name as it appears in the dialog's
                // function list.
                f.Timer.FillTimerForm(frm, new[] { "", "", DateTime.Now.AddSeconds(-5).ToString(), "", DateTime.Now.AddSeconds(30).ToString(), "", "Einstellungen ZIP-packen" }, "", "nothing", Ip, false);
                frm.TimerType = "FI";
                f.Dt_Timer.Rows.Add(f.Timer.AddTimerToDataBase(frm, f.Dt_Timer));
                frm.Dispose();
            });
            Assert.True(GrabberApp.WaitFor(() => Zips().Length > before, 30000));
        }

        [Fact]
        public void ThreadLog_KeepsBracesOfOutsideText()
        {
            // Braces in the text must reach udrec_log unchanged.
            GrabberApp.Ui(() => f.ThreadLog("udrec: |" + Ip + "|Zeile {mit} Klammern"));
            Assert.Contains("|" + Ip + "|Zeile {mit} Klammern", GrabberApp.Ui(() => f.udrec_log.ToString()));
            // Removes the line again, since the timer recording test requires that no "|ip|" line
            // exists for this box in the shared log.
            GrabberApp.Ui(() => f.udrec_log.Replace("|" + Ip + "|Zeile {mit} Klammern" + Environment.NewLine, ""));
        }

        [Fact]
        public void StopLoop_EndsATimerWhoseBoxNoLongerRecords()
        {
            GrabberApp.Ui(() =>
            {
                var frm = new frmTimer();
                // Start two minutes ago and end one minute ago; the row is marked RecordAktiv
                // although the box records nothing, and one Timer10Tick must clear it.
                f.Timer.FillTimerForm(frm, new[] { "", "", DateTime.Now.AddMinutes(-2).ToString(), "", DateTime.Now.AddMinutes(-1).ToString(), "", "Abgebrochen" }, "Kanal Eins", "1", Ip, false);
                frm.TimerType = "RO";
                var row = f.Timer.AddTimerToDataBase(frm, f.Dt_Timer);
                row["RecordAktiv"] = true;
                f.Dt_Timer.Rows.Add(row);
                frm.Dispose();
                f.Timer10Tick(null, EventArgs.Empty);
            });
            Assert.Empty(GrabberApp.Ui(() => f.Dt_Timer.Select("DBoxIP = '" + Ip + "' AND RecordAktiv = True")));
        }
    }
}
