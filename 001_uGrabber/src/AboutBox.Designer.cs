namespace u_Grabber
{
    partial class AboutBox
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Label lbl_Version;
        private System.Windows.Forms.Label lbl_Copyright;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.TextBox tb_MoreInfo;
        private System.Windows.Forms.Button btn_Details;
        private System.Windows.Forms.Button btn_OK;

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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.lbl_Copyright = new System.Windows.Forms.Label();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.tb_MoreInfo = new System.Windows.Forms.TextBox();
            this.btn_Details = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Location = new System.Drawing.Point(12, 12);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(416, 24);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "%title%";
            // 
            // lbl_Version
            // 
            this.lbl_Version.Location = new System.Drawing.Point(12, 40);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(416, 18);
            this.lbl_Version.TabIndex = 1;
            this.lbl_Version.Text = "Version %version%";
            // 
            // lbl_Copyright
            // 
            this.lbl_Copyright.Location = new System.Drawing.Point(12, 60);
            this.lbl_Copyright.Name = "lbl_Copyright";
            this.lbl_Copyright.Size = new System.Drawing.Size(416, 18);
            this.lbl_Copyright.TabIndex = 2;
            // 
            // lbl_Description
            // 
            this.lbl_Description.Location = new System.Drawing.Point(12, 80);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(416, 32);
            this.lbl_Description.TabIndex = 3;
            // 
            // tb_MoreInfo
            // 
            this.tb_MoreInfo.Location = new System.Drawing.Point(12, 116);
            this.tb_MoreInfo.Multiline = true;
            this.tb_MoreInfo.Name = "tb_MoreInfo";
            this.tb_MoreInfo.ReadOnly = true;
            this.tb_MoreInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_MoreInfo.Size = new System.Drawing.Size(416, 170);
            this.tb_MoreInfo.TabIndex = 4;
            this.tb_MoreInfo.TabStop = false;
            this.tb_MoreInfo.WordWrap = false;
            // 
            // btn_Details
            // 
            this.btn_Details.Location = new System.Drawing.Point(12, 294);
            this.btn_Details.Name = "btn_Details";
            this.btn_Details.Size = new System.Drawing.Size(90, 26);
            this.btn_Details.TabIndex = 5;
            this.btn_Details.Text = "&Details";
            this.btn_Details.UseVisualStyleBackColor = true;
            this.btn_Details.Visible = false;
            this.btn_Details.Click += new System.EventHandler(this.Btn_DetailsClick);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(338, 294);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(90, 26);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "&OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(440, 330);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.lbl_Copyright);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.tb_MoreInfo);
            this.Controls.Add(this.btn_Details);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info über %title%";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
