/*
 * Restores the main form's controls, window geometry and a few plain settings from the config
 * object. Each value is read with the control's current state as the fallback. Some keys are read
 * one by one. Several group boxes and tab pages are walked generically instead: a child's name
 * prefix (cb, chk, rb, nud, tb, cmb) picks the reader, and the control's own name is the key. Each
 * container maps to its own INI section. Two stored passwords are decoded with the same key.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.Security;
using System.Timers;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms.VisualStyles;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.Serialization;

namespace u_Grabber
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Copies saved settings from the INI file into the controls. A missing key leaves the
		/// control's current value, because each read gets that value as its default.
		/// </summary>
		public void LoadOptionen()
		{
			// Unlike most reads, both folder fields fall back to the user's Documents folder
			// rather than their current text.
			tb_udrec_Optionen_Folder.Text = config.ReadString("Optionen", "StreamingServerVerzeichnis", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			tb_udrec_Optionen_FolderFB.Text = config.ReadString("Optionen", "StreamingServerVerzeichnis2", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			tb_Option_ParameterRegStart.Text = config.ReadString("Optionen", "AutoStartParameter", tb_Option_ParameterRegStart.Text);
			nud_GantChart.Value = config.ReadInteger("Optionen", "ÜbersichtTage", Convert.ToInt32(nud_GantChart.Value));
			tsmi_Time.Checked = config.ReadBoolean("UI", "TimeState", tsmi_Time.Checked);
			// Only TimeState is stored, and the Timer menu item is always set to its inverse.
			tsmi_Timer.Checked = !tsmi_Time.Checked;
			DateFromTo.DaysSelected = config.ReadInteger("Optionen", "VorschauTage", DateFromTo.DaysSelected);
			// The loop variable is dynamic, so Checked, Value or Text is bound at run time by
			// member name. The three prefix tests are independent checks, not an else-if chain.
			foreach (dynamic item in gb_ugrabber_gui.Controls)
			{
				if (item.Name.StartsWith("cb"))
				{
					item.Checked = config.ReadBoolean("Optionen", item.Name, item.Checked);
				}
				if (item.Name.StartsWith("nud"))
				{
					// NumericUpDown.Value is decimal, so it is converted to int for the default,
					// and the int result converts back on assignment. A stored number outside the
					// control's Minimum..Maximum throws ArgumentOutOfRangeException.
					item.Value = config.ReadInteger("Optionen", item.Name, Conversions.ToInteger(item.Value));
				}
				if (item.Name.StartsWith("tb"))
				{
					item.Text = config.ReadString("Optionen", item.Name, item.Text);
				}
			}
			foreach (dynamic item in gb_ComPort.Controls)
			{
				if (item.Name.StartsWith("cb"))
				{
					item.Checked = config.ReadBoolean("Optionen", item.Name, item.Checked);
				}
				// Combo boxes are restored by their text, not by index.
				if (item.Name.StartsWith("tb") || item.Name.StartsWith("cmb"))
				{
					item.Text = config.ReadString("Optionen", item.Name, item.Text);
				}
			}
			// A stored index is applied only if it is not past the last item. With 3 items, a
			// saved 5 is skipped because 2 >= 5 is false. A missing key yields -1, and 2 >= -1
			// holds, so the selection is cleared.
			if (dud_ss_selectedbox.Items.Count - 1 >= config.ReadInteger("Optionen", "StreamingServerDBox", -1))
			{
				dud_ss_selectedbox.SelectedIndex = config.ReadInteger("Optionen", "StreamingServerDBox", -1);
			}
			
			if (tscb_AktuellDBox.Items.Count - 1 >= config.ReadInteger("Optionen", "LetzteBox", -1))
			{
				tscb_AktuellDBox.SelectedIndex = config.ReadInteger("Optionen", "LetzteBox", -1);
			}
			// TimerDebugLog has no control behind it and defaults to false.
			TimerDebugLog = config.ReadBoolean("Optionen", "TimerDebugLog", false);
			nud_TCP_Port.Value = config.ReadInteger("Optionen", "StreamingServerPort", Convert.ToInt32(nud_TCP_Port.Value));
			cb_ss_udrec_log.Checked = config.ReadBoolean("Optionen", "StreamingServerSaveLog", cb_ss_udrec_log.Checked);
			cb_ss_start.Checked = config.ReadBoolean("Optionen", "StreamingServerStart", cb_ss_start.Checked);
			tb_RecordFileName.Text = config.ReadString("Optionen", "StreamingServerDateiname", tb_RecordFileName.Text);
			cb_ss_WriteXml.Checked = config.ReadBoolean("Optionen", "StreamingServerSaveXML", cb_ss_WriteXml.Checked);
			cb_ss_WriteTxt.Checked = config.ReadBoolean("Optionen", "StreamingServerSaveTXT", cb_ss_WriteTxt.Checked);
			cb_ss_WriteJpg.Checked = config.ReadBoolean("Optionen", "StreamingServerSaveJPG", cb_ss_WriteJpg.Checked);
			cb_ss_AddToDB.Checked = config.ReadBoolean("Optionen", "StreamingServerAddToDB", cb_ss_AddToDB.Checked);
			cb_ss_WriteInfoIdd.Checked = config.ReadBoolean("Optionen", "StreamingServerSaveInfoIdd", cb_ss_WriteInfoIdd.Checked);
			rb_ss_FormatES.Checked = config.ReadBoolean("Optionen", "StreamingServerRecordES", rb_ss_FormatES.Checked);
			rb_ss_FormatPES.Checked = config.ReadBoolean("Optionen", "StreamingServerRecordPES", rb_ss_FormatPES.Checked);
			cb_DateinameBoxKonform.Checked = config.ReadBoolean("Optionen", "DateinameDBoxkonform", cb_DateinameBoxKonform.Checked);
			tb_Optionen_PfadVLC.Text = config.ReadString("Optionen", "VLC-Pfad", tb_Optionen_PfadVLC.Text);
			nud_Sofortaufnahme_Timer.Value = config.ReadInteger("Optionen", "SofortaufnahmeTimerLaenge", Convert.ToInt32(nud_Sofortaufnahme_Timer.Value));
			tb_ftp_user.Text = config.ReadString("Optionen", "FTPUser", tb_ftp_user.Text);
			tb_ftp_pw.Text = config.ReadString("Optionen", "FTPPasswort", tb_ftp_pw.Text);
			// An encoded password is decoded; a clear one from an older INI stays as read.
			try { tb_ftp_pw.Text = FileOperation.DecodeString(tb_ftp_pw.Text, FileOperation.GetPasswordKey()); } catch (Exception) { }
			// WindowState is stored as the enum's integer value.
			WindowState = (FormWindowState)config.ReadInteger("UI", "WindowState", (int)WindowState);
			Size size = new Size(config.ReadInteger("UI", "WindowWidth", Size.Width), config.ReadInteger("UI", "WindowHeight", Size.Height));
			Size = size;
			// The location is read into a Size and converted to a Point with the explicit
			// Size-to-Point conversion, which keeps X and Y.
			size = new Size(config.ReadInteger("UI", "WindowLocationX", Location.X), config.ReadInteger("UI", "WindowLocationY", Location.Y));
			Location = (Point)size;
			// SplitterDistance has to fit the container's current size. A minimized form does not
			// have its normal layout, so the restore is skipped then.
			if (WindowState != FormWindowState.Minimized)
			{
				sc_ProgrammTab.SplitterDistance = config.ReadInteger("UI", "SplitterPosition", sc_ProgrammTab.SplitterDistance);
			}
			// This limit has no control behind it, lives in the Extras section and defaults to
			// 240.
			Settings.MaxFileNameLength = config.ReadInteger("Extras", "MaxFileNameLength", 240);
			// Colors are stored as ARGB integers.
			btn_ColorTimerFull.BackColor = Color.FromArgb(config.ReadInteger("Optionen", "TimerFullColor", Color.MistyRose.ToArgb()));
			btn_ColorTimerPart.BackColor = Color.FromArgb(config.ReadInteger("Optionen", "TimerPartColor", Color.LightGoldenrodYellow.ToArgb()));
			// Only group boxes whose names start with gb_TimerVor are scanned. rb, cb and chk
			// children are all plain booleans in the OptionenTimerVor section.
			foreach (Control control in tp_Optionen_6.Controls)
			{
				if (control.Name.StartsWith("gb_TimerVor"))
				{
					foreach (dynamic item in control.Controls)
					{
						if (item.Name.StartsWith("rb"))
						{
							item.Checked = this.config.ReadBoolean("OptionenTimerVor", item.Name, item.Checked);
						}
						else if (item.Name.StartsWith("cb"))
						{
							item.Checked = this.config.ReadBoolean("OptionenTimerVor", item.Name, item.Checked);
						}
						else if (item.Name.StartsWith("chk"))
						{
							item.Checked = this.config.ReadBoolean("OptionenTimerVor", item.Name, item.Checked);
						}
						else if (item.Name.StartsWith("nud"))
						{
							item.Value = this.config.ReadInteger("OptionenTimerVor", item.Name, Conversions.ToInteger(item.Value));
						}
					}
				}
			}
			// Every gb-prefixed group on this page is scanned. Each continue makes the prefix
			// tests exclusive, in the same way as the else-if chain above.
			foreach (Control control in tp_Optionen_10.Controls)
			{
				if (control.Name.StartsWith("gb"))
				{
					foreach (dynamic item in control.Controls)
					{
						if (item.Name.StartsWith("rb"))
						{
							item.Checked = this.config.ReadBoolean("Energieoptionen", item.Name, item.Checked);
							continue;
						}
						if (item.Name.StartsWith("cb"))
						{
							item.Checked = this.config.ReadBoolean("Energieoptionen", item.Name, item.Checked);
							continue;
						}
						if (item.Name.StartsWith("chk"))
						{
							item.Checked = this.config.ReadBoolean("Energieoptionen", item.Name, item.Checked);
							continue;
						}
						if (item.Name.StartsWith("nud"))
						{
							item.Value = this.config.ReadInteger("Energieoptionen", item.Name, Conversions.ToInteger(item.Value));
							continue;
						}
						if (item.Name.StartsWith("tb"))
						{
							item.Text = this.config.ReadString("Energieoptionen", item.Name, item.Text);
						}
					}
				}
			}
			foreach (dynamic item in tp_Optionen_4.Controls)
			{
				if (item.Name.StartsWith("rb"))
				{
					item.Checked = this.config.ReadBoolean("Datenbank", item.Name, item.Checked);
				}
				else if (item.Name.StartsWith("cb"))
				{
					item.Checked = this.config.ReadBoolean("Datenbank", item.Name, item.Checked);
				}
				else if (item.Name.StartsWith("chk"))
				{
					item.Checked = this.config.ReadBoolean("Datenbank", item.Name, item.Checked);
				}
				else if (item.Name.StartsWith("nud"))
				{
					// Here Value goes through ToString before the integer conversion. The result
					// is the same number.
					item.Value = config.ReadInteger("Datenbank", item.Name, Conversions.ToInteger(item.Value.ToString()));
				}
			}
			// This loop is typed as Control, because Text exists on every Control. Its keys share
			// the Optionen section with the fixed keys read above.
			foreach (Control item in tp_Optionen_8.Controls)
			{
				if (item.Name.StartsWith("tb"))
				{
					item.Text = this.config.ReadString("Optionen", item.Name, item.Text);
				}
			}
			foreach (dynamic item in tp_Optionen_3.Controls)
			{
				if (item.Name.StartsWith("tb"))
				{
					item.Text = this.config.ReadString("Nachbearbeitung", item.Name, item.Text);
				}
			}
			foreach (dynamic item in tp_Optionen_9.Controls)
			{
				if (item.Name.StartsWith("tb"))
				{
					item.Text = this.config.ReadString("MovieGuide", item.Name, item.Text);
				}
				else if (item.Name.StartsWith("chk"))
				{
					item.Checked = this.config.ReadBoolean("MovieGuide", item.Name, item.Checked);
				}
			}
			// The list is cleared first so that loading again does not duplicate entries.
			lb_RC_Sequence.Items.Clear();
			// The key sequence is stored as one pipe-separated string. Empty pieces are dropped
			// below, so "A||B|" yields A and B, and a missing key yields an empty list.
			string[] rcKeys = config.ReadString("Optionen", "StreamingServerRCSequence", "").Split("|".ToCharArray());
			foreach (string rcKey in rcKeys)
			{
				if (rcKey.Length != 0)
				{
					this.lb_RC_Sequence.Items.Add(rcKey);
				}
			}
			try
			{
				// A case-sensitive comparison with the empty string means only a non-empty stored
				// value is decoded. Otherwise the field keeps its current text.
				if (Operators.CompareString(this.config.ReadString("Energieoptionen", this.tebx_Energie_Password.Name, string.Empty), string.Empty, false) != 0)
				{
					this.tebx_Energie_Password.Text = FileOperation.DecodeString(this.config.ReadString("Energieoptionen", this.tebx_Energie_Password.Name, string.Empty), FileOperation.GetPasswordKey());
				}
			}
			catch (Exception ex)
			{
				// SetProjectError and ClearProjectError keep the Visual Basic Err state in step
				// around the handled exception.
				ProjectData.SetProjectError(ex);
				// The INI file name is logged, and the password field keeps its previous text.
				this.ThreadLog("Load: Passwort in {0}\tentspricht nicht der Verschlüsselung", new object[] { this.config.Filename });
				ProjectData.ClearProjectError();
			}
			
		}
	}
}
