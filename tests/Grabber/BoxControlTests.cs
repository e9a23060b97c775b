/*
 * Drives the box-control menu items of the shared MainForm against BoxStandIn.Box servers and
 * checks each result two ways: by asking the box directly over HTTP through Box, and by reading
 * the dialogs the items open. xUnit creates a new instance for each test, so the constructor
 * starts a fresh server and selects it, and Dispose removes every "Ctl-" box row and stops that
 * server afterwards. Click raises an item's Click on the UI thread; Dialogs does the same from a
 * pool thread while it records and closes or answers each dialog that opens, so modal windows
 * never block the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    /// <summary>
    /// The box control menu against the stand-in on 127.0.0.111 (Enigma on 127.0.0.112), and the About box,
    /// the web-interface page and the post-processing wizard.
    /// </summary>
    [Collection("program")]
    public class BoxControlTests : IDisposable
    {
        const string Ip = "127.0.0.111";
        static MainForm Form => GrabberApp.Form;
        /// <summary>
        /// Created with each instance, so every test starts with its own server and its own request
        /// log.
        /// </summary>
        readonly BoxStandIn.Box box = new BoxStandIn.Box(Ip);

        static T F<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);

        public BoxControlTests()
        {
            box.Start();
            Choose(Ip);
        }

        public void Dispose()
        {
            // "Ctl-*" is a DataTable filter wildcard, so the rows from every Choose call, the
            // Enigma box included, are removed.
            GrabberApp.RemoveBoxes("BoxName LIKE 'Ctl-*'");
            box.Dispose();
        }

        static void Choose(string ip)
        {
            GrabberApp.Ui(() =>
            {
                // A row is added only when no row has the IP, since Dt_Dbox refuses duplicate IPs;
                // the name "Ctl-" + ip is then selected either way.
                if (Form.Dt_Dbox.Select("IP = '" + ip + "'").Length == 0)
                {
                    DataRow r = Form.Dt_Dbox.NewRow();
                    r["IP"] = ip;
                    r["BoxName"] = "Ctl-" + ip;
                    Form.Dt_Dbox.Rows.Add(r);
                    Form.Dgv_dboxLeave(null, EventArgs.Empty);
                }
                Form.tscb_AktuellDBox.SelectedItem = "Ctl-" + ip;
            });
        }

        static string Box(string query)
        {
            // Proxy = null sends the request straight to the loopback server, without any system
            // proxy; the reply is trimmed so it compares with plain words such as "on".
            using (var c = new WebClient { Proxy = null })
                return c.DownloadString("http://" + Ip + "/control/" + query).Trim();
        }

        // Runs a menu handler on the UI thread, closes every dialog it opens and returns the dialogs' texts.
        static string Dialogs(string item, Action<Form> answer = null)
        {
            var seen = new List<string>();
            // The handler runs on a pool thread, so this thread can keep polling the open forms
            // every 200 ms while a modal dialog blocks the handler.
            var run = Task.Run(() => Click(item));
            while (!run.Wait(200))
                foreach (Form d in Application.OpenForms.Cast<Form>().ToArray())
                    if (!(d is MainForm) && d.Visible)
                        d.Invoke(new Action(() =>
                        {
                            // Each entry joins the caption, the private msgbox_text (empty when
                            // the type has no such field) and every control text with "|".
                            seen.Add(d.Text + "|" + d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(d) + "|" + Texts(d));
                            // With an answer callback the dialog is not closed here, so the
                            // callback must end it itself, for example by setting DialogResult.
                            if (answer != null) answer(d); else d.Close();
                        }));
            run.Wait();
            return string.Join("\n", seen);
        }

        // Raises the item's Click event as a user's click does (menus and pages need not be open).
        static void Click(string item) => GrabberApp.Ui(() =>
        {
            object c = F<object>(item);
            // OnClick is looked up on the runtime type with a single EventArgs parameter and
            // invoked directly, which raises Click without going through PerformClick.
            c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { EventArgs.Empty });
        });

        /// <summary>
        /// Gives the control's own text, then each child's texts depth first, each followed by a
        /// line break.
        /// </summary>
        static string Texts(Control c) => c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(Texts));

        [Fact]
        public void RecordModeItemsSwitchTheBoxAndTheStatusItemReadsItBack()
        {
            // Each state is read back from the box itself, not from the program.
            Click("einschaltenToolStripMenuItem");
            Assert.Equal("on", Box("setmode?status"));
            // The status item must report the state just set on the box.
            Assert.Contains("im 'Record'-Mode", Dialogs("statusToolStripMenuItem2"));

            Click("ausschaltenToolStripMenuItem");
            Assert.Equal("off", Box("setmode?status"));
            Assert.Contains("nicht im 'Record'-Mode", Dialogs("statusToolStripMenuItem2"));
        }

        [Fact]
        public void ModePlaybackLockAndStandbyItemsChangeTheBox()
        {
            Click("radioToolStripMenuItem");
            Assert.Equal("radio", Box("getmode"));
            Assert.Contains("'radio'-Mode", Dialogs("statusToolStripMenuItem1"));
            Click("tVToolStripMenuItem");
            Assert.Equal("tv", Box("getmode"));

            // The streaming modes are checked only through the status dialog; Box is not asked for
            // them.
            Click("sPTSModeToolStripMenuItem");
            Assert.Contains("'spts'-Mode", Dialogs("statusToolStripMenuItem"));
            Click("pESModeToolStripMenuItem");
            Assert.Contains("'pes'-Mode", Dialogs("statusToolStripMenuItem"));

            // The box's rc query answers "off" while the remote control is locked and "on" after
            // unlocking.
            Click("sperrenToolStripMenuItem");
            Assert.Equal("off", Box("rc"));
            Click("entsperrenToolStripMenuItem");
            Assert.Equal("on", Box("rc"));

            // The same item toggles standby: the first click turns it on, the second off.
            Click("softStandbyToolStripMenuItem");
            Assert.Equal("on", Box("standby"));
            Click("softStandbyToolStripMenuItem");
            Assert.Equal("off", Box("standby"));

            // Reboot and shutdown are checked only as requests the box received.
            Click("neustartenToolStripMenuItem");
            Click("ausschaltenToolStripMenuItem1");
            Assert.Contains("GET /control/reboot", box.Requests);
            Assert.Contains("GET /control/shutdown", box.Requests);
        }

        [Fact]
        public void PidAndStreamInfoShowTheCurrentChannel()
        {
            string pids = Dialogs("pidsToolStripMenuItem");
            // Only the first line of the box's pid reply has to appear in the dialog.
            Assert.Contains(Box("zapto?getallpids").Split('\n')[0], pids);
            // Finds the epg line that begins with the current channel's id and a space; splitting
            // into at most three parts keeps spaces in the title, e.g. "11 22 Die Sendung" gives
            // the title "Die Sendung".
            string title = Box("epg").Split('\n').First(l => l.StartsWith(Box("zapto") + " ")).Split(new[] { ' ' }, 3)[2];
            Assert.Contains("EPG-Titel:" + title, Dialogs("komplettToolStripMenuItem"));
        }

        [Fact]
        public void MessagesReachTheBoxWhole()
        {
            // The logged request must hold the text to its end; in a raw URL the part after "&"
            // would begin a new parameter and the part after "#" a fragment.
            Assert.True(Form.HttpD.SendMessage(Ip, BoxOption.MessageType.popup, "Tom & Jerry #1"));
            Assert.Contains("GET /control/message?popup=Tom & Jerry #1", box.Requests);
        }

        [Fact]
        public void TheKeySequenceIsSavedWithTheOptionsAndSentToStopARepeatingBoxRecording()
        {
            var keys = F<ListBox>("lb_available_RC_Keys");
            var sequence = F<ListBox>("lb_RC_Sequence");
            string ini = GrabberApp.Ui(() =>
            {
                // The sequence list is emptied and the key list deselected; a double-click with
                // nothing selected must add nothing, as the expected saved value shows.
                sequence.Items.Clear();
                keys.SelectedIndex = -1;
                Form.Lb_available_RC_KeysDoubleClick(null, EventArgs.Empty);
                foreach (var k in new[] { "KEY_OK", "KEY_HOME" })
                {
                    keys.SelectedItem = k;
                    Form.Lb_available_RC_KeysDoubleClick(null, EventArgs.Empty);
                }
                Form.SaveOptionen();
                return File.ReadAllText(Form.config.Filename);
            });
            // Each key is saved followed by "|".
            Assert.Contains("StreamingServerRCSequence=KEY_OK|KEY_HOME|", ini);

            // A box timer that runs now: it began 10 minutes ago and ends in 30, given as
            // dd.MM.yyyy and HH:mm; the box must answer "ok".
            string now = DateTime.Now.AddMinutes(-10).ToString("dd.MM.yyyy"), from = DateTime.Now.AddMinutes(-10).ToString("HH:mm"), to = DateTime.Now.AddMinutes(30).ToString("HH:mm");
            Assert.Equal("ok", Box("timer?action=new&alDate=" + now + "&alTime=" + from + "&stDate=" + DateTime.Now.AddMinutes(30).ToString("dd.MM.yyyy") + "&stTime=" + to + "&type=5&rep=256&channel_id=40100011001"));
            try
            {
                GrabberApp.Ui(() =>
                {
                    // With the streaming server marked as running, the stop handler is expected to
                    // send the saved key sequence to the box.
                    Form.StreamingServer.IsRunning = true;
                    Form.Tsb_RecordStopClick(null, EventArgs.Empty);
                });
                var rc = box.Requests.Where(r => r.StartsWith("GET /control/rcem?")).ToList();
                // Among the rcem requests KEY_OK must be directly followed by KEY_HOME, in the
                // order saved.
                int ok = rc.IndexOf("GET /control/rcem?KEY_OK");
                Assert.True(ok >= 0 && rc[ok + 1] == "GET /control/rcem?KEY_HOME");
            }
            finally
            {
                GrabberApp.Ui(() =>
                {
                    Form.StreamingServer.IsRunning = false;
                    // Index 0 is removed twice, taking out both added keys, and saving again
                    // leaves the shared ini without them.
                    sequence.SelectedIndex = 0;
                    Form.Lb_RC_SequenceDoubleClick(null, EventArgs.Empty);
                    sequence.SelectedIndex = 0;
                    Form.Lb_RC_SequenceDoubleClick(null, EventArgs.Empty);
                    Form.SaveOptionen();
                });
            }
        }

        [Fact]
        public void AFramePaintedInPartDrawsNoBorderAroundThatPart()
        {
            // A window that uncovers only part of the "Programmaufruf" frame: the frame's edge lies outside that part.
            var (edge, inside) = GrabberApp.Ui(() =>
            {
                var frame = F<Frame>("frame4");
                using (var bmp = new System.Drawing.Bitmap(frame.Width, frame.Height))
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                {
                    // OnPaintBackground is protected, so it is reached by reflection and run with
                    // a clip rectangle from x 100 to 179 and y 60 to 99.
                    typeof(Control).GetMethod("OnPaintBackground", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frame, new object[] { new PaintEventArgs(g, new System.Drawing.Rectangle(100, 60, 80, 40)) });
                    // Pixel (100, 85) lies on the clip's left edge and (140, 85) in its middle;
                    // equal colours mean no border line was drawn along that edge.
                    return (bmp.GetPixel(100, 85), bmp.GetPixel(140, 85));
                }
            });
            Assert.Equal(inside, edge);
        }

        [Fact]
        public void EnigmaBoxesGetTheCodesMessageForNeutrinoOnlyItems()
        {
            using (var enigma = new BoxStandIn.Box("127.0.0.112") { Enigma = true })
            {
                enigma.Start();
                // Chosen with a "Ctl-" name as well, so Dispose also removes this row; the Enigma
                // server stops at the end of the using.
                Choose("127.0.0.112");
                Click("sperrenToolStripMenuItem");
                Click("neustartenToolStripMenuItem");
                var log = GrabberApp.Ui(() => F<ListBox>("lb_Log").Items.Cast<object>().Select(o => o.ToString()).ToList());
                // Both items must only log their refusal, and no /control/ request may reach the
                // Enigma box.
                Assert.Contains(log, l => l.EndsWith("Fernbedienung=lock unter Enigma nicht möglich"));
                Assert.Contains(log, l => l.EndsWith("GenericControl: unter Enigma nicht möglich"));
                Assert.DoesNotContain(enigma.Requests, r => r.Contains("/control/"));
                // The radio/TV status still answers for Enigma and reports tv.
                Assert.Contains("'tv'-Mode", Dialogs("statusToolStripMenuItem1"));
            }
        }

        [Fact]
        public void AboutListsEachPlaceholderWithItsValue()
        {
            string about = Dialogs("infoToolStripMenuItem");
            // No raw placeholder may be left in the About text.
            Assert.DoesNotContain("%title%", about);
            Assert.DoesNotContain("%year%", about);
            Assert.Contains("u-Grabber", about);
            var fo = Form.FileOperation;
            // Each placeholder must be listed as its name, a colon, a tab and the value
            // CreateArgumentsPE gives it for the last recording's file and box.
            foreach (string p in fo.Platzhalter)
                Assert.Contains(p + ":\t" + fo.CreateArgumentsPE(p, Form.LastRecordFileName, Form.LastRecordFromBox), about);
        }

        [Fact]
        public void WebInterfaceAndWizardFillTheirControls()
        {
            // The browser control has no engine under Mono, so its Url reads back empty; the page is shown.
            Click("btn_WebIF");
            // Only the selected tab page is checked, since the browser's Url reads back empty.
            Assert.True(GrabberApp.Ui(() => F<TabControl>("tc_OpenUI").SelectedTab == F<TabPage>("tp_OpenUI_5")));

            Dialogs("btn_PX_Helper", d =>
            {
                // The wizard's text boxes are private fields set by reflection on the dialog's
                // thread; the empty third box and the padded "  -demux" test how the parts are
                // joined.
                foreach (var (name, text) in new[] { ("textBox1", "/usr/bin/java"), ("textBox2", "/opt/px/ProjectX.jar"), ("textBox3", ""), ("textBox4", "  -demux") })
                    ((TextBox)d.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d)).Text = text;
                // Setting DialogResult closes the modal wizard with OK.
                d.DialogResult = DialogResult.OK;
            });
            Assert.Equal("/usr/bin/java", GrabberApp.Ui(() => F<Control>("tb_NBPathProgram").Text));
            // The result is "-jar", the quoted jar path and "-demux" with single spaces: the empty
            // box adds nothing and the padding is dropped.
            Assert.Equal("-jar \"/opt/px/ProjectX.jar\" -demux", GrabberApp.Ui(() => Form.tb_NBArguments.Text));
        }
    }
}
