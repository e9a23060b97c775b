/*
 * Edits one timer in a dialog with three tabs: a recording timer for a box chosen by IP, a
 * program-launch timer and an internal-function timer. The constructor copies defaults from the
 * main form's TimerVor controls. The caller then sets TimerType, WeekDays and the record fields
 * before Load, which restores the tab and weekday checks from them. On save, the selected tab is
 * validated and written back into the shared record fields (tb_Titel, tb_channel, tb_ChannelID,
 * dud_DBoxIP, the start/end pickers, TimerType and WeekDays), and the dialog closes with OK.
 * Picking a channel fetches a newline-separated list from the box and splits each line at its
 * first space into parallel ID and name arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace u_Grabber
{
    public partial class frmTimer
    {
        /// <summary>
        /// Returns false instead of throwing when the ping raises, for example on a host name that
        /// cannot be resolved. The SetProjectError/ClearProjectError pair keeps the VB Err state as
        /// On Error would leave it. iTOut is in milliseconds; the save and reachability checks pass
        /// 50.
        /// </summary>
        public bool Ping(string sURL, int iTOut = 2000)
        {
            try
            {
                return My.MyProject.Computer.Network.Ping(sURL, iTOut);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        public frmTimer()
        {
            // WeekDays "0" is the "no weekdays" marker that Load and Save test for; an empty
            // TimerType marks a new timer whose tab may still be switched.
            TimerType = string.Empty;
            WeekDays = "0";
            internalFileName = string.Empty;
            ProgramRows = null;
            InitializeComponent();
            // The box list is copied from the main form's selector, so this dialog offers the same
            // boxes.
            dud_DBoxIP.Items.AddRange(My.MyProject.Forms.MainForm.dud_ss_selectedbox.Items);
            // Starts in the collapsed layout; Bt_erweitertClick grows and shrinks these same
            // controls by 100 px to toggle the extended view.
            Height = 303;
            panel1.Height = 198;
            panel2.Height = panel1.Height;
            tc_TimerWahl.Height = tc_TimerWahl.Height - 100;
            // Every option below takes the main form's matching TimerVor default, so values for an
            // existing timer must be set after construction or these defaults win.
            rb_ReminderBoxTimer.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_ReminderBoxTimer.Checked;
            rb_RecordBoxTimer.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_RecordBoxTimer.Checked;
            rb_NoBoxTimer.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_NoBoxTimer.Checked;
            cb_AddToDatabase.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_AddToDatabase.Checked;
            cb_LockRC.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_LockRC.Checked;
            cb_RestartWebServer.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_RestartWebServer.Checked;
            cb_SetAfterRecordTimer.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_SetAfterRecordTimer.Checked;
            nud_ReminderTime.Value = My.MyProject.Forms.MainForm.nud_TimerVor_ReminderTime.Value;
            cb_SwitchBoxToSPTS.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_SwitchBoxToSPTS.Checked;
            cb_SwitchBoxToPES.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_SwitchBoxToPES.Checked;
            rb_RecordES.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_RecordES.Checked;
            rb_RecordPES.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_RecordPES.Checked;
            rb_RecordTS.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_RecordTS.Checked;
            cb_EPGtxt.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_EPGtxt.Checked;
            cb_EPGxml.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_EPGxml.Checked;
            cb_Log.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_Log.Checked;
            chk_audio1.Checked = My.MyProject.Forms.MainForm.chk_TimerVor_audio1.Checked;
            chk_audio2.Checked = My.MyProject.Forms.MainForm.chk_TimerVor_audio2.Checked;
            chk_audio3.Checked = My.MyProject.Forms.MainForm.chk_TimerVor_audio3.Checked;
            chk_vtxt.Checked = My.MyProject.Forms.MainForm.chk_TimerVor_vtxt.Checked;
            chk_pmt.Checked = My.MyProject.Forms.MainForm.chk_TimerVor_pmt.Checked;
            chk_PidsAlle.Checked = My.MyProject.Forms.MainForm.chk_TimerVor_PidsAlle.Checked;
            cb_SetBoxStandBy.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_SetBoxStandBy.Checked;
            cb_RestartDBox.Checked = My.MyProject.Forms.MainForm.cb_TimerVor_RestartDBox.Checked;
            // Setting index 0 requires the function list to contain at least one item; on an empty
            // list this assignment throws.
            cb_InternalFunctionList.SelectedIndex = 0;
        }

        public void FrmTimerLoad(object sender, EventArgs e)
        {
            if (Operators.CompareString(TimerType, "PE", false) == 0)
            {
                // Program timers don't use a box, so the IP handler is unhooked and will not query
                // the box or rewrite the box-timer options.
                dud_DBoxIP.SelectedItemChanged -= Dud_DBoxIPSelectedItemChanged;
                tc_TimerWahl.SelectedIndex = 1;
                // Save stores a program timer's path in tb_Titel and its arguments in tb_channel,
                // so Load copies them back the other way.
                tb_Program.Text = tb_Titel.Text;
                tb_Arguments.Text = tb_channel.Text;
                dtp_TimerProgStart.Value = dtp_RecordStart.Value;
            }
            else if (Operators.CompareString(TimerType, "RR", false) == 0)
            {
                // WeekDays holds 1-based item positions such as "2,7", which checks items 1 and 6.
                // Save only writes RR when at least one day is checked, so here it is a list
                // rather than "0".
                var Wochentage = WeekDays.Split(',');
                for (int i = 0; i < Wochentage.Length; i++)
                    clb_TimerRepeateCycle.SetItemChecked(Conversions.ToInteger(Wochentage[i]) - 1, true);
            }
            else if (Operators.CompareString(TimerType, "FI", false) == 0)
            {
                dud_DBoxIP.SelectedItemChanged -= new EventHandler(Dud_DBoxIPSelectedItemChanged);
                tc_TimerWahl.SelectedIndex = 2;
                // A one-off function timer is stored with WeekDays "0", so parsing is skipped. The
                // explicit handler call syncs the repeat/once radios, because SetItemChecked does
                // not raise SelectedIndexChanged.
                if (Operators.CompareString(WeekDays, "0", false) != 0)
                {
                    var Wochentage = WeekDays.Split(',');
                    for (int i = 0; i < Wochentage.Length; i++)
                        clb_IF_TimerRepeateCycle.SetItemChecked(Conversions.ToInteger(Wochentage[i]) - 1, true);
                    Clb_IF_TimerRepeateCycleSelectedIndexChanged(null, null);
                }

                // A function timer keeps its function name in tb_Titel and reuses
                // cb_SetAfterRecordTimer as its "every" flag, mirroring Save.
                cb_InternalFunctionList.Text = tb_Titel.Text;
                dtp_StartFunction.Value = dtp_RecordStart.Value;
                chk_DoTimerFunktionEvery.Checked = cb_SetAfterRecordTimer.Checked;
            }

            if (Operators.CompareString(dud_DBoxIP.Text, string.Empty, false) == 0)
            {
                lbl_Info.Text = "Bitte erst eine IP-Adresse auswählen, dann kann der Sender aus der Liste abgerufen werden.";
            }

            // Refreshes the info hint for the loaded values. It returns early when no IP is set,
            // so the IP hint above is not overwritten.
            Tb_channelTextChanged(RuntimeHelpers.GetObjectValue(sender), e);
            panel7.Height = panel1.Height;
            // ProgramRows is null unless the caller supplies rows. The clear-fields entry comes
            // first, then each row's Name, which ComboBox1SelectedIndexChanged uses to find the
            // row again.
            if (ProgramRows != null)
            {
                comboBox1.Items.Add("--Felder leeren--");
                foreach (var Row in ProgramRows)
                    comboBox1.Items.Add(RuntimeHelpers.GetObjectValue(Row["Name"]));
            }
        }

        public void Bt_TimerSaveClick(object sender, EventArgs e)
        {
            // Tab 0 is the recording timer.
            if (tc_TimerWahl.SelectedIndex == 0)
            {
                if (Operators.CompareString(dud_DBoxIP.Text, string.Empty, false) == 0)
                {
                    MessageBox.Show("Die Felder 'DBoxIP' und 'ChannelID' dürfen bei einem Aufnahme-Timer nicht leer sein und die Box muss erreichbar sein!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The title may be empty only when a box record timer is chosen.
                if (((Operators.CompareString(tb_Titel.Text, string.Empty, false) == 0) | (Operators.CompareString(dud_DBoxIP.Text, string.Empty, false) == 0) | (Operators.CompareString(tb_ChannelID.Text, string.Empty, false) == 0)) & !rb_RecordBoxTimer.Checked)
                {
                    MessageBox.Show("Die Felder 'Sendung', 'DBoxIP' und 'ChannelID' dürfen bei einem Aufnahme-Timer nicht leer sein!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The IP is known to be non-empty here. The non-short-circuit operators mean Ping
                // runs on every save of a recording timer, but an unreachable box only blocks
                // saving when a box record timer is chosen.
                if ((Operators.CompareString(dud_DBoxIP.Text, string.Empty, false) == 0) | (Operators.CompareString(tb_ChannelID.Text, string.Empty, false) == 0) | (!Ping(dud_DBoxIP.Text, 50) & rb_RecordBoxTimer.Checked))
                {
                    MessageBox.Show("Die Felder 'DBoxIP' und 'ChannelID' dürfen bei einem Aufnahme-Timer nicht leer sein und die Box muss erreichbar sein!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Days are encoded from "0": the first match strips it, each checked day appends
                // ",n", and TrimStart drops the leading comma. For example, items 0 and 2 give
                // "0", then ",1", then ",1,3", then "1,3".
                if (rb_TimerRepeat.Checked)
                {
                    TimerType = "RR";
                    WeekDays = "0";
                    if (clb_TimerRepeateCycle.CheckedItems.Count != 0)
                    {
                        foreach (var Wochentag in clb_TimerRepeateCycle.CheckedItems)
                        {
                            for (int l = 0; l < clb_TimerRepeateCycle.Items.Count; l++)
                            {
                                if (Operators.ConditionalCompareObjectEqual(clb_TimerRepeateCycle.Items[l], Wochentag, false))
                                    WeekDays = WeekDays.Replace("0", "") + "," + (l + 1).ToString();
                            }
                        }

                        WeekDays = WeekDays.TrimStart(',');
                    }
                    else
                    {
                        // A repeat timer with no days checked is saved as a one-off (RO).
                        TimerType = "RO";
                    }
                }
                else
                {
                    TimerType = "RO";
                }
            }
            else if (tc_TimerWahl.SelectedIndex == 1)
            {
                if (Operators.CompareString(tb_Program.Text, string.Empty, false) == 0)
                {
                    MessageBox.Show("Das Feld 'Programm' darf bei einem Programm-Timer nicht leer sein!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Program data is folded into the record fields: the path goes into the title and
                // the arguments into the channel, with "nothing" as the IP and channel ID. The end
                // is one minute after start, and both box-timer radios are cleared so no box timer
                // is set.
                tb_Titel.Text = tb_Program.Text;
                tb_channel.Text = tb_Arguments.Text;
                dud_DBoxIP.Text = "nothing";
                dtp_RecordStart.Value = dtp_TimerProgStart.Value;
                dtp_RecordEnd.MinDate = dtp_TimerProgStart.Value;
                dtp_RecordEnd.Value = dtp_TimerProgStart.Value.AddMinutes(1d);
                tb_ChannelID.Text = "nothing";
                TimerType = "PE";
                rb_ReminderBoxTimer.Checked = false;
                rb_RecordBoxTimer.Checked = false;
            }
            else if (tc_TimerWahl.SelectedIndex == 2)
            {
                // The function timer is encoded like the program timer. WeekDays is rebuilt as
                // above only when repeat is chosen with days checked; otherwise it stays "0".
                tb_Titel.Text = cb_InternalFunctionList.Text;
                TimerType = "FI";
                tb_ChannelID.Text = "nothing";
                rb_ReminderBoxTimer.Checked = false;
                rb_RecordBoxTimer.Checked = false;
                dtp_RecordStart.Value = dtp_StartFunction.Value;
                dtp_RecordEnd.MinDate = dtp_StartFunction.Value;
                dtp_RecordEnd.Value = dtp_StartFunction.Value.AddMinutes(1d);
                cb_SetAfterRecordTimer.Checked = chk_DoTimerFunktionEvery.Checked;
                WeekDays = "0";
                if (rb_IF_TimerRepeat.Checked && clb_IF_TimerRepeateCycle.CheckedItems.Count != 0)
                {
                    foreach (var Wochentag in clb_IF_TimerRepeateCycle.CheckedItems)
                    {
                        for (int l = 0; l < clb_IF_TimerRepeateCycle.Items.Count; l++)
                        {
                            if (Operators.ConditionalCompareObjectEqual(clb_IF_TimerRepeateCycle.Items[l], Wochentag, false))
                                WeekDays = WeekDays.Replace("0", "") + "," + (l + 1).ToString();
                        }
                    }

                    WeekDays = WeekDays.TrimStart(',');
                }
            }

            // Seconds are dropped from both times, so 20:15:42 becomes 20:15:00.
            dtp_RecordStart.Value = DateAndTime.DateAdd(DateInterval.Second, 0d - dtp_RecordStart.Value.Second, dtp_RecordStart.Value);
            dtp_RecordEnd.Value = DateAndTime.DateAdd(DateInterval.Second, 0d - dtp_RecordEnd.Value.Second, dtp_RecordEnd.Value);
            // Every validation failure returns before this point and leaves the dialog open; only
            // a valid save closes it with OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Over every control in the group except the "all" box: checking "all" checks and disables
        /// the others, and unchecking re-enables and unchecks them. Late binding requires each such
        /// control to expose name, enabled and checked members, or the call throws.
        /// </summary>
        public void Chk_PidsAlleCheckedChanged(object sender, EventArgs e)
        {
            foreach (var Steuerelement in gb_PidSelect.Controls)
            {
                if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(Steuerelement, null, "name", new object[0], null, null, null), chk_PidsAlle.Name, false))))
                {
                    NewLateBinding.LateSet(Steuerelement, null, "enabled", new object[] { !chk_PidsAlle.Checked }, null, null);
                    NewLateBinding.LateSet(Steuerelement, null, "checked", new object[] { chk_PidsAlle.Checked }, null, null);
                }
            }
        }

        public void Dtp_RecordStartValueChanged(object sender, EventArgs e)
        {
            // An end before the start is moved to 10 seconds after the start.
            if (DateTime.Compare(dtp_RecordEnd.Value, dtp_RecordStart.Value) < 0)
            {
                dtp_RecordEnd.Value = dtp_RecordStart.Value.AddSeconds(10d);
            }

            TimeSpan Dauer = dtp_RecordEnd.Value - dtp_RecordStart.Value;
            // Math.Round rounds half to even, so a span of 45.5 min shows 46 and 44.5 min shows
            // 44.
            int Minuten = (int)Math.Round(Dauer.TotalMinutes);
            lLänge.Text = string.Format("Länge: {0} min.", Minuten);
        }

        public void Bt_erweitertClick(object sender, EventArgs e)
        {
            // A trailing ">>" marks the collapsed state. The three tab buttons share this text, so
            // every tab shows the same state.
            if (bt_erweitert.Text.EndsWith(">>"))
            {
                Height = Height + 100;
                panel1.Height = panel1.Height + 100;
                tc_TimerWahl.Height = tc_TimerWahl.Height + 100;
                bt_erweitert.Text = bt_erweitert.Text.Replace(">>", "<<");
            }
            else
            {
                Height = Height - 100;
                panel1.Height = panel1.Height - 100;
                tc_TimerWahl.Height = tc_TimerWahl.Height - 100;
                bt_erweitert.Text = bt_erweitert.Text.Replace("<<", ">>");
            }

            btn_Erweiterte2.Text = bt_erweitert.Text;
            bt_erweitert3.Text = bt_erweitert.Text;
            panel2.Height = panel1.Height;
            panel7.Height = panel1.Height;
            Refresh();
        }

        /// <summary>
        /// Once TimerType is set, the tab is pinned: PE to 1, FI to 2, and any other non-empty type
        /// to 0. Only a new timer with an empty type can switch tabs. Load's own index changes land
        /// here and are simply kept.
        /// </summary>
        public void Tc_TimerWahlSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(TimerType, "PE", false) == 0)
            {
                tc_TimerWahl.SelectedIndex = 1;
            }
            else if (Operators.CompareString(TimerType, "FI", false) == 0)
            {
                tc_TimerWahl.SelectedIndex = 2;
            }
            else if (Operators.CompareString(TimerType, string.Empty, false) != 0)
            {
                tc_TimerWahl.SelectedIndex = 0;
            }
        }

        public void Dud_DBoxIPSelectedItemChanged(object sender, EventArgs e)
        {
            // Setting Enabled to false and back makes EnabledChanged fire on every IP change, even
            // when the final state is unchanged, so the reachability check always reruns.
            btn_Senderliste.Enabled = false;
            btn_Senderliste.Enabled = dud_DBoxIP.Text.Length != 0;
            // Box timers are not offered for Enigma boxes; other boxes get the options back with
            // the main form's defaults.
            if (My.MyProject.Forms.MainForm.HttpD.BoxGui(dud_DBoxIP.Text) == BoxOption.BoxGui.Enigma)
            {
                rb_ReminderBoxTimer.Enabled = false;
                rb_RecordBoxTimer.Enabled = false;
                rb_NoBoxTimer.Checked = true;
            }
            else
            {
                rb_ReminderBoxTimer.Enabled = true;
                rb_RecordBoxTimer.Enabled = true;
                rb_ReminderBoxTimer.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_ReminderBoxTimer.Checked;
                rb_RecordBoxTimer.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_RecordBoxTimer.Checked;
                rb_NoBoxTimer.Checked = My.MyProject.Forms.MainForm.rb_TimerVor_NoBoxTimer.Checked;
            }
        }

        public void Btn_SenderlisteEnabledChanged(object sender, EventArgs e)
        {
            // Runs only for recording timers with a real IP, not the "nothing" placeholder. The 50
            // ms ping decides between offering the channel list and disabling the button.
            if (!((Operators.CompareString(TimerType, "PE", false) == 0) | (Operators.CompareString(TimerType, "FI", false) == 0)) && btn_Senderliste.Enabled & !(Operators.CompareString(dud_DBoxIP.Text, "nothing", false) == 0))
            {
                if (Ping(dud_DBoxIP.Text, 50))
                {
                    lbl_Info.Text = "Bitte die Senderliste aufrufen und einen Sender wählen";
                    // In radio mode only elementary-stream recording is offered, and the box is
                    // forced to PES switching; in TV mode those options are offered again.
                    if (My.MyProject.Forms.MainForm.HttpD.GetMode(dud_DBoxIP.Text) != BoxOption.Mode.radio)
                    {
                        rb_TV.Checked = true;
                        rb_RecordPES.Enabled = true;
                        rb_RecordTS.Enabled = true;
                        cb_SwitchBoxToPES.Enabled = true;
                        return;
                    }
                    // Radio mode offers only elementary-stream recording and forces PES switching.
                    rb_Radio.Checked = true;
                    rb_RecordES.Checked = true;
                    rb_RecordPES.Enabled = false;
                    rb_RecordTS.Enabled = false;
                    cb_SwitchBoxToPES.Checked = true;
                    cb_SwitchBoxToPES.Enabled = false;
                }
                else
                {
                    lbl_Info.Text = "Die IP-Adresse: " + dud_DBoxIP.Text + " ist nicht erreichbar";
                    // Disabling re-enters this handler, but with Enabled now false the block is
                    // skipped.
                    btn_Senderliste.Enabled = false;
                }
            }
        }

        public void Tb_channelTextChanged(object sender, EventArgs e)
        {
            // Shows nothing until both the IP and the channel are filled; after that, the title
            // decides which hint is shown.
            if (dud_DBoxIP.Text.Length == 0 | tb_channel.Text.Length == 0)
            {
                return;
            }

            if (tb_channel.Text.Length > 0 & tb_Titel.Text.Length > 0)
            {
                lbl_Info.Text = "Alle Informationen für den Timer sind vorhanden";
            }
            else if (tb_Titel.Text.Length == 0)
            {
                lbl_Info.Text = "Bitte einen Sendungsnamen eingeben";
            }
        }

        public void Btn_SenderlisteClick(object sender, EventArgs e)
        {
            var Auswahl = new frmSenderliste();
            string Kanalliste = My.MyProject.Forms.MainForm.HttpD.GetChannelList(dud_DBoxIP.Text);
            // Each line is "<id> <name>". Setting AktuelleSender also fills AktuelleChID from the
            // same lines, so one list index yields both the name and the ID.
            AktuelleSender = Kanalliste.Split('\n');
            if (AktuelleSender.Length > 0)
            {
                Auswahl.lb_SenderName.Items.AddRange(AktuelleSender);
                Auswahl.lb_SenderName.SelectedIndex = 0;
                if (Auswahl.ShowDialog() == DialogResult.OK)
                {
                    tb_channel.Text = AktuelleSender[Auswahl.lb_SenderName.SelectedIndex];
                    tb_ChannelID.Text = AktuelleChID[Auswahl.lb_SenderName.SelectedIndex];
                }
            }
            else
            {
                lbl_Info.Text = "Kann Senderliste nicht laden";
            }
            // The channel dialog is disposed whether or not a channel was chosen.
            Auswahl.Dispose();
        }

        private string[] AktuelleSender
        {
            get
            {
                return _AktuelleSender;
            }
            set
            {
                // The IDs are taken from the raw lines before the names are cut, and both drop the
                // final element, so the two arrays always have equal length.
                AktuelleChID = value;
                _AktuelleSender = GetRightFromSpace(value);
            }
        }

        /// <summary>
        /// Keeps the text after the first space, so "1a2b Sender Eins" gives "Sender Eins". A line
        /// with no space gives IndexOf -1, so the whole line is kept. An empty input array would
        /// make the length -1 and throw.
        /// </summary>
        public string[] GetRightFromSpace(string[] Liste)
        {
            // The final element, usually the empty string after the last '\n', is dropped.
            var ret = new string[Liste.Length - 1];
            for (int i = 0; i < ret.Length; i++)
                ret[i] = Strings.Right(Liste[i], Liste[i].Length - Liste[i].IndexOf(" ") - 1);

            return ret;
        }

        private string[] AktuelleChID
        {
            get
            {
                return _AktuelleChID;
            }
            set
            {
                _AktuelleChID = GetLeftFromSpace(value);
            }
        }

        /// <summary>
        /// Keeps the text before the first space, so "1a2b Sender Eins" gives "1a2b". Each line
        /// must contain a space, because a -1 index makes Strings.Left throw.
        /// </summary>
        public string[] GetLeftFromSpace(string[] Liste)
        {
            var ret = new string[Liste.Length - 1];
            for (int i = 0; i < ret.Length; i++)
                ret[i] = Strings.Left(Liste[i], Liste[i].IndexOf(" "));

            return ret;
        }

        public void Btn_SearchEXEClick(object sender, EventArgs e)
        {
            // The file dialog is preset with the current path; only OK copies the chosen file
            // back.
            ofd_executable.FileName = tb_Program.Text;
            if (ofd_executable.ShowDialog() == DialogResult.OK)
            {
                tb_Program.Text = ofd_executable.FileName;
            }
        }

        public void Dtp_TimerProgStartValueChanged(object sender, EventArgs e)
        {
        }

        public void Clb_TimerRepeateCycleSelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the Repeat/Once radio pair in step with whether any day is checked.
            rb_TimerRepeat.Checked = clb_TimerRepeateCycle.CheckedItems.Count > 0;
            rb_TimerOnce.Checked = !rb_TimerRepeat.Checked;
        }

        public void Rb_RecordBoxTimerCheckedChanged(object sender, EventArgs e)
        {
            // Standby is not offered together with a box record timer.
            cb_SetBoxStandBy.Enabled = !rb_RecordBoxTimer.Checked;
        }

        public void Clb_IF_TimerRepeateCycleSelectedIndexChanged(object sender, EventArgs e)
        {
            rb_IF_TimerRepeat.Checked = clb_IF_TimerRepeateCycle.CheckedItems.Count > 0;
            rb_IF_TimerOnce.Checked = !rb_IF_TimerRepeat.Checked;
        }

        public void LLängeTextChanged(object sender, EventArgs e)
        {
        }

        public void Tb_ProgramFileNameChanged(string NewFolder)
        {
            // Fills the working directory with the folder part of the chosen file path, so
            // C:\Tools\app.exe gives C:\Tools.
            tb_WorkingDir.Text = System.IO.Path.GetDirectoryName(NewFolder);
        }

        public void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            // The clear entry empties the fields and restores report-end on and own-process off.
            if (Operators.CompareString(comboBox1.Text, "--Felder leeren--", false) == 0)
            {
                tb_Program.Text = string.Empty;
                tb_WorkingDir.Text = string.Empty;
                tb_Arguments.Text = string.Empty;
                cb_ReportEnd.Checked = true;
                cb_OwnProcess.Checked = false;
            }
            else
            {
                // Every row whose Name matches fills the fields, so with duplicate names the last
                // row wins. Null Arguments or WorkingDir leave the previous text in place.
                foreach (var Row in ProgramRows)
                {
                    if (Operators.ConditionalCompareObjectEqual(Row["Name"], comboBox1.Text, false))
                    {
                        tb_Program.Text = Conversions.ToString(Row["Execute"]);
                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(Row["Arguments"])))
                        {
                            tb_Arguments.Text = Conversions.ToString(Row["Arguments"]);
                        }

                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(Row["WorkingDir"])))
                        {
                            tb_WorkingDir.Text = Conversions.ToString(Row["WorkingDir"]);
                        }

                        cb_OwnProcess.Checked = Conversions.ToBoolean(Row["OwnProcess"]);
                        cb_ReportEnd.Checked = Conversions.ToBoolean(Row["ReportExit"]);
                    }
                }
            }
        }
    }
}
