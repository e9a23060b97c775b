/*
 * Turns a recording request into the argument string for an external recorder and prepares the
 * target files next to it. RecordStart handles a timer recording described by a positional Options
 * array. It puts the box on the wanted channel, fetches stream and EPG data, picks a folder and a
 * free numbered file name, logs a summary and builds either udrec switches or an HTTP URL with a
 * -O output. StreamingServerRecordStart does the same from an XML request, taking title, PIDs and
 * event id from the XML. Both use GetRecordFolder and GetHex, report through the WriteLog event,
 * store their result in RecordInfo or StreamingServerInfo and LastRecordDir, and return null when
 * no folder is usable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    /// <summary>
    /// Builds recording commands for timer recordings (RecordStart) and streaming-server recordings
    /// (StreamingServerRecordStart), filling RecordInfo or StreamingServerInfo respectively.
    /// </summary>
    public class cls_udrec
    {
        /// <summary>
        /// Filled by StreamingServerRecordStart, which replaces it with a new instance on every
        /// call; its Argument ends up holding the same string that call returns.
        /// </summary>
        public clsRecordInfo StreamingServerInfo;
        /// <summary>
        /// Filled in place by RecordStart rather than replaced, so fields that RecordStart does not
        /// set, such as Info2, keep whatever they held before.
        /// </summary>
        public clsRecordInfo RecordInfo;
        /// <summary>
        /// These three flags start false in the constructor and are not changed anywhere in this
        /// class.
        /// </summary>
        public bool FoundUdrec;
        public bool IsRecording;
        public bool IsTimerRecord;
        /// <summary>
        /// Directory of the most recent target file, set by both start methods right after that
        /// directory has been created if needed.
        /// </summary>
        public string LastRecordDir;

        /// <summary>
        /// Starts with fresh record info objects, all flags false and an empty LastRecordDir, so
        /// none of the public fields is null before the first recording.
        /// </summary>
        public cls_udrec()
        {
            StreamingServerInfo = new clsRecordInfo();
            RecordInfo = new clsRecordInfo();
            FoundUdrec = false;
            IsRecording = false;
            IsTimerRecord = false;
            LastRecordDir = string.Empty;
        }

        public delegate void WriteLogEventHandler(string Message);
        /// <summary>
        /// Backing delegate for WriteLog. Every raise in this class first copies it into a local
        /// and calls the copy only if it is non-null, so the check and the call see the same
        /// handler list.
        /// </summary>
        private WriteLogEventHandler WriteLogEvent;
        /// <summary>
        /// Add and remove combine handlers into, or strip them from, the backing field; with no
        /// handler attached every log line is silently dropped.
        /// </summary>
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

        /// <summary>
        /// Prepares a timer recording from Options, read by index: 0 and 1 are start and end time,
        /// 2 the title with an optional '|pattern', 3 the channel name, 4 the box IP, 5 the channel
        /// id and 6 the event id. Other indices switch formats and extra files. Returns the
        /// argument string, or null when the channel id is empty, zapping fails or no folder is
        /// usable. Each of these aborts first unlocks the remote control if Options[18] is true.
        /// Options[6] may be written back when an event id is found.
        /// </summary>
        public string RecordStart(Array Options)
        {
            StringBuilder MyParams = new StringBuilder();
            bool Kanalfound = false;
            // Set only when the udrec branch picks -ts; it later decides whether the PMT and PAT
            // PIDs and -vtxt are added.
            bool UseTS = false;
            int Dauer = 0;
            WriteLogEventHandler LocalWriteLog;

            // An empty channel id ends the call before any box access except the optional unlock.
            if (Convert.ToString(Options.GetValue(5)) == string.Empty)
            {
                if (Convert.ToBoolean(Options.GetValue(18)) == true)
                {
                    My.MyProject.Forms.MainForm.HttpD.RemoteControl(Convert.ToString(Options.GetValue(4)), BoxOption.RemoteControl.unlock);
                }

                return null;
            }
            else
            {
                // Only Neutrino boxes get the radio/TV mode check, which runs after a WaitM(50)
                // pause.
                if (My.MyProject.Forms.MainForm.HttpD.BoxGui(Convert.ToString(Options.GetValue(4))) == BoxOption.BoxGui.Neutrino)
                {
                    My.MyProject.Forms.MainForm.FileOperation.WaitM(50);

                    // The object returned by GetMode is compared by value with Options[27]. Only
                    // on a mismatch is SetMode called, with Options[27] converted to
                    // BoxOption.Mode.
                    if (Operators.ConditionalCompareObjectNotEqual(My.MyProject.Forms.MainForm.HttpD.GetMode(Convert.ToString(Options.GetValue(4))), Options.GetValue(27), false))
                    {
                        LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("Radio-TV Modus stimmt nicht, versuche zu ändern");
                        }
                        My.MyProject.Forms.MainForm.HttpD.SetMode(Convert.ToString(Options.GetValue(4)), (BoxOption.Mode)Convert.ToInt32(Options.GetValue(27)));
                    }
                }

                // Up to three passes: each pass compares the value of ZapTo(ip, true) with
                // Options[5] and stops once they are equal. Otherwise it zaps to Options[5], logs
                // the attempt number and sleeps 250 ms before the next pass.
                for (int i = 0; i <= 2; i++)
                {
                    if (!(My.MyProject.Forms.MainForm.HttpD.ZapTo(Convert.ToString(Options.GetValue(4)), true) == Convert.ToString(Options.GetValue(5))))
                    {
                        My.MyProject.Forms.MainForm.FileOperation.WaitM(50);

                        LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("Kanal wird angezappt, Versuch " + (i + 1).ToString() + " von 3");
                        }

                        My.MyProject.Forms.MainForm.HttpD.ZapTo(Convert.ToString(Options.GetValue(4)), Convert.ToString(Options.GetValue(5)));

                        System.Threading.Thread.Sleep(250);
                    }
                    else
                    {
                        Kanalfound = true;
                        break;
                    }
                }

                // Planned length in minutes between Options[0] and Options[1], counted by DateDiff
                // as minute boundaries crossed; for 20:15 to 21:45 Dauer is 90. It is later used
                // for the EPG midpoint, the log, the database entry and the XML file.
                Dauer = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, Convert.ToDateTime(Options.GetValue(0)), Convert.ToDateTime(Options.GetValue(1)), Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));

                // All three passes failed: the call ends with null, just as with an empty channel
                // id.
                if (!Kanalfound)
                {
                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Kanal kann nicht gewählt werden, Abbruch...");
                    }

                    if (Convert.ToBoolean(Options.GetValue(18)) == true)
                    {
                        My.MyProject.Forms.MainForm.HttpD.RemoteControl(Convert.ToString(Options.GetValue(4)), BoxOption.RemoteControl.unlock);
                    }

                    return null;
                }
                else
                {
                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Kanal OK");
                    }

                    // Stream data as a list of prefixed strings. Index 0 holds VideoPid, 1 PMTPid,
                    // 4 to 6 the EPG title and infos, 16 the audio count, and 17 onward one entry
                    // per audio PID.
                    System.Collections.ArrayList StreamInfo = null;

                    // A given event id is used directly; otherwise the event is looked up in the
                    // channel's EPG at the middle of the recording window.
                    if (Convert.ToString(Options.GetValue(6)) != string.Empty)
                    {
                        StreamInfo = My.MyProject.Forms.MainForm.HttpD.GetStreamInfo(Convert.ToString(Options.GetValue(4)), Convert.ToString(Options.GetValue(6)));
                    }
                    else
                    {
                        LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            // The midpoint is the start plus Dauer/2 rounded by Math.Round, which
                            // rounds halves to even: Dauer 90 gives 45 minutes, Dauer 5 gives 2.5
                            // and thus 2.
                            LocalWriteLog("Ermittle EventID für " + Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, Convert.ToInt32(Math.Round(Dauer / 2.0)), Convert.ToDateTime(Options.GetValue(0))).ToString());
                        }

                        clsSettings MySettings = My.MyProject.Forms.MainForm.Settings;
                        clsHTTPD MyHttpD = My.MyProject.Forms.MainForm.HttpD;

                        System.Data.DataTable epgTable = MySettings.CreateEPGDataTable(MyHttpD.GetEPGListFromChannelID(Convert.ToString(Options.GetValue(4)), Convert.ToString(Options.GetValue(5))));

                        bool eventidfound = false;
                        // Selects EPG rows whose StartZeit lies before and whose EndZeit lies
                        // after the midpoint, both compared with the midpoint's string form; only
                        // the first matching row is used.
                        foreach (System.Data.DataRow row in epgTable.Select("StartZeit < '" + Conversions.ToString(Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, Convert.ToInt32(Math.Round(Dauer / 2.0)), Convert.ToDateTime(Options.GetValue(0)))) + "' AND EndZeit > '" + Conversions.ToString(Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Minute, Convert.ToInt32(Math.Round(Dauer / 2.0)), Convert.ToDateTime(Options.GetValue(0)))) + "'"))
                        {
                            // Writes the found EPGID back into Options[6], which also satisfies
                            // the later extra-file condition that needs a non-empty Options[6].
                            Options.SetValue(row["EPGID"], 6);

                            LocalWriteLog = WriteLogEvent;
                            if ((LocalWriteLog != null))
                            {
                                LocalWriteLog("EventID ermittelt: " + Convert.ToString(Options.GetValue(6)));
                            }

                            StreamInfo = My.MyProject.Forms.MainForm.HttpD.GetStreamInfo(Convert.ToString(Options.GetValue(4)), Convert.ToString(Options.GetValue(6)));
                            eventidfound = true;
                            break;
                        }

                        // With no matching row, GetStreamInfo gets a null event id and Options[6]
                        // stays empty, so no .txt, .jpg or .xml file is written further down.
                        if (!eventidfound)
                        {
                            LocalWriteLog = WriteLogEvent;
                            if ((LocalWriteLog != null))
                            {
                                LocalWriteLog("EventID konnte nicht ermittelt werden, nutze laufende Sendung");
                            }

                            My.MyProject.Forms.MainForm.FileOperation.WaitM(50);
                            StreamInfo = My.MyProject.Forms.MainForm.HttpD.GetStreamInfo(Convert.ToString(Options.GetValue(4)), null);
                        }
                    }

                    // Options[2] may be 'title|pattern'. The second '|'-separated part is the
                    // pattern passed to GetValidFileName and the first part is the title. For
                    // 'News|' the pattern is blank, so tb_RecordFileName.Text is used and the
                    // title is 'News'.
                    string ActionFile;
                    if (Convert.ToString(Options.GetValue(2)).Contains("|"))
                    {
                        ActionFile = Convert.ToString(Options.GetValue(2)).Split('|')[1];
                        if (ActionFile.Trim(' ').Length == 0)
                        {
                            ActionFile = My.MyProject.Forms.MainForm.tb_RecordFileName.Text;
                        }

                        RecordInfo.Titel = Convert.ToString(Options.GetValue(2)).Split('|')[0];
                    }
                    else
                    {
                        ActionFile = My.MyProject.Forms.MainForm.tb_RecordFileName.Text;
                        RecordInfo.Titel = Convert.ToString(Options.GetValue(2));
                    }

                    RecordInfo.Kanal = Convert.ToString(Options.GetValue(3));
                    // Prefixes are stripped by Replace, so 'VideoPid:511' becomes '511'. The PIDs
                    // stay decimal strings here and are turned into hex by GetHex only when the
                    // command is built.
                    RecordInfo.VideoPid = Convert.ToString(StreamInfo[0]).Replace("VideoPid:", "");
                    RecordInfo.PMTPid = Convert.ToString(StreamInfo[1]).Replace("PMTPid:", "");
                    // The array is sized from the count in StreamInfo[16]. Entries from index 17
                    // fill it in order, each contributing its second ':'-separated part.
                    RecordInfo.AudioPids = new string[Conversions.ToInteger(Convert.ToString(StreamInfo[16]).Replace("AudioAnzahl:", ""))];


                    for (int i = 17; i < StreamInfo.Count; i++)
                        RecordInfo.AudioPids[i - 17] = Convert.ToString(StreamInfo[i]).Split(':')[1];

                    RecordInfo.Info1 = Convert.ToString(StreamInfo[5]).Replace("EPG-Info1:", "");

                    // One start time is taken and reused for both file name computations, so the
                    // name rebuilt in the numbering loop matches the base name that was checked.
                    DateTime rStart = DateTime.Now;

                    // Main folder comes from tb_udrec_Optionen_Folder and the fallback from
                    // tb_udrec_Optionen_FolderFB; GetRecordFolder chooses between them.
                    RecordFolder Folder = GetRecordFolder(My.MyProject.Forms.MainForm.tb_udrec_Optionen_Folder.Text, My.MyProject.Forms.MainForm.tb_udrec_Optionen_FolderFB.Text);
                    // Without a usable folder the call ends here, before any directory or file is
                    // created.
                    if ((Folder.IsAvailable == false))
                    {
                        if (Convert.ToBoolean(Options.GetValue(18)) == true)
                        {
                            My.MyProject.Forms.MainForm.HttpD.RemoteControl(Convert.ToString(Options.GetValue(4)), BoxOption.RemoteControl.unlock);
                        }

                        return null;
                    }

                    // Free space is logged only when the chosen folder lies on a drive.
                    if (Folder.IsDrive)
                    {
                        LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog(string.Format("Verfügbarer Speicher auf {0}: {1}", Folder.Drive, Folder.FreeSizeFriendly));
                        }
                    }
                    RecordInfo.FileName = System.IO.Path.Combine(Folder.Name, My.MyProject.Forms.MainForm.Settings.GetValidFileName(ActionFile, rStart, RecordInfo.Titel, RecordInfo.Kanal, Convert.ToString(Options.GetValue(4)), RecordInfo.Info1));

                    // Creates any missing directory levels of the target path before the directory
                    // is listed for numbering.
                    if ((!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(RecordInfo.FileName))))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(RecordInfo.FileName));
                    }

                    LastRecordDir = System.IO.Path.GetDirectoryName(RecordInfo.FileName);
                    System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(RecordInfo.FileName));
                    // Finds the lowest suffix from 00 to 99 for which no file in the directory
                    // starts with the base name plus '-NN', then rebuilds the name with that
                    // suffix. With Show-00.ts and Show-01.ts present the name becomes Show-02. If
                    // all hundred are taken the name keeps no suffix, and a message is logged at
                    // Num 99.
                    for (int Num = 0; Num <= 99; Num++)
                    {
                        if (dirinfo.GetFiles(System.IO.Path.GetFileNameWithoutExtension(RecordInfo.FileName) + "-" + Microsoft.VisualBasic.Strings.Format(Num, "00") + "*").Length == 0)
                        {
                            RecordInfo.FileName = System.IO.Path.Combine(Folder.Name, My.MyProject.Forms.MainForm.Settings.GetValidFileName(ActionFile, rStart, RecordInfo.Titel, RecordInfo.Kanal, Convert.ToString(Options.GetValue(4)), RecordInfo.Info1)) + "-" + Microsoft.VisualBasic.Strings.Format(Num, "00");
                            break;
                        }

                        if (Num > 98)
                        {
                            LocalWriteLog = WriteLogEvent;
                            if ((LocalWriteLog != null))
                            {
                                LocalWriteLog("Keine freie Dateinummer (max. 99), Dateiname ohne Nummer");
                            }
                        }
                    }

                    // Summary block for the log; each line is tagged with the box IP between '|'
                    // characters.
                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|-----Aufnahmeinfo-----");
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|SaveLog:        " + Conversions.ToString(Options.GetValue(23)));
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|Aufnahme:       " + "Timer-Aufnahme");
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|Aufnahmekanal:  " + RecordInfo.Kanal);
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|Sendung:        " + RecordInfo.Titel);
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        // The GUI value is read from the first Dt_Dbox row whose IP column equals
                        // Options[4].
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|BoxGUI:         " + My.MyProject.Forms.MainForm.Dt_Dbox.Select("IP = '" + Options.GetValue(4) + "'")[0]["GUI"]);
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|VideoPID:       " + RecordInfo.VideoPid);
                    }

                    for (int i = 0; i < RecordInfo.AudioPids.Length; i++)
                    {
                        LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + Options.GetValue(4) + "|AudioPID(" + i + "):    " + RecordInfo.AudioPids[i]);
                        }
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        // The logged start time is the current time, not Options[0].
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|Startzeit:      " + Conversions.ToString(DateTime.Now));
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|geplante Länge: " + Dauer.ToString() + " min.");
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|Aufnahmedatei:  " + RecordInfo.FileName);
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|----------------------");
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|--SendungInformation--");
                    }

                    // Every StreamInfo entry is logged as is, with its prefix.
                    for (int i = 0; i < StreamInfo.Count; i++)
                    {
                        LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + Options.GetValue(4) + "|" + StreamInfo[i]);
                        }
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|----------------------");
                    }

                    // udrec switches are built unless the box is a Neutrino HD and UseWgetOnHD is
                    // set. In that case an HTTP URL followed by a -O output option is built
                    // instead.
                    bool UseUdrec = My.MyProject.Forms.MainForm.HttpD.IsNeutrinoHD == false || My.MyProject.Forms.MainForm.UseWgetOnHD == false;
                    if (UseUdrec)
                    {
                        // The UDP value comes from the same Dt_Dbox row that the GUI log line
                        // uses.
                        MyParams.AppendFormat(" -host {0}", Options.GetValue(4));
                        MyParams.AppendFormat(" -udp {0}", My.MyProject.Forms.MainForm.Dt_Dbox.Select("IP = '" + Options.GetValue(4) + "'")[0]["UDP"]);

                        // Format choice: Options[13] gives -es, plus -idd when
                        // cb_TimerVor_WriteIdd is checked. Otherwise Options[14] gives -pes, and
                        // otherwise -ts is used. -gtc follows in every case.
                        if (Convert.ToBoolean(Options.GetValue(13)) == true)
                        {
                            MyParams.Append(" -es");
                            if (My.MyProject.Forms.MainForm.cb_TimerVor_WriteIdd.Checked)
                            {
                                MyParams.Append(" -idd");
                            }
                        }
                        else if (Conversions.ToBoolean(Options.GetValue(14)))
                        {
                            MyParams.Append(" -pes");
                        }
                        else
                        {
                            MyParams.Append(" -ts");
                            UseTS = true;
                        }
                        MyParams.Append(" -gtc");

                        // The video PID is added only when Val reads it as positive, so a PID of 0
                        // or non-numeric text produces no -vp.
                        if (Conversion.Val(RecordInfo.VideoPid) > 0)
                        {
                            MyParams.AppendFormat(" -vp {0}", GetHex(RecordInfo.VideoPid));
                        }

                        // Audio PID i is added only if Options[29 + i] equals True; with three
                        // audio PIDs, indices 29, 30 and 31 are checked.
                        for (int i = 0; i < RecordInfo.AudioPids.Length; i++)
                        {
                            if (Conversions.ToBoolean(Operators.CompareObjectEqual(Options.GetValue(29 + i), "True", false)))
                            {
                                MyParams.AppendFormat(" -ap {0}", GetHex(RecordInfo.AudioPids[i]));
                            }
                        }

                        if (UseTS)
                        {
                            // Only with -ts, a True Options[33] and a positive PMT PID are the PMT
                            // PID and clsHTTPD.StreamInfo.PATPid passed as two more -ap values.
                            // The PAT value is used without conversion by GetHex.
                            if (Conversions.ToBoolean(Operators.AndObject(Conversion.Val(Convert.ToString(StreamInfo[1]).Replace("PMTPid:", "")) > 0, Operators.CompareObjectEqual(Options.GetValue(33), "True", false))))
                            {
                                MyParams.AppendFormat(" -ap {0}", GetHex(Convert.ToString(StreamInfo[1]).Replace("PMTPid:", "")));
                                MyParams.AppendFormat(" -ap {0}", clsHTTPD.StreamInfo.PATPid);
                            }


                            if (Conversions.ToBoolean(Operators.CompareObjectEqual(Options.GetValue(32), "True", false)))
                            {
                                MyParams.Append(" -vtxt");
                            }
                        }

                        // The output path is quoted so that spaces survive, and no extension is
                        // appended here, unlike the -O branch, which adds .ts.
                        MyParams.AppendFormat(" -o {0}", "\"" + RecordInfo.FileName + "\"");
                    }
                    else
                    {
                        if (Conversions.ToBoolean(Options.GetValue(33)))
                        {
                            MyParams.AppendFormat("http://{0}:{1}/0,", Options.GetValue(4), "31339");
                            if (Conversion.Val(RecordInfo.VideoPid) > 0)
                            {
                                MyParams.AppendFormat("0x{0}", GetHex(RecordInfo.VideoPid));
                            }

                            if (Conversion.Val(RecordInfo.PMTPid) > 0)
                            {
                                MyParams.AppendFormat(",0x{0}", GetHex(RecordInfo.PMTPid));
                            }
                        }
                        else
                        {
                            MyParams.AppendFormat("http://{0}:{1}/", Options.GetValue(4), "31339");
                            if (Conversion.Val(RecordInfo.VideoPid) > 0)
                            {
                                MyParams.AppendFormat("0x{0}", GetHex(RecordInfo.VideoPid));
                            }

                        }

                        // Selected audio PIDs are appended as ',0x<hex>', using the same
                        // Options[29 + i] switches as the udrec branch.
                        for (int i = 0; i < RecordInfo.AudioPids.Length; i++)
                        {
                            if (Conversions.ToBoolean(Operators.CompareObjectEqual(Options.GetValue(29 + i), "True", false)))
                            {
                                MyParams.AppendFormat(",0x{0}", GetHex(RecordInfo.AudioPids[i]));
                            }
                        }

                        // The output file gets the .ts extension only here, so the EPG files
                        // written below still use the name without it.
                        MyParams.AppendFormat(" -O \"{0}.ts\"", RecordInfo.FileName);
                    }

                    // When Options[19] is True, the stream data, start time, Dauer and file name
                    // go to the database before any EPG file is written.
                    if (Conversions.ToBoolean(Operators.CompareObjectEqual(Options.GetValue(19), "True", false)))
                    {
                        My.MyProject.Forms.MainForm.AddInfoToDatabase(StreamInfo, rStart, Dauer, RecordInfo.FileName);
                    }

                    // Extra files need Options[21] (txt) or Options[22] (xml) to be True and a
                    // non-empty Options[6], which may have been filled by the EPG lookup above.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.OrObject(Operators.CompareObjectEqual(Options.GetValue(21), "True", false), Operators.CompareObjectEqual(Options.GetValue(22), "True", false)), Operators.CompareObjectGreater(Convert.ToString(Options.GetValue(6)).Length, 0, false))))
                    {
                        if (Conversions.ToBoolean(Operators.CompareObjectEqual(Options.GetValue(21), "True", false)))
                        {
                            // Writes title, Info1 and Info2 as three lines in Encoding.Default,
                            // overwriting an existing file. A write error is only logged and does
                            // not stop the command from being returned.
                            System.IO.StreamWriter sw = new System.IO.StreamWriter(RecordInfo.FileName + ".txt", false, System.Text.Encoding.Default);
                            try
                            {
                                sw.WriteLine(Convert.ToString(StreamInfo[4]).Replace("EPG-Titel:", ""));
                                sw.WriteLine(Convert.ToString(StreamInfo[5]).Replace("EPG-Info1:", ""));
                                sw.WriteLine(Convert.ToString(StreamInfo[6]).Replace("EPG-Info2:", ""));
                                sw.Flush();
                                sw.Close();
                                LocalWriteLog = WriteLogEvent;
                                if ((LocalWriteLog != null))
                                {
                                    LocalWriteLog("udrec: |" + Options.GetValue(4) + "|EPG-Info(txt) nach " + RecordInfo.FileName + ".txt" + " geschrieben");
                                }
                            }
                            catch (Exception excep)
                            {
                                LocalWriteLog = WriteLogEvent;
                                if ((LocalWriteLog != null))
                                {
                                    LocalWriteLog("udrec: |" + Options.GetValue(4) + "|Fehler beim Schreiben der EPG-Information");
                                }
                            }
                            finally
                            {
                                sw.Close();
                            }

                            // The picture is made only inside the txt branch, so it needs
                            // Options[21] as well as cb_TimerVor_WriteEPGjpg. It renders the same
                            // three lines at 1024×576 with a 10 px margin.
                            if (My.MyProject.Forms.MainForm.cb_TimerVor_WriteEPGjpg.Checked)
                            {
                                System.Drawing.Bitmap img = null;
                                StringBuilder sb = new StringBuilder();
                                try
                                {
                                    sb.AppendLine(Convert.ToString(StreamInfo[4]).Replace("EPG-Titel:", ""));
                                    sb.AppendLine(Convert.ToString(StreamInfo[5]).Replace("EPG-Info1:", ""));
                                    sb.AppendLine(Convert.ToString(StreamInfo[6]).Replace("EPG-Info2:", ""));

                                    img = CreateBitmapImage(sb.ToString(), 1024, 576, 10);
                                    img.Save(RecordInfo.FileName + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                    LocalWriteLog = WriteLogEvent;
                                    if ((LocalWriteLog != null))
                                    {
                                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|EPG-Info(jpg) nach " + RecordInfo.FileName + ".jpg" + " geschrieben");
                                    }
                                }
                                catch (Exception excep)
                                {
                                    LocalWriteLog = WriteLogEvent;
                                    if ((LocalWriteLog != null))
                                    {
                                        LocalWriteLog("udrec: |" + Options.GetValue(4) + "|Fehler beim Schreiben der EPG-Information");
                                    }
                                }
                                finally
                                {
                                    img.Dispose();
                                    sb = null;
                                }
                            }
                        }

                        if (Conversions.ToBoolean(Operators.CompareObjectEqual(Options.GetValue(22), "True", false)))
                        {
                            // The last argument is true exactly when the wget branch built the
                            // command.
                            My.MyProject.Forms.MainForm.FileOperation.CreateEPGXML(StreamInfo, RecordInfo.FileName + ".xml", Dauer.ToString(), !UseUdrec);
                            LocalWriteLog = WriteLogEvent;
                            if ((LocalWriteLog != null))
                            {
                                LocalWriteLog("udrec: |" + Options.GetValue(4) + "|EPG-Info(xml) nach " + RecordInfo.FileName + ".xml" + " geschrieben");
                            }
                        }
                    }

                    // The same string is stored in RecordInfo.Argument and returned to the caller.
                    RecordInfo.Argument = MyParams.ToString();
                    return MyParams.ToString();
                }
            }
        }

        /// <summary>
        /// Prepares a streaming-server recording for the box at RemoteIP from the XML in RecordXML
        /// and returns the argument string. It returns null when no folder is usable, and an empty
        /// string after logging any exception thrown inside, so the two outcomes can be told apart.
        /// </summary>
        public string StreamingServerRecordStart(string RecordXML, string RemoteIP)
        {
            StreamingServerInfo = new clsRecordInfo();
            StringBuilder MyParams = new StringBuilder();

            // NUL and 0x05 characters are removed from the XML text before it is parsed.
            System.Xml.XmlTextReader XmlReader = new System.Xml.XmlTextReader(new System.IO.StringReader(RecordXML.Replace("\0", "").Replace("\x5", "")));
            string EPGChannelID = string.Empty;
            string EventID = string.Empty;
            System.Collections.ArrayList StreamInfo = new System.Collections.ArrayList();

            try
            {
                // Walks every node. On a known element name it reads one node forward to get the
                // text and one more to land on the end element, so that element's end tag is
                // consumed and never reaches the switch itself.
                while (XmlReader.Read())
                {
                    string XmlTag = XmlReader.Name;
                    switch (XmlTag ?? "")
                    {
                        case "epgtitle":
                            {
                                XmlReader.Read();
                                // Line breaks become spaces and single quotes are dropped; the
                                // channel name below only loses quotes.
                                StreamingServerInfo.Titel = XmlReader.Value.ToString().Replace("\n", " ").Replace("'", "");
                                XmlReader.Read();
                                break;
                            }
                        case "info1":
                            {
                                XmlReader.Read();
                                StreamingServerInfo.Info1 = XmlReader.Value.ToString().Replace("\n", " ").Replace("'", "");
                                XmlReader.Read();
                                break;
                            }
                        case "info2":
                            {
                                XmlReader.Read();
                                StreamingServerInfo.Info2 = XmlReader.Value.ToString().Replace("\n", " ").Replace("'", "");
                                XmlReader.Read();
                                break;
                            }
                        case "channelname":
                            {
                                XmlReader.Read();
                                StreamingServerInfo.Kanal = XmlReader.Value.ToString().Replace("'", "");
                                XmlReader.Read();
                                break;
                            }
                        case "id":
                            {
                                XmlReader.Read();
                                EPGChannelID = XmlReader.Value.ToString().Replace("'", "");
                                XmlReader.Read();
                                break;
                            }
                        // The event id is kept only when the box chosen in dud_ss_selectedbox, not
                        // RemoteIP, has a Neutrino GUI; for other GUIs '0' is later passed to
                        // GetStreamInfo.
                        case "epgid":
                            {
                                XmlReader.Read();
                                if (My.MyProject.Forms.MainForm.HttpD.BoxGui(My.MyProject.Forms.MainForm.dud_ss_selectedbox.Text) == BoxOption.BoxGui.Neutrino)
                                {
                                    EventID = XmlReader.Value.ToString().Replace("'", "");
                                }
                                else
                                {
                                    EventID = "0";
                                }

                                XmlReader.Read();
                                break;
                            }
                        case "videopid":
                            {
                                XmlReader.Read();
                                StreamingServerInfo.VideoPid = XmlReader.Value.ToString();
                                XmlReader.Read();
                                break;
                            }
                        // The PIDs come from the element's first attribute split on spaces.
                        // Without attributes AudioPids stays as the fresh clsRecordInfo left it.
                        case "audiopids":
                            {
                                if (XmlReader.HasAttributes)
                                {
                                    StreamingServerInfo.AudioPids = XmlReader.GetAttribute(0).ToString().Split(' ');
                                }

                                break;
                            }
                        // The length value is skipped by the same two reads used for the other
                        // text elements.
                        case "length":
                            {
                                XmlReader.Read();
                                XmlReader.Read();
                                break;
                            }
                    }
                }

                XmlReader.Close();
                // Stream data for RemoteIP and EventID. Only index 1 (PMTPid) feeds the command,
                // and indices 4 to 6 are overwritten before the database entry.
                StreamInfo = My.MyProject.Forms.MainForm.HttpD.GetStreamInfo(RemoteIP, EventID);
                RecordFolder Folder = GetRecordFolder(My.MyProject.Forms.MainForm.tb_udrec_Optionen_Folder.Text, My.MyProject.Forms.MainForm.tb_udrec_Optionen_FolderFB.Text);

                // Unlike RecordStart, no remote-control unlock happens before this null return.
                if ((Folder.IsAvailable == false))
                {
                    return null;
                }

                if (Folder.IsDrive)
                {
                    WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog(string.Format("Verfügbarer Speicher auf {0}: {1}", Folder.Drive, Folder.FreeSizeFriendly));
                    }
                }
                StreamingServerInfo.FileName = System.IO.Path.Combine(Folder.Name, My.MyProject.Forms.MainForm.Settings.GetValidFileName(My.MyProject.Forms.MainForm.tb_RecordFileName.Text, System.DateTime.Now, StreamingServerInfo.Titel, StreamingServerInfo.Kanal, RemoteIP, StreamingServerInfo.Info1));

                if ((!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(StreamingServerInfo.FileName))))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(StreamingServerInfo.FileName));
                }

                LastRecordDir = System.IO.Path.GetDirectoryName(StreamingServerInfo.FileName);
                System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(StreamingServerInfo.FileName));
                // Unlike RecordStart, numbering starts at 01 and the suffix is appended to the
                // existing name instead of rebuilding it, so with Show-01.ts present the result is
                // Show-02.
                for (int Num = 1; Num <= 99; Num++)
                {
                    if (dirinfo.GetFiles(System.IO.Path.GetFileNameWithoutExtension(StreamingServerInfo.FileName) + "-" + Microsoft.VisualBasic.Strings.Format(Num, "00") + "*").Length == 0)
                    {
                        StreamingServerInfo.FileName = StreamingServerInfo.FileName + "-" + Microsoft.VisualBasic.Strings.Format(Num, "00");
                        break;
                    }

                    if (Num > 98)
                    {
                        WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("Keine freie Dateinummer (max. 99), Dateiname ohne Nummer");
                        }
                    }
                }

                // The box's playback mode decides the format switches further down and is also
                // logged in the summary.
                BoxOption.PlayBackMode playBackMode = My.MyProject.Forms.MainForm.HttpD.GetPlayBackMode(RemoteIP);

                WriteLogEventHandler WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|-----Aufnahmeinfo-----");
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|SaveLog:        " + Conversions.ToString(My.MyProject.Forms.MainForm.cb_ss_udrec_log.Checked));
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|Aufnahme:       " + "Streamingserver-Aufnahme");
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|Aufnahmekanal:  " + StreamingServerInfo.Kanal);
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|Sendung:        " + StreamingServerInfo.Titel);
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|BoxGUI:         " + My.MyProject.Forms.MainForm.HttpD.BoxGui(RemoteIP).ToString());
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|DBox-Modus:     " + playBackMode.ToString());
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|VideoPID:       " + StreamingServerInfo.VideoPid);
                }

                for (int n = 0; n < StreamingServerInfo.AudioPids.Length; n++)
                {
                    WriteLog = WriteLogEvent;
                    if ((WriteLog != null))
                    {
                        WriteLog("udrec: |" + RemoteIP + "|AudioPID(" + Conversions.ToString(n) + "):    " + StreamingServerInfo.AudioPids[n]);
                    }
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|Startzeit:      " + Conversions.ToString(System.DateTime.Now));
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|Aufnahmedatei:  " + StreamingServerInfo.FileName);
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|----------------------");
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|--SendungInformation--");
                }

                for (int n = 0; n < StreamInfo.Count; n++)
                {
                    WriteLog = WriteLogEvent;
                    if ((WriteLog != null))
                    {
                        WriteLog(Conversions.ToString(Operators.ConcatenateObject("udrec: |" + RemoteIP + "|", StreamInfo[n])));
                    }
                }

                WriteLog = WriteLogEvent;
                if ((WriteLog != null))
                {
                    WriteLog("udrec: |" + RemoteIP + "|----------------------");
                }


                // The final file name is handed to StreamingServer.RecordFilename before the
                // command string is built.
                My.MyProject.Forms.MainForm.StreamingServer.RecordFilename = StreamingServerInfo.FileName;

                MyParams.AppendFormat(" -host {0}", RemoteIP);
                // Takes the first Dt_Dbox row whose IP equals RemoteIP, while the summary above
                // reads the GUI from HttpD instead.
                MyParams.AppendFormat(" -udp {0}", My.MyProject.Forms.MainForm.Dt_Dbox.Select("IP = '" + RemoteIP + "'")[0]["UDP"]);
                // spts gives -ts and -vtxt. pes gives -pes or -es depending on the rb_ss_Format
                // radio buttons, with -idd only for -es with cb_ss_WriteInfoIdd. Any other mode
                // gives -ts. In pes mode with neither radio button checked, no format switch is
                // added.
                if (playBackMode == BoxOption.PlayBackMode.spts)
                {
                    MyParams.Append(" -ts");
                    MyParams.Append(" -vtxt");
                }
                else if (playBackMode == BoxOption.PlayBackMode.pes)
                {
                    if (My.MyProject.Forms.MainForm.rb_ss_FormatPES.Checked)
                    {
                        MyParams.Append(" -pes");
                    }

                    if (My.MyProject.Forms.MainForm.rb_ss_FormatES.Checked)
                    {
                        MyParams.Append(" -es");
                        if (My.MyProject.Forms.MainForm.cb_ss_WriteInfoIdd.Checked)
                        {
                            MyParams.Append(" -idd");
                        }
                    }
                }
                else
                {
                    MyParams.Append(" -ts");
                }

                MyParams.Append(" -gtc");
                // Unlike RecordStart, -vp is always added, so a video PID of 0 gives '-vp 0', and
                // every audio PID from the XML is added without a per-PID switch.
                MyParams.AppendFormat(" -vp {0}", GetHex(StreamingServerInfo.VideoPid));
                for (int n = 0; n < StreamingServerInfo.AudioPids.Length; n++)
                {
                    MyParams.AppendFormat(" -ap {0}", GetHex(StreamingServerInfo.AudioPids[n]));
                }

                // The PMT and PAT PIDs are added only in spts mode with a positive PMT PID; '&'
                // evaluates both sides before combining them.
                if (Conversion.Val(Convert.ToString(StreamInfo[1]).Replace("PMTPid:", "")) > 0 & playBackMode == BoxOption.PlayBackMode.spts)
                {
                    MyParams.AppendFormat(" -ap {0}", GetHex(Convert.ToString(StreamInfo[1]).Replace("PMTPid:", "")));
                    MyParams.AppendFormat(" -ap {0}", clsHTTPD.StreamInfo.PATPid);
                }

                MyParams.AppendFormat(" -o {0}", "\"" + StreamingServerInfo.FileName + "\"");
                StreamingServerInfo.Argument = MyParams.ToString();

                // CompareString treats null as an empty string, so this needs a non-empty file
                // name and XML plus a checked cb_ss_WriteXml. An existing .xml file is left
                // untouched and only logged.
                if (Operators.CompareString(StreamingServerInfo.FileName, null, false) != 0 & Operators.CompareString(RecordXML, null, false) != 0 & My.MyProject.Forms.MainForm.cb_ss_WriteXml.Checked == true)
                {
                    if ((!System.IO.File.Exists(StreamingServerInfo.FileName + ".xml")))
                    {
                        System.IO.StreamWriter file = new System.IO.StreamWriter(StreamingServerInfo.FileName + ".xml", false);
                        // Writes the received XML without what follows its last line break; an XML
                        // without a line break is written whole.
                        int Cut = RecordXML.LastIndexOf('\n');
                        file.Write(Cut < 0 ? RecordXML : RecordXML.Remove(Cut));
                        file.Flush();
                        file.Close();

                        WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + RemoteIP + "|EPG-Info(xml) nach " + StreamingServerInfo.FileName + ".xml" + " geschrieben");
                        }
                    }
                    else
                    {
                        WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + RemoteIP + "|XML-Datei existiert schon");
                        }
                    }
                }

                // Text file with the title, Info1 and Info2 parsed from the XML, overwriting an
                // existing file; errors are only logged.
                if (My.MyProject.Forms.MainForm.cb_ss_WriteTxt.Checked == true)
                {
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(StreamingServerInfo.FileName + ".txt", false, System.Text.Encoding.Default);
                    try
                    {
                        sw.WriteLine(StreamingServerInfo.Titel);
                        sw.WriteLine(StreamingServerInfo.Info1);
                        sw.WriteLine(StreamingServerInfo.Info2);
                        sw.Flush();
                        sw.Close();

                        WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + RemoteIP + "|EPG-Info(txt) nach " + StreamingServerInfo.FileName + ".txt" + " geschrieben");
                        }
                    }
                    catch (Exception excep)
                    {
                        WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + RemoteIP + "|Fehler beim Schreiben der EPG-Information");
                        }
                    }
                    finally
                    {
                        sw.Close();
                    }
                }

                // Picture of the same three lines at 1024×576. Unlike RecordStart this does not
                // depend on the text-file option.
                if (My.MyProject.Forms.MainForm.cb_ss_WriteJpg.Checked == true)
                {
                    System.Drawing.Bitmap img = null;
                    StringBuilder sb = new StringBuilder();
                    try
                    {
                        sb.AppendLine(StreamingServerInfo.Titel);
                        sb.AppendLine(StreamingServerInfo.Info1);
                        sb.AppendLine(StreamingServerInfo.Info2);

                        img = CreateBitmapImage(sb.ToString(), 1024, 576, 10);
                        img.Save(StreamingServerInfo.FileName + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);

                        WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + RemoteIP + "|EPG-Info(jpg) nach " + StreamingServerInfo.FileName + ".jpg" + " geschrieben");
                        }
                    }
                    catch (Exception excep)
                    {
                        WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                        if ((LocalWriteLog != null))
                        {
                            LocalWriteLog("udrec: |" + RemoteIP + "|Fehler beim Schreiben der EPG-Information");
                        }
                    }
                    finally
                    {
                        img.Dispose();
                        sb = null;
                    }
                }

                try
                {
                    if (My.MyProject.Forms.MainForm.cb_ss_AddToDB.Checked)
                    {
                        // Entries 4 to 6 are replaced with the XML's title and infos, re-prefixed
                        // in the form GetStreamInfo uses. Start is the current time and length 0.
                        // A database error is logged with its stack trace and leaves the return
                        // value unchanged.
                        StreamInfo[4] = "EPG-Titel:" + StreamingServerInfo.Titel;
                        StreamInfo[5] = "EPG-Info1:" + StreamingServerInfo.Info1;
                        StreamInfo[6] = "EPG-Info2:" + StreamingServerInfo.Info2;
                        My.MyProject.Forms.MainForm.AddInfoToDatabase(StreamInfo, System.DateTime.Now, 0, StreamingServerInfo.FileName);
                    }
                }
                catch (Exception excep)
                {
                    WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Aufnahmeserver: Schreibe Info in DB" + Environment.NewLine + excep.Message + Environment.NewLine + excep.StackTrace);
                    }
                }

                return MyParams.ToString();
            }
            catch (Exception excep)
            {
                // Any exception from parsing, folder work or building the command ends here, and
                // the method returns an empty string.
                WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                if ((LocalWriteLog != null))
                {
                    LocalWriteLog("Aufnahmeserver: " + excep.Message + Environment.NewLine + excep.StackTrace);
                }
                return "";
            }
        }

        /// <summary>
        /// Val reads the leading number of a decimal string, and the result is returned as
        /// lowercase hex with no prefix: '511' gives '1ff', '100' gives '64', and text that Val
        /// reads as 0 gives '0'.
        /// </summary>
        private string GetHex(string dec)
        {
            return Convert.ToString(Convert.ToUInt32(Conversion.Val(dec)), 16);
        }

        /// <summary>
        /// Result of the folder selection. IsAvailable false means no usable folder; Drive is the
        /// path root used in the free-space log.
        /// </summary>
        public struct RecordFolder
        {
            /// <summary>
            /// Base folder for the target file; empty when neither candidate is usable.
            /// </summary>
            public string Name;
            /// <summary>
            /// Path root of the chosen folder, printed in the free-space log line.
            /// </summary>
            public string Drive;
            public long FreeSize;
            public string FreeSizeFriendly;
            /// <summary>
            /// Copied from DriveExists; only when true is the free-space line logged.
            /// </summary>
            public bool IsDrive;
            /// <summary>
            /// False means no usable folder, and both callers then return null.
            /// </summary>
            public bool IsAvailable;
        }

        /// <summary>
        /// Picks Folder1 if DriveExists reports its path root available, else Folder2, else returns
        /// a result with IsAvailable false and an empty Name. Both roots are checked before either
        /// is chosen, and the choice is logged. Drive is Path.GetPathRoot of the chosen folder, for
        /// example D:\ for D:\Rec\TV.
        /// </summary>
        private RecordFolder GetRecordFolder(string Folder1, string Folder2)
        {
            RecordFolder Folder = new RecordFolder();
            Folder.Name = string.Empty;
            Folder.Drive = string.Empty;
            Folder.FreeSize = 0;
            Folder.FreeSizeFriendly = string.Empty;
            Folder.IsDrive = false;
            Folder.IsAvailable = false;

            try
            {
                clsFileOperation.RecordDir Dir1 = My.MyProject.Forms.MainForm.FileOperation.DriveExists(System.IO.Path.GetPathRoot(Folder1));
                clsFileOperation.RecordDir Dir2 = My.MyProject.Forms.MainForm.FileOperation.DriveExists(System.IO.Path.GetPathRoot(Folder2));

                if (Dir1.IsAvailable)
                {
                    Folder.Name = Folder1;
                    WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Benutze Hauptaufnahmeverzeichnis: " + Folder1);
                    }

                    Folder.FreeSize = Dir1.FreeSize;
                    // FreeSizeFriendly takes DriveExists' Size field, which is the text the
                    // callers print as free space.
                    Folder.FreeSizeFriendly = Dir1.Size;
                    Folder.IsDrive = Dir1.IsDrive;
                    Folder.Drive = System.IO.Path.GetPathRoot(Folder1);
                    Folder.IsAvailable = Dir1.IsAvailable;

                    return Folder;
                }
                else if (Dir2.IsAvailable)
                {
                    Folder.Name = Folder2;
                    WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Hauptaufnahmeverzeichnis nicht verfügbar: " + Folder1);
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Benutze Alternativverzeichnis: " + Folder2);
                    }

                    Folder.FreeSize = Dir2.FreeSize;
                    Folder.FreeSizeFriendly = Dir2.Size;
                    Folder.IsDrive = Dir2.IsDrive;
                    Folder.Drive = System.IO.Path.GetPathRoot(Folder2);
                    Folder.IsAvailable = Dir2.IsAvailable;

                    return Folder;
                }
                else
                {
                    WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Hauptaufnahmeverzeichnis nicht verfügbar: " + Folder1);
                    }

                    LocalWriteLog = WriteLogEvent;
                    if ((LocalWriteLog != null))
                    {
                        LocalWriteLog("Alternativverzeichnis nicht verfügbar: " + Folder2);
                    }

                    // Neither folder is usable: Name stays empty and IsAvailable false, so the
                    // caller aborts.
                    return Folder;
                }
            }
            catch (Exception excep)
            {
                WriteLogEventHandler LocalWriteLog = WriteLogEvent;
                if ((LocalWriteLog != null))
                {
                    LocalWriteLog("Fehler bei Verzeichnisprüfung, benutze Hauptaufnahmeverzeichnis: " + Folder1);
                }

                // On an exception Folder1 is returned, but IsAvailable stays false, so both callers
                // still abort the recording.
                Folder.Name = Folder1;
                return Folder;
            }
        }

        /// <summary>
        /// Renders text onto a new width × Height bitmap filled DarkSlateBlue, in bold 28 px Arial
        /// AntiqueWhite, laid out inside a rectangle inset by Margin on every side. With 1024, 576
        /// and 10 the text area is 1004 × 556 at (10, 10). The caller owns the returned bitmap, and
        /// both callers dispose it.
        /// </summary>
        public System.Drawing.Bitmap CreateBitmapImage(string sImageText, int width = 720, int Height = 576, int Margin = 10)
        {
            System.Drawing.Bitmap objBmpImage = new System.Drawing.Bitmap(1, 1);
            System.Drawing.Font objFont = new System.Drawing.Font("Arial", 28, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);

            // The 1×1 bitmap only serves as the source for the Bitmap(Image, Size) constructor,
            // which yields a new bitmap of the requested size.
            objBmpImage = new System.Drawing.Bitmap(objBmpImage, new System.Drawing.Size(width, Height));
            System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromImage(objBmpImage);
            objGraphics.Clear(System.Drawing.Color.DarkSlateBlue);
            objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            objGraphics.DrawString(sImageText, objFont, new System.Drawing.SolidBrush(System.Drawing.Color.AntiqueWhite), new System.Drawing.RectangleF(Margin, Margin, width - Margin * 2, Height - Margin * 2), System.Drawing.StringFormat.GenericDefault);
            objGraphics.Flush();

            return objBmpImage;
        }
    }
}
