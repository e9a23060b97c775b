/*
 * Runs the shared u-Grabber main form against a BoxStandIn.Box HTTP server on a loopback address
 * and checks what choosing a box leads to: the channel tree, the programme guide, Neutrino or
 * Enigma detection, the guide cache, zapping and the refusal of bad box rows. Every test goes
 * through WithBox, which starts the server, adds and selects a box row, and removes that row in a
 * finally block even when an assertion fails. Form state is read and changed only inside
 * GrabberApp.Ui calls, while waiting and asserting happen on the test thread. The class is in the
 * xUnit collection "program" with the other test classes, so xUnit runs their tests one after
 * another on the one MainForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    [Collection("program")]
    public class BoxAndEpgTests
    {
        static MainForm Form => GrabberApp.Form;

        /// <summary>
        /// Reads a MainForm field by name, public or not, so tests reach designer controls that are
        /// private; a misspelt name makes GetField return null and the call then throws
        /// NullReferenceException.
        /// </summary>
        static T F<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);

        // Adds a box row as the box grid does, chooses it in the tool strip, runs the test, then removes the row again.
        static void WithBox(string ip, bool enigma, Action<BoxStandIn.Box> test)
        {
            // The using disposes the server only after the finally below has removed the box row.
            using (var box = new BoxStandIn.Box(ip) { Enigma = enigma })
            {
                box.Start();
                string name = "Test-" + ip;
                GrabberApp.Ui(() =>
                {
                    DataRow row = Form.Dt_Dbox.NewRow();
                    row["IP"] = ip;
                    row["BoxName"] = name;
                    row["sofort_verbinden"] = true;
                    Form.Dt_Dbox.Rows.Add(row);
                    // The Leave handler runs before SelectedItem is set, in the order of a user
                    // who edits the grid and then picks the box in tscb_AktuellDBox; the tests
                    // then wait for what follows the selection.
                    Form.Dgv_dboxLeave(null, EventArgs.Empty);
                    Form.tscb_AktuellDBox.SelectedItem = name;
                });
                try { test(box); }
                finally { GrabberApp.RemoveBoxes("IP = '" + ip + "'"); }
            }
        }

        /// <summary>
        /// Searches only the second level of the tree, the channels under each bouquet; First
        /// throws when no channel has that text.
        /// </summary>
        static TreeNode Channel(string name) => Form.tv_Sender.Nodes.Cast<TreeNode>().SelectMany(b => b.Nodes.Cast<TreeNode>()).First(n => n.Text == name);

        // Runs a UI action that opens message boxes, closes each one and returns their captions and texts.
        static List<string> Dialogs(Action action)
        {
            var seen = new List<string>();
            // The action runs on a pool thread through GrabberApp.Ui, so this thread stays free to
            // poll Application.OpenForms every 200 ms while a message box blocks the action.
            var run = Task.Run(() => GrabberApp.Ui(action));
            while (!run.Wait(200))
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (!(f is MainForm) && f.Visible)
                    {
                        // msgbox_text is read only when the dialog's type declares that private
                        // field; for other forms ?. gives null and the entry ends with "|".
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                        seen.Add(f.Text + "|" + text);
                        // Close is posted to the dialog's own thread; once the message box closes,
                        // the blocked action goes on.
                        f.BeginInvoke(new Action(f.Close));
                    }
            return seen;
        }

        [Fact]
        public void ChoosingTheCurrentBoxFillsChannelTreeAndEpg()
        {
            WithBox("127.0.0.61", false, box =>
            {
                // Rows in dgv_EPGList are taken as the sign that loading after the selection in
                // WithBox is done; every check below relies on it.
                Assert.True(GrabberApp.WaitFor(() => F<DataGridView>("dgv_EPGList").Rows.Count > 0));
                GrabberApp.Ui(() =>
                {
                    var bouquets = Form.tv_Sender.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                    Assert.Contains("Favoriten", bouquets);
                    // Beside Favoriten, the bouquet whose Tag is "uG-All" must hold channels.
                    Assert.Contains(Form.tv_Sender.Nodes.Cast<TreeNode>(), n => Equals(n.Tag, "uG-All") && n.Nodes.Count > 0);
                    // Kanal Eins must be selected without any user action.
                    Assert.Equal("Kanal Eins", Form.tv_Sender.SelectedNode.Text);
                    Assert.Equal("127.0.0.61", Form.Settings.AktuelleDBox);
                    Assert.NotEqual("", F<RichTextBox>("rtf_AktuellerEPG").Text);
                });
                // Detection is waited for on its own, as the tooltip may still change after the
                // guide has appeared.
                Assert.True(GrabberApp.WaitFor(() => Form.tsbtn_CheckBoxGui.ToolTipText.EndsWith("Neutrino")));
                Assert.Contains(box.Requests, r => r.Contains("GET /control/getbouquetsxml"));
            });
        }

        [Fact]
        public void AnEnigmaBoxIsDetectedAsEnigma()
        {
            WithBox("127.0.0.62", true, box =>
            {
                // The box type shows only as the tooltip's ending "Enigma"; the status request
                // below confirms which interface was asked.
                Assert.True(GrabberApp.WaitFor(() => Form.tsbtn_CheckBoxGui.ToolTipText.EndsWith("Enigma")));
                // The code builds no channel tree for Enigma ("unter Enigma noch nicht möglich").
                Assert.True(GrabberApp.Ui(() => Form.tv_Sender.Nodes.Count == 0 && Form.Settings.AktuelleDBox == "127.0.0.62"));
                Assert.Contains(box.Requests, r => r.Contains("GET /cgi-bin/status"));
            });
        }

        [Fact]
        public void AnEnigmaBoxReportsRadioMode_AndAGuideWithoutReferenceEndsTheDetailLookup()
        {
            WithBox("127.0.0.62", true, box =>
            {
                Assert.True(GrabberApp.WaitFor(() => Form.tsbtn_CheckBoxGui.ToolTipText.EndsWith("Enigma")));
                // GetMode asks the box, which starts in tv mode.
                Assert.Equal(BoxOption.Mode.tv, Form.HttpD.GetMode("127.0.0.62"));
                // The stand-in offers no Enigma call to switch modes, so its mode is set directly.
                typeof(BoxStandIn.Box).GetField("RadioMode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(box, true);
                Assert.Equal(BoxOption.Mode.radio, Form.HttpD.GetMode("127.0.0.62"));
                // An unknown service gives a guide without a reference element, which the detail lookup reads.
                Form.HttpD.GetEPGListFromChannelID("127.0.0.62", "1:0:1:0:0:0:0:0:0:0:");
                // The detail lookup runs on a pool thread with a 20-second limit, so if it never
                // ends the test fails instead of hanging.
                Assert.True(Task.Run(() => Form.HttpD.GetDetailedEPGbyEventID("127.0.0.62", "1000")).Wait(20000));
            });
        }

        [Fact]
        public void AChannelWhoseSelectionFailsDoesNotShowThePreviousGuide()
        {
            WithBox("127.0.0.61", false, box =>
            {
                Assert.True(GrabberApp.WaitFor(() => F<DataGridView>("dgv_EPGList").Rows.Count > 0));
                // A logo file that is no image makes the selection of its channel fail part way.
                string logo = System.IO.Path.Combine(GrabberApp.Ui(() => Form.Settings.DataBaseLogoDir), GrabberApp.Ui(() => Channel("Filmkanal").Tag) + ".jpg");
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(logo));
                System.IO.File.WriteAllText(logo, "kein Bild");
                // The earlier state of cb_ShowLogo is kept so finally can restore it for the other
                // tests on the shared form.
                bool showLogo = GrabberApp.Ui(() => F<CheckBox>("cb_ShowLogo").Checked);
                try
                {
                    GrabberApp.Ui(() =>
                    {
                        F<CheckBox>("cb_ShowLogo").Checked = true;
                        Form.tv_Sender.SelectedNode = Channel("Filmkanal");
                    });
                    // After the failed selection the guide grid must still be bound to a view of
                    // Form.Dt_EPG; both sides are read on the UI thread.
                    Assert.Same(GrabberApp.Ui(() => Form.Dt_EPG), GrabberApp.Ui(() => ((DataView)F<DataGridView>("dgv_EPGList").DataSource).Table));
                }
                finally
                {
                    GrabberApp.Ui(() => F<CheckBox>("cb_ShowLogo").Checked = showLogo);
                    System.IO.File.Delete(logo);
                }
            });
        }

        [Fact]
        public void ADuplicateOrNonNumericBoxRowIsRefused()
        {
            WithBox("127.0.0.61", false, box =>
            {
                var grid = F<DataGridView>("dgv_dbox");
                // Dt_Dbox refuses the second row with the same IP by a ConstraintException;
                // GrabberApp.Ui reports it wrapped in TargetInvocationException, so the inner
                // exception is taken.
                Exception duplicate = Assert.Throws<TargetInvocationException>(() => GrabberApp.Ui(() => Form.Dt_Dbox.Rows.Add("127.0.0.61", "Zweite"))).InnerException;
                Assert.IsType<ConstraintException>(duplicate);
                // The two events imitate what the grid raises at commit: the duplicate at row 0,
                // column 0, and a FormatException at column 4.
                var dup = new DataGridViewDataErrorEventArgs(duplicate, 0, 0, DataGridViewDataErrorContexts.Commit);
                var port = new DataGridViewDataErrorEventArgs(new FormatException(), 4, 0, DataGridViewDataErrorContexts.Commit);
                // Both handlers run in one Dialogs call, so each message box is closed and its
                // text collected; each handler must also cancel its event.
                var shown = Dialogs(() => { Form.Dgv_dboxDataError(grid, dup); Form.Dgv_dboxDataError(grid, port); });
                Assert.True(dup.Cancel && port.Cancel);
                Assert.Contains(shown, d => d.Contains("eindeutig"));
                Assert.Contains(shown, d => d.Contains("Port muss integer sein!"));
                // Only the row added by WithBox may remain for this IP.
                Assert.Single(GrabberApp.Ui(() => Form.Dt_Dbox.Select("IP = '127.0.0.61'")));
            });
        }

        [Fact]
        public void TheEpgOfAChannelLeftIsReadFromTheCacheWhenChosenAgain()
        {
            WithBox("127.0.0.61", false, box =>
            {
                Assert.True(GrabberApp.WaitFor(() => F<DataGridView>("dgv_EPGList").Rows.Count > 0));
                GrabberApp.Ui(() => Form.tv_Sender.SelectedNode = Channel("Kanal Zwei"));
                // The count is taken once Kanal Zwei is shown, so any further epg request could
                // only come from choosing Kanal Eins again.
                int epgRequests = box.Requests.Count(r => r.Contains("/control/epg?"));
                GrabberApp.Ui(() => Form.tv_Sender.SelectedNode = Channel("Kanal Eins"));
                // The status label must read "XML" and no new /control/epg? request may appear, so
                // the guide comes from what was kept when Kanal Eins was left.
                Assert.Equal("XML", GrabberApp.Ui(() => F<ToolStripStatusLabel>("slbl_EPGQuelle").Text));
                Assert.Equal(epgRequests, box.Requests.Count(r => r.Contains("/control/epg?")));
                Assert.True(GrabberApp.Ui(() => F<DataGridView>("dgv_EPGList").Rows.Count > 0));
            });
        }

        [Fact]
        public void DoubleClickOnAChannelZapsTheBox()
        {
            WithBox("127.0.0.61", false, box =>
            {
                Assert.True(GrabberApp.WaitFor(() => Form.tv_Sender.Nodes.Count > 0));
                // The handler is called directly with a left-button event of two clicks on the
                // Filmkanal node.
                GrabberApp.Ui(() => Form.Tv_SenderNodeMouseDoubleClick(Form.tv_Sender, new TreeNodeMouseClickEventArgs(Channel("Filmkanal"), MouseButtons.Left, 2, 0, 0)));
                string id = GrabberApp.Ui(() => Channel("Filmkanal").Tag.ToString());
                // The reply of HttpD.ZapTo() must contain Filmkanal's Tag, showing that the box
                // was switched to that channel.
                Assert.Contains(id, GrabberApp.Ui(() => Form.HttpD.ZapTo()));
            });
        }
    }
}
