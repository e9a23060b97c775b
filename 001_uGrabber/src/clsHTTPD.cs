using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Data;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Xml;

namespace u_Grabber
{
    /// <summary>
    /// Calls share the instance fields (current box URL, timeout, debug flag, NeutrinoHD flag and
    /// the cached Enigma EPG XML) without any locking, so concurrent calls on one instance can see
    /// each other's m_IsNeutrinoHD value.
    /// </summary>
    public class clsHTTPD
    {

        #region    "Klassen Variablen"

        /// <summary>
        /// Raw XML of the last Enigma service EPG fetched by GetEPGListFromChannelID.
        /// GetDetailedEPGbyEventID reuses it when its reference matches the selected channel. It
        /// stays empty until the first such fetch.
        /// </summary>
        private string EnigmaEPGList ;
        /// <summary>
        /// Separator between the exception message and the stack trace in log lines, taken from
        /// Environment.NewLine in the constructor.
        /// </summary>
        private string CRLF;
        /// <summary>
        /// Box table keyed by its IP column. BoxGui reads and writes the GUI and IsNeutrinoHD
        /// columns of the matching row as a cache of the detected interface.
        /// </summary>
        private DataTable m_dt_dbox;
        private string m_AktuellerHTTP;
        /// <summary>
        /// When true, methods also log request details, raw replies and stack traces, not only the
        /// short error lines.
        /// </summary>
        private bool m_ShowDebugLog;
        /// <summary>
        /// Timeout in milliseconds for GetHTTPFile calls that pass none; 2000 by default.
        /// </summary>
        private int m_HTTPGetTimeOut;
        /// <summary>
        /// Within this class only BoxGui writes it: each call clears it and sets it again only for
        /// a box detected or cached as NeutrinoHD. GetHTTPFile, GetPlayBackMode, SetPlayBackMode,
        /// SetTimer and GetStreamInfo read it, so its value always belongs to the box most recently
        /// passed to BoxGui.
        /// </summary>
        public bool m_IsNeutrinoHD;
        #endregion

        #region    "Events"

        /// <summary>
        /// Receives one finished log line. Handlers run synchronously on the thread that made the
        /// box call.
        /// </summary>
        public delegate void WriteLogEventHandler(string Message);
        /// <summary>
        /// Backing delegate for WriteLog. It is null while nobody is subscribed, which is why every
        /// raise below is guarded by a null check.
        /// </summary>
        private WriteLogEventHandler WriteLogEvent;
        /// <summary>
        /// The custom accessors add and remove handlers under MethodImplOptions.Synchronized, which
        /// locks on this instance while the delegate is combined or removed.
        /// </summary>
        public event WriteLogEventHandler WriteLog
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                WriteLogEvent = (WriteLogEventHandler)Delegate.Combine(WriteLogEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                WriteLogEvent = (WriteLogEventHandler)Delegate.Remove(WriteLogEvent, value);
            }
        }

