using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using udrec;
using Xunit;

namespace UdrecTests
{
    public class UdrecRuleTests
    {
        [Fact]
        public void Parse_GuiCommandLine_SetsRecordAndRequest()
        {
            var record = new Record(new ConsoleRecordLog());
            var args = "-host 127.0.0.1 -udp 31351 -es -idd -gtc -vp 1ff -ap 200 -ap 0 -vtxt -o /tmp/rec/base".Split(' ');
            Assert.True(new Udrec(record).Parse(args));
            Assert.Equal("127.0.0.1", record.DBoxIPAddress.ToString());
            Assert.True(record.IsHost && record.IsWriteIddFiles && record.IsRewriteGopTimeCodes && record.IsRecordVideoText);
            Assert.Equal(Record.StreamTypes.ES, record.StreamType);
            Assert.Equal("/tmp/rec/base", record.BaseFileName);
            // PIDs are written three digits each, so -ap 0 appears as 000. The letters give one v
            // for the video PID and one a per audio PID. In the second line, -vp 0 leaves video
            // out, giving only "a 1a0", and true yields VIDEOTS.
            Assert.Equal("VIDEO 31351 16 0 1 vaa 1ff 200 000\n", record.Args.ToString(record.UdpPort, record.SPktBufNum, false));

            record = new Record(new ConsoleRecordLog());
            Assert.True(new Udrec(record).Parse("-host 127.0.0.1 -udp 31341 -ts -gtc -vp 0 -ap 1a0 -o x".Split(' ')));
            Assert.Equal("VIDEOTS 31341 16 0 1 a 1a0\n", record.Args.ToString(record.UdpPort, record.SPktBufNum, true));
        }

        [Theory]
        [InlineData("-udp 31341 -es -gtc -vp 1ff -ap 200 -o x")]            // no -host
        [InlineData("-host 127.0.0.1 -udp 31341 -es -gtc -o x")]            // no PID
        [InlineData("-host 127.0.0.1 -udp 31341 -es -vp 1ff -ap")]          // PID value missing
        [InlineData("-host 127.0.0.1 -udp 31341 -es -vp 2000")]             // PID out of range
        [InlineData("-host 127.0.0.1 -udp 31341 -es -vp xyz")]
        [InlineData("-host dbox -udp 31341 -vp 1ff")]
        [InlineData("-host 127.0.0.1 -vp 1ff -start 2030-01-01T20:00")]    // start without end
        public void Main_BadCommandLine_PrintsUsage(string line)
        {
            var output = new StringWriter();
            var old = Console.Out;
            Console.SetOut(output);
            try
            {
                // Main returns 1 for any rejected line and prints a banner and the usage text. The
                // test captures Console.Out and restores it in finally.
                Assert.Equal(1, Udrec.Main(line.Split(' ')));
            }
            finally
            {
                Console.SetOut(old);
            }
            Assert.StartsWith("udrec ", output.ToString());
            Assert.Contains("usage: udrec -host <ip>", output.ToString());
        }

        [Fact]
        public void Parse_ServerTimerAndFileModes()
        {
            Assert.True(new Udrec(new Record(new ConsoleRecordLog())).Parse("-dbox 4000 -es -o x".Split(' ')));
            Assert.True(new Udrec(new Record(new ConsoleRecordLog())).Parse("-f a.vpes -f b.apes -o x".Split(' ')));
            // Start and end are passed as separate array items so the space inside each date-time
            // is kept; splitting the line on spaces would break them apart.
            Assert.True(new Udrec(new Record(new ConsoleRecordLog())).Parse(
                new[] { "-host", "127.0.0.1", "-vp", "1ff", "-start", "2030-01-01 20:00", "-end", "2030-01-01 21:00", "-tout" }));
        }

        [Fact]
        public void PidReply_SetsStreamsAndForcedMode()
        {
            var record = new Record(new ConsoleRecordLog());
            // The forced TS-Mode notice returns 0 and switches StreamType to TS. EXIT, and a PID
            // line whose count of 3 does not match the two PIDs that follow, return negative and
            // leave List null. A consistent line returns the PID count.
            Assert.Equal(0, record.Streams.ParseDBoxReply("INFO: forced TS-Mode", 16));
            Assert.Equal(Record.StreamTypes.TS, record.StreamType);
            Assert.True(record.Streams.ParseDBoxReply("EXIT", 16) < 0);
            Assert.True(record.Streams.ParseDBoxReply("PID va 3 1ff 200", 16) < 0);
            Assert.Null(record.Streams.List);
            Assert.Equal(2, record.Streams.ParseDBoxReply("PID va 2 1ff 200", 16));
            Assert.Equal("va", record.Streams.AvString);
            Assert.Equal(2, record.Streams.List.Length);
        }

