/*
 * Plain data holder that pairs a row text with a from/to time range, a normal and a hover colour,
 * and an integer index. Each value sits in a private field behind a read/write property and is
 * first set through the constructor.
 */
using System;
using System.Drawing;

namespace u_Grabber
{
    public class BarInformation
    {
        string _rowText;
        public string RowText
        {
            get { return _rowText; }
            set { _rowText = value; }
        }
        DateTime _fromTime;
        public DateTime FromTime
        {
            get { return _fromTime; }
            set { _fromTime = value; }
        }
        DateTime _toTime;
        public DateTime ToTime
        {
            get { return _toTime; }
            set { _toTime = value; }
        }
        Color _color;
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
        Color _hoverColor;
        public Color HoverColor
        {
            get { return _hoverColor; }
            set { _hoverColor = value; }
        }
        int _index;
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Stores each argument unchanged through its property setter. The fromTime and totime
        /// values are kept exactly as given, and this constructor enforces no ordering between
        /// them.
        /// </summary>
        public BarInformation(string rowText, DateTime fromTime, DateTime totime, Color color, Color hoverColor, int index)
        {
            RowText = rowText;
            FromTime = fromTime;
            ToTime = totime;
            Color = color;
            HoverColor = hoverColor;
            Index = index;
        }
    }
}
