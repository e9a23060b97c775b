/*
 * Starts an external player for a box's live stream on a background worker, and holds the PC's
 * power actions and the scheduled wake-up task. For live view, the click handler checks the player
 * path and the box's record state and locks the box's remote control. It switches TV to spts,
 * marks the box in m_dt_Dbox with VLCisRunning = true and hands the stream info to the worker. The
 * worker polls that flag and the player process, and the completion handler unlocks the box and
 * restores its playback mode. Power actions use WMI, ExitWindowsEx and
 * Application.SetSuspendState. The wake-up side keeps a Windows Task Scheduler task named TaskName
 * pointed at the first row of the m_dt_StartUp grid, marks that row WakeUp, and disables matching
 * tasks when standby is switched off or a marked row is deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace u_Grabber
{
	public partial class MainForm : Form
	{
		
		/// <summary>
		/// The steps run in a fixed order: check the player path, read the stream info, refuse if
		/// recording, then lock, switch and start. Each early return happens before the remote
		/// control is locked, so nothing is left locked when it bails out.
		/// </summary>
		public void Ll_LiveViewLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			clsHTTPD.StreamInfo LiveInfo = default(clsHTTPD.StreamInfo);
			
			if (!File.Exists(tb_Optionen_PfadVLC.Text))
			{
				ThreadLog("LiveView: " + tb_Optionen_PfadVLC.Text + " nicht gefunden!");
				return;
			}
			
			LiveInfo = HttpD.GetStreamInfoStruct(Settings.AktuelleDBox, null, null);
			
			// ExtraInfo carries the player path into the worker, which reads it as the executable
			// name.
			LiveInfo.ExtraInfo = tb_Optionen_PfadVLC.Text;
			
			if (LiveInfo.RecordAktiv)
			{
				ThreadLog("LiveView: '" + Settings.AktuelleDBox + "' befindet sich im RecordMode, LiveView wird nicht gestartet");
				return;
			}
			
			// Locked here and unlocked only in Bgw_VLCLiveViewRunWorkerCompleted, which runs after
			// the worker ends whether or not the player started.
			HttpD.RemoteControl(LiveInfo.HostOrIP, BoxOption.RemoteControl.@lock);
			
			// Only TV mode is switched. LiveInfo keeps the mode read before the switch, so the
			// completion handler can compare against it and restore it.
			if (LiveInfo.Mode == BoxOption.Mode.tv & ! (LiveInfo.PlaybackMode == BoxOption.PlayBackMode.spts))
			{
				HttpD.SetPlayBackMode(LiveInfo.HostOrIP, BoxOption.PlayBackMode.spts);
			}
			
			bgw_VLCLiveView = new BackgroundWorker();
			bgw_VLCLiveView.DoWork += new DoWorkEventHandler(Bgw_VLCLiveViewDoWork);
			bgw_VLCLiveView.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bgw_VLCLiveViewRunWorkerCompleted);
			
			// Must be set before RunWorkerAsync, because the worker's loop runs only while this
			// flag is true. Select on an IP with no row makes [0] throw.
			m_dt_Dbox.Select("IP = '" + Settings.AktuelleDBox + "'")[0]["VLCisRunning"] = true;
			
			bgw_VLCLiveView.RunWorkerAsync(LiveInfo);
			
			Timer10Tick(null, null);
		}
		
		/// <summary>
		/// Runs on the worker thread. e.Argument is the boxed StreamInfo, and every field is read
		/// from it by late binding.
		/// </summary>
		public void Bgw_VLCLiveViewDoWork(object sender, DoWorkEventArgs e)
		{
			Process VLCProc = new Process();
			// The argument is handed back as the result so the completion handler can unlock the
			// remote control of the same box, also when the player could not be started.
			e.Result = RuntimeHelpers.GetObjectValue(e.Argument);
			try
			{
			VLCProc.StartInfo.FileName = Conversions.ToString(NewLateBinding.LateGet(e.Argument, null, "ExtraInfo", new object[]{}, null, null, null));
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(e.Argument, null, "Mode", new object[]{}, null, null, null), BoxOption.Mode.tv, false))
			{
				VLCProc.StartInfo.Arguments = "http://" + Conversions.ToString(NewLateBinding.LateGet(e.Argument, null, "HostOrIP", new object[]{}, null, null, null)) + ":31339/0" + ",0x" + Conversion.Hex(NewLateBinding.LateGet(e.Argument, null, "PMTPid", new object[]{}, null, null, null)) + Conversions.ToString(Interaction.IIf(Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(NewLateBinding.LateGet(e.Argument, null, "VideoPid", new object[]{}, null, null, null), null, "TrimStart", new object[]{"0"}, null, null, null), "0", false), ",0x" + Conversion.Hex(NewLateBinding.LateGet(e.Argument, null, "VideoPid", new object[]{}, null, null, null)), "")) + Conversions.ToString(Interaction.IIf(Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(e.Argument, null, "Audio1", new object[]{}, null, null, null), string.Empty, false), ",0x" + Conversion.Hex(NewLateBinding.LateGet(e.Argument, null, "Audio1", new object[]{}, null, null, null)), ""));
			}
			else
			{
				// Non-TV mode uses port 31338, and the path is just 0x plus the hex of Audio1, or
				// nothing when Audio1 is empty.
				VLCProc.StartInfo.Arguments = "http://" + Conversions.ToString(NewLateBinding.LateGet(e.Argument, null, "HostOrIP", new object[]{}, null, null, null)) + ":31338/" + Conversions.ToString(Interaction.IIf(Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(e.Argument, null, "Audio1", new object[]{}, null, null, null), string.Empty, false), "0x" + Conversion.Hex(NewLateBinding.LateGet(e.Argument, null, "Audio1", new object[]{}, null, null, null)), ""));
			}
			
			// If the executable cannot be run, Start throws and the catch block resets the flag.
			VLCProc.Start();
			
			// Blocks the worker for the player's whole life, checking every 500 ms. Setting the
			// box's VLCisRunning to false from elsewhere ends the loop while the player still
			// runs.
			while (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(m_dt_Dbox.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("IP = '", NewLateBinding.LateGet(e.Argument, null, "HostOrIP", new object[]{}, null, null, null)), "'")))[0]["VLCisRunning"], true, false), ! VLCProc.HasExited)))
			{
				Thread.Sleep(500);
			}
			
			// If the player exited by itself, the flag is cleared here. Otherwise the flag was
			// cleared elsewhere, and the player is asked to close its main window rather than
			// being killed.
			if (VLCProc.HasExited)
			{
				m_dt_Dbox.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("IP = '", NewLateBinding.LateGet(e.Argument, null, "HostOrIP", new object[]{}, null, null, null)), "'")))[0]["VLCisRunning"] = false;
			}
			else
			{
				VLCProc.CloseMainWindow();
			}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ThreadLog("LiveView: Player konnte nicht gestartet werden: " + ex.Message);
				// Clears the flag so the box is no longer shown as having a running player after a
				// failed start.
				m_dt_Dbox.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("IP = '", NewLateBinding.LateGet(e.Argument, null, "HostOrIP", new object[]{}, null, null, null)), "'")))[0]["VLCisRunning"] = false;
				ProjectData.ClearProjectError();
			}
		}
		
		/// <summary>
		/// Raised after DoWork returns. e.Result is the argument DoWork copied, so host and the
		/// saved mode come from the same stream info.
		/// </summary>
		public void Bgw_VLCLiveViewRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			HttpD.RemoteControl(Conversions.ToString(NewLateBinding.LateGet(e.Result, null, "HostOrIP", new object[]{}, null, null, null)), BoxOption.RemoteControl.unlock);
			
			// Restores the saved playback mode only for TV, and only when the box's current mode
			// differs from the one saved before the switch.
			if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(e.Result, null, "Mode", new object[]{}, null, null, null), BoxOption.Mode.tv, false), Operators.NotObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(e.Result, null, "PlaybackMode", new object[]{}, null, null, null), HttpD.GetPlayBackMode(Conversions.ToString(NewLateBinding.LateGet(e.Result, null, "HostOrIP", new object[]{}, null, null, null))), false)))))
			{
				HttpD.SetPlayBackMode(Conversions.ToString(NewLateBinding.LateGet(e.Result, null, "HostOrIP", new object[]{}, null, null, null)), (BoxOption.PlayBackMode) Conversions.ToInteger(NewLateBinding.LateGet(e.Result, null, "PlayBackMode", new object[]{}, null, null, null)));
			}
			
			Timer10Tick(null, null);
		}
		
		/// <summary>
		/// Returns true after emptying the channel tree, EPG grid and time labels; any exception is
		/// logged and gives false.
		/// </summary>
		public bool ClearEPG()
		{
			try
			{
				tv_Sender.Nodes.Clear();
				dgv_EPGList.DataSource = null;
				lbl_Info_Von.Text = string.Empty;
				lbl_Info_Bis.Text = string.Empty;
				lbl_Info_Dauer.Text = string.Empty;
				
				if (cb_ShowDebugLog.Checked) ThreadLog("ClearEPG: EPG und Kanalliste gelöscht");
				
				return true;
			}
			catch (Exception exc)
			{
				ThreadLog("ClearEPG: {0}{1}{2}", exc.Message, CRLF, exc.StackTrace);
				return false;
			}
		}
		
		public void Logoff()
		{
			ExitWindowsEx(4, 0);
		}
		
		public void Reboot()
		{
			object objWMIService = null;
			object colOperatingSystems = null;
			
			// The moniker enables the Shutdown privilege, which the Reboot method of
			// Win32_OperatingSystem needs; Reboot is called on each instance the query returns.
			objWMIService = Interaction.GetObject("winmgmts:{impersonationLevel=impersonate,(Shutdown)}//./root/cimv2", null);
			colOperatingSystems = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objWMIService, null, "ExecQuery", new object[]{"SELECT * FROM Win32_OperatingSystem"}, null, null, null));
			
			foreach (object item in (IEnumerable) colOperatingSystems)
			{
				object objOperatingSystem = RuntimeHelpers.GetObjectValue(item);
				NewLateBinding.LateCall(objOperatingSystem, null, "Reboot", new object[]{}, null, null, null, true);
			}
		}
		
		public void Shutdown()
		{
			object objWMIService = null;
			object colOperatingSystems = null;
			
			// Same WMI path as Reboot, but calls Shutdown on each returned instance.
			objWMIService = Interaction.GetObject("winmgmts:{impersonationLevel=impersonate,(Shutdown)}//./root/cimv2", null);
			colOperatingSystems = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objWMIService, null, "ExecQuery", new object[]{"SELECT * FROM Win32_OperatingSystem"}, null, null, null));
			
			foreach (object item in (IEnumerable) colOperatingSystems)
			{
				object objOperatingSystem = RuntimeHelpers.GetObjectValue(item);
				NewLateBinding.LateCall(objOperatingSystem, null, "Shutdown", new object[]{}, null, null, null, true);
			}
		}
		
		public void Standby()
		{
			// Shows a dialog and logs instead of suspending when the power settings forbid
			// standby.
			if (! (IsPwrSuspendAllowed()))
			{
				InfoBox.ShowDialog("Standby nicht möglich", "Achtung", "Standby leider nicht möglich,\n" +
					"überprüfen Sie die Energieoptionen des Betriebssystems!", InfoBoxIcons.InfoMessageIcon.ErrorPic, 20, false);
				
				ThreadLog("TaskSchedule: Standby leider nicht möglich, überprüfen Sie die Energieoptionen des Betriebssystems!");
			}
			else
			{
				// force is true, and disableWakeEvent is false so wake events stay enabled and the
				// wake-up task can bring the PC back.
				Application.SetSuspendState(PowerState.Suspend, true, false);
			}
		}
		
		public void Hibernate()
		{
			if (! (IsPwrHibernateAllowed()))
			{
				InfoBox.ShowDialog("Ruhezustand nicht möglich", "Achtung", "Ruhezustand leider nicht möglich,\n" +
					"überprüfen Sie die Energieoptionen des Betriebssystems!", InfoBoxIcons.InfoMessageIcon.ErrorPic, 20, false);
				ThreadLog("TaskSchedule: Ruhezustand leider nicht möglich, überprüfen Sie die Energieoptionen des Betriebssystems!");
			}
			else
			{
				// Same arguments as standby, so wake events stay enabled during hibernation too.
				Application.SetSuspendState(PowerState.Hibernate, true, false);
			}
		}
		
		public void Btn_Energie_SetFirstClick(object sender, EventArgs e)
		{
			T_AfterRecordTick(null, null);
		}
		
		public void Btn_Energie_NeuerTaskClick(object sender, EventArgs e)
		{
			// Reuses the task if TaskName exists, else creates it. The run-once trigger one year
			// ahead is replaced when Chk_Energie_StandbyCheckedChanged clears the triggers and
			// sets a real start.
			TaskScheduler.ScheduledTasks Tasks = new TaskScheduler.ScheduledTasks();
			
			try
			{
				TaskScheduler.Task Task;
				
				if (Array.IndexOf(Tasks.GetTaskNames(), TaskName) > -1)
				{
					Task = Tasks.OpenTask(TaskName);
					ThreadLog("TaskSchedule: " + TaskName + " geöffnet.");
				}
				else
				{
					Task = Tasks.CreateTask(TaskName);
					ThreadLog("TaskSchedule: " + TaskName + " erstellt.");
				}
				
				Task.Triggers.Add(new TaskScheduler.RunOnceTrigger(DateTime.Now.AddYears(1)));
				Task.ApplicationName = Application.ExecutablePath;
				Task.WorkingDirectory = Application.StartupPath;
				Task.Comment = "Weckt den PC und startet u-Grabber für die Aufnahmen.";
				Task.MaxRunTimeLimited = false;
				// SystemRequired lets the scheduled task wake the computer.
				Task.Flags = TaskScheduler.TaskFlags.SystemRequired;
				
				// Credentials are set only when a user name is entered; otherwise the task keeps
				// its account settings.
				if (tb_Energie_UserName.Text.Length > 0)
				{
					Task.SetAccountInformation(tb_Energie_UserName.Text, tebx_Energie_Password.Text);
				}
				
				// Saved before the task's edit dialog is shown and saved again afterwards.
				Task.Save();
				Task.DisplayForEdit();
				Task.Save();
				
				Task.Close();
			}
			catch (Exception exc)
			{
				ThreadLog(exc.Message + CRLF + exc.StackTrace);
			}
		}
		
		public void Btn_Energie_CheckStandbyClick(object sender, EventArgs e)
		{
			TaskScheduler.ScheduledTasks Tasks = new TaskScheduler.ScheduledTasks();
			
			try
			{
				// Without the task nothing could wake the PC, so the user is asked to create it
				// first.
				if (! (Array.IndexOf(Tasks.GetTaskNames(), TaskName) > -1))
				{
					InfoBox.ShowDialog("Bitte Task anlegen!", "Task anlegen", "Bitte zuerst über den Button einen Task anlegen und das Passwort für den Task setzen", InfoBoxIcons.InfoMessageIcon.Info, 0, false);
				}
				else
				{
					// Adds a start two minutes from now and runs the after-record logic, as a
					// quick test of standby and wake-up.
					m_dt_StartUp.Rows.Add(m_dt_StartUp.NewRow());
					m_dt_StartUp.Rows[m_dt_StartUp.Rows.Count - 1]["Start"] = DateTime.Now.AddMinutes(2);
					T_AfterRecordTick(null, null);
				}
			}
			catch (Exception exc)
			{
				ThreadLog(exc.Message + CRLF + exc.StackTrace);
			}
		}
		
		public void Dgv_StartUpRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// The plan button needs at least one start row; the timer follows the Automatic
			// checkbox.
			btn_Energie_planFirst.Enabled = m_dt_StartUp.Rows.Count > 0;
			t_Energie.Enabled = chk_Energie_Automatic.Checked;
		}
		
		public void Dgv_StartUpRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			btn_Energie_planFirst.Enabled = m_dt_StartUp.Rows.Count > 0;
		}
		
		public void Chk_Energie_StandbyCheckedChanged(object sender, EventArgs e)
		{
			TaskScheduler.ScheduledTasks Tasks = new TaskScheduler.ScheduledTasks();
			
			if (chk_Energie_Standby.Checked)
			{
				try
				{
					// With sender null (a call from code), the Automatic checkbox is not required.
					// The task must already exist and at least one start row must be present.
					if (m_dt_StartUp.Rows.Count > 0 & (sender == null | chk_Energie_Automatic.Checked) & Array.IndexOf(Tasks.GetTaskNames(), TaskName) > -1)
					{
						// All WakeUp marks are cleared so that only the row chosen below ends up
						// marked.
						DataRow[] rows = m_dt_StartUp.Select("WakeUp = True");
						
						for (int i = 0; i < rows.Length; i++)
						{
							DataRow row = rows[i];
							row["WakeUp"] = false;
						}
						
						TaskScheduler.Task Task = Tasks.OpenTask(TaskName);
						
						// Old triggers are cleared and saved first, so the task ends with the
						// single new trigger.
						Task.Triggers.Clear();
						Task.Save();
						// Takes grid row 0, not the earliest start; the grid's order decides which
						// recording wakes the PC. Start and mark go through the row's bound item, because the
						// cells are not bound until the grid has been shown once.
						Task.Triggers.Add(new TaskScheduler.RunOnceTrigger(Conversions.ToDate(((DataRowView)dgv_StartUp.Rows[0].DataBoundItem)["Start"])));
						((DataRowView)dgv_StartUp.Rows[0].DataBoundItem)["WakeUp"] = true;
						Task.ApplicationName = Application.ExecutablePath;
						Task.WorkingDirectory = Application.StartupPath;
						Task.MaxRunTimeLimited = false;
						Task.Flags = TaskScheduler.TaskFlags.SystemRequired;
						
						if (tb_Energie_UserName.Text.Length > 0)
						{
							Task.SetAccountInformation(tb_Energie_UserName.Text, tebx_Energie_Password.Text);
						}
						Task.Save();
						
						ThreadLog("TaskSchedule: " + Task.Name + " geändert. Ausführung: " + Task.NextRunTime);
						Task.Close();
					}
					else if (Array.IndexOf(Tasks.GetTaskNames(), TaskName) == -1 & sender == null)
					{
						InfoBox.ShowDialog("Bitte Task anlegen!", "Task anlegen", "Bitte zuerst über den Button einen Task anlegen und das Passwort für den Task setzen", InfoBoxIcons.InfoMessageIcon.Info, 0, false);
					}
				}
				catch (Exception exc)
				{
					ThreadLog("TaskSchedule: Fehler" + CRLF + exc.Message + CRLF + exc.StackTrace);
				}
			}
			else
			{
				try
				{
					// Disables every task whose name starts with TaskName, keeping SystemRequired.
					// The WakeUp marks are cleared inside the loop, so they stay set when no such
					// task exists.
					foreach (string s in Tasks.GetTaskNames())
					{
						if (s.StartsWith(TaskName))
						{
							TaskScheduler.Task Task = Tasks.OpenTask(s);
							Task.Flags = TaskScheduler.TaskFlags.Disabled | TaskScheduler.TaskFlags.SystemRequired;
							
							if (tb_Energie_UserName.Text.Length > 0)
							{
								Task.SetAccountInformation(tb_Energie_UserName.Text, tebx_Energie_Password.Text);
							}
							
							Task.Save();
							
							DataRow[] rows = m_dt_StartUp.Select("WakeUp = True");
							
							for (int i = 0; i < rows.Length; i++)
							{
								DataRow row = rows[i];
								row["WakeUp"] = false;
							}
							
							ThreadLog("TaskSchedule: " + s + " deaktiviert.");
							Task.Close();
						}
					}
				}
				catch (Exception exc)
				{
					ThreadLog("TaskSchedule: Fehler" + CRLF + exc.Message + CRLF + exc.StackTrace);
				}
			}
			
			// Setting the first start only makes sense while standby wake-up is on.
			btn_Energie_SetFirst.Enabled = chk_Energie_Standby.Checked;
		}
		
		public void Dgv_StartUpUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			try
			{
				// Acts only when the deleted row's first cell is true, and Automatic is off or
				// this is the last row. It disables tasks whose next run time equals the row's
				// second cell.
				if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(e.Row.Cells[0].Value, true, false), ! chk_Energie_Automatic.Checked | dgv_StartUp.Rows.Count == 1)))
				{
					TaskScheduler.ScheduledTasks Tasks = new TaskScheduler.ScheduledTasks();
					
					foreach (string s in Tasks.GetTaskNames())
					{
						if (s.StartsWith(TaskName))
						{
							TaskScheduler.Task Task = Tasks.OpenTask(s);
							
							if (Operators.ConditionalCompareObjectEqual(Task.NextRunTime, e.Row.Cells[1].Value, false))
							{
								Task.Flags = TaskScheduler.TaskFlags.Disabled | TaskScheduler.TaskFlags.SystemRequired;
								
								if (tb_Energie_UserName.Text.Length > 0)
								{
									Task.SetAccountInformation(tb_Energie_UserName.Text, tebx_Energie_Password.Text);
								}
								
								Task.Save();
								Task.Close();
								
								ThreadLog("TaskSchedule: " + s + " deaktiviert.");
							}
						}
					}
				}
				
				// Re-applied after any deletion attempt, following the Automatic checkbox.
				t_Energie.Enabled = chk_Energie_Automatic.Checked;
			}
			catch (Exception exc)
			{
				ThreadLog("TaskSchedule: Fehler" + CRLF + exc.Message + CRLF + exc.StackTrace);
			}
		}
		
		/// <summary>
		/// The same check as the grid handler, done on the DataTable row. It reads WakeUp and Start
		/// by column name and matches tasks by the literal prefix "u-Grabber WakeUp".
		/// </summary>
		public void Dt_StartUpRowDeleting(object sender, DataRowChangeEventArgs e)
		{
			try
			{
				if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(e.Row["WakeUp"], true, false), ! chk_Energie_Automatic.Checked | m_dt_StartUp.Rows.Count == 1)))
				{
					TaskScheduler.ScheduledTasks Tasks = new TaskScheduler.ScheduledTasks();
					
					foreach (string s in Tasks.GetTaskNames())
					{
						if (s.StartsWith("u-Grabber WakeUp"))
						{
							TaskScheduler.Task Task = Tasks.OpenTask(s);
							
							if (Operators.ConditionalCompareObjectEqual(Task.NextRunTime, e.Row["Start"], false))
							{
								Task.Flags = TaskScheduler.TaskFlags.Disabled | TaskScheduler.TaskFlags.SystemRequired;
								
								if (tb_Energie_UserName.Text.Length > 0)
								{
									Task.SetAccountInformation(tb_Energie_UserName.Text, tebx_Energie_Password.Text);
								}
								
								Task.Save();
								Task.Close();
								
								ThreadLog("TaskSchedule: " + s + " deaktiviert.");
							}
						}
					}
				}
				
				t_Energie.Enabled = chk_Energie_Automatic.Checked;
			}
			catch (Exception exc)
			{
				ThreadLog("TaskSchedule: Fehler" + CRLF + exc.Message + CRLF + exc.StackTrace);
			}
		}
		
		public void Btn_Energie_planFirstClick(object sender, EventArgs e)
		{
			// Passing a null sender bypasses the Automatic check and allows the missing-task
			// prompt.
			Chk_Energie_StandbyCheckedChanged(null, null);
		}
	}
}
