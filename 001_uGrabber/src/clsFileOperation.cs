using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    /// <summary>
    /// File helpers of the program: table schemas and their XML files, the text movie guide,
    /// udrec's file names for the program placeholders, sizes, drives and waiting.
    /// </summary>
    public class clsFileOperation
    {
        /// <summary>
        /// State of a record folder's drive: available, free bytes and the same as text.
        /// </summary>
        public struct RecordDir
        {
            public bool IsAvailable;
            public bool IsDrive;
            public long FreeSize;
            public string Size;
        }

        public clsFileOperation()
        {
        }

        public delegate void WriteLogEventHandler(string Message);
        private WriteLogEventHandler WriteLogEvent;
        public event WriteLogEventHandler WriteLog
        {
            add
            {
                WriteLogEvent = (WriteLogEventHandler)System.Delegate.Combine(WriteLogEvent, value);
            }
            remove
            {
                WriteLogEvent = (WriteLogEventHandler)System.Delegate.Remove(WriteLogEvent, value);
            }
        }

        private void Log(string Message)
        {
            WriteLogEventHandler LocalWriteLog = WriteLogEvent;
            if (LocalWriteLog != null)
            {
                LocalWriteLog(Message);
            }
        }

        #region Warten
        public void Wait(int Sekunden)
        {
            WaitM(checked(Sekunden * 1000));
        }

        /// <summary>
        /// Waits while pumping the message loop, at most 10 s. Waits of 100 ms or less loop
        /// without sleeping.
        /// </summary>
        public void WaitM(int MilliSekunden)
        {
            if (MilliSekunden > 10000)
            {
                MilliSekunden = 10000;
            }
            DateTime EndTime = DateTime.Now.AddMilliseconds(MilliSekunden);
            while (DateTime.Compare(EndTime, DateTime.Now) > 0)
            {
                Application.DoEvents();
                if (MilliSekunden > 100)
                {
                    Thread.Sleep(50);
                }
            }
        }
        #endregion

        #region Platzhalter
        /// <summary>
        /// Placeholders of the program arguments. The file placeholders stand for udrec's output
        /// files of the recording (video, MP2 audio 1-3, AC3) and its side files; %ip% is the box.
        /// </summary>
        public string[] Platzhalter
        {
            get { return new string[] { "%v%", "%a1%", "%a2%", "%a3%", "%ac3%", "%txt%", "%xml%", "%jpg%", "%log%", "%ip%" }; }
        }

        public string CreateArgumentsPE(string Arguments, string FileName)
        {
            return CreateArgumentsPE(Arguments, FileName, string.Empty);
        }

        /// <summary>
        /// Replaces the placeholders in Arguments. FileName is the recording's base name as
        /// passed to udrec with -o (no extension). udrec names its files by format: ES
        /// base_01_00.mpv / base_01_NN.mp2 / base_01_00.ac3, PES base_00.vpes / base_NN.apes, TS
        /// base_NN.ts; a wget recording is base.ts. The format is the one whose first file exists
        /// (ES if none does yet). File names are returned in quotes; a placeholder that has no
        /// file in that format, or an empty FileName, gives an empty text.
        /// </summary>
        public string CreateArgumentsPE(string Arguments, string FileName, string BoxIP)
        {
            string Result = Arguments ?? string.Empty;
            string[] Files = new string[] { "", "", "", "", "" };
            if (!string.IsNullOrEmpty(FileName))
            {
                if (File.Exists(FileName + "_00.vpes") || File.Exists(FileName + "_00.apes"))
                {
                    Files = new string[] { FileName + "_00.vpes", FileName + "_01.apes", FileName + "_02.apes", FileName + "_03.apes", "" };
                }
                else if (File.Exists(FileName + "_00.ts"))
                {
                    Files = new string[] { FileName + "_00.ts", FileName + "_01.ts", FileName + "_02.ts", FileName + "_03.ts", "" };
                }
                else if (File.Exists(FileName + ".ts") && !File.Exists(FileName + "_01_00.mpv") && !File.Exists(FileName + "_01_00.mp2"))
                {
                    Files = new string[] { FileName + ".ts", "", "", "", "" };
                }
                else
                {
                    Files = new string[] { FileName + "_01_00.mpv", FileName + "_01_00.mp2", FileName + "_01_01.mp2", FileName + "_01_02.mp2", FileName + "_01_00.ac3" };
                }
            }
            string[] Namen = Platzhalter;
            for (int i = 0; i < Files.Length; i++)
            {
                Result = ReplaceText(Result, Namen[i], Quote(Files[i]));
            }
            string[] Endungen = new string[] { ".txt", ".xml", ".jpg", ".log" };
            for (int i = 0; i < Endungen.Length; i++)
            {
                Result = ReplaceText(Result, Namen[5 + i], string.IsNullOrEmpty(FileName) ? "" : Quote(FileName + Endungen[i]));
            }
            return ReplaceText(Result, "%ip%", BoxIP ?? string.Empty);
        }

        private static string ReplaceText(string Text, string Alt, string Neu)
        {
            int Pos = Text.IndexOf(Alt, StringComparison.OrdinalIgnoreCase);
            while (Pos >= 0)
            {
                Text = Text.Remove(Pos, Alt.Length).Insert(Pos, Neu);
                Pos = Text.IndexOf(Alt, Pos + Neu.Length, StringComparison.OrdinalIgnoreCase);
            }
            return Text;
        }

        private static string Quote(string Name)
        {
            return Name == string.Empty ? string.Empty : "\"" + Name + "\"";
        }
        #endregion

        #region Tabellen
        /// <summary>
        /// The local timer table. Columns 0-41 are in the order clsTimer.AddTimerToDataBase and
        /// TimerFromDatabase use and cls_udrec reads from the row; 42 TimerEnde and 43 ID are
        /// last, and the ID (last column) is left out when a row is copied.
        /// </summary>
        public DataTable CreateTimerTable()
        {
            DataTable Timer = new DataTable("Timer");
            AddColumn(Timer, "Start", typeof(DateTime), null);
            AddColumn(Timer, "Ende", typeof(DateTime), null);
            AddColumn(Timer, "Sendung-Programm", typeof(string), string.Empty);
            AddColumn(Timer, "Kanal-Argumente", typeof(string), string.Empty);
            AddColumn(Timer, "DBoxIP", typeof(string), string.Empty);
            AddColumn(Timer, "ChannelID", typeof(string), string.Empty);
            AddColumn(Timer, "EventID", typeof(string), string.Empty);
            AddColumn(Timer, "RecordAktiv", typeof(bool), false);
            AddColumn(Timer, "Record", typeof(bool), false);
            AddColumn(Timer, "ZapTo", typeof(bool), false);
            AddColumn(Timer, "ZapToVorlauf", typeof(string), "0");
            AddColumn(Timer, "SetSPTS", typeof(bool), false);
            AddColumn(Timer, "SetPES", typeof(bool), false);
            AddColumn(Timer, "RecordES", typeof(bool), false);
            AddColumn(Timer, "RecordPES", typeof(bool), false);
            AddColumn(Timer, "RecordTS", typeof(bool), false);
            AddColumn(Timer, "Version", typeof(string), "2");
            AddColumn(Timer, "RestartNHTTP", typeof(bool), false);
            AddColumn(Timer, "LockRC", typeof(bool), false);
            AddColumn(Timer, "AddToDatabase", typeof(bool), false);
            AddColumn(Timer, "SetWorkTimer", typeof(bool), false);
            AddColumn(Timer, "EPGtxt", typeof(bool), false);
            AddColumn(Timer, "EPGxml", typeof(bool), false);
            AddColumn(Timer, "SaveLog", typeof(bool), false);
            AddColumn(Timer, "ActionBevoreDone", typeof(bool), false);
            AddColumn(Timer, "TimerType", typeof(string), string.Empty);
            AddColumn(Timer, "internalFileName", typeof(string), string.Empty);
            AddColumn(Timer, "TV-Radio", typeof(string), "0");
            AddColumn(Timer, "WeekDays", typeof(string), "0");
            AddColumn(Timer, "Audio1", typeof(bool), false);
            AddColumn(Timer, "Audio2", typeof(bool), false);
            AddColumn(Timer, "Audio3", typeof(bool), false);
            AddColumn(Timer, "VTXT", typeof(bool), false);
            AddColumn(Timer, "PMT", typeof(bool), false);
            AddColumn(Timer, "TimerAktiv", typeof(bool), false);
            AddColumn(Timer, "FormerPlayBackMode", typeof(string), string.Empty);
            AddColumn(Timer, "DBoxStandBy", typeof(bool), false);
            AddColumn(Timer, "DBoxReboot", typeof(bool), false);
            AddColumn(Timer, "DBoxRebootDone", typeof(bool), false);
            AddColumn(Timer, "PEWorkingDir", typeof(string), string.Empty);
            AddColumn(Timer, "PEOwnProcess", typeof(bool), false);
            AddColumn(Timer, "PEReportExit", typeof(bool), false);
            AddColumn(Timer, "TimerEnde", typeof(DateTime), new DateTime(2000, 1, 1));
            AddIdColumn(Timer);
            return Timer;
        }

        /// <summary>
        /// The table of external programs (Options, programs page, menus).
        /// </summary>
        public DataTable CreateProgramTable()
        {
            DataTable Programs = new DataTable("Programme");
            AddIdColumn(Programs);
            AddColumn(Programs, "Name", typeof(string), null);
            AddColumn(Programs, "Execute", typeof(string), string.Empty);
            AddColumn(Programs, "Arguments", typeof(string), string.Empty);
            AddColumn(Programs, "WorkingDir", typeof(string), string.Empty);
            AddColumn(Programs, "RunBevoreRec", typeof(bool), false);
            AddColumn(Programs, "RunAfterRec", typeof(bool), false);
            AddColumn(Programs, "OwnProcess", typeof(bool), false);
            AddColumn(Programs, "ReportExit", typeof(bool), false);
            AddColumn(Programs, "CreateTimer", typeof(bool), false);
            AddColumn(Programs, "TimeAfterRecord", typeof(int), 0);
            AddColumn(Programs, "TimeBevoreRecord", typeof(int), 0);
            AddColumn(Programs, "RunAfterResume", typeof(bool), false);
            return Programs;
        }

        /// <summary>
        /// The movie guide table, also used for the recordings database (column Datei).
        /// </summary>
        public DataTable CreateDTFromMovieGuide()
        {
            DataTable MG = new DataTable("MovieGuide");
            AddColumn(MG, "Sender", typeof(string), null);
            AddColumn(MG, "Titel", typeof(string), null);
            AddColumn(MG, "Start", typeof(DateTime), null);
            AddColumn(MG, "Ende", typeof(DateTime), null);
            AddColumn(MG, "Beschreibung", typeof(string), string.Empty);
            AddColumn(MG, "Länge", typeof(string), string.Empty);
            AddColumn(MG, "Episode", typeof(string), string.Empty);
            AddColumn(MG, "Genre", typeof(string), string.Empty);
            AddColumn(MG, "Produktionsjahr", typeof(string), string.Empty);
            AddColumn(MG, "Produktionsland", typeof(string), string.Empty);
            AddColumn(MG, "Regie", typeof(string), string.Empty);
            AddColumn(MG, "Darsteller", typeof(string), string.Empty);
            AddColumn(MG, "16zu9", typeof(bool), false);
            AddColumn(MG, "Mono", typeof(bool), false);
            AddColumn(MG, "Stereo", typeof(bool), false);
            AddColumn(MG, "DolbyDigital", typeof(bool), false);
            AddColumn(MG, "DolbySurround", typeof(bool), false);
            AddColumn(MG, "Zweikanalton", typeof(bool), false);
            AddColumn(MG, "Datei", typeof(string), string.Empty);
            return MG;
        }

        /// <summary>
        /// Reads a text movie guide. Each programme is a block of lines ended by a blank line:
        /// "Sender: dd.MM./HH:mm", "Titel: …", "Episode: … - Genre: … - Länge: hh:mm Stunden",
        /// "Produktionsland: … - Produktionsjahr: … - Regie: …", "Bild- und Tonformate: 16:9/Stereo/…",
        /// "Darsteller: …" and the description. The year is the one that puts the date nearest to
        /// today. With SetStandardDays the guide's dates are TV days (running to 5:00), so a start
        /// before 5:00 is moved to the next calendar day.
        /// </summary>
        public DataTable CreateDTFromMovieGuide(string FileName, bool SetStandardDays)
        {
            DataTable MG = CreateDTFromMovieGuide();
            Regex Kopf = new Regex(@"^(?<sender>.+): (?<tag>\d{1,2})\.(?<monat>\d{1,2})\./(?<std>\d{1,2}):(?<min>\d{2})\s*$");
            Regex Episode = new Regex(@"^Episode: (?<episode>.*?) - Genre: (?<genre>.*?) - Länge: (?<std>\d+):(?<min>\d+)");
            Regex Herkunft = new Regex(@"^Produktionsland: (?<land>.*?) - Produktionsjahr: (?<jahr>.*?) - Regie: (?<regie>.*)$");
            DataRow Row = null;
            using (StreamReader Reader = new StreamReader(FileName, Encoding.Default, true))
            {
                string Zeile;
                while ((Zeile = Reader.ReadLine()) != null)
                {
                    Match m = Kopf.Match(Zeile);
                    if (m.Success)
                    {
                        Row = MG.NewRow();
                        Row["Sender"] = m.Groups["sender"].Value.Trim();
                        DateTime Start = GetGuideDate(Convert.ToInt32(m.Groups["tag"].Value), Convert.ToInt32(m.Groups["monat"].Value), Convert.ToInt32(m.Groups["std"].Value), Convert.ToInt32(m.Groups["min"].Value));
                        if (SetStandardDays && Start.Hour < 5)
                            Start = Start.AddDays(1);
                        Row["Start"] = Start;
                        Row["Ende"] = Start;
                        MG.Rows.Add(Row);
                    }
                    else if (Row == null)
                    {
                        continue;
                    }
                    else if (Zeile.Trim().Length == 0)
                    {
                        Row = null;
                    }
                    else if (Zeile.StartsWith("Titel: "))
                    {
                        Row["Titel"] = Zeile.Substring(7).Trim();
                    }
                    else if (Episode.IsMatch(Zeile))
                    {
                        m = Episode.Match(Zeile);
                        Row["Episode"] = m.Groups["episode"].Value.Trim();
                        Row["Genre"] = m.Groups["genre"].Value.Trim();
                        Row["Länge"] = m.Groups["std"].Value + ":" + m.Groups["min"].Value;
                        Row["Ende"] = Conversions.ToDate(Row["Start"]).AddHours(Convert.ToInt32(m.Groups["std"].Value)).AddMinutes(Convert.ToInt32(m.Groups["min"].Value));
                    }
                    else if (Herkunft.IsMatch(Zeile))
                    {
                        m = Herkunft.Match(Zeile);
                        Row["Produktionsland"] = m.Groups["land"].Value.Trim();
                        Row["Produktionsjahr"] = m.Groups["jahr"].Value.Trim();
                        Row["Regie"] = m.Groups["regie"].Value.Trim();
                    }
                    else if (Zeile.StartsWith("Bild- und Tonformate: "))
                    {
                        foreach (string Format in Zeile.Substring(22).Split('/'))
                        {
                            switch (Format.Trim())
                            {
                                case "16:9": Row["16zu9"] = true; break;
                                case "Mono": Row["Mono"] = true; break;
                                case "Stereo": Row["Stereo"] = true; break;
                                case "Dolby Digital": Row["DolbyDigital"] = true; break;
                                case "Dolby Surround": Row["DolbySurround"] = true; break;
                                case "Zweikanalton": Row["Zweikanalton"] = true; break;
                            }
                        }
                    }
                    else if (Zeile.StartsWith("Darsteller: "))
                    {
                        Row["Darsteller"] = Zeile.Substring(12).Trim();
                    }
                    else
                    {
                        string Text = Conversions.ToString(Row["Beschreibung"]);
                        Row["Beschreibung"] = Text.Length == 0 ? Zeile.Trim() : Text + Environment.NewLine + Zeile.Trim();
                    }
                }
            }
            return MG;
        }

        private static DateTime GetGuideDate(int Tag, int Monat, int Stunde, int Minute)
        {
            DateTime Heute = DateTime.Today;
            DateTime Datum = new DateTime(Heute.Year, Monat, Tag, Stunde, Minute, 0);
            if ((Datum - Heute).TotalDays > 182)
                Datum = Datum.AddYears(-1);
            else if ((Heute - Datum).TotalDays > 182)
                Datum = Datum.AddYears(1);
            return Datum;
        }

        private static void AddColumn(DataTable Table, string Name, Type ColumnType, object DefaultValue)
        {
            DataColumn Column = Table.Columns.Add(Name, ColumnType);
            if (DefaultValue != null)
                Column.DefaultValue = DefaultValue;
        }

        private static void AddIdColumn(DataTable Table)
        {
            DataColumn Column = Table.Columns.Add("ID", typeof(int));
            Column.AutoIncrement = true;
            Column.AutoIncrementSeed = 1;
        }

        /// <summary>
        /// Writes the rows of the table as XML (without schema), creating the folder if needed.
        /// </summary>
        public bool SaveTableToXML(string FileName, DataTable Table)
        {
            try
            {
                CheckPathExist(FileName, true);
                Table.WriteXml(FileName);
                return true;
            }
            catch (Exception ex)
            {
                Log("Fehler beim Speichern von " + FileName + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds the rows of an XML file written by SaveTableToXML to a table that already has its
        /// columns.
        /// </summary>
        public bool LoadTableFromXML(string FileName, DataTable Table)
        {
            try
            {
                Table.ReadXml(FileName);
                return true;
            }
            catch (Exception ex)
            {
                Log("Fehler beim Laden von " + FileName + ": " + ex.Message);
                return false;
            }
        }
        #endregion

        #region Dateien und Laufwerke
        /// <summary>
        /// A size as text in the given unit; Dyn picks B, kB, MB or GB so the number is below 1024.
        /// </summary>
        public string GetFileSize(long Bytes, FileSize.SizeAs SizeAs)
        {
            if (SizeAs == FileSize.SizeAs.Dyn)
            {
                SizeAs = FileSize.SizeAs.B;
                foreach (FileSize.SizeAs Unit in new FileSize.SizeAs[] { FileSize.SizeAs.kB, FileSize.SizeAs.MB, FileSize.SizeAs.GB })
                {
                    if (Math.Abs(Bytes) >= (long)Unit)
                        SizeAs = Unit;
                }
            }
            if (SizeAs == FileSize.SizeAs.B)
                return Bytes.ToString() + " B";
            return (Bytes / (double)(long)SizeAs).ToString("0.00") + " " + SizeAs.ToString();
        }

        /// <summary>
        /// The size of a file (quotes around the path are ignored); empty if it does not exist.
        /// </summary>
        public string GetFileSize(string FileName, FileSize.SizeAs SizeAs)
        {
            FileInfo Info = new FileInfo(FileName.Replace("\"", ""));
            return Info.Exists ? GetFileSize(Info.Length, SizeAs) : string.Empty;
        }

        /// <summary>
        /// True if the folder of FileName exists; with Create a missing folder is created first.
        /// </summary>
        public bool CheckPathExist(string FileName, bool Create)
        {
            string Folder = Path.GetDirectoryName(FileName);
            if (string.IsNullOrEmpty(Folder) || Directory.Exists(Folder))
                return true;
            if (!Create)
                return false;
            Directory.CreateDirectory(Folder);
            return true;
        }

        /// <summary>
        /// True for an absolute http or https address, and for ftp if AllowFtp is set.
        /// </summary>
        public bool Check_Web_Adress(string Adress, bool AllowFtp)
        {
            Uri Url;
            if (!Uri.TryCreate(Adress, UriKind.Absolute, out Url))
                return false;
            return Url.Scheme == Uri.UriSchemeHttp || Url.Scheme == Uri.UriSchemeHttps || (AllowFtp && Url.Scheme == Uri.UriSchemeFtp);
        }

        /// <summary>
        /// Checks the root of a record folder: a drive gives its readiness and free space, any
        /// other root (a network share) only whether it can be reached.
        /// </summary>
        public RecordDir DriveExists(string Drive)
        {
            RecordDir Dir = new RecordDir();
            Dir.Size = string.Empty;
            if (string.IsNullOrEmpty(Drive))
                return Dir;
            try
            {
                DriveInfo Info = new DriveInfo(Drive);
                Dir.IsDrive = true;
                Dir.IsAvailable = Info.IsReady;
                if (Dir.IsAvailable)
                {
                    Dir.FreeSize = Info.AvailableFreeSpace;
                    Dir.Size = GetFileSize(Dir.FreeSize, FileSize.SizeAs.Dyn);
                }
            }
            catch (ArgumentException)
            {
                Dir.IsDrive = false;
                Dir.IsAvailable = Directory.Exists(Drive);
            }
            return Dir;
        }

        /// <summary>
        /// Starts udrec without arguments and returns the first line it prints (its version).
        /// </summary>
        public string GetudrecVersion(string FileName)
        {
            try
            {
                using (Process udrec = new Process())
                {
                    udrec.StartInfo.FileName = FileName;
                    udrec.StartInfo.UseShellExecute = false;
                    udrec.StartInfo.CreateNoWindow = true;
                    udrec.StartInfo.RedirectStandardOutput = true;
                    udrec.StartInfo.RedirectStandardInput = true;
                    udrec.Start();
                    udrec.StandardInput.Close();
                    string Version = udrec.StandardOutput.ReadLine();
                    if (!udrec.WaitForExit(5000))
                        udrec.Kill();
                    return Version ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                return "udrec-Version nicht ermittelbar: " + ex.Message;
            }
        }
        #endregion

        #region EPG-XML und Bilder
        /// <summary>
        /// Writes the stream information of a recording (GetStreamInfo list of "Name:Wert"
        /// entries, audio entries "AudioN:pid|name" from 17 on) in the form of the box's record
        /// message. Length is the planned length in minutes; a wget recording (one TS) also names
        /// its PMT PID.
        /// </summary>
        public void CreateEPGXML(ArrayList StreamInfo, string FileName, string Length = "", bool IsWget = false)
        {
            try
            {
                XmlWriterSettings Settings = new XmlWriterSettings();
                Settings.Indent = true;
                Settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter Writer = XmlWriter.Create(FileName, Settings))
                {
                    Writer.WriteStartElement("neutrino");
                    Writer.WriteAttributeString("commandversion", "1");
                    Writer.WriteStartElement("record");
                    Writer.WriteAttributeString("command", "record");
                    Writer.WriteElementString("channelname", GetInfo(StreamInfo, 15));
                    Writer.WriteElementString("epgtitle", GetInfo(StreamInfo, 4));
                    Writer.WriteElementString("id", GetInfo(StreamInfo, 7));
                    Writer.WriteElementString("info1", GetInfo(StreamInfo, 5));
                    Writer.WriteElementString("info2", GetInfo(StreamInfo, 6));
                    Writer.WriteElementString("epgid", GetInfo(StreamInfo, 8));
                    Writer.WriteElementString("videopid", GetInfo(StreamInfo, 0));
                    StringBuilder Pids = new StringBuilder();
                    for (int i = 17; i < StreamInfo.Count; i++)
                        Pids.Append(" " + GetInfo(StreamInfo, i).Split('|')[0]);
                    Writer.WriteStartElement("audiopids");
                    Writer.WriteAttributeString("selected", Pids.ToString().Trim());
                    for (int i = 17; i < StreamInfo.Count; i++)
                    {
                        string[] Audio = GetInfo(StreamInfo, i).Split('|');
                        Writer.WriteStartElement("audio");
                        Writer.WriteAttributeString("pid", Audio[0]);
                        Writer.WriteAttributeString("name", Audio.Length > 1 ? Audio[1] : string.Empty);
                        Writer.WriteEndElement();
                    }
                    Writer.WriteEndElement();
                    Writer.WriteElementString("vtxtpid", GetInfo(StreamInfo, 2));
                    if (IsWget)
                        Writer.WriteElementString("pmtpid", GetInfo(StreamInfo, 1));
                    Writer.WriteElementString("length", Length);
                    Writer.WriteEndElement();
                    Writer.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                Log("Fehler beim Schreiben von " + FileName + ": " + ex.Message);
            }
        }

        private static string GetInfo(ArrayList StreamInfo, int Index)
        {
            if (Index >= StreamInfo.Count)
                return string.Empty;
            string Entry = Conversions.ToString(StreamInfo[Index]);
            int Pos = Entry.IndexOf(':');
            return Pos < 0 ? Entry : Entry.Substring(Pos + 1);
        }

        public byte[] Image2ByteArray(Image Picture, ImageFormat Format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Picture.Save(ms, Format);
                return ms.ToArray();
            }
        }
        #endregion

        #region Verschlüsselung
        /// <summary>
        /// The key for stored passwords: bound to the program and the Windows/Linux user.
        /// </summary>
        public string GetPasswordKey()
        {
            return Application.ProductName + "|" + Environment.UserName;
        }

        /// <summary>
        /// Encrypts a text (TripleDES, key from the MD5 hash of Key) to Base64.
        /// </summary>
        public string EncodeString(string Text, string Key)
        {
            using (TripleDESCryptoServiceProvider Des = CreateDes(Key))
            {
                byte[] Data = Encoding.UTF8.GetBytes(Text);
                return Convert.ToBase64String(Des.CreateEncryptor().TransformFinalBlock(Data, 0, Data.Length));
            }
        }

        /// <summary>
        /// Reverses EncodeString; throws if the text was not encrypted with this key.
        /// </summary>
        public string DecodeString(string Text, string Key)
        {
            using (TripleDESCryptoServiceProvider Des = CreateDes(Key))
            {
                byte[] Data = Convert.FromBase64String(Text);
                return Encoding.UTF8.GetString(Des.CreateDecryptor().TransformFinalBlock(Data, 0, Data.Length));
            }
        }

        private static TripleDESCryptoServiceProvider CreateDes(string Key)
        {
            TripleDESCryptoServiceProvider Des = new TripleDESCryptoServiceProvider();
            using (MD5CryptoServiceProvider Md5 = new MD5CryptoServiceProvider())
            {
                Des.Key = Md5.ComputeHash(Encoding.UTF8.GetBytes(Key));
            }
            Des.Mode = CipherMode.ECB;
            Des.Padding = PaddingMode.PKCS7;
            return Des;
        }
        #endregion
    }
}
