/*
 * Routes the program's log messages, keeps the autostart registry entry in step with a checkbox,
 * and runs the shutdown sequence. A message enters through ThreadLog, which formats it, copies
 * lines that start with "udrec: " or "timerp: " into the udrec_log and timerp_log buffers, and
 * then hands the cleaned text to LOG on the UI thread. LOG colours the status label by keyword,
 * adds the text to the list box, and can append it to a log file in the temp folder. Every 101st
 * LOG call, CheckLogFile cuts that file down. When the form closes, it waits for active recordings
 * to disappear from udrec_log, then saves the data tables to XML.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Data;
using System.Timers;
using System.Net.Sockets;
using Microsoft.VisualBasic;

namespace u_Grabber
{
    public partial class MainForm
    {
        /// <summary>
        /// Checking the box writes or overwrites the "u-Grabber" value under the current user's Run
        /// key, as the quoted executable path followed by the start parameters with leading spaces
        /// trimmed. For example, parameter text "  -min" gives "\"&lt;exe path&gt;\" -min".
        /// Unchecking the box deletes the value. Any exception is logged rather than thrown.
        /// </summary>
        public void Cb_RegStartCheckedChanged(object sender, EventArgs e)
        {
            if ((cb_RegStart.Checked))
            {
                try
                {
                    bool keyFound = false;
                    // CreateSubKey opens the key for writing and creates it where it is missing.
                    Microsoft.Win32.RegistryKey rk = My.MyProject.Computer.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run\\");
                    if ((rk.GetValueNames().Length > 0))
                    {
                        {
                            int i;
                            var loopTo = unchecked(rk.GetValueNames().Length) - 1;
                            for (i = 0; i <= loopTo; i++)
                            {
                                if (rk.GetValueNames()[i] == "u-Grabber")
                                {
                                    // Checked is already true on this branch, so assigning true
                                    // again does not raise CheckedChanged a second time.
                                    cb_RegStart.Checked = true;
                                    rk.SetValue(rk.GetValueNames()[i], "\"" + Application.ExecutablePath + "\" " + tb_Option_ParameterRegStart.Text.TrimStart(' '));
                                    keyFound = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Neuer Eintrag falls noch nicht vorhanden
                    if (!(keyFound))
                    {
                        rk.SetValue("u-Grabber", "\"" + Application.ExecutablePath + "\" " + tb_Option_ParameterRegStart.Text.TrimStart(' '));
                    }
                    rk.Close();
                }
                catch (Exception ex)
                {
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
                }
            }
            else
            {
                try
                {
                    // OpenSubKey returns null when the key does not exist. The next line then
                    // throws, and the catch block logs that exception.
                    Microsoft.Win32.RegistryKey rk = My.MyProject.Computer.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run\\", true);
                    if ((rk.GetValueNames().Length > 0))
                    {
                        {
                            int i;
                            var loopTo1 = unchecked(rk.GetValueNames().Length) - 1;
                            for (i = 0; i <= loopTo1; i++)
                            {
                                if (rk.GetValueNames()[i] == "u-Grabber")
                                {
                                    // DeleteValue runs only after the name has been found in the
                                    // list, so it is never asked to delete a missing value.
                                    rk.DeleteValue("u-Grabber");
                                    break;
                                }
                            }
                        }
                    }
                    rk.Close();
                }
                catch (Exception ex)
                {
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Waits for the first tick whose seconds value ends in 0 (second 0, 10, 20 … 50), then
        /// switches to Timer10 and turns itself off. This lines Timer10's start up with a
        /// ten-second boundary. A tick at second 37 does nothing; a tick at second 40 makes the
        /// switch.
        /// </summary>
        public void Timer1Tick(object sender, EventArgs e)
        {
            DateTime TimeNow = DateTime.Now;
            int SecondNow = TimeNow.Second;
            if ((SecondNow.ToString().EndsWith("0")))
            {
                ThreadLog("Timer: Timerhandling aktiviert");
                Timer10.Enabled = true;
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// For each box row marked Record = True, asks whether the running recording should be
        /// stopped. Cancel on any box aborts the whole close and returns at once, even if earlier
        /// boxes were already stopped. After that, the method clears the VLC flags, saves the
        /// tables and options, stops the web server and sends the optional stop message.
        /// </summary>
        public void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            if ((m_dt_Dbox.Select("Record = True").Length != 0))
            {
                // es sind noch Aufnahmen aktiv, Rückfrage!
                var recordingBoxes = m_dt_Dbox.Select("Record = True");
                int i;
                var loopTo = recordingBoxes.Length - 1;
                for (i = 0; i <= loopTo; i++)
                {

                    var aktRow = recordingBoxes[i];

                    var sb = new StringBuilder();
                    sb.Append("Aufnahme läft von");
                    sb.AppendLine();
                    sb.AppendFormat("DBox: {0}", aktRow["IP"]);
                    sb.AppendLine();
                    sb.AppendFormat("Name: {0}", aktRow["BoxName"]);
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.Append("Bestätigen zum Abbruch der Aufnahme");
                    sb.AppendLine();
                    sb.Append("Abbrechen kehrt zum Programm zurück");

                    var Result = InfoBox.ShowDialog("Aufnahme läuft noch, möchten Sie wirklich beenden?", aktRow["IP"].ToString(), sb.ToString(), InfoBoxIcons.InfoMessageIcon.Question);
                    if ((Result == DialogResult.OK))
                    {
                        tc_Control.SelectedIndex = 5;
                        ThreadLog("Erzwinge das Beenden der Aufnahme...");
                        // Looks for an active RO or RR timer on this box whose Start–Ende window
                        // contains the current time. If there is one, the recording is ended by
                        // moving its Ende to now. If there is none, RecordStop is called directly.
                        var runningTimers = m_dt_Timer.Select("DBoxIP = '" + aktRow["IP"] + "' AND Start < '" + DateTime.Now + "' AND Ende > '" + DateTime.Now + "' AND RecordAktiv = True AND (TimerType='RO' OR TimerType='RR')");
                        if ((runningTimers.Length > 0))
                        {
                            ThreadLog("Timeraufnahme: " + runningTimers[0]["Sendung-Programm"] + " wird abgebrochen!");
                            runningTimers[0]["Ende"] = DateTime.Now;
                            tsb_RecordStop.Enabled = false;
                        }
                        else
                        {
                            RecordStop(aktRow["IP"].ToString());
                        }
                        // Waits at most 20 one-second passes while udrec_log still contains
                        // "|IP|". DoEvents keeps the UI thread pumping messages, so worker threads
                        // that are blocked in ThreadLog's Invoke can finish and add their lines.
                        ThreadLog("Warte auf Beendigung der Aufnahme von '" + aktRow["IP"] + "'. (20 sek. max)");
                        int j;
                        var loopTo1 = 20 - 1;
                        for (j = 0; j <= loopTo1; j++)
                        {
                            if ((Strings.InStr(udrec_log.ToString(), "|" + aktRow["IP"] + "|") != 0))
                            {
                                Application.DoEvents();
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                break;
                            }
                        }
                        ThreadLog("Warte auf Log der Aufnahme. (5 sek. max)");
                        FileOperation.Wait(5);
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Only the VLCisRunning flag is cleared here, with a 700 ms pause after each box.
            var runningVLC = m_dt_Dbox.Select("VLCisRunning = True");

            int k;
            var loopTo2 = unchecked(runningVLC.Length) - 1;
            for (k = 0; k <= loopTo2; k++)
            {
                ThreadLog(String.Format("Beende VLC für '{0}'", runningVLC[k]["IP"]));
                runningVLC[k]["VLCisRunning"] = false;
                FileOperation.WaitM(700);
            }
            // DBox-XML speichern
            FileOperation.SaveTableToXML(Settings.DataBaseBoxXML, m_dt_Dbox);
            // Einstellungen speichern
            SaveOptionen();
            if (cb_ActivateCom.Checked)
            {
                cb_ActivateCom.Checked = false;
                Thread.Sleep(500);
            }
            if (WebServerRunning)
            {
                StopWebServer();
            }

            // Timer-XML Speichern
            FileOperation.SaveTableToXML(Settings.DataBaseXML, m_dt_Timer);
            FileOperation.SaveTableToXML(Settings.DataBaseMGChannel2IDXML, m_dt_MG_Name2ID);
            FileOperation.SaveTableToXML(Settings.DataBaseDBXML, m_dt_DB);
            FileOperation.SaveTableToXML(Settings.DataBaseStartUpXML, m_dt_StartUp);
            FileOperation.SaveTableToXML(Settings.DataBaseProgramsXML, m_dt_Programs);
            try
            {
                // Saves the EPG table to "<AktuelleDBox>-<selected node tag>.xml" in the zap
                // folder, deleting any existing file first. For example, box "box1" with tag 42
                // gives box1-42.xml. The catch block swallows every exception, such as a missing
                // tree selection, so closing always continues.
                if ((cb_SaveEPG.Checked && m_dt_EPG != null && m_dt_EPG.Rows.Count > 0))
                {
                    if ((System.IO.File.Exists(System.IO.Path.Combine(Settings.DataBaseZapDir, Settings.AktuelleDBox + "-" + tv_Sender.SelectedNode.Tag + ".xml"))))
                    {
                        System.IO.File.Delete(System.IO.Path.Combine(Settings.DataBaseZapDir, Settings.AktuelleDBox + "-" + tv_Sender.SelectedNode.Tag + ".xml"));
                    }
                    FileOperation.SaveTableToXML(System.IO.Path.Combine(Settings.DataBaseZapDir, Settings.AktuelleDBox + "-" + tv_Sender.SelectedNode.Tag + ".xml"), m_dt_EPG);
                }
            }
            catch (Exception ex)
            {
            }

            // The single & evaluates both checkboxes. The stop message goes as a popup to the box
            // named in dud_ss_selectedbox only when both are checked.
            if ((cb_SendMessages.Checked & cb_ss_start.Checked))
            {
                HttpD.SendMessage(dud_ss_selectedbox.Text, BoxOption.MessageType.popup, tb_StreamingserverStopMess.Text);
            }
        }

        /// <summary>
        /// Passes no format arguments, so braces in Message are logged as they stand.
        /// </summary>
        public void WriteLog(string Message)
        {
            ThreadLog(Message);
        }

        /// <summary>
        /// Calls from other threads are queued with BeginInvoke and return without waiting. The
        /// toolbar icon index is the enum value plus 3, so enum value 1 shows image 4.
        /// </summary>
        public void BoxGuiChanged(string BoxGUIText, BoxOption.BoxGui BoxGUI)
        {
            // Calls from other threads are handed to the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new clsHTTPD.BoxGuiChangedEventHandler(BoxGuiChanged), BoxGUIText, BoxGUI);
                return;
            }
            tsbtn_CheckBoxGui.Image = CreateIcon(ImageListIcon, (int)BoxGUI + 3).ToBitmap();
            tsbtn_CheckBoxGui.ToolTipText = "aktuelle DBox-GUI: " + BoxGUI.ToString();
        }


        /// <summary>
        /// Message is a composite format string when vars are given; without vars it is logged as it
        /// stands, so braces in outside text are kept.
        /// </summary>
        public void ThreadLog(string Message, params object[] vars)
        {
            // ist dazu da, udrec.exe Log in einen extra Bereich abzulegen
            string msg;
            string logLine;
            try
            {
                // For example, ("Box {0}", "a") gives "Box a".
                msg = vars.Length == 0 ? Message : string.Format(Message, vars);
                logLine = null;
                // Replace removes every occurrence of the prefix and every carriage return, not
                // only the leading prefix. "udrec: x\r" becomes "x" and is added to udrec_log with
                // a newline. This happens before the Invoke, so the buffer keeps the line even if
                // the Invoke fails.
                if ((msg.StartsWith("udrec: ")))
                {
                    logLine = msg.Replace("udrec: ", "").Replace("\r", "");
                    udrec_log.Append(logLine);
                    udrec_log.Append(Environment.NewLine);
                }
                else if ((msg.StartsWith("timerp: ")))
                {
                    logLine = msg.Replace("timerp: ", "").Replace("\r", "");
                    // timerp_log is a string that grows by concatenation, while udrec_log is
                    // appended to in place.
                    timerp_log += logLine + Environment.NewLine;
                }
                else
                {
                    logLine = msg.Replace("\r", "");
                }
                // Invoke runs LOG synchronously on the UI thread and blocks the caller until it
                // finishes. Any exception, for example while the form is being torn down, is
                // swallowed, and the message is lost from the display.
                Invoke(new delThreadLog(this.LOG), logLine);
            }
            catch (Exception ex)
            {
            }
            msg = null;
            logLine = null;
        }

        /// <summary>
        /// CountLines increases once per call, not once per line. The text is split on '\n', and
        /// parts that begin with a NUL character are skipped. Each remaining line is classified by
        /// a case-insensitive search for "error", then "warnung", then "exception", in that order.
        /// "Warnung: error x" is therefore shown as an error. The status label ends up showing the
        /// last line processed.
        /// </summary>
        public void LOG(string Text)
        {
            try
            {
                CountLines = (CountLines + 1);
                {
                    int i;
                    var loopTo = unchecked(Text.Split('\n').Length) - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        if ((!Text.Split('\n')[i].StartsWith("\0", StringComparison.Ordinal)))
                        {
                            if ((Strings.InStr(Text.Split('\n')[i].ToLower(), "error") != 0))
                            {
                                slbl_error.ForeColor = System.Drawing.Color.Red;
                                if ((cb_TrayMessage.Checked))
                                {
                                    notifyIcon1.ShowBalloonTip(1500, "Achtung!", Text.Split('\n')[i], ToolTipIcon.Warning);
                                }
                                slbl_error.Text = "Achtung! " + Text.Split('\n')[i];
                            }
                            else if ((Strings.InStr(Text.Split('\n')[i].ToLower(), "warnung") != 0))
                            {
                                slbl_error.ForeColor = System.Drawing.Color.BlueViolet;
                                if ((cb_TrayMessage.Checked))
                                {
                                    notifyIcon1.ShowBalloonTip(1500, "Achtung!", Text.Split('\n')[i], ToolTipIcon.Warning);
                                }
                                slbl_error.Text = "Beachten! " + Text.Split('\n')[i];
                            }
                            else if ((Strings.InStr(Text.Split('\n')[i].ToLower(), "exception") != 0))
                            {
                                slbl_error.ForeColor = System.Drawing.Color.Red;
                                slbl_error.Text = "Achtung! " + Text.Split('\n')[i];
                                if ((cb_TrayMessage.Checked))
                                {
                                    notifyIcon1.ShowBalloonTip(1500, "Achtung!", Text.Split('\n')[i], ToolTipIcon.Warning);
                                }
                                if ((ShowExceptionBox))
                                {
                                    // The message box shows the whole Text, not only the line that
                                    // matched.
                                    MessageBox.Show("Fehlermeldung: " + Text, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                slbl_error.ForeColor = System.Drawing.Color.Black;
                                slbl_error.Text = "Info: " + Text.Split('\n')[i];
                            }

                            if ((slbl_error.Text != string.Empty))
                            {
                                slbl_error.ToolTipText = "Ein Klick auf die Meldung zeigt das LOG-Fenster";
                            }
                            // Only the first line gets a timestamp, in both the list and the file.
                            // Later lines are added as they stand; blank ones are left out of the
                            // list but still written to the file.
                            switch (i)
                            {
                                case 0:
                                    {
                                        lb_Log.Items.Add(System.DateTime.Now + ": " + Text.Split('\n')[i]);
                                        if ((WriteLogFile))
                                        {
                                            // The log file is opened in append mode and closed
                                            // again for each line.
                                            using (var LogStream = new StreamWriter(System.IO.Path.Combine(Path.GetTempPath(), "u-Grabber.log"), true))
                                            {
                                                LogStream.WriteLine(DateTime.Now + ": " + Text.Split('\n')[i]);
                                                LogStream.Flush();
                                                // The stream must be closed before CheckLogFile runs
                                                // below, because that method rewrites the same file.
                                                LogStream.Close();
                                                // alle 100 Log-Zeilen d. Log auf die halbe Größe zu setzen
                                                if ((CountLines > 100))
                                                {
                                                    CountLines = 0;
                                                    LOG("LogFileSize: " + CheckLogFile(LogMaxSize));
                                                }
                                            }
                                        }
                                        break;
                                    }

                                default:
                                    {
                                        if ((Text.Split('\n')[i].Replace(" ", "") != string.Empty))
                                        {
                                            lb_Log.Items.Add(Text.Split('\n')[i]);
                                        }
                                        if ((WriteLogFile))
                                        {
                                            using (var LogStream = new StreamWriter(System.IO.Path.Combine(Path.GetTempPath(), "u-Grabber.log"), true))
                                            {
                                                LogStream.WriteLine(Text.Split('\n')[i]);
                                                LogStream.Flush();
                                                LogStream.Close();
                                            }
                                        }
                                        break;
                                    }
                            }
                            // Selecting the last entry scrolls the list to the newest line.
                            lb_Log.SelectedIndex = (lb_Log.Items.Count - 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Sets the StreamingServer command flags from an XML-like message. A record command is
        /// tested first and its whole message is stored. A stop command only sets StopCommand. Text
        /// matching neither command changes nothing.
        /// </summary>
        public void CheckMessage(string msg)
        {
            string RecordMessage = string.Empty;
            string StopMessage = string.Empty;
            if ((Strings.InStr(msg, "<record command=\"record\">") != 0))
            {
                RecordMessage = msg;
            }
            else if ((Strings.InStr(msg, "<record command=\"stop\">") != 0))
            {
                StopMessage = msg;
            }
            if ((RecordMessage != string.Empty))
            {
                StreamingServer.RecordCommand = true;
                StreamingServer.RecordMessage = RecordMessage;
            }
            if ((StopMessage != string.Empty))
            {
                StreamingServer.StopCommand = true;
            }
        }

        /// <summary>
        /// Returns the log file's size in bytes. The result is 0 when file logging is off, when the
        /// file is missing, or when an exception occurs; the exception is logged through LOG
        /// directly.
        /// </summary>
        public long CheckLogFile(int MaxSize = 500000)
        {
            long logSize = default;
            try
            {
                if ((WriteLogFile))
                {
                    if ((System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "u-Grabber.log"))))
                    {
                        var log = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "u-Grabber.log"));
                        if ((log.Length > MaxSize))
                        {
                            // log einlesen,
                            byte[] logBytes = System.IO.File.ReadAllBytes(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "u-Grabber.log"));
                            // The cut point is Math.Round(length / 2), which rounds halves to
                            // even. For a 600,001-byte file that is Round(300000.5) = 300000, so
                            // 300,001 bytes are kept, and that is the value returned.
                            byte[] secondHalf = new byte[logBytes.Length - (int)Math.Round(logBytes.Length / 2d)];
                            // Keeps the second half of the file from the midpoint on. The cut can
                            // fall mid-line.
                            Array.Copy(logBytes, (int)Math.Round(logBytes.Length / 2d), secondHalf, 0, secondHalf.Length);
                            System.IO.File.WriteAllBytes(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "u-Grabber.log"), secondHalf);
                            logSize = secondHalf.Length;
                            secondHalf = null;
                            logBytes = null;
                        }
                        // Without a trim the caller gets the size as measured.
                        else logSize = log.Length;
                        log = null;
                    }
                    else
                    {
                        logSize = 0L;
                    }
                }
                else
                {
                    logSize = 0L;
                }
            }
            catch (Exception ex)
            {
                LOG("Log-File: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return logSize;
        }
        /// <summary>
        /// When TimerDebugLog is set, appends one line per timer event to u-Grabber-TimerDebug.log
        /// in the settings folder. Placeholder {6} puts the row ID right after the timestamp, even
        /// though it is the last argument.
        /// </summary>
        private void TimerDebugLogWrite(DataRow row, string strEvent)
        {
            if ((TimerDebugLog))
            {
                using (var LogStream = new StreamWriter(System.IO.Path.Combine(Settings.SettingsDir, "u-Grabber-TimerDebug.log"), true))
                {
                    LogStream.WriteLine(string.Format("[{0}]: ID:{6} Start:{1},Ende:{2},Typ:{3},Name:{4},Event: {5}", DateTime.Now, row["Start"], row["Ende"], row["TimerType"], row["Sendung-Programm"], strEvent, row["ID"]));
                    LogStream.Flush();
                    LogStream.Close();
                }
            }
        }

        /// <summary>
        /// Refreshes the Settings "found" flags on every call. wget counts as found only if
        /// wget.exe and all four DLLs sit in the program folder. With MessageLog false, the method
        /// returns after setting the flags and logs nothing.
        /// </summary>
        public void CheckFiles(bool MessageLog = true)
        {
            Settings.udrecFound = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "udrec.exe"));
            Settings.DataBaseFound = System.IO.File.Exists(Settings.DataBaseXML);
            Settings.DataBaseMGFound = System.IO.File.Exists(Settings.DataBaseMGXML);
            Settings.DataBaseDBFound = System.IO.File.Exists(Settings.DataBaseDBXML);
            Settings.DataBaseStartUpFound = System.IO.File.Exists(Settings.DataBaseStartUpXML);
            Settings.DataBaseProgramsFound = System.IO.File.Exists(Settings.DataBaseProgramsXML);
            Settings.wgetFound = false;
            Settings.wgetFound = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "wget.exe")) && System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "libeay32.dll"));
            Settings.wgetFound = Settings.wgetFound && System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "libintl3.dll")) && System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "libiconv2.dll"));
            Settings.wgetFound = Settings.wgetFound && System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "libssl32.dll"));
            if ((!MessageLog))
                return;
            // The "Warnung:" and "Info:" prefixes also drive LOG's colouring, so a missing
            // udrec.exe shows in violet.
            if ((Settings.udrecFound))
            {
                ThreadLog("Info: udrec.exe im Verzeichnis gefunden");
                ThreadLog("Info: " + FileOperation.GetudrecVersion(System.IO.Path.Combine(Application.StartupPath, "udrec.exe")).Replace("\r", ""));
            }
            else
            {
                ThreadLog("Warnung: udrec.exe nicht im Verzeichnis gefunden");
            }
            if ((Settings.wgetFound))
            {
                ThreadLog("Info: wget und abhängige DLL im Programmverzeichnis gefunden");
            }
            else
            {
                ThreadLog("Info: wget und abhängige DLL nicht im Programmverzeichnis gefunden");
            }
            if ((Settings.DataBaseFound))
            {
                ThreadLog("Info: Timer-XML im Einstellungsverzeichnis gefunden");
            }
            else
            {
                ThreadLog("Info: Timer-XML nicht im Einstellungsverzeichnis gefunden");
            }
            if ((Settings.DataBaseMGFound))
            {
                ThreadLog("Info: MovieGuide-XML im Einstellungsverzeichnis gefunden");
            }
            else
            {
                ThreadLog("Info: MovieGuide-XML nicht im Einstellungsverzeichnis gefunden");
            }
            if ((Settings.DataBaseDBFound))
            {
                ThreadLog("Info: Aufnahmen-XML im Einstellungsverzeichnis gefunden");
            }
            else
            {
                ThreadLog("Info: Aufnahmen-XML nicht im Einstellungsverzeichnis gefunden");
            }
        }

        /// <summary>
        /// Returns false when no box is selected, and shows a hint. The "Error:" log text makes LOG
        /// show the line in red.
        /// </summary>
        public bool CheckBoxSelect()
        {
            bool boxSelected;
            if ((tscb_AktuellDBox.SelectedIndex == -1))
            {
                MessageBox.Show("Bitte eine DBox auswählen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ThreadLog("Error: Keine DBox gewählt");
                boxSelected = false;
            }
            else
            {
                boxSelected = true;
            }
            return boxSelected;
        }

        /// <summary>
        /// The IP list and the name list are filled from two separate distinct queries, so
        /// positions in the two lists need not line up.
        /// </summary>
        public void ActivateSettings()
        {
            // The current box stays selected if its name is still in the list.
            string aktuelleBox = tscb_AktuellDBox.Text;
            {
                tscb_AktuellDBox.Items.Clear();
                dud_ss_selectedbox.Items.Clear();
            }
            DataSet dboxDataSet = m_dt_Dbox.DataSet;
            var dsHelper = new DataSetHelper(ref dboxDataSet);
            foreach (DataRow drDBox in dsHelper.SelectDistinct("DBoxList", m_dt_Dbox, "IP", "").Rows)
            {
                dud_ss_selectedbox.Items.Add(drDBox["IP"]);
            }
            foreach (DataRow drDBox in dsHelper.SelectDistinct("DBoxList", m_dt_Dbox, "BoxName", "").Rows)
            {
                tscb_AktuellDBox.Items.Add(drDBox["BoxName"]);
            }

            HttpD.Dt_dbox = m_dt_Dbox;
            tscb_AktuellDBox.SelectedItem = aktuelleBox;
        }

        /// <summary>
        /// Exceptions thrown by the ping, such as an unresolvable host, give false, the same result
        /// as no reply. The timeout is in milliseconds.
        /// </summary>
        public bool Ping(string sURL, int iTOut = 2000)
        {
            bool reachable;
            try
            {
                reachable = My.MyProject.Computer.Network.Ping(sURL, iTOut);
            }
            catch (Exception ex)
            {
                reachable = false;
            }
            return reachable;
        }

        private string GetDBDate(DateTime Datum)
        {
            // The invariant culture formats as MM/dd/yyyy HH:mm:ss, so month 3, day 5, 14:07:09
            // gives "03/05/… 14:07:09" whatever the machine's culture is.
            return Datum.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private string GetDBDate(string Datum)
        {
            // Parses the string with Visual Basic date conversion and formats it again in the
            // invariant form. A string that cannot be parsed throws an InvalidCastException back
            // to the caller.
            return GetDBDate(Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(Datum));
        }
    }
}
