using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System; 
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Data;
using System.Resources;
using System.Windows.Forms;





using System.Security.Cryptography;

namespace u_Grabber.My
{
	[Microsoft.VisualBasic.CompilerServices.StandardModule, HideModuleName(), GeneratedCode("MyTemplate", "8.0.0.0")]
	internal sealed partial class MyProject
	{
		[System.ComponentModel.Design.HelpKeyword("My.Application")]
		internal static MyApplication Application
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return m_AppObjectProvider.GetInstance;
			}
		}
		[System.ComponentModel.Design.HelpKeyword("My.Computer")]
		internal static MyComputer Computer
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return m_ComputerObjectProvider.GetInstance;
			}
		}
		[System.ComponentModel.Design.HelpKeyword("My.Forms")]
		internal static MyProject.MyForms Forms
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return MyProject.m_MyForms;
			}
		}
		[System.ComponentModel.Design.HelpKeyword("My.User")]
		internal static Microsoft.VisualBasic.ApplicationServices.User User
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return m_UserObjectProvider.GetInstance;
			}
		}
		[System.ComponentModel.Design.HelpKeyword("My.WebServices")]
		internal static MyProject.MyWebServices WebServices
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return MyProject.m_MyWebServicesObjectProvider.GetInstance;
			}
		}
		[MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms"), EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed partial class MyForms
		{
			public AboutBox m_AboutBox;
			public frmCHMOD m_frmCHMOD;
			public frmImEx m_frmImEx;
			public frmInfoBox m_frmInfoBox;
			public frmPXWizard m_frmPXWizard;
			public frmSenderliste m_frmSenderliste;
			public frmSplash m_frmSplash;
			public frmTimer m_frmTimer;
			public frmTimerCheck m_frmTimerCheck;
			public MainForm m_MainForm;
			public AboutBox AboutBox
			{
				[DebuggerHidden]
				get
				{
					this.m_AboutBox = Create__Instance__<AboutBox>(this.m_AboutBox);
					return this.m_AboutBox;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_AboutBox))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_AboutBox);
					}
				}
			}

			public frmCHMOD frmCHMOD
			{
			    [DebuggerHidden]
				get
				{
					this.m_frmCHMOD = Create__Instance__<frmCHMOD>(this.m_frmCHMOD);
					return this.m_frmCHMOD;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmCHMOD))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmCHMOD);
					}
				}
			}

			public frmImEx frmImEx
			{
				[DebuggerHidden]
				get
				{
					this.m_frmImEx = Create__Instance__<frmImEx>(this.m_frmImEx);
					return this.m_frmImEx;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmImEx))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmImEx);
					}
				}
			}

			public frmInfoBox frmInfoBox
			{
				[DebuggerHidden]
				get
				{
					this.m_frmInfoBox = Create__Instance__<frmInfoBox>(this.m_frmInfoBox);
					return this.m_frmInfoBox;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmInfoBox))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmInfoBox);
					}
				}
			}

			public frmPXWizard frmPXWizard
			{
				[DebuggerHidden]
				get
				{
					this.m_frmPXWizard = Create__Instance__<frmPXWizard>(this.m_frmPXWizard);
					return this.m_frmPXWizard;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmPXWizard))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmPXWizard);
					}
				}
			}

			public frmSenderliste frmSenderliste
			{
				[DebuggerHidden]
				get
				{
					this.m_frmSenderliste = Create__Instance__<frmSenderliste>(this.m_frmSenderliste);
					return this.m_frmSenderliste;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmSenderliste))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmSenderliste);
					}
				}
			}

			public frmSplash frmSplash
			{
				[DebuggerHidden]
				get
				{
					this.m_frmSplash = Create__Instance__<frmSplash>(this.m_frmSplash);
					return this.m_frmSplash;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmSplash))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmSplash);
					}
				}
			}

			public frmTimer frmTimer
			{
				[DebuggerHidden]
				get
				{
					this.m_frmTimer = Create__Instance__<frmTimer>(this.m_frmTimer);
					return this.m_frmTimer;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmTimer))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmTimer);
					}
				}
			}

			public frmTimerCheck frmTimerCheck
			{
				[DebuggerHidden]
				get
				{
					this.m_frmTimerCheck = Create__Instance__<frmTimerCheck>(this.m_frmTimerCheck);
					return this.m_frmTimerCheck;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_frmTimerCheck))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_frmTimerCheck);
					}
				}
			}

			public MainForm MainForm
			{
				[DebuggerHidden]
				get
				{
					this.m_MainForm = Create__Instance__<MainForm>(this.m_MainForm);
					return this.m_MainForm;
				}
				set
				{
					if (!ReferenceEquals(value, this.m_MainForm))
					{
						if (value != null)
						{
							throw new System.ArgumentException("Property can only be set to Nothing");
						}
						this.Dispose__Instance__(ref this.m_MainForm);
					}
				}
			}

			[DebuggerHidden]
			private static T Create__Instance__<T>(T Instance) where T : Form, new()
			{
				if (Instance == null || Instance.IsDisposed)
				{
					if (m_FormBeingCreated != null)
					{
						if (m_FormBeingCreated.ContainsKey(typeof(T)))
						{
							throw new InvalidOperationException(Utils.GetResourceString("WinForms_RecursiveFormCreate"));
						}
					}
					else
					{
						m_FormBeingCreated = new Hashtable();
					}
					m_FormBeingCreated.Add(typeof(T), null);
					try
					{
						return new T();
					}
					catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
					{
						throw new InvalidOperationException(Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message), ex.InnerException);
					}
					finally
					{
						m_FormBeingCreated.Remove(typeof(T));
					}
				}
				return Instance;
			}

			[DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance) where T : Form
			{
			    instance.Dispose();
				instance = null;
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public MyForms()
			{
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			internal Type GetType()
			{
				return typeof(MyProject.MyForms);
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public override string ToString()
			{
				return base.ToString();
			}

			[ThreadStatic()]
			private static Hashtable m_FormBeingCreated;
		}

		[MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", ""), EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class MyWebServices
		{
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			internal Type GetType()
			{
				return typeof(MyProject.MyWebServices);
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public override string ToString()
			{
				return base.ToString();
			}
			
			[DebuggerHidden]
			private static T Create__Instance__<T>(T instance) where T : new()
			{
			    if (ReferenceEquals(instance, null))
			    {
			        return new T();
			    }

			    return instance;
			}

			[DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance)
			{
				instance = default(T);
			}
			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public MyWebServices()
			{
			}
		}

		[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class ThreadSafeObjectProvider<T> where T : new()
		{
			internal T GetInstance
			{
				[DebuggerHidden]
				get
				{
					if (ReferenceEquals(m_ThreadStaticValue, null))
					{
						m_ThreadStaticValue = new T();
					}

					return m_ThreadStaticValue;
				}
			}

			[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
			public ThreadSafeObjectProvider()
			{
			}
			
			[ThreadStatic()]
			private static T m_ThreadStaticValue;
		}
		private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();

		

		private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();

		
		

		// One set of forms for every thread: worker threads reach the main form that the start made.
		private static readonly MyProject.MyForms m_MyForms = new MyProject.MyForms();

		private static readonly MyProject.ThreadSafeObjectProvider<MyProject.MyWebServices> m_MyWebServicesObjectProvider = new MyProject.ThreadSafeObjectProvider<MyProject.MyWebServices>();

		private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();


	}
	[EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "8.0.0.0")]
	internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
	{
		[STAThread, DebuggerHidden, EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static void Main(string[] Args)
		{
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
			MyProject.Application.Run(Args);
		}

		public MyApplication() : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
		{
			IsSingleInstance = true;
			EnableVisualStyles = true;
			SaveMySettingsOnExit = false;
			ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
		}

		protected override void OnCreateSplashScreen()
		{
			SplashScreen = MyProject.Forms.frmSplash;
		}

		protected override void OnCreateMainForm()
		{
			MainForm = MyProject.Forms.MainForm;
		}
	}
	[GeneratedCode("MyTemplate", "8.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
	internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
	{

		[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
		public MyComputer()
		{
		}
	}


}


namespace u_Grabber
{
	public class clsDbox
	{
		public clsDbox()
		{
		    MaxDBox = 3;
		    DBoxList = new string[1];
		    DBoxNames = new string[1];
		    DBoxIP = new string[1];
		}

		public int MaxDBox;
		public string[] DBoxList;
		public string[] DBoxNames;
		public string[] DBoxIP;

		public void SetDboxEntry(int value)
		{
		    if (value <= MaxDBox)
		    {
				DBoxList = (string[]) Utils.CopyArray(DBoxList, new string[value + 1]);
				DBoxNames = (string[]) Utils.CopyArray(DBoxNames, new string[value + 1]);
				DBoxIP = (string[]) Utils.CopyArray(DBoxIP, new string[value + 1]);
		    }
		}

		public void SetDboxEntryClear()
		{
		    DBoxList = new string[1];
		    DBoxNames = new string[1];
		    DBoxIP = new string[1];
		}
	}
	public class FileSize
    {
        public FileSize()
        {
        }

        public enum SizeAs : long
		{
			Dyn = -1,
			B = 0,
			kB = 1024,
			MB = 1024 * 1024,
			GB = 1024 * 1024 * 1024
		}

    }

	public class WebServerAction
    {
        public WebServerAction()
        {
        }

		public enum PowerOff
		{
		    none,
		    suspend,
		    hibernate,
		    logoff,
		    shutdown,
		    reboot
		}

		public struct sAuthentification
		{
			public bool IsAllowed;
			public System.DateTime LastLogin;
			public string Password;
			public int LoginTimeout;
			public bool AllowControl;
		}

    }
	public class TimerConst
	{
        public TimerConst()
        {
        }

		public enum CollisionAction
		{
			Ignore,
			Edit,
			Cancel
		}
		public enum EventRepeat
		{
			ONCE,
			DAILY,
			WEEKLY,
			BIWEEKLY,
			FOURWEEKLY,
			MONTHLY,
			BYEVENTDESCRIPTION
		}
		public enum TimerType
		{
			SHUTDOWN = 1,
			NEXTPROGRAM = 2,
			ZAPTO = 3,
			STANDBY = 4,
			RECORD = 5,
			REMIND = 6,
			SLEEPTIMER = 7,
			EXEC_PLUGIN = 8
		}

		public enum uGrabberTimerType
		{
			RO,
			RR,
			PE,
			FI
		}
	}

	public class BoxOption
	{
        public BoxOption()
        {
        }

		public enum BoxGui
		{
			Neutrino,
			Enigma,
			unknown
		}

		public enum MessageType
		{
			popup = 0,
			nmsg = 1
		}

		public enum Mode
		{
			tv,
			radio,
			unknown
		}

		public enum PlayBackMode
		{
			unknown = -1,
			pes = 0,
			spts = 1
		}
		public enum RemoteControl
		{
			@lock = 0,
			unlock = 1
		}
	}

	public class clsMovieGuideMovie
    {

		public string Start;
		public string Ende;
		public string Sendung;
		public string Kanal;
		public string DBoxIP;
		public string ChannelID;
		public string EventID;

		public string[] Daten;

		public clsMovieGuideMovie()
		{
		    Daten = new string[7];

		}
	}

	public class DataSetHelper
	{
		public DataSetHelper(ref DataSet DataSet)
		{
		    ds = DataSet;
		}

		public DataSetHelper()
		{
		    ds = null;
		}

		public DataSet ds;

		private bool ColumnEqual(object A, object B)
		{
		    // Compares two values to see if they are equal. Also compares DBNULL.Value.
		    // Note: If your DataTable contains object fields, you must extend this
		    // function to handle them in a way that makes sense for your application.

		    if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
		        return true;
		    if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
		        return false;
		    return A.Equals(B); // value type standard comparison
		}

		public DataTable SelectDistinct(string TableName, DataTable SourceTable, string flToCheck, string Filter = "")
		{
		    var dt = new DataTable(TableName);
		    dt.Columns.Add(flToCheck, SourceTable.Columns[flToCheck].DataType);

		    object LastValue = null;
		    foreach (DataRow dr in SourceTable.Select(Filter, flToCheck))
		    {
		        if (LastValue == null || !(ColumnEqual(LastValue, dr[flToCheck])))
		        {
		            LastValue = dr[flToCheck];
		            dt.Rows.Add(new[] {dr[flToCheck]});
		        }
		    }
		    if (!ReferenceEquals(ds, null))
		        ds.Tables.Add(dt);
		    return dt;
		}
	}




}
