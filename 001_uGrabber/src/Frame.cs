/*
 * Draws a container whose 3D border starts halfway down its caption, with the caption text shown
 * in a child label that has its own 3D border. All layout work happens in the frame's background
 * paint: it measures Text, draws the outer border below the caption's midline, then copies text,
 * colour, position and caption style onto the label. The Text, BorderStyle and BorderStyleCaption
 * setters only store the value and invalidate, so each change reaches the label at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    public class Frame : ContainerControl
    {
        /// <summary>
        /// Label that sits over the frame's top edge; its border style is write-only and is pushed
        /// in by the frame on every paint.
        /// </summary>
        protected class CaptionLabel : System.Windows.Forms.Label
        {
            private Border3DStyle m_CaptionStyle;

            public CaptionLabel()
            {
                m_CaptionStyle = Border3DStyle.Etched;
            }

            public Border3DStyle CaptionStyle
            {
                set
                {
                    m_CaptionStyle = value;
                    Invalidate();
                }
            }

            /// <summary>
            /// Draws the 3D border around the label, so the caption gets a frame in the chosen
            /// style.
            /// </summary>
            protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
            {
                base.OnPaintBackground(pevent);
                System.Windows.Forms.ControlPaint.DrawBorder3D(pevent.Graphics, ClientRectangle, m_CaptionStyle);
            }

        }
        private CaptionLabel m_label;

        private Border3DStyle m_BorderStyle;
        private Border3DStyle m_BorderStyleCaption;

        public Frame() : base()
        {
            m_label = new CaptionLabel();
            m_BorderStyle = Border3DStyle.Etched;
            m_BorderStyleCaption = Border3DStyle.Adjust;
            Controls.Add(m_label);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            var gr = pevent.Graphics;
            var crect = ClientRectangle;
            SizeF textSize = gr.MeasureString(Text, Font);

            // Half the caption height plus one, so the top border line runs through the caption's
            // middle: a text height of 18 gives 10, and the border rectangle starts 10 pixels down
            // and is 10 pixels shorter.
            short textHeight = (short)Math.Round(textSize.Height / 2 + 1);

            var brect = new Rectangle(crect.X, crect.Y + textHeight, crect.Width, crect.Height - textHeight);

            System.Windows.Forms.ControlPaint.DrawBorder3D(gr, brect, m_BorderStyle);
            // The label is set up here rather than in the constructor, so changes to Text, Font or
            // BackColor reach it on the next paint.
            m_label.AutoSize = true;
            m_label.Text = Text;
            m_label.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            // Matching the frame's background lets the label cover the border line where it
            // crosses the caption.
            m_label.BackColor = BackColor;
            m_label.Location = new System.Drawing.Point(15, 0);
            m_label.CaptionStyle = m_BorderStyleCaption;
            // An empty Text hides the label, so no empty bordered box sits on the top edge.
            m_label.Visible = m_label.Text != "";
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // Repaints after scrolling, because the scrolled contents would otherwise carry the
            // border along as stale lines.
            Invalidate();
        }

        [Category("Darstellung"), Description("Legt den BorderStyle fest, oder liest ihn aus.")]
        public Border3DStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
            set
            {
                m_BorderStyle = value;
                Invalidate();
            }
        }

        [Category("Darstellung"), Description("Legt den BorderStyle für die Beschriftung fest, oder liest ihn aus.")]
        public Border3DStyle BorderStyleCaption
        {
            get
            {
                return m_BorderStyleCaption;
            }
            set
            {
                m_BorderStyleCaption = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The designer serializes this, so a caption set at design time is kept; the setter
        /// invalidates because the label only picks up the text while the frame paints.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }
    }
}
