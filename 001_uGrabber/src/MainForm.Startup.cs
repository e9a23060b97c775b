/*
 * Sets up the main window. The constructor builds the box and start-up table schemas, creates the
 * views and grid bindings, reads the web server host name from the INI file and wires events from
 * the helper objects. On Load it prepares the data folders and applies the settings, then loads
 * the timer, start-up and program tables from XML. It then starts the movie-guide load on a
 * background worker, syncs the autostart registry value and reads the command line. Change
 * handlers for the autostart box and the date controls are attached only at the very end, so the
 * values set during loading do not fire them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices;
using Microsoft.VisualBasic.MyServices.Internal;
using Microsoft.VisualBasic;
using u_Grabber.My;

namespace u_Grabber
{
	public partial class MainForm : Form
	{

		/// <summary>
		/// Each Dt_ setter swaps the backing table, but dv_MG, dv_DBox, dv_DB and dv_MG_Name2ID are
		/// built once in the constructor and keep pointing at the table that existed then.
		/// </summary>
		public DataTable Dt_MG {
			get { return m_dt_MG; }
			set { m_dt_MG = value; }
		}
		public DataTable Dt_Dbox {
			get { return m_dt_Dbox; }
			set { m_dt_Dbox = value; }
		}
		public DataTable Dt_StartUp {
			get { return m_dt_StartUp; }
			set { m_dt_StartUp = value; }
		}
		public DataTable Dt_DB {
			get { return m_dt_DB; }
			set { m_dt_DB = value; }
		}
		public DataTable Dt_MG_Name2ID {
			get { return m_dt_MG_Name2ID; }
			set { m_dt_MG_Name2ID = value; }
		}

		public DataTable Dt_EPG {
			get { return m_dt_EPG; }
			set { m_dt_EPG = value; }
		}

		/// <summary>
		/// Read-only: it returns the state of cb_UseWgetOnHD captured once at the end of loading.
		/// </summary>
		public bool UseWgetOnHD {
			get { return m_UseWgetOnHD; }
		}

		public DataTable Dt_Timer {
			get { return m_dt_Timer; }
			set { m_dt_Timer = value; }
		}

		public DataTable Dt_Programs {
			get { return m_dt_Programs; }
			set { m_dt_Programs = value; }
		}

		protected override void WndProc(ref Message m)
		{
			// Abfang für das schließen, wenn Tray-Icon angewählt ist
			try {
				// Only a close from the system menu or the title bar (WM_SYSCOMMAND with SC_CLOSE)
				// becomes a minimize, and only while cb_XtoTray is checked. Every other message
				// goes to the base handler. Close() called from code sends WM_CLOSE, so it still
				// closes the form.
				if (m.Msg == WM_SYSCOMMAND & m.WParam.ToInt32() == SC_CLOSE & cb_XtoTray.Checked) {
					WindowState = FormWindowState.Minimized;
				} else {
					base.WndProc(ref m);
				}
			} catch (Exception ex) {
				// Any exception from message handling, including one from base.WndProc, is
				// swallowed here so it never leaves the message loop.
				ProjectData.SetProjectError(ex);
				// Nix machen
				ProjectData.ClearProjectError();
			}
		}

		public DataSet ds_pmg = new DataSet("PMG");
		public BindingSource bs_pmg = new BindingSource();

		public bool SetSuspend = false;
		public string TaskName = "u-Grabber WakeUp.job";

		// Infos für WakeUp
		public System.DateTime LastStartUpTime = DateTime.Now;
		private System.Net.HttpListener _listener;
		private IAsyncResult _cycleResult;

		public WebServerAction.sAuthentification Authentification;

		public bool suspendRequest = false;
		public bool hibernateRequest = false;
		public bool logoffRequest = false;
		public bool shutdownRequest = false;
		public bool rebootRequest = false;
		public bool FTPClientDoubleClick = false;
		public bool FTPClientDirectoryOp = false;
		public int FTPTimeOut = 60000;

		public System.DateTime dTimerStart;
		public System.DateTime dTimerEnde;

		public bool TimerHandling = true;

		public string DBDirectory = string.Empty;
		public bool notify = true;
		public int LastSelectedIndex = 7;
		public int IconNumber = 0;

		public string EPGid = string.Empty;
		public bool SenderDoubleClick = false;

		private DataTable m_dt_MG = new DataTable("MovieGuide");
		private DataView dv_MG;
		private DataTable m_dt_Dbox = new DataTable("DBoxList");
		public DataView dv_DBox;
		private DataTable m_dt_StartUp = new DataTable("StartUp");
		private DataTable m_dt_DB = new DataTable("Datenbank");
		public DataView dv_DB;
		private DataTable m_dt_MG_Name2ID;
		public DataView dv_MG_Name2ID;
		private DataTable m_dt_EPG;
		public DataView dv_EPG;
		public BindingSource bs_epg;

		public DataTable dt_BoxTimer;
		private DataTable m_dt_Timer = new DataTable("Timer");
		private DataTable m_dt_Programs = new DataTable("Programme");

		public clsDbox DBox = new clsDbox();
		public clsSettings Settings = new clsSettings();
		public clsFileOperation FileOperation = new clsFileOperation();
		public clsHTTPD HttpD = new clsHTTPD();
		public clsTimer Timer = new clsTimer();
		public bool SetStandardDays = true;
		public clsMovieGuideMovie MovieGuideMovie = new clsMovieGuideMovie();

		public clsStreamingServer StreamingServer = new clsStreamingServer();

		// UDREC
		public cls_udrec udrec = new cls_udrec();
		private System.Diagnostics.Process p_Timer = new Process();

		public Thread tCloseCom;
		public System.Text.StringBuilder udrec_log = new System.Text.StringBuilder();
		public string timerp_log = string.Empty;
		public string strVLC = string.Empty;
		public string strVLCDB = string.Empty;

		/// <summary>
		/// A field initializer runs before the constructor body, so config is ready when the
		/// constructor reads the host name. The file is
		/// %APPDATA%\&lt;ProductName&gt;\&lt;ProductName&gt;-Optionen.ini.
		/// </summary>
		public u_Grabber.Org.Mentalis.Files.IniReader config = new u_Grabber.Org.Mentalis.Files.IniReader(System.IO.Path.Combine(MyProject.Application.GetEnvironmentVariable("APPDATA"), Application.ProductName + "\\" + Application.ProductName + "-Optionen.ini"));

		public int CountLines = 0;
		public bool ShowExceptionBox = false;

		public frmInfoBox InfoBox = new frmInfoBox();

		public string CRLF = System.Environment.NewLine;
		public bool SetConsoleOpen = false;
		public string LastRecordFileName = string.Empty;
		public string LastRecordFromBox = string.Empty;

		public string m_WebServerBL = "<a href=/>Übersicht</a>";
		public bool WebServerLog = false;

		public TreeNode LastSelectedTVChannel = null;

		string Hostname;

		string _Prefix;
		bool _WebServerRunning;

		public MainForm()
		{
			dv_MG = new DataView(m_dt_MG);
			dv_DBox = new DataView(m_dt_Dbox);
			dv_DB = new DataView(m_dt_DB);
			dv_MG_Name2ID = new DataView(m_dt_MG_Name2ID);
			tCloseCom = new Thread(CloseSerialPort);
			// If the INI has no Extras/Hostname entry, "*" is used.
			Hostname = config.ReadString("Extras", "Hostname", "*");

			_Prefix = string.Format("http://{0}:{1}/", Hostname, "8080");

			InitializeComponent();

			// Log output from the HTTP, file, recording and streaming helpers all goes through the
			// form's WriteLog.
			HttpD.WriteLog += WriteLog;
			FileOperation.WriteLog += WriteLog;
			udrec.WriteLog += WriteLog;
			StreamingServer.WriteLog += WriteLog;

			HttpD.BoxGuiChanged += BoxGuiChanged;
			HttpD.TimerChanged += TimerChanged;

			fsw_RecordSize.EnableRaisingEvents = false;
			// The combo box lists only the ports present at start-up; ports added later do not
			// appear.
			tb_ComName.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
			//Combo-Box Einträge in serielle Schnittstellen schreiben

			btn_Debug_Test.Visible = false;
			sbtn_ImportExport.Visible = false;

			// The web server option is disabled on systems where HttpListener cannot run.
			if (!System.Net.HttpListener.IsSupported) {
				cb_Webserver.Enabled = false;
			}

			// Symbole für ToolBar setzen
			kopierenToolStripMenuItem1.Image = kopierenToolStripMenuItem.Image;
			ausschneidenToolStripMenuItem1.Image = ausschneidenToolStripMenuItem.Image;
			einfügenToolStripMenuItem1.Image = einfügenToolStripMenuItem.Image;

			// The tab header size is set to zero width and one pixel height, so these pages are
			// switched from code rather than by their tabs.
			tc_OpenUI.ItemSize = new Size(0, 1);
			tc_Optionen.ItemSize = new Size(0, 1);
			tv_Optionen.ExpandAll();

			rtf_UnixEdit.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
			rtf_UnixEdit.ForeColor = System.Drawing.Color.Black;

			tsb_RecordStop.Enabled = false;

			//DBox - Box-Datatable erstellen.
			m_dt_Dbox.Columns.Add("IP", System.Type.GetType("System.String")).Unique = true;
			m_dt_Dbox.Columns.Add("BoxName", System.Type.GetType("System.String")).Unique = true;
			m_dt_Dbox.Columns.Add("telnet_user", System.Type.GetType("System.String"));
			m_dt_Dbox.Columns.Add("telnet_passwort", System.Type.GetType("System.String"));
			m_dt_Dbox.Columns.Add("UDP", System.Type.GetType("System.String")).Unique = true;
			m_dt_Dbox.Columns.Add("GUI", System.Type.GetType("System.String")).DefaultValue = BoxOption.BoxGui.unknown.ToString();
			m_dt_Dbox.Columns.Add("sofort_verbinden", System.Type.GetType("System.Boolean")).DefaultValue = false;
			m_dt_Dbox.Columns.Add("Record", System.Type.GetType("System.Boolean")).DefaultValue = false;
			m_dt_Dbox.Columns.Add("VLCisRunning", System.Type.GetType("System.Boolean")).DefaultValue = false;
			m_dt_Dbox.Columns.Add("IsNeutrinoHD", System.Type.GetType("System.Boolean")).DefaultValue = false;

			// UDP ports are handed out automatically: the first box gets 31341, the second 31351
			// and the third 31361.
			m_dt_Dbox.Columns["UDP"].AutoIncrement = true;
			m_dt_Dbox.Columns["UDP"].AutoIncrementSeed = 31341;
			m_dt_Dbox.Columns["UDP"].AutoIncrementStep = 10;

			m_dt_Dbox.Columns["BoxName"].AllowDBNull = false;
			m_dt_Dbox.Columns["IP"].AllowDBNull = false;

			dgv_dbox.AutoGenerateColumns = false;
			dgv_dbox.DataSource = dv_DBox;

			// Grid columns are mapped by index, so the designer's column order must match this
			// list. GUI, VLCisRunning and IsNeutrinoHD are not shown in the grid.
			dgv_dbox.Columns[0].DataPropertyName = "IP";
			dgv_dbox.Columns[1].DataPropertyName = "BoxName";
			dgv_dbox.Columns[2].DataPropertyName = "telnet_user";
			dgv_dbox.Columns[3].DataPropertyName = "telnet_passwort";
			dgv_dbox.Columns[4].DataPropertyName = "UDP";
			dgv_dbox.Columns[5].DataPropertyName = "sofort_verbinden";
			dgv_dbox.Columns[6].DataPropertyName = "Record";

			//DBox - StartUp Tabelle erstellen

			m_dt_StartUp.Columns.Add("Start", System.Type.GetType("System.DateTime"));
			m_dt_StartUp.Columns.Add("Ident", System.Type.GetType("System.String"));
			m_dt_StartUp.Columns.Add("WakeUp", System.Type.GetType("System.Boolean")).DefaultValue = false;

			dgv_StartUp.AutoGenerateColumns = false;
			dgv_StartUp.DataSource = m_dt_StartUp;
			// Column 0 of the start-up grid is the WakeUp checkbox and column 1 is the start time.
			dgv_StartUp.Columns[0].DataPropertyName = "WakeUp";
			dgv_StartUp.Columns[1].DataPropertyName = "Start";
			dgv_StartUp.Sort(dgv_StartUp.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
			// The grid sorts its list only once it has been shown; the view keeps the order meanwhile.
			m_dt_StartUp.DefaultView.Sort = "Start ASC";

			// Removing a start-up row runs Dt_StartUpRowDeleting before the row is gone.
			m_dt_StartUp.RowDeleting += Dt_StartUpRowDeleting;
			// Dt_DboxRowChanged runs on every add or edit of a box row, including rows loaded
			// later.
			m_dt_Dbox.RowChanged += Dt_DboxRowChanged;

			//Startzeiten-Tab initialisieren
			sc_ProgrammTab.Panel2MinSize = 200;
			sc_DB.Panel2MinSize = 230;

			lvwColumnSorter = new ListViewColumnSorter();
			lv_FTPFileList.ListViewItemSorter = lvwColumnSorter;

			bgw_Record.RunWorkerCompleted -= Bgw_RecordRunWorkerCompleted;

			// Keeps the picture box's first image in NoLogoImage.
			NoLogoImage = pb_SenderLogo.Image;

			// StartupNextInstance fires in this running instance when the application is launched
			// again.
			MyProject.Application.StartupNextInstance += ApplicationRestart;
			SystemEvents.PowerModeChanged += PowerModeChanged;

			// The date picker starts at now and can reach 365 days ahead; MinDate is one day
			// before now.
			DateFromTo.DateValue = System.DateTime.Now;
			DateFromTo.StartingDate = System.DateTime.Now;
			DateFromTo.EndingDate = DateFromTo.StartingDate.AddDays(365);
			DateFromTo.MinDate = System.DateTime.Now.AddDays(-1);
			DateFromTo.MaxDate = DateFromTo.StartingDate.AddDays(365);

			tb_UdrecPriority.SelectedIndex = 0;

			//neue Einträge für Optionsdialog in die Menüliste schreiben
			foreach (TreeNode n in tv_Optionen.Nodes) {
				if (Operators.ConditionalCompareObjectEqual(n.Tag, string.Empty, false)) {
					foreach (TreeNode n_sub in n.Nodes) {
						ToolStripItem newitem = OptionenMenuItem.DropDownItems.Add(n_sub.Text);
						newitem.Tag = n_sub.Tag;
						newitem.Name = n_sub.Name;
						newitem.Image = il_Icon_1.Images[n_sub.ImageIndex];
						newitem.Click += OptionenItemClick;
					}
				}
			}
		}

		//Neustart feststellen

		public void ApplicationRestart(object Sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs e)
		{
			// This runs when a second launch is redirected here. A visible tray icon means the
			// window is hidden, so the tray's restore item is clicked; otherwise the window is
			// only activated.
			ThreadLog("Restart: u-Grabber ist bereits aktiv");
			if (notifyIcon1.Visible) {
				cms_Tray_Wiederherstellen.PerformClick();
			} else {
				Activate();
			}
		}

		//Energie-Modus feststellen

		private void PowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
			// Only resume is handled, and only when the standby option is checked. Each program
			// row with a non-empty Execute and RunAfterResume set is then started.
			if (e.Mode == PowerModes.Resume) {
				//aus Ruhezustand kommend
				ThreadLog("Energie: u-Grabber aus Ruhezustand zurück");

				if (chk_Energie_Standby.Checked) {
					foreach (DataRow row in this.m_dt_Programs.Select("Execute <> '' and RunAfterResume = True")) {
						cProgrammExecuteData executeData = new cProgrammExecuteData(Conversions.ToString(row["Execute"]), "");
						// Arguments go through CreateArgumentsPE with the last recorded file and
						// box. If Arguments or WorkingDir is DBNull, the value from the
						// cProgrammExecuteData constructor is kept.
						if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(row["Arguments"]))) {
							executeData.SProgrammArguments = this.FileOperation.CreateArgumentsPE(Conversions.ToString(row["Arguments"]), this.LastRecordFileName, this.LastRecordFromBox);
						}
						if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(row["WorkingDir"]))) {
							executeData.SWorkingDirectory = Conversions.ToString(row["WorkingDir"]);
						}
						executeData.BCreateOwnProcess = Conversions.ToBoolean(row["OwnProcess"]);
						executeData.BReportEnding = Conversions.ToBoolean(row["ReportExit"]);

						this.RunProgramm(executeData);
					}
				}
			}
		}

		public void GeneralError()
		{
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The handler is detached so that setting cb_RegStart.Checked further down does not
			// run it; it is attached again at the end of Load.
			cb_RegStart.CheckedChanged -= Cb_RegStartCheckedChanged;

			ThreadLog("Start Version: {0}", MyProject.Application.Info.Version.ToString());
			ThreadLog("Betriebssystem: {0} - {1}", MyProject.Computer.Info.OSFullName, MyProject.Computer.Info.OSVersion);

			// Erstellen Sie einen allgemeinen Speicherort für die Anwendungsdaten für die Anwendung unter:
			// C:\Documents and Settings\<Benutzer>\Anwendungsdaten\<AppProduktName>\<AppProduktVersion>\
			if (!System.IO.Directory.Exists(System.IO.Path.Combine(MyProject.Application.GetEnvironmentVariable("APPDATA"), Application.ProductName))) {
				System.IO.Directory.CreateDirectory(System.IO.Path.Combine(MyProject.Application.GetEnvironmentVariable("APPDATA"), Application.ProductName));
			}

			// The folder is created if missing. Otherwise every XML file in it older than
			// nud_EPGDiscardAfter minutes is deleted. For example, with a value of 60, a file last
			// written 90 minutes ago is deleted and one written 30 minutes ago is kept.
			if (!System.IO.Directory.Exists(Settings.DataBaseZapDir)) {
				System.IO.Directory.CreateDirectory(Settings.DataBaseZapDir);
			} else {
				foreach (string datei in System.IO.Directory.GetFiles(Settings.DataBaseZapDir, "*.xml")) {
					if (System.IO.File.GetLastWriteTime(datei).AddMinutes((double)nud_EPGDiscardAfter.Value) < DateTime.Now) System.IO.File.Delete(datei);
				}
			}

			LoadSettings();
			ActivateSettings();

			CheckFiles(true);

			CreateTimerDB();

			// The program table is replaced here, before the bindings in the finally block below.
			// The controls therefore bind to this table, and PowerModeChanged later reads this
			// same table through m_dt_Programs.
			m_dt_Programs = FileOperation.CreateProgramTable();

			////////////////////////////////
			// Timer XML laden
			try {
				if (Settings.DataBaseFound) {
					var xml_content = System.IO.File.ReadAllText(Settings.DataBaseXML);
					// The file on disk is rewritten before loading, so the loader reads the
					// patched text.
					if (xml_content.Contains("<TimerEnde />")) {
						//ersetze Fehler in älteren PQ-EPG-XML Dateien
						System.IO.File.WriteAllText(Settings.DataBaseXML, xml_content.Replace("<TimerEnde />", "<TimerEnde>2000-01-01T00:00:00+01:00</TimerEnde>"));
					}

					if (FileOperation.LoadTableFromXML(Settings.DataBaseXML, m_dt_Timer)) {
						// Every null cell is replaced by its column's DefaultValue, so code
						// reading a column that has a non-null default sees a value rather than
						// DBNull.
						foreach (DataRow row in m_dt_Timer.Rows) {
							foreach (DataColumn col in m_dt_Timer.Columns) {
								row[col.ColumnName] = Interaction.IIf(row.IsNull(col.ColumnName), col.DefaultValue, row[col.ColumnName]);
							}
						}
						ThreadLog("Timer aus Timer-XML geladen");
					} else {
						ThreadLog("ERROR: Fehler beim Laden der Timer");
						ThreadLog("XML: " + Settings.DataBaseXML);
						// If the load fails, the user may delete the file; the timer table then
						// stays as it was.
						if (MessageBox.Show("Beim laden der Timer ist ein Fehler aufgetreten. Soll die fehlerhafte Datei gelöscht werden?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
							System.IO.File.Delete(Settings.DataBaseXML);
							ThreadLog("Timer-XML gelöscht!");
						}
					}
				}
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				{
					ThreadLog("Fehler Timer laden: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
					ProjectData.ClearProjectError();
				}
			}

			////////////////////////////////
			// Statruptimer-XML laden
			try {
				// Each of the three XML loads has its own try block, so a failure in one does not
				// stop the others.
				if (Settings.DataBaseStartUpFound) {
					if (FileOperation.LoadTableFromXML(Settings.DataBaseStartUpXML, m_dt_StartUp)) {
						ThreadLog("StartUp Zeiten geladen");
					} else {
						ThreadLog("ERROR: Fehler beim Laden der StartUp Zeiten");
						ThreadLog("XML: " + Settings.DataBaseStartUpXML);
						if (MessageBox.Show("Beim laden der StartUp-Zeiten ist ein Fehler aufgetreten. Soll die fehlerhafte Datei gelöscht werden?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
							System.IO.File.Delete(Settings.DataBaseStartUpXML);
							ThreadLog("StartUp-XML gelöscht!");
						}
					}
				}
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				{
					ThreadLog("Fehler StartUp Zeiten laden: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
					ProjectData.ClearProjectError();
				}
			}

			try {
				////////////////////////////////
				// Programmtabelle-XML laden
				if (Settings.DataBaseProgramsFound) {
					if (FileOperation.LoadTableFromXML(Settings.DataBaseProgramsXML, m_dt_Programs)) {
						foreach (DataRow row in m_dt_Programs.Rows) {
							foreach (DataColumn col in m_dt_Programs.Columns) {
								row[col.ColumnName] = Interaction.IIf(row.IsNull(col.ColumnName), col.DefaultValue, row[col.ColumnName]);
							}
						}
						ThreadLog("Programm-Tabelle geladen");
					} else {
						ThreadLog("ERROR: Fehler beim Laden der Programm-Tabelle");
						ThreadLog("XML: " + Settings.DataBaseProgramsXML);
						if (MessageBox.Show("Beim laden der Programm-Tabelle ist ein Fehler aufgetreten. Soll die fehlerhafte Datei gelöscht werden?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
							System.IO.File.Delete(Settings.DataBaseProgramsXML);
							ThreadLog("Programs-XML gelöscht!");
						}
					}
				}
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				{
					ThreadLog("Fehler Programm-Tabelle laden: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
					ProjectData.ClearProjectError();
				}
			} finally {
				// Programm-Einstellungen Tab initialisieren 
				dgv_Programs.AutoGenerateColumns = false;
				dgv_Programs.DataSource = m_dt_Programs;
				dgv_Programs.Columns[0].DataPropertyName = "Name";
				tb_Optionen_Program_Prog2.DataBindings.Add("Text", m_dt_Programs, "Execute");
				tb_Optionen_Program_WorkDir2.DataBindings.Add("Text", m_dt_Programs, "WorkingDir");
				tb_Optionen_Program_Arguments.DataBindings.Add("Text", m_dt_Programs, "Arguments");
				cb_Optionen_Program_RunBevore.DataBindings.Add("Checked", m_dt_Programs, "RunBevoreRec");
				cb_Optionen_Program_RunAfter.DataBindings.Add("Checked", m_dt_Programs, "RunAfterRec");
				cb_Optionen_Program_OwnProcess.DataBindings.Add("Checked", m_dt_Programs, "OwnProcess");
				cb_Optionen_Program_ReportEnd.DataBindings.Add("Checked", m_dt_Programs, "ReportExit");
				cb_Optionen_Program_CreateTimer.DataBindings.Add("Checked", m_dt_Programs, "CreateTimer");
				nud_Optionen_Program_TimeAfterRec.DataBindings.Add("Value", m_dt_Programs, "TimeAfterRecord");
				nud_Optionen_Program_TimeBevoreRec.DataBindings.Add("Value", m_dt_Programs, "TimeBevoreRecord");
				cb_Optionen_Program_RunAfterResume.DataBindings.Add("Checked", m_dt_Programs, "RunAfterResume");
			}

			////////////////////////////////
			// Movie_Guide laden
			if (Settings.DataBaseMGFound) {
				// The buttons are disabled while the worker loads the movie guide. RunWorkerAsync
				// throws if the worker is already busy.
				btn_MG_Download.Enabled = false;
				btn_MG_FromFile.Enabled = false;
				bgw_MovieGuide.RunWorkerAsync("LoadXML");
			}

			// Snapshot returned by UseWgetOnHD.
			m_UseWgetOnHD = cb_UseWgetOnHD.Checked;

			//Optionen initialisieren
			LoadOptionen();

			// Startup Eintrag
			try {
				// The key is opened for writing. If it cannot be opened, autostart is null and the
				// exception is only logged.
				RegistryKey autostart = MyProject.Computer.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run\", true);
				if (autostart.GetValueNames().Length > 0) {
					for (int i = 0; i <= autostart.GetValueNames().Length - 1; i++) {
						if (string.Compare(autostart.GetValueNames()[i], "u-Grabber", StringComparison.Ordinal) == 0) {
							cb_RegStart.Checked = true;
							autostart.SetValue(autostart.GetValueNames()[i], "\"" + Application.ExecutablePath + "\" " + tb_Option_ParameterRegStart.Text.TrimStart(' '));
							break;
						}
					}
				}
				autostart.Close();
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				{
					ThreadLog(ex.Message + CRLF + ex.StackTrace);
					ProjectData.ClearProjectError();
				}
			}

			// Called directly with nulls to apply the current warn-on-low-space setting once at
			// start-up.
			Cb_WarnSpaceLeftCheckedChanged(null, null);

			////////////////////////////////
			// Kommandozeile
			if (MyProject.Application.CommandLineArgs.Count > 0) {
				for (int i = 0; i <= MyProject.Application.CommandLineArgs.Count - 1; i++) {
					// The arguments are lowercased first, so "/MIN" also starts the window
					// minimized.
					if (string.Compare(MyProject.Application.CommandLineArgs[i].ToLower(), "/min", StringComparison.Ordinal) == 0) {
						WindowState = FormWindowState.Minimized;
					}
				}
			}

			CreateMovieDB();
			// One direct call does the ten-second timer's work now instead of waiting for its
			// first tick.
			Timer10Tick(sender, e);

			// The three-second timer runs only while the timer EPG option is checked.
			timer3Sek.Enabled = cb_ShowTimerEPG.Checked;

			cb_RegStart.CheckedChanged += Cb_RegStartCheckedChanged;
			// These handlers are attached only after the initial values have been set, so loading
			// does not trigger them.
			nud_GantChart.ValueChanged += dtp_GantChartValueChanged;
			DateFromTo.DateValueChanged += CheckDate;
			DateFromTo.MaxDateChanged += CheckDate;
			DateFromTo.MinDateChanged += CheckDate;
			DateFromTo.StartingDateChanged += CheckDate;
			DateFromTo.EndingDateChanged += CheckDate;

			Activate();
		}
	}
}
