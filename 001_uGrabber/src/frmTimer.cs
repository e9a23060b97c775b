/*
 * Declares a Windows Forms dialog as control fields, public data fields and a Dispose override.
 * The controls are date/time pickers, check boxes, radio buttons, masked text boxes, checked
 * lists, numeric and domain spinners and two file-selection boxes, grouped on tab pages inside
 * several tab controls. Many controls are public, so code holding a reference to the form can read
 * or set their state directly instead of going through properties. The public fields TimerType,
 * WeekDays, internalFileName and ProgramRows are plain fields with no validation, so any holder of
 * the form can assign them at any time. Dispose releases the components container before the base
 * Form does its own cleanup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace u_Grabber
{
    public partial class frmTimer : Form
    {
        /// <summary>
        /// Container released by Dispose; Dispose tests it for null first, so disposing the form
        /// still works if nothing ever created the container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public DomainUpDown whose items are plain objects read back through Text or
        /// SelectedItem, so a reader must convert the value itself; unless ReadOnly is set the user
        /// can type free text that matches no item.
        /// </summary>
        public System.Windows.Forms.DomainUpDown dud_DBoxIP;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TabPage tabPage27;
        public System.Windows.Forms.CheckBox cb_OwnProcess;
        public System.Windows.Forms.CheckBox cb_ReportEnd;
        private System.Windows.Forms.TabPage tabPage26;
        /// <summary>
        /// Private TabControl, so only this class can switch its pages; SelectedIndex is -1 when it
        /// holds no pages.
        /// </summary>
        private System.Windows.Forms.TabControl tc_PE;
        /// <summary>
        /// Both file-selection boxes are public fields, so renaming or hiding either one breaks any
        /// code outside the class that reaches them through the form.
        /// </summary>
        public UC_FileSelectTextBox tb_Program;
        public UC_FileSelectTextBox tb_WorkingDir;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Private check box, so its state can be read only inside this class; Checked is a bool,
        /// and CheckState adds Indeterminate only when ThreeState is on.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_DoTimerFunktionEvery;
        private System.Windows.Forms.Button bt_erweitert3;
        /// <summary>
        /// A CheckedListBox reports ticks through CheckedItems or CheckedIndices, separately from
        /// the highlighted item, so code collecting the chosen entries must read those collections
        /// rather than SelectedItem.
        /// </summary>
        public System.Windows.Forms.CheckedListBox clb_IF_TimerRepeateCycle;
        /// <summary>
        /// RadioButtons sharing one parent uncheck each other automatically when AutoCheck is on,
        /// so reading Checked on one of these two is enough to know the other's state only if they
        /// share a parent.
        /// </summary>
        public System.Windows.Forms.RadioButton rb_IF_TimerOnce;
        public System.Windows.Forms.RadioButton rb_IF_TimerRepeat;
        private System.Windows.Forms.TabPage tp_IF_Repeat;
        public System.Windows.Forms.TabControl tc_InternalFunction;
        public System.Windows.Forms.ComboBox cb_InternalFunctionList;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label58;
        public System.Windows.Forms.TextBox textBox12;
        public System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// DateTimePicker.Value is always a full DateTime even when the picker shows only a date or
        /// only a time, so code combining two pickers must take the date part from one and the time
        /// part from the other explicitly.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dateTimePicker8;
        private System.Windows.Forms.Label label55;
        public System.Windows.Forms.DateTimePicker dateTimePicker7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TabPage tabPage25;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        public System.Windows.Forms.DateTimePicker dateTimePicker6;
        private System.Windows.Forms.Label label52;
        public System.Windows.Forms.DateTimePicker dateTimePicker5;
        public System.Windows.Forms.TextBox textBox10;
        public System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label51;
        /// <summary>
        /// Public check boxes read through Checked; setting Checked from outside also raises the
        /// control's CheckedChanged event.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox34;
        public System.Windows.Forms.CheckBox checkBox33;
        public System.Windows.Forms.CheckBox checkBox32;
        public System.Windows.Forms.CheckBox checkBox31;
        public System.Windows.Forms.CheckBox checkBox30;
        public System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button button6;
        public System.Windows.Forms.CheckBox checkBox28;
        public System.Windows.Forms.CheckBox checkBox27;
        public System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.TabPage tabPage24;
        public System.Windows.Forms.RadioButton radioButton24;
        public System.Windows.Forms.CheckBox checkBox25;
        public System.Windows.Forms.RadioButton radioButton23;
        public System.Windows.Forms.RadioButton radioButton22;
        public System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.TabPage tabPage23;
        public System.Windows.Forms.CheckBox checkBox23;
        public System.Windows.Forms.CheckBox checkBox22;
        public System.Windows.Forms.CheckBox checkBox21;
        public System.Windows.Forms.CheckBox checkBox20;
        public System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.TabPage tabPage22;
        public System.Windows.Forms.RadioButton radioButton21;
        public System.Windows.Forms.RadioButton radioButton20;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        /// <summary>
        /// What a MaskedTextBox returns from Text depends on TextMaskFormat, which decides whether
        /// prompt characters and literals are included; MaskCompleted tells whether every required
        /// position is filled, so an unfinished entry should be checked there before the text is
        /// parsed.
        /// </summary>
        public System.Windows.Forms.MaskedTextBox maskedTextBox12;
        public System.Windows.Forms.MaskedTextBox maskedTextBox11;
        public System.Windows.Forms.MaskedTextBox maskedTextBox10;
        public System.Windows.Forms.MaskedTextBox maskedTextBox9;
        public System.Windows.Forms.MaskedTextBox maskedTextBox8;
        public System.Windows.Forms.MaskedTextBox maskedTextBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TabPage tabPage21;
        private System.Windows.Forms.Label label44;
        public System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label43;
        public System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TabPage tabPage20;
        public System.Windows.Forms.RadioButton radioButton19;
        public System.Windows.Forms.RadioButton radioButton18;
        public System.Windows.Forms.RadioButton radioButton17;
        /// <summary>
        /// NumericUpDown.Value is a decimal held between Minimum and Maximum; assigning a value
        /// outside that range throws ArgumentOutOfRangeException, so code loading a stored number
        /// into it should clamp the number first.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label42;
        public System.Windows.Forms.CheckBox checkBox18;
        /// <summary>
        /// Public TabPage, so outside code can compare it by reference with its tab control's
        /// SelectedTab to learn which page is showing.
        /// </summary>
        public System.Windows.Forms.TabPage tabPage19;
        public System.Windows.Forms.CheckedListBox checkedListBox2;
        public System.Windows.Forms.RadioButton radioButton16;
        public System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.TabPage tabPage18;
        /// <summary>
        /// Public TabControl; SelectedTab and SelectedIndex tell which page is active, and setting
        /// either one from outside switches the visible page.
        /// </summary>
        public System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.Label label41;
        public System.Windows.Forms.DomainUpDown domainUpDown2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.RadioButton radioButton14;
        public System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.TextBox textBox6;
        public System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label36;
        public System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label35;
        public System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        public System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label32;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.CheckBox checkBox17;
        public System.Windows.Forms.CheckBox checkBox16;
        public System.Windows.Forms.CheckBox checkBox15;
        public System.Windows.Forms.CheckBox checkBox14;
        public System.Windows.Forms.CheckBox checkBox13;
        public System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.CheckBox checkBox11;
        public System.Windows.Forms.CheckBox checkBox10;
        public System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.TabPage tabPage15;
        public System.Windows.Forms.RadioButton radioButton12;
        public System.Windows.Forms.CheckBox checkBox8;
        public System.Windows.Forms.RadioButton radioButton11;
        public System.Windows.Forms.RadioButton radioButton10;
        public System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.TabPage tabPage14;
        public System.Windows.Forms.CheckBox checkBox6;
        public System.Windows.Forms.CheckBox checkBox5;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.TabPage tabPage13;
        public System.Windows.Forms.RadioButton radioButton9;
        public System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.MaskedTextBox maskedTextBox6;
        public System.Windows.Forms.MaskedTextBox maskedTextBox5;
        public System.Windows.Forms.MaskedTextBox maskedTextBox4;
        public System.Windows.Forms.MaskedTextBox maskedTextBox3;
        public System.Windows.Forms.MaskedTextBox maskedTextBox2;
        public System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabPage tabPage11;
        public System.Windows.Forms.RadioButton radioButton7;
        public System.Windows.Forms.RadioButton radioButton6;
        public System.Windows.Forms.RadioButton radioButton5;
        public System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Like the other public pages, this one can be matched against SelectedTab by reference;
        /// private pages cannot be reached that way from outside the class.
        /// </summary>
        public System.Windows.Forms.TabPage tabPage10;
        public System.Windows.Forms.CheckedListBox checkedListBox1;
        public System.Windows.Forms.RadioButton radioButton4;
        public System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.TabPage tabPage9;
        public System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.DomainUpDown domainUpDown1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label60;
        public System.Windows.Forms.DateTimePicker dtp_StartFunction;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TabPage tp_TimerFunction;
        public System.Windows.Forms.CheckBox cb_RestartDBox;
        /// <summary>
        /// A ToolTip keeps one text per control, set with SetToolTip; a single instance serves
        /// every control on the form.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.CheckBox cb_SetBoxStandBy;
        /// <summary>
        /// C# allows non-ASCII letters in identifiers; the source must be saved in an encoding that
        /// keeps this character, or the name no longer matches its uses.
        /// </summary>
        private System.Windows.Forms.Label lLänge;
        /// <summary>
        /// Public TabControl, so its pages and selection can be changed from outside the class.
        /// </summary>
        public System.Windows.Forms.TabControl Interne;
        public System.Windows.Forms.RadioButton rb_TV;
        public System.Windows.Forms.RadioButton rb_Radio;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.DateTimePicker dtp_TimerProgStart;
        /// <summary>
        /// ShowDialog returns DialogResult.OK only when the user confirms a file, and FileName is
        /// meaningful only in that case.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofd_executable;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox tb_Arguments;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.CheckBox cb_EPGtxt;
        public System.Windows.Forms.CheckBox cb_EPGxml;
        public System.Windows.Forms.CheckBox cb_Log;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.CheckBox cb_SetAfterRecordTimer;
        public System.Windows.Forms.CheckBox cb_RestartWebServer;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.GroupBox gb_Info;
        private System.Windows.Forms.Button btn_Senderliste;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Erweiterte2;
        /// <summary>
        /// tp_TimerAufnahme is public while tp_TimerProgramm is private, so outside code can
        /// compare only the first with this control's SelectedTab.
        /// </summary>
        public System.Windows.Forms.TabControl tc_TimerWahl;
        public System.Windows.Forms.TabPage tp_TimerAufnahme;
        private System.Windows.Forms.TabPage tp_TimerProgramm;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox gb_PidSelect;
        /// <summary>
        /// Public check box; its Checked value is independent of the PID check boxes below unless
        /// event handlers link them.
        /// </summary>
        public System.Windows.Forms.CheckBox chk_PidsAlle;
        public System.Windows.Forms.DateTimePicker dtp_RecordStart;
        public System.Windows.Forms.TextBox tb_Titel;
        public System.Windows.Forms.DateTimePicker dtp_RecordEnd;
        public System.Windows.Forms.TextBox tb_channel;
        public System.Windows.Forms.CheckBox chk_pmt;
        public System.Windows.Forms.CheckBox chk_vtxt;
        public System.Windows.Forms.CheckBox chk_audio3;
        public System.Windows.Forms.CheckBox chk_audio2;
        public System.Windows.Forms.CheckBox chk_audio1;
        /// <summary>
        /// Public checked list; the ticked entries come from CheckedItems, and an empty collection
        /// means no entry is ticked.
        /// </summary>
        public System.Windows.Forms.CheckedListBox clb_TimerRepeateCycle;
        public System.Windows.Forms.RadioButton rb_TimerRepeat;
        public System.Windows.Forms.RadioButton rb_TimerOnce;
        public System.Windows.Forms.NumericUpDown nud_ReminderTime;
        /// <summary>
        /// Three public radio buttons; when they share a parent with AutoCheck on, checking one
        /// clears the other two, so at most one reads Checked as true.
        /// </summary>
        public System.Windows.Forms.RadioButton rb_RecordBoxTimer;
        public System.Windows.Forms.RadioButton rb_ReminderBoxTimer;
        public System.Windows.Forms.RadioButton rb_NoBoxTimer;
        public System.Windows.Forms.TextBox tb_ChannelID;
        public System.Windows.Forms.TextBox tb_EventID;
        /// <summary>
        /// Public masked boxes; with prompt characters included, Text can contain placeholders for
        /// unfilled positions, so parse it only after MaskCompleted or after excluding prompts.
        /// </summary>
        public System.Windows.Forms.MaskedTextBox mtb_pmt;
        public System.Windows.Forms.MaskedTextBox mtb_vtxtpid;
        public System.Windows.Forms.MaskedTextBox mtb_audiopid3;
        public System.Windows.Forms.MaskedTextBox mtb_audiopid2;
        public System.Windows.Forms.MaskedTextBox mtb_audiopid1;
        public System.Windows.Forms.MaskedTextBox mtb_videopid;
        /// <summary>
        /// Two public radio buttons whose Checked values callers read; neither has a value apart
        /// from Checked.
        /// </summary>
        public System.Windows.Forms.RadioButton rb_UseKnownPids;
        public System.Windows.Forms.RadioButton rb_CheckAllPids;
        public System.Windows.Forms.CheckBox cb_AddToDatabase;
        public System.Windows.Forms.CheckBox cb_LockRC;
        public System.Windows.Forms.CheckBox cb_SwitchBoxToPES;
        /// <summary>
        /// Three public radio buttons whose Checked values callers read; with a shared parent and
        /// AutoCheck on, exactly one stays checked after the user picks one.
        /// </summary>
        public System.Windows.Forms.RadioButton rb_RecordES;
        public System.Windows.Forms.RadioButton rb_RecordPES;
        public System.Windows.Forms.CheckBox cb_SwitchBoxToSPTS;
        public System.Windows.Forms.RadioButton rb_RecordTS;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bt_erweitert;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_TimerCancel;
        /// <summary>
        /// bt_TimerSave is public while bt_TimerCancel is private, so outside code can change
        /// properties of the save button, such as Enabled, but not of the cancel button.
        /// </summary>
        public System.Windows.Forms.Button bt_TimerSave;
        private System.Windows.Forms.Panel panel1;

        #region Konstruktor
        private MainForm mf;

        /// <summary>
        /// Welche TimerArt.
        /// </summary>
        public string TimerType;

        /// <summary>
        /// Welche Wochentage.
        /// </summary>
        public string WeekDays;

        /// <summary>
        /// Wenn internalFunction gewählt wird.
        /// </summary>
        public string internalFileName;

        /// <summary>
        /// Rows of the programs table that have an Execute entry.
        /// </summary>
        public System.Data.DataRow[] ProgramRows;
        /// <summary>
        /// Two private string arrays declared in one statement; both start as null, so any code
        /// that indexes them must assign them first.
        /// </summary>
        private string[] _AktuelleSender, _AktuelleChID;

        /// <summary>
        /// Windows Forms disposal: disposing is true when reached through Dispose() and false when
        /// reached from a finalizer, and other managed objects may be touched only in the true
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the container is skipped because a finalizer must not touch
            // other managed objects; the null test covers a container that was never created.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component added to it; the form's child
                // controls are disposed by the base Control disposal instead.
                components.Dispose();
            }
            // The base call runs in both cases and comes last, so the window handle and child
            // controls are released after the components container.
            base.Dispose(disposing);
        }
        #endregion
    }
}
