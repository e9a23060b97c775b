/*
 * Builds a table of listing rows, each with a sender, title, start time and further fields, by
 * downloading an XML index from the URL given to the constructor and then the files it points to.
 * StartDownload runs in fixed stages over the shared DLList: it reads the index into download
 * items, fetches each item's own XML to collect source URLs of type application/x-shockwave-flash,
 * fills the genre and role lookup tables from the two marker items, and only then parses each
 * channel's data with AddEPG, which needs those lookups. All HTTP reads go through GetHTTPFile and
 * InetReadFile, which return an empty string on failure and report through WriteLog. When
 * finished, the table is published in DTMovieGuide, DataChanged is raised and DownloadComplete
 * turns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    public class clsDynamicMguide
    {
        /// <summary>
        /// When true, a row whose description is empty takes the description of an earlier row with
        /// the same sender and ID.
        /// </summary>
        private bool m_AllEPG;
        /// <summary>
        /// Download items built from the index by StartDownload; each later stage of that method
        /// walks this same list again.
        /// </summary>
        private List<DownloadItem> DLList;
        /// <summary>
        /// Regex run on each data URL; its Jahr group, if found, sets the year that start minutes
        /// count from.
        /// </summary>
        private string m_YearPattern;
        /// <summary>
        /// Regex applied to each downloaded data file; each match becomes one row, and its named
        /// groups supply the column values.
        /// </summary>
        private string m_DataPattern;
        private bool m_ShowDebugLog;
        private int m_HTTPGetTimeOut;
        private DataTable m_DTMovieGuide;
        /// <summary>
        /// Table being filled during StartDownload; AddEPG appends rows to it, and it is assigned
        /// to m_DTMovieGuide only at the end.
        /// </summary>
        private DataTable dt;
        private string m_MovieGuideUrl;
        private bool m_DownloadComplete;
        /// <summary>
        /// Item names listed here are skipped when channel data is imported; they are compared with
        /// StrSender.
        /// </summary>
        private List<string> m_DoNotImport;
        /// <summary>
        /// Zero means no override; the setter below defines the accepted range.
        /// </summary>
        private int m_YearOverride;
        /// <summary>
        /// Maps genre codes to genre text; filled in StartDownload, read by AddEPG and released at
        /// the end of StartDownload.
        /// </summary>
        private DataTable dt_Genre;
        /// <summary>
        /// Maps role codes to role text; AddEPG looks up the codes whose text is "Darsteller" or
        /// "Regie" here.
        /// </summary>
        private DataTable dt_Darsteller;

        public delegate void WriteLogEventHandler(string Message);
        private WriteLogEventHandler WriteLogEvent;
        /// <summary>
        /// Add and remove are synchronized on the instance, and every raise copies the delegate to
        /// a local first, so a handler removed on another thread cannot leave a null delegate
        /// between the check and the call.
        /// </summary>
        public event WriteLogEventHandler WriteLog
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                WriteLogEvent = (WriteLogEventHandler)Delegate.Combine(WriteLogEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                WriteLogEvent = (WriteLogEventHandler)Delegate.Remove(WriteLogEvent, value);
            }
        }

        public delegate void DataChangedEventHandler(DataTable Table);
        private DataChangedEventHandler DataChangedEvent;
        /// <summary>
        /// Raised once per StartDownload, after the finished table has been assigned.
        /// </summary>
        public event DataChangedEventHandler DataChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DataChangedEvent = (DataChangedEventHandler)Delegate.Combine(DataChangedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DataChangedEvent = (DataChangedEventHandler)Delegate.Remove(DataChangedEvent, value);
            }
        }

        public bool AllEPG
        {
            get
            {
                return m_AllEPG;
            }
            set
            {
                m_AllEPG = value;
            }
        }

        public string YearPattern
        {
            get
            {
                return m_YearPattern;
            }
            set
            {
                m_YearPattern = value;
            }
        }

        public string DataPattern
        {
            get
            {
                return m_DataPattern;
            }
            set
            {
                m_DataPattern = value;
            }
        }

        public bool ShowDebugLog
        {
            get
            {
                return m_ShowDebugLog;
            }
            set
            {
                m_ShowDebugLog = value;
            }
        }

        public int HTTPGetTimeOut
        {
            get
            {
                return m_HTTPGetTimeOut;
            }
            set
            {
                m_HTTPGetTimeOut = value;
            }
        }

        public DataTable DTMovieGuide
        {
            get
            {
                return m_DTMovieGuide;
            }
            set
            {
                m_DTMovieGuide = value;
            }
        }

        public string MovieGuideUrl
        {
            get
            {
                return m_MovieGuideUrl;
            }
        }

        public bool DownloadComplete
        {
            get
            {
                return m_DownloadComplete;
            }
        }

        public List<string> DoNotImport
        {
            get
            {
                return m_DoNotImport;
            }
            set
            {
                m_DoNotImport = value;
            }
        }

        public int YearOverride
        {
            get
            {
                return m_YearOverride;
            }
            set
            {
                // Only four-digit years from 1000 to 9999 are kept; anything else, for example 99,
                // resets the value to 0, which lets AddEPG take the year from the URL or from the
                // current UTC year.
                if (value > 999 & value < 10000)
                {
                    m_YearOverride = value;
                }
                else
                {
                    m_YearOverride = 0;
                }
            }
        }

        public clsDynamicMguide(string URL)
        {
            m_AllEPG = false;
            // The Jahr group takes four digits that follow an underscore somewhere after "key=" in
            // a URL that also contains "#"; AddEPG uses the last match it finds.
            m_YearPattern = ".*?key=.*?_(?<Jahr>\\d{4}).*#.*";
            // Matches one bracketed record: an ID of at least three digits, then quoted original
            // title and country, year, genre code, start minutes, run time, length, quoted title,
            // description and rating, one more field, and finally Rest, the nested role array that
            // ends in "]]".
            m_DataPattern = "\\[(?<ID>\\d{3,}),\"(?<OriginalTitel>.*?)\",\"(?<Land>.*?)\",(?<Jahr>\\d*?),(?<Genre>.*?),(?<Startminuten>.*?),(?<Laufzeit>.*?),(?<Laenge>.*?),\"(?<Titel>.*?)(\",\"){1}(?<Inhalt>.*?)\",\"(?<FSK>.*?)\",(?<unbekannt>.*?),.*?(?<Rest>\\[.*?\\]\\])";
            m_ShowDebugLog = false;
            // HTTP timeout in milliseconds; it applies to every request, because each caller
            // passes 500, the value GetHTTPFile replaces with this setting.
            m_HTTPGetTimeOut = 10000;
            m_DTMovieGuide = new DataTable();
            m_MovieGuideUrl = null;
            m_DownloadComplete = false;
            m_YearOverride = 0;
            dt_Genre = new DataTable("Genres");
            dt_Darsteller = new DataTable("Darsteller");
            m_MovieGuideUrl = URL;
            m_DownloadComplete = false;
            m_DoNotImport = new List<string>();

            dt_Darsteller.Columns.Add("Code", Type.GetType("System.String"));
            dt_Darsteller.Columns.Add("Text", Type.GetType("System.String"));
            dt_Genre.Columns.Add("Code", Type.GetType("System.String"));
            dt_Genre.Columns.Add("Text", Type.GetType("System.String"));
        }

        public void StartDownload()
        {
            // The table is created anew on each call, so rows from an earlier run are not carried
            // over; "Start" is the only DateTime column.
            dt = new DataTable("MovieGuide");
            dt.Columns.Add("Sender", Type.GetType("System.String"));
            dt.Columns.Add("Titel", Type.GetType("System.String"));
            dt.Columns.Add("OriginalTitel", Type.GetType("System.String"));
            dt.Columns.Add("Inhalt", Type.GetType("System.String"));
            dt.Columns.Add("Laenge", Type.GetType("System.String"));
            dt.Columns.Add("Land", Type.GetType("System.String"));
            dt.Columns.Add("Jahr", Type.GetType("System.String"));
            dt.Columns.Add("Start", Type.GetType("System.DateTime"));
            dt.Columns.Add("Laufzeit", Type.GetType("System.String"));
            dt.Columns.Add("ID", Type.GetType("System.String"));
            dt.Columns.Add("FSK", Type.GetType("System.String"));
            dt.Columns.Add("Genre", Type.GetType("System.String"));
            dt.Columns.Add("Darsteller", Type.GetType("System.String"));
            dt.Columns.Add("Regie", Type.GetType("System.String"));
            // LoadXml throws on the empty string returned for a failed download, and this method
            // does not catch that, so an unreadable index ends the call.
            string strDownload = GetHTTPFile(m_MovieGuideUrl, 500);
            DLList = new List<DownloadItem>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strDownload);

            // The index needs at least two top-level nodes, such as a declaration before the root
            // element, or indexing [1] throws; each child of that node is a group whose elements
            // are the entries.
            foreach (XmlNode xGroup in xmlDoc.ChildNodes[1].ChildNodes)
            {
                foreach (XmlElement xEntry in xGroup)
                {
                    if (xEntry.HasAttributes)
                    {
                        // An entry with mandatory "false" becomes a channel item named by its
                        // title; one with "true" becomes a lookup item only if its lowercase title
                        // contains "genre" or "funktionen", and any other entry is ignored.
                        if (Operators.CompareString(xEntry.GetAttribute("mandatory"), "false", false) == 0)
                        {
                            DLList.Add(new DownloadItem(xEntry.GetAttribute("title"), xEntry.GetAttribute("uri")));
                        }
                        else if (Operators.CompareString(xEntry.GetAttribute("mandatory"), "true", false) == 0)
                        {
                            if (xEntry.GetAttribute("title").ToLower().Contains("genre"))
                            {
                                DLList.Add(new DownloadItem("-Genre-", xEntry.GetAttribute("uri")));
                            }
                            else if (xEntry.GetAttribute("title").ToLower().Contains("funktionen"))
                            {
                                DLList.Add(new DownloadItem("-Darsteller-", xEntry.GetAttribute("uri")));
                            }
                        }
                    }
                }
            }

            foreach (DownloadItem Item in DLList)
            {
                // An empty reply for an item adds nothing to its source list.
                strDownload = GetHTTPFile(Item.StrDownload, 500);
                if (Operators.CompareString(strDownload, string.Empty, false) != 0)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(strDownload);
                    if (xmlDoc.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode xGroup in xmlDoc.ChildNodes[1].ChildNodes)
                        {
                            foreach (XmlElement xEntry in xGroup)
                            {
                                try
                                {
                                    if (xEntry.HasChildNodes)
                                    {
                                        foreach (XmlElement xSource in xEntry.ChildNodes)
                                        {
                                            // Only child elements whose type attribute is
                                            // application/x-shockwave-flash contribute their url;
                                            // an exception, such as a child without a type
                                            // attribute, is swallowed and ends the scan of that
                                            // entry only.
                                            if (xSource.HasAttributes && Operators.CompareString(xSource.Attributes["type"].Value, "application/x-shockwave-flash", false) == 0)
                                            {
                                                Item.StrDownloadList.Add(xSource.Attributes["url"].Value);
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                            }
                        }
                    }
                }
            }

            // Lookups are filled before any channel data is parsed, because AddEPG resolves role
            // and genre codes against these tables.
            foreach (DownloadItem Item in DLList)
            {
                if (Operators.CompareString(Item.StrSender, "-Genre-", false) == 0)
                {
                    if (ShowDebugLog)
                    {
                        WriteLogEventHandler logHandler = WriteLogEvent;
                        if (logHandler != null) logHandler("DynMovieGuide: Download von " + Item.StrSender + ": " + Item.StrDownload);
                    }

                    foreach (string Url in Item.StrDownloadList)
                    {
                        // The payload is a flat list of code and text pairs once brackets are
                        // removed. For example [1,"Krimi",2,"Drama"] gives rows 1/Krimi and
                        // 2/Drama. Only whole pairs are read, so a failed download ("") gives no
                        // rows.
                        string CodeList = GetHTTPFile(Url, 500).Replace("[", "").Replace("]", "");
                        string[] CodeFields = CodeList.Split(',');
                        for (int CodeIndex = 0; CodeIndex <= CodeFields.Length - 2; CodeIndex = checked(CodeIndex + 2))
                        {
                            DataRow newRow = dt_Genre.NewRow();
                            newRow["Code"] = CodeFields[CodeIndex];
                            newRow["Text"] = CodeFields[checked(CodeIndex + 1)].Replace("\"", "");
                            dt_Genre.Rows.Add(newRow);
                        }
                    }
                }
                else if (Operators.CompareString(Item.StrSender, "-Darsteller-", false) == 0)
                {
                    if (ShowDebugLog)
                    {
                        WriteLogEventHandler logHandler = WriteLogEvent;
                        if (logHandler != null) logHandler("DynMovieGuide: Download von " + Item.StrSender + ": " + Item.StrDownload);
                    }

                    foreach (string Url in Item.StrDownloadList)
                    {
                        // Same pair format as the genre list; these rows map role codes to texts
                        // such as "Darsteller" and "Regie", which AddEPG searches for.
                        string CodeList = GetHTTPFile(Url, 500).Replace("[", "").Replace("]", "");
                        string[] CodeFields = CodeList.Split(',');
                        for (int CodeIndex = 0; CodeIndex <= CodeFields.Length - 2; CodeIndex = checked(CodeIndex + 2))
                        {
                            DataRow newRow = dt_Darsteller.NewRow();
                            newRow["Code"] = CodeFields[CodeIndex];
                            newRow["Text"] = CodeFields[checked(CodeIndex + 1)].Replace("\"", "");
                            dt_Darsteller.Rows.Add(newRow);
                        }
                    }
                }
            }

            foreach (DownloadItem Item in DLList)
            {
                // Marker items are never imported as channels; a name found in DoNotImport only
                // produces a skip message, and only when debug logging is on.
                if (!m_DoNotImport.Contains(Item.StrSender))
                {
                    if (!(Operators.CompareString(Item.StrSender, "-Darsteller-", false) == 0 | Operators.CompareString(Item.StrSender, "-Genre-", false) == 0))
                    {
                        if (ShowDebugLog)
                        {
                            WriteLogEventHandler logHandler = WriteLogEvent;
                            if (logHandler != null) logHandler("DynMovieGuide: Download von " + Item.StrSender + ": " + Item.StrDownload);
                        }

                        foreach (string Url in Item.StrDownloadList)
                        {
                            AddEPG(Url, Item.StrSender);
                        }
                    }
                }
                else
                {
                    if (ShowDebugLog)
                    {
                        WriteLogEventHandler logHandler = WriteLogEvent;
                        if (logHandler != null) logHandler("DynMovieGuide: Überspringe " + Item.StrSender);
                    }
                }
            }

            xmlDoc = null;
            strDownload = null;
            // Subscribers get the same instance that DTMovieGuide now returns.
            m_DTMovieGuide = dt;
            DataChangedEventHandler dataChangedHandler = DataChangedEvent;
            if (dataChangedHandler != null) dataChangedHandler(dt);
            // DownloadComplete is set after DataChanged handlers return, so a handler that reads
            // it still sees false.
            m_DownloadComplete = true;
            WriteLogEventHandler writeLogHandler = WriteLogEvent;
            if (writeLogHandler != null) writeLogHandler(string.Format("DynMovieGuide: {0} Datensätze geladen", DTMovieGuide.Rows.Count));
            dt_Darsteller = null;
            dt_Genre = null;
        }

        private void AddEPG(string Url, string Sender)
        {
            // Start times count minutes from 1 January of a base year: the override if set,
            // otherwise the last Jahr match in the URL, otherwise the current UTC year.
            DateTime utcNow = DateTime.UtcNow;
            DateTime Year1Jan = new DateTime(utcNow.Year, 1, 1);
            Regex yearRegEx = new Regex(m_YearPattern, RegexOptions.Multiline | RegexOptions.Compiled);
            MatchCollection yearMatch = yearRegEx.Matches(Url);

            if (m_YearOverride > 0)
            {
                Year1Jan = new DateTime(m_YearOverride, 1, 1);
            }
            else
            {
                foreach (Match Match in yearMatch)
                {
                    Year1Jan = new DateTime(Conversions.ToInteger(Match.Groups["Jahr"].Value), 1, 1);
                }
            }

            Regex dataRegEx = new Regex(m_DataPattern, RegexOptions.Multiline | RegexOptions.Compiled);
            string strDownload = GetHTTPFile(Url, 500);
            // An empty reply, as returned for any failed request, adds no rows for this URL.
            if (Operators.CompareString(strDownload, string.Empty, false) == 0)
            {
            }
            else
            {
                MatchCollection dataMatch = dataRegEx.Matches(strDownload);
                foreach (Match Match in dataMatch)
                {
                    // Row count is read straight after Add so RowIndex addresses the row just added.
                    dt.Rows.Add(dt.NewRow());
                    int RowIndex = checked(dt.Rows.Count - 1);
                    dt.Rows[RowIndex]["Sender"] = Sender;
                    dt.Rows[RowIndex]["Titel"] = Match.Groups["Titel"].Value;
                    dt.Rows[RowIndex]["ID"] = Match.Groups["ID"].Value;
                    // Example: base year 2024 and Startminuten 1500 give 2 January 2024 01:00 UTC,
                    // which is then converted to the local time zone.
                    dt.Rows[RowIndex]["Start"] = DateTime.SpecifyKind(Year1Jan.AddMinutes(Conversions.ToInteger(Match.Groups["Startminuten"].Value)), DateTimeKind.Utc).ToLocalTime();
                    dt.Rows[RowIndex]["Land"] = Match.Groups["Land"].Value;

                    // Backslashes are stripped from the description before the length test and
                    // before it is stored.
                    if (Match.Groups["Inhalt"].Value.Replace("\\", "").Length > 0)
                    {
                        dt.Rows[RowIndex]["Inhalt"] = Match.Groups["Inhalt"].Value.Replace("\\", "");
                    }
                    else if (m_AllEPG)
                    {
                        // Quotes are doubled for DataTable filter syntax; the current row's Inhalt
                        // is still DBNull, so it never matches itself, and the text of one earlier
                        // matching row is copied.
                        DataRow[] Rows = dt.Select("Sender = '" + Sender.Replace("'", "''") + "' AND ID = '" + Match.Groups["ID"].Value.Replace("'", "''") + "' AND Inhalt <> ''");
                        if (Rows.Length > 0)
                        {
                            dt.Rows[RowIndex]["Inhalt"] = Rows[0]["Inhalt"];
                        }
                    }
                    dt.Rows[RowIndex]["FSK"] = Match.Groups["FSK"].Value;
                    // Holds the raw genre code for now; it is replaced by the genre text below
                    // when dt_Genre has that code.
                    dt.Rows[RowIndex]["Genre"] = Match.Groups["Genre"].Value;
                    dt.Rows[RowIndex]["OriginalTitel"] = Match.Groups["OriginalTitel"].Value;
                    dt.Rows[RowIndex]["Land"] = Match.Groups["Land"].Value;
                    dt.Rows[RowIndex]["Jahr"] = Match.Groups["Jahr"].Value;
                    dt.Rows[RowIndex]["Laenge"] = Match.Groups["Laenge"].Value;
                    dt.Rows[RowIndex]["Laufzeit"] = Match.Groups["Laufzeit"].Value;

                    try
                    {
                        // Rest looks like [[a,b,c],[d,e,f]]: "],[" becomes "|" so each inner
                        // record splits apart, and the remaining brackets and quotes are stripped
                        // from the fields later.
                        string RoleList = Match.Groups["Rest"].Value.TrimEnd(',').Replace("],[", "|");
                        string[] RoleEntries = RoleList.Split('|');
                        StringBuilder sbDarsteller = new StringBuilder();
                        StringBuilder sbRegie = new StringBuilder();
                        for (int EntryIndex = 0; EntryIndex < RoleEntries.Length; EntryIndex = checked(EntryIndex + 1))
                        {
                            string[] RoleFields = RoleEntries[EntryIndex].Split(',');
                            // Fields are read in triples, the first as role code and the second as
                            // the name; for example, with code 3 mapped to "Darsteller", the entry
                            // [[3,"A",0] puts "A" into Darsteller.
                            for (int FieldIndex = 0; FieldIndex < RoleFields.Length; FieldIndex = checked(FieldIndex + 3))
                            {
                                // rows[0][0] is the Code column of the first lookup row whose text
                                // is "Darsteller", so only that code counts for this column.
                                DataRow[] rows = dt_Darsteller.Select("Text = 'Darsteller'");
                                if (rows.Length > 0)
                                {
                                    RoleFields[FieldIndex] = RoleFields[FieldIndex].Replace("\"", "").Replace("[", "").Replace("]", "");
                                    if (Operators.ConditionalCompareObjectEqual(rows[0][0], RoleFields[FieldIndex], false))
                                    {
                                        sbDarsteller.AppendFormat("{0}, ", RoleFields[checked(FieldIndex + 1)].Replace("\"", "").Replace("[", "").Replace("]", ""));
                                    }
                                }

                                rows = dt_Darsteller.Select("Text = 'Regie'");
                                if (rows.Length > 0)
                                {
                                    RoleFields[FieldIndex] = RoleFields[FieldIndex].Replace("\"", "").Replace("[", "").Replace("]", "");
                                    if (Operators.ConditionalCompareObjectEqual(rows[0][0], RoleFields[FieldIndex], false))
                                    {
                                        sbRegie.AppendFormat("{0}, ", RoleFields[checked(FieldIndex + 1)].Replace("\"", "").Replace("[", "").Replace("]", ""));
                                    }
                                }
                            }
                        }

                        // Names are collected as "A, B, " and the trailing comma and space are
                        // trimmed off.
                        dt.Rows[RowIndex]["Darsteller"] = sbDarsteller.ToString().TrimEnd(',', ' ');
                        dt.Rows[RowIndex]["Regie"] = sbRegie.ToString().TrimEnd(',', ' ');

                        DataRow[] genreRows = dt_Genre.Select("Code = '" + Match.Groups["Genre"].Value.Replace("'", "''") + "'");
                        if (genreRows.Length > 0)
                        {
                            dt.Rows[RowIndex]["Genre"] = genreRows[0]["Text"];
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error in role or genre parsing ends the whole URL: rows already
                        // added stay, and the current row keeps the fields set before this try.
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                        return;
                    }
                }
            }

            yearRegEx = null;
            dataRegEx = null;
            yearMatch = null;
        }

        private string GetHTTPFile(string sURL, int tOut = 500)
        {
            // 500 acts as a marker meaning use HTTPGetTimeOut, so the setting wins; any other
            // value is used directly as the timeout in milliseconds.
            return tOut == 500 ? InetReadFile(sURL, HTTPGetTimeOut, true) : InetReadFile(sURL, tOut, true);
        }

        private string InetReadFile(string sURL, int tOut, bool UseProxy = true)
        {
            string result;
            // Create runs before the try, so a URL it rejects throws to the caller instead of
            // yielding an empty string.
            WebRequest request = WebRequest.Create(sURL);
            try
            {
                // Setting Proxy to null bypasses the default proxy; every caller here keeps
                // UseProxy true.
                if (!UseProxy) request.Proxy = null;
                request.Method = "GET";
                request.Timeout = tOut;

                WebResponse response = request.GetResponse();
                // The body is read with the default encoding and then reinterpreted as UTF-8 by
                // GetStringFromUTF8.
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.Default);
                string rawResult = reader.ReadToEnd();

                reader.Close();
                response.Close();
                request = null;
                response = null;
                reader.Dispose();
                reader = null;

                result = GetStringFromUTF8(rawResult);
            }
            catch (TimeoutException ex)
            {
                ProjectData.SetProjectError(ex);
                WriteLogEventHandler logHandler = WriteLogEvent;
                if (logHandler != null) logHandler(string.Format("GetHTTPFile: TimeOut bei Anfrage von {0}", request.RequestUri.Host));
                if (ShowDebugLog)
                {
                    logHandler = WriteLogEvent;
                    if (logHandler != null) logHandler(string.Format("URL: {0}", request.RequestUri.AbsoluteUri));
                }
                // A failure gives an empty string, which every caller treats as no data.
                result = string.Empty;
                ProjectData.ClearProjectError();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteLogEventHandler logHandler = WriteLogEvent;
                // With ShowDebugLog the message includes the stack trace; otherwise it carries
                // only the exception message.
                if (logHandler != null) logHandler(string.Format("Fehler bei Zugriff auf: {0}, Meldung: {1}", request.RequestUri.Host, RuntimeHelpers.GetObjectValue(Interaction.IIf(ShowDebugLog, ex.Message + "\n" + ex.StackTrace, ex.Message))));
                if (ShowDebugLog)
                {
                    logHandler = WriteLogEvent;
                    if (logHandler != null) logHandler(string.Format("URL: {0}", request.RequestUri.AbsoluteUri));
                }
                result = string.Empty;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        private string GetStringFromUTF8(string strUTF8)
        {
            // Turns the text back into bytes with the default encoding and decodes those bytes as
            // UTF-8; the Base64 round trip returns the same bytes. For example, UTF-8 bytes C3 A4
            // read under a single-byte code page as two characters are re-encoded to C3 A4 and
            // decoded as "ä".
            string encoded = Convert.ToBase64String(Encoding.Default.GetBytes(strUTF8));
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        }

    }
}