        /// <summary>
        /// Hands the whole frame over in one Read and reports no PTS, so AC3Frame parses exactly
        /// one buffer.
        /// </summary>
        private class FramePes : IPesStream
        {
            private byte[] frame;
            public FramePes(byte[] frame) { this.frame = frame; }
            public int Read(byte[] buffer, int offset)
            {
                Array.Copy(frame, 0, buffer, offset, frame.Length);
                return frame.Length;
            }
            public TimeStamp GetPTS() { return null; }
        }

        [Theory]
        [InlineData(0x00, 0x1c, 1536, "AC3 Audio; 48kHz; 384kBit/s; 3/2")]
        [InlineData(0x40, 0x1d, 1672, "AC3 Audio; 44.1kHz; 384kBit/s; 3/2")]
        [InlineData(0x80, 0x08, 384, "AC3 Audio; 32kHz; 64kBit/s; 3/2")]
        public void AC3Frame_ParsesHeader(int fscod, int frmsizecod, int length, string text)
        {
            var data = new byte[length];
            // The frame starts with sync word 0b77. Byte 4 holds fscod in its top two bits and
            // frmsizecod below them. Byte 5 sets bitstream id 8, and the top three bits of byte 6
            // set channel mode 7, which is 3/2.
            data[0] = 0x0b; data[1] = 0x77; data[4] = (byte)(fscod | frmsizecod); data[5] = 8 << 3; data[6] = 7 << 5;
            var frame = new AC3Frame();
            Assert.Equal(0, frame.Read(new FramePes(data)));
            Assert.Equal(length, frame.Length);
            // Duration is 1536 samples converted to clock cycles. For fscod 0x40 the rate index is
            // 1, so the duration is 1536 * CyclesPerSecond / 44100.
            Assert.Equal(1536L * TimeStamp.CyclesPerSecond / new[] { 48000, 44100, 32000 }[fscod >> 6], frame.Duration);
            Assert.Equal(text, frame.ToString());

            // Copying only HashCode is enough for the copy to print the same text.
            var copy = new AC3Frame { HashCode = frame.HashCode };
            Assert.Equal(text, copy.ToString());

            // ParseFrame on a fresh frame gives a positive result. A broken sync word makes Read
            // return a negative one.
            Assert.True(new AC3Frame().ParseFrame(0) > 0);
            data[1] = 0x78;
            Assert.True(new AC3Frame().Read(new FramePes(data)) < 0);
        }

        // a loopback address of its own for the sockets below
        const string Ip = "127.0.0.22";

        // a PES packet of the given stream id, with a PTS (in 90 kHz ticks) unless pts < 0
        static byte[] Pes(int id, long pts, byte[] payload)
        {
            // The PTS takes 5 optional bytes. The length field counts the 3 flag bytes, the PTS
            // and the payload, for example 3 + 5 + 1152 = 1160 for an MP2 frame. A flag byte of
            // 0x80 marks a PTS as present.
            int header = pts < 0 ? 0 : 5;
            var pes = new byte[9 + header + payload.Length];
            new byte[] { 0, 0, 1, (byte)id, (byte)((3 + header + payload.Length) >> 8), (byte)(3 + header + payload.Length),
                         0x80, (byte)(pts < 0 ? 0 : 0x80), (byte)header }.CopyTo(pes, 0);
            if (pts >= 0)
                new TimeStamp(pts * TimeStamp.PtsCycleFactor).Write(pes, 9, 0x20);
            payload.CopyTo(pes, 9 + header);
            return pes;
        }

        // MPEG-1 layer II, 48 kHz, 384 kbit/s: 1152 bytes, 2160 ticks
        static byte[] Mp2Frame()
        {
            var f = new byte[1152];
            // Only the 4-byte header is set; the other bytes of the 1152 stay zero.
            new byte[] { 0xff, 0xfd, 0xe4, 0x04 }.CopyTo(f, 0);
            return f;
        }

