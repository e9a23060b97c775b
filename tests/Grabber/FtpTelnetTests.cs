/*
 * Drives the running MainForm's FTP client, telnet page, restart menu and network console against
 * a BoxStandIn.Box listening on a loopback address. Private fields and handlers are reached by
 * reflection and handed to GrabberApp.Ui. Each test registers the box through WithBox, which adds
 * its row, makes it the current box and removes it afterwards. The connect button toggles, so a
 * second FtpConnectClick in a finally block closes the session the test opened. The checks cover
 * both the form's controls and the requests the box recorded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using u_Grabber;
using u_Grabber.MinimalisticTelnet;
using Xunit;

namespace GrabberTests
{
    /// <summary>
    /// Sharing this xUnit collection keeps these tests from running in parallel with the other
    /// tests that use the same form.
    /// </summary>
    [Collection("program")]
    public class FtpTelnetTests
    {
        /// <summary>
        /// This loopback address is used only by this class, apart from the monitor tests' address,
        /// so the box rows can be removed by IP.
        /// </summary>
        const string Ip = "127.0.0.121";
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static MainForm Form => GrabberApp.Form;
        /// <summary>
        /// Reads a form field by name, private ones included, and casts it. If the name does not
        /// exist, GetField returns null and the call throws.
        /// </summary>
        static T F<T>(string name) => (T)typeof(MainForm).GetField(name, All).GetValue(Form);
        static void Call(string method, params object[] args) => typeof(MainForm).GetMethod(method, All).Invoke(Form, args);
        /// <summary>
        /// Returns the newest log entry, or an empty string when the log is empty.
        /// </summary>
        static string LastLog() => GrabberApp.Ui(() => Form.lb_Log.Items.Count == 0 ? "" : Form.lb_Log.Items[Form.lb_Log.Items.Count - 1].ToString());

        // The box row with its telnet login, chosen as the current box; removed again afterwards.
        static void WithBox(Action<BoxStandIn.Box> test)
        {
            using (var box = new BoxStandIn.Box(Ip))
            {
                box.Start();
                GrabberApp.Ui(() =>
                {
                    DataRow row = Form.Dt_Dbox.NewRow();
                    row["IP"] = Ip;
                    row["BoxName"] = "Test-ftp";
                    row["telnet_user"] = box.User;
                    row["telnet_passwort"] = box.Password;
                    row["sofort_verbinden"] = false;
                    row["IsNeutrinoHD"] = false;
                    Form.Dt_Dbox.Rows.Add(row);
                    // The grid's leave handler runs before the box is selected by name, so
                    // "Test-ftp" can be found once the form has taken in the new row.
                    Form.Dgv_dboxLeave(null, EventArgs.Empty);
                    Form.tscb_AktuellDBox.SelectedItem = "Test-ftp";
                });
                // The box rows are removed by IP even when the test fails, so later tests never
                // see this box.
                try { test(box); }
                finally { GrabberApp.RemoveBoxes("IP = '" + Ip + "'"); }
            }
        }

        static void FtpConnectClick(string password)
        {
            GrabberApp.Ui(() =>
            {
                F<TextBox>("tb_ftp_user").Text = "root";
                F<TextBox>("tb_ftp_pw").Text = password;
                // One click connects when no session is open and disconnects when one is. The
                // tests rely on both behaviours.
                Form.Btn_FTP_ConnectClick(F<Button>("btn_FTP_Connect"), EventArgs.Empty);
            });
        }

        [Fact]
        public void FtpUploadAndResumedDownloadRoundTripAFile()
        {
            WithBox(box =>
            {
                FtpConnectClick(box.Password);
                // The ping timer is enabled while a session is open.
                Assert.True(GrabberApp.Ui(() => F<Timer>("t_FTP_Ping").Enabled));
                // The PWD reply '257 "/" is the current directory.' gives the folder tags below "/".
                Assert.Equal("/hdd", GrabberApp.Ui(() => F<TreeView>("tv_FTPDirectoryList").Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "hdd").Tag));
                // Seed 7 gives the same 100000 bytes on every run.
                var data = new byte[100000];
                new Random(7).NextBytes(data);
                string local = Path.GetTempFileName(), back = Path.GetTempFileName();
                try
                {
                    File.WriteAllBytes(local, data);
                    // FTPUpload takes "local|remote" as its argument, the way a background worker
                    // would pass it. The file must then appear under the box's folder.
                    Call("FTPUpload", null, new DoWorkEventArgs(local + "|/tmp/rundreise.bin"));
                    Assert.Equal(data, File.ReadAllBytes(Path.Combine(box.Folder, "tmp", "rundreise.bin")));
                    // The local target already holds the first 30000 bytes. The download argument
                    // is "remote|local|total size|True", and the download must add the rest so the
                    // whole file matches again.
                    File.WriteAllBytes(back, data.Take(30000).ToArray());
                    Call("FTPDownload", null, new DoWorkEventArgs("/tmp/rundreise.bin|" + back + "|100000|True"));
                    Assert.Equal(data, File.ReadAllBytes(back));
                }
                finally
                {
                    File.Delete(local);
                    File.Delete(back);
                    File.Delete(Path.Combine(box.Folder, "tmp", "rundreise.bin"));
                    // The second click closes the session; the asserts after this block check that
                    // the timer and the client are off.
                    FtpConnectClick(box.Password);
                }
                Assert.False(GrabberApp.Ui(() => F<Timer>("t_FTP_Ping").Enabled));
                Assert.False(Form.uFTPClient.IsConnected);
            });
        }

        [Fact]
        public void FtpWrongPasswordGivesMessageAndLeavesNoTimer()
        {
            WithBox(box =>
            {
                FtpConnectClick("falsch");
                // A rejected login must leave no client object, no running timer, the button's
                // connect caption, and a log entry.
                Assert.Null(Form.uFTPClient);
                Assert.False(GrabberApp.Ui(() => F<Timer>("t_FTP_Ping").Enabled));
                Assert.Equal("Verbindung herstellen", GrabberApp.Ui(() => F<Button>("btn_FTP_Connect").Text));
                Assert.EndsWith("FTPClient: Verbindungsversuch abgebrochen", LastLog());
            });
        }

        [Fact]
        public void DoubleClickOnConfFileOpensItInUnixEditor()
        {
            WithBox(box =>
            {
                // Opens the FTP page, then connects.
                GrabberApp.Ui(() => Form.Btn_FTPClientClick(null, EventArgs.Empty));
                FtpConnectClick(box.Password);
                try
                {
                    GrabberApp.Ui(() =>
                    {
                        var tv = F<TreeView>("tv_FTPDirectoryList");
                        TreeNode var = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "var");
                        // Calling the expand handler directly loads the children of "var", so
                        // "etc" can be selected and its file list filled.
                        Form.Tv_FTPDirectoryListBeforeExpand(tv, new TreeViewCancelEventArgs(var, false, TreeViewAction.Expand));
                        Form.Tv_FTPDirectoryListAfterSelect(tv, new TreeViewEventArgs(var.Nodes.Cast<TreeNode>().First(n => n.Text == "etc")));
                        F<ListView>("lv_FTPFileList").Items.Cast<ListViewItem>().First(i => i.Text == "box.conf").Selected = true;
                        // The handler is called with null arguments after the item was selected,
                        // so it has to act on the selected list entry.
                        Form.Lv_FTPFileListMouseDoubleClick(null, null);
                    });
                    // The file content arrives asynchronously, so the editor text is polled.
                    Assert.True(GrabberApp.WaitFor(() => F<RichTextBox>("rtf_UnixEdit").Text.Contains("boxname=box")));
                }
                finally { FtpConnectClick(box.Password); }
            });
        }

        [Fact]
        public void TelnetCommandAnswerReachesTelnetPageAndSurvivesRestartMenu()
        {
            WithBox(box =>
            {
                GrabberApp.Ui(() =>
                {
                    F<RichTextBox>("rtb_Telnet").Clear();
                    // Opens and connects the telnet page before sending "ls", whose answer must
                    // list hdd.
                    Form.Btn_TelnetClientClick(null, EventArgs.Empty);
                    Form.Btn_TelnetConnectClick(null, EventArgs.Empty);
                    F<TextBox>("tb_TelnetCommand").Text = "ls";
                    Form.Btn_TelnetSendClick(null, EventArgs.Empty);
                });
                Assert.Contains("hdd", GrabberApp.Ui(() => F<RichTextBox>("rtb_Telnet").Text));
                // The restart runs its own session; the page's session stays usable.
                GrabberApp.Ui(() => Form.NeustartenToolStripMenuItem1Click(null, EventArgs.Empty));
                // The restart must send both the kill and the start of nhttpd to the box. The test
                // waits for the start command, then checks that the kill was sent as well.
                Assert.True(GrabberApp.WaitFor(() => box.Requests.Contains("TELNET nhttpd"), 20000));
                Assert.Contains("TELNET killall -9 nhttpd", box.Requests);
                GrabberApp.Ui(() =>
                {
                    F<TextBox>("tb_TelnetCommand").Text = "ls /var";
                    Form.Btn_TelnetSendClick(null, EventArgs.Empty);
                    // The second command's answer, sent before disconnecting, shows the page
                    // session outlived the restart.
                    Form.Btn_TelnetTrennenClick(null, EventArgs.Empty);
                });
                Assert.Contains("etc", GrabberApp.Ui(() => F<RichTextBox>("rtb_Telnet").Text));
                Assert.False(F<TelnetConnection>("telnet").IsConnected);
            });
        }

        [Fact]
        public void NetConsoleStreamsUntilStopAndCopies()
        {
            WithBox(box =>
            {
                // The terminal page is connected meanwhile; the console runs a session of its own.
                GrabberApp.Ui(() =>
                {
                    Form.Btn_TelnetClientClick(null, EventArgs.Empty);
                    Form.Btn_TelnetConnectClick(null, EventArgs.Empty);
                });
                // The terminal session is kept so it can be compared after the console has run.
                var terminal = F<TelnetConnection>("telnet");
                GrabberApp.Ui(() => Form.Btn_NetC_StartClick(null, EventArgs.Empty));
                Assert.True(GrabberApp.WaitFor(() => F<TextBox>("tb_SetConsoleLog").Text.Contains("console on")));
                // A request to the box's web interface must be echoed into the console log.
                using (var web = new WebClient()) web.DownloadString("http://" + Ip + "/control/getmode");
                Assert.True(GrabberApp.WaitFor(() => F<TextBox>("tb_SetConsoleLog").Text.Contains("GET /control/getmode")));
                GrabberApp.Ui(() => Form.Btn_NetC_StopClick(null, EventArgs.Empty));
                // Start becomes enabled again only once the console has stopped.
                Assert.True(GrabberApp.WaitFor(() => F<Button>("btn_NetC_Start").Enabled));
                GrabberApp.Ui(() =>
                {
                    // Copy must put exactly the console text on the clipboard.
                    Form.Btn_NetC_CopyClick(null, EventArgs.Empty);
                    Assert.Equal(F<TextBox>("tb_SetConsoleLog").Text, Clipboard.GetText());
                });
                // The console must neither replace nor close the terminal page's session.
                Assert.Same(terminal, F<TelnetConnection>("telnet"));
                Assert.True(terminal.IsConnected);
                GrabberApp.Ui(() => Form.Btn_TelnetTrennenClick(null, EventArgs.Empty));
                Assert.False(terminal.IsConnected);
            });
        }
    }
}
