/*
 * Starts and stops recordings requested over TCP. A background thread listens on the chosen port,
 * reads each message until the sender closes and passes it to CheckMessage. A UI timer polls the
 * StreamingServer flags and, for a listed box IP, starts programs, builds udrec arguments and
 * calls RecordStart or RecordStop. RecordStart checks prerequisites, sets the box's Record flag
 * and runs a BackgroundWorker. Bgw_RecordDoWork runs udrec.exe until that flag is cleared or the
 * process exits, then stops it, writes the log and returns the file name and IP.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using u_Grabber.Org.Mentalis.Files;

namespace u_Grabber
{
    public partial class MainForm
    {

        /// <summary>
        /// Runs on StreamingServerTimer ticks. RemoteIP and RecordMessage are read once, before
        /// either flag is handled. Each flag is cleared before its request is handled, so a request
        /// runs only once.
        /// </summary>
        public void StreamingServerTimerTick(object sender, EventArgs e)
        {
            string RemoteIP = StreamingServer.RemoteIP;
            string Arguments = StreamingServer.RecordMessage;
            string udrecArguments = null;
            if (StreamingServer.RecordCommand)
            {
                StreamingServer.RecordCommand = false;
                // Only boxes listed in m_dt_Dbox are served; requests from other IPs are logged
                // and ignored.
                if (m_dt_Dbox.Select("IP = '" + RemoteIP + "'").Length > 0)
                {
                    // If a VLC stream from this box is marked running, the flag is cleared and the
                    // method waits 600 before recording.
                    DataRow[] runningVLC = m_dt_Dbox.Select("IP = '" + RemoteIP + "' AND VLCisRunning");
                    if (runningVLC.Length > 0)
                    {
                        runningVLC[0]["VLCisRunning"] = false;
                        FileOperation.WaitM(600);
                    }
                    // Builds the udrec argument string from the received message; an empty or null
                    // result means too little information and is handled below.
                    udrecArguments = udrec.StreamingServerRecordStart(Arguments, RemoteIP);
                    if (cb_ShowLogWindow.Checked)
                    {
                        tc_Control.SelectedIndex = 5;
                    }
                    try
                    {
                        // Only programs with TimeBevoreRecord = -1 start here, which are the rows
                        // DoActionBevore skips. Their arguments use LastRecordFileName and the
                        // sender's IP.
                        DataRow[] Rows = m_dt_Programs.Select("Execute <> '' and RunBevoreRec = True AND TimeBevoreRecord = -1");
                        int i = 0;
                        for (i = 0; i <= Rows.Length - 1; i++)
                        {
                            DataRow Row = Rows[i];
                            cProgrammExecuteData PE = new cProgrammExecuteData(Conversions.ToString(Row["Execute"]), "");
                            if (!Information.IsDBNull(Row["Arguments"]))
                            {
                                PE.SProgrammArguments = FileOperation.CreateArgumentsPE(Conversions.ToString(Row["Arguments"]), LastRecordFileName, RemoteIP);
                            }
                            if (!Information.IsDBNull(Row["WorkingDir"]))
                            {
                                PE.SWorkingDirectory = Conversions.ToString(Row["WorkingDir"]);
                            }
                            PE.BCreateOwnProcess = Conversions.ToBoolean(Row["OwnProcess"]);
                            PE.BReportEnding = Conversions.ToBoolean(Row["ReportExit"]);
                            RunProgramm(PE);
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ThreadLog("RunProgram: {0}{1}{2}", ex.Message, CRLF, ex.StackTrace);
                        ProjectData.ClearProjectError();
                    }
                    ThreadLog("Aufnahme wird gestartet");
                    // Operators.CompareString treats null like an empty string, so a null result
                    // also takes the else branch.
                    if (Operators.CompareString(udrecArguments, "", false) != 0)
                    {
                        // The file name is the text between the first two double quotes. Example:
                        // arguments containing -o "D:\rec\show" yield D:\rec\show.
                        RecordStart(RemoteIP, udrecArguments, Arguments, udrecArguments.Split('"')[1]);
                    }
                    else
                    {
                        ThreadLog("Aufnahme konnte nicht gestartet werden, nicht genug Informationen vorhanden!");
                    }
                }
                else
                {
                    ThreadLog("Aufnahmeanfrage von {0} ignoriert, IP nicht in der Liste", RemoteIP);
                }
            }
            if (StreamingServer.StopCommand)
            {
                StreamingServer.StopCommand = false;
                if (m_dt_Dbox.Select("IP = '" + RemoteIP + "'").Length > 0)
                {
                    // A stop is passed to RecordStop only when the box row's Record flag is true.
                    if (m_dt_Dbox.Select("IP = '" + RemoteIP + "' AND Record = True").Length > 0)
                    {
                        RecordStop(RemoteIP);
                    }
                    else
                    {
                        ThreadLog("Stop nicht ausgeführt, es läuft keine Aufnahme");
                    }
                }
                else
                {
                    ThreadLog("Aufnahmestop von {0} ignoriert, IP nicht in der Liste", RemoteIP);
                }
            }
        }

        /// <summary>
        /// When checked, it disables gb_StreamingServer, resets StreamingServer, starts the
        /// listener thread with nud_TCP_Port, may send the start popup to the box in
        /// dud_ss_selectedbox, and enables the polling timer. When unchecked, the timer is stopped
        /// and the stop popup sent only if StopStreamingServer returns true.
        /// </summary>
        public void Cb_ss_startCheckedChanged(object sender, EventArgs e)
        {
            if (cb_ss_start.Checked)
            {
                gb_StreamingServer.Enabled = false;
                cb_ss_start.Enabled = true;
                StreamingServer.NewStreamingServer();
                // As a background thread it does not keep the process alive while AcceptTcpClient
                // is blocking.
                var t1 = new System.Threading.Thread(StartStreamingServer);
                t1.Name = "Streamingserver";
                t1.IsBackground = true;
                t1.Start(nud_TCP_Port);
                if (cb_SendMessages.Checked)
                {
                    HttpD.SendMessage(dud_ss_selectedbox.Text, BoxOption.MessageType.popup, tb_StreamingserverStartMess.Text);
                }
                StreamingServerTimer.Enabled = true;
            }
            else
            {
                gb_StreamingServer.Enabled = true;
                if (StreamingServer.StopStreamingServer())
                {
                    StreamingServerTimer.Enabled = false;
                    if (cb_SendMessages.Checked)
                    {
                        HttpD.SendMessage(dud_ss_selectedbox.Text, BoxOption.MessageType.popup, tb_StreamingserverStopMess.Text);
                    }
                }
            }
        }

        /// <summary>
        /// PortValue is the control passed when the thread starts. Its value property is read
        /// late-bound and converted to int, so a control showing 4000 gives port 4000.
        /// </summary>
        public void StartStreamingServer(object PortValue)
        {
            try
            {
                int RemotePort = 0;
                // IsRunning is set before the listener starts. Because AcceptTcpClient blocks, the
                // loop tests the flag only after each accepted connection, so clearing it from
                // outside takes effect when the next connection arrives.
                StreamingServer.IsRunning = true;
                TcpClient Client = null;
                RemotePort = Conversions.ToInteger(NewLateBinding.LateGet(PortValue, null, "value", new object[0], null, null, null));
                // Listens on every local address.
                StreamingServer.Listener = new TcpListener(System.Net.IPAddress.Any, RemotePort);
                StreamingServer.Listener.Start();
                while (StreamingServer.IsRunning)
                {
                    ThreadLog("Warten auf Verbindung(Port " + Conversions.ToString(RemotePort) + ") ....");
                    Client = StreamingServer.Listener.AcceptTcpClient();
                    StreamingServer.RemoteIP = ((System.Net.IPEndPoint)Client.Client.RemoteEndPoint).Address.ToString();
                    if (Operators.CompareString(StreamingServer.RemoteIP, "127.0.0.1", false) != 0)
                    {
                        ThreadLog("Verbindung mit IP: {0} akzeptiert.", StreamingServer.RemoteIP);
                    }
                    NetworkStream stream = Client.GetStream();
                    if (stream.CanRead)
                    {
                        // The buffer holds the client's ReceiveBufferSize bytes, and a longer
                        // message is cut at the buffer's end.
                        byte[] BA = new byte[Client.ReceiveBufferSize - 1 + 1];
                        // The sender closes the connection after its message, which may arrive in
                        // several parts; only the bytes read are decoded.
                        int Count = 0, Read;
                        while (Count < BA.Length && (Read = stream.Read(BA, Count, BA.Length - Count)) > 0)
                            Count += Read;
                        string Command = Encoding.UTF8.GetString(BA, 0, Count);
                        stream.Close();
                        // A message starting with STOPP ends the loop after this connection.
                        // Anything else goes to CheckMessage and is logged.
                        if (Command.StartsWith("STOPP"))
                        {
                            StreamingServer.IsRunning = false;
                        }
                        else
                        {
                            CheckMessage(Command);
                            ThreadLog(Command);
                        }
                    }
                }
                // This cleanup runs only when the loop ends normally; after an exception the catch
                // only logs the message.
                StreamingServer.Listener.Stop();
                StreamingServer.Listener = null;
                Client.Close();
                Client = null;
                ThreadLog("Warten auf Verbindung....Abgebrochen!");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog(ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        public void RecordStart(string DBoxIP, string Arguments, string XMLText, string FileName)
        {
            CheckFiles(false);
            HttpD.BoxGui(DBoxIP);
            if (Strings.InStr(Arguments, "-host ") != 0 & !Settings.udrecFound)
            {
                ThreadLog("Kann Aufnahme ohne udrec nicht starten.");
                if (cb_TrayMessage.Checked)
                    notifyIcon1.ShowBalloonTip(1500, "Information", "Kann Aufnahme ohne udrec nicht starten.", ToolTipIcon.Info);
            }
            else if (Strings.InStr(Arguments, "http://") != 0 & !Settings.wgetFound)
            {
                ThreadLog("Kann Aufnahme ohne wget nicht starten.");
                if (cb_TrayMessage.Checked)
                    notifyIcon1.ShowBalloonTip(1500, "Information", "Kann Aufnahme ohne wget nicht starten.", ToolTipIcon.Info);
            }
            else if (!Ping(DBoxIP, 2000))
            {
                ThreadLog(DBoxIP + " ist nicht erreichbar.");
                if (cb_TrayMessage.Checked)
                    notifyIcon1.ShowBalloonTip(1500, "Information", DBoxIP + " ist nicht erreichbar.", ToolTipIcon.Info);
            }
            else if (m_dt_Dbox.Select("IP = '" + DBoxIP + "' AND Record = True").Length > 0)
            {
                ThreadLog("Es läuft bereits eine Aufnahme von " + DBoxIP);
                if (cb_TrayMessage.Checked)
                    notifyIcon1.ShowBalloonTip(1500, "Information", "Es läuft bereits eine Aufnahme von " + DBoxIP, ToolTipIcon.Info);
            }
            else if (Operators.CompareString(Arguments, null, false) == 0)
            {
                ThreadLog("Keine Argumente für die Aufnahme übergeben");
                if (cb_TrayMessage.Checked)
                    notifyIcon1.ShowBalloonTip(1500, "Information", "Keine Argumente für die Aufnahme übergeben", ToolTipIcon.Info);
            }
            else if (m_dt_Dbox.Select("IP = '" + DBoxIP + "'").Length > 0)
            {
                if (cb_TrayMessage.Checked)
                    notifyIcon1.ShowBalloonTip(1500, "Information", "Aufnahme wird von " + DBoxIP + " gestartet", ToolTipIcon.Info);
                bgw_Record = new System.ComponentModel.BackgroundWorker();
                // Arguments containing -host run on the udrec worker, all others on
                // Bgw_wget_RecordDoWork. Both report to Bgw_RecordRunWorkerCompleted.
                if (Arguments.Contains("-host "))
                    bgw_Record.DoWork += Bgw_RecordDoWork;
                else
                    bgw_Record.DoWork += Bgw_wget_RecordDoWork;
                bgw_Record.RunWorkerCompleted += Bgw_RecordRunWorkerCompleted;
                // Record is set before the worker starts. Bgw_RecordDoWork runs only while it
                // stays true, so this one flag both stops a recording and makes the check above
                // refuse a second start.
                m_dt_Dbox.Select("IP = '" + DBoxIP + "'")[0]["Record"] = true;
                udrecPriority = default(ProcessPriorityClass);
                // The text of tb_UdrecPriority is parsed into a ProcessPriorityClass through a
                // late-bound Parse on the enum value, so it must name a member such as High.
                udrecPriority = NewLateBinding.LateGet(udrecPriority, null, "Parse", new object[] { udrecPriority.GetType(), tb_UdrecPriority.Text }, null, null, null);
                // The worker splits this string on '|' and uses only the first two parts, so the
                // IP and arguments must not contain '|'.
                bgw_Record.RunWorkerAsync(DBoxIP + "|" + Arguments + "|" + FileName);
            }
            else
            {
                ThreadLog("Box nicht in der Liste: " + DBoxIP);
            }
        }

        /// <summary>
        /// Splits the argument into IP and udrec arguments, and takes the file name from the first
        /// quoted part of the arguments rather than from the third field.
        /// </summary>
        public void Bgw_RecordDoWork(object sender, DoWorkEventArgs e)
        {
            var DBoxIP = e.Argument.ToString().Split('|')[0];
            var arguments = e.Argument.ToString().Split('|')[1];
            var fileName = arguments.Split('"')[1];
            Process udrecProcess = new Process();
            string exePath = string.Empty;
            int Tick = 600;
            bool isSaveLog = false;
            StringBuilder LogString = new StringBuilder();
            // Shell execute is off so the standard streams can be redirected: input later carries
            // the stop key, and the process is passed to bgw_ReadPout_DoWork.
            udrecProcess.StartInfo.UseShellExecute = false;
            udrecProcess.StartInfo.CreateNoWindow = true;
            udrecProcess.StartInfo.RedirectStandardInput = true;
            udrecProcess.StartInfo.RedirectStandardError = true;
            udrecProcess.StartInfo.RedirectStandardOutput = true;
            udrecProcess.StartInfo.Arguments = arguments;
            // udrec.exe is taken from the application's start folder.
            udrecProcess.StartInfo.FileName = Path.Combine(Application.StartupPath, "udrec.exe");
            udrecProcess.EnableRaisingEvents = true;
            ThreadLog("udrec: |{0}|udrec" + udrecProcess.StartInfo.Arguments, DBoxIP);
            udrecProcess.Start();
            try
            {
                // The priority can be set only after the process has started. If anything in this
                // block throws, exePath stays empty and Tick stays 600, so no extra program is
                // launched.
                udrecProcess.PriorityClass = (ProcessPriorityClass)(Conversions.ToInteger(udrecPriority));
                ThreadLog("udrec: |{0}|udrec-Priorität: " + udrecPriority.ToString(), DBoxIP);
                exePath = config.ReadString("Extra", "Programm", string.Empty);
                // Tick counts 500 ms loop passes, 120 per minute. Example: Minuten 5 gives 600
                // passes, so exePath is started every five minutes while recording.
                Tick = config.ReadInteger("Extra", "Minuten", 5) * 120;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog("udrec: |{0}|udrec-Priorität: Fehler: " + ex.Message, DBoxIP);
                ProjectData.ClearProjectError();
            }
            BackgroundWorker outputReader = new System.ComponentModel.BackgroundWorker();
            outputReader.DoWork += bgw_ReadPout_DoWork;
            outputReader.WorkerReportsProgress = true;
            outputReader.RunWorkerAsync(udrecProcess);
            ThreadLog("udrec: |{0}|-----udrec-Info-----", DBoxIP);
            var udrecInput = udrecProcess.StandardInput;
            int Counter = 0;
            // Loops while the box row's Record flag is true and udrec has not exited. The row is
            // looked up on every pass, so clearing the flag elsewhere ends the loop within about
            // 500 ms.
            while (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(m_dt_Dbox.Select("IP = '" + DBoxIP + "'")[0]["Record"], true, false), !udrecProcess.HasExited)))
            {
                System.Threading.Thread.Sleep(500);
                if (Operators.CompareString(exePath, string.Empty, false) != 0)
                {
                    Counter += 1;
                    // Counter % Tick reaches zero every Tick passes, and the file's existence is
                    // checked each time.
                    if (Counter % Tick == 0)
                    {
                        if (File.Exists(exePath))
                        {
                            try
                            {
                                Process.Start(exePath);
                                ThreadLog("Starte {0}, Aufnahme läuft", exePath);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ThreadLog("Programm während der Aufnahme kann nicht gstartet werden!");
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                }
            }
            // These names are read later: LastStoppedRecordFileName by the work timer in
            // DoActionAfter, and LastRecordFileName when program arguments are built.
            this.udrec.RecordInfo.LastStoppedRecordFileName = fileName;
            LastRecordFileName = fileName;
            LastRecordFromBox = DBoxIP;
            // If udrec is still running, the flag was cleared: q is written to its input, and if
            // it has not exited within 20000 ms the process is killed.
            if (!udrecProcess.HasExited)
            {
                udrecInput.WriteLine("q");
                udrecInput.Flush();
                ThreadLog("Aufnahme wird beendet.");
                if (!udrecProcess.WaitForExit(20000))
                {
                    ThreadLog("udrec: |" + DBoxIP + "|Prozess 'udrec' wurde nicht beendet, beende udrec via 'kill'");
                    udrecProcess.Kill();
                }
            }
            else
            {
                // udrec ended on its own. Active RO or RR timers for this box that cover the
                // current time get Ende set 10 seconds in the past. If there are none, the Record
                // flag is cleared here directly.
                ThreadLog("udrec: |{0}|Aufnahme(udrec) wurde unerwartet abgebrochen.", DBoxIP);
                try
                {
                    if (m_dt_Timer.Select("DBoxIP = '" + DBoxIP + "' AND Start < #" + GetDBDate(DateTime.Now) + "# AND Ende > #" + GetDBDate(DateTime.Now) + "# And RecordAktiv = True And (TimerType='RO' OR TimerType='RR')").Length > 0)
                    {
                        var runningTimers = m_dt_Timer.Select("DBoxIP = '" + DBoxIP + "' AND Start < #" + GetDBDate(DateTime.Now) + "# AND Ende > #" + GetDBDate(DateTime.Now) + "# And RecordAktiv = True And (TimerType='RO' OR TimerType='RR')");
                        foreach (DataRow row in runningTimers)
                        {
                            row["Ende"] = DateAndTime.DateAdd(DateInterval.Second, -10, DateTime.Now);
                        }
                    }
                    else
                    {
                        m_dt_Dbox.Select("IP = '" + DBoxIP + "'")[0]["Record"] = false;
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
                    ProjectData.ClearProjectError();
                }
            }
            ThreadLog("udrec: |{0}|-----udrec-Ende-----", DBoxIP);
            LogString.Append("Log erstellt von ");
            LogString.Append(u_Grabber.My.MyProject.Application.Info.Title);
            LogString.Append(" V:");
            LogString.Append(u_Grabber.My.MyProject.Application.Info.Version.ToString());
            LogString.Append(" Zeit: ");
            LogString.Append(DateTime.Now);
            LogString.Append(Environment.NewLine);
            ThreadLog("Aufnahme beendet.");
            ThreadLog("udrec: |{0}|----Aufnahmeinfo----", DBoxIP);
            try
            {
                string videoFile;
                // CreateArgumentsPE expands %v% for this file name, and quotes are removed before
                // the existence check and the log line.
                videoFile = FileOperation.CreateArgumentsPE("%v%", fileName);
                if (File.Exists(videoFile.Replace("\"", "")))
                {
                    ThreadLog("udrec: |{0}|Videogrösse:    " + FileOperation.GetFileSize(videoFile, FileSize.SizeAs.Dyn), DBoxIP);
                }
                else
                {
                    ThreadLog("udrec: |{0}|Videogrösse:    Datei wurde nicht erstellt", DBoxIP);
                }
                ThreadLog("udrec: |{0}|Videodatei:     " + videoFile.Replace("\"", ""), DBoxIP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog(ex.Message + CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
            }
            ThreadLog("udrec: |{0}|Endzeit:        " + Conversions.ToString(DateTime.Now), DBoxIP);
            ThreadLog("udrec: |{0}|--------------------", DBoxIP);
            // SaveLog counts as on only if udrec_log contains the exact text |IP|SaveLog:, the
            // padding spaces and True.
            if (Strings.InStr(udrec_log.ToString(), "|" + DBoxIP + "|SaveLog:        True", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
            {
                isSaveLog = true;
            }
            // udrec_log is split on the first newline character, a carriage return on Windows, and
            // TrimStart drops the line feed left at the start of each piece. Lines for this box
            // are added without their |IP| prefix and removed from udrec_log with their newline,
            // which lets the wait loop in DoActionAfter end.
            var split = udrec_log.ToString().Split(Environment.NewLine[0]);
            var l = 0;
            var loopTo = split.Length - 1;
            for (l = 0; l <= loopTo; l++)
            {
                split[l] = split[l].TrimStart('\n');
                if (split[l].StartsWith("|" + DBoxIP + "|"))
                {
                    LogString.Append(split[l].Replace("|" + DBoxIP + "|", ""));
                    LogString.AppendLine();
                    udrec_log = udrec_log.Replace(split[l] + Environment.NewLine, "");
                }
            }
            LogString.Append("www.recorder-tool.example");
            if (isSaveLog)
            {
                if (!File.Exists(fileName + ".log"))
                {
                    ThreadLog("Log-Datei wird geschrieben");
                }
                else
                {
                    ThreadLog("Log-Datei existiert schon, hänge an");
                }
                // The log is appended to fileName + .log, and the file is created if missing.
                using (var sw = new StreamWriter(fileName + ".log", true))
                {
                    sw.Write(LogString.ToString());
                    sw.Flush();
                    sw.Close();
                }
            }
            LogString = null;
            udrecProcess = null;
            // e.Result passes the file name and IP as a string array to the completed handler.
            e.Result = new string[] { fileName, DBoxIP };
        }
    }
}
