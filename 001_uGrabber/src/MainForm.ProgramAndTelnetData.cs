/*
 * Declares two data holders nested in MainForm, both plain property bags over private fields with
 * no checks. cProgrammExecuteData describes how to start an external program. TelnetConnectData
 * carries a host, credentials and up to two command–parameter pairs. ProgrammItemClick builds a
 * cProgrammExecuteData from a program row and passes it to RunProgramm.
 */
namespace u_Grabber
{
	using System.Data;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	
	public partial class MainForm : Form
	{
		public class cProgrammExecuteData
		{
			private string m_sProgrammPath;
			public string sProgrammPath
			{
				get
				{
					return this.m_sProgrammPath;
				}
				set
				{
					this.m_sProgrammPath = value;
				}
			}

			private string m_sProgrammArguments;
			public string SProgrammArguments
			{
				get
				{
					return this.m_sProgrammArguments;
				}
				set
				{
					this.m_sProgrammArguments = value;
				}
			}

			private string m_sWorkingDirectory;
			public string SWorkingDirectory
			{
				get
				{
					return this.m_sWorkingDirectory;
				}
				set
				{
					this.m_sWorkingDirectory = value;
				}
			}

			private bool m_bCreateOwnProcess;
			public bool BCreateOwnProcess
			{
				get
				{
					return this.m_bCreateOwnProcess;
				}
				set
				{
					this.m_bCreateOwnProcess = value;
				}
			}

			private bool m_bReportEnding;
			public bool BReportEnding
			{
				get
				{
					return this.m_bReportEnding;
				}
				set
				{
					this.m_bReportEnding = value;
				}
			}

			private bool m_bRunAsAdmin;
			public bool BRunAsAdmin
			{
				get
				{
					return this.m_bRunAsAdmin;
				}
				set
				{
					this.m_bRunAsAdmin = value;
				}
			}
			
			/// <summary>
			/// Defaults are no own process, ending reported, no admin rights, and the program's
			/// folder as working directory, e.g. "C:\Tools\app.exe" gives "C:\Tools".
			/// ProgrammItemClick may replace the arguments and working directory and always sets
			/// both process flags; BRunAsAdmin stays false there.
			/// </summary>
			public cProgrammExecuteData(string Programm, string Arguments)
			{
				this.m_bCreateOwnProcess = false;
				this.m_bReportEnding = true;
				this.m_bRunAsAdmin = false;
				this.m_sProgrammPath = Programm;
				this.m_sProgrammArguments = Arguments;
				this.m_sWorkingDirectory = System.IO.Path.GetDirectoryName(Programm);
			}
		}
		
		public delegate void delDoActionAfter(DataRow dr);
		
		#region Telnet BOX Kommandosenden
		
		public class TelnetConnectData
		{
			private string m_IPorHostAdress;
			public string IPorHostAdress
			{
				get
				{
					return this.m_IPorHostAdress;
				}
				set
				{
					this.m_IPorHostAdress = value;
				}
			}

			private string m_UserName;
			public string UserName
			{
				get
				{
					return this.m_UserName;
				}
				set
				{
					this.m_UserName = value;
				}
			}

			private string m_Password;
			public string Password
			{
				get
				{
					return this.m_Password;
				}
				set
				{
					this.m_Password = value;
				}
			}

			private string m_Command;
			public string Command
			{
				get
				{
					return this.m_Command;
				}
				set
				{
					this.m_Command = value;
				}
			}

			private string m_Parameter;
			public string Parameter
			{
				get
				{
					return this.m_Parameter;
				}
				set
				{
					this.m_Parameter = value;
				}
			}

			private string m_Command2;
			public string Command2
			{
				get
				{
					return this.m_Command2;
				}
				set
				{
					this.m_Command2 = value;
				}
			}

			private string m_Parameter2;
			public string Parameter2
			{
				get
				{
					return this.m_Parameter2;
				}
				set
				{
					this.m_Parameter2 = value;
				}
			}
			
			/// <summary>
			/// Host, user name and password start empty and must be set through the properties;
			/// this overload leaves the second command pair empty.
			/// </summary>
			public TelnetConnectData(string c1, string p1)
			{
				this.m_IPorHostAdress = string.Empty;
				this.m_UserName = string.Empty;
				this.m_Password = string.Empty;
				this.m_Command = string.Empty;
				this.m_Parameter = string.Empty;
				this.m_Command2 = string.Empty;
				this.m_Parameter2 = string.Empty;
				// The fields are cleared first and then overwritten, so a null c1 or p1 ends up
				// null, not empty.
				this.m_Command = c1;
				this.m_Parameter = p1;
				this.m_Command2 = string.Empty;
				this.m_Parameter2 = string.Empty;
			}
			
			/// <summary>
			/// Same as the two-argument form, but fills both command–parameter pairs.
			/// </summary>
			public TelnetConnectData(string c1, string p1, string c2, string p2)
			{
				this.m_IPorHostAdress = string.Empty;
				this.m_UserName = string.Empty;
				this.m_Password = string.Empty;
				this.m_Command = string.Empty;
				this.m_Parameter = string.Empty;
				this.m_Command2 = string.Empty;
				this.m_Parameter2 = string.Empty;
				this.m_Command = c1;
				this.m_Parameter = p1;
				this.m_Command2 = c2;
				this.m_Parameter2 = p2;
			}
		}
		
		#endregion
	}
	
}
