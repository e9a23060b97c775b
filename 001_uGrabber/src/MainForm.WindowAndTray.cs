// ReSharper disable All

namespace u_Grabber
{
    public partial class MainForm : System.Windows.Forms.Form
        {
            #region Community: Icon Bearbeiten  

            /// <summary>
            /// Imports the Win32 call that releases the icon handle made by GetHicon in CreateIcon.
            /// CreateIcon uses it only when the platform reports Win32NT.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern bool DestroyIcon(System.IntPtr hIcon);

            /// <summary>
            /// Imports the GDI+ release call that CreateIcon uses instead of DestroyIcon on every
            /// platform other than Win32NT.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("gdiplus.dll")]
            private static extern int GdipDisposeImage(System.IntPtr image);

            /// <summary>
            /// Community: Icon Bearbeiten
            /// </summary>
            public System.Drawing.Icon CreateIcon(System.Windows.Forms.ImageList il, int ListIconIndex)
            {
                // An empty image list never reaches the conversion and falls through to the form's
                // own icon. A ListIconIndex outside the list is not checked here. It fails inside
                // the try block and also ends in the form's icon.
                if (il.Images.Count > 0)
                {
                    try
                    {
                        // The cast assumes the stored image is a Bitmap. Any other image type
                        // throws here and is handled by the catch block.
                        System.Drawing.Bitmap MyBitmap = (System.Drawing.Bitmap)il.Images[ListIconIndex];

                        // The icon is built from an unmanaged icon handle. The bitmap is only
                        // needed to create that handle, so it can be disposed once the Icon holds
                        // its own copy; the handle itself is freed here (user32 on Windows, GDI+
                        // image under Mono).
                        System.IntPtr Hicon = MyBitmap.GetHicon();
                        // Clone must happen before the handle is released on the next line,
                        // because an Icon from FromHandle only wraps the handle it was given.
                        System.Drawing.Icon MyIcon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(Hicon).Clone();
                        // The platform test picks the release call. A system reporting Win32NT
                        // frees the handle through user32. Any other platform value goes through
                        // the GDI+ call instead.
                        if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT) DestroyIcon(Hicon); else GdipDisposeImage(Hicon);

                        MyBitmap.Dispose();
                        MyBitmap = null;
                        Hicon = default(System.IntPtr);
                        return MyIcon;
                    }
                    catch (System.Exception ex)
                    {
                        // The error is recorded in and then cleared from the Visual Basic
                        // runtime's error state. Any failure during the conversion, such as a bad
                        // index or a non-bitmap image, makes the method return the form's current
                        // icon instead of throwing.
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                        System.Drawing.Icon functionReturnValue = this.Icon;
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                        return functionReturnValue;
                    }
                }
                // Reached only when the image list is empty.
                return this.Icon;
            }

            #endregion

            #region TimerEPGWindow

            /// <summary>
            /// Ruft das AktuellerEPG-Fenster auf
            /// </summary>
            private void TimerChanged()
            {
                // Ties timer3Sek to the checkbox. Unchecking stops its ticks, and checking starts
                // them.
                this.timer3Sek.Enabled = this.cb_ShowTimerEPG.Checked;
            }
            #endregion

            #region Timerliste optimieren

