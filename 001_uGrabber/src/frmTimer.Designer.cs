namespace u_Grabber
{
    partial class frmTimer
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tc_TimerWahl = new System.Windows.Forms.TabControl();
            this.gb_Info = new System.Windows.Forms.GroupBox();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.bt_TimerSave = new System.Windows.Forms.Button();
            this.bt_TimerCancel = new System.Windows.Forms.Button();
            this.tp_TimerAufnahme = new System.Windows.Forms.TabPage();
            this.tp_TimerProgramm = new System.Windows.Forms.TabPage();
            this.tp_TimerFunction = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Titel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_channel = new System.Windows.Forms.TextBox();
            this.btn_Senderliste = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_RecordStart = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_RecordEnd = new System.Windows.Forms.DateTimePicker();
            this.lLänge = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dud_DBoxIP = new System.Windows.Forms.DomainUpDown();
            this.rb_TV = new System.Windows.Forms.RadioButton();
            this.rb_Radio = new System.Windows.Forms.RadioButton();
            this.bt_erweitert = new System.Windows.Forms.Button();
            this.Interne = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.rb_TimerOnce = new System.Windows.Forms.RadioButton();
            this.rb_TimerRepeat = new System.Windows.Forms.RadioButton();
            this.clb_TimerRepeateCycle = new System.Windows.Forms.CheckedListBox();
            this.rb_NoBoxTimer = new System.Windows.Forms.RadioButton();
            this.rb_ReminderBoxTimer = new System.Windows.Forms.RadioButton();
            this.rb_RecordBoxTimer = new System.Windows.Forms.RadioButton();
            this.nud_ReminderTime = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_SetBoxStandBy = new System.Windows.Forms.CheckBox();
            this.rb_RecordTS = new System.Windows.Forms.RadioButton();
            this.rb_RecordPES = new System.Windows.Forms.RadioButton();
            this.rb_RecordES = new System.Windows.Forms.RadioButton();
            this.cb_SwitchBoxToSPTS = new System.Windows.Forms.CheckBox();
            this.cb_SwitchBoxToPES = new System.Windows.Forms.CheckBox();
            this.gb_PidSelect = new System.Windows.Forms.GroupBox();
            this.chk_PidsAlle = new System.Windows.Forms.CheckBox();
            this.chk_audio1 = new System.Windows.Forms.CheckBox();
            this.chk_audio2 = new System.Windows.Forms.CheckBox();
            this.chk_audio3 = new System.Windows.Forms.CheckBox();
            this.chk_vtxt = new System.Windows.Forms.CheckBox();
            this.chk_pmt = new System.Windows.Forms.CheckBox();
            this.cb_EPGtxt = new System.Windows.Forms.CheckBox();
            this.cb_EPGxml = new System.Windows.Forms.CheckBox();
            this.cb_Log = new System.Windows.Forms.CheckBox();
            this.cb_AddToDatabase = new System.Windows.Forms.CheckBox();
            this.cb_LockRC = new System.Windows.Forms.CheckBox();
            this.cb_SetAfterRecordTimer = new System.Windows.Forms.CheckBox();
            this.cb_RestartWebServer = new System.Windows.Forms.CheckBox();
            this.cb_RestartDBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_ChannelID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_EventID = new System.Windows.Forms.TextBox();
            this.rb_UseKnownPids = new System.Windows.Forms.RadioButton();
            this.rb_CheckAllPids = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mtb_videopid = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.mtb_audiopid1 = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mtb_audiopid2 = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.mtb_audiopid3 = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.mtb_vtxtpid = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.mtb_pmt = new System.Windows.Forms.MaskedTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_Program = new UC_FileSelectTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_Arguments = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_WorkingDir = new UC_FileSelectTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dtp_TimerProgStart = new System.Windows.Forms.DateTimePicker();
            this.btn_Erweiterte2 = new System.Windows.Forms.Button();
            this.tc_PE = new System.Windows.Forms.TabControl();
            this.tabPage26 = new System.Windows.Forms.TabPage();
            this.tabPage27 = new System.Windows.Forms.TabPage();
            this.cb_OwnProcess = new System.Windows.Forms.CheckBox();
            this.cb_ReportEnd = new System.Windows.Forms.CheckBox();
            this.label59 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label60 = new System.Windows.Forms.Label();
            this.cb_InternalFunctionList = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.dtp_StartFunction = new System.Windows.Forms.DateTimePicker();
            this.chk_DoTimerFunktionEvery = new System.Windows.Forms.CheckBox();
            this.bt_erweitert3 = new System.Windows.Forms.Button();
            this.tc_InternalFunction = new System.Windows.Forms.TabControl();
            this.tp_IF_Repeat = new System.Windows.Forms.TabPage();
            this.rb_IF_TimerOnce = new System.Windows.Forms.RadioButton();
            this.rb_IF_TimerRepeat = new System.Windows.Forms.RadioButton();
            this.clb_IF_TimerRepeateCycle = new System.Windows.Forms.CheckedListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label34 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.domainUpDown1 = new System.Windows.Forms.DomainUpDown();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.maskedTextBox2 = new System.Windows.Forms.MaskedTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.maskedTextBox3 = new System.Windows.Forms.MaskedTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.maskedTextBox4 = new System.Windows.Forms.MaskedTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.maskedTextBox5 = new System.Windows.Forms.MaskedTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.maskedTextBox6 = new System.Windows.Forms.MaskedTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.label54 = new System.Windows.Forms.Label();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.domainUpDown2 = new System.Windows.Forms.DomainUpDown();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.button6 = new System.Windows.Forms.Button();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.tabPage23 = new System.Windows.Forms.TabPage();
            this.tabPage24 = new System.Windows.Forms.TabPage();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.radioButton22 = new System.Windows.Forms.RadioButton();
            this.radioButton23 = new System.Windows.Forms.RadioButton();
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.maskedTextBox7 = new System.Windows.Forms.MaskedTextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.maskedTextBox8 = new System.Windows.Forms.MaskedTextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.maskedTextBox9 = new System.Windows.Forms.MaskedTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.maskedTextBox10 = new System.Windows.Forms.MaskedTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.maskedTextBox11 = new System.Windows.Forms.MaskedTextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.maskedTextBox12 = new System.Windows.Forms.MaskedTextBox();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.label36 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.button4 = new System.Windows.Forms.Button();
            this.tabPage25 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.label56 = new System.Windows.Forms.Label();
            this.dateTimePicker8 = new System.Windows.Forms.DateTimePicker();
            this.button8 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ofd_executable = new System.Windows.Forms.OpenFileDialog();
            this.tc_TimerWahl.SuspendLayout();
            this.gb_Info.SuspendLayout();
            this.tp_TimerAufnahme.SuspendLayout();
            this.tp_TimerProgramm.SuspendLayout();
            this.tp_TimerFunction.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Interne.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ReminderTime)).BeginInit();
            this.gb_PidSelect.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tc_PE.SuspendLayout();
            this.tabPage26.SuspendLayout();
            this.tabPage27.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tc_InternalFunction.SuspendLayout();
            this.tp_IF_Repeat.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.tabPage23.SuspendLayout();
            this.tabPage24.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.tabPage21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage25.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_TimerWahl
            // 
            this.tc_TimerWahl.Controls.Add(this.tp_TimerAufnahme);
            this.tc_TimerWahl.Controls.Add(this.tp_TimerProgramm);
            this.tc_TimerWahl.Controls.Add(this.tp_TimerFunction);
            this.tc_TimerWahl.SelectedIndex = 0;
            this.tc_TimerWahl.Location = new System.Drawing.Point(4, 4);
            this.tc_TimerWahl.Name = "tc_TimerWahl";
            this.tc_TimerWahl.Size = new System.Drawing.Size(672, 324);
            this.tc_TimerWahl.TabIndex = 0;
            this.tc_TimerWahl.SelectedIndexChanged += new System.EventHandler(this.Tc_TimerWahlSelectedIndexChanged);
            // 
            // gb_Info
            // 
            this.gb_Info.Controls.Add(this.lbl_Info);
            this.gb_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_Info.Location = new System.Drawing.Point(4, 338);
            this.gb_Info.Name = "gb_Info";
            this.gb_Info.Size = new System.Drawing.Size(476, 30);
            this.gb_Info.TabIndex = 1;
            this.gb_Info.Text = "";
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoEllipsis = true;
            this.lbl_Info.Location = new System.Drawing.Point(6, 11);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(464, 16);
            this.lbl_Info.TabIndex = 0;
            this.lbl_Info.Text = "";
            // 
            // bt_TimerSave
            // 
            this.bt_TimerSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_TimerSave.Location = new System.Drawing.Point(488, 340);
            this.bt_TimerSave.Name = "bt_TimerSave";
            this.bt_TimerSave.Size = new System.Drawing.Size(90, 26);
            this.bt_TimerSave.TabIndex = 2;
            this.bt_TimerSave.Text = "&Speichern";
            this.bt_TimerSave.Click += new System.EventHandler(this.Bt_TimerSaveClick);
            // 
            // bt_TimerCancel
            // 
            this.bt_TimerCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_TimerCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_TimerCancel.Location = new System.Drawing.Point(584, 340);
            this.bt_TimerCancel.Name = "bt_TimerCancel";
            this.bt_TimerCancel.Size = new System.Drawing.Size(90, 26);
            this.bt_TimerCancel.TabIndex = 3;
            this.bt_TimerCancel.Text = "&Abbrechen";
            // 
            // tp_TimerAufnahme
            // 
            this.tp_TimerAufnahme.Controls.Add(this.panel1);
            this.tp_TimerAufnahme.Location = new System.Drawing.Point(4, 22);
            this.tp_TimerAufnahme.Name = "tp_TimerAufnahme";
            this.tp_TimerAufnahme.Size = new System.Drawing.Size(664, 298);
            this.tp_TimerAufnahme.TabIndex = 0;
            this.tp_TimerAufnahme.Text = "Aufnahme";
            // 
            // tp_TimerProgramm
            // 
            this.tp_TimerProgramm.Controls.Add(this.panel2);
            this.tp_TimerProgramm.Location = new System.Drawing.Point(4, 22);
            this.tp_TimerProgramm.Name = "tp_TimerProgramm";
            this.tp_TimerProgramm.Size = new System.Drawing.Size(664, 298);
            this.tp_TimerProgramm.TabIndex = 1;
            this.tp_TimerProgramm.Text = "Programm";
            // 
            // tp_TimerFunction
            // 
            this.tp_TimerFunction.Controls.Add(this.panel7);
            this.tp_TimerFunction.Location = new System.Drawing.Point(4, 22);
            this.tp_TimerFunction.Name = "tp_TimerFunction";
            this.tp_TimerFunction.Size = new System.Drawing.Size(664, 298);
            this.tp_TimerFunction.TabIndex = 2;
            this.tp_TimerFunction.Text = "Interne Funktion";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tb_Titel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tb_channel);
            this.panel1.Controls.Add(this.btn_Senderliste);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtp_RecordStart);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtp_RecordEnd);
            this.panel1.Controls.Add(this.lLänge);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dud_DBoxIP);
            this.panel1.Controls.Add(this.rb_TV);
            this.panel1.Controls.Add(this.rb_Radio);
            this.panel1.Controls.Add(this.bt_erweitert);
            this.panel1.Controls.Add(this.Interne);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 298);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sendung:";
            // 
            // tb_Titel
            // 
            this.tb_Titel.Location = new System.Drawing.Point(84, 8);
            this.tb_Titel.Name = "tb_Titel";
            this.tb_Titel.Size = new System.Drawing.Size(460, 20);
            this.tb_Titel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Sender:";
            // 
            // tb_channel
            // 
            this.tb_channel.Location = new System.Drawing.Point(84, 34);
            this.tb_channel.Name = "tb_channel";
            this.tb_channel.Size = new System.Drawing.Size(376, 20);
            this.tb_channel.TabIndex = 3;
            this.tb_channel.TextChanged += new System.EventHandler(this.Tb_channelTextChanged);
            // 
            // btn_Senderliste
            // 
            this.btn_Senderliste.Location = new System.Drawing.Point(466, 33);
            this.btn_Senderliste.Name = "btn_Senderliste";
            this.btn_Senderliste.Size = new System.Drawing.Size(78, 22);
            this.btn_Senderliste.TabIndex = 4;
            this.btn_Senderliste.Text = "&Liste...";
            this.btn_Senderliste.Click += new System.EventHandler(this.Btn_SenderlisteClick);
            this.btn_Senderliste.EnabledChanged += new System.EventHandler(this.Btn_SenderlisteEnabledChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Beginn:";
            // 
            // dtp_RecordStart
            // 
            this.dtp_RecordStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_RecordStart.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtp_RecordStart.Location = new System.Drawing.Point(84, 60);
            this.dtp_RecordStart.Name = "dtp_RecordStart";
            this.dtp_RecordStart.Size = new System.Drawing.Size(150, 20);
            this.dtp_RecordStart.TabIndex = 6;
            this.dtp_RecordStart.ValueChanged += new System.EventHandler(this.Dtp_RecordStartValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "Ende:";
            // 
            // dtp_RecordEnd
            // 
            this.dtp_RecordEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_RecordEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtp_RecordEnd.Location = new System.Drawing.Point(84, 86);
            this.dtp_RecordEnd.Name = "dtp_RecordEnd";
            this.dtp_RecordEnd.Size = new System.Drawing.Size(150, 20);
            this.dtp_RecordEnd.TabIndex = 8;
            this.dtp_RecordEnd.ValueChanged += new System.EventHandler(this.Dtp_RecordStartValueChanged);
            // 
            // lLänge
            // 
            this.lLänge.Location = new System.Drawing.Point(240, 89);
            this.lLänge.Name = "lLänge";
            this.lLänge.Size = new System.Drawing.Size(144, 16);
            this.lLänge.TabIndex = 9;
            this.lLänge.Text = "Länge: 0 min.";
            this.lLänge.TextChanged += new System.EventHandler(this.LLängeTextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Box (IP):";
            // 
            // dud_DBoxIP
            // 
            this.dud_DBoxIP.Location = new System.Drawing.Point(84, 112);
            this.dud_DBoxIP.Name = "dud_DBoxIP";
            this.dud_DBoxIP.Size = new System.Drawing.Size(150, 20);
            this.dud_DBoxIP.TabIndex = 11;
            this.dud_DBoxIP.SelectedItemChanged += new System.EventHandler(this.Dud_DBoxIPSelectedItemChanged);
            // 
            // rb_TV
            // 
            this.rb_TV.Checked = true;
            this.rb_TV.Location = new System.Drawing.Point(240, 112);
            this.rb_TV.Name = "rb_TV";
            this.rb_TV.Size = new System.Drawing.Size(60, 20);
            this.rb_TV.TabIndex = 12;
            this.rb_TV.Text = "TV";
            // 
            // rb_Radio
            // 
            this.rb_Radio.Location = new System.Drawing.Point(304, 112);
            this.rb_Radio.Name = "rb_Radio";
            this.rb_Radio.Size = new System.Drawing.Size(80, 20);
            this.rb_Radio.TabIndex = 13;
            this.rb_Radio.Text = "Radio";
            // 
            // bt_erweitert
            // 
            this.bt_erweitert.Location = new System.Drawing.Point(8, 166);
            this.bt_erweitert.Name = "bt_erweitert";
            this.bt_erweitert.Size = new System.Drawing.Size(130, 24);
            this.bt_erweitert.TabIndex = 14;
            this.bt_erweitert.Click += new System.EventHandler(this.Bt_erweitertClick);
            this.bt_erweitert.Text = "Erweitert >>";
            // 
            // Interne
            // 
            this.Interne.Controls.Add(this.tabPage3);
            this.Interne.Controls.Add(this.tabPage4);
            this.Interne.Controls.Add(this.tabPage8);
            this.Interne.Controls.Add(this.tabPage1);
            this.Interne.Controls.Add(this.tabPage7);
            this.Interne.Controls.Add(this.tabPage5);
            this.Interne.Controls.Add(this.tabPage6);
            this.Interne.SelectedIndex = 0;
            this.Interne.Location = new System.Drawing.Point(4, 198);
            this.Interne.Name = "Interne";
            this.Interne.Size = new System.Drawing.Size(656, 96);
            this.Interne.TabIndex = 15;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.rb_TimerOnce);
            this.tabPage3.Controls.Add(this.rb_TimerRepeat);
            this.tabPage3.Controls.Add(this.clb_TimerRepeateCycle);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(648, 70);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Wiederholung";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.rb_NoBoxTimer);
            this.tabPage4.Controls.Add(this.rb_ReminderBoxTimer);
            this.tabPage4.Controls.Add(this.rb_RecordBoxTimer);
            this.tabPage4.Controls.Add(this.nud_ReminderTime);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.cb_SetBoxStandBy);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(648, 70);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Box-Timer";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.rb_RecordTS);
            this.tabPage8.Controls.Add(this.rb_RecordPES);
            this.tabPage8.Controls.Add(this.rb_RecordES);
            this.tabPage8.Controls.Add(this.cb_SwitchBoxToSPTS);
            this.tabPage8.Controls.Add(this.cb_SwitchBoxToPES);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(648, 70);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "Format";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb_PidSelect);
            this.tabPage1.Controls.Add(this.cb_EPGtxt);
            this.tabPage1.Controls.Add(this.cb_EPGxml);
            this.tabPage1.Controls.Add(this.cb_Log);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(648, 70);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Spuren/Dateien";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.cb_AddToDatabase);
            this.tabPage7.Controls.Add(this.cb_LockRC);
            this.tabPage7.Controls.Add(this.cb_SetAfterRecordTimer);
            this.tabPage7.Controls.Add(this.cb_RestartWebServer);
            this.tabPage7.Controls.Add(this.cb_RestartDBox);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(648, 70);
            this.tabPage7.TabIndex = 4;
            this.tabPage7.Text = "Optionen";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label7);
            this.tabPage5.Controls.Add(this.tb_ChannelID);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Controls.Add(this.tb_EventID);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(648, 70);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Kennungen";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.rb_UseKnownPids);
            this.tabPage6.Controls.Add(this.rb_CheckAllPids);
            this.tabPage6.Controls.Add(this.groupBox2);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(648, 70);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "PIDs";
            // 
            // rb_TimerOnce
            // 
            this.rb_TimerOnce.Checked = true;
            this.rb_TimerOnce.Location = new System.Drawing.Point(8, 6);
            this.rb_TimerOnce.Name = "rb_TimerOnce";
            this.rb_TimerOnce.Size = new System.Drawing.Size(126, 20);
            this.rb_TimerOnce.TabIndex = 0;
            this.rb_TimerOnce.Text = "Einmalig";
            // 
            // rb_TimerRepeat
            // 
            this.rb_TimerRepeat.Location = new System.Drawing.Point(8, 28);
            this.rb_TimerRepeat.Name = "rb_TimerRepeat";
            this.rb_TimerRepeat.Size = new System.Drawing.Size(126, 20);
            this.rb_TimerRepeat.TabIndex = 1;
            this.rb_TimerRepeat.Text = "Wiederholen am:";
            // 
            // clb_TimerRepeateCycle
            // 
            this.clb_TimerRepeateCycle.CheckOnClick = true;
            this.clb_TimerRepeateCycle.ColumnWidth = 100;
            this.clb_TimerRepeateCycle.MultiColumn = true;
            this.clb_TimerRepeateCycle.Items.AddRange(new object[] { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" });
            this.clb_TimerRepeateCycle.Location = new System.Drawing.Point(140, 2);
            this.clb_TimerRepeateCycle.Name = "clb_TimerRepeateCycle";
            this.clb_TimerRepeateCycle.Size = new System.Drawing.Size(420, 66);
            this.clb_TimerRepeateCycle.TabIndex = 2;
            this.clb_TimerRepeateCycle.SelectedIndexChanged += new System.EventHandler(this.Clb_TimerRepeateCycleSelectedIndexChanged);
            // 
            // rb_NoBoxTimer
            // 
            this.rb_NoBoxTimer.Checked = true;
            this.rb_NoBoxTimer.Location = new System.Drawing.Point(8, 4);
            this.rb_NoBoxTimer.Name = "rb_NoBoxTimer";
            this.rb_NoBoxTimer.Size = new System.Drawing.Size(200, 20);
            this.rb_NoBoxTimer.TabIndex = 0;
            this.rb_NoBoxTimer.Text = "Kein Timer auf der Box";
            // 
            // rb_ReminderBoxTimer
            // 
            this.rb_ReminderBoxTimer.Location = new System.Drawing.Point(8, 26);
            this.rb_ReminderBoxTimer.Name = "rb_ReminderBoxTimer";
            this.rb_ReminderBoxTimer.Size = new System.Drawing.Size(200, 20);
            this.rb_ReminderBoxTimer.TabIndex = 1;
            this.rb_ReminderBoxTimer.Text = "Erinnerung auf der Box";
            // 
            // rb_RecordBoxTimer
            // 
            this.rb_RecordBoxTimer.Location = new System.Drawing.Point(8, 48);
            this.rb_RecordBoxTimer.Name = "rb_RecordBoxTimer";
            this.rb_RecordBoxTimer.Size = new System.Drawing.Size(200, 20);
            this.rb_RecordBoxTimer.TabIndex = 2;
            this.rb_RecordBoxTimer.Text = "Aufnahme-Timer auf der Box";
            this.rb_RecordBoxTimer.CheckedChanged += new System.EventHandler(this.Rb_RecordBoxTimerCheckedChanged);
            // 
            // nud_ReminderTime
            // 
            this.nud_ReminderTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_ReminderTime.Location = new System.Drawing.Point(214, 26);
            this.nud_ReminderTime.Name = "nud_ReminderTime";
            this.nud_ReminderTime.Size = new System.Drawing.Size(48, 20);
            this.nud_ReminderTime.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(266, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Min. vor Beginn";
            // 
            // cb_SetBoxStandBy
            // 
            this.cb_SetBoxStandBy.Location = new System.Drawing.Point(420, 4);
            this.cb_SetBoxStandBy.Name = "cb_SetBoxStandBy";
            this.cb_SetBoxStandBy.Size = new System.Drawing.Size(200, 20);
            this.cb_SetBoxStandBy.TabIndex = 5;
            this.cb_SetBoxStandBy.Text = "Box danach in Standby";
            // 
            // rb_RecordTS
            // 
            this.rb_RecordTS.Checked = true;
            this.rb_RecordTS.Location = new System.Drawing.Point(8, 4);
            this.rb_RecordTS.Name = "rb_RecordTS";
            this.rb_RecordTS.Size = new System.Drawing.Size(190, 20);
            this.rb_RecordTS.TabIndex = 0;
            this.rb_RecordTS.Text = "TS (Transportstrom)";
            // 
            // rb_RecordPES
            // 
            this.rb_RecordPES.Location = new System.Drawing.Point(8, 26);
            this.rb_RecordPES.Name = "rb_RecordPES";
            this.rb_RecordPES.Size = new System.Drawing.Size(190, 20);
            this.rb_RecordPES.TabIndex = 1;
            this.rb_RecordPES.Text = "PES (Paketströme)";
            // 
            // rb_RecordES
            // 
            this.rb_RecordES.Location = new System.Drawing.Point(8, 48);
            this.rb_RecordES.Name = "rb_RecordES";
            this.rb_RecordES.Size = new System.Drawing.Size(190, 20);
            this.rb_RecordES.TabIndex = 2;
            this.rb_RecordES.Text = "ES (Elementarströme)";
            // 
            // cb_SwitchBoxToSPTS
            // 
            this.cb_SwitchBoxToSPTS.Location = new System.Drawing.Point(220, 4);
            this.cb_SwitchBoxToSPTS.Name = "cb_SwitchBoxToSPTS";
            this.cb_SwitchBoxToSPTS.Size = new System.Drawing.Size(220, 20);
            this.cb_SwitchBoxToSPTS.TabIndex = 3;
            this.cb_SwitchBoxToSPTS.Text = "Box auf SPTS umschalten";
            // 
            // cb_SwitchBoxToPES
            // 
            this.cb_SwitchBoxToPES.Location = new System.Drawing.Point(220, 26);
            this.cb_SwitchBoxToPES.Name = "cb_SwitchBoxToPES";
            this.cb_SwitchBoxToPES.Size = new System.Drawing.Size(220, 20);
            this.cb_SwitchBoxToPES.TabIndex = 4;
            this.cb_SwitchBoxToPES.Text = "Box auf PES umschalten";
            // 
            // gb_PidSelect
            // 
            this.gb_PidSelect.Controls.Add(this.chk_PidsAlle);
            this.gb_PidSelect.Controls.Add(this.chk_audio1);
            this.gb_PidSelect.Controls.Add(this.chk_audio2);
            this.gb_PidSelect.Controls.Add(this.chk_audio3);
            this.gb_PidSelect.Controls.Add(this.chk_vtxt);
            this.gb_PidSelect.Controls.Add(this.chk_pmt);
            this.gb_PidSelect.Location = new System.Drawing.Point(4, 0);
            this.gb_PidSelect.Name = "gb_PidSelect";
            this.gb_PidSelect.Size = new System.Drawing.Size(330, 68);
            this.gb_PidSelect.TabIndex = 0;
            this.gb_PidSelect.Text = "Aufzunehmende Spuren";
            // 
            // chk_PidsAlle
            // 
            this.chk_PidsAlle.Location = new System.Drawing.Point(8, 18);
            this.chk_PidsAlle.Name = "chk_PidsAlle";
            this.chk_PidsAlle.Size = new System.Drawing.Size(100, 20);
            this.chk_PidsAlle.TabIndex = 0;
            this.chk_PidsAlle.Text = "Alle";
            this.chk_PidsAlle.CheckedChanged += new System.EventHandler(this.Chk_PidsAlleCheckedChanged);
            // 
            // chk_audio1
            // 
            this.chk_audio1.Location = new System.Drawing.Point(114, 18);
            this.chk_audio1.Name = "chk_audio1";
            this.chk_audio1.Size = new System.Drawing.Size(100, 20);
            this.chk_audio1.TabIndex = 1;
            this.chk_audio1.Text = "Audio 1";
            // 
            // chk_audio2
            // 
            this.chk_audio2.Location = new System.Drawing.Point(220, 18);
            this.chk_audio2.Name = "chk_audio2";
            this.chk_audio2.Size = new System.Drawing.Size(100, 20);
            this.chk_audio2.TabIndex = 2;
            this.chk_audio2.Text = "Audio 2";
            // 
            // chk_audio3
            // 
            this.chk_audio3.Location = new System.Drawing.Point(8, 42);
            this.chk_audio3.Name = "chk_audio3";
            this.chk_audio3.Size = new System.Drawing.Size(100, 20);
            this.chk_audio3.TabIndex = 3;
            this.chk_audio3.Text = "Audio 3";
            // 
            // chk_vtxt
            // 
            this.chk_vtxt.Location = new System.Drawing.Point(114, 42);
            this.chk_vtxt.Name = "chk_vtxt";
            this.chk_vtxt.Size = new System.Drawing.Size(100, 20);
            this.chk_vtxt.TabIndex = 4;
            this.chk_vtxt.Text = "Videotext";
            // 
            // chk_pmt
            // 
            this.chk_pmt.Location = new System.Drawing.Point(220, 42);
            this.chk_pmt.Name = "chk_pmt";
            this.chk_pmt.Size = new System.Drawing.Size(100, 20);
            this.chk_pmt.TabIndex = 5;
            this.chk_pmt.Text = "PMT";
            // 
            // cb_EPGtxt
            // 
            this.cb_EPGtxt.Location = new System.Drawing.Point(344, 4);
            this.cb_EPGtxt.Name = "cb_EPGtxt";
            this.cb_EPGtxt.Size = new System.Drawing.Size(216, 20);
            this.cb_EPGtxt.TabIndex = 1;
            this.cb_EPGtxt.Text = "EPG als Textdatei";
            // 
            // cb_EPGxml
            // 
            this.cb_EPGxml.Location = new System.Drawing.Point(344, 26);
            this.cb_EPGxml.Name = "cb_EPGxml";
            this.cb_EPGxml.Size = new System.Drawing.Size(216, 20);
            this.cb_EPGxml.TabIndex = 2;
            this.cb_EPGxml.Text = "EPG als XML-Datei";
            // 
            // cb_Log
            // 
            this.cb_Log.Location = new System.Drawing.Point(344, 48);
            this.cb_Log.Name = "cb_Log";
            this.cb_Log.Size = new System.Drawing.Size(216, 20);
            this.cb_Log.TabIndex = 3;
            this.cb_Log.Text = "udrec-Protokoll schreiben";
            // 
            // cb_AddToDatabase
            // 
            this.cb_AddToDatabase.Location = new System.Drawing.Point(8, 4);
            this.cb_AddToDatabase.Name = "cb_AddToDatabase";
            this.cb_AddToDatabase.Size = new System.Drawing.Size(310, 20);
            this.cb_AddToDatabase.TabIndex = 0;
            this.cb_AddToDatabase.Text = "In die Aufnahme-Datenbank eintragen";
            // 
            // cb_LockRC
            // 
            this.cb_LockRC.Location = new System.Drawing.Point(8, 26);
            this.cb_LockRC.Name = "cb_LockRC";
            this.cb_LockRC.Size = new System.Drawing.Size(310, 20);
            this.cb_LockRC.TabIndex = 1;
            this.cb_LockRC.Text = "Fernbedienung während der Aufnahme sperren";
            // 
            // cb_SetAfterRecordTimer
            // 
            this.cb_SetAfterRecordTimer.Location = new System.Drawing.Point(8, 48);
            this.cb_SetAfterRecordTimer.Name = "cb_SetAfterRecordTimer";
            this.cb_SetAfterRecordTimer.Size = new System.Drawing.Size(310, 20);
            this.cb_SetAfterRecordTimer.TabIndex = 2;
            this.cb_SetAfterRecordTimer.Text = "Danach Nachbearbeitungs-Timer setzen";
            // 
            // cb_RestartWebServer
            // 
            this.cb_RestartWebServer.Location = new System.Drawing.Point(330, 4);
            this.cb_RestartWebServer.Name = "cb_RestartWebServer";
            this.cb_RestartWebServer.Size = new System.Drawing.Size(310, 20);
            this.cb_RestartWebServer.TabIndex = 3;
            this.cb_RestartWebServer.Text = "Webserver der Box vorher neu starten";
            // 
            // cb_RestartDBox
            // 
            this.cb_RestartDBox.Location = new System.Drawing.Point(330, 26);
            this.cb_RestartDBox.Name = "cb_RestartDBox";
            this.cb_RestartDBox.Size = new System.Drawing.Size(310, 20);
            this.cb_RestartDBox.TabIndex = 4;
            this.cb_RestartDBox.Text = "Box vorher neu starten";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Channel-ID:";
            // 
            // tb_ChannelID
            // 
            this.tb_ChannelID.Location = new System.Drawing.Point(92, 6);
            this.tb_ChannelID.Name = "tb_ChannelID";
            this.tb_ChannelID.Size = new System.Drawing.Size(200, 20);
            this.tb_ChannelID.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 2;
            this.label8.Text = "Event-ID:";
            // 
            // tb_EventID
            // 
            this.tb_EventID.Location = new System.Drawing.Point(92, 32);
            this.tb_EventID.Name = "tb_EventID";
            this.tb_EventID.Size = new System.Drawing.Size(200, 20);
            this.tb_EventID.TabIndex = 3;
            // 
            // rb_UseKnownPids
            // 
            this.rb_UseKnownPids.Checked = true;
            this.rb_UseKnownPids.Location = new System.Drawing.Point(8, 6);
            this.rb_UseKnownPids.Name = "rb_UseKnownPids";
            this.rb_UseKnownPids.Size = new System.Drawing.Size(150, 20);
            this.rb_UseKnownPids.TabIndex = 0;
            this.rb_UseKnownPids.Text = "Bekannte PIDs nutzen";
            // 
            // rb_CheckAllPids
            // 
            this.rb_CheckAllPids.Location = new System.Drawing.Point(8, 30);
            this.rb_CheckAllPids.Name = "rb_CheckAllPids";
            this.rb_CheckAllPids.Size = new System.Drawing.Size(150, 20);
            this.rb_CheckAllPids.TabIndex = 1;
            this.rb_CheckAllPids.Text = "PIDs neu abfragen";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.mtb_videopid);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.mtb_audiopid1);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.mtb_audiopid2);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.mtb_audiopid3);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.mtb_vtxtpid);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.mtb_pmt);
            this.groupBox2.Location = new System.Drawing.Point(164, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 68);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "PIDs (hex)";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Video:";
            // 
            // mtb_videopid
            // 
            this.mtb_videopid.MaxLength = 4;
            this.mtb_videopid.Location = new System.Drawing.Point(72, 18);
            this.mtb_videopid.Name = "mtb_videopid";
            this.mtb_videopid.Size = new System.Drawing.Size(56, 20);
            this.mtb_videopid.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(138, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "Audio 1:";
            // 
            // mtb_audiopid1
            // 
            this.mtb_audiopid1.MaxLength = 4;
            this.mtb_audiopid1.Location = new System.Drawing.Point(202, 18);
            this.mtb_audiopid1.Name = "mtb_audiopid1";
            this.mtb_audiopid1.Size = new System.Drawing.Size(56, 20);
            this.mtb_audiopid1.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(268, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 4;
            this.label11.Text = "Audio 2:";
            // 
            // mtb_audiopid2
            // 
            this.mtb_audiopid2.MaxLength = 4;
            this.mtb_audiopid2.Location = new System.Drawing.Point(332, 18);
            this.mtb_audiopid2.Name = "mtb_audiopid2";
            this.mtb_audiopid2.Size = new System.Drawing.Size(56, 20);
            this.mtb_audiopid2.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 45);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 16);
            this.label12.TabIndex = 6;
            this.label12.Text = "Audio 3:";
            // 
            // mtb_audiopid3
            // 
            this.mtb_audiopid3.MaxLength = 4;
            this.mtb_audiopid3.Location = new System.Drawing.Point(72, 42);
            this.mtb_audiopid3.Name = "mtb_audiopid3";
            this.mtb_audiopid3.Size = new System.Drawing.Size(56, 20);
            this.mtb_audiopid3.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(138, 45);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 16);
            this.label13.TabIndex = 8;
            this.label13.Text = "Videotext:";
            // 
            // mtb_vtxtpid
            // 
            this.mtb_vtxtpid.MaxLength = 4;
            this.mtb_vtxtpid.Location = new System.Drawing.Point(202, 42);
            this.mtb_vtxtpid.Name = "mtb_vtxtpid";
            this.mtb_vtxtpid.Size = new System.Drawing.Size(56, 20);
            this.mtb_vtxtpid.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(268, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 16);
            this.label14.TabIndex = 10;
            this.label14.Text = "PMT:";
            // 
            // mtb_pmt
            // 
            this.mtb_pmt.MaxLength = 4;
            this.mtb_pmt.Location = new System.Drawing.Point(332, 42);
            this.mtb_pmt.Name = "mtb_pmt";
            this.mtb_pmt.Size = new System.Drawing.Size(56, 20);
            this.mtb_pmt.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.tb_Program);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.tb_Arguments);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.tb_WorkingDir);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.dtp_TimerProgStart);
            this.panel2.Controls.Add(this.btn_Erweiterte2);
            this.panel2.Controls.Add(this.tc_PE);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(664, 298);
            this.panel2.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "Programm:";
            // 
            // tb_Program
            // 
            this.tb_Program.Location = new System.Drawing.Point(100, 8);
            this.tb_Program.Name = "tb_Program";
            this.tb_Program.Size = new System.Drawing.Size(440, 22);
            this.tb_Program.TabIndex = 1;
            this.tb_Program.FileNameChanged += new UC_FileSelectTextBox.FileNameChangedEventHandler(this.Tb_ProgramFileNameChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 39);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 16);
            this.label15.TabIndex = 2;
            this.label15.Text = "Argumente:";
            // 
            // tb_Arguments
            // 
            this.tb_Arguments.Location = new System.Drawing.Point(100, 36);
            this.tb_Arguments.Name = "tb_Arguments";
            this.tb_Arguments.Size = new System.Drawing.Size(440, 20);
            this.tb_Arguments.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 16);
            this.label16.TabIndex = 4;
            this.label16.Text = "Arbeitsordner:";
            // 
            // tb_WorkingDir
            // 
            this.tb_WorkingDir.Location = new System.Drawing.Point(100, 62);
            this.tb_WorkingDir.Name = "tb_WorkingDir";
            this.tb_WorkingDir.Size = new System.Drawing.Size(440, 22);
            this.tb_WorkingDir.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 16);
            this.label18.TabIndex = 6;
            this.label18.Text = "Start:";
            // 
            // dtp_TimerProgStart
            // 
            this.dtp_TimerProgStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_TimerProgStart.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtp_TimerProgStart.Location = new System.Drawing.Point(100, 90);
            this.dtp_TimerProgStart.Name = "dtp_TimerProgStart";
            this.dtp_TimerProgStart.Size = new System.Drawing.Size(150, 20);
            this.dtp_TimerProgStart.TabIndex = 7;
            this.dtp_TimerProgStart.ValueChanged += new System.EventHandler(this.Dtp_TimerProgStartValueChanged);
            // 
            // btn_Erweiterte2
            // 
            this.btn_Erweiterte2.Location = new System.Drawing.Point(8, 166);
            this.btn_Erweiterte2.Name = "btn_Erweiterte2";
            this.btn_Erweiterte2.Size = new System.Drawing.Size(130, 24);
            this.btn_Erweiterte2.TabIndex = 8;
            this.btn_Erweiterte2.Click += new System.EventHandler(this.Bt_erweitertClick);
            this.btn_Erweiterte2.Text = "Erweitert >>";
            // 
            // tc_PE
            // 
            this.tc_PE.Controls.Add(this.tabPage26);
            this.tc_PE.Controls.Add(this.tabPage27);
            this.tc_PE.SelectedIndex = 0;
            this.tc_PE.Location = new System.Drawing.Point(4, 198);
            this.tc_PE.Name = "tc_PE";
            this.tc_PE.Size = new System.Drawing.Size(656, 96);
            this.tc_PE.TabIndex = 9;
            // 
            // tabPage26
            // 
            this.tabPage26.Controls.Add(this.cb_OwnProcess);
            this.tabPage26.Controls.Add(this.cb_ReportEnd);
            this.tabPage26.Location = new System.Drawing.Point(4, 22);
            this.tabPage26.Name = "tabPage26";
            this.tabPage26.Size = new System.Drawing.Size(648, 70);
            this.tabPage26.TabIndex = 0;
            this.tabPage26.Text = "Optionen";
            // 
            // tabPage27
            // 
            this.tabPage27.Controls.Add(this.label59);
            this.tabPage27.Controls.Add(this.comboBox1);
            this.tabPage27.Location = new System.Drawing.Point(4, 22);
            this.tabPage27.Name = "tabPage27";
            this.tabPage27.Size = new System.Drawing.Size(648, 70);
            this.tabPage27.TabIndex = 1;
            this.tabPage27.Text = "Vorlagen";
            // 
            // cb_OwnProcess
            // 
            this.cb_OwnProcess.Location = new System.Drawing.Point(8, 4);
            this.cb_OwnProcess.Name = "cb_OwnProcess";
            this.cb_OwnProcess.Size = new System.Drawing.Size(400, 20);
            this.cb_OwnProcess.TabIndex = 0;
            this.cb_OwnProcess.Text = "Als eigenen Prozess starten (nicht auf das Ende warten)";
            // 
            // cb_ReportEnd
            // 
            this.cb_ReportEnd.Checked = true;
            this.cb_ReportEnd.Location = new System.Drawing.Point(8, 26);
            this.cb_ReportEnd.Name = "cb_ReportEnd";
            this.cb_ReportEnd.Size = new System.Drawing.Size(400, 20);
            this.cb_ReportEnd.TabIndex = 1;
            this.cb_ReportEnd.Text = "Ende des Programms melden";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 9);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 16);
            this.label59.TabIndex = 0;
            this.label59.Text = "Vorlage:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(100, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(300, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1SelectedIndexChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label60);
            this.panel7.Controls.Add(this.cb_InternalFunctionList);
            this.panel7.Controls.Add(this.label62);
            this.panel7.Controls.Add(this.dtp_StartFunction);
            this.panel7.Controls.Add(this.chk_DoTimerFunktionEvery);
            this.panel7.Controls.Add(this.bt_erweitert3);
            this.panel7.Controls.Add(this.tc_InternalFunction);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(664, 298);
            this.panel7.TabIndex = 0;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(8, 11);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(72, 16);
            this.label60.TabIndex = 0;
            this.label60.Text = "Funktion:";
            // 
            // cb_InternalFunctionList
            // 
            this.cb_InternalFunctionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_InternalFunctionList.Items.AddRange(new object[] { "Download Movieguide", "Updateprüfung", "Einstellungen ZIP-packen", "PC Suspend", "PC Hibernate", "PC ausschalten", "PC Reboot" });
            this.cb_InternalFunctionList.Location = new System.Drawing.Point(84, 8);
            this.cb_InternalFunctionList.Name = "cb_InternalFunctionList";
            this.cb_InternalFunctionList.Size = new System.Drawing.Size(300, 21);
            this.cb_InternalFunctionList.TabIndex = 1;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 37);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(72, 16);
            this.label62.TabIndex = 2;
            this.label62.Text = "Start:";
            // 
            // dtp_StartFunction
            // 
            this.dtp_StartFunction.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_StartFunction.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtp_StartFunction.Location = new System.Drawing.Point(84, 34);
            this.dtp_StartFunction.Name = "dtp_StartFunction";
            this.dtp_StartFunction.Size = new System.Drawing.Size(150, 20);
            this.dtp_StartFunction.TabIndex = 3;
            // 
            // chk_DoTimerFunktionEvery
            // 
            this.chk_DoTimerFunktionEvery.Location = new System.Drawing.Point(84, 60);
            this.chk_DoTimerFunktionEvery.Name = "chk_DoTimerFunktionEvery";
            this.chk_DoTimerFunktionEvery.Size = new System.Drawing.Size(300, 20);
            this.chk_DoTimerFunktionEvery.TabIndex = 4;
            this.chk_DoTimerFunktionEvery.Text = "Verpasste Ausführung nachholen";
            // 
            // bt_erweitert3
            // 
            this.bt_erweitert3.Location = new System.Drawing.Point(8, 166);
            this.bt_erweitert3.Name = "bt_erweitert3";
            this.bt_erweitert3.Size = new System.Drawing.Size(130, 24);
            this.bt_erweitert3.TabIndex = 5;
            this.bt_erweitert3.Click += new System.EventHandler(this.Bt_erweitertClick);
            this.bt_erweitert3.Text = "Erweitert >>";
            // 
            // tc_InternalFunction
            // 
            this.tc_InternalFunction.Controls.Add(this.tp_IF_Repeat);
            this.tc_InternalFunction.SelectedIndex = 0;
            this.tc_InternalFunction.Location = new System.Drawing.Point(4, 198);
            this.tc_InternalFunction.Name = "tc_InternalFunction";
            this.tc_InternalFunction.Size = new System.Drawing.Size(656, 96);
            this.tc_InternalFunction.TabIndex = 6;
            // 
            // tp_IF_Repeat
            // 
            this.tp_IF_Repeat.Controls.Add(this.rb_IF_TimerOnce);
            this.tp_IF_Repeat.Controls.Add(this.rb_IF_TimerRepeat);
            this.tp_IF_Repeat.Controls.Add(this.clb_IF_TimerRepeateCycle);
            this.tp_IF_Repeat.Location = new System.Drawing.Point(4, 22);
            this.tp_IF_Repeat.Name = "tp_IF_Repeat";
            this.tp_IF_Repeat.Size = new System.Drawing.Size(648, 70);
            this.tp_IF_Repeat.TabIndex = 0;
            this.tp_IF_Repeat.Text = "Wiederholung";
            // 
            // rb_IF_TimerOnce
            // 
            this.rb_IF_TimerOnce.Checked = true;
            this.rb_IF_TimerOnce.Location = new System.Drawing.Point(8, 6);
            this.rb_IF_TimerOnce.Name = "rb_IF_TimerOnce";
            this.rb_IF_TimerOnce.Size = new System.Drawing.Size(126, 20);
            this.rb_IF_TimerOnce.TabIndex = 0;
            this.rb_IF_TimerOnce.Text = "Einmalig";
            // 
            // rb_IF_TimerRepeat
            // 
            this.rb_IF_TimerRepeat.Location = new System.Drawing.Point(8, 28);
            this.rb_IF_TimerRepeat.Name = "rb_IF_TimerRepeat";
            this.rb_IF_TimerRepeat.Size = new System.Drawing.Size(126, 20);
            this.rb_IF_TimerRepeat.TabIndex = 1;
            this.rb_IF_TimerRepeat.Text = "Wiederholen am:";
            // 
            // clb_IF_TimerRepeateCycle
            // 
            this.clb_IF_TimerRepeateCycle.CheckOnClick = true;
            this.clb_IF_TimerRepeateCycle.ColumnWidth = 100;
            this.clb_IF_TimerRepeateCycle.MultiColumn = true;
            this.clb_IF_TimerRepeateCycle.Items.AddRange(new object[] { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" });
            this.clb_IF_TimerRepeateCycle.Location = new System.Drawing.Point(140, 2);
            this.clb_IF_TimerRepeateCycle.Name = "clb_IF_TimerRepeateCycle";
            this.clb_IF_TimerRepeateCycle.Size = new System.Drawing.Size(420, 66);
            this.clb_IF_TimerRepeateCycle.TabIndex = 2;
            this.clb_IF_TimerRepeateCycle.SelectedIndexChanged += new System.EventHandler(this.Clb_IF_TimerRepeateCycleSelectedIndexChanged);
            // 
            // unused copies of the record page (tabPage2, tabPage17) and of an older program page
            // (tabPage16, tabPage25): built like the originals, owned by the form, not shown
            // 
            this.tabPage2.Name = "tabPage2"; this.tabPage2.Bounds = new System.Drawing.Rectangle(4, 22, 664, 298); this.tabPage2.Text = "Aufnahme";
            this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupBox1, this.panel3 });
            this.tabPage17.Name = "tabPage17"; this.tabPage17.Bounds = new System.Drawing.Rectangle(4, 22, 664, 298); this.tabPage17.Text = "Aufnahme";
            this.tabPage17.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupBox5, this.panel5 });
            this.groupBox1.Name = "groupBox1"; this.groupBox1.Bounds = new System.Drawing.Rectangle(4, 300, 476, 30); this.groupBox1.Text = "";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label20 });
            this.label20.Name = "label20"; this.label20.Bounds = new System.Drawing.Rectangle(6, 11, 464, 16); this.label20.Text = ""; this.label20.AutoEllipsis = true;
            this.panel3.Name = "panel3"; this.panel3.Bounds = new System.Drawing.Rectangle(0, 0, 664, 298);
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label31, this.textBox3, this.label32, this.textBox4, this.button1, this.label33, this.dateTimePicker1, this.label34, this.dateTimePicker2, this.label19, this.label21, this.domainUpDown1, this.radioButton1, this.radioButton2, this.button2, this.tabControl2 });
            this.label31.Name = "label31"; this.label31.Bounds = new System.Drawing.Rectangle(8, 11, 72, 16); this.label31.Text = "Sendung:";
            this.textBox3.Name = "textBox3"; this.textBox3.Bounds = new System.Drawing.Rectangle(84, 8, 460, 20);
            this.label32.Name = "label32"; this.label32.Bounds = new System.Drawing.Rectangle(8, 37, 72, 16); this.label32.Text = "Sender:";
            this.textBox4.Name = "textBox4"; this.textBox4.Bounds = new System.Drawing.Rectangle(84, 34, 376, 20);
            this.button1.Name = "button1"; this.button1.Bounds = new System.Drawing.Rectangle(466, 33, 78, 22); this.button1.Text = "&Liste...";
            this.label33.Name = "label33"; this.label33.Bounds = new System.Drawing.Rectangle(8, 63, 72, 16); this.label33.Text = "Beginn:";
            this.dateTimePicker1.Name = "dateTimePicker1"; this.dateTimePicker1.Bounds = new System.Drawing.Rectangle(84, 60, 150, 20); this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker1.CustomFormat = "dd.MM.yyyy HH:mm";
            this.label34.Name = "label34"; this.label34.Bounds = new System.Drawing.Rectangle(8, 89, 72, 16); this.label34.Text = "Ende:";
            this.dateTimePicker2.Name = "dateTimePicker2"; this.dateTimePicker2.Bounds = new System.Drawing.Rectangle(84, 86, 150, 20); this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker2.CustomFormat = "dd.MM.yyyy HH:mm";
            this.label19.Name = "label19"; this.label19.Bounds = new System.Drawing.Rectangle(240, 89, 144, 16); this.label19.Text = "Länge: 0 min.";
            this.label21.Name = "label21"; this.label21.Bounds = new System.Drawing.Rectangle(8, 115, 72, 16); this.label21.Text = "Box (IP):";
            this.domainUpDown1.Name = "domainUpDown1"; this.domainUpDown1.Bounds = new System.Drawing.Rectangle(84, 112, 150, 20);
            this.radioButton1.Name = "radioButton1"; this.radioButton1.Bounds = new System.Drawing.Rectangle(240, 112, 60, 20); this.radioButton1.Text = "TV"; this.radioButton1.Checked = true;
            this.radioButton2.Name = "radioButton2"; this.radioButton2.Bounds = new System.Drawing.Rectangle(304, 112, 80, 20); this.radioButton2.Text = "Radio";
            this.button2.Name = "button2"; this.button2.Bounds = new System.Drawing.Rectangle(8, 166, 130, 24); this.button2.Text = "Erweitert >>";
            this.tabControl2.Name = "tabControl2"; this.tabControl2.Bounds = new System.Drawing.Rectangle(4, 198, 656, 96);
            this.tabControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPage9, this.tabPage10, this.tabPage14, this.tabPage15, this.tabPage13, this.tabPage11, this.tabPage12 });
            this.tabPage9.Name = "tabPage9"; this.tabPage9.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage9.Text = "Wiederholung";
            this.tabPage9.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton3, this.radioButton4, this.checkedListBox1 });
            this.tabPage10.Name = "tabPage10"; this.tabPage10.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage10.Text = "Box-Timer";
            this.tabPage10.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton5, this.radioButton6, this.radioButton7, this.numericUpDown1, this.label22, this.checkBox1 });
            this.tabPage14.Name = "tabPage14"; this.tabPage14.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage14.Text = "Format";
            this.tabPage14.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton10, this.radioButton11, this.radioButton12, this.checkBox7, this.checkBox8 });
            this.tabPage15.Name = "tabPage15"; this.tabPage15.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage15.Text = "Spuren/Dateien";
            this.tabPage15.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupBox4, this.checkBox9, this.checkBox10, this.checkBox11 });
            this.tabPage13.Name = "tabPage13"; this.tabPage13.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage13.Text = "Optionen";
            this.tabPage13.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBox2, this.checkBox3, this.checkBox5, this.checkBox4, this.checkBox6 });
            this.tabPage11.Name = "tabPage11"; this.tabPage11.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage11.Text = "Kennungen";
            this.tabPage11.Controls.AddRange(new System.Windows.Forms.Control[] { this.label23, this.textBox1, this.label24, this.textBox2 });
            this.tabPage12.Name = "tabPage12"; this.tabPage12.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage12.Text = "PIDs";
            this.tabPage12.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton8, this.radioButton9, this.groupBox3 });
            this.radioButton3.Name = "radioButton3"; this.radioButton3.Bounds = new System.Drawing.Rectangle(8, 6, 126, 20); this.radioButton3.Text = "Einmalig"; this.radioButton3.Checked = true;
            this.radioButton4.Name = "radioButton4"; this.radioButton4.Bounds = new System.Drawing.Rectangle(8, 28, 126, 20); this.radioButton4.Text = "Wiederholen am:";
            this.checkedListBox1.Name = "checkedListBox1"; this.checkedListBox1.Bounds = new System.Drawing.Rectangle(140, 2, 420, 66); this.checkedListBox1.CheckOnClick = true; this.checkedListBox1.ColumnWidth = 100; this.checkedListBox1.MultiColumn = true; this.checkedListBox1.Items.AddRange(new object[] { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" });
            this.radioButton5.Name = "radioButton5"; this.radioButton5.Bounds = new System.Drawing.Rectangle(8, 4, 200, 20); this.radioButton5.Text = "Kein Timer auf der Box"; this.radioButton5.Checked = true;
            this.radioButton6.Name = "radioButton6"; this.radioButton6.Bounds = new System.Drawing.Rectangle(8, 26, 200, 20); this.radioButton6.Text = "Erinnerung auf der Box";
            this.radioButton7.Name = "radioButton7"; this.radioButton7.Bounds = new System.Drawing.Rectangle(8, 48, 200, 20); this.radioButton7.Text = "Aufnahme-Timer auf der Box";
            this.numericUpDown1.Name = "numericUpDown1"; this.numericUpDown1.Bounds = new System.Drawing.Rectangle(214, 26, 48, 20); this.numericUpDown1.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.label22.Name = "label22"; this.label22.Bounds = new System.Drawing.Rectangle(266, 29, 140, 16); this.label22.Text = "Min. vor Beginn";
            this.checkBox1.Name = "checkBox1"; this.checkBox1.Bounds = new System.Drawing.Rectangle(420, 4, 200, 20); this.checkBox1.Text = "Box danach in Standby";
            this.radioButton10.Name = "radioButton10"; this.radioButton10.Bounds = new System.Drawing.Rectangle(8, 4, 190, 20); this.radioButton10.Text = "TS (Transportstrom)"; this.radioButton10.Checked = true;
            this.radioButton11.Name = "radioButton11"; this.radioButton11.Bounds = new System.Drawing.Rectangle(8, 26, 190, 20); this.radioButton11.Text = "PES (Paketströme)";
            this.radioButton12.Name = "radioButton12"; this.radioButton12.Bounds = new System.Drawing.Rectangle(8, 48, 190, 20); this.radioButton12.Text = "ES (Elementarströme)";
            this.checkBox7.Name = "checkBox7"; this.checkBox7.Bounds = new System.Drawing.Rectangle(220, 4, 220, 20); this.checkBox7.Text = "Box auf SPTS umschalten";
            this.checkBox8.Name = "checkBox8"; this.checkBox8.Bounds = new System.Drawing.Rectangle(220, 26, 220, 20); this.checkBox8.Text = "Box auf PES umschalten";
            this.groupBox4.Name = "groupBox4"; this.groupBox4.Bounds = new System.Drawing.Rectangle(4, 0, 330, 68); this.groupBox4.Text = "Aufzunehmende Spuren";
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBox17, this.checkBox12, this.checkBox13, this.checkBox14, this.checkBox15, this.checkBox16 });
            this.checkBox17.Name = "checkBox17"; this.checkBox17.Bounds = new System.Drawing.Rectangle(8, 18, 100, 20); this.checkBox17.Text = "Alle";
            this.checkBox12.Name = "checkBox12"; this.checkBox12.Bounds = new System.Drawing.Rectangle(114, 18, 100, 20); this.checkBox12.Text = "Audio 1";
            this.checkBox13.Name = "checkBox13"; this.checkBox13.Bounds = new System.Drawing.Rectangle(220, 18, 100, 20); this.checkBox13.Text = "Audio 2";
            this.checkBox14.Name = "checkBox14"; this.checkBox14.Bounds = new System.Drawing.Rectangle(8, 42, 100, 20); this.checkBox14.Text = "Audio 3";
            this.checkBox15.Name = "checkBox15"; this.checkBox15.Bounds = new System.Drawing.Rectangle(114, 42, 100, 20); this.checkBox15.Text = "Videotext";
            this.checkBox16.Name = "checkBox16"; this.checkBox16.Bounds = new System.Drawing.Rectangle(220, 42, 100, 20); this.checkBox16.Text = "PMT";
            this.checkBox9.Name = "checkBox9"; this.checkBox9.Bounds = new System.Drawing.Rectangle(344, 4, 216, 20); this.checkBox9.Text = "EPG als Textdatei";
            this.checkBox10.Name = "checkBox10"; this.checkBox10.Bounds = new System.Drawing.Rectangle(344, 26, 216, 20); this.checkBox10.Text = "EPG als XML-Datei";
            this.checkBox11.Name = "checkBox11"; this.checkBox11.Bounds = new System.Drawing.Rectangle(344, 48, 216, 20); this.checkBox11.Text = "udrec-Protokoll schreiben";
            this.checkBox2.Name = "checkBox2"; this.checkBox2.Bounds = new System.Drawing.Rectangle(8, 4, 310, 20); this.checkBox2.Text = "In die Aufnahme-Datenbank eintragen";
            this.checkBox3.Name = "checkBox3"; this.checkBox3.Bounds = new System.Drawing.Rectangle(8, 26, 310, 20); this.checkBox3.Text = "Fernbedienung während der Aufnahme sperren";
            this.checkBox5.Name = "checkBox5"; this.checkBox5.Bounds = new System.Drawing.Rectangle(8, 48, 310, 20); this.checkBox5.Text = "Danach Nachbearbeitungs-Timer setzen";
            this.checkBox4.Name = "checkBox4"; this.checkBox4.Bounds = new System.Drawing.Rectangle(330, 4, 310, 20); this.checkBox4.Text = "Webserver der Box vorher neu starten";
            this.checkBox6.Name = "checkBox6"; this.checkBox6.Bounds = new System.Drawing.Rectangle(330, 26, 310, 20); this.checkBox6.Text = "Box vorher neu starten";
            this.label23.Name = "label23"; this.label23.Bounds = new System.Drawing.Rectangle(8, 9, 80, 16); this.label23.Text = "Channel-ID:";
            this.textBox1.Name = "textBox1"; this.textBox1.Bounds = new System.Drawing.Rectangle(92, 6, 200, 20);
            this.label24.Name = "label24"; this.label24.Bounds = new System.Drawing.Rectangle(8, 35, 80, 16); this.label24.Text = "Event-ID:";
            this.textBox2.Name = "textBox2"; this.textBox2.Bounds = new System.Drawing.Rectangle(92, 32, 200, 20);
            this.radioButton8.Name = "radioButton8"; this.radioButton8.Bounds = new System.Drawing.Rectangle(8, 6, 150, 20); this.radioButton8.Text = "Bekannte PIDs nutzen"; this.radioButton8.Checked = true;
            this.radioButton9.Name = "radioButton9"; this.radioButton9.Bounds = new System.Drawing.Rectangle(8, 30, 150, 20); this.radioButton9.Text = "PIDs neu abfragen";
            this.groupBox3.Name = "groupBox3"; this.groupBox3.Bounds = new System.Drawing.Rectangle(164, 0, 400, 68); this.groupBox3.Text = "PIDs (hex)";
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label25, this.maskedTextBox1, this.label26, this.maskedTextBox2, this.label27, this.maskedTextBox3, this.label28, this.maskedTextBox4, this.label29, this.maskedTextBox5, this.label30, this.maskedTextBox6 });
            this.label25.Name = "label25"; this.label25.Bounds = new System.Drawing.Rectangle(8, 21, 62, 16); this.label25.Text = "Video:";
            this.maskedTextBox1.Name = "maskedTextBox1"; this.maskedTextBox1.Bounds = new System.Drawing.Rectangle(72, 18, 56, 20); this.maskedTextBox1.MaxLength = 4;
            this.label26.Name = "label26"; this.label26.Bounds = new System.Drawing.Rectangle(138, 21, 62, 16); this.label26.Text = "Audio 1:";
            this.maskedTextBox2.Name = "maskedTextBox2"; this.maskedTextBox2.Bounds = new System.Drawing.Rectangle(202, 18, 56, 20); this.maskedTextBox2.MaxLength = 4;
            this.label27.Name = "label27"; this.label27.Bounds = new System.Drawing.Rectangle(268, 21, 62, 16); this.label27.Text = "Audio 2:";
            this.maskedTextBox3.Name = "maskedTextBox3"; this.maskedTextBox3.Bounds = new System.Drawing.Rectangle(332, 18, 56, 20); this.maskedTextBox3.MaxLength = 4;
            this.label28.Name = "label28"; this.label28.Bounds = new System.Drawing.Rectangle(8, 45, 62, 16); this.label28.Text = "Audio 3:";
            this.maskedTextBox4.Name = "maskedTextBox4"; this.maskedTextBox4.Bounds = new System.Drawing.Rectangle(72, 42, 56, 20); this.maskedTextBox4.MaxLength = 4;
            this.label29.Name = "label29"; this.label29.Bounds = new System.Drawing.Rectangle(138, 45, 62, 16); this.label29.Text = "Videotext:";
            this.maskedTextBox5.Name = "maskedTextBox5"; this.maskedTextBox5.Bounds = new System.Drawing.Rectangle(202, 42, 56, 20); this.maskedTextBox5.MaxLength = 4;
            this.label30.Name = "label30"; this.label30.Bounds = new System.Drawing.Rectangle(268, 45, 62, 16); this.label30.Text = "PMT:";
            this.maskedTextBox6.Name = "maskedTextBox6"; this.maskedTextBox6.Bounds = new System.Drawing.Rectangle(332, 42, 56, 20); this.maskedTextBox6.MaxLength = 4;
            this.groupBox5.Name = "groupBox5"; this.groupBox5.Bounds = new System.Drawing.Rectangle(4, 300, 476, 30); this.groupBox5.Text = "";
            this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] { this.label40 });
            this.label40.Name = "label40"; this.label40.Bounds = new System.Drawing.Rectangle(6, 11, 464, 16); this.label40.Text = ""; this.label40.AutoEllipsis = true;
            this.panel5.Name = "panel5"; this.panel5.Bounds = new System.Drawing.Rectangle(0, 0, 664, 298);
            this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] { this.label51, this.textBox9, this.label52, this.textBox10, this.button5, this.label53, this.dateTimePicker5, this.label54, this.dateTimePicker6, this.label39, this.label41, this.domainUpDown2, this.radioButton13, this.radioButton14, this.button6, this.tabControl3 });
            this.label51.Name = "label51"; this.label51.Bounds = new System.Drawing.Rectangle(8, 11, 72, 16); this.label51.Text = "Sendung:";
            this.textBox9.Name = "textBox9"; this.textBox9.Bounds = new System.Drawing.Rectangle(84, 8, 460, 20);
            this.label52.Name = "label52"; this.label52.Bounds = new System.Drawing.Rectangle(8, 37, 72, 16); this.label52.Text = "Sender:";
            this.textBox10.Name = "textBox10"; this.textBox10.Bounds = new System.Drawing.Rectangle(84, 34, 376, 20);
            this.button5.Name = "button5"; this.button5.Bounds = new System.Drawing.Rectangle(466, 33, 78, 22); this.button5.Text = "&Liste...";
            this.label53.Name = "label53"; this.label53.Bounds = new System.Drawing.Rectangle(8, 63, 72, 16); this.label53.Text = "Beginn:";
            this.dateTimePicker5.Name = "dateTimePicker5"; this.dateTimePicker5.Bounds = new System.Drawing.Rectangle(84, 60, 150, 20); this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker5.CustomFormat = "dd.MM.yyyy HH:mm";
            this.label54.Name = "label54"; this.label54.Bounds = new System.Drawing.Rectangle(8, 89, 72, 16); this.label54.Text = "Ende:";
            this.dateTimePicker6.Name = "dateTimePicker6"; this.dateTimePicker6.Bounds = new System.Drawing.Rectangle(84, 86, 150, 20); this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker6.CustomFormat = "dd.MM.yyyy HH:mm";
            this.label39.Name = "label39"; this.label39.Bounds = new System.Drawing.Rectangle(240, 89, 144, 16); this.label39.Text = "Länge: 0 min.";
            this.label41.Name = "label41"; this.label41.Bounds = new System.Drawing.Rectangle(8, 115, 72, 16); this.label41.Text = "Box (IP):";
            this.domainUpDown2.Name = "domainUpDown2"; this.domainUpDown2.Bounds = new System.Drawing.Rectangle(84, 112, 150, 20);
            this.radioButton13.Name = "radioButton13"; this.radioButton13.Bounds = new System.Drawing.Rectangle(240, 112, 60, 20); this.radioButton13.Text = "TV"; this.radioButton13.Checked = true;
            this.radioButton14.Name = "radioButton14"; this.radioButton14.Bounds = new System.Drawing.Rectangle(304, 112, 80, 20); this.radioButton14.Text = "Radio";
            this.button6.Name = "button6"; this.button6.Bounds = new System.Drawing.Rectangle(8, 166, 130, 24); this.button6.Text = "Erweitert >>";
            this.tabControl3.Name = "tabControl3"; this.tabControl3.Bounds = new System.Drawing.Rectangle(4, 198, 656, 96);
            this.tabControl3.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPage18, this.tabPage19, this.tabPage23, this.tabPage24, this.tabPage22, this.tabPage20, this.tabPage21 });
            this.tabPage18.Name = "tabPage18"; this.tabPage18.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage18.Text = "Wiederholung";
            this.tabPage18.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton15, this.radioButton16, this.checkedListBox2 });
            this.tabPage19.Name = "tabPage19"; this.tabPage19.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage19.Text = "Box-Timer";
            this.tabPage19.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton17, this.radioButton18, this.radioButton19, this.numericUpDown2, this.label42, this.checkBox18 });
            this.tabPage23.Name = "tabPage23"; this.tabPage23.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage23.Text = "Format";
            this.tabPage23.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton22, this.radioButton23, this.radioButton24, this.checkBox24, this.checkBox25 });
            this.tabPage24.Name = "tabPage24"; this.tabPage24.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage24.Text = "Spuren/Dateien";
            this.tabPage24.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupBox7, this.checkBox26, this.checkBox27, this.checkBox28 });
            this.tabPage22.Name = "tabPage22"; this.tabPage22.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage22.Text = "Optionen";
            this.tabPage22.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBox19, this.checkBox20, this.checkBox22, this.checkBox21, this.checkBox23 });
            this.tabPage20.Name = "tabPage20"; this.tabPage20.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage20.Text = "Kennungen";
            this.tabPage20.Controls.AddRange(new System.Windows.Forms.Control[] { this.label43, this.textBox7, this.label44, this.textBox8 });
            this.tabPage21.Name = "tabPage21"; this.tabPage21.Bounds = new System.Drawing.Rectangle(4, 22, 648, 70); this.tabPage21.Text = "PIDs";
            this.tabPage21.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton20, this.radioButton21, this.groupBox6 });
            this.radioButton15.Name = "radioButton15"; this.radioButton15.Bounds = new System.Drawing.Rectangle(8, 6, 126, 20); this.radioButton15.Text = "Einmalig"; this.radioButton15.Checked = true;
            this.radioButton16.Name = "radioButton16"; this.radioButton16.Bounds = new System.Drawing.Rectangle(8, 28, 126, 20); this.radioButton16.Text = "Wiederholen am:";
            this.checkedListBox2.Name = "checkedListBox2"; this.checkedListBox2.Bounds = new System.Drawing.Rectangle(140, 2, 420, 66); this.checkedListBox2.CheckOnClick = true; this.checkedListBox2.ColumnWidth = 100; this.checkedListBox2.MultiColumn = true; this.checkedListBox2.Items.AddRange(new object[] { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" });
            this.radioButton17.Name = "radioButton17"; this.radioButton17.Bounds = new System.Drawing.Rectangle(8, 4, 200, 20); this.radioButton17.Text = "Kein Timer auf der Box"; this.radioButton17.Checked = true;
            this.radioButton18.Name = "radioButton18"; this.radioButton18.Bounds = new System.Drawing.Rectangle(8, 26, 200, 20); this.radioButton18.Text = "Erinnerung auf der Box";
            this.radioButton19.Name = "radioButton19"; this.radioButton19.Bounds = new System.Drawing.Rectangle(8, 48, 200, 20); this.radioButton19.Text = "Aufnahme-Timer auf der Box";
            this.numericUpDown2.Name = "numericUpDown2"; this.numericUpDown2.Bounds = new System.Drawing.Rectangle(214, 26, 48, 20); this.numericUpDown2.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.label42.Name = "label42"; this.label42.Bounds = new System.Drawing.Rectangle(266, 29, 140, 16); this.label42.Text = "Min. vor Beginn";
            this.checkBox18.Name = "checkBox18"; this.checkBox18.Bounds = new System.Drawing.Rectangle(420, 4, 200, 20); this.checkBox18.Text = "Box danach in Standby";
            this.radioButton22.Name = "radioButton22"; this.radioButton22.Bounds = new System.Drawing.Rectangle(8, 4, 190, 20); this.radioButton22.Text = "TS (Transportstrom)"; this.radioButton22.Checked = true;
            this.radioButton23.Name = "radioButton23"; this.radioButton23.Bounds = new System.Drawing.Rectangle(8, 26, 190, 20); this.radioButton23.Text = "PES (Paketströme)";
            this.radioButton24.Name = "radioButton24"; this.radioButton24.Bounds = new System.Drawing.Rectangle(8, 48, 190, 20); this.radioButton24.Text = "ES (Elementarströme)";
            this.checkBox24.Name = "checkBox24"; this.checkBox24.Bounds = new System.Drawing.Rectangle(220, 4, 220, 20); this.checkBox24.Text = "Box auf SPTS umschalten";
            this.checkBox25.Name = "checkBox25"; this.checkBox25.Bounds = new System.Drawing.Rectangle(220, 26, 220, 20); this.checkBox25.Text = "Box auf PES umschalten";
            this.groupBox7.Name = "groupBox7"; this.groupBox7.Bounds = new System.Drawing.Rectangle(4, 0, 330, 68); this.groupBox7.Text = "Aufzunehmende Spuren";
            this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBox34, this.checkBox29, this.checkBox30, this.checkBox31, this.checkBox32, this.checkBox33 });
            this.checkBox34.Name = "checkBox34"; this.checkBox34.Bounds = new System.Drawing.Rectangle(8, 18, 100, 20); this.checkBox34.Text = "Alle";
            this.checkBox29.Name = "checkBox29"; this.checkBox29.Bounds = new System.Drawing.Rectangle(114, 18, 100, 20); this.checkBox29.Text = "Audio 1";
            this.checkBox30.Name = "checkBox30"; this.checkBox30.Bounds = new System.Drawing.Rectangle(220, 18, 100, 20); this.checkBox30.Text = "Audio 2";
            this.checkBox31.Name = "checkBox31"; this.checkBox31.Bounds = new System.Drawing.Rectangle(8, 42, 100, 20); this.checkBox31.Text = "Audio 3";
            this.checkBox32.Name = "checkBox32"; this.checkBox32.Bounds = new System.Drawing.Rectangle(114, 42, 100, 20); this.checkBox32.Text = "Videotext";
            this.checkBox33.Name = "checkBox33"; this.checkBox33.Bounds = new System.Drawing.Rectangle(220, 42, 100, 20); this.checkBox33.Text = "PMT";
            this.checkBox26.Name = "checkBox26"; this.checkBox26.Bounds = new System.Drawing.Rectangle(344, 4, 216, 20); this.checkBox26.Text = "EPG als Textdatei";
            this.checkBox27.Name = "checkBox27"; this.checkBox27.Bounds = new System.Drawing.Rectangle(344, 26, 216, 20); this.checkBox27.Text = "EPG als XML-Datei";
            this.checkBox28.Name = "checkBox28"; this.checkBox28.Bounds = new System.Drawing.Rectangle(344, 48, 216, 20); this.checkBox28.Text = "udrec-Protokoll schreiben";
            this.checkBox19.Name = "checkBox19"; this.checkBox19.Bounds = new System.Drawing.Rectangle(8, 4, 310, 20); this.checkBox19.Text = "In die Aufnahme-Datenbank eintragen";
            this.checkBox20.Name = "checkBox20"; this.checkBox20.Bounds = new System.Drawing.Rectangle(8, 26, 310, 20); this.checkBox20.Text = "Fernbedienung während der Aufnahme sperren";
            this.checkBox22.Name = "checkBox22"; this.checkBox22.Bounds = new System.Drawing.Rectangle(8, 48, 310, 20); this.checkBox22.Text = "Danach Nachbearbeitungs-Timer setzen";
            this.checkBox21.Name = "checkBox21"; this.checkBox21.Bounds = new System.Drawing.Rectangle(330, 4, 310, 20); this.checkBox21.Text = "Webserver der Box vorher neu starten";
            this.checkBox23.Name = "checkBox23"; this.checkBox23.Bounds = new System.Drawing.Rectangle(330, 26, 310, 20); this.checkBox23.Text = "Box vorher neu starten";
            this.label43.Name = "label43"; this.label43.Bounds = new System.Drawing.Rectangle(8, 9, 80, 16); this.label43.Text = "Channel-ID:";
            this.textBox7.Name = "textBox7"; this.textBox7.Bounds = new System.Drawing.Rectangle(92, 6, 200, 20);
            this.label44.Name = "label44"; this.label44.Bounds = new System.Drawing.Rectangle(8, 35, 80, 16); this.label44.Text = "Event-ID:";
            this.textBox8.Name = "textBox8"; this.textBox8.Bounds = new System.Drawing.Rectangle(92, 32, 200, 20);
            this.radioButton20.Name = "radioButton20"; this.radioButton20.Bounds = new System.Drawing.Rectangle(8, 6, 150, 20); this.radioButton20.Text = "Bekannte PIDs nutzen"; this.radioButton20.Checked = true;
            this.radioButton21.Name = "radioButton21"; this.radioButton21.Bounds = new System.Drawing.Rectangle(8, 30, 150, 20); this.radioButton21.Text = "PIDs neu abfragen";
            this.groupBox6.Name = "groupBox6"; this.groupBox6.Bounds = new System.Drawing.Rectangle(164, 0, 400, 68); this.groupBox6.Text = "PIDs (hex)";
            this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] { this.label45, this.maskedTextBox7, this.label46, this.maskedTextBox8, this.label47, this.maskedTextBox9, this.label48, this.maskedTextBox10, this.label49, this.maskedTextBox11, this.label50, this.maskedTextBox12 });
            this.label45.Name = "label45"; this.label45.Bounds = new System.Drawing.Rectangle(8, 21, 62, 16); this.label45.Text = "Video:";
            this.maskedTextBox7.Name = "maskedTextBox7"; this.maskedTextBox7.Bounds = new System.Drawing.Rectangle(72, 18, 56, 20); this.maskedTextBox7.MaxLength = 4;
            this.label46.Name = "label46"; this.label46.Bounds = new System.Drawing.Rectangle(138, 21, 62, 16); this.label46.Text = "Audio 1:";
            this.maskedTextBox8.Name = "maskedTextBox8"; this.maskedTextBox8.Bounds = new System.Drawing.Rectangle(202, 18, 56, 20); this.maskedTextBox8.MaxLength = 4;
            this.label47.Name = "label47"; this.label47.Bounds = new System.Drawing.Rectangle(268, 21, 62, 16); this.label47.Text = "Audio 2:";
            this.maskedTextBox9.Name = "maskedTextBox9"; this.maskedTextBox9.Bounds = new System.Drawing.Rectangle(332, 18, 56, 20); this.maskedTextBox9.MaxLength = 4;
            this.label48.Name = "label48"; this.label48.Bounds = new System.Drawing.Rectangle(8, 45, 62, 16); this.label48.Text = "Audio 3:";
            this.maskedTextBox10.Name = "maskedTextBox10"; this.maskedTextBox10.Bounds = new System.Drawing.Rectangle(72, 42, 56, 20); this.maskedTextBox10.MaxLength = 4;
            this.label49.Name = "label49"; this.label49.Bounds = new System.Drawing.Rectangle(138, 45, 62, 16); this.label49.Text = "Videotext:";
            this.maskedTextBox11.Name = "maskedTextBox11"; this.maskedTextBox11.Bounds = new System.Drawing.Rectangle(202, 42, 56, 20); this.maskedTextBox11.MaxLength = 4;
            this.label50.Name = "label50"; this.label50.Bounds = new System.Drawing.Rectangle(268, 45, 62, 16); this.label50.Text = "PMT:";
            this.maskedTextBox12.Name = "maskedTextBox12"; this.maskedTextBox12.Bounds = new System.Drawing.Rectangle(332, 42, 56, 20); this.maskedTextBox12.MaxLength = 4;
            this.tabPage16.Name = "tabPage16"; this.tabPage16.Bounds = new System.Drawing.Rectangle(4, 22, 664, 298); this.tabPage16.Text = "Programm";
            this.tabPage16.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel4 });
            this.panel4.Name = "panel4"; this.panel4.Bounds = new System.Drawing.Rectangle(0, 0, 664, 298);
            this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] { this.label37, this.textBox5, this.button3, this.label38, this.textBox6, this.label35, this.dateTimePicker3, this.label36, this.dateTimePicker4, this.button4 });
            this.label37.Name = "label37"; this.label37.Bounds = new System.Drawing.Rectangle(8, 11, 90, 16); this.label37.Text = "Programm:";
            this.textBox5.Name = "textBox5"; this.textBox5.Bounds = new System.Drawing.Rectangle(100, 8, 400, 20);
            this.button3.Name = "button3"; this.button3.Bounds = new System.Drawing.Rectangle(506, 7, 34, 22); this.button3.Text = "...";
            this.label38.Name = "label38"; this.label38.Bounds = new System.Drawing.Rectangle(8, 37, 90, 16); this.label38.Text = "Argumente:";
            this.textBox6.Name = "textBox6"; this.textBox6.Bounds = new System.Drawing.Rectangle(100, 34, 440, 20);
            this.label35.Name = "label35"; this.label35.Bounds = new System.Drawing.Rectangle(8, 63, 90, 16); this.label35.Text = "Start:";
            this.dateTimePicker3.Name = "dateTimePicker3"; this.dateTimePicker3.Bounds = new System.Drawing.Rectangle(100, 60, 150, 20); this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker3.CustomFormat = "dd.MM.yyyy HH:mm";
            this.label36.Name = "label36"; this.label36.Bounds = new System.Drawing.Rectangle(8, 89, 90, 16); this.label36.Text = "Ende:";
            this.dateTimePicker4.Name = "dateTimePicker4"; this.dateTimePicker4.Bounds = new System.Drawing.Rectangle(100, 86, 150, 20); this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker4.CustomFormat = "dd.MM.yyyy HH:mm";
            this.button4.Name = "button4"; this.button4.Bounds = new System.Drawing.Rectangle(8, 166, 130, 24); this.button4.Text = "Erweitert >>";
            this.tabPage25.Name = "tabPage25"; this.tabPage25.Bounds = new System.Drawing.Rectangle(4, 22, 664, 298); this.tabPage25.Text = "Programm";
            this.tabPage25.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel6 });
            this.panel6.Name = "panel6"; this.panel6.Bounds = new System.Drawing.Rectangle(0, 0, 664, 298);
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] { this.label57, this.textBox11, this.button7, this.label58, this.textBox12, this.label55, this.dateTimePicker7, this.label56, this.dateTimePicker8, this.button8 });
            this.label57.Name = "label57"; this.label57.Bounds = new System.Drawing.Rectangle(8, 11, 90, 16); this.label57.Text = "Programm:";
            this.textBox11.Name = "textBox11"; this.textBox11.Bounds = new System.Drawing.Rectangle(100, 8, 400, 20);
            this.button7.Name = "button7"; this.button7.Bounds = new System.Drawing.Rectangle(506, 7, 34, 22); this.button7.Text = "...";
            this.label58.Name = "label58"; this.label58.Bounds = new System.Drawing.Rectangle(8, 37, 90, 16); this.label58.Text = "Argumente:";
            this.textBox12.Name = "textBox12"; this.textBox12.Bounds = new System.Drawing.Rectangle(100, 34, 440, 20);
            this.label55.Name = "label55"; this.label55.Bounds = new System.Drawing.Rectangle(8, 63, 90, 16); this.label55.Text = "Start:";
            this.dateTimePicker7.Name = "dateTimePicker7"; this.dateTimePicker7.Bounds = new System.Drawing.Rectangle(100, 60, 150, 20); this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker7.CustomFormat = "dd.MM.yyyy HH:mm";
            this.label56.Name = "label56"; this.label56.Bounds = new System.Drawing.Rectangle(8, 89, 90, 16); this.label56.Text = "Ende:";
            this.dateTimePicker8.Name = "dateTimePicker8"; this.dateTimePicker8.Bounds = new System.Drawing.Rectangle(100, 86, 150, 20); this.dateTimePicker8.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dateTimePicker8.CustomFormat = "dd.MM.yyyy HH:mm";
            this.button8.Name = "button8"; this.button8.Bounds = new System.Drawing.Rectangle(8, 166, 130, 24); this.button8.Text = "Erweitert >>";
            // 
            // toolTip1
            // 
            this.toolTip1.SetToolTip(this.bt_erweitert, "Weitere Einstellungen ein- oder ausblenden");
            this.toolTip1.SetToolTip(this.btn_Senderliste, "Senderliste der Box abrufen und einen Sender wählen");
            this.toolTip1.SetToolTip(this.cb_SwitchBoxToSPTS, "Die Box vor der Aufnahme auf SPTS-Betrieb umstellen");
            // 
            // ofd_executable
            // 
            this.ofd_executable.Filter = "Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*";
            this.components.Add(this.tabPage2);
            this.components.Add(this.tabPage17);
            this.components.Add(this.tabPage16);
            this.components.Add(this.tabPage25);
            // 
            // frmTimer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.bt_TimerCancel;
            this.ClientSize = new System.Drawing.Size(680, 372);
            this.Controls.Add(this.tc_TimerWahl);
            this.Controls.Add(this.gb_Info);
            this.Controls.Add(this.bt_TimerSave);
            this.Controls.Add(this.bt_TimerCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timer";
            this.Load += new System.EventHandler(this.FrmTimerLoad);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage25.ResumeLayout(false);
            this.tabPage25.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.tabPage21.ResumeLayout(false);
            this.tabPage21.PerformLayout();
            this.tabPage20.ResumeLayout(false);
            this.tabPage20.PerformLayout();
            this.tabPage22.ResumeLayout(false);
            this.tabPage22.PerformLayout();
            this.tabPage24.ResumeLayout(false);
            this.tabPage24.PerformLayout();
            this.tabPage23.ResumeLayout(false);
            this.tabPage23.PerformLayout();
            this.tabPage19.ResumeLayout(false);
            this.tabPage19.PerformLayout();
            this.tabPage18.ResumeLayout(false);
            this.tabPage18.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage17.ResumeLayout(false);
            this.tabPage17.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tp_IF_Repeat.ResumeLayout(false);
            this.tp_IF_Repeat.PerformLayout();
            this.tc_InternalFunction.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPage27.ResumeLayout(false);
            this.tabPage27.PerformLayout();
            this.tabPage26.ResumeLayout(false);
            this.tabPage26.PerformLayout();
            this.tc_PE.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_PidSelect.ResumeLayout(false);
            this.gb_PidSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ReminderTime)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.Interne.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tp_TimerFunction.ResumeLayout(false);
            this.tp_TimerFunction.PerformLayout();
            this.tp_TimerProgramm.ResumeLayout(false);
            this.tp_TimerProgramm.PerformLayout();
            this.tp_TimerAufnahme.ResumeLayout(false);
            this.tp_TimerAufnahme.PerformLayout();
            this.gb_Info.ResumeLayout(false);
            this.gb_Info.PerformLayout();
            this.tc_TimerWahl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
