using System;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Asks for the post-processing program (textBox1), its JAR file (textBox2), INI file (textBox3)
    /// and further arguments (textBox4); the caller builds the argument line from them on OK.
    /// </summary>
    public partial class frmPXWizard : Form
    {
        public frmPXWizard()
        {
            InitializeComponent();
        }

        public void Btn_BrowseClick(object sender, EventArgs e)
        {
            TextBox target;
            if (sender == btn_Browse1)
            {
                target = textBox1;
                ofd_File.Filter = "Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*";
            }
            else if (sender == btn_Browse2)
            {
                target = textBox2;
                ofd_File.Filter = "JAR-Dateien (*.jar)|*.jar|Alle Dateien (*.*)|*.*";
            }
            else
            {
                target = textBox3;
                ofd_File.Filter = "INI-Dateien (*.ini)|*.ini|Alle Dateien (*.*)|*.*";
            }
            ofd_File.FileName = target.Text;
            if (ofd_File.ShowDialog(this) == DialogResult.OK)
            {
                target.Text = ofd_File.FileName;
            }
        }
    }
}
