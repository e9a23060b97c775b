using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    /// <summary>
    /// The built-in web server on port 8080, switched on through its option and asked over HTTP like a browser.
    /// </summary>
    [Collection("program")]
    public class WebServerTests : IDisposable
    {
        const string Pw = "geheim", Ip = "127.0.0.111";
        /// <summary>
        /// This query tail is shared by addtimer and deltimer: the encoded start, end and channel
        /// name, plus the box address. The deltimer request sends it again and removes the timer
        /// that was added with it.
        /// </summary>
        const string Times = "&start=2026-12-24%2020%3A15&end=2026-12-24%2021%3A45&chname=Kanal%20Eins&ip=" + Ip;
        static MainForm Form => GrabberApp.Form;

        /// <summary>
        /// Reads a public or non-public instance field of the form by name. If the name is wrong,
        /// GetField returns null and the call throws.
        /// </summary>
        static T F<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);

        static string Get(string path)
        {
            // Proxy = null keeps a system proxy out of the way, so the request goes straight to
            // the loopback server.
            using (var c = new WebClient { Proxy = null })
                return c.DownloadString("http://127.0.0.1:8080" + path);
        }

        // The same request from another client address on this machine.
        static string GetFrom(string client, string path)
        {
            using (var c = new TcpClient(new IPEndPoint(IPAddress.Parse(client), 0)))
            {
                c.Connect("127.0.0.1", 8080);
                // HTTP/1.0 lets ReadToEnd finish when the server closes the connection. The text
                // it returns also holds the status line and headers, so callers check it only with
                // Contains.
                byte[] request = System.Text.Encoding.ASCII.GetBytes("GET " + path + " HTTP/1.0\r\nHost: 127.0.0.1:8080\r\n\r\n");
                c.GetStream().Write(request, 0, request.Length);
                return new StreamReader(c.GetStream()).ReadToEnd();
            }
        }

        public WebServerTests()
        {
            // The password and control option are set before checking cb_Webserver, the box that
            // starts the server.
            GrabberApp.Ui(() =>
            {
                F<TextBox>("tb_WebServer_pw").Text = Pw;
                F<CheckBox>("cb_WebServer_Control").Checked = true;
                F<NumericUpDown>("nud_Webserver_LoginTimeout").Value = 1;
                F<CheckBox>("cb_Webserver").Checked = true;
            });
            Assert.True(GrabberApp.Ui(() => Form.WebServerRunning));
        }

        public void Dispose()
        {
            GrabberApp.Ui(() =>
            {
                F<CheckBox>("cb_Webserver").Checked = false;
                // Removes every timer with the test's box address, including rows left behind by a
                // failed assertion, so the next test starts without them.
                foreach (DataRow r in Form.Dt_Timer.Select("DBoxIP = '" + Ip + "'")) Form.Dt_Timer.Rows.Remove(r);
            });
        }

        /// <summary>
        /// Timers added over the web carry the title Web-Test. The brackets are needed in the
        /// filter because the column name contains a hyphen.
        /// </summary>
        static DataRow[] WebTimers() => GrabberApp.Ui(() => Form.Dt_Timer.Select("[Sendung-Programm] = 'Web-Test'"));

        [Fact]
        public void AddTimerAndDelTimerRequestsAddAndRemoveTheTimer()
        {
            Assert.Contains("<form action=\"/auth\">", Get("/Timer"));

            // A /Control request carries the password inside its own path and answers with the
            // bare text ok.
            Assert.Equal("ok", Get("/Control/pw=" + Pw + "&mode=addtimer" + Times + "&chid=40100011001&days=0&title=Web-Test&type=RO"));
            var row = Assert.Single(WebTimers());
            Assert.Equal(new DateTime(2026, 12, 24, 20, 15, 0), (DateTime)row["Start"]);
            Assert.Equal(Ip, row["DBoxIP"]);
            // The timer table is written to the file named by Settings.DataBaseXML, so the file
            // text shows the added timer and, after deltimer, its removal.
            string stored = GrabberApp.Ui(() => Form.Settings.DataBaseXML);
            Assert.Contains("Web-Test", File.ReadAllText(stored));

            Assert.Equal("ok", Get("/Control/pw=" + Pw + "&mode=deltimer" + Times));
            Assert.Empty(WebTimers());
            Assert.DoesNotContain("Web-Test", File.ReadAllText(stored));
        }

        [Fact]
        public void PagesAndImagesNeedThePasswordUntilTheLoginTimesOut()
        {
            // A wrong PW returns the login form again. The right one logs in this client address.
            Assert.Contains("<form action=\"/auth\">", Get("/auth?PW=falsch"));
            Assert.Contains("Login erfolgreich", Get("/auth?PW=" + Pw));
            Assert.Contains("<a href=Status>", Get("/"));
            Assert.Contains("u-Grabber Status", Get("/Status"));
            Assert.Contains("Die installierte Version ist: <b>", Get("/Version"));
            using (var c = new WebClient { Proxy = null })
            {
                // PNG data starts with the byte 0x89. 999.png is answered as well, with a larger
                // image than 11.png.
                byte[] icon = c.DownloadData("http://127.0.0.1:8080/11.png"), fallback = c.DownloadData("http://127.0.0.1:8080/999.png");
                Assert.Equal(0x89, icon[0]);
                Assert.Equal(0x89, fallback[0]);
                Assert.True(fallback.Length > icon.Length);
            }

            // Backdates this client's entry in m_WebLogins by two minutes, so with the timeout set
            // in the constructor the next page request gets the login form again.
            GrabberApp.Ui(() => F<Dictionary<string, DateTime>>("m_WebLogins")["127.0.0.1"] = DateTime.Now.AddMinutes(-2));
            Assert.Contains("<form action=\"/auth\">", Get("/Status"));
        }

        [Fact]
        public void ALoginCountsOnlyForTheClientThatLoggedIn()
        {
            Assert.Contains("Login erfolgreich", Get("/auth?PW=" + Pw));
            Assert.Contains("<form action=\"/auth\">", GetFrom("127.0.0.113", "/Status"));
            Assert.Contains("u-Grabber Status", Get("/Status"));
            Assert.Contains("Login erfolgreich", GetFrom("127.0.0.113", "/auth?PW=" + Pw));
            Assert.Contains("u-Grabber Status", GetFrom("127.0.0.113", "/Status"));
        }

        [Fact]
        public void BadControlRequestsAreAnsweredAndTheServerKeepsServing()
        {
            // A wrong password is refused with a fixed body text, not an HTTP error status, which
            // would make DownloadString throw.
            Assert.Equal("Zugriff nicht erlaubt", Get("/Control/pw=falsch&mode=suspend"));
            // Times that cannot be parsed and an address containing a quote both get the answer
            // error and leave no timer behind.
            Assert.Equal("error", Get("/Control/pw=" + Pw + "&mode=addtimer&start=morgen&end=x"));
            Assert.Equal("error", Get("/Control/pw=" + Pw + "&mode=deltimer" + Times.Replace(Ip, "1'2")));
            Assert.Empty(WebTimers());
            // A valid request after the bad ones still gets an answer, which shows the server kept
            // serving.
            Assert.Equal("False", Get("/Control/pw=" + Pw + "&mode=suspend"));
        }

        [Fact]
        public void RecordStartFromTheWebRecordsTheNamedBoxNotTheChosenOne()
        {
            // Two boxes are started: the one named in the /Record request, and the one chosen as
            // current in the form.
            using (var named = new BoxStandIn.Box(Ip))
            using (var chosen = new BoxStandIn.Box("127.0.0.112"))
            {
                named.Start();
                chosen.Start();
                using (var c = new WebClient { Proxy = null }) c.DownloadString("http://127.0.0.112/control/zapto?40100011002");
                string folder = Path.Combine(Path.GetTempPath(), "g11-web-record");
                string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "udrec.exe"), to = Path.Combine(Application.StartupPath, "udrec.exe");
                // Puts udrec.exe next to the application from the test output folder. An existing
                // copy is kept.
                if (!File.Exists(to)) File.Copy(from, to);
                GrabberApp.Ui(() =>
                {
                    foreach (var ip in new[] { Ip, "127.0.0.112" })
                    {
                        DataRow r = Form.Dt_Dbox.NewRow();
                        r["IP"] = ip;
                        r["BoxName"] = "Web-" + ip;
                        Form.Dt_Dbox.Rows.Add(r);
                    }
                    // Calls the grid's leave handler directly so the form takes up the two new box
                    // rows before the combo box selects one of them.
                    Form.Dgv_dboxLeave(null, EventArgs.Empty);
                    Form.tscb_AktuellDBox.SelectedItem = "Web-127.0.0.112";
                    Form.tb_udrec_Optionen_Folder.Text = Directory.CreateDirectory(folder).FullName;
                });
                Func<bool> recording = () => (bool)Form.Dt_Dbox.Select("IP = '" + Ip + "'")[0]["Record"];
                try
                {
                    Get("/auth?PW=" + Pw);
                    // Starts recording on the box named in the path. The new timer must use that
                    // box and the channel Kanal Eins, while the current box setting stays at
                    // 127.0.0.112.
                    Get("/Record&" + Ip + "=True");
                    var row = GrabberApp.Ui(() => Form.Dt_Timer.Select("DBoxIP = '" + Ip + "'").Single());
                    Assert.Equal("Kanal Eins", row["Kanal-Argumente"]);
                    Assert.Equal("127.0.0.112", GrabberApp.Ui(() => Form.Settings.AktuelleDBox));
                    // Starting may take up to 30 s and stopping up to 40 s. The finally block
                    // removes the Web- boxes and the folder even when an assertion fails.
                    Assert.True(GrabberApp.WaitFor(recording, 30000));

                    Get("/Record&" + Ip + "=False");
                    Assert.True(GrabberApp.WaitFor(() => !recording(), 40000));
                }
                finally
                {
                    GrabberApp.RemoveBoxes("BoxName LIKE 'Web-*'");
                    // A folder still in use is left in place rather than failing the test.
                    try { Directory.Delete(folder, true); } catch (IOException) { }
                }
            }
        }
    }
}
