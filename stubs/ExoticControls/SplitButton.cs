// Stand-in for the SplitButton control of the ExoticControls library, which no package registry serves: a Button
// whose right part opens a drop-down menu (SplitMenuStrip), while the left part clicks as usual.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ExoticControls
{
    public class SplitButton : Button
    {
        private const int SplitWidth = 18;

        [DefaultValue(null)]
        public ContextMenuStrip SplitMenuStrip { get; set; }

        private bool OnSplit(Point p) => p.X >= Width - SplitWidth;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && SplitMenuStrip != null && OnSplit(e.Location))
            {
                SplitMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (SplitMenuStrip != null && OnSplit(e.Location)) return;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - SplitWidth, cy = Height / 2;
            using (var pen = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(pen, x, 4, x, Height - 5);
            Brush b = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            e.Graphics.FillPolygon(b, new[] { new Point(x + 5, cy - 2), new Point(x + 13, cy - 2), new Point(x + 9, cy + 2) });
        }
    }
}
