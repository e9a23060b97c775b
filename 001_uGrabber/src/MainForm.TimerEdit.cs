namespace u_Grabber
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared handler for every "new timer" entry point: the sender's Name picks how frmTimer
		/// is prefilled. The dialog is then shown in a loop until the timer is stored or sent
		/// without a collision, the user accepts a collision, or the user cancels.
		/// </summary>
		public void Btn_EPG_RecordStartClick(object sender, System.EventArgs e)
		{
			bool NichtUeberschneidung;
			frmTimer TimerForm;
			System.Data.DataRow TimerDataRow;
			// ToolStripItem does not derive from Control, so the name is read through whichever
			// cast fits; any other sender type throws InvalidCastException on the Control cast.
			string senderName = sender is System.Windows.Forms.ToolStripItem ? ((System.Windows.Forms.ToolStripItem)sender).Name : ((System.Windows.Forms.Control)sender).Name;
			NichtUeberschneidung = false;
			TimerForm = new frmTimer();
			TimerForm.dtp_RecordEnd.MinDate = System.DateTime.Now;
			// This branch takes every sender that is not one of the three "new timer" sources,
			// such as the EPG record button or the movie guide grid, and prefills the form from
			// the selected programme.
			if (((senderName != btn_TimerNeu.Name) & (senderName != this.btn_BoxTimerNeu.Name) & (senderName != setzeTimerToolStripMenuItem.Name))) {
				TimerForm.TimerType = "RO";
				// From the EPG record button the start picker and the reminder box timer option
				// are disabled. If the reminder option was checked, the choice moves to "no box
				// timer" so no disabled option stays selected.
				if ((senderName == this.btn_EPG_RecordStart.Name)) {
					TimerForm.dtp_RecordStart.Enabled = false;
					TimerForm.rb_ReminderBoxTimer.Enabled = false;
					if (TimerForm.rb_ReminderBoxTimer.Checked) {
						TimerForm.rb_ReminderBoxTimer.Checked = false;
						TimerForm.rb_NoBoxTimer.Checked = true;
					}
				}
				// The movie guide fills from MovieGuideMovie and forces TV. Otherwise the selected
				// EPG grid row indexes dv_EPG, and the selected channel node supplies name and ID;
				// SelectedRows[0] and SelectedNode must exist here.
				if ((senderName == this.dgv_MG_StartSendung.Name)) {
					Timer.FillTimerForm(TimerForm, MovieGuideMovie.Daten, MovieGuideMovie.Kanal, MovieGuideMovie.ChannelID, Settings.AktuelleDBox, true);
					TimerForm.rb_TV.Checked = true;
				} else {
					Timer.FillTimerForm(TimerForm, dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row.ItemArray, tv_Sender.SelectedNode.Text, System.Convert.ToString(tv_Sender.SelectedNode.Tag), Settings.AktuelleDBox, true);
				}
			} else if ((senderName == this.btn_BoxTimerNeu.Name)) {
				// A new box timer can only be a record box timer, so the other two options are
				// locked.
				TimerForm.TimerType = "RO";
				TimerForm.rb_ReminderBoxTimer.Enabled = false;
				TimerForm.rb_NoBoxTimer.Enabled = false;
				TimerForm.rb_RecordBoxTimer.Enabled = true;
				TimerForm.rb_RecordBoxTimer.Checked = true;
			} else if ((senderName == this.setzeTimerToolStripMenuItem.Name)) {
				TimerForm.TimerType = "RO";
				TimerForm.dtp_RecordEnd.MinDate = System.DateTime.Now;
				// dTimerStart and dTimerEnde come from the context menu. The start moves earlier
				// by the lead minutes and the end later by the trail minutes. Example: start 20:15
				// with 5 lead minutes gives 20:10; end 21:45 with 10 trail minutes gives 21:55.
				Timer.FillTimerForm(TimerForm, dv_EPG[dgv_EPGList.SelectedRows[0].Index].Row.ItemArray, tv_Sender.SelectedNode.Text, System.Convert.ToString(tv_Sender.SelectedNode.Tag), Settings.AktuelleDBox, true);
				//Bestimme aus den im Kontextmenü gelegten Starts und Endzeiten den entsprechenden Vorlauf bzw Nachlauf für den neuen Timer
				TimerForm.dtp_RecordStart.Value = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, System.Convert.ToDouble(-nud_TimerVor_Vorlauf.Value), dTimerStart);
				TimerForm.dtp_RecordEnd.Value = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, System.Convert.ToDouble(nud_TimerVor_Nachlauf.Value), dTimerEnde);
				// Both fields are reset to default(DateTime) so a later menu call cannot reuse
				// stale times.
				dTimerStart = new System.DateTime();
				dTimerEnde = new System.DateTime();
			} else if ((senderName == this.btn_TimerNeu.Name)) {
				// Only programme rows with a non-empty Execute value are offered to the form.
				TimerForm.ProgramRows = m_dt_Programs.Select("Execute <> ''");
			}

			// Cancelling the dialog or choosing Ignore ends the loop. Any other collision choice
			// reopens the same form with its entries kept.
			while (!(NichtUeberschneidung)) {
				if ((TimerForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
					// The row is built but not yet added to m_dt_Timer; it is added only after the
					// collision decision.
					TimerDataRow = Timer.AddTimerToDataBase(TimerForm, m_dt_Timer);
					// PE timers skip the collision check entirely.
					if ((TimerForm.TimerType != "PE")) {
						// Box timers are fetched with a 2000 ms ping timeout. If the box is
						// unreachable, the GetTimerList(true) overload is used and the log records
						// that box timers were not checked.
						if (Ping(TimerForm.dud_DBoxIP.Text, 2000)) {
							//Boxtimer nur holen wenn die Box erreichbar ist
							dt_BoxTimer = HttpD.GetTimerList(TimerForm.dud_DBoxIP.Text);
						} else {
							ThreadLog("Überschneidungsprüfung: Boxtimer für " + TimerForm.dud_DBoxIP.Text + " nicht geprüft, Box nicht erreichbar.");
							dt_BoxTimer = HttpD.GetTimerList(true);
						}
						//Suche nach Überschneidungen
						string startText = System.Convert.ToDateTime(TimerDataRow[0]).ToString(System.Globalization.CultureInfo.InvariantCulture);
						// Timers overlap when an existing start lies inside the new span, or when
						// it starts before the new end and ends on or after the new start.
						// Example: new 20:00–21:00 and existing 19:30–20:15 match through the
						// second test. An existing timer ending exactly at 20:00 also counts.
						string endText = System.Convert.ToDateTime(TimerDataRow[1]).ToString(System.Globalization.CultureInfo.InvariantCulture);
						 // Escaped IP and invariant-culture dates inside #...# keep the filter
						 // parseable. The RO/RR type test applies to both branches, so only
						 // recording timers collide.
						 System.Data.DataRow[] Filter = m_dt_Timer.Select("DBoxIP = '" + TimerForm.dud_DBoxIP.Text.Replace("'", "''") + "' AND (Start >= #" + startText + "# AND Start <=#" + endText + "# OR  Ende >= #" + startText + "# AND Start <=#" + endText + "#) AND (TimerType='RO' OR TimerType='RR')");
						 // Same overlap test on the box list, using AlarmTime/StopTime, with no IP
						 // or type condition.
						 System.Data.DataRow[] BoxTimerFilter = this.dt_BoxTimer.Select("(AlarmTime >= #" + startText + "# AND AlarmTime <=#" + endText + "#) OR (StopTime >= #" + startText + "# AND AlarmTime <=#" + endText + "#)");
						if (((Filter.Length + BoxTimerFilter.Length) != 0)) {
							// Wenn ein Eintrag gefunden wurde, Formular mit den Timereinträgen füllen und initialisieren
							frmTimerCheck myCOM = new frmTimerCheck();
							// listView1 holds one row for the new timer, so Items[0] and
							// Items[Count - 1] are the same item.
							myCOM.listView1.Items.Add(string.Format("{0}", TimerDataRow[0]));
							myCOM.listView1.Items[0].SubItems.Add(string.Format("{0}", TimerDataRow[1]));
							// The target column shows the box IP for a record box timer and
							// "u-Grabber Timer" otherwise.
							if (TimerForm.rb_RecordBoxTimer.Checked)
							{
								myCOM.listView1.Items[(myCOM.listView1.Items.Count - 1)].SubItems.Add(TimerForm.dud_DBoxIP.Text);
							}
							else
							{
								myCOM.listView1.Items[(myCOM.listView1.Items.Count - 1)].SubItems.Add("u-Grabber Timer");
							}
							myCOM.listView1.Items[0].SubItems.Add(string.Format("{0}", TimerDataRow[3]));
							// Local conflicts are labelled "u-Grabber Timer" with their
							// Kanal-Argumente. Box conflicts that follow are labelled with the box
							// IP and their Data text.
							for (int Counter = 0; Counter < Filter.Length; Counter++)
							{
								myCOM.listView2.Items.Add(string.Format("{0}", Filter[Counter]["Start"]));
								myCOM.listView2.Items[(myCOM.listView2.Items.Count - 1)].SubItems.Add(string.Format("{0}", Filter[Counter]["Ende"]));
								myCOM.listView2.Items[(myCOM.listView2.Items.Count - 1)].SubItems.Add("u-Grabber Timer");
								myCOM.listView2.Items[(myCOM.listView2.Items.Count - 1)].SubItems.Add(string.Format("{0}", Filter[Counter]["Kanal-Argumente"]));
							}
							for (int Counter = 0; Counter < BoxTimerFilter.Length; Counter++)
							{
								myCOM.listView2.Items.Add(string.Format("{0}", BoxTimerFilter[Counter]["AlarmTime"]));
								myCOM.listView2.Items[(myCOM.listView2.Items.Count - 1)].SubItems.Add(string.Format("{0}", BoxTimerFilter[Counter]["StopTime"]));
								myCOM.listView2.Items[(myCOM.listView2.Items.Count - 1)].SubItems.Add(TimerForm.dud_DBoxIP.Text);
								myCOM.listView2.Items[(myCOM.listView2.Items.Count - 1)].SubItems.Add(string.Format("{0}", BoxTimerFilter[Counter]["Data"]));
							}
							myCOM.ShowDialog();
							myCOM.Dispose();
							// The collision dialog's choice decides the outcome: Cancel leaves,
							// Ignore stores anyway, and anything else retries.
							if ((myCOM.ReturnTimerAction == TimerConst.CollisionAction.Cancel))
							{
								// Cancel leaves after disposing TimerForm. The built row was
								// never added, so nothing is stored.
								TimerForm.Dispose();
								return;
							}
							else if ((myCOM.ReturnTimerAction == TimerConst.CollisionAction.Ignore))
							{
								NichtUeberschneidung = true;
							}
							else
							{
								// The flag stays false, so the while loop shows TimerForm again
								// for new times.
								NichtUeberschneidung = false;
							}
						}
						else
						{
							NichtUeberschneidung = true;
						}
					}
					else
					{
						NichtUeberschneidung = true;
					}

					// A timer that is not a record box timer is stored locally. A record box timer
					// is only sent to the box and never added to m_dt_Timer.
					if (NichtUeberschneidung & !TimerForm.rb_RecordBoxTimer.Checked)
					{
						System.DateTime TimerStart = System.Convert.ToDateTime(TimerDataRow[0]);
						m_dt_Timer.Rows.Add(TimerDataRow);
						// i relies on Rows.Add appending at the end; it addresses the new row for
						// column 9 and the debug log.
						int i = this.m_dt_Timer.Rows.Count - 1;
						ThreadLog("Timer zugefügt: " + TimerDataRow[0] + " " + TimerDataRow[2]);
						dgv_Timer.AutoResizeColumns();
						SaveTimer();
						//Energiesparmodus Abfrage ob Daten gesetzt werden sollen
						if (chk_Energie_SetData.Checked)
						{
							this.m_dt_StartUp.Rows.Add(this.m_dt_StartUp.NewRow());
							// The wake-up time is the timer start minus nud_Energie_Aufwachzeit
							// minutes. Example: 20:10 with 10 minutes gives 20:00.
							this.m_dt_StartUp.Rows[this.m_dt_StartUp.Rows.Count - 1]["Start"] = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, System.Convert.ToDouble(-this.nud_Energie_Aufwachzeit.Value), TimerStart);
							// The Ident has the same format as oldIdent in
							// Btn_TimerBearbeitenClick, so an edit can find and move this entry.
							this.m_dt_StartUp.Rows[this.m_dt_StartUp.Rows.Count - 1]["Ident"] = string.Format("{0}{1}{2}", TimerStart, TimerDataRow[5], TimerDataRow[4]).Replace(" ", "");
						}
						// Wenn boxTimer gewünscht, diesen anlegen
						if (true.Equals(m_dt_Timer.Rows[i][9]))
						{
							ThreadLog(("Erstelle ZapTo-Timer auf " + TimerForm.dud_DBoxIP.Text));
							ThreadLog(HttpD.SetTimer(TimerDataRow, TimerConst.TimerType.ZAPTO));
						}
						//Timer zu Debug Datei schreiben
						TimerDebugLogWrite(m_dt_Timer.Rows[i], "Zufügen");
					}
					else if (NichtUeberschneidung & TimerForm.rb_RecordBoxTimer.Checked)
					{
						// The wake-up time is computed before the timer is sent but only stored if
						// both checkboxes are set.
						System.DateTime BoxTimerStart = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, System.Convert.ToDouble(-this.nud_Energie_Aufwachzeit.Value), System.Convert.ToDateTime(TimerDataRow[0]));
						ThreadLog("Erstelle Record-Timer auf " + TimerForm.dud_DBoxIP.Text);
						ThreadLog(HttpD.SetTimer(TimerDataRow, TimerConst.TimerType.RECORD));
						//Nur eintragen wenn udrec gestartet werden soll
						if (this.cb_ss_start.Checked & this.chk_Energie_SetData.Checked)
						{
							// This wake-up row gets no Ident, so the edit handler never finds or
							// moves it.
							this.m_dt_StartUp.Rows.Add(this.m_dt_StartUp.NewRow());
							this.m_dt_StartUp.Rows[this.m_dt_StartUp.Rows.Count - 1]["Start"] = BoxTimerStart;
						}
					}
					//Freien Speicherplatz im Boxtimer überprüfen
					if (this.cb_WarnSpaceLeft.Checked & NichtUeberschneidung)
					{
						// The free-space check runs only for an accepted timer and uses a 50 ms
						// ping. The box list comes from m_dt_Dbox, not the form's IP; an
						// unreachable box passes null.
						if (Ping(TimerForm.dud_DBoxIP.Text, 50))
						{
							//Nur wenn dbox ereichbar ist
							dt_BoxTimer = HttpD.GetTimerList(this.m_dt_Dbox);
							CheckFreeSpace(m_dt_Timer, dt_BoxTimer);
						}
						else
						{
							CheckFreeSpace(m_dt_Timer, null);
						}
					}
				}
				else
				{
					NichtUeberschneidung = true;
				}
			}
			// Normal exits dispose here; the Cancel path disposed before returning.
			TimerForm.Dispose();
		}

		public void Btn_Timer_RecordClick(object sender, System.EventArgs e)
		{
			// Delegates to the shared handler, whose mode depends on this sender's Name.
			Btn_EPG_RecordStartClick(sender, e);
		}

		public void Btn_TimerNeuClick(object sender, System.EventArgs e)
		{
			// Same delegation; btn_TimerNeu's name selects the programme-row setup.
			Btn_EPG_RecordStartClick(sender, e);
		}

		public void Dgv_TimerMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//Funktion nur ausfühern wenn auch eine Zeile ausgewählt ist
			if ((this.dgv_Timer.SelectedRows.Count != 0)) {
				// Routing through the edit button keeps one code path. The guard matters because
				// the edit handler reads SelectedRows[0] unchecked.
				this.btn_TimerBearbeiten.PerformClick();
			}
		}

		/// <summary>
		/// Loads the selected timer into frmTimer and writes the edited values back into the same
		/// DataRow. Three fields the form does not manage are restored, and matching wake-up
		/// entries are moved to the new start.
		/// </summary>
		public void Btn_TimerBearbeitenClick(object sender, System.EventArgs e)
		{
			bool recordAktiv;
			string formerPlayBackMode;
			string timerEnde;
			frmTimer TimerForm;
			System.Data.DataRow oldTimerRow;
			System.Data.DataRow TimerDataRow;
			System.Data.DataRow[] wakeUpRows;

			TimerForm = new frmTimer();
			// Index into dv_Timer by grid position; this assumes the grid rows follow the view
			// order.
			oldTimerRow = (dv_Timer[dgv_Timer.SelectedRows[0].Index]).Row;

			// Write timer vor editing to log
			TimerDebugLogWrite(oldTimerRow, "Vor Bearbeitung");
			// Captured before editing so wake-up rows keyed on the old start, channel and box are
			// still found afterwards.
			string oldIdent = string.Format("{0}{1}{2}", oldTimerRow["Start"], oldTimerRow["ChannelID"], oldTimerRow["DboxIP"]).Replace(" ", "");
			// Store some values to write them back after form is closed
			recordAktiv = System.Convert.ToBoolean(oldTimerRow["RecordAktiv"]);
			formerPlayBackMode = System.Convert.ToString(oldTimerRow["FormerPlayBackMode"]);
			// A null TimerEnde is kept as an empty string and turned back into DBNull when
			// written.
			timerEnde = Microsoft.VisualBasic.Interaction.IIf(oldTimerRow.IsNull("TimerEnde"), string.Empty, oldTimerRow["TimerEnde"]).ToString();
			Timer.TimerFromDatabase(TimerForm, oldTimerRow.ItemArray);
			TimerForm.tabPage4.Enabled = false;
			if ((TimerForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
				TimerDataRow = Timer.AddTimerToDataBase(TimerForm, this.m_dt_Timer);
				//Timer ändern
				for (int Counter = 0; Counter <= (m_dt_Timer.Columns.Count - 2); Counter++)
				{
					oldTimerRow[Counter] = TimerDataRow[Counter];
				}
				//Die abhängigen Eigenschaften im Datatable ändern, weil Sie nicht in dem angezeigten DataGridView
				//auftauchen, ein update ist daher nicht nötig da der Variablenzeieger auf die gleich Variable wie das DataTable zeigt.
				oldTimerRow["WeekDays"] = TimerForm.WeekDays;
				oldTimerRow["RecordAktiv"] = recordAktiv;
				oldTimerRow["FormerPlayBackMode"] = formerPlayBackMode;
				oldTimerRow["TimerEnde"] = timerEnde == string.Empty ? (object)System.DBNull.Value : timerEnde;
				ThreadLog("Timer geändert: " + TimerDataRow[0] + " " + TimerDataRow[2]);
				dgv_Timer.AutoResizeColumns();
				SaveTimer();
				//Timer zu Debug Datei schreiben
				TimerDebugLogWrite(oldTimerRow, "Nach Bearbeitung");
				//Energiesparmodus Abfrage ob Daten gesetzt werden sollen
				wakeUpRows = m_dt_StartUp.Select(string.Format("Ident = '{0}'", oldIdent));

				for (int Counter = 0; Counter < wakeUpRows.Length; Counter++)
				{
					// Matching wake-up entries move with the new start, minus the configured
					// wake-up minutes, and take the Ident of the changed timer so the next edit
					// finds them again.
					wakeUpRows[Counter]["Start"] = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, System.Convert.ToDouble(-this.nud_Energie_Aufwachzeit.Value), System.Convert.ToDateTime(TimerDataRow[0]));
					// Uses the same Ident format as the add path.
					wakeUpRows[Counter]["Ident"] = string.Format("{0}{1}{2}", TimerDataRow[0], TimerDataRow[5], TimerDataRow[4]).Replace(" ", "");
				}
			}
			//TimerFrom immer disposen
			TimerForm.Dispose();
			oldTimerRow = null;
			oldIdent = null;
			timerEnde = null;
		}

		/// <summary>
		/// Stops a running recording in one of three ways: cut short the local timer that is active
		/// now, handle box RECORD timers while the streaming server runs, or otherwise call
		/// RecordStop directly.
		/// </summary>
		public void Tsb_RecordStopClick(object sender, System.EventArgs e)
		{
			bool udRecAlive;
			//Prüfung ob in einem Timer aufgenommen wird
			System.Data.DataRow[] CurrentRecordTimerRows;
			System.Data.DataRow[] CurrentRecordRows;
			System.Data.DataTable CurrentBoxRecordTimer;
			// Matches local timers on the current box that are active now and enabled, with RO or
			// RR type. A null box name becomes an empty string.
			CurrentRecordTimerRows = this.m_dt_Timer.Select(("DBoxIP = \'" + (Settings.AktuelleDBox ?? "").Replace("'", "''") + "\' AND Start < #" + GetDBDate(System.DateTime.Now) + "# AND Ende > #" + GetDBDate(System.DateTime.Now) + "# AND RecordAktiv = True AND (TimerType=\'RO\' OR TimerType=\'RR\') AND TimerAktiv = True"));
			// prüft ob udRec läuft
			udRecAlive = StreamingServer.IsRunning;
			if (((CurrentRecordTimerRows.Length > 0))) {
				this.ThreadLog("Timeraufnahme: " + CurrentRecordTimerRows[0]["Sendung-Programm"] + " wird abgebrochen!");
				// Only the first match is changed: its Ende is set to now rather than stopping the
				// stream here.
				CurrentRecordTimerRows[0]["Ende"] = System.DateTime.Now;
				this.tsb_RecordStop.Enabled = false;
			} else if ((udRecAlive)) {
				CurrentBoxRecordTimer = HttpD.GetTimerList(Settings.AktuelleDBox);
				// Box timers of type RECORD whose span contains the current time.
				CurrentRecordRows = CurrentBoxRecordTimer.Select(("AlarmTime < #" + GetDBDate(System.DateTime.Now) + "# AND StopTime > #" + GetDBDate(System.DateTime.Now) + "# AND EventType = \'" + TimerConst.TimerType.RECORD.ToString() + "\'"));
				if ((CurrentRecordRows.Length > 0)) {
					foreach (System.Data.DataRow boxRecordTimer in CurrentRecordRows)
					{
						// An EventRepeat of 0 means a one-time timer, which is deleted from the
						// box.
						if ((0 == System.Convert.ToInt32(boxRecordTimer["EventRepeat"]))) {
							HttpD.RemoveTimer(Settings.AktuelleDBox, System.Convert.ToString(boxRecordTimer["EventID"]));
							this.ThreadLog("Boxtimer ID: {0},Data: {1} wurde gelöscht", boxRecordTimer["EventID"], boxRecordTimer["Data"]);
							this.tsb_RecordStop.Enabled = false;
						}

						//Wenn eine Sequence gesetzt ist, diese an die Box senden
						else if (this.lb_RC_Sequence.Items.Count > 0)
						{
							string Result = "";
							this.ThreadLog("Boxtimer ID: {0},Data: {1} ist ein Wiederholtimer, versuche Aufnahmestopp an der Box auszulösen", boxRecordTimer["EventID"], boxRecordTimer["Data"]);
							// Each sequence entry is sent as an rcem request with a 500 ms pause.
							// Only the last response is checked for "ok".
							foreach (object command in this.lb_RC_Sequence.Items)
							{
								Result = HttpD.GenericControl(Settings.AktuelleDBox, ("rcem?" + command));
								FileOperation.WaitM(500);
							}
							if (Result.Contains("ok"))
							{
								this.ThreadLog("Sequence gesendet, Aufnahme sollte stoppen");
							}
							else
							{
								this.ThreadLog("Sequence nicht gesendet, Aufnahme wird beendet");
								this.ThreadLog("Boxtimer ID: {0},Data: {1} ist ein Wiederholtimer, nicht gelöscht!", boxRecordTimer["EventID"], boxRecordTimer["Data"]);
								this.ThreadLog("Beende udrec.");
								RecordStop(Settings.AktuelleDBox);
							}
						}
						else
						{
							this.ThreadLog("Boxtimer ID: {0},Data: {1} ist ein Wiederholtimer, nicht gelöscht!", boxRecordTimer["EventID"], boxRecordTimer["Data"]);
							this.ThreadLog("Beende udrec.");
							RecordStop(Settings.AktuelleDBox);
						}
					}
				}
				else
				{
					RecordStop(Settings.AktuelleDBox);
				}

				CurrentRecordRows = null;
			}
			else
			{
				RecordStop(Settings.AktuelleDBox);
			}

			CurrentRecordTimerRows = null;
			// Runs the periodic tick immediately so the changed timers are processed, then sets
			// timer3Sek from the checkbox.
			Timer10Tick(null, null);
			this.timer3Sek.Enabled = this.cb_ShowTimerEPG.Checked;
		}
	}
}
