/*
 * Moves timer settings between three places: an EPG entry array, the frmTimer dialog and a timer
 * DataTable row. FillTimerForm seeds the dialog from an EPG entry (start at index 2, end at 4,
 * title at 6, event id at 0) and can widen the window by the lead and trail minutes set on the
 * main form. AddTimerToDataBase reads the dialog back into a new row, and TimerFromDatabase loads
 * a stored row's values into the dialog. The writer and the reader use the same column positions,
 * so a moved or added column must change in both. Array reads are late-bound, so a bad index or
 * element type fails only at run time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    public class clsTimer
    {
        public clsTimer()
        {
        }

        // fill server data for new timer form
        public void FillTimerForm(frmTimer TimerForm, System.Array EPGDaten, string Sender, string ChannelID, string DBoxIP, bool AddPreTime = true)
        {

            // set Start=starttime (- prelead) and End=endtime (+ postlead)
            if (AddPreTime)
            {
                // Lead minutes are subtracted from the EPG start and trail minutes added to the
                // EPG end; for example, start 20:15, end 21:45, lead 5 and trail 10 give 20:10 to
                // 21:55. Both values are read from the main form on each call.
                TimerForm.dtp_RecordStart.Value = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, Convert.ToDouble(-My.MyProject.Forms.MainForm.nud_TimerVor_Vorlauf.Value), Conversions.ToDate(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 2 }, null)));
                TimerForm.dtp_RecordEnd.Value = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, Convert.ToDouble(My.MyProject.Forms.MainForm.nud_TimerVor_Nachlauf.Value), Conversions.ToDate(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 4 }, null)));
                TimerForm.tb_Titel.Text = Conversions.ToString(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 6 }, null));
                TimerForm.tb_channel.Text = Sender;
            }
            else
            {
                // Without pre time the EPG times are used unchanged, and the title and channel
                // name also go into the program and arguments boxes, which the other branch leaves
                // as they were.
                TimerForm.dtp_RecordStart.Value = Conversions.ToDate(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 2 }, null));
                TimerForm.dtp_RecordEnd.Value = Conversions.ToDate(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 4 }, null));
                TimerForm.tb_Titel.Text = Conversions.ToString(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 6 }, null));
                TimerForm.tb_channel.Text = Sender;
                // set record program
                TimerForm.tb_Program.Text = Conversions.ToString(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 6 }, null));
                // arguments = sender name
                TimerForm.tb_Arguments.Text = Sender;
            }

            // The box type is looked up through HttpD for the given address, and only a Neutrino
            // box gets the EPG event id. Clearing it otherwise means the field never keeps an id
            // from an earlier fill of the same form.
            if (My.MyProject.Forms.MainForm.HttpD.BoxGui(DBoxIP) == BoxOption.BoxGui.Neutrino)
            {
                // event id when known, only Neutrino
                TimerForm.tb_EventID.Text = Conversions.ToString(NewLateBinding.LateIndexGet(EPGDaten, new object[] { 0 }, null));
            }
            else
            {
                TimerForm.tb_EventID.Text = "";
            }

            // fill ChannelID and DBoxIP
            TimerForm.tb_ChannelID.Text = ChannelID;
            TimerForm.dud_DBoxIP.Text = DBoxIP;

            // Equal or reversed times, for example start and end both 20:15, only trigger a
            // warning; the form values stay as set, and the user corrects them in the dialog.
            if (DateTime.Compare(TimerForm.dtp_RecordStart.Value, TimerForm.dtp_RecordEnd.Value) >= 0)
            {
                MessageBox.Show("Bitte im folgenden Dialog die End-Zeit manuell angeben, Ende <= Start!", "Ende <= Start", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // add new timer to timerlist
        public DataRow AddTimerToDataBase(frmTimer TimerForm, DataTable dt)
        {
            // NewRow gives a detached row with dt's schema, and it is returned without being
            // added, so the caller must add it to dt.Rows. dt needs at least 42 columns, since
            // indexing past the last column throws.
            DataRow row = dt.NewRow();

            row[0] = TimerForm.dtp_RecordStart.Value;
            row[1] = TimerForm.dtp_RecordEnd.Value;
            row[2] = TimerForm.tb_Titel.Text;
            row[3] = TimerForm.tb_channel.Text;
            row[4] = TimerForm.dud_DBoxIP.Text;
            row[5] = TimerForm.tb_ChannelID.Text;
            row[6] = TimerForm.tb_EventID.Text;
            // Columns 7, 8, 16, 24, 34 and 38 get fixed values rather than form input, and column
            // 35 is never set, so it keeps the column default; TimerFromDatabase reads none of
            // these back.
            row[7] = "False";
            row[8] = "False";
            row[9] = TimerForm.rb_ReminderBoxTimer.Checked;
            row[10] = TimerForm.nud_ReminderTime.Value.ToString();
            row[11] = TimerForm.cb_SwitchBoxToSPTS.Checked;
            row[12] = TimerForm.cb_SwitchBoxToPES.Checked;
            row[13] = TimerForm.rb_RecordES.Checked;
            row[14] = TimerForm.rb_RecordPES.Checked;
            row[15] = TimerForm.rb_RecordTS.Checked;
            row[16] = "2";
            row[17] = TimerForm.cb_RestartWebServer.Checked;
            row[18] = TimerForm.cb_LockRC.Checked;
            row[19] = TimerForm.cb_AddToDatabase.Checked;
            row[20] = TimerForm.cb_SetAfterRecordTimer.Checked;
            row[21] = TimerForm.cb_EPGtxt.Checked;
            row[22] = TimerForm.cb_EPGxml.Checked;
            row[23] = TimerForm.cb_Log.Checked;
            row[24] = false;
            row[25] = TimerForm.TimerType;
            row[26] = TimerForm.internalFileName;
            // Stored as the text "0" for TV and "1" otherwise; TimerFromDatabase treats exactly
            // "0" as TV.
            row[27] = TimerForm.rb_TV.Checked ? "0" : "1";
            row[28] = TimerForm.WeekDays;
            row[29] = TimerForm.chk_audio1.Checked;
            row[30] = TimerForm.chk_audio2.Checked;
            row[31] = TimerForm.chk_audio3.Checked;
            row[32] = TimerForm.chk_vtxt.Checked;
            row[33] = TimerForm.chk_pmt.Checked;
            row[34] = true;
            // The standby flag is stored only when the box is both checked and enabled, so a
            // checked but disabled box is saved as false.
            row[36] = TimerForm.cb_SetBoxStandBy.Checked & TimerForm.cb_SetBoxStandBy.Enabled;
            row[37] = TimerForm.cb_RestartDBox.Checked;
            row[38] = false;
            row[39] = TimerForm.tb_WorkingDir.Text;
            row[40] = TimerForm.cb_OwnProcess.Checked;
            row[41] = TimerForm.cb_ReportEnd.Checked;

            return row;
        }

        // fill schedule data from database
        public bool TimerFromDatabase(frmTimer TimerForm, System.Array Daten)
        {

            // Reads the array at the same positions AddTimerToDataBase writes, so Daten must hold
            // one stored row's values in column order.
            TimerForm.dtp_RecordStart.Value = Conversions.ToDate(NewLateBinding.LateIndexGet(Daten, new object[] { 0 }, null));
            TimerForm.dtp_RecordEnd.Value = Conversions.ToDate(NewLateBinding.LateIndexGet(Daten, new object[] { 1 }, null));
            TimerForm.tb_Titel.Text = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 2 }, null));
            TimerForm.tb_channel.Text = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 3 }, null));
            TimerForm.dud_DBoxIP.Text = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 4 }, null));
            TimerForm.tb_ChannelID.Text = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 5 }, null));
            TimerForm.tb_EventID.Text = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 6 }, null));
            TimerForm.rb_ReminderBoxTimer.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 9 }, null));
            // Val takes the leading number from the stored reminder text, so "15" gives 15 and
            // text without a leading number gives 0. A result outside the control's Minimum to
            // Maximum range makes the Value setter throw.
            TimerForm.nud_ReminderTime.Value = Convert.ToDecimal(Microsoft.VisualBasic.Conversion.Val(NewLateBinding.LateIndexGet(Daten, new object[] { 10 }, null)));
            TimerForm.cb_SwitchBoxToSPTS.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 11 }, null));
            TimerForm.cb_SwitchBoxToPES.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 12 }, null));
            TimerForm.rb_RecordES.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 13 }, null));
            TimerForm.rb_RecordPES.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 14 }, null));
            TimerForm.rb_RecordTS.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 15 }, null));
            TimerForm.cb_RestartWebServer.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 17 }, null));
            TimerForm.cb_LockRC.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 18 }, null));
            TimerForm.cb_AddToDatabase.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 19 }, null));
            TimerForm.cb_SetAfterRecordTimer.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 20 }, null));
            TimerForm.cb_EPGtxt.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 21 }, null));
            TimerForm.cb_EPGxml.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 22 }, null));
            TimerForm.cb_Log.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 23 }, null));
            TimerForm.TimerType = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 25 }, null));
            TimerForm.internalFileName = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 26 }, null));
            // The TV button is on only when column 27 equals "0" by binary text compare. The radio
            // button is set to the opposite explicitly because clearing one radio button does not
            // check its partner.
            TimerForm.rb_TV.Checked = Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(Daten, new object[] { 27 }, null), "0", false);
            TimerForm.rb_Radio.Checked = !TimerForm.rb_TV.Checked;
            TimerForm.WeekDays = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 28 }, null));
            // Repeat mode comes from the timer type in column 25 and is checked only when that
            // value is exactly "RR".
            TimerForm.rb_TimerRepeat.Checked = Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(Daten, new object[] { 25 }, null), "RR", false);
            // The all-PIDs box is always cleared on load because it has no stored column; the
            // single audio, teletext and PMT boxes are set from columns 29 to 33.
            TimerForm.chk_PidsAlle.Checked = false;
            TimerForm.chk_audio1.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 29 }, null));
            TimerForm.chk_audio2.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 30 }, null));
            TimerForm.chk_audio3.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 31 }, null));
            TimerForm.chk_vtxt.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 32 }, null));
            TimerForm.chk_pmt.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 33 }, null));
            TimerForm.cb_SetBoxStandBy.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 36 }, null));
            TimerForm.cb_RestartDBox.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 37 }, null));
            TimerForm.tb_WorkingDir.Text = Conversions.ToString(NewLateBinding.LateIndexGet(Daten, new object[] { 39 }, null));
            TimerForm.cb_OwnProcess.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 40 }, null));
            TimerForm.cb_ReportEnd.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(Daten, new object[] { 41 }, null));
            // Returns false in every case, so the result carries no success information.
            return default;
        }
    }
}
