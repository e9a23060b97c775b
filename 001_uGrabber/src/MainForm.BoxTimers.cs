/*
 * Creates and removes entries in the form's timer table m_dt_Timer and shows the timers stored on
 * the box itself. New timers get their values by filling a frmTimer instance through
 * Timer.FillTimerForm with a string array of EPG-style slots. Timer.AddTimerToDataBase then turns
 * that form into a row, and the form is disposed without being shown. When chk_Energie_SetData is
 * checked, a wake-up row is also added to m_dt_StartUp, with an Ident key built from the timer's
 * start and two more columns with spaces removed; DelTimer rebuilds such a key to remove that row
 * again. The EPG list context menu lets the user take a start from one EPG row and an end from
 * another, kept in dTimerStart/dTimerEnde, where DateTime.MinValue means "not chosen".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
	public partial class MainForm : Form
    {
        /// <summary>
        /// Starts an instant recording on the selected box's current channel, lasting
        /// nud_Sofortaufnahme_Timer minutes from now.
        /// </summary>
        public void Tsb_RecordStartClick(object sender, EventArgs e)
        {
            if (Strings.InStr(udrec_log.ToString(), ("|" + Settings.AktuelleDBox) + "|", CompareMethod.Binary) != 0)
            {
                ThreadLog("Warnung: Erst das Ende der Aufnahme abwarten!", new Object[0]);
            }
            else
            {
                // Slot 0 gets the second field of the matching EPG line, slot 2 the start, slot 4
                // the end and slot 6 the title; slots 1, 3 and 5 stay empty.
                string[] EPGDaten = new String[7];

                frmTimer frmTimer = new frmTimer();

                // Without a box selection nothing is added, but the unused frmTimer is still
                // disposed below.
                if (CheckBoxSelect())
                {
                    string sAktZapTo = HttpD.ZapTo();
                    // If ZapTo answers with the literal "error", the method does nothing and logs
                    // nothing.
                    if (Operators.CompareString(sAktZapTo, "error", false) != 0)
                    {
                        try
                        {
                            string sChannels = HttpD.GetChannelList();
                            // Fallback name for when the channel id is missing from the channel
                            // list.
                            string sSender = "Unbekannt ChID: " + sAktZapTo;
                            int LineIndex = 0;
                            checked
                            {
                                int loopTo = sChannels.Split('\n').Length - 1;
                                for (LineIndex = 0; LineIndex <= loopTo; LineIndex++)
                                {
                                    // Each channel list line starts with the channel id followed
                                    // by a space, so only the first field is compared.
                                    if (Operators.CompareString(sChannels.Split('\n')[LineIndex].Split(' ')[0], sAktZapTo, false) == 0)
                                    {
                                        // Keeps everything after the first space. For "12ab Das
                                        // Erste" (length 14, space at index 4), Right takes 14 - 4
                                        // - 1 = 9 characters, giving "Das Erste".
                                        sSender = Strings.Right(sChannels.Split('\n')[LineIndex], sChannels.Split('\n')[LineIndex].Length - sChannels.Split('\n')[LineIndex].IndexOf(" ") - 1);
                                        break;
                                    }
                                }
                                EPGDaten.SetValue(string.Empty, 0);
                                EPGDaten.SetValue(string.Empty, 1);

                                DateTime dt = DateTime.Now;
                                EPGDaten[2] = dt.ToString();
                                EPGDaten.SetValue(string.Empty, 3);
                                // End = now + the spin box minutes. With 90 set at 20:00 this is
                                // 21:30; the start taken a moment earlier is simply now.
                                dt = DateAndTime.DateAdd(DateInterval.Minute, System.Convert.ToDouble(nud_Sofortaufnahme_Timer.Value), DateTime.Now);
                                EPGDaten[4] = dt.ToString();
                                EPGDaten.SetValue(string.Empty, 5);
                                EPGDaten.SetValue("Sofortaufnahme", 6);
                                string sEPGs = HttpD.GetEPGList();
                                string[] sEPGLines = sEPGs.Split('\n');
                                int loopTo1 = sEPGLines.Length - 1;
                                for (LineIndex = 0; LineIndex <= loopTo1; LineIndex++)
                                {
                                    // The first EPG line that begins with the channel id and has
                                    // at least two space-separated fields wins; with no such line,
                                    // slot 0 stays empty and the title stays "Sofortaufnahme".
                                    if (sEPGLines[LineIndex].StartsWith(sAktZapTo) & sEPGLines[LineIndex].Split(' ').Length > 1)
                                    {
                                        EPGDaten[0] = sEPGLines[LineIndex].Split(' ')[1];
                                        // The title is the rest of the line with the id and the
                                        // second field removed and leading spaces trimmed: "12ab
                                        // 4711 Tagesschau" gives slot 0 "4711" and title
                                        // "Tagesschau".
                                        EPGDaten[6] = sEPGLines[LineIndex].Replace(sAktZapTo, "").Replace(EPGDaten[0], "").TrimStart(' ');

                                        break;
                                    }
                                }
                                // Same type code that SetTimerRepeat gives a former "RR" row.
                                frmTimer.TimerType = "RO";
                                Timer.FillTimerForm(frmTimer, EPGDaten, sSender, sAktZapTo, Settings.AktuelleDBox, true);

                                // An instant recording does not keep the reminder box timer
                                // option; the no-box-timer option is selected instead.
                                if (frmTimer.rb_ReminderBoxTimer.Checked)
                                {
                                    frmTimer.rb_ReminderBoxTimer.Checked = false;
                                    frmTimer.rb_NoBoxTimer.Checked = true;
                                }
                                frmTimer.cb_RestartWebServer.Checked = false;

                                // The lines below read the new timer as the table's last row, so
                                // they depend on Rows.Add appending at the end.
                                m_dt_Timer.Rows.Add(Timer.AddTimerToDataBase(frmTimer, m_dt_Timer));
                                // The log line shows column 0 and column 2 of the new row, as
                                // AddTimer and NewProgramTimer do.
                                ThreadLog(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("Timer zugefügt: ", m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][0]), " "), m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][2])), new Object[0]);
                                TimerDebugLogWrite(m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1], "Sofortaufnahme ADD");
                                dgv_Timer.AutoResizeColumns();
                                FileOperation.Wait(1);
                                // The 3-second timer only runs when the timer EPG display is
                                // switched on.
                                timer3Sek.Enabled = cb_ShowTimerEPG.Checked;
                                // Runs the Timer10Tick handler right away with this call's sender
                                // and args instead of waiting for its next tick.
                                Timer10Tick(RuntimeHelpers.GetObjectValue(sender), e);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is only logged with message and stack trace; the timer
                            // may already have been added to m_dt_Timer by then.
                            ProjectData.SetProjectError(ex);
                            ThreadLog("Sofortaufnahme: fehlgeschlagen" + CRLF + ex.Message + CRLF + ex.StackTrace, new Object[0]);
                            ProjectData.ClearProjectError();
                        }
                    }
                }
                frmTimer.Dispose();
                EPGDaten = null;
            }
        }


        /// <summary>
        /// Shorthand with report-end on, no own process and no working directory.
        /// </summary>
        public void NewProgramTimer(string Executable, string Arguments, int Pause, string FileName)
        {
            NewProgramTimer(Executable, Arguments, Pause, FileName, true, false, string.Empty);
        }

        /// <summary>
        /// Takes path, arguments and options from cProgrammExecuteData and leaves the file name
        /// empty.
        /// </summary>
        public void NewProgramTimer(cProgrammExecuteData pd, int Pause)
        {
            NewProgramTimer(pd.sProgrammPath, pd.SProgrammArguments, Pause, string.Empty, pd.BReportEnding, pd.BCreateOwnProcess, pd.SWorkingDirectory);
        }

        /// <summary>
        /// Adds a program-execution timer ("PE") that starts Pause seconds from now and ends 10
        /// seconds later, then saves the timer table.
        /// </summary>
        public void NewProgramTimer(string Executable, string Arguments, int Pause, string FileName, bool ReportEnd, bool OwnProcess, string WorkDir)
        {
            String[] EPGDaten = new String[7];
            DateTime dt = DateTime.Now;

            frmTimer frmTimer = new frmTimer();
            EPGDaten.SetValue(string.Empty, 0);
            EPGDaten.SetValue(string.Empty, 1);

            dt = DateTime.Now;
            // Pause 30 at 12:00:00 gives start 12:00:30, and end 12:00:40 below.
            DateTime dtMax = dt.AddSeconds(Pause);
            EPGDaten[2] = dtMax.ToString();
            EPGDaten.SetValue(string.Empty, 3);
            dt = DateTime.Now;
            dt = DateAndTime.DateAdd(DateInterval.Second, 10, dt.AddSeconds(Pause));
            EPGDaten[4] = dt.ToString();
            EPGDaten.SetValue(string.Empty, 5);
            // For program timers slot 6 holds the executable, and the arguments go where other
            // timers pass the channel name.
            EPGDaten.SetValue(Executable, 6);
            frmTimer.TimerType = "PE";
            frmTimer.internalFileName = FileName;
            frmTimer.cb_ReportEnd.Checked = ReportEnd;
            frmTimer.cb_OwnProcess.Checked = OwnProcess;
            frmTimer.tb_WorkingDir.Text = WorkDir;
            // A program timer has no box: channel id and box address are the literal "nothing",
            // as the dialog's program page stores them.
            Timer.FillTimerForm(frmTimer, EPGDaten, Arguments, "nothing", "nothing", false);
            m_dt_Timer.Rows.Add(Timer.AddTimerToDataBase(frmTimer, m_dt_Timer));
            // The table is saved before the wake-up row below is added, so only the timer row is
            // part of this save.
            SaveTimer();
            TimerDebugLogWrite(m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1], "Neuer Programmtimer");

            // Wake-up entry so the machine can start before the timer fires.
            if (chk_Energie_SetData.Checked)
            {
                m_dt_StartUp.Rows.Add(m_dt_StartUp.NewRow());
                checked
                {
                    // Wake time = timer start minus nud_Energie_Aufwachzeit minutes: start 20:15
                    // with 5 gives 20:10.
                    m_dt_StartUp.Rows[m_dt_StartUp.Rows.Count - 1]["Start"] = DateAndTime.DateAdd(DateInterval.Minute, Convert.ToDouble(decimal.Negate(nud_Energie_Aufwachzeit.Value)), Conversions.ToDate(m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1]["Start"]));
                }
                // Ident is the text of Start followed by columns 5 and 4, with every space removed
                // by a late-bound call to string.Replace on the concatenated value.
                m_dt_StartUp.Rows[m_dt_StartUp.Rows.Count - 1]["Ident"] = Operators.ConcatenateObject(Operators.ConcatenateObject(m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1]["Start"], m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][5]), m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][4]).GetType().InvokeMember("Replace", BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, Operators.ConcatenateObject(Operators.ConcatenateObject(m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1]["Start"], m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][5]), m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][4]), new object[2] { " ", "" }, null, null, null);
            }
            ThreadLog(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("Timer zugefügt: ", m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][0]), " "), m_dt_Timer.Rows[m_dt_Timer.Rows.Count - 1][2])), new Object[0]);
            dgv_Timer.AutoResizeColumns();
            FileOperation.Wait(1);
            frmTimer.Dispose();
        }

        public void MovieGuideTimer(string[] Daten)
        {
        }

        /// <summary>
        /// Runs the EPG record-start handler and then the timer tab handler, which refreshes the
        /// view for the tab now selected.
        /// </summary>
        public void Btn_BoxTimerNeuClick(object sender, EventArgs e)
        {
            Btn_EPG_RecordStartClick(RuntimeHelpers.GetObjectValue(sender), e);
            Tc_TimerSelectedIndexChanged(RuntimeHelpers.GetObjectValue(sender), e);
        }

        /// <summary>
        /// Extends the recording now running on the current box by 10 minutes.
        /// </summary>
        public void Tsb_Add10minClick(object sender, EventArgs e)
        {
            // Matches rows of the current box with Start before now, Ende after now and
            // RecordAktiv true; only the first match is changed.
            DataRow[] rows = m_dt_Timer.Select("DBoxIP = '" + Settings.AktuelleDBox + "' AND Start < '" + Conversions.ToString(DateTime.Now) + "' AND RecordAktiv = True AND Ende > '" + Conversions.ToString(DateTime.Now) + "'");

            if (rows.Length > 0)
            {
                // Ende 21:30 becomes 21:40. The table is not saved here.
                rows[0]["Ende"] = DateAndTime.DateAdd(DateInterval.Minute, 10, Conversions.ToDate(rows[0]["Ende"]));
                timer3Sek.Enabled = cb_ShowTimerEPG.Checked;
            }
        }

        /// <summary>
        /// Tab 0 shows the local timer table; any higher tab lists the timers stored on the box.
        /// </summary>
        public void Tc_TimerSelectedIndexChanged(object sender, EventArgs e)
        {
            if (tc_Timer.SelectedIndex > 0)
            {
                // Fixed page 11 of tc_OpenUI goes with the box timer view.
                tc_OpenUI.SelectedIndex = 11;
                if (!CheckBoxSelect())
                {
                    return;
                }
                // The box list is fetched only if the box answers the ping; otherwise only a log
                // line is written.
                if (Ping(Settings.AktuelleDBox, 50))
                {
                    // With column generation off, the grid keeps its five designed columns, each
                    // bound by name to a column of the fetched table.
                    dgv_BoxTimer.AutoGenerateColumns = false;
                    dt_BoxTimer = HttpD.GetTimerList();
                    dgv_BoxTimer.Columns[0].DataPropertyName = "EventID";
                    dgv_BoxTimer.Columns[1].DataPropertyName = "AlarmTime";
                    dgv_BoxTimer.Columns[2].DataPropertyName = "StopTime";
                    dgv_BoxTimer.Columns[3].DataPropertyName = "Data";
                    dgv_BoxTimer.Columns[4].DataPropertyName = "EventType";
                    dgv_BoxTimer.DataSource = dt_BoxTimer;
                    // Deleting is enabled only when the box returned at least one timer.
                    btn_BoxTimerLoeschen.Enabled = dgv_BoxTimer.Rows.Count != 0;
                }
                else
                {
                    ThreadLog("DBox " + Settings.AktuelleDBox + " nicht erreichbar", new Object[0]);
                }
            }
            else
            {
                // The local timer tab mirrors whichever page tc_Control has selected.
                tc_OpenUI.SelectedIndex = tc_Control.SelectedIndex;

                // Edit and delete are enabled when a local timer row is selected; they are not
                // disabled here when none is.
                if (dgv_Timer.SelectedRows.Count != 0)
                {
                    btn_TimerLoeschen.Enabled = true;
                    btn_TimerBearbeiten.Enabled = true;
                }
            }
            btn_GantChartShow1.Text = "Übersicht";
            btn_GantChartShow2.Text = "Übersicht";
        }

        public void Btn_BoxTimerLoeschenClick(object sender, EventArgs e)
        {
            // Needs a selected box timer row; its first cell holds the EventID passed to
            // RemoveTimer.
            HttpD.RemoveTimer(Conversions.ToString(dgv_BoxTimer.SelectedRows[0].Cells[0].Value));
            // Reloads the box list; the handler does not use sender or e, so nulls are enough.
            Tc_TimerSelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Adds the next occurrence of a repeating timer as a new row, and for an "RR" timer turns
        /// the given row into a one-off "RO" row.
        /// </summary>
        public void SetTimerRepeat(DataRow TimerData)
        {
            TimerDebugLogWrite(TimerData, "Wiederholung setzen, Start");
            // The empty row is appended first so its index is the table's last index.
            m_dt_Timer.Rows.Add(m_dt_Timer.NewRow());
            checked
            {
                int NewRow = m_dt_Timer.Rows.Count - 1;
                // Copies every column except the last one from the given row.
                int loopTo = m_dt_Timer.Columns.Count - 2;
                for (int Counter = 0; Counter <= loopTo; Counter++)
                    m_dt_Timer.Rows[NewRow][Counter] = RuntimeHelpers.GetObjectValue(TimerData[Counter]);
                // GetNextWeekday computes the new start from the old start and the Weekdays text.
                m_dt_Timer.Rows[NewRow]["Start"] = GetNextWeekday(Conversions.ToDate(TimerData["Start"]), Conversions.ToString(TimerData["Weekdays"]));
                TimeSpan TimerDif = Convert.ToDateTime(RuntimeHelpers.GetObjectValue(TimerData["Ende"])) - Convert.ToDateTime(RuntimeHelpers.GetObjectValue(TimerData["Start"]));
                // The copy keeps the original length: 20:15 to 21:45 is 1:30, so the new end is
                // the new start plus 1:30.
                m_dt_Timer.Rows[NewRow]["Ende"] = System.Convert.ToDateTime(RuntimeHelpers.GetObjectValue(m_dt_Timer.Rows[NewRow]["Start"])).Add(TimerDif);
                // Run-time state is cleared so the copy starts with no box event and no record or
                // action flags set.
                m_dt_Timer.Rows[NewRow]["EventID"] = "";
                m_dt_Timer.Rows[NewRow]["ActionBevoreDone"] = false;
                m_dt_Timer.Rows[NewRow]["Record"] = false;
                m_dt_Timer.Rows[NewRow]["RecordAktiv"] = false;
                // When the copy has no reboot flag, it takes its value from DBoxRebootDone, and
                // DBoxRebootDone is reset.
                if (Conversions.ToBoolean(Operators.NotObject(m_dt_Timer.Rows[NewRow]["DBoxReboot"])))
                {
                    m_dt_Timer.Rows[NewRow]["DBoxReboot"] = RuntimeHelpers.GetObjectValue(m_dt_Timer.Rows[NewRow]["DBoxRebootDone"]);
                    m_dt_Timer.Rows[NewRow]["DBoxRebootDone"] = false;
                }
                TimerDebugLogWrite(m_dt_Timer.Rows[NewRow], "Wiederholung setzen, Fertig");
                ThreadLog(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("Timer zugefügt: ", m_dt_Timer.Rows[NewRow]["Start"]), " "), m_dt_Timer.Rows[NewRow]["Sendung-Programm"])), new Object[0]);
                dgv_Timer.AutoResizeColumns();
                // The table is saved before the given row is changed below, so those changes are
                // not part of this save.
                SaveTimer();
                // The type check runs on the given row after it was copied, so the new row holds
                // whatever type was copied into it.
                if (Operators.ConditionalCompareObjectEqual(TimerData["TimerType"], "RR", false))
                {
                    TimerData["TimerType"] = "RO";
                    TimerData["ActionBevoreDone"] = true;
                    TimerData["Record"] = true;
                    TimerData["TimerAktiv"] = true;
                    // TimerAktiv was just set to true, so this test only depends on
                    // chk_Energie_SetData.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(TimerData["TimerAktiv"], true, false), chk_Energie_SetData.Checked)))
                    {
                        m_dt_StartUp.Rows.Add(m_dt_StartUp.NewRow());
                        // The wake-up row is for the new occurrence's start, minus
                        // nud_Energie_Aufwachzeit minutes.
                        m_dt_StartUp.Rows[m_dt_StartUp.Rows.Count - 1]["Start"] = DateAndTime.DateAdd(DateInterval.Minute, Convert.ToDouble(decimal.Negate(nud_Energie_Aufwachzeit.Value)), Conversions.ToDate(m_dt_Timer.Rows[NewRow]["Start"]));
                        m_dt_StartUp.Rows[m_dt_StartUp.Rows.Count - 1]["Ident"] = Operators.ConcatenateObject(Operators.ConcatenateObject(m_dt_Timer.Rows[NewRow]["Start"], m_dt_Timer.Rows[NewRow][5]), m_dt_Timer.Rows[NewRow][4]).GetType().InvokeMember("Replace", BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, Operators.ConcatenateObject(Operators.ConcatenateObject(m_dt_Timer.Rows[NewRow]["Start"], m_dt_Timer.Rows[NewRow][5]), m_dt_Timer.Rows[NewRow][4]), new object[2] { " ", "" }, null, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a timer described by a MinimalTimerData, looking up a missing channel id by channel
        /// name, and saves the table.
        /// </summary>
        public void AddTimer(MinimalTimerData MinTimerData)
        {
            frmTimer frmTimer = new frmTimer();
            // This list holds eight values (EPG id, start twice, end twice, "0", title, empty),
            // whereas the other creators pass seven.
            List<string> EPGDaten = new List<string>();
            EPGDaten.Add(MinTimerData.EPGID);
            EPGDaten.Add(Conversions.ToString(MinTimerData.Start));
            EPGDaten.Add(Conversions.ToString(MinTimerData.Start));
            EPGDaten.Add(Conversions.ToString(MinTimerData.Ende));
            EPGDaten.Add(Conversions.ToString(MinTimerData.Ende));
            EPGDaten.Add("0");
            EPGDaten.Add(MinTimerData.Titel);
            EPGDaten.Add("");
            frmTimer.TimerType = MinTimerData.TimerTyp;
            // A null WeekDays keeps the form's own default.
            frmTimer.WeekDays = MinTimerData.WeekDays ?? frmTimer.WeekDays;
            if (Operators.CompareString(MinTimerData.ChannelID, string.Empty, false) == 0)
            {
                if (m_dt_MG_Name2ID.Rows.Count > 0)
                {
                    // Single quotes are doubled for DataView filter syntax: O'Neil becomes
                    // O''Neil. A null channel name filters for an empty name.
                    dv_MG_Name2ID.RowFilter = "Name = '" + (MinTimerData.Channel ?? string.Empty).Replace("'", "''") + "'";
                    if (dv_MG_Name2ID.Count > 0)
                    {
                        // The found id is written back into MinTimerData and used below.
                        MinTimerData.ChannelID = Conversions.ToString(dv_MG_Name2ID[0].Row["ChannelID"]);
                    }
                    else
                    {
                        MinTimerData.ChannelID = string.Empty;
                        ThreadLog("Warnung: Der Sender wurde nicht in der Übersetzungstabelle gefunden", new Object[0]);
                    }
                }
                else
                {
                    ThreadLog("Warnung: Die Übersetzungstabelle ist leer!", new Object[0]);
                    MinTimerData.ChannelID = string.Empty;
                }
            }
            // The box address comes from IPorHostAdress; false is passed here as in
            // NewProgramTimer, whereas the instant recording passes true.
            Timer.FillTimerForm(frmTimer, EPGDaten.ToArray(), MinTimerData.Channel, MinTimerData.ChannelID, MinTimerData.IPorHostAdress, false);
            m_dt_Timer.Rows.Add(Timer.AddTimerToDataBase(frmTimer, m_dt_Timer));
            SaveTimer();
            checked
            {
                int NewRow = m_dt_Timer.Rows.Count - 1;
                if (chk_Energie_SetData.Checked)
                {
                    m_dt_StartUp.Rows.Add(m_dt_StartUp.NewRow());
                    // Wake time = new row's start minus nud_Energie_Aufwachzeit minutes.
                    m_dt_StartUp.Rows[m_dt_StartUp.Rows.Count - 1]["Start"] = DateAndTime.DateAdd(DateInterval.Minute, Convert.ToDouble(decimal.Negate(nud_Energie_Aufwachzeit.Value)), Conversions.ToDate(m_dt_Timer.Rows[NewRow]["Start"]));

                    m_dt_StartUp.Rows[m_dt_StartUp.Rows.Count - 1]["Ident"] = Operators.ConcatenateObject(Operators.ConcatenateObject(m_dt_Timer.Rows[NewRow]["Start"], m_dt_Timer.Rows[NewRow][5]), m_dt_Timer.Rows[NewRow][4]).GetType().InvokeMember("Replace", BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, Operators.ConcatenateObject(Operators.ConcatenateObject(m_dt_Timer.Rows[NewRow]["Start"], m_dt_Timer.Rows[NewRow][5]), m_dt_Timer.Rows[NewRow][4]), new object[2] { " ", "" }, null, null, null);
                }
                ThreadLog(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("Timer zugefügt: ", m_dt_Timer.Rows[NewRow][0]), " "), m_dt_Timer.Rows[NewRow][2])), new Object[0]);
                dgv_Timer.AutoResizeColumns();
                FileOperation.Wait(1);
                frmTimer.Dispose();
            }
        }

        /// <summary>
        /// Deletes every local timer that matches channel, exact start, exact end and box address,
        /// together with its wake-up rows.
        /// </summary>
        public void DelTimer(MinimalTimerData MinTimerData)
        {
            checked
            {
                // Quotes in the channel are doubled for filter syntax, and the dates are written
                // as #...# literals through GetDBDate.
                DataRow[] rows = m_dt_Timer.Select("[Kanal-Argumente] = '" + (MinTimerData.Channel ?? string.Empty).Replace("'", "''") + "' AND Start = #" + GetDBDate(MinTimerData.Start) + "# AND Ende = #" + GetDBDate(MinTimerData.Ende) + "# AND DBoxIP = '" + MinTimerData.IPorHostAdress + "'");
                if (rows.Length > 0)
                {
                    foreach (DataRow row in rows)
                    {
                        ThreadLog("Timer gelöscht: " + Conversions.ToString(row["Sendung-Programm"]));
                        // The wake-up key is rebuilt from Start, ChannelID and DBoxIP with spaces
                        // removed, and every start-up row with that Ident is removed.
                        foreach (DataRow su in m_dt_StartUp.Select("Ident = '" + (Conversions.ToString(row["Start"]) + row["ChannelID"] + row["DBoxIP"]).Replace(" ", "") + "'"))
                            m_dt_StartUp.Rows.Remove(su);
                        // Removing rows during the loop is possible because Select returned its
                        // matches as a separate array.
                        m_dt_Timer.Rows.Remove(row);
                    }
                    // The table is saved only when at least one row was deleted.
                    SaveTimer();
                }
            }
        }

        /// <summary>
        /// On a right click, labels the context menu with the clicked EPG row's times and with the
        /// timer span that would be set.
        /// </summary>
        public void Dgv_EPGListCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    dgv_EPGList.Rows[e.RowIndex].Selected = true;
                    // The pipes are literal characters in the format string, so the times show as
                    // "|Mon,05.06. 20:15:00|".
                    setzeStartAufToolStripMenuItem.Text = "Setze Start auf: " + Strings.Format(RuntimeHelpers.GetObjectValue(dv_EPG[e.RowIndex]["StartZeit"]), "|ddd,dd.MM. HH:mm:ss|");
                    setzeEndeAufToolStripMenuItem.Text = "Setze Ende auf: " + Strings.Format(RuntimeHelpers.GetObjectValue(dv_EPG[e.RowIndex]["EndZeit"]), "|ddd,dd.MM. HH:mm:ss|");
                    // A start already chosen takes precedence over the clicked row's start; the
                    // end is picked the same way on the next line.
                    DateTime timerStart = Conversions.ToDate(Interaction.IIf(dTimerStart.CompareTo(DateTime.MinValue) == 0, RuntimeHelpers.GetObjectValue(dv_EPG[e.RowIndex]["StartZeit"]), dTimerStart));
                    DateTime timerEnd = Conversions.ToDate(Interaction.IIf(dTimerEnde.CompareTo(DateTime.MinValue) == 0, RuntimeHelpers.GetObjectValue(dv_EPG[e.RowIndex]["EndZeit"]), dTimerEnde));
                    löscheStartUndEndeToolStripMenuItem.ToolTipText = string.Format("Gespeichert Start: {0:|ddd,dd.MM. HH:mm:ss|} Ende: {1:|ddd,dd.MM. HH:mm:ss|}",
                                                                                            RuntimeHelpers.GetObjectValue(Interaction.IIf(dTimerStart.CompareTo(DateTime.MinValue) == 0, "-", dTimerStart)),
                                                                                            RuntimeHelpers.GetObjectValue(Interaction.IIf(dTimerEnde.CompareTo(DateTime.MinValue) == 0, "-", dTimerEnde)));
                    // Start chosen from another row at 20:15 and this row's end at 21:45 gives 90
                    // minutes.
                    TimeSpan timeSpan = timerEnd.Subtract(timerStart);
                    checked
                    {
                        // Whole minutes of the span, days included: 1:30 gives 90, and 1 day 0:30
                        // gives 1470.
                        int minutes = (int)timeSpan.TotalMinutes;
                        setzeTimerToolStripMenuItem.Text = string.Format("Setze Timer: {0:|ddd,dd.MM. HH:mm:ss|} bis {1:|ddd,dd.MM. HH:mm:ss|}, {2} min.", timerStart, timerEnd, minutes);
                        // A negative span, with the end before the start, disables setting the
                        // timer.
                        setzeTimerToolStripMenuItem.Enabled = minutes >= 0;
                        // Clearing is offered when at least one of start and end has been chosen.
                        löscheStartUndEndeToolStripMenuItem.Enabled = !(dTimerStart.CompareTo(DateTime.MinValue) == 0 && dTimerEnde.CompareTo(DateTime.MinValue) == 0);
                        cms_EPGList.Show(MousePosition.X, MousePosition.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, such as an index of -1 from a header click, ends the handler without
                // a message.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void SetzeStartAufToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Stores the start time of the selected EPG row; the end is stored the same way in the
            // next handler.
            dTimerStart = Conversions.ToDate(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["StartZeit"]);
        }

        public void SetzeEndeAufToolStripMenuItemClick(object sender, EventArgs e)
        {
            dTimerEnde = Conversions.ToDate(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EndZeit"]);
        }

        /// <summary>
        /// Fills whichever of start and end is still unchosen from the selected row, then creates
        /// the timer through Btn_EPG_RecordStartClick with null event args.
        /// </summary>
        public void SetzeTimerToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (dTimerStart.CompareTo(DateTime.MinValue) == 0)
            {
                dTimerStart = Conversions.ToDate(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["StartZeit"]);
            }
            if (dTimerEnde.CompareTo(DateTime.MinValue) == 0)
            {
                dTimerEnde = Conversions.ToDate(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EndZeit"]);
            }
            Btn_EPG_RecordStartClick(RuntimeHelpers.GetObjectValue(sender), null);
        }

        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, which the handlers above treat as "not
        /// chosen".
        /// </summary>
        public void LöscheStartUndEndeToolStripMenuItemClick(object sender, EventArgs e)
        {
            dTimerStart = default(DateTime);
            dTimerEnde = default(DateTime);
        }

    }
}
