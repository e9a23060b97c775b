namespace u_Grabber
{
    partial class frmImEx
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Table;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.DataGridView dgv_Table;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.OpenFileDialog ofd_Import;
        private System.Windows.Forms.SaveFileDialog sfd_Export;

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
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Table = new System.Windows.Forms.ComboBox();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.dgv_Table = new System.Windows.Forms.DataGridView();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.ofd_Import = new System.Windows.Forms.OpenFileDialog();
            this.sfd_Export = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Table)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tabelle:";
            // 
            // cb_Table
            // 
            this.cb_Table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Table.Items.AddRange(new object[] { "Timer", "Boxen", "Aufwachliste", "Programme", "Movie Guide", "Aufnahmen-Datenbank", "Movie Guide Senderzuordnung" });
            this.cb_Table.Location = new System.Drawing.Point(70, 8);
            this.cb_Table.Name = "cb_Table";
            this.cb_Table.Size = new System.Drawing.Size(210, 21);
            this.cb_Table.TabIndex = 1;
            this.cb_Table.SelectedIndexChanged += new System.EventHandler(this.Cb_TableSelectedIndexChanged);
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new System.Drawing.Point(290, 6);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(110, 25);
            this.btn_Import.TabIndex = 2;
            this.btn_Import.Text = "&Importieren...";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.Btn_ImportClick);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(406, 6);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(110, 25);
            this.btn_Export.TabIndex = 3;
            this.btn_Export.Text = "&Exportieren...";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.Btn_ExportClick);
            // 
            // dgv_Table
            // 
            this.dgv_Table.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Table.Location = new System.Drawing.Point(8, 40);
            this.dgv_Table.Name = "dgv_Table";
            this.dgv_Table.Size = new System.Drawing.Size(624, 334);
            this.dgv_Table.TabIndex = 4;
            // 
            // lbl_Status
            // 
            this.lbl_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Status.AutoEllipsis = true;
            this.lbl_Status.Location = new System.Drawing.Point(8, 388);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(408, 18);
            this.lbl_Status.TabIndex = 5;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Save.Location = new System.Drawing.Point(426, 384);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(100, 26);
            this.btn_Save.TabIndex = 6;
            this.btn_Save.Text = "Ü&bernehmen";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.Btn_SaveClick);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(532, 384);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(100, 26);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "&Schließen";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.Btn_CloseClick);
            // 
            // ofd_Import
            // 
            this.ofd_Import.Filter = "XML-Dateien (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
            // 
            // sfd_Export
            // 
            this.sfd_Export.Filter = "XML-Dateien (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
            // 
            // frmImEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 418);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_Table);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.dgv_Table);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.MinimumSize = new System.Drawing.Size(560, 300);
            this.Name = "frmImEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tabellen importieren / exportieren";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Table)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
