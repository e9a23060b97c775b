/*
 * The Value setter clamps the percentage and requests a repaint; OnPaint then redraws the whole
 * control from that clamped value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Flat progress bar for a percentage (0-100) with the value written in its middle.
    /// </summary>
    public class uc_ProgressBar : Control
    {
        private int _value;

        public uc_ProgressBar()
        {
            // With UserPaint and AllPaintingInWmPaint, OnPaint draws everything itself;
            // ResizeRedraw repaints on every resize, so the bar keeps its proportion.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ForeColor = Color.SteelBlue;
            Size = new Size(150, 14);
        }

        /// <summary>Percentage shown; values outside 0-100 are drawn as 0 or 100.</summary>
        [DefaultValue(0)]
        public int Value
        {
            get { return _value; }
            set
            {
                // Always invalidates, even when the clamped value is unchanged.
                _value = value < 0 ? 0 : (value > 100 ? 100 : value);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            e.Graphics.Clear(BackColor);
            using (SolidBrush b = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(b, 0, 0, r.Width * _value / 100, r.Height);
            // Width-1 and Height-1 keep the right and bottom edges of the frame inside the client
            // area.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, r.Width - 1, r.Height - 1);
            // The text is always black, whatever ForeColor is.
            TextRenderer.DrawText(e.Graphics, _value + " %", Font, r, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
