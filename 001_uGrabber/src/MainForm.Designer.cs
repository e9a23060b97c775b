namespace u_Grabber
{
    partial class MainForm
    {
        private System.Windows.Forms.GroupBox gb_WebServer;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Boxen", 1, 1);
            treeNode1.Name = "tn_Boxen";
            treeNode1.Tag = "1";
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Programm und Anzeige", 2, 2);
            treeNode2.Name = "tn_Anzeige";
            treeNode2.Tag = "2";
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Meldungen an die Box", 3, 3);
            treeNode3.Name = "tn_Meldungen";
            treeNode3.Tag = "8";
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Externe Programme", 4, 4);
            treeNode4.Name = "tn_Programme";
            treeNode4.Tag = "12";
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Energie und Webzugriff", 5, 5);
            treeNode5.Name = "tn_Energie";
            treeNode5.Tag = "10";
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Aufwachzeiten", 6, 6);
            treeNode6.Name = "tn_Aufwachzeiten";
            treeNode6.Tag = "11";
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Allgemein", 0, 0, new System.Windows.Forms.TreeNode[] { treeNode1, treeNode2, treeNode3, treeNode4, treeNode5, treeNode6 });
            treeNode7.Name = "tn_Allgemein";
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Aufnahmeordner und Dateiname", 7, 7);
            treeNode8.Name = "tn_Aufnahme";
            treeNode8.Tag = "5";
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Timer-Vorgaben", 8, 8);
            treeNode9.Name = "tn_TimerVorgaben";
            treeNode9.Tag = "6";
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Nachbearbeitung", 9, 9);
            treeNode10.Name = "tn_Nachbearbeitung";
            treeNode10.Tag = "3";
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Streaming-Server und VLC", 10, 10);
            treeNode11.Name = "tn_StreamingServer";
            treeNode11.Tag = "7";
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Aufnahme", 0, 0, new System.Windows.Forms.TreeNode[] { treeNode8, treeNode9, treeNode10, treeNode11 });
            treeNode12.Name = "tn_Aufnahme";
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Aufnahme-Datenbank", 11, 11);
            treeNode13.Name = "tn_Datenbank";
            treeNode13.Tag = "4";
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Movie Guide", 12, 12);
            treeNode14.Name = "tn_MovieGuide";
            treeNode14.Tag = "9";
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Daten", 0, 0, new System.Windows.Forms.TreeNode[] { treeNode13, treeNode14 });
            treeNode15.Name = "tn_Daten";
            this.OptionenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecActiv = new System.Windows.Forms.DataGridViewImageColumn();
            this.cb_UseWgetOnHD = new System.Windows.Forms.CheckBox();
            this.RecImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.ausgeblendeteBouquetsAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bouquetNichtAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_ChannelTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label106 = new System.Windows.Forms.Label();
            this.cb_Optionen_Program_RunAfterResume = new System.Windows.Forms.CheckBox();
            this.label107 = new System.Windows.Forms.Label();
            this.t_Energie = new System.Windows.Forms.Timer(this.components);
            this.chk_Energie_Automatic = new System.Windows.Forms.CheckBox();
            this.nud_Optionen_Program_TimeBevoreRec = new System.Windows.Forms.NumericUpDown();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.frame4 = new u_Grabber.Frame();
            this.frame5 = new u_Grabber.Frame();
            this.frame6 = new u_Grabber.Frame();
            this.frame7 = new u_Grabber.Frame();
            this.frame8 = new u_Grabber.Frame();
            this.cb_Optionen_Program_CreateTimer = new System.Windows.Forms.CheckBox();
            this.nud_Optionen_Program_TimeAfterRec = new System.Windows.Forms.NumericUpDown();
            this.label103 = new System.Windows.Forms.Label();
            this.cms_Tray_ProgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_VariablenPE = new System.Windows.Forms.Button();
            this.UserTimerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_Optionen_Program_Prog2 = new System.Windows.Forms.TextBox();
            this.tb_Optionen_Program_WorkDir2 = new System.Windows.Forms.TextBox();
            this.cb_Optionen_Program_ReportEnd = new System.Windows.Forms.CheckBox();
            this.cb_Optionen_Program_OwnProcess = new System.Windows.Forms.CheckBox();
            this.cb_Optionen_Program_RunAfter = new System.Windows.Forms.CheckBox();
            this.cb_Optionen_Program_RunBevore = new System.Windows.Forms.CheckBox();
            this.tb_Optionen_Program_Prog = new u_Grabber.UC_FileSelectTextBox();
            this.tb_Optionen_Program_WorkDir = new u_Grabber.UC_FileSelectTextBox();
            this.tb_Optionen_Program_Arguments = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.dgv_Programs = new System.Windows.Forms.DataGridView();
            this.tp_Optionen_12 = new System.Windows.Forms.TabPage();
            this.label99 = new System.Windows.Forms.Label();
            this.chk_Energie_PlanEvery = new System.Windows.Forms.CheckBox();
            this.dateienInZIPSichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Energie_planFirst = new System.Windows.Forms.Button();
            this.tebx_Energie_Password = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.tb_Energie_UserName = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.nud_SetDayStart = new System.Windows.Forms.NumericUpDown();
            this.nud_EPGasHTMLFontSize = new System.Windows.Forms.NumericUpDown();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.tb_UdrecPriority = new System.Windows.Forms.ComboBox();
            this.btn_NetC_Copy = new System.Windows.Forms.Button();
            this.tb_SetConsoleLog = new System.Windows.Forms.TextBox();
            this.btn_NetC_Start = new System.Windows.Forms.Button();
            this.btn_NetC_Stop = new System.Windows.Forms.Button();
            this.tp_OpenUI_15 = new System.Windows.Forms.TabPage();
            this.btn_Netconsole = new System.Windows.Forms.Button();
            this.tb_HTMLTargetEPG = new System.Windows.Forms.TextBox();
            this.DateFromTo = new u_Grabber.uc_DateFromTo();
            this.tb_MG_DynamicAddress = new System.Windows.Forms.TextBox();
            this.chk_MG_Standard = new System.Windows.Forms.RadioButton();
            this.chk_MG_Dyn = new System.Windows.Forms.RadioButton();
            this.cb_ShowEPGasHTML = new System.Windows.Forms.CheckBox();
            this.wb_EPG = new System.Windows.Forms.WebBrowser();
            this.tb_MG_ClickFinderPath = new u_Grabber.UC_FileSelectTextBox();
            this.chk_MG_ImportCF = new System.Windows.Forms.RadioButton();
            this.cb_TimerVor_WriteEPGjpg = new System.Windows.Forms.CheckBox();
            this.cb_ss_WriteJpg = new System.Windows.Forms.CheckBox();
            this.sectionsDNeustartenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cb_ShowLogo = new System.Windows.Forms.CheckBox();
            this.pb_SenderLogo = new System.Windows.Forms.PictureBox();
            this.cb_ShowTime = new System.Windows.Forms.CheckBox();
            this.tsmi_TimerRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Time = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Timer = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_TimeTimer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Timer1SekTime = new System.Windows.Forms.Timer(this.components);
            this.tstb_Time = new System.Windows.Forms.ToolStripLabel();
            this.ucpb_SendungFortschritt = new u_Grabber.uc_ProgressBar();
            this.slbl_EPGQuelle = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_EPGTimerStd = new System.Windows.Forms.Button();
            this.cd_TimerColor = new System.Windows.Forms.ColorDialog();
            this.btn_ColorTimerFull = new System.Windows.Forms.Button();
            this.btn_ColorTimerPart = new System.Windows.Forms.Button();
            this.cb_ShowTimerEPG = new System.Windows.Forms.CheckBox();
            this.nud_EPGDiscardAfter = new System.Windows.Forms.NumericUpDown();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.cb_SaveEPG = new System.Windows.Forms.CheckBox();
            this.timer3Sek = new System.Windows.Forms.Timer(this.components);
            this.dgv_MG_EndZeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_EPG_Ende = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label88 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.lb_available_RC_Keys = new System.Windows.Forms.ListBox();
            this.lb_RC_Sequence = new System.Windows.Forms.ListBox();
            this.gb_RemoteSequence = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chk_MG_SetStandardDays = new System.Windows.Forms.CheckBox();
            this.sbtn_ImportExport = new ExoticControls.SplitButton();
            this.hierKommenDiePunkteHinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_ImportExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_Tray_AufwachzeitLöschen = new System.Windows.Forms.ToolStripMenuItem();
            this.aufwachzeitLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Tray_JetztHerunterfahren = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungsverzeichnisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_PX_Helper = new System.Windows.Forms.Button();
            this.frame1 = new u_Grabber.Frame();
            this.frame2 = new u_Grabber.Frame();
            this.frame3 = new u_Grabber.Frame();
            this.lb_VariablenNachbearbeitung = new System.Windows.Forms.ListBox();
            this.btn_VariablenNachbearbeitung = new System.Windows.Forms.Button();
            this.label86 = new System.Windows.Forms.Label();
            this.btn_VariablenShow = new System.Windows.Forms.Button();
            this.lb_Variablen = new System.Windows.Forms.ListBox();
            this.comboBox1 = new PopupControl.ComboBox();
            this.popupComboBox1 = new PopupControl.PopupComboBox();
            this.einstellungenJetztSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_WebServer_control_body = new System.Windows.Forms.TextBox();
            this.cb_WebServer_Control = new System.Windows.Forms.CheckBox();
            this.nud_Webserver_LoginTimeout = new System.Windows.Forms.NumericUpDown();
            this.label82 = new System.Windows.Forms.Label();
            this.tb_WebServer_pw = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.cb_TimerVor_RestartDBox = new System.Windows.Forms.CheckBox();
            this.label80 = new System.Windows.Forms.Label();
            this.jetztHerunterfahrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rb_Energie_Suspend = new System.Windows.Forms.RadioButton();
            this.chk_Energie_SetData = new System.Windows.Forms.CheckBox();
            this.rb_Energie_Hibernate = new System.Windows.Forms.RadioButton();
            this.btn_Energie_NeuerTask = new System.Windows.Forms.Button();
            this.btn_Energie_SetFirst = new System.Windows.Forms.Button();
            this.label85 = new System.Windows.Forms.Label();
            this.pCStandbyNachAufnahmeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.energieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Energie_ReReadStartTimes = new System.Windows.Forms.Button();
            this.nud_Energie_SystemFreizeit = new System.Windows.Forms.NumericUpDown();
            this.label84 = new System.Windows.Forms.Label();
            this.t_AfterRecord = new System.Windows.Forms.Timer(this.components);
            this.cb_TimerVor_SetBoxStandBy = new System.Windows.Forms.CheckBox();
            this.Termin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PC_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_StartUp = new System.Windows.Forms.DataGridView();
            this.chk_Energie_Standby = new System.Windows.Forms.CheckBox();
            this.nud_Energie_Aufwachzeit = new System.Windows.Forms.NumericUpDown();
            this.label83 = new System.Windows.Forms.Label();
            this.btn_Energie_CheckStandby = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.gb_Energie_PC = new System.Windows.Forms.GroupBox();
            this.tp_Optionen_11 = new System.Windows.Forms.TabPage();
            this.bgw_VLCLiveView = new System.ComponentModel.BackgroundWorker();
            this.neustartenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.webServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ll_LiveView = new System.Windows.Forms.LinkLabel();
            this.tv_Sender = new System.Windows.Forms.TreeView();
            this.tb_udrec_Optionen_FolderFB = new u_Grabber.UC_FileSelectTextBox();
            this.lbl_FileName_PreviewFB = new System.Windows.Forms.Label();
            this.gb_AufnahmeVerzeichnisFB = new System.Windows.Forms.GroupBox();
            this.gb_AufnahmeDateiname = new System.Windows.Forms.GroupBox();
            this.löscheStartUndEndeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.setzeTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setzeEndeAufToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setzeStartAufToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_EPGList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_GantChartUpdate = new System.Windows.Forms.Button();
            this.BoxIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label79 = new System.Windows.Forms.Label();
            this.btn_GantChartShow2 = new System.Windows.Forms.Button();
            this.btn_GantChartShow1 = new System.Windows.Forms.Button();
            this.dtp_GantChart = new System.Windows.Forms.DateTimePicker();
            this.nud_GantChart = new System.Windows.Forms.NumericUpDown();
            this.label78 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.ganttChart1 = new u_Grabber.GanttChart();
            this.tp_OpenUI_14 = new System.Windows.Forms.TabPage();
            this.Ausführen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label73 = new System.Windows.Forms.Label();
            this.nud_WebServerRefresh = new System.Windows.Forms.NumericUpDown();
            this.rtf_WebServer = new System.Windows.Forms.RichTextBox();
            this.tp_Optionen_10 = new System.Windows.Forms.TabPage();
            this.nud_WebServerPort = new System.Windows.Forms.NumericUpDown();
            this.cb_Webserver = new System.Windows.Forms.CheckBox();
            this.onlineDokumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cb_DB_CheckRecordFiles = new System.Windows.Forms.CheckBox();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.cDatei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lv_DB = new System.Windows.Forms.ListView();
            this.tp_DB_info_5 = new System.Windows.Forms.TabPage();
            this.sc_DB = new System.Windows.Forms.SplitContainer();
            this.btn_DB_Play = new System.Windows.Forms.Button();
            this.btn_DB_OpenDir = new System.Windows.Forms.Button();
            this.btn_FTP_CreateDirectory = new System.Windows.Forms.Button();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.btn_FTP_Rename = new System.Windows.Forms.Button();
            this.t_FTP_Ping = new System.Windows.Forms.Timer(this.components);
            this.ch_Type = new System.Windows.Forms.ColumnHeader();
            this.FTPActionCancel = new System.Windows.Forms.ToolStripButton();
            this.ch_Date = new System.Windows.Forms.ColumnHeader();
            this.ch_FullName = new System.Windows.Forms.ColumnHeader();
            this.ch_Rights = new System.Windows.Forms.ColumnHeader();
            this.ch_FileSize = new System.Windows.Forms.ColumnHeader();
            this.ch_FileName = new System.Windows.Forms.ColumnHeader();
            this.lv_FTPFileList = new System.Windows.Forms.ListView();
            this.tv_FTPDirectoryList = new System.Windows.Forms.TreeView();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_tray_DBox = new System.Windows.Forms.ToolStripMenuItem();
            this.pmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vtxt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apid3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vpid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sofort_verbinden = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cb_WarnSpaceLeft = new System.Windows.Forms.CheckBox();
            this.nud_tb_DataRate = new System.Windows.Forms.TrackBar();
            this.label35 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.tb_Option_ParameterRegStart = new System.Windows.Forms.TextBox();
            this.cb_RegStart = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.gb_Autostart = new System.Windows.Forms.GroupBox();
            this.cb_XtoTray = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_ClearFSW = new System.Windows.Forms.Button();
            this.btn_ShowLog = new System.Windows.Forms.Button();
            this.btn_ShowFSW = new System.Windows.Forms.Button();
            this.il_fsw = new System.Windows.Forms.ImageList(this.components);
            this.cSize = new System.Windows.Forms.ColumnHeader();
            this.cPath = new System.Windows.Forms.ColumnHeader();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.lv_fsw = new System.Windows.Forms.ListView();
            this.cb_CheckRecordDirectory = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_ComLog_loeschen = new System.Windows.Forms.Button();
            this.btn_ComLog_kopieren = new System.Windows.Forms.Button();
            this.btn_ComLog_Save = new System.Windows.Forms.Button();
            this.tb_ComName = new System.Windows.Forms.ComboBox();
            this.cmb_ComBaud = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lb_ComLog = new System.Windows.Forms.ListBox();
            this.cb_ActivateCom = new System.Windows.Forms.CheckBox();
            this.gb_ComPort = new System.Windows.Forms.GroupBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.btn_ComPort = new System.Windows.Forms.Button();
            this.tsbtn_CheckBoxGui = new System.Windows.Forms.ToolStripButton();
            this.tb_MG_Search = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.UDP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Record = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bgw_Record = new System.ComponentModel.BackgroundWorker();
            this.BoxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telnet_passwort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telnet_user = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_dbox = new System.Windows.Forms.DataGridView();
            this.btn_log_speichern = new System.Windows.Forms.Button();
            this.cb_ShowInTray = new System.Windows.Forms.CheckBox();
            this.komplettToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pidsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.streaminfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_TimerVor_PidSelect = new System.Windows.Forms.GroupBox();
            this.chk_TimerVor_audio1 = new System.Windows.Forms.CheckBox();
            this.chk_TimerVor_audio2 = new System.Windows.Forms.CheckBox();
            this.chk_TimerVor_audio3 = new System.Windows.Forms.CheckBox();
            this.chk_TimerVor_vtxt = new System.Windows.Forms.CheckBox();
            this.chk_TimerVor_pmt = new System.Windows.Forms.CheckBox();
            this.chk_TimerVor_PidsAlle = new System.Windows.Forms.CheckBox();
            this.cb_ss_AddToDB = new System.Windows.Forms.CheckBox();
            this.cmb_DB_Neu_Sender = new System.Windows.Forms.ComboBox();
            this.dtp_DB_Neu_Start = new System.Windows.Forms.DateTimePicker();
            this.tb_DB_Neu_Sendung = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.btn_DB_Neu = new System.Windows.Forms.Button();
            this.tp_DB_info_4 = new System.Windows.Forms.TabPage();
            this.standardeinstellungenWiederherstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_DB_Sender = new System.Windows.Forms.TextBox();
            this.cb_DB_Zweikanal = new System.Windows.Forms.CheckBox();
            this.label66 = new System.Windows.Forms.Label();
            this.tc_DB = new System.Windows.Forms.TabControl();
            this.tp_DB_info_1 = new System.Windows.Forms.TabPage();
            this.tb_DB_Episode = new System.Windows.Forms.TextBox();
            this.tb_DB_Genre = new System.Windows.Forms.TextBox();
            this.tb_DB_Darsteller = new System.Windows.Forms.TextBox();
            this.tb_DB_Regie = new System.Windows.Forms.TextBox();
            this.tb_DB_Jahr = new System.Windows.Forms.TextBox();
            this.tb_DB_Laenge = new System.Windows.Forms.TextBox();
            this.tp_DB_info_2 = new System.Windows.Forms.TabPage();
            this.cb_DB_DolbyDigital = new System.Windows.Forms.CheckBox();
            this.cb_DB_DolbySorround = new System.Windows.Forms.CheckBox();
            this.cb_DB_Stereo = new System.Windows.Forms.CheckBox();
            this.cb_DB_Mono = new System.Windows.Forms.CheckBox();
            this.gb_DB_Bildformat = new System.Windows.Forms.GroupBox();
            this.rb_DB_Bild16zu9 = new System.Windows.Forms.RadioButton();
            this.rb_DB_Bild4zu3 = new System.Windows.Forms.RadioButton();
            this.tp_DB_info_3 = new System.Windows.Forms.TabPage();
            this.tb_DB_Inhalt = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_DB_StartSendung = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Sender_DB = new System.Windows.Forms.DataGridView();
            this.ll_SaveEPG = new System.Windows.Forms.LinkLabel();
            this.label58 = new System.Windows.Forms.Label();
            this.btn_MG_SaveChannelName2ChannelID = new System.Windows.Forms.Button();
            this.CSenderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_MG_ChannelName2ChannelID = new System.Windows.Forms.Button();
            this.dgv_MG_Sender2EPGChannelID = new System.Windows.Forms.DataGridView();
            this.EPGChannelid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_MG_Downloadadress = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.tb_MG_Episode = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.tb_MG_Genre = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.btn_MG_Download = new System.Windows.Forms.Button();
            this.btn_MG_FromFile = new System.Windows.Forms.Button();
            this.cb_MG_Mono = new System.Windows.Forms.CheckBox();
            this.cb_MG_Stereo = new System.Windows.Forms.CheckBox();
            this.cb_MG_Zweikanal = new System.Windows.Forms.CheckBox();
            this.cb_MG_DolbySorround = new System.Windows.Forms.CheckBox();
            this.cb_MG_DolbyDigital = new System.Windows.Forms.CheckBox();
            this.rb_MG_Bild4zu3 = new System.Windows.Forms.RadioButton();
            this.rb_MG_Bild16zu9 = new System.Windows.Forms.RadioButton();
            this.gb_MG_Bildformat = new System.Windows.Forms.GroupBox();
            this.tp_MG_info_2 = new System.Windows.Forms.TabPage();
            this.tp_MG_info_1 = new System.Windows.Forms.TabPage();
            this.tc_MG_info = new System.Windows.Forms.TabControl();
            this.tp_MG_info_3 = new System.Windows.Forms.TabPage();
            this.tb_MG_Ende = new System.Windows.Forms.TextBox();
            this.tb_MG_Laenge = new System.Windows.Forms.TextBox();
            this.tb_MG_jahr = new System.Windows.Forms.TextBox();
            this.tb_MG_Regie = new System.Windows.Forms.TextBox();
            this.tb_MG_Darsteller = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_MG_Inhalt = new System.Windows.Forms.TextBox();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_MG_StartSendung = new System.Windows.Forms.DataGridView();
            this.tp_OpenUI_13 = new System.Windows.Forms.TabPage();
            this.tp_DB_Aufnahmen = new System.Windows.Forms.TabPage();
            this.ColSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tp_DB_MovieGuide = new System.Windows.Forms.TabPage();
            this.tc_Database = new System.Windows.Forms.TabControl();
            this.dgv_sender_mg = new System.Windows.Forms.DataGridView();
            this.bgw_MovieGuide = new System.ComponentModel.BackgroundWorker();
            this.label49 = new System.Windows.Forms.Label();
            this.tp_Optionen_9 = new System.Windows.Forms.TabPage();
            this.cb_TimerVor_WriteIdd = new System.Windows.Forms.CheckBox();
            this.gb_TimerVor_udrecSetting = new System.Windows.Forms.GroupBox();
            this.cb_ss_WriteTxt = new System.Windows.Forms.CheckBox();
            this.cb_ss_WriteXml = new System.Windows.Forms.CheckBox();
            this.rb_ss_FormatPES = new System.Windows.Forms.RadioButton();
            this.rb_ss_FormatES = new System.Windows.Forms.RadioButton();
            this.cb_ss_WriteInfoIdd = new System.Windows.Forms.CheckBox();
            this.gb_ss_Format = new System.Windows.Forms.GroupBox();
            this.btn_LastRecordDir = new System.Windows.Forms.Button();
            this.cb_ZapAnnounce = new System.Windows.Forms.CheckBox();
            this.cb_DateinameBoxKonform = new System.Windows.Forms.CheckBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.statusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.statusToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.nud_DBoxTimeOut = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_Tray_Record = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Tray_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_NBArguments = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.tb_NBPathProgram = new u_Grabber.UC_FileSelectTextBox();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pESModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sPTSModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playBackModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softStandbyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ausschaltenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.neustartenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standbyRebootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiedergabemodusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ausschaltenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einschaltenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entsperrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sperrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fernbedienungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boxsteuerungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtn_LoadEPG = new System.Windows.Forms.ToolStripButton();
            this.cb_SendMessages = new System.Windows.Forms.CheckBox();
            this.cb_ShowDebugLog = new System.Windows.Forms.CheckBox();
            this.cb_ShowLogWindow = new System.Windows.Forms.CheckBox();
            this.cb_TrayMessage = new System.Windows.Forms.CheckBox();
            this.tb_StreamingserverStopMess = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tb_StreamingserverStartMess = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tb_RecordStartMess = new System.Windows.Forms.TextBox();
            this.tb_RecordEndMess = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tp_Optionen_8 = new System.Windows.Forms.TabPage();
            this.label37 = new System.Windows.Forms.Label();
            this.nud_ActionBevoreTime = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.sc_ProgrammTab = new System.Windows.Forms.SplitContainer();
            this.tsb_Add10min = new System.Windows.Forms.ToolStripButton();
            this.gb_DBox_Setting = new System.Windows.Forms.GroupBox();
            this.gb_ugrabber_gui = new System.Windows.Forms.GroupBox();
            this.nud_Sofortaufnahme_Timer = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.gb_Sofortaufnahme = new System.Windows.Forms.GroupBox();
            this.cb_TimerVor_EPGtxt = new System.Windows.Forms.CheckBox();
            this.cb_TimerVor_EPGxml = new System.Windows.Forms.CheckBox();
            this.cb_TimerVor_Log = new System.Windows.Forms.CheckBox();
            this.gb_TimerVor_Infos = new System.Windows.Forms.GroupBox();
            this.cb_TimerVor_SwitchBoxToPES = new System.Windows.Forms.CheckBox();
            this.rb_TimerVor_RecordES = new System.Windows.Forms.RadioButton();
            this.rb_TimerVor_RecordPES = new System.Windows.Forms.RadioButton();
            this.cb_TimerVor_SwitchBoxToSPTS = new System.Windows.Forms.CheckBox();
            this.rb_TimerVor_RecordTS = new System.Windows.Forms.RadioButton();
            this.gb_TimerVor_AufnahmeFormat = new System.Windows.Forms.GroupBox();
            this.btn_BoxTimerNeu = new System.Windows.Forms.Button();
            this.btn_BoxTimerBearbeiten = new System.Windows.Forms.Button();
            this.btn_BoxTimerLoeschen = new System.Windows.Forms.Button();
            this.Typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndeZeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartZeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_BoxTimer = new System.Windows.Forms.DataGridView();
            this.tp_OpenUI_12 = new System.Windows.Forms.TabPage();
            this.tc_Timer = new System.Windows.Forms.TabControl();
            this.tp_Timer_Lokal = new System.Windows.Forms.TabPage();
            this.tp_Timer_DBox = new System.Windows.Forms.TabPage();
            this.Aktiv = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Art = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sendung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ende = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Titel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartZeitString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_EPGList = new System.Windows.Forms.DataGridView();
            this.ofd_Executable = new System.Windows.Forms.OpenFileDialog();
            this.p_vlc = new System.Diagnostics.Process();
            this.label31 = new System.Windows.Forms.Label();
            this.tb_Optionen_PfadVLC = new u_Grabber.UC_FileSelectTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tp_Optionen_7 = new System.Windows.Forms.TabPage();
            this.tsb_RecordView = new System.Windows.Forms.ToolStripButton();
            this.rb_TimerVor_UseKnownPids = new System.Windows.Forms.RadioButton();
            this.rb_TimerVor_NoBoxTimer = new System.Windows.Forms.RadioButton();
            this.rb_TimerVor_ReminderBoxTimer = new System.Windows.Forms.RadioButton();
            this.rb_TimerVor_RecordBoxTimer = new System.Windows.Forms.RadioButton();
            this.nud_TimerVor_ReminderTime = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.gb_TimerVor_BoxTimer = new System.Windows.Forms.GroupBox();
            this.rb_TimerVor_CheckAllPids = new System.Windows.Forms.RadioButton();
            this.gb_TimerVor_PIDs = new System.Windows.Forms.GroupBox();
            this.cb_TimerVor_LockRC = new System.Windows.Forms.CheckBox();
            this.cb_TimerVor_RestartWebServer = new System.Windows.Forms.CheckBox();
            this.cb_TimerVor_AddToDatabase = new System.Windows.Forms.CheckBox();
            this.cb_TimerVor_SetAfterRecordTimer = new System.Windows.Forms.CheckBox();
            this.gb_TimerVor_Funktionen = new System.Windows.Forms.GroupBox();
            this.nud_TimerVor_Vorlauf = new System.Windows.Forms.NumericUpDown();
            this.nud_TimerVor_Nachlauf = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.gb_TimerVor_Allgemein = new System.Windows.Forms.GroupBox();
            this.fsw_RecordSize = new System.IO.FileSystemWatcher();
            this.slbl_FileSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.tb_TelnetCommand = new System.Windows.Forms.TextBox();
            this.btn_TelnetTrennen = new System.Windows.Forms.Button();
            this.btn_TelnetSend = new System.Windows.Forms.Button();
            this.btn_TelnetConnect = new System.Windows.Forms.Button();
            this.tb_TelnetUser = new System.Windows.Forms.TextBox();
            this.tb_TelnetPW = new System.Windows.Forms.TextBox();
            this.rtb_Telnet = new System.Windows.Forms.RichTextBox();
            this.btn_TelnetClient = new System.Windows.Forms.Button();
            this.prüfeAufNeueVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Tray_Wiederherstellen = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Tray_Beenden = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_TrayIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_RecordStop = new System.Windows.Forms.ToolStripButton();
            this.tsb_RecordStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_TimerNeu = new System.Windows.Forms.Button();
            this.btn_TimerBearbeiten = new System.Windows.Forms.Button();
            this.btn_TimerLoeschen = new System.Windows.Forms.Button();
            this.btn_Debug_Test = new System.Windows.Forms.Button();
            this.btn_Timer_Record = new System.Windows.Forms.Button();
            this.dgv_Timer = new System.Windows.Forms.DataGridView();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageListIcon = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tb_ftp_pw = new System.Windows.Forms.TextBox();
            this.tb_ftp_user = new System.Windows.Forms.TextBox();
            this.Timer10 = new System.Windows.Forms.Timer(this.components);
            this.lbl_ss_Dateiname = new System.Windows.Forms.Label();
            this.dud_ss_selectedbox = new System.Windows.Forms.DomainUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_RecordFileName = new System.Windows.Forms.TextBox();
            this.einfügenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ausschneidenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_UnixEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cb_ss_udrec_log = new System.Windows.Forms.CheckBox();
            this.nud_TCP_Port = new System.Windows.Forms.NumericUpDown();
            this.cb_ss_start = new System.Windows.Forms.CheckBox();
            this.StreamingServerTimer = new System.Windows.Forms.Timer(this.components);
            this.lbl_FileName_Preview = new System.Windows.Forms.Label();
            this.tb_udrec_Optionen_Folder = new u_Grabber.UC_FileSelectTextBox();
            this.fbd_udrec = new System.Windows.Forms.FolderBrowserDialog();
            this.gb_AufnahmeVerzeichnis = new System.Windows.Forms.GroupBox();
            this.btn_EPG_RecordStart = new System.Windows.Forms.Button();
            this.btn_FTP_Download = new System.Windows.Forms.Button();
            this.btn_FTP_Upload = new System.Windows.Forms.Button();
            this.btn_FTP_Delete = new System.Windows.Forms.Button();
            this.btn_FTP_SetRights = new System.Windows.Forms.Button();
            this.btn_FTP_Connect = new System.Windows.Forms.Button();
            this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sfd_UnixEdit = new System.Windows.Forms.SaveFileDialog();
            this.ofd_UnixEdit = new System.Windows.Forms.OpenFileDialog();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.gb_StreamingServer = new System.Windows.Forms.GroupBox();
            this.ausschneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_UnixEditMenu = new System.Windows.Forms.MenuStrip();
            this.rtf_UnixEdit = new System.Windows.Forms.RichTextBox();
            this.ms_Hauptmenu = new System.Windows.Forms.MenuStrip();
            this.slbl_error = new System.Windows.Forms.ToolStripStatusLabel();
            this.tp_Control_6 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.rtf_AktuellerEPG = new System.Windows.Forms.RichTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbl_Info_Von = new System.Windows.Forms.Label();
            this.lbl_Info_Bis = new System.Windows.Forms.Label();
            this.lbl_Info_Dauer = new System.Windows.Forms.Label();
            this.btn_WebIF = new System.Windows.Forms.Button();
            this.btn_FTPClient = new System.Windows.Forms.Button();
            this.btn_UNIXEdit = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tscb_AktuellDBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.sl_Aktuelle_IP = new System.Windows.Forms.ToolStripStatusLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tp_Optionen_6 = new System.Windows.Forms.TabPage();
            this.tp_Optionen_5 = new System.Windows.Forms.TabPage();
            this.tp_Optionen_4 = new System.Windows.Forms.TabPage();
            this.tp_Optionen_3 = new System.Windows.Forms.TabPage();
            this.tp_Optionen_2 = new System.Windows.Forms.TabPage();
            this.tp_Optionen_1 = new System.Windows.Forms.TabPage();
            this.tc_Optionen = new System.Windows.Forms.TabControl();
            this.btn_Log_loeschen = new System.Windows.Forms.Button();
            this.btn_Log_kopieren = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_Log = new System.Windows.Forms.ListBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tv_Optionen = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.il_Icon_1 = new System.Windows.Forms.ImageList(this.components);
            this.tp_OpenUI_11 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_10 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_9 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_8 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_7 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_6 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_5 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_4 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_3 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_2 = new System.Windows.Forms.TabPage();
            this.tp_OpenUI_1 = new System.Windows.Forms.TabPage();
            this.tc_OpenUI = new System.Windows.Forms.TabControl();
            this.tp_Control_5 = new System.Windows.Forms.TabPage();
            this.tp_Control_4 = new System.Windows.Forms.TabPage();
            this.tp_Control_3 = new System.Windows.Forms.TabPage();
            this.tp_Control_2 = new System.Windows.Forms.TabPage();
            this.tp_Control_1 = new System.Windows.Forms.TabPage();
            this.tc_Control = new System.Windows.Forms.TabControl();
            this.pControl = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.gb_WebServer = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Optionen_Program_TimeBevoreRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Optionen_Program_TimeAfterRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Programs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SetDayStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EPGasHTMLFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EPGDiscardAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Webserver_LoginTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Energie_SystemFreizeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StartUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Energie_Aufwachzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GantChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WebServerRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WebServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DB_StartSendung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sender_DB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MG_Sender2EPGChannelID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MG_StartSendung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sender_mg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DBoxTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ActionBevoreTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Sofortaufnahme_Timer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_BoxTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_EPGList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TimerVor_ReminderTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TimerVor_Vorlauf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TimerVor_Nachlauf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsw_RecordSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Timer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TCP_Port)).BeginInit();
            this.cms_ChannelTree.SuspendLayout();
            this.frame4.SuspendLayout();
            this.frame5.SuspendLayout();
            this.frame6.SuspendLayout();
            this.frame7.SuspendLayout();
            this.frame8.SuspendLayout();
            this.tp_Optionen_12.SuspendLayout();
            this.tp_OpenUI_15.SuspendLayout();
            this.cms_TimeTimer.SuspendLayout();
            this.gb_RemoteSequence.SuspendLayout();
            this.cms_ImportExport.SuspendLayout();
            this.frame1.SuspendLayout();
            this.frame2.SuspendLayout();
            this.frame3.SuspendLayout();
            this.gb_Energie_PC.SuspendLayout();
            this.tp_Optionen_11.SuspendLayout();
            this.gb_AufnahmeVerzeichnisFB.SuspendLayout();
            this.gb_AufnahmeDateiname.SuspendLayout();
            this.cms_EPGList.SuspendLayout();
            this.tp_OpenUI_14.SuspendLayout();
            this.tp_Optionen_10.SuspendLayout();
            this.tp_DB_info_5.SuspendLayout();
            this.sc_DB.Panel1.SuspendLayout();
            this.sc_DB.Panel2.SuspendLayout();
            this.sc_DB.SuspendLayout();
            this.gb_Autostart.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_ComPort.SuspendLayout();
            this.gb_TimerVor_PidSelect.SuspendLayout();
            this.tp_DB_info_4.SuspendLayout();
            this.tc_DB.SuspendLayout();
            this.tp_DB_info_1.SuspendLayout();
            this.tp_DB_info_2.SuspendLayout();
            this.gb_DB_Bildformat.SuspendLayout();
            this.tp_DB_info_3.SuspendLayout();
            this.gb_MG_Bildformat.SuspendLayout();
            this.tp_MG_info_2.SuspendLayout();
            this.tp_MG_info_1.SuspendLayout();
            this.tc_MG_info.SuspendLayout();
            this.tp_MG_info_3.SuspendLayout();
            this.tp_OpenUI_13.SuspendLayout();
            this.tp_DB_Aufnahmen.SuspendLayout();
            this.tp_DB_MovieGuide.SuspendLayout();
            this.tc_Database.SuspendLayout();
            this.tp_Optionen_9.SuspendLayout();
            this.gb_TimerVor_udrecSetting.SuspendLayout();
            this.gb_ss_Format.SuspendLayout();
            this.tp_Optionen_8.SuspendLayout();
            this.sc_ProgrammTab.Panel1.SuspendLayout();
            this.sc_ProgrammTab.Panel2.SuspendLayout();
            this.sc_ProgrammTab.SuspendLayout();
            this.gb_DBox_Setting.SuspendLayout();
            this.gb_ugrabber_gui.SuspendLayout();
            this.gb_Sofortaufnahme.SuspendLayout();
            this.gb_TimerVor_Infos.SuspendLayout();
            this.gb_TimerVor_AufnahmeFormat.SuspendLayout();
            this.tp_OpenUI_12.SuspendLayout();
            this.tc_Timer.SuspendLayout();
            this.tp_Timer_Lokal.SuspendLayout();
            this.tp_Timer_DBox.SuspendLayout();
            this.tp_Optionen_7.SuspendLayout();
            this.gb_TimerVor_BoxTimer.SuspendLayout();
            this.gb_TimerVor_PIDs.SuspendLayout();
            this.gb_TimerVor_Funktionen.SuspendLayout();
            this.gb_TimerVor_Allgemein.SuspendLayout();
            this.cms_TrayIcon.SuspendLayout();
            this.cms_UnixEdit.SuspendLayout();
            this.gb_AufnahmeVerzeichnis.SuspendLayout();
            this.gb_StreamingServer.SuspendLayout();
            this.ms_UnixEditMenu.SuspendLayout();
            this.ms_Hauptmenu.SuspendLayout();
            this.tp_Control_6.SuspendLayout();
            this.tp_Optionen_6.SuspendLayout();
            this.tp_Optionen_5.SuspendLayout();
            this.tp_Optionen_4.SuspendLayout();
            this.tp_Optionen_3.SuspendLayout();
            this.tp_Optionen_2.SuspendLayout();
            this.tp_Optionen_1.SuspendLayout();
            this.tc_Optionen.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tp_OpenUI_11.SuspendLayout();
            this.tp_OpenUI_10.SuspendLayout();
            this.tp_OpenUI_9.SuspendLayout();
            this.tp_OpenUI_8.SuspendLayout();
            this.tp_OpenUI_7.SuspendLayout();
            this.tp_OpenUI_6.SuspendLayout();
            this.tp_OpenUI_5.SuspendLayout();
            this.tp_OpenUI_4.SuspendLayout();
            this.tp_OpenUI_3.SuspendLayout();
            this.tp_OpenUI_2.SuspendLayout();
            this.tp_OpenUI_1.SuspendLayout();
            this.tc_OpenUI.SuspendLayout();
            this.tp_Control_5.SuspendLayout();
            this.tp_Control_4.SuspendLayout();
            this.tp_Control_3.SuspendLayout();
            this.tp_Control_2.SuspendLayout();
            this.tp_Control_1.SuspendLayout();
            this.tc_Control.SuspendLayout();
            this.pControl.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gb_WebServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // OptionenMenuItem
            // 
            this.OptionenMenuItem.Text = "&Optionen";
            this.OptionenMenuItem.Name = "OptionenMenuItem";
            // 
            // RecActiv
            // 
            this.RecActiv.HeaderText = "";
            this.RecActiv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RecActiv.Width = 24;
            this.RecActiv.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.RecActiv.Name = "RecActiv";
            // 
            // cb_UseWgetOnHD
            // 
            this.cb_UseWgetOnHD.AutoSize = true;
            this.cb_UseWgetOnHD.Text = "HD-Boxen mit wget aufnehmen";
            this.cb_UseWgetOnHD.Location = new System.Drawing.Point(10, 370);
            this.cb_UseWgetOnHD.Name = "cb_UseWgetOnHD";
            this.cb_UseWgetOnHD.CheckedChanged += new System.EventHandler(this.Cb_UseWgetOnHDCheckedChanged);
            // 
            // RecImage
            // 
            this.RecImage.HeaderText = "";
            this.RecImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RecImage.Width = 24;
            this.RecImage.ReadOnly = true;
            this.RecImage.Name = "RecImage";
            // 
            // ausgeblendeteBouquetsAnzeigenToolStripMenuItem
            // 
            this.ausgeblendeteBouquetsAnzeigenToolStripMenuItem.Text = "Ausgeblendete Bouquets anzeigen";
            this.ausgeblendeteBouquetsAnzeigenToolStripMenuItem.Name = "ausgeblendeteBouquetsAnzeigenToolStripMenuItem";
            this.ausgeblendeteBouquetsAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.AusgeblendeteBouquetsAnzeigenToolStripMenuItemClick);
            // 
            // bouquetNichtAnzeigenToolStripMenuItem
            // 
            this.bouquetNichtAnzeigenToolStripMenuItem.Text = "Bouquet ausblenden";
            this.bouquetNichtAnzeigenToolStripMenuItem.Name = "bouquetNichtAnzeigenToolStripMenuItem";
            this.bouquetNichtAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.BouquetNichtAnzeigenToolStripMenuItemClick);
            // 
            // cms_ChannelTree
            // 
            this.cms_ChannelTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.bouquetNichtAnzeigenToolStripMenuItem, this.ausgeblendeteBouquetsAnzeigenToolStripMenuItem });
            this.cms_ChannelTree.Size = new System.Drawing.Size(240, 48);
            this.cms_ChannelTree.Name = "cms_ChannelTree";
            this.cms_ChannelTree.Opening += new System.ComponentModel.CancelEventHandler(this.Cms_ChannelTreeOpening);
            this.cms_ChannelTree.Opened += new System.EventHandler(this.Cms_ChannelTreeOpened);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Text = "Programm:";
            this.label106.Location = new System.Drawing.Point(10, 24);
            this.label106.Name = "label106";
            // 
            // cb_Optionen_Program_RunAfterResume
            // 
            this.cb_Optionen_Program_RunAfterResume.AutoSize = true;
            this.cb_Optionen_Program_RunAfterResume.Text = "Nach dem Aufwachen aus dem Standby starten";
            this.cb_Optionen_Program_RunAfterResume.Location = new System.Drawing.Point(10, 22);
            this.cb_Optionen_Program_RunAfterResume.Name = "cb_Optionen_Program_RunAfterResume";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Text = "Arbeitsordner:";
            this.label107.Location = new System.Drawing.Point(10, 51);
            this.label107.Name = "label107";
            // 
            // t_Energie
            // 
            this.t_Energie.Interval = 5000;
            this.t_Energie.Tick += new System.EventHandler(this.T_EnergieTick);
            // 
            // chk_Energie_Automatic
            // 
            this.chk_Energie_Automatic.AutoSize = true;
            this.chk_Energie_Automatic.Text = "Aufwachzeit automatisch planen";
            this.chk_Energie_Automatic.Location = new System.Drawing.Point(10, 154);
            this.chk_Energie_Automatic.Name = "chk_Energie_Automatic";
            this.chk_Energie_Automatic.CheckedChanged += new System.EventHandler(this.Chk_Energie_AutomaticCheckedChanged);
            // 
            // nud_Optionen_Program_TimeBevoreRec
            // 
            this.nud_Optionen_Program_TimeBevoreRec.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nud_Optionen_Program_TimeBevoreRec.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.nud_Optionen_Program_TimeBevoreRec.Location = new System.Drawing.Point(250, 22);
            this.nud_Optionen_Program_TimeBevoreRec.Size = new System.Drawing.Size(60, 20);
            this.nud_Optionen_Program_TimeBevoreRec.Name = "nud_Optionen_Program_TimeBevoreRec";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Text = "Minuten vorher";
            this.label104.Location = new System.Drawing.Point(318, 24);
            this.label104.Name = "label104";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Text = "-1: beim Start einer Aufnahme über den Streaming-Server";
            this.label105.Location = new System.Drawing.Point(10, 76);
            this.label105.Name = "label105";
            // 
            // frame4
            // 
            this.frame4.Controls.Add(this.label100);
            this.frame4.Controls.Add(this.tb_Optionen_Program_Prog);
            this.frame4.Controls.Add(this.label101);
            this.frame4.Controls.Add(this.tb_Optionen_Program_WorkDir);
            this.frame4.Controls.Add(this.label102);
            this.frame4.Controls.Add(this.tb_Optionen_Program_Arguments);
            this.frame4.Controls.Add(this.btn_VariablenPE);
            this.frame4.Text = "Programmaufruf";
            this.frame4.Location = new System.Drawing.Point(190, 32);
            this.frame4.Size = new System.Drawing.Size(470, 123);
            this.frame4.Name = "frame4";
            // 
            // frame5
            // 
            this.frame5.Controls.Add(this.cb_Optionen_Program_RunBevore);
            this.frame5.Controls.Add(this.nud_Optionen_Program_TimeBevoreRec);
            this.frame5.Controls.Add(this.label104);
            this.frame5.Controls.Add(this.cb_Optionen_Program_RunAfter);
            this.frame5.Controls.Add(this.nud_Optionen_Program_TimeAfterRec);
            this.frame5.Controls.Add(this.label103);
            this.frame5.Controls.Add(this.label105);
            this.frame5.Text = "Zeitpunkt";
            this.frame5.Location = new System.Drawing.Point(190, 162);
            this.frame5.Size = new System.Drawing.Size(433, 111);
            this.frame5.Name = "frame5";
            // 
            // frame6
            // 
            this.frame6.Controls.Add(this.cb_Optionen_Program_OwnProcess);
            this.frame6.Controls.Add(this.cb_Optionen_Program_ReportEnd);
            this.frame6.Controls.Add(this.cb_Optionen_Program_CreateTimer);
            this.frame6.Text = "Ablauf";
            this.frame6.Location = new System.Drawing.Point(190, 280);
            this.frame6.Size = new System.Drawing.Size(387, 87);
            this.frame6.Name = "frame6";
            // 
            // frame7
            // 
            this.frame7.Controls.Add(this.label106);
            this.frame7.Controls.Add(this.tb_Optionen_Program_Prog2);
            this.frame7.Controls.Add(this.label107);
            this.frame7.Controls.Add(this.tb_Optionen_Program_WorkDir2);
            this.frame7.Text = "Gespeicherte Werte der Zeile";
            this.frame7.Location = new System.Drawing.Point(190, 374);
            this.frame7.Size = new System.Drawing.Size(470, 89);
            this.frame7.Name = "frame7";
            // 
            // frame8
            // 
            this.frame8.Controls.Add(this.cb_Optionen_Program_RunAfterResume);
            this.frame8.Text = "Energie";
            this.frame8.Location = new System.Drawing.Point(190, 470);
            this.frame8.Size = new System.Drawing.Size(325, 61);
            this.frame8.Name = "frame8";
            // 
            // cb_Optionen_Program_CreateTimer
            // 
            this.cb_Optionen_Program_CreateTimer.AutoSize = true;
            this.cb_Optionen_Program_CreateTimer.Text = "Als Timer anlegen";
            this.cb_Optionen_Program_CreateTimer.Location = new System.Drawing.Point(10, 48);
            this.cb_Optionen_Program_CreateTimer.Name = "cb_Optionen_Program_CreateTimer";
            // 
            // nud_Optionen_Program_TimeAfterRec
            // 
            this.nud_Optionen_Program_TimeAfterRec.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nud_Optionen_Program_TimeAfterRec.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.nud_Optionen_Program_TimeAfterRec.Location = new System.Drawing.Point(250, 49);
            this.nud_Optionen_Program_TimeAfterRec.Size = new System.Drawing.Size(60, 20);
            this.nud_Optionen_Program_TimeAfterRec.Name = "nud_Optionen_Program_TimeAfterRec";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Text = "Minuten nachher";
            this.label103.Location = new System.Drawing.Point(318, 51);
            this.label103.Name = "label103";
            // 
            // cms_Tray_ProgMenuItem
            // 
            this.cms_Tray_ProgMenuItem.Text = "Programme";
            this.cms_Tray_ProgMenuItem.Name = "cms_Tray_ProgMenuItem";
            // 
            // programmeToolStripMenuItem
            // 
            this.programmeToolStripMenuItem.Text = "&Programme";
            this.programmeToolStripMenuItem.Name = "programmeToolStripMenuItem";
            this.programmeToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ProgrammeToolStripMenuItemDropDownOpening);
            // 
            // btn_VariablenPE
            // 
            this.btn_VariablenPE.Text = "Variablen...";
            this.btn_VariablenPE.Location = new System.Drawing.Point(378, 80);
            this.btn_VariablenPE.Size = new System.Drawing.Size(82, 23);
            this.btn_VariablenPE.Name = "btn_VariablenPE";
            this.btn_VariablenPE.Click += new System.EventHandler(this.Btn_VariablenPEClick);
            // 
            // UserTimerName
            // 
            this.UserTimerName.HeaderText = "Name";
            this.UserTimerName.Name = "UserTimerName";
            // 
            // tb_Optionen_Program_Prog2
            // 
            this.tb_Optionen_Program_Prog2.Location = new System.Drawing.Point(130, 22);
            this.tb_Optionen_Program_Prog2.Size = new System.Drawing.Size(330, 20);
            this.tb_Optionen_Program_Prog2.Name = "tb_Optionen_Program_Prog2";
            this.tb_Optionen_Program_Prog2.TextChanged += new System.EventHandler(this.Tb_Optionen_Program_Prog2TextChanged);
            // 
            // tb_Optionen_Program_WorkDir2
            // 
            this.tb_Optionen_Program_WorkDir2.Location = new System.Drawing.Point(130, 49);
            this.tb_Optionen_Program_WorkDir2.Size = new System.Drawing.Size(330, 20);
            this.tb_Optionen_Program_WorkDir2.Name = "tb_Optionen_Program_WorkDir2";
            this.tb_Optionen_Program_WorkDir2.TextChanged += new System.EventHandler(this.Tb_Optionen_Program_Prog2TextChanged);
            // 
            // cb_Optionen_Program_ReportEnd
            // 
            this.cb_Optionen_Program_ReportEnd.AutoSize = true;
            this.cb_Optionen_Program_ReportEnd.Text = "Programmende melden";
            this.cb_Optionen_Program_ReportEnd.Location = new System.Drawing.Point(224, 22);
            this.cb_Optionen_Program_ReportEnd.Name = "cb_Optionen_Program_ReportEnd";
            // 
            // cb_Optionen_Program_OwnProcess
            // 
            this.cb_Optionen_Program_OwnProcess.AutoSize = true;
            this.cb_Optionen_Program_OwnProcess.Text = "Als eigenen Prozess starten";
            this.cb_Optionen_Program_OwnProcess.Location = new System.Drawing.Point(10, 22);
            this.cb_Optionen_Program_OwnProcess.Name = "cb_Optionen_Program_OwnProcess";
            // 
            // cb_Optionen_Program_RunAfter
            // 
            this.cb_Optionen_Program_RunAfter.AutoSize = true;
            this.cb_Optionen_Program_RunAfter.Text = "Nach der Aufnahme starten";
            this.cb_Optionen_Program_RunAfter.Location = new System.Drawing.Point(10, 49);
            this.cb_Optionen_Program_RunAfter.Name = "cb_Optionen_Program_RunAfter";
            this.cb_Optionen_Program_RunAfter.CheckedChanged += new System.EventHandler(this.Cb_Optionen_Program_RunAfterCheckedChanged);
            // 
            // cb_Optionen_Program_RunBevore
            // 
            this.cb_Optionen_Program_RunBevore.AutoSize = true;
            this.cb_Optionen_Program_RunBevore.Text = "Vor der Aufnahme starten";
            this.cb_Optionen_Program_RunBevore.Location = new System.Drawing.Point(10, 22);
            this.cb_Optionen_Program_RunBevore.Name = "cb_Optionen_Program_RunBevore";
            this.cb_Optionen_Program_RunBevore.CheckedChanged += new System.EventHandler(this.Cb_Optionen_Program_RunBevoreCheckedChanged);
            // 
            // tb_Optionen_Program_Prog
            // 
            this.tb_Optionen_Program_Prog.Location = new System.Drawing.Point(130, 22);
            this.tb_Optionen_Program_Prog.Size = new System.Drawing.Size(330, 22);
            this.tb_Optionen_Program_Prog.Name = "tb_Optionen_Program_Prog";
            this.tb_Optionen_Program_Prog.FileNameChanged += this.Tb_Optionen_Program_ProgFileNameChanged;
            // 
            // tb_Optionen_Program_WorkDir
            // 
            this.tb_Optionen_Program_WorkDir.FolderSelect = true;
            this.tb_Optionen_Program_WorkDir.Location = new System.Drawing.Point(130, 51);
            this.tb_Optionen_Program_WorkDir.Size = new System.Drawing.Size(330, 22);
            this.tb_Optionen_Program_WorkDir.Name = "tb_Optionen_Program_WorkDir";
            this.tb_Optionen_Program_WorkDir.FolderChanged += this.Tb_Optionen_Program_WorkDirFolderChanged;
            // 
            // tb_Optionen_Program_Arguments
            // 
            this.tb_Optionen_Program_Arguments.Location = new System.Drawing.Point(130, 81);
            this.tb_Optionen_Program_Arguments.Size = new System.Drawing.Size(240, 20);
            this.tb_Optionen_Program_Arguments.Name = "tb_Optionen_Program_Arguments";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Text = "Programm:";
            this.label100.Location = new System.Drawing.Point(10, 25);
            this.label100.Name = "label100";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Text = "Arbeitsordner:";
            this.label101.Location = new System.Drawing.Point(10, 54);
            this.label101.Name = "label101";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Text = "Argumente:";
            this.label102.Location = new System.Drawing.Point(10, 84);
            this.label102.Name = "label102";
            // 
            // dgv_Programs
            // 
            this.dgv_Programs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.UserTimerName });
            this.dgv_Programs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Programs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_Programs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Programs.MultiSelect = false;
            this.dgv_Programs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Programs.RowHeadersVisible = false;
            this.dgv_Programs.AllowUserToDeleteRows = true;
            this.dgv_Programs.Location = new System.Drawing.Point(10, 32);
            this.dgv_Programs.Size = new System.Drawing.Size(170, 380);
            this.dgv_Programs.Name = "dgv_Programs";
            this.dgv_Programs.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.Dgv_ProgramsDataError);
            // 
            // tp_Optionen_12
            // 
            this.tp_Optionen_12.Controls.Add(this.label99);
            this.tp_Optionen_12.Controls.Add(this.dgv_Programs);
            this.tp_Optionen_12.Controls.Add(this.frame4);
            this.tp_Optionen_12.Controls.Add(this.frame5);
            this.tp_Optionen_12.Controls.Add(this.frame6);
            this.tp_Optionen_12.Controls.Add(this.frame7);
            this.tp_Optionen_12.Controls.Add(this.frame8);
            this.tp_Optionen_12.Controls.Add(this.sbtn_ImportExport);
            this.tp_Optionen_12.Controls.Add(this.comboBox1);
            this.tp_Optionen_12.Controls.Add(this.popupComboBox1);
            this.tp_Optionen_12.AutoScroll = true;
            this.tp_Optionen_12.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_12.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_12.Text = "Programme";
            this.tp_Optionen_12.Name = "tp_Optionen_12";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Text = "Programme vor/nach Aufnahmen, nach dem Aufwachen und im Menü \"Programme\":";
            this.label99.Location = new System.Drawing.Point(10, 10);
            this.label99.Name = "label99";
            // 
            // chk_Energie_PlanEvery
            // 
            this.chk_Energie_PlanEvery.AutoSize = true;
            this.chk_Energie_PlanEvery.Text = "Auch ohne Energiesparmodus neu planen";
            this.chk_Energie_PlanEvery.Location = new System.Drawing.Point(10, 180);
            this.chk_Energie_PlanEvery.Name = "chk_Energie_PlanEvery";
            // 
            // dateienInZIPSichernToolStripMenuItem
            // 
            this.dateienInZIPSichernToolStripMenuItem.Text = "Einstellungsdateien in ZIP sichern";
            this.dateienInZIPSichernToolStripMenuItem.Name = "dateienInZIPSichernToolStripMenuItem";
            this.dateienInZIPSichernToolStripMenuItem.Click += new System.EventHandler(this.DateienInZIPSichernToolStripMenuItemClick);
            // 
            // btn_Energie_planFirst
            // 
            this.btn_Energie_planFirst.Text = "Aufwachzeit neu planen";
            this.btn_Energie_planFirst.Location = new System.Drawing.Point(10, 82);
            this.btn_Energie_planFirst.Size = new System.Drawing.Size(230, 23);
            this.btn_Energie_planFirst.Name = "btn_Energie_planFirst";
            this.btn_Energie_planFirst.Click += new System.EventHandler(this.Btn_Energie_planFirstClick);
            // 
            // tebx_Energie_Password
            // 
            this.tebx_Energie_Password.PasswordChar = '*';
            this.tebx_Energie_Password.Location = new System.Drawing.Point(321, 228);
            this.tebx_Energie_Password.Size = new System.Drawing.Size(120, 20);
            this.tebx_Energie_Password.Name = "tebx_Energie_Password";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Text = "Kennwort:";
            this.label98.Location = new System.Drawing.Point(248, 230);
            this.label98.Name = "label98";
            // 
            // tb_Energie_UserName
            // 
            this.tb_Energie_UserName.Location = new System.Drawing.Point(90, 228);
            this.tb_Energie_UserName.Size = new System.Drawing.Size(150, 20);
            this.tb_Energie_UserName.Name = "tb_Energie_UserName";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Text = "Benutzer:";
            this.label96.Location = new System.Drawing.Point(10, 230);
            this.label96.Name = "label96";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Text = "Konto der Aufgabenplanung:";
            this.label97.Location = new System.Drawing.Point(10, 206);
            this.label97.Name = "label97";
            // 
            // nud_SetDayStart
            // 
            this.nud_SetDayStart.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nud_SetDayStart.Location = new System.Drawing.Point(519, 237);
            this.nud_SetDayStart.Size = new System.Drawing.Size(50, 20);
            this.nud_SetDayStart.Name = "nud_SetDayStart";
            this.nud_SetDayStart.ValueChanged += new System.EventHandler(this.Nud_SetDayStartValueChanged);
            // 
            // nud_EPGasHTMLFontSize
            // 
            this.nud_EPGasHTMLFontSize.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nud_EPGasHTMLFontSize.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nud_EPGasHTMLFontSize.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_EPGasHTMLFontSize.Location = new System.Drawing.Point(466, 183);
            this.nud_EPGasHTMLFontSize.Size = new System.Drawing.Size(70, 20);
            this.nud_EPGasHTMLFontSize.Name = "nud_EPGasHTMLFontSize";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Text = "Schriftgröße (%):";
            this.label93.Location = new System.Drawing.Point(340, 185);
            this.label93.Name = "label93";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Text = "Link-Ziel der Titel:";
            this.label94.Location = new System.Drawing.Point(340, 212);
            this.label94.Name = "label94";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Text = "Tagesbeginn im EPG (Uhr):";
            this.label95.Location = new System.Drawing.Point(340, 239);
            this.label95.Name = "label95";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Text = "Konsolenausgabe der Box (NetConsole)";
            this.label92.Location = new System.Drawing.Point(255, 9);
            this.label92.Name = "label92";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Text = "Priorität von udrec:";
            this.label91.Location = new System.Drawing.Point(10, 399);
            this.label91.Name = "label91";
            // 
            // tb_UdrecPriority
            // 
            this.tb_UdrecPriority.Items.AddRange(new object[] { "Normal", "BelowNormal", "AboveNormal", "High", "Idle", "RealTime" });
            this.tb_UdrecPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tb_UdrecPriority.Location = new System.Drawing.Point(156, 396);
            this.tb_UdrecPriority.Size = new System.Drawing.Size(110, 21);
            this.tb_UdrecPriority.Name = "tb_UdrecPriority";
            // 
            // btn_NetC_Copy
            // 
            this.btn_NetC_Copy.Text = "Kopieren";
            this.btn_NetC_Copy.Location = new System.Drawing.Point(172, 5);
            this.btn_NetC_Copy.Size = new System.Drawing.Size(75, 23);
            this.btn_NetC_Copy.Name = "btn_NetC_Copy";
            this.btn_NetC_Copy.Click += new System.EventHandler(this.Btn_NetC_CopyClick);
            // 
            // tb_SetConsoleLog
            // 
            this.tb_SetConsoleLog.Location = new System.Drawing.Point(3, 36);
            this.tb_SetConsoleLog.Size = new System.Drawing.Size(707, 564);
            this.tb_SetConsoleLog.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tb_SetConsoleLog.Multiline = true;
            this.tb_SetConsoleLog.ReadOnly = true;
            this.tb_SetConsoleLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_SetConsoleLog.WordWrap = false;
            this.tb_SetConsoleLog.Name = "tb_SetConsoleLog";
            // 
            // btn_NetC_Start
            // 
            this.btn_NetC_Start.Text = "Start";
            this.btn_NetC_Start.Location = new System.Drawing.Point(6, 5);
            this.btn_NetC_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_NetC_Start.Name = "btn_NetC_Start";
            this.btn_NetC_Start.Click += new System.EventHandler(this.Btn_NetC_StartClick);
            // 
            // btn_NetC_Stop
            // 
            this.btn_NetC_Stop.Text = "Stopp";
            this.btn_NetC_Stop.Location = new System.Drawing.Point(89, 5);
            this.btn_NetC_Stop.Size = new System.Drawing.Size(75, 23);
            this.btn_NetC_Stop.Enabled = false;
            this.btn_NetC_Stop.Name = "btn_NetC_Stop";
            this.btn_NetC_Stop.Click += new System.EventHandler(this.Btn_NetC_StopClick);
            // 
            // tp_OpenUI_15
            // 
            this.tp_OpenUI_15.Controls.Add(this.btn_NetC_Start);
            this.tp_OpenUI_15.Controls.Add(this.btn_NetC_Stop);
            this.tp_OpenUI_15.Controls.Add(this.btn_NetC_Copy);
            this.tp_OpenUI_15.Controls.Add(this.label92);
            this.tp_OpenUI_15.Controls.Add(this.tb_SetConsoleLog);
            this.tp_OpenUI_15.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_15.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_15.Text = "NetConsole";
            this.tp_OpenUI_15.Name = "tp_OpenUI_15";
            // 
            // btn_Netconsole
            // 
            this.btn_Netconsole.Text = "NetConsole";
            this.btn_Netconsole.Location = new System.Drawing.Point(8, 156);
            this.btn_Netconsole.Size = new System.Drawing.Size(251, 25);
            this.btn_Netconsole.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Netconsole.Name = "btn_Netconsole";
            this.btn_Netconsole.Click += new System.EventHandler(this.Btn_NetconsoleClick);
            // 
            // tb_HTMLTargetEPG
            // 
            this.tb_HTMLTargetEPG.Text = "http://www.google.de/search?q=";
            this.tb_HTMLTargetEPG.Location = new System.Drawing.Point(486, 210);
            this.tb_HTMLTargetEPG.Size = new System.Drawing.Size(170, 20);
            this.tb_HTMLTargetEPG.Name = "tb_HTMLTargetEPG";
            // 
            // DateFromTo
            // 
            this.DateFromTo.Location = new System.Drawing.Point(504, 68);
            this.DateFromTo.Size = new System.Drawing.Size(225, 22);
            this.DateFromTo.Name = "DateFromTo";
            // 
            // tb_MG_DynamicAddress
            // 
            this.tb_MG_DynamicAddress.Visible = false;
            this.tb_MG_DynamicAddress.Location = new System.Drawing.Point(180, 111);
            this.tb_MG_DynamicAddress.Size = new System.Drawing.Size(450, 20);
            this.tb_MG_DynamicAddress.Name = "tb_MG_DynamicAddress";
            // 
            // chk_MG_Standard
            // 
            this.chk_MG_Standard.Text = "Datei herunterladen (Text oder ZIP)";
            this.chk_MG_Standard.Checked = true;
            this.chk_MG_Standard.Location = new System.Drawing.Point(10, 32);
            this.chk_MG_Standard.Size = new System.Drawing.Size(261, 19);
            this.chk_MG_Standard.Name = "chk_MG_Standard";
            this.chk_MG_Standard.CheckedChanged += new System.EventHandler(this.Chk_MG_ImportCFCheckedChanged);
            // 
            // chk_MG_Dyn
            // 
            this.chk_MG_Dyn.Text = "Dynamische Liste";
            this.chk_MG_Dyn.Location = new System.Drawing.Point(10, 85);
            this.chk_MG_Dyn.Size = new System.Drawing.Size(135, 19);
            this.chk_MG_Dyn.Name = "chk_MG_Dyn";
            this.chk_MG_Dyn.CheckedChanged += new System.EventHandler(this.Chk_MG_ImportCFCheckedChanged);
            // 
            // cb_ShowEPGasHTML
            // 
            this.cb_ShowEPGasHTML.AutoSize = true;
            this.cb_ShowEPGasHTML.Text = "EPG-Details als HTML anzeigen";
            this.cb_ShowEPGasHTML.Location = new System.Drawing.Point(340, 157);
            this.cb_ShowEPGasHTML.Name = "cb_ShowEPGasHTML";
            this.cb_ShowEPGasHTML.CheckedChanged += new System.EventHandler(this.Cb_ShowEPGasHTMLCheckedChanged);
            // 
            // wb_EPG
            // 
            this.wb_EPG.Location = new System.Drawing.Point(426, 98);
            this.wb_EPG.Size = new System.Drawing.Size(284, 502);
            this.wb_EPG.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.wb_EPG.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_EPG.Visible = false;
            this.wb_EPG.Name = "wb_EPG";
            this.wb_EPG.NewWindow += new System.ComponentModel.CancelEventHandler(this.Wb_EPGNewWindow);
            // 
            // tb_MG_ClickFinderPath
            // 
            this.tb_MG_ClickFinderPath.Filter = "ClickFinder-Datenbank (*.mdb)|*.mdb|Alle Dateien (*.*)|*.*";
            this.tb_MG_ClickFinderPath.Visible = false;
            this.tb_MG_ClickFinderPath.Location = new System.Drawing.Point(180, 164);
            this.tb_MG_ClickFinderPath.Size = new System.Drawing.Size(450, 22);
            this.tb_MG_ClickFinderPath.Name = "tb_MG_ClickFinderPath";
            // 
            // chk_MG_ImportCF
            // 
            this.chk_MG_ImportCF.Text = "ClickFinder-Datenbank importieren";
            this.chk_MG_ImportCF.Location = new System.Drawing.Point(10, 138);
            this.chk_MG_ImportCF.Size = new System.Drawing.Size(247, 19);
            this.chk_MG_ImportCF.Name = "chk_MG_ImportCF";
            this.chk_MG_ImportCF.CheckedChanged += new System.EventHandler(this.Chk_MG_ImportCFCheckedChanged);
            // 
            // cb_TimerVor_WriteEPGjpg
            // 
            this.cb_TimerVor_WriteEPGjpg.AutoSize = true;
            this.cb_TimerVor_WriteEPGjpg.Text = "Senderlogo (JPG)";
            this.cb_TimerVor_WriteEPGjpg.Location = new System.Drawing.Point(10, 100);
            this.cb_TimerVor_WriteEPGjpg.Name = "cb_TimerVor_WriteEPGjpg";
            // 
            // cb_ss_WriteJpg
            // 
            this.cb_ss_WriteJpg.AutoSize = true;
            this.cb_ss_WriteJpg.Text = "Senderlogo (JPG)";
            this.cb_ss_WriteJpg.Location = new System.Drawing.Point(10, 75);
            this.cb_ss_WriteJpg.Name = "cb_ss_WriteJpg";
            // 
            // sectionsDNeustartenToolStripMenuItem
            // 
            this.sectionsDNeustartenToolStripMenuItem.Text = "sectionsd neu starten";
            this.sectionsDNeustartenToolStripMenuItem.Name = "sectionsDNeustartenToolStripMenuItem";
            this.sectionsDNeustartenToolStripMenuItem.Click += new System.EventHandler(this.SectionsDNeustartenToolStripMenuItemClick);
            // 
            // cb_ShowLogo
            // 
            this.cb_ShowLogo.AutoSize = true;
            this.cb_ShowLogo.Text = "Senderlogo anzeigen";
            this.cb_ShowLogo.Checked = true;
            this.cb_ShowLogo.Location = new System.Drawing.Point(340, 22);
            this.cb_ShowLogo.Name = "cb_ShowLogo";
            this.cb_ShowLogo.CheckedChanged += new System.EventHandler(this.Cb_ShowLogoCheckedChanged);
            // 
            // pb_SenderLogo
            // 
            this.pb_SenderLogo.Location = new System.Drawing.Point(6, 6);
            this.pb_SenderLogo.Size = new System.Drawing.Size(100, 60);
            this.pb_SenderLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_SenderLogo.Image = new System.Drawing.Bitmap(100, 60);
            this.pb_SenderLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_SenderLogo.TabStop = false;
            this.pb_SenderLogo.Name = "pb_SenderLogo";
            this.pb_SenderLogo.Click += new System.EventHandler(this.Pb_SenderLogoClick);
            this.pb_SenderLogo.DoubleClick += new System.EventHandler(this.Pb_SenderLogoDoubleClick);
            // 
            // cb_ShowTime
            // 
            this.cb_ShowTime.AutoSize = true;
            this.cb_ShowTime.Text = "Uhr / Countdown in der Werkzeugleiste";
            this.cb_ShowTime.Checked = true;
            this.cb_ShowTime.Location = new System.Drawing.Point(10, 130);
            this.cb_ShowTime.Name = "cb_ShowTime";
            this.cb_ShowTime.CheckedChanged += new System.EventHandler(this.Cb_ShowTimeCheckedChanged);
            // 
            // tsmi_TimerRefresh
            // 
            this.tsmi_TimerRefresh.Text = "Timerliste aktualisieren";
            this.tsmi_TimerRefresh.Name = "tsmi_TimerRefresh";
            this.tsmi_TimerRefresh.Click += new System.EventHandler(this.Tsmi_TimerRefreshClick);
            // 
            // tsmi_Time
            // 
            this.tsmi_Time.Checked = true;
            this.tsmi_Time.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi_Time.Text = "Uhrzeit anzeigen";
            this.tsmi_Time.Name = "tsmi_Time";
            this.tsmi_Time.Click += new System.EventHandler(this.Tsmi_TimeClick);
            // 
            // tsmi_Timer
            // 
            this.tsmi_Timer.Text = "Zeit bis zur nächsten Aufnahme";
            this.tsmi_Timer.Name = "tsmi_Timer";
            this.tsmi_Timer.Click += new System.EventHandler(this.Tsmi_TimerClick);
            // 
            // cms_TimeTimer
            // 
            this.cms_TimeTimer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmi_Time, this.tsmi_Timer, this.tsmi_TimerRefresh });
            this.cms_TimeTimer.Size = new System.Drawing.Size(220, 70);
            this.cms_TimeTimer.Name = "cms_TimeTimer";
            this.cms_TimeTimer.Opening += new System.ComponentModel.CancelEventHandler(this.Cms_TimeTimerOpening);
            // 
            // Timer1SekTime
            // 
            this.Timer1SekTime.Interval = 1000;
            this.Timer1SekTime.Enabled = true;
            this.Timer1SekTime.Tick += new System.EventHandler(this.Timer1SekTimeTick);
            // 
            // tstb_Time
            // 
            this.tstb_Time.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstb_Time.Text = "00:00:00";
            this.tstb_Time.ToolTipText = "Uhrzeit / Zeit bis zur nächsten Aufnahme";
            this.tstb_Time.Name = "tstb_Time";
            this.tstb_Time.MouseEnter += new System.EventHandler(this.Tstb_TimeMouseEnter);
            this.tstb_Time.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Tstb_TimeMouseUp);
            // 
            // ucpb_SendungFortschritt
            // 
            this.ucpb_SendungFortschritt.Location = new System.Drawing.Point(114, 72);
            this.ucpb_SendungFortschritt.Size = new System.Drawing.Size(216, 16);
            this.ucpb_SendungFortschritt.Visible = false;
            this.ucpb_SendungFortschritt.Name = "ucpb_SendungFortschritt";
            // 
            // slbl_EPGQuelle
            // 
            this.slbl_EPGQuelle.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.slbl_EPGQuelle.ToolTipText = "Herkunft des EPG (Doppelklick lädt neu)";
            this.slbl_EPGQuelle.Name = "slbl_EPGQuelle";
            this.slbl_EPGQuelle.DoubleClick += new System.EventHandler(this.Slbl_EPGQuelleDoubleClick);
            // 
            // btn_EPGTimerStd
            // 
            this.btn_EPGTimerStd.Text = "Standardfarben";
            this.btn_EPGTimerStd.Location = new System.Drawing.Point(512, 74);
            this.btn_EPGTimerStd.Size = new System.Drawing.Size(114, 23);
            this.btn_EPGTimerStd.Name = "btn_EPGTimerStd";
            this.btn_EPGTimerStd.Click += new System.EventHandler(this.Btn_EPGTimerStdClick);
            // 
            // cd_TimerColor
            // 
            this.cd_TimerColor.AnyColor = true;
            this.cd_TimerColor.FullOpen = true;
            // 
            // btn_ColorTimerFull
            // 
            this.btn_ColorTimerFull.BackColor = System.Drawing.Color.MistyRose;
            this.btn_ColorTimerFull.Text = "Ganz";
            this.btn_ColorTimerFull.Location = new System.Drawing.Point(340, 74);
            this.btn_ColorTimerFull.Size = new System.Drawing.Size(75, 23);
            this.btn_ColorTimerFull.Name = "btn_ColorTimerFull";
            this.btn_ColorTimerFull.Click += new System.EventHandler(this.Btn_ColorTimerFullClick);
            // 
            // btn_ColorTimerPart
            // 
            this.btn_ColorTimerPart.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btn_ColorTimerPart.Text = "Teilweise";
            this.btn_ColorTimerPart.Location = new System.Drawing.Point(423, 74);
            this.btn_ColorTimerPart.Size = new System.Drawing.Size(81, 23);
            this.btn_ColorTimerPart.Name = "btn_ColorTimerPart";
            this.btn_ColorTimerPart.Click += new System.EventHandler(this.Btn_ColorTimerPartClick);
            // 
            // cb_ShowTimerEPG
            // 
            this.cb_ShowTimerEPG.AutoSize = true;
            this.cb_ShowTimerEPG.Text = "Timer im EPG farbig markieren";
            this.cb_ShowTimerEPG.Checked = true;
            this.cb_ShowTimerEPG.Location = new System.Drawing.Point(340, 48);
            this.cb_ShowTimerEPG.Name = "cb_ShowTimerEPG";
            this.cb_ShowTimerEPG.CheckedChanged += new System.EventHandler(this.Cb_ShowTimerEPGCheckedChanged);
            // 
            // nud_EPGDiscardAfter
            // 
            this.nud_EPGDiscardAfter.Maximum = new decimal(new int[] { 10080, 0, 0, 0 });
            this.nud_EPGDiscardAfter.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_EPGDiscardAfter.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_EPGDiscardAfter.Location = new System.Drawing.Point(446, 130);
            this.nud_EPGDiscardAfter.Size = new System.Drawing.Size(70, 20);
            this.nud_EPGDiscardAfter.Name = "nud_EPGDiscardAfter";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Text = "Verwerfen nach";
            this.label89.Location = new System.Drawing.Point(340, 132);
            this.label89.Name = "label89";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Text = "Minuten";
            this.label90.Location = new System.Drawing.Point(524, 132);
            this.label90.Name = "label90";
            // 
            // cb_SaveEPG
            // 
            this.cb_SaveEPG.AutoSize = true;
            this.cb_SaveEPG.Text = "EPG zwischenspeichern";
            this.cb_SaveEPG.Checked = true;
            this.cb_SaveEPG.Location = new System.Drawing.Point(340, 104);
            this.cb_SaveEPG.Name = "cb_SaveEPG";
            this.cb_SaveEPG.CheckedChanged += new System.EventHandler(this.Cb_SaveEPGCheckedChanged);
            // 
            // timer3Sek
            // 
            this.timer3Sek.Interval = 3000;
            this.timer3Sek.Tick += new System.EventHandler(this.Timer3SekTick);
            // 
            // dgv_MG_EndZeit
            // 
            this.dgv_MG_EndZeit.HeaderText = "Ende";
            this.dgv_MG_EndZeit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgv_MG_EndZeit.Width = 50;
            this.dgv_MG_EndZeit.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "HH:mm" };
            this.dgv_MG_EndZeit.Name = "dgv_MG_EndZeit";
            // 
            // EventID
            // 
            this.EventID.HeaderText = "EPG-ID";
            this.EventID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.EventID.Width = 60;
            this.EventID.Visible = false;
            this.EventID.Name = "EventID";
            // 
            // DGV_EPG_Ende
            // 
            this.DGV_EPG_Ende.HeaderText = "Ende";
            this.DGV_EPG_Ende.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DGV_EPG_Ende.Width = 50;
            this.DGV_EPG_Ende.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "HH:mm" };
            this.DGV_EPG_Ende.Name = "DGV_EPG_Ende";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Text = "Folge (Doppelklick entfernt):";
            this.label88.Location = new System.Drawing.Point(220, 22);
            this.label88.Name = "label88";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Text = "Tasten (Doppelklick fügt an):";
            this.label87.Location = new System.Drawing.Point(10, 22);
            this.label87.Name = "label87";
            // 
            // lb_available_RC_Keys
            // 
            this.lb_available_RC_Keys.Items.AddRange(new object[] { "KEY_0", "KEY_1", "KEY_2", "KEY_3", "KEY_4", "KEY_5", "KEY_6", "KEY_7", "KEY_8", "KEY_9", "KEY_OK", "KEY_HOME", "KEY_UP", "KEY_DOWN", "KEY_LEFT", "KEY_RIGHT", "KEY_RED", "KEY_GREEN", "KEY_YELLOW", "KEY_BLUE", "KEY_SETUP", "KEY_HELP", "KEY_POWER", "KEY_MUTE", "KEY_VOLUMEUP", "KEY_VOLUMEDOWN", "KEY_PAGEUP", "KEY_PAGEDOWN", "KEY_TV", "KEY_RADIO", "KEY_TEXT", "KEY_EPG" });
            this.lb_available_RC_Keys.Location = new System.Drawing.Point(10, 44);
            this.lb_available_RC_Keys.Size = new System.Drawing.Size(200, 160);
            this.lb_available_RC_Keys.Name = "lb_available_RC_Keys";
            this.lb_available_RC_Keys.DoubleClick += new System.EventHandler(this.Lb_available_RC_KeysDoubleClick);
            // 
            // lb_RC_Sequence
            // 
            this.lb_RC_Sequence.Location = new System.Drawing.Point(220, 44);
            this.lb_RC_Sequence.Size = new System.Drawing.Size(200, 160);
            this.lb_RC_Sequence.Name = "lb_RC_Sequence";
            this.lb_RC_Sequence.DoubleClick += new System.EventHandler(this.Lb_RC_SequenceDoubleClick);
            // 
            // gb_RemoteSequence
            // 
            this.gb_RemoteSequence.Controls.Add(this.label87);
            this.gb_RemoteSequence.Controls.Add(this.label88);
            this.gb_RemoteSequence.Controls.Add(this.lb_available_RC_Keys);
            this.gb_RemoteSequence.Controls.Add(this.lb_RC_Sequence);
            this.gb_RemoteSequence.Text = "Tastenfolge zum Beenden einer Box-Aufnahme";
            this.gb_RemoteSequence.Location = new System.Drawing.Point(10, 301);
            this.gb_RemoteSequence.Size = new System.Drawing.Size(430, 224);
            this.gb_RemoteSequence.Name = "gb_RemoteSequence";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // chk_MG_SetStandardDays
            // 
            this.chk_MG_SetStandardDays.AutoSize = true;
            this.chk_MG_SetStandardDays.Text = "Standard-Zeitraum verwenden";
            this.chk_MG_SetStandardDays.Checked = true;
            this.chk_MG_SetStandardDays.Location = new System.Drawing.Point(10, 199);
            this.chk_MG_SetStandardDays.Name = "chk_MG_SetStandardDays";
            this.chk_MG_SetStandardDays.CheckedChanged += new System.EventHandler(this.Chk_MG_SetStandardDaysCheckedChanged);
            // 
            // sbtn_ImportExport
            // 
            this.sbtn_ImportExport.ContextMenuStrip = this.cms_ImportExport;
            this.sbtn_ImportExport.Text = "Import/Export";
            this.sbtn_ImportExport.Location = new System.Drawing.Point(10, 420);
            this.sbtn_ImportExport.Size = new System.Drawing.Size(170, 25);
            this.sbtn_ImportExport.Name = "sbtn_ImportExport";
            // 
            // hierKommenDiePunkteHinToolStripMenuItem
            // 
            this.hierKommenDiePunkteHinToolStripMenuItem.Text = "Tabellen importieren/exportieren";
            this.hierKommenDiePunkteHinToolStripMenuItem.Name = "hierKommenDiePunkteHinToolStripMenuItem";
            // 
            // cms_ImportExport
            // 
            this.cms_ImportExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.hierKommenDiePunkteHinToolStripMenuItem });
            this.cms_ImportExport.Size = new System.Drawing.Size(180, 26);
            this.cms_ImportExport.Name = "cms_ImportExport";
            // 
            // cms_Tray_AufwachzeitLöschen
            // 
            this.cms_Tray_AufwachzeitLöschen.Text = "Aufwachzeit löschen";
            this.cms_Tray_AufwachzeitLöschen.Name = "cms_Tray_AufwachzeitLöschen";
            this.cms_Tray_AufwachzeitLöschen.Click += new System.EventHandler(this.AufwachzeitLöschenToolStripMenuItemClick);
            // 
            // aufwachzeitLöschenToolStripMenuItem
            // 
            this.aufwachzeitLöschenToolStripMenuItem.Text = "Aufwachzeit löschen";
            this.aufwachzeitLöschenToolStripMenuItem.Name = "aufwachzeitLöschenToolStripMenuItem";
            this.aufwachzeitLöschenToolStripMenuItem.Click += new System.EventHandler(this.AufwachzeitLöschenToolStripMenuItemClick);
            // 
            // cms_Tray_JetztHerunterfahren
            // 
            this.cms_Tray_JetztHerunterfahren.Text = "Jetzt herunterfahren";
            this.cms_Tray_JetztHerunterfahren.Name = "cms_Tray_JetztHerunterfahren";
            this.cms_Tray_JetztHerunterfahren.Click += new System.EventHandler(this.JetztHerunterfahrenToolStripMenuItemClick);
            // 
            // einstellungsverzeichnisToolStripMenuItem
            // 
            this.einstellungsverzeichnisToolStripMenuItem.Text = "Einstellungsverzeichnis öffnen";
            this.einstellungsverzeichnisToolStripMenuItem.Name = "einstellungsverzeichnisToolStripMenuItem";
            this.einstellungsverzeichnisToolStripMenuItem.Click += new System.EventHandler(this.EinstellungsverzeichnisToolStripMenuItemClick);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 20000;
            this.toolTip2.InitialDelay = 300;
            this.toolTip2.ReshowDelay = 100;
            this.toolTip2.ToolTipTitle = "Timer";
            // 
            // btn_PX_Helper
            // 
            this.btn_PX_Helper.Text = "ProjectX-Assistent...";
            this.btn_PX_Helper.Location = new System.Drawing.Point(178, 22);
            this.btn_PX_Helper.Size = new System.Drawing.Size(160, 23);
            this.btn_PX_Helper.Name = "btn_PX_Helper";
            this.btn_PX_Helper.Click += new System.EventHandler(this.Btn_PX_HelperClick);
            // 
            // frame1
            // 
            this.frame1.Controls.Add(this.btn_VariablenNachbearbeitung);
            this.frame1.Controls.Add(this.btn_PX_Helper);
            this.frame1.Text = "Hilfen";
            this.frame1.Location = new System.Drawing.Point(90, 66);
            this.frame1.Size = new System.Drawing.Size(348, 65);
            this.frame1.Name = "frame1";
            // 
            // frame2
            // 
            this.frame2.Controls.Add(this.btn_Energie_NeuerTask);
            this.frame2.Controls.Add(this.btn_Energie_SetFirst);
            this.frame2.Controls.Add(this.btn_Energie_planFirst);
            this.frame2.Controls.Add(this.btn_Energie_ReReadStartTimes);
            this.frame2.Text = "Aufgabenplanung";
            this.frame2.Location = new System.Drawing.Point(358, 32);
            this.frame2.Size = new System.Drawing.Size(250, 300);
            this.frame2.Name = "frame2";
            // 
            // frame3
            // 
            this.frame3.Controls.Add(this.label31);
            this.frame3.Controls.Add(this.tb_Optionen_PfadVLC);
            this.frame3.Controls.Add(this.label32);
            this.frame3.Text = "VLC";
            this.frame3.Location = new System.Drawing.Point(10, 225);
            this.frame3.Size = new System.Drawing.Size(569, 86);
            this.frame3.Name = "frame3";
            // 
            // lb_VariablenNachbearbeitung
            // 
            this.lb_VariablenNachbearbeitung.Items.AddRange(new object[] { "%v%	Videodatei", "%a1%	Audiodatei 1", "%a2%	Audiodatei 2", "%a3%	Audiodatei 3", "%ac3%	AC3-Audiodatei", "%txt%	EPG als Text", "%xml%	EPG als XML", "%log%	udrec-Log" });
            this.lb_VariablenNachbearbeitung.Size = new System.Drawing.Size(260, 140);
            this.lb_VariablenNachbearbeitung.TabStop = false;
            this.lb_VariablenNachbearbeitung.UseTabStops = true;
            this.lb_VariablenNachbearbeitung.Name = "lb_VariablenNachbearbeitung";
            this.lb_VariablenNachbearbeitung.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Lb_VariablenNachbearbeitungMouseDoubleClick);
            // 
            // btn_VariablenNachbearbeitung
            // 
            this.btn_VariablenNachbearbeitung.Text = "Variablen einfügen...";
            this.btn_VariablenNachbearbeitung.Location = new System.Drawing.Point(10, 22);
            this.btn_VariablenNachbearbeitung.Size = new System.Drawing.Size(160, 23);
            this.btn_VariablenNachbearbeitung.Name = "btn_VariablenNachbearbeitung";
            this.btn_VariablenNachbearbeitung.Click += new System.EventHandler(this.Btn_VariablenNachbearbeitungClick);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Text = "Ergebnis:";
            this.label86.Location = new System.Drawing.Point(10, 52);
            this.label86.Name = "label86";
            // 
            // btn_VariablenShow
            // 
            this.btn_VariablenShow.Text = "Variablen...";
            this.btn_VariablenShow.Location = new System.Drawing.Point(468, 22);
            this.btn_VariablenShow.Size = new System.Drawing.Size(101, 23);
            this.btn_VariablenShow.Name = "btn_VariablenShow";
            this.btn_VariablenShow.Click += new System.EventHandler(this.Btn_VariablenShowClick);
            // 
            // lb_Variablen
            // 
            this.lb_Variablen.Items.AddRange(new object[] { "%YYYY%	Jahr (vierstellig)", "%YY%	Jahr (zweistellig)", "%MM%	Monat", "%DD%	Tag", "%hh%	Stunde", "%mm%	Minute", "%T%	Titel der Sendung", "%C%	Sender", "%I%	EPG-Info", "%IP%	IP-Adresse der Box", "%BOX%	Name der Box", "\\	Unterordner" });
            this.lb_Variablen.Size = new System.Drawing.Size(260, 170);
            this.lb_Variablen.TabStop = false;
            this.lb_Variablen.UseTabStops = true;
            this.lb_Variablen.Name = "lb_Variablen";
            this.lb_Variablen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Lb_VariablenMouseDoubleClick);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(10, 450);
            this.comboBox1.Size = new System.Drawing.Size(170, 21);
            this.comboBox1.Visible = false;
            this.comboBox1.Name = "comboBox1";
            // 
            // popupComboBox1
            // 
            this.popupComboBox1.Location = new System.Drawing.Point(10, 476);
            this.popupComboBox1.Size = new System.Drawing.Size(170, 21);
            this.popupComboBox1.Visible = false;
            this.popupComboBox1.Name = "popupComboBox1";
            // 
            // einstellungenJetztSpeichernToolStripMenuItem
            // 
            this.einstellungenJetztSpeichernToolStripMenuItem.Text = "Einstellungen jetzt speichern";
            this.einstellungenJetztSpeichernToolStripMenuItem.Name = "einstellungenJetztSpeichernToolStripMenuItem";
            this.einstellungenJetztSpeichernToolStripMenuItem.Click += new System.EventHandler(this.EinstellungenJetztSpeichernToolStripMenuItemClick);
            // 
            // tb_WebServer_control_body
            // 
            this.tb_WebServer_control_body.Text = "<p>Steuerung: <a href=\"/Control/pw=%pw%&mode=suspend\">Standby</a> | <a href=\"/Control/pw=%pw%&mode=hibernate\">Ruhezustand</a> | <a href=\"/StreamingServer=True\">Streaming-Server an</a> | <a href=\"/StreamingServer=False\">Streaming-Server aus</a></p>";
            this.tb_WebServer_control_body.Location = new System.Drawing.Point(90, 102);
            this.tb_WebServer_control_body.Size = new System.Drawing.Size(520, 20);
            this.tb_WebServer_control_body.Name = "tb_WebServer_control_body";
            // 
            // cb_WebServer_Control
            // 
            this.cb_WebServer_Control.AutoSize = true;
            this.cb_WebServer_Control.Text = "Steuerung über das Web erlauben";
            this.cb_WebServer_Control.Location = new System.Drawing.Point(10, 76);
            this.cb_WebServer_Control.Name = "cb_WebServer_Control";
            // 
            // nud_Webserver_LoginTimeout
            // 
            this.nud_Webserver_LoginTimeout.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nud_Webserver_LoginTimeout.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nud_Webserver_LoginTimeout.Location = new System.Drawing.Point(410, 49);
            this.nud_Webserver_LoginTimeout.Size = new System.Drawing.Size(70, 20);
            this.nud_Webserver_LoginTimeout.Name = "nud_Webserver_LoginTimeout";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Text = "Anmeldung gültig (Minuten):";
            this.label82.Location = new System.Drawing.Point(218, 51);
            this.label82.Name = "label82";
            // 
            // tb_WebServer_pw
            // 
            this.tb_WebServer_pw.PasswordChar = '*';
            this.tb_WebServer_pw.Location = new System.Drawing.Point(90, 49);
            this.tb_WebServer_pw.Size = new System.Drawing.Size(120, 20);
            this.tb_WebServer_pw.Name = "tb_WebServer_pw";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Text = "Kennwort:";
            this.label81.Location = new System.Drawing.Point(10, 51);
            this.label81.Name = "label81";
            // 
            // cb_TimerVor_RestartDBox
            // 
            this.cb_TimerVor_RestartDBox.AutoSize = true;
            this.cb_TimerVor_RestartDBox.Text = "Box nach der Aufnahme neu starten";
            this.cb_TimerVor_RestartDBox.Location = new System.Drawing.Point(10, 126);
            this.cb_TimerVor_RestartDBox.Name = "cb_TimerVor_RestartDBox";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Text = "Steuer-Links:";
            this.label80.Location = new System.Drawing.Point(10, 104);
            this.label80.Name = "label80";
            // 
            // jetztHerunterfahrenToolStripMenuItem
            // 
            this.jetztHerunterfahrenToolStripMenuItem.Text = "Jetzt herunterfahren";
            this.jetztHerunterfahrenToolStripMenuItem.Name = "jetztHerunterfahrenToolStripMenuItem";
            this.jetztHerunterfahrenToolStripMenuItem.Click += new System.EventHandler(this.JetztHerunterfahrenToolStripMenuItemClick);
            // 
            // rb_Energie_Suspend
            // 
            this.rb_Energie_Suspend.Text = "Standby";
            this.rb_Energie_Suspend.Checked = true;
            this.rb_Energie_Suspend.Location = new System.Drawing.Point(63, 48);
            this.rb_Energie_Suspend.Size = new System.Drawing.Size(76, 19);
            this.rb_Energie_Suspend.Name = "rb_Energie_Suspend";
            // 
            // chk_Energie_SetData
            // 
            this.chk_Energie_SetData.AutoSize = true;
            this.chk_Energie_SetData.Text = "Aufwachzeiten für neue Timer eintragen";
            this.chk_Energie_SetData.Checked = true;
            this.chk_Energie_SetData.Location = new System.Drawing.Point(10, 128);
            this.chk_Energie_SetData.Name = "chk_Energie_SetData";
            // 
            // rb_Energie_Hibernate
            // 
            this.rb_Energie_Hibernate.Text = "Ruhezustand";
            this.rb_Energie_Hibernate.Location = new System.Drawing.Point(147, 48);
            this.rb_Energie_Hibernate.Size = new System.Drawing.Size(102, 19);
            this.rb_Energie_Hibernate.Name = "rb_Energie_Hibernate";
            // 
            // btn_Energie_NeuerTask
            // 
            this.btn_Energie_NeuerTask.Text = "Aufgabe anlegen / bearbeiten...";
            this.btn_Energie_NeuerTask.Location = new System.Drawing.Point(10, 22);
            this.btn_Energie_NeuerTask.Size = new System.Drawing.Size(230, 23);
            this.btn_Energie_NeuerTask.Name = "btn_Energie_NeuerTask";
            this.btn_Energie_NeuerTask.Click += new System.EventHandler(this.Btn_Energie_NeuerTaskClick);
            // 
            // btn_Energie_SetFirst
            // 
            this.btn_Energie_SetFirst.Text = "Nächste Aufwachzeit setzen";
            this.btn_Energie_SetFirst.Location = new System.Drawing.Point(10, 52);
            this.btn_Energie_SetFirst.Size = new System.Drawing.Size(230, 23);
            this.btn_Energie_SetFirst.Name = "btn_Energie_SetFirst";
            this.btn_Energie_SetFirst.Click += new System.EventHandler(this.Btn_Energie_SetFirstClick);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Text = "Modus:";
            this.label85.Location = new System.Drawing.Point(10, 50);
            this.label85.Name = "label85";
            // 
            // pCStandbyNachAufnahmeToolStripMenuItem
            // 
            this.pCStandbyNachAufnahmeToolStripMenuItem.Text = "PC-Standby nach der Aufnahme";
            this.pCStandbyNachAufnahmeToolStripMenuItem.CheckOnClick = true;
            this.pCStandbyNachAufnahmeToolStripMenuItem.Name = "pCStandbyNachAufnahmeToolStripMenuItem";
            this.pCStandbyNachAufnahmeToolStripMenuItem.CheckedChanged += new System.EventHandler(this.PCStandbyNachAufnahmeToolStripMenuItemCheckedChanged);
            // 
            // energieToolStripMenuItem
            // 
            this.energieToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pCStandbyNachAufnahmeToolStripMenuItem, this.jetztHerunterfahrenToolStripMenuItem, this.aufwachzeitLöschenToolStripMenuItem });
            this.energieToolStripMenuItem.Text = "&Energie";
            this.energieToolStripMenuItem.Name = "energieToolStripMenuItem";
            this.energieToolStripMenuItem.DropDownOpening += new System.EventHandler(this.EnergieToolStripMenuItemDropDownOpening);
            // 
            // btn_Energie_ReReadStartTimes
            // 
            this.btn_Energie_ReReadStartTimes.Text = "Aufwachzeiten neu einlesen";
            this.btn_Energie_ReReadStartTimes.Location = new System.Drawing.Point(10, 112);
            this.btn_Energie_ReReadStartTimes.Size = new System.Drawing.Size(230, 23);
            this.btn_Energie_ReReadStartTimes.Name = "btn_Energie_ReReadStartTimes";
            this.btn_Energie_ReReadStartTimes.Click += new System.EventHandler(this.Btn_Energie_ReReadStartTimesClick);
            // 
            // nud_Energie_SystemFreizeit
            // 
            this.nud_Energie_SystemFreizeit.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            this.nud_Energie_SystemFreizeit.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.nud_Energie_SystemFreizeit.Location = new System.Drawing.Point(250, 74);
            this.nud_Energie_SystemFreizeit.Size = new System.Drawing.Size(60, 20);
            this.nud_Energie_SystemFreizeit.Name = "nud_Energie_SystemFreizeit";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Text = "Frühestens nach (Minuten):";
            this.label84.Location = new System.Drawing.Point(10, 76);
            this.label84.Name = "label84";
            // 
            // t_AfterRecord
            // 
            this.t_AfterRecord.Interval = 60000;
            this.t_AfterRecord.Tick += new System.EventHandler(this.T_AfterRecordTick);
            // 
            // cb_TimerVor_SetBoxStandBy
            // 
            this.cb_TimerVor_SetBoxStandBy.AutoSize = true;
            this.cb_TimerVor_SetBoxStandBy.Text = "Box nach der Aufnahme in Standby schalten";
            this.cb_TimerVor_SetBoxStandBy.Location = new System.Drawing.Point(10, 152);
            this.cb_TimerVor_SetBoxStandBy.Name = "cb_TimerVor_SetBoxStandBy";
            // 
            // Termin
            // 
            this.Termin.HeaderText = "Wecken";
            this.Termin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Termin.Width = 60;
            this.Termin.Name = "Termin";
            // 
            // PC_Start
            // 
            this.PC_Start.HeaderText = "Aufwachzeit";
            this.PC_Start.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "ddd dd.MM.yyyy HH:mm" };
            this.PC_Start.ReadOnly = true;
            this.PC_Start.Name = "PC_Start";
            // 
            // dgv_StartUp
            // 
            this.dgv_StartUp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Termin, this.PC_Start });
            this.dgv_StartUp.AllowUserToAddRows = false;
            this.dgv_StartUp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_StartUp.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_StartUp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_StartUp.MultiSelect = false;
            this.dgv_StartUp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_StartUp.RowHeadersVisible = false;
            this.dgv_StartUp.Location = new System.Drawing.Point(10, 32);
            this.dgv_StartUp.Size = new System.Drawing.Size(340, 300);
            this.dgv_StartUp.Name = "dgv_StartUp";
            this.dgv_StartUp.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.Dgv_StartUpRowsAdded);
            this.dgv_StartUp.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Dgv_StartUpRowsRemoved);
            this.dgv_StartUp.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.Dgv_StartUpUserDeletingRow);
            // 
            // chk_Energie_Standby
            // 
            this.chk_Energie_Standby.AutoSize = true;
            this.chk_Energie_Standby.Text = "PC nach Aufnahmen in den Energiesparmodus versetzen";
            this.chk_Energie_Standby.Location = new System.Drawing.Point(10, 22);
            this.chk_Energie_Standby.Name = "chk_Energie_Standby";
            this.chk_Energie_Standby.CheckedChanged += new System.EventHandler(this.Chk_Energie_StandbyCheckedChanged);
            // 
            // nud_Energie_Aufwachzeit
            // 
            this.nud_Energie_Aufwachzeit.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_Energie_Aufwachzeit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Energie_Aufwachzeit.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nud_Energie_Aufwachzeit.Location = new System.Drawing.Point(250, 101);
            this.nud_Energie_Aufwachzeit.Size = new System.Drawing.Size(60, 20);
            this.nud_Energie_Aufwachzeit.Name = "nud_Energie_Aufwachzeit";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Text = "Aufwachen vor der Aufnahme (Minuten):";
            this.label83.Location = new System.Drawing.Point(10, 103);
            this.label83.Name = "label83";
            // 
            // btn_Energie_CheckStandby
            // 
            this.btn_Energie_CheckStandby.Text = "Aufwachen testen (in 2 Minuten)";
            this.btn_Energie_CheckStandby.Location = new System.Drawing.Point(10, 255);
            this.btn_Energie_CheckStandby.Size = new System.Drawing.Size(226, 23);
            this.btn_Energie_CheckStandby.Name = "btn_Energie_CheckStandby";
            this.btn_Energie_CheckStandby.Click += new System.EventHandler(this.Btn_Energie_CheckStandbyClick);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Text = "Geplante Aufwachzeiten des PCs (Aufgabe der Aufgabenplanung):";
            this.label24.Location = new System.Drawing.Point(10, 10);
            this.label24.Name = "label24";
            // 
            // gb_Energie_PC
            // 
            this.gb_Energie_PC.Controls.Add(this.label85);
            this.gb_Energie_PC.Controls.Add(this.rb_Energie_Suspend);
            this.gb_Energie_PC.Controls.Add(this.rb_Energie_Hibernate);
            this.gb_Energie_PC.Controls.Add(this.label84);
            this.gb_Energie_PC.Controls.Add(this.nud_Energie_SystemFreizeit);
            this.gb_Energie_PC.Controls.Add(this.label83);
            this.gb_Energie_PC.Controls.Add(this.nud_Energie_Aufwachzeit);
            this.gb_Energie_PC.Controls.Add(this.chk_Energie_SetData);
            this.gb_Energie_PC.Controls.Add(this.chk_Energie_PlanEvery);
            this.gb_Energie_PC.Controls.Add(this.label97);
            this.gb_Energie_PC.Controls.Add(this.label96);
            this.gb_Energie_PC.Controls.Add(this.tb_Energie_UserName);
            this.gb_Energie_PC.Controls.Add(this.label98);
            this.gb_Energie_PC.Controls.Add(this.tebx_Energie_Password);
            this.gb_Energie_PC.Controls.Add(this.btn_Energie_CheckStandby);
            this.gb_Energie_PC.Controls.Add(this.chk_Energie_Automatic);
            this.gb_Energie_PC.Controls.Add(this.chk_Energie_Standby);
            this.gb_Energie_PC.Text = "PC nach der Aufnahme";
            this.gb_Energie_PC.Location = new System.Drawing.Point(10, 10);
            this.gb_Energie_PC.Size = new System.Drawing.Size(451, 298);
            this.gb_Energie_PC.Name = "gb_Energie_PC";
            // 
            // tp_Optionen_11
            // 
            this.tp_Optionen_11.Controls.Add(this.label24);
            this.tp_Optionen_11.Controls.Add(this.dgv_StartUp);
            this.tp_Optionen_11.Controls.Add(this.frame2);
            this.tp_Optionen_11.AutoScroll = true;
            this.tp_Optionen_11.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_11.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_11.Text = "Aufwachzeiten";
            this.tp_Optionen_11.Name = "tp_Optionen_11";
            // 
            // bgw_VLCLiveView
            // 
            // 
            // neustartenToolStripMenuItem1
            // 
            this.neustartenToolStripMenuItem1.Text = "Neu starten";
            this.neustartenToolStripMenuItem1.Name = "neustartenToolStripMenuItem1";
            this.neustartenToolStripMenuItem1.Click += new System.EventHandler(this.NeustartenToolStripMenuItem1Click);
            // 
            // webServerToolStripMenuItem
            // 
            this.webServerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.neustartenToolStripMenuItem1 });
            this.webServerToolStripMenuItem.Text = "Box-&Webserver";
            this.webServerToolStripMenuItem.Name = "webServerToolStripMenuItem";
            // 
            // ll_LiveView
            // 
            this.ll_LiveView.AutoSize = true;
            this.ll_LiveView.Enabled = false;
            this.ll_LiveView.Text = "Live-Ansicht (VLC)";
            this.ll_LiveView.Location = new System.Drawing.Point(504, 32);
            this.ll_LiveView.Name = "ll_LiveView";
            this.ll_LiveView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Ll_LiveViewLinkClicked);
            // 
            // tv_Sender
            // 
            this.tv_Sender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Sender.HideSelection = false;
            this.tv_Sender.ImageList = this.il_Icon_1;
            this.tv_Sender.ImageIndex = 13;
            this.tv_Sender.SelectedImageIndex = 13;
            this.tv_Sender.Name = "tv_Sender";
            this.tv_Sender.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tv_SenderAfterSelect);
            this.tv_Sender.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tv_SenderBeforeSelect);
            this.tv_Sender.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Tv_SenderMouseDoubleClick);
            this.tv_Sender.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Tv_SenderNodeMouseDoubleClick);
            this.tv_Sender.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Tv_SenderNodeMouseClick);
            // 
            // tb_udrec_Optionen_FolderFB
            // 
            this.tb_udrec_Optionen_FolderFB.FolderSelect = true;
            this.tb_udrec_Optionen_FolderFB.Location = new System.Drawing.Point(10, 22);
            this.tb_udrec_Optionen_FolderFB.Size = new System.Drawing.Size(560, 22);
            this.tb_udrec_Optionen_FolderFB.Name = "tb_udrec_Optionen_FolderFB";
            this.tb_udrec_Optionen_FolderFB.FolderChanged += this.UpdateFileNameFB;
            // 
            // lbl_FileName_PreviewFB
            // 
            this.lbl_FileName_PreviewFB.AutoEllipsis = true;
            this.lbl_FileName_PreviewFB.Text = "";
            this.lbl_FileName_PreviewFB.Location = new System.Drawing.Point(10, 51);
            this.lbl_FileName_PreviewFB.Size = new System.Drawing.Size(560, 15);
            this.lbl_FileName_PreviewFB.Name = "lbl_FileName_PreviewFB";
            // 
            // gb_AufnahmeVerzeichnisFB
            // 
            this.gb_AufnahmeVerzeichnisFB.Controls.Add(this.tb_udrec_Optionen_FolderFB);
            this.gb_AufnahmeVerzeichnisFB.Controls.Add(this.lbl_FileName_PreviewFB);
            this.gb_AufnahmeVerzeichnisFB.Text = "Ausweich-Aufnahmeordner (wenn der Aufnahmeordner fehlt)";
            this.gb_AufnahmeVerzeichnisFB.Location = new System.Drawing.Point(10, 103);
            this.gb_AufnahmeVerzeichnisFB.Size = new System.Drawing.Size(580, 86);
            this.gb_AufnahmeVerzeichnisFB.Name = "gb_AufnahmeVerzeichnisFB";
            // 
            // gb_AufnahmeDateiname
            // 
            this.gb_AufnahmeDateiname.Controls.Add(this.label25);
            this.gb_AufnahmeDateiname.Controls.Add(this.tb_RecordFileName);
            this.gb_AufnahmeDateiname.Controls.Add(this.btn_VariablenShow);
            this.gb_AufnahmeDateiname.Controls.Add(this.label86);
            this.gb_AufnahmeDateiname.Controls.Add(this.lbl_ss_Dateiname);
            this.gb_AufnahmeDateiname.Controls.Add(this.cb_DateinameBoxKonform);
            this.gb_AufnahmeDateiname.Text = "Dateiname der Aufnahme";
            this.gb_AufnahmeDateiname.Location = new System.Drawing.Point(10, 196);
            this.gb_AufnahmeDateiname.Size = new System.Drawing.Size(579, 113);
            this.gb_AufnahmeDateiname.Name = "gb_AufnahmeDateiname";
            // 
            // löscheStartUndEndeToolStripMenuItem
            // 
            this.löscheStartUndEndeToolStripMenuItem.Text = "Lösche Start und Ende";
            this.löscheStartUndEndeToolStripMenuItem.Name = "löscheStartUndEndeToolStripMenuItem";
            this.löscheStartUndEndeToolStripMenuItem.Click += new System.EventHandler(this.LöscheStartUndEndeToolStripMenuItemClick);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // setzeTimerToolStripMenuItem
            // 
            this.setzeTimerToolStripMenuItem.Text = "Setze Timer";
            this.setzeTimerToolStripMenuItem.Name = "setzeTimerToolStripMenuItem";
            this.setzeTimerToolStripMenuItem.Click += new System.EventHandler(this.SetzeTimerToolStripMenuItemClick);
            // 
            // setzeEndeAufToolStripMenuItem
            // 
            this.setzeEndeAufToolStripMenuItem.Text = "Setze Ende auf:";
            this.setzeEndeAufToolStripMenuItem.Name = "setzeEndeAufToolStripMenuItem";
            this.setzeEndeAufToolStripMenuItem.Click += new System.EventHandler(this.SetzeEndeAufToolStripMenuItemClick);
            // 
            // setzeStartAufToolStripMenuItem
            // 
            this.setzeStartAufToolStripMenuItem.Text = "Setze Start auf:";
            this.setzeStartAufToolStripMenuItem.Name = "setzeStartAufToolStripMenuItem";
            this.setzeStartAufToolStripMenuItem.Click += new System.EventHandler(this.SetzeStartAufToolStripMenuItemClick);
            // 
            // cms_EPGList
            // 
            this.cms_EPGList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.setzeStartAufToolStripMenuItem, this.setzeEndeAufToolStripMenuItem, this.toolStripSeparator8, this.setzeTimerToolStripMenuItem, this.toolStripSeparator9, this.löscheStartUndEndeToolStripMenuItem });
            this.cms_EPGList.Size = new System.Drawing.Size(260, 104);
            this.cms_EPGList.Name = "cms_EPGList";
            // 
            // btn_GantChartUpdate
            // 
            this.btn_GantChartUpdate.Text = "Aktualisieren";
            this.btn_GantChartUpdate.Location = new System.Drawing.Point(262, 5);
            this.btn_GantChartUpdate.Size = new System.Drawing.Size(107, 23);
            this.btn_GantChartUpdate.Name = "btn_GantChartUpdate";
            this.btn_GantChartUpdate.Click += new System.EventHandler(this.dtp_GantChartValueChanged);
            // 
            // BoxIP
            // 
            this.BoxIP.HeaderText = "Box-IP";
            this.BoxIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BoxIP.Width = 95;
            this.BoxIP.Name = "BoxIP";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Text = "Ab:";
            this.label79.Location = new System.Drawing.Point(6, 9);
            this.label79.Name = "label79";
            // 
            // btn_GantChartShow2
            // 
            this.btn_GantChartShow2.Text = "Übersicht";
            this.btn_GantChartShow2.Location = new System.Drawing.Point(8, 101);
            this.btn_GantChartShow2.Size = new System.Drawing.Size(237, 25);
            this.btn_GantChartShow2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_GantChartShow2.Name = "btn_GantChartShow2";
            this.btn_GantChartShow2.Click += new System.EventHandler(this.Btn_GantChartShow1Click);
            // 
            // btn_GantChartShow1
            // 
            this.btn_GantChartShow1.Text = "Übersicht";
            this.btn_GantChartShow1.Location = new System.Drawing.Point(8, 101);
            this.btn_GantChartShow1.Size = new System.Drawing.Size(237, 25);
            this.btn_GantChartShow1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_GantChartShow1.Name = "btn_GantChartShow1";
            this.btn_GantChartShow1.Click += new System.EventHandler(this.Btn_GantChartShow1Click);
            // 
            // dtp_GantChart
            // 
            this.dtp_GantChart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_GantChart.Location = new System.Drawing.Point(39, 6);
            this.dtp_GantChart.Size = new System.Drawing.Size(110, 20);
            this.dtp_GantChart.Name = "dtp_GantChart";
            this.dtp_GantChart.ValueChanged += new System.EventHandler(this.dtp_GantChartValueChanged);
            // 
            // nud_GantChart
            // 
            this.nud_GantChart.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.nud_GantChart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_GantChart.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nud_GantChart.Location = new System.Drawing.Point(204, 6);
            this.nud_GantChart.Size = new System.Drawing.Size(50, 20);
            this.nud_GantChart.Name = "nud_GantChart";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Text = "Tage:";
            this.label78.Location = new System.Drawing.Point(157, 9);
            this.label78.Name = "label78";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Text = "Legende:";
            this.label74.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label74.Location = new System.Drawing.Point(377, 9);
            this.label74.Name = "label74";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Text = "Timer";
            this.label75.Location = new System.Drawing.Point(451, 9);
            this.label75.ForeColor = System.Drawing.Color.BlueViolet;
            this.label75.Name = "label75";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Text = "Box-Timer";
            this.label77.Location = new System.Drawing.Point(630, 9);
            this.label77.ForeColor = System.Drawing.Color.Green;
            this.label77.Name = "label77";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Text = "Timer mit Aufnahme";
            this.label76.Location = new System.Drawing.Point(498, 9);
            this.label76.ForeColor = System.Drawing.Color.Red;
            this.label76.Name = "label76";
            // 
            // ganttChart1
            // 
            this.ganttChart1.Location = new System.Drawing.Point(3, 36);
            this.ganttChart1.Size = new System.Drawing.Size(707, 564);
            this.ganttChart1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.ganttChart1.Name = "ganttChart1";
            this.ganttChart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GanttChart1MouseMove);
            this.ganttChart1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GanttChart1MouseDoubleClick);
            // 
            // tp_OpenUI_14
            // 
            this.tp_OpenUI_14.Controls.Add(this.label79);
            this.tp_OpenUI_14.Controls.Add(this.dtp_GantChart);
            this.tp_OpenUI_14.Controls.Add(this.label78);
            this.tp_OpenUI_14.Controls.Add(this.nud_GantChart);
            this.tp_OpenUI_14.Controls.Add(this.btn_GantChartUpdate);
            this.tp_OpenUI_14.Controls.Add(this.label74);
            this.tp_OpenUI_14.Controls.Add(this.label75);
            this.tp_OpenUI_14.Controls.Add(this.label76);
            this.tp_OpenUI_14.Controls.Add(this.label77);
            this.tp_OpenUI_14.Controls.Add(this.ganttChart1);
            this.tp_OpenUI_14.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_14.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_14.Text = "Timer-Übersicht";
            this.tp_OpenUI_14.Name = "tp_OpenUI_14";
            // 
            // Ausführen
            // 
            this.Ausführen.HeaderText = "Aufnahme";
            this.Ausführen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ausführen.Width = 60;
            this.Ausführen.Name = "Ausführen";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Text = "Aktualisierung (Sekunden):";
            this.label73.Location = new System.Drawing.Point(168, 24);
            this.label73.Name = "label73";
            // 
            // nud_WebServerRefresh
            // 
            this.nud_WebServerRefresh.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nud_WebServerRefresh.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nud_WebServerRefresh.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_WebServerRefresh.Location = new System.Drawing.Point(353, 22);
            this.nud_WebServerRefresh.Size = new System.Drawing.Size(70, 20);
            this.nud_WebServerRefresh.Name = "nud_WebServerRefresh";
            // 
            // rtf_WebServer
            // 
            this.rtf_WebServer.DetectUrls = false;
            this.rtf_WebServer.Text = "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=ISO-8859-1\">%meta%<title>%title%</title></head>\r\n<body style=\"font-family: sans-serif;\"><h2>%title%</h2>\r\n%body%\r\n<hr><p><a href=/>Übersicht</a> | %backlink%</p></body></html>";
            this.rtf_WebServer.Location = new System.Drawing.Point(90, 129);
            this.rtf_WebServer.Size = new System.Drawing.Size(520, 90);
            this.rtf_WebServer.Name = "rtf_WebServer";
            // 
            // tp_Optionen_10
            // 
            this.tp_Optionen_10.Controls.Add(this.gb_Energie_PC);
            this.tp_Optionen_10.Controls.Add(this.gb_WebServer);
            this.tp_Optionen_10.AutoScroll = true;
            this.tp_Optionen_10.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_10.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_10.Text = "Energie";
            this.tp_Optionen_10.Name = "tp_Optionen_10";
            // 
            // nud_WebServerPort
            // 
            this.nud_WebServerPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud_WebServerPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_WebServerPort.Value = new decimal(new int[] { 8080, 0, 0, 0 });
            this.nud_WebServerPort.Location = new System.Drawing.Point(90, 22);
            this.nud_WebServerPort.Size = new System.Drawing.Size(70, 20);
            this.nud_WebServerPort.Name = "nud_WebServerPort";
            this.nud_WebServerPort.ValueChanged += new System.EventHandler(this.Nud_WebServerPortValueChanged);
            // 
            // cb_Webserver
            // 
            this.cb_Webserver.AutoSize = true;
            this.cb_Webserver.Text = "Webzugriff einschalten";
            this.cb_Webserver.Location = new System.Drawing.Point(10, 226);
            this.cb_Webserver.Name = "cb_Webserver";
            this.cb_Webserver.CheckedChanged += new System.EventHandler(this.Cb_WebserverCheckedChanged);
            // 
            // onlineDokumentationToolStripMenuItem
            // 
            this.onlineDokumentationToolStripMenuItem.Text = "Online-Dokumentation";
            this.onlineDokumentationToolStripMenuItem.Name = "onlineDokumentationToolStripMenuItem";
            this.onlineDokumentationToolStripMenuItem.Click += new System.EventHandler(this.OnlineDokumentationToolStripMenuItemClick);
            // 
            // cb_DB_CheckRecordFiles
            // 
            this.cb_DB_CheckRecordFiles.AutoSize = true;
            this.cb_DB_CheckRecordFiles.Text = "Dateien einer Aufnahme suchen und mit ihrer Größe anzeigen";
            this.cb_DB_CheckRecordFiles.Checked = true;
            this.cb_DB_CheckRecordFiles.Location = new System.Drawing.Point(10, 32);
            this.cb_DB_CheckRecordFiles.Name = "cb_DB_CheckRecordFiles";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Größe";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Pfad";
            this.columnHeader2.Width = 250;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Datei";
            this.columnHeader1.Width = 150;
            // 
            // cDatei
            // 
            this.cDatei.HeaderText = "Datei";
            this.cDatei.Name = "cDatei";
            // 
            // lv_DB
            // 
            this.lv_DB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.lv_DB.Groups.Add(new System.Windows.Forms.ListViewGroup("lvg_Video", "Video"));
            this.lv_DB.Groups.Add(new System.Windows.Forms.ListViewGroup("lvg_Audio", "Audio"));
            this.lv_DB.Groups.Add(new System.Windows.Forms.ListViewGroup("lvg_Sonstige", "Sonstige"));
            this.lv_DB.Location = new System.Drawing.Point(3, 3);
            this.lv_DB.Size = new System.Drawing.Size(275, 539);
            this.lv_DB.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lv_DB.FullRowSelect = true;
            this.lv_DB.HideSelection = false;
            this.lv_DB.MultiSelect = false;
            this.lv_DB.ShowItemToolTips = true;
            this.lv_DB.UseCompatibleStateImageBehavior = false;
            this.lv_DB.View = System.Windows.Forms.View.Details;
            this.lv_DB.StateImageList = this.il_fsw;
            this.lv_DB.Name = "lv_DB";
            this.lv_DB.SelectedIndexChanged += new System.EventHandler(this.Lv_DBSelectedIndexChanged);
            this.lv_DB.DoubleClick += new System.EventHandler(this.Lv_DBDoubleClick);
            // 
            // tp_DB_info_5
            // 
            this.tp_DB_info_5.Controls.Add(this.lv_DB);
            this.tp_DB_info_5.Controls.Add(this.btn_DB_Play);
            this.tp_DB_info_5.Controls.Add(this.btn_DB_OpenDir);
            this.tp_DB_info_5.Location = new System.Drawing.Point(4, 22);
            this.tp_DB_info_5.Size = new System.Drawing.Size(281, 577);
            this.tp_DB_info_5.Text = "Dateien";
            this.tp_DB_info_5.Name = "tp_DB_info_5";
            // 
            // sc_DB
            // 
            this.sc_DB.Panel1.Controls.Add(this.dgv_DB_StartSendung);
            this.sc_DB.Panel2.Controls.Add(this.tc_DB);
            this.sc_DB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_DB.Size = new System.Drawing.Size(713, 603);
            this.sc_DB.SplitterDistance = 420;
            this.sc_DB.Name = "sc_DB";
            // 
            // btn_DB_Play
            // 
            this.btn_DB_Play.Text = "Abspielen";
            this.btn_DB_Play.Location = new System.Drawing.Point(3, 547);
            this.btn_DB_Play.Size = new System.Drawing.Size(120, 25);
            this.btn_DB_Play.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_DB_Play.Enabled = false;
            this.btn_DB_Play.Name = "btn_DB_Play";
            this.btn_DB_Play.Click += new System.EventHandler(this.Btn_DB_PlayClick);
            // 
            // btn_DB_OpenDir
            // 
            this.btn_DB_OpenDir.Text = "Ordner öffnen";
            this.btn_DB_OpenDir.Location = new System.Drawing.Point(130, 547);
            this.btn_DB_OpenDir.Size = new System.Drawing.Size(120, 25);
            this.btn_DB_OpenDir.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_DB_OpenDir.Enabled = false;
            this.btn_DB_OpenDir.Name = "btn_DB_OpenDir";
            this.btn_DB_OpenDir.Click += new System.EventHandler(this.Btn_DB_OpenDirClick);
            // 
            // btn_FTP_CreateDirectory
            // 
            this.btn_FTP_CreateDirectory.Text = "Neuer Ordner";
            this.btn_FTP_CreateDirectory.Location = new System.Drawing.Point(447, 571);
            this.btn_FTP_CreateDirectory.Size = new System.Drawing.Size(110, 25);
            this.btn_FTP_CreateDirectory.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_FTP_CreateDirectory.Enabled = false;
            this.btn_FTP_CreateDirectory.Name = "btn_FTP_CreateDirectory";
            this.btn_FTP_CreateDirectory.Click += new System.EventHandler(this.Btn_FTP_CreateDirectoryClick);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Text = "Benutzer:";
            this.label70.Location = new System.Drawing.Point(6, 10);
            this.label70.Name = "label70";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Text = "Kennwort:";
            this.label71.Location = new System.Drawing.Point(190, 10);
            this.label71.Name = "label71";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Text = "Ordner und Dateien der Box:";
            this.label72.Location = new System.Drawing.Point(6, 38);
            this.label72.Name = "label72";
            // 
            // btn_FTP_Rename
            // 
            this.btn_FTP_Rename.Text = "Umbenennen";
            this.btn_FTP_Rename.Location = new System.Drawing.Point(341, 571);
            this.btn_FTP_Rename.Size = new System.Drawing.Size(100, 25);
            this.btn_FTP_Rename.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_FTP_Rename.Enabled = false;
            this.btn_FTP_Rename.Name = "btn_FTP_Rename";
            this.btn_FTP_Rename.Click += new System.EventHandler(this.Btn_FTP_RenameClick);
            // 
            // t_FTP_Ping
            // 
            this.t_FTP_Ping.Interval = 30000;
            this.t_FTP_Ping.Tick += new System.EventHandler(this.T_FTP_PingTick);
            // 
            // ch_Type
            // 
            this.ch_Type.Text = "Typ";
            this.ch_Type.Width = 70;
            // 
            // FTPActionCancel
            // 
            this.FTPActionCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FTPActionCancel.Text = "FTP abbrechen";
            this.FTPActionCancel.ToolTipText = "Laufende FTP-Übertragung abbrechen";
            this.FTPActionCancel.Visible = false;
            this.FTPActionCancel.Name = "FTPActionCancel";
            this.FTPActionCancel.Click += new System.EventHandler(this.FTPActionCancelClick);
            // 
            // ch_Date
            // 
            this.ch_Date.Text = "Datum";
            this.ch_Date.Width = 120;
            // 
            // ch_FullName
            // 
            this.ch_FullName.Text = "Pfad";
            this.ch_FullName.Width = 180;
            // 
            // ch_Rights
            // 
            this.ch_Rights.Text = "Rechte";
            this.ch_Rights.Width = 80;
            // 
            // ch_FileSize
            // 
            this.ch_FileSize.Text = "Größe";
            this.ch_FileSize.Width = 80;
            // 
            // ch_FileName
            // 
            this.ch_FileName.Text = "Name";
            this.ch_FileName.Width = 180;
            // 
            // lv_FTPFileList
            // 
            this.lv_FTPFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ch_FileName, this.ch_FileSize, this.ch_Rights, this.ch_FullName, this.ch_Date, this.ch_Type });
            this.lv_FTPFileList.Location = new System.Drawing.Point(226, 56);
            this.lv_FTPFileList.Size = new System.Drawing.Size(484, 509);
            this.lv_FTPFileList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lv_FTPFileList.FullRowSelect = true;
            this.lv_FTPFileList.HideSelection = false;
            this.lv_FTPFileList.MultiSelect = false;
            this.lv_FTPFileList.ShowItemToolTips = true;
            this.lv_FTPFileList.UseCompatibleStateImageBehavior = false;
            this.lv_FTPFileList.View = System.Windows.Forms.View.Details;
            this.lv_FTPFileList.SmallImageList = this.il_Icon_1;
            this.lv_FTPFileList.Name = "lv_FTPFileList";
            this.lv_FTPFileList.SelectedIndexChanged += new System.EventHandler(this.Lv_FTPFileListSelectedIndexChanged);
            this.lv_FTPFileList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Lv_FTPFileListMouseDoubleClick);
            this.lv_FTPFileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Lv_FTPFileListColumnClick);
            // 
            // tv_FTPDirectoryList
            // 
            this.tv_FTPDirectoryList.Location = new System.Drawing.Point(3, 56);
            this.tv_FTPDirectoryList.Size = new System.Drawing.Size(220, 509);
            this.tv_FTPDirectoryList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.tv_FTPDirectoryList.HideSelection = false;
            this.tv_FTPDirectoryList.ImageList = this.il_Icon_1;
            this.tv_FTPDirectoryList.ImageIndex = 15;
            this.tv_FTPDirectoryList.SelectedImageIndex = 15;
            this.tv_FTPDirectoryList.Name = "tv_FTPDirectoryList";
            this.tv_FTPDirectoryList.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tv_FTPDirectoryListBeforeExpand);
            this.tv_FTPDirectoryList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tv_FTPDirectoryListAfterSelect);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // cms_tray_DBox
            // 
            this.cms_tray_DBox.Text = "Aktuelle DBox:";
            this.cms_tray_DBox.Name = "cms_tray_DBox";
            // 
            // pmt
            // 
            this.pmt.HeaderText = "PMT";
            this.pmt.FillWeight = 10F;
            this.pmt.Name = "pmt";
            // 
            // vtxt
            // 
            this.vtxt.HeaderText = "Videotext";
            this.vtxt.FillWeight = 10F;
            this.vtxt.Name = "vtxt";
            // 
            // apid3
            // 
            this.apid3.HeaderText = "Audio 3";
            this.apid3.FillWeight = 10F;
            this.apid3.Name = "apid3";
            // 
            // apid2
            // 
            this.apid2.HeaderText = "Audio 2";
            this.apid2.FillWeight = 10F;
            this.apid2.Name = "apid2";
            // 
            // apid1
            // 
            this.apid1.HeaderText = "Audio 1";
            this.apid1.FillWeight = 10F;
            this.apid1.Name = "apid1";
            // 
            // vpid
            // 
            this.vpid.HeaderText = "Video-PID";
            this.vpid.FillWeight = 10F;
            this.vpid.Name = "vpid";
            // 
            // sofort_verbinden
            // 
            this.sofort_verbinden.HeaderText = "Sofort verbinden";
            this.sofort_verbinden.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.sofort_verbinden.Width = 70;
            this.sofort_verbinden.Name = "sofort_verbinden";
            // 
            // cb_WarnSpaceLeft
            // 
            this.cb_WarnSpaceLeft.AutoSize = true;
            this.cb_WarnSpaceLeft.Text = "Vor zu wenig freiem Speicherplatz warnen";
            this.cb_WarnSpaceLeft.Location = new System.Drawing.Point(10, 291);
            this.cb_WarnSpaceLeft.Name = "cb_WarnSpaceLeft";
            this.cb_WarnSpaceLeft.CheckedChanged += new System.EventHandler(this.Cb_WarnSpaceLeftCheckedChanged);
            // 
            // nud_tb_DataRate
            // 
            this.nud_tb_DataRate.Minimum = 1;
            this.nud_tb_DataRate.Maximum = 20;
            this.nud_tb_DataRate.Value = 2;
            this.nud_tb_DataRate.TickFrequency = 1;
            this.nud_tb_DataRate.Enabled = false;
            this.nud_tb_DataRate.Location = new System.Drawing.Point(136, 318);
            this.nud_tb_DataRate.Size = new System.Drawing.Size(150, 45);
            this.nud_tb_DataRate.Name = "nud_tb_DataRate";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Text = "Datenrate (MB/s):";
            this.label35.Location = new System.Drawing.Point(10, 322);
            this.label35.Name = "label35";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Text = "1 – 20";
            this.label48.Location = new System.Drawing.Point(294, 322);
            this.label48.Name = "label48";
            // 
            // tb_Option_ParameterRegStart
            // 
            this.tb_Option_ParameterRegStart.Text = "/min";
            this.tb_Option_ParameterRegStart.Location = new System.Drawing.Point(330, 22);
            this.tb_Option_ParameterRegStart.Size = new System.Drawing.Size(100, 20);
            this.tb_Option_ParameterRegStart.Name = "tb_Option_ParameterRegStart";
            // 
            // cb_RegStart
            // 
            this.cb_RegStart.AutoSize = true;
            this.cb_RegStart.Text = "u-Grabber beim Anmelden starten";
            this.cb_RegStart.Location = new System.Drawing.Point(10, 22);
            this.cb_RegStart.Name = "cb_RegStart";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Text = "Parameter:";
            this.label34.Location = new System.Drawing.Point(250, 24);
            this.label34.Name = "label34";
            // 
            // gb_Autostart
            // 
            this.gb_Autostart.Controls.Add(this.cb_RegStart);
            this.gb_Autostart.Controls.Add(this.label34);
            this.gb_Autostart.Controls.Add(this.tb_Option_ParameterRegStart);
            this.gb_Autostart.Controls.Add(this.label10);
            this.gb_Autostart.Text = "Autostart";
            this.gb_Autostart.Location = new System.Drawing.Point(10, 454);
            this.gb_Autostart.Size = new System.Drawing.Size(612, 62);
            this.gb_Autostart.Name = "gb_Autostart";
            // 
            // cb_XtoTray
            // 
            this.cb_XtoTray.AutoSize = true;
            this.cb_XtoTray.Text = "Schließen-Schaltfläche (X) minimiert nur";
            this.cb_XtoTray.Location = new System.Drawing.Point(10, 76);
            this.cb_XtoTray.Name = "cb_XtoTray";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Text = "(/min startet minimiert)";
            this.label10.Location = new System.Drawing.Point(438, 24);
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Text = "Fenster, Log und Meldungen";
            this.label11.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(10, 24);
            this.label11.Name = "label11";
            // 
            // btn_ClearFSW
            // 
            this.btn_ClearFSW.Text = "Liste leeren";
            this.btn_ClearFSW.Location = new System.Drawing.Point(6, 4);
            this.btn_ClearFSW.Size = new System.Drawing.Size(120, 25);
            this.btn_ClearFSW.Name = "btn_ClearFSW";
            this.btn_ClearFSW.Click += new System.EventHandler(this.Btn_ClearFSWClick);
            // 
            // btn_ShowLog
            // 
            this.btn_ShowLog.Text = "Log anzeigen";
            this.btn_ShowLog.Location = new System.Drawing.Point(8, 32);
            this.btn_ShowLog.Size = new System.Drawing.Size(251, 25);
            this.btn_ShowLog.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_ShowLog.Name = "btn_ShowLog";
            this.btn_ShowLog.Click += new System.EventHandler(this.Btn_ShowLogClick);
            // 
            // btn_ShowFSW
            // 
            this.btn_ShowFSW.Text = "Aufnahmeordner (Dateigrößen)";
            this.btn_ShowFSW.Location = new System.Drawing.Point(8, 63);
            this.btn_ShowFSW.Size = new System.Drawing.Size(251, 25);
            this.btn_ShowFSW.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_ShowFSW.Enabled = false;
            this.btn_ShowFSW.Name = "btn_ShowFSW";
            this.btn_ShowFSW.Click += new System.EventHandler(this.Btn_ShowFSWClick);
            // 
            // il_fsw
            // 
            for (int i = 0; i < 3; i++) this.il_fsw.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.il_fsw.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_fsw.ImageSize = new System.Drawing.Size(16, 16);
            this.il_fsw.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cSize
            // 
            this.cSize.Text = "Größe";
            this.cSize.Width = 100;
            // 
            // cPath
            // 
            this.cPath.Text = "Pfad";
            this.cPath.Width = 330;
            // 
            // cName
            // 
            this.cName.Text = "Datei";
            this.cName.Width = 220;
            // 
            // lv_fsw
            // 
            this.lv_fsw.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.cName, this.cPath, this.cSize });
            this.lv_fsw.Groups.Add(new System.Windows.Forms.ListViewGroup("lvg_Video", "Video"));
            this.lv_fsw.Groups.Add(new System.Windows.Forms.ListViewGroup("lvg_Audio", "Audio"));
            this.lv_fsw.Groups.Add(new System.Windows.Forms.ListViewGroup("lvg_Sonstige", "Sonstige"));
            this.lv_fsw.Location = new System.Drawing.Point(3, 34);
            this.lv_fsw.Size = new System.Drawing.Size(707, 566);
            this.lv_fsw.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lv_fsw.FullRowSelect = true;
            this.lv_fsw.HideSelection = false;
            this.lv_fsw.MultiSelect = false;
            this.lv_fsw.ShowItemToolTips = true;
            this.lv_fsw.UseCompatibleStateImageBehavior = false;
            this.lv_fsw.View = System.Windows.Forms.View.Details;
            this.lv_fsw.StateImageList = this.il_fsw;
            this.lv_fsw.Name = "lv_fsw";
            this.lv_fsw.DoubleClick += new System.EventHandler(this.Lv_fswDoubleClick);
            this.lv_fsw.SelectedIndexChanged += new System.EventHandler(this.Lv_fswSelectedIndexChanged);
            this.lv_fsw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Lv_fswMouseClick);
            // 
            // cb_CheckRecordDirectory
            // 
            this.cb_CheckRecordDirectory.AutoSize = true;
            this.cb_CheckRecordDirectory.Text = "Aufnahmeordner überwachen (Dateigrößen)";
            this.cb_CheckRecordDirectory.Location = new System.Drawing.Point(10, 264);
            this.cb_CheckRecordDirectory.Name = "cb_CheckRecordDirectory";
            this.cb_CheckRecordDirectory.CheckedChanged += new System.EventHandler(this.Cb_CheckRecordDirectoryCheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Text = "Schnittstelle:";
            this.label8.Location = new System.Drawing.Point(10, 25);
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Text = "Baudrate:";
            this.label9.Location = new System.Drawing.Point(214, 25);
            this.label9.Name = "label9";
            // 
            // btn_ComLog_loeschen
            // 
            this.btn_ComLog_loeschen.Text = "Leeren";
            this.btn_ComLog_loeschen.Location = new System.Drawing.Point(474, 6);
            this.btn_ComLog_loeschen.Size = new System.Drawing.Size(75, 23);
            this.btn_ComLog_loeschen.Name = "btn_ComLog_loeschen";
            this.btn_ComLog_loeschen.Click += new System.EventHandler(this.Btn_ComLog_loeschenClick);
            // 
            // btn_ComLog_kopieren
            // 
            this.btn_ComLog_kopieren.Text = "Kopieren";
            this.btn_ComLog_kopieren.Location = new System.Drawing.Point(391, 6);
            this.btn_ComLog_kopieren.Size = new System.Drawing.Size(75, 23);
            this.btn_ComLog_kopieren.Name = "btn_ComLog_kopieren";
            this.btn_ComLog_kopieren.Click += new System.EventHandler(this.Btn_ComLog_kopierenClick);
            // 
            // btn_ComLog_Save
            // 
            this.btn_ComLog_Save.Text = "Speichern...";
            this.btn_ComLog_Save.Location = new System.Drawing.Point(557, 6);
            this.btn_ComLog_Save.Size = new System.Drawing.Size(101, 23);
            this.btn_ComLog_Save.Name = "btn_ComLog_Save";
            this.btn_ComLog_Save.Click += new System.EventHandler(this.Btn_ComLog_SaveClick);
            // 
            // tb_ComName
            // 
            this.tb_ComName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.tb_ComName.Location = new System.Drawing.Point(116, 22);
            this.tb_ComName.Size = new System.Drawing.Size(90, 21);
            this.tb_ComName.Name = "tb_ComName";
            this.tb_ComName.TextChanged += new System.EventHandler(this.Tb_ComNameTextChanged);
            // 
            // cmb_ComBaud
            // 
            this.cmb_ComBaud.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.cmb_ComBaud.Text = "9600";
            this.cmb_ComBaud.Location = new System.Drawing.Point(287, 22);
            this.cmb_ComBaud.Size = new System.Drawing.Size(80, 21);
            this.cmb_ComBaud.Name = "cmb_ComBaud";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lb_ComLog);
            this.panel2.Location = new System.Drawing.Point(3, 103);
            this.panel2.Size = new System.Drawing.Size(707, 497);
            this.panel2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.panel2.Name = "panel2";
            // 
            // lb_ComLog
            // 
            this.lb_ComLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_ComLog.HorizontalScrollbar = true;
            this.lb_ComLog.IntegralHeight = false;
            this.lb_ComLog.Name = "lb_ComLog";
            this.lb_ComLog.DoubleClick += new System.EventHandler(this.Lb_ComLogDoubleClick);
            // 
            // cb_ActivateCom
            // 
            this.cb_ActivateCom.AutoSize = true;
            this.cb_ActivateCom.Text = "COM-Port überwachen (Log unten)";
            this.cb_ActivateCom.Location = new System.Drawing.Point(10, 50);
            this.cb_ActivateCom.Name = "cb_ActivateCom";
            this.cb_ActivateCom.CheckedChanged += new System.EventHandler(this.Cb_ActivateComCheckedChanged);
            // 
            // gb_ComPort
            // 
            this.gb_ComPort.Controls.Add(this.label8);
            this.gb_ComPort.Controls.Add(this.tb_ComName);
            this.gb_ComPort.Controls.Add(this.label9);
            this.gb_ComPort.Controls.Add(this.cmb_ComBaud);
            this.gb_ComPort.Controls.Add(this.cb_ActivateCom);
            this.gb_ComPort.Text = "COM-Port";
            this.gb_ComPort.Location = new System.Drawing.Point(6, 6);
            this.gb_ComPort.Size = new System.Drawing.Size(377, 89);
            this.gb_ComPort.Name = "gb_ComPort";
            // 
            // serialPort1
            // 
            this.serialPort1.ReadTimeout = 2000;
            // 
            // btn_ComPort
            // 
            this.btn_ComPort.Text = "COM-Port-Monitor";
            this.btn_ComPort.Location = new System.Drawing.Point(8, 211);
            this.btn_ComPort.Size = new System.Drawing.Size(251, 25);
            this.btn_ComPort.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_ComPort.Name = "btn_ComPort";
            this.btn_ComPort.Click += new System.EventHandler(this.Btn_ComPortClick);
            // 
            // tsbtn_CheckBoxGui
            // 
            this.tsbtn_CheckBoxGui.Image = new System.Drawing.Bitmap(16, 16);
            this.tsbtn_CheckBoxGui.Text = "GUI";
            this.tsbtn_CheckBoxGui.ToolTipText = "Oberfläche (GUI) der aktuellen Box erkennen";
            this.tsbtn_CheckBoxGui.Name = "tsbtn_CheckBoxGui";
            this.tsbtn_CheckBoxGui.Click += new System.EventHandler(this.Tsbtn_CheckBoxGuiClick);
            // 
            // tb_MG_Search
            // 
            this.tb_MG_Search.Location = new System.Drawing.Point(52, 6);
            this.tb_MG_Search.Size = new System.Drawing.Size(195, 20);
            this.tb_MG_Search.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tb_MG_Search.Name = "tb_MG_Search";
            this.tb_MG_Search.TextChanged += new System.EventHandler(this.Tb_MG_SearchTextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Text = "Suche:";
            this.label7.Location = new System.Drawing.Point(6, 10);
            this.label7.Name = "label7";
            // 
            // UDP
            // 
            this.UDP.HeaderText = "UDP-Port";
            this.UDP.FillWeight = 14F;
            this.UDP.Name = "UDP";
            // 
            // Record
            // 
            this.Record.HeaderText = "Aufnahme";
            this.Record.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Record.Width = 60;
            this.Record.ReadOnly = true;
            this.Record.Name = "Record";
            // 
            // bgw_Record
            // 
            // 
            // BoxName
            // 
            this.BoxName.HeaderText = "Name";
            this.BoxName.FillWeight = 25F;
            this.BoxName.Name = "BoxName";
            // 
            // telnet_passwort
            // 
            this.telnet_passwort.HeaderText = "Telnet-Kennwort";
            this.telnet_passwort.FillWeight = 18F;
            this.telnet_passwort.Name = "telnet_passwort";
            // 
            // telnet_user
            // 
            this.telnet_user.HeaderText = "Telnet-Benutzer";
            this.telnet_user.FillWeight = 18F;
            this.telnet_user.Name = "telnet_user";
            // 
            // ip
            // 
            this.ip.HeaderText = "IP-Adresse";
            this.ip.FillWeight = 25F;
            this.ip.Name = "ip";
            // 
            // dgv_dbox
            // 
            this.dgv_dbox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ip, this.BoxName, this.telnet_user, this.telnet_passwort, this.UDP, this.sofort_verbinden, this.Record, this.RecImage });
            this.dgv_dbox.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_dbox.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_dbox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_dbox.MultiSelect = false;
            this.dgv_dbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_dbox.AllowUserToDeleteRows = true;
            this.dgv_dbox.MultiSelect = true;
            this.dgv_dbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_dbox.Location = new System.Drawing.Point(10, 44);
            this.dgv_dbox.Size = new System.Drawing.Size(615, 220);
            this.dgv_dbox.Name = "dgv_dbox";
            this.dgv_dbox.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.Dgv_dboxDataError);
            this.dgv_dbox.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.Dgv_dboxUserDeletingRow);
            this.dgv_dbox.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_dboxCellEndEdit);
            this.dgv_dbox.Leave += new System.EventHandler(this.Dgv_dboxLeave);
            this.dgv_dbox.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Dgv_TimerCellFormatting);
            // 
            // btn_log_speichern
            // 
            this.btn_log_speichern.Text = "Log speichern...";
            this.btn_log_speichern.Location = new System.Drawing.Point(296, 4);
            this.btn_log_speichern.Size = new System.Drawing.Size(120, 25);
            this.btn_log_speichern.Name = "btn_log_speichern";
            this.btn_log_speichern.Click += new System.EventHandler(this.Btn_log_speichernClick);
            // 
            // cb_ShowInTray
            // 
            this.cb_ShowInTray.AutoSize = true;
            this.cb_ShowInTray.Text = "Beim Minimieren in den Infobereich (Tray)";
            this.cb_ShowInTray.Location = new System.Drawing.Point(10, 48);
            this.cb_ShowInTray.Name = "cb_ShowInTray";
            // 
            // komplettToolStripMenuItem
            // 
            this.komplettToolStripMenuItem.Text = "Komplett";
            this.komplettToolStripMenuItem.Name = "komplettToolStripMenuItem";
            this.komplettToolStripMenuItem.Click += new System.EventHandler(this.KomplettToolStripMenuItemClick);
            // 
            // pidsToolStripMenuItem
            // 
            this.pidsToolStripMenuItem.Text = "Video- und Audio-PIDs";
            this.pidsToolStripMenuItem.Name = "pidsToolStripMenuItem";
            this.pidsToolStripMenuItem.Click += new System.EventHandler(this.NurAudioToolStripMenuItemClick);
            // 
            // streaminfoToolStripMenuItem
            // 
            this.streaminfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.komplettToolStripMenuItem, this.pidsToolStripMenuItem });
            this.streaminfoToolStripMenuItem.Text = "Stream-Info";
            this.streaminfoToolStripMenuItem.Name = "streaminfoToolStripMenuItem";
            // 
            // gb_TimerVor_PidSelect
            // 
            this.gb_TimerVor_PidSelect.Controls.Add(this.chk_TimerVor_audio1);
            this.gb_TimerVor_PidSelect.Controls.Add(this.chk_TimerVor_audio2);
            this.gb_TimerVor_PidSelect.Controls.Add(this.chk_TimerVor_audio3);
            this.gb_TimerVor_PidSelect.Controls.Add(this.chk_TimerVor_vtxt);
            this.gb_TimerVor_PidSelect.Controls.Add(this.chk_TimerVor_pmt);
            this.gb_TimerVor_PidSelect.Controls.Add(this.chk_TimerVor_PidsAlle);
            this.gb_TimerVor_PidSelect.Text = "Aufzunehmende PIDs";
            this.gb_TimerVor_PidSelect.Location = new System.Drawing.Point(252, 355);
            this.gb_TimerVor_PidSelect.Size = new System.Drawing.Size(258, 87);
            this.gb_TimerVor_PidSelect.Name = "gb_TimerVor_PidSelect";
            // 
            // chk_TimerVor_audio1
            // 
            this.chk_TimerVor_audio1.AutoSize = true;
            this.chk_TimerVor_audio1.Text = "Audio 1";
            this.chk_TimerVor_audio1.Checked = true;
            this.chk_TimerVor_audio1.Location = new System.Drawing.Point(10, 22);
            this.chk_TimerVor_audio1.Name = "chk_TimerVor_audio1";
            // 
            // chk_TimerVor_audio2
            // 
            this.chk_TimerVor_audio2.AutoSize = true;
            this.chk_TimerVor_audio2.Text = "Audio 2";
            this.chk_TimerVor_audio2.Location = new System.Drawing.Point(92, 22);
            this.chk_TimerVor_audio2.Name = "chk_TimerVor_audio2";
            // 
            // chk_TimerVor_audio3
            // 
            this.chk_TimerVor_audio3.AutoSize = true;
            this.chk_TimerVor_audio3.Text = "Audio 3";
            this.chk_TimerVor_audio3.Location = new System.Drawing.Point(174, 22);
            this.chk_TimerVor_audio3.Name = "chk_TimerVor_audio3";
            // 
            // chk_TimerVor_vtxt
            // 
            this.chk_TimerVor_vtxt.AutoSize = true;
            this.chk_TimerVor_vtxt.Text = "Videotext";
            this.chk_TimerVor_vtxt.Location = new System.Drawing.Point(10, 48);
            this.chk_TimerVor_vtxt.Name = "chk_TimerVor_vtxt";
            // 
            // chk_TimerVor_pmt
            // 
            this.chk_TimerVor_pmt.AutoSize = true;
            this.chk_TimerVor_pmt.Text = "PMT";
            this.chk_TimerVor_pmt.Location = new System.Drawing.Point(105, 48);
            this.chk_TimerVor_pmt.Name = "chk_TimerVor_pmt";
            // 
            // chk_TimerVor_PidsAlle
            // 
            this.chk_TimerVor_PidsAlle.AutoSize = true;
            this.chk_TimerVor_PidsAlle.Text = "Alle";
            this.chk_TimerVor_PidsAlle.Location = new System.Drawing.Point(160, 48);
            this.chk_TimerVor_PidsAlle.Name = "chk_TimerVor_PidsAlle";
            // 
            // cb_ss_AddToDB
            // 
            this.cb_ss_AddToDB.AutoSize = true;
            this.cb_ss_AddToDB.Text = "In die Datenbank eintragen";
            this.cb_ss_AddToDB.Checked = true;
            this.cb_ss_AddToDB.Location = new System.Drawing.Point(299, 75);
            this.cb_ss_AddToDB.Name = "cb_ss_AddToDB";
            // 
            // cmb_DB_Neu_Sender
            // 
            this.cmb_DB_Neu_Sender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_DB_Neu_Sender.Location = new System.Drawing.Point(88, 8);
            this.cmb_DB_Neu_Sender.Size = new System.Drawing.Size(181, 21);
            this.cmb_DB_Neu_Sender.Name = "cmb_DB_Neu_Sender";
            // 
            // dtp_DB_Neu_Start
            // 
            this.dtp_DB_Neu_Start.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtp_DB_Neu_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_DB_Neu_Start.Location = new System.Drawing.Point(88, 36);
            this.dtp_DB_Neu_Start.Size = new System.Drawing.Size(160, 20);
            this.dtp_DB_Neu_Start.Name = "dtp_DB_Neu_Start";
            // 
            // tb_DB_Neu_Sendung
            // 
            this.tb_DB_Neu_Sendung.Location = new System.Drawing.Point(88, 63);
            this.tb_DB_Neu_Sendung.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Neu_Sendung.Name = "tb_DB_Neu_Sendung";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Text = "Sender:";
            this.label67.Location = new System.Drawing.Point(8, 11);
            this.label67.Name = "label67";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Text = "Start:";
            this.label68.Location = new System.Drawing.Point(8, 38);
            this.label68.Name = "label68";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Text = "Sendung:";
            this.label69.Location = new System.Drawing.Point(8, 65);
            this.label69.Name = "label69";
            // 
            // btn_DB_Neu
            // 
            this.btn_DB_Neu.Text = "In Datenbank eintragen";
            this.btn_DB_Neu.Location = new System.Drawing.Point(88, 90);
            this.btn_DB_Neu.Size = new System.Drawing.Size(180, 23);
            this.btn_DB_Neu.Name = "btn_DB_Neu";
            this.btn_DB_Neu.Click += new System.EventHandler(this.Btn_DB_NeuClick);
            // 
            // tp_DB_info_4
            // 
            this.tp_DB_info_4.Controls.Add(this.label67);
            this.tp_DB_info_4.Controls.Add(this.cmb_DB_Neu_Sender);
            this.tp_DB_info_4.Controls.Add(this.label68);
            this.tp_DB_info_4.Controls.Add(this.dtp_DB_Neu_Start);
            this.tp_DB_info_4.Controls.Add(this.label69);
            this.tp_DB_info_4.Controls.Add(this.tb_DB_Neu_Sendung);
            this.tp_DB_info_4.Controls.Add(this.btn_DB_Neu);
            this.tp_DB_info_4.Location = new System.Drawing.Point(4, 22);
            this.tp_DB_info_4.Size = new System.Drawing.Size(281, 577);
            this.tp_DB_info_4.Text = "Neu";
            this.tp_DB_info_4.Name = "tp_DB_info_4";
            // 
            // standardeinstellungenWiederherstellenToolStripMenuItem
            // 
            this.standardeinstellungenWiederherstellenToolStripMenuItem.Text = "Standardeinstellungen wiederherstellen";
            this.standardeinstellungenWiederherstellenToolStripMenuItem.Name = "standardeinstellungenWiederherstellenToolStripMenuItem";
            this.standardeinstellungenWiederherstellenToolStripMenuItem.Click += new System.EventHandler(this.StandardeinstellungenWiederherstellenToolStripMenuItemClick);
            // 
            // tb_DB_Sender
            // 
            this.tb_DB_Sender.ReadOnly = true;
            this.tb_DB_Sender.Location = new System.Drawing.Point(88, 8);
            this.tb_DB_Sender.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Sender.Name = "tb_DB_Sender";
            // 
            // cb_DB_Zweikanal
            // 
            this.cb_DB_Zweikanal.AutoCheck = false;
            this.cb_DB_Zweikanal.AutoSize = true;
            this.cb_DB_Zweikanal.Text = "Zweikanalton";
            this.cb_DB_Zweikanal.Location = new System.Drawing.Point(8, 82);
            this.cb_DB_Zweikanal.Name = "cb_DB_Zweikanal";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Text = "Sender:";
            this.label66.Location = new System.Drawing.Point(8, 10);
            this.label66.Name = "label66";
            // 
            // tc_DB
            // 
            this.tc_DB.Controls.Add(this.tp_DB_info_1);
            this.tc_DB.Controls.Add(this.tp_DB_info_2);
            this.tc_DB.Controls.Add(this.tp_DB_info_3);
            this.tc_DB.Controls.Add(this.tp_DB_info_4);
            this.tc_DB.Controls.Add(this.tp_DB_info_5);
            this.tc_DB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_DB.Name = "tc_DB";
            // 
            // tp_DB_info_1
            // 
            this.tp_DB_info_1.Controls.Add(this.label66);
            this.tp_DB_info_1.Controls.Add(this.tb_DB_Sender);
            this.tp_DB_info_1.Controls.Add(this.label59);
            this.tp_DB_info_1.Controls.Add(this.tb_DB_Episode);
            this.tp_DB_info_1.Controls.Add(this.label60);
            this.tp_DB_info_1.Controls.Add(this.tb_DB_Genre);
            this.tp_DB_info_1.Controls.Add(this.label61);
            this.tp_DB_info_1.Controls.Add(this.tb_DB_Darsteller);
            this.tp_DB_info_1.Controls.Add(this.label62);
            this.tp_DB_info_1.Controls.Add(this.tb_DB_Regie);
            this.tp_DB_info_1.Controls.Add(this.label63);
            this.tp_DB_info_1.Controls.Add(this.tb_DB_Jahr);
            this.tp_DB_info_1.Controls.Add(this.label64);
            this.tp_DB_info_1.Controls.Add(this.tb_DB_Laenge);
            this.tp_DB_info_1.Location = new System.Drawing.Point(4, 22);
            this.tp_DB_info_1.Size = new System.Drawing.Size(281, 577);
            this.tp_DB_info_1.Text = "Details";
            this.tp_DB_info_1.Name = "tp_DB_info_1";
            // 
            // tb_DB_Episode
            // 
            this.tb_DB_Episode.ReadOnly = true;
            this.tb_DB_Episode.Location = new System.Drawing.Point(88, 35);
            this.tb_DB_Episode.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Episode.Name = "tb_DB_Episode";
            // 
            // tb_DB_Genre
            // 
            this.tb_DB_Genre.ReadOnly = true;
            this.tb_DB_Genre.Location = new System.Drawing.Point(88, 62);
            this.tb_DB_Genre.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Genre.Name = "tb_DB_Genre";
            // 
            // tb_DB_Darsteller
            // 
            this.tb_DB_Darsteller.ReadOnly = true;
            this.tb_DB_Darsteller.Location = new System.Drawing.Point(88, 89);
            this.tb_DB_Darsteller.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Darsteller.Name = "tb_DB_Darsteller";
            // 
            // tb_DB_Regie
            // 
            this.tb_DB_Regie.ReadOnly = true;
            this.tb_DB_Regie.Location = new System.Drawing.Point(88, 116);
            this.tb_DB_Regie.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Regie.Name = "tb_DB_Regie";
            // 
            // tb_DB_Jahr
            // 
            this.tb_DB_Jahr.ReadOnly = true;
            this.tb_DB_Jahr.Location = new System.Drawing.Point(88, 143);
            this.tb_DB_Jahr.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Jahr.Name = "tb_DB_Jahr";
            // 
            // tb_DB_Laenge
            // 
            this.tb_DB_Laenge.ReadOnly = true;
            this.tb_DB_Laenge.Location = new System.Drawing.Point(88, 170);
            this.tb_DB_Laenge.Size = new System.Drawing.Size(181, 20);
            this.tb_DB_Laenge.Name = "tb_DB_Laenge";
            // 
            // tp_DB_info_2
            // 
            this.tp_DB_info_2.Controls.Add(this.label65);
            this.tp_DB_info_2.Controls.Add(this.cb_DB_Mono);
            this.tp_DB_info_2.Controls.Add(this.cb_DB_Stereo);
            this.tp_DB_info_2.Controls.Add(this.cb_DB_Zweikanal);
            this.tp_DB_info_2.Controls.Add(this.cb_DB_DolbySorround);
            this.tp_DB_info_2.Controls.Add(this.cb_DB_DolbyDigital);
            this.tp_DB_info_2.Controls.Add(this.gb_DB_Bildformat);
            this.tp_DB_info_2.Location = new System.Drawing.Point(4, 22);
            this.tp_DB_info_2.Size = new System.Drawing.Size(281, 577);
            this.tp_DB_info_2.Text = "Ton/Bild";
            this.tp_DB_info_2.Name = "tp_DB_info_2";
            // 
            // cb_DB_DolbyDigital
            // 
            this.cb_DB_DolbyDigital.AutoCheck = false;
            this.cb_DB_DolbyDigital.AutoSize = true;
            this.cb_DB_DolbyDigital.Text = "Dolby Digital";
            this.cb_DB_DolbyDigital.Location = new System.Drawing.Point(8, 134);
            this.cb_DB_DolbyDigital.Name = "cb_DB_DolbyDigital";
            // 
            // cb_DB_DolbySorround
            // 
            this.cb_DB_DolbySorround.AutoCheck = false;
            this.cb_DB_DolbySorround.AutoSize = true;
            this.cb_DB_DolbySorround.Text = "Dolby Surround";
            this.cb_DB_DolbySorround.Location = new System.Drawing.Point(8, 108);
            this.cb_DB_DolbySorround.Name = "cb_DB_DolbySorround";
            // 
            // cb_DB_Stereo
            // 
            this.cb_DB_Stereo.AutoCheck = false;
            this.cb_DB_Stereo.AutoSize = true;
            this.cb_DB_Stereo.Text = "Stereo";
            this.cb_DB_Stereo.Location = new System.Drawing.Point(8, 56);
            this.cb_DB_Stereo.Name = "cb_DB_Stereo";
            // 
            // cb_DB_Mono
            // 
            this.cb_DB_Mono.AutoCheck = false;
            this.cb_DB_Mono.AutoSize = true;
            this.cb_DB_Mono.Text = "Mono";
            this.cb_DB_Mono.Location = new System.Drawing.Point(8, 30);
            this.cb_DB_Mono.Name = "cb_DB_Mono";
            // 
            // gb_DB_Bildformat
            // 
            this.gb_DB_Bildformat.Controls.Add(this.rb_DB_Bild4zu3);
            this.gb_DB_Bildformat.Controls.Add(this.rb_DB_Bild16zu9);
            this.gb_DB_Bildformat.Text = "Bildformat";
            this.gb_DB_Bildformat.Location = new System.Drawing.Point(8, 160);
            this.gb_DB_Bildformat.Size = new System.Drawing.Size(133, 61);
            this.gb_DB_Bildformat.Name = "gb_DB_Bildformat";
            // 
            // rb_DB_Bild16zu9
            // 
            this.rb_DB_Bild16zu9.AutoCheck = false;
            this.rb_DB_Bild16zu9.Text = "16:9";
            this.rb_DB_Bild16zu9.Location = new System.Drawing.Point(67, 22);
            this.rb_DB_Bild16zu9.Size = new System.Drawing.Size(56, 19);
            this.rb_DB_Bild16zu9.Name = "rb_DB_Bild16zu9";
            // 
            // rb_DB_Bild4zu3
            // 
            this.rb_DB_Bild4zu3.AutoCheck = false;
            this.rb_DB_Bild4zu3.Text = "4:3";
            this.rb_DB_Bild4zu3.Location = new System.Drawing.Point(10, 22);
            this.rb_DB_Bild4zu3.Size = new System.Drawing.Size(49, 19);
            this.rb_DB_Bild4zu3.Name = "rb_DB_Bild4zu3";
            // 
            // tp_DB_info_3
            // 
            this.tp_DB_info_3.Controls.Add(this.label36);
            this.tp_DB_info_3.Controls.Add(this.tb_DB_Inhalt);
            this.tp_DB_info_3.Location = new System.Drawing.Point(4, 22);
            this.tp_DB_info_3.Size = new System.Drawing.Size(281, 577);
            this.tp_DB_info_3.Text = "Inhalt";
            this.tp_DB_info_3.Name = "tp_DB_info_3";
            // 
            // tb_DB_Inhalt
            // 
            this.tb_DB_Inhalt.Location = new System.Drawing.Point(3, 24);
            this.tb_DB_Inhalt.Size = new System.Drawing.Size(275, 550);
            this.tb_DB_Inhalt.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tb_DB_Inhalt.Multiline = true;
            this.tb_DB_Inhalt.ReadOnly = true;
            this.tb_DB_Inhalt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_DB_Inhalt.Name = "tb_DB_Inhalt";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Text = "Tonformat:";
            this.label65.Location = new System.Drawing.Point(8, 8);
            this.label65.Name = "label65";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Text = "Länge:";
            this.label64.Location = new System.Drawing.Point(8, 172);
            this.label64.Name = "label64";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Text = "Jahr:";
            this.label63.Location = new System.Drawing.Point(8, 145);
            this.label63.Name = "label63";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Text = "Regie:";
            this.label62.Location = new System.Drawing.Point(8, 118);
            this.label62.Name = "label62";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Text = "Darsteller:";
            this.label61.Location = new System.Drawing.Point(8, 91);
            this.label61.Name = "label61";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Text = "Genre:";
            this.label60.Location = new System.Drawing.Point(8, 64);
            this.label60.Name = "label60";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Text = "Episode:";
            this.label59.Location = new System.Drawing.Point(8, 37);
            this.label59.Name = "label59";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Text = "Inhalt:";
            this.label36.Location = new System.Drawing.Point(6, 6);
            this.label36.Name = "label36";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Sendung";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Start";
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn4.Width = 110;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "g" };
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dgv_DB_StartSendung
            // 
            this.dgv_DB_StartSendung.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn5, this.cDatei });
            this.dgv_DB_StartSendung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_DB_StartSendung.AllowUserToAddRows = false;
            this.dgv_DB_StartSendung.AllowUserToDeleteRows = false;
            this.dgv_DB_StartSendung.ReadOnly = true;
            this.dgv_DB_StartSendung.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_DB_StartSendung.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_DB_StartSendung.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DB_StartSendung.MultiSelect = false;
            this.dgv_DB_StartSendung.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_DB_StartSendung.RowHeadersVisible = false;
            this.dgv_DB_StartSendung.Name = "dgv_DB_StartSendung";
            this.dgv_DB_StartSendung.SelectionChanged += new System.EventHandler(this.Dgv_DB_StartSendungSelectionChanged);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Sender";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dgv_Sender_DB
            // 
            this.dgv_Sender_DB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn3 });
            this.dgv_Sender_DB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Sender_DB.AllowUserToAddRows = false;
            this.dgv_Sender_DB.AllowUserToDeleteRows = false;
            this.dgv_Sender_DB.ReadOnly = true;
            this.dgv_Sender_DB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Sender_DB.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_Sender_DB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Sender_DB.MultiSelect = false;
            this.dgv_Sender_DB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Sender_DB.RowHeadersVisible = false;
            this.dgv_Sender_DB.Name = "dgv_Sender_DB";
            this.dgv_Sender_DB.SelectionChanged += new System.EventHandler(this.Dgv_Sender_DBSelectionChanged);
            // 
            // ll_SaveEPG
            // 
            this.ll_SaveEPG.AutoSize = true;
            this.ll_SaveEPG.Enabled = false;
            this.ll_SaveEPG.Text = "EPG der Sendung speichern";
            this.ll_SaveEPG.Location = new System.Drawing.Point(504, 10);
            this.ll_SaveEPG.Name = "ll_SaveEPG";
            this.ll_SaveEPG.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Ll_SaveEPGLinkClicked);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Text = "Zuordnung Sendername zu EPG-Kanal-ID und PIDs:";
            this.label58.Location = new System.Drawing.Point(6, 405);
            this.label58.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label58.Name = "label58";
            // 
            // btn_MG_SaveChannelName2ChannelID
            // 
            this.btn_MG_SaveChannelName2ChannelID.Text = "Zuordnung speichern";
            this.btn_MG_SaveChannelName2ChannelID.Location = new System.Drawing.Point(531, 453);
            this.btn_MG_SaveChannelName2ChannelID.Size = new System.Drawing.Size(176, 25);
            this.btn_MG_SaveChannelName2ChannelID.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_MG_SaveChannelName2ChannelID.Name = "btn_MG_SaveChannelName2ChannelID";
            this.btn_MG_SaveChannelName2ChannelID.Click += new System.EventHandler(this.Btn_MG_SaveChannelName2ChannelIDClick);
            // 
            // CSenderName
            // 
            this.CSenderName.HeaderText = "Sendername";
            this.CSenderName.FillWeight = 30F;
            this.CSenderName.Name = "CSenderName";
            // 
            // btn_MG_ChannelName2ChannelID
            // 
            this.btn_MG_ChannelName2ChannelID.Text = "Kanal-IDs der Box holen";
            this.btn_MG_ChannelName2ChannelID.Location = new System.Drawing.Point(531, 423);
            this.btn_MG_ChannelName2ChannelID.Size = new System.Drawing.Size(176, 25);
            this.btn_MG_ChannelName2ChannelID.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_MG_ChannelName2ChannelID.Name = "btn_MG_ChannelName2ChannelID";
            this.btn_MG_ChannelName2ChannelID.Click += new System.EventHandler(this.Btn_MG_ChannelName2ChannelIDClick);
            // 
            // dgv_MG_Sender2EPGChannelID
            // 
            this.dgv_MG_Sender2EPGChannelID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.CSenderName, this.EPGChannelid, this.vpid, this.apid1, this.apid2, this.apid3, this.vtxt, this.pmt });
            this.dgv_MG_Sender2EPGChannelID.Location = new System.Drawing.Point(3, 423);
            this.dgv_MG_Sender2EPGChannelID.Size = new System.Drawing.Size(523, 177);
            this.dgv_MG_Sender2EPGChannelID.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dgv_MG_Sender2EPGChannelID.AllowUserToAddRows = false;
            this.dgv_MG_Sender2EPGChannelID.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_MG_Sender2EPGChannelID.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_MG_Sender2EPGChannelID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MG_Sender2EPGChannelID.MultiSelect = false;
            this.dgv_MG_Sender2EPGChannelID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_MG_Sender2EPGChannelID.RowHeadersVisible = false;
            this.dgv_MG_Sender2EPGChannelID.Name = "dgv_MG_Sender2EPGChannelID";
            // 
            // EPGChannelid
            // 
            this.EPGChannelid.HeaderText = "Kanal-ID";
            this.EPGChannelid.FillWeight = 30F;
            this.EPGChannelid.Name = "EPGChannelid";
            // 
            // tb_MG_Downloadadress
            // 
            this.tb_MG_Downloadadress.Location = new System.Drawing.Point(180, 58);
            this.tb_MG_Downloadadress.Size = new System.Drawing.Size(450, 20);
            this.tb_MG_Downloadadress.Name = "tb_MG_Downloadadress";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Text = "Download-Adresse:";
            this.label57.Location = new System.Drawing.Point(30, 60);
            this.label57.Name = "label57";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Text = "Episode:";
            this.label56.Location = new System.Drawing.Point(8, 172);
            this.label56.Name = "label56";
            // 
            // tb_MG_Episode
            // 
            this.tb_MG_Episode.ReadOnly = true;
            this.tb_MG_Episode.Location = new System.Drawing.Point(84, 170);
            this.tb_MG_Episode.Size = new System.Drawing.Size(213, 20);
            this.tb_MG_Episode.Name = "tb_MG_Episode";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Text = "Genre:";
            this.label55.Location = new System.Drawing.Point(8, 145);
            this.label55.Name = "label55";
            // 
            // tb_MG_Genre
            // 
            this.tb_MG_Genre.ReadOnly = true;
            this.tb_MG_Genre.Location = new System.Drawing.Point(84, 143);
            this.tb_MG_Genre.Size = new System.Drawing.Size(213, 20);
            this.tb_MG_Genre.Name = "tb_MG_Genre";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Text = "Movie Guide laden:";
            this.label54.Location = new System.Drawing.Point(6, 36);
            this.label54.Name = "label54";
            // 
            // btn_MG_Download
            // 
            this.btn_MG_Download.Text = "Download";
            this.btn_MG_Download.Location = new System.Drawing.Point(6, 54);
            this.btn_MG_Download.Size = new System.Drawing.Size(117, 25);
            this.btn_MG_Download.Name = "btn_MG_Download";
            this.btn_MG_Download.Click += new System.EventHandler(this.Btn_MG_DownloadClick);
            // 
            // btn_MG_FromFile
            // 
            this.btn_MG_FromFile.Text = "Aus Datei...";
            this.btn_MG_FromFile.Location = new System.Drawing.Point(129, 54);
            this.btn_MG_FromFile.Size = new System.Drawing.Size(117, 25);
            this.btn_MG_FromFile.Name = "btn_MG_FromFile";
            this.btn_MG_FromFile.Click += new System.EventHandler(this.Btn_MG_FromFileClick);
            // 
            // cb_MG_Mono
            // 
            this.cb_MG_Mono.AutoCheck = false;
            this.cb_MG_Mono.AutoSize = true;
            this.cb_MG_Mono.Text = "Mono";
            this.cb_MG_Mono.Location = new System.Drawing.Point(8, 8);
            this.cb_MG_Mono.Name = "cb_MG_Mono";
            // 
            // cb_MG_Stereo
            // 
            this.cb_MG_Stereo.AutoCheck = false;
            this.cb_MG_Stereo.AutoSize = true;
            this.cb_MG_Stereo.Text = "Stereo";
            this.cb_MG_Stereo.Location = new System.Drawing.Point(8, 34);
            this.cb_MG_Stereo.Name = "cb_MG_Stereo";
            // 
            // cb_MG_Zweikanal
            // 
            this.cb_MG_Zweikanal.AutoCheck = false;
            this.cb_MG_Zweikanal.AutoSize = true;
            this.cb_MG_Zweikanal.Text = "Zweikanalton";
            this.cb_MG_Zweikanal.Location = new System.Drawing.Point(8, 60);
            this.cb_MG_Zweikanal.Name = "cb_MG_Zweikanal";
            // 
            // cb_MG_DolbySorround
            // 
            this.cb_MG_DolbySorround.AutoCheck = false;
            this.cb_MG_DolbySorround.AutoSize = true;
            this.cb_MG_DolbySorround.Text = "Dolby Surround";
            this.cb_MG_DolbySorround.Location = new System.Drawing.Point(8, 86);
            this.cb_MG_DolbySorround.Name = "cb_MG_DolbySorround";
            // 
            // cb_MG_DolbyDigital
            // 
            this.cb_MG_DolbyDigital.AutoCheck = false;
            this.cb_MG_DolbyDigital.AutoSize = true;
            this.cb_MG_DolbyDigital.Text = "Dolby Digital";
            this.cb_MG_DolbyDigital.Location = new System.Drawing.Point(8, 112);
            this.cb_MG_DolbyDigital.Name = "cb_MG_DolbyDigital";
            // 
            // rb_MG_Bild4zu3
            // 
            this.rb_MG_Bild4zu3.Text = "4:3";
            this.rb_MG_Bild4zu3.Location = new System.Drawing.Point(10, 22);
            this.rb_MG_Bild4zu3.Size = new System.Drawing.Size(49, 19);
            this.rb_MG_Bild4zu3.Name = "rb_MG_Bild4zu3";
            // 
            // rb_MG_Bild16zu9
            // 
            this.rb_MG_Bild16zu9.Text = "16:9";
            this.rb_MG_Bild16zu9.Location = new System.Drawing.Point(67, 22);
            this.rb_MG_Bild16zu9.Size = new System.Drawing.Size(56, 19);
            this.rb_MG_Bild16zu9.Name = "rb_MG_Bild16zu9";
            this.rb_MG_Bild16zu9.CheckedChanged += new System.EventHandler(this.Rb_MG_Bild16zu9CheckedChanged);
            // 
            // gb_MG_Bildformat
            // 
            this.gb_MG_Bildformat.Controls.Add(this.rb_MG_Bild4zu3);
            this.gb_MG_Bildformat.Controls.Add(this.rb_MG_Bild16zu9);
            this.gb_MG_Bildformat.Text = "Bildformat";
            this.gb_MG_Bildformat.Location = new System.Drawing.Point(8, 138);
            this.gb_MG_Bildformat.Size = new System.Drawing.Size(133, 61);
            this.gb_MG_Bildformat.Name = "gb_MG_Bildformat";
            // 
            // tp_MG_info_2
            // 
            this.tp_MG_info_2.Controls.Add(this.cb_MG_Mono);
            this.tp_MG_info_2.Controls.Add(this.cb_MG_Stereo);
            this.tp_MG_info_2.Controls.Add(this.cb_MG_Zweikanal);
            this.tp_MG_info_2.Controls.Add(this.cb_MG_DolbySorround);
            this.tp_MG_info_2.Controls.Add(this.cb_MG_DolbyDigital);
            this.tp_MG_info_2.Controls.Add(this.gb_MG_Bildformat);
            this.tp_MG_info_2.Location = new System.Drawing.Point(4, 22);
            this.tp_MG_info_2.Size = new System.Drawing.Size(313, 371);
            this.tp_MG_info_2.Text = "Ton/Bild";
            this.tp_MG_info_2.Name = "tp_MG_info_2";
            // 
            // tp_MG_info_1
            // 
            this.tp_MG_info_1.Controls.Add(this.label28);
            this.tp_MG_info_1.Controls.Add(this.tb_MG_Ende);
            this.tp_MG_info_1.Controls.Add(this.label50);
            this.tp_MG_info_1.Controls.Add(this.tb_MG_Laenge);
            this.tp_MG_info_1.Controls.Add(this.label51);
            this.tp_MG_info_1.Controls.Add(this.tb_MG_jahr);
            this.tp_MG_info_1.Controls.Add(this.label52);
            this.tp_MG_info_1.Controls.Add(this.tb_MG_Regie);
            this.tp_MG_info_1.Controls.Add(this.label53);
            this.tp_MG_info_1.Controls.Add(this.tb_MG_Darsteller);
            this.tp_MG_info_1.Controls.Add(this.label55);
            this.tp_MG_info_1.Controls.Add(this.tb_MG_Genre);
            this.tp_MG_info_1.Controls.Add(this.label56);
            this.tp_MG_info_1.Controls.Add(this.tb_MG_Episode);
            this.tp_MG_info_1.Location = new System.Drawing.Point(4, 22);
            this.tp_MG_info_1.Size = new System.Drawing.Size(313, 371);
            this.tp_MG_info_1.Text = "Details";
            this.tp_MG_info_1.Name = "tp_MG_info_1";
            // 
            // tc_MG_info
            // 
            this.tc_MG_info.Controls.Add(this.tp_MG_info_1);
            this.tc_MG_info.Controls.Add(this.tp_MG_info_2);
            this.tc_MG_info.Controls.Add(this.tp_MG_info_3);
            this.tc_MG_info.Location = new System.Drawing.Point(386, 3);
            this.tc_MG_info.Size = new System.Drawing.Size(321, 397);
            this.tc_MG_info.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.tc_MG_info.Name = "tc_MG_info";
            // 
            // tp_MG_info_3
            // 
            this.tp_MG_info_3.Controls.Add(this.label27);
            this.tp_MG_info_3.Controls.Add(this.tb_MG_Inhalt);
            this.tp_MG_info_3.Location = new System.Drawing.Point(4, 22);
            this.tp_MG_info_3.Size = new System.Drawing.Size(313, 371);
            this.tp_MG_info_3.Text = "Inhalt";
            this.tp_MG_info_3.Name = "tp_MG_info_3";
            // 
            // tb_MG_Ende
            // 
            this.tb_MG_Ende.ReadOnly = true;
            this.tb_MG_Ende.Location = new System.Drawing.Point(84, 8);
            this.tb_MG_Ende.Size = new System.Drawing.Size(213, 20);
            this.tb_MG_Ende.Name = "tb_MG_Ende";
            // 
            // tb_MG_Laenge
            // 
            this.tb_MG_Laenge.ReadOnly = true;
            this.tb_MG_Laenge.Location = new System.Drawing.Point(84, 35);
            this.tb_MG_Laenge.Size = new System.Drawing.Size(213, 20);
            this.tb_MG_Laenge.Name = "tb_MG_Laenge";
            // 
            // tb_MG_jahr
            // 
            this.tb_MG_jahr.ReadOnly = true;
            this.tb_MG_jahr.Location = new System.Drawing.Point(84, 62);
            this.tb_MG_jahr.Size = new System.Drawing.Size(213, 20);
            this.tb_MG_jahr.Name = "tb_MG_jahr";
            // 
            // tb_MG_Regie
            // 
            this.tb_MG_Regie.ReadOnly = true;
            this.tb_MG_Regie.Location = new System.Drawing.Point(84, 89);
            this.tb_MG_Regie.Size = new System.Drawing.Size(213, 20);
            this.tb_MG_Regie.Name = "tb_MG_Regie";
            // 
            // tb_MG_Darsteller
            // 
            this.tb_MG_Darsteller.ReadOnly = true;
            this.tb_MG_Darsteller.Location = new System.Drawing.Point(84, 116);
            this.tb_MG_Darsteller.Size = new System.Drawing.Size(213, 20);
            this.tb_MG_Darsteller.Name = "tb_MG_Darsteller";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Text = "Ende:";
            this.label28.Location = new System.Drawing.Point(8, 10);
            this.label28.Name = "label28";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Text = "Länge:";
            this.label50.Location = new System.Drawing.Point(8, 37);
            this.label50.Name = "label50";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Text = "Jahr:";
            this.label51.Location = new System.Drawing.Point(8, 64);
            this.label51.Name = "label51";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Text = "Regie:";
            this.label52.Location = new System.Drawing.Point(8, 91);
            this.label52.Name = "label52";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Text = "Darsteller:";
            this.label53.Location = new System.Drawing.Point(8, 118);
            this.label53.Name = "label53";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Text = "Inhalt:";
            this.label27.Location = new System.Drawing.Point(6, 6);
            this.label27.Name = "label27";
            // 
            // tb_MG_Inhalt
            // 
            this.tb_MG_Inhalt.Location = new System.Drawing.Point(3, 24);
            this.tb_MG_Inhalt.Size = new System.Drawing.Size(307, 344);
            this.tb_MG_Inhalt.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tb_MG_Inhalt.Multiline = true;
            this.tb_MG_Inhalt.ReadOnly = true;
            this.tb_MG_Inhalt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_MG_Inhalt.Name = "tb_MG_Inhalt";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Sendung";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Start";
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.Width = 100;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "ddd dd.MM. HH:mm" };
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dgv_MG_StartSendung
            // 
            this.dgv_MG_StartSendung.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dgv_MG_EndZeit });
            this.dgv_MG_StartSendung.Location = new System.Drawing.Point(3, 3);
            this.dgv_MG_StartSendung.Size = new System.Drawing.Size(380, 397);
            this.dgv_MG_StartSendung.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dgv_MG_StartSendung.AllowUserToAddRows = false;
            this.dgv_MG_StartSendung.AllowUserToDeleteRows = false;
            this.dgv_MG_StartSendung.ReadOnly = true;
            this.dgv_MG_StartSendung.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_MG_StartSendung.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_MG_StartSendung.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MG_StartSendung.MultiSelect = false;
            this.dgv_MG_StartSendung.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_MG_StartSendung.RowHeadersVisible = false;
            this.dgv_MG_StartSendung.Name = "dgv_MG_StartSendung";
            this.dgv_MG_StartSendung.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Dgv_MG_StartSendungMouseDoubleClick);
            this.dgv_MG_StartSendung.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Dgv_MG_StartSendungCellFormatting);
            // 
            // tp_OpenUI_13
            // 
            this.tp_OpenUI_13.Controls.Add(this.dgv_MG_StartSendung);
            this.tp_OpenUI_13.Controls.Add(this.tc_MG_info);
            this.tp_OpenUI_13.Controls.Add(this.label58);
            this.tp_OpenUI_13.Controls.Add(this.dgv_MG_Sender2EPGChannelID);
            this.tp_OpenUI_13.Controls.Add(this.btn_MG_ChannelName2ChannelID);
            this.tp_OpenUI_13.Controls.Add(this.btn_MG_SaveChannelName2ChannelID);
            this.tp_OpenUI_13.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_13.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_13.Text = "Movie Guide";
            this.tp_OpenUI_13.Name = "tp_OpenUI_13";
            // 
            // tp_DB_Aufnahmen
            // 
            this.tp_DB_Aufnahmen.Controls.Add(this.dgv_Sender_DB);
            this.tp_DB_Aufnahmen.Location = new System.Drawing.Point(4, 22);
            this.tp_DB_Aufnahmen.Size = new System.Drawing.Size(253, 545);
            this.tp_DB_Aufnahmen.Text = "Aufnahmen";
            this.tp_DB_Aufnahmen.Name = "tp_DB_Aufnahmen";
            // 
            // ColSender
            // 
            this.ColSender.HeaderText = "Sender";
            this.ColSender.Name = "ColSender";
            // 
            // tp_DB_MovieGuide
            // 
            this.tp_DB_MovieGuide.Controls.Add(this.label7);
            this.tp_DB_MovieGuide.Controls.Add(this.tb_MG_Search);
            this.tp_DB_MovieGuide.Controls.Add(this.label54);
            this.tp_DB_MovieGuide.Controls.Add(this.btn_MG_Download);
            this.tp_DB_MovieGuide.Controls.Add(this.btn_MG_FromFile);
            this.tp_DB_MovieGuide.Controls.Add(this.dgv_sender_mg);
            this.tp_DB_MovieGuide.Location = new System.Drawing.Point(4, 22);
            this.tp_DB_MovieGuide.Size = new System.Drawing.Size(253, 545);
            this.tp_DB_MovieGuide.Text = "Movie Guide";
            this.tp_DB_MovieGuide.Name = "tp_DB_MovieGuide";
            // 
            // tc_Database
            // 
            this.tc_Database.Controls.Add(this.tp_DB_Aufnahmen);
            this.tc_Database.Controls.Add(this.tp_DB_MovieGuide);
            this.tc_Database.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Database.Name = "tc_Database";
            this.tc_Database.SelectedIndexChanged += new System.EventHandler(this.Tc_DatabaseSelectedIndexChanged);
            // 
            // dgv_sender_mg
            // 
            this.dgv_sender_mg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ColSender });
            this.dgv_sender_mg.Location = new System.Drawing.Point(3, 86);
            this.dgv_sender_mg.Size = new System.Drawing.Size(247, 456);
            this.dgv_sender_mg.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dgv_sender_mg.AllowUserToAddRows = false;
            this.dgv_sender_mg.AllowUserToDeleteRows = false;
            this.dgv_sender_mg.ReadOnly = true;
            this.dgv_sender_mg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_sender_mg.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_sender_mg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_sender_mg.MultiSelect = false;
            this.dgv_sender_mg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_sender_mg.RowHeadersVisible = false;
            this.dgv_sender_mg.Name = "dgv_sender_mg";
            this.dgv_sender_mg.SelectionChanged += new System.EventHandler(this.Dgv_sender_mgSelectionChanged);
            // 
            // bgw_MovieGuide
            // 
            this.bgw_MovieGuide.WorkerReportsProgress = true;
            this.bgw_MovieGuide.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Bgw_MovieGuideDoWork);
            this.bgw_MovieGuide.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Bgw_MovieGuideRunWorkerCompleted);
            this.bgw_MovieGuide.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Bgw_MovieGuideProgressChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Text = "Quelle des Movie Guides:";
            this.label49.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label49.Location = new System.Drawing.Point(10, 10);
            this.label49.Name = "label49";
            // 
            // tp_Optionen_9
            // 
            this.tp_Optionen_9.Controls.Add(this.label49);
            this.tp_Optionen_9.Controls.Add(this.chk_MG_Standard);
            this.tp_Optionen_9.Controls.Add(this.label57);
            this.tp_Optionen_9.Controls.Add(this.tb_MG_Downloadadress);
            this.tp_Optionen_9.Controls.Add(this.chk_MG_Dyn);
            this.tp_Optionen_9.Controls.Add(this.label5);
            this.tp_Optionen_9.Controls.Add(this.tb_MG_DynamicAddress);
            this.tp_Optionen_9.Controls.Add(this.chk_MG_ImportCF);
            this.tp_Optionen_9.Controls.Add(this.label6);
            this.tp_Optionen_9.Controls.Add(this.tb_MG_ClickFinderPath);
            this.tp_Optionen_9.Controls.Add(this.chk_MG_SetStandardDays);
            this.tp_Optionen_9.AutoScroll = true;
            this.tp_Optionen_9.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_9.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_9.Text = "Movie Guide";
            this.tp_Optionen_9.Name = "tp_Optionen_9";
            // 
            // cb_TimerVor_WriteIdd
            // 
            this.cb_TimerVor_WriteIdd.AutoSize = true;
            this.cb_TimerVor_WriteIdd.Text = "Info-Datei (.idd)";
            this.cb_TimerVor_WriteIdd.Location = new System.Drawing.Point(10, 22);
            this.cb_TimerVor_WriteIdd.Name = "cb_TimerVor_WriteIdd";
            // 
            // gb_TimerVor_udrecSetting
            // 
            this.gb_TimerVor_udrecSetting.Controls.Add(this.cb_TimerVor_WriteIdd);
            this.gb_TimerVor_udrecSetting.Text = "udrec";
            this.gb_TimerVor_udrecSetting.Location = new System.Drawing.Point(524, 10);
            this.gb_TimerVor_udrecSetting.Size = new System.Drawing.Size(160, 61);
            this.gb_TimerVor_udrecSetting.Name = "gb_TimerVor_udrecSetting";
            // 
            // cb_ss_WriteTxt
            // 
            this.cb_ss_WriteTxt.AutoSize = true;
            this.cb_ss_WriteTxt.Text = "EPG als Text";
            this.cb_ss_WriteTxt.Checked = true;
            this.cb_ss_WriteTxt.Location = new System.Drawing.Point(279, 49);
            this.cb_ss_WriteTxt.Name = "cb_ss_WriteTxt";
            // 
            // cb_ss_WriteXml
            // 
            this.cb_ss_WriteXml.AutoSize = true;
            this.cb_ss_WriteXml.Text = "EPG als XML";
            this.cb_ss_WriteXml.Location = new System.Drawing.Point(171, 49);
            this.cb_ss_WriteXml.Name = "cb_ss_WriteXml";
            // 
            // rb_ss_FormatPES
            // 
            this.rb_ss_FormatPES.Text = "PES (Programmstrom)";
            this.rb_ss_FormatPES.Checked = true;
            this.rb_ss_FormatPES.Location = new System.Drawing.Point(180, 22);
            this.rb_ss_FormatPES.Size = new System.Drawing.Size(155, 19);
            this.rb_ss_FormatPES.Name = "rb_ss_FormatPES";
            // 
            // rb_ss_FormatES
            // 
            this.rb_ss_FormatES.Text = "ES (Elementarströme)";
            this.rb_ss_FormatES.Location = new System.Drawing.Point(10, 22);
            this.rb_ss_FormatES.Size = new System.Drawing.Size(162, 19);
            this.rb_ss_FormatES.Name = "rb_ss_FormatES";
            // 
            // cb_ss_WriteInfoIdd
            // 
            this.cb_ss_WriteInfoIdd.AutoSize = true;
            this.cb_ss_WriteInfoIdd.Text = "Info-Datei (.idd)";
            this.cb_ss_WriteInfoIdd.Location = new System.Drawing.Point(151, 75);
            this.cb_ss_WriteInfoIdd.Name = "cb_ss_WriteInfoIdd";
            // 
            // gb_ss_Format
            // 
            this.gb_ss_Format.Controls.Add(this.rb_ss_FormatES);
            this.gb_ss_Format.Controls.Add(this.rb_ss_FormatPES);
            this.gb_ss_Format.Text = "Format";
            this.gb_ss_Format.Location = new System.Drawing.Point(10, 101);
            this.gb_ss_Format.Size = new System.Drawing.Size(345, 61);
            this.gb_ss_Format.Name = "gb_ss_Format";
            // 
            // btn_LastRecordDir
            // 
            this.btn_LastRecordDir.Text = "Aufnahmeordner öffnen";
            this.btn_LastRecordDir.Location = new System.Drawing.Point(340, 66);
            this.btn_LastRecordDir.Size = new System.Drawing.Size(150, 25);
            this.btn_LastRecordDir.Enabled = false;
            this.btn_LastRecordDir.Name = "btn_LastRecordDir";
            this.btn_LastRecordDir.Click += new System.EventHandler(this.Btn_LastRecordDirClick);
            // 
            // cb_ZapAnnounce
            // 
            this.cb_ZapAnnounce.AutoSize = true;
            this.cb_ZapAnnounce.Text = "Vor der Aufnahme auf den Sender umschalten";
            this.cb_ZapAnnounce.Checked = true;
            this.cb_ZapAnnounce.Location = new System.Drawing.Point(10, 237);
            this.cb_ZapAnnounce.Name = "cb_ZapAnnounce";
            // 
            // cb_DateinameBoxKonform
            // 
            this.cb_DateinameBoxKonform.AutoSize = true;
            this.cb_DateinameBoxKonform.Text = "Dateinamen nach Tuxbox-Konvention anlegen";
            this.cb_DateinameBoxKonform.Location = new System.Drawing.Point(10, 74);
            this.cb_DateinameBoxKonform.Name = "cb_DateinameBoxKonform";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // statusToolStripMenuItem1
            // 
            this.statusToolStripMenuItem1.Text = "Status abfragen";
            this.statusToolStripMenuItem1.Name = "statusToolStripMenuItem1";
            this.statusToolStripMenuItem1.Click += new System.EventHandler(this.StatusToolStripMenuItem1Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // statusToolStripMenuItem2
            // 
            this.statusToolStripMenuItem2.Text = "Status abfragen";
            this.statusToolStripMenuItem2.Name = "statusToolStripMenuItem2";
            this.statusToolStripMenuItem2.Click += new System.EventHandler(this.StatusToolStripMenuItem2Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // nud_DBoxTimeOut
            // 
            this.nud_DBoxTimeOut.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.nud_DBoxTimeOut.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nud_DBoxTimeOut.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            this.nud_DBoxTimeOut.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nud_DBoxTimeOut.Location = new System.Drawing.Point(525, 264);
            this.nud_DBoxTimeOut.Size = new System.Drawing.Size(70, 20);
            this.nud_DBoxTimeOut.Name = "nud_DBoxTimeOut";
            this.nud_DBoxTimeOut.ValueChanged += new System.EventHandler(this.Nud_DBoxTimeOutValueChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Text = "HTTP-Timeout der Box (ms):";
            this.label47.Location = new System.Drawing.Point(340, 266);
            this.label47.Name = "label47";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // cms_Tray_Record
            // 
            this.cms_Tray_Record.Text = "Aufnahme starten";
            this.cms_Tray_Record.Name = "cms_Tray_Record";
            this.cms_Tray_Record.Click += new System.EventHandler(this.Cms_Tray_RecordClick);
            // 
            // cms_Tray_Stop
            // 
            this.cms_Tray_Stop.Text = "Aufnahme stoppen";
            this.cms_Tray_Stop.Name = "cms_Tray_Stop";
            this.cms_Tray_Stop.Click += new System.EventHandler(this.Cms_Tray_StopClick);
            // 
            // tb_NBArguments
            // 
            this.tb_NBArguments.Location = new System.Drawing.Point(90, 39);
            this.tb_NBArguments.Size = new System.Drawing.Size(480, 20);
            this.tb_NBArguments.Name = "tb_NBArguments";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Text = "Argumente:";
            this.label46.Location = new System.Drawing.Point(10, 41);
            this.label46.Name = "label46";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Text = "Programm:";
            this.label45.Location = new System.Drawing.Point(10, 13);
            this.label45.Name = "label45";
            // 
            // tb_NBPathProgram
            // 
            this.tb_NBPathProgram.Filter = "Programme (*.exe;*.bat;*.cmd;*.sh)|*.exe;*.bat;*.cmd;*.sh|Alle Dateien (*.*)|*.*";
            this.tb_NBPathProgram.Location = new System.Drawing.Point(90, 10);
            this.tb_NBPathProgram.Size = new System.Drawing.Size(480, 22);
            this.tb_NBPathProgram.Name = "tb_NBPathProgram";
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Text = "Status abfragen";
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Click += new System.EventHandler(this.StatusToolStripMenuItemClick);
            // 
            // pESModeToolStripMenuItem
            // 
            this.pESModeToolStripMenuItem.Text = "PES-Modus";
            this.pESModeToolStripMenuItem.Name = "pESModeToolStripMenuItem";
            this.pESModeToolStripMenuItem.Click += new System.EventHandler(this.PESModeToolStripMenuItemClick);
            // 
            // sPTSModeToolStripMenuItem
            // 
            this.sPTSModeToolStripMenuItem.Text = "SPTS-Modus";
            this.sPTSModeToolStripMenuItem.Name = "sPTSModeToolStripMenuItem";
            this.sPTSModeToolStripMenuItem.Click += new System.EventHandler(this.SPTSModeToolStripMenuItemClick);
            // 
            // playBackModeToolStripMenuItem
            // 
            this.playBackModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.sPTSModeToolStripMenuItem, this.pESModeToolStripMenuItem, this.toolStripSeparator6, this.statusToolStripMenuItem });
            this.playBackModeToolStripMenuItem.Text = "Wiedergabemodus (Playback)";
            this.playBackModeToolStripMenuItem.Name = "playBackModeToolStripMenuItem";
            // 
            // softStandbyToolStripMenuItem
            // 
            this.softStandbyToolStripMenuItem.Text = "Soft-Standby";
            this.softStandbyToolStripMenuItem.Name = "softStandbyToolStripMenuItem";
            this.softStandbyToolStripMenuItem.Click += new System.EventHandler(this.SoftStandbyToolStripMenuItemClick);
            // 
            // ausschaltenToolStripMenuItem1
            // 
            this.ausschaltenToolStripMenuItem1.Text = "Box ausschalten";
            this.ausschaltenToolStripMenuItem1.Name = "ausschaltenToolStripMenuItem1";
            this.ausschaltenToolStripMenuItem1.Click += new System.EventHandler(this.AusschaltenToolStripMenuItem1Click);
            // 
            // neustartenToolStripMenuItem
            // 
            this.neustartenToolStripMenuItem.Text = "Box neu starten";
            this.neustartenToolStripMenuItem.Name = "neustartenToolStripMenuItem";
            this.neustartenToolStripMenuItem.Click += new System.EventHandler(this.NeustartenToolStripMenuItemClick);
            // 
            // standbyRebootToolStripMenuItem
            // 
            this.standbyRebootToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.softStandbyToolStripMenuItem, this.neustartenToolStripMenuItem, this.ausschaltenToolStripMenuItem1 });
            this.standbyRebootToolStripMenuItem.Text = "Standby / Neustart";
            this.standbyRebootToolStripMenuItem.Name = "standbyRebootToolStripMenuItem";
            // 
            // radioToolStripMenuItem
            // 
            this.radioToolStripMenuItem.Text = "Radio";
            this.radioToolStripMenuItem.Name = "radioToolStripMenuItem";
            this.radioToolStripMenuItem.Click += new System.EventHandler(this.RadioToolStripMenuItemClick);
            // 
            // tVToolStripMenuItem
            // 
            this.tVToolStripMenuItem.Text = "TV";
            this.tVToolStripMenuItem.Name = "tVToolStripMenuItem";
            this.tVToolStripMenuItem.Click += new System.EventHandler(this.TVToolStripMenuItemClick);
            // 
            // wiedergabemodusToolStripMenuItem
            // 
            this.wiedergabemodusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tVToolStripMenuItem, this.radioToolStripMenuItem, this.toolStripSeparator5, this.statusToolStripMenuItem1 });
            this.wiedergabemodusToolStripMenuItem.Text = "TV-/Radio-Modus";
            this.wiedergabemodusToolStripMenuItem.Name = "wiedergabemodusToolStripMenuItem";
            // 
            // ausschaltenToolStripMenuItem
            // 
            this.ausschaltenToolStripMenuItem.Text = "Ausschalten";
            this.ausschaltenToolStripMenuItem.Name = "ausschaltenToolStripMenuItem";
            this.ausschaltenToolStripMenuItem.Click += new System.EventHandler(this.AusschaltenToolStripMenuItemClick);
            // 
            // einschaltenToolStripMenuItem
            // 
            this.einschaltenToolStripMenuItem.Text = "Einschalten";
            this.einschaltenToolStripMenuItem.Name = "einschaltenToolStripMenuItem";
            this.einschaltenToolStripMenuItem.Click += new System.EventHandler(this.EinschaltenToolStripMenuItemClick);
            // 
            // recordModeToolStripMenuItem
            // 
            this.recordModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.einschaltenToolStripMenuItem, this.ausschaltenToolStripMenuItem, this.toolStripSeparator4, this.statusToolStripMenuItem2 });
            this.recordModeToolStripMenuItem.Text = "Record-Modus";
            this.recordModeToolStripMenuItem.Name = "recordModeToolStripMenuItem";
            // 
            // entsperrenToolStripMenuItem
            // 
            this.entsperrenToolStripMenuItem.Text = "Entsperren";
            this.entsperrenToolStripMenuItem.Name = "entsperrenToolStripMenuItem";
            this.entsperrenToolStripMenuItem.Click += new System.EventHandler(this.EntsperrenToolStripMenuItemClick);
            // 
            // sperrenToolStripMenuItem
            // 
            this.sperrenToolStripMenuItem.Text = "Sperren";
            this.sperrenToolStripMenuItem.Name = "sperrenToolStripMenuItem";
            this.sperrenToolStripMenuItem.Click += new System.EventHandler(this.SperrenToolStripMenuItemClick);
            // 
            // fernbedienungToolStripMenuItem
            // 
            this.fernbedienungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.sperrenToolStripMenuItem, this.entsperrenToolStripMenuItem });
            this.fernbedienungToolStripMenuItem.Text = "Fernbedienung";
            this.fernbedienungToolStripMenuItem.Name = "fernbedienungToolStripMenuItem";
            // 
            // boxsteuerungToolStripMenuItem
            // 
            this.boxsteuerungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fernbedienungToolStripMenuItem, this.recordModeToolStripMenuItem, this.wiedergabemodusToolStripMenuItem, this.playBackModeToolStripMenuItem, this.standbyRebootToolStripMenuItem, this.streaminfoToolStripMenuItem, this.sectionsDNeustartenToolStripMenuItem });
            this.boxsteuerungToolStripMenuItem.Text = "&Boxsteuerung";
            this.boxsteuerungToolStripMenuItem.Name = "boxsteuerungToolStripMenuItem";
            // 
            // tsbtn_LoadEPG
            // 
            this.tsbtn_LoadEPG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtn_LoadEPG.Text = "Senderliste laden";
            this.tsbtn_LoadEPG.ToolTipText = "Senderliste und EPG der aktuellen Box laden";
            this.tsbtn_LoadEPG.Name = "tsbtn_LoadEPG";
            this.tsbtn_LoadEPG.Click += new System.EventHandler(this.Btn_LoadEPGClick);
            // 
            // cb_SendMessages
            // 
            this.cb_SendMessages.AutoSize = true;
            this.cb_SendMessages.Text = "Meldungen an die Box senden";
            this.cb_SendMessages.Checked = true;
            this.cb_SendMessages.Location = new System.Drawing.Point(10, 210);
            this.cb_SendMessages.Name = "cb_SendMessages";
            // 
            // cb_ShowDebugLog
            // 
            this.cb_ShowDebugLog.AutoSize = true;
            this.cb_ShowDebugLog.Text = "Ausführliches Debug-Log";
            this.cb_ShowDebugLog.Location = new System.Drawing.Point(10, 183);
            this.cb_ShowDebugLog.Name = "cb_ShowDebugLog";
            this.cb_ShowDebugLog.CheckedChanged += new System.EventHandler(this.Cb_ShowDebugLogCheckedChanged);
            // 
            // cb_ShowLogWindow
            // 
            this.cb_ShowLogWindow.AutoSize = true;
            this.cb_ShowLogWindow.Text = "Log bei Aufnahmebeginn anzeigen";
            this.cb_ShowLogWindow.Location = new System.Drawing.Point(10, 157);
            this.cb_ShowLogWindow.Name = "cb_ShowLogWindow";
            // 
            // cb_TrayMessage
            // 
            this.cb_TrayMessage.AutoSize = true;
            this.cb_TrayMessage.Text = "Hinweise als Sprechblase im Tray";
            this.cb_TrayMessage.Location = new System.Drawing.Point(10, 104);
            this.cb_TrayMessage.Name = "cb_TrayMessage";
            // 
            // tb_StreamingserverStopMess
            // 
            this.tb_StreamingserverStopMess.Text = "u-Grabber: Streaming-Server beendet";
            this.tb_StreamingserverStopMess.Location = new System.Drawing.Point(200, 141);
            this.tb_StreamingserverStopMess.Size = new System.Drawing.Size(420, 20);
            this.tb_StreamingserverStopMess.Name = "tb_StreamingserverStopMess";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Text = "Beim Beenden:";
            this.label44.Location = new System.Drawing.Point(10, 143);
            this.label44.Name = "label44";
            // 
            // tb_StreamingserverStartMess
            // 
            this.tb_StreamingserverStartMess.Text = "u-Grabber: Streaming-Server gestartet";
            this.tb_StreamingserverStartMess.Location = new System.Drawing.Point(200, 114);
            this.tb_StreamingserverStartMess.Size = new System.Drawing.Size(420, 20);
            this.tb_StreamingserverStartMess.Name = "tb_StreamingserverStartMess";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Text = "Beim Start:";
            this.label40.Location = new System.Drawing.Point(10, 116);
            this.label40.Name = "label40";
            // 
            // tb_RecordStartMess
            // 
            this.tb_RecordStartMess.Text = "u-Grabber: Aufnahme gestartet";
            this.tb_RecordStartMess.Location = new System.Drawing.Point(200, 32);
            this.tb_RecordStartMess.Size = new System.Drawing.Size(420, 20);
            this.tb_RecordStartMess.Name = "tb_RecordStartMess";
            // 
            // tb_RecordEndMess
            // 
            this.tb_RecordEndMess.Text = "u-Grabber: Aufnahme beendet";
            this.tb_RecordEndMess.Location = new System.Drawing.Point(200, 59);
            this.tb_RecordEndMess.Size = new System.Drawing.Size(420, 20);
            this.tb_RecordEndMess.Name = "tb_RecordEndMess";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Text = "Bei Aufnahmebeginn:";
            this.label41.Location = new System.Drawing.Point(10, 34);
            this.label41.Name = "label41";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Text = "Aufnahmen";
            this.label43.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label43.Location = new System.Drawing.Point(10, 10);
            this.label43.Name = "label43";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Text = "Bei Aufnahmeende:";
            this.label42.Location = new System.Drawing.Point(10, 61);
            this.label42.Name = "label42";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Text = "Streaming-Server";
            this.label39.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label39.Location = new System.Drawing.Point(10, 92);
            this.label39.Name = "label39";
            // 
            // tp_Optionen_8
            // 
            this.tp_Optionen_8.Controls.Add(this.label43);
            this.tp_Optionen_8.Controls.Add(this.label41);
            this.tp_Optionen_8.Controls.Add(this.tb_RecordStartMess);
            this.tp_Optionen_8.Controls.Add(this.label42);
            this.tp_Optionen_8.Controls.Add(this.tb_RecordEndMess);
            this.tp_Optionen_8.Controls.Add(this.label39);
            this.tp_Optionen_8.Controls.Add(this.label40);
            this.tp_Optionen_8.Controls.Add(this.tb_StreamingserverStartMess);
            this.tp_Optionen_8.Controls.Add(this.label44);
            this.tp_Optionen_8.Controls.Add(this.tb_StreamingserverStopMess);
            this.tp_Optionen_8.AutoScroll = true;
            this.tp_Optionen_8.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_8.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_8.Text = "Meldungen";
            this.tp_Optionen_8.Name = "tp_Optionen_8";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Text = "Box-Aktionen vor Beginn:";
            this.label37.Location = new System.Drawing.Point(340, 293);
            this.label37.Name = "label37";
            // 
            // nud_ActionBevoreTime
            // 
            this.nud_ActionBevoreTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.nud_ActionBevoreTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_ActionBevoreTime.Location = new System.Drawing.Point(512, 291);
            this.nud_ActionBevoreTime.Size = new System.Drawing.Size(55, 20);
            this.nud_ActionBevoreTime.Name = "nud_ActionBevoreTime";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Text = "Sekunden";
            this.label38.Location = new System.Drawing.Point(575, 293);
            this.label38.Name = "label38";
            // 
            // sc_ProgrammTab
            // 
            this.sc_ProgrammTab.Panel1.Controls.Add(this.pControl);
            this.sc_ProgrammTab.Panel2.Controls.Add(this.tc_OpenUI);
            this.sc_ProgrammTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_ProgrammTab.Location = new System.Drawing.Point(0, 49);
            this.sc_ProgrammTab.Size = new System.Drawing.Size(1000, 629);
            this.sc_ProgrammTab.SplitterDistance = 275;
            this.sc_ProgrammTab.Name = "sc_ProgrammTab";
            // 
            // tsb_Add10min
            // 
            this.tsb_Add10min.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_Add10min.Text = "+10 Min.";
            this.tsb_Add10min.ToolTipText = "Laufende Aufnahme um 10 Minuten verlängern";
            this.tsb_Add10min.Enabled = false;
            this.tsb_Add10min.Name = "tsb_Add10min";
            this.tsb_Add10min.Click += new System.EventHandler(this.Tsb_Add10minClick);
            // 
            // gb_DBox_Setting
            // 
            this.gb_DBox_Setting.Controls.Add(this.label1);
            this.gb_DBox_Setting.Controls.Add(this.dgv_dbox);
            this.gb_DBox_Setting.Text = "Boxen";
            this.gb_DBox_Setting.Location = new System.Drawing.Point(10, 10);
            this.gb_DBox_Setting.Size = new System.Drawing.Size(798, 284);
            this.gb_DBox_Setting.Name = "gb_DBox_Setting";
            // 
            // gb_ugrabber_gui
            // 
            this.gb_ugrabber_gui.Controls.Add(this.label11);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ShowLogo);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ShowInTray);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ShowTimerEPG);
            this.gb_ugrabber_gui.Controls.Add(this.cb_XtoTray);
            this.gb_ugrabber_gui.Controls.Add(this.btn_ColorTimerFull);
            this.gb_ugrabber_gui.Controls.Add(this.btn_ColorTimerPart);
            this.gb_ugrabber_gui.Controls.Add(this.btn_EPGTimerStd);
            this.gb_ugrabber_gui.Controls.Add(this.cb_TrayMessage);
            this.gb_ugrabber_gui.Controls.Add(this.cb_SaveEPG);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ShowTime);
            this.gb_ugrabber_gui.Controls.Add(this.label89);
            this.gb_ugrabber_gui.Controls.Add(this.nud_EPGDiscardAfter);
            this.gb_ugrabber_gui.Controls.Add(this.label90);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ShowLogWindow);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ShowEPGasHTML);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ShowDebugLog);
            this.gb_ugrabber_gui.Controls.Add(this.label93);
            this.gb_ugrabber_gui.Controls.Add(this.nud_EPGasHTMLFontSize);
            this.gb_ugrabber_gui.Controls.Add(this.cb_SendMessages);
            this.gb_ugrabber_gui.Controls.Add(this.label94);
            this.gb_ugrabber_gui.Controls.Add(this.tb_HTMLTargetEPG);
            this.gb_ugrabber_gui.Controls.Add(this.cb_ZapAnnounce);
            this.gb_ugrabber_gui.Controls.Add(this.label95);
            this.gb_ugrabber_gui.Controls.Add(this.nud_SetDayStart);
            this.gb_ugrabber_gui.Controls.Add(this.cb_CheckRecordDirectory);
            this.gb_ugrabber_gui.Controls.Add(this.label47);
            this.gb_ugrabber_gui.Controls.Add(this.nud_DBoxTimeOut);
            this.gb_ugrabber_gui.Controls.Add(this.cb_WarnSpaceLeft);
            this.gb_ugrabber_gui.Controls.Add(this.label37);
            this.gb_ugrabber_gui.Controls.Add(this.nud_ActionBevoreTime);
            this.gb_ugrabber_gui.Controls.Add(this.label38);
            this.gb_ugrabber_gui.Controls.Add(this.label35);
            this.gb_ugrabber_gui.Controls.Add(this.nud_tb_DataRate);
            this.gb_ugrabber_gui.Controls.Add(this.label48);
            this.gb_ugrabber_gui.Controls.Add(this.cb_UseWgetOnHD);
            this.gb_ugrabber_gui.Controls.Add(this.label91);
            this.gb_ugrabber_gui.Controls.Add(this.tb_UdrecPriority);
            this.gb_ugrabber_gui.Text = "u-Grabber";
            this.gb_ugrabber_gui.Location = new System.Drawing.Point(10, 10);
            this.gb_ugrabber_gui.Size = new System.Drawing.Size(666, 437);
            this.gb_ugrabber_gui.Name = "gb_ugrabber_gui";
            // 
            // nud_Sofortaufnahme_Timer
            // 
            this.nud_Sofortaufnahme_Timer.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nud_Sofortaufnahme_Timer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Sofortaufnahme_Timer.Value = new decimal(new int[] { 120, 0, 0, 0 });
            this.nud_Sofortaufnahme_Timer.Location = new System.Drawing.Point(182, 22);
            this.nud_Sofortaufnahme_Timer.Size = new System.Drawing.Size(70, 20);
            this.nud_Sofortaufnahme_Timer.Name = "nud_Sofortaufnahme_Timer";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Text = "Aufnahmedauer (Minuten):";
            this.label33.Location = new System.Drawing.Point(10, 24);
            this.label33.Name = "label33";
            // 
            // gb_Sofortaufnahme
            // 
            this.gb_Sofortaufnahme.Controls.Add(this.label33);
            this.gb_Sofortaufnahme.Controls.Add(this.nud_Sofortaufnahme_Timer);
            this.gb_Sofortaufnahme.Text = "Sofortaufnahme";
            this.gb_Sofortaufnahme.Location = new System.Drawing.Point(10, 532);
            this.gb_Sofortaufnahme.Size = new System.Drawing.Size(262, 62);
            this.gb_Sofortaufnahme.Name = "gb_Sofortaufnahme";
            // 
            // cb_TimerVor_EPGtxt
            // 
            this.cb_TimerVor_EPGtxt.AutoSize = true;
            this.cb_TimerVor_EPGtxt.Text = "EPG als Text";
            this.cb_TimerVor_EPGtxt.Checked = true;
            this.cb_TimerVor_EPGtxt.Location = new System.Drawing.Point(10, 22);
            this.cb_TimerVor_EPGtxt.Name = "cb_TimerVor_EPGtxt";
            // 
            // cb_TimerVor_EPGxml
            // 
            this.cb_TimerVor_EPGxml.AutoSize = true;
            this.cb_TimerVor_EPGxml.Text = "EPG als XML";
            this.cb_TimerVor_EPGxml.Location = new System.Drawing.Point(10, 48);
            this.cb_TimerVor_EPGxml.Name = "cb_TimerVor_EPGxml";
            // 
            // cb_TimerVor_Log
            // 
            this.cb_TimerVor_Log.AutoSize = true;
            this.cb_TimerVor_Log.Text = "udrec-Log";
            this.cb_TimerVor_Log.Location = new System.Drawing.Point(10, 74);
            this.cb_TimerVor_Log.Name = "cb_TimerVor_Log";
            // 
            // gb_TimerVor_Infos
            // 
            this.gb_TimerVor_Infos.Controls.Add(this.cb_TimerVor_EPGtxt);
            this.gb_TimerVor_Infos.Controls.Add(this.cb_TimerVor_EPGxml);
            this.gb_TimerVor_Infos.Controls.Add(this.cb_TimerVor_Log);
            this.gb_TimerVor_Infos.Controls.Add(this.cb_TimerVor_WriteEPGjpg);
            this.gb_TimerVor_Infos.Text = "Zusatzdateien";
            this.gb_TimerVor_Infos.Location = new System.Drawing.Point(518, 355);
            this.gb_TimerVor_Infos.Size = new System.Drawing.Size(153, 139);
            this.gb_TimerVor_Infos.Name = "gb_TimerVor_Infos";
            // 
            // cb_TimerVor_SwitchBoxToPES
            // 
            this.cb_TimerVor_SwitchBoxToPES.AutoSize = true;
            this.cb_TimerVor_SwitchBoxToPES.Text = "Box in den PES-Modus schalten";
            this.cb_TimerVor_SwitchBoxToPES.Location = new System.Drawing.Point(10, 74);
            this.cb_TimerVor_SwitchBoxToPES.Name = "cb_TimerVor_SwitchBoxToPES";
            // 
            // rb_TimerVor_RecordES
            // 
            this.rb_TimerVor_RecordES.Text = "ES";
            this.rb_TimerVor_RecordES.Location = new System.Drawing.Point(118, 22);
            this.rb_TimerVor_RecordES.Size = new System.Drawing.Size(43, 19);
            this.rb_TimerVor_RecordES.Name = "rb_TimerVor_RecordES";
            // 
            // rb_TimerVor_RecordPES
            // 
            this.rb_TimerVor_RecordPES.Text = "PES";
            this.rb_TimerVor_RecordPES.Checked = true;
            this.rb_TimerVor_RecordPES.Location = new System.Drawing.Point(61, 22);
            this.rb_TimerVor_RecordPES.Size = new System.Drawing.Size(49, 19);
            this.rb_TimerVor_RecordPES.Name = "rb_TimerVor_RecordPES";
            // 
            // cb_TimerVor_SwitchBoxToSPTS
            // 
            this.cb_TimerVor_SwitchBoxToSPTS.AutoSize = true;
            this.cb_TimerVor_SwitchBoxToSPTS.Text = "Box in den SPTS-Modus schalten";
            this.cb_TimerVor_SwitchBoxToSPTS.Checked = true;
            this.cb_TimerVor_SwitchBoxToSPTS.Location = new System.Drawing.Point(10, 48);
            this.cb_TimerVor_SwitchBoxToSPTS.Name = "cb_TimerVor_SwitchBoxToSPTS";
            // 
            // rb_TimerVor_RecordTS
            // 
            this.rb_TimerVor_RecordTS.Text = "TS";
            this.rb_TimerVor_RecordTS.Location = new System.Drawing.Point(10, 22);
            this.rb_TimerVor_RecordTS.Size = new System.Drawing.Size(43, 19);
            this.rb_TimerVor_RecordTS.Name = "rb_TimerVor_RecordTS";
            // 
            // gb_TimerVor_AufnahmeFormat
            // 
            this.gb_TimerVor_AufnahmeFormat.Controls.Add(this.rb_TimerVor_RecordTS);
            this.gb_TimerVor_AufnahmeFormat.Controls.Add(this.rb_TimerVor_RecordPES);
            this.gb_TimerVor_AufnahmeFormat.Controls.Add(this.rb_TimerVor_RecordES);
            this.gb_TimerVor_AufnahmeFormat.Controls.Add(this.cb_TimerVor_SwitchBoxToSPTS);
            this.gb_TimerVor_AufnahmeFormat.Controls.Add(this.cb_TimerVor_SwitchBoxToPES);
            this.gb_TimerVor_AufnahmeFormat.Text = "Aufnahmeformat";
            this.gb_TimerVor_AufnahmeFormat.Location = new System.Drawing.Point(349, 157);
            this.gb_TimerVor_AufnahmeFormat.Size = new System.Drawing.Size(246, 113);
            this.gb_TimerVor_AufnahmeFormat.Name = "gb_TimerVor_AufnahmeFormat";
            // 
            // btn_BoxTimerNeu
            // 
            this.btn_BoxTimerNeu.Text = "Neuer Box-Timer";
            this.btn_BoxTimerNeu.Location = new System.Drawing.Point(8, 8);
            this.btn_BoxTimerNeu.Size = new System.Drawing.Size(237, 25);
            this.btn_BoxTimerNeu.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_BoxTimerNeu.Name = "btn_BoxTimerNeu";
            this.btn_BoxTimerNeu.Click += new System.EventHandler(this.Btn_BoxTimerNeuClick);
            // 
            // btn_BoxTimerBearbeiten
            // 
            this.btn_BoxTimerBearbeiten.Text = "Box-Timer bearbeiten";
            this.btn_BoxTimerBearbeiten.Location = new System.Drawing.Point(8, 39);
            this.btn_BoxTimerBearbeiten.Size = new System.Drawing.Size(237, 25);
            this.btn_BoxTimerBearbeiten.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_BoxTimerBearbeiten.Enabled = false;
            this.btn_BoxTimerBearbeiten.Name = "btn_BoxTimerBearbeiten";
            // 
            // btn_BoxTimerLoeschen
            // 
            this.btn_BoxTimerLoeschen.Text = "Box-Timer löschen";
            this.btn_BoxTimerLoeschen.Location = new System.Drawing.Point(8, 70);
            this.btn_BoxTimerLoeschen.Size = new System.Drawing.Size(237, 25);
            this.btn_BoxTimerLoeschen.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_BoxTimerLoeschen.Enabled = false;
            this.btn_BoxTimerLoeschen.Name = "btn_BoxTimerLoeschen";
            this.btn_BoxTimerLoeschen.Click += new System.EventHandler(this.Btn_BoxTimerLoeschenClick);
            // 
            // Typ
            // 
            this.Typ.HeaderText = "Typ";
            this.Typ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Typ.Width = 90;
            this.Typ.Name = "Typ";
            // 
            // Data
            // 
            this.Data.HeaderText = "Daten";
            this.Data.Name = "Data";
            // 
            // EndeZeit
            // 
            this.EndeZeit.HeaderText = "Ende";
            this.EndeZeit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.EndeZeit.Width = 120;
            this.EndeZeit.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "g" };
            this.EndeZeit.Name = "EndeZeit";
            // 
            // StartZeit
            // 
            this.StartZeit.HeaderText = "Start";
            this.StartZeit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.StartZeit.Width = 120;
            this.StartZeit.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "g" };
            this.StartZeit.Name = "StartZeit";
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ID.Width = 60;
            this.ID.Name = "ID";
            // 
            // dgv_BoxTimer
            // 
            this.dgv_BoxTimer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID, this.StartZeit, this.EndeZeit, this.Data, this.Typ });
            this.dgv_BoxTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_BoxTimer.AllowUserToAddRows = false;
            this.dgv_BoxTimer.AllowUserToDeleteRows = false;
            this.dgv_BoxTimer.ReadOnly = true;
            this.dgv_BoxTimer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_BoxTimer.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_BoxTimer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_BoxTimer.MultiSelect = false;
            this.dgv_BoxTimer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_BoxTimer.RowHeadersVisible = false;
            this.dgv_BoxTimer.Name = "dgv_BoxTimer";
            // 
            // tp_OpenUI_12
            // 
            this.tp_OpenUI_12.Controls.Add(this.dgv_BoxTimer);
            this.tp_OpenUI_12.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_12.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_12.Text = "Box-Timer";
            this.tp_OpenUI_12.Name = "tp_OpenUI_12";
            // 
            // tc_Timer
            // 
            this.tc_Timer.Controls.Add(this.tp_Timer_Lokal);
            this.tc_Timer.Controls.Add(this.tp_Timer_DBox);
            this.tc_Timer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Timer.Name = "tc_Timer";
            this.tc_Timer.SelectedIndexChanged += new System.EventHandler(this.Tc_TimerSelectedIndexChanged);
            // 
            // tp_Timer_Lokal
            // 
            this.tp_Timer_Lokal.Controls.Add(this.btn_TimerNeu);
            this.tp_Timer_Lokal.Controls.Add(this.btn_TimerBearbeiten);
            this.tp_Timer_Lokal.Controls.Add(this.btn_TimerLoeschen);
            this.tp_Timer_Lokal.Controls.Add(this.btn_GantChartShow1);
            this.tp_Timer_Lokal.Controls.Add(this.btn_Debug_Test);
            this.tp_Timer_Lokal.Location = new System.Drawing.Point(4, 22);
            this.tp_Timer_Lokal.Size = new System.Drawing.Size(253, 545);
            this.tp_Timer_Lokal.Text = "Lokale Timer";
            this.tp_Timer_Lokal.Name = "tp_Timer_Lokal";
            // 
            // tp_Timer_DBox
            // 
            this.tp_Timer_DBox.Controls.Add(this.btn_BoxTimerNeu);
            this.tp_Timer_DBox.Controls.Add(this.btn_BoxTimerBearbeiten);
            this.tp_Timer_DBox.Controls.Add(this.btn_BoxTimerLoeschen);
            this.tp_Timer_DBox.Controls.Add(this.btn_GantChartShow2);
            this.tp_Timer_DBox.Location = new System.Drawing.Point(4, 22);
            this.tp_Timer_DBox.Size = new System.Drawing.Size(253, 545);
            this.tp_Timer_DBox.Text = "Box-Timer";
            this.tp_Timer_DBox.Name = "tp_Timer_DBox";
            // 
            // Aktiv
            // 
            this.Aktiv.HeaderText = "Aktiv";
            this.Aktiv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Aktiv.Width = 40;
            this.Aktiv.Name = "Aktiv";
            // 
            // Art
            // 
            this.Art.HeaderText = "Art";
            this.Art.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Art.Width = 40;
            this.Art.Name = "Art";
            // 
            // Sender
            // 
            this.Sender.HeaderText = "Sender / Argumente";
            this.Sender.FillWeight = 30F;
            this.Sender.Name = "Sender";
            // 
            // Sendung
            // 
            this.Sendung.HeaderText = "Sendung / Programm";
            this.Sendung.FillWeight = 40F;
            this.Sendung.Name = "Sendung";
            // 
            // Ende
            // 
            this.Ende.HeaderText = "Ende";
            this.Ende.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ende.Width = 110;
            this.Ende.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "g" };
            this.Ende.Name = "Ende";
            // 
            // Start
            // 
            this.Start.HeaderText = "Start";
            this.Start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Start.Width = 110;
            this.Start.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "g" };
            this.Start.Name = "Start";
            // 
            // Titel
            // 
            this.Titel.HeaderText = "Sendung";
            this.Titel.Name = "Titel";
            // 
            // StartZeitString
            // 
            this.StartZeitString.HeaderText = "Start";
            this.StartZeitString.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.StartZeitString.Width = 95;
            this.StartZeitString.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Format = "ddd HH:mm" };
            this.StartZeitString.Name = "StartZeitString";
            // 
            // dgv_EPGList
            // 
            this.dgv_EPGList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.StartZeitString, this.Titel, this.DGV_EPG_Ende, this.EventID });
            this.dgv_EPGList.Location = new System.Drawing.Point(3, 98);
            this.dgv_EPGList.Size = new System.Drawing.Size(420, 502);
            this.dgv_EPGList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.dgv_EPGList.AllowUserToAddRows = false;
            this.dgv_EPGList.AllowUserToDeleteRows = false;
            this.dgv_EPGList.ReadOnly = true;
            this.dgv_EPGList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_EPGList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_EPGList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_EPGList.MultiSelect = false;
            this.dgv_EPGList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_EPGList.RowHeadersVisible = false;
            this.dgv_EPGList.Name = "dgv_EPGList";
            this.dgv_EPGList.SelectionChanged += new System.EventHandler(this.Dgv_EPGListSelectionChanged);
            this.dgv_EPGList.DoubleClick += new System.EventHandler(this.Dgv_EPGListDoubleClick);
            this.dgv_EPGList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Dgv_EPGListCellFormatting);
            this.dgv_EPGList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Dgv_EPGListCellMouseDown);
            this.dgv_EPGList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.Dgv_EPGListDataError);
            this.dgv_EPGList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_EPGListRowEnter);
            // 
            // ofd_Executable
            // 
            this.ofd_Executable.Filter = "Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*";
            this.ofd_Executable.Title = "VLC-Programm auswählen";
            // 
            // p_vlc
            // 
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Text = "VLC-Programm:";
            this.label31.Location = new System.Drawing.Point(10, 25);
            this.label31.Name = "label31";
            // 
            // tb_Optionen_PfadVLC
            // 
            this.tb_Optionen_PfadVLC.Filter = "VLC (vlc.exe;vlc)|vlc.exe;vlc|Alle Dateien (*.*)|*.*";
            this.tb_Optionen_PfadVLC.Location = new System.Drawing.Point(109, 22);
            this.tb_Optionen_PfadVLC.Size = new System.Drawing.Size(450, 22);
            this.tb_Optionen_PfadVLC.Name = "tb_Optionen_PfadVLC";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Text = "Für die Live-Ansicht und zum Abspielen von Aufnahmen.";
            this.label32.Location = new System.Drawing.Point(10, 51);
            this.label32.Name = "label32";
            // 
            // tp_Optionen_7
            // 
            this.tp_Optionen_7.Controls.Add(this.cb_ss_start);
            this.tp_Optionen_7.Controls.Add(this.gb_StreamingServer);
            this.tp_Optionen_7.Controls.Add(this.frame3);
            this.tp_Optionen_7.AutoScroll = true;
            this.tp_Optionen_7.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_7.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_7.Text = "Streaming-Server";
            this.tp_Optionen_7.Name = "tp_Optionen_7";
            // 
            // tsb_RecordView
            // 
            this.tsb_RecordView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_RecordView.Text = "Abspielen";
            this.tsb_RecordView.ToolTipText = "Nichts zum abspielen";
            this.tsb_RecordView.Enabled = false;
            this.tsb_RecordView.Name = "tsb_RecordView";
            this.tsb_RecordView.Click += new System.EventHandler(this.Tsb_RecordViewClick);
            // 
            // rb_TimerVor_UseKnownPids
            // 
            this.rb_TimerVor_UseKnownPids.Text = "Bekannte PIDs verwenden";
            this.rb_TimerVor_UseKnownPids.Location = new System.Drawing.Point(10, 48);
            this.rb_TimerVor_UseKnownPids.Size = new System.Drawing.Size(181, 19);
            this.rb_TimerVor_UseKnownPids.Name = "rb_TimerVor_UseKnownPids";
            // 
            // rb_TimerVor_NoBoxTimer
            // 
            this.rb_TimerVor_NoBoxTimer.Text = "Keinen Box-Timer anlegen";
            this.rb_TimerVor_NoBoxTimer.Checked = true;
            this.rb_TimerVor_NoBoxTimer.Location = new System.Drawing.Point(10, 22);
            this.rb_TimerVor_NoBoxTimer.Size = new System.Drawing.Size(188, 19);
            this.rb_TimerVor_NoBoxTimer.Name = "rb_TimerVor_NoBoxTimer";
            // 
            // rb_TimerVor_ReminderBoxTimer
            // 
            this.rb_TimerVor_ReminderBoxTimer.Text = "Erinnerungs-Timer anlegen";
            this.rb_TimerVor_ReminderBoxTimer.Location = new System.Drawing.Point(10, 48);
            this.rb_TimerVor_ReminderBoxTimer.Size = new System.Drawing.Size(195, 19);
            this.rb_TimerVor_ReminderBoxTimer.Name = "rb_TimerVor_ReminderBoxTimer";
            // 
            // rb_TimerVor_RecordBoxTimer
            // 
            this.rb_TimerVor_RecordBoxTimer.Text = "Aufnahme-Timer anlegen";
            this.rb_TimerVor_RecordBoxTimer.Location = new System.Drawing.Point(10, 74);
            this.rb_TimerVor_RecordBoxTimer.Size = new System.Drawing.Size(175, 19);
            this.rb_TimerVor_RecordBoxTimer.Name = "rb_TimerVor_RecordBoxTimer";
            // 
            // nud_TimerVor_ReminderTime
            // 
            this.nud_TimerVor_ReminderTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_TimerVor_ReminderTime.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.nud_TimerVor_ReminderTime.Location = new System.Drawing.Point(208, 100);
            this.nud_TimerVor_ReminderTime.Size = new System.Drawing.Size(50, 20);
            this.nud_TimerVor_ReminderTime.Name = "nud_TimerVor_ReminderTime";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Text = "Erinnerung (Minuten vorher):";
            this.label26.Location = new System.Drawing.Point(10, 102);
            this.label26.Name = "label26";
            // 
            // gb_TimerVor_BoxTimer
            // 
            this.gb_TimerVor_BoxTimer.Controls.Add(this.rb_TimerVor_NoBoxTimer);
            this.gb_TimerVor_BoxTimer.Controls.Add(this.rb_TimerVor_ReminderBoxTimer);
            this.gb_TimerVor_BoxTimer.Controls.Add(this.rb_TimerVor_RecordBoxTimer);
            this.gb_TimerVor_BoxTimer.Controls.Add(this.label26);
            this.gb_TimerVor_BoxTimer.Controls.Add(this.nud_TimerVor_ReminderTime);
            this.gb_TimerVor_BoxTimer.Text = "Timer auf der Box";
            this.gb_TimerVor_BoxTimer.Location = new System.Drawing.Point(248, 10);
            this.gb_TimerVor_BoxTimer.Size = new System.Drawing.Size(268, 140);
            this.gb_TimerVor_BoxTimer.Name = "gb_TimerVor_BoxTimer";
            // 
            // rb_TimerVor_CheckAllPids
            // 
            this.rb_TimerVor_CheckAllPids.Text = "Alle PIDs der Sendung prüfen";
            this.rb_TimerVor_CheckAllPids.Checked = true;
            this.rb_TimerVor_CheckAllPids.Location = new System.Drawing.Point(10, 22);
            this.rb_TimerVor_CheckAllPids.Size = new System.Drawing.Size(214, 19);
            this.rb_TimerVor_CheckAllPids.Name = "rb_TimerVor_CheckAllPids";
            // 
            // gb_TimerVor_PIDs
            // 
            this.gb_TimerVor_PIDs.Controls.Add(this.rb_TimerVor_CheckAllPids);
            this.gb_TimerVor_PIDs.Controls.Add(this.rb_TimerVor_UseKnownPids);
            this.gb_TimerVor_PIDs.Text = "PIDs";
            this.gb_TimerVor_PIDs.Location = new System.Drawing.Point(10, 355);
            this.gb_TimerVor_PIDs.Size = new System.Drawing.Size(234, 87);
            this.gb_TimerVor_PIDs.Name = "gb_TimerVor_PIDs";
            // 
            // cb_TimerVor_LockRC
            // 
            this.cb_TimerVor_LockRC.AutoSize = true;
            this.cb_TimerVor_LockRC.Text = "Fernbedienung während der Aufnahme sperren";
            this.cb_TimerVor_LockRC.Checked = true;
            this.cb_TimerVor_LockRC.Location = new System.Drawing.Point(10, 22);
            this.cb_TimerVor_LockRC.Name = "cb_TimerVor_LockRC";
            // 
            // cb_TimerVor_RestartWebServer
            // 
            this.cb_TimerVor_RestartWebServer.AutoSize = true;
            this.cb_TimerVor_RestartWebServer.Text = "Box-Webserver vor der Aufnahme neu starten";
            this.cb_TimerVor_RestartWebServer.Location = new System.Drawing.Point(10, 48);
            this.cb_TimerVor_RestartWebServer.Name = "cb_TimerVor_RestartWebServer";
            // 
            // cb_TimerVor_AddToDatabase
            // 
            this.cb_TimerVor_AddToDatabase.AutoSize = true;
            this.cb_TimerVor_AddToDatabase.Text = "Aufnahme in die Datenbank eintragen";
            this.cb_TimerVor_AddToDatabase.Checked = true;
            this.cb_TimerVor_AddToDatabase.Location = new System.Drawing.Point(10, 74);
            this.cb_TimerVor_AddToDatabase.Name = "cb_TimerVor_AddToDatabase";
            // 
            // cb_TimerVor_SetAfterRecordTimer
            // 
            this.cb_TimerVor_SetAfterRecordTimer.AutoSize = true;
            this.cb_TimerVor_SetAfterRecordTimer.Text = "Timerfunktion nach jeder Aufnahme ausführen";
            this.cb_TimerVor_SetAfterRecordTimer.Location = new System.Drawing.Point(10, 100);
            this.cb_TimerVor_SetAfterRecordTimer.Name = "cb_TimerVor_SetAfterRecordTimer";
            // 
            // gb_TimerVor_Funktionen
            // 
            this.gb_TimerVor_Funktionen.Controls.Add(this.cb_TimerVor_LockRC);
            this.gb_TimerVor_Funktionen.Controls.Add(this.cb_TimerVor_RestartWebServer);
            this.gb_TimerVor_Funktionen.Controls.Add(this.cb_TimerVor_AddToDatabase);
            this.gb_TimerVor_Funktionen.Controls.Add(this.cb_TimerVor_SetAfterRecordTimer);
            this.gb_TimerVor_Funktionen.Controls.Add(this.cb_TimerVor_RestartDBox);
            this.gb_TimerVor_Funktionen.Controls.Add(this.cb_TimerVor_SetBoxStandBy);
            this.gb_TimerVor_Funktionen.Text = "Aktionen";
            this.gb_TimerVor_Funktionen.Location = new System.Drawing.Point(10, 157);
            this.gb_TimerVor_Funktionen.Size = new System.Drawing.Size(331, 191);
            this.gb_TimerVor_Funktionen.Name = "gb_TimerVor_Funktionen";
            // 
            // nud_TimerVor_Vorlauf
            // 
            this.nud_TimerVor_Vorlauf.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.nud_TimerVor_Vorlauf.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nud_TimerVor_Vorlauf.Location = new System.Drawing.Point(150, 22);
            this.nud_TimerVor_Vorlauf.Size = new System.Drawing.Size(70, 20);
            this.nud_TimerVor_Vorlauf.Name = "nud_TimerVor_Vorlauf";
            // 
            // nud_TimerVor_Nachlauf
            // 
            this.nud_TimerVor_Nachlauf.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            this.nud_TimerVor_Nachlauf.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nud_TimerVor_Nachlauf.Location = new System.Drawing.Point(150, 49);
            this.nud_TimerVor_Nachlauf.Size = new System.Drawing.Size(70, 20);
            this.nud_TimerVor_Nachlauf.Name = "nud_TimerVor_Nachlauf";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Text = "Vorlauf (Minuten):";
            this.label29.Location = new System.Drawing.Point(10, 24);
            this.label29.Name = "label29";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Text = "Nachlauf (Minuten):";
            this.label30.Location = new System.Drawing.Point(10, 51);
            this.label30.Name = "label30";
            // 
            // gb_TimerVor_Allgemein
            // 
            this.gb_TimerVor_Allgemein.Controls.Add(this.label29);
            this.gb_TimerVor_Allgemein.Controls.Add(this.nud_TimerVor_Vorlauf);
            this.gb_TimerVor_Allgemein.Controls.Add(this.label30);
            this.gb_TimerVor_Allgemein.Controls.Add(this.nud_TimerVor_Nachlauf);
            this.gb_TimerVor_Allgemein.Text = "Vor- und Nachlauf";
            this.gb_TimerVor_Allgemein.Location = new System.Drawing.Point(10, 10);
            this.gb_TimerVor_Allgemein.Size = new System.Drawing.Size(230, 89);
            this.gb_TimerVor_Allgemein.Name = "gb_TimerVor_Allgemein";
            // 
            // fsw_RecordSize
            // 
            this.fsw_RecordSize.IncludeSubdirectories = true;
            this.fsw_RecordSize.SynchronizingObject = this;
            this.fsw_RecordSize.Changed += new System.IO.FileSystemEventHandler(this.Fsw_RecordSizeChanged);
            this.fsw_RecordSize.Created += new System.IO.FileSystemEventHandler(this.Fsw_RecordSizeChanged);
            this.fsw_RecordSize.Deleted += new System.IO.FileSystemEventHandler(this.Fsw_RecordSizeChanged);
            this.fsw_RecordSize.Renamed += new System.IO.RenamedEventHandler(this.Fsw_RecordSizeChanged);
            // 
            // slbl_FileSize
            // 
            this.slbl_FileSize.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.slbl_FileSize.ToolTipText = "Größe der Aufnahmedatei (Klick öffnet die Liste)";
            this.slbl_FileSize.Name = "slbl_FileSize";
            this.slbl_FileSize.Click += new System.EventHandler(this.Slbl_FileSizeClick);
            // 
            // tb_TelnetCommand
            // 
            this.tb_TelnetCommand.Location = new System.Drawing.Point(70, 572);
            this.tb_TelnetCommand.Size = new System.Drawing.Size(523, 20);
            this.tb_TelnetCommand.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tb_TelnetCommand.Name = "tb_TelnetCommand";
            this.tb_TelnetCommand.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Tb_TelnetCommandKeyUp);
            // 
            // btn_TelnetTrennen
            // 
            this.btn_TelnetTrennen.Text = "Trennen";
            this.btn_TelnetTrennen.Location = new System.Drawing.Point(486, 4);
            this.btn_TelnetTrennen.Size = new System.Drawing.Size(100, 25);
            this.btn_TelnetTrennen.Name = "btn_TelnetTrennen";
            this.btn_TelnetTrennen.Click += new System.EventHandler(this.Btn_TelnetTrennenClick);
            // 
            // btn_TelnetSend
            // 
            this.btn_TelnetSend.Text = "Senden";
            this.btn_TelnetSend.Location = new System.Drawing.Point(601, 571);
            this.btn_TelnetSend.Size = new System.Drawing.Size(106, 25);
            this.btn_TelnetSend.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_TelnetSend.Name = "btn_TelnetSend";
            this.btn_TelnetSend.Click += new System.EventHandler(this.Btn_TelnetSendClick);
            // 
            // btn_TelnetConnect
            // 
            this.btn_TelnetConnect.Text = "Verbinden";
            this.btn_TelnetConnect.Location = new System.Drawing.Point(380, 4);
            this.btn_TelnetConnect.Size = new System.Drawing.Size(100, 25);
            this.btn_TelnetConnect.Name = "btn_TelnetConnect";
            this.btn_TelnetConnect.Click += new System.EventHandler(this.Btn_TelnetConnectClick);
            // 
            // tb_TelnetUser
            // 
            this.tb_TelnetUser.Location = new System.Drawing.Point(70, 6);
            this.tb_TelnetUser.Size = new System.Drawing.Size(110, 20);
            this.tb_TelnetUser.Name = "tb_TelnetUser";
            // 
            // tb_TelnetPW
            // 
            this.tb_TelnetPW.Location = new System.Drawing.Point(256, 6);
            this.tb_TelnetPW.Size = new System.Drawing.Size(110, 20);
            this.tb_TelnetPW.PasswordChar = '*';
            this.tb_TelnetPW.Name = "tb_TelnetPW";
            // 
            // rtb_Telnet
            // 
            this.rtb_Telnet.Location = new System.Drawing.Point(3, 34);
            this.rtb_Telnet.Size = new System.Drawing.Size(707, 533);
            this.rtb_Telnet.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.rtb_Telnet.BackColor = System.Drawing.Color.Black;
            this.rtb_Telnet.ForeColor = System.Drawing.Color.LightGray;
            this.rtb_Telnet.Text = "";
            this.rtb_Telnet.Name = "rtb_Telnet";
            this.rtb_Telnet.TextChanged += new System.EventHandler(this.Rtb_TelnetTextChanged);
            this.rtb_Telnet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Rtb_TelnetKeyUp);
            this.rtb_Telnet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Rtb_TelnetKeyPress);
            // 
            // btn_TelnetClient
            // 
            this.btn_TelnetClient.Text = "Telnet";
            this.btn_TelnetClient.Location = new System.Drawing.Point(8, 63);
            this.btn_TelnetClient.Size = new System.Drawing.Size(251, 25);
            this.btn_TelnetClient.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_TelnetClient.Name = "btn_TelnetClient";
            this.btn_TelnetClient.Click += new System.EventHandler(this.Btn_TelnetClientClick);
            // 
            // prüfeAufNeueVersionToolStripMenuItem
            // 
            this.prüfeAufNeueVersionToolStripMenuItem.Text = "Auf neue Version prüfen";
            this.prüfeAufNeueVersionToolStripMenuItem.Name = "prüfeAufNeueVersionToolStripMenuItem";
            this.prüfeAufNeueVersionToolStripMenuItem.Click += new System.EventHandler(this.PrüfeAufNeueVersionToolStripMenuItemClick);
            // 
            // cms_Tray_Wiederherstellen
            // 
            this.cms_Tray_Wiederherstellen.Text = "Wiederherstellen";
            this.cms_Tray_Wiederherstellen.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.cms_Tray_Wiederherstellen.Name = "cms_Tray_Wiederherstellen";
            this.cms_Tray_Wiederherstellen.Click += new System.EventHandler(this.Cms_Tray_WiederherstellenClick);
            // 
            // cms_Tray_Beenden
            // 
            this.cms_Tray_Beenden.Text = "Beenden";
            this.cms_Tray_Beenden.Name = "cms_Tray_Beenden";
            this.cms_Tray_Beenden.Click += new System.EventHandler(this.BeendenToolStripMenuItemClick);
            // 
            // cms_TrayIcon
            // 
            this.cms_TrayIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cms_Tray_Wiederherstellen, this.toolStripSeparator7, this.cms_tray_DBox, this.cms_Tray_Record, this.cms_Tray_Stop, this.cms_Tray_ProgMenuItem, this.cms_Tray_AufwachzeitLöschen, this.cms_Tray_JetztHerunterfahren, this.toolStripSeparator3, this.cms_Tray_Beenden });
            this.cms_TrayIcon.Size = new System.Drawing.Size(220, 190);
            this.cms_TrayIcon.Name = "cms_TrayIcon";
            this.cms_TrayIcon.Opening += new System.ComponentModel.CancelEventHandler(this.Cms_TrayIconOpening);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsb_RecordStop
            // 
            this.tsb_RecordStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_RecordStop.Text = "Stopp";
            this.tsb_RecordStop.ToolTipText = "Laufende Aufnahme beenden";
            this.tsb_RecordStop.Name = "tsb_RecordStop";
            this.tsb_RecordStop.Click += new System.EventHandler(this.Tsb_RecordStopClick);
            // 
            // tsb_RecordStart
            // 
            this.tsb_RecordStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_RecordStart.Text = "Aufnahme";
            this.tsb_RecordStart.ToolTipText = "Sofortaufnahme des aktuellen Senders starten";
            this.tsb_RecordStart.Name = "tsb_RecordStart";
            this.tsb_RecordStart.Click += new System.EventHandler(this.Tsb_RecordStartClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btn_TimerNeu
            // 
            this.btn_TimerNeu.Text = "Neuer Timer";
            this.btn_TimerNeu.Location = new System.Drawing.Point(8, 8);
            this.btn_TimerNeu.Size = new System.Drawing.Size(237, 25);
            this.btn_TimerNeu.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_TimerNeu.Name = "btn_TimerNeu";
            this.btn_TimerNeu.Click += new System.EventHandler(this.Btn_TimerNeuClick);
            // 
            // btn_TimerBearbeiten
            // 
            this.btn_TimerBearbeiten.Text = "Timer bearbeiten";
            this.btn_TimerBearbeiten.Location = new System.Drawing.Point(8, 39);
            this.btn_TimerBearbeiten.Size = new System.Drawing.Size(237, 25);
            this.btn_TimerBearbeiten.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_TimerBearbeiten.Enabled = false;
            this.btn_TimerBearbeiten.Name = "btn_TimerBearbeiten";
            this.btn_TimerBearbeiten.Click += new System.EventHandler(this.Btn_TimerBearbeitenClick);
            // 
            // btn_TimerLoeschen
            // 
            this.btn_TimerLoeschen.Text = "Timer löschen";
            this.btn_TimerLoeschen.Location = new System.Drawing.Point(8, 70);
            this.btn_TimerLoeschen.Size = new System.Drawing.Size(237, 25);
            this.btn_TimerLoeschen.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_TimerLoeschen.Enabled = false;
            this.btn_TimerLoeschen.Name = "btn_TimerLoeschen";
            this.btn_TimerLoeschen.Click += new System.EventHandler(this.Btn_TimerLoeschenClick);
            // 
            // btn_Debug_Test
            // 
            this.btn_Debug_Test.Text = "Import/Export testen";
            this.btn_Debug_Test.Location = new System.Drawing.Point(8, 142);
            this.btn_Debug_Test.Size = new System.Drawing.Size(237, 25);
            this.btn_Debug_Test.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Debug_Test.Name = "btn_Debug_Test";
            this.btn_Debug_Test.Click += new System.EventHandler(this.Btn_Debug_TestClick);
            // 
            // btn_Timer_Record
            // 
            this.btn_Timer_Record.Text = "Timer setzen";
            this.btn_Timer_Record.Location = new System.Drawing.Point(340, 36);
            this.btn_Timer_Record.Size = new System.Drawing.Size(150, 25);
            this.btn_Timer_Record.Enabled = false;
            this.btn_Timer_Record.Name = "btn_Timer_Record";
            this.btn_Timer_Record.Click += new System.EventHandler(this.Btn_Timer_RecordClick);
            // 
            // dgv_Timer
            // 
            this.dgv_Timer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Aktiv, this.Start, this.Ende, this.Sendung, this.Sender, this.Art, this.Ausführen, this.BoxIP, this.RecActiv });
            this.dgv_Timer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Timer.AllowUserToAddRows = false;
            this.dgv_Timer.AllowUserToDeleteRows = false;
            this.dgv_Timer.ReadOnly = true;
            this.dgv_Timer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Timer.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_Timer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Timer.MultiSelect = false;
            this.dgv_Timer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Timer.RowHeadersVisible = false;
            this.dgv_Timer.Name = "dgv_Timer";
            this.dgv_Timer.SelectionChanged += new System.EventHandler(this.Dgv_TimerSelectionChanged);
            this.dgv_Timer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Dgv_TimerMouseDoubleClick);
            this.dgv_Timer.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_TimerCellMouseEnter);
            this.dgv_Timer.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_TimerCellMouseLeave);
            this.dgv_Timer.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Dgv_TimerCellFormatting);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.InfoToolStripMenuItemClick);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.infoToolStripMenuItem, this.onlineDokumentationToolStripMenuItem, this.prüfeAufNeueVersionToolStripMenuItem });
            this.hilfeToolStripMenuItem.Text = "&Hilfe";
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Text = "&Beenden";
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.BeendenToolStripMenuItemClick);
            // 
            // dateiToolStripMenuItem1
            // 
            this.dateiToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.einstellungenJetztSpeichernToolStripMenuItem, this.toolStripSeparator10, this.standardeinstellungenWiederherstellenToolStripMenuItem, this.einstellungsverzeichnisToolStripMenuItem, this.toolStripSeparator11, this.dateienInZIPSichernToolStripMenuItem, this.toolStripSeparator12, this.beendenToolStripMenuItem });
            this.dateiToolStripMenuItem1.Text = "&Datei";
            this.dateiToolStripMenuItem1.Name = "dateiToolStripMenuItem1";
            // 
            // ImageListIcon
            // 
            for (int i = 0; i < 6; i++) this.ImageListIcon.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ImageListIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImageListIcon.ImageSize = new System.Drawing.Size(16, 16);
            this.ImageListIcon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.cms_TrayIcon;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "u-Grabber";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon1MouseDoubleClick);
            // 
            // tb_ftp_pw
            // 
            this.tb_ftp_pw.Location = new System.Drawing.Point(256, 6);
            this.tb_ftp_pw.Size = new System.Drawing.Size(110, 20);
            this.tb_ftp_pw.PasswordChar = '*';
            this.tb_ftp_pw.Name = "tb_ftp_pw";
            // 
            // tb_ftp_user
            // 
            this.tb_ftp_user.Location = new System.Drawing.Point(70, 6);
            this.tb_ftp_user.Size = new System.Drawing.Size(110, 20);
            this.tb_ftp_user.Text = "root";
            this.tb_ftp_user.Name = "tb_ftp_user";
            // 
            // Timer10
            // 
            this.Timer10.Interval = 10000;
            this.Timer10.Tick += new System.EventHandler(this.Timer10Tick);
            // 
            // lbl_ss_Dateiname
            // 
            this.lbl_ss_Dateiname.AutoEllipsis = true;
            this.lbl_ss_Dateiname.Text = "";
            this.lbl_ss_Dateiname.Location = new System.Drawing.Point(80, 52);
            this.lbl_ss_Dateiname.Size = new System.Drawing.Size(470, 15);
            this.lbl_ss_Dateiname.Name = "lbl_ss_Dateiname";
            // 
            // dud_ss_selectedbox
            // 
            this.dud_ss_selectedbox.Location = new System.Drawing.Point(175, 22);
            this.dud_ss_selectedbox.Size = new System.Drawing.Size(150, 20);
            this.dud_ss_selectedbox.ReadOnly = true;
            this.dud_ss_selectedbox.Name = "dud_ss_selectedbox";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Text = "Muster:";
            this.label25.Location = new System.Drawing.Point(10, 26);
            this.label25.Name = "label25";
            // 
            // tb_RecordFileName
            // 
            this.tb_RecordFileName.Text = "%YYYY%-%MM%-%DD%_%hh%-%mm%_%C%_%T%";
            this.tb_RecordFileName.Location = new System.Drawing.Point(80, 23);
            this.tb_RecordFileName.Size = new System.Drawing.Size(380, 20);
            this.tb_RecordFileName.Name = "tb_RecordFileName";
            this.tb_RecordFileName.TextChanged += new System.EventHandler(this.Tb_RecordFileNameTextChanged);
            // 
            // einfügenToolStripMenuItem1
            // 
            this.einfügenToolStripMenuItem1.Text = "Einfügen";
            this.einfügenToolStripMenuItem1.Name = "einfügenToolStripMenuItem1";
            this.einfügenToolStripMenuItem1.Click += new System.EventHandler(this.EinfügenToolStripMenuItemClick);
            // 
            // ausschneidenToolStripMenuItem1
            // 
            this.ausschneidenToolStripMenuItem1.Text = "Ausschneiden";
            this.ausschneidenToolStripMenuItem1.Name = "ausschneidenToolStripMenuItem1";
            this.ausschneidenToolStripMenuItem1.Click += new System.EventHandler(this.AusschneidenToolStripMenuItemClick);
            // 
            // kopierenToolStripMenuItem1
            // 
            this.kopierenToolStripMenuItem1.Text = "Kopieren";
            this.kopierenToolStripMenuItem1.Name = "kopierenToolStripMenuItem1";
            this.kopierenToolStripMenuItem1.Click += new System.EventHandler(this.KopierenToolStripMenuItemClick);
            // 
            // cms_UnixEdit
            // 
            this.cms_UnixEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.kopierenToolStripMenuItem1, this.ausschneidenToolStripMenuItem1, this.einfügenToolStripMenuItem1 });
            this.cms_UnixEdit.Size = new System.Drawing.Size(150, 70);
            this.cms_UnixEdit.Name = "cms_UnixEdit";
            // 
            // cb_ss_udrec_log
            // 
            this.cb_ss_udrec_log.AutoSize = true;
            this.cb_ss_udrec_log.Text = "udrec-Log speichern";
            this.cb_ss_udrec_log.Location = new System.Drawing.Point(10, 49);
            this.cb_ss_udrec_log.Name = "cb_ss_udrec_log";
            // 
            // nud_TCP_Port
            // 
            this.nud_TCP_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud_TCP_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_TCP_Port.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            this.nud_TCP_Port.Location = new System.Drawing.Point(57, 22);
            this.nud_TCP_Port.Size = new System.Drawing.Size(70, 20);
            this.nud_TCP_Port.Name = "nud_TCP_Port";
            // 
            // cb_ss_start
            // 
            this.cb_ss_start.AutoSize = true;
            this.cb_ss_start.Text = "Streaming-Server starten (Aufnahmen, die die Box anstößt)";
            this.cb_ss_start.Location = new System.Drawing.Point(10, 10);
            this.cb_ss_start.Name = "cb_ss_start";
            this.cb_ss_start.CheckedChanged += new System.EventHandler(this.Cb_ss_startCheckedChanged);
            // 
            // StreamingServerTimer
            // 
            this.StreamingServerTimer.Interval = 1000;
            this.StreamingServerTimer.Tick += new System.EventHandler(this.StreamingServerTimerTick);
            // 
            // lbl_FileName_Preview
            // 
            this.lbl_FileName_Preview.AutoEllipsis = true;
            this.lbl_FileName_Preview.Text = "";
            this.lbl_FileName_Preview.Location = new System.Drawing.Point(10, 51);
            this.lbl_FileName_Preview.Size = new System.Drawing.Size(560, 15);
            this.lbl_FileName_Preview.Name = "lbl_FileName_Preview";
            // 
            // tb_udrec_Optionen_Folder
            // 
            this.tb_udrec_Optionen_Folder.FolderSelect = true;
            this.tb_udrec_Optionen_Folder.Location = new System.Drawing.Point(10, 22);
            this.tb_udrec_Optionen_Folder.Size = new System.Drawing.Size(560, 22);
            this.tb_udrec_Optionen_Folder.Name = "tb_udrec_Optionen_Folder";
            this.tb_udrec_Optionen_Folder.FolderChanged += this.UpdateFileName;
            // 
            // fbd_udrec
            // 
            this.fbd_udrec.Description = "Aufnahmeordner auswählen";
            // 
            // gb_AufnahmeVerzeichnis
            // 
            this.gb_AufnahmeVerzeichnis.Controls.Add(this.tb_udrec_Optionen_Folder);
            this.gb_AufnahmeVerzeichnis.Controls.Add(this.lbl_FileName_Preview);
            this.gb_AufnahmeVerzeichnis.Text = "Aufnahmeordner";
            this.gb_AufnahmeVerzeichnis.Location = new System.Drawing.Point(10, 10);
            this.gb_AufnahmeVerzeichnis.Size = new System.Drawing.Size(580, 86);
            this.gb_AufnahmeVerzeichnis.Name = "gb_AufnahmeVerzeichnis";
            // 
            // btn_EPG_RecordStart
            // 
            this.btn_EPG_RecordStart.Text = "Jetzt aufnehmen";
            this.btn_EPG_RecordStart.Location = new System.Drawing.Point(340, 6);
            this.btn_EPG_RecordStart.Size = new System.Drawing.Size(150, 25);
            this.btn_EPG_RecordStart.Enabled = false;
            this.btn_EPG_RecordStart.Name = "btn_EPG_RecordStart";
            this.btn_EPG_RecordStart.Click += new System.EventHandler(this.Btn_EPG_RecordStartClick);
            // 
            // btn_FTP_Download
            // 
            this.btn_FTP_Download.Text = "Herunterladen...";
            this.btn_FTP_Download.Location = new System.Drawing.Point(3, 571);
            this.btn_FTP_Download.Size = new System.Drawing.Size(120, 25);
            this.btn_FTP_Download.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_FTP_Download.Enabled = false;
            this.btn_FTP_Download.Name = "btn_FTP_Download";
            this.btn_FTP_Download.Click += new System.EventHandler(this.Btn_FTP_DownloadClick);
            // 
            // btn_FTP_Upload
            // 
            this.btn_FTP_Upload.Text = "Hochladen...";
            this.btn_FTP_Upload.Location = new System.Drawing.Point(129, 571);
            this.btn_FTP_Upload.Size = new System.Drawing.Size(110, 25);
            this.btn_FTP_Upload.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_FTP_Upload.Enabled = false;
            this.btn_FTP_Upload.Name = "btn_FTP_Upload";
            this.btn_FTP_Upload.Click += new System.EventHandler(this.Btn_FTP_UploadClick);
            // 
            // btn_FTP_Delete
            // 
            this.btn_FTP_Delete.Text = "Löschen";
            this.btn_FTP_Delete.Location = new System.Drawing.Point(245, 571);
            this.btn_FTP_Delete.Size = new System.Drawing.Size(90, 25);
            this.btn_FTP_Delete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_FTP_Delete.Enabled = false;
            this.btn_FTP_Delete.Name = "btn_FTP_Delete";
            this.btn_FTP_Delete.Click += new System.EventHandler(this.Btn_FTP_DeleteClick);
            // 
            // btn_FTP_SetRights
            // 
            this.btn_FTP_SetRights.Text = "Rechte...";
            this.btn_FTP_SetRights.Location = new System.Drawing.Point(563, 571);
            this.btn_FTP_SetRights.Size = new System.Drawing.Size(90, 25);
            this.btn_FTP_SetRights.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btn_FTP_SetRights.Enabled = false;
            this.btn_FTP_SetRights.Name = "btn_FTP_SetRights";
            this.btn_FTP_SetRights.Click += new System.EventHandler(this.Btn_FTP_SetRightsClick);
            // 
            // btn_FTP_Connect
            // 
            this.btn_FTP_Connect.Text = "Verbindung herstellen";
            this.btn_FTP_Connect.Location = new System.Drawing.Point(380, 4);
            this.btn_FTP_Connect.Size = new System.Drawing.Size(150, 25);
            this.btn_FTP_Connect.Name = "btn_FTP_Connect";
            this.btn_FTP_Connect.Click += new System.EventHandler(this.Btn_FTP_ConnectClick);
            // 
            // neuToolStripMenuItem
            // 
            this.neuToolStripMenuItem.Text = "Neu";
            this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            this.neuToolStripMenuItem.Click += new System.EventHandler(this.NeuToolStripMenuItemClick);
            // 
            // sfd_UnixEdit
            // 
            this.sfd_UnixEdit.Filter = "Alle Dateien (*.*)|*.*";
            this.sfd_UnixEdit.Title = "Datei speichern";
            // 
            // ofd_UnixEdit
            // 
            this.ofd_UnixEdit.Filter = "Konfigurationsdateien (*.conf)|*.conf|Skripte (*.sh)|*.sh|Alle Dateien (*.*)|*.*|XML-Dateien (*.xml)|*.xml";
            this.ofd_UnixEdit.FilterIndex = 3;
            this.ofd_UnixEdit.Title = "Datei öffnen";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Text = "Port:";
            this.label22.Location = new System.Drawing.Point(10, 24);
            this.label22.Name = "label22";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Text = "Box:";
            this.label23.Location = new System.Drawing.Point(135, 24);
            this.label23.Name = "label23";
            // 
            // gb_StreamingServer
            // 
            this.gb_StreamingServer.Controls.Add(this.label22);
            this.gb_StreamingServer.Controls.Add(this.nud_TCP_Port);
            this.gb_StreamingServer.Controls.Add(this.label23);
            this.gb_StreamingServer.Controls.Add(this.dud_ss_selectedbox);
            this.gb_StreamingServer.Controls.Add(this.cb_ss_udrec_log);
            this.gb_StreamingServer.Controls.Add(this.cb_ss_WriteXml);
            this.gb_StreamingServer.Controls.Add(this.cb_ss_WriteTxt);
            this.gb_StreamingServer.Controls.Add(this.cb_ss_WriteJpg);
            this.gb_StreamingServer.Controls.Add(this.cb_ss_WriteInfoIdd);
            this.gb_StreamingServer.Controls.Add(this.cb_ss_AddToDB);
            this.gb_StreamingServer.Controls.Add(this.gb_ss_Format);
            this.gb_StreamingServer.Text = "Streaming-Server";
            this.gb_StreamingServer.Location = new System.Drawing.Point(10, 36);
            this.gb_StreamingServer.Size = new System.Drawing.Size(508, 182);
            this.gb_StreamingServer.Name = "gb_StreamingServer";
            // 
            // ausschneidenToolStripMenuItem
            // 
            this.ausschneidenToolStripMenuItem.Text = "Ausschneiden";
            this.ausschneidenToolStripMenuItem.Image = new System.Drawing.Bitmap(16, 16);
            this.ausschneidenToolStripMenuItem.Name = "ausschneidenToolStripMenuItem";
            this.ausschneidenToolStripMenuItem.Click += new System.EventHandler(this.AusschneidenToolStripMenuItemClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Text = "Benutzer:";
            this.label19.Location = new System.Drawing.Point(6, 10);
            this.label19.Name = "label19";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Text = "Kennwort:";
            this.label20.Location = new System.Drawing.Point(190, 10);
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Text = "Befehl:";
            this.label21.Location = new System.Drawing.Point(6, 575);
            this.label21.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label21.Name = "label21";
            // 
            // einfügenToolStripMenuItem
            // 
            this.einfügenToolStripMenuItem.Text = "Einfügen";
            this.einfügenToolStripMenuItem.Image = new System.Drawing.Bitmap(16, 16);
            this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
            this.einfügenToolStripMenuItem.Click += new System.EventHandler(this.EinfügenToolStripMenuItemClick);
            // 
            // kopierenToolStripMenuItem
            // 
            this.kopierenToolStripMenuItem.Text = "Kopieren";
            this.kopierenToolStripMenuItem.Image = new System.Drawing.Bitmap(16, 16);
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.KopierenToolStripMenuItemClick);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.kopierenToolStripMenuItem, this.ausschneidenToolStripMenuItem, this.einfügenToolStripMenuItem });
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            // 
            // speichernToolStripMenuItem
            // 
            this.speichernToolStripMenuItem.Text = "Speichern unter...";
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.speichernToolStripMenuItem.Click += new System.EventHandler(this.SpeichernToolStripMenuItemClick);
            // 
            // öffnenToolStripMenuItem
            // 
            this.öffnenToolStripMenuItem.Text = "Öffnen...";
            this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
            this.öffnenToolStripMenuItem.Click += new System.EventHandler(this.ÖffnenToolStripMenuItemClick);
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.neuToolStripMenuItem, this.öffnenToolStripMenuItem, this.speichernToolStripMenuItem });
            this.dateiToolStripMenuItem.Text = "Datei";
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            // 
            // ms_UnixEditMenu
            // 
            this.ms_UnixEditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.dateiToolStripMenuItem, this.bearbeitenToolStripMenuItem });
            this.ms_UnixEditMenu.Location = new System.Drawing.Point(0, 0);
            this.ms_UnixEditMenu.Size = new System.Drawing.Size(713, 24);
            this.ms_UnixEditMenu.Name = "ms_UnixEditMenu";
            // 
            // rtf_UnixEdit
            // 
            this.rtf_UnixEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtf_UnixEdit.ContextMenuStrip = this.cms_UnixEdit;
            this.rtf_UnixEdit.Text = "";
            this.rtf_UnixEdit.WordWrap = false;
            this.rtf_UnixEdit.Name = "rtf_UnixEdit";
            this.rtf_UnixEdit.TextChanged += new System.EventHandler(this.Rtf_UnixEditTextChanged);
            // 
            // ms_Hauptmenu
            // 
            this.ms_Hauptmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.dateiToolStripMenuItem1, this.OptionenMenuItem, this.boxsteuerungToolStripMenuItem, this.energieToolStripMenuItem, this.webServerToolStripMenuItem, this.programmeToolStripMenuItem, this.hilfeToolStripMenuItem });
            this.ms_Hauptmenu.Location = new System.Drawing.Point(0, 0);
            this.ms_Hauptmenu.Size = new System.Drawing.Size(1000, 24);
            this.ms_Hauptmenu.Name = "ms_Hauptmenu";
            // 
            // slbl_error
            // 
            this.slbl_error.Spring = true;
            this.slbl_error.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbl_error.ToolTipText = "Letzte Meldung (Klick öffnet das Log)";
            this.slbl_error.Name = "slbl_error";
            this.slbl_error.Click += new System.EventHandler(this.Slbl_errorClick);
            // 
            // tp_Control_6
            // 
            this.tp_Control_6.Controls.Add(this.label18);
            this.tp_Control_6.Controls.Add(this.btn_ShowLog);
            this.tp_Control_6.Controls.Add(this.btn_ShowFSW);
            this.tp_Control_6.Location = new System.Drawing.Point(4, 48);
            this.tp_Control_6.Size = new System.Drawing.Size(267, 577);
            this.tp_Control_6.Text = "Log";
            this.tp_Control_6.Name = "tp_Control_6";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Text = "Protokoll und Aufnahmedateien:";
            this.label18.Location = new System.Drawing.Point(8, 12);
            this.label18.Name = "label18";
            // 
            // rtf_AktuellerEPG
            // 
            this.rtf_AktuellerEPG.Location = new System.Drawing.Point(426, 98);
            this.rtf_AktuellerEPG.Size = new System.Drawing.Size(284, 502);
            this.rtf_AktuellerEPG.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.rtf_AktuellerEPG.ReadOnly = true;
            this.rtf_AktuellerEPG.BackColor = System.Drawing.SystemColors.Window;
            this.rtf_AktuellerEPG.Text = "";
            this.rtf_AktuellerEPG.Name = "rtf_AktuellerEPG";
            this.rtf_AktuellerEPG.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.Rtf_AktuellerEPGLinkClicked);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Text = "Zeitraum:";
            this.label12.Location = new System.Drawing.Point(504, 51);
            this.label12.Name = "label12";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Text = "Beginn:";
            this.label15.Location = new System.Drawing.Point(114, 8);
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Text = "Ende:";
            this.label16.Location = new System.Drawing.Point(114, 28);
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Text = "Dauer:";
            this.label17.Location = new System.Drawing.Point(114, 48);
            this.label17.Name = "label17";
            // 
            // lbl_Info_Von
            // 
            this.lbl_Info_Von.Text = "-";
            this.lbl_Info_Von.Location = new System.Drawing.Point(170, 8);
            this.lbl_Info_Von.Size = new System.Drawing.Size(160, 15);
            this.lbl_Info_Von.Name = "lbl_Info_Von";
            // 
            // lbl_Info_Bis
            // 
            this.lbl_Info_Bis.Text = "-";
            this.lbl_Info_Bis.Location = new System.Drawing.Point(170, 28);
            this.lbl_Info_Bis.Size = new System.Drawing.Size(160, 15);
            this.lbl_Info_Bis.Name = "lbl_Info_Bis";
            // 
            // lbl_Info_Dauer
            // 
            this.lbl_Info_Dauer.Text = "-";
            this.lbl_Info_Dauer.Location = new System.Drawing.Point(170, 48);
            this.lbl_Info_Dauer.Size = new System.Drawing.Size(160, 15);
            this.lbl_Info_Dauer.Name = "lbl_Info_Dauer";
            // 
            // btn_WebIF
            // 
            this.btn_WebIF.Text = "Web-Interface der Box";
            this.btn_WebIF.Location = new System.Drawing.Point(8, 32);
            this.btn_WebIF.Size = new System.Drawing.Size(251, 25);
            this.btn_WebIF.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_WebIF.Name = "btn_WebIF";
            this.btn_WebIF.Click += new System.EventHandler(this.Btn_WebIFClick);
            // 
            // btn_FTPClient
            // 
            this.btn_FTPClient.Text = "FTP-Client";
            this.btn_FTPClient.Location = new System.Drawing.Point(8, 94);
            this.btn_FTPClient.Size = new System.Drawing.Size(251, 25);
            this.btn_FTPClient.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_FTPClient.Name = "btn_FTPClient";
            this.btn_FTPClient.Click += new System.EventHandler(this.Btn_FTPClientClick);
            // 
            // btn_UNIXEdit
            // 
            this.btn_UNIXEdit.Text = "Unix-Texteditor";
            this.btn_UNIXEdit.Location = new System.Drawing.Point(8, 125);
            this.btn_UNIXEdit.Size = new System.Drawing.Size(251, 25);
            this.btn_UNIXEdit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_UNIXEdit.Name = "btn_UNIXEdit";
            this.btn_UNIXEdit.Click += new System.EventHandler(this.Btn_UNIXEditClick);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Text = "Box:";
            this.label13.Location = new System.Drawing.Point(8, 12);
            this.label13.Name = "label13";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Text = "PC:";
            this.label14.Location = new System.Drawing.Point(8, 191);
            this.label14.Name = "label14";
            // 
            // tscb_AktuellDBox
            // 
            this.tscb_AktuellDBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscb_AktuellDBox.Size = new System.Drawing.Size(150, 25);
            this.tscb_AktuellDBox.ToolTipText = "Aktuelle Box";
            this.tscb_AktuellDBox.Name = "tscb_AktuellDBox";
            this.tscb_AktuellDBox.SelectedIndexChanged += new System.EventHandler(this.Cb_AktuelleBox_1SelectedIndexChanged);
            this.tscb_AktuellDBox.Click += new System.EventHandler(this.Tscb_AktuellDBoxClick);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Text = "Box:";
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // sl_Aktuelle_IP
            // 
            this.sl_Aktuelle_IP.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sl_Aktuelle_IP.ToolTipText = "IP-Adresse der aktuellen Box";
            this.sl_Aktuelle_IP.Name = "sl_Aktuelle_IP";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Text = "ClickFinder-Datenbank:";
            this.label6.Location = new System.Drawing.Point(30, 167);
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Text = "Adresse der Liste:";
            this.label5.Location = new System.Drawing.Point(30, 113);
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Text = "Seitenvorlage:";
            this.label4.Location = new System.Drawing.Point(10, 133);
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Text = "Port:";
            this.label3.Location = new System.Drawing.Point(10, 24);
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Text = "Jede Aufnahme wird mit ihren EPG-Daten in die Aufnahme-Datenbank eingetragen.";
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Text = "IP-Adresse, Name, Telnet-Zugang und UDP-Port jeder Box. \"Sofort verbinden\" lädt beim Wechsel der Box die Senderliste.";
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            // 
            // tp_Optionen_6
            // 
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_Allgemein);
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_BoxTimer);
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_udrecSetting);
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_Funktionen);
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_AufnahmeFormat);
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_PIDs);
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_PidSelect);
            this.tp_Optionen_6.Controls.Add(this.gb_TimerVor_Infos);
            this.tp_Optionen_6.AutoScroll = true;
            this.tp_Optionen_6.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_6.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_6.Text = "Timer-Vorgaben";
            this.tp_Optionen_6.Name = "tp_Optionen_6";
            // 
            // tp_Optionen_5
            // 
            this.tp_Optionen_5.Controls.Add(this.gb_AufnahmeVerzeichnis);
            this.tp_Optionen_5.Controls.Add(this.gb_AufnahmeVerzeichnisFB);
            this.tp_Optionen_5.Controls.Add(this.gb_AufnahmeDateiname);
            this.tp_Optionen_5.AutoScroll = true;
            this.tp_Optionen_5.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_5.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_5.Text = "Aufnahme";
            this.tp_Optionen_5.Name = "tp_Optionen_5";
            // 
            // tp_Optionen_4
            // 
            this.tp_Optionen_4.Controls.Add(this.label2);
            this.tp_Optionen_4.Controls.Add(this.cb_DB_CheckRecordFiles);
            this.tp_Optionen_4.AutoScroll = true;
            this.tp_Optionen_4.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_4.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_4.Text = "Datenbank";
            this.tp_Optionen_4.Name = "tp_Optionen_4";
            // 
            // tp_Optionen_3
            // 
            this.tp_Optionen_3.Controls.Add(this.label45);
            this.tp_Optionen_3.Controls.Add(this.tb_NBPathProgram);
            this.tp_Optionen_3.Controls.Add(this.label46);
            this.tp_Optionen_3.Controls.Add(this.tb_NBArguments);
            this.tp_Optionen_3.Controls.Add(this.frame1);
            this.tp_Optionen_3.AutoScroll = true;
            this.tp_Optionen_3.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_3.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_3.Text = "Nachbearbeitung";
            this.tp_Optionen_3.Name = "tp_Optionen_3";
            // 
            // tp_Optionen_2
            // 
            this.tp_Optionen_2.Controls.Add(this.gb_ugrabber_gui);
            this.tp_Optionen_2.Controls.Add(this.gb_Autostart);
            this.tp_Optionen_2.AutoScroll = true;
            this.tp_Optionen_2.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_2.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_2.Text = "Programm und Anzeige";
            this.tp_Optionen_2.Name = "tp_Optionen_2";
            // 
            // tp_Optionen_1
            // 
            this.tp_Optionen_1.Controls.Add(this.gb_DBox_Setting);
            this.tp_Optionen_1.Controls.Add(this.gb_RemoteSequence);
            this.tp_Optionen_1.Controls.Add(this.gb_Sofortaufnahme);
            this.tp_Optionen_1.AutoScroll = true;
            this.tp_Optionen_1.Location = new System.Drawing.Point(4, 22);
            this.tp_Optionen_1.Size = new System.Drawing.Size(705, 577);
            this.tp_Optionen_1.Text = "Boxen";
            this.tp_Optionen_1.Name = "tp_Optionen_1";
            // 
            // tc_Optionen
            // 
            this.tc_Optionen.Controls.Add(this.tp_Optionen_1);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_2);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_3);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_4);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_5);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_6);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_7);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_8);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_9);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_10);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_11);
            this.tc_Optionen.Controls.Add(this.tp_Optionen_12);
            this.tc_Optionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Optionen.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tc_Optionen.Name = "tc_Optionen";
            // 
            // btn_Log_loeschen
            // 
            this.btn_Log_loeschen.Text = "Log leeren";
            this.btn_Log_loeschen.Location = new System.Drawing.Point(180, 4);
            this.btn_Log_loeschen.Size = new System.Drawing.Size(110, 25);
            this.btn_Log_loeschen.Name = "btn_Log_loeschen";
            this.btn_Log_loeschen.Click += new System.EventHandler(this.Btn_Log_loeschenClick);
            // 
            // btn_Log_kopieren
            // 
            this.btn_Log_kopieren.Text = "In Zwischenablage kopieren";
            this.btn_Log_kopieren.Location = new System.Drawing.Point(4, 4);
            this.btn_Log_kopieren.Size = new System.Drawing.Size(170, 25);
            this.btn_Log_kopieren.Name = "btn_Log_kopieren";
            this.btn_Log_kopieren.Click += new System.EventHandler(this.Btn_Log_kopierenClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Log_kopieren);
            this.panel1.Controls.Add(this.btn_Log_loeschen);
            this.panel1.Controls.Add(this.btn_log_speichern);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(713, 34);
            this.panel1.Name = "panel1";
            // 
            // lb_Log
            // 
            this.lb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Log.HorizontalScrollbar = true;
            this.lb_Log.IntegralHeight = false;
            this.lb_Log.Name = "lb_Log";
            this.lb_Log.DoubleClick += new System.EventHandler(this.Lb_LogDoubleClick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            // 
            // tv_Optionen
            // 
            this.tv_Optionen.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode7, treeNode12, treeNode15 });
            this.tv_Optionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Optionen.HideSelection = false;
            this.tv_Optionen.ImageList = this.il_Icon_1;
            this.tv_Optionen.ImageIndex = 0;
            this.tv_Optionen.SelectedImageIndex = 0;
            this.tv_Optionen.Name = "tv_Optionen";
            this.tv_Optionen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tv_OptionenAfterSelect);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // il_Icon_1
            // 
            for (int i = 0; i < 32; i++) this.il_Icon_1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.il_Icon_1.Images.SetKeyName(31, "error.png");
            this.il_Icon_1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_Icon_1.ImageSize = new System.Drawing.Size(16, 16);
            this.il_Icon_1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tp_OpenUI_11
            // 
            this.tp_OpenUI_11.Controls.Add(this.btn_ClearFSW);
            this.tp_OpenUI_11.Controls.Add(this.lv_fsw);
            this.tp_OpenUI_11.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_11.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_11.Text = "Aufnahmeordner";
            this.tp_OpenUI_11.Name = "tp_OpenUI_11";
            // 
            // tp_OpenUI_10
            // 
            this.tp_OpenUI_10.Controls.Add(this.label70);
            this.tp_OpenUI_10.Controls.Add(this.tb_ftp_user);
            this.tp_OpenUI_10.Controls.Add(this.label71);
            this.tp_OpenUI_10.Controls.Add(this.tb_ftp_pw);
            this.tp_OpenUI_10.Controls.Add(this.btn_FTP_Connect);
            this.tp_OpenUI_10.Controls.Add(this.label72);
            this.tp_OpenUI_10.Controls.Add(this.tv_FTPDirectoryList);
            this.tp_OpenUI_10.Controls.Add(this.lv_FTPFileList);
            this.tp_OpenUI_10.Controls.Add(this.btn_FTP_Download);
            this.tp_OpenUI_10.Controls.Add(this.btn_FTP_Upload);
            this.tp_OpenUI_10.Controls.Add(this.btn_FTP_Delete);
            this.tp_OpenUI_10.Controls.Add(this.btn_FTP_Rename);
            this.tp_OpenUI_10.Controls.Add(this.btn_FTP_CreateDirectory);
            this.tp_OpenUI_10.Controls.Add(this.btn_FTP_SetRights);
            this.tp_OpenUI_10.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_10.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_10.Text = "FTP-Client";
            this.tp_OpenUI_10.Name = "tp_OpenUI_10";
            // 
            // tp_OpenUI_9
            // 
            this.tp_OpenUI_9.Controls.Add(this.rtf_UnixEdit);
            this.tp_OpenUI_9.Controls.Add(this.ms_UnixEditMenu);
            this.tp_OpenUI_9.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_9.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_9.Text = "Unix-Editor";
            this.tp_OpenUI_9.Name = "tp_OpenUI_9";
            // 
            // tp_OpenUI_8
            // 
            this.tp_OpenUI_8.Controls.Add(this.gb_ComPort);
            this.tp_OpenUI_8.Controls.Add(this.btn_ComLog_kopieren);
            this.tp_OpenUI_8.Controls.Add(this.btn_ComLog_loeschen);
            this.tp_OpenUI_8.Controls.Add(this.btn_ComLog_Save);
            this.tp_OpenUI_8.Controls.Add(this.panel2);
            this.tp_OpenUI_8.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_8.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_8.Text = "COM-Port";
            this.tp_OpenUI_8.Name = "tp_OpenUI_8";
            // 
            // tp_OpenUI_7
            // 
            this.tp_OpenUI_7.Controls.Add(this.label19);
            this.tp_OpenUI_7.Controls.Add(this.tb_TelnetUser);
            this.tp_OpenUI_7.Controls.Add(this.label20);
            this.tp_OpenUI_7.Controls.Add(this.tb_TelnetPW);
            this.tp_OpenUI_7.Controls.Add(this.btn_TelnetConnect);
            this.tp_OpenUI_7.Controls.Add(this.btn_TelnetTrennen);
            this.tp_OpenUI_7.Controls.Add(this.rtb_Telnet);
            this.tp_OpenUI_7.Controls.Add(this.label21);
            this.tp_OpenUI_7.Controls.Add(this.tb_TelnetCommand);
            this.tp_OpenUI_7.Controls.Add(this.btn_TelnetSend);
            this.tp_OpenUI_7.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_7.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_7.Text = "Telnet";
            this.tp_OpenUI_7.Name = "tp_OpenUI_7";
            // 
            // tp_OpenUI_6
            // 
            this.tp_OpenUI_6.Controls.Add(this.lb_Log);
            this.tp_OpenUI_6.Controls.Add(this.panel1);
            this.tp_OpenUI_6.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_6.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_6.Text = "Log";
            this.tp_OpenUI_6.Name = "tp_OpenUI_6";
            // 
            // tp_OpenUI_5
            // 
            this.tp_OpenUI_5.Controls.Add(this.webBrowser1);
            this.tp_OpenUI_5.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_5.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_5.Text = "Web-Interface";
            this.tp_OpenUI_5.Name = "tp_OpenUI_5";
            // 
            // tp_OpenUI_4
            // 
            this.tp_OpenUI_4.Controls.Add(this.sc_DB);
            this.tp_OpenUI_4.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_4.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_4.Text = "Aufnahmen";
            this.tp_OpenUI_4.Name = "tp_OpenUI_4";
            this.tp_OpenUI_4.Leave += new System.EventHandler(this.Tp_OpenUI_4Leave);
            // 
            // tp_OpenUI_3
            // 
            this.tp_OpenUI_3.Controls.Add(this.tc_Optionen);
            this.tp_OpenUI_3.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_3.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_3.Text = "Optionen";
            this.tp_OpenUI_3.Name = "tp_OpenUI_3";
            // 
            // tp_OpenUI_2
            // 
            this.tp_OpenUI_2.Controls.Add(this.dgv_Timer);
            this.tp_OpenUI_2.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_2.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_2.Text = "Timer";
            this.tp_OpenUI_2.Name = "tp_OpenUI_2";
            // 
            // tp_OpenUI_1
            // 
            this.tp_OpenUI_1.Controls.Add(this.pb_SenderLogo);
            this.tp_OpenUI_1.Controls.Add(this.label15);
            this.tp_OpenUI_1.Controls.Add(this.lbl_Info_Von);
            this.tp_OpenUI_1.Controls.Add(this.label16);
            this.tp_OpenUI_1.Controls.Add(this.lbl_Info_Bis);
            this.tp_OpenUI_1.Controls.Add(this.label17);
            this.tp_OpenUI_1.Controls.Add(this.lbl_Info_Dauer);
            this.tp_OpenUI_1.Controls.Add(this.ucpb_SendungFortschritt);
            this.tp_OpenUI_1.Controls.Add(this.btn_EPG_RecordStart);
            this.tp_OpenUI_1.Controls.Add(this.btn_Timer_Record);
            this.tp_OpenUI_1.Controls.Add(this.btn_LastRecordDir);
            this.tp_OpenUI_1.Controls.Add(this.ll_SaveEPG);
            this.tp_OpenUI_1.Controls.Add(this.ll_LiveView);
            this.tp_OpenUI_1.Controls.Add(this.label12);
            this.tp_OpenUI_1.Controls.Add(this.DateFromTo);
            this.tp_OpenUI_1.Controls.Add(this.dgv_EPGList);
            this.tp_OpenUI_1.Controls.Add(this.rtf_AktuellerEPG);
            this.tp_OpenUI_1.Controls.Add(this.wb_EPG);
            this.tp_OpenUI_1.Location = new System.Drawing.Point(4, 22);
            this.tp_OpenUI_1.Size = new System.Drawing.Size(713, 603);
            this.tp_OpenUI_1.Text = "Aktuelle Sendung";
            this.tp_OpenUI_1.Name = "tp_OpenUI_1";
            // 
            // tc_OpenUI
            // 
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_1);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_2);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_4);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_5);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_3);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_6);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_7);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_8);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_9);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_10);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_11);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_12);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_13);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_14);
            this.tc_OpenUI.Controls.Add(this.tp_OpenUI_15);
            this.tc_OpenUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_OpenUI.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tc_OpenUI.Size = new System.Drawing.Size(721, 629);
            this.tc_OpenUI.Name = "tc_OpenUI";
            // 
            // tp_Control_5
            // 
            this.tp_Control_5.Controls.Add(this.tv_Optionen);
            this.tp_Control_5.Location = new System.Drawing.Point(4, 48);
            this.tp_Control_5.Size = new System.Drawing.Size(267, 577);
            this.tp_Control_5.Text = "Optionen";
            this.tp_Control_5.Name = "tp_Control_5";
            // 
            // tp_Control_4
            // 
            this.tp_Control_4.Controls.Add(this.label13);
            this.tp_Control_4.Controls.Add(this.btn_WebIF);
            this.tp_Control_4.Controls.Add(this.btn_TelnetClient);
            this.tp_Control_4.Controls.Add(this.btn_FTPClient);
            this.tp_Control_4.Controls.Add(this.btn_UNIXEdit);
            this.tp_Control_4.Controls.Add(this.btn_Netconsole);
            this.tp_Control_4.Controls.Add(this.label14);
            this.tp_Control_4.Controls.Add(this.btn_ComPort);
            this.tp_Control_4.Location = new System.Drawing.Point(4, 48);
            this.tp_Control_4.Size = new System.Drawing.Size(267, 577);
            this.tp_Control_4.Text = "Extras";
            this.tp_Control_4.Name = "tp_Control_4";
            // 
            // tp_Control_3
            // 
            this.tp_Control_3.Controls.Add(this.tc_Database);
            this.tp_Control_3.Location = new System.Drawing.Point(4, 48);
            this.tp_Control_3.Size = new System.Drawing.Size(267, 577);
            this.tp_Control_3.Text = "Daten";
            this.tp_Control_3.Name = "tp_Control_3";
            // 
            // tp_Control_2
            // 
            this.tp_Control_2.Controls.Add(this.tc_Timer);
            this.tp_Control_2.Location = new System.Drawing.Point(4, 48);
            this.tp_Control_2.Size = new System.Drawing.Size(267, 577);
            this.tp_Control_2.Text = "Timer";
            this.tp_Control_2.Name = "tp_Control_2";
            this.tp_Control_2.Enter += new System.EventHandler(this.Tp_Control_2Enter);
            this.tp_Control_2.Leave += new System.EventHandler(this.Tp_Control_2Leave);
            // 
            // tp_Control_1
            // 
            this.tp_Control_1.Controls.Add(this.tv_Sender);
            this.tp_Control_1.Location = new System.Drawing.Point(4, 48);
            this.tp_Control_1.Size = new System.Drawing.Size(267, 577);
            this.tp_Control_1.Text = "Sender";
            this.tp_Control_1.Name = "tp_Control_1";
            // 
            // tc_Control
            // 
            this.tc_Control.Controls.Add(this.tp_Control_1);
            this.tc_Control.Controls.Add(this.tp_Control_2);
            this.tc_Control.Controls.Add(this.tp_Control_3);
            this.tc_Control.Controls.Add(this.tp_Control_4);
            this.tc_Control.Controls.Add(this.tp_Control_5);
            this.tc_Control.Controls.Add(this.tp_Control_6);
            this.tc_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Control.Multiline = true;
            this.tc_Control.Size = new System.Drawing.Size(275, 629);
            this.tc_Control.Name = "tc_Control";
            this.tc_Control.SelectedIndexChanged += new System.EventHandler(this.Tc_ControlSelectedIndexChanged);
            // 
            // pControl
            // 
            this.pControl.Controls.Add(this.tc_Control);
            this.pControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pControl.Size = new System.Drawing.Size(275, 629);
            this.pControl.Name = "pControl";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripLabel1, this.tscb_AktuellDBox, this.tsbtn_CheckBoxGui, this.tsbtn_LoadEPG, this.toolStripSeparator1, this.tsb_RecordStart, this.tsb_RecordStop, this.tsb_Add10min, this.tsb_RecordView, this.toolStripSeparator2, this.FTPActionCancel, this.tstb_Time });
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.sl_Aktuelle_IP, this.slbl_error, this.slbl_FileSize, this.slbl_EPGQuelle });
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.Name = "statusStrip1";
            // 
            // gb_WebServer
            // 
            this.gb_WebServer.Controls.Add(this.label3);
            this.gb_WebServer.Controls.Add(this.nud_WebServerPort);
            this.gb_WebServer.Controls.Add(this.label73);
            this.gb_WebServer.Controls.Add(this.nud_WebServerRefresh);
            this.gb_WebServer.Controls.Add(this.label81);
            this.gb_WebServer.Controls.Add(this.tb_WebServer_pw);
            this.gb_WebServer.Controls.Add(this.label82);
            this.gb_WebServer.Controls.Add(this.nud_Webserver_LoginTimeout);
            this.gb_WebServer.Controls.Add(this.cb_WebServer_Control);
            this.gb_WebServer.Controls.Add(this.label80);
            this.gb_WebServer.Controls.Add(this.tb_WebServer_control_body);
            this.gb_WebServer.Controls.Add(this.label4);
            this.gb_WebServer.Controls.Add(this.rtf_WebServer);
            this.gb_WebServer.Controls.Add(this.cb_Webserver);
            this.gb_WebServer.Text = "Webzugriff";
            this.gb_WebServer.Location = new System.Drawing.Point(10, 315);
            this.gb_WebServer.Size = new System.Drawing.Size(620, 265);
            this.gb_WebServer.Name = "gb_WebServer";
            // 
            // MainForm
            // 
            this.Controls.Add(this.sc_ProgrammTab);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ms_Hauptmenu);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.MainMenuStrip = this.ms_Hauptmenu;
            this.MinimumSize = new System.Drawing.Size(760, 560);
            this.Name = "MainForm";
            this.Text = "u-Grabber";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Resize += new System.EventHandler(this.MainFormResize);
            this.ResizeBegin += new System.EventHandler(this.MainFormResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainFormResizeEnd);
            this.StyleChanged += new System.EventHandler(this.MainFormStyleChanged);
            this.Activated += new System.EventHandler(this.MainFormActivated);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainFormKeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Optionen_Program_TimeBevoreRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Optionen_Program_TimeAfterRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Programs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SetDayStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EPGasHTMLFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EPGDiscardAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Webserver_LoginTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Energie_SystemFreizeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StartUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Energie_Aufwachzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GantChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WebServerRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WebServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DB_StartSendung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sender_DB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MG_Sender2EPGChannelID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MG_StartSendung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sender_mg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DBoxTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ActionBevoreTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Sofortaufnahme_Timer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_BoxTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_EPGList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TimerVor_ReminderTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TimerVor_Vorlauf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TimerVor_Nachlauf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsw_RecordSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Timer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TCP_Port)).EndInit();
            this.gb_WebServer.ResumeLayout(false);
            this.gb_WebServer.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pControl.ResumeLayout(false);
            this.pControl.PerformLayout();
            this.tc_Control.ResumeLayout(false);
            this.tp_Control_1.ResumeLayout(false);
            this.tp_Control_1.PerformLayout();
            this.tp_Control_2.ResumeLayout(false);
            this.tp_Control_2.PerformLayout();
            this.tp_Control_3.ResumeLayout(false);
            this.tp_Control_3.PerformLayout();
            this.tp_Control_4.ResumeLayout(false);
            this.tp_Control_4.PerformLayout();
            this.tp_Control_5.ResumeLayout(false);
            this.tp_Control_5.PerformLayout();
            this.tc_OpenUI.ResumeLayout(false);
            this.tp_OpenUI_1.ResumeLayout(false);
            this.tp_OpenUI_1.PerformLayout();
            this.tp_OpenUI_2.ResumeLayout(false);
            this.tp_OpenUI_2.PerformLayout();
            this.tp_OpenUI_3.ResumeLayout(false);
            this.tp_OpenUI_3.PerformLayout();
            this.tp_OpenUI_4.ResumeLayout(false);
            this.tp_OpenUI_4.PerformLayout();
            this.tp_OpenUI_5.ResumeLayout(false);
            this.tp_OpenUI_5.PerformLayout();
            this.tp_OpenUI_6.ResumeLayout(false);
            this.tp_OpenUI_6.PerformLayout();
            this.tp_OpenUI_7.ResumeLayout(false);
            this.tp_OpenUI_7.PerformLayout();
            this.tp_OpenUI_8.ResumeLayout(false);
            this.tp_OpenUI_8.PerformLayout();
            this.tp_OpenUI_9.ResumeLayout(false);
            this.tp_OpenUI_9.PerformLayout();
            this.tp_OpenUI_10.ResumeLayout(false);
            this.tp_OpenUI_10.PerformLayout();
            this.tp_OpenUI_11.ResumeLayout(false);
            this.tp_OpenUI_11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tc_Optionen.ResumeLayout(false);
            this.tp_Optionen_1.ResumeLayout(false);
            this.tp_Optionen_1.PerformLayout();
            this.tp_Optionen_2.ResumeLayout(false);
            this.tp_Optionen_2.PerformLayout();
            this.tp_Optionen_3.ResumeLayout(false);
            this.tp_Optionen_3.PerformLayout();
            this.tp_Optionen_4.ResumeLayout(false);
            this.tp_Optionen_4.PerformLayout();
            this.tp_Optionen_5.ResumeLayout(false);
            this.tp_Optionen_5.PerformLayout();
            this.tp_Optionen_6.ResumeLayout(false);
            this.tp_Optionen_6.PerformLayout();
            this.tp_Control_6.ResumeLayout(false);
            this.tp_Control_6.PerformLayout();
            this.ms_Hauptmenu.ResumeLayout(false);
            this.ms_Hauptmenu.PerformLayout();
            this.ms_UnixEditMenu.ResumeLayout(false);
            this.ms_UnixEditMenu.PerformLayout();
            this.gb_StreamingServer.ResumeLayout(false);
            this.gb_StreamingServer.PerformLayout();
            this.gb_AufnahmeVerzeichnis.ResumeLayout(false);
            this.gb_AufnahmeVerzeichnis.PerformLayout();
            this.cms_UnixEdit.ResumeLayout(false);
            this.cms_TrayIcon.ResumeLayout(false);
            this.gb_TimerVor_Allgemein.ResumeLayout(false);
            this.gb_TimerVor_Allgemein.PerformLayout();
            this.gb_TimerVor_Funktionen.ResumeLayout(false);
            this.gb_TimerVor_Funktionen.PerformLayout();
            this.gb_TimerVor_PIDs.ResumeLayout(false);
            this.gb_TimerVor_PIDs.PerformLayout();
            this.gb_TimerVor_BoxTimer.ResumeLayout(false);
            this.gb_TimerVor_BoxTimer.PerformLayout();
            this.tp_Optionen_7.ResumeLayout(false);
            this.tp_Optionen_7.PerformLayout();
            this.tp_Timer_DBox.ResumeLayout(false);
            this.tp_Timer_DBox.PerformLayout();
            this.tp_Timer_Lokal.ResumeLayout(false);
            this.tp_Timer_Lokal.PerformLayout();
            this.tc_Timer.ResumeLayout(false);
            this.tp_OpenUI_12.ResumeLayout(false);
            this.tp_OpenUI_12.PerformLayout();
            this.gb_TimerVor_AufnahmeFormat.ResumeLayout(false);
            this.gb_TimerVor_AufnahmeFormat.PerformLayout();
            this.gb_TimerVor_Infos.ResumeLayout(false);
            this.gb_TimerVor_Infos.PerformLayout();
            this.gb_Sofortaufnahme.ResumeLayout(false);
            this.gb_Sofortaufnahme.PerformLayout();
            this.gb_ugrabber_gui.ResumeLayout(false);
            this.gb_ugrabber_gui.PerformLayout();
            this.gb_DBox_Setting.ResumeLayout(false);
            this.gb_DBox_Setting.PerformLayout();
            this.sc_ProgrammTab.Panel1.ResumeLayout(false);
            this.sc_ProgrammTab.Panel2.ResumeLayout(false);
            this.sc_ProgrammTab.ResumeLayout(false);
            this.tp_Optionen_8.ResumeLayout(false);
            this.tp_Optionen_8.PerformLayout();
            this.gb_ss_Format.ResumeLayout(false);
            this.gb_ss_Format.PerformLayout();
            this.gb_TimerVor_udrecSetting.ResumeLayout(false);
            this.gb_TimerVor_udrecSetting.PerformLayout();
            this.tp_Optionen_9.ResumeLayout(false);
            this.tp_Optionen_9.PerformLayout();
            this.tc_Database.ResumeLayout(false);
            this.tp_DB_MovieGuide.ResumeLayout(false);
            this.tp_DB_MovieGuide.PerformLayout();
            this.tp_DB_Aufnahmen.ResumeLayout(false);
            this.tp_DB_Aufnahmen.PerformLayout();
            this.tp_OpenUI_13.ResumeLayout(false);
            this.tp_OpenUI_13.PerformLayout();
            this.tp_MG_info_3.ResumeLayout(false);
            this.tp_MG_info_3.PerformLayout();
            this.tc_MG_info.ResumeLayout(false);
            this.tp_MG_info_1.ResumeLayout(false);
            this.tp_MG_info_1.PerformLayout();
            this.tp_MG_info_2.ResumeLayout(false);
            this.tp_MG_info_2.PerformLayout();
            this.gb_MG_Bildformat.ResumeLayout(false);
            this.gb_MG_Bildformat.PerformLayout();
            this.tp_DB_info_3.ResumeLayout(false);
            this.tp_DB_info_3.PerformLayout();
            this.gb_DB_Bildformat.ResumeLayout(false);
            this.gb_DB_Bildformat.PerformLayout();
            this.tp_DB_info_2.ResumeLayout(false);
            this.tp_DB_info_2.PerformLayout();
            this.tp_DB_info_1.ResumeLayout(false);
            this.tp_DB_info_1.PerformLayout();
            this.tc_DB.ResumeLayout(false);
            this.tp_DB_info_4.ResumeLayout(false);
            this.tp_DB_info_4.PerformLayout();
            this.gb_TimerVor_PidSelect.ResumeLayout(false);
            this.gb_TimerVor_PidSelect.PerformLayout();
            this.gb_ComPort.ResumeLayout(false);
            this.gb_ComPort.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gb_Autostart.ResumeLayout(false);
            this.gb_Autostart.PerformLayout();
            this.sc_DB.Panel1.ResumeLayout(false);
            this.sc_DB.Panel2.ResumeLayout(false);
            this.sc_DB.ResumeLayout(false);
            this.tp_DB_info_5.ResumeLayout(false);
            this.tp_DB_info_5.PerformLayout();
            this.tp_Optionen_10.ResumeLayout(false);
            this.tp_Optionen_10.PerformLayout();
            this.tp_OpenUI_14.ResumeLayout(false);
            this.tp_OpenUI_14.PerformLayout();
            this.cms_EPGList.ResumeLayout(false);
            this.gb_AufnahmeDateiname.ResumeLayout(false);
            this.gb_AufnahmeDateiname.PerformLayout();
            this.gb_AufnahmeVerzeichnisFB.ResumeLayout(false);
            this.gb_AufnahmeVerzeichnisFB.PerformLayout();
            this.tp_Optionen_11.ResumeLayout(false);
            this.tp_Optionen_11.PerformLayout();
            this.gb_Energie_PC.ResumeLayout(false);
            this.gb_Energie_PC.PerformLayout();
            this.frame3.ResumeLayout(false);
            this.frame3.PerformLayout();
            this.frame2.ResumeLayout(false);
            this.frame2.PerformLayout();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.cms_ImportExport.ResumeLayout(false);
            this.gb_RemoteSequence.ResumeLayout(false);
            this.gb_RemoteSequence.PerformLayout();
            this.cms_TimeTimer.ResumeLayout(false);
            this.tp_OpenUI_15.ResumeLayout(false);
            this.tp_OpenUI_15.PerformLayout();
            this.tp_Optionen_12.ResumeLayout(false);
            this.tp_Optionen_12.PerformLayout();
            this.frame8.ResumeLayout(false);
            this.frame8.PerformLayout();
            this.frame7.ResumeLayout(false);
            this.frame7.PerformLayout();
            this.frame6.ResumeLayout(false);
            this.frame6.PerformLayout();
            this.frame5.ResumeLayout(false);
            this.frame5.PerformLayout();
            this.frame4.ResumeLayout(false);
            this.frame4.PerformLayout();
            this.cms_ChannelTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
