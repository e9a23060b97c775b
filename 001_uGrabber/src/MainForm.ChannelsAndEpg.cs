/*
 * Handles the main form's channel tree and programme guide. Selecting a channel loads its guide
 * into m_dt_EPG, either from a cache file in Settings.DataBaseZapDir or from HttpD, and binds the
 * filtered view dv_EPG to dgv_EPGList. Leaving the channel deletes that file and, when cb_SaveEPG
 * is checked, writes m_dt_EPG back before the selection moves. Selecting a guide row fills the
 * detail text box and the HTML view, fetching and caching longer detail text in m_dt_EPG.
 * Double-clicking a channel zaps to it, and a one-shot timer loads dt_AllTimerList, which the cell
 * formatting handlers use to colour programmes covered by timers.
 */
namespace u_Grabber
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Group nodes, whose Tag is empty or "uG-All", are skipped, so m_dt_EPG keeps the guide of
        /// the channel shown last. For a channel node the guide comes from the file named
        /// &lt;AktuelleDBox&gt;-&lt;Tag&gt;.xml when it exists and is fresh, and otherwise from
        /// HttpD. The logo, grid binding and button states follow, and CheckDate finishes with the
        /// same arguments.
        /// </summary>
        public void Tv_SenderAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.OrObject(Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectEqual(e.Node.Tag, string.Empty, false), Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectEqual(e.Node.Tag, "uG-All", false))))
            {
                return;
            }
            // Reset before anything can fail, so the values of the previous channel are gone even
            // when loading throws.
            dTimerEnde = default(System.DateTime);
            dTimerStart = default(System.DateTime);
            try
            {
                lbl_Info_Von.Text = string.Empty;
                lbl_Info_Bis.Text = string.Empty;
                lbl_Info_Dauer.Text = string.Empty;
                var epgXmlFile = System.IO.Path.Combine(Settings.DataBaseZapDir, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Settings.AktuelleDBox + "-", tv_Sender.SelectedNode.Tag), ".xml")));
                System.DateTime lastWrite;
                if (System.IO.File.Exists(epgXmlFile))
                {
                    // The table is built once by CreateEPGDataTable and only emptied on later
                    // channels, so LoadTableFromXML always has a table to fill.
                    if (m_dt_EPG == null)
                    {
                        m_dt_EPG = Settings.CreateEPGDataTable();
                    }
                    else
                    {
                        m_dt_EPG.Clear();
                    }
                    lastWrite = System.IO.File.GetLastWriteTime(epgXmlFile);
                    // The cache counts as stale once its last write time plus nud_EPGDiscardAfter
                    // minutes lies before now. For example, a file written at 10:00 with a
                    // 60-minute setting is read from disk until 11:00 and fetched again from HttpD
                    // after that. slbl_EPGQuelle shows which path was taken.
                    if (System.DateTime.Compare(lastWrite.AddMinutes(System.Convert.ToDouble(nud_EPGDiscardAfter.Value)), System.DateTime.Now) < 0)
                    {
                        m_dt_EPG = Settings.CreateEPGDataTable(HttpD.GetEPGListFromChannelID(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(tv_Sender.SelectedNode.Tag)));
                        slbl_EPGQuelle.Text = "EPG";
                    }
                    else
                    {
                        FileOperation.LoadTableFromXML(epgXmlFile, m_dt_EPG);
                        slbl_EPGQuelle.Text = "XML";
                    }
                }
                else
                {
                    // Without a cache file the guide always comes from HttpD.
                    m_dt_EPG = Settings.CreateEPGDataTable(HttpD.GetEPGListFromChannelID(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(tv_Sender.SelectedNode.Tag)));
                    slbl_EPGQuelle.Text = "EPG";
                }
                // The & operator evaluates both conditions. With a missing logo directory or an
                // unchecked box, the picture box keeps whatever it showed before.
                if (System.IO.Directory.Exists(Settings.DataBaseLogoDir) & cb_ShowLogo.Checked)
                {
                    // Logos are looked up as <Tag>.jpg in DataBaseLogoDir. When that file is
                    // absent, NoLogoImage is shown instead.
                    if (System.IO.File.Exists(System.IO.Path.Combine(Settings.DataBaseLogoDir, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg")))))
                    {
                        pb_SenderLogo.ImageLocation = System.IO.Path.Combine(Settings.DataBaseLogoDir, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg")));
                        pb_SenderLogo.Load();
                    }
                    else
                    {
                        pb_SenderLogo.Image = NoLogoImage;
                    }
                }

                // The grid is bound to the filtered dv_EPG, which the selection and save handlers
                // read their rows from.
                dv_EPG = new System.Data.DataView(m_dt_EPG);
                dv_EPG.RowFilter = "EndZeit > #" + Microsoft.VisualBasic.Strings.Format(System.DateTime.Now, "yyyy.MM.dd HH:mm") + "#";
                {
                    // Only programmes starting inside the DateFromTo range stay visible, compared
                    // to the minute. With a range of 18:00 to 23:00, a show starting at 22:59 is
                    // listed and one starting at 23:00 is not.
                    dv_EPG.RowFilter = "StartZeit >= #" + Microsoft.VisualBasic.Strings.Format(DateFromTo.StartingDate, "yyyy.MM.dd HH:mm") + "# AND StartZeit < #" + Microsoft.VisualBasic.Strings.Format(DateFromTo.EndingDate, "yyyy.MM.dd HH:mm") + "#";
                    dgv_EPGList.AutoGenerateColumns = false;
                    // The source is detached while the column bindings change and attached again
                    // afterwards. With AutoGenerateColumns off, the grid keeps its four existing
                    // columns instead of adding one per table field.
                    dgv_EPGList.DataSource = null;
                    dgv_EPGList.Columns[0].DataPropertyName = "StartZeit";
                    dgv_EPGList.Columns[1].DataPropertyName = "Titel";
                    dgv_EPGList.Columns[2].DataPropertyName = "EndZeit";
                    dgv_EPGList.Columns[3].DataPropertyName = "EPGID";
                    dgv_EPGList.DataSource = dv_EPG;
                    dv_EPG.RowFilter = "StartZeit >= #" + Microsoft.VisualBasic.Strings.Format(DateFromTo.StartingDate, "yyyy.MM.dd HH:mm") + "# AND StartZeit < #" + Microsoft.VisualBasic.Strings.Format(DateFromTo.EndingDate, "yyyy.MM.dd HH:mm") + "#";

                    // An empty range disables both record buttons and clears the detail text,
                    // since there is no row to act on.
                    if (dv_EPG.Count <= 0)
                    {
                        btn_EPG_RecordStart.Enabled = false;
                        btn_Timer_Record.Enabled = false;
                        rtf_AktuellerEPG.Text = "";
                    }
                }

                CheckDate(sender, e);
            }
            catch (System.Exception ex)
            {
                // The failure is logged, and an empty guide replaces the one of the channel left,
                // which must neither be shown nor saved as this channel's guide.
                ThreadLog("EPG: " + ex.Message);
                m_dt_EPG = Settings.CreateEPGDataTable();
                dv_EPG = new System.Data.DataView(m_dt_EPG);
                dgv_EPGList.DataSource = dv_EPG;
                btn_EPG_RecordStart.Enabled = false;
                btn_Timer_Record.Enabled = false;
                rtf_AktuellerEPG.Text = "";
                lbl_Info_Von.Text = string.Empty;
                lbl_Info_Bis.Text = string.Empty;
                lbl_Info_Dauer.Text = string.Empty;
            }
        }

        public void Tv_SenderMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Zaps to a channel node. If a live stream is running for the current box, VLCisRunning is
        /// cleared on the first matching m_dt_Dbox row and FileOperation.WaitM(600) runs before the
        /// zap. After the zap the stream is started again through Ll_LiveViewLinkClicked.
        /// </summary>
        public void Tv_SenderNodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            System.Data.DataRow[] drDbox;
            bool bStreamWasRunning;
            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.AndObject(Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectNotEqual(e.Node.Tag, string.Empty, false), Microsoft.VisualBasic.CompilerServices.Operators.NotObject(Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectEqual(e.Node.Tag, "uG-All", false)))))
            {
                drDbox = m_dt_Dbox.Select("IP = '" + Settings.AktuelleDBox + "' AND VLCisRunning");
                bStreamWasRunning = false;
                if (drDbox.Length > 0)
                {
                    bStreamWasRunning = true;
                    drDbox[0]["VLCisRunning"] = false;
                    FileOperation.WaitM(600);
                }

                // Every channel directly under a group gets icons 22 and 24 again, so afterwards
                // only the node zapped to carries Settings.ModeImageIndex.
                foreach (System.Windows.Forms.TreeNode Group in tv_Sender.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode Sender in Group.Nodes)
                    {
                        Sender.ImageIndex = 22;
                        Sender.SelectedImageIndex = 24;
                    }
                }

                HttpD.ZapTo(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(e.Node.Tag));
                e.Node.ImageIndex = Settings.ModeImageIndex;
                e.Node.SelectedImageIndex = Settings.ModeImageIndex;
                // Tv_SenderBeforeSelect reads this node to give its group the same icon.
                LastSelectedTVChannel = tv_Sender.SelectedNode;
                if (bStreamWasRunning)
                    Ll_LiveViewLinkClicked(null, null);
                drDbox = null;
            }
        }

        /// <summary>
        /// Runs while tv_Sender.SelectedNode is still the node being left, so m_dt_EPG and the file
        /// name built from its Tag still belong to that node. For group nodes it only sets the
        /// group icon and lets the selection proceed.
        /// </summary>
        public void Tv_SenderBeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.OrObject(Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectEqual(e.Node.Tag, string.Empty, false), Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectEqual(e.Node.Tag, "uG-All", false))))
            {
                // A group that contains the channel zapped to last takes that channel's icon for
                // both states, and any other group gets 22 and 24. Before the first zap, group
                // icons stay unchanged.
                if (LastSelectedTVChannel != null)
                {
                    if (e.Node.Nodes.Contains(LastSelectedTVChannel))
                    {
                        e.Node.ImageIndex = LastSelectedTVChannel.ImageIndex;
                        e.Node.SelectedImageIndex = LastSelectedTVChannel.ImageIndex;
                    }
                    else
                    {
                        e.Node.ImageIndex = 22;
                        e.Node.SelectedImageIndex = 24;
                    }
                }

                return;
            }

            // With no guide loaded yet, nothing is deleted or saved.
            if (m_dt_EPG == null)
                return;
            try
            {
                // A non-empty guide being left always deletes its old file, which is written anew
                // from m_dt_EPG only when cb_SaveEPG is checked. The new write time restarts the
                // freshness period checked in Tv_SenderAfterSelect, and detail text fetched
                // meanwhile is kept in the file. Errors are ignored, so the selection still
                // changes.
                if (m_dt_EPG.Rows.Count != 0 && tv_Sender.SelectedNode is object)
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(Settings.DataBaseZapDir, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Settings.AktuelleDBox + "-", tv_Sender.SelectedNode.Tag), ".xml")))))
                        System.IO.File.Delete(System.IO.Path.Combine(Settings.DataBaseZapDir, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Settings.AktuelleDBox + "-", tv_Sender.SelectedNode.Tag), ".xml"))));
                    if (cb_SaveEPG.Checked)
                        FileOperation.SaveTableToXML(System.IO.Path.Combine(Settings.DataBaseZapDir, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject("" + Settings.AktuelleDBox + "-", tv_Sender.SelectedNode.Tag), ".xml"))), m_dt_EPG);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Does nothing while the form is minimised. Otherwise it shows the selected row's start,
        /// end and duration, then its detail text in rtf_AktuellerEPG and as HTML in wb_EPG. The
        /// row index is checked against dv_EPG.Count because the grid and the view are read by the
        /// same index. CheckTimerButton runs at the end on every path past the minimised check.
        /// </summary>
        public void Dgv_EPGListSelectionChanged(object sender, System.EventArgs e)
        {
            if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                return;
            }

            if (dv_EPG.Count > 0 & dgv_EPGList.SelectedRows.Count > 0 && dgv_EPGList.SelectedRows[0].Index < dv_EPG.Count)
            {
                var uid = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EPGID"]);
                try
                {
                    lbl_Info_Von.Text = Microsoft.VisualBasic.Strings.Format(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["StartZeit"], "dd.MM.yyyy - HH:mm:ss");
                    lbl_Info_Bis.Text = Microsoft.VisualBasic.Strings.Format(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EndZeit"], "dd.MM.yyyy - HH:mm:ss");
                    lbl_Info_Dauer.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["Dauer"]);
                    // When the same event is selected again and its text is already shown, the
                    // details are neither fetched nor reformatted. EPGid holds the event shown
                    // last.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(EPGid, uid, false) == 0 && rtf_AktuellerEPG.Text.Length > 0)
                    {
                    }
                    else
                    {
                        EPGid = uid;
                        {
                            System.Data.DataRow[] EPGDataRows;
                            // Detail text that is missing, empty or shorter than 120 characters
                            // counts as incomplete. For example, 80 characters lead to a
                            // HttpD.GetDetailedEPGbyEventID call, while 500 are reused. Fetched
                            // text is written into every m_dt_EPG row with that EPGID, so later
                            // selections and the saved cache file reuse it.
                            if (dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EPGInfo"].Equals(System.DBNull.Value) || Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EPGInfo"], string.Empty, false) || Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectLess(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EPGInfo"], null, "Length", new object[] {}, null, null, null), 120, false))
                            {
                                uid = HttpD.GetDetailedEPGbyEventID(EPGid);
                                EPGDataRows = m_dt_EPG.Select("EPGID = '" + EPGid + "'");
                                {
                                    var rowEnumerator = EPGDataRows.GetEnumerator();
                                    while (rowEnumerator.MoveNext())
                                    {
                                        System.Data.DataRow row = (System.Data.DataRow)rowEnumerator.Current;
                                        row["EPGInfo"] = uid;
                                    }
                                }
                            }
                            else
                            {
                                // Cached text comes from the first table row with this event id.
                                // From here on uid holds the detail text, not the id.
                                uid = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(m_dt_EPG.Select("EPGID = '" + EPGid + "'")[0]["EPGInfo"]);
                            }
                        }

                        // Character code 138 marks line breaks in the detail text; turning it into
                        // '\n' lets the split below separate the lines.
                        rtf_AktuellerEPG.Text = uid.Replace(Microsoft.VisualBasic.Strings.Chr(138), '\n');

                        var EPGDetailedParts = rtf_AktuellerEPG.Text.Split('\n');
                        var msEPGDetailed = "<!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"><html><head><meta content=\"text/html; charset=ISO-8859-1\" http-equiv=\"\"content-type\"><title></title></head><body>";
                        if (EPGDetailedParts.Length > 0)
                        {
                            foreach (int i in System.Linq.Enumerable.Range(0, EPGDetailedParts.Length - 1 + 1))
                            {
                                switch (i)
                                {
                                    // The first line is the title. In the text box it is shown
                                    // bold, and in the HTML it becomes a link built from
                                    // tb_HTMLTargetEPG.Text followed by the title.
                                    case 0:
                                        {
                                            rtf_AktuellerEPG.Select(0, EPGDetailedParts[0].Length);
                                            rtf_AktuellerEPG.SelectionFont = new System.Drawing.Font(rtf_AktuellerEPG.SelectionFont, System.Drawing.FontStyle.Bold);
                                            var sHref = tb_HTMLTargetEPG.Text + EPGDetailedParts[i];
                                            msEPGDetailed += "<a target=\"_blank\" href=\"" + System.Net.WebUtility.HtmlEncode(sHref) + "\"><span style=\"font-weight: bold; font-size:" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(nud_EPGasHTMLFontSize.Value) + "%\">" + System.Net.WebUtility.HtmlEncode(EPGDetailedParts[i]) + "</span></a><br>";

                                            break;
                                        }

                                    case 1:
                                        {
                                            {
                                                // The selection starts at the newline after the
                                                // title, which is why its length has one extra
                                                // character.
                                                rtf_AktuellerEPG.Select(EPGDetailedParts[0].Length, EPGDetailedParts[1].Length + 1);
                                                rtf_AktuellerEPG.SelectionFont = new System.Drawing.Font(rtf_AktuellerEPG.SelectionFont, System.Drawing.FontStyle.Italic);
                                            }

                                            msEPGDetailed += "<span style=\"font-style: italic; font-size:" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(nud_EPGasHTMLFontSize.Value) + "%\">" + System.Net.WebUtility.HtmlEncode(EPGDetailedParts[i]) + "</span><br>";
                                            break;
                                        }

                                    default:
                                        {
                                            rtf_AktuellerEPG.Select(EPGDetailedParts[0].Length + EPGDetailedParts[1].Length + 1, rtf_AktuellerEPG.Text.Length - EPGDetailedParts[0].Length + EPGDetailedParts[1].Length);
                                            rtf_AktuellerEPG.SelectionFont = new System.Drawing.Font(rtf_AktuellerEPG.SelectionFont, System.Drawing.FontStyle.Regular);
                                            msEPGDetailed += "<span style=\"font-size:" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(nud_EPGasHTMLFontSize.Value) + "%\">" + System.Net.WebUtility.HtmlEncode(EPGDetailedParts[i]) + "</span><br>";
                                            break;
                                        }
                                }

                                // Collapses the selection to the start after each step, so no text
                                // stays highlighted.
                                rtf_AktuellerEPG.Select(0, 0);
                            }
                        }

                        msEPGDetailed += "</body></html>";
                        if (wb_EPG.IsHandleCreated)
                        {
                            wbShowHTML(wb_EPG, msEPGDetailed);
                        }
                        else
                        {
                            FileOperation.Wait(2);
                            wbShowHTML(wb_EPG, msEPGDetailed);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Any failure leaves both views empty rather than half formatted.
                    rtf_AktuellerEPG.Text = string.Empty;
                    wbShowHTML(wb_EPG, string.Empty);
                }
            }
            else
            {
                rtf_AktuellerEPG.Text = string.Empty;
                wbShowHTML(wb_EPG, string.Empty);
            }

            CheckTimerButton();
        }

        /// <summary>
        /// Process.Start hands the clicked link text to the shell, which opens it with the default
        /// handler.
        /// </summary>
        public void Rtf_AktuellerEPGLinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }

        /// <summary>
        /// Double-clicking a guide row prefers an immediate recording over a timer. With both
        /// buttons disabled it does nothing.
        /// </summary>
        public void Dgv_EPGListDoubleClick(object sender, System.EventArgs e)
        {
            if (dgv_EPGList.Rows.Count > 0)
            {
                if (btn_EPG_RecordStart.Enabled)
                {
                    btn_EPG_RecordStart.PerformClick();
                }
                else if (btn_Timer_Record.Enabled)
                {
                    btn_Timer_Record.PerformClick();
                }
            }
        }

        /// <summary>
        /// Saves the shown programme with the first filter as plain text from rtf_AktuellerEPG.
        /// With the second filter it saves XML built from HttpD.GetStreamInfo for the selected
        /// row's EPGID. The suggested name comes from Settings.GetValidFileName using the record
        /// name pattern, the current time, title, channel, box and episode line, inside
        /// tb_udrec_Optionen_Folder. With no channels or an empty guide it returns at once. Errors,
        /// such as having no selected row, are logged with their stack trace, and the dialog is
        /// disposed in finally.
        /// </summary>
        public void Ll_SaveEPGLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (m_dt_EPG is null)
            {
                return;
            }

            var saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            string FilePath = string.Empty;
            var AlreadyExist = false;
            saveFileDialog1.Title = "Speichere EPG in Datei:";
            saveFileDialog1.Filter = "Textdateien|*.txt|XML-Dateien|*.xml";
            saveFileDialog1.FilterIndex = 1;
            try
            {
                if (tv_Sender.Nodes.Count > 0 & m_dt_EPG.Rows.Count > 0)
                {
                    string sEpisode = "";
                    try
                    {
                        // Lines[1] throws when the text has fewer than two lines, and the episode
                        // then stays empty.
                        sEpisode = rtf_AktuellerEPG.Lines[1]; // Enthält ggf. die Episode
                    }
                    catch (System.Exception ex)
                    {
                    }

                    FilePath = System.IO.Path.Combine(tb_udrec_Optionen_Folder.Text, Settings.GetValidFileName(tb_RecordFileName.Text, System.DateTime.Now, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["Titel"]), tv_Sender.SelectedNode.Text, Settings.AktuelleDBox, sEpisode));
                    saveFileDialog1.FileName = FilePath;
                    saveFileDialog1.CheckPathExists = false;
                    // When the first check fails it is repeated with true and that result is kept
                    // in AlreadyExist. The cancel branch below relies on that value.
                    if (!FileOperation.CheckPathExist(FilePath, false))
                    {
                        AlreadyExist = FileOperation.CheckPathExist(FilePath, true);
                    }
                }
                else
                {
                    return;
                }

                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (saveFileDialog1.FilterIndex == 1)
                    {
                        // The chosen name may differ from the suggestion, so its path is checked
                        // with true again before writing.
                        FileOperation.CheckPathExist(saveFileDialog1.FileName, true);
                        rtf_AktuellerEPG.SaveFile(saveFileDialog1.FileName, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("Datei erstellt: {0}", saveFileDialog1.FileName);
                    }
                    else if (saveFileDialog1.FilterIndex == 2)
                    {
                        FileOperation.CheckPathExist(saveFileDialog1.FileName, true);
                        FileOperation.CreateEPGXML(HttpD.GetStreamInfo(Settings.AktuellerHTTP, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(dv_EPG[dgv_EPGList.SelectedRows[0].Index]["EPGID"])), saveFileDialog1.FileName);
                        if (cb_ShowDebugLog.Checked)
                            ThreadLog("Datei erstellt: {0}", saveFileDialog1.FileName);
                    }
                }
                else if (AlreadyExist && FileOperation.CheckPathExist(FilePath, false))
                {
                    // On cancel, the folder of the suggested path is removed only if it holds no
                    // files.
                    if (System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(FilePath)).Length == 0)
                    {
                        System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(FilePath));
                        ThreadLog("Verzeichnis gelöscht: {0}", System.IO.Path.GetDirectoryName(FilePath));
                    }
                }
            }
            catch (System.Exception ex)
            {
                ThreadLog(ex.Message + CRLF + ex.StackTrace);
            }
            finally
            {
                saveFileDialog1.Dispose();
                saveFileDialog1 = null;
            }
        }

        /// <summary>
        /// Colours programmes that overlap a timer of the current box, using dt_AllTimerList from
        /// Timer3SekTick. It acts only on column 0, takes the end from column 2 and also colours
        /// the title cell in column 1. For a show from 20:15 to 21:45, a timer from 20:00 to 22:00
        /// covers it fully and gets btn_ColorTimerFull's colour. A timer from 21:00 to 23:00 only
        /// overlaps and gets btn_ColorTimerPart's. In the filter, AND binds before OR.
        /// </summary>
        public void Dgv_EPGListCellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (dt_AllTimerList is null | !cb_ShowTimerEPG.Checked)
            {
                return;
            }

            if (e.ColumnIndex == 0 && e.Value is object)
            {
                System.DateTime Start = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(e.Value);
                // Invariant-culture strings match the way DataTable.Select parses #date# literals.
                string StartString = Start.ToString(System.Globalization.CultureInfo.InvariantCulture);
                System.DateTime Ende = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(dgv_EPGList[2, e.RowIndex].Value);
                var EndString = Ende.ToString(System.Globalization.CultureInfo.InvariantCulture);
                System.Data.DataRow[] Rows = dt_AllTimerList.Select("DBoxIP = '" + Settings.AktuelleDBox + "' AND (Start >= #" + StartString + "# AND Start <=#" + EndString + "# OR  Ende >= #" + StartString + "# AND Start <=#" + EndString + "# )");
                if (Rows.Length > 0)
                {
                    if (dt_AllTimerList.Select("DBoxIP = '" + Settings.AktuelleDBox + "' AND (Start <= #" + StartString + "# AND  Ende >= #" + EndString + "#)").Length > 0)
                    {
                        e.CellStyle.BackColor = btn_ColorTimerFull.BackColor;
                        dgv_EPGList[1, e.RowIndex].Style.BackColor = e.CellStyle.BackColor;
                    }
                    else
                    {
                        e.CellStyle.BackColor = btn_ColorTimerPart.BackColor;
                        dgv_EPGList[1, e.RowIndex].Style.BackColor = e.CellStyle.BackColor;
                    }
                }
                else
                {
                    // Without overlap the stored colour of the title cell is reset, so a timer
                    // removed since the last pass no longer marks it.
                    dgv_EPGList[1, e.RowIndex].Style.BackColor = dgv_EPGList.DefaultCellStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// Applies the same timer colouring as Dgv_EPGListCellFormatting to dgv_MG_StartSendung,
        /// whose column 2 likewise holds the end time.
        /// </summary>
        public void Dgv_MG_StartSendungCellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (dt_AllTimerList is null | !cb_ShowTimerEPG.Checked)
            {
                return;
            }

            if (e.ColumnIndex == 0 && e.Value is object)
            {
                System.DateTime Start = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(e.Value);
                string StartString = Start.ToString(System.Globalization.CultureInfo.InvariantCulture);
                System.DateTime Ende = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(dgv_MG_StartSendung[2, e.RowIndex].Value);
                var EndString = Ende.ToString(System.Globalization.CultureInfo.InvariantCulture);
                System.Data.DataRow[] Rows = dt_AllTimerList.Select("DBoxIP = '" + Settings.AktuelleDBox + "' AND (Start >= #" + StartString + "# AND Start <=#" + EndString + "# OR  Ende >= #" + StartString + "# AND Start <=#" + EndString + "# )");
                if (Rows.Length > 0)
                {
                    if (dt_AllTimerList.Select("DBoxIP = '" + Settings.AktuelleDBox + "' AND (Start <= #" + StartString + "# AND  Ende >= #" + EndString + "#)").Length > 0)
                    {
                        e.CellStyle.BackColor = btn_ColorTimerFull.BackColor;
                        dgv_MG_StartSendung[1, e.RowIndex].Style.BackColor = e.CellStyle.BackColor;
                    }
                    else
                    {
                        e.CellStyle.BackColor = btn_ColorTimerPart.BackColor;
                        dgv_MG_StartSendung[1, e.RowIndex].Style.BackColor = e.CellStyle.BackColor;
                    }
                }
                else
                {
                    dgv_MG_StartSendung[1, e.RowIndex].Style.BackColor = dgv_MG_StartSendung.DefaultCellStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// Runs once each time it is enabled. It switches itself off, rebuilds dt_AllTimerList and
        /// its view sorted by Start, then refreshes both grids so the formatting handlers recolour
        /// them. tsmi_TimerRefresh is enabled again at the end.
        /// </summary>
        public void Timer3SekTick(object sender, System.EventArgs e)
        {
            timer3Sek.Enabled = false;
            dt_AllTimerList = CreateAllTimerList();
            dv_AllTimerList = new System.Data.DataView(dt_AllTimerList);
            dv_AllTimerList.Sort = "Start ASC";
            dgv_EPGList.Refresh();
            dgv_MG_StartSendung.Refresh();
            tsmi_TimerRefresh.Enabled = true;
        }

        public void Cb_SaveEPGCheckedChanged(object sender, System.EventArgs e)
        {
            // The discard field can be edited only while the sender box is checked; the Checked
            // property is read by late binding.
            nud_EPGDiscardAfter.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "checked", new object[] {}, null, null, null));
        }

        public void Cb_ShowTimerEPGCheckedChanged(object sender, System.EventArgs e)
        {
            // Checking the box starts timer3Sek, which loads the timer list used for the
            // colouring, and the colour buttons and tsmi_Timer follow the same state. If
            // tsmi_Timer is still checked but now disabled, it is passed on to Tsmi_TimeClick.
            timer3Sek.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[] {}, null, null, null));
            btn_ColorTimerFull.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[] {}, null, null, null));
            btn_ColorTimerPart.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[] {}, null, null, null));
            btn_EPGTimerStd.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[] {}, null, null, null));
            tsmi_Timer.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[] {}, null, null, null));
            if (tsmi_Timer.Checked & !tsmi_Timer.Enabled)
            {
                Tsmi_TimeClick(null, null);
            }
        }

        public void Btn_ColorTimerFullClick(object sender, System.EventArgs e)
        {
            // The colour lives only as the button's BackColor, which the cell formatting handlers
            // read. Refresh repaints the form so the grids pick up the new colour.
            cd_TimerColor.Color = btn_ColorTimerFull.BackColor;
            if (cd_TimerColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                btn_ColorTimerFull.BackColor = cd_TimerColor.Color;
                this.Refresh();
            }
        }

        public void Btn_ColorTimerPartClick(object sender, System.EventArgs e)
        {
            // Same as for fully covered programmes, but for programmes a timer covers only in
            // part.
            cd_TimerColor.Color = btn_ColorTimerPart.BackColor;
            if (cd_TimerColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                btn_ColorTimerPart.BackColor = cd_TimerColor.Color;
                this.Refresh();
            }
        }

        public void Btn_EPGTimerStdClick(object sender, System.EventArgs e)
        {
            // Restores the default pair: LightYellow for partly covered and MistyRose for fully
            // covered programmes.
            btn_ColorTimerPart.BackColor = System.Drawing.Color.LightYellow;
            btn_ColorTimerFull.BackColor = System.Drawing.Color.MistyRose;
            this.Refresh();
        }
    }
}
