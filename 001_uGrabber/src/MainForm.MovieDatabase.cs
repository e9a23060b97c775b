/*
 * Keeps two DataTables behind the main form's database tabs. The first is a channel translation
 * table that maps guide sender names to a channel ID and stream PIDs; it is kept in an XML file,
 * refilled from HttpD's channel list, bound to a grid, and used to find the channel ID when a
 * guide broadcast is double-clicked for recording. The second is a recordings table that
 * CreateMovieDB loads and that Btn_DB_NeuClick and AddInfoToDatabase extend; each of these ends in
 * BindDB, which rebuilds the sender list, the broadcast grid and the detail controls. Selecting a
 * recording lists its files on disk, grouped by type, for playing in VLC or opening their folder.
 * User text in row filters goes through EscapeFilterValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace u_Grabber
{
    public partial class MainForm
    {
        /// <summary>
        /// Makes a value fit inside a quoted DataView filter literal by doubling single quotes, so
        /// O'Neil becomes O''Neil and the filter parser reads it back as O'Neil. Convert.ToString
        /// gives an empty string for null.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds a new translation table from HttpD.GetChannelList, with one entry per
        /// newline-separated line, and saves it to the XML file. BindChannel2ID then reloads the
        /// table from that file. The handler does nothing when CheckBoxSelect returns false.
        /// </summary>
        public void Btn_MG_ChannelName2ChannelIDClick(object sender, EventArgs e)
        {
            if (!CheckBoxSelect() == true)
                return;

            try
            {
                string result = string.Empty;
                string[] channels;
                result = HttpD.GetChannelList();

                channels = result.Split('\n');

                m_dt_MG_Name2ID = Settings.CreateSenderTable(channels);
                FileOperation.SaveTableToXML(Settings.DataBaseMGChannel2IDXML, m_dt_MG_Name2ID);

                BindChannel2ID();
            }
            catch (Exception ex)
            {
                // Network and file errors are only logged, so the handler always returns normally.
                ThreadLog(ex.Message + CRLF + ex.StackTrace);
            }
        }

        /// <summary>
        /// Binds the translation table to dgv_MG_Sender2EPGChannelID and dv_MG_Name2ID. It loads
        /// the table from XML when the file exists and otherwise starts with an empty table from
        /// Settings.CreateSenderTable. The eight grid columns are mapped by position, so the
        /// designer's column order must stay Name, ChannelID, vpid, apid1, apid2, apid3, vtxt, pmt.
        /// </summary>
        public void BindChannel2ID()
        {
            if (File.Exists(Settings.DataBaseMGChannel2IDXML) == true)
            {
                ThreadLog("Lade " + Path.GetFileName(Settings.DataBaseMGChannel2IDXML));
                // A fresh table with the sender schema is created first, so the load fills a new
                // table and not the one currently bound.
                m_dt_MG_Name2ID = Settings.CreateSenderTable();
                FileOperation.LoadTableFromXML(Settings.DataBaseMGChannel2IDXML, m_dt_MG_Name2ID);
                // Dgv_MG_StartSendungMouseDoubleClick uses dv_MG_Name2ID to look up channel IDs,
                // so the view must point at the same table that the grid edits.
                dv_MG_Name2ID.Table = m_dt_MG_Name2ID;
                dgv_MG_Sender2EPGChannelID.AutoGenerateColumns = false;

                dgv_MG_Sender2EPGChannelID.Columns[0].DataPropertyName = "Name";
                dgv_MG_Sender2EPGChannelID.Columns[1].DataPropertyName = "ChannelID";
                dgv_MG_Sender2EPGChannelID.Columns[2].DataPropertyName = "vpid";
                dgv_MG_Sender2EPGChannelID.Columns[3].DataPropertyName = "apid1";
                dgv_MG_Sender2EPGChannelID.Columns[4].DataPropertyName = "apid2";
                dgv_MG_Sender2EPGChannelID.Columns[5].DataPropertyName = "apid3";
                dgv_MG_Sender2EPGChannelID.Columns[6].DataPropertyName = "vtxt";
                dgv_MG_Sender2EPGChannelID.Columns[7].DataPropertyName = "pmt";
                dgv_MG_Sender2EPGChannelID.DataSource = m_dt_MG_Name2ID;

                try
                {
                    DataSet ds = m_dt_MG_Name2ID.DataSet;
                    DataSetHelper dsHelper = new DataSetHelper(ref ds);

                    // The sender combo is refilled with distinct Name values, so a name that
                    // appears twice in the table is offered once. Errors are ignored, and the
                    // combo keeps whatever items were added before the error.
                    this.cmb_DB_Neu_Sender.Items.Clear();
                    foreach (DataRow dr in dsHelper.SelectDistinct("Sender", m_dt_MG_Name2ID, "Name", "").Rows)
                    {
                        this.cmb_DB_Neu_Sender.Items.Add(dr["Name"]);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // With no XML file the grid gets an empty table and the sender combo is left
                // unchanged, because only the load branch refills it.
                m_dt_MG_Name2ID = Settings.CreateSenderTable();
                dv_MG_Name2ID.Table = m_dt_MG_Name2ID;
                dgv_MG_Sender2EPGChannelID.AutoGenerateColumns = false;

                dgv_MG_Sender2EPGChannelID.Columns[0].DataPropertyName = "Name";
                dgv_MG_Sender2EPGChannelID.Columns[1].DataPropertyName = "ChannelID";
                dgv_MG_Sender2EPGChannelID.Columns[2].DataPropertyName = "vpid";
                dgv_MG_Sender2EPGChannelID.Columns[3].DataPropertyName = "apid1";
                dgv_MG_Sender2EPGChannelID.Columns[4].DataPropertyName = "apid2";
                dgv_MG_Sender2EPGChannelID.Columns[5].DataPropertyName = "apid3";
                dgv_MG_Sender2EPGChannelID.Columns[6].DataPropertyName = "vtxt";
                dgv_MG_Sender2EPGChannelID.Columns[7].DataPropertyName = "pmt";
                dgv_MG_Sender2EPGChannelID.DataSource = m_dt_MG_Name2ID;
            }
        }

        /// <summary>
        /// Filters the guide table m_dt_MG to broadcasts whose Ende is later than now and whose
        /// Titel contains the search text. The distinct senders go into dgv_sender_mg, and the
        /// matching broadcasts are shown through dv_MG. Dates are written into the filter as
        /// #yyyy.MM.dd HH:mm# literals.
        /// </summary>
        public void Tb_MG_SearchTextChanged(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = this.m_dt_MG.DataSet;
                DataSetHelper dsHelper = new DataSetHelper(ref ds);
                dgv_sender_mg.AutoGenerateColumns = false;

                dgv_sender_mg.Columns[0].DataPropertyName = "Sender";
                dgv_sender_mg.DataSource = dsHelper.SelectDistinct("SenderlisteMG", this.m_dt_MG, "Sender", "Ende >  #" + Strings.Format(System.DateTime.Now, "yyyy.MM.dd HH:mm") + "# AND Titel LIKE '%" + EscapeFilterValue(tb_MG_Search.Text) + "%'");

                // When nothing matches, the last character is removed. Assigning Text raises
                // TextChanged again, so the handler runs again with the shorter text and keeps
                // trimming until a title matches or the box is empty. For example, typing
                // "Tatortx" when only "Tatort" titles exist falls back to "Tatort".
                if (((DataTable)dgv_sender_mg.DataSource).Rows.Count == 0)
                {
                    ThreadLog("Nichts gefunden");
                    if (tb_MG_Search.Text.Length > 1)
                    {
                        tb_MG_Search.Text = tb_MG_Search.Text.Remove((tb_MG_Search.Text.Length - 1), 1);
                        // Puts the caret at the end so the user keeps typing after the trimmed
                        // text.
                        tb_MG_Search.SelectionStart = tb_MG_Search.Text.Length;
                    }
                    else
                    {
                        tb_MG_Search.Text = string.Empty;
                    }
                    dgv_sender_mg.Columns[0].DataPropertyName = "Sender";
                    dgv_sender_mg.DataSource = dsHelper.SelectDistinct("SenderlisteMG", m_dt_MG, "Sender", "Ende >  #" + Strings.Format(DateTime.Now, "yyyy.MM.dd HH:mm") + "# AND Titel LIKE '%" + EscapeFilterValue(tb_MG_Search.Text) + "%'");
                }

                // Narrows the broadcast view to the first selected sender. If no sender row is
                // selected, SelectedRows[0] throws, the catch ends the handler, and dv_MG keeps
                // its earlier filter.
                this.dv_MG.RowFilter = "Sender = '" + EscapeFilterValue(dgv_sender_mg.SelectedRows[0].Cells[0].Value) + "' AND Ende >  #" + Strings.Format(System.DateTime.Now, "yyyy.MM.dd HH:mm") + "# AND Titel LIKE '%" + EscapeFilterValue(tb_MG_Search.Text) + "%'";
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the grid edits to XML and reloads them, so the grid shows exactly what was saved.
        /// </summary>
        public void Btn_MG_SaveChannelName2ChannelIDClick(object sender, EventArgs e)
        {
            FileOperation.SaveTableToXML(Settings.DataBaseMGChannel2IDXML, m_dt_MG_Name2ID);
            BindChannel2ID();
        }

        /// <summary>
        /// Fills MovieGuideMovie from the selected broadcast and sender, then starts recording
        /// through Btn_EPG_RecordStartClick. A row must be selected in both grids and
        /// CheckBoxSelect must return true.
        /// </summary>
        public void Dgv_MG_StartSendungMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if ((dgv_MG_StartSendung.SelectedRows.Count == 0) | (dgv_sender_mg.SelectedRows.Count == 0))
                return;

            if (CheckBoxSelect() == false)
                return;

            // Slots set in Daten: 0 and 1 are empty, 2 is the start cell, 4 comes from tb_MG_Ende
            // and 6 is the title cell. Slots 3 and 5 stay null. With the MGEpisode option on, "-"
            // and the episode text are appended, so "Tatort" with episode "12" gives "Tatort-12".
            string[] Daten = new string[7];
            if (config.ReadBoolean("Extra", "MGEpisode", false) == true)
            {
                Daten[6] = dgv_MG_StartSendung.SelectedRows[0].Cells[1].Value.ToString() + "-" + tb_MG_Episode.Text;
            }
            else
            {
                Daten[6] = dgv_MG_StartSendung.SelectedRows[0].Cells[1].Value.ToString();
            }

            Daten[2] = dgv_MG_StartSendung.SelectedRows[0].Cells[0].Value.ToString();
            Daten[4] = tb_MG_Ende.Text;
            MovieGuideMovie.Kanal = dgv_sender_mg.SelectedRows[0].Cells[0].Value.ToString();

            Daten[0] = string.Empty;

            // The channel ID comes from the first translation row whose Name exactly matches the
            // selected sender. If the table is empty or no row matches, ChannelID is set to an
            // empty string and a warning is logged, but the recording still starts.
            if (m_dt_MG_Name2ID.Rows.Count > 0)
            {
                // This filter stays on dv_MG_Name2ID after the handler returns. The grid is bound
                // to the table itself, so its rows are not narrowed.
                dv_MG_Name2ID.RowFilter = "Name = '" + EscapeFilterValue(dgv_sender_mg.SelectedRows[0].Cells[0].Value) + "'";

                if (dv_MG_Name2ID.Count > 0)
                {
                    MovieGuideMovie.ChannelID = Convert.ToString(dv_MG_Name2ID[0].Row["ChannelID"]);
                }
                else
                {
                    MovieGuideMovie.ChannelID = string.Empty;
                    ThreadLog("Warnung: Der Sender wurde nicht in der Übersetzungstabelle gefunden");
                }
            }
            else
            {
                ThreadLog("Warnung: Die Übersetzungstabelle ist leer!");
                MovieGuideMovie.ChannelID = string.Empty;
            }

            Daten[1] = string.Empty;

            MovieGuideMovie.Daten = Daten;

            // Record start is called directly with null EventArgs once MovieGuideMovie is fully
            // filled.
            Btn_EPG_RecordStartClick(sender, null);
        }

        /// <summary>
        /// On any database tab after the first, tc_OpenUI moves to the page ten past tc_Control's
        /// index and tp_OpenUI_13 is shown. On the first tab it uses tc_Control's own index and
        /// shows tp_OpenUI_4. For example, a tc_Control index of 2 gives page 12 or page 2.
        /// </summary>
        public void Tc_DatabaseSelectedIndexChanged(object sender, EventArgs e)
        {
            if (tc_Database.SelectedIndex > 0)
            {
                tc_OpenUI.SelectedIndex = tc_Control.SelectedIndex + 10;
                tp_OpenUI_13.Show();
            }
            else
            {
                tc_OpenUI.SelectedIndex = tc_Control.SelectedIndex;
                tp_OpenUI_4.Show();
            }
        }

        /// <summary>
        /// Starts from the empty schema returned by FileOperation.CreateDTFromMovieGuide, loads
        /// saved recordings from XML when Settings.DataBaseDBFound is true, and always finishes
        /// with BindDB.
        /// </summary>
        public void CreateMovieDB()
        {
            m_dt_DB = FileOperation.CreateDTFromMovieGuide();

            if (Settings.DataBaseDBFound == true)
            {
                // The selection handler is detached so Dgv_DB_StartSendungSelectionChanged does
                // not run while rows are loaded and deleted. It is reattached afterwards.
                this.dgv_DB_StartSendung.SelectionChanged -= Dgv_DB_StartSendungSelectionChanged;
                FileOperation.LoadTableFromXML(Settings.DataBaseDBXML, m_dt_DB);
                if (cb_ShowDebugLog.Checked == true)
                    ThreadLog("Aufnahmen-Datenbank geladen");
                // Rows without a Sender are deleted so the distinct sender list below gets no
                // empty entry. Select() gives a copy, as Delete removes rows loaded as Added.
                foreach (DataRow DBDrow in m_dt_DB.Select())
                {
                    if (DBDrow.IsNull("Sender"))
                    {
                        DBDrow.Delete();
                    }
                }
                this.dgv_DB_StartSendung.SelectionChanged += Dgv_DB_StartSendungSelectionChanged;
            }
            BindDB();
        }

        /// <summary>
        /// Rebinds all recording views from m_dt_DB: the distinct sender list, the broadcast grid
        /// through dv_DB, and the detail controls bound to dv_DB columns, which follow the grid's
        /// current row. Btn_DB_NeuClick, AddInfoToDatabase and Dgv_Sender_DBSelectionChanged call
        /// it again after changes, which works because the bindings are cleared first.
        /// </summary>
        public void BindDB()
        {
            // The handler stays detached for the whole rebind and is reattached at the end, even
            // after an error, because the catch does not rethrow.
            this.dgv_DB_StartSendung.SelectionChanged -= Dgv_DB_StartSendungSelectionChanged;

            try
            {
                dv_DB.Table = m_dt_DB;
                DataSet ds = m_dt_DB.DataSet;
                DataSetHelper dsHelper = new DataSetHelper(ref ds);
                dgv_Sender_DB.AutoGenerateColumns = false;
                dgv_Sender_DB.Columns[0].DataPropertyName = "Sender";
                dgv_Sender_DB.DataSource = dsHelper.SelectDistinct("SenderlisteDB", this.m_dt_DB, "Sender", "");

                dgv_DB_StartSendung.AutoGenerateColumns = false;
                dgv_DB_StartSendung.Columns[0].DataPropertyName = "Start";
                dgv_DB_StartSendung.Columns[1].DataPropertyName = "Titel";
                dgv_DB_StartSendung.Columns[2].DataPropertyName = "Datei";
                dgv_DB_StartSendung.DataSource = dv_DB;

                // Bindings are cleared first because adding a second binding to the same control
                // property throws.
                this.tb_DB_Inhalt.DataBindings.Clear();
                this.tb_DB_Genre.DataBindings.Clear();
                this.tb_DB_Episode.DataBindings.Clear();
                this.tb_DB_Sender.DataBindings.Clear();
                this.tb_DB_Jahr.DataBindings.Clear();
                this.tb_DB_Darsteller.DataBindings.Clear();
                this.tb_DB_Laenge.DataBindings.Clear();
                this.tb_DB_Regie.DataBindings.Clear();
                this.rb_DB_Bild16zu9.DataBindings.Clear();
                this.cb_DB_DolbyDigital.DataBindings.Clear();
                this.cb_DB_DolbySorround.DataBindings.Clear();
                this.cb_DB_Mono.DataBindings.Clear();
                this.cb_DB_Stereo.DataBindings.Clear();
                this.cb_DB_Zweikanal.DataBindings.Clear();

                // Details are bound only when there is at least one sender. With an empty table
                // the detail controls stay unbound.
                if (dgv_Sender_DB.Rows.Count > 0)
                {
                    tb_DB_Inhalt.DataBindings.Add("Text", dv_DB, "Beschreibung");
                    tb_DB_Genre.DataBindings.Add("Text", dv_DB, "Genre");
                    tb_DB_Episode.DataBindings.Add("Text", dv_DB, "Episode");
                    tb_DB_Sender.DataBindings.Add("Text", dv_DB, "Sender");
                    tb_DB_Jahr.DataBindings.Add("Text", dv_DB, "Produktionsjahr");
                    tb_DB_Darsteller.DataBindings.Add("Text", dv_DB, "Darsteller");
                    tb_DB_Laenge.DataBindings.Add("Text", dv_DB, "Länge");
                    tb_DB_Regie.DataBindings.Add("Text", dv_DB, "Regie");
                    rb_DB_Bild16zu9.DataBindings.Add("Checked", dv_DB, "16zu9");
                    cb_DB_Mono.DataBindings.Add("Checked", dv_DB, "Mono");
                    cb_DB_Stereo.DataBindings.Add("Checked", dv_DB, "Stereo");
                    cb_DB_DolbyDigital.DataBindings.Add("Checked", dv_DB, "DolbyDigital");
                    cb_DB_DolbySorround.DataBindings.Add("Checked", dv_DB, "DolbySurround");
                    cb_DB_Zweikanal.DataBindings.Add("Checked", dv_DB, "Zweikanalton");
                }
            }
            catch (Exception ex)
            {
                ThreadLog("Fehler beim laden des MovieGuides");
                if (cb_ShowDebugLog.Checked == true)
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
            }

            this.dgv_DB_StartSendung.SelectionChanged += Dgv_DB_StartSendungSelectionChanged;
        }

        /// <summary>
        /// Adds a manual recording entry with sender, title and the start time from the date
        /// picker, then rebinds. Sender and title are both required.
        /// </summary>
        public void Btn_DB_NeuClick(object sender, EventArgs e)
        {
            if ((cmb_DB_Neu_Sender.Text == string.Empty) | (tb_DB_Neu_Sendung.Text == string.Empty))
            {
                MessageBox.Show("Sender und Sendung müssen ausgefüllt werden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The new row is added and then filled through Rows[Count - 1], which is the row just
            // appended.
            m_dt_DB.Rows.Add(m_dt_DB.NewRow());

            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Sender"] = cmb_DB_Neu_Sender.Text;
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Titel"] = tb_DB_Neu_Sendung.Text;
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Start"] = dtp_DB_Neu_Start.Value;
            BindDB();
            return;
        }

        /// <summary>
        /// Narrows dv_DB to the first selected sender. If that filter matches nothing, BindDB
        /// rebuilds the sender list and grids from the table.
        /// </summary>
        public void Dgv_Sender_DBSelectionChanged(object sender, EventArgs e)
        {
            if ((dgv_Sender_DB.Rows.Count > 0) & (dgv_Sender_DB.SelectedRows.Count > 0))
            {
                dv_DB.RowFilter = "Sender = '" + EscapeFilterValue(dgv_Sender_DB.SelectedRows[0].Cells[0].Value) + "'";

                if (dv_DB.Count == 0)
                {
                    BindDB();
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Reads Information by position as "Prefix:value" strings: entry 15 is the channel name, 4
        /// the title, and 5 and 6 the description parts. The prefixes are removed with Replace, so
        /// "KanalName:ABC" becomes "ABC". An empty list returns without change. A default Start,
        /// which is new DateTime(), is replaced with the current time, and Laenge is stored as
        /// text.
        /// </summary>
        public void AddInfoToDatabase(ArrayList Information, DateTime Start = new DateTime(), int Laenge = 0, string FileName = "")
        {
            if (Information.Count == 0)
                return;

            if (DateTime.Compare(Start, new DateTime()) == 0)
                Start = DateTime.Now;

            m_dt_DB.Rows.Add(m_dt_DB.NewRow());
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Sender"] = Information[15].ToString().Replace("KanalName:", "");
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Titel"] = Information[4].ToString().Replace("EPG-Titel:", "");
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Start"] = Start;
            // The two EPG info strings are joined with a newline. Bare "\n" characters in the
            // second part become Environment.NewLine so line breaks show in the description box.
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Beschreibung"] = (Information[5].ToString().Replace("EPG-Info1:", "") + Environment.NewLine + Information[6].ToString().Replace("EPG-Info2:", "").Replace("\n", Environment.NewLine));
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Länge"] = Laenge.ToString();
            m_dt_DB.Rows[m_dt_DB.Rows.Count - 1]["Datei"] = FileName;
            BindDB();
            return;
        }

        /// <summary>
        /// Runs only when cb_DB_CheckRecordFiles is checked. It expands placeholders through
        /// FileOperation.CreateArgumentsPE for the Datei cell into a '|'-separated list of paths,
        /// drops empty entries and removes quotes. Files that exist are added to lv_DB, grouped by
        /// extension, and the first file's folder becomes DBDirectory for the open-folder button.
        /// </summary>
        public void Dgv_DB_StartSendungSelectionChanged(object sender, EventArgs e)
        {
            if (cb_DB_CheckRecordFiles.Checked == false)
                return;

            string[] PEinfo;
            Int32 i;
            List<string> FilesALL = new List<string>();
            ListViewItem LVItem = default(ListViewItem);
            string sTemp = string.Empty;

            // Both buttons start disabled, so they are enabled only when this run finds a folder
            // or a video file.
            lv_DB.Items.Clear();
            btn_DB_Play.Enabled = false;
            btn_DB_OpenDir.Enabled = false;

            try
            {
                // When no row is selected or the Datei cell is null, the exception is ignored and
                // FilesALL stays empty, so the handler returns below.
                PEinfo = FileOperation.CreateArgumentsPE("%v%|%a1%|%a2%|%a3%|%ac3%|%txt%|%xml%|%log%", dgv_DB_StartSendung.SelectedRows[0].Cells[2].Value.ToString()).Split(new char[] { Convert.ToChar("|") });

                for (i = 0; (i <= PEinfo.Length - 1); i++)
                {
                    if (PEinfo[i] != string.Empty)
                    {
                        FilesALL.Add(PEinfo[i].Replace("\"", ""));
                    }
                }
            }
            catch (Exception ex)
            {
            }

            if (FilesALL.Count == 0)
            {
                lv_DB.Items.Clear();
                btn_DB_Play.Enabled = false;
                btn_DB_OpenDir.Enabled = false;
                return;
            }

            // Only the first path's folder is checked. If that folder is missing, DBDirectory
            // keeps its earlier value while the button stays disabled.
            if (Directory.Exists(Path.GetDirectoryName(FilesALL[0])) == true)
            {
                btn_DB_OpenDir.Enabled = true;
                DBDirectory = Path.GetDirectoryName(FilesALL[0]);
            }

            try
            {
                for (i = 0; i <= FilesALL.Count - 1; i++)
                {
                    // Missing files are skipped; sTemp is the name of the existing file at hand.
                    if (File.Exists(FilesALL[i]) == true)
                    {
                        sTemp = Path.GetFileName(FilesALL[i]);
                    }
                    if (File.Exists(FilesALL[i]) == false)
                        continue;

                    // The size text uses a dynamic unit from FileOperation.GetFileSize.
                    var FileSizeText = FileOperation.GetFileSize(Path.GetFullPath(FilesALL[i]), FileSize.SizeAs.Dyn);
                    // FindItemWithText returns the first item whose text starts with sTemp. A file
                    // that is already listed only has its size column updated.
                    if (lv_DB.FindItemWithText(sTemp) == null)
                    {
                        LVItem = lv_DB.Items.Add(sTemp);
                        LVItem.SubItems.Add(Path.GetFullPath(FilesALL[i]));
                        LVItem.ToolTipText = sTemp;

                        // .ts, .mpv and .vpes go to group 0, .mp2, .apes and .ac3 to group 1, and
                        // all other extensions to group 2, with a matching state image. The
                        // comparisons are case-sensitive, so ".TS" goes to group 2.
                        if ((Path.GetExtension(Path.GetFullPath((Path.GetFullPath(FilesALL[i])))) == ".ts") | (Path.GetExtension(Path.GetFullPath((Path.GetFullPath(FilesALL[i])))) == ".mpv") | (Path.GetExtension(Path.GetFullPath(Path.GetFullPath(FilesALL[i]))) == ".vpes"))
                        {
                            LVItem.SubItems.Add(FileSizeText);
                            LVItem.Group = lv_DB.Groups[0];
                            LVItem.StateImageIndex = 0;
                        }
                        else if ((Path.GetExtension(Path.GetFullPath((Path.GetFullPath(FilesALL[i])))) == ".mp2") | (Path.GetExtension(Path.GetFullPath((Path.GetFullPath(FilesALL[i])))) == ".apes") | (Path.GetExtension(Path.GetFullPath(Path.GetFullPath(FilesALL[i]))) == ".ac3"))
                        {
                            LVItem.SubItems.Add(FileSizeText);
                            LVItem.Group = lv_DB.Groups[1];
                            LVItem.StateImageIndex = 1;
                        }
                        else
                        {
                            LVItem.SubItems.Add(FileSizeText);
                            LVItem.Group = lv_DB.Groups[2];
                            LVItem.StateImageIndex = 2;
                        }
                    }
                    else
                    {
                        LVItem = lv_DB.FindItemWithText(sTemp);
                        if ((Path.GetExtension(Path.GetFullPath((Path.GetFullPath(FilesALL[i])))) == ".ts") | (Path.GetExtension(Path.GetFullPath((Path.GetFullPath(FilesALL[i])))) == ".mpv") | (Path.GetExtension(Path.GetFullPath(Path.GetFullPath(FilesALL[i]))) == ".vpes"))
                        {
                            LVItem.SubItems[2].Text = FileSizeText;
                        }
                        else
                        {
                            LVItem.SubItems[2].Text = FileSizeText;
                        }
                    }
                    // Repaints the list after each file so entries show up while the loop runs.
                    lv_DB.Update();
                }

                // Selecting the first video item raises Lv_DBSelectedIndexChanged, which can
                // enable Play.
                if (lv_DB.Groups[0].Items.Count > 0)
                {
                    lv_DB.Groups[0].Items[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ThreadLog(ex.Message + CRLF + ex.StackTrace);
            }
        }

        /// <summary>
        /// Starts VLC from the configured path with the quoted strVLCDB as its only argument.
        /// Lv_DBSelectedIndexChanged sets strVLCDB. If the start fails, the error is logged.
        /// </summary>
        public void Btn_DB_PlayClick(object sender, EventArgs e)
        {
            try
            {
                p_vlc.StartInfo.FileName = tb_Optionen_PfadVLC.Text;
                p_vlc.StartInfo.Arguments = "\"" + strVLCDB + "\"";
                p_vlc.Start();
            }
            catch (Exception err)
            {
                ThreadLog("error: VLC konnte nicht gestartet werden");
            }
        }

        /// <summary>
        /// Opens DBDirectory through the shell. The button is enabled only when the folder existed
        /// at listing time.
        /// </summary>
        public void Btn_DB_OpenDirClick(object sender, EventArgs e)
        {
            Process.Start(DBDirectory);
        }

        /// <summary>
        /// Play is enabled only when the selected item is in the video group and both the file and
        /// the VLC path exist. In every other case strVLCDB is cleared and Play is disabled. Groups
        /// are matched by Name.
        /// </summary>
        public void Lv_DBSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((lv_DB.SelectedItems.Count > 0) & (lv_DB.Groups[0].Items.Count > 0))
                {
                    var LVitem = lv_DB.SelectedItems[0];
                    if (LVitem.Group.Name == lv_DB.Groups[0].Name)
                    {
                        if (File.Exists(LVitem.SubItems[1].Text) & File.Exists(tb_Optionen_PfadVLC.Text))
                        {
                            strVLCDB = LVitem.SubItems[1].Text;
                            btn_DB_Play.Enabled = true;
                        }
                        else
                        {
                            strVLCDB = string.Empty;
                            btn_DB_Play.Enabled = false;
                        }
                    }
                    else
                    {
                        strVLCDB = string.Empty;
                        btn_DB_Play.Enabled = false;
                    }
                }
                else
                {
                    strVLCDB = string.Empty;
                    btn_DB_Play.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ThreadLog(ex.Message + CRLF + ex.StackTrace);
            }
        }

        /// <summary>
        /// Opens the selected file with its associated program. With no selection, SelectedItems[0]
        /// throws and the error is logged only when the debug log is enabled.
        /// </summary>
        public void Lv_DBDoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(lv_DB.SelectedItems[0].SubItems[1].Text))
                {
                    Process.Start(lv_DB.SelectedItems[0].SubItems[1].Text);
                }
            }
            catch (Exception ex)
            {
                if (cb_ShowDebugLog.Checked == true)
                    ThreadLog(ex.Message + CRLF + ex.StackTrace);
            }
        }

    }
}
