using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace u_Grabber
{
    public partial class AboutBox : Form
    {
        private readonly Assembly _asm = typeof(AboutBox).Assembly;
        private string _moreInfo = string.Empty;

        public AboutBox()
        {
            InitializeComponent();
            lbl_Version.Text = Expand(lbl_Version.Text);
            Text = Expand(Text);
        }

        public string AppTitle
        {
            get { return lbl_Title.Text; }
            set { lbl_Title.Text = Expand(value); }
        }

        public string AppDescription
        {
            get { return lbl_Description.Text; }
            set { lbl_Description.Text = Expand(value); }
        }

        public string AppCopyright
        {
            get { return lbl_Copyright.Text; }
            set { lbl_Copyright.Text = Expand(value); }
        }

        /// <summary>
        /// Shown as given: the text lists the program's own %..% placeholders.
        /// </summary>
        public string AppMoreInfo
        {
            get { return _moreInfo; }
            set { _moreInfo = value ?? string.Empty; tb_MoreInfo.Text = _moreInfo; }
        }

        public bool AppDetailsButton
        {
            get { return btn_Details.Visible; }
            set { btn_Details.Visible = value; }
        }

        /// <summary>
        /// Replaces %title%, %description%, %product%, %version% and %year% with the assembly's values;
        /// the year is that of the program file.
        /// </summary>
        private string Expand(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            var title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(_asm, typeof(AssemblyTitleAttribute));
            var desc = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(_asm, typeof(AssemblyDescriptionAttribute));
            return s.Replace("%title%", title != null ? title.Title : Application.ProductName)
                .Replace("%description%", desc != null ? desc.Description : string.Empty)
                .Replace("%product%", Application.ProductName)
                .Replace("%version%", _asm.GetName().Version.ToString())
                .Replace("%year%", File.GetLastWriteTime(_asm.Location).Year.ToString());
        }

        /// <summary>
        /// Switches the text box between the info text and the list of loaded assemblies.
        /// </summary>
        public void Btn_DetailsClick(object sender, EventArgs e)
        {
            if (btn_Details.Text == "&Details")
            {
                var sb = new StringBuilder();
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    sb.AppendFormat("{0}\t{1}{2}", a.GetName().Name, a.GetName().Version, Environment.NewLine);
                }
                tb_MoreInfo.Text = sb.ToString();
                btn_Details.Text = "&Info";
            }
            else
            {
                tb_MoreInfo.Text = _moreInfo;
                btn_Details.Text = "&Details";
            }
        }
    }
}
