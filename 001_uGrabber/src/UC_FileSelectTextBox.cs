/*
 * Wraps a TextBox and a docked browse button in a user control whose Text is the box's text. A
 * path set by a dialog is reported at once through RaiseChosen, while a typed path is reported
 * only when the box loses focus after an edit. FolderSelect decides both which dialog opens and
 * which of the two events fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Text box with a browse button. Depending on FolderSelect the button opens a file or a folder dialog;
    /// a path chosen there, or typed by hand and left, raises FileNameChanged or FolderChanged.
    /// </summary>
    public class UC_FileSelectTextBox : UserControl
    {
        /// <summary>
        /// Both events pass the full path text from the box.
        /// </summary>
        public delegate void FileNameChangedEventHandler(string NewFolder);
        public delegate void FolderChangedEventHandler(string NewFolder);
        public event FileNameChangedEventHandler FileNameChanged;
        public event FolderChangedEventHandler FolderChanged;

        private readonly TextBox tb_Path = new TextBox();
        private readonly Button btn_Browse = new Button();

        [DefaultValue(false)]
        public bool FolderSelect { get; set; }

        [DefaultValue("Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*")]
        public string Filter { get; set; } = "Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*";

        public UC_FileSelectTextBox()
        {
            btn_Browse.Text = "...";
            btn_Browse.Width = 26;
            btn_Browse.Dock = DockStyle.Right;
            btn_Browse.Click += Btn_BrowseClick;
            tb_Path.Dock = DockStyle.Fill;
            // Edits are forwarded so the control's own TextChanged fires along with the inner box.
            tb_Path.TextChanged += (s, e) => OnTextChanged(e);
            tb_Path.Validated += Tb_PathValidated;
            Controls.Add(tb_Path);
            Controls.Add(btn_Browse);
            // The height follows the box's preferred height.
            Size = new Size(250, tb_Path.PreferredHeight);
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return tb_Path.Text; }
            set { tb_Path.Text = value; }
        }

        private void RaiseChosen()
        {
            if (FolderSelect)
                FolderChanged?.Invoke(tb_Path.Text);
            else
                FileNameChanged?.Invoke(tb_Path.Text);
        }

        private void Tb_PathValidated(object sender, EventArgs e)
        {
            // Modified is true only after a user edit, so clearing it means a later focus loss
            // without typing raises nothing.
            if (!tb_Path.Modified) return;
            tb_Path.Modified = false;
            RaiseChosen();
        }

        private void Btn_BrowseClick(object sender, EventArgs e)
        {
            if (FolderSelect)
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = tb_Path.Text;
                    // Cancel leaves the text unchanged and raises nothing.
                    if (fbd.ShowDialog(this) != DialogResult.OK) return;
                    tb_Path.Text = fbd.SelectedPath;
                }
            }
            else
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Filter = Filter;
                    ofd.FileName = Path.GetFileName(tb_Path.Text);
                    // The dialog opens in the current file's folder only when that folder exists;
                    // a null result from GetDirectoryName becomes an empty string.
                    if (Directory.Exists(Path.GetDirectoryName(tb_Path.Text) ?? string.Empty))
                        ofd.InitialDirectory = Path.GetDirectoryName(tb_Path.Text);
                    if (ofd.ShowDialog(this) != DialogResult.OK) return;
                    tb_Path.Text = ofd.FileName;
                }
            }
            RaiseChosen();
        }
    }
}
