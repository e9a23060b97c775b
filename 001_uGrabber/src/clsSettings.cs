/*
 * Holds shared program settings and the helpers that turn raw box data into tables and file names.
 * Fields set the storage paths under the user's APPDATA folder, a set of Found flags, the current
 * box address and a timeout that its setter clamps. The EPG parser reads lines through a regex,
 * turns start seconds into local time with GetDateFromTimestamp, adds the duration with
 * GetUNIXTimeSpan and gets minutes from GetMinutesFromTimeDiff. GetValidFileName expands
 * placeholders in a name template, reads MainForm's box table and its naming checkbox, and falls
 * back to a dated default name.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    public class clsSettings
    {
        #region Membervariablen
        /// <summary>
        /// Upper limit on the finished name length in GetValidFileName; a longer result is replaced
        /// by the dated default name.
        /// </summary>
        public int MaxFileNameLength = 240;
        public bool UnixTextChanged = false;
        public bool udrecFound = false;
        public bool wgetFound = false;
        public bool DataBaseFound = false;
        /// <summary>
        /// Each of these paths combines APPDATA with a folder named after the product and a file
        /// name that starts with the product name, so all settings files share one per-user folder.
        /// </summary>
        public String DataBaseXML = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + "-timer.xml");
        public bool DataBaseMGFound = false;
        public String DataBaseMGXML = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + "-MovieGuide.xml");
        public bool DataBaseMGChannel2IDFound = false;
        public String DataBaseMGChannel2IDXML = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + "-Channel2ID.xml");
        public bool DataBaseDBFound = false;
        public String DataBaseDBXML = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + "-Aufnahmen.xml");
        public bool DataBaseBoxFound = false;
        public String DataBaseBoxXML = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + "-Boxen.xml");
        public bool DataBaseStartUpFound = false;
        public String DataBaseStartUpXML = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + "-StartUp.xml");
        public bool DataBaseProgramsFound = false;
        public String DataBaseProgramsXML = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + "-Programs.xml");

        /// <summary>
        /// These folder paths end with a separator, so a file name can be appended directly.
        /// </summary>
        public String DataBaseZapDir = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\Zap\");
        public String DataBaseLogoDir = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName, "Logos") + System.IO.Path.DirectorySeparatorChar;
        public String DataBaseMDB = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\" + System.Windows.Forms.Application.ProductName + ".mdb");
        public String SettingsDir = System.IO.Path.Combine(My.MyProject.Application.GetEnvironmentVariable("APPDATA"), System.Windows.Forms.Application.ProductName + @"\");
        public const char UnixLineEnd = '\n';
        private string _AktuelleDBox;
        private string _AktuellerHTTP;
        private int _AktuelleDBoxIndex;
        private int _DBoxTimeOut = 2000;
        public int TCP_Port;
        private int m_ModeImageIndex = 13;
        #endregion

        #region Properties
        /// <summary>
        /// Setting the box also rebuilds AktuellerHTTP from the same value, so the two stay in
        /// step.
        /// </summary>
        public String AktuelleDBox
        {
            get
            {
                return _AktuelleDBox;
            }
            set
            {
                AktuellerHTTP = value;
                _AktuelleDBox = value;
            }
        }

        /// <summary>
        /// The getter returns the value wrapped in the http scheme prefix and a trailing slash, not
        /// the raw value that was set.
        /// </summary>
        public String AktuellerHTTP
        {
            get
            {
                return _AktuellerHTTP;
            }
            set
            {
                _AktuellerHTTP = "http://" + value + @"/";
            }
        }

        public int AktuelleDBoxIndex
        {
            get
            {
                return _AktuelleDBoxIndex;
            }
            set
            {
                _AktuelleDBoxIndex = value;
            }
        }

        /// <summary>
        /// Values outside 101 to 15099 are ignored without an error, and the previous value, 2000
        /// at first, stays in force.
        /// </summary>
        public int DBoxTimeOut
        {
            get
            {
                return _DBoxTimeOut;
            }
            set
            {
                if (value > 100 & value < 15100)
                {
                    _DBoxTimeOut = value;
                }
            }
        }

        public int ModeImageIndex
        {
            get
            {
                return m_ModeImageIndex;
            }
            set
            {
                m_ModeImageIndex = value;
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Empty EPG table with the same columns that the parsing overload fills; EPGInfo defaults
        /// to an empty string, so rows added without it still hold a value.
        /// </summary>
        public DataTable CreateEPGDataTable()
        {
            DataTable EPG = new DataTable("EPG");
            EPG.Columns.Add("EPGID", System.Type.GetType("System.String"));
            EPG.Columns.Add("StartZeitString", System.Type.GetType("System.String"));
            EPG.Columns.Add("StartZeit", System.Type.GetType("System.DateTime"));
            EPG.Columns.Add("StartDatum", System.Type.GetType("System.DateTime"));
            EPG.Columns.Add("EndZeit", System.Type.GetType("System.DateTime"));
            EPG.Columns.Add("Dauer", System.Type.GetType("System.String"));
            EPG.Columns.Add("Titel", System.Type.GetType("System.String"));
            EPG.Columns.Add("Wochentag", System.Type.GetType("System.String"));
            EPG.Columns.Add("EPGInfo", System.Type.GetType("System.String")).DefaultValue = string.Empty; //Erweiterung  TAP

            return EPG;
        }

        public DataTable CreateEPGDataTable(String EPGList)
        {
            DataTable EPG = new DataTable("EPG");
            DateTime StartZeit = DateTime.Now;

            DateTime EndZeit = DateTime.Now;

            EPG.Columns.Add("EPGID", System.Type.GetType("System.String"));
            EPG.Columns.Add("StartZeitString", System.Type.GetType("System.String"));
            EPG.Columns.Add("StartZeit", System.Type.GetType("System.DateTime"));
            EPG.Columns.Add("StartDatum", System.Type.GetType("System.DateTime"));
            EPG.Columns.Add("EndZeit", System.Type.GetType("System.DateTime"));
            EPG.Columns.Add("Dauer", System.Type.GetType("System.String"));
            EPG.Columns.Add("Titel", System.Type.GetType("System.String"));
            EPG.Columns.Add("Wochentag", System.Type.GetType("System.String"));
            EPG.Columns.Add("EPGInfo", System.Type.GetType("System.String")).DefaultValue = string.Empty;   //Erweiterung  TAP

            // Multiline makes ^ and $ match on each line, so every line of the form id, start
            // seconds, duration seconds, title yields one match; lines that don't fit are skipped
            // without notice.
            var regEx = new System.Text.RegularExpressions.Regex(@"(?<epg>^[A-Za-z0-9]+)\s(?<start>[0-9]+)\s(?<dauer>[0-9]+)\s(?<Titel>.*)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Compiled);
            foreach (System.Text.RegularExpressions.Match m in regEx.Matches(EPGList))
            {
                if (m.Groups.Count == 5)
                {
                    // A digit run too large for an int makes the conversion throw, which ends the
                    // whole parse.
                    StartZeit = GetDateFromTimestamp(Conversions.ToInteger(m.Groups["start"].Value));
                    EndZeit = GetUNIXTimeSpan(Conversions.ToInteger(m.Groups["dauer"].Value), StartZeit);
                    // Only programmes that end after now are kept. Example: start 3600 and
                    // duration 1800 give an end 30 minutes after the start; if that end lies in
                    // the past, the line adds no row.
                    if (DateTime.Compare(EndZeit, DateTime.Now) > 0)
                    {
                        // Columns are filled by position 0 to 7; EPGInfo at position 8 keeps its
                        // empty default. Dauer receives whole minutes as an int, stored in the
                        // string column.
                        EPG.Rows.Add(EPG.NewRow());
                        int RowIndex = EPG.Rows.Count - 1;
                        EPG.Rows[RowIndex][0] = m.Groups["epg"].Value;
                        EPG.Rows[RowIndex][1] = Strings.Format(StartZeit, "dd.MM.(ddd) HH:mm");
                        EPG.Rows[RowIndex][2] = StartZeit;
                        EPG.Rows[RowIndex][3] = StartZeit.Date;
                        EPG.Rows[RowIndex][4] = EndZeit;
                        EPG.Rows[RowIndex][5] = GetMinutesFromTimeDiff(StartZeit, EndZeit);
                        EPG.Rows[RowIndex][6] = m.Groups["Titel"].Value;
                        EPG.Rows[RowIndex][7] = Strings.Format(StartZeit, "dddd");
                    }
                }
            }

            return EPG;
        }

        /// <summary>
        /// Schema only: the PID columns default to the string -1, so rows added later without them
        /// hold that value.
        /// </summary>
        public DataTable CreateSenderTable()
        {
            DataTable Sender = new DataTable("Sender");
            Sender.Columns.Add("Nummer", System.Type.GetType("System.Int16"));
            Sender.Columns.Add("Name", System.Type.GetType("System.String"));
            Sender.Columns.Add("ChannelID", System.Type.GetType("System.String"));
            Sender.Columns.Add("vpid", System.Type.GetType("System.String"));
            Sender.Columns.Add("apid1", System.Type.GetType("System.String"));
            Sender.Columns.Add("apid2", System.Type.GetType("System.String"));
            Sender.Columns.Add("apid3", System.Type.GetType("System.String"));
            Sender.Columns.Add("vtxt", System.Type.GetType("System.String"));
            Sender.Columns.Add("pmt", System.Type.GetType("System.String"));
            Sender.Columns["vpid"].DefaultValue = "-1";
            Sender.Columns["apid1"].DefaultValue = "-1";
            Sender.Columns["apid2"].DefaultValue = "-1";
            Sender.Columns["apid3"].DefaultValue = "-1";
            Sender.Columns["vtxt"].DefaultValue = "-1";
            Sender.Columns["pmt"].DefaultValue = "-1";

            Sender.Dispose();
            return Sender;
        }

        public DataTable CreateSenderTable(string[] Senderliste)
        {
            DataTable Sender = new DataTable("Sender");
            Sender.Columns.Add("Nummer", System.Type.GetType("System.Int16"));
            Sender.Columns.Add("Name", System.Type.GetType("System.String"));
            Sender.Columns.Add("ChannelID", System.Type.GetType("System.String"));

            for (int i = 0; i <= Senderliste.Length - 1; i++)
            {
                // Only entries that contain a space and are longer than one character become rows;
                // skipped entries still use up their index, so Nummer is the entry's position plus
                // one and can have gaps.
                if (Strings.InStr(Senderliste[i], " ") > 0 & Senderliste[i].Length > 1)
                {
                    DataRow SatZeile = Sender.NewRow();
                    SatZeile["Nummer"] = i + 1;
                    // ChannelID is the text before the first space and Name is the rest: 12ab
                    // Sender Eins gives 12ab and Sender Eins. Replace drops every occurrence of
                    // that token plus a space, not only the leading one; an entry that starts with
                    // a space gives an empty ChannelID and a Name with all spaces removed.
                    SatZeile["Name"] = Senderliste[i].Replace(Senderliste[i].Split(' ')[0] + " ", "");
                    SatZeile["ChannelID"] = Senderliste[i].Split(' ')[0];
                    Sender.Rows.Add(SatZeile);
                }
            }
            Sender.Dispose();
            return Sender;
        }

        /// <summary>
        /// Converts seconds from a fixed base tick count into local time. The base is shifted by
        /// the current gap between local time and UTC, then corrected by one hour when the result's
        /// summer-time state differs from now.
        /// </summary>
        public DateTime GetDateFromTimestamp(int unixTimestamp)
        {
            var datum = new DateTime(621355968000000000);

            datum = datum.Add(DateTime.Now - DateTime.UtcNow);
            // Zero returns the shifted base with no summer-time correction.
            if (unixTimestamp == 0)
            {
                return datum;
            }
            else
            {
                var tspan = new TimeSpan(0, 0, unixTimestamp);

                datum = datum.Add(tspan);
                // The check also looks one hour ahead, so a result just before the switch to
                // summer time counts as summer time. With now in standard time and the result in
                // summer time, 60 minutes are added; with now in summer time and the result
                // outside it, 60 are taken off.
                if ((datum.IsDaylightSavingTime() | datum.AddMinutes(60).IsDaylightSavingTime()) & !DateTime.Now.IsDaylightSavingTime())
                {
                    datum = datum.AddMinutes(60);
                }
                else if (!(datum.IsDaylightSavingTime() | datum.AddMinutes(60).IsDaylightSavingTime()) & DateTime.Now.IsDaylightSavingTime())
                {
                    datum = datum.AddMinutes(-60);
                }


                return datum;
            }
        }

        /// <summary>
        /// Adds a duration in seconds to a start time. Only a span that starts outside summer time
        /// and whose end, or that end plus one hour, falls inside it gets an extra hour; a zero
        /// duration returns the start unchanged.
        /// </summary>
        public DateTime GetUNIXTimeSpan(int unixTimeSpan, DateTime Startdate)
        {
            var datum = Startdate;

            if (unixTimeSpan == 0)
            {
                return datum;
            }
            else
            {
                var tspan = new TimeSpan(0, 0, unixTimeSpan);

                datum = Startdate.Add(tspan);
                if ((!Startdate.IsDaylightSavingTime()) & (datum.IsDaylightSavingTime()  | datum.AddMinutes(60).IsDaylightSavingTime() ))
                {
                    datum = datum.AddMinutes(60);
                }

                return datum;
            }
        }

        public int GetMinutesFromTimeDiff(DateTime StartDatum,DateTime EndDatum)
        {
            TimeSpan diff;
            diff = EndDatum - StartDatum;
            // Whole minutes, days included: 25 h gives 1500. Seconds are cut off.
            return (int)diff.TotalMinutes;
        }

        public string GetValidFileName(string FileName)
        {
            if (!string.IsNullOrEmpty(AktuelleDBox))
            {
                return GetValidFileName(FileName, DateTime.Now, "Titel", "Kanal", AktuelleDBox, "Info1");
            }
            else
            {
                return GetValidFileName(FileName, DateTime.Now, "Titel", "Kanal", "127.0.0.1", "Info1");
            }
        }

        public string GetValidFileName(string FileName, DateTime SendungsDatum, string Titel, string Kanal, string BoxIP, string Info1)
        {

            // Placeholders are case-sensitive: %MM% is the month and %mm% the minutes, and %hh%
            // gives the 24-hour value. Dots are removed from the title, channel and info text; the
            // IP goes in unchanged.
            FileName = FileName.Replace("%YYYY%", Strings.Format(SendungsDatum, "yyy"));
            FileName = FileName.Replace("%YY%", Strings.Format(SendungsDatum, "yy"));
            FileName = FileName.Replace("%MM%", Strings.Format(SendungsDatum, "MM"));
            FileName = FileName.Replace("%DD%", Strings.Format(SendungsDatum, "dd"));
            FileName = FileName.Replace("%hh%", Strings.Format(SendungsDatum, "HH"));
            FileName = FileName.Replace("%mm%", Strings.Format(SendungsDatum, "mm"));
            FileName = FileName.Replace("%T%", Titel.Replace(".", ""));
            FileName = FileName.Replace("%C%", Kanal.Replace(".", ""));
            FileName = FileName.Replace("%I%", Info1.Replace(".", ""));
            FileName = FileName.Replace("%IP%", BoxIP);
            try
            {
                FileName = FileName.Replace("%BOX%", Conversions.ToString(My.MyProject.Forms.MainForm.Dt_Dbox.Select("IP = '" + BoxIP + "'")[0]["BoxName"]));
            }
            catch (Exception)
            {
                if (BoxIP == "127.0.0.1")
                {
                    FileName = FileName.Replace("%BOX%", "localhost");
                }
                else
                {
                    FileName = FileName.Replace("%BOX%", "BoxUnbekannt");
                }
            }

            // Characters not allowed in file names are stripped after substitution, so they also
            // leave the title and channel text; the backslash is kept as the folder separator.
            string ignChars = "/:*?\"'^<>|";
            foreach (char ign in ignChars)
            {
                FileName = FileName.Replace(Conversions.ToString(ign), "");
            }
            // Ersetzte leere Ordnernamen
            string Pfad = string.Empty;
            // Rebuilds the path from its backslash-separated parts, drops parts that are empty or
            // only spaces and trims spaces from the rest: A\ \ B \C becomes A\B\C.
            foreach (var s in FileName.Split('\\'))
            {
                if (s.Replace(" ", "").Length > 0)
                {
                    Pfad = Pfad + @"\" + s.Trim(' ');
                }
            }
            FileName = Pfad.Trim('\\');
            // With the box-compatible option checked, umlauts and ß are spelled out first, because
            // the loop after them replaces each remaining character that Strings.Chr returns for
            // codes 129 to 255 with an underscore.
            if (My.MyProject.Forms.MainForm.cb_DateinameBoxKonform.Checked)
            {

                FileName = FileName.Replace("ä", "ae");
                FileName = FileName.Replace("ö", "oe");
                FileName = FileName.Replace("ü", "ue");
                FileName = FileName.Replace("Ä", "Ae");
                FileName = FileName.Replace("Ö", "Oe");
                FileName = FileName.Replace("Ü", "Ue");
                FileName = FileName.Replace("ß", "ss");
                for (int i = 129; i <= 255; i++)
                {
                    FileName = FileName.Replace(Conversions.ToString(Strings.Chr(i)), "_");
                }
                // Ersetzte Leerzeichen
                FileName = FileName.Replace(" ", "_");
            }
            // Repeats until no doubled backslash is left, so any run of them shrinks to one.
            while (Strings.InStr(FileName, @"\\") != 0)
            {
                FileName = FileName.Replace(@"\\", @"\");
            }
            if (FileName.Replace(@"\", "").Length == 0)
            {
                FileName = FileName + GetValidFileName(@"%YYYY%-%MM%-%DD%\u-Grabber-Record", SendungsDatum, Titel, Kanal, BoxIP, Info1);
            }

            // A name longer than MaxFileNameLength is dropped as a whole and replaced by the same
            // dated default, so the limit never cuts a name in the middle.
            if (FileName.Length > MaxFileNameLength)
            {
                FileName = GetValidFileName(@"%YYYY%-%MM%-%DD%\u-Grabber-Record", SendungsDatum, Titel, Kanal, BoxIP, Info1);
            }
            return FileName;

        }
        #endregion
    }
}
