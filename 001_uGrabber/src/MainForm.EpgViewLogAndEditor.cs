/*
 * Event handlers for the main form that keep the EPG view, channel logos, a bouquet blacklist, the
 * log list, a plain-text editor and an FTP connection in step with the user's clicks. The selected
 * channel node's Tag is the shared key: it names the cached XML file that is deleted before a
 * reload and the JPG logo file that is copied and shown. A right-click on a group node stores that
 * node in the context menu's Tag, and the menu handlers read it back. The blacklist is a
 * semicolon-separated string in the config under section "Optionen" and key "BouquetBlackList-"
 * plus the current box, and each change to it reloads through the load button. The remaining
 * handlers copy or save the log lines, save editor text with bare line feeds, and read, ping or
 * abort the FTP session.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Net.Sockets;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using BytesRoad.Net.Ftp;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using u_Grabber;
using u_Grabber.Org.Mentalis.Files;

namespace u_Grabber
{
    public partial class MainForm : Form
    {
        public void Slbl_EPGQuelleDoubleClick(object sender, System.EventArgs e)
        {
            // Reloads the EPG of the selected channel by deleting its cached XML file and running
            // the tree's selection handler again. A null sender lets other code force this even
            // when the source label does not read "XML", because the check uses a
            // non-short-circuit "or".
            try
            {
                // Datei löschen wenn quelle XML am Gerätenamen festzustellen

                if (Operators.CompareString(slbl_EPGQuelle.Text, "XML", false) == 0 | sender == null)
                {
                    if (!Information.IsNothing(dgv_EPGList))
                    {
                        string LoadXMLFile;

                        // Cache file is DataBaseZapDir plus current box, a dash, the node Tag and
                        // ".xml"; for example box "box1" and Tag "123" give "box1-123.xml".
                        LoadXMLFile = Path.Combine(Settings.DataBaseZapDir, Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Settings.AktuelleDBox + "-", tv_Sender.SelectedNode.Tag), ".xml")));

                        if (File.Exists(LoadXMLFile))
                        {
                            File.Delete(LoadXMLFile);
                        }

                        // Passing a null sender and the same node repeats the selection for that
                        // channel, now without the deleted cache file.
                        Tv_SenderAfterSelect(null, new TreeViewEventArgs(tv_Sender.SelectedNode));
                    }
                }
            }

            catch (Exception ex)
            {
                // The VB error-object calls wrap the logging so that Err is set while the error is
                // written to the log and cleared afterwards.
                ProjectData.SetProjectError(ex);
                ThreadLog("Fehler beim aktualisieren des EPG!");
                ThreadLog("Meldung: {0}", ex.Message);
                ThreadLog(ex.StackTrace);
                ProjectData.ClearProjectError();
            }
        }

        public void Pb_SenderLogoDoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Copies a user-chosen JPG into the logo folder as "<node Tag>.jpg" and shows it
                // right away. An existing logo is replaced only after the user answers Yes.
                using (OpenFileDialog ofd_Pic = new OpenFileDialog())
                {

                    ofd_Pic.Filter = "JPG-Dateien|*.jpg";
                    ofd_Pic.FilterIndex = 0;
                    ofd_Pic.Multiselect = false;


                    // Without a selected channel there is no Tag to name the file, so the dialog
                    // is not opened.
                    if (tv_Sender.Nodes.Count > 0 && tv_Sender.SelectedNode != null)
                    {
                        ofd_Pic.Title = string.Format("Senderlogo für {0}({1}) auswählen", tv_Sender.SelectedNode.Text, tv_Sender.SelectedNode.Tag);

                        if (ofd_Pic.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists(Settings.DataBaseLogoDir))
                            {
                                Directory.CreateDirectory(Settings.DataBaseLogoDir);
                            }

                            if (!File.Exists(Path.Combine(Settings.DataBaseLogoDir, Conversions.ToString(Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg")))))
                            {
                                File.Copy(ofd_Pic.FileName, Path.Combine(Settings.DataBaseLogoDir, Conversions.ToString(Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg"))));
                            }
                            else if (MessageBox.Show("Datei existiert schon. Überschreiben?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                File.Copy(ofd_Pic.FileName, Path.Combine(Settings.DataBaseLogoDir, Conversions.ToString(Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg"))), true);
                            }

                            // Runs whether or not the copy happened, so after a declined overwrite
                            // the existing logo is shown.
                            if (File.Exists(Path.Combine(Settings.DataBaseLogoDir, Conversions.ToString(Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg")))))
                            {
                                pb_SenderLogo.ImageLocation = Path.Combine(Settings.DataBaseLogoDir, Conversions.ToString(Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg")));
                                pb_SenderLogo.Load();
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog("Logos: Fehler beim kopieren: {0}{1}{2}", ex.Message, CRLF, ex.StackTrace);
                ProjectData.ClearProjectError();
            }
        }

        public void Cb_ShowLogoCheckedChanged(object sender, System.EventArgs e)
        {
            // Reads Checked through late binding, so any sender that has a Checked property can
            // drive the logo's visibility.
            pb_SenderLogo.Visible = Conversions.ToBoolean(NewLateBinding.LateGet(sender, null, "Checked", new object[] { }, null, null, null));

            // A logo is looked up only while the box is checked and a channel is selected. If the
            // logo folder is missing, the picture is left as it was.
            if (tv_Sender.Nodes.Count > 0 && tv_Sender.SelectedNode != null && cb_ShowLogo.Checked)
            {
                if (Directory.Exists(Settings.DataBaseLogoDir))
                {
                    if (File.Exists(Path.Combine(Settings.DataBaseLogoDir, Conversions.ToString(Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg")))))
                    {
                        pb_SenderLogo.ImageLocation = Path.Combine(Settings.DataBaseLogoDir, Conversions.ToString(Operators.ConcatenateObject(tv_Sender.SelectedNode.Tag, ".jpg")));
                        pb_SenderLogo.Load();
                    }
                    else
                    {
                        // A channel without its own "<Tag>.jpg" shows the placeholder image
                        // instead of the previous channel's logo.
                        pb_SenderLogo.Image = NoLogoImage;
                    }
                }
            }
            else if (tv_Sender.Nodes.Count == 0)
            {
                // An empty channel tree clears the picture completely.
                pb_SenderLogo.Image = null;
            }


        }

        public void Rtf_AktuellerEPGTextChanged(RichTextBox rtb)
        {
            // The HTML head built here is normally not kept: wbShowHTML assigns the whole string to
            // Body.InnerHtml of about:blank, so only the parsed body markup shows.
            string HTMLEPG = "<!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"><html><head><meta content=\"text/html; charset=ISO-8859-1\" http-equiv=\"\"content-type\"><title></title></head><body>";
            int _loopTo = rtb.Lines.Length - 1;
            for (int loop = 0; loop <= _loopTo; loop++)
            {
                switch (loop)
                {
                    case 0: // Sendername
                        HTMLEPG = HTMLEPG + "<a target=\"_blank\" href=\"" + System.Net.WebUtility.HtmlEncode(tb_HTMLTargetEPG.Text + rtb.Lines[loop]) + "\"><span style=\"font-weight: bold;\">" + System.Net.WebUtility.HtmlEncode(rtf_AktuellerEPG.Lines[loop]) + "</span></a><br>";
                        break;
                    case 1: // Startzeit
                        HTMLEPG = HTMLEPG + "<span style=\"font-style: italic;\">" + System.Net.WebUtility.HtmlEncode(rtb.Lines[loop]) + "</span><br>";
                        break;
                    default:
                        HTMLEPG = HTMLEPG + System.Net.WebUtility.HtmlEncode(rtb.Lines[loop]) + "<br>";
                        break;
                }
            }

            HTMLEPG = HTMLEPG + "</body></html>";
            wbShowHTML(wb_EPG, HTMLEPG);
        }

        private void wbShowHTML(WebBrowser wb, string HtmlText)
        {
            // Mono has no browser engine: no document ever loads, so the HTML view stays empty.
            if (Type.GetType("Mono.Runtime") != null) return;
            // Navigates only when the browser is not already on about:blank, so repeated updates
            // reuse the loaded page and just swap its body.
            if (wb.Url == null || wb.Url.AbsoluteUri != "about:blank")
            {
                wb.Navigate("about:blank");
                FileOperation.Wait(1);
                Application.DoEvents();
            }

            // The navigation above, the short wait and DoEvents give about:blank time to load. If it
            // has not loaded yet, the whole text is set as the document instead.
            if (wb.Document == null || wb.Document.Body == null)
                wb.DocumentText = HtmlText;
            else
                wb.Document.Body.InnerHtml = HtmlText;
        }

        /// <summary>
        /// Stops the embedded browser from opening its own window and hands the clicked link's href
        /// to Process.Start, which opens it with the system's default handler.
        /// </summary>
        public void Wb_EPGNewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Process.Start(wb_EPG.Document.ActiveElement.GetAttribute("href"));
        }

        public void Cb_ShowEPGasHTMLCheckedChanged(object sender, System.EventArgs e)
        {
            // Exactly one of the two EPG views is visible at any time: the rich text box when
            // unchecked, the browser when checked.
            CheckBox cb = (CheckBox)sender;

            rtf_AktuellerEPG.Visible = !cb.Checked;

            wb_EPG.Visible = cb.Checked;
        }



        /// <summary>
        /// Convert.ToInt32 rounds the decimal spinner value to the nearest integer, with halves
        /// going to the even neighbour.
        /// </summary>
        public void Nud_SetDayStartValueChanged(object sender, System.EventArgs e)
        {
            //// DATEFROM ersatz
            DateFromTo.StartDayTime = Convert.ToInt32(nud_SetDayStart.Value);
        }

        /// <summary>
        /// Rebuilds the dynamic part of the channel-tree menu each time it opens. Items at index 0
        /// and 1 are fixed, and every item from index 2 on is a "remove from blacklist" entry from
        /// the previous opening. The loop runs backwards so RemoveAt does not shift items that are
        /// still to be visited, and the Click handler is detached before removal.
        /// </summary>
        public void Cms_ChannelTreeOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //necessary cleanup
            for (int i = cms_ChannelTree.Items.Count - 1; i >= 0; i += -1)
            {
                if (i > 1)
                {
                    cms_ChannelTree.Items[i].Click -= RemoveFromBlacklist;
                    cms_ChannelTree.Items.RemoveAt(i);
                }
            }

            //build the context menu...
            TreeNode LastSelectedTVGroup = (TreeNode)cms_ChannelTree.Tag;

            // The group comes from the menu's Tag, which the right-click handler sets before
            // showing the menu.
            cms_ChannelTree.Items[0].Text = string.Format("Bouquet '{0}' ausblenden", LastSelectedTVGroup.Text);
            // Hiding is offered only when the group does not hold the last selected channel and is
            // not the "uG-All" group.
            cms_ChannelTree.Items[0].Enabled = (!LastSelectedTVGroup.Nodes.Contains(LastSelectedTVChannel) & !Conversions.ToBoolean(Operators.CompareObjectEqual(LastSelectedTVGroup.Tag, "uG-All", false)));

            List<string> BouquetBlackList = new List<string>();
            // Split with RemoveEmptyEntries drops the empty piece after the trailing semicolon:
            // "News;Kids;" gives News and Kids, and sorting shows Kids before News.
            BouquetBlackList.AddRange(config.ReadString("Optionen", "BouquetBlackList-" + Settings.AktuelleDBox, "").Split(new char[] {
                    ';'
                }, StringSplitOptions.RemoveEmptyEntries));

            BouquetBlackList.Sort();

            foreach (string tvBouquet in BouquetBlackList)
            {
                ToolStripItem MenuItem = cms_ChannelTree.Items.Add(string.Format("Entferne '{0}' aus Blacklist", tvBouquet));
                MenuItem.Image = il_Icon_1.Images[21];
                MenuItem.Click += RemoveFromBlacklist;
                // The bouquet name is kept in Tag so RemoveFromBlacklist knows which entry to
                // drop.
                MenuItem.Tag = tvBouquet;
            }
        }

        public void Cms_ChannelTreeOpened(object sender, System.EventArgs e)
        {
        }

        public void Tv_SenderNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if ((e.Button == MouseButtons.Right))
            {
                // Only nodes with no Tag or the "uG-All" Tag open the menu; nodes with other Tags
                // are the channels whose Tag names their files.
                if (e.Node.Tag == null || e.Node.Tag.ToString() == "uG-All")
                {
                    cms_ChannelTree.Tag = e.Node;

                    cms_ChannelTree.Show(tv_Sender, e.Location);
                }
            }
        }

        /// <summary>
        /// Removes the group from the tree at once and appends its name plus a semicolon to the
        /// stored blacklist. An existing entry of the same name is not checked for, so a repeat
        /// adds a duplicate.
        /// </summary>
        public void BouquetNichtAnzeigenToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            TreeNode LastSelectedTVGroup = (TreeNode)cms_ChannelTree.Tag;
            LastSelectedTVGroup.Remove();

            // hinzufügen Blacklist
            config.Write("Optionen", "BouquetBlackList-" + Settings.AktuelleDBox, config.ReadString("Optionen", "BouquetBlackList-" + Settings.AktuelleDBox, "") + LastSelectedTVGroup.Text + ";");
        }

        public void AusgeblendeteBouquetsAnzeigenToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            // Deleting the key clears the whole blacklist, and the load button then rebuilds the
            // tree with every bouquet.
            config.DeleteKey("Optionen", "BouquetBlackList-" + Settings.AktuelleDBox);

            //Senderliste neu Laden
            tsbtn_LoadEPG.PerformClick();
        }

        /// <summary>
        /// Rewrites the blacklist without the clicked bouquet, then reloads the tree. The
        /// late-bound "tag" lookup resolves to Tag because VB late binding ignores case.
        /// List.Remove drops only the first match, so a duplicated name leaves one copy behind. For
        /// example "Kids;News;" minus Kids is written back as "News;".
        /// </summary>
        public void RemoveFromBlacklist(object Sender, EventArgs e)
        {
            List<string> BouquetBlackList = new List<string>();
            BouquetBlackList.AddRange(config.ReadString("Optionen", "BouquetBlackList-" + Settings.AktuelleDBox, "").Split(new char[] {
                    ';'
                }, StringSplitOptions.RemoveEmptyEntries));
            BouquetBlackList.Remove(Conversions.ToString(NewLateBinding.LateGet(Sender, null, "tag", new object[] { }, null, null, null)));

            var builder = new StringBuilder();

            foreach (string tbbitem in BouquetBlackList)
            {
                builder.Append(tbbitem);
                builder.Append(";");
            }

            config.Write("Optionen", "BouquetBlackList-" + Settings.AktuelleDBox, builder.ToString());

            tsbtn_LoadEPG.PerformClick();
        }
        /// <summary>
        /// Joins every log line with a newline each; inserting at the current length appends. The
        /// clipboard is written only when at least one line exists.
        /// </summary>
        public void Btn_Log_kopierenClick(object sender, System.EventArgs e)
        {
            string sLog = "";

            try
            {
                int _loopTo = lb_Log.Items.Count - 1;
                for (int i = 0; i <= _loopTo; i++)
                    sLog = sLog.Insert(sLog.Length, lb_Log.Items[i] + Environment.NewLine);

                if ((Operators.CompareString(sLog, "", false) != 0))
                    My.MyProject.Computer.Clipboard.SetText(sLog);
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog(ex.Message + CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
            }
        }


        public void Btn_Log_loeschenClick(object sender, System.EventArgs e)
        {
            lb_Log.Items.Clear();
        }

        /// <summary>
        /// Copies the selected log line to the clipboard and also shows it in a dialog; a
        /// double-click on empty space does nothing.
        /// </summary>
        public void Lb_LogDoubleClick(object sender, System.EventArgs e)
        {
            if (lb_Log.SelectedIndex != -1)
            {
                try
                {
                    My.MyProject.Computer.Clipboard.SetText(Conversions.ToString(lb_Log.SelectedItem));

                    InfoBox.ShowDialog("Informationen aus dem Log, die Information wurde auch in die Zwischenablage kopiert", "LOG-Info", Conversions.ToString(lb_Log.SelectedItem), InfoBoxIcons.InfoMessageIcon.Edit);

                }

                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
                    ProjectData.ClearProjectError();
                }
            }
        }

        public void Btn_log_speichernClick(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd_Save = new SaveFileDialog();
            sfd_Save.Title = "Speichere Log in Datei:";
            sfd_Save.Filter = "Logdateien|*.log";
            sfd_Save.FilterIndex = 1;
            // The suggested name sits in My Documents and carries the current time with "hh", a
            // 12-hour clock, so 14:05:09 becomes "020509".
            sfd_Save.FileName = Path.Combine(My.MyProject.Computer.FileSystem.SpecialDirectories.MyDocuments, Settings.GetValidFileName("u-Grabber-" + Strings.Format(DateTime.Now, "yyyyMMdd_hhmmss") + ".log"));

            if (sfd_Save.ShowDialog() == DialogResult.OK)
            {
                string sLog = string.Empty;

                try
                {
                    int _loopTo = lb_Log.Items.Count - 1;
                    for (int i = 0; i <= _loopTo; i++)
                        sLog = sLog.Insert(sLog.Length, lb_Log.Items[i] + Environment.NewLine);

                    // An empty log writes no file at all, even after the user confirmed a file
                    // name.
                    if ((Operators.CompareString(sLog, "", false) != 0))
                    {
                        // Opens with append set to false, so an existing file is overwritten, and
                        // the text is written in the system's default ANSI encoding.
                        StreamWriter logWriter = new StreamWriter(sfd_Save.FileName, false, System.Text.Encoding.Default);

                        logWriter.Write(sLog);
                        logWriter.Flush();
                        logWriter.Close();
                    }
                }

                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
                    ProjectData.ClearProjectError();
                }
            }
        }


        public void KopierenToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            rtf_UnixEdit.Copy();
        }

        public void EinfügenToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            if (My.MyProject.Computer.Clipboard.ContainsText())
            {
                // Writing the clipboard's text back replaces its contents with plain text only, so
                // Paste inserts no rich formatting. The font is reset to monospace afterwards.
                My.MyProject.Computer.Clipboard.SetText(My.MyProject.Computer.Clipboard.GetText());
                rtf_UnixEdit.Paste();
                rtf_UnixEdit.Font = new Font(FontFamily.GenericMonospace, 9f);
            }
        }

        public void AusschneidenToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            rtf_UnixEdit.Cut();
        }

        public void Rtf_UnixEditTextChanged(object sender, System.EventArgs e)
        {
            // Every edit, including a file load or the clear done by "Neu", sets the
            // unsaved-changes flag and resets the text colour to black.
            Settings.UnixTextChanged = true;
            rtf_UnixEdit.ForeColor = Color.Black;
        }

        public void ÖffnenToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            if (ofd_UnixEdit.ShowDialog() == DialogResult.OK)
            {
                // Clears the box before loading, so the editor holds only the file's text, read as
                // plain text.
                rtf_UnixEdit.Text = string.Empty;
                rtf_UnixEdit.LoadFile(ofd_UnixEdit.FileName, RichTextBoxStreamType.PlainText);
                ThreadLog("UnixEdit: Datei geladen - " + Path.GetFileName(ofd_UnixEdit.FileName));
            }
        }

        public void SpeichernToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            // Suggests the last opened file as the save target.
            sfd_UnixEdit.FileName = ofd_UnixEdit.FileName;

            if (sfd_UnixEdit.ShowDialog() == DialogResult.OK)
            {

                try
                {
                    using (StreamWriter Writer = new StreamWriter(sfd_UnixEdit.FileName))
                    {
                        // Each WriteLine then ends in a bare line feed, so the saved file has Unix
                        // line endings whatever the platform.
                        Writer.NewLine = "\n";

                        for (int i = 0, loopTo = rtf_UnixEdit.Text.Split(Conversions.ToChar(Environment.NewLine)).Length - 1; i <= loopTo; i++)
                            Writer.WriteLine(rtf_UnixEdit.Text.Split(Conversions.ToChar(Environment.NewLine))[i]);

                        Writer.Flush();
                        Writer.Close();
                    }
                    ThreadLog("UnixEdit: Datei gespeichert - " + Path.GetFileName(sfd_UnixEdit.FileName));
                }
                catch (Exception ex)
                {
                    ThreadLog("UnixEdit: Datei nicht gespeichert - " + ex.Message);
                }
            }
        }

        public void NeuToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            rtf_UnixEdit.Text = string.Empty;
        }

        //FTP Directory abframsen
        private string GetFTPDirectory(string rawstring = null)
        {
            try
            {
                string PWDString = "";
                if (Operators.CompareString(rawstring, null, false) == 0)
                {
                    PWDString = uFTPClient.SendCommand(FTPTimeOut, "PWD").RawString;
                }
                else
                {
                    PWDString = rawstring;
                }

                if (PWDString.StartsWith("257"))
                {
                    // A 257 PWD reply such as 257 "/var/tmp" is current directory gives /var/tmp,
                    // the text between the first two quotes.
                    return PWDString.Split('"')[1];
                }
                else
                {
                    // A reply that does not start with code 257 gives an empty string, as does any
                    // exception, which is also logged.
                    return string.Empty;
                }


            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog("FTPClient: " + ex.Message + CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a keep-alive ping on each timer tick, but only while connected. Failures are
        /// logged only when the debug-log box is checked.
        /// </summary>
        public void T_FTP_PingTick(object sender, EventArgs e)
        {
            try
            {
                //wenn der Client verbunden ist, dann pingen
                if (uFTPClient.IsConnected)
                {
                    uFTPClient.Ping(FTPTimeOut);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (cb_ShowDebugLog.Checked)
                {
                    ThreadLog("FTPClient: Ping: " + ex.Message + CRLF + ex.StackTrace);
                }

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Aborts the running FTP action within FTPTimeOut; any failure is written to the log
        /// instead of being thrown.
        /// </summary>
        public void FTPActionCancelClick(object sender, EventArgs e)
        {
            try
            {
                uFTPClient.Abort(FTPTimeOut);
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ThreadLog("FTPClient: " + ex.Message + CRLF + ex.StackTrace);
                ProjectData.ClearProjectError();
            }
        }
    }
}
