/*
 * Loads a TV movie guide into the form's shared table m_dt_MG on a BackgroundWorker and then shows
 * it in the MovieGuide tab. The worker's string argument picks the source: a web address to
 * download and maybe unzip, "LoadXML" for the saved copy, "LoadDynamic:" for the clsDynamicMguide
 * downloader, "ImportCF:" for an Access database that is first rewritten as a text guide, or
 * "FromFile:" for a local text or zip file. Most sources end by saving the table to
 * Settings.DataBaseMGXML. The completed handler then binds the channel list, programme grid and
 * detail fields to m_dt_MG through dv_MG. The button handlers start the worker and disable both
 * buttons until that handler re-enables them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ICSharpCode.SharpZipLib.Zip;
using u_Grabber.My;



namespace u_Grabber
{
	public partial class MainForm : Form
	{
		
		#region "background-worker für das Einlesen des MovieGuides"
		
		/// <summary>
		/// Runs on the worker thread and branches on the argument string, testing for a web address
		/// first, then the exact text "LoadXML", then the prefixes "LoadDynamic:", "ImportCF:" and
		/// "FromFile:". e.Result starts as true and is set to false by each failure path; the
		/// completed handler reads it to choose its log message. Every branch replaces m_dt_MG,
		/// which the completed handler then binds.
		/// </summary>
		public void Bgw_MovieGuideDoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = true;
			string strMGPath = e.Argument.ToString();
		
			if (FileOperation.Check_Web_Adress(strMGPath, true)) {
				try {
					// The temp file keeps the file name from the URL, so a download of
					// ".../mguide.zip" lands in the temp folder as mguide.zip.
					string strMGTmpFile = Path.GetFileName(strMGPath);
					this.ThreadLog("Download von: " + strMGPath);
					// Overwrites any earlier copy in the temp folder and gives the download 10000
					// ms before timing out; no progress dialog on this worker thread.
					MyProject.Computer.Network.DownloadFile(strMGPath, Path.Combine(Path.GetTempPath(), strMGTmpFile), "", "", false, 10000, true);
					if (File.Exists(Path.Combine(Path.GetTempPath(), strMGTmpFile))) {
						this.ThreadLog("Entpacke: " + strMGTmpFile);
						try {
							ZipEntry zipEntry;
							// The archive is opened only to read the name of its first entry;
							// extraction happens separately below through FastZip.
							using (ZipFile zipFile = new ZipFile(Path.Combine(Path.GetTempPath(), strMGTmpFile)))
								// Only the first entry of the archive is used; any further entries are
								// ignored. The archive is closed also when it has none.
								zipEntry = zipFile.GetEntry(zipFile[0].ToString());
							// The entry name is checked before anything is written, so a name such
							// as "..\x.txt" or a rooted path that would resolve outside the temp
							// folder aborts the import.
							if (!IsPathInsideFolder(Path.GetTempPath(), zipEntry.Name)) {
								throw new Exception("Ungültiger Dateiname im Archiv: " + zipEntry.Name);
							}
							FastZip fz = new FastZip();
							// The third argument is FastZip's file filter, built from the entry
							// name so extraction targets that entry. Afterwards strMGTmpFile names
							// the extracted file instead of the archive.
							fz.ExtractZip(Path.Combine(Path.GetTempPath(), strMGTmpFile), Path.GetTempPath(), zipEntry.Name);
							strMGTmpFile = zipEntry.Name;
						} catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							// This message means the file opened is not a zip archive; it is then
							// parsed as plain text, because strMGTmpFile still names the
							// downloaded file.
							if (Operators.CompareString(ex.Message, "Cannot find central directory", false) == 0) {
								this.ThreadLog("Datei nicht gepackt");
							} else {
								// Any other unzip error is rethrown to the outer catch, which logs
								// it and sets e.Result to false.
								throw new Exception();
							}
							
							ProjectData.ClearProjectError();
						}
						this.ThreadLog("Erstelle Datentabelle");
						this.m_dt_MG = FileOperation.CreateDTFromMovieGuide(Path.Combine(Path.GetTempPath(), strMGTmpFile), this.SetStandardDays);
					}
					
					// The logged range comes from the Start values of the first and last rows,
					// e.g. "MovieGuide vom 01.01. 06:00 bis 07.01. 23:30" for a guide whose rows
					// run in start order.
					if (this.m_dt_MG.Rows.Count > 0)
						this.ThreadLog("MovieGuide vom {0} bis {1} eingelesen", new object[] {
							                            this.m_dt_MG.Rows[0]["Start"],
							                            this.m_dt_MG.Rows[this.m_dt_MG.Rows.Count - 1]["Start"]
						                            });
					// Saving here writes the same file the "LoadXML" branch reads back, so a later
					// start can reuse the guide without downloading it again.
					if (FileOperation.SaveTableToXML(Settings.DataBaseMGXML, this.m_dt_MG)) {
						this.ThreadLog("MovieGuide gespeichert: " + Settings.DataBaseMGXML);
					}
				} catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					this.ThreadLog("Fehler beim Download des Movieguide");
					this.ThreadLog(ex.Message + Constants.vbCrLf + ex.StackTrace);
					e.Result = false;
					ProjectData.ClearProjectError();
				}

			} else if (Operators.CompareString(strMGPath, "LoadXML", false) == 0) {
				this.ThreadLog("Lade MovieGuide-XML");
				// An empty table with the guide's columns is created first, and the saved XML is
				// then loaded into it.
				this.m_dt_MG = FileOperation.CreateDTFromMovieGuide();
				FileOperation.LoadTableFromXML(Settings.DataBaseMGXML, this.m_dt_MG);
			} else if (strMGPath.StartsWith("LoadDynamic:")) {
				this.ThreadLog("Lade MovieGuide Dynamisch");
				// The prefix is removed, so only the address after "LoadDynamic:" reaches the
				// downloader.
				var pririza_downloader = new clsDynamicMguide(strMGPath.Replace("LoadDynamic:", ""));
				pririza_downloader.ShowDebugLog = this.ShowDebugLog;
				// The handler is attached for the length of this download and detached again once
				// the table has been built.
				pririza_downloader.WriteLog += this.WriteLog;

				// Each comma-separated entry of DynSender is added to DoNotImport; "A,,B" also
				// adds an empty string between the two names.
				if (Operators.CompareString(this.config.ReadString("Movieguide", "DynSender", ""), "", false) != 0) {
					string dynSender = this.config.ReadString("Movieguide", "DynSender", "");
					string[] dynSenderNames = dynSender.Split(',');
					for (int i = 0; i < dynSenderNames.Length; i++) {
						pririza_downloader.DoNotImport.Add(dynSenderNames[i]);
					}
				}
				
				 // Each setting falls back to the downloader's current value, so a missing key
				 // leaves that property unchanged.
				 pririza_downloader.DataPattern = 
					this.config.ReadString( "Movieguide", "DynDataPattern", pririza_downloader.DataPattern );
				 pririza_downloader.YearPattern = 
					this.config.ReadString( "Movieguide", "DynYearPattern", pririza_downloader.YearPattern );
				 pririza_downloader.AllEPG = 
					this.config.ReadBoolean( "Movieguide", "DynEPGbyID", pririza_downloader.AllEPG );

				pririza_downloader.YearOverride = this.config.ReadInteger( "Movieguide",
				                                                         "DynYear", 0 );

				// StartDownload returns before the data is complete, so the worker thread polls
				// DownloadComplete every 100 ms and waits as long as the flag stays false.
				pririza_downloader.StartDownload();

				while (!pririza_downloader.DownloadComplete) {
					Thread.Sleep(100);
				}
				
				this.ThreadLog("Erstelle Datentabelle");
				this.m_dt_MG = FileOperation.CreateDTFromMovieGuide();

				// Copies each downloaded row into the shared table's columns, renaming fields on
				// the way (Inhalt to Beschreibung, Laenge to Länge, Jahr to Produktionsjahr, Land
				// to Produktionsland).
				foreach (DataRow pririza_dr in pririza_downloader.DTMovieGuide.Rows) {
					DataRow row_mg = this.m_dt_MG.NewRow();

					row_mg["Sender"] = pririza_dr["Sender"];
					row_mg["Titel"] = pririza_dr["Titel"];
					row_mg["Start"] = pririza_dr["Start"];
					// The end time is the start plus the running time in minutes, e.g. Start 20:15
					// with Laufzeit 90 gives Ende 21:45.
					row_mg["Ende"] = Conversions.ToDate(row_mg["Start"]).AddMinutes(Conversions.ToInteger(pririza_dr["Laufzeit"]));
					row_mg["Beschreibung"] = pririza_dr["Inhalt"];
					row_mg["Länge"] = pririza_dr["Laenge"];
					row_mg["Darsteller"] = pririza_dr["Darsteller"];
					row_mg["Genre"] = pririza_dr["Genre"];
					row_mg["Produktionsjahr"] = pririza_dr["Jahr"];
					row_mg["Produktionsland"] = pririza_dr["Land"];
					row_mg["Regie"] = pririza_dr["Regie"];

					this.m_dt_MG.Rows.Add(row_mg);
				}
					
				if (this.m_dt_MG.Rows.Count > 0)
					this.ThreadLog("MovieGuide vom {0} bis {1} eingelesen",
					               new object[] {
					               	this.m_dt_MG.Rows[0]["Start"],
					               	this.m_dt_MG.Rows[this.m_dt_MG.Rows.Count - 1]["Start"]
					               });
					
				if (FileOperation.SaveTableToXML(Settings.DataBaseMGXML, this.m_dt_MG)) {
					this.ThreadLog("MovieGuide gespeichert: " + Settings.DataBaseMGXML);
				}
				
				pririza_downloader.WriteLog -= this.WriteLog;
				pririza_downloader = null;
			} else {
				// The ClickFinder database is queried over OLE DB and the rows are rewritten as a
				// text guide in the temp folder, which then goes through the same text parser as a
				// downloaded file.
				if (strMGPath.StartsWith("ImportCF:")) {
					if (File.Exists(strMGPath.Replace("ImportCF:", ""))) {
					
						try {
							this.ThreadLog("Verbinde mit Datenbank...");
							OleDbConnectionStringBuilder oledbConnBuilder = new OleDbConnectionStringBuilder();
							oledbConnBuilder["Provider"] = "Microsoft.Jet.OLEDB.4.0";
							oledbConnBuilder["Data Source"] = strMGPath.Replace("ImportCF:", "");
							string strSQL;
							List<string> senderParams = new List<string>();
                            
                            // A Sender setting of "*" (also the default when the key is missing)
                            // selects every channel; otherwise one LIKE condition per listed
                            // channel is joined with OR.
                            if (Operators.CompareString(this.config.ReadString("Movieguide", "Sender", "*"), "*", false) == 0) {
                                strSQL = "Select * FROM TVDaten";
							} else {
                                strSQL = "Select * FROM TVDaten WHERE ";
								foreach (string senderName in this.config.ReadString("Movieguide", "Sender").Split(new [] {
									','
								})) {
									// Empty entries are skipped, so "ARD,,ZDF" yields two
									// conditions and two parameters.
									if (!String.IsNullOrEmpty(senderName)) {
										strSQL = strSQL + "SenderKennung LIKE ? OR ";
										senderParams.Add(senderName);
									}
								}
								this.ThreadLog("Senderauswahl auf folgende Sender begrenzt: " + this.config.ReadString("Movieguide", "Sender"));
								// Trailing characters from the set O, R, W, H, E and space are
								// removed. "... LIKE ? OR " loses " OR " and stops at '?'; if no
								// condition was added, "TVDaten WHERE " loses " WHERE " and stops
								// at 'n'.
								strSQL = strSQL.TrimEnd(new [] {
									'O',
									'R',
									' ',
									'W',
									'H',
									'E'
								});
							}
							strSQL = strSQL + " ORDER BY Beginn ASC";
							OleDbConnection myConnection = new OleDbConnection(oledbConnBuilder.ConnectionString);
							OleDbCommand myCommand = new OleDbCommand(strSQL, myConnection);
							// OLE DB parameters are positional, so they are added in the same
							// order as the '?' placeholders; the name "?" carries no meaning.
							foreach (string senderParam in senderParams) {
								myCommand.Parameters.AddWithValue("?", senderParam);
							}
							DataSet myDataSet = new DataSet();
							OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
							myAdapter.Fill(myDataSet, "TVDaten");
							string strMGTmpFile = Path.Combine(Path.GetTempPath(), "mguide_ds_CF.txt");
							using (StreamWriter objMovieGuide = new StreamWriter(strMGTmpFile, false, Encoding.UTF8)) {
								this.ThreadLog("Erstelle " + strMGTmpFile);
								foreach (DataRow myRow in myDataSet.Tables[0].Rows) {
									// Each programme becomes a block of lines with a blank line at
									// the end, starting with a header such as "ARD: 24.12./20:15"
									// from the channel code and start time.
									objMovieGuide.WriteLine("{0}: {1}/{2}", myRow["SenderKennung"],
									                        Strings.Format(myRow["Beginn"], "dd.MM."),
									                        Strings.Format(myRow["Beginn"], "HH:mm"));
									objMovieGuide.WriteLine("Titel: {0}", myRow["Sendung"]);
									// The running time is Ende minus Beginn, with its hours and
									// minutes read by late binding and padded to two digits, e.g.
									// 20:15 to 22:05 gives "01:50".
									objMovieGuide.WriteLine("Episode: {0} - Genre: {1} - Länge: {2}:{3} Stunden",
									                        myRow["Originaltitel"],
									                        myRow["Genre"],
									                        Strings.Format(Conversions.ToInteger(NewLateBinding.LateGet(Operators.SubtractObject(myRow["Ende"],
									                                                                                                             myRow[
									                                                                                                             	"Beginn"]),
									                                                                                             null, "hours", new object[0], null, null,
									                                                                                             null)), "00"),
									                        Strings.Format(Conversions.ToInteger(NewLateBinding.LateGet(Operators.SubtractObject(myRow["Ende"],
									                                                                                                             myRow["Beginn"]),
									                                                                                             null, "minutes", new object[0], null, null,
									                                                                                             null)), "00"));
									objMovieGuide.WriteLine(
									                          "Produktionsland: {0} - Produktionsjahr: {1} - Regie: {2}",
									                          myRow["Herstellungsland"], myRow["Herstellungsjahr"],
									                          myRow["Regie"]);
									// Flag texts are concatenated and the last '/' trimmed, e.g.
									// 16:9 and stereo set with the rest false gives "Bild- und
									// Tonformate: 16:9/Stereo".
									objMovieGuide.WriteLine(String.Format(
									                          "Bild- und Tonformate: {0}{1}{2}{3}{4}{5}",
									                          Interaction.IIf(Operators.ConditionalCompareObjectEqual(myRow["F16zu9"], true, false),
									                                          "16:9/", "4:3/"),
									                          Interaction.IIf(Operators.ConditionalCompareObjectEqual(myRow["stereo"], true, false),
									                                          "Stereo/", "Mono/"),
									                          Interaction.IIf(Operators.ConditionalCompareObjectEqual(myRow["dolbysuround"], true, false),
									                                          "Dolby Surround/", ""),
									                          Interaction.IIf(Operators.ConditionalCompareObjectEqual(myRow["zweikanalton"], true, false),
									                                          "Zweikanalton/", ""),
									                          Interaction.IIf(Conversions.ToBoolean(myRow["Dolby"]), "Dolby/", ""),
									                          Interaction.IIf(Operators.ConditionalCompareObjectEqual(myRow["DolbyDigital"], true, false),
									                                          "Dolby Digital/", "")).TrimEnd(new [] {
									                                                                       	'/'
									                                                                       }));
									// Cast entries separated by ';' are written as a
									// comma-separated list.
									objMovieGuide.WriteLine(String.Format("Darsteller: {0}", myRow["Darsteller"]).Replace(";", ", "));
									// HTML breaks and line breaks become spaces so the description
									// stays on a single line inside the block.
									objMovieGuide.WriteLine(Conversions.ToString(myRow["Beschreibung"]).Replace("<br>", " ").Replace("\r", "").Replace("\n", " "));
									objMovieGuide.WriteLine();
								}
								objMovieGuide.Flush();
							}
							this.ThreadLog("Erstelle Datentabelle");
							// The generated text file is parsed the same way as a downloaded
							// guide, with the SetStandardDays setting passed through.
							this.m_dt_MG = FileOperation.CreateDTFromMovieGuide(strMGTmpFile, this.SetStandardDays);
							if (this.m_dt_MG.Rows.Count > 0) {
								this.ThreadLog("MovieGuide vom {0} bis {1} eingelesen", new object[] {
									                            this.m_dt_MG.Rows[0]["Start"],
									                            this.m_dt_MG.Rows[this.m_dt_MG.Rows.Count - 1]["Start"]
								                            });
							}
							if (FileOperation.SaveTableToXML(Settings.DataBaseMGXML, this.m_dt_MG)) {
								this.ThreadLog("MovieGuide gespeichert: " + Settings.DataBaseMGXML);
							}
							myConnection.Dispose();
							myDataSet.Dispose();
							myAdapter.Dispose();
						} catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							this.ThreadLog("Fehler beim Import des Movieguide");
							this.ThreadLog(ex.Message + Constants.vbCrLf + ex.StackTrace);
							e.Result = false;
							ProjectData.ClearProjectError();
						}
					} else {
						// A missing database file is logged and reported as a failure without
						// touching the existing table.
						this.ThreadLog("ClickFinder Datenbank nicht gefunden");
						e.Result = false;
					}
					
				} else if ((strMGPath.StartsWith("FromFile:")
				           & File.Exists(strMGPath.Replace("FromFile:", "")))) {
					try {
						strMGPath = strMGPath.Replace("FromFile:", "");
						string strMGTmpFile = Path.GetFileName(strMGPath);
						this.ThreadLog("Entpacke: " + strMGTmpFile);
						try {
							ZipEntry zipEntry;
							using (ZipFile zipFile = new ZipFile(strMGPath))
								zipEntry = zipFile.GetEntry(zipFile[0].ToString());
							if (!IsPathInsideFolder(Path.GetTempPath(), zipEntry.Name)) {
								throw new Exception("Ungültiger Dateiname im Archiv: " + zipEntry.Name);
							}
							FastZip fz = new FastZip();
							fz.ExtractZip(strMGPath, Path.GetTempPath(), zipEntry.Name);
							// After extraction the path points at the unpacked entry in the temp
							// folder; if the file is not an archive, the catch below leaves the
							// original path so the file is read directly.
							strMGPath = Path.Combine(Path.GetTempPath(), zipEntry.Name);
						} catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							if (Operators.CompareString(ex.Message, "Cannot find central directory", false) == 0) {
								this.ThreadLog("Datei nicht gepackt");
							} else {
								throw new Exception("Fehler beim entpacken: " + ex.Message);
							}
							ProjectData.ClearProjectError();
						}
						this.ThreadLog("Erstelle Datentabelle");
						this.m_dt_MG = FileOperation.CreateDTFromMovieGuide(strMGPath, this.SetStandardDays);
						if (this.m_dt_MG.Rows.Count > 0) {
							this.ThreadLog("MovieGuide vom {0} bis {1} eingelesen", new object[] {
								                            this.m_dt_MG.Rows[0]["Start"],
								                            this.m_dt_MG.Rows[this.m_dt_MG.Rows.Count - 1]["Start"]
							                            });
						}
						if (FileOperation.SaveTableToXML(Settings.DataBaseMGXML, this.m_dt_MG)) {
							this.ThreadLog("MovieGuide gespeichert: " + Settings.DataBaseMGXML);
						}
					} catch (Exception ex) {
						ProjectData.SetProjectError(ex);
						this.ThreadLog("Fehler beim einlesen des Movieguide");
						this.ThreadLog(ex.Message + Constants.vbCrLf + ex.StackTrace);
						// On failure the table is replaced with an empty one so the completed
						// handler has a table with the expected columns to bind.
						this.m_dt_MG = FileOperation.CreateDTFromMovieGuide();
						e.Result = false;
						ProjectData.ClearProjectError();
					}
				} else {
					// Reached when the argument matches none of the known forms, including a
					// "FromFile:" path that does not exist.
					this.ThreadLog("Keine Aktion durchführbar");
					e.Result = false;
				}
			}
		}
		
		/// <summary>
		/// Runs on the UI thread after the worker. It rebuilds the channel list from m_dt_MG,
		/// filters dv_MG to the first channel and rebinds the detail controls, whatever e.Result
		/// was.
		/// </summary>
		public void Bgw_MovieGuideRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try {
				// The success message is logged only with the debug log enabled; a failure is
				// always logged.
				if (Conversions.ToBoolean(Operators.AndObject(this.cb_ShowDebugLog.Checked, Operators.NotObject(Operators.CompareObjectEqual(e.Result, false, false))))) {
					this.ThreadLog("MovieGuide geladen");
				} else if (Operators.ConditionalCompareObjectEqual(e.Result, false, false)) {
					this.ThreadLog("Fehler beim Laden des Movieguide!");
				}
				this.dv_MG.Table = this.m_dt_MG;
				DataSet dsMG = this.m_dt_MG.DataSet;
                DataSetHelper MyDSHelper = new DataSetHelper(ref dsMG);
				this.dgv_sender_mg.AutoGenerateColumns = false;
				this.dgv_sender_mg.Columns[0].DataPropertyName = "Sender";
				// The channel grid shows each channel that still has a programme ending after now,
				// in the DataTable date-literal form #yyyy.MM.dd HH:mm#.
				this.dgv_sender_mg.DataSource = MyDSHelper.SelectDistinct("SenderlisteMG", this.m_dt_MG, "Sender", "Ende >  #" + Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm") + "#");
				// The first channel is preselected. With an empty channel list, reading row 0
				// throws, and the catch below logs it instead of binding.
				this.dv_MG.RowFilter = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("Sender = '", EscapeFilterValue(this.dgv_sender_mg.Rows[0].Cells[0].Value)), "' AND Ende >  #"), Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm")), "#"));
				this.dgv_MG_StartSendung.AutoGenerateColumns = false;
				this.dgv_MG_StartSendung.Columns[0].DataPropertyName = "Start";
				this.dgv_MG_StartSendung.Columns[1].DataPropertyName = "Titel";
				this.dgv_MG_StartSendung.Columns[2].DataPropertyName = "Ende";
				this.dgv_MG_StartSendung.DataSource = this.dv_MG;
				
				// Existing bindings are removed first because this handler runs after every load,
				// and WinForms rejects a second binding to the same control property.
				this.tb_MG_Inhalt.DataBindings.Clear();
				this.tb_MG_Genre.DataBindings.Clear();
				this.tb_MG_Episode.DataBindings.Clear();
				this.tb_MG_Ende.DataBindings.Clear();
				this.tb_MG_jahr.DataBindings.Clear();			    
				this.tb_MG_Darsteller.DataBindings.Clear();		    
				this.tb_MG_Laenge.DataBindings.Clear();        
				this.tb_MG_Regie.DataBindings.Clear();
				this.rb_MG_Bild16zu9.DataBindings.Clear();    
				this.cb_MG_DolbyDigital.DataBindings.Clear();
				this.cb_MG_DolbySorround.DataBindings.Clear();
				this.cb_MG_Mono.DataBindings.Clear();	    
				this.cb_MG_Stereo.DataBindings.Clear();	    
				this.cb_MG_Zweikanal.DataBindings.Clear();  
				
				// Detail fields are bound only when at least one channel is listed.
				if (this.dgv_sender_mg.Rows.Count > 0) {
					this.tb_MG_Inhalt.DataBindings.Add("Text", this.dv_MG, "Beschreibung");
					this.tb_MG_Genre.DataBindings.Add("Text", this.dv_MG, "Genre");
					this.tb_MG_Episode.DataBindings.Add("Text", this.dv_MG, "Episode");
					this.tb_MG_Ende.DataBindings.Add("Text", this.dv_MG, "Ende");
					this.tb_MG_jahr.DataBindings.Add("Text", this.dv_MG, "Produktionsjahr");
					this.tb_MG_Darsteller.DataBindings.Add("Text", this.dv_MG, "Darsteller");
					this.tb_MG_Laenge.DataBindings.Add("Text", this.dv_MG, "Länge");        
					this.tb_MG_Regie.DataBindings.Add("Text", this.dv_MG, "Regie");
					this.rb_MG_Bild16zu9.DataBindings.Add("Checked", this.dv_MG, "16zu9");    
					this.cb_MG_Mono.DataBindings.Add("Checked", this.dv_MG, "Mono");
					this.cb_MG_Stereo.DataBindings.Add("Checked", this.dv_MG, "Stereo");    
					this.cb_MG_DolbyDigital.DataBindings.Add("Checked", this.dv_MG, "DolbyDigital");
					this.cb_MG_DolbySorround.DataBindings.Add("Checked", this.dv_MG, "DolbySurround");
					this.cb_MG_Zweikanal.DataBindings.Add("Checked", this.dv_MG, "Zweikanalton");
				}
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				this.ThreadLog("Fehler beim laden des MovieGuides");
				if (this.cb_ShowDebugLog.Checked)
					this.ThreadLog(ex.Message + Constants.vbCrLf + ex.StackTrace);
				ProjectData.ClearProjectError();
			} finally {
				this.btn_MG_Download.Enabled = true;
				this.btn_MG_FromFile.Enabled = true;
			}
		}
		
		/// <summary>
		/// Empty handler; no progress is reported during loading.
		/// </summary>
		public void Bgw_MovieGuideProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}
		
		/// <summary>
		/// Checks that relativePath, resolved against baseFolder, stays inside that folder. The
		/// trailing separator keeps "C:\Temp" from matching "C:\Temp2\a.txt"; a rooted relativePath
		/// replaces the base in Path.Combine and so fails the check. The comparison ignores case.
		/// </summary>
		private static bool IsPathInsideFolder(string baseFolder, string relativePath)
		{
			string basePath = Path.GetFullPath(baseFolder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				basePath += Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}
		
		#endregion "background-worker"
		
		#region "MovieGuide-events"
		
		/// <summary>
		/// Re-filters the programme view to the selected channel, to programmes not yet ended, and
		/// to titles containing the search text.
		/// </summary>
		public void Dgv_sender_mgSelectionChanged(object sender, EventArgs e)
		{
			// Returns early while the grid is empty or nothing is selected, since the filter needs
			// the selected row's channel.
			if (this.dgv_sender_mg.Rows.Count == 0)
				return;
			if (this.dgv_sender_mg.SelectedRows.Count < 1)
				return;
			// Single quotes in the channel name and search text are doubled so they stay inside the
			// quoted values; % and * in the text still act as wildcards.
			this.dv_MG.RowFilter = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("Sender = '", EscapeFilterValue(this.dgv_sender_mg.SelectedRows[0].Cells[0].Value)), "' AND Ende >  #"), Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm")), "# AND Titel LIKE '%"), this.tb_MG_Search.Text.Replace("'", "''")), "%'"));
		}

		public void Rb_MG_Bild16zu9CheckedChanged(object sender, EventArgs e)
		{
			// Keeps the 4:3 button the opposite of the 16:9 button bound to the table.
			this.rb_MG_Bild4zu3.Checked = !this.rb_MG_Bild16zu9.Checked;
		}
		
		/// <summary>
		/// The button's caption selects the worker argument: "Download" passes the address as it
		/// stands, "Dynamisch" adds the "LoadDynamic:" prefix, and any other caption adds
		/// "ImportCF:" to the ClickFinder path.
		/// </summary>
		public void Btn_MG_DownloadClick(object sender, EventArgs e)
		{
			if (Operators.CompareString(this.btn_MG_Download.Text, "Download", false) == 0) {
                this.bgw_MovieGuide.RunWorkerAsync(this.tb_MG_Downloadadress.Text);
			} else if (Operators.CompareString(this.btn_MG_Download.Text, "Dynamisch", false) == 0) {
                this.bgw_MovieGuide.RunWorkerAsync("LoadDynamic:" + this.tb_MG_DynamicAddress.Text);
            } else {
				this.bgw_MovieGuide.RunWorkerAsync("ImportCF:" + this.tb_MG_ClickFinderPath.Text);
			}
			
			this.btn_MG_Download.Enabled = false;
			this.btn_MG_FromFile.Enabled = false;
		}
		
		public void Btn_MG_FromFileClick(object sender, EventArgs e)
		{
			// The dialog's filter is swapped for text and zip files only while this dialog is
			// open, and the saved filter is restored afterwards, whether or not a file was chosen.
			string savedFilter = this.ofd_UnixEdit.Filter;
			this.ofd_UnixEdit.Filter = "Textdateien|*.txt|gepackte Dateien|*.zip";
			this.ofd_UnixEdit.FilterIndex = 0;
			if (this.ofd_UnixEdit.ShowDialog() == DialogResult.OK) {
                // As with the download button, both stay disabled until the completed handler.
                this.bgw_MovieGuide.RunWorkerAsync("FromFile:" + this.ofd_UnixEdit.FileName);
                this.btn_MG_Download.Enabled = false;
                this.btn_MG_FromFile.Enabled = false;
			}
			this.ofd_UnixEdit.Filter = savedFilter;
			this.ofd_UnixEdit.FilterIndex = 3;
		}
		
		#endregion "MovieGuide-Events--"

	}
}
