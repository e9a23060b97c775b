/*
 * Tests clsFileOperation on its own. CreateArgumentsPE is checked against files laid out in a
 * fresh temp folder, because the files that exist decide which naming scheme it substitutes. The
 * timer table is checked for fixed column positions and for surviving a save and load through XML.
 * The tests share no state, and each one deletes its folder or file in a finally block.
 */
using System;
using System.Data;
using System.IO;
using u_Grabber;
using Xunit;

namespace GrabberTests
{
    public class FileOperationTests
    {
        [Fact]
        public void CreateArgumentsPE_MapsPlaceholdersToUdrecFiles()
        {
            // Each run gets a unique folder, so the existence checks inside CreateArgumentsPE see
            // only the files this test writes.
            string dir = Path.Combine(Path.GetTempPath(), "pe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var fo = new clsFileOperation();
                string b = Path.Combine(dir, "Film-00");
                // ES (udrec's default format; also before any file exists)
                Assert.Equal("\"" + b + "_01_00.mpv\"|\"" + b + "_01_00.mp2\"|\"" + b + "_01_01.mp2\"|\"" + b + "_01_00.ac3\"|\"" + b + ".txt\"|\"" + b + ".log\"|127.0.0.1",
                    fo.CreateArgumentsPE("%v%|%a1%|%a2%|%AC3%|%txt%|%log%|%ip%", b, "127.0.0.1"));

                // Once a _00.vpes file exists, the PES names apply and %a1% becomes _01.apes.
                // %ac3% has no PES file, so it is replaced by nothing and only its separating
                // space is left.
                File.WriteAllText(b + "_00.vpes", "");
                Assert.Equal("\"" + b + "_00.vpes\" \"" + b + "_01.apes\" ", fo.CreateArgumentsPE("%v% %a1% %ac3%", b));

                string t = Path.Combine(dir, "Serie-01");
                // With a _00.ts file present, the numbered TS names apply, so %a2% maps to _02.ts.
                File.WriteAllText(t + "_00.ts", "");
                Assert.Equal("\"" + t + "_00.ts\" \"" + t + "_02.ts\"", fo.CreateArgumentsPE("%v% %a2%", t));

                string w = Path.Combine(dir, "HD-02");
                // A single unnumbered .ts file gives the video name and the %xml% name. %a1% turns
                // empty between its two separators.
                File.WriteAllText(w + ".ts", "");
                Assert.Equal("\"" + w + ".ts\"||\"" + w + ".xml\"", fo.CreateArgumentsPE("%v%|%a1%|%xml%", w));

                // An empty base name with no IP argument replaces every placeholder with nothing
                // and keeps only the separators.
                Assert.Equal("||", fo.CreateArgumentsPE("%v%|%txt%|%ip%", ""));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TimerTable_ColumnsInClsTimerOrder_SurviveXml()
        {
            var fo = new clsFileOperation();
            // The row below is filled by index, so these ordinals fix which column each value
            // lands in. ID must stay the last column.
            DataTable t = fo.CreateTimerTable();
            string[] byIndex = { "Start", "Ende", "Sendung-Programm", "Kanal-Argumente", "DBoxIP", "ChannelID", "EventID" };
            for (int i = 0; i < byIndex.Length; i++)
                Assert.Equal(i, t.Columns[byIndex[i]].Ordinal);
            Assert.Equal(9, t.Columns["ZapTo"].Ordinal);
            Assert.Equal(13, t.Columns["RecordES"].Ordinal);
            Assert.Equal(14, t.Columns["RecordPES"].Ordinal);
            Assert.Equal(18, t.Columns["LockRC"].Ordinal);
            Assert.Equal(25, t.Columns["TimerType"].Ordinal);
            Assert.Equal(26, t.Columns["internalFileName"].Ordinal);
            Assert.Equal(27, t.Columns["TV-Radio"].Ordinal);
            Assert.Equal(28, t.Columns["WeekDays"].Ordinal);
            Assert.Equal(36, t.Columns["DBoxStandBy"].Ordinal);
            Assert.Equal(37, t.Columns["DBoxReboot"].Ordinal);
            Assert.Equal(39, t.Columns["PEWorkingDir"].Ordinal);
            Assert.Equal(40, t.Columns["PEOwnProcess"].Ordinal);
            Assert.Equal(41, t.Columns["PEReportExit"].Ordinal);
            Assert.Equal("ID", t.Columns[t.Columns.Count - 1].ColumnName);

            // A row as clsTimer.AddTimerToDataBase writes it (fixed values at 7, 8, 16, 24, 34, 38).
            DataRow r = t.NewRow();
            r[0] = new DateTime(2030, 1, 1, 20, 15, 0);
            r[1] = new DateTime(2030, 1, 1, 21, 45, 0);
            r[2] = "Film"; r[3] = "Das Erste"; r[4] = "127.0.0.1"; r[5] = "1234"; r[6] = "";
            r[7] = "False"; r[8] = "False"; r[9] = true; r[10] = "5"; r[16] = "2"; r[24] = false;
            r[25] = "RO"; r[27] = "0"; r[28] = "0"; r[29] = true; r[34] = true; r[38] = false;
            t.Rows.Add(r);
            // 20:20 lies between Start 20:15 and Ende 21:45. Every flag column named here must
            // compare as False, whether it was set above or left at its default, for the single
            // match to hold.
            string filter = "Start <= #01/01/2030 20:20# AND RecordAktiv = False AND Record = False AND ActionBevoreDone = False"
                + " AND Ende > #01/01/2030 20:20# AND (TimerType='RO' OR TimerType='RR') AND TimerAktiv = True";
            Assert.Single(t.Select(filter));

            string file = Path.Combine(Path.GetTempPath(), "timer-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // Running the same filter after loading shows that column types and values survive
                // the XML round trip, not just the text.
                Assert.True(fo.SaveTableToXML(file, t));
                DataTable l = fo.CreateTimerTable();
                Assert.True(fo.LoadTableFromXML(file, l));
                Assert.Single(l.Select(filter));
                // Column 9 (ZapTo) comes back as a real bool. TimerEnde, which was never set,
                // loads with its default of 1 January 2000.
                Assert.True((bool)l.Rows[0][9]);
                Assert.Equal(new DateTime(2000, 1, 1), l.Rows[0]["TimerEnde"]);
                // A fresh row gets a different ID from the loaded row, so the ID sequence does not
                // hand out a loaded ID again.
                Assert.NotEqual(l.Rows[0]["ID"], l.NewRow()["ID"]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