        /// <summary>
        /// Carries a display text and the GUI value that BoxGui has just determined.
        /// </summary>
        public delegate void BoxGuiChangedEventHandler(string Message, BoxOption.BoxGui NewBoxGUI);
        /// <summary>
        /// Raised at the end of every BoxGui call, whether or not the value changed. Methods that
        /// test BoxGui twice for a non-Neutrino box therefore raise it twice.
        /// </summary>
        private BoxGuiChangedEventHandler BoxGuiChangedEvent;
        public event BoxGuiChangedEventHandler BoxGuiChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                BoxGuiChangedEvent = (BoxGuiChangedEventHandler)Delegate.Combine(BoxGuiChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                BoxGuiChangedEvent = (BoxGuiChangedEventHandler)Delegate.Remove(BoxGuiChangedEvent, value);
            }
        }

        /// <summary>
        /// Signals that the timer list on a box has been changed through this class.
        /// </summary>
        public delegate void TimerChangedEventHandler();
        /// <summary>
        /// Raised by RemoveTimer and SetTimer after their request. SetTimer also raises it when it
        /// sent nothing because the box is not a Neutrino box.
        /// </summary>
        private TimerChangedEventHandler TimerChangedEvent;
        public event TimerChangedEventHandler TimerChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                TimerChangedEvent = (TimerChangedEventHandler)Delegate.Combine(TimerChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                TimerChangedEvent = (TimerChangedEventHandler)Delegate.Remove(TimerChangedEvent, value);
            }
        }

        #endregion

        /// <summary>
        /// Sets defaults only. Dt_dbox and AktuellerHTTP still have to be assigned before box
        /// calls, because BoxGui queries the table and the parameterless overloads use the URL,
        /// which is null until then.
        /// </summary>
        public clsHTTPD()
        {
            this.EnigmaEPGList = string.Empty;
            this.CRLF = Environment.NewLine;
            this.m_dt_dbox = null;
            this.m_ShowDebugLog = false;
            this.m_HTTPGetTimeOut = 2000;
            this.m_IsNeutrinoHD = false;
        }

        #region    "Klassen Enumerationen"

        /// <summary>
        /// Typed form of the ArrayList built by GetStreamInfo. GetStreamInfoStruct fills each field
        /// from a fixed index of that list with its label stripped, and all values stay strings as
        /// the box sent them.
        /// </summary>
        public struct StreamInfo
        {
            public string VideoPid;
            public string PMTPid ;
            public string VTXTPid;
            /// <summary>
            /// In MPEG transport streams the PAT is carried on PID 0, matching the "PATPid:0" entry
            /// that GetStreamInfo adds.
            /// </summary>
            public const string PATPid = "0";
            public string EPGTitle;
            public string EPGInfo1;
            public string EPGInfo2;
            public string ChannelId;
            public string EventId ;
            public string StreamX;
            public string StreamY;
            public string Bitrate;
            public string VideoFormat;
            public string Framerate;
            public string Kanalname;
            public string Audioanzahl;
            public string AudioFormat ;
            /// <summary>
            /// Audio1 to Audio3 hold only the PID part of the first three audio entries. Further
            /// audio entries are not copied into the struct.
            /// </summary>
            public string Audio1;
            public string Audio2;
            public string Audio3;
            public BoxOption.Mode Mode ;
            public BoxOption.PlayBackMode PlaybackMode;
            public string HostOrIP ;
            public string Comment;
            public string ExtraInfo ;
            /// <summary>
            /// Filled from GetRecordMode, which asks the box again when the struct is built.
            /// </summary>
            public bool RecordAktiv;
        }

        #endregion


        /// <summary>
        /// Must be set before any call that reaches BoxGui. The table needs the columns IP, GUI and
        /// IsNeutrinoHD, and BoxGui writes detection results straight into its rows.
        /// </summary>
        public DataTable Dt_dbox
        {
            get
            {
                return this.m_dt_dbox;
            }
            set
            {
                this.m_dt_dbox = value;
            }
        }

        public string AktuellerHTTP
        {
            get
            {
                return this.m_AktuellerHTTP;
            }
            set
            {
                this.m_AktuellerHTTP = "http://" + value + "/";
            }
        }

        public bool ShowDebugLog
        {
            get
            {
                return this.m_ShowDebugLog;
            }
            set
            {
                this.m_ShowDebugLog = value;
            }
        }

        public int HTTPGetTimeOut
        {
            get
            {
                return this.m_HTTPGetTimeOut;
            }
            set
            {
                this.m_HTTPGetTimeOut = value;
            }
        }

        /// <summary>
        /// Read-only view of m_IsNeutrinoHD. It describes a box only right after a BoxGui call for
        /// that box.
        /// </summary>
        public bool IsNeutrinoHD
        {
            get
            {
                return this.m_IsNeutrinoHD;
            }
        }


        /// <summary>
        /// Abfrage der DBoxGUI
        /// </summary>
        /// <param name="BoxIP">aktuelle IP=Key</param>
        /// <returns>BoxGUI</returns>
        public BoxOption.BoxGui BoxGui(string BoxIP)
        {
            // Reset first so that a box which is not a NeutrinoHD never inherits the flag from the
            // previously queried box. Only the NeutrinoHD branches set it again.
            this.m_IsNeutrinoHD = false;
            string reply = string.Empty;
            // Starts as unknown and is returned unchanged when the host is not in Dt_dbox, when
            // the box does not answer the ping, or when no marker is found in its pages.
            BoxOption.BoxGui gui = BoxOption.BoxGui.unknown;
            string host;
            if (BoxIP.StartsWith("http://"))
            {
                host = BoxIP.Replace("http://", "").TrimEnd('/');
            }
            else
            {
                host = BoxIP;
            }
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            // Quotes are doubled because the host is embedded in a DataTable filter expression. A
            // host that is not in the table skips detection entirely and yields unknown without
            // any network access.
            if (this.Dt_dbox.Select("IP = '" + host.Replace("'", "''") + "'").Length != 0)
            {
                // Only the first matching row is used and updated. That row is the cache that
                // spares later calls the network probe.
                DataRow row = this.Dt_dbox.Select("IP = '" + host.Replace("'", "''") + "'")[0];
                try
                {
                    // A DBNull GUI means the box has never been probed, so its start page is
                    // fetched with a 15 s timeout and searched for markers.
                    if (Information.IsDBNull(row["GUI"]))
                    {
                        // A 50 ms ping avoids a long HTTP timeout for a box that is switched off.
                        // If the ping fails, reply stays empty and no marker matches, so the result
                        // is unknown.
                        if (My.MyProject.Computer.Network.Ping(host, 50))
                        {
                            reply = this.GetHTTPFile(BoxIP, 15000);
                        }
                        else if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GUI-Ermittlung: IP " + host + " nicht erreichbar");
                        }
                        // InStr returns a 1-based position or 0, so OR-ing the two positions gives
                        // a nonzero value when either "yweb" or "neutrino" occurs in the
                        // lower-cased page.
                        if (((Strings.InStr(reply.ToLower(), "yweb", CompareMethod.Binary) | Strings.InStr(reply.ToLower(), "neutrino", CompareMethod.Binary))) != 0)
                        {
                            // Confirms through control/info, whose reply must contain "Neutrino"
                            // with that exact case. Spaces are removed before looking for
                            // "neutrinohd", so "Neutrino HD" also counts. m_IsNeutrinoHD is still
                            // false during this request, so the reply is not re-decoded.
                            reply = this.GetHTTPFile(BoxIP + "control/info");
                            if (reply.Contains("Neutrino"))
                            {
                                gui = BoxOption.BoxGui.Neutrino;
                                if (reply.ToLower().Replace(" ", "").Contains("neutrinohd"))
                                {
                                    this.m_IsNeutrinoHD = true;
                                    // Both the cached text and the IsNeutrinoHD column are
                                    // written, so later calls take the cached NeutrinoHD branch
                                    // below without probing.
                                    row["GUI"] = "NeutrinoHD";
                                    row["IsNeutrinoHD"] = true;
                                }
                                else
                                {
                                    row["GUI"] = "Neutrino";
                                    row["IsNeutrinoHD"] = false;
                                }
                            }
                            else
                            {
                                row["GUI"] = "unknown";
                                row["IsNeutrinoHD"] = false;
                                gui = BoxOption.BoxGui.unknown;
                            }
                        }
                        else if (Strings.InStr(reply.ToLower(), "enigma", CompareMethod.Binary) != 0)
                        {
                            // Enigma is confirmed only if cgi-bin/status also mentions "enigma". A
                            // start page that matched while the status page does not is cached as
                            // "unknown".
                            reply = this.GetHTTPFile(BoxIP + "cgi-bin/status");
                            if (Strings.InStr(reply.ToLower(), "enigma", CompareMethod.Binary) != 0)
                            {
                                row["GUI"] = "Enigma";
                                row["IsNeutrinoHD"] = false;
                                gui = BoxOption.BoxGui.Enigma;
                            }
                            else
                            {
                                row["GUI"] = "unknown";
                                row["IsNeutrinoHD"] = false;
                                gui = BoxOption.BoxGui.unknown;
                            }
                        }
                    }
                    else if (Operators.ConditionalCompareObjectEqual(row["GUI"], "unknown", false))
                    {
                        // A cached "unknown" is probed again on every call, here with the default
                        // timeout. In this branch only the "yweb" marker leads to the Neutrino
                        // check.
                        if (My.MyProject.Computer.Network.Ping(host, 50))
                        {
                            reply = this.GetHTTPFile(BoxIP);
                        }
                        else if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GUI-Ermittlung: IP " + host + " nicht erreichbar");
                        }
                        if (Strings.InStr(reply.ToLower(), "yweb", CompareMethod.Binary) != 0)
                        {
                            reply = this.GetHTTPFile(BoxIP + "control/info");
                            if (reply.Contains("Neutrino"))
                            {
                                gui = BoxOption.BoxGui.Neutrino;
                                if (reply.ToLower().Replace(" ", "").Contains("neutrinohd"))
                                {
                                    this.m_IsNeutrinoHD = true;
                                    row["GUI"] = "NeutrinoHD";
                                    row["IsNeutrinoHD"] = true;
                                }
                                else
                                {
                                    row["GUI"] = "Neutrino";
                                    row["IsNeutrinoHD"] = false;
                                }
                            }
                            else
                            {
                                row["GUI"] = "unknown";
                                row["IsNeutrinoHD"] = false;
                                gui = BoxOption.BoxGui.unknown;
                            }
                        }
                        else if (Strings.InStr(reply.ToLower(), "enigma", CompareMethod.Binary) != 0)
                        {
                            reply = this.GetHTTPFile(BoxIP + "cgi-bin/status");
                            if (Strings.InStr(reply.ToLower(), "enigma", CompareMethod.Binary) != 0)
                            {
                                row["GUI"] = "Enigma";
                                row["IsNeutrinoHD"] = false;
                                gui = BoxOption.BoxGui.Enigma;
                            }
                            else
                            {
                                row["GUI"] = "unknown";
                                row["IsNeutrinoHD"] = false;
                                gui = BoxOption.BoxGui.unknown;
                            }
                        }
                    }
                    else if (Operators.ConditionalCompareObjectEqual(row["GUI"], "Neutrino", false))
                    {
                        // Cached values are mapped without network access. "NeutrinoHD" maps to
                        // the Neutrino GUI with the flag set, so callers branch on Neutrino for
                        // both variants.
                        gui = BoxOption.BoxGui.Neutrino;
                    }
                    else if (Operators.ConditionalCompareObjectEqual(row["GUI"], "NeutrinoHD", false))
                    {
                        gui = BoxOption.BoxGui.Neutrino;
                        this.m_IsNeutrinoHD = true;
                    }
                    else if (Operators.ConditionalCompareObjectEqual(row["GUI"], "Enigma", false))
                    {
                        gui = BoxOption.BoxGui.Enigma;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during detection stores "unknown" in the row's GUI column and
                    // returns unknown, so the next call probes the box again.
                    ProjectData.SetProjectError(ex);
                    row["GUI"] = "unknown";
                    gui = BoxOption.BoxGui.unknown;
                    ProjectData.ClearProjectError();
                }
            }
            // Raised after every lookup, including for hosts missing from the table, with a German
            // display text and the GUI value.
            if (this.BoxGuiChangedEvent != null)
            {
                this.BoxGuiChangedEvent("aktuelle DBox-GUI: " + gui, gui);
            }
            return gui;
        }

        /// <summary>
        /// Wrapper for the box in AktuellerHTTP. The inner overload handles box failures itself, so
        /// this catch sees only exceptions raised before its try, for example when AktuellerHTTP is
        /// null.
        /// </summary>
        public string ZapTo()
        {
            string zapTo;
            try
            {
                zapTo = this.ZapTo(this.AktuellerHTTP, true);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: zapto gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                zapTo = "error";
                ProjectData.ClearProjectError();
            }
            return zapTo;
        }

        /// <summary>
        /// Reads the channel the box is tuned to. Neutrino answers control/zapto with the channel
        /// id. Enigma answers with XML whose first "reference" element carries the service
        /// reference. An unknown GUI or an exception gives "error".
        /// </summary>
        public string ZapTo(string BoxIP, bool OtherBox)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string reply;
            try
            {
                // BoxGui is evaluated again for each branch test, so a non-Neutrino box is looked
                // up twice, each time consulting Dt_dbox and raising BoxGuiChanged.
                if ((this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino))
                {
                    // Newlines are stripped so that the id can go straight into URLs and be
                    // compared with list entries.
                    reply = this.GetHTTPFile(BoxIP + "control/zapto").Replace("\n", "");
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("zapto: " + reply);
                        }
                    }
                    return reply;
                }
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    // Decoded as UTF-8 here because GetHTTPFile does so only for NeutrinoHD boxes,
                    // and BoxGui has just cleared that flag for this Enigma box.
                    reply = GetStringFromUTF8(GetHTTPFile(BoxIP + "xml/currentservicedata", 15000));
                    // NUL and U+0005 characters are removed first, because XML 1.0 forbids them
                    // and XmlTextReader would throw on them.
                    using (XmlTextReader xmlread = new XmlTextReader(new System.IO.StringReader(reply.Replace("\0", "").Replace("\x5", ""))))
                    {
                        while (xmlread.Read())
                        {
                            // At the start tag of "reference", one more Read moves to its text
                            // node. If no such element exists, reply keeps the whole XML text.
                            if (Operators.CompareString(xmlread.Name, "reference", false) == 0)
                            {
                                xmlread.Read();
                                reply = xmlread.Value;
                                break;
                            }
                        }
                        if (this.ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("zapto: " + reply);
                            }
                        }
                    }
                    return reply;
                }
                return "error";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: zapto gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        /// <summary>
        /// Switches the box in AktuellerHTTP to ChannelID and returns "error" if the inner call
        /// throws.
        /// </summary>
        public string ZapTo(string ChannelID)
        {
            string zapTo;
            try
            {
                zapTo = this.ZapTo(this.AktuellerHTTP, ChannelID);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: zapto '" + ChannelID + "' gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                zapTo = "error";
                ProjectData.ClearProjectError();
            }
            return zapTo;
        }

        /// <summary>
        /// Switches the channel and returns the box's reply with newlines removed. Neutrino takes
        /// the id as a bare query (control/zapto?id), and Enigma takes it as the path parameter of
        /// cgi-bin/zapTo. ChannelID is inserted without URL escaping, so it must already be valid
        /// in a query string.
        /// </summary>
        public string ZapTo(string BoxIP, string ChannelID)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string reply = string.Empty;
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    reply = this.GetHTTPFile(BoxIP + "control/zapto?" + ChannelID).Replace("\n", "");
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("zapto: " + ChannelID + " = " + reply);
                        }
                    }
                    return reply;
                }
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    reply = this.GetHTTPFile(BoxIP + "cgi-bin/zapTo?path=" + ChannelID).Replace("\n", "");
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("zapto: " + ChannelID + " = " + reply);
                        }
                    }
                    return reply;
                }
                return "error";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: zapto '" + ChannelID + "' gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        /// <summary>
        /// Channel list of the box in AktuellerHTTP, or "error" if the inner call throws.
        /// </summary>
        public string GetChannelList()
        {
            string channelList;
            try
            {
                channelList = this.GetChannelList(m_AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Kanalliste laden gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                channelList = "error";
                ProjectData.ClearProjectError();
            }
            return channelList;
        }

        /// <summary>
        /// Returns the channel list as text. Neutrino's control/channellist reply is passed through
        /// as sent, while the Enigma service list is reduced to "reference name" lines. An unknown
        /// GUI or a failure gives "error".
        /// </summary>
        public string GetChannelList(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                string channelList;
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    channelList = this.GetHTTPFile(BoxIP + "control/channellist");
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("ChannelList: Kanalliste geladen");
                        }
                    }
                    return channelList;
                }
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    // Requests the fixed service reference with listContent=true and a 15 s
                    // timeout. Each reply line holds semicolon-separated fields, the first of
                    // which is the service reference.
                    channelList = this.GetHTTPFile(BoxIP + "cgi-bin/getServices?ref=0:7:0:0:0:0:0:0:0:0:&listContent=true", 15000);
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("ChannelList: Kanalliste geladen");
                        }
                    }
                    // A line is kept only if it has at least two fields and its reference, split
                    // at ':', has "0" as second part and "1" or "2" as third. Example:
                    // "1:0:1:x;Name" is kept as "1:0:1:x Name", while "1:64:1:x;Name" is dropped.
                    string[] lines = channelList.Split('\n');
                    string filtered = string.Empty;
                    for (int i = 0; i <= lines.Length - 1; i++)
                    {
                        string[] fields = lines[i].Split(';');
                        if (fields.Length > 1)
                        {
                            if (((Operators.CompareString(fields[0].Split(':')[2], "1", false) == 0) | (Operators.CompareString(fields[0].Split(':')[2], "2", false) == 0)) & (Operators.CompareString(fields[0].Split(':')[1], "0", false) == 0))
                            {
                                filtered = filtered + fields[0] + " " + fields[1] + "\n";
                            }
                        }
                    }
                    // The filtered text is decoded as UTF-8 exactly once here, for the same reason
                    // as in ZapTo.
                    return this.GetStringFromUTF8(filtered);
                }
                return "error";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Kanalliste laden gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        /// <summary>
        /// Adds a node "Alle Sender" with Tag "uG-All" under TreeViewNode, holding one child per
        /// channel sorted by name and tagged with the channel id, and returns that node. Enigma and
        /// unknown boxes, and failures, return null without adding nodes.
        /// </summary>
        public TreeNode GetChannelList(string BoxIP, TreeNode TreeViewNode)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                
                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    string ChannelList = GetHTTPFile(BoxIP + "control/channellist");
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("ChannelList: Kanalliste geladen");
                        }
                    }
                    // CreateSenderTable needs each entry to end in '\n'. Its ChannelID column is
                    // read below as "ChannelId", which DataRow resolves case-insensitively.
                    DataTable dt_ChannelList = CreateSenderTable(ChannelList);
                    TreeNode tvn = TreeViewNode.Nodes.Add("Alle Sender");
                    tvn.Tag = "uG-All" ;
                    // The filter "Name Like '*'" matches every row, so this call only sorts all
                    // channels by name in ascending order.
                    DataRow[] sortedRows =  dt_ChannelList.Select("Name Like '*'","Name ASC");
                    for (int i = 0; i <= sortedRows.Length - 1; i++)
                    {
                        tvn.Nodes.Add(Conversions.ToString(sortedRows[i]["Name"])).Tag = sortedRows[i]["ChannelId"];
                    }
                    dt_ChannelList.Dispose();
                    dt_ChannelList = null;
                    return tvn;
                }
                else if (BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    string serviceList = GetHTTPFile(BoxIP + "cgi-bin/getServices?ref=0:7:0:0:0:0:0:0:0:0:&listContent=true", 15000);
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("ChannelList: Kanalliste geladen");
                        }
                    }
                    // Same filtering as in GetChannelList(string). The result is kept only in a
                    // local variable and not attached to the tree.
                    string[] lines =serviceList.Split('\n');
                    string filtered = string.Empty;
                    for (int i = 0; i <= lines.Length - 1; i++)
                    {
                        string[] fields =lines[i].Split(';');
                        if (fields.Length > 1)
                        {
                            if (((Operators.CompareString(fields[0].Split(':')[2], "1", false) == 0) | (Operators.CompareString(fields[0].Split(':')[2], "2", false) == 0)) & (Operators.CompareString(fields[0].Split(':')[1], "0", false) == 0))
                            {
                                filtered = filtered + fields[0] + " " + fields[1] + "\n";
                            }
                        }
                    }
                    serviceList = GetStringFromUTF8(filtered);
                    return null;
                }
                return null;
            }
            catch (Exception ex) 
            {
                ProjectData.SetProjectError(ex);
                if (this.WriteLogEvent != null)
                {
                    this.WriteLogEvent("Error: Kanalliste laden gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (this.WriteLogEvent != null)
                    {
                        this.WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return null;
        }
        #region EPG-Funktionen
        /// <summary>
        /// EPG of one channel on the box in AktuellerHTTP, or "error" if the inner call throws.
        /// </summary>
        public string GetEPGListFromChannelID(string ChannelID)
        {
            string EpgListFromChannelID;
            try
            {
                EpgListFromChannelID = this.GetEPGListFromChannelID(this.AktuellerHTTP, ChannelID);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (this.WriteLogEvent != null)
                {
                    this.WriteLogEvent("Error: EPG laden für ChannelID " + ChannelID + " gescheitert");
                }
                if (this.WriteLogEvent != null)
                {
                    this.WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                EpgListFromChannelID = "error";
                ProjectData.ClearProjectError();
            }
            return EpgListFromChannelID;
        }

        /// <summary>
        /// Returns the EPG of one channel. Neutrino's control/epg?id reply is returned as sent. For
        /// Enigma, the service EPG XML is cached in EnigmaEPGList and flattened to one line per
        /// event: "eventId start duration description". Failures give "error".
        /// </summary>
        public string GetEPGListFromChannelID(string BoxIP, string ChannelID)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string epgList = string.Empty;
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    epgList = this.GetHTTPFile(BoxIP + "control/epg?" + ChannelID);
                    // An empty reply only changes the debug message. The empty string is still
                    // returned.
                    if (Operators.CompareString(epgList, "", false) == 0)
                    {
                        if (this.ShowDebugLog && (WriteLogEvent != null))
                        {
                            WriteLogEvent("GetEPGList: EPG für ChannelID " + ChannelID + " nicht vorhanden");
                        }
                    }
                    else if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetEPGList: ok");
                        }
                    }
                }
                else if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    epgList = this.GetStringFromUTF8(this.GetHTTPFile(BoxIP + "xml/serviceepg?ref=" + ChannelID, 10000));
                    // Stored before parsing so that GetDetailedEPGbyEventID can reuse this XML
                    // without another request.
                    this.EnigmaEPGList = epgList;
                    XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(epgList.Replace("\0", "").Replace("\x5", "")));
                    StringBuilder builder = new StringBuilder();
                    // Each event start tag with attributes appends a template line, and the start,
                    // duration and description elements that follow fill its placeholders.
                    // StringBuilder.Replace replaces every occurrence, so a placeholder left open
                    // by an event without that child is filled by the next event's value. Example:
                    // an event with id 7, start 1000, duration 900 and description "News" gives "7
                    // 1000 900 News".
                    while (reader.Read())
                    {
                        string name = reader.Name;
                        if (Operators.CompareString(name, "event", false) == 0)
                        {
                            if (reader.HasAttributes)
                            {
                                builder.Append(reader.GetAttribute("id").ToString() + " %start% %dauer% %description%\n");
                            }
                        }
                        else if (Operators.CompareString(name, "description", false) == 0)
                        {
                            // The first Read moves to the text node and the second onto the
                            // closing tag. Without the second, the loop's own Read would land on
                            // the closing "description" tag and enter this branch again.
                            reader.Read();
                            builder = builder.Replace("%description%", reader.Value);
                            reader.Read();
                        }
                        else if (Operators.CompareString(name, "start", false) == 0)
                        {
                            reader.Read();
                            builder = builder.Replace("%start%", reader.Value);
                            reader.Read();
                        }
                        else if (Operators.CompareString(name, "duration", false) == 0)
                        {
                            reader.Read();
                            builder = builder.Replace("%dauer%", reader.Value);
                            reader.Read();
                        }
                    }
                    // Carriage returns are dropped so that lines end in '\n' only. An empty result
                    // means no event was found.
                    epgList = builder.ToString().Replace("\r", "");
                    if (Operators.CompareString(epgList, "", false) == 0)
                    {
                        if (this.ShowDebugLog && (WriteLogEvent != null))
                        {
                            WriteLogEvent("GetEPGList: EPG für ChannelID " + ChannelID + " nicht vorhanden");
                        }
                    }
                    else if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetEPGList: ok");
                        }
                    }
                }
                return epgList;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: EPG laden für ChannelID " + ChannelID + " gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        /// <summary>
        /// EPG list of the box in AktuellerHTTP, or "error" if the inner call throws.
        /// </summary>
        public string GetEPGList()
        {
            string epgList;
            try
            {
                epgList = this.GetEPGList(this.m_AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: EPG laden gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                epgList = "error";
                ProjectData.ClearProjectError();
            }
            return epgList;
        }

        /// <summary>
        /// Returns the EPG list that GetStreamInfo searches for the running event. Neutrino returns
        /// control/epg as sent. Enigma supports only the current service and returns "channelId
        /// eventId description" lines. An unknown GUI gives an empty string.
        /// </summary>
        public string GetEPGList(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string epgList;
            try
            {
                
                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                   epgList = GetHTTPFile(BoxIP + "control/epg");
                    if (Operators.CompareString(epgList, "", false) == 0)
                    {
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("GetEPGList: kein EPG verfügbar");
                            }
                        }
                    }
                    else if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetEPGList: ok");
                        }
                    }
                }
                else if (BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetEPGList: unter Enigma nur aktuelle ChannelID unterstützt");
                        }
                    }
                    // ZapTo() asks the box in AktuellerHTTP, not BoxIP, for the current service
                    // reference. The lines below start with that reference, which GetStreamInfo
                    // compares with its own channel id, so both must name the same box.
                    string channelId = ZapTo();
                    epgList = GetStringFromUTF8(GetHTTPFile(BoxIP + "xml/serviceepg?ref=" + channelId, 10000));
                    XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(epgList.Replace("\0", "").Replace("\x5", "")));
                    StringBuilder builder = new StringBuilder();
                    while (reader.Read())
                    {
                        string name = reader.Name;
                        if (Operators.CompareString(name, "event", false) == 0)
                        {
                            if (reader.HasAttributes)
                            {
                                // The line format is "channelId eventId %description%", and the
                                // second token is what GetStreamInfo takes as the event id.
                                builder.Append(channelId + " " + reader.GetAttribute("id").ToString() + " %description%\n");
                            }
                        }
                        else if (Operators.CompareString(name, "description", false) == 0)
                        {
                            reader.Read();
                            builder = builder.Replace("%description%", reader.Value);
                            reader.Read();
                        }
                    }
                    epgList = builder.ToString().Replace("\r", "");
                    if (Operators.CompareString(epgList, "", false) == 0)
                    {
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("GetEPGList: EPG für ChannelID " + channelId + " nicht vorhanden");
                            }
                        }
                    }
                    else if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetEPGList: ok");
                        }
                    }
                }
                else
                {
                    // An unknown GUI yields an empty list rather than "error".
                    epgList = string.Empty;
                }
                return epgList;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: EPG laden gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                          WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        /// <summary>
        /// Uses the box in AktuellerHTTP. Unlike the other wrappers, it has no catch of its own.
        /// </summary>
        public string GetDetailedEPGbyEventID(string EventID)
        {
            return this.GetDetailedEPGbyEventID(AktuellerHTTP, EventID);
        }

        /// <summary>
        /// Returns the long description of one event. Neutrino returns control/epg?eventid= as
        /// sent. Enigma returns "description\ngenre \ndetails", built from the service EPG XML. An
        /// unknown GUI or a failure gives "error".
        /// </summary>
        public string GetDetailedEPGbyEventID(string BoxIP, string EventID)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string epgText = string.Empty;
            try
            {
                
                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    epgText = GetHTTPFile(BoxIP + "control/epg?eventid=" + EventID);
                    if (Operators.CompareString(epgText, "", false) == 0)
                    {
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("GetEPG: EPG für EventID " + EventID + " nicht vorhanden");
                            }
                        }
                    }
                    else if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetEPG: ok");
                        }
                    }
                }
                else if (BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    // The cached XML is reused only when its reference equals the Tag of the node
                    // selected in the main form's channel tree. Otherwise that channel's EPG is
                    // downloaded. With no cache, epgText stays empty and nothing is parsed.
                    if (Operators.CompareString(EnigmaEPGList, string.Empty, false) != 0)
                    {
                        XmlTextReader quickread = new XmlTextReader(new System.IO.StringReader(EnigmaEPGList.Replace("\0", "").Replace("\x5", "")));
                        // Skips forward to the reference element, or to the end when there is none;
                        // the following read positions on its value.
                        while (Operators.CompareString(quickread.Name, "reference", false) != 0 && !quickread.EOF)
                        {
                            quickread.Read();
                        }
                        quickread.Read();
                        if (Operators.ConditionalCompareObjectNotEqual(quickread.Value, My.MyProject.Forms.MainForm.tv_Sender.SelectedNode.Tag, false))
                        {
                            // The XML fetched here for the selected channel is not written back
                            // into EnigmaEPGList.
                            epgText = this.GetStringFromUTF8(this.GetHTTPFile(Conversions.ToString(Operators.ConcatenateObject( BoxIP + "xml/serviceepg?ref=",  My.MyProject.Forms.MainForm.tv_Sender.SelectedNode.Tag)), 10000));
                        }
                        else
                        {
                            epgText = EnigmaEPGList;
                        }
                    }
                    XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(epgText.Replace("\0", "").Replace("\x5", "")));
                    while (reader.Read())
                    {
                        // Only the event whose id attribute matches is expanded. The inner loops
                        // assume description, genre and details follow it in that order, and stop
                        // at the end of the text when one is missing.
                        if (reader.HasAttributes && (Operators.CompareString(reader.GetAttribute("id"), EventID, false) == 0))
                        {
                            while (Operators.CompareString(reader.Name, "description", false) != 0 && !reader.EOF)
                            {
                                reader.Read();
                            }
                            reader.Read();
                            // Each text node found ends one part of the result, so a complete
                            // event gives "description\ngenre \ndetails".
                            epgText = reader.Value + "\n";
                            while (Operators.CompareString(reader.Name, "genre", false) != 0 && !reader.EOF)
                            {
                                reader.Read();
                            }
                            reader.Read();
                            epgText = epgText + reader.Value + " \n";
                            while (Operators.CompareString(reader.Name, "details", false) != 0 && !reader.EOF)
                            {
                                reader.Read();
                            }
                            reader.Read();
                            epgText = epgText + reader.Value;
                            break;
                        }
                    }
                }
                else
                {
                    // Unknown GUIs return "error" without any request.
                    return "error";
                }
                return epgText;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: EPG laden für EventID " + EventID + " gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        #endregion

        /// <summary>
        /// PIDs of the box in AktuellerHTTP, or "error" if the inner call throws.
        /// </summary>
        public string GetAllPids()
        {
            string allPids;
            try
            {
                allPids = this.GetAllPids(this.AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetAllPids gescheitert");
                }
                allPids = "error";
                ProjectData.ClearProjectError();
            }
            return allPids;
        }

        /// <summary>
        /// Returns the PIDs of the current service joined by '|', without teletext PIDs. No GUI
        /// check is made, so the Neutrino request control/zapto?getallpids is sent to any box.
        /// </summary>
        public string GetAllPids(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string pids = null;
            try
            {
                string reply = this.GetHTTPFile(BoxIP + "control/zapto?getallpids");
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("GetAllPids: " + reply.Replace("\n", "|"));
                    }
                }
                string[] pidLines = reply.Split(new char[] { '\n' });
                if (pidLines.Length > 2)
                {
                    pids = pids + pidLines[0].Split(new char[] { ' ' })[0] + "|";
                    for (int i = 1; i <= pidLines.Length - 2; i++)
                    {
                        if (Strings.InStr(pidLines[i], "vtxt", CompareMethod.Binary) != 0)
                        {
                            continue;
                        }
                        if (Strings.InStr(pidLines[i], "pmt", CompareMethod.Binary) != 0)
                        {
                            pids = pids + pidLines[i].Split(new char[] { ' ' })[0] + "|";
                        }
                        else
                        {
                            pids = pids + pidLines[i].Split(new char[] { ' ' })[0] + "|";
                        }
                    }
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent(pids.TrimEnd(new char[] { '|' }));
                    }
                }
                return pids.TrimEnd(new char[] { '|' });
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetAllPids gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        /// <summary>
        /// Returns the raw getallpids reply for display. OnlyInfo only selects this overload.
        /// </summary>
        public string GetAllPids(string BoxIP, bool OnlyInfo)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                string reply = this.GetHTTPFile(BoxIP + "control/zapto?getallpids");
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("GetAllPids: " + reply.Replace("\n", "|"));
                    }
                }
                return reply;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetAllPids gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }


        /// <summary>
        /// Collects what is known about the running service into an ArrayList of "Label:value"
        /// strings at fixed positions: 0 VideoPid, 1 PMTPid, 2 VTXTPid, 3 PATPid, 4 to 6 EPG title
        /// and infos, 7 ChannelID, 8 EventID, 9 to 14 stream details, 15 channel name, 16 audio
        /// count, and from 17 one entry per audio PID. Values are appended to the labels, so a
        /// field that is not found keeps just its label.
        /// </summary>
        public ArrayList GetStreamInfo(string BoxIP, string EventID = null)
        {
            ArrayList Info = new ArrayList();
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            // Labels are added in this exact order because GetStreamInfoStruct reads them by
            // index. Inserting an entry would shift every field after it.
            Info.Add("VideoPid:");
            Info.Add("PMTPid:");
            Info.Add("VTXTPid:");
            Info.Add("PATPid:0");
            Info.Add("EPG-Titel:");
            Info.Add("EPG-Info1:");
            Info.Add("EPG-Info2:");
            // The channel id is fetched first because both the event lookup and the channel-name
            // lookup below match on it.
            Info.Add("ChannelID:" + ZapTo(BoxIP, true));
            Info.Add("EventID:");
            Info.Add("StreamX:");
            Info.Add("StreamY:");
            Info.Add("Bitrate:");
            Info.Add("VideoFormat:");
            Info.Add("Framerate:");
            Info.Add("AudioFormat:");
            Info.Add("KanalName:");
            Info.Add("AudioAnzahl:");
            // Short pauses between requests, during which WaitM keeps the form responsive.
            WaitM(50);
            // The EPG list is used only to find the running event when EventID is not given.
            string EPGList = GetEPGList(BoxIP);
            string[] EPGArray = EPGList.Split('\n');
            WaitM(50);
            // This list comes from the box in AktuellerHTTP, not from BoxIP.
            string ChannelList = GetChannelList();
            // Fallback name, used when the channel id is not found in the list.
            string KanalName = "Unbekannt ChID: " + Conversions.ToString(Info[7]).Replace("ChannelID:", "");
            try
            {
                //.....EventID vom eingetunten Sender holen...........
                if (Operators.CompareString(EventID, null, false) == 0)
                {
                    // Runs when EventID is null or empty, because the VB string comparison treats
                    // null as "". The first EPG line that starts with the channel id and has a
                    // second token supplies the event id. Example: "c1 e42 News" gives EventID
                    // "e42".
                    for (int i = 0; i <= EPGArray.Length - 1; i++)
                    {
                        if (((Conversions.ToString(Info[7]).Split(':').Length > 0) & EPGArray[i].StartsWith(Conversions.ToString(Info[7]).Replace("ChannelID:", ""))) && (EPGArray[i].Split(' ').Length > 1))
                        {
                            EventID = EPGArray[i].Split(' ')[1];
                            Info[8] = Operators.ConcatenateObject(Info[8], EventID);
                            break;
                        }
                    }
                }
                else
                {
                    // A given EventID is used as is, without checking it against the EPG.
                    Info[8] = Operators.ConcatenateObject(Info[8], EventID);
                }
                //......End EventID.........
                for (int i = 0; i <= ChannelList.Split('\n').Length - 1; i++)
                {
                    if (Operators.ConditionalCompareObjectEqual(ChannelList.Split('\n')[i].Split(' ')[0], Conversions.ToString(Info[7]).Replace("ChannelID:", ""), false))
                    {
                        KanalName = Strings.Right(ChannelList.Split('\n')[i], ChannelList.Split('\n')[i].Length - ChannelList.Split('\n')[i].IndexOf(" ") - 1);
                        break;
                    }
                }
                Info[15] = Operators.ConcatenateObject(Info[15], KanalName);
                //Weitere Details......     
                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    WaitM(50);
                    string streaminfo = GetHTTPFile(BoxIP + "control/info?streaminfo");
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetStreamInfo: GetStreamInfo");
                        }
                    }
                    if (m_IsNeutrinoHD)
                    {
                        try
                        {
                            // Max is the line count minus 2, which leaves out the empty element
                            // after the final '\n'.
                            int Max = streaminfo.Split('\n').Length - 2;
                            for (int i = 0; i <= Max; i++)
                            {
                                if (i == 0)
                                {
                                    Info[9] = Operators.ConcatenateObject(Info[9], streaminfo.Split('\n')[i].Replace("\r", "").Split('x')[0]);
                                    Info[10] = Operators.ConcatenateObject(Info[10], streaminfo.Split('\n')[i].Replace("\r", "").Split('x')[1]);
                                }
                                else
                                {
                                    Info[11 + i] = Operators.ConcatenateObject(Info[11 + i], streaminfo.Split('\n')[i].Replace("\r", ""));
                                }
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else
                    {
                        int Max = streaminfo.Split('\n').Length - 2;
                        for (int i = 0; i <= Max; i++)
                        {
                            Info[9 + i] = Operators.ConcatenateObject(Info[9 + i], streaminfo.Split('\n')[i].Replace("\r", ""));
                        }
                    }
                }
                string strPids = string.Empty; 
                WaitM(50);
                strPids = GetHTTPFile(BoxIP + "control/zapto?getallpids");
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("GetStreamInfo: GetAllPids");
                    }
                }
                // Same getallpids reply as in GetAllPids, sorted into labels: the first line is
                // the video PID, a "vtxt" line the teletext PID, a "pmt" line the PMT PID, "pcr"
                // lines are skipped, and every other line becomes an appended
                // "AudioN:pid|description" entry. Example: "a1 deu" as first audio line gives
                // "Audio1:a1|deu".
                string[] PidArray = strPids.Split('\n');
                if (PidArray.Length > 2)
                {
                    Info[0] = Operators.ConcatenateObject(Info[0], PidArray[0].Split(' ')[0]);
                    int audioNumber = 1;
                    for (int pidIndex = 1; pidIndex <= PidArray.Length - 2; pidIndex++)
                    {
                        if (Strings.InStr(PidArray[pidIndex], "vtxt", CompareMethod.Binary) != 0)
                        {
                            Info[2] = Operators.ConcatenateObject(Info[2], PidArray[pidIndex].Split(' ')[0]);
                        }
                        else if (Strings.InStr(PidArray[pidIndex], "pmt", CompareMethod.Binary) != 0)
                        {
                            Info[1] = Operators.ConcatenateObject(Info[1], PidArray[pidIndex].Split(' ')[0]);
                        }
                        else if (Strings.InStr(PidArray[pidIndex], "pcr", CompareMethod.Binary) != 0)
                        {
                            continue;
                        }
                        else
                        {
                            Info.Add("Audio" + audioNumber.ToString() + ":" + PidArray[pidIndex].Split(' ')[0] + "|" + PidArray[pidIndex].Replace(PidArray[pidIndex].Split(' ')[0] + " ", ""));
                            audioNumber = checked(audioNumber + 1);
                        }
                    }
                    // audioNumber starts at 1 and rises per audio PID, so audioNumber - 1 is the count.
                    Info[16] = Operators.ConcatenateObject(Info[16], audioNumber - 1);
                }
                
                // Runs only if an event id was passed or found. A null id compares equal to "" and
                // skips the details.
                if (Operators.CompareString(EventID, string.Empty, false) != 0)
                {
                    WaitM(50);
                    string epgDetails = GetDetailedEPGbyEventID(BoxIP, EventID);
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetStreamInfo: GetDetailedEPG");
                        }
                    }
                    // The character Chr(0x8a) in the details is replaced by '|', so it ends up as
                    // a line break together with the extra lines below.
                    epgDetails = epgDetails.Replace(Conversions.ToString(Strings.Chr(0x8a)), "|");
                    string[] epgLines = epgDetails.Split('\n');
                    for (int i = 0; i <= epgLines.Length - 1; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                Info[4] = Operators.ConcatenateObject(Info[4], epgLines[i].Replace("\r", ""));
                                break;

                            case 1:
                                Info[5] = Operators.ConcatenateObject(Info[5], epgLines[i].Replace("\r", ""));
                                break;

                            default:
                                Info[6] = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Info[6], "|"), epgLines[i].Replace("\r", " "))).TrimStart(new char[] { ' ' });
                                break;
                        }
                    }
                    Info[6] = Conversions.ToString(Info[6]).Replace("EPG-Info2:|", "EPG-Info2:").TrimEnd('|').Replace("|", "\n");                 
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the remaining fields at their bare labels. The list is still
                // returned with all 17 base entries.
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetStreaminfo gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return Info;
        }

        /// <summary>
        /// Converts GetStreamInfo's list into a StreamInfo. Passing Info reuses an already fetched
        /// list; otherwise it is fetched here. The playback mode, TV/radio mode and record state
        /// are always queried anew, each with its own BoxGui call and request.
        /// </summary>
        public StreamInfo GetStreamInfoStruct(string BoxIP, string EventID = null, ArrayList Info = null)
        {
            if (Info==null)
            Info = GetStreamInfo(BoxIP, EventID);      
                
            StreamInfo newInfo = new StreamInfo() ;
            newInfo.HostOrIP = BoxIP.Replace("http://", "").TrimEnd('/');
            newInfo.PlaybackMode = GetPlayBackMode(BoxIP);
            newInfo.Mode = GetMode(BoxIP);
            newInfo.VideoPid = Conversions.ToString(Info[0]).Replace("VideoPid:", "");
            newInfo.PMTPid = Conversions.ToString(Info[1]).Replace("PMTPid:", "");
            newInfo.VTXTPid = Conversions.ToString(Info[2]).Replace("VTXTPid:", "");
            newInfo.EPGTitle = Conversions.ToString(Info[4]).Replace("EPG-Titel:", "");
            newInfo.EPGInfo1 = Conversions.ToString(Info[5]).Replace("EPG-Info1:", "");
            newInfo.EPGInfo2 = Conversions.ToString(Info[6]).Replace("EPG-Info2:", "");
            newInfo.ChannelId = Conversions.ToString(Info[7]).Replace("ChannelID:", "");
            newInfo.EventId = Conversions.ToString(Info[8]).Replace("EventID:", "");
            newInfo.StreamX = Conversions.ToString(Info[9]).Replace("StreamX:", "");
            newInfo.StreamY = Conversions.ToString(Info[10]).Replace("StreamY:", "");
            newInfo.Bitrate = Conversions.ToString(Info[11]).Replace("Bitrate:", "");
            newInfo.VideoFormat = Conversions.ToString(Info[12]).Replace("VideoFormat:", "");
            newInfo.Framerate = Conversions.ToString(Info[13]).Replace("Framerate:", "");
            newInfo.AudioFormat = Conversions.ToString(Info[14]).Replace("AudioFormat:", "");
            newInfo.Kanalname = Conversions.ToString(Info[15]).Replace("KanalName:", "");
            newInfo.Audioanzahl = Conversions.ToString(Info[16]).Replace("AudioAnzahl:", "");
            // Audio entries start at index 17. Only the first three are kept, each reduced to the
            // text between the first ':' and the following '|'. Example: "Audio1:a1|deu" gives
            // Audio1 = "a1".
            int i = 17;
            while (i <= Info.Count - 1)
            {
                switch (i - 17)
                {
                    case 0:
                        newInfo.Audio1 = Conversions.ToString(Info[i]).Split(':')[1].Split('|')[0];
                        break;
                    case 1:
                        newInfo.Audio2 = Conversions.ToString(Info[i]).Split(':')[1].Split('|')[0];
                        break;
                    case 2:
                        newInfo.Audio3 = Conversions.ToString(Info[i]).Split(':')[1].Split('|')[0];
                        break;
                }
                i = checked(i + 1);
            }
            // The record state is queried last, with its own request.
            newInfo.RecordAktiv = GetRecordMode(BoxIP);
            return  newInfo;
        }

        /// <summary>
        /// Returns true while the box reports a recording. Neutrino: the lower-cased
        /// control/setmode?status reply contains "on". Enigma: xml/boxstatus counts as recording
        /// unless it contains &lt;recording&gt;off&lt;/recording&gt; or
        /// &lt;recording&gt;0&lt;/recording&gt;, so an empty reply counts as recording. An unknown
        /// GUI or a failure gives false.
        /// </summary>
        public bool GetRecordMode(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {

                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    string RecMode = GetHTTPFile(BoxIP + "control/setmode?status").Replace("\n", "").Replace("\r", "");
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetRecordMode: " + RecMode);
                        }
                    }
                    if (Strings.InStr(RecMode.ToLower(), "on", CompareMethod.Binary) != 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    string boxstatus = GetStringFromUTF8(GetHTTPFile(BoxIP + "xml/boxstatus"));
                    if ((Strings.InStr(boxstatus.ToLower(), "<recording>off</recording>", CompareMethod.Binary) | Strings.InStr(boxstatus.ToLower(), "<recording>0</recording>", CompareMethod.Binary)) != 0)
                    {
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("RecordMode: OFF");
                            }
                        }
                        return false;
                    }
                    else
                    {
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("RecordMode: ON");
                            }
                        }
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetRecordMode - gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return false;
        }

        /// <summary>
        /// Sends control/setmode?record=RecMode to a Neutrino box and returns true if the reply
        /// contains "ok". Other GUIs get false without any request.
        /// </summary>
        public bool SetRecordMode(string BoxIP, string RecMode)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                   string  reply = GetHTTPFile(BoxIP + "control/setmode?record=" + RecMode).Replace("\n", "").Replace("\r", "");
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("SetRecordMode: " + RecMode);
                        }
                    }
                    if (Strings.InStr(reply.ToLower(), "ok", CompareMethod.Binary) != 0)
                    {
                        return true;
                    }
                    else
                    {
                  
                        return false;

                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SetRecordMode - gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return false;
        }

        /// <summary>
        /// Timers of the box in AktuellerHTTP. Returns null if the inner call throws.
        /// </summary>
        public DataTable GetTimerList()
        {
            try
            {
                return this.GetTimerList(AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetTimerList - gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                ProjectData.ClearProjectError();
            }
            return null;
        }


        /// <summary>
        /// Returns an empty BoxTimer table with all eight columns typed as string; the bool only
        /// selects this overload. The BoxIP overload uses DateTime for the three time columns
        /// instead.
        /// </summary>
        public DataTable GetTimerList(bool Dummy)
        {
            DataTable dt_BoxTimer = new DataTable("BoxTimer");
            string[] strFieldList = new string[] { "EventID", "EventType", "EventRepeat", "RepeatCount", "AnnounceTime", "AlarmTime", "StopTime", "Data" };
            for (int i = 0; i <= strFieldList.Length - 1; i++)
            {
                
                    dt_BoxTimer.Columns.Add(strFieldList[i], Type.GetType("System.String"));
                
            }
            return dt_BoxTimer;
        }

        /// <summary>
        /// Reads the Neutrino timer list into a table with the columns EventID, EventType,
        /// EventRepeat, RepeatCount, AnnounceTime, AlarmTime, StopTime and Data. The code fills row
        /// cells by these positions. Enigma boxes and unknown GUIs give an empty table, and
        /// failures give null.
        /// </summary>
        public DataTable GetTimerList(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            DataTable dt_BoxTimer = new DataTable("BoxTimer");
            string[] strFieldList = new string[] { "EventID", "EventType", "EventRepeat", "RepeatCount"};
            for (int i = 0; i <= strFieldList.Length - 1; i++)
            {
                
                
                    dt_BoxTimer.Columns.Add(strFieldList[i], Type.GetType("System.String"));
                
            }
            strFieldList = new string[] { "AnnounceTime", "AlarmTime", "StopTime"};
            for (int i = 0; i <= strFieldList.Length - 1; i++)
            {
                 
                    dt_BoxTimer.Columns.Add(strFieldList[i], Type.GetType("System.DateTime"));
                    
                
            }
            // Data is added last so that its position 7 matches the index used when filling rows.
            dt_BoxTimer.Columns.Add("Data", Type.GetType("System.String"));
            try
            {
                string reply;
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    reply = GetHTTPFile(BoxIP + "control/timer");
                    // The debug count is Length - 1 because splitting leaves an empty element
                    // after the final '\n'. The loop also stops at Length - 2.
                    string[] lines = reply.Split('\n');
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetTimerList: " + (lines.Length - 1));
                        }
                    }
                    for (int i = 0; i <= lines.Length - 2; i++)
                    {
                        DataRow row = dt_BoxTimer.NewRow();
                        // Fields are split on single spaces. Fields 0, 2 and 3 are copied. Field 1
                        // is a 1-based timer type mapped to the (n-1)th name of
                        // Enum.GetNames(TimerConst.TimerType). Fields 4 to 6 are Unix timestamps
                        // converted by GetDateFromTimestamp. Field 7 onward is joined with spaces
                        // into Data. Example: "5 1 0 0 100 200 300 ab cd" gives Data "ab cd". A
                        // type 0 or a non-numeric field throws, and the call returns null.
                        string[] fields = lines[i].Split(' ');
                        for (int fieldIndex = 0; fieldIndex <= fields.Length - 1; fieldIndex++)
                        {
                            if (fieldIndex < 7)
                            {
                                if (fieldIndex < 4)
                                {
                                    if (fieldIndex == 1)
                                    {
                                        row[fieldIndex] = Enum.GetNames(typeof(TimerConst.TimerType))[checked(Convert.ToInt32(fields[fieldIndex]) - 1)];
                                    }
                                    else
                                    {
                                        row[fieldIndex] = fields[fieldIndex];
                                    }
                                }
                                else
                                {
                                    row[fieldIndex] = this.GetDateFromTimestamp(Conversions.ToInteger(fields[fieldIndex]));
                                }
                            }
                            else
                            {
                                // row[7] starts as DBNull, which ConcatenateObject treats as empty
                                // text. TrimStart removes the leading space left by the first
                                // append.
                                row[7] = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(row[7], " "), fields[fieldIndex])).TrimStart(new char[] { ' ' });
                            }
                        }
                        dt_BoxTimer.Rows.Add(row);
                    }
                    return dt_BoxTimer;
                }
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    reply = this.GetStringFromUTF8(this.GetHTTPFile(BoxIP + "xml/timers"));
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GetTimerList: noch nicht unter Enigma");
                        }
                    }
                    return dt_BoxTimer;
                }
                return dt_BoxTimer;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetTimerList gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return null;
        }

        /// <summary>
        /// Collects the Neutrino timers of every box in BoxList (column "IP") into one table, with
        /// an extra DBoxIP column. Columns whose name contains "Time" are DateTime. Enigma boxes
        /// add no rows. If any box fails, the catch returns a new table without columns, and rows
        /// already read are not returned.
        /// </summary>
        public DataTable GetTimerList(DataTable BoxList)
        {
            string BoxIP = string.Empty;
            DataTable dt_BoxTimer = new DataTable("BoxTimer");
            string[] strFieldList = new string[] { "EventID", "EventType", "EventRepeat", "RepeatCount", "AnnounceTime", "AlarmTime", "StopTime", "Data", "DBoxIP" };
            for (int i = 0; i <= strFieldList.Length - 1; i++)
            {
                
                if (strFieldList[i].Contains("Time"))
                {
                    dt_BoxTimer.Columns.Add(strFieldList[i], Type.GetType("System.DateTime"));
                }
                else
                {
                    dt_BoxTimer.Columns.Add(strFieldList[i], Type.GetType("System.String"));
                }
            }
            try
            {
                foreach (DataRow DboxRow in BoxList.Rows)
                {
                    BoxIP = Convert.ToString(DboxRow["IP"]);
                    string reply;
                    BoxOption.BoxGui BoxGuiType = this.BoxGui(BoxIP);
                    if (BoxGuiType == BoxOption.BoxGui.Neutrino)
                    {
                        if (!BoxIP.StartsWith("http://"))
                        {
                            BoxIP = "http://" + BoxIP + "/";
                        }
                        reply = GetHTTPFile(BoxIP + "control/timer");
                        string[] lines = reply.Split('\n');
                        if (this.ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("GetTimerList: " + (lines.Length - 1));
                            }
                        }
                        for (int i = 0; i <= lines.Length - 2; i++)
                        {
                            DataRow row = dt_BoxTimer.NewRow();
                            string[] fields = lines[i].Split(' ');
                            for (int fieldIndex = 0; fieldIndex <= fields.Length - 1; fieldIndex++)
                            {
                                if (fieldIndex < 7)
                                {
                                    if (fieldIndex < 4)
                                    {
                                        if (fieldIndex == 1)
                                        {
                                            row[fieldIndex] = Enum.GetNames(typeof(TimerConst.TimerType))[checked(Convert.ToInt32(fields[fieldIndex]) - 1)];
                                        }
                                        else
                                        {
                                            row[fieldIndex] = fields[fieldIndex];
                                        }
                                    }
                                    else
                                    {
                                        row[fieldIndex] = this.GetDateFromTimestamp(Conversions.ToInteger(fields[fieldIndex]));
                                    }
                                }
                                else
                                {
                                    row[7] = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(row[7], " "), fields[fieldIndex])).TrimStart(new char[] { ' ' });
                                }
                            }
                            // Holds the raw IP from BoxList, not the prefixed URL.
                            // SetTimer(DataRow) and CreateBoxTimer build their URLs from this
                            // column.
                            row["DBoxIP"] =DboxRow["IP"];
                            dt_BoxTimer.Rows.Add(row);
                        }
                    }
                    else if (BoxGuiType == BoxOption.BoxGui.Enigma)
                    {
                        if (!BoxIP.StartsWith("http://"))
                        {
                            BoxIP = "http://" + BoxIP + "/";
                        }
                        reply = this.GetStringFromUTF8(this.GetHTTPFile(BoxIP + "xml/timers"));
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("GetTimerList: noch nicht unter Enigma");
                            }
                        }
                        
                    }
                }
                return dt_BoxTimer;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetTimerList gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return new DataTable();
        }

        /// <summary>
        /// Removes a timer on the box in AktuellerHTTP. Returns null if the inner call throws.
        /// </summary>
        public string RemoveTimer(string EventId)
        {
            try
            {
                return this.RemoveTimer(AktuellerHTTP, EventId);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: RemoveTimer gescheitert");
                }
                ProjectData.ClearProjectError();
            }
            return null;
        }

        /// <summary>
        /// Deletes timer EventId through control/timer?action=remove without checking the GUI, logs
        /// the reply and raises TimerChanged. GetHTTPFile returns "" instead of throwing, so the
        /// event also fires when the request failed.
        /// </summary>
        public string RemoveTimer(string BoxIP, string EventId)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string reply;
            try
            {
                reply = this.GetHTTPFile(BoxIP + "control/timer?action=remove&id=" + EventId);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Timer gelöscht: " + reply);
                }
                if (TimerChangedEvent !=null)
                {
                    TimerChangedEvent();
                }
                return reply;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: RemoveTimer gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return null;
        }

        /// <summary>
        /// Uses the row's DBoxIP column as the target box.
        /// </summary>
        public string SetTimer(DataRow TimerRow, TimerConst.TimerType TimerTyp)
        {
            string timer;
            try
            {
                timer = this.SetTimer(Conversions.ToString(TimerRow["DBoxIP"]), TimerRow, TimerTyp);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SetTimer gescheitert");
                }
                timer = null;
                ProjectData.ClearProjectError();
            }
            return timer;
        }

        /// <summary>
        /// Only Neutrino boxes get a request. CreateBoxTimer builds the full URL from TimerRow and
        /// uses the split date fields when BoxGui has just flagged a NeutrinoHD box. The URL's host
        /// comes from TimerRow["DBoxIP"], not from BoxIP. TimerChanged is raised for every GUI, and
        /// non-Neutrino boxes get an empty reply.
        /// </summary>
        public string SetTimer(string BoxIP, DataRow TimerRow, TimerConst.TimerType TimerTyp)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string reply = string.Empty;
            try
            {
                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    reply = GetHTTPFile(CreateBoxTimer(TimerRow, TimerTyp, IsNeutrinoHD ));
                }
                if (TimerChangedEvent != null)
                {
                    TimerChangedEvent();
                }
                return reply;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SetTimer gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return null;
        }


        /// <summary>
        /// Playback mode of the box in AktuellerHTTP. Returns unknown if the inner call throws.
        /// </summary>
        public BoxOption.PlayBackMode GetPlayBackMode()
        {
            BoxOption.PlayBackMode PlayBackMode;
            try
            {
                PlayBackMode = GetPlayBackMode(this.AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetPlayBackMode gescheitert");
                }
                PlayBackMode = BoxOption.PlayBackMode.unknown;
                ProjectData.ClearProjectError();
            }
            return PlayBackMode;
        }

        /// <summary>
        /// NeutrinoHD boxes report spts without any request. Other Neutrino boxes answer
        /// control/system?getAViAExtPlayBack with a number that is cast directly to the enum. An
        /// empty or non-numeric reply throws in the conversion and yields unknown, as do
        /// non-Neutrino boxes.
        /// </summary>
        public BoxOption.PlayBackMode GetPlayBackMode(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                if (BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    if (m_IsNeutrinoHD)
                    {
                        return BoxOption.PlayBackMode.spts;
                    }
                    string reply = GetHTTPFile(BoxIP + "control/system?getAViAExtPlayBack");

                    return (BoxOption.PlayBackMode)Conversions.ToInteger(reply);
                }
                return BoxOption.PlayBackMode.unknown;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetPlayBackMode gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return BoxOption.PlayBackMode.unknown;
        }

        /// <summary>
        /// If the inner call throws, this wrapper returns pes, not unknown.
        /// </summary>
        public BoxOption.PlayBackMode SetPlayBackMode(BoxOption.PlayBackMode PlayBackMode)
        {
            BoxOption.PlayBackMode newMode;
            try
            {
                newMode = this.SetPlayBackMode(this.AktuellerHTTP, PlayBackMode);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SetPlayBackMode gescheitert");
                }
                newMode = BoxOption.PlayBackMode.pes;
                ProjectData.ClearProjectError();
            }
            return newMode;
        }

        /// <summary>
        /// Requests a playback mode. On non-HD Neutrino boxes the mode is sent only if
        /// GetPlayBackMode reports a different one. A reply containing "ok", or a mode that already
        /// matched, returns the requested value, and any other reply gives unknown. NeutrinoHD
        /// always returns spts, and other GUIs return unknown.
        /// </summary>
        public BoxOption.PlayBackMode SetPlayBackMode(string BoxIP, BoxOption.PlayBackMode PlayBackMode)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            // Preset to the requested mode's number, so that the path without any change returns
            // it through the final conversion.
            string modeText = Conversions.ToString((int)PlayBackMode);
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    if (!IsNeutrinoHD)
                    {
                        // GetPlayBackMode calls BoxGui again, which clears and sets the NeutrinoHD
                        // flag again for the same box.
                        if (GetPlayBackMode(BoxIP) != PlayBackMode)
                        {
                            if (ShowDebugLog)
                            {
                                if (WriteLogEvent != null)
                                {
                                    WriteLogEvent("Setze Box in folgenden PlayBackMode: " + Convert.ToString(PlayBackMode));
                                }
                            }
                            // Convert.ToString on the enum sends its name, not its number.
                            modeText = GetHTTPFile(BoxIP + "control/system?setAViAExtPlayBack=" + Convert.ToString(PlayBackMode));
                            if (modeText.Contains("ok"))
                            {
                                modeText = Conversions.ToString((int)PlayBackMode);
                            }
                            else
                            {
                                return BoxOption.PlayBackMode.unknown;
                            }
                        }
                    }
                    else
                    {
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent("NeutrinoHD ist immer PlayBackMode: " + Convert.ToString(BoxOption.PlayBackMode.spts));
                            }
                        }
                        return BoxOption.PlayBackMode.spts;
                    }
                }
                else
                {
                    return BoxOption.PlayBackMode.unknown;
                }
                return (BoxOption.PlayBackMode)Conversions.ToInteger(modeText);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SetPlayBackMode gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return BoxOption.PlayBackMode.unknown;
        }

        /// <summary>
        /// TV/radio mode of the box in AktuellerHTTP. Returns unknown only if the inner call
        /// throws.
        /// </summary>
        public BoxOption.Mode GetMode()
        {
            BoxOption.Mode Mode;
            try
            {
                Mode = this.GetMode(this.AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetMode gescheitert");
                }
                Mode = BoxOption.Mode.unknown;
                ProjectData.ClearProjectError();
            }
            return Mode;
        }

        /// <summary>
        /// Neutrino: the control/getmode reply starts with "tv" or "radio". Enigma: xml/boxstatus
        /// contains &lt;mode&gt;0&lt;/mode&gt; or &lt;mode&gt;1&lt;/mode&gt;. The debug log shows
        /// the raw result, but unknown is then reported as tv, and failures also return tv, so this
        /// overload never returns unknown.
        /// </summary>
        public BoxOption.Mode GetMode(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                BoxOption.Mode Mode;
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    string reply = GetHTTPFile(BoxIP + "control/getmode");
                    if (reply.StartsWith("tv"))
                    {
                        Mode = BoxOption.Mode.tv;
                    }
                    else if (reply.StartsWith("radio"))
                    {
                        Mode = BoxOption.Mode.radio;
                    }
                    else
                    {
                        Mode = BoxOption.Mode.unknown;
                    }
                }
                else if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {

                    // The XML is searched literally and case-sensitively. Here mode 0 maps to tv
                    // and mode 1 to radio.
                    var boxmode = GetStringFromUTF8(GetHTTPFile(BoxIP + "xml/boxstatus"));
                    if (Strings.InStr(boxmode, "<mode>0</mode>") != 0)
                    {
                        Mode = BoxOption.Mode.tv;
                    }
                    else if (Strings.InStr(boxmode, "<mode>1</mode>") != 0)
                    {
                        Mode = BoxOption.Mode.radio;
                    }
                    else
                    {
                        Mode = BoxOption.Mode.unknown;
                    }
                }
                else
                {
                    Mode = BoxOption.Mode.unknown;
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("GetMode: " + Mode.ToString());
                    }
                }
                // Callers such as GetStreamInfoStruct therefore always receive tv or radio.
                if (Mode == BoxOption.Mode.unknown)
                {
                    Mode = BoxOption.Mode.tv;
                }
                return Mode;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetMode gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return BoxOption.Mode.tv;
        }

        /// <summary>
        /// If the inner call throws, this wrapper returns unknown.
        /// </summary>
        public BoxOption.Mode SetMode(BoxOption.Mode Mode)
        {
            BoxOption.Mode newMode;
            try
            {
                newMode = this.SetMode(this.AktuellerHTTP, Mode);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetMode gescheitert");
                }
                newMode = BoxOption.Mode.unknown;
                ProjectData.ClearProjectError();
            }
            return newMode;
        }

        /// <summary>
        /// Only Neutrino boxes are switched. Other GUIs return unknown without any request.
        /// </summary>
        public BoxOption.Mode SetMode(string BoxIP, BoxOption.Mode Mode)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    // The enum name forms the query, for example "control/setmode?radio". A reply
                    // not starting with "ok" is reported as unknown.
                    string reply = GetHTTPFile(BoxIP + "control/setmode?" + Mode, 15000);
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("SetMode '" + Mode + "': " + reply.Replace("\n", "").Replace("\r", ""));
                        }
                    }
                    if (reply.StartsWith("ok"))
                    {
                        return Mode;
                    }
                    return BoxOption.Mode.unknown;
                }
                return BoxOption.Mode.unknown;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SetMode gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return BoxOption.Mode.unknown;
        }

        /// <summary>
        /// Sends a control/ command to the box in AktuellerHTTP. Returns an empty string if the
        /// inner call throws.
        /// </summary>
        public string GenericControl(string ControlText)
        {
            string reply;
            try
            {
                reply = this.GenericControl(this.AktuellerHTTP, ControlText);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GenericControl gescheitert");
                }
                reply = string.Empty;
                ProjectData.ClearProjectError();
            }
            return reply;
        }

        /// <summary>
        /// Appends ControlText unchanged to "control/", so it may carry its own query, for example
        /// "rcem?KEY_HOME". Returns the raw Neutrino reply. Enigma and unknown GUIs get an empty
        /// string without any request.
        /// </summary>
        public string GenericControl(string BoxIP, string ControlText)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    string reply = this.GetHTTPFile(BoxIP + "control/" + ControlText);
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("GenericControl: " + BoxIP + "control/" + ControlText + "=" + reply.Replace("\n", "").Replace("\r", ""));
                        }
                    }
                    return reply;
                }
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("GenericControl: unter Enigma nicht möglich");
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GenericControl gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return string.Empty;
        }

        /// <summary>
        /// Shows Message on the box in AktuellerHTTP. Returns false if the inner call throws.
        /// </summary>
        public bool SendMessage(BoxOption.MessageType MessageType, string Message)
        {
            bool sent;
            try
            {
                sent = this.SendMessage(this.AktuellerHTTP, MessageType, Message);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SendMessage gescheitert");
                }
                sent = false;
                ProjectData.ClearProjectError();
            }
            return sent;
        }

        /// <summary>
        /// Pings the box first with a 50 ms limit through the main form, so an unreachable box
        /// returns false without waiting for an HTTP timeout. An empty Message sends nothing and
        /// returns false. Success means the reply contains "ok".
        /// </summary>
        public bool SendMessage(string BoxIP, BoxOption.MessageType MessageType, string Message)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                if (!My.MyProject.Forms.MainForm.Ping(BoxIP.Replace("http://", "").Replace("/", ""), 50))
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("SendMessage: " + BoxIP + " nicht erreichbar");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    if (Message.Length > 0)
                    {
                        // The enum name of the message type is the query key, for example
                        // "message?popup=Hello%20World". The text is escaped with
                        // Uri.EscapeDataString.
                        string reply = this.GetHTTPFile(BoxIP + "control/message?" + MessageType.ToString() + "=" + Uri.EscapeDataString(Message));
                        if (Strings.InStr(reply, "ok", CompareMethod.Binary) != 0)
                        {
                            if (this.ShowDebugLog)
                            {
                                if (WriteLogEvent != null)
                                {
                                    WriteLogEvent("SendMessage: " + Message + ", " + MessageType.ToString());
                                }
                            }
                            // After a popup, the method sleeps 2 s on the calling thread without
                            // pumping the UI and then sends the home key to the box.
                            if (MessageType == BoxOption.MessageType.popup)
                            {
                                Thread.Sleep(2000);
                                this.GetHTTPFile(BoxIP + "control/rcem?KEY_HOME");
                            }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    if (Message.Length > 0)
                    {
                        string reply;
                        if (MessageType == BoxOption.MessageType.popup)
                        {
                             // The Enigma popup closes itself after 3 s. The caption is fixed.
                             reply = this.GetHTTPFile(BoxIP + "cgi-bin/xmessage?timeout=3&caption=u-Grabber&body=" + Uri.EscapeDataString(Message));
                        }
                        else
                        {
                             reply = this.GetHTTPFile(BoxIP + "cgi-bin/message?" + Uri.EscapeDataString(Message));
                        }
                        if (Strings.InStr(reply, "ok", CompareMethod.Binary) != 0)
                        {
                            if (this.ShowDebugLog)
                            {
                                if (WriteLogEvent != null)
                                {
                                    WriteLogEvent("SendMessage: " + Message + ", " + MessageType.ToString());
                                }
                            }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: SendMessage gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return false;
        }

        /// <summary>
        /// Locks or unlocks the remote of the box in AktuellerHTTP. Returns null if the inner call
        /// throws.
        /// </summary>
        public string RemoteControl(BoxOption.RemoteControl RCLock)
        {
            string reply;
            try
            {
                reply = this.RemoteControl(AktuellerHTTP, RCLock);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: RemoteControl gescheitert");
                }
                reply = null;
                ProjectData.ClearProjectError();
            }
            return reply;
        }

        /// <summary>
        /// Sends control/rc? with the enum name, then a key press through rcem: KEY_RED after
        /// locking, KEY_HOME otherwise. The rc reply is returned, and the key-press replies are not
        /// used. Enigma and unknown GUIs return null.
        /// </summary>
        public string RemoteControl(string BoxIP, BoxOption.RemoteControl RCLock)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            string reply;
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    reply = GetHTTPFile(BoxIP + "control/rc?" + Convert.ToString(RCLock));
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("Fernbedienung=" + Convert.ToString(RCLock));
                        }
                    }
                    if (RCLock == BoxOption.RemoteControl.@lock)
                    {
                        GetHTTPFile(BoxIP + "control/rcem?KEY_RED");
                    }
                    else
                    {
                        GetHTTPFile(BoxIP + "control/rcem?KEY_HOME");
                    }
                    return reply;
                }
                else if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Fernbedienung=" + Convert.ToString(RCLock) + " unter Enigma nicht möglich");
                        return null;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: RemoteControl gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return null;
        }


        /// <summary>
        /// Bouquet XML of the box in AktuellerHTTP. Returns an empty string if the inner call
        /// throws.
        /// </summary>
        public string GetBouquetXML()
        {
            string bouquetXml;
            try
            {
                bouquetXml = this.GetBouquetXML(this.AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: GetBouquetXML gescheitert");
                }
                bouquetXml = string.Empty;
                ProjectData.ClearProjectError();
            }
            return bouquetXml;
        }

        /// <summary>
        /// Only Neutrino boxes are asked. Other GUIs yield an empty string.
        /// </summary>
        public string GetBouquetXML(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    // The XML is decoded as UTF-8 once, on a NeutrinoHD as on the other boxes
                    // (GetHTTPFile alone would decode it only for a NeutrinoHD).
                    string bouquetXml = InetReadFile(BoxIP + "control/getbouquetsxml", this.HTTPGetTimeOut, true, true);
                    if (ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent(string.Format("GetBouquetXML: {0} Zeichen", bouquetXml.Length));
                        }
                    }
                    return bouquetXml;
                }
                else if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("GetBouquetXML: unter Enigma noch nicht möglich");
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (this.WriteLogEvent != null)
                {
                    this.WriteLogEvent("Error: GetBouquetXML gescheitert");
                }
                if (this.ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the Neutrino timer URL in the combined form alDate=dd.MM.yyyy&amp;alTime=HH.mm,
        /// with the host taken from Timer["DBoxIP"]. The alarm time is Start for most types, Start
        /// minus Val(Timer[10]) minutes for ZAPTO, and Ende plus 2 minutes for SHUTDOWN. Example:
        /// ZAPTO with Start 20:15 and Timer[10] "5" gives alTime=20.10.
        /// </summary>
        public string CreateBoxTimer(DataRow Timer, TimerConst.TimerType TimerTyp)
        {
            StringBuilder builder = new StringBuilder();
            DateTime dateTime = DateTime.Now;
            builder.Append(Operators.ConcatenateObject(Operators.ConcatenateObject("http://", Timer["DBoxIP"]), "/"));
            builder.Append("control/timer?action=new&alDate=");
            if (TimerTyp == TimerConst.TimerType.ZAPTO)
            {
                // Timer[10] is read by position. Conversion.Val yields 0 for text without a
                // leading number, and the alarm then falls on Start.
                dateTime = DateAndTime.DateAdd(DateInterval.Minute, -Conversion.Val(Timer[10]), Conversions.ToDate(Timer["Start"]));
            }
            else if (TimerTyp == TimerConst.TimerType.SHUTDOWN)
            {
                dateTime = DateAndTime.DateAdd(DateInterval.Minute, 2d, Conversions.ToDate(Timer["Ende"]));
            }
            else
            {
                dateTime = Conversions.ToDate(Timer["Start"]);
            }
            // In these custom formats the dots are literal characters, giving for example "20.10"
            // for the time.
            builder.AppendFormat("{0:dd.MM.yyyy}", dateTime);
            builder.Append("&alTime=");
            builder.AppendFormat("{0:HH.mm}", dateTime);
            // Only RECORD timers carry a stop date and time, taken from Ende.
            if (TimerTyp == TimerConst.TimerType.RECORD)
            {
                builder.Append("&stDate=");
                builder.AppendFormat("{0:dd.MM.yyyy}", Timer["Ende"]);
                builder.Append("&stTime=");
                builder.AppendFormat("{0:HH.mm}", Timer["Ende"]);
            }
            builder.Append("&type=");
            builder.Append((int)TimerTyp);
            // TimerType "RR" marks a repeating timer, and its WeekDays text becomes the rep bit
            // mask through GetDezimalFromWeekdays.
            if (Operators.ConditionalCompareObjectEqual(Timer["TimerType"], "RR", false))
            {
                builder.Append("&rep=");
                builder.Append(this.GetDezimalFromWeekdays(Conversions.ToString(Timer["WeekDays"])).ToString());
            }
            // The channel id is sent only for the two types that tune a channel.
            if ((TimerTyp == TimerConst.TimerType.ZAPTO) | (TimerTyp == TimerConst.TimerType.RECORD))
            {
                builder.Append("&channel_id=");
                builder.Append(Timer["ChannelID"]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// SingleFormat selects the form with separate day, month, year, hour and minute
        /// parameters: ad, amo, ay, ah and ami for the alarm, and sd to smi for the stop time.
        /// SetTimer passes IsNeutrinoHD here. Otherwise the combined form is built. The alarm-time
        /// rules are the same in both forms.
        /// </summary>
        public string CreateBoxTimer(DataRow Timer, TimerConst.TimerType TimerTyp, bool SingleFormat)
        {
            string url;
            if (!SingleFormat)
            {
                url = this.CreateBoxTimer(Timer, TimerTyp);
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                DateTime dateTime = DateTime.Now;
                builder.Append(Operators.ConcatenateObject(Operators.ConcatenateObject("http://", Timer["DBoxIP"]), "/"));
                builder.Append("control/timer?action=new");
                if (TimerTyp == TimerConst.TimerType.ZAPTO)
                {
                    dateTime = DateAndTime.DateAdd(DateInterval.Minute, -Conversion.Val(Timer[10]), Conversions.ToDate(Timer["Start"]));
                }
                else if (TimerTyp == TimerConst.TimerType.SHUTDOWN)
                {
                    dateTime = DateAndTime.DateAdd(DateInterval.Minute, 2d, Conversions.ToDate(Timer["Ende"]));
                }
                else
                {
                    dateTime = Conversions.ToDate(Timer["Start"]);
                }
                builder.Append("&ad=");
                builder.AppendFormat("{0:dd}", dateTime);
                builder.Append("&amo=");
                builder.AppendFormat("{0:MM}", dateTime);
                builder.Append("&ay=");
                builder.AppendFormat("{0:yyyy}", dateTime);
                builder.Append("&ah=");
                builder.AppendFormat("{0:HH}", dateTime);
                builder.Append("&ami=");
                builder.AppendFormat("{0:mm}", dateTime);
                if (TimerTyp == TimerConst.TimerType.RECORD)
                {
                    builder.Append("&sd=");
                    builder.AppendFormat("{0:dd}", Timer["Ende"]);
                    builder.Append("&smo=");
                    builder.AppendFormat("{0:MM}", Timer["Ende"]);
                    builder.Append("&sy=");
                    builder.AppendFormat("{0:yyyy}", Timer["Ende"]);
                    builder.Append("&sh=");
                    builder.AppendFormat("{0:HH}", Timer["Ende"]);
                    builder.Append("&smi=");
                    builder.AppendFormat("{0:mm}", Timer["Ende"]);
                }
                builder.Append("&type=");
                builder.Append((int)TimerTyp);
                if (Operators.ConditionalCompareObjectEqual(Timer["TimerType"], "RR", false))
                {
                    builder.Append("&rep=");
                    builder.Append(this.GetDezimalFromWeekdays(Conversions.ToString(Timer["WeekDays"])).ToString());
                }
                if ((TimerTyp == TimerConst.TimerType.ZAPTO) | (TimerTyp == TimerConst.TimerType.RECORD))
                {
                    builder.Append("&channel_id=");
                    builder.Append(Timer["ChannelID"]);
                }
                url = builder.ToString();
            }
            return url;
        }

        /// <summary>
        /// Bouquet list of the box in AktuellerHTTP, or "error" if the inner call throws.
        /// </summary>
        public string GetBouquetList()
        {
            string bouquetList;
            try
            {
                bouquetList = GetBouquetList(AktuellerHTTP);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Bouquetliste laden gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                bouquetList = "error";
                ProjectData.ClearProjectError();
            }
            return bouquetList;
        }

        /// <summary>
        /// Returns Neutrino's control/getbouquets reply as sent; GetTreeFromBouquet expects "number
        /// name" lines in it. Enigma gives an empty string, and an unknown GUI falls through to
        /// "error".
        /// </summary>
        public string GetBouquetList(string BoxIP)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                string bouquetList;
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    bouquetList = GetHTTPFile(BoxIP + "control/getbouquets");
                    if (this.ShowDebugLog)
                    {
                        if (WriteLogEvent != null)
                        {
                            WriteLogEvent("BouquetList: Bouquetliste geladen");
                        }
                    }
                    return bouquetList;
                }
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("BouquetList: unter Enigma (noch) nicht implementiert");
                    }
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Bouquetliste laden gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }

        /// <summary>
        /// Loads bouquet Number from the box in AktuellerHTTP with logging enabled and tv mode.
        /// </summary>
        public string GetBouquet(string Number)
        {
            string bouquet;
            try
            {
                bouquet = GetBouquet(AktuellerHTTP, Number, true, BoxOption.Mode.tv);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Bouquet laden gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                bouquet = "error";
                ProjectData.ClearProjectError();
            }
            return bouquet;
        }

        public string GetBouquet(string Number, bool PrintLog)
        {
            string bouquet;
            try
            {
                bouquet = GetBouquet(AktuellerHTTP, Number, PrintLog, BoxOption.Mode.tv);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Bouquet laden gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                bouquet = "error";
                ProjectData.ClearProjectError();
            }
            return bouquet;
        }

        public string GetBouquet(string Number, bool PrintLog, BoxOption.Mode BoxMode)
        {
            string bouquet;
            try
            {
                bouquet = GetBouquet(AktuellerHTTP, Number, PrintLog, BoxMode);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Bouquet laden gescheitert");
                }
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                }
                bouquet = "error";
                ProjectData.ClearProjectError();
            }
            return bouquet;
        }

        /// <summary>
        /// Loads control/getbouquet?bouquet=Number from a Neutrino box. PrintLog suppresses only
        /// the debug line, which lets GetTreeFromBouquet load many bouquets quietly. Enigma returns
        /// an empty string, and an unknown GUI returns "error".
        /// </summary>
        public string GetBouquet(string BoxIP, string Number, bool PrintLog, BoxOption.Mode BoxMode)
        {
            if (!BoxIP.StartsWith("http://"))
            {
                BoxIP = "http://" + BoxIP + "/";
            }
            try
            {
                string bouquet;
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Neutrino)
                {
                    bouquet = GetHTTPFile(BoxIP + "control/getbouquet?bouquet=" + Number);
                    if (PrintLog)
                    {
                        if (ShowDebugLog)
                        {
                            if (WriteLogEvent != null)
                            {
                                WriteLogEvent(string.Format("GetBouquet: Bouquet Nummer {0} geladen", Number));
                            }
                        }
                    }
                    return bouquet;
                }
                if (this.BoxGui(BoxIP) == BoxOption.BoxGui.Enigma)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Bouquet: unter Enigma (noch) nicht implementiert");
                    }
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent("Error: Bouquet laden gescheitert");
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent("Server: " + BoxIP + " Meldung: " + ex.Message + this.CRLF + ex.StackTrace);
                    }
                }
                ProjectData.ClearProjectError();
            }
            return "error";
        }


        /// <summary>
        /// Adds one top-level node per bouquet of the box in AktuellerHTTP, each with child nodes
        /// for its channels (Tag = channel id), and returns the same TreeView. A bouquet whose name
        /// already exists as a top-level node key is skipped and counted as a duplicate, so
        /// repeated calls do not add a bouquet twice. Bouquets without any channel line get no
        /// node.
        /// </summary>
        public TreeView GetTreeFromBouquet(TreeView tv)
        {
            string bouquetList = GetBouquetList();
            // Each bouquet line is "Number Name" ending in '\n'. A final line without '\n' is not
            // matched.
            Regex regex = new Regex("(?<Number>[A-Z0-9]*)\\s(?<Name>.*)\\n", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // The mode is fetched once and passed to every GetBouquet call.
            BoxOption.Mode Mode = GetMode();
            int bouquetCount = regex.Matches(bouquetList).Count;
            int duplicates = 0;
            foreach (Match match in regex.Matches(bouquetList))
            {
                if (tv.Nodes.Find(match.Groups["Name"].Value, false).Length <= 0)
                {
                    string bouquet = GetBouquet(match.Groups["Number"].Value, false, Mode);
                    // Bouquet lines are "Number ChId Name\n", and both ids must consist of letters
                    // and digits only.
                    Regex channelRegex = new Regex("(?<Number>[A-Z0-9]*)\\s(?<ChId>[A-Z0-9]*)\\s(?<Name>.*)\\n", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    if (channelRegex.Matches(bouquet).Count > 0)
                    {
                        TreeNode node = tv.Nodes.Add(match.Groups["Name"].Value);
                        // Name is set to the text because Nodes.Find searches by key, which lets a
                        // later pass detect this bouquet.
                        node.Name = node.Text;
                        foreach (Match channelMatch in channelRegex.Matches(bouquet))
                        {
                            TreeNode channelNode = node.Nodes.Add(channelMatch.Groups["Name"].Value);
                            channelNode.Name = channelNode.Text;
                            channelNode.Tag = channelMatch.Groups["ChId"].Value;
                        }
                    }
                }
                else
                {
                    duplicates = checked(duplicates + 1);
                }
            }
            if (ShowDebugLog)
            {
                if (WriteLogEvent != null)
                {
                    WriteLogEvent(string.Format("GetTreeFromBouquet: {0} Bouquet gesamt, {1} Verdopplungen übersprungen", bouquetCount, duplicates));
                }
            }
            return tv;
        }

        /// <summary>
        /// Turns a weekday list such as "135" into the rep value for Neutrino timers: digit d sets
        /// bit 8 + d, on top of a fixed bit 8. Empty or "0" gives 0. Example: "13" sets bits 9 and
        /// 11 plus bit 8, giving 512 + 2048 + 256 = 2816.
        /// </summary>
        public int GetDezimalFromWeekdays(string WeekDays)
        {
            int result;
            if (Operators.CompareString(WeekDays, string.Empty, false) == 0 | Operators.CompareString(WeekDays, "0", false) == 0)
            {
                result = 0;
            }
            else
            {
                // Each day's '0' or '1' is prepended, so day 7 ends up as the leftmost, highest
                // bit of the 16-character binary string.
                string base_string = "100000000";
                char[] days = new char[7];
                int i = 0;
                do
                {
                    // Digits are searched anywhere in the text, so separators do not matter: "1,3"
                    // and "13" give the same result.
                    if (WeekDays.IndexOf(checked(i + 1).ToString()) > -1)
                    {
                        days[i] = '1';
                    }
                    else
                    {
                        days[i] = '0';
                    }
                    base_string = Conversions.ToString(days[i]) + base_string;
                    i = checked(i + 1);
                }
                while (i <= 6);
                result = Convert.ToInt32(base_string, 2);
            }
            return result;
        }


        #region Kommunikation

        /// <summary>
        /// Reads sURL with the default timeout. Replies are re-decoded as UTF-8 only while
        /// IsNeutrinoHD is true, that is, after BoxGui has detected a NeutrinoHD box.
        /// </summary>
        public string GetHTTPFile(string sURL)
        {
            return this.InetReadFile(sURL, this.HTTPGetTimeOut, true, this.IsNeutrinoHD);
        }

        /// <summary>
        /// Same, with an explicit timeout in milliseconds.
        /// </summary>
        public string GetHTTPFile(string sURL, int tOut)
        {
            return this.InetReadFile(sURL, tOut, true, this.IsNeutrinoHD);
        }

        /// <summary>
        /// UseProxy false bypasses the system proxy for this request.
        /// </summary>
        public string GetHTTPFile(string sURL, int tOut, bool UseProxy)
        {
            return this.InetReadFile(sURL, tOut, UseProxy, this.IsNeutrinoHD);
        }

        /// <summary>
        /// Performs one GET with timeout tOut in milliseconds, reads the body with Encoding.Default
        /// and, if ReturnUTF8 is set, re-decodes it as UTF-8. Every failure is logged with the host
        /// and returns an empty string instead of throwing, so callers see "" for unreachable
        /// boxes, HTTP errors and timeouts alike.
        /// </summary>
        public string InetReadFile(string sURL, int tOut, bool UseProxy, bool ReturnUTF8)
        {
            WebRequest request = WebRequest.Create(sURL);
            Encoding Encode = Encoding.Default;
            try
            {
                if (!UseProxy)
                {
                    // A null proxy makes WebRequest connect directly.
                    request.Proxy = null;
                }
                request.Method = "GET";
                request.Timeout = tOut;
                System.Net.WebResponse Response = request.GetResponse();
                // The body is read with Encoding.Default, whatever charset the response declares.
                // GetStringFromUTF8 can reverse this for UTF-8 content.
                System.IO.StreamReader reader = new System.IO.StreamReader(Response.GetResponseStream(), Encode);
                string content = reader.ReadToEnd();
                reader.Close();
                Response.Close();
                request = null;
                Response = null;
                reader.Dispose();
                reader = null;
                if (ReturnUTF8)
                {
                    content = this.GetStringFromUTF8(content);
                }
                return content;
            }
            catch  (TimeoutException ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent(string.Format("GetHTTPFile: TimeOut bei Anfrage von {0}", request.RequestUri.Host));
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent(string.Format("URL: {0}", request.RequestUri.AbsoluteUri));
                    }
                }
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (WriteLogEvent != null)
                {
                    WriteLogEvent(string.Format("Fehler bei Zugriff auf: {0}, Meldung: {1}", request.RequestUri.Host, RuntimeHelpers.GetObjectValue(Interaction.IIf(ShowDebugLog, ex.Message + "\n" + ex.StackTrace, ex.Message))));
                }
                if (ShowDebugLog)
                {
                    if (WriteLogEvent != null)
                    {
                        WriteLogEvent(string.Format("URL: {0}", request.RequestUri.AbsoluteUri));
                    }
                }
                ProjectData.ClearProjectError();
                return string.Empty;
            }
        }

        /// <summary>
        /// Reinterprets text that was decoded with Encoding.Default as UTF-8: the characters are
        /// encoded back with Encoding.Default, and those bytes are decoded as UTF-8. Example with a
        /// Windows-1252 default: "Ã¼" becomes "ü". Each reply must pass through it exactly once,
        /// because a second pass garbles non-ASCII text.
        /// </summary>
        public string GetStringFromUTF8(string strUTF8)
        {
            string Base64 = Convert.ToBase64String(Encoding.Default.GetBytes(strUTF8));
            return Encoding.UTF8.GetString(Convert.FromBase64String(Base64));
        }

        #endregion

        #region "Funktionen"

        /// <summary>
        /// Converts seconds since the Unix epoch (the tick constant is the epoch) to local time. It
        /// adds the current UTC offset, then adds one hour if the target lies in daylight saving
        /// time while now does not, or removes one hour in the opposite case. Example: with an
        /// offset of +1 h and no daylight saving now, a summer timestamp ends up 2 h after UTC. A
        /// timestamp of 0 returns the epoch plus the current offset without this correction.
        /// </summary>
        public DateTime GetDateFromTimestamp(int unixTimestamp)
        {
            DateTime dateTime = new DateTime(621355968000000000L);
            dateTime = dateTime.Add(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now));
            DateTime normDate;
            if (unixTimestamp == 0)
            {
                normDate = dateTime;
            }
            else
            {
                TimeSpan timeSpan = new TimeSpan(0, 0, unixTimestamp);
                dateTime = dateTime.Add(timeSpan);
                // Also checking one hour later makes the hour just before daylight saving time
                // begins count as summer.
                bool isSummerTime = dateTime.IsDaylightSavingTime() | dateTime.AddMinutes(60d).IsDaylightSavingTime();
                if (isSummerTime & !DateTime.Now.IsDaylightSavingTime())
                {
                    dateTime = dateTime.AddMinutes(60d);
                }
                else if (!(dateTime.IsDaylightSavingTime() | dateTime.AddMinutes(60d).IsDaylightSavingTime()) & DateTime.Now.IsDaylightSavingTime())
                {
                    dateTime = dateTime.AddMinutes(-60d);
                }
                normDate = dateTime;
            }
            return normDate;
        }

        /// <summary>
        /// Adds unixTimeSpan seconds to Startdate and adds one more hour when this crosses from
        /// standard time into daylight saving time. The reverse crossing gets no correction, and 0
        /// returns Startdate unchanged.
        /// </summary>
        public DateTime GetUNIXTimeSpan(int unixTimeSpan, DateTime Startdate)
        {
            DateTime normDate = Startdate;
            DateTime RetDate;
            if (unixTimeSpan == 0)
            {
                RetDate = normDate;
            }
            else
            {
                TimeSpan timeSpan = new TimeSpan(0, 0, unixTimeSpan);
                normDate = Startdate.Add(timeSpan);
                if (!Startdate.IsDaylightSavingTime() & (normDate.IsDaylightSavingTime() | normDate.AddMinutes(60d).IsDaylightSavingTime()))
                {
                    normDate = normDate.AddMinutes(60d);
                }
                RetDate = normDate;
            }
            return RetDate;
        }

        /// <summary>
        /// Only the Hours and Minutes components of the difference are used, so whole days and
        /// seconds are dropped: 1 day 2 h 5 min 30 s gives 125. A negative difference yields
        /// negative minutes.
        /// </summary>
        public int GetMinutesFromTimeDiff(DateTime StartDatum, DateTime EndDatum)
        {
            TimeSpan Datediff = EndDatum - StartDatum;
            int Minuten =checked((Datediff.Hours*60) + (Datediff.Minutes));
            return Minuten;
        }

        /// <summary>
        /// Converts seconds to milliseconds for WaitM, whose 10 s cap also applies here.
        /// </summary>
        private void Wait(int Sekunden)
        {
            // The checked multiplication throws on overflow.
            this.WaitM(checked(Sekunden * 1000));
        }

        /// <summary>
        /// Waits while pumping the Windows message loop so the UI stays responsive. The wait is
        /// capped at 10 s. Waits of 100 ms or less loop without sleeping.
        /// </summary>
        private void WaitM(int MilliSekunden)
        {
            if (MilliSekunden > 10000)
            {
                MilliSekunden = 10000;
            }
            DateTime StartTime = DateTime.Now;
            DateTime EndTime = StartTime.AddMilliseconds(MilliSekunden);
            while (DateTime.Compare(EndTime, DateTime.Now) > 0)
            {
                Application.DoEvents();
                if (MilliSekunden > 100)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Parses "id name" lines into a Sender table with a running Nummer starting at 1, and
        /// skips entries whose name and id pair already exists. Example: "a1 One\nb2 Two\na1 One\n"
        /// gives two rows, numbered 1 and 2. Only lines ending in '\n' match, and ids must consist
        /// of letters and digits.
        /// </summary>
        public DataTable CreateSenderTable(string ChannelList)
        {
            int SenderNummer = 1;
            DataTable dt_senderl = new DataTable("Sender");
            dt_senderl.Columns.Add("Nummer", Type.GetType("System.Int16"));
            dt_senderl.Columns.Add("Name", Type.GetType("System.String"));
            dt_senderl.Columns.Add("ChannelID", Type.GetType("System.String"));
            foreach (Match match in new Regex("(?<ChannelId>[A-Z0-9]*)\\s(?<ChannelName>.*)\\n", RegexOptions.IgnoreCase | RegexOptions.Multiline).Matches(ChannelList))
            {
                // Quotes are doubled for the Select filter. The duplicate check scans the table
                // once for each matched line.
                if (dt_senderl.Select(string.Format("Name ='{0}' AND ChannelID = '{1}'", match.Groups["ChannelName"].Value.Replace("'", "''"), match.Groups["ChannelId"].Value.Replace("'", "''"))).Length == 0)
                {
                    DataRow row = dt_senderl.NewRow();
                    row["Nummer"] = SenderNummer;
                    row["Name"] = match.Groups["ChannelName"].Value;
                    row["ChannelID"] = match.Groups["ChannelId"].Value;
                    dt_senderl.Rows.Add(row);
                    // Nummer counts only added rows, so skipped duplicates leave no gaps in the
                    // numbering.
                    SenderNummer = checked(SenderNummer + 1);
                }
            }
            DataTable result = dt_senderl;
            dt_senderl.Dispose();
            dt_senderl = null;
            return result;
        }

        #endregion
    }
}
