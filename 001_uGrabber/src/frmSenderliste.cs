/*
 * Modal list of channel names; the caller reads lb_SenderName.SelectedIndex once the dialog
 * closes.
 */
using System;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Channel picker for the timer dialog: OK (or a double click) returns DialogResult.OK with
    /// lb_SenderName.SelectedIndex pointing at the chosen channel.
    /// </summary>
    public partial class frmSenderliste : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ListBox lb_SenderName;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;

        public frmSenderliste()
        {
            InitializeComponent();
        }

        public void Lb_SenderNameDoubleClick(object sender, EventArgs e)
        {
            // A double click on empty list space leaves SelectedIndex at -1, so the dialog stays
            // open instead of returning OK with no channel chosen.
            if (lb_SenderName.SelectedIndex >= 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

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
            this.lb_SenderName = new System.Windows.Forms.ListBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_SenderName
            // 
            this.lb_SenderName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_SenderName.IntegralHeight = false;
            this.lb_SenderName.Location = new System.Drawing.Point(8, 8);
            this.lb_SenderName.Name = "lb_SenderName";
            this.lb_SenderName.Size = new System.Drawing.Size(264, 350);
            this.lb_SenderName.TabIndex = 0;
            this.lb_SenderName.DoubleClick += new System.EventHandler(this.Lb_SenderNameDoubleClick);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(92, 366);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(86, 26);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "&Übernehmen";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(186, 366);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(86, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "&Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // frmSenderliste
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(280, 400);
            this.Controls.Add(this.lb_SenderName);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSenderliste";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Senderliste";
            this.ResumeLayout(false);
        }
    }
}
