/*
 * Drives a status-strip box that shows either the wall clock or a countdown to the next planned
 * recording. The checked states of tsmi_Time and tsmi_Timer, set by hand as a pair, choose between
 * the two. A one-second timer refreshes the text. The mouse-enter handler picks the same row of
 * dv_AllTimerList for its tooltip, so the two handlers must keep the same selection rule.
 */
namespace u_Grabber
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	
	public partial class MainForm : Form
	{
		public void Timer1SekTimeTick(object sender, System.EventArgs e)
		{
			if (this.tsmi_Time.Checked)
			{
				this.tstb_Time.Text = DateTime.Now.ToString("HH:mm:ss");
			}
			else if (this.dv_AllTimerList != null && this.dv_AllTimerList.Count > 0)
			{
				
				// Row[0] is read as a start time. Example: next start 10:00:00 and now 08:30:15
				// give a span of -01:29:45, shown as "0 T 01:29:45". When the first row has
				// already passed, the second row is shown instead.
				if (DateTime.Compare(Conversions.ToDate(this.dv_AllTimerList[0].Row[0]), DateTime.Now) > 0)
				{
					this.TimerSpan = DateTime.Now.Subtract(Conversions.ToDate(this.dv_AllTimerList[0].Row[0]));
					// TimerSpan is negative (now minus the future time), so the parts are negated
					// for display.
					this.tstb_Time.Text = string.Format("{0} T {1:00}:{2:00}:{3:00}", checked(this.TimerSpan.Days * -1), checked(this.TimerSpan.Hours * -1), checked(this.TimerSpan.Minutes * -1), checked(this.TimerSpan.Seconds * -1));
				}
				else if (this.dv_AllTimerList.Count > 1)
				{
					this.TimerSpan = DateTime.Now.Subtract(Conversions.ToDate(this.dv_AllTimerList[1].Row[0]));
					this.tstb_Time.Text = string.Format("{0} T {1:00}:{2:00}:{3:00}", checked(this.TimerSpan.Days * -1), checked(this.TimerSpan.Hours * -1), checked(this.TimerSpan.Minutes * -1), checked(this.TimerSpan.Seconds * -1));
				}
				else
				{
					this.tstb_Time.Text = "nichts geplant";
				}
			}
			else
			{
				this.tstb_Time.Text = "nichts geplant";
			}
			// Each tick makes the box visible, so it appears at the latest one second after
			// Timer1SekTime starts.
			if (!this.tstb_Time.Visible)
			{
				this.tstb_Time.Visible = true;
			}
		}
		
		/// <summary>
		/// The tooltip follows Timer1SekTimeTick's rule: the first row if it lies in the future,
		/// else the second row, else a text saying nothing is planned.
		/// </summary>
		public void Tstb_TimeMouseEnter(object sender, System.EventArgs e)
		{
			if (this.tsmi_Time.Checked)
			{
				this.tstb_Time.ToolTipText = DateTime.Now.ToLongDateString();
			}
			else if (this.dv_AllTimerList != null && this.dv_AllTimerList.Count > 0)
			{
				
				if (DateTime.Compare(Conversions.ToDate(this.dv_AllTimerList[0].Row[0]), DateTime.Now) > 0)
				{
					this.tstb_Time.ToolTipText = "Nächste Aufnahme: " + this.dv_AllTimerList[0].Row[0].ToString();
				}
				else if (this.dv_AllTimerList.Count > 1)
				{
					this.tstb_Time.ToolTipText = "Nächste Aufnahme: " + this.dv_AllTimerList[1].Row[0].ToString();
				}
				else
				{
					this.tstb_Time.ToolTipText = "Keine Aufnahme geplant";
				}
			}
			else
			{
				this.tstb_Time.ToolTipText = "Keine Aufnahme geplant";
			}
		}
		
		public void Tstb_TimeMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				this.cms_TimeTimer.Show(Control.MousePosition);
			}
		}
		
		/// <summary>
		/// Timer1SekTimeTick reads only tsmi_Time.Checked, so unchecking it here is what selects
		/// the countdown.
		/// </summary>
		public void Tsmi_TimeClick(object sender, System.EventArgs e)
		{
			this.tsmi_Timer.Checked = false;
			this.tsmi_Time.Checked = true;
		}
		
		public void Tsmi_TimerClick(object sender, System.EventArgs e)
		{
			this.tsmi_Timer.Checked = true;
			this.tsmi_Time.Checked = false;
		}
		
		public void Cms_TimeTimerOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Countdown mode can be picked only while cb_ShowTimerEPG is checked; a mode already
			// chosen is left as it is.
			this.tsmi_Timer.Enabled = this.cb_ShowTimerEPG.Checked;
		}
		
		public void Tsmi_TimerRefreshClick(object sender, System.EventArgs e)
		{
			this.timer3Sek.Enabled = true;
			this.tsmi_TimerRefresh.Enabled = false;
		}
		
		public void Cb_ShowTimeCheckedChanged(object sender, System.EventArgs e)
		{
			// The Visual Basic late binder ignores case in member names, so "checked" resolves to
			// the sender's Checked property. That one value switches the timer, the box and its
			// menu together.
			this.Timer1SekTime.Enabled = Conversions.ToBoolean(NewLateBinding.LateGet(sender, null, "checked", new object[] {}, null, null, null));
			this.tstb_Time.Visible = Conversions.ToBoolean(NewLateBinding.LateGet(sender, null, "checked", new object[] {}, null, null, null));
			this.cms_TimeTimer.Enabled = Conversions.ToBoolean(NewLateBinding.LateGet(sender, null, "checked", new object[] {}, null, null, null));
		}
		
	}
	
}
