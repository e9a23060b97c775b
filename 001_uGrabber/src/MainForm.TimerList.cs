/*
 * Keeps the main form's EPG grid, record buttons, FTP state and timer table in step.
 * CheckTimerButton drops EPG rows whose end has passed and filters the view to the chosen date
 * range. It then enables either the start-now or the timer button, depending on whether the
 * selected broadcast is running, and resets the FTP controls once the client reports it is
 * disconnected. CreateTimerDB builds m_dt_Timer and its sorted view dv_Timer. CheckFreeSpace,
 * SaveTimer and Btn_TimerLoeschenClick read, persist and edit that same table. GetNextWeekday
 * moves a repeating timer's time of day onto its next listed weekday.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BytesRoad.Net.Ftp;
using static u_Grabber.InfoBoxIcons;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace u_Grabber
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Aktualisiert den EPG-Filter sowie den Zustand der Aufnahme-Buttons und prüft die FTP-Verbindung.
		/// </summary>
		public void CheckTimerButton()
		{
			try {
				// The handler is detached while the filter and data source are reset, so rebinding
				// does not fire it mid-update. The finally block reattaches it on every path,
				// including exceptions.
				dgv_EPGList.SelectionChanged -= Dgv_EPGListSelectionChanged;
				// Nothing is refreshed while the form is minimized or before the EPG view exists.
				if (!(dv_EPG == null) & !(WindowState == FormWindowState.Minimized) && dgv_EPGList != null) {
					// This count is compared after cleanup and refiltering, to decide whether the
					// selection handler must be run by hand.
					int rowCountBefore = dgv_EPGList.Rows.Count;
					string s = dv_EPG.RowFilter;
					DataRow[] drs;
					try {
						// Matches rows whose EndZeit is not later than the current minute, which
						// are broadcasts already over. A failure while removing them is swallowed,
						// so the filter below is still applied.
						drs = m_dt_EPG.Select("NOT EndZeit > #" + Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm") + "#");
						foreach (var dr in drs) {
							m_dt_EPG.Rows.Remove(dr);
						}
					} catch (Exception removeEx) {
						ProjectData.SetProjectError(removeEx);
						ProjectData.ClearProjectError();
					}

					// The earlier value of s is replaced. The range is half-open: with bounds
					// 20:00 and 22:00, a broadcast starting at 20:00 is shown and one starting at
					// 22:00 is not.
					s = "StartZeit >= #" + Strings.Format(DateFromTo.StartingDate, "yyyy.MM.dd HH:mm") + "# AND StartZeit < #" + Strings.Format(DateFromTo.EndingDate, "yyyy.MM.dd HH:mm") + "#";
					dv_EPG.RowFilter = s;
					dgv_EPGList.DataSource = dv_EPG;
					//Nach dem refreshen der Datagridview das gewählte Model weder anzeigen
					if (dgv_EPGList.SelectedRows.Count > 0) {
						if (dv_EPG != null) {
							// The selected broadcast counts as running when EndZeit is after the
							// formatted current time and StartZeit is at or before it, compared
							// through late-bound object comparison.
							if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectGreater(dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row["EndZeit"], Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm"), false), Operators.CompareObjectLessEqual(dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row["StartZeit"], Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm"), false)))) {
								try {
									// Progress is 100 times the start-to-now value over the
									// start-to-end value, rounded. For 45 and 90 the bar shows 50.
									// If the total is zero the quotient is not finite,
									// Convert.ToInt32 throws, and the catch sets the bar to 0.
									ucpb_SendungFortschritt.Value = Convert.ToInt32(Math.Round(100 * Settings.GetMinutesFromTimeDiff(Conversions.ToDate(dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row["StartZeit"]), DateTime.Now) / (double)Settings.GetMinutesFromTimeDiff(Conversions.ToDate(dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row["StartZeit"]), Conversions.ToDate(dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row["EndZeit"]))));
								} catch (Exception ex) {
									ProjectData.SetProjectError(ex);
									ucpb_SendungFortschritt.Value = 0;
									ProjectData.ClearProjectError();
								}
								// Immediate recording is only offered when udrec was found.
								btn_EPG_RecordStart.Enabled = Settings.udrecFound;
							} else {
								btn_EPG_RecordStart.Enabled = false;
							}
                            // The timer button is the counterpart of the start-now button. It is
                            // enabled when start-now is not offered, udrec is present and the
                            // broadcast has not ended, which in practice means a future broadcast.
                            btn_Timer_Record.Enabled = Conversions.ToBoolean(Operators.AndObject(!btn_EPG_RecordStart.Enabled & Settings.udrecFound, Operators.CompareObjectGreater(dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row["EndZeit"], Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm"), false)));
						}
					} else {
                        btn_Timer_Record.Enabled = false;
						btn_EPG_RecordStart.Enabled = false;
					}
					//Wenn in der Anzahl der Rows in der Datagridview was geändert hat muss der Selectionchanged nochmal
					//aufgerufen werden damit der record button nach der auswahl angezeigt wird
					if (rowCountBefore != dgv_EPGList.Rows.Count) {
						// The handler is detached at this point, so it is called directly.
						// Otherwise a changed row count would leave the record buttons not
						// matching the new selection.
						Dgv_EPGListSelectionChanged("Test", null);
					}

				}

				// The progress bar is visible only while start-now is enabled, that is while the
				// selected broadcast is running.
				ucpb_SendungFortschritt.Visible = btn_EPG_RecordStart.Enabled;
				// The button is enabled only when a last recording directory is known, and its
				// tooltip shows that path.
				if (udrec.LastRecordDir.Length != 0) {
					btn_LastRecordDir.Enabled = true;
					toolTip1.SetToolTip(btn_LastRecordDir, udrec.LastRecordDir);
				} else {
					btn_LastRecordDir.Enabled = false;
				}

			} catch (System.ArgumentNullException Ex)
              {
				// On a missing argument the EPG is reloaded through the source label's
				// double-click handler if channels are listed, and cleared otherwise.
				ProjectData.SetProjectError(Ex);
				ThreadLog("Exception in CheckTimerButton: " + Ex.Message + CRLF + Ex.StackTrace);
				if (tv_Sender.Nodes.Count > 0)
                  {
					Slbl_EPGQuelleDoubleClick(null, null);
				}
				else
					{
					ClearEPG();
				}
				ProjectData.ClearProjectError();
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ThreadLog("Exception in CheckTimerButton: " + ex.Message + CRLF + ex.StackTrace);
				ProjectData.ClearProjectError();
            }
            finally {
                // Set in finally so the save link follows the two record buttons even after an
                // exception.
                ll_SaveEPG.Enabled = btn_EPG_RecordStart.Enabled | btn_Timer_Record.Enabled;
                dgv_EPGList.SelectionChanged += Dgv_EPGListSelectionChanged;
			}

			// FTPClient prüfen
			if (string.Compare(btn_FTP_Connect.Text, "Verbindung trennen") == 0) {
				// FTPClient prüfen und ggf. Verbindung unterbrechen
				if (!uFTPClient.IsConnected) {
                    ThreadLog("FTPClient: Verbindung getrennt");
					uFTPClient.Dispose();
					uFTPClient = null;
					btn_FTP_Connect.Text = "Verbindung herstellen";
					// Trees und Listen zurücksetzen
					tv_FTPDirectoryList.Nodes.Clear();
					lv_FTPFileList.Items.Clear();
					t_FTP_Ping.Enabled = false;
				}
			} else {
				// Without a session the ping timer is kept off.
				t_FTP_Ping.Enabled = false;
			}
			// Log aktivieren
			ShowLog = cb_ShowDebugLog.Checked;
		}
        #region CheckDate
        /// <summary>
        /// Event-handler signature, so a timer or control event can trigger the same refresh.
        /// </summary>
        public void CheckDate(object Sender, EventArgs e)
        {
            CheckTimerButton();
        }
        #endregion

        #region CreateTimerDB
        private void CreateTimerDB()
        {
            // m_dt_Timer and dv_Timer are created here and shared with every other timer method.
            // Sorting by Start means grid row indices are positions in dv_Timer, which the delete
            // handler relies on.
            m_dt_Timer = FileOperation.CreateTimerTable();
            dv_Timer = new DataView(m_dt_Timer);
            dv_Timer.Sort = "Start ASC";

            dgv_Timer.AutoGenerateColumns = false;
            dgv_Timer.DataSource = dv_Timer;
            //Füllt die Timer Datagridview, hier ist wichtig das die Datenquelle vorher festgelegt wurde
            dgv_Timer.Columns[0].DataPropertyName = "TimerAktiv";
            dgv_Timer.Columns[1].DataPropertyName = "Start";
            dgv_Timer.Columns[2].DataPropertyName = "Ende";
            dgv_Timer.Columns[3].DataPropertyName = "Sendung-Programm";
            dgv_Timer.Columns[4].DataPropertyName = "Kanal-Argumente";
            dgv_Timer.Columns[5].DataPropertyName = "TimerType";
            dgv_Timer.Columns[6].DataPropertyName = "RecordAktiv";
            dgv_Timer.Columns[7].DataPropertyName = "DBoxIP";
            // Edits, such as checkbox toggles, are written to the table as soon as the property
            // changes.
            dgv_Timer.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            dgv_Timer.AutoSize = true;
            dgv_Timer.AutoResizeColumns();

            // Sorting is disabled on every column, so the grid never leaves the Start order of
            // dv_Timer.
            for (int i = 0; i <= dgv_Timer.Columns.Count - 1; i++) {
                dgv_Timer.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        #endregion

        #region Get next Weekday
        private DateTime GetNextWeekday(DateTime Datum, string Weekdays)
        {
            // Weekdays holds comma-separated DayOfWeek numbers, 0 for Sunday through 6 for
            // Saturday. If no listed day matches in any pass, the anchored Datum is returned
            // unchanged.
            TimeSpan ts1 = Datum.TimeOfDay;
            TimeSpan ts2 = DateAndTime.Now.TimeOfDay;
            if (ts1 > ts2) {
                // A time still ahead today is anchored on yesterday, so today itself can be found
                // as a later weekday. At 10:00 on a Wednesday, a 20:00 timer for "3" is anchored
                // on Tuesday (2), and 3 > 2 gives Wednesday 20:00.
                Datum = (DateAndTime.Today + Datum.TimeOfDay).AddDays(-1);
            } else {
                Datum = DateAndTime.Today + Datum.TimeOfDay;
            }
            Array ar = Weekdays.Split(',');
            int Weekday = (int)Datum.DayOfWeek;
            DateTime NewDate = Datum;
            // A single value is copied into a two-element array; both entries are equal, so the
            // passes behave the same.
            if (ar.Length == 1) {
                ar = new string[2];
                ar.SetValue(Weekdays, 0);
                ar.SetValue(Weekdays, 1);
            }
            // The first pass takes the first listed day after the anchor's weekday, in list order
            // rather than the smallest. With anchor Tuesday (2) and "1,4" it adds 2 days, giving
            // Thursday.
            for (int i = 0; i <= ar.Length - 1; i++) {
                if ((Conversions.ToInteger(ar.GetValue(i)) > Weekday)) {
                    NewDate = DateAndTime.DateAdd(DateInterval.Day, Conversions.ToInteger(ar.GetValue(i)) - Weekday, Datum);
                    break;
                }
            }
            if (DateTime.Compare(NewDate, Datum) == 0) {
                // Runs only if the first pass found nothing, and wraps into next week. With anchor
                // Friday (5) and "1", it adds 7 - (5 - 1) = 3 days, giving Monday.
                for (int i = 0; i <= ar.Length - 1; i++) {
                    if ((Conversions.ToInteger(ar.GetValue(i)) < Weekday)) {
                        NewDate = DateAndTime.DateAdd(DateInterval.Day, 7 - (Weekday - Conversions.ToInteger(ar.GetValue(i))), Datum);
                        break;
                    }
                }
            }
            if (DateTime.Compare(NewDate, Datum) == 0) {
                // Runs only if both earlier passes found nothing; the same weekday moves exactly
                // one week ahead.
                for (int i = 0; i <= ar.Length - 1; i++) {
                    if ((Conversions.ToInteger(ar.GetValue(i)) == Weekday)) {
                        NewDate = DateAndTime.DateAdd(DateInterval.Day, 7, Datum);
                        break;
                    }
                }
            }
            return NewDate;
        }
        #endregion

        #region TimerFunktion

        public void SaveTimer()
        {
            // Writes m_dt_Timer to Settings.DataBaseXML. The log line and the timer3Sek update
            // happen only when saving succeeded and the debug log is checked.
            if (FileOperation.SaveTableToXML(Settings.DataBaseXML, m_dt_Timer)) {
                if (cb_ShowDebugLog.Checked) {
                    ThreadLog("Timer in XML gespeichert");
                    timer3Sek.Enabled = cb_ShowTimerEPG.Checked;
                }
            }
        }

        public void CheckFreeSpace(DataTable dt_Nummer1, DataTable dt_Nummer2 = null)
        {
            int TimerSum = 0;
            long MinDiskFree = 0;
            DriveInfo Drive = null;
            StringBuilder Str = new StringBuilder();
            try {
                // The root of the recording folder has its backslash removed, so a root like "D:\"
                // becomes "D:". Any failure in this block, including an unusable folder path, ends
                // in the error dialog in the catch.
                Drive = new DriveInfo(Path.GetPathRoot(tb_udrec_Optionen_Folder.Text).Replace("\\", ""));
                long dwDiskFree = Drive.TotalFreeSpace;
                // Timers of type 'PE' are left out of the total. Each duration is added in
                // minutes, and the running sum is rounded after every addition.
                foreach (var thisRow in dt_Nummer1.Select("TimerType <> 'PE'")) {
                    DateTime Start = Conversions.ToDate(thisRow["Start"]);
                    DateTime Ende = Conversions.ToDate(thisRow["Ende"]);
                    TimerSum = Convert.ToInt32(Math.Round(TimerSum + (Ende - Start).TotalMinutes));
                }
                // Timersumme auf UDPVR umrechnen
                if (dt_Nummer2 != null) {
                    // Selektiere alle anstehenden Aufnahmen
                    foreach (System.Data.DataRow row in dt_Nummer2.Select("EventType = 'RECORD'")) {
                        // Each RECORD event in the second table adds its span from ALarmTime to
                        // StopTime.
                        DateTime Start = Conversions.ToDate(row["ALarmTime"]);
                        DateTime Ende = Conversions.ToDate(row["StopTime"]);
                        TimerSum = Convert.ToInt32(Math.Round(TimerSum + (Ende - Start).TotalMinutes));
                    }
                }
                // Required bytes are minutes × 7.5 × the data rate × 1024 × 1024. For 120 minutes
                // at a rate of 4, that is 3600 × 1048576 = 3,774,873,600 bytes.
                MinDiskFree = Convert.ToInt64(Math.Round(TimerSum * 7.5 * nud_tb_DataRate.Value * 1024 * 1024));
                ThreadLog("Gesamttimerzeit: " + Conversions.ToString(TimerSum) + " Minuten. Berechneter nötiger Platz: " + FileOperation.GetFileSize(MinDiskFree, FileSize.SizeAs.Dyn) + " Freier Speicher: " + FileOperation.GetFileSize(dwDiskFree, FileSize.SizeAs.Dyn));
                if (MinDiskFree > dwDiskFree) {
                    Str.AppendFormat("Der vorhandene Platz auf Laufwerk {0} ({1}) reicht vermutlich nicht", Drive.Name, FileOperation.GetFileSize(dwDiskFree, FileSize.SizeAs.Dyn));
                    Str.AppendLine();
                    Str.AppendFormat("für alle Aufnahmen ({0}) aus!", FileOperation.GetFileSize(MinDiskFree, FileSize.SizeAs.Dyn));
                    InfoBox.ShowDialog("Platzwarnung für das Aufnahmeverzeichnis", "Bitte beachten", Str.ToString(), InfoMessageIcon.Settings, 0, false);
                }
            } catch (Exception Ex) {
                ProjectData.SetProjectError(Ex);
                // The folder text and its root are shown so the user can see which path could not
                // be checked.
                Str.AppendFormat("Das Aufnahmeverzeichnis '{0}' {1}" + "auf Laufwerk {2} kann nicht überprüft werden!", tb_udrec_Optionen_Folder.Text, CRLF, Path.GetPathRoot(tb_udrec_Optionen_Folder.Text));
                InfoBox.ShowDialog("Platzwarnung für das Aufnahmeverzeichnis", "Achtung", Str.ToString() + CRLF + Ex.Message + CRLF + Ex.StackTrace, InfoMessageIcon.ErrorPic, 10, false);
                ProjectData.ClearProjectError();
            } finally {
                Drive = null;
            }
        }
        #endregion

        #region Dgv_TimerSelectionChanged
        public void Dgv_TimerSelectionChanged(object sender, EventArgs e)
        {
            // Both buttons need a selected row; Btn_TimerLoeschenClick reads SelectedRows[0]
            // without checking.
            btn_TimerLoeschen.Enabled = dgv_Timer.SelectedRows.Count != 0;
            btn_TimerBearbeiten.Enabled = dgv_Timer.SelectedRows.Count != 0;
        }
        #endregion

        #region Btn_TimerLoeschenClick
        public void Btn_TimerLoeschenClick(object sender, System.EventArgs e)
        {
            string Ident = string.Empty;
            DataRow dr = null;

           // Timers not recording are deleted straight away. Recording ones need confirmation, and
           // the recording is stopped if the box still reports one.
           if (Conversions.ToBoolean(Operators.NotObject(dgv_Timer.SelectedRows[0].Cells["Ausführen"].Value))) {
				// Timer wird gelöscht
				ThreadLog("Timer gelöscht: " + Conversions.ToString(dgv_Timer.SelectedRows[0].Cells["Sendung"].Value));
				// The row is fetched through dv_Timer by grid index, which matches because the
				// grid is bound to that view and cannot be re-sorted.
				dr = dv_Timer[dgv_Timer.SelectedRows[0].Index].Row;
				TimerDebugLogWrite(dr, "Löschen");
				// Ident is Start, ChannelID and DboxIP joined, with all spaces removed through a
				// late-bound replace. It is the key used to drop matching m_dt_StartUp entries
				// below.
				Ident = Conversions.ToString(NewLateBinding.LateGet(Operators.ConcatenateObject(Operators.ConcatenateObject(dr["Start"], dr["ChannelID"]), dr["DboxIP"]), null, "replace", new object[] {
					" ",
					""
				}, null, null, null));
				m_dt_Timer.Rows.Remove(dr);
				SaveTimer();
			} else {
				// Falls Aufnahme gerade läuft und der Timer gelöscht werden soll wird die Aufnahme auch beendet
				if (m_dt_Dbox.Select("IP = '" + dgv_Timer.SelectedRows[0].Cells["BoxIP"].Value + "' AND Record = True" ).Length == 0) {
					// No box with this IP is marked as recording in m_dt_Dbox, so the timer is
					// treated as not properly finished and is removed only after confirmation.
					if (MessageBox.Show("Dieser Timer scheint nicht richtig beendet worden zu sein, soll der Timer gelöscht werden?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
						// Timer wird gelöscht, udrec ist aber nicht aktiv und Eintrag befindet sich nicht in Dbox Tabelle
						ThreadLog("Timer gelöscht: " + Conversions.ToString(dgv_Timer.SelectedRows[0].Cells["Sendung"].Value));
						dr = dv_Timer[dgv_Timer.SelectedRows[0].Index].Row;
						TimerDebugLogWrite(dr, "Löschen");
						Ident = Conversions.ToString(NewLateBinding.LateGet(Operators.ConcatenateObject(Operators.ConcatenateObject(dr["Start"], dr["ChannelID"]), dr["DboxIP"]), null, "replace", new object[] {
							" ",
							""
						}, null, null, null));
						m_dt_Timer.Rows.Remove(dr);
						SaveTimer();
					}
				} else if (MessageBox.Show("Aufnahme läuft noch, soll der Timer gelöscht und die Aufnahme beendet werden?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					// Abbruch einer Aufnahme, Timer gelöscht, Aufnahme z.Bsp. im UDPVR läuft
					ThreadLog("Beende Timeraufnahme '" + Conversions.ToString(dgv_Timer.SelectedRows[0].Cells["Sendung"].Value) + "'");
					DataRow[] drs;
                    // The first active RO or RR timer recording on the same box gets its Ende set
                    // to now. The row itself is not removed here and Ident stays empty, so startup
                    // entries are kept.
                    drs = m_dt_Timer.Select("DBoxIP = '" + dgv_Timer.SelectedRows[0].Cells["BoxIP"].Value + "' AND RecordAktiv = True AND (TimerType='RO' OR TimerType='RR') AND TimerAktiv = True");
					if ((drs.Length > 0)) {
						ThreadLog("Timeraufnahme: " + Conversions.ToString(drs[0]["Sendung-Programm"]) + " wird abgebrochen!");
						TimerDebugLogWrite(drs[0], "Löschen");
						drs[0]["Ende"] = DateAndTime.Now;
						tsb_RecordStop.Enabled = false;
					}
				}
			}

			// Runs only after a timer row was removed, and deletes every m_dt_StartUp row with the
			// same Ident.
			if (string.Compare(Ident, string.Empty) != 0) {
				DataRow[] drs = m_dt_StartUp.Select(string.Format("Ident = '{0}'", Ident));
				for (int i = 0; i <= drs.Length - 1; i++) {
					m_dt_StartUp.Rows.Remove(drs[i]);
				}
			}
			// Falls Änderungen im Timer vorgenommen wurden, Liste neu einlesen
			Timer10Tick(null, null);
		}
		#endregion

    }
}
