using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace UdrecTests
{
    /// <summary>One box stand-in for all udrec recordings, on its own loopback address.</summary>
    public sealed class UdrecBox : IDisposable
    {
        public const string Ip = "127.0.0.21";
        public readonly BoxStandIn.Box Box = new BoxStandIn.Box(Ip);

        public UdrecBox() { Box.Start(); }

        public void Dispose() { Box.Dispose(); }

        /// <summary>
        /// Switches the box's playback mode through its HTTP control interface. The box must answer
        /// "ok" followed by a newline.
        /// </summary>
        public static void PlayBack(string mode)
        {
            using (var web = new WebClient())
                Assert.Equal("ok\n", web.DownloadString("http://" + Ip + "/control/system?setAViAExtPlayBack=" + mode));
        }
    }

    [CollectionDefinition("udrec box")]
    public class UdrecBoxCollection : ICollectionFixture<UdrecBox> { }

    [Collection("udrec box")]
    public class UdrecJobTests
    {
        const string Ip = UdrecBox.Ip;
        readonly BoxStandIn.Box box;

        public UdrecJobTests(UdrecBox fixture) { box = fixture.Box; }

        /// <summary>stdin of the recorder: one "q" line for every reader once Go is set</summary>
        class StopLine : TextReader
        {
            public readonly ManualResetEvent Go = new ManualResetEvent(false);
            /// <summary>
            /// Blocks every caller until Go is set, then returns q to each one. Go is a
            /// manual-reset event and stays set, so several recordings reading Console.In stop
            /// together and any later read also gets q at once.
            /// </summary>
            public override string ReadLine() { Go.WaitOne(); return "q"; }
        }

        /// <summary>
        /// Deletes an earlier folder of the same name first, so the checks never see files from a
        /// previous run.
        /// </summary>
        internal static string Dir(string name)
        {
            string d = Path.Combine(Path.GetTempPath(), "udrec-tests", name);
            if (Directory.Exists(d))
                Directory.Delete(d, true);
            Directory.CreateDirectory(d);
            return d;
        }

        // the body of Main's loop: a new Record, the command line, then control and writer
        static Task<bool> Start(string args)
        {
            var u = new Udrec(new Record(new ConsoleRecordLog()));
            // A rejected command line fails the test before anything runs. LongRunning gives the
            // recording a dedicated thread instead of a pool thread.
            Assert.True(u.Parse(args.Split(' ')));
            return Task.Factory.StartNew(u.Run, TaskCreationOptions.LongRunning);
        }

        static void Done(Task<bool> run)
        {
            // Allows one minute for the recording to end, after which Run's result must be true.
            Assert.True(run.Wait(60000), "recording did not end");
            Assert.True(run.Result);
        }

        // keyboard mode: the recordings run together until a line comes on stdin
        static void Keyboard(int seconds, params string[] args)
        {
            var stop = new StopLine();
            var stdin = Console.In;
            // Console.In is process-wide, so the old reader is restored in finally even when a
            // recording fails. All recordings start before the sleep so that they overlap.
            Console.SetIn(stop);
            try
            {
                var runs = args.Select(Start).ToList();
                Thread.Sleep(seconds * 1000);
                stop.Go.Set();
                runs.ForEach(Done);
            }
            finally
            {
                Console.SetIn(stdin);
            }
        }

        static void Data(string file, int minLength, params byte[] head)
        {
            // A missing file throws from ReadAllBytes. Otherwise the file must be at least
            // minLength bytes long and begin with head.
            var data = File.ReadAllBytes(file);
            Assert.True(data.Length >= minLength, file + ": " + data.Length + " bytes");
            Assert.Equal(head, data.Take(head.Length).ToArray());
        }

        [Fact]
        public void KeyboardRecording_WritesEsPesAndTs()
        {
            string d = Dir("keyboard");
            // Two recordings run at once on different ports: ES with idd files, and PES with two
            // audio PIDs, 200 and 201.
            Keyboard(9, $"-host {Ip} -udp 31371 -es -idd -gtc -vp 1ff -ap 200 -o {d}/es",
                        $"-host {Ip} -udp 31372 -pes -gtc -vp 1ff -ap 200 -ap 201 -o {d}/pes");
            // The TS recording needs the box in spts playback. The finally block switches back to
            // pes even on failure, so later tests get PES again.
            UdrecBox.PlayBack("spts");
            try
            {
                Keyboard(4, $"-host {Ip} -udp 31373 -ts -gtc -vp 1ff -ap 200 -ap 64 -ap 0 -vtxt -o {d}/ts");
            }
            finally
            {
                UdrecBox.PlayBack("pes");
            }

            // Video ES starts with the sequence header start code. PES files start with stream ids
            // e0, c0 and c1, one per PID in the order given.
            Data(d + "/es_01_00.mpv", 200000, 0, 0, 1, 0xb3);
            Data(d + "/es_01_00.mp2", 20000, 0xff, 0xfd);
            Data(d + "/es_01_00.idd", 100, (byte)'i', (byte)'d', (byte)'d', 2);
            Data(d + "/es_01_00.mp2.idd", 100, (byte)'i', (byte)'d', (byte)'d', 3);
            Assert.EndsWith("</IndexContainer>", File.ReadAllText(d + "/es_01_00.mpv.info"));
            Data(d + "/pes_00.vpes", 1000000, 0, 0, 1, 0xe0);
            Data(d + "/pes_01.apes", 100000, 0, 0, 1, 0xc0);
            Data(d + "/pes_02.apes", 100000, 0, 0, 1, 0xc1);
            // Each TS file starts with sync byte 0x47 and then a PID from its -vp or -ap value.
            // For example, 0x41 0xff is PID 1ff with the payload-start bit set, and 0x40 0x64 is
            // PID 64.
            Data(d + "/ts_00.ts", 500000, 0x47, 0x41, 0xff);
            Data(d + "/ts_01.ts", 50000, 0x47, 0x42, 0x00);
            Data(d + "/ts_02.ts", 1464, 0x47, 0x40, 0x64);
            Data(d + "/ts_03.ts", 1464, 0x47, 0x40, 0x00);
        }

        [Fact]
        public void TimerRecording_StartsAndStopsOnTime()
        {
            string d = Dir("timer");
            DateTime start = DateTime.Now.AddSeconds(3), end = start.AddSeconds(4);
            // Start lies 3 s ahead, so after one second the box must have no request for port
            // 31374 yet. After Done the clock must be past end, and the box must have received the
            // exact STREAM request for the two PIDs.
            var run = Start($"-host {Ip} -udp 31374 -es -gtc -vp 1ff -ap 200 -start {start:s} -end {end:s} -tout -o {d}/timer");
            Thread.Sleep(1000);
            Assert.DoesNotContain(box.Requests, r => r.Contains(" 31374 "));
            Done(run);
            Assert.True(DateTime.Now >= end);
            Assert.Contains(box.Requests, r => r == "STREAM VIDEO 31374 16 0 1 va 1ff 200");
            Data(d + "/timer_01_00.mpv", 200000, 0, 0, 1, 0xb3);
            Data(d + "/timer_01_00.mp2", 20000, 0xff, 0xfd);
        }

        [Fact]
        public void BoxTriggered_NewRecordingPerMessage()
        {
            string d = Dir("dbox");
            for (int i = 0; i < 2; i++)
            {
                // Each pass starts a recorder that listens on port 4021 for the box. The box's
                // start and stop messages frame a recording of about 9 s, and two passes must give
                // two separate file sets.
                var run = Start($"-dbox 4021 -udp 31375 -es -gtc -epg -o {d}/");
                Thread.Sleep(500);
                box.SendRecordStart("127.0.0.1", 4021);
                Thread.Sleep(9000);
                box.SendRecordStop("127.0.0.1", 4021);
                Done(run);
            }
            // File names carry the channel name the box sends, so both sets match the Kanal_Eins
            // pattern.
            var mpv = Directory.GetFiles(d, "*--Kanal_Eins--*_01_00.mpv");
            Assert.Equal(2, mpv.Length);
            foreach (var b in mpv.Select(f => f.Replace("_01_00.mpv", "")))
            {
                Data(b + "_01_00.mpv", 200000, 0, 0, 1, 0xb3);
                Data(b + "_01_00.mp2", 20000, 0xff, 0xfd);
                Data(b + "_01_01.mp2", 20000, 0xff, 0xfd);
                Assert.Contains("<record command=\"record\">", File.ReadAllText(b + ".xml"));
            }
        }

        [Fact]
        public void FileMode_PesFilesToEs()
        {
            string d = Dir("file");
            // First records PES files, then adds a hand-built AC3 PES file, and converts all three
            // to ES in file mode.
            Keyboard(9, $"-host {Ip} -udp 31376 -pes -vp 1ff -ap 200 -o {d}/rec");

            // an AC3 stream (48 kHz, 384 kbit/s, 3/2) over the same time span, one frame per PES packet
            using (var f = File.Create(d + "/ac3.apes"))
                for (long pts = 90000; pts < 90000 * 12; pts += 2880)
                {
                    // The packet is a 9-byte PES header, a 5-byte PTS and a 1536-byte frame. The
                    // length field 1544 counts the bytes after it: 3 + 5 + 1536.
                    var pes = new byte[9 + 5 + 1536];
                    new byte[] { 0, 0, 1, 0xbd, 1544 >> 8, 1544 & 0xff, 0x84, 0x80, 5 }.CopyTo(pes, 0);
                    new TimeStamp(pts * TimeStamp.PtsCycleFactor).Write(pes, 9, 0x20);
                    // Only the start of each frame is filled; the rest stays zero.
                    new byte[] { 0x0b, 0x77, 0, 0, 0x1c, 0x40, 0xe0 }.CopyTo(pes, 14);
                    f.Write(pes, 0, pes.Length);
                }

            var u = new Udrec(new Record(new ConsoleRecordLog()));
            Assert.True(u.Parse($"-f {d}/rec_00.vpes -f {d}/rec_01.apes -f {d}/ac3.apes -idd -gtc -o {d}/es".Split(' ')));
            Done(Task.Run(() => u.Run()));

            Data(d + "/es_01_00.mpv", 200000, 0, 0, 1, 0xb3);
            Data(d + "/es_01_00.mp2", 20000, 0xff, 0xfd);
            var ac3 = File.ReadAllBytes(d + "/es_01_00.ac3");
            // The AC3 output must be whole 1536-byte frames, at least 50 of them, each starting
            // with the bytes written into every packet.
            Assert.True(ac3.Length >= 50 * 1536 && ac3.Length % 1536 == 0, "ac3: " + ac3.Length);
            for (int i = 0; i < ac3.Length; i += 1536)
                Assert.Equal(new byte[] { 0x0b, 0x77, 0, 0, 0x1c }, ac3.Skip(i).Take(5).ToArray());
        }
    }
}
