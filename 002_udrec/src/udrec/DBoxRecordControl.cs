/*
 * Waits on a TCP port for an XML start command, copies the stream PIDs and names from it onto
 * record, starts recording, then waits on a second thread for a stop command. Start and WaitStop
 * accept on the same listening socket, which is static and therefore bound only once for all
 * instances. WaitStop runs only after Start has accepted a valid start message and record.Start
 * succeeded. The start message is also saved beside the recording as a .xml file, and the log is
 * closed once the stop command has stopped the record.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using System.Text;

namespace udrec
{
	class DBoxRecordControl : IRecordControl {
		/// <summary>
		/// Receive buffer size for one start or stop message; a longer message is read only up to
		/// this many bytes.
		/// </summary>
		const int startStopMessageLength = 100000;
		int tcpPort;
		/// <summary>
		/// Shared by all instances, so only the port of the first instance to call Start is bound.
		/// </summary>
		static Socket listenSocket;
		Record record;
		Thread waitStopThread;
		
		public DBoxRecordControl(Record record) {
			this.record = record;
			this.tcpPort = 4000;
		}
		
		public DBoxRecordControl(Record record, int tcpPort) {
			this.record = record;
			this.tcpPort = tcpPort;
		}
		
		public bool Start() {
			if (listenSocket == null) {
				IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, tcpPort);
				listenSocket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				listenSocket.Bind(endPoint);
			}
			
			// Allows a backlog of one pending connection.
			listenSocket.Listen(1);

			byte[] startMessage = new byte[startStopMessageLength];
			int length = 0;
			
			if (record.Log.IsFileMode != true) {
				record.Log.Write(string.Format("listening to any host on port {0}\n", tcpPort));
			}
			
			while (true) {
				Socket s = listenSocket.Accept();
				// Unless a host is set, every accepted peer, even one whose message is later
				// rejected, becomes DBoxIPAddress.
				if (record.IsHost != true) {
					record.DBoxIPAddress = ((IPEndPoint)s.RemoteEndPoint).Address;
				}
				
				// Gives a client up to 50 polls of 100 ms, about 5 seconds, to send anything; a
				// silent connection is closed and the next one accepted.
				int timeout = 0;
				while (s.Available == 0 && timeout < 50) {
					Thread.Sleep(100);
					timeout++;
				}
				
				if (timeout >= 50) {
					s.Close();
					continue;
				}
				
				
				// Waits until the number of buffered bytes stays the same over 300 ms, so the
				// whole message is taken with one Receive.
				int oldlength;
				do {
					oldlength = s.Available;
					Thread.Sleep(300);
				} while (oldlength != s.Available);
					
				length = s.Receive(startMessage);
				s.Close();
				// Bytes outside printable ASCII, except tab, newline and carriage return, become
				// spaces, so any non-ASCII character in channel or title names reaches the XML
				// parser as a space.
				for (int i = 0; i < length; i++) {
					if (startMessage[i] > 126 || (startMessage[i] < 32 && startMessage[i] != '\t' && startMessage[i] != '\n' && startMessage[i] != '\r'))
						startMessage[i] = (byte)' ';
				}
				
				// A rejected message keeps the loop running and the next connection is accepted.
				if (ParseStartCommand(startMessage, length) == true)
					break;
			}

			// The default base name is dropped so the name is only the time stamp; any other base
			// name stays as a prefix.
			if (record.BaseFileName == "stream")
				record.BaseFileName = "";
				
			// Appends a two-digit year, month and day, an underscore, then hour, minute and
			// second, each two digits.
			record.BaseFileName = string.Format("{0}{1:d2}{2:d2}{3:d2}_{4:d2}{5:d2}{6:d2}", record.BaseFileName, DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			
			if (record.IsFileNameChannelEpgTitle == true) {
				// Characters invalid in Windows file names, plus space, & and !, become
				// underscores before the suffix is cut to MaxFileNameLength.
				string nameSuffix = string.Format("--{0}--{1}", record.ChannelName, record.EpgTitle);
				nameSuffix = nameSuffix.Replace('/', '_');
				nameSuffix = nameSuffix.Replace('\\', '_');
				nameSuffix = nameSuffix.Replace(':', '_');
				nameSuffix = nameSuffix.Replace('*', '_');
				nameSuffix = nameSuffix.Replace('?', '_');
				nameSuffix = nameSuffix.Replace('"', '_');
				nameSuffix = nameSuffix.Replace('<', '_');
				nameSuffix = nameSuffix.Replace('>', '_');
				nameSuffix = nameSuffix.Replace('|', '_');
				nameSuffix = nameSuffix.Replace(' ', '_');
				nameSuffix = nameSuffix.Replace('&', '_');	/* for some hdd toolbars */
				nameSuffix = nameSuffix.Replace('!', '_');	/* for some hdd toolbars */
				if (nameSuffix.Length > record.MaxFileNameLength)
					nameSuffix = nameSuffix.Substring(0, record.MaxFileNameLength);
				record.BaseFileName += nameSuffix;
			}
				
			// The log and the settings file use the final base name, so they are set only after
			// the name is complete.
			record.Log.FileName = record.BaseFileName + ".log";
			
			// Stores the filtered received message, not the parsed values.
			Stream settings = new FileStream(record.BaseFileName + ".xml", FileMode.Create);
			settings.Write(startMessage, 0, length);
			settings.Close();

			// If the record fails to start, no stop thread is created.
			if (record.Start() != true)
				return false;
			
			waitStopThread = new Thread(new ThreadStart(WaitStop));
			waitStopThread.Start();
			
			return true;
		}
		
		/// <summary>
		/// Runs on its own thread, repeating Start's accept, wait and filter steps with a 500 ms
		/// settle poll, until a valid stop command arrives; then it stops the record and closes its
		/// log.
		/// </summary>
		void WaitStop() {
			byte[] stopMessage = new byte[startStopMessageLength];
			
			while (true) {
				Socket s = listenSocket.Accept();
				int timeout = 0;
				while (s.Available == 0 && timeout < 50) {
					Thread.Sleep(100);
					timeout++;
				}
				
				if (timeout >= 50) {
					s.Close();
					continue;
				}
				
				int oldlength;
				do {
					oldlength = s.Available;
					Thread.Sleep(500);
				} while (oldlength != s.Available);
					
				int length = s.Receive(stopMessage);
				s.Close();
				for (int i = 0; i < length; i++) {
					if (stopMessage[i] > 126 || (stopMessage[i] < 32 && stopMessage[i] != '\t' && stopMessage[i] != '\n' && stopMessage[i] != '\r'))
						stopMessage[i] = (byte)' ';
				}
				
				if (ParseStopCommand(stopMessage, length) == true)
					break;
			}
			
			record.Stop();
			
			record.Log.Write("DBoxRecordControl stopped\n");
			record.Log.Close();
		}
		
		string CorrectAudioTag(Match m) {
			string strElement = m.ToString();
			
			if (strElement[strElement.Length - 2] != '/') {
				return strElement.Insert(strElement.Length - 1, "/");
			} else
				return strElement;
		}
	
		/// <summary>
		/// Walks the XML once and copies values onto record as elements appear: non-zero videopid
		/// values and every pid attribute of an audio element are added as streams, and a non-zero
		/// vtxtpid is added as an audio PID only when IsRecordVideoText is set. Returns false for a
		/// record element whose command is not "record", for an element missing its text value, or
		/// for any exception from the reader or number conversion, which also logs the message.
		/// </summary>
		bool ParseStartCommand(byte[] message, int length) {
			int numAudioPids = 0;
			string strMessage = Encoding.UTF8.GetString(message, 0, length);
			
			try {
				XmlTextReader reader = new XmlTextReader(new StringReader(strMessage));
				// No external resources referenced by the document are resolved.
				reader.XmlResolver = null;
								
				while (reader.Read()) {
					if (reader.NodeType == XmlNodeType.Element) {
						switch (reader.Name) {
							case "record":
								if (reader.HasAttributes == false)
									return false;	
								
								while (reader.MoveToNextAttribute()) {
									if (reader.Name == "command") {
										if (reader.Value != "record")
											return false;
									}
								}
								break;
							case "onidsid":
								reader.Read();
								if (reader.NodeType != XmlNodeType.Text)
									return false;
								// Only the lower 16 bits are used: the text 65538 (0x10002) passes
								// 2 to GetPmtPid.
								int onidSid = Convert.ToInt32(reader.Value);
								ParsePat.GetPmtPid(record, onidSid & 0xffff);
								break;
							case "videopid":
								reader.Read();
								if (reader.NodeType != XmlNodeType.Text)
									return false;
								int myVideoPid = Convert.ToInt32(reader.Value);
								if (myVideoPid == 0)
									break;
									
								record.Args.AddVideoPid(myVideoPid);
								break;
							case "audio":
								if (reader.HasAttributes == false)
									return false;
								
								while (reader.MoveToNextAttribute()) {
									if (reader.Name == "pid") {
										int myAudioPid = Convert.ToInt32(reader.Value);
										numAudioPids++;
										record.Args.AddAudioPid(myAudioPid);
									}
								}
								break;
							case "channelname":
								reader.Read();
								if (reader.NodeType != XmlNodeType.Text)
									return false;
								record.ChannelName = reader.Value;
								break;
							case "epgtitle":
								reader.Read();
								if (reader.NodeType != XmlNodeType.Text)
									return false;
								record.EpgTitle = reader.Value;
								break;
							case "vtxtpid":
								reader.Read();
								if (reader.NodeType != XmlNodeType.Text)
									return false;
								int myVideoTextPid = Convert.ToInt32(reader.Value);
								if (myVideoTextPid == 0 || record.IsRecordVideoText == false)
									break;
								record.Args.AddAudioPid(myVideoTextPid);
								break;
						}
					}
				}
			}
			catch (System.Exception) {
				record.Log.Write(string.Format("--- start invalid xml ---------\n{0}\n--- end invalid xml -----------\n", strMessage));
				return false;
			}
			
			return true;
		}
	
		/// <summary>
		/// True only when the first command attribute found on a record element is "stop"; any
		/// other command, a record element without attributes, or invalid XML gives false.
		/// </summary>
		bool ParseStopCommand(byte[] message, int length) {
			string strMessage = Encoding.UTF8.GetString(message, 0, length);
			XmlTextReader reader = new XmlTextReader(new StringReader(strMessage));
			reader.XmlResolver = null;
			
			try {			
				while (reader.Read()) {
					if (reader.NodeType == XmlNodeType.Element && reader.Name == "record") {
						if (reader.HasAttributes == false)
							return false;	
								
						while (reader.MoveToNextAttribute()) {
							if (reader.Name == "command") {
								if (reader.Value == "stop")
									return true;
								else
									return false;
							}
						}
					}
				}
			}
			catch (System.Exception) {
				record.Log.Write(string.Format("--- start invalid xml ---------\n{0}\n--- end invalid xml -----------\n", strMessage));
				return false;
			}
			
			return false;
		}
	}
}
