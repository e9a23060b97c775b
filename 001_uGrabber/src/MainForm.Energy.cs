/*
 * Decides whether the PC may be put into standby after recordings, and keeps the wake-up times in
 * m_dt_StartUp. T_AfterRecordTick first checks that the PC has been awake longer than the wake-up
 * lead time. It then checks that no box has Record or VLCisRunning set and that no active timer
 * starts within the free-time margin. Only then does it ask the user before setting SetSuspend.
 * The wake-up table is filled from the boxes' record timers and the active local timers, each
 * moved earlier by the lead time. T_EnergieTick either passes on to
 * Chk_Energie_StandbyCheckedChanged or, when the table is empty, disables the scheduled tasks
 * named with TaskName.
 */
namespace u_Grabber
{
	using System;
	using System.Data;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	
	public partial class MainForm : Form
	{
		public void T_AfterRecordTick(object sender, System.EventArgs e)
		{
			// One-shot: the timer stops itself at once and must be enabled again from outside for
			// the next check.
			t_AfterRecord.Enabled = false;
			TimeSpan ts = default(TimeSpan);
			ts = checked(DateTime.Now.Subtract(this.LastStartUpTime));
			// One minute is subtracted from the elapsed time. Example: lead time 5 and woke 7
			// minutes ago give 6 >= 5, so the checks go on. Woke 5 minutes ago gives 4, and only
			// the debug log is written.
			if (ts.TotalMinutes - 1 >= System.Convert.ToDouble(this.nud_Energie_Aufwachzeit.Value))
			{
				DateTime dt = default(DateTime);
				// The operands are joined with & rather than &&, so both selects always run. When
				// a box is busy this fails, and the else branch repeats the busy test and logs
				// that the conditions are not met.
				if (this.m_dt_Dbox.Select("Record = True Or VLCisRunning = True").Length == 0 & this.m_dt_StartUp.Rows.Count > 0)
				{
					// The next wake-up time comes from the first row of dgv_StartUp in its
					// displayed order.
					dt = Conversions.ToDate(((DataRowView)this.dgv_StartUp.Rows[0].DataBoundItem)["Start"]);
					ts = checked(dt.Subtract(DateTime.Now));
					// A null sender, as from JetztHerunterfahrenToolStripMenuItemClick, skips the
					// rule that the next wake-up must lie more than SystemFreizeit minutes ahead.
					// Standby must still be enabled, and no active timer may start before now plus
					// SystemFreizeit.
					if ((ts.TotalMinutes > System.Convert.ToDouble(this.nud_Energie_SystemFreizeit.Value) | sender == null) & this.chk_Energie_Standby.Checked & this.m_dt_Timer.Select("Start < #" + this.GetDBDate(DateTime.Now.AddMinutes(System.Convert.ToDouble(this.nud_Energie_SystemFreizeit.Value))) + "# And TimerAktiv").Length == 0)
					{
						this.ThreadLog("TaskSchedule: Bedingungen für PC-Standby erfüllt");
						if (InfoBox.ShowDialog("Bitte bestätigen Sie die folgende Aktion", "Rückfrage", "'Bestätigen' fährt den PC in den gewählten Ruhe-Modus und weckt/nden PC zu folgender Zeit:/n" + Conversions.ToString(dt) + "/n/nSoll die Aktion durchgeführt werden?", InfoBoxIcons.InfoMessageIcon.Question, 20) == DialogResult.OK)
						{
							// Chk_Energie_StandbyCheckedChanged runs before SetSuspend is set; on
							// refusal it runs only when chk_Energie_PlanEvery is checked.
							this.Chk_Energie_StandbyCheckedChanged(null, null);
							this.SetSuspend = true;
							if (this.cb_ShowDebugLog.Checked)
							{
								this.ThreadLog("TaskSchedule: Standby bestätigt");
							}
						}
						else
						{
							if (this.chk_Energie_PlanEvery.Checked)
							{
								this.Chk_Energie_StandbyCheckedChanged(null, null);
							}
							if (this.cb_ShowDebugLog.Checked)
							{
								this.ThreadLog("TaskSchedule: Standby nicht bestätigt");
							}
						}
					}
					else if (this.cb_ShowDebugLog.Checked)
					{
						this.ThreadLog("TaskSchedule: Bedingungen für PC-Standby nicht erfüllt");
					}
				}
				else
				{
					// Reached when no wake-up time is stored or a box is busy; the standby offered
					// here creates no task.
					if (this.m_dt_Dbox.Select("Record = True Or VLCisRunning = True").Length == 0 & this.chk_Energie_Standby.Checked & this.m_dt_Timer.Select("Start < #" + this.GetDBDate(DateTime.Now.AddMinutes(System.Convert.ToDouble(this.nud_Energie_SystemFreizeit.Value))) + "# And TimerAktiv").Length == 0)
					{
						if (this.cb_ShowDebugLog.Checked)
						{
							this.ThreadLog("TaskSchedule: Keine Aufwachzeit gespeichert");
						}
						if (InfoBox.ShowDialog("Bitte bestätigen Sie die folgende Aktion", "Rückfrage", "'Bestätigen' fährt den PC in den gewählten Ruhe-Modus./nEs wird KEIN Task angelegt!/n/nSoll die Aktion durchgeführt werden?", InfoBoxIcons.InfoMessageIcon.Question, 20) == DialogResult.OK)
						{
							this.SetSuspend = true;
							if (this.cb_ShowDebugLog.Checked)
							{
								this.ThreadLog("TaskSchedule: Standby bestätigt");
							}
						}
						else if (this.cb_ShowDebugLog.Checked)
						{
							this.ThreadLog("TaskSchedule: Standby nicht bestätigt");
						}
					}
					else if (this.cb_ShowDebugLog.Checked)
					{
						this.ThreadLog("TaskSchedule: Bedingungen für PC-Standby nicht erfüllt");
					}
				}
			}
			else if (this.cb_ShowDebugLog.Checked)
			{
				this.ThreadLog("TaskSchedule: Bedingungen für PC-Standby nicht erfüllt");
				// Remaining seconds are lead time × 60 + 60 minus the seconds awake. Example: lead
				// time 5 and 200 s awake give "noch 160 von 360 sek."
				this.ThreadLog(string.Format("TaskSchedule: Letzter Aufwachzeitpunkt kürzer als Aufwachzeit (noch {0:###} von {1:###} sek.)", System.Convert.ToDouble(this.nud_Energie_Aufwachzeit.Value * 60 + 60) - DateTime.Now.Subtract(this.LastStartUpTime).TotalSeconds, this.nud_Energie_Aufwachzeit.Value * 60 + 60));
			}
		}
		
