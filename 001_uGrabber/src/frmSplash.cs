/*
 * Borderless start window whose only content is a bitmap drawn at construction time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Start screen; pictureBox1's image is drawn from the assembly's name, version and description
    /// (the web server also sends it as its fallback picture).
    /// </summary>
    public partial class frmSplash : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.PictureBox pictureBox1;

        public frmSplash()
        {
            InitializeComponent();
            // InitializeComponent runs first so the picture box already has its designed 400×240
            // size, and the bitmap is drawn to match it.
            pictureBox1.Image = CreateSplashImage(pictureBox1.Width, pictureBox1.Height);
        }

        private static Image CreateSplashImage(int w, int h)
        {
            var bmp = new Bitmap(w, h);
            // Read by reflection: My.Application would build a second application object (and splash) here.
            var asm = typeof(frmSplash).Assembly;
            var desc = (System.Reflection.AssemblyDescriptionAttribute)System.Attribute.GetCustomAttribute(asm, typeof(System.Reflection.AssemblyDescriptionAttribute));
            using (Graphics g = Graphics.FromImage(bmp))
            using (var big = new Font("Arial", 28, FontStyle.Bold))
            using (var small = new Font("Arial", 10))
            {
                g.Clear(Color.DarkSlateBlue);
                // Uses w - 1 and h - 1 so that the white frame's right and bottom edges fall
                // inside the bitmap.
                g.DrawRectangle(Pens.White, 0, 0, w - 1, h - 1);
                g.DrawString(Application.ProductName, big, Brushes.White, 20, 50);
                g.DrawString("Version " + asm.GetName().Version.ToString(), small, Brushes.White, 24, 110);
                // Drawing into a rectangle wraps a long description; at 400×240 the area starts at
                // (24, 140) and is 352 by 80 pixels, leaving 24-pixel side margins. A missing
                // description attribute draws nothing.
                g.DrawString(desc != null ? desc.Description : string.Empty, small, Brushes.White, new RectangleF(24, 140, w - 48, h - 160));
            }
            // Graphics and fonts are disposed by the using blocks, but the bitmap is returned
            // undisposed because the picture box keeps displaying it.
            return bmp;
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 240);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // frmSplash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplash";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
