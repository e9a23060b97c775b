/*
 * Serial-port logging, a record-folder watch list with VLC playback, and channel-tree loading for
 * the main form. Serial data arrives on a background thread. It is read line by line and passed to
 * the UI thread with Invoke, then shown as timestamped rows in lb_ComLog, which the user can copy,
 * save or clear. File-watcher events go the same way to lv_fsw_refresh, which adds, resizes or
 * removes rows grouped by file extension. Selecting an existing video row while the VLC path
 * exists stores its path in strVLC for Tsb_RecordViewClick. Btn_LoadEPGClick rebuilds tv_Sender
 * from the box's bouquets, leaves out blacklisted ones, and selects the channel the box reports.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Opens the port when the box is checked and closes it when unchecked. On any failure it
        /// logs the error, closes the port if it did open, and unchecks the box so the UI does not
        /// show an active port.
        /// </summary>
        public void Cb_ActivateComCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cb_ActivateCom.Checked)
                {
                    // Handlers are attached before Open, so no incoming data is missed once the
                    // port is open.
                    serialPort1.DataReceived += SerialPort1DataReceived;
                    serialPort1.ErrorReceived += SerialPort1ErrorReceived;
                    serialPort1.PortName = tb_ComName.Text;
                    // DataReceived fires as soon as a byte is waiting, so short messages are
                    // shown without waiting for more data.
                    serialPort1.ReceivedBytesThreshold = 1;
                    // ReadLine in SerialPort1DataReceived waits at most 2000 ms for a line end
                    // before throwing TimeoutException.
                    serialPort1.ReadTimeout = 2000;
                    // Conversions.ToInteger throws on a non-numeric baud text, which lands in the
                    // catch below before Open is reached.
                    serialPort1.BaudRate = Conversions.ToInteger(cmb_ComBaud.Text);
                    serialPort1.Open();
                    ThreadLog("COM-Port: geöffnet auf " + serialPort1.PortName);
                }
                else
                {
                    serialPort1.DataReceived -= SerialPort1DataReceived;
                    serialPort1.ErrorReceived -= SerialPort1ErrorReceived;
                    // A zero timeout makes a ReadLine still running in a DataReceived call give up
                    // at once instead of waiting up to two seconds.
                    serialPort1.ReadTimeout = 0;
                    // SerialPort1DataReceived blocks in Invoke until the UI thread is free.
                    // Closing from the UI thread could therefore wait on a handler that is itself
                    // waiting on the UI thread, so the close runs on its own thread.
                    tCloseCom = new Thread(new ParameterizedThreadStart(CloseSerialPort));
                    tCloseCom.Start(serialPort1);
                    // The message is logged right after the close thread starts, so the close may
                    // not have finished yet.
                    ThreadLog("COM-Port: geschlossen auf " + serialPort1.PortName);
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ThreadLog("COM-Port: " + exception.Message + CRLF + exception.StackTrace);
                // If Open itself failed the port is not open, so only a successfully opened port
                // gets the detach-and-close treatment here.
                if (serialPort1.IsOpen)
                {
                    serialPort1.DataReceived -= SerialPort1DataReceived;
                    serialPort1.ErrorReceived -= SerialPort1ErrorReceived;
                    tCloseCom = new Thread(new ParameterizedThreadStart(CloseSerialPort));
                    tCloseCom.Start(serialPort1);
                }
                cb_ActivateCom.Checked = false;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs on the thread started above; the object parameter matches ParameterizedThreadStart.
        /// Buffers are emptied and leftover input drained before the stream and port are closed and
        /// disposed. Any exception, such as a port already gone, is swallowed without logging.
        /// </summary>
        public static void CloseSerialPort(object arg)
        {
            try
            {
                SerialPort port = (SerialPort)arg;
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                port.ReadExisting();
                port.BaseStream.Close();
                port.Close();
                port.Dispose();
                arg = null;
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Changing the port name while connected unchecks the box, so the open port is dropped
        /// rather than left on the old name.
        /// </summary>
        public void Tb_ComNameTextChanged(object sender, EventArgs e)
        {
            if (cb_ActivateCom.Checked)
            {
                cb_ActivateCom.Checked = false;
            }
        }

        /// <summary>
        /// Raised on a SerialPort worker thread, not the UI thread. Each complete line is handed to
        /// AddSerialLog through Invoke, which waits until the UI thread has added it.
        /// </summary>
        public void SerialPort1DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Loops while bytes remain, so several lines that arrive in one event each become
                // their own log row.
                while (serialPort1.BytesToRead > 0)
                {
                    string line = serialPort1.ReadLine();
                    Invoke(new delThreadLog(AddSerialLog), new object[] { line });
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                // A timeout means a partial line without its line end arrived within the 2000 ms
                // window; only other errors are logged.
                if (!(exception is TimeoutException))
                {
                    ThreadLog("COM-Port: Error beim Datenempfang von " + serialPort1.PortName);
                }
                ProjectData.ClearProjectError();
            }
        }

        public void SerialPort1ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Must run on the UI thread, which is why SerialPort1DataReceived calls it through Invoke.
        /// </summary>
        public void AddSerialLog(string Message)
        {
            try
            {
                // The timestamp uses the current culture's date format. CR and LF are stripped so
                // each message stays on one row, for example "OK\r" becomes "OK".
                lb_ComLog.Items.Add(Conversions.ToString(DateTime.Now) + ": " + Message.Replace("\n", "").Replace("\r", ""));
                // Count is at least 1 after the Add, so the index never goes negative. Selecting
                // the last row keeps the newest message in view.
                lb_ComLog.SelectedIndex = checked(lb_ComLog.Items.Count - 1);
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ThreadLog("COM-Port: Error beim Datenschreiben von " + serialPort1.PortName);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Joins every row with a line break after each, for example rows "a" and "b" give "a",
        /// newline, "b", newline. An empty list gives an empty string, and the clipboard is then
        /// left untouched.
        /// </summary>
        public void Btn_ComLog_kopierenClick(object sender, EventArgs e)
        {
            string logText = String.Empty;
            try
            {
                int lastIndex = checked(lb_ComLog.Items.Count - 1);
                for (int i = 0; i <= lastIndex; i++)
                {
                    logText = logText.Insert(logText.Length, Conversions.ToString(lb_ComLog.Items[i])) + Environment.NewLine;
                }
                if (logText != String.Empty)
                {
                    My.MyProject.Computer.Clipboard.SetText(logText);
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ThreadLog(exception.Message + CRLF + exception.StackTrace);
                ProjectData.ClearProjectError();
            }
        }

        public void Btn_ComLog_loeschenClick(object sender, EventArgs e)
        {
            lb_ComLog.Items.Clear();
        }

        public void Btn_ComLog_SaveClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "Speichere Log in Datei:";
            dialog.Filter = "Logdateien|*.log";
            dialog.FilterIndex = 1;
            // The default name is a timestamped .log file in the user's Documents folder. The hh
            // pattern is the 12-hour clock.
            dialog.FileName = Path.Combine(My.MyProject.Computer.FileSystem.SpecialDirectories.MyDocuments, Settings.GetValidFileName("u-Grabber-COM-" + Strings.Format(DateTime.Now, "yyyyMMdd_hhmmss") + ".log"));
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string logText = String.Empty;
                try
                {
                    int lastIndex = checked(lb_ComLog.Items.Count - 1);
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        logText = logText.Insert(logText.Length, Conversions.ToString(lb_ComLog.Items[i])) + Environment.NewLine;
                    }
                    // With an empty log no file is written, even when the user confirmed the
                    // dialog.
                    if (logText != String.Empty)
                    {
                        // The file is overwritten, not appended to, and uses the system default
                        // encoding.
                        StreamWriter writer = new StreamWriter(dialog.FileName, false, Encoding.Default);
                        writer.Write(logText);
                        writer.Flush();
                        writer.Close();
                    }
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    ThreadLog(exception.Message + CRLF + exception.StackTrace);
                    ProjectData.ClearProjectError();
                }
            }
            // Disposed on both OK and Cancel, since this runs after the if block.
            dialog.Dispose();
            dialog = null;
        }

        /// <summary>
        /// Copies the double-clicked row to the clipboard and shows it in InfoBox, called through
        /// late binding.
        /// </summary>
        public void Lb_ComLogDoubleClick(object sender, EventArgs e)
        {
            if (lb_ComLog.SelectedIndex != -1)
            {
                try
                {
                    My.MyProject.Computer.Clipboard.SetText(Conversions.ToString(lb_ComLog.SelectedItem));
                    object[] args = new object[] { "Informationen aus dem COMLog, die Information wurde auch in die Zwischenablage kopiert", "COMLog-Info", RuntimeHelpers.GetObjectValue(lb_ComLog.SelectedItem), InfoBoxIcons.InfoMessageIcon.Edit };
                    // Only the third argument may be written back, so the callee can return an
                    // edited value in args[2].
                    bool[] copyBack = new bool[] { false, false, true, false };
                    NewLateBinding.LateCall(InfoBox, null, "ShowDialog", args, null, null, copyBack, true);
                    // After the call, copyBack[2] tells whether the value really came back by
                    // reference. The returned value is then used to select the matching list
                    // entry; the row's text is not changed.
                    if (copyBack[2])
                    {
                        lb_ComLog.SelectedItem = RuntimeHelpers.GetObjectValue(args[2]);
                    }
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    ThreadLog(exception.Message + CRLF + exception.StackTrace);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// The show button follows the checkbox state. A missing folder only shows the warning; the
        /// box stays checked but the watcher is not started.
        /// </summary>
        public void Cb_CheckRecordDirectoryCheckedChanged(object sender, EventArgs e)
        {
            btn_ShowFSW.Enabled = cb_CheckRecordDirectory.Checked;
            // The non-short-circuit & evaluates Directory.Exists even when the box is unchecked.
            if (!Directory.Exists(tb_udrec_Optionen_Folder.Text) & cb_CheckRecordDirectory.Checked)
            {
                InfoBox.ShowDialog("Überwachung Aufnahmeverzeichnis", "Achtung!", "Das Aufnahmeverzeichnis ist nicht verfügbar, Überwachung nicht gestartet!", InfoBoxIcons.InfoMessageIcon.ErrorPic, 10, false);
            }
            else if (cb_CheckRecordDirectory.Checked)
            {
                // The watched path always gets a trailing separator.
                if (!tb_udrec_Optionen_Folder.Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    fsw_RecordSize.Path = tb_udrec_Optionen_Folder.Text + Path.DirectorySeparatorChar;
                }
                else
                {
                    fsw_RecordSize.Path = tb_udrec_Optionen_Folder.Text;
                }
                // Subfolders are watched too, so recordings written into nested folders still show
                // up.
                fsw_RecordSize.IncludeSubdirectories = true;
                fsw_RecordSize.NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
                fsw_RecordSize.EnableRaisingEvents = true;
                // The filter in effect after this line adds FileName to size, write and creation
                // changes, so files that appear, disappear or are renamed also raise events.
                fsw_RecordSize.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
                if (cb_ShowDebugLog.Checked)
                {
                    ThreadLog("u-Grabber überwacht folgendes Verzeichnis: " + fsw_RecordSize.Path);
                }
            }
            else
            {
                // Unchecking only stops events; rows already in lv_fsw stay.
                fsw_RecordSize.EnableRaisingEvents = false;
                if (cb_ShowDebugLog.Checked)
                {
                    ThreadLog("u-Grabber überwacht kein Verzeichnis");
                }
            }
        }

        /// <summary>
        /// SubItems[1] holds the full path set by lv_fsw_refresh. With no row selected,
        /// SelectedItems[0] throws, and the error is logged only when the debug log is on.
        /// </summary>
        public void Lv_fswDoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(lv_fsw.SelectedItems[0].SubItems[1].Text))
                {
                    // Opens the file with the program associated with its type.
                    Process.Start(lv_fsw.SelectedItems[0].SubItems[1].Text);
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                if (cb_ShowDebugLog.Checked)
                {
                    ThreadLog(exception.Message + CRLF + exception.StackTrace);
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Play is enabled only for a selected row in the first group, the video group, and only
        /// when both the file and the VLC program path exist. Every other case clears strVLC and
        /// disables the button, so Tsb_RecordViewClick never sees a stale path from an earlier
        /// selection.
        /// </summary>
        public void Lv_fswSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lv_fsw.SelectedItems.Count > 0)
                {
                    ListViewItem item = lv_fsw.SelectedItems[0];
                    // Groups are compared by name with a case-sensitive, binary comparison.
                    if (Operators.CompareString(item.Group.Name, lv_fsw.Groups[0].Name, false) == 0)
                    {
                        // The & evaluates both File.Exists calls every time.
                        if (File.Exists(item.SubItems[1].Text) & File.Exists(tb_Optionen_PfadVLC.Text))
                        {
                            strVLC = item.SubItems[1].Text;
                            tsb_RecordView.Enabled = true;
                            tsb_RecordView.ToolTipText = "Spiele '" + item.Text + "' ab";
                        }
                        else
                        {
                            strVLC = String.Empty;
                            tsb_RecordView.Enabled = false;
                            tsb_RecordView.ToolTipText = "Nichts zum abspielen";
                        }
                    }
                    else
                    {
                        strVLC = String.Empty;
                        tsb_RecordView.Enabled = false;
                        tsb_RecordView.ToolTipText = "Nichts zum abspielen";
                    }
                }
                else
                {
                    strVLC = String.Empty;
                    tsb_RecordView.Enabled = false;
                    tsb_RecordView.ToolTipText = "Nichts zum abspielen";
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ThreadLog(exception.Message + CRLF + exception.StackTrace);
                ProjectData.ClearProjectError();
            }
        }

        public void Btn_ClearFSWClick(object sender, EventArgs e)
        {
            lv_fsw.Items.Clear();
            // Clearing leaves nothing selected, so the handler is called directly to reset strVLC
            // and the play button.
            Lv_fswSelectedIndexChanged(RuntimeHelpers.GetObjectValue(sender), e);
        }

        /// <summary>
        /// Passes the event to lv_fsw_refresh on the UI thread with Invoke, because lv_fsw may only
        /// be changed there.
        /// </summary>
        public void Fsw_RecordSizeChanged(object sender, FileSystemEventArgs e)
        {
            Invoke(new delFSW(lv_fsw_refresh), new object[] { e });
        }

        /// <summary>
        /// Takes the event as object so it can go through the delFSW delegate and Invoke. Rows are
        /// keyed by file name through FindItemWithText, with the full path in SubItems[1] and a
        /// size text in SubItems[2].
        /// </summary>
        public void lv_fsw_refresh(object arg)
        {
            string fileName = String.Empty;
            string removedName = String.Empty;
            ListViewItem item = null;
            string fileSize = String.Empty;
            try
            {
                FileSystemEventArgs fileEvent = (FileSystemEventArgs)arg;
                // Recycle-bin and system-volume paths are skipped only when the event's parent
                // folder still exists.
                if (Directory.Exists(Path.GetDirectoryName(fileEvent.FullPath)))
                {
                    string lowerPath = fileEvent.FullPath.ToLower();
                    if (lowerPath.Contains("\\recycler") | lowerPath.Contains("\\system volume information"))
                    {
                        return;
                    }
                }
                // An existing file fills fileName. A missing one, such as a deleted file or the
                // old name after a rename, fills removedName instead, so only one of the two
                // branches below runs.
                if (File.Exists(fileEvent.FullPath))
                {
                    fileName = Path.GetFileName(fileEvent.FullPath);
                }
                else
                {
                    removedName = Path.GetFileName(fileEvent.FullPath);
                }
                // A row is added or updated when the file still exists.
                if (fileName != String.Empty)
                {
                    string name = Path.GetFullPath(fileEvent.FullPath);
                    // The size is formatted by FileOperation.GetFileSize, and the text is shown as
                    // returned.
                    fileSize = FileOperation.GetFileSize(name, FileSize.SizeAs.Dyn);
                    if (lv_fsw.FindItemWithText(fileName) == null)
                    {
                        item = lv_fsw.Items.Add(fileName);
                        item.SubItems.Add(name);
                        item.ToolTipText = fileName;
                        // The extension match is exact and case-sensitive, so ".TS" falls through
                        // to the third group. Video rows go to group 0, state image 0, also update
                        // the status bar with the latest video size, and are selected. Selecting
                        // them lets Lv_fswSelectedIndexChanged arm the play button.
                        if (Operators.CompareString(Path.GetExtension(name), ".ts", false) == 0 || Operators.CompareString(Path.GetExtension(name), ".mpv", false) == 0 || Operators.CompareString(Path.GetExtension(name), ".vpes", false) == 0)
                        {
                            item.SubItems.Add(fileSize);
                            slbl_FileSize.Text = "Letzte Videogröße: " + fileSize;
                            slbl_FileSize.ToolTipText = fileName;
                            item.Group = lv_fsw.Groups[0];
                            item.StateImageIndex = 0;
                            item.Selected = true;
                        }
                        else if (Operators.CompareString(Path.GetExtension(name), ".mp2", false) == 0 || Operators.CompareString(Path.GetExtension(name), ".apes", false) == 0 || Operators.CompareString(Path.GetExtension(name), ".ac3", false) == 0)
                        {
                            item.SubItems.Add(fileSize);
                            item.Group = lv_fsw.Groups[1];
                            item.StateImageIndex = 1;
                        }
                        else
                        {
                            // Every other extension goes to group 2. All three branches add a size
                            // subitem, so SubItems[2] exists for the update path below.
                            item.SubItems.Add(fileSize);
                            item.Group = lv_fsw.Groups[2];
                            item.StateImageIndex = 2;
                        }
                    }
                    else
                    {
                        // An existing row only gets its size refreshed; its group, path and
                        // selection stay as first set. Video rows also refresh the status bar
                        // size.
                        item = lv_fsw.FindItemWithText(fileName);
                        if (Operators.CompareString(Path.GetExtension(name), ".ts", false) == 0 || Operators.CompareString(Path.GetExtension(name), ".mpv", false) == 0 || Operators.CompareString(Path.GetExtension(name), ".vpes", false) == 0)
                        {
                            item.SubItems[2].Text = fileSize;
                            slbl_FileSize.Text = "Letzte Videogröße: " + fileSize;
                            slbl_FileSize.ToolTipText = fileName;
                        }
                        else
                        {
                            item.SubItems[2].Text = fileSize;
                        }
                    }
                }
                else if (!String.IsNullOrEmpty(removedName) && lv_fsw.FindItemWithText(removedName) != null)
                {
                    lv_fsw.FindItemWithText(removedName).Remove();
                }
                lv_fsw.Update();
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ThreadLog(exception.Message + CRLF + exception.StackTrace);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// p_vlc is reused for each start. The path is wrapped in quotes so names with spaces reach
        /// VLC as one argument. With an empty strVLC the argument is an empty quoted string. A
        /// failed start is logged without details.
        /// </summary>
        public void Tsb_RecordViewClick(object sender, EventArgs e)
        {
            try
            {
                p_vlc.StartInfo.FileName = tb_Optionen_PfadVLC.Text;
                p_vlc.StartInfo.Arguments = "\"" + strVLC + "\"";
                p_vlc.Start();
                if (cb_ShowDebugLog.Checked)
                {
                    ThreadLog(String.Format("VLC: {0} {1}", p_vlc.StartInfo.FileName, p_vlc.StartInfo.Arguments));
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ThreadLog("error: VLC konnte nicht gestartet werden");
                ProjectData.ClearProjectError();
            }
        }

        public void Btn_SearchVLCClick(object sender, EventArgs e)
        {
            // The dialog opens preset to the current VLC path, and the text box changes only when
            // the user confirms.
            ofd_Executable.FileName = tb_Optionen_PfadVLC.Text;
            if (ofd_Executable.ShowDialog() == DialogResult.OK)
            {
                tb_Optionen_PfadVLC.Text = ofd_Executable.FileName;
            }
        }

        /// <summary>
        /// Rebuilds tv_Sender from the selected box and selects the channel whose tag contains the
        /// id returned by HttpD.ZapTo. If CheckBoxSelect returns false, nothing is changed.
        /// </summary>
        public void Btn_LoadEPGClick(object sender, EventArgs e)
        {
            if (!CheckBoxSelect())
            {
                return;
            }
            // The sender's Name is read through late binding. Any caller other than
            // tscb_AktuellDBox deletes every cached .xml file in DataBaseZapDir, so the
            // Channels.xml check below finds no cache and the tree is rebuilt from the box.
            if (Conversions.ToString(NewLateBinding.LateGet(sender, null, "Name", new object[0], null, null, null)) != "tscb_AktuellDBox")
            {
                string[] files = Directory.GetFiles(Settings.DataBaseZapDir, "*.xml");
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                }
            }
            LastSelectedTVChannel = null;
            string currentChannelId = HttpD.ZapTo();
            if (HttpD.GetMode() == BoxOption.Mode.radio)
            {
                // Radio mode and other modes get different image indexes. The chosen index is used
                // below for the icon of the selected channel.
                Settings.ModeImageIndex = 23;
            }
            else
            {
                Settings.ModeImageIndex = 13;
            }
            tv_Sender.Nodes.Clear();
            TreeView view = new TreeView();
            TreeNode currentChannelNode = null;
            List<string> blackList = new List<string>();
            char[] separator = new char[] { ';' };
            // The blacklist comes from the Optionen section, one key per box, as a semicolon list.
            // For example "News;Sport;" gives "News" and "Sport"; the empty entry after the last
            // semicolon is dropped.
            blackList.AddRange(config.ReadString("Optionen", "BouquetBlackList-" + Settings.AktuelleDBox, "").Split(separator, StringSplitOptions.RemoveEmptyEntries));
            try
            {
                try
                {
                    string fileName = Path.Combine(Settings.DataBaseZapDir, Settings.AktuelleDBox + "-Channels.xml");
                    // The tree is built from the box only when no cached channel file exists for
                    // the current box; otherwise tv_Sender stays empty from the Clear above.
                    if (!File.Exists(fileName))
                    {
                        try
                        {
                            if (HttpD.IsNeutrinoHD)
                            {
                                ThreadLog("Debug: NeutrinoHD erkannt");
                                // NeutrinoHD boxes fill the temporary view directly. Other boxes
                                // load bouquet XML together with the channel list into it.
                                view = HttpD.GetTreeFromBouquet(view);
                            }
                            else
                            {
                                XmlTreeView.LoadFromXmlString(HttpD.GetBouquetXML(), view, HttpD.GetChannelList());
                            }
                            foreach (TreeNode bouquet in view.Nodes)
                            {
                                // Copied bouquets must be off the blacklist, have a Tag equal to
                                // the empty string, and contain at least one channel.
                                if (!blackList.Contains(bouquet.Text) & Operators.ConditionalCompareObjectEqual(bouquet.Tag, String.Empty, false) && (bouquet.Nodes.Count > 0))
                                {
                                    TreeNode bouquetNode = tv_Sender.Nodes.Add(bouquet.Text);
                                    bouquetNode.Name = bouquet.Name;
                                    foreach (TreeNode channel in bouquet.Nodes)
                                    {
                                        // Nodes are copied into tv_Sender rather than moved, so
                                        // disposing the temporary view in finally leaves the shown
                                        // tree intact.
                                        TreeNode channelNode = bouquetNode.Nodes.Add(channel.Text);
                                        channelNode.Tag = RuntimeHelpers.GetObjectValue(channel.Tag);
                                        channelNode.Name = channel.Name;
                                        // The id has its line breaks removed and is matched by
                                        // substring. Only the first matching channel is kept,
                                        // because currentChannelNode must still be null.
                                        if (channel.Tag.ToString().Contains(currentChannelId.Replace("\n", "")) & (currentChannelNode == null))
                                        {
                                            currentChannelNode = channelNode;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            ProjectData.SetProjectError(exception);
                            ProjectData.ClearProjectError();
                        }
                        TreeNode channelList = new TreeNode();
                        // A null result means no extra top-level node is added.
                        channelList = HttpD.GetChannelList(Settings.AktuelleDBox, channelList);
                        if (channelList != null)
                        {
                            tv_Sender.Nodes.Add(channelList);
                        }
                        channelList = null;
                    }
                    // A match found during the build is selected and given the mode icon. The
                    // early return still runs the finally block.
                    if (currentChannelNode != null)
                    {
                        tv_Sender.SelectedNode = currentChannelNode;
                        tv_Sender.SelectedNode.ImageIndex = Settings.ModeImageIndex;
                        tv_Sender.SelectedNode.SelectedImageIndex = Settings.ModeImageIndex;
                        LastSelectedTVChannel = tv_Sender.SelectedNode;
                        return;
                    }
                    // Fallback search over bouquets and their direct channels, for example when
                    // the match was not found during a build. The first channel whose tag contains
                    // the id wins.
                    foreach (TreeNode bouquet in tv_Sender.Nodes)
                    {
                        foreach (TreeNode channel in bouquet.Nodes)
                        {
                            if (channel.Tag.ToString().Contains(currentChannelId.Replace("\n", "")))
                            {
                                tv_Sender.SelectedNode = channel;
                                tv_Sender.SelectedNode.ImageIndex = Settings.ModeImageIndex;
                                tv_Sender.SelectedNode.SelectedImageIndex = Settings.ModeImageIndex;
                                LastSelectedTVChannel = tv_Sender.SelectedNode;
                                return;
                            }
                        }
                    }
                    // An empty tree is logged as a failed load. Otherwise the first bouquet is
                    // selected when nothing is, and it gets image 13 whatever the mode.
                    if (tv_Sender.Nodes.Count == 0)
                    {
                        ThreadLog($"LoadEPG: Das laden der Senderliste von {Settings.AktuelleDBox} ist gescheitert!");
                    }
                    else
                    {
                        if ((tv_Sender.SelectedNode == null) && (tv_Sender.Nodes.Count > 0))
                        {
                            tv_Sender.SelectedNode = tv_Sender.Nodes[0];
                        }
                        tv_Sender.SelectedNode.ImageIndex = 13;
                        tv_Sender.SelectedNode.SelectedImageIndex = 13;
                    }
                    LastSelectedTVChannel = tv_Sender.SelectedNode;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    ThreadLog($"LoadEPG: Das laden der Senderliste von {Settings.AktuelleDBox} ist gescheitert!");
                    if (cb_ShowDebugLog.Checked)
                    {
                        ThreadLog("LoadEPG: " + exception.Message + CRLF + exception.StackTrace);
                    }
                    // On failure the EPG grid and the from, to and duration labels are cleared
                    // before Timer10Tick is called.
                    dgv_EPGList.DataSource = null;
                    lbl_Info_Von.Text = String.Empty;
                    lbl_Info_Bis.Text = String.Empty;
                    lbl_Info_Dauer.Text = String.Empty;
                    Timer10Tick(null, null);
                    ProjectData.ClearProjectError();
                }
            }
            finally
            {
                // The temporary view is disposed on every path, including the early returns.
                view.Dispose();
                view = null;
            }
        }
    }
}