        // 25 fps video in GOPs of I(2) B(0) B(1), one PES per picture; gop(g) gives the GOP's
        // headers: "sg" sequence and group header, "s" sequence header only, "g" group header only
        static byte[] Video(int gops, Func<int, string> gop)
        {
            var o = new List<byte>();
            for (int g = 0; g < gops; g++)
                foreach (int tref in new[] { 2, 0, 1 })
                {
                    var b = new List<byte>();
                    // Only the first picture of each GOP (tref 2) gets the requested sequence or
                    // group header.
                    if (tref == 2 && gop(g).Contains("s"))
                        b.AddRange(new byte[] { 0, 0, 1, 0xb3, 0x2d, 0x02, 0x40, 0x23, 0x0f, 0xff, 0xe0, 0xa0 });
                    if (tref == 2 && gop(g).Contains("g"))
                        b.AddRange(new byte[] { 0, 0, 1, 0xb8, 0x00, 0x08, 0x00, 0x40 });
                    // Picture start code, with tref split across two bytes and picture type 1 for
                    // tref 2, 3 otherwise.
                    b.AddRange(new byte[] { 0, 0, 1, 0, (byte)(tref >> 2), (byte)((tref & 3) << 6 | (tref == 2 ? 1 : 3) << 3), 0xff, 0xf8 });
                    b.AddRange(Enumerable.Repeat((byte)0x55, 200));
                    // The PTS follows display order at 3600 ticks per picture. For example, GOP
                    // 1's picture with tref 2 gets 90000 + (3 + 2) * 3600 = 108000.
                    o.AddRange(Pes(0xe0, 90000 + (g * 3 + tref) * 3600, b.ToArray()));
                }
            return o.ToArray();
        }

        // file mode, as "udrec -f <file> -idd -gtc -o <base>" runs it
        static void FileMode(string file, string baseName)
        {
            var u = new Udrec(new Record(new ConsoleRecordLog()));
            Assert.True(u.Parse(new[] { "-f", file, "-idd", "-gtc", "-o", baseName }));
            var run = Task.Run(() => u.Run());
            // Waits up to 30 s for Run to end; its result is not checked.
            Assert.True(run.Wait(30000), "file mode did not end");
        }

        [Fact]
        public void Mp2_FirstStampKeepsItsPts_UnsyncedIddAdvances()
        {
            // parsing starts at the 20th PES header; the first frames there carry no PTS
            var stream = new List<byte>();
            // Packets 19 to 21 carry no PTS. Every other packet i carries 90000 + i * 2160.
            for (int i = 0; i < 40; i++)
                stream.AddRange(Pes(0xc0, i < 22 && i >= 19 ? -1 : 90000 + i * 2160, Mp2Frame()));
            var record = new Record(new ConsoleRecordLog());
            var av = new AVStream(new StreamPacketList(new MemoryStream(stream.ToArray()), 102400, record));
            Assert.True(av.SyncOnAnyStream());
            var audio = (AudioES)av.Parser;
            Assert.True(audio.Read());
            // The first Read already reports packet 22's PTS, the first stamped packet after the
            // sync point. The second Read reports packet 23's.
            Assert.Equal((90000 + 22 * 2160) * TimeStamp.PtsCycleFactor, audio.LastCycles);
            Assert.True(audio.Read());
            Assert.Equal((90000 + 23 * 2160) * TimeStamp.PtsCycleFactor, audio.LastCycles);

            // audio only: written unsynced; each index entry is the byte position of its frame
            string d = UdrecJobTests.Dir("mp2");
            File.WriteAllBytes(d + "/a.apes", stream.ToArray());
            FileMode(d + "/a.apes", d + "/es");
            var idd = File.ReadAllBytes(d + "/es_01_00.mp2.idd");
            // The last eight bytes of the idd hold the mp2 file length. From byte 4 on, entry i is
            // i * 1152, the offset of frame i, so the last entry also equals a whole number of
            // frames.
            Assert.Equal(File.ReadAllBytes(d + "/es_01_00.mp2").Length, BitConverter.ToInt64(idd, idd.Length - 8));
            for (int i = 0; 4 + 8 * i < idd.Length; i++)
                Assert.Equal(1152L * i, BitConverter.ToInt64(idd, 4 + 8 * i));
        }

        [Fact]
        public void FileMode_VideoWithoutSequenceOrGroupHeaders()
        {
            // sequence headers without group headers: with -gtc the sequence header stays intact
            string d = UdrecJobTests.Dir("video");
            File.WriteAllBytes(d + "/s.vpes", Video(30, g => "s"));
            FileMode(d + "/s.vpes", d + "/s");
            // The output's first eight bytes must match the sequence header that Video wrote.
            Assert.Equal(new byte[] { 0, 0, 1, 0xb3, 0x2d, 0x02, 0x40, 0x23 }, File.ReadAllBytes(d + "/s_01_00.mpv").Take(8).ToArray());

            // a group header without a sequence header ends the sequence before it; the
            // recording goes on with the next sequence
            File.WriteAllBytes(d + "/g.vpes", Video(30, g => g == 20 ? "g" : "sg"));
            // GOP 20 has only a group header, yet the info index must still end with its closing
            // tag.
            FileMode(d + "/g.vpes", d + "/g");
            string info = File.ReadAllText(d + "/g_01_00.mpv.info");
            Assert.Contains("<GOP adr=\"12\" />", info);
            Assert.EndsWith("</IndexContainer>", info);
        }

