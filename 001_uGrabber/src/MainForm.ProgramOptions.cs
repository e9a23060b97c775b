/*
 * Backs the program options page and the program menu. Edits in the Prog2 and WorkDir2 boxes are
 * copied into the primary boxes. Changes to the primary boxes are pushed back with that copy
 * handler detached, so no loop starts. A popup of variables inserts placeholders into the
 * arguments box. The menu lists m_dt_Programs rows and starts the chosen one through RunProgramm.
 */
namespace u_Grabber
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using PopupControl;
	
	public partial class MainForm : Form
	{
		/// <summary>
		/// NewFolder is a file path; the working directory is filled from its folder only while
		/// still empty, so a directory already chosen is kept.
		/// </summary>
		public void Tb_Optionen_Program_ProgFileNameChanged(string NewFolder)
		{
			// Both handlers are detached first. Otherwise setting WorkDir2 would copy the old
			// Prog2 text back over the new program path.
			this.tb_Optionen_Program_Prog2.TextChanged -= this.Tb_Optionen_Program_Prog2TextChanged;
			this.tb_Optionen_Program_WorkDir2.TextChanged -= this.Tb_Optionen_Program_Prog2TextChanged;
			if ((Operators.CompareString(this.tb_Optionen_Program_WorkDir.Text, string.Empty, false) == 0))
			{
				this.tb_Optionen_Program_WorkDir.Text = Path.GetDirectoryName(NewFolder);
				this.tb_Optionen_Program_WorkDir2.Text = this.tb_Optionen_Program_WorkDir.Text;
			}
			
			this.tb_Optionen_Program_Prog2.Text = this.tb_Optionen_Program_Prog.Text;
			this.tb_Optionen_Program_Prog2.TextChanged += this.Tb_Optionen_Program_Prog2TextChanged;
			this.tb_Optionen_Program_WorkDir2.TextChanged += this.Tb_Optionen_Program_Prog2TextChanged;
		}
		
		public void Tb_Optionen_Program_Prog2TextChanged(object sender, System.EventArgs e)
		{
			this.tb_Optionen_Program_Prog.Text = this.tb_Optionen_Program_Prog2.Text;
			this.tb_Optionen_Program_WorkDir.Text = this.tb_Optionen_Program_WorkDir2.Text;
		}
		
		public void Tb_Optionen_Program_WorkDirFolderChanged(string NewFolder)
		{
			this.tb_Optionen_Program_WorkDir2.TextChanged -= this.Tb_Optionen_Program_Prog2TextChanged;
			this.tb_Optionen_Program_WorkDir2.Text = this.tb_Optionen_Program_WorkDir.Text;
			this.tb_Optionen_Program_WorkDir2.TextChanged += this.Tb_Optionen_Program_Prog2TextChanged;
		}
		
		public void Btn_VariablenPEClick(object sender, System.EventArgs e)
		{
			Popup pop = new Popup(this.lb_VariablenNachbearbeitung);
			pop.AutoClose = true;
			pop.Closed += PopClosed3;
			pop.Show(this.btn_VariablenPE);
			// While the popup is open, double-clicking a variable inserts it into the arguments;
			// PopClosed3 restores the normal handler.
			this.lb_VariablenNachbearbeitung.MouseDoubleClick -= this.Lb_VariablenNachbearbeitungMouseDoubleClick;
			this.lb_VariablenNachbearbeitung.MouseDoubleClick += this.Lb_VariablenNachbearbeitungMouseDoubleClick2;
		}
		
		private void PopClosed3(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			this.tb_Optionen_Program_Arguments.Focus();
			this.lb_VariablenNachbearbeitung.MouseDoubleClick -= this.Lb_VariablenNachbearbeitungMouseDoubleClick2;
			this.lb_VariablenNachbearbeitung.MouseDoubleClick += this.Lb_VariablenNachbearbeitungMouseDoubleClick;
		}
		
		public void Lb_VariablenNachbearbeitungMouseDoubleClick2(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ((this.lb_VariablenNachbearbeitung.SelectedIndex > -1))
			{
				// The text before the first tab is inserted at the caret. Example: caret 4 in
				// "abcdefg" with "XY" gives "abcdXYefg" and caret 6.
				string Variable = Conversions.ToString(NewLateBinding.LateIndexGet(NewLateBinding.LateGet(this.lb_VariablenNachbearbeitung.SelectedItem, null, "split", new object[] {'\t'}, null, null, null), new object[] {0}, null));
				int SSel = this.tb_Optionen_Program_Arguments.SelectionStart;
				this.tb_Optionen_Program_Arguments.Text = this.tb_Optionen_Program_Arguments.Text.Insert(SSel, Variable);
				this.tb_Optionen_Program_Arguments.SelectionStart = checked(SSel + Variable.Length);
			}
			
		}
		
		public void ProgrammeToolStripMenuItemDropDownOpening(object sender, System.EventArgs e)
		{
			// The menu is rebuilt on every opening, so it always matches m_dt_Programs; the old
			// entries' images are released first.
			foreach (ToolStripItem OldItem in this.programmeToolStripMenuItem.DropDownItems) OldItem.Image?.Dispose();
			this.programmeToolStripMenuItem.DropDownItems.Clear();
			ToolStripMenuItem TSMI = default(ToolStripMenuItem);
			int loopTo = checked(this.m_dt_Programs.Select("Execute <> ''").Length - 1);
			for (int i = 0; i <= loopTo; i++)
			{
				DataRow dr = this.m_dt_Programs.Select("Execute <> ''")[i];
				// The late-bound Add(string) returns the new item; its Tag holds the row ID that
				// ProgrammItemClick matches on.
				TSMI = (ToolStripMenuItem)NewLateBinding.LateGet(this.programmeToolStripMenuItem.DropDownItems, null, "Add", new object[] {Conversions.ToString(dr["Name"])}, null, null, null);
				TSMI.Tag = dr["ID"];
				TSMI.ToolTipText = Conversions.ToString(dr["Execute"]);
				if ((File.Exists(Conversions.ToString(dr["Execute"]))))
				{
					// The using block disposes the icon after ToBitmap copies it; the bitmap stays
					// on the item until the next rebuild disposes it.
					using (Icon ProgIcon = Icon.ExtractAssociatedIcon(Conversions.ToString(dr["Execute"]))) TSMI.Image = ProgIcon.ToBitmap();
				}
				else
				{
					// A missing program file still gets an entry and a click handler, but shows
					// the error image and a "not found" tooltip.
					TSMI.Image = il_Icon_1.Images["error.png"];
					TSMI.ToolTipText = "Nicht Gefunden!";
				}

				TSMI.Click += ProgrammItemClick;
			}
		}
		
		public void ProgrammItemClick(object sender, EventArgs e)
		{
			ToolStripItem TSI = (ToolStripItem)sender;
			// Single quotes in the name are doubled so the DataTable filter stays valid. Rows must
			// match both Name and ID, and every match is started.
			DataRow[] drows = this.m_dt_Programs.Select(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("Name = '" + TSI.Text.Replace("'", "''") + "' and ID = '", TSI.Tag), "'")));
			int loopTo = checked(drows.Length - 1);
			for (int rcnt = 0; rcnt <= loopTo; rcnt++)
			{
				DataRow dr = drows[rcnt];
				MainForm.cProgrammExecuteData Data = new MainForm.cProgrammExecuteData(Conversions.ToString(dr["Execute"]), string.Empty);
				if (!Information.IsDBNull(dr["Arguments"]))
				{
					// Placeholders are expanded with the last recorded file name and its box; when
					// Arguments is DBNull the program starts without arguments.
					Data.SProgrammArguments = this.FileOperation.CreateArgumentsPE(Conversions.ToString(dr["Arguments"]), this.LastRecordFileName, this.LastRecordFromBox);
				}
				
				if (!Information.IsDBNull(dr["WorkingDir"]))
				{
					Data.SWorkingDirectory = Conversions.ToString(dr["WorkingDir"]);
				}
				
				Data.BCreateOwnProcess = Conversions.ToBoolean(dr["OwnProcess"]);
				Data.BReportEnding = Conversions.ToBoolean(dr["ReportExit"]);
				this.RunProgramm(Data);
			}
		}
		
		public void Cb_Optionen_Program_RunAfterCheckedChanged(object sender, System.EventArgs e)
		{
			this.cb_Optionen_Program_CreateTimer.Enabled = ((CheckBox)sender).Checked;
			this.nud_Optionen_Program_TimeAfterRec.Enabled = ((CheckBox)sender).Checked;
			this.label103.Enabled = ((CheckBox)sender).Checked;
		}
		
		public void Cb_Optionen_Program_RunBevoreCheckedChanged(object sender, System.EventArgs e)
		{
			this.nud_Optionen_Program_TimeBevoreRec.Enabled = ((CheckBox)sender).Checked;
			this.label104.Enabled = ((CheckBox)sender).Checked;
			this.label105.Enabled = ((CheckBox)sender).Checked;
		}
		
		public void Btn_Debug_TestClick(object sender, System.EventArgs e)
		{
			frmImEx ImEx = new frmImEx();
			// The form is shown modeless and disposed in ImEx_Close; ImEx_Save ignores the table
			// it receives.
			ImEx.Closed += ImEx_Close;
			ImEx.SaveTable += ImEx_Save;
			ImEx.Show();
		}
		
		public void ImEx_Close(object sender, System.EventArgs e)
		{
			((frmImEx)sender).Dispose();
		}
		
		public void ImEx_Save(int TableIndex, DataTable dt)
		{
		}
	
	}
	
}
