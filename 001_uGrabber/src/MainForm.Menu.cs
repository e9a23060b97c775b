/*
 * Handles the main form's menu commands and the grid and combo-box events for the list of
 * configured boxes. Most commands look up the selected box's row in m_dt_Dbox by BoxName, read its
 * IP, and pass it to HttpD or to a telnet call on a background worker. Results are reported
 * through ThreadLog or InfoBox dialogs. The box combo handler is the hub: it sets
 * Settings.AktuelleDBox and HttpD.AktuellerHTTP, rebinds the per-box channel file and resets the
 * EPG and FTP views, and the grid handlers call it again after rows change. The notify field links
 * the FTP-disconnect prompt to that handler so one run is skipped after a cancelled switch.
 */
namespace u_Grabber
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Windows.Forms;
	using ICSharpCode.SharpZipLib.Zip;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using u_Grabber.My;

	public partial class MainForm : Form
	{
		public void NeustartenToolStripMenuItem1Click(object sender, EventArgs e)
		{
			// When CheckBoxSelect reports false, the command ends before any row lookup, so the
			// Select(...)[0] below is never reached.
			if (!this.CheckBoxSelect())
			{
				return;
			}
			// Select returns the rows whose BoxName equals the selected item, and [0] takes the
			// first.
			DataRow dataRow = this.m_dt_Dbox.Select("BoxName = '" + Conversions.ToString(this.tscb_AktuellDBox.SelectedItem).Replace("'", "''") + "'")[0];
			// The selected name must exist as a BoxName row; otherwise [0] on the empty result
			// array throws before this call.
			HttpD.BoxGui(Conversions.ToString(dataRow["IP"]));
			// The telnet restart runs only when the row's IsNeutrinoHD value is false; otherwise
			// only the log line below is written.
			if (Conversions.ToBoolean(Operators.NotObject(dataRow["IsNeutrinoHD"])))
			{
				MainForm.TelnetConnectData telnetConnectData = new MainForm.TelnetConnectData("killall", " -9 nhttpd", "nhttpd", "");
				telnetConnectData.IPorHostAdress = Conversions.ToString(dataRow["IP"]);
				// A DBNull user or password column becomes an empty string. IIf evaluates both
				// branches, but only the chosen value reaches Conversions.ToString.
				telnetConnectData.UserName = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(dataRow["telnet_user"])), string.Empty, RuntimeHelpers.GetObjectValue(dataRow["telnet_user"])));
				telnetConnectData.Password = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(dataRow["telnet_passwort"])), string.Empty, RuntimeHelpers.GetObjectValue(dataRow["telnet_passwort"])));
				// The telnet work runs on a BackgroundWorker so the UI thread is not held during
				// the connection. The connection data travels as the DoWork argument, and no
				// RunWorkerCompleted handler is attached here.
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += new DoWorkEventHandler(this.TelnetRestartNHTTP);
				backgroundWorker.RunWorkerAsync(telnetConnectData);
				return;
			}
			this.ThreadLog("Webserver neustarten nicht bei NeutrinoHD", new object[] { });
		}

		public void SectionsDNeustartenToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (!this.CheckBoxSelect())
			{
				return;
			}
			// Same lookup, GUI call and NeutrinoHD check as the web-server restart above; only the
			// process named in the kill arguments differs.
			DataRow dataRow = this.m_dt_Dbox.Select("BoxName = '" + Conversions.ToString(this.tscb_AktuellDBox.SelectedItem).Replace("'", "''") + "'")[0];
			HttpD.BoxGui(Conversions.ToString(dataRow["IP"]));
			if (Conversions.ToBoolean(Operators.NotObject(dataRow["IsNeutrinoHD"])))
			{
				MainForm.TelnetConnectData telnetConnectData = new MainForm.TelnetConnectData("killall", " -9 sectionsd", "sectionsd", "");
				telnetConnectData.IPorHostAdress = Conversions.ToString(dataRow["IP"]);
				telnetConnectData.UserName = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(dataRow["telnet_user"])), string.Empty, RuntimeHelpers.GetObjectValue(dataRow["telnet_user"])));
				telnetConnectData.Password = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(dataRow["telnet_passwort"])), string.Empty, RuntimeHelpers.GetObjectValue(dataRow["telnet_passwort"])));
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				// The DoWork handler is the same one the web-server restart uses, so the process
				// to kill comes only from the TelnetConnectData built above.
				backgroundWorker.DoWork += new DoWorkEventHandler(this.TelnetRestartNHTTP);
				backgroundWorker.RunWorkerAsync(telnetConnectData);
				return;
			}
			this.ThreadLog("Sectionsd neustarten nicht bei NeutrinoHD", new object[] { });
		}

		public void AufwachzeitLöschenToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Moves LastStartUpTime back by the spinner value plus one minute. For example, a
			// value of 5 subtracts 6 minutes, so the stored start lies more than the configured
			// number of minutes in the past.
			this.LastStartUpTime = this.LastStartUpTime.AddMinutes(System.Convert.ToDouble(decimal.Negate(this.nud_Energie_Aufwachzeit.Value + decimal.One)));
		}

		public void InfoToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Fixed credits text; the current placeholder values are appended after it through the
			// StringBuilder below.
			string infoText = string.Concat(new string[] { "Homepage: ", Environment.NewLine, "www.recorder-home.example mailto:support@recorder-home.example", Environment.NewLine, Environment.NewLine, "udrec Homepage:", Environment.NewLine, "www.udrec-home.example", Environment.NewLine, Environment.NewLine, "Jack the Grabber Homepage:", Environment.NewLine, "www.jackthegrabber.de", Environment.NewLine, Environment.NewLine, "#ZipLib ist integriert:", Environment.NewLine, "http://www.icsharpcode.net/OpenSource/SharpZipLib/", Environment.NewLine, Environment.NewLine, "Task Scheduler Library ist integriert:", Environment.NewLine, "http://www.codeproject.com/KB/cs/tsnewlib.aspx?fid=4062", Environment.NewLine, Environment.NewLine, "Simple Pop-up Control ist integriert:", Environment.NewLine, "http://www.codeproject.com/KB/miscctrl/simplepopup.aspx?fid=382337", Environment.NewLine, Environment.NewLine, "SplitButton Control ist integriert:", Environment.NewLine, "http://www.codeproject.com/KB/grid/SplitButton1.aspx", Environment.NewLine, Environment.NewLine, "BytesRoad.NetSuit(GPL) für .NET2 kompiliert und integriert,", Environment.NewLine, "Sourcecode angepasst und zum Download unter:", Environment.NewLine, "http://recorder-home.example/wp-content/plugins/download-monitor/download.php?id=5", Environment.NewLine });
			infoText = infoText + Environment.NewLine + "Es werden Icons von folgenden Sammlungen verwendet:" + Environment.NewLine + "http://www.dezinerfolio.com/2007/02/25/free-aqua-gloss-icons/" + Environment.NewLine + "http://www.everaldo.com" + Environment.NewLine + "http://www.famfamfam.com/lab/icons/silk/";
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(infoText);
			stringBuilder.AppendLine();
			stringBuilder.AppendLine();
			stringBuilder.AppendLine("aktueller Variableninhalt:");
			stringBuilder.AppendLine();
			// Each placeholder is listed with the value CreateArgumentsPE expands it to for the
			// last recorded file and box, one "name: tab value" line per entry.
			string[] platzhalter = FileOperation.Platzhalter;
			for (int i = 0; i < platzhalter.Length; i++)
			{
				string variable = platzhalter[i];
				stringBuilder.AppendFormat("{0}:\t{1}{2}", variable, FileOperation.CreateArgumentsPE(variable, this.LastRecordFileName, this.LastRecordFromBox), Environment.NewLine);
			}
			// The using block disposes the dialog once the modal ShowDialog returns.
			using (AboutBox aboutBox = new AboutBox())
			{
				aboutBox.AppTitle = "%title%";
				aboutBox.AppDescription = "%description%";
				aboutBox.ShowInTaskbar = false;
				aboutBox.AppCopyright = "Copyright © %year%";
				aboutBox.AppMoreInfo = stringBuilder.ToString();
				aboutBox.AppDetailsButton = true;
				aboutBox.ShowDialog(this);
			}
		}

		public void OnlineDokumentationToolStripMenuItemClick(object sender, EventArgs e)
		{
			Process.Start("http://recorder-home.example/anleitungen/");
		}

		public void PrüfeAufNeueVersionToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				string installedVersion = MyProject.Application.Info.Version.ToString();
				this.ThreadLog("Prüfe auf neue Version, aktuell: {0}", new object[] { installedVersion });
				string serverVersion = HttpD.InetReadFile("http://recorder-home.example/u-Grabber/beta.txt", 10000, true, false);
				string changelog = HttpD.InetReadFile("http://recorder-home.example/u-Grabber/changelog.txt", 10000, true, false);
				string serverDigits = string.Empty;
				for (int i = 0; i <= 3; i++)
				{
					serverDigits = serverDigits + Strings.Format(Conversions.ToInteger(serverVersion.Split('.')[i]), "0000");
				}
				// The server version must have at least four dot-separated numeric parts; fewer
				// parts make Split(...)[i] throw, and the catch below handles it.
				long serverNumber = Conversions.ToLong(serverDigits.TrimStart('0'));
				string installedDigits = string.Empty;
				for (int i = 0; i <= 3; i++)
				{
					installedDigits = installedDigits + Strings.Format(Conversions.ToInteger(installedVersion.Split('.')[i]), "0000");
				}
				long installedNumber = Conversions.ToLong(installedDigits.TrimStart('0'));
				// Only a strictly larger server number counts as newer; an equal number takes the
				// "no newer version" branch, which also shows the changelog.
				if (serverNumber > installedNumber)
				{
					this.InfoBox.ShowDialog("Es ist eine neuere Version als die installierte(" + installedVersion + ") verfügbar!", "Neue auf dem Server: " + serverVersion, changelog, InfoBoxIcons.InfoMessageIcon.AppPicEarth, 20, false);
					this.ThreadLog("Neue Version verfügbar: {0}", new object[] { serverVersion });
				}
				else
				{
					this.InfoBox.ShowDialog("Es ist keine neuere Version als die installierte(" + installedVersion + ") verfügbar!", "Version auf dem Server: " + serverVersion, changelog, InfoBoxIcons.InfoMessageIcon.AppPic, 20, false);
					this.ThreadLog("Keine neue Version verfügbar: {0}", new object[] { serverVersion });
				}
			}
			catch (Exception exception)
			{
				// Network, parsing and index errors all end here and are only logged; the user
				// sees no dialog in that case.
				ProjectData.SetProjectError(exception);
				this.ThreadLog("Fehler bei Versionsprüfung: {0}{1}{2}", new object[] { exception.Message, Environment.NewLine, exception.StackTrace });
				ProjectData.ClearProjectError();
			}
		}

		public void BeendenToolStripMenuItemClick(object sender, EventArgs e)
		{
			this.Close();
		}

		public void EinstellungenJetztSpeichernToolStripMenuItemClick(object sender, EventArgs e)
		{
			this.SaveOptionen();
		}

		public void StatusToolStripMenuItem1Click(object sender, EventArgs e)
		{
			BoxOption.Mode mode = HttpD.GetMode(Settings.AktuellerHTTP);
			MessageBox.Show(string.Concat("Die Box befindet sich im '", mode.ToString(), "'-Mode"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public void StatusToolStripMenuItem2Click(object sender, EventArgs e)
		{
			string recordModeText = "nicht im 'Record";
			if (HttpD.GetRecordMode(Settings.AktuellerHTTP))
			{
				recordModeText = "im 'Record";
			}
			MessageBox.Show(string.Concat("Die Box befindet sich ", recordModeText, "'-Mode"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public void NurAudioToolStripMenuItemClick(object sender, EventArgs e)
		{
			string allPids = HttpD.GetAllPids(Settings.AktuellerHTTP, true);
			this.InfoBox.ShowDialog("Video- und Audio der laufenden Sendung", "PidInformation", allPids, InfoBoxIcons.InfoMessageIcon.Movie, 20, false);
		}

		public void KomplettToolStripMenuItemClick(object sender, EventArgs e)
		{
			ArrayList streamInfo = HttpD.GetStreamInfo(Settings.AktuellerHTTP, null);
			string info = "";
			int count = streamInfo.Count - 1;
			for (int i = 0; i <= count; i = checked(i + 1))
			{
				this.ThreadLog(Conversions.ToString(streamInfo[i]), new object[] { });
				info = Conversions.ToString(Operators.AddObject(info, Operators.ConcatenateObject(streamInfo[i], Environment.NewLine)));
			}
			this.InfoBox.ShowDialog("Ausführliche Information zur laufenden Sendung", "Ausführliche Information", info, InfoBoxIcons.InfoMessageIcon.Movie, 0, false);
		}

		public void StandardeinstellungenWiederherstellenToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				if (this.InfoBox.ShowDialog("Bitte bestätigen Sie die folgende Aktion", "Rückfrage", string.Concat(new string[] { "Diese Aktion setzt alle Einstellungen außer den konfigurierten", Environment.NewLine, "DBoxen auf den Standard zurück! u-Grabber startet im Anschluß neu.", Environment.NewLine, Environment.NewLine, "Soll die Aktion durchgeführt werden?" }), InfoBoxIcons.InfoMessageIcon.Question, 0, false) == DialogResult.OK)
				{
					// The settings file is deleted first so that the restarted instance starts
					// from defaults. MainFormFormClosing is unhooked before Restart, so that
					// handler does not run when Restart closes this form.
					File.Delete(this.config.Filename);
					this.FormClosing -= new FormClosingEventHandler(this.MainFormFormClosing);
					Application.Restart();
				}
				else
				{
					this.ThreadLog("Standardeinstellungen laden abgebrochen", new object[] { });
				}
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				this.ThreadLog(string.Concat(exception.Message, Environment.NewLine, exception.StackTrace), new object[] { });
				ProjectData.ClearProjectError();
			}
		}

		public void EinstellungsverzeichnisToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				// Process.Start on a folder path opens it through the shell. A missing folder
				// raises an exception, which is logged.
				Process.Start(Path.Combine(MyProject.Application.GetEnvironmentVariable("APPDATA"), Application.ProductName));
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				this.ThreadLog(string.Concat(exception.Message, Environment.NewLine, exception.StackTrace), new object[] { });
				ProjectData.ClearProjectError();
			}
		}

		public void DateienInZIPSichernToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				// Only files in the settings folder whose names start with "u-Grabber" are
				// collected.
				string[] files = Directory.GetFiles(this.Settings.SettingsDir, "u-Grabber*");
				string zipPath = Path.Combine(this.Settings.SettingsDir, "Sicherung-" + Strings.Format(DateTime.Now, "yyyyMMdd_HHmmss") + ".zip");
				// Disposed also when a file fails, so the archive file is closed and not left locked.
				using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipPath)))
				{
					// Level 9 is the highest compression in SharpZipLib's 0–9 range.
					zipStream.SetLevel(9);
					foreach (string file in files)
					{
						// Archives matching the pattern are skipped so earlier backups are not
						// packed into new ones.
						if (Operators.CompareString(Path.GetExtension(file), ".zip", false) != 0)
						{
							FileStream fileStream = File.OpenRead(file);
							// Each file is read whole into memory, and its length is set as the
							// entry size before the entry is written.
							byte[] buffer = new byte[fileStream.Length];
							fileStream.Read(buffer, 0, buffer.Length);
							ZipEntry entry = new ZipEntry(Path.GetFileName(file));
							entry.DateTime = DateTime.Now;
							entry.Size = fileStream.Length;
							fileStream.Close();
							// PutNextEntry must come before Write so the bytes land in this entry.
							zipStream.PutNextEntry(entry);
							zipStream.Write(buffer, 0, buffer.Length);
						}
					}
					this.ThreadLog("Zip: Datei erstellt -> {0}", new object[] { zipPath });
					// Finish writes the ZIP central directory. Without it the archive cannot be
					// read, even if the stream is closed.
					zipStream.Finish();
					zipStream.Close();
					zipStream.Dispose();
				}
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				this.ThreadLog("Zip-Fehler: {0} {1}{2}", new object[] { exception.Message, Environment.NewLine, exception.StackTrace });
				ProjectData.ClearProjectError();
			}
		}

		public void OptionenItemClick(object sender, EventArgs e)
		{
			ToolStripItem menuItem = (ToolStripItem) sender;
			// Switches to the tab at index 4 and selects the options tree node whose Name equals
			// the menu item's Name.
			this.tc_Control.SelectedIndex = 4;
			// Find searches all levels. If no node has that name, [0] throws, so each menu item
			// using this handler needs a matching node.
			this.tv_Optionen.SelectedNode = this.tv_Optionen.Nodes.Find(menuItem.Name, true)[0];
			this.tv_Optionen.Focus();
		}

		/// <summary>
		/// Empty handler; the grid handlers below call it as a no-op in their non-port branches.
		/// </summary>
		public void Cb_SelectedSS_BoxSelectedIndexChanged(object sender, EventArgs e)
		{
		}

		public void Cb_AktuelleBox_1SelectedIndexChanged(object sender, EventArgs e)
		{
			checked
			{
				// If uFTPClient is null, the left part is false and && skips IsConnected, so no
				// null access occurs.
				if (this.uFTPClient != null & this.notify && this.uFTPClient.IsConnected)
				{
					if (this.InfoBox.ShowDialog("Trennen der FTP-Verbindung", "Bestätigen", "Der Wechsel der Box trennt die FTP-Verbindung zur Box.", InfoBoxIcons.InfoMessageIcon.Question, 0, false) != DialogResult.OK)
					{
						// notify set to false makes the next run of this handler only reset the
						// flag. Restoring the text below therefore does not perform a box switch.
						this.notify = false;
						// Puts back the name of the row whose IP equals Settings.AktuelleDBox,
						// which is the box still in use.
						this.tscb_AktuellDBox.Text = Conversions.ToString(this.m_dt_Dbox.Select(string.Concat("IP = '", this.Settings.AktuelleDBox, "'"))[0]["BoxName"]);
						return;
					}
					// A running FTP action is cancelled first, then the connect button is clicked
					// when its text shows the connected state. Update repaints the form before the
					// switch continues.
					if (this.FTPActionCancel.Visible)
					{
						this.FTPActionCancel.PerformClick();
					}
					if (Operators.CompareString(this.btn_FTP_Connect.Text, "Verbindung trennen", false) == 0)
					{
						this.btn_FTP_Connect.PerformClick();
					}
					this.Update();
				}
				// A run reached with notify false only re-arms the flag and changes nothing else.
				if (!this.notify)
				{
					this.notify = true;
				}
				else
				{
					try
					{
						// Three cases: no selection clears the IP; a name with no matching row
						// calls ActivateSettings instead; otherwise the row's IP becomes the
						// current box.
						if (this.tscb_AktuellDBox.SelectedIndex == -1)
						{
							this.Settings.AktuelleDBox = string.Empty;
						}
						else if (this.m_dt_Dbox.Select("BoxName = '" + this.tscb_AktuellDBox.Text + "'").Length == 0)
						{
							this.ActivateSettings();
						}
						else
						{
							this.Settings.AktuelleDBox = Conversions.ToString(this.m_dt_Dbox.Select("BoxName = '" + this.tscb_AktuellDBox.Text + "'")[0]["IP"]);
							string[] channel2IDFileParts = new string[] { Application.ProductName, "\\", Application.ProductName, "-", this.Settings.AktuelleDBox, "-Channel2ID.xml" };
							this.Settings.DataBaseMGChannel2IDXML = Path.Combine(MyProject.Application.GetEnvironmentVariable("APPDATA"), string.Concat(channel2IDFileParts));
							this.BindChannel2ID();
						}
						// From here on the UI is reset for every case, including an empty IP:
						// status label, stored index, HttpD target, sender tree and EPG data.
						this.sl_Aktuelle_IP.Text = this.Settings.AktuelleDBox;
						this.Settings.AktuelleDBoxIndex = this.tscb_AktuellDBox.SelectedIndex;
						this.HttpD.AktuellerHTTP = this.sl_Aktuelle_IP.Text;
						this.tv_Sender.Nodes.Clear();
						this.dgv_EPGList.DataSource = null;
						this.dv_EPG = null;
						this.slbl_EPGQuelle.Text = string.Empty;
						// The timer handler is called directly so its periodic refresh runs at
						// once for the new box.
						this.Timer10Tick(null, null);
						// The GUI indicator goes back to image 5 with an "unknown" tooltip until
						// the box's GUI is determined again.
						this.tsbtn_CheckBoxGui.Image = this.CreateIcon(this.ImageListIcon, 5).ToBitmap();
						this.tsbtn_CheckBoxGui.ToolTipText = string.Concat("aktuelle DBox-GUI: ", BoxOption.BoxGui.unknown.ToString());
						// Auto-connect needs both the row's sofort_verbinden flag set and a
						// non-empty IP.
						if (this.m_dt_Dbox.Select("BoxName = '" + this.tscb_AktuellDBox.Text + "' AND sofort_verbinden = True").Length != 0 & Operators.CompareString(this.Settings.AktuelleDBox, string.Empty, false) != 0)
						{
							// A 50 ms ping decides whether the EPG is loaded; an unreachable box
							// is only logged. The FTP views are cleared in both cases.
							if (this.Ping(this.Settings.AktuelleDBox, 50))
							{
								this.Btn_LoadEPGClick(this.tscb_AktuellDBox, e);
							}
							else
							{
								this.ThreadLog(string.Concat("SofortVerbinden: IP ", this.Settings.AktuelleDBox, " nicht erreichbar"), new object[] { });
							}
							this.tv_FTPDirectoryList.Nodes.Clear();
							this.lv_FTPFileList.Items.Clear();
							this.Lv_FTPFileListSelectedIndexChanged(null, null);
						}
						else
						{
							this.pb_SenderLogo.Image = null;
						}
					}
					catch (Exception exception)
					{
						ProjectData.SetProjectError(exception);
						this.ThreadLog(string.Concat("Fehler bei Boxauswahl: ", exception.Message, Environment.NewLine, exception.StackTrace), new object[] { });
						ProjectData.ClearProjectError();
					}
				}
			}
		}

		public void Dgv_dboxDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// The grid's error is logged first. The edit is always cancelled at the end, whichever
			// branch runs.
			this.ThreadLog(e.Exception.Message, new object[] { });
			// Column 4 holds the port; a non-numeric value there gets its own message before the
			// general uniqueness message.
			if (!Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value)) & e.ColumnIndex == 4)
			{
				MessageBox.Show("Port muss integer sein!");
				e.Cancel = true;
			}
			else
			{
				this.Cb_SelectedSS_BoxSelectedIndexChanged(null, null);
			}
			MessageBox.Show("Die Werte NAME, IP und UDP müssen eindeutig sein!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			e.Cancel = true;
		}

		public void Dgv_dboxUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// The bound row is read by column name through late binding. A row whose Record value
			// is true cannot be deleted while recording.
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(e.Row.DataBoundItem, new object[] { "Record" }, null), true, false))
			{
				MessageBox.Show("Bitte erst die Aufnahme beenden!", Conversions.ToString(NewLateBinding.LateIndexGet(e.Row.DataBoundItem, new object[] { "IP" }, null)));
				e.Cancel = true;
			}
			// Settings are reapplied and the box selection is re-run whether or not the deletion
			// was cancelled.
			this.ActivateSettings();
			this.Cb_AktuelleBox_1SelectedIndexChanged(null, null);
		}

		public void Dgv_dboxCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewCell dataGridViewCell;
			string notes = string.Empty;
			string correctedValue = string.Empty;
			// A non-numeric port in column 4 is replaced with "31341" instead of cancelling the
			// edit.
			if (!Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value)) & e.ColumnIndex == 4)
			{
				MessageBox.Show("Port muss integer sein!");
				this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value = "31341";
			}
			else
			{
				this.Cb_SelectedSS_BoxSelectedIndexChanged(null, null);
			}
			// Column 0 holds the IP or host name; an empty cell only shows a message and keeps the
			// DBNull value.
			if (e.ColumnIndex == 0 & this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value is DBNull)
			{
				MessageBox.Show("IP oder Host angeben");
			}
			else if (e.ColumnIndex == 0 && Strings.InStr(Conversions.ToString(this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value), ".", CompareMethod.Binary) != 0 && Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value, null, "split", new object[] { "." }, null, null, null), null, "length", new object[] { }, null, null, null), 4, false))
			{
				checked
				{
					// This branch is reached only for column 0 when the value contains a dot and
					// splits into exactly four parts. Any other text is left as entered.
					string[] ipParts = (string[]) NewLateBinding.LateGet(this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value, null, "split", new object[] { "." }, null, null, null);
					int lastIndex = unchecked(ipParts.Length - 1);
					for (int i = 0; i <= lastIndex; i++)
					{
						// A non-empty, non-numeric part marks the value as a host name. The
						// original text is kept, and the loop stops without checking further
						// parts.
						if (ipParts[i].Length != 0 && !Versioned.IsNumeric(ipParts[i]))
						{
							correctedValue = Conversions.ToString(this.dgv_dbox[e.ColumnIndex, e.RowIndex].Value);
							break;
						}
						// Parts longer than three characters or empty, as in "192..0.1", are noted
						// but still kept in the result.
						if (ipParts[i].Length > 3 | ipParts[i].Length == 0)
						{
							string[] strArrays1 = new string[] { notes, "IP-Adresse hat falsches Format an Position ", null, null, null };
							strArrays1[2] = (i + 1).ToString();
							strArrays1[3] = " (max. 3 Ziffern, min. 1 Ziffer)";
							strArrays1[4] = Environment.NewLine;
							notes = string.Concat(strArrays1);
						}
						// Leading zeros are stripped down to one digit. For example, "010" becomes
						// "10" and "000" becomes "0"; each stripped part adds a note.
						if (ipParts[i].Length > 1 & ipParts[i].StartsWith("0"))
						{
							while (ipParts[i].Length > 1 & ipParts[i].StartsWith("0"))
							{
								ipParts[i] = ipParts[i].Remove(0, 1);
							}
							string[] strArrays2 = new string[] { notes, "Führende Nullen entfernt in Position ", null, null, null };
							strArrays2[2] = (i + 1).ToString();
							strArrays2[3] = " (keine führende Null im Block)";
							strArrays2[4] = Environment.NewLine;
							notes = string.Concat(strArrays2);
						}
						// The range check runs after zero stripping, so "0300" is shortened to
						// "300" and then noted as above 255.
						if (Versioned.IsNumeric(ipParts[i]) && Conversions.ToDouble(ipParts[i]) > 255)
						{
							string[] strArrays3 = new string[] { notes, "Falsche Zahl im Block an Position ", null, null, null };
							strArrays3[2] = (i + 1).ToString();
							strArrays3[3] = " (max. 255, min. 0)";
							strArrays3[4] = Environment.NewLine;
							notes = string.Concat(strArrays3);
						}
						// Each cleaned part is appended with a dot; the trailing dot is trimmed
						// when the value is written back.
						correctedValue = string.Concat(correctedValue, ipParts[i], ".");
					}
					// The notes are shown only when something was found. Correct addresses pass
					// silently.
					if (notes.Length > 0)
					{
						object[] objArray = new object[] { "Folgendes wurde bei Eingabe einer IP-Adresse bemerkt", null, null, null };
						dataGridViewCell = this.dgv_dbox[e.ColumnIndex, e.RowIndex];
						objArray[1] = RuntimeHelpers.GetObjectValue(dataGridViewCell.Value);
						objArray[2] = notes;
						objArray[3] = InfoBoxIcons.InfoMessageIcon.Info;
						// With copyBack, a late-bound call writes arguments 1 and 2 back when
						// ShowDialog declares them ByRef, so the dialog can change the cell value
						// and the notes.
						bool[] copyBack = new bool[] { false, true, true, false };
						NewLateBinding.LateCall(this.InfoBox, null, "ShowDialog", objArray, null, null, copyBack, true);
						if (copyBack[1])
						{
							dataGridViewCell.Value = RuntimeHelpers.GetObjectValue(objArray[1]);
						}
						if (copyBack[2])
						{
							notes = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(objArray[2]), typeof(string));
						}
					}
					DataGridViewCell dataGridViewCell1 = this.dgv_dbox[e.ColumnIndex, e.RowIndex];
					char[] chrArray = new char[1] { '.' };
					// The parts were joined with a trailing dot, for example "192.168.0.1.", and
					// TrimEnd removes it. In the host-name case correctedValue holds the original value and
					// is written back unchanged.
					dataGridViewCell1.Value = correctedValue.TrimEnd(chrArray);
					return;
				}
			}
		}
	}
}
