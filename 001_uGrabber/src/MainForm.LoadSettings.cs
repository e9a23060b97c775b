/*
 * Reads the logging and exception-box options from the config, then reloads the DBox table from
 * its XML file if that file exists, resetting each row's GUI and VLC status.
 */
using Microsoft.VisualBasic;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;

namespace u_Grabber {
	public partial class MainForm : Form {
		public void LoadSettings() {
			this.WriteLogFile = config.ReadBoolean("Optionen", "LOGtoDisk", false);
			this.LogMaxSize = config.ReadInteger("Optionen", "LOGtoDiskMaxSize", 500000);


			if (this.WriteLogFile) {
				// The log file size is checked only when disk logging is on, using the maximum
				// size just read.
				ThreadLog("LogFileSize: " + CheckLogFile(this.LogMaxSize).ToString());
			}

			this.ShowExceptionBox = config.ReadBoolean("Optionen", "ShowExceptionBox", false);

			if (File.Exists(this.Settings.DataBaseBoxXML)) {
				this.FileOperation.LoadTableFromXML(this.Settings.DataBaseBoxXML, this.m_dt_Dbox);

				// alle DBoxen zurücksetzen
				foreach (System.Data.DataRow dr in this.m_dt_Dbox.Select()) {
					// Only these two columns are overwritten; every other value read from the XML
					// stays as stored.
					dr["GUI"] = "unknown";
					dr["VLCisRunning"] = false;
				}
			} else {
				// Without the file, m_dt_Dbox keeps whatever rows it already had.
				ThreadLog("Keine DBoxen eingestellt");
			}
		}


	}
}