		public void Btn_Energie_ReReadStartTimesClick(object sender, System.EventArgs e)
		{
			if (InfoBox.ShowDialog("Bitte bestätigen Sie die folgende Aktion", "Rückfrage", "Zum einlesen aller relevanten Timer müssen die Boxen, welche dieses/nProgramm als Aufnahmeserver nutzen, eingeschalten sein./nBoxen, auf denen Record-Timer für andere Möglichkeiten gespeichert sind, sollten/naus der Konfiguration entfernt oder ausgeschalten werden./n/nSoll die Aktion durchgeführt werden?", InfoBoxIcons.InfoMessageIcon.Question) == DialogResult.OK)
			{
				this.m_dt_StartUp.Clear();
				// Only RECORD timers from HttpD's list for the boxes in m_dt_Dbox are kept. Each
				// becomes a row at its AnnounceTime minus the lead time, e.g. 20:10 with lead time
				// 5 gives 20:05. These rows get no Ident.
				DataRow[] boxRecordTimers = this.HttpD.GetTimerList(this.m_dt_Dbox).Select("EventType = '" + TimerConst.TimerType.RECORD.ToString() + "'");
				int cnt = 0;
				while ((cnt < boxRecordTimers.Length))
				{
					DataRow dr = boxRecordTimers[cnt];
					this.m_dt_StartUp.Rows.Add(this.m_dt_StartUp.NewRow());
					DataRow startUpRow = this.m_dt_StartUp.Rows[checked(this.m_dt_StartUp.Rows.Count - 1)];
					startUpRow["Start"] = DateAndTime.DateAdd(DateInterval.Minute, System.Convert.ToDouble(-this.nud_Energie_Aufwachzeit.Value), Conversions.ToDate(dr["AnnounceTime"]));
					cnt = checked(cnt + 1);
				}
				// Local timers count only when active and not of type FI. Their Ident is Start
				// followed by columns 5 and 4, with all spaces removed.
				DataRow[] activeTimers = this.m_dt_Timer.Select("TimerAktiv = True AND TimerType <> 'FI'");
				cnt = 0;
				// The do-while reads activeTimers[0] before testing the count, so this length
				// check must come first.
				if ((activeTimers.Length > 0))
				{
					do
					{
						DataRow dr = activeTimers[cnt];
						this.m_dt_StartUp.Rows.Add(this.m_dt_StartUp.NewRow());
						DataRow startUpRow = this.m_dt_StartUp.Rows[checked(this.m_dt_StartUp.Rows.Count - 1)];
						startUpRow["Start"] = DateAndTime.DateAdd(DateInterval.Minute, System.Convert.ToDouble(-this.nud_Energie_Aufwachzeit.Value), Conversions.ToDate(dr["Start"]));
						startUpRow["Ident"] = NewLateBinding.LateGet(Operators.ConcatenateObject(Operators.ConcatenateObject(dr["Start"], dr[5]), dr[4]), null, "Replace", new object[] {" ", ""}, null, null, null);
						cnt = checked(cnt + 1);
					} while ((cnt < activeTimers.Length));
				}

			}
		}
		
