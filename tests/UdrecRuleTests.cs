using System;
using System.IO;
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
            Assert.True(new Udrec(new Record(new ConsoleRecordLog())).Parse(
                new[] { "-host", "127.0.0.1", "-vp", "1ff", "-start", "2030-01-01 20:00", "-end", "2030-01-01 21:00", "-tout" }));
        }

        [Fact]
        public void PidReply_SetsStreamsAndForcedMode()
        {
            var record = new Record(new ConsoleRecordLog());
            Assert.Equal(0, record.Streams.ParseDBoxReply("INFO: forced TS-Mode", 16));
            Assert.Equal(Record.StreamTypes.TS, record.StreamType);
            Assert.True(record.Streams.ParseDBoxReply("EXIT", 16) < 0);
            Assert.True(record.Streams.ParseDBoxReply("PID va 3 1ff 200", 16) < 0);
            Assert.Null(record.Streams.List);
            Assert.Equal(2, record.Streams.ParseDBoxReply("PID va 2 1ff 200", 16));
            Assert.Equal("va", record.Streams.AvString);
            Assert.Equal(2, record.Streams.List.Length);
        }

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
            data[0] = 0x0b; data[1] = 0x77; data[4] = (byte)(fscod | frmsizecod); data[5] = 8 << 3; data[6] = 7 << 5;
            var frame = new AC3Frame();
            Assert.Equal(0, frame.Read(new FramePes(data)));
            Assert.Equal(length, frame.Length);
            Assert.Equal(1536L * TimeStamp.CyclesPerSecond / new[] { 48000, 44100, 32000 }[fscod >> 6], frame.Duration);
            Assert.Equal(text, frame.ToString());

            var copy = new AC3Frame { HashCode = frame.HashCode };
            Assert.Equal(text, copy.ToString());

            Assert.True(new AC3Frame().ParseFrame(0) > 0);
            data[1] = 0x78;
            Assert.True(new AC3Frame().Read(new FramePes(data)) < 0);
        }
    }
}
