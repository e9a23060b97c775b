/*
 * Modal dialog that shows a nine-character rwx permission string as three groups of
 * Lesen/Schreiben/Ausführen checkboxes. Each group has a label showing that group's octal digit.
 * Show parses the string and ticks the boxes. Each tick fires CheckedChanged, whose handler calls
 * BCheck, GCheck or ACheck to rebuild the group's digit. The checkboxes and labels are public
 * fields. Ok returns DialogResult.OK, and the Cancel button, set as CancelButton, returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace u_Grabber
{
	public class frmCHMOD : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// Only when disposing is true are the designer's managed components released; the base
			// call runs in both cases.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		public System.Windows.Forms.GroupBox gb_Besitzer;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.CheckBox chk_Execute_B;
		public System.Windows.Forms.CheckBox chk_Write_B;
		public System.Windows.Forms.CheckBox chk_Read_B;
		public System.Windows.Forms.GroupBox gb_Gruppe;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.CheckBox chk_Execute_G;
		public System.Windows.Forms.CheckBox chk_Write_G;
		public System.Windows.Forms.CheckBox chk_Read_G;
		public System.Windows.Forms.GroupBox gb_Alle;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.CheckBox chk_Execute_A;
		public System.Windows.Forms.CheckBox chk_Write_A;
		public System.Windows.Forms.CheckBox chk_Read_A;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_ok;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
            this.gb_Besitzer = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_Execute_B = new System.Windows.Forms.CheckBox();
            this.chk_Write_B = new System.Windows.Forms.CheckBox();
            this.chk_Read_B = new System.Windows.Forms.CheckBox();
            this.gb_Gruppe = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_Execute_G = new System.Windows.Forms.CheckBox();
            this.chk_Write_G = new System.Windows.Forms.CheckBox();
            this.chk_Read_G = new System.Windows.Forms.CheckBox();
            this.gb_Alle = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chk_Execute_A = new System.Windows.Forms.CheckBox();
            this.chk_Write_A = new System.Windows.Forms.CheckBox();
            this.chk_Read_A = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_Besitzer.SuspendLayout();
            this.gb_Gruppe.SuspendLayout();
            this.gb_Alle.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Besitzer
            // 
            this.gb_Besitzer.Controls.Add(this.label1);
            this.gb_Besitzer.Controls.Add(this.chk_Execute_B);
            this.gb_Besitzer.Controls.Add(this.chk_Write_B);
            this.gb_Besitzer.Controls.Add(this.chk_Read_B);
            this.gb_Besitzer.Location = new System.Drawing.Point(12, 12);
            this.gb_Besitzer.Name = "gb_Besitzer";
            this.gb_Besitzer.Size = new System.Drawing.Size(101, 116);
            this.gb_Besitzer.TabIndex = 0;
            this.gb_Besitzer.TabStop = false;
            this.gb_Besitzer.Text = "Besitzer";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_Execute_B
            // 
            this.chk_Execute_B.Location = new System.Drawing.Point(6, 65);
            this.chk_Execute_B.Name = "chk_Execute_B";
            this.chk_Execute_B.Size = new System.Drawing.Size(89, 18);
            this.chk_Execute_B.TabIndex = 2;
            this.chk_Execute_B.Text = "Ausführen";
            this.chk_Execute_B.UseVisualStyleBackColor = true;
            this.chk_Execute_B.CheckedChanged += new System.EventHandler(this.Chk_Execute_BCheckedChanged);
            // 
            // chk_Write_B
            // 
            this.chk_Write_B.Location = new System.Drawing.Point(6, 41);
            this.chk_Write_B.Name = "chk_Write_B";
            this.chk_Write_B.Size = new System.Drawing.Size(89, 18);
            this.chk_Write_B.TabIndex = 1;
            this.chk_Write_B.Text = "Schreiben";
            this.chk_Write_B.UseVisualStyleBackColor = true;
            this.chk_Write_B.CheckedChanged += new System.EventHandler(this.Chk_Write_BCheckedChanged);
            // 
            // chk_Read_B
            // 
            this.chk_Read_B.Location = new System.Drawing.Point(6, 19);
            this.chk_Read_B.Name = "chk_Read_B";
            this.chk_Read_B.Size = new System.Drawing.Size(89, 18);
            this.chk_Read_B.TabIndex = 0;
            this.chk_Read_B.Text = "Lesen";
            this.chk_Read_B.UseVisualStyleBackColor = true;
            this.chk_Read_B.CheckedChanged += new System.EventHandler(this.Chk_Read_BCheckedChanged);
            // 
            // gb_Gruppe
            // 
            this.gb_Gruppe.Controls.Add(this.label2);
            this.gb_Gruppe.Controls.Add(this.chk_Execute_G);
            this.gb_Gruppe.Controls.Add(this.chk_Write_G);
            this.gb_Gruppe.Controls.Add(this.chk_Read_G);
            this.gb_Gruppe.Location = new System.Drawing.Point(119, 12);
            this.gb_Gruppe.Name = "gb_Gruppe";
            this.gb_Gruppe.Size = new System.Drawing.Size(101, 116);
            this.gb_Gruppe.TabIndex = 1;
            this.gb_Gruppe.TabStop = false;
            this.gb_Gruppe.Text = "Gruppe";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "0";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_Execute_G
            // 
            this.chk_Execute_G.Location = new System.Drawing.Point(6, 65);
            this.chk_Execute_G.Name = "chk_Execute_G";
            this.chk_Execute_G.Size = new System.Drawing.Size(89, 18);
            this.chk_Execute_G.TabIndex = 2;
            this.chk_Execute_G.Text = "Ausführen";
            this.chk_Execute_G.UseVisualStyleBackColor = true;
            this.chk_Execute_G.CheckedChanged += new System.EventHandler(this.Chk_Execute_GCheckedChanged);
            // 
            // chk_Write_G
            // 
            this.chk_Write_G.Location = new System.Drawing.Point(6, 41);
            this.chk_Write_G.Name = "chk_Write_G";
            this.chk_Write_G.Size = new System.Drawing.Size(89, 18);
            this.chk_Write_G.TabIndex = 1;
            this.chk_Write_G.Text = "Schreiben";
            this.chk_Write_G.UseVisualStyleBackColor = true;
            this.chk_Write_G.CheckedChanged += new System.EventHandler(this.Chk_Write_GCheckedChanged);
            // 
            // chk_Read_G
            // 
            this.chk_Read_G.Location = new System.Drawing.Point(6, 19);
            this.chk_Read_G.Name = "chk_Read_G";
            this.chk_Read_G.Size = new System.Drawing.Size(89, 18);
            this.chk_Read_G.TabIndex = 0;
            this.chk_Read_G.Text = "Lesen";
            this.chk_Read_G.UseVisualStyleBackColor = true;
            this.chk_Read_G.CheckedChanged += new System.EventHandler(this.Chk_Read_GCheckedChanged);
            // 
            // gb_Alle
            // 
            this.gb_Alle.Controls.Add(this.label3);
            this.gb_Alle.Controls.Add(this.chk_Execute_A);
            this.gb_Alle.Controls.Add(this.chk_Write_A);
            this.gb_Alle.Controls.Add(this.chk_Read_A);
            this.gb_Alle.Location = new System.Drawing.Point(226, 12);
            this.gb_Alle.Name = "gb_Alle";
            this.gb_Alle.Size = new System.Drawing.Size(101, 116);
            this.gb_Alle.TabIndex = 2;
            this.gb_Alle.TabStop = false;
            this.gb_Alle.Text = "Alle";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "0";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_Execute_A
            // 
            this.chk_Execute_A.Location = new System.Drawing.Point(6, 65);
            this.chk_Execute_A.Name = "chk_Execute_A";
            this.chk_Execute_A.Size = new System.Drawing.Size(89, 18);
            this.chk_Execute_A.TabIndex = 2;
            this.chk_Execute_A.Text = "Ausführen";
            this.chk_Execute_A.UseVisualStyleBackColor = true;
            this.chk_Execute_A.CheckedChanged += new System.EventHandler(this.Chk_Execute_ACheckedChanged);
            // 
            // chk_Write_A
            // 
            this.chk_Write_A.Location = new System.Drawing.Point(6, 41);
            this.chk_Write_A.Name = "chk_Write_A";
            this.chk_Write_A.Size = new System.Drawing.Size(89, 18);
            this.chk_Write_A.TabIndex = 1;
            this.chk_Write_A.Text = "Schreiben";
            this.chk_Write_A.UseVisualStyleBackColor = true;
            this.chk_Write_A.CheckedChanged += new System.EventHandler(this.Chk_Write_ACheckedChanged);
            // 
            // chk_Read_A
            // 
            this.chk_Read_A.Location = new System.Drawing.Point(6, 19);
            this.chk_Read_A.Name = "chk_Read_A";
            this.chk_Read_A.Size = new System.Drawing.Size(89, 18);
            this.chk_Read_A.TabIndex = 0;
            this.chk_Read_A.Text = "Lesen";
            this.chk_Read_A.UseVisualStyleBackColor = true;
            this.chk_Read_A.CheckedChanged += new System.EventHandler(this.Chk_Read_ACheckedChanged);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(12, 134);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(148, 29);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Text = "&Ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.Btn_okClick);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(179, 134);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(148, 29);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "&Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // frmCHMOD
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(339, 166);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb_Alle);
            this.Controls.Add(this.gb_Gruppe);
            this.Controls.Add(this.gb_Besitzer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCHMOD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHMOD";
            this.gb_Besitzer.ResumeLayout(false);
            this.gb_Gruppe.ResumeLayout(false);
            this.gb_Alle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
		public frmCHMOD()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Rechte must be at least nine characters long, or Substring throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public DialogResult Show(string Rechte)
		{
			// Each triple becomes octal digit characters, so "rw-" turns into "420". Letters such
			// as s, S, t or T are left unchanged.
			string Besitzer = Rechte.Substring(0, 3).Replace("r", "4").Replace("w", "2").Replace("x", "1").Replace("-", "0");
			string Gruppe = Rechte.Substring(3, 3).Replace("r", "4").Replace("w", "2").Replace("x", "1").Replace("-", "0");
			string Alle = Rechte.Substring(6, 3).Replace("r", "4").Replace("w", "2").Replace("x", "1").Replace("-", "0");
			
			// Looks for the setuid/setgid/sticky letters; for example, "rwsr-xr-x" gives Besitzer
			// "42s". The boxes are still filled afterwards, but an s or t matches no digit, so its
			// execute box stays unticked.
			if (Besitzer.ToLower().Contains("s") | Besitzer.ToLower().Contains("t") | Gruppe.ToLower().Contains("s") | Gruppe.ToLower().Contains("t") | Alle.ToLower().Contains("s") | Alle.ToLower().Contains("t"))
            {
                MessageBox.Show("Die Datei hat spezielle Berechtigungen gesetzt, u-Grabber kann diese nicht behandeln", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btn_ok.Enabled = false;
			}
			
			// Setting Checked fires Chk_*CheckedChanged, which refreshes label1 as each box is
			// ticked. Boxes are only ever set to true here and never cleared.
			foreach (char c in Besitzer)
			{
				if (c.ToString() == "4")
				{
					chk_Read_B.Checked = true;
				}
				else if (c.ToString() == "2")
				{
					chk_Write_B.Checked = true;
				}
				else if (c.ToString() == "1")
				{
					chk_Execute_B.Checked = true;
				}
			}
			
			foreach (char c in Gruppe)
			{
				if (c.ToString() == "4")
				{
					chk_Read_G.Checked = true;
				}
				else if (c.ToString() == "2")
				{
					chk_Write_G.Checked = true;
				}
				else if (c.ToString() == "1")
				{
					chk_Execute_G.Checked = true;
				}
			}
			
			foreach (char c in Alle)
			{
				if (c.ToString() == "4")
				{
					chk_Read_A.Checked = true;
				}
				else if (c.ToString() == "2")
				{
					chk_Write_A.Checked = true;
				}
				else if (c.ToString() == "1")
				{
					chk_Execute_A.Checked = true;
				}
			}
			// Blocks until the dialog closes. It returns OK from Btn_okClick, or Cancel from
			// Abbrechen or the window's close button.
			return ShowDialog();
		}
		
		public void Chk_Read_BCheckedChanged(object sender, System.EventArgs e)
		{
			BCheck();
		}
		public void Chk_Write_BCheckedChanged(object sender, System.EventArgs e)
		{
			BCheck();
		}
		public void Chk_Execute_BCheckedChanged(object sender, System.EventArgs e)
		{
			BCheck();
		}
		/// <summary>
		/// Rebuilds the owner digit from scratch, reading the running total back from label1 with
		/// Conversion.Val. For example, Read plus Execute gives 0 → 4 → 5, so label1 shows "5",
		/// always within 0–7.
		/// </summary>
		public void BCheck()
		{
			label1.Text = "0";
			
			if (chk_Read_B.Checked)
			{
				label1.Text = (Conversion.Val(label1.Text) + 4).ToString();
			}
			if (chk_Write_B.Checked)
			{
				label1.Text = (Conversion.Val(label1.Text) + 2).ToString();
			}
			if (chk_Execute_B.Checked)
			{
				label1.Text = (Conversion.Val(label1.Text) + 1).ToString();
			}
		}
		/// <summary>
		/// Same digit rebuild for the group boxes into label2.
		/// </summary>
		public void GCheck()
		{
			label2.Text = "0";
			
			if (chk_Read_G.Checked)
			{
				label2.Text = (Conversion.Val(label2.Text) + 4).ToString();
			}
			if (chk_Write_G.Checked)
			{
				label2.Text = (Conversion.Val(label2.Text) + 2).ToString();
			}
			if (chk_Execute_G.Checked)
			{
				label2.Text = (Conversion.Val(label2.Text) + 1).ToString();
			}
		}
		/// <summary>
		/// Same digit rebuild for the "Alle" boxes into label3.
		/// </summary>
		public void ACheck()
		{
			label3.Text = "0";
			
			if (chk_Read_A.Checked)
			{
				label3.Text = (Conversion.Val(label3.Text) + 4).ToString();
			}
			if (chk_Write_A.Checked)
			{
				label3.Text = (Conversion.Val(label3.Text) + 2).ToString();
			}
			if (chk_Execute_A.Checked)
			{
				label3.Text = (Conversion.Val(label3.Text) + 1).ToString();
			}
		}
		
		public void Chk_Read_GCheckedChanged(object sender, System.EventArgs e)
		{
			GCheck();
		}
		public void Chk_Write_GCheckedChanged(object sender, System.EventArgs e)
		{
			GCheck();
		}
		public void Chk_Execute_GCheckedChanged(object sender, System.EventArgs e)
		{
			GCheck();
		}
		public void Chk_Read_ACheckedChanged(object sender, System.EventArgs e)
		{
			ACheck();
		}
		public void Chk_Write_ACheckedChanged(object sender, System.EventArgs e)
		{
			ACheck();
		}
		public void Chk_Execute_ACheckedChanged(object sender, System.EventArgs e)
		{
			ACheck();
		}
		
		/// <summary>
		/// Setting DialogResult to OK ends the modal ShowDialog with that result, and Close is
		/// issued as well.
		/// </summary>
		public void Btn_okClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
    }
}
