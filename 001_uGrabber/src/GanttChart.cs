using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Draws BarInformation bars in rows (one row per bar index, labelled with the bar's row text) over a
    /// time axis from FromDate to ToDate. The bar under the mouse is drawn in its hover colour and is given by
    /// MouseOverRowText/MouseOverRowValue before MouseMove is raised; the tooltip set there is drawn beside
    /// the mouse ("[b]" at the start of a line makes it bold).
    /// </summary>
    public class GanttChart : Control
    {
        private readonly List<BarInformation> _bars = new List<BarInformation>();
        private readonly Dictionary<BarInformation, object> _values = new Dictionary<BarInformation, object>();
        private BarInformation _hoverBar;
        private Point _mouse;
        private DateTime _fromDate = DateTime.Today;
        private DateTime _toDate = DateTime.Today.AddDays(1);
        private const int RowHeight = 24;

        public GanttChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; Invalidate(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; Invalidate(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Pen GridColor { get; set; } = new Pen(Color.LightGray);

        [Browsable(false)]
        public string MouseOverRowText => _hoverBar == null ? string.Empty : _hoverBar.RowText;

        [Browsable(false)]
        public object MouseOverRowValue => _hoverBar == null ? null : _values[_hoverBar];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ToolTipTextTitle { get; set; } = string.Empty;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ToolTipText { get; set; } = new List<string>();

        public void AddChartBar(string rowText, object barValue, DateTime fromTime, DateTime toTime, Color color, Color hoverColor, int rowIndex)
        {
            BarInformation bar = new BarInformation(rowText, fromTime, toTime, color, hoverColor, rowIndex);
            _bars.Add(bar);
            _values[bar] = barValue;
            Invalidate();
        }

        public void RemoveBars()
        {
            _bars.Clear();
            _values.Clear();
            _hoverBar = null;
            Invalidate();
        }

        private int[] RowIndexes() => _bars.Select(b => b.Index).Distinct().OrderBy(i => i).ToArray();

        private int LabelWidth(Graphics g) =>
            10 + _bars.Select(b => TextRenderer.MeasureText(g, b.RowText ?? string.Empty, Font).Width).DefaultIfEmpty(60).Max();

        private int HeaderHeight => 2 * Font.Height + 6;

        private float TimeToX(DateTime t, int left)
        {
            double span = (_toDate - _fromDate).TotalMinutes;
            if (span <= 0) return left;
            double fraction = Math.Max(0, Math.Min(1, (t - _fromDate).TotalMinutes / span));
            return (float)(left + fraction * (Width - left - 1));
        }

        private RectangleF BarRect(BarInformation b, int left, int[] rows)
        {
            int row = Array.IndexOf(rows, b.Index);
            float x1 = TimeToX(b.FromTime, left), x2 = TimeToX(b.ToTime, left);
            return new RectangleF(x1, HeaderHeight + row * RowHeight + 4, Math.Max(2, x2 - x1), RowHeight - 8);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _mouse = e.Location;
            int[] rows = RowIndexes();
            BarInformation hit = null;
            using (Graphics g = CreateGraphics())
            {
                int left = LabelWidth(g);
                foreach (BarInformation b in _bars)
                    if (b.ToTime > _fromDate && b.FromTime < _toDate && BarRect(b, left, rows).Contains(e.Location)) hit = b;
            }
            _hoverBar = hit;
            base.OnMouseMove(e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hoverBar = null;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int[] rows = RowIndexes();
            int left = LabelWidth(g);
            int top = HeaderHeight;
            int bottom = top + Math.Max(1, rows.Length) * RowHeight;

            // Time axis: the smallest step of whole hours that leaves at least 45 pixels between lines.
            double minutes = Math.Max(1, (_toDate - _fromDate).TotalMinutes);
            int[] steps = { 1, 2, 3, 6, 12, 24, 48, 168 };
            int step = steps.FirstOrDefault(h => h * 60 / minutes * (Width - left) >= 45);
            if (step == 0) step = 168;
            for (DateTime t = _fromDate.Date; t <= _toDate; t = t.AddHours(step))
            {
                if (t < _fromDate) continue;
                float x = TimeToX(t, left);
                g.DrawLine(GridColor, x, Font.Height + 3, x, bottom);
                TextRenderer.DrawText(g, t.ToString("HH:mm"), Font, new Point((int)x + 2, Font.Height + 3), ForeColor);
                if (t.TimeOfDay == TimeSpan.Zero || t == _fromDate)
                    TextRenderer.DrawText(g, t.ToString("ddd dd.MM."), Font, new Point((int)x + 2, 1), ForeColor);
            }
            for (int r = 0; r <= rows.Length; r++)
                g.DrawLine(GridColor, 0, top + r * RowHeight, Width, top + r * RowHeight);
            g.DrawLine(GridColor, left, 0, left, bottom);

            for (int r = 0; r < rows.Length; r++)
            {
                string label = _bars.First(b => b.Index == rows[r]).RowText ?? string.Empty;
                TextRenderer.DrawText(g, label, Font, new Rectangle(2, top + r * RowHeight, left - 4, RowHeight), ForeColor, TextFormatFlags.VerticalCenter);
            }
            foreach (BarInformation b in _bars)
            {
                if (b.ToTime <= _fromDate || b.FromTime >= _toDate) continue;
                RectangleF rc = BarRect(b, left, rows);
                using (SolidBrush br = new SolidBrush(b == _hoverBar ? b.HoverColor : b.Color))
                    g.FillRectangle(br, rc);
                g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
            }
            if (_hoverBar != null && ToolTipTextTitle.Length > 0) DrawToolTip(g);
        }

        private void DrawToolTip(Graphics g)
        {
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                List<KeyValuePair<string, Font>> lines = new List<KeyValuePair<string, Font>> { new KeyValuePair<string, Font>(ToolTipTextTitle, bold) };
                foreach (string l in ToolTipText ?? new List<string>())
                    lines.Add(l.StartsWith("[b]") ? new KeyValuePair<string, Font>(l.Substring(3), bold) : new KeyValuePair<string, Font>(l, Font));
                int w = lines.Max(l => TextRenderer.MeasureText(g, l.Key, l.Value).Width) + 8;
                int h = lines.Count * Font.Height + 6;
                int x = Math.Max(0, Math.Min(_mouse.X + 16, Width - w - 1));
                int y = Math.Max(0, Math.Min(_mouse.Y + 16, Height - h - 1));
                g.FillRectangle(SystemBrushes.Info, x, y, w, h);
                g.DrawRectangle(SystemPens.InfoText, x, y, w, h);
                for (int i = 0; i < lines.Count; i++)
                    TextRenderer.DrawText(g, lines[i].Key, lines[i].Value, new Point(x + 4, y + 3 + i * Font.Height), SystemColors.InfoText);
            }
        }
    }
}
