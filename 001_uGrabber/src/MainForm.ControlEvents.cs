/*
 * Holds MainForm handlers for grids, tabs, list boxes and tool-strip items, many with empty
 * bodies, plus nested structs and delegate types for timer, web-command and power-state data. The
 * live handlers forward to other MainForm members such as ActivateSettings, CheckBoxSelect and
 * HttpD, or move entries between the remote-control key lists.
 */
namespace u_Grabber
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	
	public partial class MainForm : Form
	{
		public void Tp_Control_2Enter(object sender, System.EventArgs e)
		{
		}
		
		public void Tp_Control_2Leave(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Handling DataError, even with an empty body, stops the DataGridView from showing its
		/// default error dialog, so bad cell values in the EPG list pass silently.
		/// </summary>
		public void Dgv_EPGListDataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{
		}
		
		public void Dgv_SenderRowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
		}
		
		public void Dgv_EPGListRowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
		}
		
		public void Tscb_AktuellDBoxClick(object sender, System.EventArgs e)
		{
		}
		
		public void Dgv_dboxLeave(object sender, System.EventArgs e)
		{
			this.ActivateSettings();
		}
		
		public void Tp_OpenUI_4Leave(object sender, System.EventArgs e)
		{
		}
		
		public void Tsbtn_CheckBoxGuiClick(object sender, System.EventArgs e)
		{
			// The box GUI opens only when CheckBoxSelect returns true; Settings.AktuelleDBox is
			// the box passed to HttpD.
			if (this.CheckBoxSelect())
			{
				this.HttpD.BoxGui(Settings.AktuelleDBox);
			}
		}
		
		public void Slbl_FileSizeClick(object sender, System.EventArgs e)
		{
			// Clicking the file-size label acts as a click on btn_ShowFSW, but only while that
			// button is enabled.
			if (this.btn_ShowFSW.Enabled)
			{
				this.btn_ShowFSW.PerformClick();
			}
		}
		
		public void Cb_ShowDebugLogCheckedChanged(object sender, System.EventArgs e)
		{
			this.HttpD.ShowDebugLog = this.cb_ShowDebugLog.Checked;
			this.ShowDebugLog = this.cb_ShowDebugLog.Checked;
		}
		
		public void Lb_available_RC_KeysDoubleClick(object sender, System.EventArgs e)
		{
			// No duplicate check is made, so a sequence can repeat a key.
			if (this.lb_available_RC_Keys.SelectedItem != null)
			{
				this.lb_RC_Sequence.Items.Add(this.lb_available_RC_Keys.SelectedItem);
			}
		}
		
		public void Lb_RC_SequenceDoubleClick(object sender, System.EventArgs e)
		{
			if ((this.lb_RC_Sequence.SelectedItems.Count > 0))
			{
				// Only the item at SelectedIndex is removed, even if several items are selected.
				this.lb_RC_Sequence.Items.RemoveAt(this.lb_RC_Sequence.SelectedIndex);
			}
			
		}
		
		public void Lv_fswMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
			}
		}
		
		public struct MinimalTimerData
		{
			public string IPorHostAdress;
			public string EPGID;
			public string Channel;
			public string ChannelID;
			public DateTime Start;
			public DateTime Ende;
			public string Titel;
			public string TimerTyp;
			public string WeekDays;
		}
		
		public struct sWebCommand
		{
			public string Command;
			public string CommandValue;
		}
		
		public struct sPowerstate
		{
			public WebServerAction.PowerOff pwrmode;
			public bool UseSettings;
		}
		
		/// <summary>
		/// Empty body, so data errors in the program grid are swallowed like those of the EPG list.
		/// </summary>
		public void Dgv_ProgramsDataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{
		}
		
		public void MainFormKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		
		public delegate void delAddTimer(MinimalTimerData arg);
		public delegate void delThreadLog(string Message);
		public delegate void delSetPowerFromWeb(sPowerstate arg);
		public delegate void delSetButton(object sender, EventArgs e);
		public delegate void delFromWebServer(string arg);
		
		#region MySlider Steuerung
		
		public void Pb_SenderLogoClick(object sender, System.EventArgs e)
		{
		}
		
		#endregion
	}
	
}
