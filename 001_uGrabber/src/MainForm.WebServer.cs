/*
 * Runs a small HTTP front end on an HttpListener and handles the FTP browser's file actions.
 * StartWebServer copies the password, timeout and control settings into Authentification, starts
 * the listener on Prefix and starts WebServerListenThread on a pool thread. That loop serves one
 * request at a time: it restores the caller's login from m_WebLogins, asks WebServerResponse for a
 * page or the "picture" marker, and writes the bytes back. StopWebServer clears WebServerRunning
 * before stopping the listener, so the blocked GetContext throws and the loop ends. Commands from
 * the web reach the form's thread through Invoke, while the FTP handlers pass "path|value" strings
 * to BackgroundWorker threads or call uFTPClient directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BytesRoad.Net.Ftp;
using u_Grabber.My;
using u_Grabber.Org.Mentalis.Files;

namespace u_Grabber
{
    public partial class MainForm : Form
    {

        #region "WebServer"
        // Each client address with its last request while logged in; a login counts for its own client only.
        private readonly Dictionary<string, DateTime> m_WebLogins = new Dictionary<string, DateTime>();

        /// <summary>
        /// The Prefix setter turns this port into a full listener prefix; a change while the server
        /// runs only applies at the next start.
        /// </summary>
        public void Nud_WebServerPortValueChanged(object sender, EventArgs e)
        {
            Prefix = Convert.ToString(nud_WebServerPort.Value);
        }

        /// <summary>
        /// Starting needs the box both checked and enabled; unchecking or disabling it stops a
        /// running server.
        /// </summary>
        public void Cb_WebserverCheckedChanged(object sender, EventArgs e)
        {
            if (cb_Webserver.Checked == true && cb_Webserver.Enabled == true)
            {
                if (WebServerRunning == false)
                {
                    StartWebServer();
                }
            }
            else if (WebServerRunning == true)
            {
                StopWebServer();
            }
            
            // These are set after the start attempt, so a failed start leaves the settings
            // editable. While the server runs they are locked, because StartWebServer reads them
            // only once.
            cb_WebServer_Control.Enabled = !WebServerRunning;
            tb_WebServer_pw.Enabled = !WebServerRunning;
            nud_Webserver_LoginTimeout.Enabled = !WebServerRunning;
            nud_WebServerPort.Enabled = !WebServerRunning;
            nud_WebServerRefresh.Enabled = !WebServerRunning;
        }

        public void StartWebServer()
        {
            // Without HttpListener support the server stays off and nothing else below runs.
            if (System.Net.HttpListener.IsSupported == false)
            {
                ThreadLog("WebZugriff: WebZugriff nicht unterstützt (Ab Windows XP SP2)");
                WebServerRunning = false;
                return;
            }
            try
            {
                Authentification.Password = tb_WebServer_pw.Text;
                // An empty password lets every client in from the start; otherwise everyone must
                // log in first.
                Authentification.IsAllowed = (Authentification.Password.Length > 0) ? false : true;
                Authentification.LoginTimeout = Convert.ToInt32(nud_Webserver_LoginTimeout.Value);
                // LastLogin is set one full timeout into the past, so it already counts as
                // expired: a timeout of 10 at 12:00 gives 11:50.
                Authentification.LastLogin = System.DateTime.Now.AddMinutes(-Authentification.LoginTimeout);
                // Logins from an earlier run are dropped, so every client must log in again after
                // a restart.
                m_WebLogins.Clear();
                Authentification.AllowControl = (cb_WebServer_Control.Checked == true) ? true : false;

                // The template is copied once; edits to the template box only apply from the next
                // start.
                m_WebServerPage = rtf_WebServer.Text;
                
                _listener = new HttpListener();
                _listener.Prefixes.Add(Prefix);
                // The flag turns true only after Start succeeded and a short wait; the listen loop
                // ends at once while it is false.
                WebServerRunning = false;
                _listener.Start();
                FileOperation.WaitM(200);
                WebServerRunning = true;
                // BeginInvoke on the delegate runs the loop on a thread-pool thread and returns at
                // once.
                _cycleResult = new ThreadStart(WebServerListenThread).BeginInvoke(null, null);
                ThreadLog("WebZugriff: WebZugriff gestartet");
            }
            catch (Exception ex)
            {
                ThreadLog("WebZugriff: WebZugriff kann nicht gestartet werden");
                ThreadLog("Fehler: " + ex.Message);
                ThreadLog(ex.StackTrace);
                WebServerRunning = false;
            }
        }

        /// <summary>
        /// Handles requests one after another on a single thread, so the shared Authentification
        /// fields belong to one request at a time.
        /// </summary>
        private void WebServerListenThread()
        {
            while (WebServerRunning == true)
            {
                try
                {
                    // Blocks until a request arrives. After StopWebServer the stopped listener
                    // makes this throw, and with the flag already false the loop ends.
                    HttpListenerContext context = _listener.GetContext();

                    HttpListenerRequest request = context.Request;
                    HttpListenerResponse response = context.Response;
                    // The login state of this request's client.
                    string client = request.RemoteEndPoint.Address.ToString();
                    // TryGetValue loads the client's last request time into LastLogin. For an
                    // unknown client it loads DateTime.MinValue, which the timeout check below
                    // treats as expired.
                    Authentification.IsAllowed = m_WebLogins.TryGetValue(client, out Authentification.LastLogin) || Authentification.Password.Length == 0;

                    // The login is expired when its last request plus the timeout lies before now:
                    // timeout 10, last request 12:00, now 12:11 gives 12:10 < 12:11. A timeout of
                    // 0 never expires, and without a password the client stays allowed.
                    if (DateTime.Compare(Authentification.LastLogin.AddMinutes(Authentification.LoginTimeout), DateTime.Now) < 0 && Authentification.LoginTimeout>0)
                    {
                        Authentification.IsAllowed = (Authentification.Password.Length > 0) ? false : true;
                    }
                    
                    // WebServerResponse may set IsAllowed after a correct password, and it sets
                    // LastLogin to now for every request that passes its login gate.
                    string _Data = WebServerResponse(context.Request);
                    // Only allowed clients are written back, so a failed or expired request does
                    // not refresh an entry.
                    if (Authentification.IsAllowed) m_WebLogins[client] = Authentification.LastLogin;
                    byte[] buffer;

                    // This is a case-sensitive match on the marker returned for .png paths; every
                    // other result is treated as HTML.
                    if (string.Compare(_Data, "picture", false) != 0)
                    {
                        WebServerLog = false;
                        // Only placeholders still left in the text are filled. The raw template,
                        // which still holds %body%, becomes the not-found page, while finished
                        // pages only lose their %meta%.
                        _Data = _Data.Replace("%title%", string.Format("u-Grabber \"404\"")).Replace("%body%", string.Format("Kein Inhalt gefunden")).Replace("%meta%", "").Replace("%backlink%", m_WebServerBL);

                        // Encoding.Default is the system's ANSI code page.
                        buffer = System.Text.Encoding.Default.GetBytes(_Data);
                    }
                    else
                    {
                        try
                        {
                            // The first path segment names an image list index, so "/11.png" gives
                            // index 11. A non-numeric name or an index out of range throws, and
                            // the splash image is sent instead.
                            buffer = FileOperation.Image2ByteArray(il_Icon_1.Images[Convert.ToInt32(Path.GetFileNameWithoutExtension(context.Request.RawUrl.Split('/')[1]))], System.Drawing.Imaging.ImageFormat.Png);
                        }
                        catch (Exception ex)
                        {
                            buffer = FileOperation.Image2ByteArray(u_Grabber.My.MyProject.Forms.frmSplash.pictureBox1.Image, System.Drawing.Imaging.ImageFormat.Png);
                        }
                    }

                    // Every answer, the not-found page included, goes out with status 200.
                    response.StatusCode = 200; // OK
                    response.ContentLength64 = buffer.Length;
                    response.OutputStream.Write(buffer, 0, buffer.Length);
                    // Closing the output stream ends the response. Any failure during a request is
                    // swallowed, and the loop waits for the next request.
                    response.OutputStream.Close();
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Stops the global Webserver
        /// </summary>
        public void StopWebServer()
        {
            if (WebServerRunning == false)
                return;
            // The flag is cleared before Stop so the listen loop does not begin another wait.
            WebServerRunning = false;
            _listener.Stop();
            ThreadLog("WebZugriff: WebZugriff gestoppt");
        }

        /// <summary>
        /// Builds the HTML for one request from its raw URL, or returns "picture" for .png paths.
        /// It also updates Authentification: a correct password sets IsAllowed, and each request
        /// that passes the login gate sets LastLogin.
        /// </summary>
        public string WebServerResponse(HttpListenerRequest ContextRequest)
        {
            string DataStart = ContextRequest.RawUrl;
            string _Data = m_WebServerPage.Replace("%title%", "u-Grabber Webzugriff").Replace("%backlink%", "<a href=\"http://homepage.example/\"  target=\"_blank\">u-Grabber im Internet</a>");
            // The menu links to pages the switch below serves and to icons that the listen loop
            // takes from the image list; %control% is filled further down.
            string _Menu = _Data.Replace("%body%", string.Format("<ul>") + @"<li><a href=Status>" + string.Format(" <img src=\"11.png\"> Status</a></li>") + @"<li><a href=Timer>" + string.Format(" <img src=\"10.png\"> Timer</a></li>") + @"<li><a href=Log>" + string.Format(" <img src=\"12.png\"> Log</a>") + string.Format(" (Anzeige als <a href=Log.txt>Text</a>)</li>") + @"<li><a href=Version>" + string.Format(" <img src=\"20.png\"> Version</a></li>") + string.Format("</ul>%control%"));

            // The form submits by GET to /auth, so its request arrives as /auth?PW= followed by
            // the typed text.
            string _NavPW = "<form action=\"/auth\"><p>Kennwort:<br><input name=\"PW\" type=\"password\" size=\"12\" maxlength=\"15\"></p></form>";

            // Only the first path segment counts, query included: for "/auth?PW=abc" it is
            // "auth?PW=abc". It is accepted when it ends with "PW=" plus the password and then
            // shows the login page; otherwise the root is shown.
            if (DataStart.Split('/')[1].ToLower().StartsWith("auth"))
            {
                if (DataStart.Split('/')[1].EndsWith("PW=" + Authentification.Password))
                {
                    Authentification.IsAllowed = true;
                    DataStart = "/login";
                }
                else
                    DataStart = "/";
            }

            if (Authentification.IsAllowed)
            {
                // Allowed clients get the control box text with %pw% replaced by the password, or
                // nothing when control is off.
                if (Authentification.AllowControl) { _Data = _Menu.Replace("%control%", tb_WebServer_control_body.Text.Replace("%pw%", Authentification.Password)); }
                else { _Data = _Menu.Replace("%control%", ""); }
            }
            else
            {
                // A client that is not allowed gets the login form. The one exception is a segment
                // exactly "control" while control is allowed, which goes on to the switch.
                if (!(string.Compare(DataStart.Split('/')[1].ToLower(), "control", false) == 0 && Authentification.AllowControl == true))
                {
                    _Data = _Data.Replace("%body%", _NavPW);
                    return _Data;
                }
            }
            Authentification.LastLogin = System.DateTime.Now;

            // Commands and special names are handled only for single-segment paths such as
            // "/record&X=True". A path like "/a/b" skips this block and reaches the switch with
            // "a".
            if (DataStart.StartsWith("/") && DataStart.Split('/').Length == 2)
            {
                // The root and favicon requests both get the menu page.
                if (string.Compare(DataStart.Split('/')[1], string.Empty, false) == 0 || DataStart.Split('/')[1].ToLower().StartsWith("favicon"))
                {
                    return _Data;
                }
                else if (DataStart.Split('/')[1].ToLower().EndsWith(".png"))
                {
                    return "picture";
                }
                else if (DataStart.Split('/')[1].ToLower().StartsWith("streamingserver"))
                {
                    if (ShowLog == true)
                    {
                        ThreadLog("WebZugriff: " + string.Format("[{0}] Anfrage empfangen: {1}", ContextRequest.RemoteEndPoint.Address.ToString(), ContextRequest.Url.ToString()));
                    }
                    try
                    {
                        // Invoke runs SetStreamingServer on the form's thread and waits. The text
                        // after the first '=' is the value, so "/streamingserver=True" passes
                        // "True".
                        this.Invoke(new delFromWebServer(this.SetStreamingServer), new object[] { DataStart.Split('/')[1].Split('=')[1] });
                    }
                    catch (Exception exx)
                    {
                    }
                    finally
                    {
                        // Whatever happened, the answer is the status page.
                        DataStart = "/Status";
                    }
                }
                else if (DataStart.Split('/')[1].ToLower().StartsWith("record"))
                {
                    if (ShowLog == true)
                    {
                        ThreadLog("WebZugriff: " + string.Format("[{0}] Anfrage empfangen: {1}", ContextRequest.RemoteEndPoint.Address.ToString(), ContextRequest.Url.ToString()));
                    }
                    // The current box is switched only for this command and restored in finally.
                    string oldValue = Settings.AktuelleDBox;
                    try
                    {
                        // For "/record&X=True", the text after '&' and up to '=' gives "X" as the
                        // box, and the text after the first '=' gives "True". A segment without
                        // '&' or '=' throws, and nothing is recorded.
                        Settings.AktuelleDBox = DataStart.Split('/')[1].Split('&')[1].Split('=')[0];
                        HttpD.AktuellerHTTP = Settings.AktuelleDBox;
                        // Invoke waits for SetRecordFromWeb, so the restore below happens only
                        // after the record handler has run with the temporary box.
                        this.Invoke(new delFromWebServer(this.SetRecordFromWeb), new object[] { DataStart.Split('/')[1].Split('=')[1] });
                    }
                    catch (Exception exx)
                    {
                    }
                    finally
                    {
                        Settings.AktuelleDBox = oldValue;
                        HttpD.AktuellerHTTP = oldValue;
                        DataStart = "/Status";
                    }
                }
            }

            // The segment is lower-cased, so the "/Status" set above matches "status". It must
            // match exactly; with a query string attached it falls to default.
            switch (DataStart.Split('/')[1].ToLower())
            {
                case ("status"):
                    return CreateStatusList("");
                case ("timer"):
                    return CreateTimerList("");
                case ("control"):
                    if (Authentification.AllowControl == true)
                    {
                        return SetPowerFromWeb(DataStart.Replace("?", ""));
                    }
                    else
                    {
                        // The raw template goes back with its placeholders, which the listen loop
                        // then fills as the not-found page.
                        return m_WebServerPage;
                    }
                case ("log"):
                    return CreateLog();
                case ("log.txt"):
                    return CreateLogTxt();
                case ("version"):
                    return CreateVersion();
                case ("login"):
                    // The login page sends the browser to the root after two seconds, where the
                    // stored login now shows the menu.
                    _Data = m_WebServerPage.Replace("%title%", "u-Grabber Login").Replace("%meta%", string.Format("<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"{0}; URL=/\">", 2)).Replace("%body%", "Login erfolgreich. Zur " + m_WebServerBL).Replace("%backlink%", m_WebServerBL + string.Format("<font size=1> Weiterleitung in {0} sek.", 2));
                    break;
                default:
                    // Unknown names get the raw template, which becomes the not-found page.
                    return m_WebServerPage;
            }
            return _Data;
        }

        /// <summary>
        /// Convert.ToBoolean accepts "True" or "False" in any case; any other text throws and is
        /// ignored. The box is only set when its state differs.
        /// </summary>
        public void SetStreamingServer(string Start)
        {
            try
            {
                if (cb_ss_start.Checked != Convert.ToBoolean(Start))
                {
                    cb_ss_start.Checked = Convert.ToBoolean(Start);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Exact, case-sensitive "True" or "False" run the same click handlers as the toolbar
        /// buttons; any other value does nothing.
        /// </summary>
        public void SetRecordFromWeb(string Start)
        {
            if (string.Compare(Start, "True", false) == 0)
            {
                Tsb_RecordStartClick(tsb_RecordStart, EventArgs.Empty);
            }
            else if (string.Compare(Start, "False", false) == 0)
            {
                Tsb_RecordStopClick(tsb_RecordStop, EventArgs.Empty);
            }
        }
        #endregion

        #region "FTP"
        //Download, Delete
        private void FTPDelete(object sender, DoWorkEventArgs e)
        {
            // Split at the last '|', which a remote name may contain.
            int Cut = e.Argument.ToString().LastIndexOf('|');
            // For "/dir/a|b.txt|File" this gives the path "/dir/a|b.txt" and the type "File".
            string tRemoteFile = e.Argument.ToString().Substring(0, Cut);
            string tType = e.Argument.ToString().Substring(Cut + 1);

            try
            {
                // Only the exact text "File" deletes a file. Any other type deletes a directory
                // and sets FTPClientDirectoryOp, just as creating a directory does.
                if (tType == "File")
                {
                    ThreadLog("FTPClient: Lösche '" + tRemoteFile + "'");
                    uFTPClient.DeleteFile(FTPTimeOut, tRemoteFile);
                    ThreadLog("FTPClient: Löschen komplett");
                }
                else
                {
                    ThreadLog("FTPClient: Lösche '" + tRemoteFile + "'");
                    uFTPClient.DeleteDirectory(FTPTimeOut, tRemoteFile);
                    ThreadLog("FTPClient: Löschen komplett");
                    FTPClientDirectoryOp = true;
                }
            }
            catch (FtpErrorException ex)
            {
                // A server refusal arrives as FtpErrorException and is only logged.
                ThreadLog("FTPClient: Löschen nicht erlaubt");
            }
            catch (Exception ex)
            {
                ThreadLog("FTPClient: " + ex.Message + CRLF + ex.StackTrace);
            }
        }

        /// <summary>
        /// Needs a selected item: its third column is the current rights passed to the dialog, and
        /// its fourth is the remote path.
        /// </summary>
        public void Btn_FTP_SetRightsClick(object sender, EventArgs e)
        {
            frmCHMOD CHMOD = new frmCHMOD();

            if (CHMOD.Show(lv_FTPFileList.SelectedItems[0].SubItems[2].Text) == DialogResult.OK)
            {
                tp_OpenUI_10.Enabled = false;
                FTPActionCancel.Visible = true;
                System.ComponentModel.BackgroundWorker FTPChmodWorker = new System.ComponentModel.BackgroundWorker();

                FTPChmodWorker.DoWork += FTPChmod;
                FTPChmodWorker.RunWorkerCompleted += FTPActionDone;
                // The ping timer's Tick handler is removed before the worker sends its command
                // over uFTPClient.
                t_FTP_Ping.Tick -= T_FTP_PingTick;
                // The three label texts are joined with no separator, so "7", "5" and "5" become
                // "755", placed after the path and '|'.
                FTPChmodWorker.RunWorkerAsync(lv_FTPFileList.SelectedItems[0].SubItems[3].Text + "|" + CHMOD.label1.Text + CHMOD.label2.Text + CHMOD.label3.Text);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It splits its argument like FTPDelete, sends a raw SITE
        /// CHMOD, and logs both the command and the server's raw reply.
        /// </summary>
        public void FTPChmod(object sender, DoWorkEventArgs e)
        {
            // Split at the last '|', which a remote name may contain.
            int Cut = e.Argument.ToString().LastIndexOf('|');
            string tRemoteFile = e.Argument.ToString().Substring(0, Cut);
            string tRights = e.Argument.ToString().Substring(Cut + 1);

            try
            {
                ThreadLog("SITE CHMOD " + tRights + " " + tRemoteFile);
                ThreadLog(uFTPClient.SendCommand(FTPTimeOut, "SITE CHMOD " + tRights + " " + tRemoteFile).RawString);
            }
            catch (FtpErrorException ex)
            {
                ThreadLog("FTPClient: Rechte setzen nicht erlaubt");
            }
            catch (Exception ex)
            {
                ThreadLog("FTPClient: " + ex.Message + CRLF + ex.StackTrace);
            }
        }

        public void Lv_FTPFileListMouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Items whose icon is neither 18 nor 15 are downloaded; icon 15 moves the tree to
                // the node of the same name, and icon 18 does nothing.
                if (!(lv_FTPFileList.SelectedItems[0].ImageIndex == 18 | lv_FTPFileList.SelectedItems[0].ImageIndex == 15))
                {
                    // The download target is the item's name inside the user's temp folder.
                    FTPClientTempFile = Path.Combine(Path.GetTempPath(), lv_FTPFileList.SelectedItems[0].Text);

                    tp_OpenUI_10.Enabled = false;
                    System.ComponentModel.BackgroundWorker FTPDownloadWorker = new System.ComponentModel.BackgroundWorker();

                    FTPDownloadWorker.DoWork += FTPDownload;
                    FTPDownloadWorker.RunWorkerCompleted += FTPActionDone;
                    t_FTP_Ping.Tick -= T_FTP_PingTick;
                    FTPClientDoubleClick = true;

                    // The worker argument holds the remote path, the temp file, the item's second
                    // column and "False", separated by '|'.
                    FTPDownloadWorker.RunWorkerAsync(lv_FTPFileList.SelectedItems[0].SubItems[3].Text + "|" + FTPClientTempFile + "|" + lv_FTPFileList.SelectedItems[0].SubItems[1].Text + "|" + Convert.ToString(false));

                }
                else if (lv_FTPFileList.SelectedItems[0].ImageIndex == 15)
                {
                    // At the top node the children of Nodes[0] are searched, otherwise those of
                    // the selected node. The match is case-sensitive, and the first hit is
                    // selected.
                    if (!Equals(tv_FTPDirectoryList.SelectedNode, tv_FTPDirectoryList.TopNode))
                    {
                        foreach (TreeNode Node in tv_FTPDirectoryList.SelectedNode.Nodes)
                        {
                            if (string.Compare(Node.Text, lv_FTPFileList.SelectedItems[0].Text, false) == 0)
                            {
                                tv_FTPDirectoryList.SelectedNode = Node;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (TreeNode Node in tv_FTPDirectoryList.Nodes[0].Nodes)
                        {
                            if (string.Compare(Node.Text, lv_FTPFileList.SelectedItems[0].Text, false) == 0)
                            {
                                tv_FTPDirectoryList.SelectedNode = Node;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a double-click with nothing selected, are only logged when the
                // debug log is on.
                if (cb_ShowDebugLog.Checked)
                {
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
                }
            }
        }

        public void Btn_FTP_RenameClick(object sender, EventArgs e)
        {
            string TextAbfrage = "Bitte den neuen Namen eingeben";
            string TextTitle = "FTP-umbenennen";
            string TextDefault = lv_FTPFileList.SelectedItems[0].Text;
            string TextType = lv_FTPFileList.SelectedItems[0].SubItems[5].Text;

            // This rename runs on the UI thread, without a worker.
            string Textret = Interaction.InputBox(TextAbfrage, TextTitle, TextDefault, -1, -1);
            // Cancel returns "", so nothing is renamed then.
            if (Textret.Length > 0 && string.Compare(Textret, TextDefault, false) != 0)
            {
                try
                {
                    ThreadLog("FTPClient: Benenne '" + TextDefault + "' nach '" + Textret + "' um");
                    string tPath = lv_FTPFileList.SelectedItems[0].SubItems[3].Text;
                    // The directory part up to the last '/' is kept, so renaming "/dir/a.txt" to
                    // "b.txt" gives "/dir/b.txt".
                    uFTPClient.RenameFile(FTPTimeOut, tPath, tPath.Substring(0, tPath.LastIndexOf('/') + 1) + Textret);
                }
                catch (FtpErrorException ex)
                {
                    ThreadLog("FTPClient: Umbenennen nicht erlaubt");
                }
                catch (Exception ex)
                {
                    ThreadLog("FTPClient: " + ex.Message + CRLF + ex.StackTrace);
                }
                finally
                {
                    // After a directory rename the selected tree node is collapsed; FTPActionDone
                    // runs whether or not the rename worked.
                    if (string.Compare(TextType, "Directory", false) == 0)
                    {
                        tv_FTPDirectoryList.SelectedNode.Collapse();
                    }
                    FTPActionDone(null, null);
                }
            }
        }
        public void Btn_FTP_CreateDirectoryClick(object sender, EventArgs e)
        {
            // The selected node's Tag holds the directory path, and the new name is appended after
            // a '/'.
            string RemoteDir = Conversions.ToString(tv_FTPDirectoryList.SelectedNode.Tag + "/");

            string TextAbfrage = "Bitte den neuen Verzeichnisnamen eingeben" + CRLF +
                "Das Verzeichnis wird erstellt in: " + CRLF +
                RemoteDir;
            string TextTitle = "Verzeichnis erstellen";
            string TextDefault = string.Empty;
            string Textret = Interaction.InputBox(TextAbfrage, TextTitle, TextDefault, -1, -1);
            // InputBox returns an empty string on cancel, which equals the empty default, so
            // nothing is created.
            if (string.Compare(Textret, TextDefault, false) != 0)
            {
                try
                {
                    ThreadLog("FTPClient: Erstelle Verzeichnis '" + Textret + "' in '" + RemoteDir + "'");
                    ThreadLog(uFTPClient.CreateDirectory(FTPTimeOut, RemoteDir + Textret));
                }
                catch (FtpErrorException ex)
                {
                    ThreadLog("FTPClient: Erstellen nicht erlaubt");
                }
                catch (Exception ex)
                {
                    ThreadLog("FTPClient: " + ex.Message + CRLF + ex.StackTrace);
                }
                finally
                {
                    FTPClientDirectoryOp = true;
                    FTPActionDone(null, null);
                }
            }
        }

        public void Lv_FTPFileListColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            lv_FTPFileList.Sort();
        }
        #endregion

        #region "External Stuff"
        /// <summary>
        /// Sets the port of the global Webserver
        /// </summary>
        public string Prefix
        {
            get
            { return _Prefix; }
            set
            {
                Hostname = config.ReadString("Extras", "Hostname", "*");
                if (WebServerRunning == false)
                {
                    _Prefix = string.Format("http://{0}:{1}/", Hostname, value);
                }
                else
                {
                    // The listener only takes its prefix in StartWebServer, so here the new prefix
                    // is just stored for the next start.
                    _Prefix = string.Format("http://{0}:{1}/", Hostname, value);
                    ThreadLog("WebZugriff: Portänderung wird beim nächsten Start wirksam");
                }
            }
        }

        /// <summary>
        /// Gets and sets the current content of the Webserver
        /// </summary>
        public string Content
        {
            get
            { return _content; }
            set
            {
                _content = value;
            }
        }

        /// <summary>
        /// Global definition if the Web server is Running or not
        /// </summary>
        /// <term>True = Webserver runs</term>
        /// <term>False = Webserver doesnt runs</term>
        public bool WebServerRunning
        {
            get
            { return _WebServerRunning; }
            // Only this class changes the flag, and the listen loop checks it on each pass.
            private set
            {
                _WebServerRunning = value;
            }
        }
        #endregion
    }
}
