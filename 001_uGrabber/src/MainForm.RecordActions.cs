/*
 * Runs the box-side steps around a timed recording, working on one timer DataRow that carries
 * state between its two halves. DoActionBevore pings the box and, if it answers, runs a series of
 * independent steps: a popup, TV/radio mode and channel tuning, a playback-mode switch, a remote
 * lock, saving a repeat timer's end, an optional nhttpd restart over telnet, and starting
 * configured programs. It writes what it changes back into the row and returns it. DoActionAfter
 * takes that row after recording, waits for the recording's log lines to clear, forces the box out
 * of record mode and undoes the earlier changes using FormerPlayBackMode and TimerEnde. Every step
 * catches its own exceptions, so one failure never skips the steps after it.
 */
using System;
using System.Windows.Forms;


using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Net.Sockets;

using System.Data;

using System.Security.Cryptography;

namespace u_Grabber
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region DoActionBevore
        public System.Data.DataRow DoActionBevore(System.Data.DataRow TimerData)
        {

            // Set before the box is contacted, so the row counts as handled even when the ping
            // fails and the method returns early.
            TimerData["ActionBevoreDone"] = true;
            //DBox-Verbindung aufbau ---------------------------------------------------------------------------------------------
            try
            {
                // Ping with a 500 timeout; an unreachable box ends the method with only
                // ActionBevoreDone changed. Otherwise the box's row in m_dt_Dbox is looked up by
                // IP, with single quotes doubled for the filter. If no row matches, indexing the
                // empty result throws and the outer catch only logs it.
                if (!Ping(Conversions.ToString(TimerData["DBoxIP"]), 500))
                {
                    ThreadLog("Box nicht erreichbar: {0}, Abbruch!", TimerData["DBoxIP"]);
                    return TimerData;
                }
                else
                {
                    // relevante dbox-Info-Datenzeile aus Datatable holen
                    DataRow dRow_dbox = m_dt_Dbox.Select("IP = '" + Conversions.ToString(TimerData["DBoxIP"]).Replace("'", "''") + "'")[0];

                    // Meldung senden an TV
                    try
                    {
                        // The popup text comes from tb_RecordStartMess. Like most steps below, a
                        // failure is logged only when cb_ShowDebugLog is checked; the program step
                        // and the outer catch always log.
                        if (cb_SendMessages.Checked)
                        {
                            HttpD.SendMessage(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.MessageType.popup, tb_RecordStartMess.Text);
                        }
                    }
                    catch (Exception exception)
                    {
                        // SetProjectError and ClearProjectError keep the VB Err state in step with
                        // the caught exception, and it is cleared again before the next step runs.
                        ProjectData.SetProjectError(exception);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("DAB SendMessage: {0}{1}{2}", new object[] { exception.Message, CRLF, exception.StackTrace });
                        ProjectData.ClearProjectError();
                    }
                    // Kanal Anzappen
                    try
                    {
                        // Tuning runs only when cb_ZapAnnounce is checked. First the value
                        // HttpD.GetMode returns is compared with the row's TV-Radio field. On a
                        // mismatch, SetMode is sent after a 300 wait, with TV-Radio cast to
                        // BoxOption.Mode.
                        if (cb_ZapAnnounce.Checked)
                        {
                            // Check for Radio or TV Mode
                            if (Operators.ConditionalCompareObjectNotEqual(HttpD.GetMode(Conversions.ToString(TimerData["DBoxIP"])), TimerData["TV-Radio"], false))
                            {
                                FileOperation.WaitM(300);
                                ThreadLog("Radio-TV Modus stimmt nicht, versuche zu ändern");
                                HttpD.SetMode(Conversions.ToString(TimerData["DBoxIP"]), (BoxOption.Mode)Conversions.ToInteger(TimerData["TV-Radio"]));
                            }
                            // Becomes true only when the channel check matches; it decides whether
                            // the closing warning is logged.
                            bool change_done = false;
                            // /Change Mode END //
                            int i = 0;
                            // Makes up to three passes, i = 0, 1, 2. Each pass compares what
                            // HttpD.ZapTo returns for the IP and true against ChannelID. On a
                            // match it logs, pauses 250 ms and leaves. Otherwise it issues a
                            // late-bound ZapTo with the IP and ChannelID, then pauses 250 ms
                            // before checking again. Example: a match on the second pass means one
                            // zap was sent and change_done is true.
                            do
                            {
                                // Wenn Kanalnamen nicht stimmen dann anzappen
                                if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(HttpD.ZapTo(Conversions.ToString(TimerData["DBoxIP"]), true), TimerData["ChannelID"], false))))
                                {
                                    ThreadLog("Kanal wird angezappt, Versuch " + Conversions.ToString(i + 1) + " von 3");
                                    // /Zap To channel
                                    object[] argArguments = new object[] { TimerData["DBoxIP"], TimerData["ChannelID"] };
                                    bool[] argCopyBack = new bool[] { true, true };
                                    // The late-bound call uses copy-back. Entries still true
                                    // afterwards mark arguments taken by reference, and their
                                    // possibly changed values are written back into the row's
                                    // DBoxIP and ChannelID.
                                    NewLateBinding.LateCall(HttpD, null, "ZapTo", argArguments, new string[] { }, new Type[] { }, argCopyBack, true);
                                    if (argCopyBack[0])
                                    {
                                        TimerData["DBoxIP"] = RuntimeHelpers.GetObjectValue(argArguments[0]);
                                    }
                                    if (argCopyBack[1])
                                    {
                                        TimerData["ChannelID"] = RuntimeHelpers.GetObjectValue(argArguments[1]);
                                    }
                                    // /Zap To channel END //
                                    //grob auf gehts los warten
                                    System.Threading.Thread.Sleep(250);
                                }
                                else
                                {
                                    ThreadLog("Kanal ok");
                                    //grob auf gehts los warten
                                    System.Threading.Thread.Sleep(250);
                                    change_done = true;
                                    break;
                                }
                                i++;
                            } while (i <= 2);
                            // After three failed checks the method only logs; the message says
                            // tuning is tried again when recording starts.
                            if (!change_done)
                            {
                                ThreadLog("Kanal stimmt nicht, bei Aufnahmestart wird erneut versucht zu zappen.");
                            }
                            // /ZapAnnounce END //
                        }
                    }
                    catch (Exception exception1)
                    {
                        ProjectData.SetProjectError(exception1);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("DAB ZapTo: {0}{1}{2}", new object[] { exception1.Message, CRLF, exception1.StackTrace });
                        ProjectData.ClearProjectError();
                    }
                    // Playback mode is switched only for matching formats. SetSPTS with RecordTS
                    // selects spts; SetPES with RecordES or RecordPES selects pes. Before each
                    // switch the current mode is saved in FormerPlayBackMode, which DoActionAfter
                    // compares with "spts" and "pes" to switch back. If both conditions hold, both
                    // branches run in order and pes is set last.
                    try
                    {
                        // neu in v0.1.7
                        if (Conversions.ToBoolean(Operators.AndObject(TimerData["SetSPTS"], TimerData["RecordTS"])))
                        {
                            TimerData["FormerPlayBackMode"] = HttpD.GetPlayBackMode(Conversions.ToString(TimerData["DBoxIP"]));
                            FileOperation.WaitM(300);
                            HttpD.SetPlayBackMode(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.PlayBackMode.spts);
                        }
                        if (Conversions.ToBoolean(Operators.AndObject(TimerData["SetPES"], Operators.OrObject(TimerData["RecordES"], TimerData["RecordPES"]))))
                        {
                            TimerData["FormerPlayBackMode"] = HttpD.GetPlayBackMode(Conversions.ToString(TimerData["DBoxIP"]));
                            FileOperation.WaitM(300);
                            HttpD.SetPlayBackMode(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.PlayBackMode.pes);
                        }
                    }
                    catch (Exception exception2)
                    {
                        ProjectData.SetProjectError(exception2);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("DAB SetPlayBackMode: {0}{1}{2}", new object[] { exception2.Message, CRLF, exception2.StackTrace });
                        ProjectData.ClearProjectError();
                    }
                    // Fernbedienung der Box sperren
                    try
                    {
                        // The remote is locked only when LockRC is true. DoActionAfter unlocks
                        // under the same flag, so LockRC must stay unchanged in the row between
                        // the two calls.
                        if (Conversions.ToBoolean(TimerData["LockRC"]))
                        {
                            FileOperation.WaitM(100);
                            HttpD.RemoteControl(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.RemoteControl.@lock);
                        }
                    }
                    catch (Exception exception3)
                    {
                        ProjectData.SetProjectError(exception3);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("DAB LockRC: {0}{1}{2}", new object[] { exception3.Message, CRLF, exception3.StackTrace });
                        ProjectData.ClearProjectError();
                    }
                    // WiederholungsTimer erhält auelles Datum   ##########
                    try
                    {
                        // For repeat timers (TimerType RR) the current Ende is copied to
                        // TimerEnde. DoActionAfter later copies it back into Ende before calling
                        // SetTimerRepeat.
                        if (Operators.ConditionalCompareObjectEqual(TimerData["TimerType"], "RR", false))
                        {
                            TimerData["TimerEnde"] = TimerData["Ende"];
                        }
                    }
                    catch (Exception exception4)
                    {
                        ProjectData.SetProjectError(exception4);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("DAB SaveTimerEnd: {0}{1}{2}", new object[] { exception4.Message, CRLF, exception4.StackTrace });
                        ProjectData.ClearProjectError();
                    }
                    // ## NHTTpD neu starten wenn Neutrino
                    try
                    {
                        // The restart runs only when RestartNHTTP is set, HttpD.BoxGui reports
                        // Neutrino and HttpD.IsNeutrinoHD is false; with IsNeutrinoHD true the
                        // step only logs. The non-short-circuit & evaluates both operands, so
                        // BoxGui is always queried.
                        if (Conversions.ToBoolean(TimerData["RestartNHTTP"]))
                        {
                            if (HttpD.BoxGui(Conversions.ToString(TimerData["DBoxIP"])) == BoxOption.BoxGui.Neutrino & !HttpD.IsNeutrinoHD)
                            {
                                MainForm.TelnetConnectData TelnetDataRestart = new MainForm.TelnetConnectData("killall", " -9 nhttpd", "nhttpd", "");
                                TelnetDataRestart.IPorHostAdress = Conversions.ToString(TimerData["DBoxIP"]);
                                // Telnet user and password come from the box row, and a DBNull
                                // value becomes an empty string. The worker reads these fields and
                                // the command fields from this object through late binding.
                                TelnetDataRestart.UserName = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(dRow_dbox["telnet_user"])), string.Empty, RuntimeHelpers.GetObjectValue(dRow_dbox["telnet_user"])));
                                TelnetDataRestart.Password = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(dRow_dbox["telnet_passwort"])), string.Empty, RuntimeHelpers.GetObjectValue(dRow_dbox["telnet_passwort"])));
                                BackgroundWorker ThreadRestart = new BackgroundWorker();
                                ThreadRestart.DoWork += TelnetRestartNHTTP;
                                ThreadRestart.RunWorkerAsync(TelnetDataRestart);
                                // Blocks until the worker ends, sleeping 50 ms and pumping window
                                // messages with Application.DoEvents on each turn. This means the
                                // programs below start only after the restart attempt is over.
                                while (ThreadRestart.IsBusy)
                                {
                                    System.Threading.Thread.Sleep(50);
                                    Application.DoEvents();
                                }
                            }
                            else if (HttpD.IsNeutrinoHD)
                            {
                                ThreadLog("DAB RestartNHTTPD: Nicht bei NeutrinoHD");
                            }
                        }
                    }
                    catch (Exception exception5)
                    {
                        ProjectData.SetProjectError(exception5);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("DAB RestartNHTTPD: {0}{1}{2}", new object[] { exception5.Message, CRLF, exception5.StackTrace });
                        ProjectData.ClearProjectError();
                    }
                    // ## Programm starten
                    try
                    {
                        // Selects programs with a non-empty Execute, RunBevoreRec true and
                        // TimeBevoreRecord above -1. Rows with -1 are started by
                        // StreamingServerTimerTick instead.
                        DataRow[] dr_Programs = m_dt_Programs.Select("Execute <> '' and RunBevoreRec = True AND TimeBevoreRecord > -1");
                        for (int j = 0; j < dr_Programs.Length; j++)
                        {
                            DataRow dr_prog = dr_Programs[j];
                            // A row runs if TimeBevoreRecord is 0, or if Start still lies more
                            // than that many seconds ahead. Example: TimeBevoreRecord 60 and Start
                            // 12:00:00. At 11:58:30, now plus 60 s is 11:59:30, before Start, so
                            // the program runs. At 11:59:30 it is 12:00:30 and the program is
                            // skipped.
                            if (Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(dr_prog["TimeBevoreRecord"], 0, false), Operators.CompareObjectGreater(TimerData["Start"], DateTime.Now.AddSeconds(Conversions.ToDouble(dr_prog["TimeBevoreRecord"])), false))))
                            {
                                cProgrammExecuteData ExecData = new cProgrammExecuteData(Conversions.ToString(dr_prog["Execute"]), string.Empty);
                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(dr_prog["Arguments"])))
                                {
                                    // Arguments are expanded by FileOperation.CreateArgumentsPE
                                    // with LastRecordFileName and the box IP. Bgw_RecordDoWork
                                    // sets LastRecordFileName when a recording ends, so here it
                                    // names the previous recording.
                                    ExecData.SProgrammArguments = FileOperation.CreateArgumentsPE(Conversions.ToString(dr_prog["Arguments"]), LastRecordFileName, Conversions.ToString(TimerData["DBoxIP"]));
                                }
                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(dr_prog["WorkingDir"])))
                                {
                                    ExecData.SWorkingDirectory = Conversions.ToString(dr_prog["WorkingDir"]);
                                }
                                ExecData.BCreateOwnProcess = Conversions.ToBoolean(dr_prog["OwnProcess"]);
                                ExecData.BReportEnding = Conversions.ToBoolean(dr_prog["ReportExit"]);
                                this.RunProgramm(ExecData);
                            }
                        }
                    }
                    catch (Exception exception6)
                    {
                        ProjectData.SetProjectError(exception6);
                        // Unlike the other steps, a failure here is logged whether or not
                        // cb_ShowDebugLog is checked.
                        ThreadLog("DAB RunProgram: {0}{1}{2}", new object[] { exception6.Message, CRLF, exception6.StackTrace });
                        ProjectData.ClearProjectError();
                    }
                }
            }
            catch (Exception exception7)
            {
                ProjectData.SetProjectError(exception7);
                // Catches anything the inner blocks let through, such as the box-row lookup; the
                // row is still returned.
                ThreadLog(exception7.Message + CRLF + exception7.StackTrace);
                ProjectData.ClearProjectError();
            }
            return TimerData;
        }
        #endregion
        #region SubStopRecord

        /// <summary>
        /// Needs the row as DoActionBevore left it, because it reads FormerPlayBackMode and
        /// TimerEnde from it. Steps run in a fixed order, each in its own try block; only a failed
        /// ping ends the method early.
        /// </summary>
        public void DoActionAfter(DataRow TimerData)
        {
            //' Prüfen ob Box wirklich noch in Recordmode ist, wenn ja No-Recordmode erzwingen
            ThreadLog("Warte auf Beenden der Aufnahme(max. 20 sek.) von: " + Conversions.ToString(TimerData["DBoxIP"]));
            int waitSeconds = 0;

            // Waits while udrec_log still contains "|IP|". Bgw_RecordDoWork removes those lines
            // after udrec has stopped, so the loop ends then, or after 20 passes of
            // FileOperation.Wait(1). The condition is built as a Boolean, turned into a string and
            // compared with the string form of true.
            while (Operators.CompareString(Conversions.ToString(Interaction.IIf(Microsoft.VisualBasic.Strings.InStr(udrec_log.ToString(), "|" + Conversions.ToString(TimerData["DBoxIP"]) + "|", CompareMethod.Binary) > 0 && waitSeconds < 20, true, false)), Conversions.ToString(true), false) == 0)
            {
                FileOperation.Wait(1);
                waitSeconds++;
            }
            //' Box in No-RecordMode versetzen/prüfen, wenn auf rec wird immer wieder auf rec versucht zu setzen
            // ' hab die, wie ich finde berechtigte Vermutung, dass man die Box mit allen möglichen Meldungen und div.
            // ' Funktionen bis zum Sankt-Nimmerleins-Tag beschäftigen kann, wenn naichts zurückkommt geht sie nicht in
            // ' in Record-Mode
            try
            {
                // An unreachable box ends the method here, so none of the later steps run,
                // including restoring a repeat timer's Ende.
                if (!Ping(Conversions.ToString(TimerData["DBoxIP"]), 500))
                {
                    ThreadLog("Box nicht erreichbar: {0}, Abbruch!", TimerData["DBoxIP"]);
                    return;
                }
                else if (HttpD.GetRecordMode(Conversions.ToString(TimerData["DBoxIP"])))
                {
                    // Runs only when HttpD.GetRecordMode returns true. It makes up to three
                    // SetRecordMode "stop" calls, with a 300 wait before each and a 1 wait after a
                    // failure, and stops at the first call that returns true.
                    int attempt = 0;
                    do
                    {
                        FileOperation.WaitM(300);
                        if (HttpD.SetRecordMode(Conversions.ToString(TimerData["DBoxIP"]), "stop"))
                        {
                            break;
                        }
                        ThreadLog(string.Format("SetRecordMode: Versuch {0} von 3 gescheitert...", attempt + 1));
                        FileOperation.Wait(1);
                        attempt++;
                    } while (attempt <= 2);
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                if (cb_ShowDebugLog.Checked)
                    ThreadLog("DAA SetRecordMode: " + exception.Message + CRLF + exception.StackTrace);
                ProjectData.ClearProjectError();
            }
            // neu in v0.1.7
            try
            {
                // Restores the mode saved before recording. Any other value, such as DBNull when
                // no switch was made, leaves the playback mode unchanged.
                if (Operators.ConditionalCompareObjectEqual(TimerData["FormerPlayBackMode"], "spts", false))
                {
                    HttpD.SetPlayBackMode(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.PlayBackMode.spts);
                }
                else if (Operators.ConditionalCompareObjectEqual(TimerData["FormerPlayBackMode"], "pes", false))
                {
                    HttpD.SetPlayBackMode(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.PlayBackMode.pes);
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                if (cb_ShowDebugLog.Checked)
                    ThreadLog("DAA SetPlayBackMode: " + exception1.Message + CRLF + exception1.StackTrace);
                ProjectData.ClearProjectError();
            }
            // Fernsteuerung wieder aktivieren
            try
            {
                if (Conversions.ToBoolean(TimerData["LockRC"]))
                {
                    HttpD.RemoteControl(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.RemoteControl.unlock);
                }
            }
            catch (Exception exception2)
            {
                ProjectData.SetProjectError(exception2);
                if (cb_ShowDebugLog.Checked)
                    ThreadLog("DAA UnlockRC: " + exception2.Message + CRLF + exception2.StackTrace);
                ProjectData.ClearProjectError();
            }
            // meldungen
            try
            {
                if (cb_SendMessages.Checked)
                {
                    HttpD.SendMessage(Conversions.ToString(TimerData["DBoxIP"]), BoxOption.MessageType.popup, tb_RecordEndMess.Text);
                }
            }
            catch (Exception exception3)
            {
                ProjectData.SetProjectError(exception3);
                if (cb_ShowDebugLog.Checked)
                    ThreadLog("DAA SendMessage: " + exception3.Message + CRLF + exception3.StackTrace);
                ProjectData.ClearProjectError();
            }
            // ## Worktimer setzen
            try
            {
                if (Conversions.ToBoolean(TimerData["SetWorkTimer"]))
                {
                    // Creates a program timer from tb_NBPathProgram and tb_NBArguments with 60 and
                    // the last stopped recording file name, which Bgw_RecordDoWork stores just
                    // before the recording ends.
                    NewProgramTimer(tb_NBPathProgram.Text, tb_NBArguments.Text, 60, udrec.RecordInfo.LastStoppedRecordFileName);
                }
            }
            catch (Exception exception4)
            {
                ProjectData.SetProjectError(exception4);
                if (cb_ShowDebugLog.Checked)
                    ThreadLog("DAA SetWorkTimer: " + exception4.Message + CRLF + exception4.StackTrace);
                ProjectData.ClearProjectError();
            }
            // ## ShutDown-Timer setzen wenn geprüft UND kein
            // ShutDown-Timer je gesetzt wurde
            try
            {
                // Box in Standby?
                if (Conversions.ToBoolean(TimerData["DBoxStandBy"]))
                {
                    // Ist am Wochentag schon ein ShutDown-Timer gestzt?
                    // ShutDown-Timer ist ein normaler Timer mit 0 Kan, also prüfen
                    // ob ShutDown-Timer gesetzt ist
                    object[] argTimerList = new object[] { TimerData["DBoxIP"] };
                    bool[] argTimerListCopyBack = new bool[] { true };
                    // GetTimerList is called late-bound with copy-back, so a changed IP argument
                    // would flow back into the row. Its result is then queried, also late-bound,
                    // with Select on AnnounceTime earlier than now plus 15 minutes, and Length
                    // counts the hits.
                    object timerList = NewLateBinding.LateGet(HttpD, null, "GetTimerList", argTimerList, null, null, argTimerListCopyBack);
                    if (argTimerListCopyBack[0])
                    {
                        TimerData["DBoxIP"] = RuntimeHelpers.GetObjectValue(argTimerList[0]);
                    }
                    // erst mal alle TimerData sichten
                    object announceCount = NewLateBinding.LateGet(NewLateBinding.LateGet(timerList, null, "Select", new object[] { "AnnounceTime < #" + GetDBDate(DateTime.Now.AddMinutes(15d)) + "#" }, null, null, null), null, "Length", new object[] { }, null, null, null);

                    // A shutdown timer is set only if both counts are zero. That means no box
                    // timer announces within 15 minutes, and no m_dt_Timer row for this IP has
                    // Start before now plus 15 minutes and Ende after now. In the format string,
                    // {0} is now plus 15 minutes, {1} is the quote-escaped IP and {2} is now.
                    // Example: at 12:00, a local timer from 12:10 to 13:00 blocks it.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(announceCount, 0, false), m_dt_Timer.Select(string.Format("Start < #{0}# And Ende > #{2}# And DBoxIP = '{1}'", GetDBDate(DateTime.Now.AddMinutes(15d)), Conversions.ToString(TimerData["DBoxIP"]).Replace("'", "''"), GetDBDate(DateTime.Now))).Length == 0)))
                    {
                        // Wenn noch kein shutdown_Timer gestzt wurde oder nicht
                        // vorher von u_grabber gesetzt
                        // Wenn kein Standby-Shutdown Timer gesetzt wird, dann prüfen 
                        // ! Anfrage nach neuem Timer auf dieser tollen Box ist wichtig !
                        // ansonsten Timer wird nicht oder falsch gesetzt!
                        ThreadLog("Erstelle ShutDown-Timer auf " + Conversions.ToString(TimerData["DBoxIP"]));
                        // Log-Info
                        ThreadLog(HttpD.SetTimer(TimerData, TimerConst.TimerType.SHUTDOWN));
                    }
                }
            }
            catch (Exception exception5)
            {
                ProjectData.SetProjectError(exception5);
                if (cb_ShowDebugLog.Checked)
                    ThreadLog("DAA SetBoxStandBy: " + exception5.Message + CRLF + exception5.StackTrace);
                ProjectData.ClearProjectError();
            }
            // TimerEnde wieder als wiederhol-Datum einsetzen
            try
            {
                if (Operators.ConditionalCompareObjectEqual(TimerData["TimerType"], "RR", false))
                {
                    TimerDebugLogWrite(TimerData, "WiederholTimer Original Ende wiederherstellen, Start");
                    // Ende is restored only if TimerEnde is neither DBNull nor the placeholder
                    // date built by GetDBDate. TimerEnde is then reset to that placeholder, so a
                    // repeated call does not restore Ende again. SetTimerRepeat runs for every RR
                    // row, restored or not.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.NotObject(Operators.CompareObjectEqual(TimerData["TimerEnde"], GetDBDate(new DateTime(2000, 1, 1)), false)), !Convert.IsDBNull(TimerData["TimerEnde"]))))
                    {
                        TimerData["Ende"] = RuntimeHelpers.GetObjectValue(TimerData["TimerEnde"]);
                        TimerData["TimerEnde"] = GetDBDate(new DateTime(2000, 1, 1));
                    }
                    TimerDebugLogWrite(TimerData, "WiederholTimer Original Ende wiederherstellen, Ende");
                    SetTimerRepeat(TimerData);
                }
            }
            catch (Exception exception6)
            {
                ProjectData.SetProjectError(exception6);
                if (cb_ShowDebugLog.Checked)
                    ThreadLog("DAA SetTimerRepeat: " + exception6.Message + CRLF + exception6.StackTrace);
                TimerDebugLogWrite(TimerData, "WiederholTimer Original Ende wiederherstellen, FEHLER");
                ProjectData.ClearProjectError();
            }
        }

        #endregion
        #region telnet methods

        /// <summary>
        /// Body of a BackgroundWorker. e.Argument must expose IPorHostAdress, UserName, Password,
        /// Command, Parameter, Command2 and Parameter2, all read late-bound. Output is only logged,
        /// and e.Result is never set.
        /// </summary>
        public void TelnetRestartNHTTP(object sender, DoWorkEventArgs e)
        {
            string msg = string.Empty;
            // A session of its own; the terminal page keeps the shared telnet field.
            u_Grabber.MinimalisticTelnet.TelnetConnection telnet = null;
            try
            {
                ThreadLog("Verbinde mit " + Conversions.ToString(NewLateBinding.LateGet(e.Argument, null, "IPorHostAdress", new object[] { }, null, null, null)) + " ...");
                // Port 23 is the standard telnet port. The login result and two reads are logged
                // before IsConnected is checked, and nothing is sent when it is false.
                telnet = new u_Grabber.MinimalisticTelnet.TelnetConnection(Conversions.ToString(NewLateBinding.LateGet(e.Argument, null, "IPorHostAdress", new object[] { }, null, null, null)), 23);

                ThreadLog(telnet.Login(Conversions.ToString(NewLateBinding.LateGet(e.Argument, null, "UserName", new object[] { }, null, null, null)), Conversions.ToString(NewLateBinding.LateGet(e.Argument, null, "Password", new object[] { }, null, null, null)), 800));
                ThreadLog(telnet.Read());
                ThreadLog(telnet.Read());
                if (telnet.IsConnected)
                {
                    // Command and Parameter are concatenated and sent as one line. Output is then
                    // polled six times (ii 0 to 5) with 300 ms pauses, and only non-empty reads
                    // are logged.
                    telnet.WriteLine(Conversions.ToString(Operators.ConcatenateObject(NewLateBinding.LateGet(e.Argument, null, "Command", new object[] { }, null, null, null), NewLateBinding.LateGet(e.Argument, null, "Parameter", new object[] { }, null, null, null))));
                    int ii = 0;
                    do
                    {
                        msg = telnet.Read();
                        if (Operators.CompareString(msg, string.Empty, false) != 0)
                        {
                            
                            ThreadLog(msg);
                        }
                        Thread.Sleep(300);
                        ii++;
                    } while (ii <= 5);
                    // Eventuell zweiter Befehl
                    if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(e.Argument, null, "Command2", new object[] { }, null, null, null), string.Empty, false))
                    {
                        // The second line is sent only when Command2 is not an empty string. Its
                        // first read is logged, and the next loop polls six more times.
                        telnet.WriteLine(Conversions.ToString(Operators.ConcatenateObject(NewLateBinding.LateGet(e.Argument, null, "Command2", new object[] { }, null, null, null), NewLateBinding.LateGet(e.Argument, null, "Parameter2", new object[] { }, null, null, null))));
                        ThreadLog(telnet.Read());
                    }

                    int i = 0;
                    do
                    {
                        msg = telnet.Read();
                        if (Operators.CompareString(msg, string.Empty, false) != 0)
                        {
                            
                            ThreadLog(msg);
                        }
                        Thread.Sleep(300);
                        i++;
                    } while (i <= 5);
                    // exit ends the remote shell before the connection is closed.
                    telnet.WriteLine("exit");
                    ThreadLog(telnet.Read());
                    telnet.Close();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog("Error: Telnet nicht möglich: " + ex.Message + CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
                
            }
            finally
            {
                // Runs on every path, so any connection that was created is closed even when login
                // fails, IsConnected is false or an exception is thrown.
                if (telnet != null)
                    telnet.Close();
                telnet = null;
            }
        }
        #endregion
    }
}
