// Stand-in for the receiver box: its streams. A generated MPEG-2 video (I/P/B GOPs of 12, 720x576, 25 fps) and
// MPEG-1 Layer II audio (48 kHz, 384 kbit/s, silent frames) as PES or transport stream, paced in real time:
// the UDP streaming server on TCP 31340 (udrec's protocol) and the HTTP streams on 31339 (TS) and 31338 (PES).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BoxStandIn
{
    internal sealed class StreamGen
    {
        enum Kind { None, Pat, Pmt, Video, Audio, Txt }

        const long Base = 90000;
        static readonly int[] GopTref = { 2, 0, 1, 5, 3, 4, 8, 6, 7, 11, 9, 10 };
        readonly Channel ch;
        readonly Channel[] transponder;
        readonly int[] pids;
        readonly Kind[] kinds;
        readonly bool ts;
        readonly int[] cc = new int[8192];
        long pictures, audio, psi, txt;

        public StreamGen(Channel ch, IEnumerable<Channel> all, int[] pids, bool ts)
        {
            this.ch = ch;
            transponder = all.Where(c => c.Tsid == ch.Tsid).ToArray();
            this.pids = pids;
            this.ts = ts;
            kinds = pids.Select(p => p == 0 ? Kind.Pat : p == ch.PmtPid ? Kind.Pmt : p == ch.VPid && p > 0 ? Kind.Video
                : ch.APids.Contains(p) ? Kind.Audio : p == ch.VtxtPid && p > 0 ? Kind.Txt : Kind.None).ToArray();
        }

        // All data due up to the given time (90 kHz ticks from the start), as (stream index, bytes).
        public List<KeyValuePair<int, byte[]>> Until(long ticks)
        {
            var r = new List<KeyValuePair<int, byte[]>>();
            while (true)
            {
                long tp = Has(Kind.Pat) || Has(Kind.Pmt) ? psi * 45000 : long.MaxValue;
                long tv = Has(Kind.Video) ? pictures * 3600 : long.MaxValue;
                long ta = Has(Kind.Audio) ? audio * 2160 : long.MaxValue;
                long tt = Has(Kind.Txt) ? txt * 7200 : long.MaxValue;
                long m = Math.Min(Math.Min(tp, tv), Math.Min(ta, tt));
                if (m > ticks) return r;
                if (m == tp)
                {
                    Emit(r, Kind.Pat, p => Section(Pat()), -1);
                    Emit(r, Kind.Pmt, p => Section(Pmt()), -1);
                    psi++;
                }
                else if (m == tv)
                {
                    Emit(r, Kind.Video, p => Picture(pictures), Base + (pictures - 2) * 3600);
                    pictures++;
                }
                else if (m == ta)
                {
                    Emit(r, Kind.Audio, p => Pes(0xC0 + Array.IndexOf(ch.APids, p), Base + audio * 2160, -1, MP2(2)), ch.VPid > 0 ? -1 : Base + audio * 2160 - 7200);
                    audio += 2;
                }
                else
                {
                    Emit(r, Kind.Txt, p => Teletext(Base + txt * 7200), -1);
                    txt++;
                }
            }
        }

        // Last video data at STOP: one more sequence header, so the last GOP is complete, and the end code.
        public List<KeyValuePair<int, byte[]>> Finish()
        {
            var r = new List<KeyValuePair<int, byte[]>>();
            var b = new Bits();
            SequenceHeader(b);
            b.Code(0xB7);
            Emit(r, Kind.Video, p => Pes(0xE0, Base + pictures * 3600, -1, b.ToArray()), -1);
            return r;
        }

        bool Has(Kind k) { return kinds.Contains(k); }

        void Emit(List<KeyValuePair<int, byte[]>> r, Kind k, Func<int, byte[]> make, long pcr)
        {
            for (int i = 0; i < pids.Length; i++)
                if (kinds[i] == k)
                {
                    var data = make(pids[i]);
                    r.Add(new KeyValuePair<int, byte[]>(i, ts ? Packets(pids[i], data, pcr) : data));
                }
        }

        byte[] Picture(long n)
        {
            long g = n / 12;
            int j = (int)(n % 12), tref = GopTref[j];
            int type = j == 0 ? 1 : tref % 3 == 2 ? 2 : 3;
            var b = new Bits();
            if (type == 1)
            {
                SequenceHeader(b);
                long f = g * 12;
                b.Code(0xB8).Put(0, 1).Put(f / 90000, 5).Put(f / 1500 % 60, 6).Put(1, 1).Put(f / 25 % 60, 6).Put(f % 25, 6).Put(0, 1).Put(g == 0 ? 1 : 0, 1);
            }
            b.Code(0x00).Put(tref, 10).Put(type, 3).Put(0xFFFF, 16);
            if (type >= 2) b.Put(7, 4);
            if (type == 3) b.Put(7, 4);
            b.Put(0, 1);
            b.Code(0xB5).Put(8, 4).Put(type == 1 ? 0xFFFF : type == 2 ? 0x22FF : 0x2222, 16).Put(0, 2).Put(3, 2).Put(1, 1).Put(0, 6).Put(1, 1).Put(0, 2);
            // Picture sizes here are fixed by type, and the slice data is filler bytes, whereas a
            // real encoder's sizes follow the picture content. With 1 I, 3 P and 8 B pictures per
            // GOP, each 0.48 s GOP carries 48000 + 3 × 24000 + 8 × 16000 = 248000 bytes of picture
            // data, about 4.1 Mbit/s.
            int size = type == 1 ? 48000 : type == 2 ? 24000 : 16000;
            for (int row = 1; row <= 36; row++)
            {
                b.Code(row).Put(8 << 3, 8);
                int end = b.Count + (size - b.Count) / (37 - row);
                while (b.Count < end) b.Add((byte)(0x11 + (b.Count + row) % 0xE0));
            }
            return Pes(0xE0, Base + (g * 12 + tref) * 3600, Base + (n - 1) * 3600, b.ToArray());
        }

        static void SequenceHeader(Bits b)
        {
            b.Code(0xB3).Put(720, 12).Put(576, 12).Put(2, 4).Put(3, 4).Put(5000000 / 400, 18).Put(1, 1).Put(112, 10).Put(0, 3);
            b.Code(0xB5).Put(1, 4).Put(0x48, 8).Put(0, 1).Put(1, 2).Put(0, 16).Put(1, 1).Put(0, 16);
        }

        static byte[] MP2(int frames)
        {
            // Every frame is a fixed 1152 bytes: a four-byte header followed by zeros, with no
            // coded sound. At 24 ms (2160 ticks) per frame this gives 1152 × 8 / 0.024 = 384000
            // bit/s. Until therefore asks for two frames every 4320 ticks.
            var d = new byte[1152 * frames];
            for (int i = 0; i < d.Length; i += 1152)
            {
                d[i] = 0xFF;
                d[i + 1] = 0xFD;
                d[i + 2] = 0xE4;
                d[i + 3] = 0x04;
            }
            return d;
        }

        static byte[] Teletext(long pts)
        {
            // Each PES carries three data units of fixed bytes and no teletext page. It is
            // produced every 7200 ticks (80 ms), unlike a real service, whose data depends on the
            // pages being broadcast.
            var d = new byte[1 + 46 * 3];
            d[0] = 0x10;
            for (int u = 0; u < 3; u++)
            {
                d[1 + 46 * u] = 0xFF;
                d[2 + 46 * u] = 0x2C;
                for (int i = 3; i < 47; i++) d[i + 46 * u] = 0xFF;
            }
            return Pes(0xBD, pts, -1, d, 31);
        }

        static byte[] Pes(int streamId, long pts, long dts, byte[] payload, int stuffing = 0)
        {
            bool withDts = dts >= 0 && dts != pts;
            int hl = (withDts ? 10 : 5) + stuffing, len = 3 + hl + payload.Length;
            var o = new byte[6 + len];
            o[2] = 1;
            o[3] = (byte)streamId;
            o[4] = (byte)(len >> 8);
            o[5] = (byte)len;
            o[6] = 0x84;
            o[7] = (byte)(withDts ? 0xC0 : 0x80);
            o[8] = (byte)hl;
            Stamp(o, 9, pts, withDts ? 0x31 : 0x21);
            if (withDts) Stamp(o, 14, dts, 0x11);
            for (int i = 9 + hl - stuffing; i < 9 + hl; i++) o[i] = 0xFF;
            Buffer.BlockCopy(payload, 0, o, 9 + hl, payload.Length);
            return o;
        }

        static void Stamp(byte[] b, int i, long v, int marker)
        {
            b[i] = (byte)(marker | (int)(v >> 29 & 0x0E));
            b[i + 1] = (byte)(v >> 22);
            b[i + 2] = (byte)(v >> 14 & 0xFE | 1);
            b[i + 3] = (byte)(v >> 7);
            b[i + 4] = (byte)(v << 1 & 0xFE | 1);
        }

        byte[] Section(Bits s)
        {
            int len = s.Count - 3 + 4;
            s[1] = (byte)(0xB0 | len >> 8);
            s[2] = (byte)len;
            uint crc = 0xFFFFFFFF;
            foreach (byte x in s)
            {
                crc ^= (uint)x << 24;
                for (int k = 0; k < 8; k++) crc = (crc & 0x80000000) != 0 ? crc << 1 ^ 0x04C11DB7 : crc << 1;
            }
            s.Put(crc, 32);
            s.Insert(0, 0);
            return s.ToArray();
        }

        Bits Pat()
        {
            var s = new Bits().Put(0, 24).Put(ch.Tsid, 16).Put(0xC1, 8).Put(0, 16);
            foreach (var c in transponder)
                s.Put(c.Sid, 16).Put(7, 3).Put(c.PmtPid, 13);
            return s;
        }

        Bits Pmt()
        {
            var s = new Bits().Put(2, 8).Put(0, 16).Put(ch.Sid, 16).Put(0xC1, 8).Put(0, 16).Put(7, 3).Put(ch.VPid > 0 ? ch.VPid : ch.APids[0], 13).Put(0xF000, 16);
            if (ch.VPid > 0) s.Put(2, 8).Put(7, 3).Put(ch.VPid, 13).Put(0xF000, 16);
            for (int i = 0; i < ch.APids.Length; i++)
                s.Put(3, 8).Put(7, 3).Put(ch.APids[i], 13).Put(0xF006, 16).Put(0x0A04, 16).Put(0x646575, 24).Put(0, 8);
            if (ch.VtxtPid > 0) s.Put(6, 8).Put(7, 3).Put(ch.VtxtPid, 13).Put(0xF007, 16).Put(0x5605, 16).Put(0x646575, 24).Put(0x0900, 16);
            return s;
        }

        byte[] Packets(int pid, byte[] data, long pcr)
        {
            var o = new List<byte>(data.Length / 184 * 188 + 376);
            for (int off = 0; off == 0 || off < data.Length;)
            {
                int rest = data.Length - off, af = pcr >= 0 && off == 0 ? 7 : -1;
                if (rest < 184 - (af + 1)) af = 183 - rest;
                var p = new byte[188];
                p[0] = 0x47;
                p[1] = (byte)((off == 0 ? 0x40 : 0) | pid >> 8);
                p[2] = (byte)pid;
                p[3] = (byte)((af >= 0 ? 0x30 : 0x10) | cc[pid]++ & 0xF);
                int i = 4;
                if (af >= 0)
                {
                    p[4] = (byte)af;
                    if (af > 0) p[5] = (byte)(pcr >= 0 && off == 0 ? 0x10 : 0);
                    for (int k = 6; k < 5 + af; k++) p[k] = 0xFF;
                    if (pcr >= 0 && off == 0)
                    {
                        p[6] = (byte)(pcr >> 25);
                        p[7] = (byte)(pcr >> 17);
                        p[8] = (byte)(pcr >> 9);
                        p[9] = (byte)(pcr >> 1);
                        p[10] = (byte)((pcr & 1) << 7 | 0x7E);
                        p[11] = 0;
                    }
                    i = 5 + af;
                }
                Buffer.BlockCopy(data, off, p, i, 188 - i);
                off += 188 - i;
                o.AddRange(p);
            }
            return o.ToArray();
        }
    }

    internal sealed class Bits : List<byte>
    {
        int acc, n;

        public Bits Put(long v, int bits)
        {
            for (int i = bits - 1; i >= 0; i--)
            {
                acc = acc << 1 | (int)(v >> i & 1);
                if (++n == 8)
                {
                    Add((byte)acc);
                    acc = n = 0;
                }
            }
            return this;
        }

        public Bits Code(int code)
        {
            while (n != 0) Put(0, 1);
            AddRange(new byte[] { 0, 0, 1, (byte)code });
            return this;
        }

        public new byte[] ToArray()
        {
            while (n != 0) Put(0, 1);
            return base.ToArray();
        }
    }

    public sealed partial class Box
    {
        internal static string ReadLine(NetworkStream s)
        {
            var sb = new StringBuilder();
            while (true)
            {
                int b = s.ReadByte();
                if (b < 0) return sb.Length > 0 ? sb.ToString() : null;
                if (b == '\n') return sb.ToString().TrimEnd('\r');
                sb.Append((char)b);
            }
        }

        static void Write(NetworkStream s, string text)
        {
            var b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        // udrec's streaming protocol: request line, reply (INFO/PID or EXIT), START, datagrams, RESEND, STOP, EXIT.
        void StreamSession(TcpClient c)
        {
            var s = c.GetStream();
            c.ReceiveTimeout = 10000;
            string req = ReadLine(s);
            if (req == null) return;
            Log("STREAM " + req);
            var a = req.Split(' ');
            int udpPort = 0, spkt = 0, bouquet = 0, number = 0;
            bool ok = a.Length >= 6 && new[] { "VIDEO", "VIDEOTS", "AUDIO", "AUDIOTS" }.Contains(a[0])
                && int.TryParse(a[1], out udpPort) && int.TryParse(a[2], out spkt) && spkt > 0 && spkt <= 256
                && int.TryParse(a[3], out bouquet) && int.TryParse(a[4], out number) && a.Length == 6 + a[5].Length;
            var pids = new int[ok ? a[5].Length : 0];
            for (int i = 0; ok && i < pids.Length; i++)
                ok = int.TryParse(a[6 + i], System.Globalization.NumberStyles.HexNumber, null, out pids[i]) && pids[i] < 8192;
            if (!ok)
            {
                Write(s, "EXIT\n");
                return;
            }
            bool ts = a[0].EndsWith("TS");
            string reply = "";
            Channel ch;
            lock (Sync)
            {
                bool radio = a[0].StartsWith("AUDIO");
                if (bouquet > 0 && bouquet <= Bouquets.Count)
                {
                    var list = Bouquets[bouquet - 1].Value.Where(x => x.Radio == radio).ToList();
                    if (number > 0 && number <= list.Count) Zap(list[number - 1]);
                }
                ch = Current;
                if (PlayBack == 1 && !ts) reply = "INFO: forced TS-Mode\n";
                if (PlayBack == 0 && ts) reply = "INFO: forced PES-Mode\n";
                ts = PlayBack == 1;
            }
            Write(s, reply + "PID " + a[5] + " " + pids.Length + " " + string.Join(" ", a.Skip(6)) + "\n");
            if (ReadLine(s) != "START") return;
            Log("STREAM START");
            c.ReceiveTimeout = 0;
            var gen = new StreamGen(ch, Channels, pids, ts);
            var udp = new UdpOut(ip, new IPEndPoint(((IPEndPoint)c.Client.RemoteEndPoint).Address, udpPort), spkt, pids.Length);
            bool stop = false;
            var sender = new Thread(() =>
            {
                Thread.Sleep(100);
                var sw = Stopwatch.StartNew();
                try
                {
                    while (!stop && !disposed)
                    {
                        udp.Add(gen.Until(sw.ElapsedTicks * 90000 / Stopwatch.Frequency));
                        Thread.Sleep(5);
                    }
                    if (!disposed) udp.Last(gen.Finish());
                }
                catch (Exception) { }
            }) { IsBackground = true };
            sender.Start();
            string line;
            while ((line = ReadLine(s)) != null && !disposed)
            {
                var p = line.Split(' ');
                if (p[0] == "STOP") break;
                if (p[0] == "RESEND" && p.Length == 3 && int.TryParse(p[1], out int buf) && buf >= 0 && buf < spkt)
                    Log("STREAM RESEND " + buf + ": " + udp.Resend(buf, p[2]) + " Pakete");
            }
            stop = true;
            sender.Join();
            Log("STREAM STOP");
            if (line == null) return;
            Write(s, "EXIT\n");
            c.ReceiveTimeout = 3000;
            while (ReadLine(s) != null) { }
        }

        // HTTP streams: 31339 "/0,0x64,0x1ff,0x200" as one transport stream, 31338 "/0x200" as PES (PID 0: PAT section).
        void HttpStream(TcpClient c, bool ts)
        {
            var s = c.GetStream();
            c.ReceiveTimeout = 5000;
            string req = ReadLine(s), h;
            if (req == null) return;
            do h = ReadLine(s); while (!string.IsNullOrEmpty(h));
            Log((ts ? "31339 " : "31338 ") + req);
            var parts = req.Split(' ');
            int[] pids = null;
            try
            {
                pids = parts[1].TrimStart('/').Split(',').Select(x => Convert.ToInt32(x.StartsWith("0x") || x.StartsWith("0X") ? x.Substring(2) : x, 16)).ToArray();
            }
            catch (Exception) { }
            if (pids == null || pids.Length == 0 || pids.Any(p => p < 0 || p > 8191))
            {
                Write(s, "HTTP/1.0 404 Not Found\r\n\r\n");
                return;
            }
            StreamGen gen;
            lock (Sync) gen = new StreamGen(Current, Channels, pids, ts);
            var head = Encoding.ASCII.GetBytes(ts ? "HTTP/1.0 200 OK\r\nContent-Type: video/mpeg\r\n\r\n" : "HTTP/1.0 200 OK\r\nServer: streampes/1.0\r\n\r\n");
            var sw = Stopwatch.StartNew();
            while (!disposed)
            {
                var o = new List<byte>(head);
                head = new byte[0];
                foreach (var item in gen.Until(sw.ElapsedTicks * 90000 / Stopwatch.Frequency)) o.AddRange(item.Value);
                if (o.Count > 0) s.Write(o.ToArray(), 0, o.Count);
                Thread.Sleep(10);
            }
        }

        internal void Zap(Channel ch)
        {
            if (ch.Radio) RadioChannel = ch;
            else TvChannel = ch;
            RadioMode = ch.Radio;
        }
    }

    // Datagrams of 1472 bytes: position in the super packet, status, super packet buffer, stream, stream packet number.
    internal sealed class UdpOut
    {
        const int Payload = 1464;
        readonly UdpClient udp;
        readonly IPEndPoint to;
        readonly byte[][][] history;
        readonly byte[][] pending;
        readonly int[] length;
        readonly uint[] seq;
        int pos, buf;

        public UdpOut(IPAddress from, IPEndPoint to, int spkt, int streams)
        {
            udp = new UdpClient(new IPEndPoint(from, 0));
            this.to = to;
            history = Enumerable.Range(0, spkt).Select(i => new byte[256][]).ToArray();
            pending = Enumerable.Range(0, streams).Select(i => new byte[1 << 20]).ToArray();
            length = new int[streams];
            seq = new uint[streams];
        }

        public void Add(List<KeyValuePair<int, byte[]>> items)
        {
            foreach (var item in items)
            {
                int i = item.Key;
                Buffer.BlockCopy(item.Value, 0, pending[i], length[i], item.Value.Length);
                length[i] += item.Value.Length;
                int off = 0;
                for (; length[i] - off >= Payload; off += Payload) Send(i, pending[i], off, false);
                Buffer.BlockCopy(pending[i], off, pending[i], 0, length[i] - off);
                length[i] -= off;
            }
        }

        // Flushes the rest of every stream, padded with stuffing bytes; the very last datagram says "stream end".
        public void Last(List<KeyValuePair<int, byte[]>> items)
        {
            Add(items);
            var rest = Enumerable.Range(0, length.Length).Where(i => length[i] > 0).ToList();
            foreach (int i in rest)
            {
                for (int k = length[i]; k < Payload; k++) pending[i][k] = 0xFF;
                Send(i, pending[i], 0, i == rest.Last());
                length[i] = 0;
            }
            udp.Close();
        }

        void Send(int stream, byte[] data, int off, bool last)
        {
            var d = new byte[8 + Payload];
            lock (history)
            {
                if (pos == 0) Array.Clear(history[buf], 0, 256);
                d[0] = (byte)pos;
                d[1] = (byte)(last ? 2 : pos == 255 ? 1 : 0);
                d[2] = (byte)buf;
                d[3] = (byte)stream;
                uint n = seq[stream]++;
                d[4] = (byte)(n >> 24);
                d[5] = (byte)(n >> 16);
                d[6] = (byte)(n >> 8);
                d[7] = (byte)n;
                Buffer.BlockCopy(data, off, d, 8, Payload);
                history[buf][pos] = d;
                udp.Send(d, d.Length, to);
                if (++pos == 256)
                {
                    pos = 0;
                    buf = (buf + 1) % history.Length;
                }
            }
        }

        public int Resend(int b, string flags)
        {
            int count = 0;
            lock (history)
                for (int i = 0; i < 256 && i < flags.Length; i++)
                    if (flags[i] == 'y' && history[b][i] != null)
                    {
                        udp.Send(history[b][i], history[b][i].Length, to);
                        count++;
                    }
            return count;
        }
    }
}
