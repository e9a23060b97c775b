/*
 * Records from a box by running wget.exe as a child process on a worker thread, while two more
 * workers copy wget's output and error lines into the thread log. The recording loop polls the
 * box's "Record" flag in m_dt_Dbox every half second, so RecordStop or any other code clearing
 * that flag ends it. Afterwards wget is killed, or, if it ended by itself, the matching timers are
 * shortened; the box's tagged lines are then moved out of the shared udrec_log into an optional
 * .log file. The completion handler then starts the after-recording programs through RunProgramm,
 * which can capture their output and report their exit back on the UI thread. StartFunction maps
 * fixed function names to workers that call UI handlers through Invoke.
 */
namespace u_Grabber {
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Diagnostics;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using u_Grabber.Org.Mentalis.Files;

    public partial class MainForm : System.Windows.Forms.Form {

        #region Background Workers

        /// <summary>
        /// Runs one recording on a worker thread. e.Argument must be "&lt;box IP&gt;|&lt;wget
        /// arguments&gt;"; the arguments must hold the target file path as the first double-quoted
        /// part, or the splits below throw. The result is the file path without extension and the
        /// box IP.
        /// </summary>
        public void Bgw_wget_RecordDoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            string argument = e.Argument.ToString();
            string DBoxIP = argument.Split('|')[0];
            string argument_wget = argument.Split('|')[1];
            string filepath = argument_wget.Split('"')[1];
            filepath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filepath), System.IO.Path.GetFileNameWithoutExtension(filepath));

            Process process = new Process();

            string RunProgramm = string.Empty;

            int iRunProgrammTimer = 600; // * 0.5 sek === 5 minuten
            bool SaveLog = false;

            StringBuilder LogBuilder = new StringBuilder();

            // Hinzufügen der Startparamter
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardInput = true;
            // Both streams must be redirected, because the two reader workers read StandardOutput
            // and StandardError. Without redirection those properties throw, and the readers
            // swallow the exception and log nothing.
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.Arguments = argument_wget;
            process.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "wget.exe");
            process.EnableRaisingEvents = true;
            // The "|{0}|" tag carries the box IP, and the log collection near the end of this
            // method looks for that tag.
            this.ThreadLog("udrec: |{0}|wget " + process.StartInfo.Arguments, DBoxIP);
            process.Start();
            try {
                // PriorityClass can only be set once the process is running, so this follows
                // Start. The configured value must be a ProcessPriorityClass number, for example
                // 32 for Normal or 64 for Idle.
                process.PriorityClass = (ProcessPriorityClass)Conversions.ToInteger(this.udrecPriority);
                this.ThreadLog("udrec: |{0}|wget-Priorität: " + this.udrecPriority.ToString(), DBoxIP);
                // If the priority line throws, these two reads are skipped. RunProgramm then stays
                // empty, and no program is started during the recording.
                RunProgramm = config.ReadString("Extra", "Programm", string.Empty);
                iRunProgrammTimer = checked(config.ReadInteger("Extra", "Minuten", 5) * 120);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                this.ThreadLog("udrec: |{0}|wget-Priorität: Fehler: " + ex.Message, DBoxIP);
                ProjectData.ClearProjectError();
            }

            // wget-Infofenster
            BackgroundWorker bgw_wgetOutputInfo = new BackgroundWorker();
            bgw_wgetOutputInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_ReadPout_DoWork);
            bgw_wgetOutputInfo.WorkerReportsProgress = true;
            bgw_wgetOutputInfo.RunWorkerAsync(process);
            BackgroundWorker bgw_wgetOutputError = new BackgroundWorker();
            bgw_wgetOutputError.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_ReadPerr_DoWork);
            bgw_wgetOutputError.WorkerReportsProgress = true;
            bgw_wgetOutputError.RunWorkerAsync(process);
            this.ThreadLog("udrec: |{0}|-----wget-Info-----", DBoxIP);
            System.IO.StreamWriter streamwriter = process.StandardInput;

            int icount = 0;
            // The loop runs while the box's Record column is true and wget is still running. If
            // the box has no row, [0] throws, the worker fails, and the completion handler falls
            // back to LastRecordFileName and LastRecordFromBox.
            while (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(m_dt_Dbox.Select("IP = '" + DBoxIP + "'")[0]["Record"], true, false), !process.HasExited))) {
                System.Threading.Thread.Sleep(500);

                // icount counts ticks only when a program is configured. With a timer of 600, the
                // program starts at ticks 600, 1200 and so on, provided the file exists at that
                // moment.
                if ((RunProgramm != string.Empty)) {
                    icount = checked(icount + 1);
                    if (((icount % iRunProgrammTimer) == 0) && File.Exists(RunProgramm)) {
                        try {
                            Process.Start(RunProgramm);
                            this.ThreadLog("Starte {0}, Aufnahme läuft", RunProgramm);
                        } catch (Exception ex) {
                            ProjectData.SetProjectError(ex);
                            this.ThreadLog("Programm während der Aufnahme kann nicht gstartet werden!");
                            ProjectData.ClearProjectError();
                        }
                    }
                }
            }

            // These values are stored before wget is stopped. The after-recording programs get this
            // recording's file and box from the result instead, as another recording may change them.
            udrec.RecordInfo.LastStoppedRecordFileName = filepath;
            this.LastRecordFileName = filepath;
            this.LastRecordFromBox = DBoxIP;

            // Aufnahme trotzdem stoppen . . .

            if (!process.HasExited) {
                this.ThreadLog("Aufnahme wird beendet.");
                this.ThreadLog("Beende wget via 'kill'");
                process.Kill();
            } else {
                this.ThreadLog("udrec: |{0}|Aufnahme(wget) wurde unerwartet abgebrochen.", DBoxIP);
                try {
                    // The filter picks this box's timers of type RO or RR that are active and
                    // whose Start..Ende span contains the present time. GetDBDate supplies the
                    // date text placed between the # delimiters of the DataTable filter.
                    if ((m_dt_Timer.Select("DBoxIP = \'" + (DBoxIP + ("\' AND Start < #" + (this.GetDBDate(DateTime.Now) + ("# AND Ende > #" + (this.GetDBDate(DateTime.Now) + "# And RecordAktiv = True And (TimerType=\'RO\' OR TimerType=\'RR\')")))))).Length > 0)) {
                        System.Data.DataRow[] rows = m_dt_Timer.Select("DBoxIP = \'" + (DBoxIP + ("\' AND Start < #" + (this.GetDBDate(DateTime.Now) + ("# AND Ende > #" + (this.GetDBDate(DateTime.Now) + "# And RecordAktiv = True And (TimerType=\'RO\' OR TimerType=\'RR\')"))))));
                        for (
                        int J = 0;
                        (J < rows.Length);
                        J++) {
                            System.Data.DataRow dr = rows[J];
                            // Each matching timer's end is moved to 10 seconds before now, so the
                            // timer's span no longer contains the present time.
                            dr["Ende"] = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Second, -10.0, DateTime.Now);
                        }
                    } else {
                        // With no running timer to end, the box's Record flag is cleared directly.
                        m_dt_Dbox.Select("IP = \'" + (DBoxIP + "\'"))[0]["Record"] = false;
                    }
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    this.ThreadLog(((ex.Message + this.CRLF) + ex.StackTrace));
                    ProjectData.ClearProjectError();
                }
            }

            this.ThreadLog("udrec: |{0}|-----wget-Ende-----", DBoxIP);
            // This header line opens the .log text, before the collected lines.
            LogBuilder.Append("Log erstellt von ");
            LogBuilder.Append(u_Grabber.My.MyProject.Application.Info.Title);
            LogBuilder.Append(" V:");
            LogBuilder.Append(u_Grabber.My.MyProject.Application.Info.Version.ToString());
            LogBuilder.Append(" Zeit: ");
            LogBuilder.Append(DateTime.Now);
            LogBuilder.Append(Environment.NewLine);

            this.ThreadLog("Aufnahme beendet.");

            this.ThreadLog("udrec: |{0}|----Aufnahmeinfo----", DBoxIP);

            try {
                // CreateArgumentsPE fills the %v% placeholder from the file path without
                // extension. Any double quotes in its result are removed before the existence
                // check and before the path is shown.
                string FileArgument_v = FileOperation.CreateArgumentsPE("%v%", filepath);
                if (File.Exists(FileArgument_v.Replace("\"", ""))) {
                    this.ThreadLog("udrec: |{0}|Videogrösse:    " + FileOperation.GetFileSize(FileArgument_v, u_Grabber.FileSize.SizeAs.Dyn), DBoxIP);
                } else {
                    this.ThreadLog("udrec: |{0}|Videogrösse:    Datei wurde nicht erstellt", DBoxIP);
                }
                this.ThreadLog("udrec: |{0}|Videodatei:     " + FileArgument_v.Replace("\"", ""), DBoxIP);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                this.ThreadLog(((ex.Message + this.CRLF) + ex.StackTrace));
                ProjectData.ClearProjectError();
            }

            this.ThreadLog("udrec: |{0}|Endzeit:        " + Conversions.ToString(DateTime.Now), DBoxIP);

            // Sonstiges
            this.ThreadLog("udrec: |{0}|--------------------", DBoxIP);

            // The log is only saved if udrec_log holds this box's tagged "SaveLog:        True"
            // line, written there before this point.
            if ((Strings.InStr(this.udrec_log.ToString(), ("|" + (DBoxIP + "|SaveLog:        True")), Microsoft.VisualBasic.CompareMethod.Binary) != 0)) {
                SaveLog = true;
            }

            // udrec_log lines end in Environment.NewLine. Splitting on its first character leaves
            // a leading '\n' on Windows, which is trimmed below before the prefix test.
            string[] LogEntry = this.udrec_log.ToString().Split(Environment.NewLine[0]);
            int I = 0;
            for (
            ; (I <= (LogEntry.Length - 1)); 
            I++) {
                LogEntry[I] = LogEntry[I].TrimStart('\n');
                if (LogEntry[I].StartsWith(("|" + (DBoxIP + "|")))) {
                    LogBuilder.Append(LogEntry[I].Replace(("|" + (DBoxIP + "|")), ""));
                    LogBuilder.AppendLine();
                    udrec_log = this.udrec_log.Replace((LogEntry[I] + Environment.NewLine), "");
                }
            }

            LogBuilder.Append("www.recorder-home.example");
            if (SaveLog) {
                if (!File.Exists((filepath + ".log"))) {
                    this.ThreadLog("Log-Datei wird geschrieben");
                } else {
                    this.ThreadLog("Log-Datei existiert schon, hänge an");
                }
                // The true argument opens the file for appending, and it creates the file if it
                // does not exist, so repeated recordings to the same path add to one log.
                System.IO.StreamWriter Log = new System.IO.StreamWriter((filepath + ".log"), true);
                try {
                    Log.Write(LogBuilder.ToString());
                    Log.Flush();
                    Log.Close();
                } finally {
                    if ((Log != null)) {
                        Log.Dispose();
                    }
                }
            }
            LogBuilder = null;
            process = null;
            // The result is a two-element array: index 0 is the path without extension, index 1 is
            // the box IP. Bgw_RecordRunWorkerCompleted reads it in that order.
            e.Result = new string[] { filepath, DBoxIP };
        }


        /// <summary>
        /// Runs after a recording worker finishes. It re-arms the standby check and starts the
        /// programs marked RunAfterRec, with arguments built from the finished recording's file and
        /// box (the last recording's after a failed worker).
        /// </summary>
        public void Bgw_RecordRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            // Reading e.Result when e.Error is set throws, so a failed worker uses the stored last
            // file and box instead.
            string[] Record = e.Error == null ? (string[])e.Result : new string[] { this.LastRecordFileName, this.LastRecordFromBox };

            // The after-record standby check is only armed when standby is enabled.
            // StartAfterRecord repeats the same two steps after a reported program exit.
            this.t_AfterRecord.Enabled = this.chk_Energie_Standby.Checked;
            if ((this.cb_ShowDebugLog.Checked && this.chk_Energie_Standby.Checked)) {
                this.ThreadLog("TaskSchedule: Taskprüfung in 60 sek.");
            }

            // Programme starten beim Ende nach Aufnahme wenn gefordert
            System.Data.DataRow[] rows = m_dt_Programs.Select("Execute <> '' and RunAfterRec = True");
            int I = 0;
            for (
            ; (I < rows.Length); 
            I++) {
                System.Data.DataRow dr = rows[I];
                cProgrammExecuteData pd = new cProgrammExecuteData(Conversions.ToString(dr["Execute"]), "");

                // Variabel setzen falls erforderlich/gewuenscht
                if ((!Information.IsDBNull(RuntimeHelpers.GetObjectValue(dr["Arguments"])))) {
                    // The stored argument template has its placeholders filled from this
                    // recording's file path and box IP.
                    pd.SProgrammArguments = FileOperation.CreateArgumentsPE(Conversions.ToString(dr["Arguments"]), Record[0], Record[1]);
                }
                if ((!Information.IsDBNull(RuntimeHelpers.GetObjectValue(dr["WorkingDir"])))) {
                    pd.SWorkingDirectory = Conversions.ToString(dr["WorkingDir"]);
                }
                pd.BCreateOwnProcess = Conversions.ToBoolean(dr["OwnProcess"]);
                pd.BReportEnding = Conversions.ToBoolean(dr["ReportExit"]);

                // Starten 
                if (Conversions.ToBoolean(Operators.AndObject(dr["CreateTimer"], Operators.CompareObjectGreater(dr["TimeAfterRecord"], 0, false)))) {
                    this.NewProgramTimer(pd, Conversions.ToInteger(Operators.MultiplyObject(dr["TimeAfterRecord"], 60)));
                } else {
                    this.RunProgramm(pd);
                }
            }
        }


        #region wget ReadPout

        /// <summary>
        /// The host tag comes from wget's arguments. If they contain "host", the text after the
        /// first '-' is used without "host " and spaces. Otherwise the text after the first ':' is
        /// used without "//". Progress lines containing "....." are logged at most once in a second
        /// where Second % 30 is 0. The flag is reset by the next progress line outside those
        /// seconds. All other lines are logged with the "udrec: |host|" tag. Any exception ends the
        /// worker silently.
        /// </summary>
        public void bgw_ReadPout_DoWork(object Sender, System.ComponentModel.DoWorkEventArgs e) {
            try {
                Process process = ((Process)(e.Argument));
                System.IO.StreamReader output = process.StandardOutput;
                string HostIP = process.StartInfo.Arguments;
                if (HostIP.Contains("host")) {
                    HostIP = HostIP.Split('-')[1].Replace("host ", "").Replace(" ", "");
                } else {
                    HostIP = HostIP.Split(':')[1].Replace("//", "");
                }
                bool flag = false;
                // ReadLine blocks until a line arrives. Once wget has exited the loop stops, so
                // lines still buffered after that are not read.
                while (!process.HasExited) {
                    string line = output.ReadLine();
                    if (!string.IsNullOrEmpty(line)) {
                        if (line.Contains(".....")) {
                            if (((DateTime.Now.Second % 30) == 0)) {
                                if (!flag) {
                                    this.ThreadLog(("wget Info" + HostIP) + ": " + line);
                                    flag = true;
                                }
                            } else {
                                flag = false;
                            }
                        } else {
                            this.ThreadLog(("udrec: |" + HostIP) + "|" + line);
                        }
                    }
                }
                output.Close();
                e.Cancel = true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Reads the error stream with the same host parsing as bgw_ReadPout_DoWork. intTime starts
        /// at 1, and every second is divisible by 1, so the first progress line is logged at once;
        /// after that the 30-second rule applies.
        /// </summary>
        public void bgw_ReadPerr_DoWork(object Sender, System.ComponentModel.DoWorkEventArgs e) {
            try {
                Process process = ((Process)(e.Argument));
                System.IO.StreamReader output = process.StandardError;
                string HostIP = process.StartInfo.Arguments;
                if ((HostIP.Contains("host"))) {
                    HostIP = HostIP.Split(('-'))[1]
                                .Replace("host ", "")
                                .Replace(" ", "");
                } else {
                    HostIP = HostIP.Split(':')[1].Replace("//", "");
                }
                bool flag = false;
                int intTime = 1;
                while ((process.HasExited == false)) {
                    string line = output.ReadLine();
                    if (!string.IsNullOrEmpty(line)) {
                        if (line.Contains(".....")) {
                            if (((DateTime.Now.Second % intTime) == 0)) {
                                if ((flag == false)) {
                                    this.ThreadLog(("wget Info" + (HostIP + (": " + line))));
                                    intTime = 30;
                                    flag = true;
                                }
                            } else {
                                flag = false;
                            }
                        } else {
                            this.ThreadLog("udrec: |" + HostIP + "|" + line);
                        }
                    }
                }
                output.Close();
                e.Cancel = true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        #endregion

        #endregion

        #region Buttons

        /// <summary>
        /// Clearing the Record flag makes the recording loop in Bgw_wget_RecordDoWork leave within
        /// about 500 ms, and that worker then kills wget. A missing box row throws inside the try
        /// and is only logged.
        /// </summary>
        public void RecordStop(string DBoxIP) {
            try {
                m_dt_Dbox.Select("IP = \'" + (DBoxIP + "\'"))[0]["Record"] = false;
                // The balloon tip is shown for 1500 ms.
                if (cb_TrayMessage.Checked) {
                    notifyIcon1.ShowBalloonTip(1500, "Information", ("Aufnahme wird von " + (DBoxIP + " beendet")), System.Windows.Forms.ToolTipIcon.Info);
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                this.ThreadLog("RecordStop: {0}{1}{2}", ex.Message, this.CRLF, ex.StackTrace);
                ProjectData.ClearProjectError();
            }

        }

        #endregion

        #region Timer

        /// <summary>
        /// A program file that does not exist is logged and skipped. p_Timer is replaced on each
        /// call, so the event handlers work from the sender or the event data, not from this field.
        /// </summary>
        public void RunProgramm(cProgrammExecuteData pd) {
            if (!File.Exists(pd.sProgrammPath)) {
                this.ThreadLog(("timerp: Kann " + (pd.sProgrammPath + " nicht finden, Abbruch!")));
                return;
            }

            this.p_Timer = new Process();
            // Initalisiere Process
            this.p_Timer.StartInfo.FileName = pd.sProgrammPath;
            this.p_Timer.StartInfo.Arguments = pd.SProgrammArguments;
            this.p_Timer.StartInfo.WorkingDirectory = pd.SWorkingDirectory;

            // Settings
            if (pd.BReportEnding) {
                this.p_Timer.EnableRaisingEvents = true;
                this.p_Timer.Exited += new System.EventHandler(this.TimerProgramHasExited);
            }
            // The runas verb needs the shell to start the process. Forcing BCreateOwnProcess keeps
            // the block below from setting UseShellExecute to false.
            if (pd.BRunAsAdmin) {
                // Ohne ShellExecute lässt sich runas nicht ausführen
                this.p_Timer.StartInfo.Verb = "runas";
                // Dafür muss "neuer Prozess" gestartet werden.
                pd.BCreateOwnProcess = true;
            }

            // Konsolenausgabe
            if ((!pd.BCreateOwnProcess)) {
                this.p_Timer.StartInfo.UseShellExecute = false;
                this.p_Timer.StartInfo.CreateNoWindow = true;
                this.p_Timer.StartInfo.RedirectStandardInput = true;
                this.p_Timer.StartInfo.RedirectStandardError = true;
                this.p_Timer.StartInfo.RedirectStandardOutput = true;
                this.p_Timer.OutputDataReceived += new System.Diagnostics.DataReceivedEventHandler(TimerProgram_output);
                this.p_Timer.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler(TimerProgram_error);
            }

            // Starten
            try {
                // If Start fails, the error is logged and the method returns before the
                // asynchronous reads are started.
                this.p_Timer.Start();
                this.ThreadLog(("timerp: " + (pd.sProgrammPath + " gestartet")));
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                this.ThreadLog("timerp: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                ProjectData.ClearProjectError();
                return;
            }

            // Ausgabe?
            if ((!pd.BCreateOwnProcess)) {
                // The asynchronous reads can only begin after Start, and only on redirected
                // streams, which is why they repeat the BCreateOwnProcess test.
                this.p_Timer.BeginErrorReadLine();
                this.p_Timer.BeginOutputReadLine();
            }
        }

        /// <summary>
        /// The program runs with its output captured into the log, and its exit triggers
        /// TimerProgramHasExited.
        /// </summary>
        public void TimerProgramExecute(string Executable, string Arguments) {
            cProgrammExecuteData pd = new cProgrammExecuteData(Executable, Arguments);
            pd.BCreateOwnProcess = false;
            pd.BReportEnding = true;
            this.RunProgramm(pd);
        }

        public void TimerProgram_error(object sender, DataReceivedEventArgs e) {
            if ((!string.IsNullOrEmpty(e.Data))) {
                this.ThreadLog(("timerp: " + e.Data));
            }
        }

        public void TimerProgram_output(object sender, DataReceivedEventArgs e) {
            if ((!string.IsNullOrEmpty(e.Data))) {
                // Lines of exactly 3 characters, or 4 characters ending in " %" such as "50 %", go
                // to the status bar. These events arrive on a pool thread, so the update goes
                // through Invoke.
                if (((e.Data.Length == 3) || ((e.Data.Length == 4) && e.Data.EndsWith(" %")))) {
                    object[] objArgs = { e.Data };
                    this.Invoke(new delThreadLog(this.UpdateStatusBar), objArgs);
                } else {
                    this.ThreadLog(("timerp: " + e.Data));
                }
            }
        }

        public void TimerProgramHasExited(object sender, System.EventArgs e) {
            // StartInfo.FileName is read from the sender by late binding, and that lookup ignores
            // the letter case of the member names.
            this.ThreadLog(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("timerp: ", NewLateBinding.LateGet(NewLateBinding.LateGet(sender, null, "startinfo", new object[] {}, null, null, null), null, "filename", new object[] {}, null, null, null)), " beendet")));
            object[] objArgs = { "" };
            // Exited is raised off the UI thread, so StartAfterRecord, which touches form
            // controls, is run through Invoke.
            this.Invoke(new delThreadLog(this.StartAfterRecord), objArgs);
        }


        // Setzt den StatusBar-Error-Text
        private void UpdateStatusBar(string Message) {
            this.slbl_error.Text = Message;
        }

        #region Timer Weboption
        private void StartAfterRecord(string Message) {
            this.t_AfterRecord.Enabled = this.chk_Energie_Standby.Checked;
            if ((this.cb_ShowDebugLog.Checked && this.chk_Energie_Standby.Checked)) {
                this.ThreadLog("TaskSchedule: Taskprüfung in 60 sek.");
            }
        }

        #endregion

        /// <summary>
        /// Names are matched exactly, and ordinally in most branches. Download Movieguide runs its
        /// handler directly on the calling thread, while the other actions run on a new worker. The
        /// method returns true for a known name and false otherwise, including "PC" names other
        /// than the four listed.
        /// </summary>
        private bool StartFunction(string FunctionName) {
            bool result;
            System.ComponentModel.BackgroundWorker worker;
            if ((string.CompareOrdinal(FunctionName, "Download Movieguide") == 0)) {
                this.Btn_MG_DownloadClick(null, null);
                result = true;
            } else if ((string.CompareOrdinal(FunctionName, "Updateprüfung") == 0)) {
                worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgw_UpdateRunWorker);
                worker.RunWorkerAsync();
                result = true;
            } else if ((FunctionName == "Einstellungen ZIP-packen")) {
                worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgw_SaveSettingsRunWorker);
                worker.RunWorkerAsync();
                result = true;
            } else if ((FunctionName.StartsWith("PC"))) {
                MainForm.sPowerstate pwrsettings = new MainForm.sPowerstate();
                if ((string.CompareOrdinal(FunctionName, "PC Suspend") == 0)) {
                    pwrsettings.UseSettings = false;
                    pwrsettings.pwrmode = WebServerAction.PowerOff.suspend;
                } else if ((string.CompareOrdinal(FunctionName, "PC Hibernate") == 0)) {
                    pwrsettings.UseSettings = false;
                    pwrsettings.pwrmode = WebServerAction.PowerOff.hibernate;
                } else if ((string.CompareOrdinal(FunctionName, "PC ausschalten") == 0)) {
                    pwrsettings.UseSettings = false;
                    pwrsettings.pwrmode = WebServerAction.PowerOff.shutdown;
                } else if ((string.CompareOrdinal(FunctionName, "PC Reboot") == 0)) {
                    pwrsettings.UseSettings = false;
                    pwrsettings.pwrmode = WebServerAction.PowerOff.reboot;
                } else {
                    this.ThreadLog("Funktion \'{0}\' konnte nicht ausgeführt werden", FunctionName);
                    return false;
                }
                // The power request goes to a worker, which passes it to SetPowerState on the UI
                // thread.
                worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgw_setpowerstateRunWorker);
                worker.RunWorkerAsync(pwrsettings);
                pwrsettings = new MainForm.sPowerstate();
                result = true;
            } else {
                this.ThreadLog("Funktion \'{0}\' konnte nicht ausgeführt werden", FunctionName);
                result = false;
            }
            return result;
        }

        private void bgw_setpowerstateRunWorker(object Sender, System.ComponentModel.DoWorkEventArgs e) {
            // Invoke blocks this worker until SetPowerState has run on the UI thread with the
            // sPowerstate argument.
            object[] objArgs = { RuntimeHelpers.GetObjectValue(e.Argument) };
            this.Invoke(new delSetPowerFromWeb(this.SetPowerState), objArgs);
        }

        #endregion

        #region Pwr-Win32-Events

        #region Buttons/Events EPG-Script-Services
        private void bgw_UpdateRunWorker(object Sender, System.ComponentModel.DoWorkEventArgs e) {
            try {
                // The worker is passed as sender and null as the event arguments. Any exception
                // from the menu handler is swallowed.
                object[] objArgs = { RuntimeHelpers.GetObjectValue(Sender), null };
                this.Invoke(new delSetButton(this.PrüfeAufNeueVersionToolStripMenuItemClick), objArgs);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

        }

        #endregion

        #region Einstellungsbackup
        private void bgw_SaveSettingsRunWorker(object Sender, System.ComponentModel.DoWorkEventArgs e) {
            try {
                // This calls the ZIP backup menu handler on the UI thread the same way as
                // bgw_UpdateRunWorker, also swallowing its exceptions.
                object[] objArgs = { RuntimeHelpers.GetObjectValue(Sender), null };
                this.Invoke(new delSetButton(this.DateienInZIPSichernToolStripMenuItemClick), objArgs);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        #endregion

        #endregion
    }
}