		public void EnergieToolStripMenuItemDropDownOpening(object sender, System.EventArgs e)
		{
			// Deleting the wake-up time is offered only inside the window that T_AfterRecordTick
			// treats as too soon after waking.
			this.aufwachzeitLöschenToolStripMenuItem.Visible = ((System.DateTime.Now - this.LastStartUpTime).TotalMinutes - 1) < System.Convert.ToDouble(this.nud_Energie_Aufwachzeit.Value);
			this.jetztHerunterfahrenToolStripMenuItem.Enabled = this.chk_Energie_Standby.Checked;
			// The handler is detached while Checked is synced, so the sync does not write back
			// into chk_Energie_Standby.
			this.pCStandbyNachAufnahmeToolStripMenuItem.CheckedChanged -= PCStandbyNachAufnahmeToolStripMenuItemCheckedChanged;
			this.pCStandbyNachAufnahmeToolStripMenuItem.Checked = this.chk_Energie_Standby.Checked;
			this.pCStandbyNachAufnahmeToolStripMenuItem.CheckedChanged += PCStandbyNachAufnahmeToolStripMenuItemCheckedChanged;
		}
		
		public void PCStandbyNachAufnahmeToolStripMenuItemCheckedChanged(object sender, System.EventArgs e)
		{
			this.chk_Energie_Standby.Checked = this.pCStandbyNachAufnahmeToolStripMenuItem.Checked;
		}
		
		public void JetztHerunterfahrenToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			this.T_AfterRecordTick(null, null);
		}
		
		public void T_EnergieTick(object sender, System.EventArgs e)
		{
			this.t_Energie.Enabled = false;
			if ((this.m_dt_StartUp.Rows.Count > 0))
			{
				this.Chk_Energie_StandbyCheckedChanged(null, null);
			}
			else
			{
				// Aufwachzeit wurde gelöscht - vorhandenen Task deaktivieren.
				TaskScheduler.ScheduledTasks STasks = new TaskScheduler.ScheduledTasks();
				string[] taskNames = STasks.GetTaskNames();
				int TaskCounter = 0;
				while ((TaskCounter < taskNames.Length))
				{
					string CurTaskName = taskNames[TaskCounter];
					// Every task whose name starts with TaskName is handled, so one run may
					// disable several tasks.
					if ((CurTaskName.StartsWith(this.TaskName)))
					{
						TaskScheduler.Task Tas = STasks.OpenTask(CurTaskName);
						// Closed also when saving throws.
						try
						{
							// A task is rewritten only when its flags differ from exactly Disabled
							// plus SystemRequired. Account data is set only if a user name was
							// entered.
							if (Tas.Flags != (TaskScheduler.TaskFlags.Disabled | TaskScheduler.TaskFlags.SystemRequired))
							{
								Tas.Flags = TaskScheduler.TaskFlags.Disabled | TaskScheduler.TaskFlags.SystemRequired;
								if (this.tb_Energie_UserName.Text.Length > 0)
								{
									Tas.SetAccountInformation(this.tb_Energie_UserName.Text, this.tebx_Energie_Password.Text);
								}
								Tas.Save();
								this.ThreadLog(string.Format("TaskSchedule: {0} deaktiviert.", CurTaskName));
							}
						}
						finally
						{
							Tas.Close();
						}
					}
					
					TaskCounter = checked(TaskCounter + 1);
				}
			}
		}
		
		public void Chk_Energie_AutomaticCheckedChanged(object sender, System.EventArgs e)
		{
			this.t_Energie.Enabled = ((CheckBox)sender).Checked;
		}
		
	}
	
}
