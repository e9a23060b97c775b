/*
 * Drives three tabs of the main form: an interactive telnet terminal, a NetConsole page that runs
 * a setconsole command over its own telnet session, and the MemGrabber mode options. The terminal
 * shares one telnet field. Connect creates it and logs in, Send and Trennen use it, and keystrokes
 * typed into the terminal view collect the command in tb_TelnetCommand. NetConsole credentials
 * come from the selected box's row in m_dt_Dbox. A BackgroundWorker then polls the session until
 * SetConsoleOpen is cleared and marshals each read onto the UI thread with Invoke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
	public partial class MainForm : Form
	{
		#region Telnet (Tab 7)

		#region Btn_TelnetClient

		public void Btn_TelnetClientClick(object sender, EventArgs e)
		{
			tc_OpenUI.SelectedIndex = 6;
			LastSelectedIndex = 6;

			if (CheckBoxSelect() == false) {
			} else {
				// Single quotes in the box name are doubled for the DataTable filter, so a box
				// named O'Box becomes the filter BoxName = 'O''Box'.
				var aDbData = this.m_dt_Dbox.Select("BoxName = '" + Convert.ToString(tscb_AktuellDBox.SelectedItem).Replace("'", "''") + "'");
				DataRow aBoxRow = aDbData[0];

				try {
					// DBNull columns become empty text boxes; any exception while reading the
					// columns is discarded.
					this.tb_TelnetUser.Text = Conversions.ToString(Interaction.IIf(Information.IsDBNull(aBoxRow["telnet_user"]), string.Empty, aBoxRow["telnet_user"]));
					this.tb_TelnetPW.Text = Conversions.ToString(Interaction.IIf(Information.IsDBNull(aBoxRow["telnet_passwort"]), string.Empty, aBoxRow["telnet_passwort"]));
				} catch (Exception ex) {
				}
			}
		}

		#endregion

		#region Btn_TelnetConnect

		public void Btn_TelnetConnectClick(object sender, EventArgs e)
		{
			try {
				// The host comes from Settings.AktuelleDBox, not from the row's IP column, on the
				// standard telnet port 23. Each click replaces the shared telnet field with a new
				// connection.
				telnet = new MinimalisticTelnet.TelnetConnection(this.Settings.AktuelleDBox, 23);
				this.rtb_Telnet.AppendText("Verbinde mit " + Settings.AktuelleDBox + " ...");
				this.rtb_Telnet.AppendText(Environment.NewLine);
				// Whatever Login returns is appended first, then one Read, so the text received
				// after login shows in the terminal.
				this.rtb_Telnet.AppendText(telnet.Login(this.tb_TelnetUser.Text, this.tb_TelnetPW.Text, 400));
				this.rtb_Telnet.AppendText(telnet.Read());
			} catch (Exception ex) {
				this.ThreadLog("error: Telnet nicht möglich: " + ex.Message + this.CRLF + ex.StackTrace);
			}
		}

		#endregion

		#region Btn_TelnetTrennen

		public void Btn_TelnetTrennenClick(object sender, EventArgs e)
		{
			try {
				if (telnet.IsConnected) {
					// Two reads after "exit" collect what the box sends back before the socket is
					// closed. Any exception from writing, reading or closing is discarded.
					telnet.WriteLine("exit");
					this.rtb_Telnet.AppendText(telnet.Read());
					this.rtb_Telnet.AppendText(telnet.Read());
					telnet.Close();
				}
			} catch (Exception ex) {
			}
		}

		#endregion

		#region Btn_TelnetSend

		public void Btn_TelnetSendClick(object sender, EventArgs e)
		{
			try {
				if (telnet.IsConnected) {
					telnet.WriteLine(this.tb_TelnetCommand.Text);
					// The command box is cleared after sending, so the next keystrokes typed in
					// the terminal view start a fresh command.
					this.rtb_Telnet.AppendText(telnet.Read());
					this.tb_TelnetCommand.Text = string.Empty;
				}
			} catch (Exception ex) {
			}
		}

		#endregion

		#region Rtb_Telnet

		#region TextChanged

		public void Rtb_TelnetTextChanged(object sender, EventArgs e)
		{
			// Keeps the terminal font monospace whenever terminal text arrives.
			this.rtb_Telnet.Font = new Font(FontFamily.GenericMonospace, 9.0f);
			// Moving the caret to the end and scrolling to it keeps the latest output in view
			// after every append.
			this.rtb_Telnet.SelectionStart = this.rtb_Telnet.Text.Length;
			this.rtb_Telnet.ScrollToCaret();
			this.rtb_Telnet.Refresh();
		}

		#endregion

		#region KeyUp

		public void Tb_TelnetCommandKeyUp(object sender, KeyEventArgs e)
		{
			// KeyCode ignores modifiers, so Shift+Enter here also sends.
			if (e.KeyCode == Keys.Enter) {
				this.btn_TelnetSend.PerformClick();
				this.tb_TelnetCommand.Focus();
			}
		}

		public void Rtb_TelnetKeyUp(object sender, KeyEventArgs e)
		{
			// KeyData includes modifiers, so in the terminal view only a plain Enter sends;
			// Shift+Enter does not.
			if (e.KeyData == Keys.Enter) {
				this.btn_TelnetSend.PerformClick();
				this.rtb_Telnet.Focus();
			}
		}

		#endregion

		#region KeyPress

		public void Rtb_TelnetKeyPress(object sender, KeyPressEventArgs e)
		{
			// Typing in the terminal view builds the command in tb_TelnetCommand, which the Send
			// button then transmits. Enter sends (KeyUp), Backspace takes the last character back.
			if (e.KeyChar == '\b' && this.tb_TelnetCommand.Text.Length > 0)
				this.tb_TelnetCommand.Text = this.tb_TelnetCommand.Text.Remove(this.tb_TelnetCommand.Text.Length - 1);
			else if (!char.IsControl(e.KeyChar))
				this.tb_TelnetCommand.Text += Conversions.ToString(e.KeyChar);
		}

		#endregion

		#endregion

		#endregion

		#region NetConsole (Tab 8)

		#region Btn_NetC_Start

		public void Btn_NetC_StartClick(object sender, EventArgs e)
		{
			// The non-short-circuit | always evaluates CheckBoxSelect. Start does nothing when it
			// returns false or when a console session is already running.
			if (CheckBoxSelect() == false | SetConsoleOpen) {
			} else {
				this.tb_SetConsoleLog.Text = string.Empty;

				var aDbData = this.m_dt_Dbox.Select("BoxName = '" + Convert.ToString(tscb_AktuellDBox.SelectedItem).Replace("'", "''") + "'");
				DataRow aBoxRow = aDbData[0];

				// The command is "setconsole" with an empty parameter; the worker sends Command +
				// Parameter as one line. The host is the row's IP column.
				TelnetConnectData aTelnetData = new TelnetConnectData("setconsole", "", "", "");
				aTelnetData.IPorHostAdress = Conversions.ToString(aBoxRow["IP"]);
				aTelnetData.UserName = Conversions.ToString(Interaction.IIf(Information.IsDBNull(aBoxRow["telnet_user"]), string.Empty, aBoxRow["telnet_user"]));
				aTelnetData.Password = Conversions.ToString(Interaction.IIf(Information.IsDBNull(aBoxRow["telnet_passwort"]), string.Empty, aBoxRow["telnet_passwort"]));

				BackgroundWorker aBWorker = new BackgroundWorker();

				aBWorker.DoWork += TelnetSetConsole;
				aBWorker.RunWorkerCompleted += TelnetSetConsoleComplete;
				aBWorker.RunWorkerAsync(aTelnetData);

				this.SetConsoleOpen = true;
				this.btn_NetC_Start.Enabled = false;
				this.btn_NetC_Stop.Enabled = true;
			}
		}

		#endregion

		#region Btn_NetC_Stop

		/// <summary>
		/// Only the flag is cleared. The worker sees it at its next 200 ms poll, sends exit and
		/// closes, and the completion handler resets the buttons.
		/// </summary>
		public void Btn_NetC_StopClick(object sender, EventArgs e)
		{
			this.SetConsoleOpen = false;
		}

		#endregion

		private void TelnetSetConsole(object Sender, DoWorkEventArgs e)
		{

			// A console session of its own; the terminal page keeps the shared telnet field.
			MinimalisticTelnet.TelnetConnection telnet = null;
			try {
				TelnetConnectData aTelnetData = (TelnetConnectData)e.Argument;
				this.SetConsoleText("Verbinde mit " + aTelnetData.IPorHostAdress + " ...");
				telnet = new MinimalisticTelnet.TelnetConnection(aTelnetData.IPorHostAdress, 23);
				// Runs on a worker thread, so all output goes through SetConsoleText and never
				// touches the text box directly.
				this.SetConsoleText(telnet.Login(aTelnetData.UserName, aTelnetData.Password, 800));
				this.SetConsoleText(telnet.Read());
				this.SetConsoleText(telnet.Read());
				if (telnet.IsConnected) {
					telnet.WriteLine(aTelnetData.Command + aTelnetData.Parameter);
					// Polls every 200 ms, appending each Read, until Stop or completion clears
					// SetConsoleOpen.
					while (this.SetConsoleOpen) {
						System.Threading.Thread.Sleep(200);
						this.SetConsoleText(telnet.Read());
					}
					telnet.WriteLine("exit");
					this.SetConsoleText(telnet.Read());
					telnet.Close();
				}
			} catch (Exception ex) {
				this.ThreadLog("Error: Telnet nicht möglich: " + ex.Message + this.CRLF + ex.StackTrace);
			} finally {
				// Releases the socket also when the login, a read or a log call threw.
				if (telnet != null)
					telnet.Close();
				telnet = null;
			}
		}

		private void TelnetSetConsoleComplete(object Sender, RunWorkerCompletedEventArgs e)
		{
			// Runs after the worker ends, also after an error, so Start becomes usable again.
			this.SetConsoleOpen = false;
			this.btn_NetC_Start.Enabled = true;
			this.btn_NetC_Stop.Enabled = false;
		}

		private void SetConsoleText(string TextLine)
		{
			// Invoke is synchronous: the worker waits until the UI thread has appended the text.
			// delThreadLog is reused as the delegate type, taking one string.
			this.Invoke(new delThreadLog(SetConsoleAddText), TextLine);
		}

		private void SetConsoleAddText(string TextLine)
		{
			// Text is appended as received, with no separator added between reads.
			this.tb_SetConsoleLog.Text += TextLine;
			this.tb_SetConsoleLog.SelectionStart = this.tb_SetConsoleLog.Text.Length;
			this.tb_SetConsoleLog.ScrollToCaret();
		}

		#region CopyToClipboard

		public void Btn_NetC_CopyClick(object sender, EventArgs e)
		{
			My.MyProject.Computer.Clipboard.SetText(this.tb_SetConsoleLog.Text);
		}

		#endregion
		#endregion

		#region MemGrabber (Tab 9)

		#region SetStandardDays

		public void Chk_MG_SetStandardDaysCheckedChanged(object sender, EventArgs e)
		{
			// Mirrors the check box into the SetStandardDays field.
			this.SetStandardDays = this.chk_MG_SetStandardDays.Checked;
		}

		#endregion

		#region ImportCF

		public void Chk_MG_ImportCFCheckedChanged(object sender, EventArgs e)
		{
			this.chk_MG_SetStandardDays.Enabled = !this.chk_MG_ImportCF.Checked;
			// Import CF takes precedence over Dyn. Setting chk_MG_SetStandardDays.Checked here
			// raises its CheckedChanged whenever the value changes. That handler then sets
			// SetStandardDays false for the Import CF and Dynamisch modes and true for plain
			// Download.
			if (this.chk_MG_ImportCF.Checked) {
				this.btn_MG_Download.Text = "Import CF";
				this.chk_MG_SetStandardDays.Checked = false;
				this.tb_MG_ClickFinderPath.Visible = true;
				this.chk_MG_SetStandardDays.Enabled = false;
				this.tb_MG_DynamicAddress.Visible = false;
			} else if (this.chk_MG_Dyn.Checked) {
				this.btn_MG_Download.Text = "Dynamisch";
				this.tb_MG_ClickFinderPath.Visible = false;
				this.chk_MG_SetStandardDays.Checked = false;
				this.chk_MG_SetStandardDays.Enabled = false;
				this.tb_MG_DynamicAddress.Visible = true;
			} else {
				this.tb_MG_ClickFinderPath.Visible = false;
				this.chk_MG_SetStandardDays.Checked = true;
				this.chk_MG_SetStandardDays.Enabled = true;
				this.tb_MG_DynamicAddress.Visible = false;
				this.btn_MG_Download.Text = "Download";
			}
		}

		#endregion

		#endregion
	}
}