        [Fact]
        public void SplitWriter_SplitClosesTheInfoFile()
        {
            string d = UdrecJobTests.Dir("split");
            var writer = new ESSplitWriter(d + "/v", 0, PSPackList.Data.Video, true);
            writer.InfoWriter.Write(Encoding.UTF8.GetBytes("<SeqEnd adr=\"0\" /></IndexContainer>"));
            writer.Split();
            // Close is called only after the check, so the closing tag must come from Split
            // itself.
            Assert.EndsWith("</IndexContainer>", File.ReadAllText(d + "/v_01_00.mpv.info"));
            writer.Close();
        }

        [Fact]
        public void Resend_PacketOfEarlierBuffer_RequestsNothing()
        {
            var listener = new TcpListener(IPAddress.Parse(Ip), 0);
            listener.Start();
            var record = new Record(new ConsoleRecordLog());
            record.TcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // This socket acts as the recorder's TCP line to the box. The accepted end lets the
            // test read whatever Resend sends.
            record.TcpSocket.Connect((IPEndPoint)listener.LocalEndpoint);
            using (var box = listener.AcceptTcpClient())
            {
                listener.Stop();
                var resend = new Resend(record);
                // Builds a packet whose first three bytes are position, status and buffer number,
                // then acknowledges it. Status 1 at position 255 ends buffer 0.
                Action<int, int, int> packet = (buf, pos, status) =>
                {
                    var p = new UdpPacket();
                    p.Buffer[0] = (byte)pos;
                    p.Buffer[1] = (byte)status;
                    p.Buffer[2] = (byte)buf;
                    resend.Acknowledge(p);
                };
                // buffer 0 complete, buffer 1 begun, then a late copy of a packet of buffer 0
                for (int pos = 0; pos < 256; pos++)
                    packet(0, pos, pos == 255 ? 1 : 0);
                for (int pos = 0; pos < 10; pos++)
                    packet(1, pos, 0);
                // The pauses give Resend time to act on what it has seen, both before the late
                // copy and before Stop.
                Thread.Sleep(300);
                packet(0, 3, 0);
                Thread.Sleep(300);
                resend.Stop();

                var text = new StringBuilder();
                var reply = new byte[100000];
                box.ReceiveTimeout = 5000;
                // Reads until STOP arrives, waiting at most 5 s per read. The whole text must be
                // only STOP, so no resend request was written for the late packet.
                while (!text.ToString().Contains("STOP\n"))
                {
                    int read = box.GetStream().Read(reply, 0, reply.Length);
                    Assert.True(read > 0);
                    text.Append(Encoding.ASCII.GetString(reply, 0, read));
                }
                Assert.Equal("STOP\n", text.ToString());
            }
            record.TcpSocket.Close();
        }

        [Fact]
        public void StreamPat_HeaderAndSectionInPieces_FindsPmtPid()
        {
            // HTTP header, then pointer byte and PAT section (service 0x6d66 -> PMT 0x64, CRC not checked)
            var header = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nServer: streampes/1.0\r\n\r\n");
            var section = new byte[] { 0, 0x00, 0xb0, 0x11, 0x04, 0x4d, 0xc1, 0, 0, 0, 0, 0xe0, 0x10, 0x6d, 0x66, 0xe0, 0x64, 1, 2, 3, 4 };
            // The port is fixed, so GetPmtPid must connect to this one.
            var listener = new TcpListener(IPAddress.Parse(Ip), 31338);
            listener.Start();
            var box = Task.Run(() =>
            {
                using (var c = listener.AcceptTcpClient())
                {
                    c.NoDelay = true;
                    var s = c.GetStream();
                    // Reads the request before answering; its content is not checked.
                    s.Read(new byte[100], 0, 100);
                    // Sends the header and section in four pieces 200 ms apart, with NoDelay so
                    // each goes out on its own. GetPmtPid therefore has to join reads across the
                    // piece boundaries.
                    foreach (var piece in new[] { header.Take(20), header.Skip(20), section.Take(6), section.Skip(6) })
                    {
                        s.Write(piece.ToArray(), 0, piece.Count());
                        Thread.Sleep(200);
                    }
                }
            });
            try
            {
                var record = new Record(new ConsoleRecordLog());
                record.IsStreamPAT = true;
                record.DBoxIPAddress = IPAddress.Parse(Ip);
                ParsePat.GetPmtPid(record, 0x6d66);
                // The PMT PID that was found must show up in the request text built by Args.
                Assert.Equal("VIDEO 31341 16 0 1 aa 000 064\n", record.Args.ToString(31341, 16, false));
                // Confirms all pieces were sent before the listener is stopped.
                Assert.True(box.Wait(5000));
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