            /// <summary>
            /// Merges the recording timers from two sources into one table with three columns
            /// (Start, Ende, DBoxIP). Box timers reported by HttpD come first, then the local
            /// timers from m_dt_Timer. Rows are appended as found, with no key and no duplicate
            /// check, so the same recording from both sources appears twice.
            /// </summary>
            private System.Data.DataTable CreateAllTimerList()
            {

                System.Data.DataTable dt = new System.Data.DataTable("TimerList");

                // Only the names containing "Start" or "Ende" become DateTime columns, and DBoxIP
                // becomes a string. Source values are converted to these column types when
                // assigned, and a value that cannot be converted throws.
                foreach (string strColumn in new[] { "Start", "Ende", "DBoxIP" })
                {
                    if ((strColumn.Contains("Start") || strColumn.Contains("Ende")))
                    {
                        dt.Columns.Add(strColumn, System.Type.GetType("System.DateTime"));
                    }
                    else
                    {
                        dt.Columns.Add(strColumn, System.Type.GetType("System.String"));
                    }
                }

                // Only box timers whose EventType equals the RECORD constant's name are taken. The
                // comparison is binary, so it is case-sensitive, and all other event types are
                // skipped.
                foreach (System.Data.DataRow dr in HttpD.GetTimerList(m_dt_Dbox).Rows)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(dr["EventType"], TimerConst.TimerType.RECORD.ToString(), false))
                    {
                        // Gewöhnlicher DBox Timer ( WindowsTV-Arri / Enigma )

                        System.Data.DataRow dr2 = dt.NewRow();
                        // The box's AlarmTime and StopTime fields are renamed to the common
                        // Start/Ende columns, so callers can treat both sources alike.
                        dr2["Start"] = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(dr["AlarmTime"]);
                        dr2["Ende"] = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(dr["StopTime"]);
                        dr2["DBoxIP"] = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(dr["DBoxIP"]);

                        dt.Rows.Add(dr2);
                    }
                }

                // Local timers qualify when TimerType contains "RR" or "RO". This is a
                // case-sensitive substring test, so any type string that merely contains one of
                // them also matches. Types such as PE or FI are left out.
                foreach (System.Data.DataRow dr in m_dt_Timer.Rows)
                {
                    if (dr["TimerType"].ToString().Contains("RR") || dr["TimerType"].ToString().Contains("RO"))
                    {
                        // RecTimer ( u!dRec )

                        System.Data.DataRow dr2 = dt.NewRow();
                        dr2["Start"] = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(dr["Start"]);
                        dr2["Ende"] = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(dr["Ende"]);
                        dr2["DBoxIP"] = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(dr["DBoxIP"]);
                        dt.Rows.Add(dr2);
                    }
                }

                // The table is built fresh on every call and is not cached in any field.
                return dt;
            }

            #endregion

            #region MainForm

            public void NotifyIcon1MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // The EPG grid's selection handler is detached while the window state changes.
                // Setting WindowState raises Resize, so MainFormResize runs between this line and
                // the re-attach below, with its own detach and attach of the same handler.
                dgv_EPGList.SelectionChanged -= Dgv_EPGListSelectionChanged;

                // The double click toggles the window state. A minimized window becomes Normal,
                // and a Normal or Maximized window is minimized. Any other state leaves the window
                // unchanged.
                if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                else if (this.WindowState == System.Windows.Forms.FormWindowState.Normal | this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }

                dgv_EPGList.SelectionChanged += Dgv_EPGListSelectionChanged;
            }

            public void MainFormStyleChanged(object sender, System.EventArgs e)
            {
            }

            /// <summary>
            /// Decides between tray mode and taskbar mode after every size or state change.
            /// </summary>
            public void MainFormResize(object sender, System.EventArgs e)
            {
                dgv_EPGList.SelectionChanged -= Dgv_EPGListSelectionChanged;

                // Tray mode needs both conditions: the window is minimized and cb_ShowInTray is
                // checked. The taskbar button is then hidden and the tray icon shows the form's
                // current icon. In every other case the taskbar button returns and the tray icon
                // is hidden.
                if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized & this.cb_ShowInTray.Checked)
                {
                    notifyIcon1.Icon = this.Icon;
                    this.ShowInTaskbar = false;
                    notifyIcon1.Visible = true;
                }
                else
                {
                    this.ShowInTaskbar = true;
                    notifyIcon1.Visible = false;
                }

                // While the window is minimized, the EPG selection handler stays detached. Any
                // non-minimized state attaches it again.
                if ((this.WindowState != System.Windows.Forms.FormWindowState.Minimized))
                {
                    dgv_EPGList.SelectionChanged += Dgv_EPGListSelectionChanged;
                }
            }

            public void MainFormResizeBegin(object sender, System.EventArgs e)
            {
            }

            public void MainFormResizeEnd(object sender, System.EventArgs e)
            {
            }

            public void MainFormActivated(object sender, System.EventArgs e)
            {
            }
            #endregion

            #region StatusbarAction

            /// <summary>
            /// The node's Tag holds a one-based page number for tc_Optionen. For example, Tag 5
            /// selects page 4.
            /// </summary>
            public void Tv_OptionenAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
            {
                // A Tag of zero or less marks a grouping node. Selection then moves to its first
                // child, which raises AfterSelect again, this time with the child's Tag.
                if (Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(tv_Optionen.SelectedNode.Tag) > 0)
                {
                    tc_Optionen.SelectedIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(tv_Optionen.SelectedNode.Tag) - 1;

                    if (tc_Optionen.SelectedIndex == 4)
                    {
                        // Page 4 holds the file-name settings. Its preview labels are rebuilt
                        // whenever it is opened. The null EventArgs is harmless because that
                        // handler does not read its arguments.
                        this.Tb_RecordFileNameTextChanged(sender, null);
                    }
                }
                else
                {
                    tv_Optionen.SelectedNode = tv_Optionen.SelectedNode.FirstNode;
                }

                this.Refresh();
            }

            /// <summary>
            /// Wenn der Tab3 aktiviert wird und TimerControl ausgewählt ist, dann soll
            /// der Tab3.SelectedIndex auf den TimerControl.TimerSelectedIndex erfolgen
            /// 
            /// Switch 0 = AktuelleSendung.        1 = EPG.    
            /// 2 = Einstellungen.              3 = DBoxInfo/Timer
            /// 4 = Aufnahme                    5 = LogListe
            /// 6 = Hilfe                       7 = Historie
            /// 8 = Shares                      9 = tp_TimerDetails
            /// 
            /// Switch 0 = Box                         1 = Uhr    
            /// 2 = EPG                              3 = Webif
            /// 4 = Enigma                           5 = Log
            /// 6 = Hilfe                            7 = COM-Port
            /// 8 = UnixShell                        9 = FTP
            /// 10 = FSW                             11 = Timer
            /// 12 = RecTimer                        13 = WakeUp
            /// 14 = NetConsole                      15 = tp_TimerDetails
            /// </summary>
            public void Tc_ControlSelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Maps the tc_Control tab to a page of tc_OpenUI. Tab 1, with a timer sub-tab
                // above 0, opens page 11 (1 + 10) and lets the timer handler adjust it. Tab 2,
                // with a database sub-tab above 0, is left entirely to the database handler. Tab 3
                // returns to the page last opened by one of the tool buttons. Every other tab,
                // including tab 1 with sub-tab 0, opens the tc_OpenUI page with the same index.
                if (tc_Control.SelectedIndex == 1 & tc_Timer.SelectedIndex > 0)
                {
                    this.tc_OpenUI.SelectedIndex = this.tc_Control.SelectedIndex + 10;

                    this.Tc_TimerSelectedIndexChanged(null, null);
                }
                else if (tc_Control.SelectedIndex == 2 & tc_Database.SelectedIndex > 0)
                {
                    this.Tc_DatabaseSelectedIndexChanged(null, null);
                }
                else if (tc_Control.SelectedIndex == 3)
                {
                    // LastSelectedIndex is set by the WebIF (3), Unix (8), COM port (7),
                    // NetConsole (14) and FTP (9) buttons. The FSW and log buttons leave it
                    // unchanged.
                    this.tc_OpenUI.SelectedIndex = this.LastSelectedIndex;
                }
                else
                {
                    this.tc_OpenUI.SelectedIndex = this.tc_Control.SelectedIndex;
                }

                // The search box is cleared on every tab change, whichever branch ran.
                tb_MG_Search.Text = string.Empty;
                this.Refresh();
            }

            public void Slbl_errorClick(object sender, System.EventArgs e)
            {
                // A click does something only while the error label shows text. It then switches
                // to the log pages and clears the label, so the next click does nothing until a
                // new error is shown.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.slbl_error.Text, string.Empty, false) != 0)
                {
                    // Setting tc_Control can raise its SelectedIndexChanged handler. Tab 5 falls
                    // into that handler's default branch, which also maps to page 5 and clears the
                    // search box.
                    this.tc_Control.SelectedIndex = 5;
                    tc_OpenUI.SelectedIndex = 5;
                    tp_OpenUI_6.Show();
                    this.slbl_error.Text = string.Empty;
                    this.slbl_error.ToolTipText = string.Empty;
                }
            }

            /// <summary>
            /// Webbrowser
            /// </summary>
            public void Btn_WebIFClick(object sender, System.EventArgs e)
            {
                // Nothing happens unless CheckBoxSelect returns true.
                if (CheckBoxSelect() != true)
                {
                    return;
                }

                tc_OpenUI.SelectedIndex = 3;
                tp_OpenUI_5.Show();
                // Stored so that returning to tc_Control tab 3 reopens the web interface page.
                LastSelectedIndex = 3;

                webBrowser1.Url = new System.Uri("http://" + Settings.AktuelleDBox);
                webBrowser1.Refresh();
            }

            /// <summary>
            /// Unix-Tab
            /// </summary>
            public void Btn_UNIXEditClick(object sender, System.EventArgs e)
            {
                // Page 8 is also remembered for tc_Control tab 3.
                tc_OpenUI.SelectedIndex = 8;
                this.LastSelectedIndex = 8;
                tp_OpenUI_9.Show();
            }

            /// <summary>
            /// FSW-Tab
            /// </summary>
            public void Btn_ShowFSWClick(object sender, System.EventArgs e)
            {
                // Unlike the other tool buttons, this does not update LastSelectedIndex. Tab 3
                // keeps returning to the previously remembered page.
                tc_OpenUI.SelectedIndex = 10;
                tp_OpenUI_11.Show();
            }

            /// <summary>
            /// LOG-Tab
            /// </summary>
            public void Btn_ShowLogClick(object sender, System.EventArgs e)
            {
                // LastSelectedIndex is not changed here either.
                tc_OpenUI.SelectedIndex = 5;
                tp_OpenUI_6.Show();
            }

            /// <summary>
            /// COM-Port
            /// </summary>
            public void Btn_ComPortClick(object sender, System.EventArgs e)
            {
                // Page 7 becomes the remembered page for tab 3.
                tc_OpenUI.SelectedIndex = 7;
                LastSelectedIndex = 7;
                tp_OpenUI_8.Show();
            }

            /// <summary>
            /// Netconsole
            /// </summary>
            public void Btn_NetconsoleClick(object sender, System.EventArgs e)
            {
                // Page 14 becomes the remembered page for tab 3.
                tc_OpenUI.SelectedIndex = 14;
                LastSelectedIndex = 14;
                tp_OpenUI_15.Show();
            }

            /// <summary>
            /// FTP-Client
            /// </summary>
            public void Btn_FTPClientClick(object sender, System.EventArgs e)
            {
                // Page 9 becomes the remembered page for tab 3.
                tc_OpenUI.SelectedIndex = 9;
                LastSelectedIndex = 9;
                tp_OpenUI_10.Show();
            }
            #endregion

            #region Community: Warn space left

            public void Cb_WarnSpaceLeftCheckedChanged(object sender, System.EventArgs e)
            {
                // The data-rate input can only be edited while the space warning is enabled.
                nud_tb_DataRate.Enabled = cb_WarnSpaceLeft.Checked;
            }

            #endregion

            #region Neue Namensvariablen: [Ergänzt v1.0.1.415]

            #region RecordNameDemo

            /// <summary>
            /// RecordNameDemo
            /// Result :
            /// lbl_ss_Dateiname.Text
            /// lbl_FileName_Preview.Text
            /// lbl_FileName_PreviewFB.Text
            /// </summary>
            public void Tb_RecordFileNameTextChanged(object sender, System.EventArgs e)
            {
                // The sanitized name is stored in lbl_ss_Dateiname first, because both preview
                // lines below read it from that label. UpdateFileName and UpdateFileNameFB also
                // read it later.
                lbl_ss_Dateiname.Text = Settings.GetValidFileName(tb_RecordFileName.Text);
                // Path.Combine joins the folder and the name. An empty folder yields the name
                // alone. A rooted name replaces the folder entirely.
                lbl_FileName_Preview.Text = System.IO.Path.Combine(tb_udrec_Optionen_Folder.Text, lbl_ss_Dateiname.Text);
                this.lbl_FileName_PreviewFB.Text = System.IO.Path.Combine(this.tb_udrec_Optionen_FolderFB.Text, lbl_ss_Dateiname.Text);
            }

            /// <summary>
            /// tb_RecordFileName.Text einfügen
            /// </summary>
            public void Lb_VariablenMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Double-clicking inserts only the part of the list item before its first tab; an
                // item without a tab is inserted whole. The caret is saved before Text is
                // replaced, because assigning Text resets the selection. Then it is moved past the
                // inserted token. For example, a caret at 5 and a 6-character token leave the
                // caret at 11. Changing the text raises TextChanged, which refreshes the previews.
                if (lb_Variablen.SelectedIndex > -1)
                {
                    string[] vars = Microsoft.VisualBasic.Strings.Split(lb_Variablen.SelectedItem.ToString(), "\t", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                    int Position = this.tb_RecordFileName.SelectionStart;
                    this.tb_RecordFileName.Text = this.tb_RecordFileName.Text.Insert(Position, vars[0]);
                    this.tb_RecordFileName.SelectionStart = Position + vars[0].Length;
                }
            }

            /// <summary>
            /// Show Popup
            /// </summary>
            public void Btn_VariablenShowClick(object sender, System.EventArgs e)
            {
                // A new popup hosting lb_Variablen is created on every click. When it closes,
                // PopClosed returns focus to the record file name box, so a double-clicked
                // variable can be followed by typing.
                PopupControl.Popup popup = new PopupControl.Popup(this.lb_Variablen);
                popup.AutoClose = true;
                popup.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(PopClosed);
                popup.Show(this.btn_VariablenShow);
            }

            /// <summary>
            /// Focus goes back to the file-name box after the variable popup closes.
            /// </summary>
            private void PopClosed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
            {
                this.tb_RecordFileName.Focus();
            }

            /// <summary>
            /// Closed handler for the post-processing popup. It returns focus to the arguments box
            /// instead.
            /// </summary>
            private void PopClosed2(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
            {
                this.tb_NBArguments.Focus();
            }
            #endregion

            #region Nachbearbeitung

            /// <summary>
            /// Nachbearbeitung :
            /// tb_NBArguments.Text einfügen
            /// </summary>
            public void Lb_VariablenNachbearbeitungMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Same insertion rule as the record-name list, applied to tb_NBArguments. The part
                // before the first tab goes in at the caret, and the caret moves past it.
                if (lb_VariablenNachbearbeitung.SelectedIndex > -1)
                {
                    string[] vars = Microsoft.VisualBasic.Strings.Split(lb_VariablenNachbearbeitung.SelectedItem.ToString(), "\t", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                    int Position = this.tb_NBArguments.SelectionStart;
                    this.tb_NBArguments.Text = this.tb_NBArguments.Text.Insert(Position, vars[0]);
                    this.tb_NBArguments.SelectionStart = Position + vars[0].Length;
                }
            }

            public void Btn_VariablenNachbearbeitungClick(object sender, System.EventArgs e)
            {
                // Hosts the post-processing variable list, and PopClosed2 returns focus to the
                // arguments box when it closes.
                PopupControl.Popup popup = new PopupControl.Popup(this.lb_VariablenNachbearbeitung);
                popup.AutoClose = true;
                popup.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(PopClosed2);
                popup.Show(this.btn_VariablenNachbearbeitung);
            }
            #endregion

            #endregion

            #region Records Pfad/Name Ändern [Ergänzt v1.0.1.415]

            /// <summary>
            /// Records Pfad/Name Ändern :  SetBetaData
            /// Result : this.lbl_FileName_Preview.Text
            /// </summary>
            public void UpdateFileName(string FolderPath)
            {
                // The FolderPath argument is not read. The folder comes from
                // tb_udrec_Optionen_Folder and the name from lbl_ss_Dateiname, so the result
                // depends on Tb_RecordFileNameTextChanged having filled that label.
                this.lbl_FileName_Preview.Text = System.IO.Path.Combine(this.tb_udrec_Optionen_Folder.Text, lbl_ss_Dateiname.Text);
            }

            /// <summary>
            /// Records Pfad/Name Ändern : SetBetaData
            /// Result : this.lbl_FileName_PreviewFB.Text
            /// </summary>
            public void UpdateFileNameFB(string FolderPath)
            {
                // Same as UpdateFileName but for the FB folder box. FolderPath is again not read.
                this.lbl_FileName_PreviewFB.Text = System.IO.Path.Combine(this.tb_udrec_Optionen_FolderFB.Text, lbl_ss_Dateiname.Text);
            }
            #endregion

            #region Timeoutvalue überarbeitet [0.8]

            /// <summary>
            /// overwrite HTTP Timeout Value 
            /// </summary>
            public void Nud_DBoxTimeOutValueChanged(object sender, System.EventArgs e)
            {
                // The same whole-number value goes both to Settings and straight to HttpD, so
                // later HTTP requests use it without a restart. Convert.ToInt32 rounds a
                // fractional decimal to the nearest even integer, so 2.5 gives 2.
                Settings.DBoxTimeOut = System.Convert.ToInt32(this.nud_DBoxTimeOut.Value);
                HttpD.HTTPGetTimeOut = System.Convert.ToInt32(this.nud_DBoxTimeOut.Value);
            }
            #endregion

            #region NachbearbeitungPXH [v0.8.0.3]

            public void Btn_PX_HelperClick(object sender, System.EventArgs e)
            {
                // The wizard is modal, and its fields are applied only when it closes with OK. It
                // is disposed afterwards in every case.
                frmPXWizard pxWizard = new frmPXWizard();
                if ((pxWizard.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                {
                    // textBox1 becomes the program path, and the other three fields build the
                    // argument string.
                    this.tb_NBPathProgram.Text = pxWizard.textBox1.Text;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // Each part is appended only when its field is non-empty. textBox2 gives -jar
                    // with a quoted path, textBox3 gives -ini with a quoted path, and textBox4 is
                    // added raw after its leading spaces are trimmed. For example, "a.jar", empty
                    // and "  -x" give: -jar "a.jar" -x. When textBox2 is empty and textBox3 is
                    // set, the result starts with a space.
                    if (pxWizard.textBox2.Text.Length > 0)
                    {
                        sb.AppendFormat("-jar \"{0}\"", pxWizard.textBox2.Text);
                    }

                    if (pxWizard.textBox3.Text.Length > 0)
                    {
                        sb.AppendFormat(" -ini \"{0}\"", pxWizard.textBox3.Text);
                    }

                    if (pxWizard.textBox4.Text.Length > 0)
                    {
                        sb.AppendFormat(" {0}", pxWizard.textBox4.Text.TrimStart(' '));
                    }

                    this.tb_NBArguments.Text = sb.ToString();
                }

                pxWizard.Dispose();
                pxWizard = null;
            }
            #endregion

            #region Timer-Tooltips und andere Änderungen

            /// <summary>
            /// Zeigt einen ToolTip mit Details eines Timers
            /// </summary>            
            public void Dgv_TimerCellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
            {
                // The tooltip is first turned off, and the grid's own cell tooltips are disabled
                // so they do not show alongside toolTip2.
                toolTip2.Active = false;
                this.dgv_Timer.ShowCellToolTips = false;

                // Header cells (RowIndex -1) and an empty timer table clear the tooltip instead.
                // Both conditions are evaluated because & does not short-circuit.
                if (m_dt_Timer.Rows.Count > 0 & e.RowIndex > -1)
                {
                    this.toolTip2.Active = true;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // Cell 5 holds the timer type code: RR (repeated), RO (single), PE (program
                    // start) or FI (function). Any other value gets the generic layout. Cells 1
                    // and 2 are start and end, and cell 7 is the box. The format puts cell 4 under
                    // Sender and cell 3 under Sendung.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(this.dgv_Timer.Rows[e.RowIndex].Cells[5].Value, "RR", false))
                    {
                        this.toolTip2.ToolTipTitle = "Timer: Wiederholte Aufnahme";
                        sb.AppendFormat("Start: {1}{0}Ende: {2}{0}{0}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[1].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[2].Value));
                        sb.AppendFormat("Sender: {2}{0}Sendung: {1}{0}DBox: {3}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[3].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[4].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[7].Value));
                    }
                    else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(this.dgv_Timer.Rows[e.RowIndex].Cells[5].Value, "RO", false))
                    {
                        this.toolTip2.ToolTipTitle = "Timer: Einmalige Aufnahme";
                        sb.AppendFormat("Start: {1}{0}Ende: {2}{0}{0}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[1].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[2].Value));
                        sb.AppendFormat("Sender: {2}{0}Sendung: {1}{0}DBox: {3}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[3].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[4].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[7].Value));
                    }
                    else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(this.dgv_Timer.Rows[e.RowIndex].Cells[5].Value, "PE", false))
                    {
                        this.toolTip2.ToolTipTitle = "Timer: Programmstart";
                        sb.AppendFormat("Start: {1}{0}{0}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[1].Value));
                        // For program timers, cell 3 is the program and cell 4 its argument. Cell
                        // 7 is passed but the format has no {3}, so it is ignored.
                        sb.AppendFormat("Programm: {1}{0}Argument: {2}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[3].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[4].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[7].Value));
                    }
                    else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(this.dgv_Timer.Rows[e.RowIndex].Cells[5].Value, "FI", false))
                    {
                        this.toolTip2.ToolTipTitle = "Timer: Funktion starten";
                        sb.AppendFormat("Start: {1}{0}{0}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[1].Value));
                        sb.AppendFormat("Funktion: {1}{0}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[3].Value));
                    }
                    else
                    {
                        this.toolTip2.ToolTipTitle = "Timer: unbekannt";
                        sb.AppendFormat("Start: {1}{0}Ende: {2}{0}{0}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[1].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[2].Value));
                        sb.AppendFormat("Sender: {2}{0}Sendung: {1}{0}DBox: {3}", CRLF, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[3].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[4].Value), System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this.dgv_Timer.Rows[e.RowIndex].Cells[7].Value));
                    }

                    // InitialDelay is in milliseconds, so the tooltip appears after two seconds.
                    // The text is set on the whole grid, so each cell entered replaces it.
                    this.toolTip2.InitialDelay = 2000;
                    this.toolTip2.SetToolTip(this.dgv_Timer, sb.ToString());
                    sb = null;
                }
                else
                {
                    this.toolTip2.SetToolTip(this.dgv_Timer, null);
                    this.toolTip2.Active = false;
                }
            }

            /// <summary>
            /// TooltipTitle Löschen
            /// </summary>            
            public void Dgv_TimerCellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
            {
                // Leaving any cell clears and disables the tooltip. The next cell's MouseEnter
                // re-enables it.
                this.toolTip2.SetToolTip(this.dgv_Timer, null);
                this.toolTip2.Active = false;
            }

            public void Dgv_TimerCellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
            {
                // The handler serves more than one grid. The sender decides which grid the column
                // 7 check applies to.
                System.Windows.Forms.DataGridView dgv = (System.Windows.Forms.DataGridView)sender;

                // Column 8 shows image 29 when checkbox column 6 of dgv_Timer in the same row is
                // true, and image 28 otherwise.
                if (e.ColumnIndex == 8)
                {
                    System.Windows.Forms.DataGridViewCheckBoxCell chk_Record1 = (System.Windows.Forms.DataGridViewCheckBoxCell)this.dgv_Timer[6, e.RowIndex];
                    if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(chk_Record1.Value) == true)
                    {
                        e.Value = this.il_Icon_1.Images[29];
                    }
                    else
                    {
                        e.Value = this.il_Icon_1.Images[28];
                    }
                }

                // In dgv_dbox, a column 7 cell still holding its default new-row image is shown as
                // image 30.
                if (e.ColumnIndex == 7 && dgv == this.dgv_dbox)
                {
                    System.Windows.Forms.DataGridViewImageCell img_Record1 = (System.Windows.Forms.DataGridViewImageCell)this.dgv_dbox[e.ColumnIndex, e.RowIndex];
                    if ((Equals(img_Record1.Value, img_Record1.DefaultNewRowValue)) == true)
                    {
                        e.Value = this.il_Icon_1.Images[30];
                    }
                }

                // This runs after the first column 8 block and tests the cell's stored Value, not
                // e.Value. A cell still holding its default new-row image therefore ends up with
                // image 30, overriding 28 or 29.
                if (e.ColumnIndex == 8)
                {
                    System.Windows.Forms.DataGridViewImageCell img_Record2 = (System.Windows.Forms.DataGridViewImageCell)this.dgv_Timer[e.ColumnIndex, e.RowIndex];
                    if ((Equals(img_Record2.Value, img_Record2.DefaultNewRowValue)) == true)
                    {
                        e.Value = this.il_Icon_1.Images[30];
                    }
                }
            }

            /// <summary>
            /// Records-Ordner öffnen
            /// </summary>
            public void Btn_LastRecordDirClick(object sender, System.EventArgs e)
            {
                // The folder is opened through Process.Start only if it exists. Otherwise the
                // click does nothing.
                if (System.IO.Directory.Exists(udrec.LastRecordDir) == true)
                {
                    System.Diagnostics.Process.Start(udrec.LastRecordDir);
                }
            }

            /// <summary>
            /// Checkbox darstellen DBox
            /// </summary>            
            public void Dt_DboxRowChanged(object Sender, System.Data.DataRowChangeEventArgs e)
            {
                // Writes the Record icon (29 for true, 28 for false) into grid column 7. It finds
                // the grid row from the row's position in its DataTable, so it relies on the grid
                // rows being in table order.
                if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(e.Row["Record"]) == true)
                {
                    this.dgv_dbox[7, e.Row.Table.Rows.IndexOf(e.Row)].Value = this.il_Icon_1.Images[29];
                }
                else
                {
                    this.dgv_dbox[7, e.Row.Table.Rows.IndexOf(e.Row)].Value = this.il_Icon_1.Images[28];
                }
            }

            #endregion

            #region Optionen Browser

            public void Cb_UseWgetOnHDCheckedChanged(object sender, System.EventArgs e)
            {
                // The cast assumes this handler is attached only to a CheckBox.
                m_UseWgetOnHD = ((System.Windows.Forms.CheckBox)sender).Checked;
            }

            #endregion

            #region ContextMenueTrayIcon [Ergänzt v1.0.1.415]

            public void Cms_Tray_WiederherstellenClick(object sender, System.EventArgs e)
            {
                // Reuses the tray double-click toggle. A window that is not minimized is minimized
                // by this item. The null MouseEventArgs is harmless because that handler does not
                // read it.
                NotifyIcon1MouseDoubleClick(sender, null);
            }

            public void Cms_Tray_RecordClick(object sender, System.EventArgs e)
            {
                // The tray entry just clicks the toolbar button, so recording starts through the
                // same code path.
                this.tsb_RecordStart.PerformClick();
            }

            public void Cms_Tray_StopClick(object sender, System.EventArgs e)
            {
                // Stopping is forwarded the same way, to the toolbar stop button.
                this.tsb_RecordStop.PerformClick();
            }

            /// <summary>
            /// Rebuilt each time the tray menu opens. The wake-up delete item stays visible while
            /// the minutes since LastStartUpTime, minus one, are below nud_Energie_Aufwachzeit. For
            /// example, 10 minutes after start with a value of 15 gives 9, which is below 15, so it
            /// is shown. At 16.5 minutes it gives 15.5, so it is hidden. The record and stop items
            /// mirror whether their toolbar buttons are enabled.
            /// </summary>
            public void Cms_TrayIconOpening(object sender, System.ComponentModel.CancelEventArgs e)
            {
                // Aufwachzeitpunkt löschen
                this.cms_Tray_AufwachzeitLöschen.Visible =
                    (System.DateTime.Now - LastStartUpTime).TotalMinutes - 1 < System.Convert.ToDouble(nud_Energie_Aufwachzeit.Value);

                // jetzt Herunterfahren
                this.cms_Tray_JetztHerunterfahren.Visible = chk_Energie_Standby.Checked;

                // Start Aufnahme
                this.cms_Tray_Record.Visible = tsb_RecordStart.Enabled;

                // Stop Aufnahme
                this.cms_Tray_Stop.Visible = this.tsb_RecordStop.Enabled;

                // Aktuelle DBox
                cms_tray_DBox.Text = "Aktuelle DBox: " + tscb_AktuellDBox.Text;
                // The DBox entry copies the current box name and the check button's image.
                cms_tray_DBox.Image = tsbtn_CheckBoxGui.Image;

                // Programme löschen und neu einlesen

                this.cms_Tray_ProgMenuItem.DropDownItems.Clear();

                // The program submenu is cleared and refilled from m_dt_Programs on every opening,
                // taking only rows whose Execute is not an empty string. Each item gets a newly
                // attached click handler.
                foreach (System.Data.DataRow Row in m_dt_Programs.Select("Execute <> ''"))
                {
                    System.Windows.Forms.ToolStripItem ToolBarButtonNB = this.cms_Tray_ProgMenuItem.DropDownItems.Add(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Row["Name"]));

                    // The row ID in Tag lets ProgrammItemClick identify which program was chosen.
                    ToolBarButtonNB.Tag = Row["ID"];
                    ToolBarButtonNB.ToolTipText = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Row["Execute"]);

                    // If the executable exists, its associated icon is shown. A missing file gets
                    // error.png, and its tooltip is replaced so the path is no longer shown.
                    if (System.IO.File.Exists(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Row["Execute"])))
                    {
                        ToolBarButtonNB.Image = System.Drawing.Icon.ExtractAssociatedIcon(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Row["Execute"])).ToBitmap();
                    }
                    else
                    {
                        ToolBarButtonNB.Image = this.il_Icon_1.Images["error.png"];
                        ToolBarButtonNB.ToolTipText = "Nicht Gefunden!";
                    }

                    ToolBarButtonNB.Click += ProgrammItemClick;
                }

                // The submenu is hidden when no program qualified.
                this.cms_Tray_ProgMenuItem.Visible = this.cms_Tray_ProgMenuItem.DropDownItems.Count > 0;
            }

            #endregion

            #region DBox Fernsteuerung

            /// <summary>
            /// DBox sperren 
            /// </summary>
            public void SperrenToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Sends the lock command through HttpD.RemoteControl.
                HttpD.RemoteControl(BoxOption.RemoteControl.@lock);
            }

            /// <summary>
            /// DBox entsperren 
            /// </summary>
            public void EntsperrenToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Sends the unlock command through HttpD.RemoteControl.
                HttpD.RemoteControl(BoxOption.RemoteControl.unlock);
            }

            /// <summary>
            /// Record an
            /// </summary>
            public void EinschaltenToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // The current record mode is queried first, and "start" is sent only if the box is
                // not already recording.
                if (!HttpD.GetRecordMode(Settings.AktuellerHTTP))
                {
                    HttpD.SetRecordMode(Settings.AktuellerHTTP, "start");
                }
            }

            /// <summary>
            /// Record aus
            /// </summary>
            public void AusschaltenToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Sends "stop" only when the box reports that it is recording.
                if (HttpD.GetRecordMode(Settings.AktuellerHTTP))
                {
                    HttpD.SetRecordMode(Settings.AktuellerHTTP, "stop");
                }
            }

            /// <summary>
            /// DBox auf TV
            /// </summary>
            public void TVToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // SetMode returns the mode after the change. The EPG is reloaded only if the box
                // confirms TV mode.
                if (HttpD.SetMode(Settings.AktuellerHTTP, BoxOption.Mode.tv) == BoxOption.Mode.tv)
                {
                    Btn_LoadEPGClick(sender, e);
                }
            }

            /// <summary>
            /// DBox auf Radio
            /// </summary>
            public void RadioToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Same as the TV item: the EPG is reloaded only if the box confirms radio mode.
                if (HttpD.SetMode(Settings.AktuellerHTTP, BoxOption.Mode.radio) == BoxOption.Mode.radio)
                {
                    Btn_LoadEPGClick(sender, e);
                }
            }

            /// <summary>
            /// Mode
            /// </summary>
            public void StatusToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Makes one playback-mode query and shows its text in an information box.
                System.Windows.Forms.MessageBox.Show("Die Box befindet sich im '" + HttpD.GetPlayBackMode(Settings.AktuellerHTTP).ToString() + "'-Mode", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            /// <summary>
            /// SPTS
            /// </summary>
            public void SPTSModeToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Switches the box's playback mode to SPTS through HttpD.SetPlayBackMode.
                HttpD.SetPlayBackMode(Settings.AktuellerHTTP, BoxOption.PlayBackMode.spts);
            }

            /// <summary>
            /// PES
            /// </summary>
            public void PESModeToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Switches the box's playback mode to PES through HttpD.SetPlayBackMode.
                HttpD.SetPlayBackMode(Settings.AktuellerHTTP, BoxOption.PlayBackMode.pes);
            }

            /// <summary>
            /// Restart
            /// </summary>
            public void NeustartenToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Sends the reboot command through HttpD.GenericControl.
                HttpD.GenericControl(Settings.AktuellerHTTP, "reboot");
            }

            /// <summary>
            /// Shutdown
            /// </summary>
            public void AusschaltenToolStripMenuItem1Click(object sender, System.EventArgs e)
            {
                // Sends the shutdown command through HttpD.GenericControl.
                HttpD.GenericControl(Settings.AktuellerHTTP, "shutdown");
            }

            /// <summary>
            /// Standby
            /// </summary>
            public void SoftStandbyToolStripMenuItemClick(object sender, System.EventArgs e)
            {
                // Toggles standby from the box's reply. A reply starting with "off" sends
                // standby?on. Otherwise the state is queried a second time, and a reply starting
                // with "on" sends standby?off. Any other reply sends nothing.
                if ((HttpD.GenericControl(Settings.AktuellerHTTP, "standby")).StartsWith("off"))
                {
                    HttpD.GenericControl(Settings.AktuellerHTTP, "standby?on");
                }
                else if ((HttpD.GenericControl(Settings.AktuellerHTTP, "standby")).StartsWith("on"))
                {
                    HttpD.GenericControl(Settings.AktuellerHTTP, "standby?off");
                }
            }
            #endregion

        }
}
