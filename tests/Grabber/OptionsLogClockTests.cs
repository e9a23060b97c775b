/*
 * Checks the options, log and clock code of the shared MainForm by reading its private controls
 * through reflection and calling its handlers on the UI thread. Get and Set turn each control kind
 * used on the options pages into one comparable value and back, so the round-trip test can save,
 * change and reload every option in a single loop. Other tests cover the FTP password in the INI,
 * the settings zip backup, the file-name preview, log trimming and colouring, and the countdown
 * clock. Each test puts back what it changed in finally, because the form and its INI are shared
 * across the "program" collection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    [Collection("program")]
    public class OptionsLogClockTests
    {
        static MainForm Form => GrabberApp.Form;

        static T F<T>(string name) =>
            (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);

        /// <summary>
        /// Reduces a control to a value Equals can compare: Checked state, the decimal Value of a
        /// NumericUpDown, int values for TrackBar and DomainUpDown, list items joined with "|", or
        /// a button's back colour as an ARGB int. ToolStripMenuItem is not a Control, so it needs
        /// its own case ahead of default. Anything else is cast to Control and read as Text.
        /// </summary>
        static object Get(object c)
        {
            switch (c)
            {
                case CheckBox x: return x.Checked;
                case RadioButton x: return x.Checked;
                case NumericUpDown x: return x.Value;
                case TrackBar x: return x.Value;
                case DomainUpDown x: return x.SelectedIndex;
                case ListBox x: return string.Join("|", x.Items.Cast<object>());
                case Button x: return x.BackColor.ToArgb();
                case ToolStripMenuItem x: return x.Checked;
                default: return ((Control)c).Text;
            }
        }

        /// <summary>
        /// Inverse of Get; v must have the type Get returns for that kind. For a ListBox, empty
        /// entries are dropped, so "" clears the list.
        /// </summary>
        static void Set(object c, object v)
        {
            switch (c)
            {
                case CheckBox x: x.Checked = (bool)v; break;
                case RadioButton x: x.Checked = (bool)v; break;
                case NumericUpDown x: x.Value = Convert.ToDecimal(v); break;
                case TrackBar x: x.Value = (int)v; break;
                case DomainUpDown x: x.SelectedIndex = (int)v; break;
                case ListBox x: x.Items.Clear(); x.Items.AddRange(((string)v).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)); break;
                case Button x: x.BackColor = Color.FromArgb((int)v); break;
                case ToolStripMenuItem x: x.Checked = (bool)v; break;
                default: ((Control)c).Text = (string)v; break;
            }
        }

        // One option of each control kind on each options page goes through
        // SaveOptionen into the INI and comes back through LoadOptionen.
        [Fact]
        public void SaveAndLoadOptions_RoundTripEveryControlKind()
        {
            // Each entry names a control, the value to save, and another value set before loading.
            // An option that is not read back then keeps the other value and fails the check.
            var values = new (string name, object saved, object other)[]
            {
                ("nud_Sofortaufnahme_Timer", 95m, 120m), ("lb_RC_Sequence", "KEY_5|KEY_OK", ""),
                ("cb_ShowLogo", false, true), ("nud_EPGDiscardAfter", 45m, 60m), ("tb_HTMLTargetEPG", "http://127.0.0.131/?q=", "x"),
                ("tb_UdrecPriority", "High", "Normal"), ("nud_tb_DataRate", 7, 2), ("btn_ColorTimerFull", Color.Red.ToArgb(), Color.MistyRose.ToArgb()),
                ("tb_Option_ParameterRegStart", "/min /x", "/min"), ("tb_NBArguments", "-i \"%F%\"", ""), ("cb_DB_CheckRecordFiles", true, false),
                ("tb_RecordFileName", "%T%_%C%", "%T%"), ("tb_udrec_Optionen_Folder", "/tmp/aufnahmen", "/root"), ("cb_DateinameBoxKonform", true, false),
                ("rb_TimerVor_RecordTS", true, false), ("chk_TimerVor_vtxt", true, false), ("nud_TimerVor_Vorlauf", 7m, 5m),
                ("nud_TCP_Port", 4031m, 4000m), ("rb_ss_FormatES", true, false), ("cb_ss_WriteXml", true, false), ("tb_Optionen_PfadVLC", "/usr/bin/vlc", ""),
                ("dud_ss_selectedbox", 1, 0), ("tb_RecordEndMess", "Ende %T%", ""), ("tb_MG_Downloadadress", "http://127.0.0.131/mg.zip", ""),
                ("chk_MG_SetStandardDays", true, false), ("rb_Energie_Hibernate", true, false), ("tb_Energie_UserName", "nutzer", ""),
                ("tebx_Energie_Password", "geheim", ""), ("cmb_ComBaud", "19200", "9600"), ("tsmi_Time", false, true),
            };
            GrabberApp.Ui(() =>
            {
                var dud = F<DomainUpDown>("dud_ss_selectedbox");
                // Adds two entries so SelectedIndex 1 is valid for dud_ss_selectedbox; they are
                // removed again in finally.
                dud.Items.Add("127.0.0.131"); dud.Items.Add("127.0.0.132");
                // Original values are read first so finally can put them back.
                var orig = values.Select(v => Get(F<object>(v.name))).ToArray();
                try
                {
                    foreach (var v in values) Set(F<object>(v.name), v.saved);
                    Form.SaveOptionen();
                    foreach (var v in values) Set(F<object>(v.name), v.other);
                    Form.LoadOptionen();
                    // The message names the failing control and the value it actually holds.
                    foreach (var v in values) Assert.True(Equals(v.saved, Get(F<object>(v.name))), v.name + " = " + Get(F<object>(v.name)));
                    // The value typed into tebx_Energie_Password must not appear in the INI text.
                    Assert.DoesNotContain("geheim", File.ReadAllText(Form.config.Filename));
                }
                finally
                {
                    for (int i = 0; i < values.Length; i++) Set(F<object>(values[i].name), orig[i]);
                    dud.Items.Remove("127.0.0.131"); dud.Items.Remove("127.0.0.132");
                    // Saves again so the INI holds the earlier options.
                    Form.SaveOptionen();
                }
            });
        }

        // The FTP password is not written in clear text, comes back on load, and a
        // clear one from an older INI still loads.
        [Fact]
        public void FtpPassword_IsStoredEncoded_AndAnOldClearOneStillLoads()
        {
            GrabberApp.Ui(() =>
            {
                var pw = F<TextBox>("tb_ftp_pw");
                string orig = pw.Text;
                try
                {
                    pw.Text = "ftp-geheim";
                    Form.SaveOptionen();
                    Assert.DoesNotContain("ftp-geheim", File.ReadAllText(Form.config.Filename));
                    pw.Text = "";
                    Form.LoadOptionen();
                    Assert.Equal("ftp-geheim", pw.Text);
                    // Writes a clear-text value straight into the INI, as an older file would hold
                    // it. The test expects it to load unchanged.
                    Form.config.Write("Optionen", "FTPPasswort", "alt-klar");
                    Form.LoadOptionen();
                    Assert.Equal("alt-klar", pw.Text);
                }
                finally
                {
                    pw.Text = orig;
                    Form.SaveOptionen();
                }
            });
        }

        [Fact]
        public void ZipBackup_HoldsTheSettingsFiles()
        {
            // SaveOptionen runs first so the INI exists with content before the backup. The menu
            // handler writes a Sicherung-*.zip into the settings folder, and the newest one by
            // write time is checked.
            string dir = GrabberApp.Ui(() => { Form.SaveOptionen(); Form.DateienInZIPSichernToolStripMenuItemClick(null, null); return F<clsSettings>("Settings").SettingsDir; });
            string zip = new DirectoryInfo(dir).GetFiles("Sicherung-*.zip").OrderBy(f => f.LastWriteTime).Last().FullName;
            try
            {
                using (var z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
                    Assert.Contains(z.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>(), e => e.Name == "u-Grabber-Optionen.ini" && e.Size > 0);
            }
            finally { File.Delete(zip); }
        }

        [Fact]
        public void FileNameVariable_UpdatesBothFolderPreviews()
        {
            GrabberApp.Ui(() =>
            {
                var folder = F<UC_FileSelectTextBox>("tb_udrec_Optionen_Folder"); var folderFB = F<UC_FileSelectTextBox>("tb_udrec_Optionen_FolderFB");
                var pattern = F<TextBox>("tb_RecordFileName"); var vars = F<ListBox>("lb_Variablen");
                string[] orig = { folder.Text, folderFB.Text, pattern.Text };
                try
                {
                    folder.Text = "/tmp/aufnahmen"; Form.UpdateFileName(folder.Text);
                    folderFB.Text = "/tmp/ausweich"; Form.UpdateFileNameFB(folderFB.Text);
                    // The caret goes after "x_" so the variable is inserted at the end of the
                    // pattern.
                    pattern.Text = "x_"; pattern.SelectionStart = 2;
                    // The list item starts with the token and a tab. Double-clicking inserts only
                    // the token, giving "x_%T%".
                    vars.SelectedIndex = vars.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("%T%\t"));
                    Form.Lb_VariablenMouseDoubleClick(vars, null);
                    Assert.Equal("x_%T%", pattern.Text);
                    // The preview joins the folder with the pattern and shows %T% as "Titel".
                    Assert.Equal("/tmp/aufnahmen/x_Titel", F<Label>("lbl_FileName_Preview").Text);
                    Assert.Equal("/tmp/ausweich/x_Titel", F<Label>("lbl_FileName_PreviewFB").Text);
                }
                finally { folder.Text = orig[0]; folderFB.Text = orig[1]; pattern.Text = orig[2]; }
            });
        }

        [Fact]
        public void LogFile_IsHalvedAtItsLimit()
        {
            string log = Path.Combine(Path.GetTempPath(), "u-Grabber.log");
            // 2000 bytes of a repeating alphabet, so the kept half can be told apart from the
            // dropped half.
            byte[] data = Enumerable.Range(0, 2000).Select(i => (byte)('a' + i % 26)).ToArray();
            File.WriteAllBytes(log, data);
            try
            {
                // CheckLogFile only acts while WriteLogFile is on. With a 1000-byte limit, the
                // test expects the first 1000 bytes dropped, the last 1000 kept, and 1000
                // returned. WriteLogFile is switched off again so other tests do not write the
                // log.
                long size = GrabberApp.Ui(() => { Form.WriteLogFile = true; try { return Form.CheckLogFile(1000); } finally { Form.WriteLogFile = false; } });
                Assert.Equal(data.Skip(1000).ToArray(), File.ReadAllBytes(log));
                Assert.Equal(1000, size);
            }
            finally { File.Delete(log); }
        }

        [Fact]
        public void LogLine_ColoursStatusByKeyword_AndIsWrittenToTheLogFile()
        {
            string log = Path.Combine(Path.GetTempPath(), "u-Grabber.log");
            GrabberApp.Ui(() =>
            {
                Form.WriteLogFile = true;
                try
                {
                    // Arguments are filled in as with string.Format. An "Error" line turns the
                    // status label red and prefixes it with "Achtung! ".
                    Form.ThreadLog("Error: Keine Box {0}", "127.0.0.131");
                    Assert.Equal(Color.Red, Form.slbl_error.ForeColor);
                    Assert.Equal("Achtung! Error: Keine Box 127.0.0.131", Form.slbl_error.Text);
                    Form.ThreadLog("Warnung: Platte fast voll");
                    // A "Warnung" line turns the status label BlueViolet; a plain line after it
                    // turns it back to Black.
                    Assert.Equal(Color.BlueViolet, Form.slbl_error.ForeColor);
                    Form.ThreadLog("Zip: Datei erstellt -> {0}", "x.zip");
                    // The list entry ends with ": " and the message; the part before that varies.
                    Assert.EndsWith(": Zip: Datei erstellt -> x.zip", Form.lb_Log.Items[Form.lb_Log.Items.Count - 1].ToString());
                    Assert.Equal(Color.Black, Form.slbl_error.ForeColor);
                }
                finally { Form.WriteLogFile = false; }
            });
            // The error line also reached the log file in the temp folder.
            try { Assert.Contains(": Error: Keine Box 127.0.0.131", File.ReadAllText(log)); }
            finally { File.Delete(log); }
        }

        // The countdown and the tooltip name the next recording; a recording already
        // running (row 0 in the past) is skipped.
        [Fact]
        public void Countdown_NamesTheNextRecording_AndTheClockOpensItsMenu()
        {
            GrabberApp.Ui(() =>
            {
                var timers = Form.Dt_Timer;
                // The next start is 1 day, 2 hours, 3 minutes and 30 seconds ahead, so the
                // countdown reads "1 T 02:03:" and some seconds. The seconds are matched by
                // pattern because time passes during the test.
                DateTime next = DateTime.Now.AddDays(1).AddHours(2).AddMinutes(3).AddSeconds(30);
                // The first row started 10 minutes ago, so it is already running; the second is
                // the one the countdown must name.
                var rows = new[] { DateTime.Now.AddMinutes(-10), next }.Select(s =>
                {
                    var r = timers.NewRow(); r["Start"] = s; r["Ende"] = s.AddHours(1); r["TimerType"] = "RR"; r["DBoxIP"] = "127.0.0.131";
                    timers.Rows.Add(r); return r;
                }).ToArray();
                var label = F<ToolStripLabel>("tstb_Time"); var menu = F<ContextMenuStrip>("cms_TimeTimer");
                try
                {
                    // The rows are removed right after this tick and the countdown still names the
                    // later one, so the test expects this tick to keep the next start it found.
                    Form.Timer3SekTick(null, null);
                    foreach (var r in rows) timers.Rows.Remove(r);
                    // Switches the clock label to the countdown; tsmi_Time.PerformClick in finally
                    // switches it back.
                    Form.Tsmi_TimerClick(null, null);
                    Form.Timer1SekTimeTick(null, null);
                    Assert.Matches(@"^1 T 02:03:[0-5]\d$", label.Text);
                    Form.Tstb_TimeMouseEnter(null, null);
                    Assert.Equal("Nächste Aufnahme: " + next, label.ToolTipText);
                    bool opening = false;
                    // Cancelling the opening records that the menu was asked to open without a
                    // menu actually appearing.
                    System.ComponentModel.CancelEventHandler h = (s, e) => { opening = true; e.Cancel = true; };
                    menu.Opening += h;
                    // A right-button mouse-up on the clock label is what asks for cms_TimeTimer.
                    Form.Tstb_TimeMouseUp(label, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                    menu.Opening -= h;
                    Assert.True(opening);
                }
                finally
                {
                    // Only rows still attached are removed, since removing a detached row throws.
                    foreach (var r in rows) if (r.RowState != System.Data.DataRowState.Detached) timers.Rows.Remove(r);
                    F<ToolStripMenuItem>("tsmi_Time").PerformClick();
                    // Another tick after the restore, so the clock works from the current timer
                    // table again.
                    Form.Timer3SekTick(null, null);
                }
            });
        }
    }
}
