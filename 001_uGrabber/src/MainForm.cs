/*
 * Declares the state of the main window as fields of a partial Form class, so every part of
 * MainForm reads and writes the same instances. Most fields are controls, grid columns, menus,
 * dialogs, image lists and WinForms timers that live on the UI thread. Three BackgroundWorker
 * fields, a SerialPort, a FileSystemWatcher and a Process can raise events or run work away from
 * that thread. Plain fields hold working data: DataTable and DataView fields for timer lists, an
 * FTP client reference, a telnet connection created with the form, log flags and web server
 * strings. P/Invoke declarations reach power and session functions, and two constants name the
 * window-close system command.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.Web;
using u_Grabber.MinimalisticTelnet;

using u_Grabber;
using u_Grabber.Org.Mentalis.Files;

namespace u_Grabber
{
    /// <summary>
    /// Form : main of u-grabber.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// ToolStripMenuItem fields such as this one do nothing by themselves; a menu entry acts
        /// only through its Click handler or DropDownItems, and it shows only once it is added to a
        /// MenuStrip or ContextMenuStrip item collection.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem OptionenMenuItem;
        /// <summary>
        /// An image column shows an Image or Icon cell value instead of text, so code that fills it
        /// must put an image object in the cell, not a string or a flag.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn RecActiv;
        /// <summary>
        /// Checked on this CheckBox is separate storage from the bool field m_UseWgetOnHD declared
        /// further down; changing one does not change the other unless some code copies the value
        /// across.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_UseWgetOnHD;
        private System.Windows.Forms.DataGridViewImageColumn RecImage;
        private System.Windows.Forms.ToolStripMenuItem ausgeblendeteBouquetsAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bouquetNichtAnzeigenToolStripMenuItem;
        /// <summary>
        /// A ContextMenuStrip opens on right-click only after it is assigned to a control's
        /// ContextMenuStrip property or opened with Show; declaring it alone attaches it to
        /// nothing.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cms_ChannelTree;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.CheckBox cb_Optionen_Program_RunAfterResume;
        private System.Windows.Forms.Label label107;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so a
        /// handler may touch controls directly, but ticks are delayed while that thread is busy and
        /// Interval is in milliseconds with coarse resolution.
        /// </summary>
        private System.Windows.Forms.Timer t_Energie;
        private System.Windows.Forms.CheckBox chk_Energie_Automatic;
        /// <summary>
        /// NumericUpDown.Value is a decimal kept within Minimum and Maximum; assigning a value
        /// outside that range throws ArgumentOutOfRangeException, and an int needs an explicit
        /// cast, as in (int)nud.Value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nud_Optionen_Program_TimeBevoreRec;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private u_Grabber.Frame frame4;
        private u_Grabber.Frame frame5;
        private u_Grabber.Frame frame6;
        private u_Grabber.Frame frame7;
        private u_Grabber.Frame frame8;
        private System.Windows.Forms.CheckBox cb_Optionen_Program_CreateTimer;
        private System.Windows.Forms.NumericUpDown nud_Optionen_Program_TimeAfterRec;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ToolStripMenuItem cms_Tray_ProgMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmeToolStripMenuItem;
        private System.Windows.Forms.Button btn_VariablenPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserTimerName;
        private System.Windows.Forms.TextBox tb_Optionen_Program_Prog2;
        private System.Windows.Forms.TextBox tb_Optionen_Program_WorkDir2;
        private System.Windows.Forms.CheckBox cb_Optionen_Program_ReportEnd;
        private System.Windows.Forms.CheckBox cb_Optionen_Program_OwnProcess;
        private System.Windows.Forms.CheckBox cb_Optionen_Program_RunAfter;
        private System.Windows.Forms.CheckBox cb_Optionen_Program_RunBevore;
        private u_Grabber.UC_FileSelectTextBox tb_Optionen_Program_Prog;
        private u_Grabber.UC_FileSelectTextBox tb_Optionen_Program_WorkDir;
        private System.Windows.Forms.TextBox tb_Optionen_Program_Arguments;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        /// <summary>
        /// A DataGridView gives row indexes in display order; when it is bound to a sorted source,
        /// row 0 is the first shown row, not the first stored row.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_Programs;
        private System.Windows.Forms.TabPage tp_Optionen_12;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.CheckBox chk_Energie_PlanEvery;
        private System.Windows.Forms.ToolStripMenuItem dateienInZIPSichernToolStripMenuItem;
        private System.Windows.Forms.Button btn_Energie_planFirst;
        private System.Windows.Forms.TextBox tebx_Energie_Password;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TextBox tb_Energie_UserName;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.NumericUpDown nud_SetDayStart;
        private System.Windows.Forms.NumericUpDown nud_EPGasHTMLFontSize;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label91;
        /// <summary>
        /// This field is a ComboBox despite its prefix, so its value is read through Text,
        /// SelectedItem or SelectedIndex, with SelectedIndex -1 when nothing from Items is
        /// selected.
        /// </summary>
        private System.Windows.Forms.ComboBox tb_UdrecPriority;
        private System.Windows.Forms.Button btn_NetC_Copy;
        private System.Windows.Forms.TextBox tb_SetConsoleLog;
        private System.Windows.Forms.Button btn_NetC_Start;
        private System.Windows.Forms.Button btn_NetC_Stop;
        private System.Windows.Forms.TabPage tp_OpenUI_15;
        private System.Windows.Forms.Button btn_Netconsole;
        private System.Windows.Forms.TextBox tb_HTMLTargetEPG;
        private u_Grabber.uc_DateFromTo DateFromTo;
        /// <summary>
        /// Public control fields like this one can be read and written from other classes, but
        /// WinForms controls are bound to the thread that created their handle; access from a
        /// worker thread has to go through Invoke or BeginInvoke.
        /// </summary>
        public System.Windows.Forms.TextBox tb_MG_DynamicAddress;
        /// <summary>
        /// RadioButtons with AutoCheck left on uncheck each other only within the same parent
        /// container, so this pair is exclusive only if both sit in one panel or group box.
        /// </summary>
        private System.Windows.Forms.RadioButton chk_MG_Standard;
        private System.Windows.Forms.RadioButton chk_MG_Dyn;
        private System.Windows.Forms.CheckBox cb_ShowEPGasHTML;
        /// <summary>
        /// WebBrowser navigation is asynchronous; after Navigate or setting DocumentText the page
        /// is not ready until DocumentCompleted fires, so reading Document earlier can see the old
        /// or an empty page.
        /// </summary>
        private System.Windows.Forms.WebBrowser wb_EPG;
        private u_Grabber.UC_FileSelectTextBox tb_MG_ClickFinderPath;
        private System.Windows.Forms.RadioButton chk_MG_ImportCF;
        public System.Windows.Forms.CheckBox cb_TimerVor_WriteEPGjpg;
        public System.Windows.Forms.CheckBox cb_ss_WriteJpg;
        private System.Windows.Forms.ToolStripMenuItem sectionsDNeustartenToolStripMenuItem;
        private System.Windows.Forms.CheckBox cb_ShowLogo;
        /// <summary>
        /// A PictureBox whose Image is null draws only its background, so clearing a picture means
        /// setting Image to null, with NoLogoImage below being a field that starts null as well.
        /// </summary>
        private System.Windows.Forms.PictureBox pb_SenderLogo;
        private System.Windows.Forms.CheckBox cb_ShowTime;
        private System.Windows.Forms.ToolStripMenuItem tsmi_TimerRefresh;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Time;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Timer;
        private System.Windows.Forms.ContextMenuStrip cms_TimeTimer;
        /// <summary>
        /// Like the other WinForms timers here, this one ticks only while Enabled is true; calling
        /// Stop sets Enabled to false and Start sets it to true, without resetting any counters
        /// held elsewhere.
        /// </summary>
        private System.Windows.Forms.Timer Timer1SekTime;
        private System.Windows.Forms.ToolStripLabel tstb_Time;
        private u_Grabber.uc_ProgressBar ucpb_SendungFortschritt;
        private System.Windows.Forms.ToolStripStatusLabel slbl_EPGQuelle;
        private System.Windows.Forms.Button btn_EPGTimerStd;
        /// <summary>
        /// ColorDialog returns its choice in Color only when ShowDialog returns DialogResult.OK; on
        /// Cancel the Color property keeps its previous value.
        /// </summary>
        private System.Windows.Forms.ColorDialog cd_TimerColor;
        private System.Windows.Forms.Button btn_ColorTimerFull;
        private System.Windows.Forms.Button btn_ColorTimerPart;
        private System.Windows.Forms.CheckBox cb_ShowTimerEPG;
        private System.Windows.Forms.NumericUpDown nud_EPGDiscardAfter;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.CheckBox cb_SaveEPG;
        private System.Windows.Forms.Timer timer3Sek;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_MG_EndZeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_EPG_Ende;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label87;
        /// <summary>
        /// ListBox.Items holds objects and shows their ToString text; SelectedIndex is -1 when no
        /// row is selected, so index-based code needs that check before reading Items.
        /// </summary>
        private System.Windows.Forms.ListBox lb_available_RC_Keys;
        private System.Windows.Forms.ListBox lb_RC_Sequence;
        private System.Windows.Forms.GroupBox gb_RemoteSequence;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chk_MG_SetStandardDays;
        private ExoticControls.SplitButton sbtn_ImportExport;
        private System.Windows.Forms.ToolStripMenuItem hierKommenDiePunkteHinToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cms_ImportExport;
        private System.Windows.Forms.ToolStripMenuItem cms_Tray_AufwachzeitLöschen;
        private System.Windows.Forms.ToolStripMenuItem aufwachzeitLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cms_Tray_JetztHerunterfahren;
        private System.Windows.Forms.ToolStripMenuItem einstellungsverzeichnisToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Button btn_PX_Helper;
        private u_Grabber.Frame frame1;
        private u_Grabber.Frame frame2;
        private u_Grabber.Frame frame3;
        private System.Windows.Forms.ListBox lb_VariablenNachbearbeitung;
        private System.Windows.Forms.Button btn_VariablenNachbearbeitung;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Button btn_VariablenShow;
        private System.Windows.Forms.ListBox lb_Variablen;
        private PopupControl.ComboBox comboBox1;
        private PopupControl.PopupComboBox popupComboBox1;
        private System.Windows.Forms.ToolStripMenuItem einstellungenJetztSpeichernToolStripMenuItem;
        private System.Windows.Forms.TextBox tb_WebServer_control_body;
        public System.Windows.Forms.CheckBox cb_WebServer_Control;
        /// <summary>
        /// Public NumericUpDown fields share the Value range rule: other classes that set Value
        /// must stay between Minimum and Maximum or the setter throws.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nud_Webserver_LoginTimeout;
        private System.Windows.Forms.Label label82;
        public System.Windows.Forms.TextBox tb_WebServer_pw;
        private System.Windows.Forms.Label label81;
        public System.Windows.Forms.CheckBox cb_TimerVor_RestartDBox;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.ToolStripMenuItem jetztHerunterfahrenToolStripMenuItem;
        /// <summary>
        /// Public RadioButtons in one container exclude each other; reading Checked on both gives
        /// at most one true when AutoCheck is on.
        /// </summary>
        public System.Windows.Forms.RadioButton rb_Energie_Suspend;
        public System.Windows.Forms.CheckBox chk_Energie_SetData;
        public System.Windows.Forms.RadioButton rb_Energie_Hibernate;
        private System.Windows.Forms.Button btn_Energie_NeuerTask;
        private System.Windows.Forms.Button btn_Energie_SetFirst;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.ToolStripMenuItem pCStandbyNachAufnahmeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem energieToolStripMenuItem;
        private System.Windows.Forms.Button btn_Energie_ReReadStartTimes;
        public System.Windows.Forms.NumericUpDown nud_Energie_SystemFreizeit;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Timer t_AfterRecord;
        public System.Windows.Forms.CheckBox cb_TimerVor_SetBoxStandBy;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Termin;
        private System.Windows.Forms.DataGridViewTextBoxColumn PC_Start;
        /// <summary>
        /// A DataGridViewCheckBoxColumn cell holds a bool, or CheckState when ThreeState is set,
        /// and a click is stored as the cell value only after the cell leaves edit mode or
        /// CommitEdit is called.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_StartUp;
        public System.Windows.Forms.CheckBox chk_Energie_Standby;
        public System.Windows.Forms.NumericUpDown nud_Energie_Aufwachzeit;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Button btn_Energie_CheckStandby;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox gb_Energie_PC;
        public System.Windows.Forms.TabPage tp_Optionen_11;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread; RunWorkerAsync while IsBusy is
        /// true throws InvalidOperationException, CancelAsync only sets CancellationPending for
        /// DoWork to poll, and ProgressChanged and RunWorkerCompleted return on the thread that
        /// started the worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgw_VLCLiveView;
        private System.Windows.Forms.ToolStripMenuItem neustartenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem webServerToolStripMenuItem;
        private System.Windows.Forms.LinkLabel ll_LiveView;
        /// <summary>
        /// TreeView nodes are reached through Nodes and SelectedNode; SelectedNode is null when
        /// nothing is selected, and Tag is the usual slot for data attached to a node.
        /// </summary>
        public System.Windows.Forms.TreeView tv_Sender;
        public UC_FileSelectTextBox tb_udrec_Optionen_FolderFB;
        private System.Windows.Forms.Label lbl_FileName_PreviewFB;
        public System.Windows.Forms.GroupBox gb_AufnahmeVerzeichnisFB;
        public System.Windows.Forms.GroupBox gb_AufnahmeDateiname;
        private System.Windows.Forms.ToolStripMenuItem löscheStartUndEndeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem setzeTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setzeEndeAufToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setzeStartAufToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cms_EPGList;
        private System.Windows.Forms.Button btn_GantChartUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoxIP;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Button btn_GantChartShow2;
        private System.Windows.Forms.Button btn_GantChartShow1;
        private System.Windows.Forms.DateTimePicker dtp_GantChart;
        /// <summary>
        /// internal makes this control reachable from any class in the same assembly, not only from
        /// MainForm, while private fields stay within the partial class.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown nud_GantChart;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label76;
        internal GanttChart ganttChart1;
        private System.Windows.Forms.TabPage tp_OpenUI_14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Ausführen;
        private System.Windows.Forms.Label label73;
        public System.Windows.Forms.NumericUpDown nud_WebServerRefresh;
        private System.Windows.Forms.RichTextBox rtf_WebServer;
        public System.Windows.Forms.TabPage tp_Optionen_10;
        public System.Windows.Forms.NumericUpDown nud_WebServerPort;
        public System.Windows.Forms.CheckBox cb_Webserver;
        private System.Windows.Forms.ToolStripMenuItem onlineDokumentationToolStripMenuItem;
        public System.Windows.Forms.CheckBox cb_DB_CheckRecordFiles;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDatei;
        /// <summary>
        /// A ListView shows columns only when View is Details; each ColumnHeader declared nearby
        /// becomes a column only once added to the view's Columns collection.
        /// </summary>
        private System.Windows.Forms.ListView lv_DB;
        private System.Windows.Forms.TabPage tp_DB_info_5;
        /// <summary>
        /// SplitContainer keeps two panels; SplitterDistance is measured in pixels from the left or
        /// top edge depending on Orientation.
        /// </summary>
        private System.Windows.Forms.SplitContainer sc_DB;
        private System.Windows.Forms.Button btn_DB_Play;
        private System.Windows.Forms.Button btn_DB_OpenDir;
        private System.Windows.Forms.Button btn_FTP_CreateDirectory;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Button btn_FTP_Rename;
        /// <summary>
        /// This timer also runs on the UI thread, so anything its Tick handler does over the
        /// network blocks painting and input until it returns.
        /// </summary>
        private System.Windows.Forms.Timer t_FTP_Ping;
        private System.Windows.Forms.ColumnHeader ch_Type;
        private System.Windows.Forms.ToolStripButton FTPActionCancel;
        private System.Windows.Forms.ColumnHeader ch_Date;
        private System.Windows.Forms.ColumnHeader ch_FullName;
        private System.Windows.Forms.ColumnHeader ch_Rights;
        private System.Windows.Forms.ColumnHeader ch_FileSize;
        private System.Windows.Forms.ColumnHeader ch_FileName;
        /// <summary>
        /// The column order of a details ListView sets the SubItems order: SubItems[0] is the item
        /// text and each later index matches the next column.
        /// </summary>
        private System.Windows.Forms.ListView lv_FTPFileList;
        private System.Windows.Forms.TreeView tv_FTPDirectoryList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem cms_tray_DBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn pmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn vtxt;
        private System.Windows.Forms.DataGridViewTextBoxColumn apid3;
        private System.Windows.Forms.DataGridViewTextBoxColumn apid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn apid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn vpid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sofort_verbinden;
        public System.Windows.Forms.CheckBox cb_WarnSpaceLeft;
        /// <summary>
        /// TrackBar.Value is an int clamped by Minimum and Maximum, and assigning outside that
        /// range throws ArgumentOutOfRangeException, the same as a NumericUpDown.
        /// </summary>
        public System.Windows.Forms.TrackBar nud_tb_DataRate;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label48;
        public System.Windows.Forms.TextBox tb_Option_ParameterRegStart;
        public System.Windows.Forms.CheckBox cb_RegStart;
        private System.Windows.Forms.Label label34;
        public System.Windows.Forms.GroupBox gb_Autostart;
        public System.Windows.Forms.CheckBox cb_XtoTray;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_ClearFSW;
        private System.Windows.Forms.Button btn_ShowLog;
        private System.Windows.Forms.Button btn_ShowFSW;
        /// <summary>
        /// ImageList images are picked by index or key; an ImageIndex past the list count or an
        /// unknown key shows no image instead of raising an error.
        /// </summary>
        private System.Windows.Forms.ImageList il_fsw;
        private System.Windows.Forms.ColumnHeader cSize;
        private System.Windows.Forms.ColumnHeader cPath;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.ListView lv_fsw;
        public System.Windows.Forms.CheckBox cb_CheckRecordDirectory;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_ComLog_loeschen;
        private System.Windows.Forms.Button btn_ComLog_kopieren;
        private System.Windows.Forms.Button btn_ComLog_Save;
        /// <summary>
        /// For these public ComboBoxes, Text may hold typed text that is not in Items when
        /// DropDownStyle allows editing, so parsing it can fail on user input.
        /// </summary>
        public System.Windows.Forms.ComboBox tb_ComName;
        public System.Windows.Forms.ComboBox cmb_ComBaud;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.ListBox lb_ComLog;
        public System.Windows.Forms.CheckBox cb_ActivateCom;
        public System.Windows.Forms.GroupBox gb_ComPort;
        /// <summary>
        /// SerialPort.DataReceived is raised on a secondary thread, so a handler that writes to
        /// lb_ComLog or other controls must marshal to the UI thread; Open throws if the port is
        /// missing or already in use.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button btn_ComPort;
        public System.Windows.Forms.ToolStripButton tsbtn_CheckBoxGui;
        private System.Windows.Forms.TextBox tb_MG_Search;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDP;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Record;
        /// <summary>
        /// This worker follows the same rules as the other BackgroundWorker fields: one run at a
        /// time, results delivered through RunWorkerCompleted, and exceptions from DoWork arrive in
        /// its Error property instead of being thrown.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgw_Record;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn telnet_passwort;
        private System.Windows.Forms.DataGridViewTextBoxColumn telnet_user;
        private System.Windows.Forms.DataGridViewTextBoxColumn ip;
        /// <summary>
        /// Each DataGridViewTextBoxColumn declared nearby shows cell values through ToString; a
        /// null or DBNull value appears as an empty cell.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_dbox;
        private System.Windows.Forms.Button btn_log_speichern;
        public System.Windows.Forms.CheckBox cb_ShowInTray;
        private System.Windows.Forms.ToolStripMenuItem komplettToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pidsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem streaminfoToolStripMenuItem;
        public System.Windows.Forms.GroupBox gb_TimerVor_PidSelect;
        public System.Windows.Forms.CheckBox chk_TimerVor_audio1;
        public System.Windows.Forms.CheckBox chk_TimerVor_audio2;
        public System.Windows.Forms.CheckBox chk_TimerVor_audio3;
        public System.Windows.Forms.CheckBox chk_TimerVor_vtxt;
        public System.Windows.Forms.CheckBox chk_TimerVor_pmt;
        public System.Windows.Forms.CheckBox chk_TimerVor_PidsAlle;
        public System.Windows.Forms.CheckBox cb_ss_AddToDB;
        private System.Windows.Forms.ComboBox cmb_DB_Neu_Sender;
        /// <summary>
        /// DateTimePicker.Value must lie between MinDate and MaxDate, and assigning outside them
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtp_DB_Neu_Start;
        private System.Windows.Forms.TextBox tb_DB_Neu_Sendung;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Button btn_DB_Neu;
        private System.Windows.Forms.TabPage tp_DB_info_4;
        private System.Windows.Forms.ToolStripMenuItem standardeinstellungenWiederherstellenToolStripMenuItem;
        private System.Windows.Forms.TextBox tb_DB_Sender;
        private System.Windows.Forms.CheckBox cb_DB_Zweikanal;
        private System.Windows.Forms.Label label66;
        /// <summary>
        /// TabControl selection moves through SelectedIndex or SelectedTab; a TabPage is not hidden
        /// by its Visible property, only by removing it from TabPages and adding it back later.
        /// </summary>
        private System.Windows.Forms.TabControl tc_DB;
        private System.Windows.Forms.TabPage tp_DB_info_1;
        private System.Windows.Forms.TextBox tb_DB_Episode;
        private System.Windows.Forms.TextBox tb_DB_Genre;
        private System.Windows.Forms.TextBox tb_DB_Darsteller;
        private System.Windows.Forms.TextBox tb_DB_Regie;
        private System.Windows.Forms.TextBox tb_DB_Jahr;
        private System.Windows.Forms.TextBox tb_DB_Laenge;
        private System.Windows.Forms.TabPage tp_DB_info_2;
        private System.Windows.Forms.CheckBox cb_DB_DolbyDigital;
        private System.Windows.Forms.CheckBox cb_DB_DolbySorround;
        private System.Windows.Forms.CheckBox cb_DB_Stereo;
        private System.Windows.Forms.CheckBox cb_DB_Mono;
        private System.Windows.Forms.GroupBox gb_DB_Bildformat;
        private System.Windows.Forms.RadioButton rb_DB_Bild16zu9;
        private System.Windows.Forms.RadioButton rb_DB_Bild4zu3;
        private System.Windows.Forms.TabPage tp_DB_info_3;
        private System.Windows.Forms.TextBox tb_DB_Inhalt;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridView dgv_DB_StartSendung;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridView dgv_Sender_DB;
        private System.Windows.Forms.LinkLabel ll_SaveEPG;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Button btn_MG_SaveChannelName2ChannelID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSenderName;
        private System.Windows.Forms.Button btn_MG_ChannelName2ChannelID;
        private System.Windows.Forms.DataGridView dgv_MG_Sender2EPGChannelID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPGChannelid;
        public System.Windows.Forms.TextBox tb_MG_Downloadadress;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tb_MG_Episode;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox tb_MG_Genre;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Button btn_MG_Download;
        private System.Windows.Forms.Button btn_MG_FromFile;
        private System.Windows.Forms.CheckBox cb_MG_Mono;
        private System.Windows.Forms.CheckBox cb_MG_Stereo;
        private System.Windows.Forms.CheckBox cb_MG_Zweikanal;
        private System.Windows.Forms.CheckBox cb_MG_DolbySorround;
        private System.Windows.Forms.CheckBox cb_MG_DolbyDigital;
        private System.Windows.Forms.RadioButton rb_MG_Bild4zu3;
        private System.Windows.Forms.RadioButton rb_MG_Bild16zu9;
        private System.Windows.Forms.GroupBox gb_MG_Bildformat;
        private System.Windows.Forms.TabPage tp_MG_info_2;
        private System.Windows.Forms.TabPage tp_MG_info_1;
        private System.Windows.Forms.TabControl tc_MG_info;
        private System.Windows.Forms.TabPage tp_MG_info_3;
        private System.Windows.Forms.TextBox tb_MG_Ende;
        private System.Windows.Forms.TextBox tb_MG_Laenge;
        private System.Windows.Forms.TextBox tb_MG_jahr;
        private System.Windows.Forms.TextBox tb_MG_Regie;
        private System.Windows.Forms.TextBox tb_MG_Darsteller;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tb_MG_Inhalt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridView dgv_MG_StartSendung;
        private System.Windows.Forms.TabPage tp_OpenUI_13;
        private System.Windows.Forms.TabPage tp_DB_Aufnahmen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSender;
        private System.Windows.Forms.TabPage tp_DB_MovieGuide;
        private System.Windows.Forms.TabControl tc_Database;
        private System.Windows.Forms.DataGridView dgv_sender_mg;
        /// <summary>
        /// Work for this worker runs off the UI thread as well, so results meant for grids or text
        /// boxes are applied in RunWorkerCompleted or ProgressChanged rather than in DoWork.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgw_MovieGuide;
        private System.Windows.Forms.Label label49;
        public System.Windows.Forms.TabPage tp_Optionen_9;
        public System.Windows.Forms.CheckBox cb_TimerVor_WriteIdd;
        public System.Windows.Forms.GroupBox gb_TimerVor_udrecSetting;
        public System.Windows.Forms.CheckBox cb_ss_WriteTxt;
        public System.Windows.Forms.CheckBox cb_ss_WriteXml;
        public System.Windows.Forms.RadioButton rb_ss_FormatPES;
        public System.Windows.Forms.RadioButton rb_ss_FormatES;
        public System.Windows.Forms.CheckBox cb_ss_WriteInfoIdd;
        public System.Windows.Forms.GroupBox gb_ss_Format;
        private System.Windows.Forms.Button btn_LastRecordDir;
        public System.Windows.Forms.CheckBox cb_ZapAnnounce;
        public System.Windows.Forms.CheckBox cb_DateinameBoxKonform;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.NumericUpDown nud_DBoxTimeOut;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cms_Tray_Record;
        private System.Windows.Forms.ToolStripMenuItem cms_Tray_Stop;
        public System.Windows.Forms.TextBox tb_NBArguments;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private u_Grabber.UC_FileSelectTextBox tb_NBPathProgram;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pESModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sPTSModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playBackModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem softStandbyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ausschaltenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem neustartenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standbyRebootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wiedergabemodusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ausschaltenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einschaltenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entsperrenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sperrenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fernbedienungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boxsteuerungToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtn_LoadEPG;
        public System.Windows.Forms.CheckBox cb_SendMessages;
        public System.Windows.Forms.CheckBox cb_ShowDebugLog;
        public System.Windows.Forms.CheckBox cb_ShowLogWindow;
        public System.Windows.Forms.CheckBox cb_TrayMessage;
        public System.Windows.Forms.TextBox tb_StreamingserverStopMess;
        private System.Windows.Forms.Label label44;
        public System.Windows.Forms.TextBox tb_StreamingserverStartMess;
        private System.Windows.Forms.Label label40;
        public System.Windows.Forms.TextBox tb_RecordStartMess;
        public System.Windows.Forms.TextBox tb_RecordEndMess;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label39;
        public System.Windows.Forms.TabPage tp_Optionen_8;
        private System.Windows.Forms.Label label37;
        public System.Windows.Forms.NumericUpDown nud_ActionBevoreTime;
        private System.Windows.Forms.Label label38;
        /// <summary>
        /// Public SplitContainer, so other classes can move the splitter or collapse a panel
        /// through Panel1Collapsed and Panel2Collapsed.
        /// </summary>
        public System.Windows.Forms.SplitContainer sc_ProgrammTab;
        private System.Windows.Forms.ToolStripButton tsb_Add10min;
        private System.Windows.Forms.GroupBox gb_DBox_Setting;
        internal System.Windows.Forms.GroupBox gb_ugrabber_gui;
        public System.Windows.Forms.NumericUpDown nud_Sofortaufnahme_Timer;
        private System.Windows.Forms.Label label33;
        public System.Windows.Forms.GroupBox gb_Sofortaufnahme;
        public System.Windows.Forms.CheckBox cb_TimerVor_EPGtxt;
        public System.Windows.Forms.CheckBox cb_TimerVor_EPGxml;
        public System.Windows.Forms.CheckBox cb_TimerVor_Log;
        public System.Windows.Forms.GroupBox gb_TimerVor_Infos;
        public System.Windows.Forms.CheckBox cb_TimerVor_SwitchBoxToPES;
        public System.Windows.Forms.RadioButton rb_TimerVor_RecordES;
        public System.Windows.Forms.RadioButton rb_TimerVor_RecordPES;
        public System.Windows.Forms.CheckBox cb_TimerVor_SwitchBoxToSPTS;
        public System.Windows.Forms.RadioButton rb_TimerVor_RecordTS;
        public System.Windows.Forms.GroupBox gb_TimerVor_AufnahmeFormat;
        private System.Windows.Forms.Button btn_BoxTimerNeu;
        private System.Windows.Forms.Button btn_BoxTimerBearbeiten;
        private System.Windows.Forms.Button btn_BoxTimerLoeschen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndeZeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartZeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        /// <summary>
        /// The text columns declared above this grid are only column objects; the grid shows them
        /// only once they are added to its Columns collection.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_BoxTimer;
        private System.Windows.Forms.TabPage tp_OpenUI_12;
        private System.Windows.Forms.TabControl tc_Timer;
        private System.Windows.Forms.TabPage tp_Timer_Lokal;
        private System.Windows.Forms.TabPage tp_Timer_DBox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Aktiv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Art;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sender;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sendung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ende;
        private System.Windows.Forms.DataGridViewTextBoxColumn Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn Titel;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartZeitString;
        private System.Windows.Forms.DataGridView dgv_EPGList;
        /// <summary>
        /// OpenFileDialog.FileName is valid only after ShowDialog returns DialogResult.OK; on
        /// Cancel it keeps whatever it held before.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofd_Executable;
        /// <summary>
        /// A Process field holds a handle to one external program; reading HasExited or calling
        /// Kill before Start has run throws InvalidOperationException, and the handle stays open
        /// until Close or Dispose.
        /// </summary>
        private System.Diagnostics.Process p_vlc;
        private System.Windows.Forms.Label label31;
        private u_Grabber.UC_FileSelectTextBox tb_Optionen_PfadVLC;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TabPage tp_Optionen_7;
        private System.Windows.Forms.ToolStripButton tsb_RecordView;
        public System.Windows.Forms.RadioButton rb_TimerVor_UseKnownPids;
        public System.Windows.Forms.RadioButton rb_TimerVor_NoBoxTimer;
        public System.Windows.Forms.RadioButton rb_TimerVor_ReminderBoxTimer;
        public System.Windows.Forms.RadioButton rb_TimerVor_RecordBoxTimer;
        public System.Windows.Forms.NumericUpDown nud_TimerVor_ReminderTime;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.GroupBox gb_TimerVor_BoxTimer;
        public System.Windows.Forms.RadioButton rb_TimerVor_CheckAllPids;
        public System.Windows.Forms.GroupBox gb_TimerVor_PIDs;
        public System.Windows.Forms.CheckBox cb_TimerVor_LockRC;
        public System.Windows.Forms.CheckBox cb_TimerVor_RestartWebServer;
        public System.Windows.Forms.CheckBox cb_TimerVor_AddToDatabase;
        public System.Windows.Forms.CheckBox cb_TimerVor_SetAfterRecordTimer;
        public System.Windows.Forms.GroupBox gb_TimerVor_Funktionen;
        public System.Windows.Forms.NumericUpDown nud_TimerVor_Vorlauf;
        public System.Windows.Forms.NumericUpDown nud_TimerVor_Nachlauf;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.GroupBox gb_TimerVor_Allgemein;
        /// <summary>
        /// FileSystemWatcher raises events only while EnableRaisingEvents is true, on thread-pool
        /// threads unless SynchronizingObject is set; one file write can fire Changed several
        /// times, and a full internal buffer raises Error instead of the lost events.
        /// </summary>
        private System.IO.FileSystemWatcher fsw_RecordSize;
        private System.Windows.Forms.ToolStripStatusLabel slbl_FileSize;
        private System.Windows.Forms.TextBox tb_TelnetCommand;
        private System.Windows.Forms.Button btn_TelnetTrennen;
        private System.Windows.Forms.Button btn_TelnetSend;
        private System.Windows.Forms.Button btn_TelnetConnect;
        private System.Windows.Forms.TextBox tb_TelnetUser;
        private System.Windows.Forms.TextBox tb_TelnetPW;
        /// <summary>
        /// RichTextBox.AppendText adds text at the end and leaves earlier content in place; the box
        /// keeps every line until Clear is called or Text is replaced.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb_Telnet;
        private System.Windows.Forms.Button btn_TelnetClient;
        private System.Windows.Forms.ToolStripMenuItem prüfeAufNeueVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cms_Tray_Wiederherstellen;
        private System.Windows.Forms.ToolStripMenuItem cms_Tray_Beenden;
        /// <summary>
        /// This context menu acts as a tray menu only after it is assigned to the NotifyIcon's
        /// ContextMenuStrip property.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cms_TrayIcon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsb_RecordStop;
        private System.Windows.Forms.ToolStripButton tsb_RecordStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button btn_TimerNeu;
        private System.Windows.Forms.Button btn_TimerBearbeiten;
        private System.Windows.Forms.Button btn_TimerLoeschen;
        private System.Windows.Forms.Button btn_Debug_Test;
        private System.Windows.Forms.Button btn_Timer_Record;
        private System.Windows.Forms.DataGridView dgv_Timer;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem1;
        public System.Windows.Forms.ImageList ImageListIcon;
        /// <summary>
        /// A NotifyIcon stays in the notification area while Visible is true; if the process ends
        /// without hiding or disposing it, the icon lingers until the pointer passes over it.
        /// </summary>
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TextBox tb_ftp_pw;
        private System.Windows.Forms.TextBox tb_ftp_user;
        private System.Windows.Forms.Timer Timer10;
        private System.Windows.Forms.Label lbl_ss_Dateiname;
        /// <summary>
        /// DomainUpDown steps through its Items collection; SelectedIndex is -1 when Text does not
        /// match any item, so code must check before indexing.
        /// </summary>
        public System.Windows.Forms.DomainUpDown dud_ss_selectedbox;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox tb_RecordFileName;
        private System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ausschneidenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip cms_UnixEdit;
        public System.Windows.Forms.CheckBox cb_ss_udrec_log;
        public System.Windows.Forms.NumericUpDown nud_TCP_Port;
        public System.Windows.Forms.CheckBox cb_ss_start;
        private System.Windows.Forms.Timer StreamingServerTimer;
        private System.Windows.Forms.Label lbl_FileName_Preview;
        public u_Grabber.UC_FileSelectTextBox tb_udrec_Optionen_Folder;
        /// <summary>
        /// FolderBrowserDialog returns the chosen folder in SelectedPath only after ShowDialog
        /// returns OK.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog fbd_udrec;
        public System.Windows.Forms.GroupBox gb_AufnahmeVerzeichnis;
        private System.Windows.Forms.Button btn_EPG_RecordStart;
        private System.Windows.Forms.Button btn_FTP_Download;
        private System.Windows.Forms.Button btn_FTP_Upload;
        private System.Windows.Forms.Button btn_FTP_Delete;
        private System.Windows.Forms.Button btn_FTP_SetRights;
        private System.Windows.Forms.Button btn_FTP_Connect;
        private System.Windows.Forms.ToolStripMenuItem neuToolStripMenuItem;
        /// <summary>
        /// SaveFileDialog only returns a path; the file is written by whatever code then opens
        /// FileName, and OverwritePrompt decides whether the user is asked about an existing file.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog sfd_UnixEdit;
        private System.Windows.Forms.OpenFileDialog ofd_UnixEdit;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.GroupBox gb_StreamingServer;
        private System.Windows.Forms.ToolStripMenuItem ausschneidenToolStripMenuItem;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem öffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.MenuStrip ms_UnixEditMenu;
        private System.Windows.Forms.RichTextBox rtf_UnixEdit;
        private System.Windows.Forms.MenuStrip ms_Hauptmenu;
        /// <summary>
        /// Public status label, so any class holding the form can set its Text; from a worker
        /// thread this still has to go through Invoke on the form.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel slbl_error;
        private System.Windows.Forms.TabPage tp_Control_6;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RichTextBox rtf_AktuellerEPG;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbl_Info_Von;
        private System.Windows.Forms.Label lbl_Info_Bis;
        private System.Windows.Forms.Label lbl_Info_Dauer;
        private System.Windows.Forms.Button btn_WebIF;
        private System.Windows.Forms.Button btn_FTPClient;
        private System.Windows.Forms.Button btn_UNIXEdit;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// ToolStripComboBox wraps a ComboBox; its Items and SelectedIndex work the same way, with
        /// -1 when nothing is selected.
        /// </summary>
        internal System.Windows.Forms.ToolStripComboBox tscb_AktuellDBox;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripStatusLabel sl_Aktuelle_IP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TabPage tp_Optionen_6;
        private System.Windows.Forms.TabPage tp_Optionen_5;
        public System.Windows.Forms.TabPage tp_Optionen_4;
        public System.Windows.Forms.TabPage tp_Optionen_3;
        public System.Windows.Forms.TabPage tp_Optionen_2;
        private System.Windows.Forms.TabPage tp_Optionen_1;
        public System.Windows.Forms.TabControl tc_Optionen;
        private System.Windows.Forms.Button btn_Log_loeschen;
        private System.Windows.Forms.Button btn_Log_kopieren;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// lb_Log and lb_ComLog are internal, so other classes in the assembly can add log lines
        /// directly; each added entry stays in Items until it is removed.
        /// </summary>
        internal System.Windows.Forms.ListBox lb_Log;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TreeView tv_Optionen;
        /// <summary>
        /// A ToolTip shows text only for controls registered through SetToolTip; two ToolTip
        /// components can each hold different settings for delays and balloon style.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList il_Icon_1;
        private System.Windows.Forms.TabPage tp_OpenUI_11;
        private System.Windows.Forms.TabPage tp_OpenUI_10;
        private System.Windows.Forms.TabPage tp_OpenUI_9;
        private System.Windows.Forms.TabPage tp_OpenUI_8;
        private System.Windows.Forms.TabPage tp_OpenUI_7;
        private System.Windows.Forms.TabPage tp_OpenUI_6;
        private System.Windows.Forms.TabPage tp_OpenUI_5;
        private System.Windows.Forms.TabPage tp_OpenUI_4;
        private System.Windows.Forms.TabPage tp_OpenUI_3;
        private System.Windows.Forms.TabPage tp_OpenUI_2;
        private System.Windows.Forms.TabPage tp_OpenUI_1;
        private System.Windows.Forms.TabControl tc_OpenUI;
        private System.Windows.Forms.TabPage tp_Control_5;
        private System.Windows.Forms.TabPage tp_Control_4;
        private System.Windows.Forms.TabPage tp_Control_3;
        private System.Windows.Forms.TabPage tp_Control_2;
        private System.Windows.Forms.TabPage tp_Control_1;
        private System.Windows.Forms.TabControl tc_Control;
        private System.Windows.Forms.Panel pControl;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Declared with the DataAdapter base type, so without a cast only base members such as
        /// Fill(DataSet), which returns the number of rows added or refreshed, and Update(DataSet)
        /// are reachable.
        /// </summary>
        public System.Data.Common.DataAdapter da_pmg;

        #region Eigenschaften
        /// <summary>
        /// A TimeSpan field defaults to TimeSpan.Zero until something assigns it, so reading it
        /// early gives a zero-length span rather than an error.
        /// </summary>
        private TimeSpan TimerSpan;

        /// <summary>
        /// Both flags start false; ShowDebugLog is separate from the public CheckBox
        /// cb_ShowDebugLog, and one does not follow the other unless code copies the state.
        /// </summary>
        private bool ShowLog = false;

        private bool TimerDebugLog = false;
        private bool ShowDebugLog = false;

        // -- WebServer --
        private string WebServerShutdownAction = "";

        // FTP-Client
        public BytesRoad.Net.Ftp.FtpClient uFTPClient;
        private string FTPClientTempFile;

        /// <summary>
        /// Public and initialized to false; it holds the state apart from the CheckBox
        /// cb_UseWgetOnHD, so whichever one a reader uses must be kept in step by code.
        /// </summary>
        public bool m_UseWgetOnHD = false;

        /// <summary>
        /// A DataView is a live view over a DataTable: Sort and RowFilter change what it yields
        /// without copying rows, so index 0 of the view need not be index 0 of the table.
        /// </summary>
        public DataView dv_Timer;

        /// <summary>
        /// Both views reflect changes to their source tables at once; for example, rows added as
        /// 10:00 then 09:00 and viewed with Sort on start time give view index 0 as table row 1.
        /// </summary>
        public DataTable dt_AllTimerList;

        /// <summary>
        /// Because view and table indexes can differ, a row picked in a grid bound to this view
        /// should be resolved through DataRowView.Row, not by using the grid index on
        /// dt_AllTimerList.
        /// </summary>
        public DataView dv_AllTimerList;

        // Für den FTP-Client
        private ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// WriteLogFile defaults to false and LogMaxSize to 0, as C# gives unassigned bool and int
        /// fields those values.
        /// </summary>
        public bool WriteLogFile;

        public int LogMaxSize;

        #endregion
        /// <summary>
        /// The field initializer creates this connection before the constructor body runs, so it
        /// exists for the whole life of the form, with one instance per MainForm.
        /// </summary>
        private TelnetConnection telnet = new TelnetConnection();

        #region "Form: Events"
        /// <summary>
        /// Win32 returns true when the system supports hibernation and it is enabled; SetLastError
        /// lets Marshal.GetLastWin32Error report why a call failed.
        /// </summary>
        [DllImport("Powrprof", SetLastError = true)]
        public static extern bool IsPwrHibernateAllowed();

        /// <summary>
        /// Returns true when the hardware and power settings allow a sleep state; this can differ
        /// from the hibernate check above, so each needs its own call.
        /// </summary>
        [DllImport("Powrprof", SetLastError = true)]
        public static extern bool IsPwrSuspendAllowed();

        /// <summary>
        /// Locking is asynchronous in Win32, so the call returns before the lock screen appears;
        /// declared void, so no success value reaches the caller.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern void LockWorkStation();

        /// <summary>
        /// uFlags picks the action, such as 0 logoff, 1 shutdown, 2 reboot and 8 power off, with 4
        /// added to force it, so 1|4 = 5 forces a shutdown; nonzero means the request started, and
        /// shutdown or reboot needs the shutdown privilege.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int ExitWindowsEx(int uFlags, int dwReason);

        /// <summary>
        /// The low four bits of a WM_SYSCOMMAND wParam are used by Windows, so a WndProc test
        /// compares (wParam &amp; 0xFFF0) with SC_CLOSE; the title-bar close button, Alt+F4 and the
        /// system menu Close all send this command.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_CLOSE = 0xF060;
        #endregion

        #region "Form: Definitionen"

        #endregion

        #region "Form: Icons"
        /// <summary>
        /// Public and null until assigned, so code that draws with it must allow for a missing
        /// image.
        /// </summary>
        public Image NoLogoImage = null;
        #endregion

        #region "Klassenvariabeln"

        /// <summary>
        /// Typed as object, so readers must cast or test the stored type; it is null until
        /// something assigns it.
        /// </summary>
        public object udrecPriority;

        /// <summary>
        /// Starts as an empty string, so string operations on it are valid before any page text is
        /// assigned.
        /// </summary>
        private string m_WebServerPage = "";

        /// <summary>
        /// No initializer, so _content is null until assigned, unlike the two string fields above
        /// that start empty; Length or other member calls before assignment throw.
        /// </summary>
        private string _content;

        #endregion
    }
}
