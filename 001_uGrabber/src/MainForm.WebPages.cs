/*
 * Builds the HTML pages the built-in web server returns (status, timer list, version, log) by
 * filling the placeholders of the shared m_WebServerPage template. It also parses command URLs
 * that add or delete timers or request a power action after a password check. Those actions run on
 * the UI thread through Invoke, and SetPowerState leaves its outcome in WebServerShutdownAction,
 * which SetPowerFromWeb then sends back. The rest drives the Gantt chart: bars come from the local
 * timer table and from timer lists fetched from every reachable box, and hovering or
 * double-clicking a bar selects the matching grid row and enables the edit buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Renders the recorder state and one table row per box, with booleans shown as Ja/Nein by
		/// replacing "True"/"False" in their text. Any exception is swallowed, so the list is
		/// closed and whatever was built so far is still returned as a page.
		/// </summary>
		public string CreateStatusList(string BoxName = "")
		{
			StringBuilder Result = new StringBuilder();
			Result.AppendLine("<ul>");
			// Each link requests the opposite state: with the server running the text is "Ja" and
			// the link is "/Streamingserver=False".
			Result.AppendLine(String.Format("<li>AufnahmeServer gestartet: <b><a title=\"Start/Stop Aufnahmeserver\" href=\"/Streamingserver={1}\" >{0}</a></b><br><br></li>", StreamingServer.IsRunning.ToString().Replace("False", "Nein").Replace("True", "Ja"), (!StreamingServer.IsRunning).ToString()));
			try
			{
				if (m_dt_Dbox.Rows.Count != 0)
				{
					Result.AppendLine("<table style=\"text-align: center; width: 100px;\" border=\"1\" cellpadding=\"2\" cellspacing=\"2\"><tbody><tr><td align=\"center\" valign=\"center\">DBox</td><td align=\"center\" valign=\"center\">IP-Adresse</td><td align=\"center\" valign=\"center\">Aufnahme läuft</td></tr>");
					foreach (DataRow row in m_dt_Dbox.Rows)
					{
						Result.AppendFormat("<tr><td align=\"center\" valign=\"center\"><a href=\"http://{1}/\"  target=\"_blank\">{0}</a></td><td align=\"center\" valign=\"center\"><a href=\"http://{1}/\"  target=\"_blank\">{1}</a></td><td align=\"center\" valign=\"center\"><b><a title=\"Start/Stop Aufnahme von '{0}'\" href=\"/Record&{1}={3}\" >{2}</a></b></td></tr>", HtmlText(row["BoxName"]), HtmlText(row["IP"]), row["Record"].ToString().Replace("False", "Nein").Replace("True", "Ja"), Operators.NotObject(row["Record"]).ToString());
					}
					Result.AppendLine("</tbody></table>");
				}
				else
				{
					Result.AppendFormat("<li>Keine DBoxen definiert</li>");
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			Result.AppendLine("</ul>");
			// The META refresh reloads "status" every nud_WebServerRefresh seconds, so a value of
			// 30 gives CONTENT="30; URL=status", and the backlink footer repeats the interval.
			return m_WebServerPage.Replace("%title%", "u-Grabber Status").Replace("%meta%", "<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"" + (nud_WebServerRefresh.Value) + "; URL=status\">").Replace("%body%", Result.ToString()).Replace("%backlink%", m_WebServerBL + ("<font size=1> Refresh alle " + nud_WebServerRefresh.Value) + " sek.");
		}

		public string CreateVersion()
		{
			StringBuilder Result = new StringBuilder();
			Result.AppendFormat("<ul><li>Die installierte Version ist: <b>{0}</b></li></ul>", Application.ProductVersion);
			return m_WebServerPage.Replace("%title%", "u-Grabber Version").Replace("%meta%", "").Replace("%body%", Result.ToString());
		}

		/// <summary>
		/// Same layout as CreateStatusList, but over m_dt_Timer: one row per local timer, every
		/// cell HTML-encoded, and exceptions swallowed so a page is always returned.
		/// </summary>
		public string CreateTimerList(string BoxName = "")
		{
			StringBuilder Result = new StringBuilder();
			Result.AppendLine("<ul>");
			try
			{
				if (m_dt_Timer.Rows.Count != 0)
				{
					Result.AppendLine("<table style=\"text-align: center; width: 100px;\" border=\"1\" cellpadding=\"2\" cellspacing=\"2\"><tbody><tr><td align=\"center\" valign=\"center\">Sendung</td><td align=\"center\" valign=\"center\">BoxIP</td><td align=\"center\" valign=\"center\">Kanal</td><td align=\"center\" valign=\"center\">Start</td><td align=\"center\" valign=\"center\">Ende</td><td align=\"center\" valign=\"center\">Typ</td><td align=\"center\" valign=\"center\">Aufnahme?</td></tr>");
					foreach (DataRow row in m_dt_Timer.Rows)
					{
						Result.AppendFormat("<tr><td align=\"center\" valign=\"center\">{0}</td><td align=\"center\" valign=\"center\">{1}</td><td align=\"center\" valign=\"center\">{2}</td><td align=\"center\" valign=\"center\">{3}</td><td align=\"center\" valign=\"center\">{4}</td><td align=\"center\" valign=\"center\">{5}</td><td align=\"center\" valign=\"center\">{6}</td></tr>", HtmlText(row["Sendung-Programm"]), HtmlText(row["DBoxIP"]), HtmlText(row["Kanal-Argumente"]), HtmlText(row["Start"]), HtmlText(row["Ende"]), HtmlText(row["TimerType"]), HtmlText(row["RecordAktiv"]));
					}
					Result.AppendLine("</tbody></table>");
				}
				else
				{
					Result.AppendFormat("<li>Kein lokaler Timer</li>");
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			Result.AppendLine("</ul>");
			// Refreshes to "timer" at the same interval as the status page.
			return m_WebServerPage.Replace("%title%", "u-Grabber Timerübersicht").Replace("%meta%", "<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"" + (nud_WebServerRefresh.Value) + "; URL=timer\">").Replace("%body%", Result.ToString()).Replace("%backlink%", m_WebServerBL + ("<font size=1> Refresh alle " + nud_WebServerRefresh.Value) + " sek.");
		}

		/// <summary>
		/// Lists every entry of lb_Log, in its current order, in a one-column table, and links to
		/// Log.txt, which CreateLogTxt serves as plain text.
		/// </summary>
		public string CreateLog()
		{
			StringBuilder Result = new StringBuilder();
			Result.AppendLine("<ul>");
			Result.AppendLine("<table style=\"text-align: center; width: 600px;\" border=\"1\" cellpadding=\"2\" cellspacing=\"2\"><tbody><tr><td align=\"center\" valign=\"center\">Log-Liste (Anzeige als <a href=Log.txt>Text</a>)</td></tr>");
			int LogEntriesRangeEnd = lb_Log.Items.Count - 1;
			for (int i = 0; i <= LogEntriesRangeEnd; i++)
			{
				Result.AppendFormat("<tr><td align=\"left\" valign=\"center\">{0}</td></tr>", HtmlText(lb_Log.Items[i]));
			}
			Result.AppendLine("</tbody></table>");
			Result.AppendLine("</ul>");
			return m_WebServerPage.Replace("%title%", "u-Grabber Anwendungslog").Replace("%body%", Result.ToString());
		}

		/// <summary>
		/// Converts any cell or list value to text and HTML-encodes it, so characters such as &lt;,
		/// &amp; and quotes in names or log lines cannot break the generated markup.
		/// </summary>
		private static string HtmlText(object value)
		{
			return WebUtility.HtmlEncode(Convert.ToString(value));
		}

		/// <summary>
		/// Plain-text form of the log: one entry per line, not encoded, with no page template
		/// around it.
		/// </summary>
		public string CreateLogTxt()
		{
			StringBuilder Result = new StringBuilder();
			int LogEntriesRangeEnd = lb_Log.Items.Count - 1;
			for (int i = 0; i <= LogEntriesRangeEnd; i++)
			{
				Result.AppendLine(Conversions.ToString(lb_Log.Items[i]));
			}
			return Result.ToString();
		}

		/// <summary>
		/// Handles a command URL and returns the response text: "ok" after a timer add or delete,
		/// "Zugriff nicht erlaubt" without a correct password, "error" on any exception, or
		/// otherwise the value SetPowerState leaves in WebServerShutdownAction.
		/// </summary>
		public string SetPowerFromWeb(string RawUrl)
		{
			string Info = m_WebServerPage;
			ArrayList ServerCommands = new ArrayList();
			bool PwrAllowed = false;
			try
			{
				//Split the Request
				if ((RawUrl.Split('/').Length) > 2)
				{
					// Only the third slash-separated segment is parsed: "/power/pw=x&mode=suspend"
					// splits into "", "power" and "pw=x&mode=suspend", which is then split into
					// &-separated pairs.
					foreach (string Cmd in RawUrl.Split('/')[2].Split('&'))
					{
						int Pos = 0;
						sWebCommand MyCmd;
						MyCmd.CommandValue = string.Empty;
						MyCmd.Command = string.Empty;
						foreach (string Value in Cmd.Split('='))
						{
							// Even positions are command names, lowercased; odd positions are
							// URL-decoded values. A pair is stored only when a value follows, so
							// "pw" alone is dropped and "a=b=c" stores only a=b.
							if (Pos % 2 != 0)
							{
								MyCmd.CommandValue = WebUtility.UrlDecode(Value);
								ServerCommands.Add(MyCmd);
							}
							else
							{
								MyCmd.Command = Value.ToLower();
							}
							Pos += 1;
						}
					}
				}
				//Password Check
				foreach (object Gefunden in ServerCommands)
				{
					// The list holds boxed sWebCommand structs; a null entry becomes an empty
					// command that matches nothing.
					sWebCommand CmdValue = Gefunden == null ? default(sWebCommand) : (sWebCommand)Gefunden;
					if (CmdValue.Command == "pw")
					{
						// Every "pw" entry is checked, so the last one decides.
						// WebServerShutdownAction is set to "True" or "False" here as well, before
						// any power state is applied.
						PwrAllowed = (CmdValue.CommandValue == Authentification.Password) == true;
						WebServerShutdownAction = PwrAllowed.ToString();
					}
				}

				if ((PwrAllowed))
				{
					// Starts from mode none with UseSettings true; "mode" and "usesettings"
					// entries later in the URL override these values in URL order.
					sPowerstate MyPowerState = default(sPowerstate);
					MyPowerState.pwrmode = WebServerAction.PowerOff.none;
					MyPowerState.UseSettings = true;
					foreach (object Gefunden in ServerCommands)
					{
						sWebCommand CmdValue = Gefunden == null ? default(sWebCommand): (sWebCommand)Gefunden;
						switch (true)
						{
							// This case must stay ahead of the generic "mode" case, because
							// switch(true) takes the first match: mode=addtimer or mode=deltimer
							// goes here and returns without touching the power state.
							case object _ when CmdValue.Command == "mode" & (CmdValue.CommandValue == "addtimer" | CmdValue.CommandValue == "deltimer"):
								{
									MinimalTimerData TMData = default(MinimalTimerData);
									TMData.ChannelID = string.Empty;
									// Timer fields are gathered from all commands, wherever they
									// appear in the URL. A start or end value that DateTime.Parse
									// rejects throws, which the outer catch reports as "error".
									foreach (object CmdTM in ServerCommands)
									{
										sWebCommand CmdValueTM = CmdTM == null ? default(sWebCommand) : (sWebCommand)CmdTM;
										switch (CmdValueTM.Command)
										{
											case "start":
												{
													TMData.Start = DateTime.Parse(CmdValueTM.CommandValue);
													break;
												}

											case "end":
												{
													TMData.Ende = DateTime.Parse(CmdValueTM.CommandValue);
													break;
												}

											case "chid":
												{
													TMData.ChannelID = CmdValueTM.CommandValue;
													break;
												}

											case "chname":
												{
													TMData.Channel = CmdValueTM.CommandValue;
													break;
												}

											case "ip":
												{
													TMData.IPorHostAdress = CmdValueTM.CommandValue;
													break;
												}

											case "days":
												{
													TMData.WeekDays = CmdValueTM.CommandValue;
													break;
												}

											case "title":
												{
													TMData.Titel = CmdValueTM.CommandValue;
													break;
												}

											case "type":
												{
													TMData.TimerTyp = CmdValueTM.CommandValue;
													break;
												}
										}
									}
									if (CmdValue.CommandValue == "addtimer")
									{
										// Invoke runs AddTimer synchronously on the UI thread;
										// DelTimer shares the delAddTimer delegate type, so both
										// receive the same MinimalTimerData.
										this.Invoke(new delAddTimer(AddTimer), TMData);
									}
									else
									{
										this.Invoke(new delAddTimer(DelTimer), TMData);
									}
									Info = "ok";
									return Info;
								}

							case object _ when Operators.CompareString(CmdValue.Command, "mode", false) == 0:
								{
									try
									{
										// The enum's TypeConverter turns the value text into a
										// PowerOff member. Any conversion failure falls back to
										// none rather than aborting the request.
										MyPowerState.pwrmode = (WebServerAction.PowerOff)(Conversions.ToInteger(TypeDescriptor.GetConverter(MyPowerState.pwrmode).ConvertFrom(CmdValue.CommandValue)));
									}
									catch (Exception ex)
									{
										ProjectData.SetProjectError(ex);
										MyPowerState.pwrmode = WebServerAction.PowerOff.none;
										ProjectData.ClearProjectError();
									}
									break;
								}

							case object _ when Operators.CompareString(CmdValue.Command, "usesettings", false) == 0:
								{
									try
									{
										// Only "false", in any case, turns the setting off; every
										// other value keeps UseSettings true.
										MyPowerState.UseSettings = (CmdValue.CommandValue.ToLower() == "false") ? false :true;
									}
									catch (Exception ex)
									{
										ProjectData.SetProjectError(ex);
										ProjectData.ClearProjectError();
									}
									break;
								}
						}
					}
					//Standbystate setzen
					this.Invoke(new delSetPowerFromWeb(SetPowerState), MyPowerState);
					// Invoke has already returned, so this reads the outcome SetPowerState just
					// wrote.
					Info = WebServerShutdownAction;
				}
				else
				{
					Info = "Zugriff nicht erlaubt";
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Info = "error";
				ProjectData.ClearProjectError();
			}
			return Info;
		}

		/// <summary>
		/// With UseSettings it runs the after-record handler directly and reports the configured
		/// action: "suspend" or "hibernate" from the radio button when SetSuspend is set, else
		/// "False". Otherwise the requested mode is applied only when no box is recording, the user
		/// confirms, and the mode maps to a request flag.
		/// </summary>
		private void SetPowerState(MainForm.sPowerstate MyPowerState)
		{
			if ((MyPowerState.UseSettings)) // webpage-settings verwenden
			{
				T_AfterRecordTick(null, null);
				WebServerShutdownAction = Conversions.ToString((SetSuspend) ? Interaction.IIf(rb_Energie_Suspend.Checked, "suspend", "hibernate") : "False");
			} // UseSettings
			else
			{
				// Refuses when any box row still has Record or VLCisRunning set to True, and
				// reports "<mode>=False" after an information dialog.
				if ((m_dt_Dbox.Select("Record = True Or VLCisRunning = True").Length == 0))
				{
					if ((InfoBox.ShowDialog("Energie Option bestätigen:", "Rückfrage", string.Format("Der PC soll in folgenden Modus versetzt werden:/n{0}/n/nSoll die Aktion durchgeführt werden?", MyPowerState.pwrmode.ToString()), InfoBoxIcons.InfoMessageIcon.Question, 20, false) == DialogResult.OK))
					{
						// Modes are numbered from one, so the enum value minus one picks the case:
						// value 1 sets suspendRequest and value 2 sets hibernateRequest. Values
						// outside 1..5 report "<mode>=False". Only the request flag is set here.
						switch ((int)MyPowerState.pwrmode - 1)
						{
							case 0:
								{
									suspendRequest = true;
									WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=" + Conversions.ToString(suspendRequest);
									break;
								}

							case 1:
								{
									hibernateRequest = true;
									WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=" + Conversions.ToString(hibernateRequest);
									break;
								}

							case 2:
								{
									logoffRequest = true;
									WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=" + Conversions.ToString(logoffRequest);
									break;
								}

							case 3:
								{
									shutdownRequest = true;
									WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=" + Conversions.ToString(shutdownRequest);
									break;
								}

							case 4:
								{
									rebootRequest = true;
									WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=" + Conversions.ToString(rebootRequest);
									break;
								}

							default:
								{
									WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=False";
									break;
								}
						}
					}
					else
					{
						WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=False";
					}
				}
				else
				{
					InfoBox.ShowDialog("Energie Option abgelehnt:", "Information", string.Format("Der PC soll in folgenden Modus versetzt werden:/n{0}/n/nMindestens mit einer DBox ist u-Grabber beschäftigt.", MyPowerState.pwrmode.ToString()), InfoBoxIcons.InfoMessageIcon.Info, 20, false);
					WebServerShutdownAction = MyPowerState.pwrmode.ToString() + "=False";
				}
			}
		}

		/// <summary>
		/// Builds the tooltip for the bar under the pointer, then selects the matching grid row and
		/// enables the buttons that act on it. Colours carry the bar kind set in
		/// dtp_GantChartValueChanged: BlueViolet for a local timer, Red for a local timer that is
		/// recording, and Green for a box timer.
		/// </summary>
		public void GanttChart1MouseMove(object sender, MouseEventArgs e)
		{
			GanttChart GC = ganttChart1;
			List<string> cToolTipText = new List<string>();
			if (GC.MouseOverRowText.Length > 0) // wenn MouseOverText, dann MouseOverValue da!
			{
				// MouseOverRowValue is the BarInformation object passed to AddChartBar, so the
				// cast gets back its times and colour.
				BarInformation ChartPart = (BarInformation)GC.MouseOverRowValue;
				cToolTipText.Add("[b]Aufnahme-Event");
				cToolTipText.Add("von ");
				cToolTipText.Add(ChartPart.FromTime.ToLongDateString() + " - " + ChartPart.FromTime.ToString("HH:mm"));
				cToolTipText.Add("bis ");
				cToolTipText.Add(ChartPart.ToTime.ToLongDateString() + " - " + ChartPart.ToTime.ToString("HH:mm"));
				if ((ChartPart.Color == Color.BlueViolet) | (ChartPart.Color == Color.Red)) // Lokaler Timer
				{
					cToolTipText.Add("[b]Lokaler Timer");
					if ((ChartPart.Color == Color.Red)) // Lokaler Timer ist gerade in Aufnahme
					{
						cToolTipText.Add("[b]Aufnahme aktiv");
					}
				}
				else if ((ChartPart.Color == Color.Green)) // Timer in der DBox
				{
					cToolTipText.Add("[b]BoxTimer");
				}
			}
			else
			{
				cToolTipText.Add("");
			}
			GC.ToolTipTextTitle = GC.MouseOverRowText;
			GC.ToolTipText = cToolTipText;
			GC = null;
			// With no bar under the pointer, selection and button states are left as they were.
			if (ganttChart1.MouseOverRowValue == null)
			{
				return;
			}
			BarInformation hoverBar = (BarInformation)ganttChart1.MouseOverRowValue;

			//Button enabled?
			if ((hoverBar.Color == Color.Green)) 
			{
				// Box timers are matched on start, end and the box: the bar's RowText (its IP)
				// must equal Settings.AktuelleDBox. A match selects the row, enables the delete
				// button and returns, which skips the local-timer search below.
				var loopTo = dgv_BoxTimer.Rows.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					if ((Conversions.ToBoolean(Operators.AndObject(Operators.AndObject(Operators.CompareObjectEqual(dgv_BoxTimer.Rows[i].Cells["StartZeit"].Value, hoverBar.FromTime, false), Operators.CompareObjectEqual(dgv_BoxTimer.Rows[i].Cells["EndeZeit"].Value, hoverBar.ToTime, false)), Operators.CompareString(Settings.AktuelleDBox, hoverBar.RowText, false) == 0))))
					{
						dgv_BoxTimer.Rows[i].Selected = true;
						btn_BoxTimerLoeschen.Enabled = true;
						return;
					}
					else
					{
						btn_BoxTimerLoeschen.Enabled = false;
					}
				}
			}
			else
			{
				btn_BoxTimerLoeschen.Enabled = false;
			}
			// Runs for non-green bars, and also for green bars that found no box-timer row. A
			// local timer row matches when Start, Ende and BoxIP equal the bar's times and
			// RowText, and the first match stops the loop.
			var loopTo1 = dgv_Timer.Rows.Count - 1;
			for (int i = 0; i <= loopTo1; i++)
			{
				if ((Conversions.ToBoolean(Operators.AndObject(Operators.AndObject(Operators.CompareObjectEqual(dgv_Timer.Rows[i].Cells["Start"].Value, hoverBar.FromTime, false), Operators.CompareObjectEqual(dgv_Timer.Rows[i].Cells["Ende"].Value, hoverBar.ToTime, false)), Operators.CompareObjectEqual(dgv_Timer.Rows[i].Cells["BoxIP"].Value, hoverBar.RowText, false)))))
				{
					dgv_Timer.Rows[i].Selected = true;
					btn_TimerBearbeiten.Enabled = true;
					btn_TimerLoeschen.Enabled = true;
					break;
				}
				else
				{
					btn_TimerBearbeiten.Enabled = false;
					btn_TimerLoeschen.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Rebuilds all bars for the chosen range: it starts at midnight of the picked date and
		/// ends at 23:59 of the last of nud_GantChart days. A picked date of the 5th with 3 days
		/// gives the 5th 00:00 to the 7th 23:59.
		/// </summary>
		public void dtp_GantChartValueChanged(object sender, EventArgs e)
		{
			GanttChart GC = ganttChart1;
			GC.FromDate = dtp_GantChart.Value.Date;
			GC.ToDate = dtp_GantChart.Value.Date.AddDays(Convert.ToDouble(decimal.Subtract(nud_GantChart.Value, 1))).AddHours(23).AddMinutes(59);
			GC.RemoveBars();
			GC.GridColor = new Pen(Color.DarkBlue);
			List<BarInformation> BarList = new List<BarInformation>();
			//Timer
			var TimerRows = m_dt_Timer.Select("(Start > #" + GetDBDate(GC.FromDate) +  "# Or Ende > #" + GetDBDate(GC.FromDate) + "#) AND (TimerType='RO' OR TimerType='RR') AND TimerAktiv = 'True'");
			int TimerRangeEnd = TimerRows.Length - 1;
			for (int TimerLoop = 0; TimerLoop <= TimerRangeEnd; TimerLoop++)
			{
				DataRow TimerRow = TimerRows[TimerLoop];
				int BoxEintragIndex = 0;
				try
				{
					// The chart row index is the position of the box row with the timer's IP. An
					// IP with no box row throws on [0] and falls back to row 0.
					BoxEintragIndex = (m_dt_Dbox.Rows.IndexOf(m_dt_Dbox.Select("IP = '" + TimerRow["DBoxIP"] + "'")[0]));
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					BoxEintragIndex = 0;
					ProjectData.ClearProjectError();
				}
				Color ChartColor;
				if ((Operators.ConditionalCompareObjectEqual(TimerRow["RecordAktiv"], true, false)))
				{
					ChartColor = Color.Red;
				}
				else
				{
					ChartColor = Color.BlueViolet;
				}
				BarList.Add(new BarInformation(Conversions.ToString(TimerRow["DboxIP"]), Conversions.ToDate(TimerRow["Start"]), Conversions.ToDate(TimerRow["Ende"]), ChartColor, Color.Khaki, BoxEintragIndex));
			}
			foreach (DataRow DB in m_dt_Dbox.Rows)
			{
				// Boxes that fail the ping contribute no bars. GetTimerList is late-bound on HttpD
				// and takes its argument by reference, so any change it makes is written back into
				// the row's IP.
				if (Ping(Conversions.ToString(DB["IP"]), 50))
				{
					object[] TimerListArgs = new object[] { RuntimeHelpers.GetObjectValue(DB["IP"]) };
					bool[] TimerListCopyBack = new bool[] { true };
					object TimerList = NewLateBinding.LateGet(HttpD, null, "GetTimerList", TimerListArgs, null, null, TimerListCopyBack);
					if (TimerListCopyBack[0])
					{
						DB["IP"] = RuntimeHelpers.GetObjectValue(TimerListArgs[0]);
					}
					// dt_BoxTimer is replaced for each reachable box, so after the loop it holds
					// the last box's list.
					this.dt_BoxTimer = (System.Data.DataTable)TimerList;
					// Only RECORD events that start or stop after the range start become green
					// bars.
					var BoxTimer = dt_BoxTimer.Select("(AlarmTime > #" + GetDBDate(GC.FromDate) + "# Or StopTime > #" + GetDBDate(GC.FromDate) + "#) AND EventType = 'RECORD'");
					int BoxTimerRangeEnd = BoxTimer.Length - 1;
					for (int BoxTimerLoop = 0; BoxTimerLoop <= BoxTimerRangeEnd; BoxTimerLoop++)
					{
						DataRow BoxTimerRow = BoxTimer[BoxTimerLoop];
						int BoxEintragIndex = (m_dt_Dbox.Rows.IndexOf(m_dt_Dbox.Select("IP = '" + DB["IP"] + "'")[0]));
						Color ChartColor = Color.Green;
						BarList.Add(new BarInformation(Conversions.ToString(DB["IP"]), Conversions.ToDate(BoxTimerRow["AlarmTime"]), Conversions.ToDate(BoxTimerRow["StopTime"]), ChartColor, Color.Khaki, BoxEintragIndex));
					}
				}
			}
			foreach (BarInformation ChartPart in BarList)
			{
				// Each BarInformation is also passed as the bar's value, which is what the mouse
				// handlers read back through MouseOverRowValue.
				GC.AddChartBar(ChartPart.RowText, ChartPart, ChartPart.FromTime, ChartPart.ToTime, ChartPart.Color, ChartPart.HoverColor, ChartPart.Index);
			}
			GC = null;
		}

		/// <summary>
		/// Toggles between the table and the chart by the button text, and keeps both buttons' text
		/// the same. Opening the chart disables the timer buttons until hovering selects a row,
		/// then draws the chart. Going back re-runs the tab and selection handlers so the table's
		/// button states are restored.
		/// </summary>
		public void Btn_GantChartShow1Click(object sender, EventArgs e)
		{
			if (Operators.CompareString(btn_GantChartShow1.Text, "Übersicht", false) == 0)
			{
				btn_GantChartShow1.Text = "Tabelle";
				btn_GantChartShow2.Text = "Tabelle";
				tp_OpenUI_14.Show();
				tc_OpenUI.SelectedIndex = 13;
				btn_BoxTimerLoeschen.Enabled = false;
				btn_TimerBearbeiten.Enabled = false;
				btn_TimerLoeschen.Enabled = false;
				dtp_GantChartValueChanged(null, null);
			}
			else
			{
				Tc_ControlSelectedIndexChanged(null, null);
				Dgv_TimerSelectionChanged(null, null);
				btn_GantChartShow1.Text = "Übersicht";
				btn_GantChartShow2.Text = "Übersicht";
			}
		}

		/// <summary>
		/// Box timers (green) only get a dialog pointing to the box's own web interface. For local
		/// timers it switches to the timer tab and clicks the edit button, which acts on the row
		/// the mouse-move handler selected.
		/// </summary>
		public void GanttChart1MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (ganttChart1.MouseOverRowValue == null)
			{
				return;
			}
			BarInformation hoverBar = (BarInformation)ganttChart1.MouseOverRowValue;
			if ((hoverBar.Color == Color.Green))
			{
				InfoBox.ShowDialog("BoxTimer bitte im Webinterface bearbeiten", "Boxtimer", "Änderungen an BoxTimern werden von u-Grabber nicht unterstützt." + CRLF + "Bitte das Webinterface nutzen: http://" + hoverBar.RowText, InfoBoxIcons.InfoMessageIcon.Settings, 0, false);
				return;
			}
			tp_OpenUI_2.Show();
			tc_OpenUI.SelectedIndex = 1;
			tc_Timer.SelectedIndex = 0;
			btn_TimerBearbeiten.PerformClick();
		}
	}
}
