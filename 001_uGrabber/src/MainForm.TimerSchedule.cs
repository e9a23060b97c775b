/*
 * Drives the scheduled timer list from the ten-second tick. Each call queries m_dt_Timer with
 * DataTable.Select date expressions and runs it through several passes in turn: stop, reboot,
 * pre-action, record start, program run, function run, delete and repeat. The passes change row
 * flags such as Record, RecordAktiv and DBoxReboot, so a row moves on to a later pass and drops
 * out of the earlier ones. The box rows in m_dt_Dbox are shared state, and their Record flag
 * decides whether a box may start recording or must be stopped. After the passes the method
 * updates the tray icon, the record buttons for the selected box, the start-up list and any
 * pending power request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Web;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;

namespace u_Grabber
{
    public partial class MainForm : Form
    {
        #region Timerhandling
        /// <summary>
        /// Timerhandling wird alle 10 sekunden aufgerufen
        /// </summary>
        public void Timer10Tick(object sender, EventArgs e)
        {
            // In this method TimerHandling is cleared only when the handler is unhooked below, and
            // it is set again in the finally block. Any call that finds it false returns without
            // touching the timer list.
            if (TimerHandling == false)
            {
                return;
            }

            // These are the look-ahead instants. With nud_ActionBevoreTime at 60 and now at
            // 20:00:00, dtActionBevore is 20:01:00 and dtRebootBevore is 20:03:00. So a reboot can
            // be sent up to 120 seconds before the pre-action window opens.
            DateTime dtNow = DateTime.Now;
            DateTime dtActionBevore = dtNow.AddSeconds(Convert.ToDouble(nud_ActionBevoreTime.Value));
            dtNow = DateTime.Now;
            DateTime dtRebootBevore = dtNow.AddSeconds(Convert.ToDouble(nud_ActionBevoreTime.Value + 120));
            bool bListeRefresh = true;
            CheckTimerButton();

            try
            {
                string IP = string.Empty;
                // The stop pass takes RO and RR timers that are still marked recording. The
                // one-second margin makes an end time equal to now count as passed.
                DataRow[] drsStop = m_dt_Timer.Select(
                    "Ende < #" + GetDBDate(System.DateTime.Now.AddSeconds(1)) + "# AND RecordAktiv = True AND (TimerType='RO' OR TimerType='RR')");
                for (int i = 0; i < drsStop.Length; i++)
                {
                    DataRow dr = drsStop[i];
                    try
                    {
                        // Only a box still flagged as recording is stopped and gets the actions
                        // after; a box already stopped by hand is not stopped again.
                        DataRow[] dr_Dbox = m_dt_Dbox.Select(
                            "IP = '" + dr["DBoxIP"] + "' AND Record = True");
                        if (dr_Dbox.Length != 0)
                        {
                            // Clearing the box's Record flag also makes the box eligible again for
                            // the reboot, pre-action and start passes, since each of them requires
                            // Record = False on the box row.
                            RecordStop(Convert.ToString(dr["DBoxIP"]));
                            dr_Dbox[0]["Record"] = false;
                            // The handler is unhooked before the after-action runs. Ticks of
                            // Timer10 then do not call this method until the finally block
                            // re-hooks it.
                            if (TimerHandling)
                            {
                                ThreadLog("Timer: Timerhandling gestoppt");
                                Timer10.Tick -= new EventHandler(Timer10Tick);
                                TimerHandling = false;
                            }
                            DoActionAfter(dr);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged per row, so one failing box does not keep the
                        // remaining stopped timers from being handled.
                        ThreadLog("Exception in Timer10Tick-Aufnahmestopp: " + ex.Message + CRLF + ex.StackTrace);
                    }
                    // RecordAktiv is cleared last, so the row only drops out of this query
                    // after its after-action has run (or failed).
                    dr["RecordAktiv"] = false;
                }

                IP = string.Empty;
                // A reboot row needs a Start after dtActionBevore minus one minute and no later
                // than dtRebootBevore, with Ende still past dtActionBevore. It also needs
                // ActionBevoreDone false and DBoxReboot set. With the numbers above, Start must
                // lie in (20:00:00, 20:03:00].
                DataRow[] drsReboot = m_dt_Timer.Select(
                    "Start <= #" + GetDBDate(dtRebootBevore) + "# AND Start > #" + GetDBDate(dtActionBevore.AddMinutes(-1))
                    + "# AND RecordAktiv = False AND Ende > #" + GetDBDate(dtActionBevore) + "# AND ActionBevoreDone = False"
                    + " AND (TimerType='RO' OR TimerType='RR') AND TimerAktiv = True AND DBoxReboot=True");
                for (int i = 0; i < drsReboot.Length; i++)
                {
                    DataRow dr = drsReboot[i];
                    DataRow[] dr_Dbox = m_dt_Dbox.Select(
                        "IP = '" + dr["DBoxIP"] + "' AND Record = False");
                    IP = Convert.ToString(dr["DBoxIP"]);
                    // The box is rebooted only if its row is not marked recording and HttpD
                    // reports that it is not in record mode. Otherwise the row is simply checked
                    // again on the next tick.
                    if ((dr_Dbox.Length != 0) && !HttpD.GetRecordMode(IP))
                    {
                        // DBoxReboot is cleared before the reboot command is sent, so this row no
                        // longer matches the reboot query on later ticks.
                        dr["DBoxReboot"] = false;
                        dr["DBoxRebootDone"] = true;
                        ThreadLog(string.Format("RecordTimer: Reboot der Box '{0}' ausgelöst", IP));
                        HttpD.GenericControl(IP, "reboot");
                    }
                }

                // RecordTimer ActionBevore antriggern
                DataRow[] drsActionBevore = m_dt_Timer.Select(
                    "Start <= #" + GetDBDate(dtActionBevore) + "# AND RecordAktiv = False AND Ende > #" + GetDBDate(dtActionBevore) + 
                    "# AND ActionBevoreDone = False AND (TimerType='RO' OR TimerType='RR') AND TimerAktiv = True");
                // The pre-action pass takes rows whose Start is at or before dtActionBevore and
                // whose Ende is later. With a 60-second setting, a timer at 20:01:00 is first
                // matched by a tick at or after 20:00:00. A row keeps matching while
                // ActionBevoreDone and RecordAktiv stay false.
                for (Int32 i = 0; i < drsActionBevore.Length; i++)
                {
                    var dr = drsActionBevore[i];
                    DataRow[] dr_Dbox = m_dt_Dbox.Select(
                        "IP = '" + dr["DBoxIP"] + "' AND Record = False");
                    IP = Convert.ToString(dr["DBoxIP"]);
                    if ((dr_Dbox.Length != 0) && HttpD.GetRecordMode(IP) == false)
                    {
                        // Breche evtl. aktuell laufenden FTP-Transfer ab
                        try
                        {
                            // Only a transfer on the box that is about to record is cancelled, and
                            // only while the cancel button is visible. After the cancel, and after
                            // the connect button's handler is called, the thread sleeps 500 ms.
                            // That handler is called only while the button caption contains
                            // "Verbindung trennen".
                            if (String.Compare(IP, Settings.AktuelleDBox) == 0 & FTPActionCancel.Visible == true)
                            {
                                ThreadLog("RecordTimer: Breche aktuellen FTP-Transfer ab um die Aufnahme durchzuführen");
                                FTPActionCancel.PerformClick();
                                Thread.Sleep(500);
                                if (btn_FTP_Connect.Text.Contains("Verbindung trennen"))
                                {
                                    Btn_FTP_ConnectClick(btn_FTP_Connect, EventArgs.Empty);
                                    Thread.Sleep(500);
                                }
                                Update();
                            }
                        }
                        catch (Exception ex)
                        {
                            ThreadLog("FTPClient: Fehler beim Abbruch vor Aufnahme" + ex.Message + CRLF + ex.StackTrace);
                        }

                        DataRow[] dr_VLC_Stream = m_dt_Dbox.Select("IP = '" + IP + "' AND VLCisRunning");
                        if (dr_VLC_Stream.Length != 0)
                        {
                            dr_VLC_Stream[0]["VLCisRunning"] = false;
                            FileOperation.WaitM(600);
                        }
                        // The handler is unhooked here for the same reason as in the stop pass,
                        // because the pre-action work follows.
                        if (TimerHandling)
                        {
                            ThreadLog("Timer: Timerhandling gestoppt");
                            Timer10.Tick -= new EventHandler(Timer10Tick);
                            TimerHandling = false;
                        }
                        // Clearing DBoxReboot keeps the reboot pass from rebooting a box whose
                        // pre-action has already begun.
                        dr["DBoxReboot"] = false;
                        // Suppose a timer with Start 20:00:00 is first seen by a tick at 20:00:05.
                        // Then RestartNHTTP is cleared before DoActionBevore runs. When Start is
                        // still ahead, the row is passed on unchanged.
                        if (Convert.ToDateTime(dr["Start"]) < DateTime.Now)
                        {
                            dr["RestartNHTTP"] = false;
                            dr = DoActionBevore(dr);
                        }
                        else
                        {
                            dr = DoActionBevore(dr);
                        }
                    }
                }

                IP = string.Empty;
                // In the start pass, a tick at 20:00:00 picks up a timer starting at 20:00:01
                // because of the one-second margin. Ende > now keeps ended rows out, and Record =
                // False keeps a started row from matching again.
                DataRow[] drsStart = m_dt_Timer.Select(
                    "Start <= #" + GetDBDate(System.DateTime.Now.AddSeconds(1))
                    + "# AND RecordAktiv = False AND Record = False AND Ende > #"
                    + GetDBDate(System.DateTime.Now) + "# AND (TimerType='RO' OR TimerType='RR') AND TimerAktiv = True");
                for (int i = 0; i < drsStart.Length; i++)
                {
                    var dr = drsStart[i];
                    DataRow[] dr_Dbox = m_dt_Dbox.Select(
                        "IP = '" + dr["DBoxIP"] + "' AND Record = False");
                    IP = Convert.ToString(dr["DBoxIP"]);
                    if (dr_Dbox.Length != 0)
                    {
                        if (cb_ShowLogWindow.Checked == true)
                        {
                            // The log tab is selected whenever the option is on, even if the box
                            // then turns out to be in record mode.
                            tc_Control.SelectedIndex = 5;
                        }
                        if (!HttpD.GetRecordMode(IP))
                        {
                            ThreadLog("Timeraufnahme steht an: '" + dr["Sendung-Programm"] + "' auf: "
                                + dr["Kanal-Argumente"] + " von Box: " + IP);
                            // Breche evtl. aktuell laufenden FTP-Transfer ab
                            try
                            {
                                if (String.Compare(IP, Settings.AktuelleDBox) == 0 & FTPActionCancel.Visible == true)
                                {
                                    ThreadLog("RecordTimer: Breche aktuellen FTP-Transfer ab um die Aufnahme durchzuführen");
                                    FTPActionCancel.PerformClick();
                                    Thread.Sleep(500);
                                    if (btn_FTP_Connect.Text.Contains("Verbindung trennen"))
                                    {
                                        Btn_FTP_ConnectClick(btn_FTP_Connect, EventArgs.Empty);
                                        Thread.Sleep(500);
                                    }
                                    Update();
                                }
                            }
                            catch (Exception ex)
                            {
                                ThreadLog("FTPClient: Fehler beim Abbruch vor Aufnahme" + ex.Message + CRLF + ex.StackTrace);
                            }

                            // If the ping fails, Record stays false, so the same row matches this
                            // query again on the next tick until its Ende passes.
                            if (Ping(IP, 100))
                            {
                                // Record on the timer row is set before RecordStart, so the row
                                // leaves this query even if starting throws. RecordAktiv is then
                                // copied from the box row's Record flag after RecordStart returns.
                                // As a result, the stop pass only sees timers whose box row ended
                                // up marked as recording.
                                dr["Record"] = true;
                                RecordStart(IP, udrec.RecordStart(dr.ItemArray), null, udrec.RecordInfo.FileName);
                                dr["RecordAktiv"] = m_dt_Dbox.Select("IP = '" + IP + "'")[0]["Record"];
                                if (Convert.ToBoolean(dr["RecordAktiv"]) == true)
                                {
                                    // The box is switched into record mode only when RecordAktiv
                                    // came out true.
                                    HttpD.SetRecordMode(IP, "start");
                                }
                                udrec.IsTimerRecord = udrec.IsRecording;
                            }
                            else
                            {
                                ThreadLog("Box {0} ist nicht erreichbar, nächster Versuch in 10 sek.", IP);
                            }
                        }
                        else
                        {
                            // The row keeps Record false here. This message therefore repeats on
                            // each tick while the box stays in record mode and the timer has not
                            // ended.
                            ThreadLog("Die Box '" + IP + "' befindet sich im Record-Mode, Aufnahme wird nicht gestartet");
                            if (cb_TrayMessage.Checked == true)
                            {
                                notifyIcon1.ShowBalloonTip(1500, "Information",
                                    "Die Box '" + IP + "' befindet sich im Record-Mode, Aufnahme wird nicht gestartet",
                                    ToolTipIcon.Warning);
                            }
                        }
                    }
                }

                IP = string.Empty;
                DataRow[] drsProgram = m_dt_Timer.Select(
                    "Start < #" + GetDBDate(System.DateTime.Now.AddSeconds(1))
                    + "# AND RecordAktiv = False AND Record = False AND Ende > #"
                    + GetDBDate(System.DateTime.Now) + "# AND TimerType='PE' AND TimerAktiv = True");
                // PE rows run an external program once. Its arguments combine Kanal-Argumente with
                // the row's internalFileName when that is set, and with LastRecordFileName when it
                // is empty.
                for (int i = 0; i < drsProgram.Length; i++)
                {
                    var dr = drsProgram[i];
                    string sArgs = string.Empty;
                    // Argumente aus Timer übernehmen
                    if (Convert.ToString(dr["internalFileName"]) != string.Empty)
                    {
                        // Aufnahme war aktiv
                        sArgs = FileOperation.CreateArgumentsPE(
                            Convert.ToString(dr["Kanal-Argumente"]), Convert.ToString(dr["internalFileName"]));
                    }
                    else
                    {
                        // Aufnahme war nicht aktiv
                        sArgs = FileOperation.CreateArgumentsPE(
                            Convert.ToString(dr["Kanal-Argumente"]), LastRecordFileName);
                    }

                    // Programm ausführen
                    cProgrammExecuteData ProgData =
                        new cProgrammExecuteData(Convert.ToString(dr["Sendung-Programm"]), sArgs);
                    ProgData.BCreateOwnProcess = Convert.ToBoolean(dr["PEOwnProcess"]);
                    ProgData.BReportEnding = Convert.ToBoolean(dr["PEReportExit"]);
                    ProgData.SWorkingDirectory = Convert.ToString(dr["PEWorkingDir"]);
                    // Setting Record to true before RunProgramm keeps the row out of this query
                    // (Record = False) from the next tick on.
                    dr["Record"] = true;
                    ThreadLog("[PE]Starte: {0} {1}", ProgData.sProgrammPath, ProgData.SProgrammArguments);
                    RunProgramm(ProgData);
                }

                DataRow[] drsFunction = m_dt_Timer.Select(
                    "Start < #" + GetDBDate(System.DateTime.Now.AddSeconds(1))
                    + "# AND RecordAktiv = False AND Record = False AND TimerType='FI'");
                // The function query checks neither Ende nor TimerAktiv, so each row is tested
                // here. An ended row runs only when SetWorkTimer and TimerAktiv are both set. A
                // row inside its window runs when TimerAktiv is set. Any other row is only logged,
                // and only with debug logging on.
                for (int i = 0; i < drsFunction.Length; i++)
                {
                    var dr = drsFunction[i];
                    // While bgw_MovieGuide is busy, the row is left as it is, with Record false,
                    // so it is tried again on the next tick. bListeRefresh is also cleared, which
                    // skips the delete pass for this whole tick.
                    if (!bgw_MovieGuide.IsBusy)
                    {
                        if (Convert.ToDateTime(dr["Ende"]) < DateTime.Now && Convert.ToBoolean(dr["SetWorkTimer"]) && Convert.ToBoolean(dr["TimerAktiv"]))
                        {
                            ThreadLog("[FI]Führe aus: '{0}'", dr["Sendung-Programm"]);
                            dr["Record"] = true;
                            StartFunction(Convert.ToString(dr["Sendung-Programm"]));
                        }
                        else if (Convert.ToDateTime(dr["Ende"]) > DateTime.Now && Convert.ToDateTime(dr["Start"]) < DateTime.Now && Convert.ToBoolean(dr["TimerAktiv"]))
                        {
                            ThreadLog("[FI]Führe aus: '{0}'", dr["Sendung-Programm"]);
                            dr["Record"] = true;
                            StartFunction(Convert.ToString(dr["Sendung-Programm"]));
                        }
                        else if (cb_ShowDebugLog.Checked == true)
                        {
                            ThreadLog("[FI]Wird nicht ausgeführt: '{0}'", dr["Sendung-Programm"]);
                        }
                        // The repeat is set whether or not the function ran above. Afterwards this
                        // row is marked Record, and whichever row is last in m_dt_Timer once
                        // SetTimerRepeat returns gets TimerAktiv set to true.
                        if (Convert.ToString(dr["Weekdays"]) != "0")
                        {
                            ThreadLog("[FI]Setze Wiederholung: '{0}'", dr["Sendung-Programm"]);
                            // wöchentliche Wiederholung setzen
                            SetTimerRepeat(dr);
                            dr["Record"] = true;
                            m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1]["TimerAktiv"] = true;
                        }
                    }
                    else
                    {
                        bListeRefresh = false;
                    }
                }

                // Abgelaufene Timer löschen
                DataRow[] drsDelete = m_dt_Timer.Select(
                    "Start < #" + GetDBDate(DateTime.Now) + "# AND Ende < #"
                    + GetDBDate(DateAndTime.DateAdd(DateInterval.Minute, 1, System.DateTime.Now)) + "# AND RecordAktiv = False AND NOT TimerType = 'RR' AND TimerAktiv = True");
                // The delete pass removes non-RR timers whose Start is past and whose Ende falls
                // before now plus one minute. At 20:00:00, for example, a row ending at 20:00:40
                // is removed too. Select returns an array, so removing rows from the table does
                // not disturb this loop.
                for (int i = 0; i < drsDelete.Length; i++)
                {
                    var dr = drsDelete[i];
                    if (bListeRefresh)
                    {
                        ThreadLog("Lösche abgelaufene Timer: " + dr["Start"] + " - " + dr["Sendung-Programm"]);
                        TimerDebugLogWrite(dr, "entferne aus Liste");
                        m_dt_Timer.Rows.Remove(dr);
                        this.timer3Sek.Enabled = this.cb_ShowTimerEPG.Checked;
                    }
                }

                // Alle abgelaufenen Repeat-Timer überprüfen (und aktualisieren/löschen)
                DataRow[] drsRepeat = m_dt_Timer.Select(
                    "Start < #" + GetDBDate(DateTime.Now) + "# AND Ende < #"
                    + GetDBDate(DateAndTime.DateAdd(DateInterval.Minute, 2, System.DateTime.Now))
                    + "# AND RecordAktiv = False AND TimerType = 'RR'");
                // RR timers are never deleted by the pass above. Once Start is past and Ende falls
                // before now plus two minutes, SetTimerRepeat handles them on each tick until they
                // no longer match.
                for (int i = 0; i < drsRepeat.Length; i++)
                {
                    var dr = drsRepeat[i];
                    SetTimerRepeat(dr);
                }
            }
            catch (Exception ex)
            {
                // An exception ends the remaining passes for this tick, but the finally block
                // still re-hooks the handler.
                ThreadLog("Exception in Timer10Tick-TimerTest: " + ex.Message + CRLF + ex.StackTrace);
            }
            finally
            {
                // Entry required TimerHandling to be true, so a false value here means this call
                // unhooked the handler. Re-hooking only in that case keeps the handler from being
                // subscribed twice.
                if (TimerHandling == false)
                {
                    Timer10.Tick += new EventHandler(Timer10Tick);
                    TimerHandling = true;
                    ThreadLog("Timer: Timerhandling aktiviert");
                }
            }

            //Tray-Icon Aufnahme/Streamserver-Anzeige
            try
            {
                // Recording takes priority: image 1 is shown when any box row has Record set, 2
                // when only the streaming server runs, and 0 when neither. IconNumber keeps the
                // icon from being rebuilt on every tick when nothing has changed.
                bool bRecording = (m_dt_Dbox.Select("Record = True").Length > 0);
                if ((StreamingServer.IsRunning == true) && (bRecording == false) && (IconNumber != 2))
                {
                    Icon = CreateIcon(ImageListIcon, 2);
                    IconNumber = 2;
                    notifyIcon1.Icon = Icon;
                }
                else if ((bRecording == true) && (IconNumber != 1))
                {
                    Icon = CreateIcon(ImageListIcon, 1);
                    IconNumber = 1;
                    notifyIcon1.Icon = Icon;
                }
                else if ((bRecording == false) && (StreamingServer.IsRunning == false) && (IconNumber != 0))
                {
                    Icon = CreateIcon(ImageListIcon, 0);
                    IconNumber = 0;
                    notifyIcon1.Icon = Icon;
                }
            }
            catch (Exception ex)
            {
                ThreadLog("Exception in Timer10Tick-IconWechsel: " + ex.Message + CRLF + ex.StackTrace);
            }

            //RecordStart-Button enablen/disablen für aktuelle Dbox
            if ((tscb_AktuellDBox.SelectedIndex > -1) && m_dt_Dbox.Select("BoxName = '" + tscb_AktuellDBox.Text + "'").Length != 0)
            {
                // The box row is looked up by the name shown in tscb_AktuellDBox. A DBNull
                // VLCisRunning counts as false, and the record, live-view and box-control items
                // are then enabled from these two flags.
                bool IsRecording = Convert.ToBoolean(m_dt_Dbox.Select("BoxName = '" + tscb_AktuellDBox.Text + "'")[0]["Record"]);
                bool IsVLCRunning = Convert.ToBoolean(Interaction.IIf(
                    Information.IsDBNull(m_dt_Dbox.Select("BoxName = '" + tscb_AktuellDBox.Text + "'")[0]["VLCisRunning"]),
                    false, m_dt_Dbox.Select("BoxName = '" + tscb_AktuellDBox.Text + "'")[0]["VLCisRunning"]));
                tsb_RecordStart.Enabled = !IsRecording;
                ll_LiveView.Enabled = ((tv_Sender.Nodes.Count > 0) && !IsRecording && !IsVLCRunning);
                boxsteuerungToolStripMenuItem.Enabled = !IsVLCRunning;
                tsb_RecordStop.Enabled = IsRecording;
                tsb_Add10min.Enabled = IsRecording;
                tp_OpenUI_10.Enabled = (!IsRecording && !FTPActionCancel.Visible);
            }

            //StartUp-Timer
            DataRow[] dr_StartUp = m_dt_StartUp.Select(
                string.Format("Start < #{0}#", GetDBDate(DateTime.Now)));
            // Start-up entries whose time has passed are removed. LastStartUpTime ends up as the
            // Start of the last removed row, in the order Select returned them.
            for (Int32 iStartUp = 0; iStartUp <= (dr_StartUp.Length - 1); iStartUp++)
            {
                LastStartUpTime = Convert.ToDateTime(dr_StartUp[iStartUp]["Start"]);
                m_dt_StartUp.Rows.Remove(dr_StartUp[iStartUp]);
            }

            // Sortieren
            dgv_StartUp.Sort(dgv_StartUp.Columns[1], ListSortDirection.Ascending);

            //Standby-Wakeup
            if (SetSuspend == true)
            {
                // SetSuspend is cleared before acting, so it triggers once. rb_Energie_Suspend
                // chooses standby, and otherwise hibernate is used.
                SetSuspend = false;
                if (rb_Energie_Suspend.Checked)
                {
                    Standby();
                }
                else
                {
                    Hibernate();
                }
            }
            // Each request flag is cleared before its action, so it is acted on once. Flags set
            // together all run in this tick, in the order shutdown, reboot, suspend, hibernate,
            // logoff.
            if (shutdownRequest == true)
            {
                shutdownRequest = false;
                Shutdown();
            }
            if (rebootRequest == true)
            {
                rebootRequest = false;
                Reboot();
            }
            if (suspendRequest == true)
            {
                suspendRequest = false;
                Standby();
            }
            if (hibernateRequest == true)
            {
                hibernateRequest = false;
                Hibernate();
            }
            if (logoffRequest == true)
            {
                logoffRequest = false;
                Logoff();
            }
        }
        #endregion
    }
}
