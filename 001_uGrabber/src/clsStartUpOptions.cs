namespace u_Grabber
{
	// ''' <summary>
	// ''' Class that handles startup options
	// ''' </summary>
	public class clsStartUpOptions
	{
		private string m_Parameter;
		private string m_OptionString;

		//' <summary>
		//' Parameter to deal with startup option
		//' </summary>
		public string Parameter
		{
			get
			{
				return m_Parameter;
			}
			set
			{
				m_Parameter = value;
			}
		}

		// ' <summary>
		// ' Optionstring to store startup options to
		// ' </summary>
		public string OptionString
		{
			get
			{
				return m_OptionString;
			}
			set
			{
				m_OptionString = value;
			}
		}

		// ' <summary>
		// ' Constructor of startupoptions sets class parameters
		// ' </summary>
		// ' <param name="ParameterString">parameter to include</param>
		public clsStartUpOptions(string ParameterString)
		{
			// Stored as given, with no check, so a null parameter stays null.
			m_Parameter = ParameterString;

			// OptionString starts as an empty string rather than null, so it can be appended to or
			// compared before anything sets it.
			m_OptionString = string.Empty;
		}
	}
}
