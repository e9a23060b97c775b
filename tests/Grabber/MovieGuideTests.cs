/*
 * Drives the movie-guide import and the recordings database through the shared MainForm. Its
 * private controls, workers and handlers are reached by reflection, and UI work runs through
 * GrabberApp.Ui. Guide text files are written in the import's block format and fed to the
 * bgw_MovieGuide worker with a prefixed argument such as "FromFile:" or "LoadDynamic:", or as a
 * bare URL served from a local HttpListener. RunGuideWorker waits for the worker and for the
 * re-enabled button before a test reads Dt_MG or the grids. All tests share one form through the
 * "program" collection, so several put back the settings, INI keys and database rows they change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    /// <summary>Movie guide and recordings database, through the form's own handlers.</summary>
    [Collection("program")]
    public class MovieGuideTests
    {
        /// <summary>
        /// Prefix for the local HttpListener. The trailing slash is required by HttpListener
        /// prefixes, and a download URL is formed as Host plus a served file name.
        /// </summary>
        const string Host = "http://127.0.0.92:8092/";
        /// <summary>
        /// Covers private as well as public instance members, so the form's designer fields and
        /// handlers can be read by reflection.
        /// </summary>
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static MainForm Form => GrabberApp.Form;
        /// <summary>
        /// Reads a MainForm field by name from the shared form. A misspelt name makes GetField
        /// return null, and the call then throws a NullReferenceException.
        /// </summary>
        static T F<T>(string name) => (T)typeof(MainForm).GetField(name, All).GetValue(Form);
        /// <summary>
        /// The local time cut down to whole minutes. The guide format carries only hours and
        /// minutes, so times parsed back can compare equal to offsets of this value.
        /// </summary>
        static readonly DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);

        /// <summary>One programme block as the ClickFinder import writes it (MainForm.MovieGuide.cs).</summary>
        static string Block(string sender, DateTime b, string titel, int minutes, string formate)
        {
            // Writes the date as day.month. and the time as HH:mm, with no year. Länge is
            // hours:minutes taken from the minutes argument, e.g. 90 gives "01:30" and 45 gives
            // "00:45". A blank line ends each block.
            return string.Format(CultureInfo.InvariantCulture, "{0}: {1:dd.MM.}/{1:HH}:{1:mm}\r\nTitel: {2}\r\nEpisode:  - Genre: Krimi - Länge: {3:00}:{4:00} Stunden\r\n" +
                "Produktionsland: D - Produktionsjahr: 2020 - Regie: R. Egie\r\nBild- und Tonformate: {5}\r\nDarsteller: A, B\r\nEin Fall.\r\n\r\n",
                sender, b, titel, minutes / 60, minutes % 60, formate);
        }

        /// <summary>
        /// Writes three blocks: one started 30 minutes ago and running for 90 minutes, one starting
        /// in an hour, and one that ended four hours ago. The file is UTF-8 with a byte order mark.
        /// </summary>
        static string GuideFile(string name)
        {
            string path = Path.Combine(GrabberApp.AppData, name);
            File.WriteAllText(path, Block("Anna's TV", Now.AddMinutes(-30), "Läuft", 90, "16:9/Stereo/Dolby Digital")
                + Block("Filmkanal", Now.AddMinutes(60), "Der Film", 45, "4:3/Mono/Zweikanalton")
                + Block("Altkanal", Now.AddMinutes(-300), "Vorbei", 60, "4:3/Mono"), new UTF8Encoding(true));
            return path;
        }

        /// <summary>Runs the guide worker as the buttons do and waits for its completed handler.</summary>
        static void RunGuideWorker(string argument)
        {
            var bgw = F<BackgroundWorker>("bgw_MovieGuide");
            // RunWorkerAsync throws on a busy worker, so any earlier run must finish first.
            Assert.True(GrabberApp.WaitFor(() => !bgw.IsBusy));
            // SetStandardDays is off for the run and on again afterwards, so the expected times
            // are the unshifted Now offsets written into the file.
            GrabberApp.Ui(() => { Form.SetStandardDays = false; bgw.RunWorkerAsync(argument); });
            // Waits for the button as well as the worker, because IsBusy can drop before the
            // completed handler has re-enabled the button and filled the grids. The 30-second
            // limit leaves room for downloads.
            Assert.True(GrabberApp.WaitFor(() => !bgw.IsBusy && F<Button>("btn_MG_FromFile").Enabled, 30000));
            GrabberApp.Ui(() => Form.SetStandardDays = true);
        }

        /// <summary>
        /// Returns one column of every row as text. A null cell becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        static string[] Cells(string grid, int column) =>
            GrabberApp.Ui(() => F<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray());

        /// <summary>
        /// Serves fixed byte arrays from a background thread, picking the file by URL path without
        /// its leading slash; an unknown name gets 404 and an empty body. Disposing the returned
        /// listener stops it, after which IsListening is false and the loop ends. Exceptions thrown
        /// by GetContext during shutdown are swallowed.
        /// </summary>
        static HttpListener Serve(Dictionary<string, byte[]> files)
        {
            var http = new HttpListener();
            http.Prefixes.Add(Host);
            http.Start();
            new Thread(() =>
            {
                while (http.IsListening)
                {
                    try
                    {
                        var c = http.GetContext();
                        byte[] body;
                        // TryGetValue leaves body null on a miss, and the next line then writes
                        // nothing.
                        c.Response.StatusCode = files.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out body) ? 200 : 404;
                        if (body != null) c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            return http;
        }

        /// <summary>
        /// Expects three rows in file order. The first row ends at Now+60, which is its start plus
        /// 90 minutes. Format flags become bool columns. The channel grid leaves out the channel
        /// whose only programme has already ended.
        /// </summary>
        [Fact]
        public void GuideFileInWriterFormat_LoadsChannelsProgrammesAndDetails()
        {
            RunGuideWorker("FromFile:" + GuideFile("mg-writer.txt"));
            var t = GrabberApp.Ui(() => Form.Dt_MG);
            Assert.Equal(3, t.Rows.Count);
            DataRow r = t.Rows[0];
            Assert.Equal("Anna's TV", r["Sender"]);
            Assert.Equal(Now.AddMinutes(-30), r["Start"]);
            Assert.Equal(Now.AddMinutes(60), r["Ende"]);
            Assert.Equal("Läuft", r["Titel"]);
            Assert.Equal("01:30", r["Länge"]);
            Assert.Equal("R. Egie", r["Regie"]);
            Assert.Equal("Ein Fall.", r["Beschreibung"]);
            Assert.True((bool)r["16zu9"] && (bool)r["Stereo"] && (bool)r["DolbyDigital"] && !(bool)r["Mono"]);
            Assert.True((bool)t.Rows[1]["Zweikanalton"] && (bool)t.Rows[1]["Mono"]);
            // Channel list: only channels with programmes not yet ended; the quote in the first one's
            // name must not break the programme filter.
            Assert.Equal(new[] { "Anna's TV", "Filmkanal" }, Cells("dgv_sender_mg", 0));
            // Column 1 holds titles. Only the programme running now is listed here, not the one
            // starting in an hour.
            Assert.Equal(new[] { "Läuft" }, Cells("dgv_MG_StartSendung", 1));
            // The import also saves the guide table to the XML path named in Settings.
            Assert.True(File.Exists(Form.Settings.DataBaseMGXML));
        }

        [Fact]
        public void FileImportKeepsBothButtonsDisabledUntilItEnds()
        {
            // Goes through the real button handler. That handler shows the open dialog modally, so
            // it is answered from a timer on the same UI thread.
            var bgw = F<BackgroundWorker>("bgw_MovieGuide");
            string path = GuideFile("mg-button.txt");
            Assert.True(GrabberApp.WaitFor(() => !bgw.IsBusy));
            bool[] enabled = GrabberApp.Ui(() =>
            {
                // As soon as the open dialog shows, the file name is typed in and Open is clicked (Mono's dialog).
                var ofd = F<OpenFileDialog>("ofd_UnixEdit");
                ofd.InitialDirectory = GrabberApp.AppData; // Mono's dialog would start in ~/Desktop, which a new machine lacks
                // Ticks every 100 ms inside the dialog's own message loop. Once the dialog's
                // private form is visible, it fills the private file name box and invokes the
                // private open handler through reflection.
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    if (!((System.Windows.Forms.Form)typeof(CommonDialog).GetField("form", All).GetValue(ofd)).Visible) return;
                    answer.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(ofd)).Text = path;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", All).Invoke(ofd, new object[] { null, EventArgs.Empty });
                };
                answer.Start();
                Form.SetStandardDays = false;
                // Returns only after the dialog has closed and the worker has started, so the
                // snapshot taken next sees the running import.
                Form.Btn_MG_FromFileClick(null, EventArgs.Empty);
                answer.Dispose();
                return new[] { F<Button>("btn_MG_Download").Enabled, F<Button>("btn_MG_FromFile").Enabled, bgw.IsBusy };
            });
            // Order is btn_MG_Download enabled, btn_MG_FromFile enabled, worker busy.
            Assert.Equal(new[] { false, false, true }, enabled);
            Assert.True(GrabberApp.WaitFor(() => !bgw.IsBusy && F<Button>("btn_MG_FromFile").Enabled, 30000));
            GrabberApp.Ui(() => Form.SetStandardDays = true);
            Assert.Equal("Läuft", GrabberApp.Ui(() => Form.Dt_MG).Rows[0]["Titel"]);
        }

        [Fact]
        public void SearchNarrowsChannelsAndDropsTheLastCharWhenNothingMatches()
        {
            RunGuideWorker("FromFile:" + GuideFile("mg-search.txt"));
            var search = F<TextBox>("tb_MG_Search");
            GrabberApp.Ui(() => search.Text = "Film");
            Assert.Equal(new[] { "Filmkanal" }, Cells("dgv_sender_mg", 0));
            Assert.Equal(new[] { "Der Film" }, Cells("dgv_MG_StartSendung", 1));
            // "Filmx" matches nothing, and the test expects the search handler to cut the text
            // back to "Film".
            GrabberApp.Ui(() => search.Text = "Filmx");
            Assert.Equal("Film", GrabberApp.Ui(() => search.Text));
            // Clearing the search brings back both channels that still have programmes.
            GrabberApp.Ui(() => search.Text = "");
            Assert.Equal(2, Cells("dgv_sender_mg", 0).Length);
        }

        [Fact]
        public void StandardDaysMoveEarlyStartsToTheNextDay()
        {
            string path = Path.Combine(GrabberApp.AppData, "mg-days.txt");
            // A single block starting at 03:00 today and lasting 30 minutes.
            File.WriteAllText(path, Block("K", Now.Date.AddHours(3), "Nacht", 30, "4:3/Mono"));
            // With the flag true, the 03:00 start moves to the next day: Date plus 27 hours.
            Assert.Equal(Now.Date.AddHours(27), Form.FileOperation.CreateDTFromMovieGuide(path, true).Rows[0]["Start"]);
            // With the flag false, the end stays on the same day: 03:00 plus 30 minutes gives Date
            // plus 3.5 hours.
            Assert.Equal(Now.Date.AddHours(3.5), Form.FileOperation.CreateDTFromMovieGuide(path, false).Rows[0]["Ende"]);
        }

        [Fact]
        public void DownloadFromUrl_PlainAndZipped()
        {
            string txt = GuideFile("mg_dl.txt");
            string zip = Path.Combine(GrabberApp.AppData, "mg_dl.zip");
            // The zip holds the same guide text under a different entry name than the archive's,
            // so the import has to read whatever text entry the archive contains.
            using (var z = ZipFile.Create(zip)) { z.BeginUpdate(); z.Add(txt, "mg_dl_z.txt"); z.CommitUpdate(); }
            using (var http = Serve(new Dictionary<string, byte[]> { { "mg.txt", File.ReadAllBytes(txt) }, { "mg.zip", File.ReadAllBytes(zip) } }))
            {
                foreach (string name in new[] { "mg.txt", "mg.zip" })
                {
                    // Dt_MG is reset to an empty table before each round, so the count of 3 comes
                    // from that download alone.
                    GrabberApp.Ui(() => Form.Dt_MG = Form.FileOperation.CreateDTFromMovieGuide());
                    // A bare URL with no prefix is the download argument.
                    RunGuideWorker(Host + name);
                    Assert.Equal(3, GrabberApp.Ui(() => Form.Dt_MG.Rows.Count));
                }
            }
        }

        [Fact]
        public void DynamicListing_WithIniPatterns()
        {
            int y = DateTime.UtcNow.Year;
            int min = (int)(DateTime.UtcNow - new DateTime(y, 1, 1)).TotalMinutes + 60;
            string obj = "<?xml version=\"1.0\"?><d><a><b><object type=\"application/x-shockwave-flash\" url=\"" + Host + "{0}\"/></b></a></d>";
            // index.xml lists channel and table pages; each page holds an object whose url
            // attribute points at the data. The mandatory Genres and Funktionen items give the
            // code-to-name tables, and the channel data files carry the year in their names for
            // DynYearPattern.
            var files = new Dictionary<string, string>
            {
                { "index.xml", "<?xml version=\"1.0\"?><l><g><item mandatory=\"false\" title=\"Kanal Eins\" uri=\"" + Host + "k1.xml\"/>" +
                    "<item mandatory=\"false\" title=\"Sport\" uri=\"" + Host + "sp.xml\"/><item mandatory=\"true\" title=\"Genres\" uri=\"" + Host + "ge.xml\"/>" +
                    "<item mandatory=\"true\" title=\"Funktionen\" uri=\"" + Host + "fu.xml\"/></g></l>" },
                { "k1.xml", string.Format(obj, "k1_jahr" + y) }, { "sp.xml", string.Format(obj, "sp_jahr" + y) },
                { "ge.xml", string.Format(obj, "ge") }, { "fu.xml", string.Format(obj, "fu") },
                { "ge", "[7,\"Krimi\"]" }, { "fu", "[1,\"Darsteller\",2,\"Regie\"]" },
                { "k1_jahr" + y, "4711|D|2020|7|" + min + "|95|01:35|Fall|Spannend.|[[1,\"Anna\",0],[2,\"Hans\",0]]\n" },
                { "sp_jahr" + y, "1|D|2000|7|" + min + "|30|00:30|Tore||[[1,\"X\",0]]\n" },
            };
            // DynSender names Sport, and the single row expected below comes from Kanal Eins, so
            // the Sport data does not reach Dt_MG. DynDataPattern splits each pipe-separated line
            // into named groups.
            var ini = new Dictionary<string, string>
            {
                { "DynSender", "Sport" }, { "DynYearPattern", @"_jahr(?<Jahr>\d{4})" },
                { "DynDataPattern", @"^(?<ID>\d+)\|(?<Land>[^|]*)\|(?<Jahr>[^|]*)\|(?<Genre>[^|]*)\|(?<Startminuten>\d+)\|(?<Laufzeit>\d+)\|(?<Laenge>[^|]*)\|(?<Titel>[^|]*)\|(?<Inhalt>[^|]*)\|(?<Rest>\[.*\]\])" },
            };
            Func<DataRow> load = () =>
            {
                // The INI keys are written before every load and deleted in finally, so later
                // tests see the default configuration.
                foreach (var kv in ini) Form.config.Write("MovieGuide", kv.Key, kv.Value);
                try
                {
                    // The server lives only for this one worker run.
                    using (Serve(files.ToDictionary(kv => kv.Key, kv => Encoding.UTF8.GetBytes(kv.Value))))
                        RunGuideWorker("LoadDynamic:" + Host + "index.xml");
                }
                finally { foreach (string key in ini.Keys) Form.config.DeleteKey("MovieGuide", key); }
                // Single fails unless exactly one row was loaded.
                return GrabberApp.Ui(() => Form.Dt_MG).Rows.Cast<DataRow>().Single();
            };
            DataRow r = load();
            Assert.Equal("Kanal Eins", r["Sender"]);
            Assert.Equal("Fall", r["Titel"]);
            // Ende is Start plus the 95 minutes of the Laufzeit field.
            Assert.Equal(((DateTime)r["Start"]).AddMinutes(95), r["Ende"]);
            Assert.Equal(new DateTime(y, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMinutes(min).ToLocalTime(), r["Start"]);
            // Genre code 7 becomes Krimi through the ge table. The role codes 1 and 2 in the Rest
            // field go through the fu table into the Darsteller and Regie columns, and Inhalt
            // becomes Beschreibung.
            Assert.Equal(new[] { "Krimi", "Anna", "Hans", "Spannend." }, new[] { r["Genre"], r["Darsteller"], r["Regie"], r["Beschreibung"] });
            // Without the genre and role tables the programme still loads, with the genre's code.
            files.Remove("ge");
            files.Remove("fu");
            r = load();
            // Without the tables, Genre keeps the raw code "7" and Darsteller stays empty.
            Assert.Equal(new[] { "Fall", "7", "" }, new[] { r["Titel"], r["Genre"], r["Darsteller"] });
        }

        [Fact]
        public void ClickFinderImport_WithoutJet_EndsInItsErrorResult()
        {
            string mdb = Path.Combine(GrabberApp.AppData, "tv.mdb");
            // Plain text under a database file name, so the import cannot open it.
            File.WriteAllText(mdb, "keine Datenbank");
            var before = GrabberApp.Ui(() => Form.Dt_MG);
            // A channel list is set so the import has channels to ask for.
            Form.config.Write("MovieGuide", "Sender", "ARD,ZDF");
            var e = new DoWorkEventArgs("ImportCF:" + mdb);
            // Calls the DoWork handler directly on the test thread rather than through the worker,
            // so e.Result can be read right away.
            try { Form.Bgw_MovieGuideDoWork(null, e); }
            finally { Form.config.DeleteKey("MovieGuide", "Sender"); }
            Assert.Equal(false, e.Result);
            // Assert.Same shows the failed import left the existing table instance in place.
            Assert.Same(before, GrabberApp.Ui(() => Form.Dt_MG));
        }

        [Fact]
        public void ChannelTable_SavedAndReloaded_FillsGridAndSenderChoiceOnce()
        {
            GrabberApp.Ui(() =>
            {
                // Each entry is an ID followed by a name. The empty string adds no row, since only
                // two IDs appear in the grid.
                Form.FileOperation.SaveTableToXML(Form.Settings.DataBaseMGChannel2IDXML, Form.Settings.CreateSenderTable(new[] { "1001 Kanal Eins", "1002 Anna's TV", "" }));
                Form.BindChannel2ID();
                // Binding twice checks that a repeated bind fills cmb_DB_Neu_Sender once, giving 2
                // items and not 4.
                Form.BindChannel2ID();
            });
            Assert.Equal(new[] { "1001", "1002" }, Cells("dgv_MG_Sender2EPGChannelID", 1));
            Assert.Equal(2, GrabberApp.Ui(() => F<ComboBox>("cmb_DB_Neu_Sender").Items.Count));
        }

        [Fact]
        public void RecordingEntry_IsListedWithItsFilesSizesAndPlays()
        {
            string rec = Path.Combine(GrabberApp.AppData, "rec910");
            Directory.CreateDirectory(rec);
            string basis = Path.Combine(rec, "Film");
            // Two recording parts named from the base path: 2048 bytes and 10 bytes.
            File.WriteAllBytes(basis + "_00.vpes", new byte[2048]);
            File.WriteAllBytes(basis + "_01.apes", new byte[10]);
            string player = Path.Combine(rec, "player.sh"), played = Path.Combine(rec, "played.txt");
            File.WriteAllText(player, "#!/bin/sh\necho \"$@\" > '" + played + "'\n");
            // The script must be executable to be started as a player; chmod only exists on
            // Unix-like systems.
            System.Diagnostics.Process.Start("chmod", "+x " + player).WaitForExit();
            var info = new ArrayList();
            // Sixteen empty fields; indices 4, 5, 6 and 15 carry the "Key:value" entries for
            // title, both info lines and channel.
            for (int i = 0; i < 16; i++) info.Add("");
            info[4] = "EPG-Titel:Aufnahme 910"; info[5] = "EPG-Info1:Eins"; info[6] = "EPG-Info2:Zwei"; info[15] = "KanalName:Kanal 910";
            var vlc = F<Control>("tb_Optionen_PfadVLC");
            string oldVlc = GrabberApp.Ui(() => vlc.Text);
            try
            {
                GrabberApp.Ui(() =>
                {
                    vlc.Text = player;
                    F<CheckBox>("cb_DB_CheckRecordFiles").Checked = true;
                    F<TabControl>("tc_DB").SelectedTab = F<TabPage>("tp_DB_info_5");
                    // Reading Handle creates the list view's window, so items can be added to it
                    // while its tab is not otherwise shown.
                    Assert.NotEqual(IntPtr.Zero, F<ListView>("lv_DB").Handle);
                    Form.AddInfoToDatabase(info, Now, 90, basis);
                    var senders = F<DataGridView>("dgv_Sender_DB");
                    // Selecting the channel and then the programme runs the selection handlers
                    // that fill tb_DB_Inhalt and lv_DB.
                    senders.CurrentCell = senders.Rows.Cast<DataGridViewRow>().First(r => "Kanal 910".Equals(r.Cells[0].Value)).Cells[0];
                    var progs = F<DataGridView>("dgv_DB_StartSendung");
                    progs.CurrentCell = progs.Rows.Cast<DataGridViewRow>().First(r => "Aufnahme 910".Equals(r.Cells[1].Value)).Cells[0];
                });
                // The two info lines are joined with the platform's newline.
                Assert.Equal("Eins" + Environment.NewLine + "Zwei", GrabberApp.Ui(() => F<TextBox>("tb_DB_Inhalt").Text));
                var items = GrabberApp.Ui(() => F<ListView>("lv_DB").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[2].Text).ToArray());
                // Expected sizes come from the same formatter with a dynamic unit, so the test
                // does not depend on how sizes are worded.
                var size = (Func<long, string>)(n => Form.FileOperation.GetFileSize(n, FileSize.SizeAs.Dyn));
                Assert.Equal(new[] { "Film_00.vpes=" + size(2048), "Film_01.apes=" + size(10) }, items);
                GrabberApp.Ui(() => Form.Btn_DB_PlayClick(null, EventArgs.Empty));
                // The player runs as a separate process; waits up to 5 seconds for its output file
                // to have content.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(played) && File.ReadAllText(played).Length > 1, 5000));
                // Play passes the first part file, the _00 one.
                Assert.Equal(basis + "_00.vpes", File.ReadAllText(played).Trim());
            }
            finally
            {
                GrabberApp.Ui(() =>
                {
                    vlc.Text = oldVlc;
                    // Removes the added recording so the shared Dt_DB is as before, then rebinds
                    // the grids.
                    foreach (DataRow r in Form.Dt_DB.Select("Sender = 'Kanal 910'")) Form.Dt_DB.Rows.Remove(r);
                    Form.BindDB();
                });
            }
        }

        [Fact]
        public void SavedDatabase_WithRowsWithoutSender_LoadsAtStart()
        {
            var old = GrabberApp.Ui(() => Form.Dt_DB);
            var t = Form.FileOperation.CreateDTFromMovieGuide();
            // Two rows with every column empty, including Sender.
            t.Rows.Add(t.NewRow());
            t.Rows.Add(t.NewRow());
            // The value fills the first column, which the assertion shows is Sender.
            t.Rows.Add("Kanal 911");
            // Keeps the existing database file's text so it can be written back afterwards.
            string xml = Form.Settings.DataBaseDBXML, keep = File.Exists(xml) ? File.ReadAllText(xml) : null;
            Form.FileOperation.SaveTableToXML(xml, t);
            try
            {
                // With DataBaseDBFound set, CreateMovieDB reads the saved XML. Only the row that
                // has a sender is expected to remain.
                GrabberApp.Ui(() => { Form.Settings.DataBaseDBFound = true; Form.CreateMovieDB(); });
                Assert.Equal(new object[] { "Kanal 911" }, GrabberApp.Ui(() => Form.Dt_DB.Select().Select(r => r["Sender"]).ToArray()));
            }
            finally
            {
                if (keep == null) File.Delete(xml); else File.WriteAllText(xml, keep);
                // Restores the earlier table instance and rebinds, since the form is shared by
                // later tests.
                GrabberApp.Ui(() => { Form.Dt_DB = old; Form.BindDB(); });
            }
        }
    }
}
