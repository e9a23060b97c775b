/*
 * Declares delFSW, a delegate type nested in MainForm that takes one object argument.
 */
namespace u_Grabber
{
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	
	public partial class MainForm : Form
	{
		public delegate void delFSW(object arg);
	}
	
}
