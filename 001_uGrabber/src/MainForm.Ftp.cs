/*
 * Drives the form's FTP browser: it connects to the box chosen in the toolbar, fills a lazily
 * expanded folder tree and a file list, and runs download, upload and delete as background
 * workers. The connect button's caption doubles as the connection state, and every handler shares
 * the single uFTPClient connection, so each one first changes to "/" before listing or
 * transferring. A background action disables the tab page, shows the cancel control and detaches
 * the ping tick handler. FTPActionDone then runs on completion to re-enable the page, reload the
 * tree and list, and optionally open a fetched file in the editor.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BytesRoad.Net.Ftp;
using System.Timers;

namespace u_Grabber
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Toggles the connection. If the sender's caption says the form is connected, it
        /// disconnects; otherwise it resolves the box's IP, checks it by ping, connects on port 21,
        /// logs in and fills the root level of the tree and list. The caption is read and written
        /// by late binding, so any sender with a text property works.
        /// </summary>
        public void Btn_FTP_ConnectClick(object sender, System.EventArgs e)
        {
            this.tv_FTPDirectoryList.Nodes.Clear();
            this.lv_FTPFileList.Items.Clear();
            bool sideTrip = false;
            string curdir = "";
            // The caption is the only record of the connection state here: the disconnect caption
            // means a session is open and this click should close it.
            if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, "text", new object[0], null, null, null), "Verbindung trennen", false))
            {
                try
                {
                    NewLateBinding.LateSet(sender, null, "text", new object[] { "Verbindung herstellen" }, null, null);
                    // A session may already have dropped, so Disconnect is only called while the
                    // client still reports itself connected.
                    if (uFTPClient.IsConnected)
                    {
                        uFTPClient.Disconnect(FTPTimeOut);
                    }
                    ThreadLog("FTPClient: Verbindung getrennt");
                    // Refreshes the button states for the now stale list, with no sender or event
                    // arguments.
                    this.Lv_FTPFileListSelectedIndexChanged(null, null);
                    this.t_FTP_Ping.Enabled = false;
                    return;
                }
                catch (Exception ex)
                {
                    ThreadLog("FTPClient: " + ex.Message + this.CRLF + ex.StackTrace);
                    ProjectData.ClearProjectError();
                    return;
                }
            }
            // The caption is switched before the attempt, so every early return below must set it
            // back to the connect caption.
            NewLateBinding.LateSet(sender, null, "text", new object[] { "Verbindung trennen" }, null, null);
            string IP = string.Empty;

            // Single quotes in the box name are doubled for the DataTable filter, so a name such
            // as O'Box becomes 'O''Box' and cannot end the string literal early.
            if (this.m_dt_Dbox.Select("BoxName = '" + this.tscb_AktuellDBox.Text.Replace("'", "''") + "'").Length > 0)
            {
                IP = Conversions.ToString(this.m_dt_Dbox.Select("BoxName = '" + this.tscb_AktuellDBox.Text.Replace("'", "''") + "'")[0]["IP"]);
            }
            else
            {
                NewLateBinding.LateSet(sender, null, "text", new object[] { "Verbindung herstellen" }, null, null);
                ThreadLog("FTPClient: Keine Box gewählt");
                return;
            }
            // An empty IP column resets the caption and returns without a log entry, unlike the
            // unknown box case above.
            if (IP.Length > 0)
            {
                if (!this.Ping(IP, 50))
                {
                    ThreadLog("FTPClient: Server '" + IP + "' nicht erreichbar");
                    NewLateBinding.LateSet(sender, null, "text", new object[] { "Verbindung herstellen" }, null, null);
                    return;
                }
            }
            else
            {
                NewLateBinding.LateSet(sender, null, "text", new object[] { "Verbindung herstellen" }, null, null);
                return;
            }
            try
            {
                // A new client is made on each connect. On any failure the catch blocks dispose it
                // and set the field to null, and the null check below uses that to tell success
                // from failure.
                this.uFTPClient = new FtpClient();
                this.uFTPClient.Connect(FTPTimeOut, IP, 21);
                this.uFTPClient.Login(FTPTimeOut, this.tb_ftp_user.Text, this.tb_ftp_pw.Text);
                // Changes to "/" and reads the working directory back by PWD, so curdir is the
                // server's own spelling of the root and the base for every node Tag below.
                this.uFTPClient.ChangeDirectory(FTPTimeOut, "/");
                curdir = GetFTPDirectory(this.uFTPClient.SendCommand(FTPTimeOut, "PWD").RawString);
            }
            catch (FtpTimeoutException TimeOut)
            {
                ThreadLog("FTPClient: TimeOut bei Verbindung zum Server");
                this.uFTPClient.Dispose();
                this.uFTPClient = null;
                NewLateBinding.LateSet(sender, null, "text", new object[] { "Verbindung herstellen" }, null, null);
                ProjectData.ClearProjectError();
            }
            catch (Exception ex2)
            {
                ThreadLog("FTPClient: Fehler bei Verbindung zum Server");
                ThreadLog("FTPClient: " + ex2.Message + this.CRLF + ex2.StackTrace);
                this.uFTPClient.Dispose();
                this.uFTPClient = null;
                NewLateBinding.LateSet(sender, null, "text", new object[] { "Verbindung herstellen" }, null, null);
                ProjectData.ClearProjectError();
            }
            if (this.uFTPClient == null)
            {
                ThreadLog("FTPClient: Verbindungsversuch abgebrochen");
            }
            else
            {
                // The ping timer runs only while a session is open; the disconnect path turns it
                // off again.
                this.t_FTP_Ping.Enabled = true;
                TreeNode trootnode = this.tv_FTPDirectoryList.Nodes.Add("/");
                try
                {
                    ThreadLog("FTPClient: Verbinde mit " + IP);
                    Update();
                    // Lists the current directory, which is "/" after the ChangeDirectory above,
                    // with a fixed 2000 in place of FTPTimeOut.
                    FtpItem[] fl = this.uFTPClient.GetDirectoryList(2000);
                    int _fi = 0;
                    checked
                    {
                        for (; _fi < fl.Length; _fi++)
                        {
                            FtpItem fi = fl[_fi];
                            // Pumps UI messages on each item so the form stays responsive during a
                            // long listing, but other handlers can run while this loop is in
                            // progress.
                            Application.DoEvents();
                            TreeNode ft;
                            ListViewItem lw;
                            if (fi.ItemType == FtpItemType.Directory)
                            {
                                // The Tag holds the remote path that later calls pass to
                                // GetDirectoryList; with curdir "/" and a folder "var" it becomes
                                // "/var".
                                ft = trootnode.Nodes.Add(fi.Name);
                                ft.Tag = curdir + fi.Name;
                                // The placeholder child makes the tree show an expand glyph.
                                // Tv_FTPDirectoryListBeforeExpand clears it and loads the real
                                // subfolders on first expansion.
                                ft.Nodes.Add("dummy");
                                lw = this.lv_FTPFileList.Items.Add(fi.Name);
                                // Image 15 marks folder-like entries;
                                // Lv_FTPFileListSelectedIndexChanged checks this index to keep
                                // Download disabled for them.
                                lw.ImageIndex = 15;
                            }
                            else if (fi.ItemType == FtpItemType.Link)
                            {
                                lw = this.lv_FTPFileList.Items.Add(fi.Name);
                                // A link whose target has no extension is treated as a folder: it
                                // gets a tree node and image 15. A target such as "/etc/rc.sh" has
                                // an extension, so it is listed as a plain entry with image 18.
                                if (Operators.CompareString(Path.GetExtension(fi.RefName), string.Empty, false) == 0)
                                {
                                    ft = trootnode.Nodes.Add(fi.Name);
                                    ft.Tag = curdir + fi.Name;
                                    ft.Nodes.Add("dummy");
                                    lw.ImageIndex = 15;
                                }
                                else
                                {
                                    lw.ImageIndex = 18;
                                }
                            }
                            else
                            {
                                lw = this.lv_FTPFileList.Items.Add(fi.Name);
                                string ext = Path.GetExtension(fi.Name);
                                // Extension checks use the case-sensitive overload, so ".XML"
                                // falls through to the generic image 18.
                                if (Operators.CompareString(ext, ".conf", false) == 0)
                                {
                                    lw.ImageIndex = 17;
                                }
                                else if (Operators.CompareString(ext, ".xml", false) == 0)
                                {
                                    lw.ImageIndex = 16;
                                }
                                else if ((Operators.CompareString(ext, ".sh", false) == 0) | (Operators.CompareString(ext, ".end", false) == 0) | (Operators.CompareString(ext, ".start", false) == 0))
                                {
                                    lw.ImageIndex = 19;
                                }
                                else
                                {
                                    lw.ImageIndex = 18;
                                }
                            }
                            // Subitem order is fixed: 1 size, 2 permissions, 3 full path, 4 date,
                            // 5 item type name. Download reads 1 and 3, and delete and rename
                            // checks read 5, so the order must stay in step with them.
                            lw.SubItems.Add(Conversions.ToString(fi.Size));
                            lw.SubItems.Add(fi.Permissions);
                            // Doubled slashes are collapsed because curdir "/" plus "/" plus "etc"
                            // gives "//etc", which becomes "/etc".
                            lw.SubItems.Add((curdir + "/" + fi.Name).Replace("//", "/"));
                            lw.SubItems.Add(Conversions.ToString(fi.Date));
                            // Stores the enum name such as "File", "Directory" or "Link", which
                            // other handlers compare as text.
                            lw.SubItems.Add(Enum.GetName(fi.ItemType.GetType(), fi.ItemType));
                            lw.ToolTipText = "Größe: " + FileOperation.GetFileSize(fi.Size, FileSize.SizeAs.Dyn);
                        }
                        this.tv_FTPDirectoryList.SelectedNode = this.tv_FTPDirectoryList.TopNode;
                    }
                }
                catch (Exception ex3)
                {
                    ThreadLog("FTPClient: " + ex3.Message + this.CRLF + ex3.StackTrace);
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    // In WinForms a width of -1 fits the column to its longest item and -2 fits it
                    // to the header. Column 3, the full path, keeps its set width. This is in
                    // finally, so the columns are resized even after a failed listing.
                    lv_FTPFileList.Columns[0].Width = -1;
                    lv_FTPFileList.Columns[1].Width = -1;
                    lv_FTPFileList.Columns[2].Width = -1;
                    lv_FTPFileList.Columns[4].Width = -1;
                    lv_FTPFileList.Columns[5].Width = -2;
                }
            }
        }

        /// <summary>
        /// Loads the subfolders of a tree node on demand. A null event argument means it was called
        /// directly, as FTPActionDone does after a directory change, and the selected node is used
        /// instead.
        /// </summary>
        public void Tv_FTPDirectoryListBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode trootnode;
            if (e == null)
            {
                trootnode = this.tv_FTPDirectoryList.SelectedNode;
            }
            else
            {
                trootnode = e.Node;
            }
            // Removes the placeholder or any earlier children so a repeated expansion does not add
            // duplicates.
            trootnode.Nodes.Clear();
            try
            {
                // Returns the shared connection to "/" because other actions may have left it
                // elsewhere; the listing below uses the absolute path in the Tag.
                this.uFTPClient.ChangeDirectory(FTPTimeOut, "/");
                string curdir = GetFTPDirectory(this.uFTPClient.SendCommand(FTPTimeOut, "PWD").RawString);
                Update();
                // Only folders and folder-like links become child nodes here; files appear only in
                // the list view.
                FtpItem[] fl = this.uFTPClient.GetDirectoryList(FTPTimeOut, Conversions.ToString(trootnode.Tag));
                int _fi = 0;
                checked
                {
                    while (_fi < fl.Length)
                    {
                        FtpItem fi = fl[_fi];
                        Application.DoEvents();
                        if (fi.ItemType == FtpItemType.Directory)
                        {
                            var ft = trootnode.Nodes.Add(fi.Name);
                            // The child path is the parent Tag plus "/" plus the name, so "/var"
                            // and "etc" give "/var/etc". Unlike the list paths, this Tag is not
                            // cleared of doubled slashes.
                            ft.Tag = Operators.ConcatenateObject(Operators.ConcatenateObject(trootnode.Tag, "/"), fi.Name);
                            ft.Nodes.Add("dummy");
                        }
                        else if ((fi.ItemType == FtpItemType.Link) && 
                            (Operators.CompareString(Path.GetExtension(fi.RefName), string.Empty, false) == 0))
                        {
                            var ft = trootnode.Nodes.Add(fi.Name);
                            // Links whose target has no extension get a node and placeholder just
                            // like real directories, matching the rule in the connect handler.
                            ft.Tag = Operators.ConcatenateObject(Operators.ConcatenateObject(trootnode.Tag, "/"), fi.Name);
                            ft.Nodes.Add("dummy");
                        }
                        _fi++;
                    }
                }
            }
            catch (Exception ex)
            {
                ThreadLog("FTPClient: " + ex.Message + this.CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows the contents of the selected folder in the list view. Expanding the node first
        /// lets the tree load its subfolders through the before-expand handler when the node is
        /// collapsed.
        /// </summary>
        public void Tv_FTPDirectoryListAfterSelect(object sender, TreeViewEventArgs e)
        {
            string dir;
            try
            {
                // FTPActionDone calls this with a null event argument, so the selected node stands
                // in for the event's node.
                if (e != null)
                {
                    dir = Conversions.ToString(e.Node.Tag);
                    e.Node.Expand();
                }
                else
                {
                    dir = Conversions.ToString(this.tv_FTPDirectoryList.SelectedNode.Tag);
                    this.tv_FTPDirectoryList.SelectedNode.Expand();
                }
            }
            catch (Exception ex)
            {
                ThreadLog("FTPClient: " + ex.Message + this.CRLF + ex.StackTrace);
                // If reading the node fails, for example when nothing is selected, the list is
                // still cleared and the listing goes ahead with an empty path.
                dir = "";
                ProjectData.ClearProjectError();
            }
            this.lv_FTPFileList.Items.Clear();
            ListViewItem lv = null;
            try
            {
                this.uFTPClient.ChangeDirectory(FTPTimeOut, "/");
                string curdir = GetFTPDirectory(this.uFTPClient.SendCommand(FTPTimeOut, "PWD").RawString);
                // Lists the folder named by the node's Tag; files, folders and links are added
                // with the same images and subitem order as in the connect handler.
                FtpItem[] dl = this.uFTPClient.GetDirectoryList(FTPTimeOut, dir);
                int _i = 0;
                checked
                {
                    while (_i < dl.Length)
                    {
                        FtpItem I = dl[_i];
                        if (I.ItemType == FtpItemType.File)
                        {
                            lv = this.lv_FTPFileList.Items.Add(I.Name);
                            string ext = Path.GetExtension(I.Name);
                            if (Operators.CompareString(ext, ".conf", false) == 0)
                            {
                                lv.ImageIndex = 17;
                            }
                            else if (Operators.CompareString(ext, ".xml", false) == 0)
                            {
                                lv.ImageIndex = 16;
                            }
                            else if ((Operators.CompareString(ext, ".sh", false) == 0) | (Operators.CompareString(ext, ".end", false) == 0) | (Operators.CompareString(ext, ".start", false) == 0))
                            {
                                lv.ImageIndex = 19;
                            }
                            else
                            {
                                lv.ImageIndex = 18;
                            }
                        }
                        else if (I.ItemType == FtpItemType.Directory)
                        {
                            lv = this.lv_FTPFileList.Items.Add(I.Name);
                            lv.ImageIndex = 15;
                        }
                        else if (I.ItemType == FtpItemType.Link)
                        {
                            lv = this.lv_FTPFileList.Items.Add(I.Name);
                            if (Operators.CompareString(Path.GetExtension(I.RefName), string.Empty, false) == 0)
                            {
                                lv.ImageIndex = 15;
                            }
                            else
                            {
                                lv.ImageIndex = 18;
                            }
                        }
                        lv.SubItems.Add(Conversions.ToString(I.Size));
                        lv.SubItems.Add(I.Permissions);
                        // The path column joins the folder path and the name and collapses "//",
                        // so a root Tag "/" plus "a.conf" gives "/a.conf".
                        lv.SubItems.Add((dir + "/" + I.Name).Replace("//", "/"));
                        lv.SubItems.Add(Conversions.ToString(I.Date));
                        lv.SubItems.Add(Enum.GetName(I.ItemType.GetType(), I.ItemType));
                        lv.ToolTipText = "Größe: " + FileOperation.GetFileSize(I.Size, FileSize.SizeAs.Dyn);
                        _i++;
                    }
                }
            }
            catch (Exception ex2)
            {
                ThreadLog("FTPClient: " + ex2.Message + this.CRLF + ex2.StackTrace);
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.lv_FTPFileList.Columns[0].Width = -1;
                this.lv_FTPFileList.Columns[1].Width = -1;
                this.lv_FTPFileList.Columns[2].Width = -1;
                this.lv_FTPFileList.Columns[4].Width = -1;
                this.lv_FTPFileList.Columns[5].Width = -2;
                // The list was just rebuilt and the old selection is gone, so the button states
                // are worked out again here in finally.
                this.Lv_FTPFileListSelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Sets the FTP buttons from the current selection. With nothing selected, rename,
        /// download, delete and set rights are all disabled.
        /// </summary>
        public void Lv_FTPFileListSelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.FTPActionCancel.Visible = false;
            this.btn_FTP_SetRights.Enabled = (this.lv_FTPFileList.SelectedItems.Count != 0);
            if (this.btn_FTP_SetRights.Enabled)
            {
                // Rename is only switched on here, never off, so for a selected Link it keeps
                // whatever state it had before.
                if (Operators.CompareString(this.lv_FTPFileList.SelectedItems[0].SubItems[5].Text, "Link", false) != 0)
                {
                    this.btn_FTP_Rename.Enabled = this.btn_FTP_SetRights.Enabled;
                }
                // Download stays untouched for image 15, which marks folders and folder-like
                // links.
                if (this.lv_FTPFileList.SelectedItems[0].ImageIndex != 15)
                {
                    this.btn_FTP_Download.Enabled = this.btn_FTP_SetRights.Enabled;
                }
                this.btn_FTP_Delete.Enabled = this.btn_FTP_SetRights.Enabled;
            }
            else
            {
                this.btn_FTP_Rename.Enabled = this.btn_FTP_SetRights.Enabled;
                this.btn_FTP_Download.Enabled = this.btn_FTP_SetRights.Enabled;
                this.btn_FTP_Delete.Enabled = this.btn_FTP_SetRights.Enabled;
            }
            // Negating 1 gives all bits set, so the mask yields the node count when a node is
            // selected and 0 when none is; with a selection and 3 nodes, -1 & 3 = 3, so Upload is
            // enabled.
            this.btn_FTP_Upload.Enabled = ((-(((this.tv_FTPDirectoryList.SelectedNode == null) ? 0 : 1)) & this.tv_FTPDirectoryList.Nodes.Count) != 0);
            this.btn_FTP_CreateDirectory.Enabled = this.btn_FTP_Upload.Enabled;
        }

        /// <summary>
        /// Completion handler shared by the background workers. BackgroundWorker raises it on the
        /// thread that started the worker, so it can update controls directly.
        /// </summary>
        private void FTPActionDone(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.tp_OpenUI_10.Enabled = true;
                this.FTPActionCancel.Visible = false;
                // After a directory change the selected node's children are reloaded first, so the
                // tree is current before the list is refreshed.
                if (this.FTPClientDirectoryOp)
                {
                    this.Tv_FTPDirectoryListBeforeExpand(null, null);
                    this.FTPClientDirectoryOp = false;
                }
                this.Tv_FTPDirectoryListAfterSelect(null, null);
                // When the action was a download for editing, the temp file is loaded into the
                // editor and the edit button is clicked. The return inside try still runs the
                // finally block below.
                if (this.FTPClientDoubleClick)
                {
                    this.rtf_UnixEdit.Text = string.Empty;
                    if (File.Exists(this.FTPClientTempFile))
                    {
                        // The last argument lets a byte order mark override the UTF-8 default.
                        StreamReader file = new StreamReader(this.FTPClientTempFile, UTF8Encoding.UTF8, true);
                        this.rtf_UnixEdit.Text = file.ReadToEnd();
                        file.Close();
                        ThreadLog("UnixEdit: Datei geladen - " + this.FTPClientTempFile);
                        this.ofd_UnixEdit.FileName = this.FTPClientTempFile;
                        this.btn_UNIXEdit.PerformClick();
                    }
                    this.FTPClientDoubleClick = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                ThreadLog("FTPClient: " + ex.Message + this.CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Every background action removes the ping tick handler before it starts. The
                // handler is removed and added back here in finally, so it is attached exactly once,
                // also after a rename or mkdir that calls this without a worker.
                this.t_FTP_Ping.Tick -= new EventHandler(this.T_FTP_PingTick);
                this.t_FTP_Ping.Tick += new EventHandler(this.T_FTP_PingTick);
            }
        }

        /// <summary>
        /// Asks for a local target, then asks whether an existing file should be resumed by
        /// appending, and starts FTPDownload on a background worker.
        /// </summary>
        public void Btn_FTP_DownloadClick(object sender, System.EventArgs e)
        {
            SaveFileDialog sfile = new SaveFileDialog();
            bool resume = false;
            sfile.Title = "Download von " + this.lv_FTPFileList.SelectedItems[0].SubItems[3].Text;
            sfile.FileName = this.lv_FTPFileList.SelectedItems[0].Text;
            // The dialog's own overwrite prompt is off because the InfoBox question below handles
            // an existing file with an append or recreate choice.
            sfile.OverwritePrompt = false;
            if (sfile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(sfile.FileName))
                {
                    // OK means append to the existing local file; cancel leaves resume false, so
                    // FTPDownload recreates it.
                    if (this.InfoBox.ShowDialog("Datei existiert auf dem Ziel", "Rückfrage", "Die Datei '" + Path.GetFileName(sfile.FileName) + "' existiert bereits" + this.CRLF + "auf dem Zieldatenträger." + this.CRLF + "Soll die Datei an die vorhandene angehängt werden(Bestätigen) oder" + this.CRLF + "neu erstellt werden(Abbrechen)?", InfoBoxIcons.InfoMessageIcon.Question, 0, false) == System.Windows.Forms.DialogResult.OK)
                    {
                        resume = true;
                    }
                }
                // Disabling the tab page keeps the user from starting another action on the shared
                // client while the worker is running; FTPActionDone enables it again.
                this.tp_OpenUI_10.Enabled = false;
                this.FTPActionCancel.Visible = true;
                BackgroundWorker bg = new BackgroundWorker();
                bg.DoWork += new DoWorkEventHandler(this.FTPDownload);
                bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.FTPActionDone);
                // The ping tick handler is detached for the length of the transfer; FTPActionDone
                // attaches it again in its finally block.
                this.t_FTP_Ping.Tick -= new EventHandler(this.T_FTP_PingTick);
                // The worker argument is "remote path|local path|size|resume". FTPDownload reads
                // the fields by position, so this order must match it. A '|' inside the local path
                // would shift the fields.
                bg.RunWorkerAsync(this.lv_FTPFileList.SelectedItems[0].SubItems[3].Text + "|" + sfile.FileName + "|" + this.lv_FTPFileList.SelectedItems[0].SubItems[1].Text + "|" + Conversions.ToString(resume));
            }
        }

        /// <summary>
        /// Runs on the worker thread and copies a remote file into a local file, either from the
        /// start or from the local length onward.
        /// </summary>
        private void FTPDownload(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The fields are tied to the order built in Btn_FTP_DownloadClick. They are counted
            // from the end, so a '|' in the remote path stays part of it.
            string[] Args = Conversions.ToString(e.Argument).Split('|');
            // For "/a|b.txt|C:\x.txt|1024|True" the split gives five fields: Source joins the
            // first two back to "/a|b.txt", Target is "C:\x.txt", TSize is 1024 and ResumeEx is
            // true.
            string Source = string.Join("|", Args, 0, Args.Length - 3);
            string Target = Args[Args.Length - 3];
            long TSize = Conversions.ToLong(Args[Args.Length - 2]);
            bool ResumeEx = Conversions.ToBoolean(Args[Args.Length - 1]);
            ThreadLog("FTPClient: Download '" + Source + "' nach " + Target);
            FileStream fp = null;
            try
            {
                this.uFTPClient.ChangeDirectory(FTPTimeOut, "/");
                // Both operands are evaluated because & does not short-circuit; resume applies
                // only when the local file exists and appending was chosen.
                if (File.Exists(Target) & ResumeEx)
                {
                    FileInfo fi = new FileInfo(Target);
                    // Resume starts at the local length: 400 local bytes of a 1024-byte file
                    // request offset 400 and 624 bytes. Equal lengths request 0 bytes, and a
                    // longer local file is left unchanged.
                    if (fi.Length <= TSize)
                    {
                        fp = File.Open(Target, System.IO.FileMode.Append, FileAccess.Write, FileShare.Read);
                        this.uFTPClient.GetFile(FTPTimeOut, fp, Source, fi.Length, checked(TSize - fi.Length));
                    }
                    else
                    {
                        // The log line after this block still reports the download as complete.
                        ThreadLog("FTPClient: Datei bereits komplett, Abbruch");
                    }
                }
                else
                {
                    // Without resume, Create truncates any existing file, so the answer to the
                    // overwrite question in Btn_FTP_DownloadClick decides between appending and starting from zero.
                    fp = File.Open(Target, FileMode.Create, FileAccess.Write, FileShare.Read);
                    this.uFTPClient.GetFile(FTPTimeOut, fp, Source);
                }
                ThreadLog("FTPClient: Download komplett");
            }
            catch (FtpAbortedException Abbruch)
            {
                ThreadLog("FTPClient: Download abgebrochen!");
                ProjectData.ClearProjectError();
            }
            catch (Exception ex)
            {
                ThreadLog("FTPClient: " + ex.Message + this.CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // The stream is closed whatever the outcome, so the bytes written so far stay in
                // the local file and a later resume can continue from its length.
                if (fp != null)
                {
                    fp.Close();
                }
            }
        }

        /// <summary>
        /// Asks for a local file and uploads it into the folder of the selected tree node by a
        /// background worker.
        /// </summary>
        public void Btn_FTP_UploadClick(object sender, System.EventArgs e)
        {
            OpenFileDialog ofile = new OpenFileDialog
            {
                Title = Conversions.ToString(Operators.ConcatenateObject("Upload auf FTP nach ", this.tv_FTPDirectoryList.SelectedNode.Tag)),
                CheckFileExists = true
            };
            if (ofile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.tp_OpenUI_10.Enabled = false;
                this.FTPActionCancel.Visible = true;
                BackgroundWorker bg = new BackgroundWorker();
                bg.DoWork += new DoWorkEventHandler(this.FTPUpload);
                bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.FTPActionDone);
                this.t_FTP_Ping.Tick -= new EventHandler(this.T_FTP_PingTick);
                // The argument is "local path|remote folder/file name"; with "C:\a\b.conf" and Tag
                // "/var/etc" it becomes "C:\a\b.conf|/var/etc/b.conf".
                bg.RunWorkerAsync(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(ofile.FileName + "|", this.tv_FTPDirectoryList.SelectedNode.Tag), "/"), Path.GetFileName(ofile.FileName))));
            }
        }

        private void FTPUpload(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The local path is the text before the first '|'. A Windows file path cannot contain
            // '|', so this split is unambiguous.
            string Source = Conversions.ToString(NewLateBinding.LateIndexGet(NewLateBinding.LateGet(e.Argument, null, "split", new object[]
                {
                    '|'
                }, null, null, null), new object[]
                {
                    0
                }, null));
            // The target is all after the first '|', so a '|' in the remote folder stays part of it.
            object targetPart = Conversions.ToString(e.Argument).Substring(Conversions.ToString(e.Argument).IndexOf('|') + 1);
            // Collapses doubled slashes, so a root Tag "/" giving "//b.conf" becomes "/b.conf".
            string Target = Conversions.ToString(NewLateBinding.LateGet(targetPart, null, "replace", new object[]
                {
                    "//",
                    "/"
                }, null, null, null));
            try
            {
                ThreadLog("FTPClient: Upload '" + Source + "' nach " + Target);
                // Remote target first, local source second; an error is only logged, and
                // FTPActionDone still refreshes the list.
                this.uFTPClient.PutFile(FTPTimeOut, Target, Source);
                ThreadLog("FTPClient: Upload komplett");
            }
            catch (Exception ex)
            {
                ThreadLog("FTPClient: " + ex.Message + this.CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Confirms and then deletes the selected entry by a background worker.
        /// </summary>
        public void Btn_FTP_DeleteClick(object sender, System.EventArgs e)
        {
            // Only the type name "File" gets the file wording; folders and links both get the
            // folder wording.
            string element = "das Verzeichnis";
            if (Operators.CompareString(this.lv_FTPFileList.SelectedItems[0].SubItems[5].Text, "File", false) == 0)
            {
                element = "die Datei";
            }
            if (this.InfoBox.ShowDialog("Löschen bestätigen", "Rückfrage", "Dies löscht " + element + " '" + this.lv_FTPFileList.SelectedItems[0].Text + "' engültig vom gewählten FTP-Server." + this.CRLF + "Bitte bestätigen oder abbrechen.", InfoBoxIcons.InfoMessageIcon.Question, 0, false) == System.Windows.Forms.DialogResult.OK)
            {
                this.tp_OpenUI_10.Enabled = false;
                this.FTPActionCancel.Visible = true;
                BackgroundWorker bg = new BackgroundWorker();
                bg.DoWork += new DoWorkEventHandler(this.FTPDelete);
                bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.FTPActionDone);
                this.t_FTP_Ping.Tick -= new EventHandler(this.T_FTP_PingTick);
                // Passes the full path from column 3 and the type name from column 5, joined by
                // '|', to FTPDelete.
                bg.RunWorkerAsync(this.lv_FTPFileList.SelectedItems[0].SubItems[3].Text + "|" + this.lv_FTPFileList.SelectedItems[0].SubItems[5].Text);
            }
        }
    }
}
