/*
 * Shows a modal message box with an icon, a short message, a read-only detail text and one or two
 * buttons, and can close itself after a countdown. Every ShowDialog overload ends in the
 * six-argument one. It builds a fresh frmInfoBox, fills it from the arguments and from the calling
 * instance's images and sizes, shows it owned by the main form and returns its result. A
 * one-second timer drives the countdown by rewriting the main button's caption and clicking it at
 * zero.
 */
using u_Grabber.My;

namespace u_Grabber
{
    using Microsoft.VisualBasic;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Media;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmInfoBox : Form
    {
        // Fields
        private IContainer components;
        /// <summary>
        /// Ticks every 1000 ms (0x3e8) while a countdown runs.
        /// </summary>
        private Timer t_btn_klick;
        private ToolStripMenuItem allesKopierenToolStripMenuItem;
        private ToolStripMenuItem kopierenToolStripMenuItem;
        private ContextMenuStrip cms_rtf;
        private Button btn_cancel;
        /// <summary>
        /// Public so ShowDialog can take images from the calling instance; image positions must
        /// match InfoMessageIcon values.
        /// </summary>
        public ImageList MessageImage;
        private Label lbl_ShortMessage;
        private PictureBox pb_Icon;
        private RichTextBox rtf_DetailMessage;
        private Button btn;
        private SystemSound BoxSound;
        private int widthbtn;
        private int widthbtn_cancel;
        /// <summary>
        /// Ticks already counted and the total taken from TimeOut; their difference is the number
        /// shown in the button caption.
        /// </summary>
        private int timertickcount;
        private int timermaxtick;
        /// <summary>
        /// Main button caption without the countdown suffix, used to rebuild or restore it.
        /// </summary>
        private string btntimertext;

        // Methods
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmInfoBox));
            this.lbl_ShortMessage = new Label();
            this.pb_Icon = new PictureBox();
            this.btn = new Button();
            this.rtf_DetailMessage = new RichTextBox();
            this.cms_rtf = new ContextMenuStrip(this.components);
            this.kopierenToolStripMenuItem = new ToolStripMenuItem();
            this.allesKopierenToolStripMenuItem = new ToolStripMenuItem();
            this.MessageImage = new ImageList(this.components);
            this.btn_cancel = new Button();
            this.t_btn_klick = new Timer(this.components);
            ((ISupportInitialize) this.pb_Icon).BeginInit();
            this.cms_rtf.SuspendLayout();
            base.SuspendLayout();
            this.lbl_ShortMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_ShortMessage.Location = new Point(120, 9);
            this.lbl_ShortMessage.Name = "lbl_ShortMessage";
            this.lbl_ShortMessage.Size = new Size(0x145, 0x42);
            this.lbl_ShortMessage.TabIndex = 1;
            this.lbl_ShortMessage.TextAlign = ContentAlignment.TopCenter;
            this.lbl_ShortMessage.Click += new EventHandler(this.FrmInfoBoxClick);
            this.pb_Icon.BackgroundImageLayout = ImageLayout.Zoom;
            this.pb_Icon.Location = new Point(2, 9);
            this.pb_Icon.Name = "pb_Icon";
            this.pb_Icon.Size = new Size(0x40, 0x40);
            this.pb_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_Icon.TabIndex = 2;
            this.pb_Icon.TabStop = false;
            this.pb_Icon.Click += new EventHandler(this.FrmInfoBoxClick);
            this.btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btn.Location = new Point(2, 0xb3);
            this.btn.Name = "btn";
            this.btn.Size = new Size(0xe4, 40);
            this.btn.TabIndex = 3;
            this.btn.Text = "&Schließen";
            this.btn.UseVisualStyleBackColor = true;
            this.btn.Click += new EventHandler(this.BtnClick);
            this.rtf_DetailMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rtf_DetailMessage.BackColor = SystemColors.Window;
            this.rtf_DetailMessage.ContextMenuStrip = this.cms_rtf;
            this.rtf_DetailMessage.Location = new Point(2, 0x51);
            this.rtf_DetailMessage.Name = "rtf_DetailMessage";
            this.rtf_DetailMessage.ReadOnly = true;
            this.rtf_DetailMessage.Size = new Size(0x1c6, 0x62);
            this.rtf_DetailMessage.TabIndex = 4;
            this.rtf_DetailMessage.Text = "Keine ausführlichen Informationen vorhanden";
            this.rtf_DetailMessage.WordWrap = false;
            this.rtf_DetailMessage.LinkClicked += new LinkClickedEventHandler(this.Rtf_DetailMessageLinkClicked);
            this.rtf_DetailMessage.Click += new EventHandler(this.FrmInfoBoxClick);
            this.cms_rtf.Items.AddRange(new ToolStripItem[] { this.kopierenToolStripMenuItem, this.allesKopierenToolStripMenuItem });
            this.cms_rtf.Name = "cms_rtf";
            this.cms_rtf.Size = new Size(0x98, 0x30);
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.kopierenToolStripMenuItem.Size = new Size(0x97, 0x16);
            this.kopierenToolStripMenuItem.Text = "&Kopieren";
            this.kopierenToolStripMenuItem.Click += new EventHandler(this.KopierenToolStripMenuItemClick);
            this.allesKopierenToolStripMenuItem.Name = "allesKopierenToolStripMenuItem";
            this.allesKopierenToolStripMenuItem.Size = new Size(0x97, 0x16);
            this.allesKopierenToolStripMenuItem.Text = "&Alles kopieren";
            this.allesKopierenToolStripMenuItem.Click += new EventHandler(this.AllesKopierenToolStripMenuItemClick);
            this.MessageImage.ImageSize = new Size(64, 64);
            for (int i = 0; i < 9; i++) { this.MessageImage.Images.Add(new Bitmap(64, 64)); }
            this.MessageImage.TransparentColor = Color.Transparent;
            this.MessageImage.Images.SetKeyName(0, "Help2.png");
            this.MessageImage.Images.SetKeyName(1, "Presentation-Edit.png");
            this.MessageImage.Images.SetKeyName(2, "Settings1.png");
            this.MessageImage.Images.SetKeyName(3, "Text-Edit.png");
            this.MessageImage.Images.SetKeyName(4, "Trash-Empty.png");
            this.MessageImage.Images.SetKeyName(5, "Wiki2.png");
            this.MessageImage.Images.SetKeyName(6, "error.png");
            this.MessageImage.Images.SetKeyName(7, "App1.png");
            this.MessageImage.Images.SetKeyName(8, "App2.png");
            this.btn_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(0xec, 0xb3);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(220, 40);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "&Abbrechen";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.Btn_cancelClick);
            this.t_btn_klick.Interval = 0x3e8;
            this.t_btn_klick.Tick += new EventHandler(this.T_btn_klickTick);
            base.AcceptButton = this.btn;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(0x1c9, 0xde);
            base.Controls.Add(this.rtf_DetailMessage);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.lbl_ShortMessage);
            base.Controls.Add(this.btn);
            base.Controls.Add(this.pb_Icon);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(0x1d1, 0x100);
            base.Name = "frmInfoBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "InfoBox";
            base.TopMost = true;
            base.FormClosed += new FormClosedEventHandler(this.FrmInfoBoxFormClosed);
            base.Shown += new EventHandler(this.FrmInfoBoxShown);
            base.Click += new EventHandler(this.FrmInfoBoxClick);
            ((ISupportInitialize) this.pb_Icon).EndInit();
            this.cms_rtf.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public frmInfoBox()
        {
            // Default sound; ShowDialog picks one per icon for the box it shows.
            this.BoxSound = SystemSounds.Asterisk;
            this.timertickcount = 0;
            this.timermaxtick = 0;
            this.InitializeComponent();
            // The designed widths, which ShowDialog restores after each call.
            this.widthbtn = this.btn.Width;
            this.widthbtn_cancel = this.btn_cancel.Width;
        }

        /// <summary>
        /// Shorthand for an Info icon with empty title and detail text.
        /// </summary>
        public DialogResult ShowDialog(string ShortMessage, int TimeOut=0, bool WordWrap=false)
        {
            this.ShowDialog(ShortMessage, string.Empty, string.Empty, InfoBoxIcons.InfoMessageIcon.Info, TimeOut, WordWrap);
            return this.DialogResult;
        }

        public DialogResult ShowDialog(string ShortMessage, string Titel, int TimeOut=0, bool WordWrap=false)
        {
            this.ShowDialog(ShortMessage, Titel, string.Empty, InfoBoxIcons.InfoMessageIcon.Info, TimeOut, WordWrap);
            return this.DialogResult;
        }

        public DialogResult ShowDialog(string ShortMessage, string Titel, string DetailMessage, int TimeOut=0, bool WordWrap=false)
        {
            this.ShowDialog(ShortMessage, Titel, DetailMessage, InfoBoxIcons.InfoMessageIcon.Info, TimeOut, WordWrap);
            return this.DialogResult;
        }

        /// <summary>
        /// TimeOut counts whole seconds; zero or less shows no countdown.
        /// </summary>
        public DialogResult ShowDialog(string ShortMessage, string Titel, string DetailMessage, InfoBoxIcons.InfoMessageIcon MessageIcon, int TimeOut=0, bool WordWrap=false)
        {
            // A new box is shown on each call, so this instance only supplies images and sizes and
            // collects the result.
            frmInfoBox box = new frmInfoBox();
            box.timertickcount = 0;
            box.timermaxtick = TimeOut;
            box.Size = this.MinimumSize;
            box.rtf_DetailMessage.WordWrap = WordWrap;
            // A literal "/n" in the texts becomes a line break, so "A/nB" shows on two lines.
            box.lbl_ShortMessage.Text = ShortMessage.Replace("/n", Environment.NewLine);
            box.rtf_DetailMessage.Text = DetailMessage.Replace("/n", Environment.NewLine);
            box.Text = Titel;
            box.pb_Icon.Image = this.MessageImage.Images[(int) MessageIcon];
            if (MessageIcon == InfoBoxIcons.InfoMessageIcon.Question)
            {
                box.BoxSound = SystemSounds.Beep;
                box.btn.Text = "&Bestätigen";
            }
            else if (MessageIcon == InfoBoxIcons.InfoMessageIcon.ErrorPic)
            {
                box.btn_cancel.Visible = false;
                box.btn.Text = "&Schließen";
                // With cancel hidden, the main button spans the box: the designed detail width
                // 0x1c6 = 454 gives 446.
                box.btn.Width = this.rtf_DetailMessage.Width - 8;
                box.BoxSound = SystemSounds.Hand;
            }
            else
            {
                box.btn_cancel.Visible = false;
                box.btn.Text = "&Schließen";
                box.btn.Width = this.rtf_DetailMessage.Width - 8;
                box.BoxSound = SystemSounds.Asterisk;
            }
            // Taken after the icon set the caption, so the countdown suffix follows "Bestätigen"
            // or "Schließen".
            box.btntimertext = box.btn.Text;
            if (box.timermaxtick > 0)
            {
                box.t_btn_klick.Enabled = true;
                // Called once directly so a number shows before the first tick; TimeOut 3 shows
                // [3], [2], [1], [0] a second apart and clicks at [0].
                box.T_btn_klickTick(null, null);
            }
            else
            {
                box.t_btn_klick.Enabled = false;
            }
            // Blocks until the box closes; OK comes from the main button or the countdown, Cancel
            // from the cancel button, Esc or the close box.
            this.DialogResult = box.ShowDialog(My.MyProject.Forms.MainForm);
            box.Dispose();
            box = null;
            // Puts this instance's buttons back to their designed state.
            this.btn.Width = this.widthbtn;
            this.btn_cancel.Width = this.widthbtn_cancel;
            this.btn_cancel.Visible = true;
            return this.DialogResult;
        }

        public void BtnClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public void Rtf_DetailMessageLinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Passes the link text to the shell, which opens it with the default handler for its
            // kind.
            Process.Start(e.LinkText);
        }

        public void Btn_cancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public void KopierenToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.rtf_DetailMessage.Copy();
        }

        public void AllesKopierenToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Selects all so Copy takes the whole detail text, then clears the selection length so
            // nothing stays highlighted.
            this.rtf_DetailMessage.SelectAll();
            this.rtf_DetailMessage.Copy();
            this.rtf_DetailMessage.SelectionLength = 0;
        }

        public void FrmInfoBoxLoad(object sender, EventArgs e)
        {
        }

        public void FrmInfoBoxShown(object sender, EventArgs e)
        {
            // Paints the box first so the sound does not come before it is visible.
            this.Refresh();
            My.MyProject.Computer.Audio.PlaySystemSound(this.BoxSound);
        }

        public void FrmInfoBoxFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public void T_btn_klickTick(object sender, EventArgs e)
        {
            this.btn.Text = string.Format(this.btntimertext + " [{0}]", this.timermaxtick - this.timertickcount);
            // Counts up while time remains; at zero the tick clicks the main button, closing the
            // box with OK.
            if ((this.timermaxtick - this.timertickcount) > 0)
            {
                this.timertickcount++;
            }
            else
            {
                this.btn.PerformClick();
            }
        }

        public void FrmInfoBoxClick(object sender, EventArgs e)
        {
            // A click on the label, icon, detail text or form surface stops the countdown and
            // drops the number from the caption.
            this.t_btn_klick.Enabled = false;
            this.btn.Text = string.Format(this.btntimertext, new object[0]);
        }
    }


}
