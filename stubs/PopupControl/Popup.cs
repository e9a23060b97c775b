// Stand-in for the "Simple Pop-up Control" library (namespace PopupControl), which no package registry serves:
// Popup shows any control in a drop-down below an anchor control; ComboBox and PopupComboBox as u-Grabber uses them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        private readonly Control _content;

        public Popup(Control content)
        {
            _content = content ?? throw new ArgumentNullException(nameof(content));
            AutoSize = false;
            Padding = Margin = Padding.Empty;
            var host = new ToolStripControlHost(content) { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
            Size = host.Size = content.Size;
            content.Visible = true;
            Items.Add(host);
        }

        public void Show(Control control)
        {
            if (control == null) throw new ArgumentNullException(nameof(control));
            Show(control, new Point(0, control.Height));
        }

        protected override void OnOpened(EventArgs e)
        {
            _content.Focus();
            base.OnOpened(e);
        }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
    }

    public class PopupComboBox : ComboBox
    {
        private Popup _popup;
        private Control _dropDownControl;

        public Control DropDownControl
        {
            get => _dropDownControl;
            set { _dropDownControl = value; _popup = value == null ? null : new Popup(value); IntegralHeight = false; DropDownHeight = 1; }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (_popup == null) return;
            _popup.Width = Math.Max(_popup.Width, Width);
            BeginInvoke((MethodInvoker)(() => { DroppedDown = false; _popup.Show(this); }));
        }
    }
}
