namespace u_Grabber
{
    partial class frmPXWizard
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btn_Browse1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button btn_Browse2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button btn_Browse3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.OpenFileDialog ofd_File;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label0 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_Browse1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btn_Browse2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.btn_Browse3 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.ofd_File = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label0
            // 
            this.label0.Location = new System.Drawing.Point(8, 8);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(444, 30);
            this.label0.TabIndex = 0;
            this.label0.Text = "Programm und Dateien für die Nachbearbeitung der Aufnahmen wählen; leere Felder werden nicht übergeben.";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Programm (z. B. java.exe):";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(150, 46);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(262, 20);
            this.textBox1.TabIndex = 2;
            // 
            // btn_Browse1
            // 
            this.btn_Browse1.Location = new System.Drawing.Point(418, 45);
            this.btn_Browse1.Name = "btn_Browse1";
            this.btn_Browse1.Size = new System.Drawing.Size(34, 22);
            this.btn_Browse1.TabIndex = 3;
            this.btn_Browse1.Text = "...";
            this.btn_Browse1.UseVisualStyleBackColor = true;
            this.btn_Browse1.Click += new System.EventHandler(this.Btn_BrowseClick);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "JAR-Datei:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(150, 76);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(262, 20);
            this.textBox2.TabIndex = 5;
            // 
            // btn_Browse2
            // 
            this.btn_Browse2.Location = new System.Drawing.Point(418, 75);
            this.btn_Browse2.Name = "btn_Browse2";
            this.btn_Browse2.Size = new System.Drawing.Size(34, 22);
            this.btn_Browse2.TabIndex = 6;
            this.btn_Browse2.Text = "...";
            this.btn_Browse2.UseVisualStyleBackColor = true;
            this.btn_Browse2.Click += new System.EventHandler(this.Btn_BrowseClick);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "INI-Datei:";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(150, 106);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(262, 20);
            this.textBox3.TabIndex = 8;
            // 
            // btn_Browse3
            // 
            this.btn_Browse3.Location = new System.Drawing.Point(418, 105);
            this.btn_Browse3.Name = "btn_Browse3";
            this.btn_Browse3.Size = new System.Drawing.Size(34, 22);
            this.btn_Browse3.TabIndex = 9;
            this.btn_Browse3.Text = "...";
            this.btn_Browse3.UseVisualStyleBackColor = true;
            this.btn_Browse3.Click += new System.EventHandler(this.Btn_BrowseClick);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Weitere Argumente:";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(150, 136);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(302, 20);
            this.textBox4.TabIndex = 11;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(266, 172);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(90, 26);
            this.btn_OK.TabIndex = 12;
            this.btn_OK.Text = "&Übernehmen";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(362, 172);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 26);
            this.btn_Cancel.TabIndex = 13;
            this.btn_Cancel.Text = "&Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // frmPXWizard
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(460, 206);
            this.Controls.Add(this.label0);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btn_Browse1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btn_Browse2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.btn_Browse3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPXWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assistent Nachbearbeitung";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
