// Stand-in for the satellite receiver box (Neutrino, Neutrino HD with --hd, or Enigma with --enigma) that u-Grabber and udrec control.
// One loopback address: HTTP 80, streaming 31340 (+UDP), HTTP streams 31338/31339, telnet 23, FTP 21 (pyftpdlib).
// State lives in memory; every request is logged (Requests, RequestLogged, stdout of the program).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace BoxStandIn
{
    internal sealed class Channel
    {
        public string Name;
        public bool Radio;
        public int Tsid, Onid = 1, Sid, VPid, PmtPid, VtxtPid;
        public int[] APids;
        public string[] ALang;
        /// <summary>
        /// The schedule is generated once at construction from the fixed show tables, not received
        /// from the broadcast as on a real box. It never grows: it starts three hours before
        /// start-up and covers at least 30 hours. After that, NowEvent finds no event and the
        /// record message falls back to its placeholder texts.
        /// </summary>
        public List<EpgEvent> Epg = new List<EpgEvent>();
        public string Id => string.Format("{0:x4}{1:x4}{2:x4}", Tsid, Onid, Sid).TrimStart('0');
        public string Ref => string.Format("1:0:{0}:{1:x}:{2:x}:{3:x}:c00000:0:0:0:", Radio ? 2 : 1, Sid, Tsid, Onid);
    }

    internal sealed class EpgEvent
    {
        public long Id, Start;
        public int Duration;
        public string Title, Info1, Info2;
    }

    internal sealed class BoxTimer
    {
        public int Id, Type, Repeat;
        public long Alarm, Stop;
        public string ChannelId;
    }

    public sealed partial class Box : IDisposable
    {
        public bool Enigma { get; set; }
        public bool Hd { get; set; }
        public string Folder { get; set; }
        public string User { get; set; } = "root";
        public string Password { get; set; } = "dbox2";
        public event Action<string> RequestLogged;

        readonly IPAddress ip;
        readonly List<string> requests = new List<string>();
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly HashSet<TcpClient> clients = new HashSet<TcpClient>();
        TcpListener http;
        Process ftp;
        volatile bool disposed;

        internal readonly object Sync = new object();
        internal readonly List<KeyValuePair<string, List<Channel>>> Bouquets = new List<KeyValuePair<string, List<Channel>>>();
        internal readonly List<Channel> Channels = new List<Channel>();
        internal readonly List<BoxTimer> Timers = new List<BoxTimer>();
        internal Channel TvChannel, RadioChannel;
        internal bool RadioMode, Recording, RcLocked, Standby, Sectionsd = true;
        internal int PlayBack, NextTimerId = 1;

        public Box(string ip = "127.0.0.1")
        {
            this.ip = IPAddress.Parse(ip);
            Folder = Path.Combine(Path.GetTempPath(), "BoxStandIn-" + ip);
            CreateChannels();
        }

        public IList<string> Requests { get { lock (requests) return requests.ToArray(); } }

        internal Channel Current => RadioMode ? RadioChannel : TvChannel;

        internal void Log(string line)
        {
            lock (requests) requests.Add(line);
            RequestLogged?.Invoke(line);
        }

        public void Start()
        {
            try
            {
                SeedFolder();
                StartHttp();
                Listen(31340, StreamSession);
                Listen(31339, c => HttpStream(c, true));
                Listen(31338, c => HttpStream(c, false));
                Listen(23, TelnetSession);
                // FTP is served by a separate python3 process running pyftpdlib, not by the box
                // itself. If that process cannot be started, the failure is only logged and the
                // box runs on without FTP. Otherwise StartFtp waits at most about five seconds
                // (100 × 50 ms) for the server's start-up line.
                StartFtp();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            disposed = true;
            lock (listeners)
            {
                foreach (var l in listeners) l.Stop();
                listeners.Clear();
                http = null;
            }
            lock (clients)
            {
                foreach (var c in clients) c.Close();
                clients.Clear();
            }
            try
            {
                if (ftp != null && !ftp.HasExited)
                {
                    ftp.Kill();
                    ftp.WaitForExit(3000);
                }
            }
            catch (Exception) { }
            ftp = null;
        }

        TcpListener Listen(int port, Action<TcpClient> session)
        {
            var l = new TcpListener(ip, port);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            lock (listeners) listeners.Add(l);
            new Thread(() =>
            {
                while (!disposed)
                {
                    TcpClient c;
                    try { c = l.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    lock (clients) clients.Add(c);
                    new Thread(() =>
                    {
                        try { session(c); }
                        catch (Exception) { }
                        finally
                        {
                            lock (clients) clients.Remove(c);
                            c.Close();
                        }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true, Name = "box:" + port }.Start();
            return l;
        }

        internal bool HttpRunning => http != null;

        internal void StartHttp()
        {
            lock (listeners)
                if (http == null && !disposed) http = Listen(80, HttpSession);
        }

        internal void StopHttp()
        {
            lock (listeners)
            {
                if (http == null) return;
                http.Stop();
                listeners.Remove(http);
                http = null;
            }
        }

        // The box's own XML record/stop message to the PC's streaming server, sent from the box address.
        public void SendRecordStart(string pcHost, int pcPort) { SendRecordMessage(pcHost, pcPort, "record"); }

        public void SendRecordStop(string pcHost, int pcPort) { SendRecordMessage(pcHost, pcPort, "stop"); }

        void SendRecordMessage(string pcHost, int pcPort, string command)
        {
            string xml;
            lock (Sync)
            {
                Recording = command == "record";
                var ch = Current;
                var ev = Sectionsd ? NowEvent(ch) : null;
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<neutrino commandversion=\"1\">\n");
                sb.AppendFormat("\t<record command=\"{0}\">\n", command);
                sb.AppendFormat("\t\t<channelname>{0}</channelname>\n", X(ch.Name));
                sb.AppendFormat("\t\t<epgtitle>{0}</epgtitle>\n", X(ev?.Title ?? "Unbekannt"));
                sb.AppendFormat("\t\t<id>{0}</id>\n", ch.Id);
                sb.AppendFormat("\t\t<info1>{0}</info1>\n", X(ev?.Info1 ?? "-"));
                sb.AppendFormat("\t\t<info2>{0}</info2>\n", X(ev?.Info2 ?? "-"));
                sb.AppendFormat("\t\t<epgid>{0}</epgid>\n", ev?.Id ?? 0);
                sb.AppendFormat("\t\t<onidsid>{0}</onidsid>\n", ch.Onid << 16 | ch.Sid);
                sb.AppendFormat("\t\t<videopid>{0}</videopid>\n", ch.VPid);
                sb.AppendFormat("\t\t<audiopids selected=\"{0}\">\n", ch.APids[0]);
                for (int i = 0; i < ch.APids.Length; i++)
                    sb.AppendFormat("\t\t\t<audio pid=\"{0}\" name=\"{1}\"/>\n", ch.APids[i], ch.ALang[i]);
                sb.Append("\t\t</audiopids>\n");
                sb.AppendFormat("\t\t<vtxtpid>{0}</vtxtpid>\n", ch.VtxtPid);
                sb.Append("\t</record>\n</neutrino>\n");
                xml = sb.ToString();
            }
            Log("RECORD " + command + " -> " + pcHost + ":" + pcPort);
            using (var c = new TcpClient(new IPEndPoint(ip, 0)))
            {
                c.Connect(pcHost, pcPort);
                var b = Encoding.UTF8.GetBytes(xml);
                c.GetStream().Write(b, 0, b.Length);
                c.Client.Shutdown(SocketShutdown.Send);
            }
        }

        internal static string X(string s) { return SecurityElement.Escape(s); }

        internal static long Unix(DateTime t) { return (long)(t.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds; }

        internal static long Now => Unix(DateTime.Now);

        internal static EpgEvent NowEvent(Channel ch)
        {
            long now = Now;
            return ch.Epg.FirstOrDefault(e => e.Start <= now && now < e.Start + e.Duration);
        }

        static readonly string[][] TvShows =
        {
            new[] { "Nachrichten", "Aktuelles aus aller Welt", "Die wichtigsten Meldungen des Tages mit Berichten aus dem In- und Ausland." },
            new[] { "Der lange Weg", "Spielfilm, Deutschland 2019", "Ein Bergfuehrer begleitet eine Gruppe ueber die Alpen, als ein Wettersturz alle Plaene umwirft." },
            new[] { "Wetter", "Die Aussichten", "Das Wetter fuer morgen und die naechsten Tage." },
            new[] { "Hafenkommissare", "Krimiserie, Folge 12", "Kommissarin Berg ermittelt im Hafen: Ein Container ist verschwunden, und mit ihm ein Zeuge." },
            new[] { "Die Alpen von oben", "Dokumentation", "Eine Reise im Hubschrauber ueber Gipfel, Gletscher und Taeler." },
            new[] { "Sport am Abend", "Sportmagazin", "Berichte, Tore und Ergebnisse vom Spieltag." },
            new[] { "Talk um Neun", "Gespraechsrunde", "Gaeste aus Politik und Kultur diskutieren die Themen der Woche." },
            new[] { "Kochen mit Freunden", "Kochshow", "Drei Gaenge, drei Koeche, eine Stunde Zeit." },
            new[] { "Tierwelten", "Naturfilm", "Vom Leben der Otter an den Fluessen Norddeutschlands." },
        };

        static readonly string[][] RadioShows =
        {
            new[] { "Musik am Morgen", "Pop und Oldies", "Gute Laune mit Musik, Verkehr und Wetter." },
            new[] { "Nachrichten", "Aktuelles", "Meldungen zur vollen Stunde." },
            new[] { "Klassik zur Nacht", "Konzert", "Sinfonien und Kammermusik bis in die Nacht." },
            new[] { "Hoerspiel", "Krimi", "Ein Fall fuer Kommissar Lenz in zwei Teilen." },
        };

        static readonly int[] Durations = { 30, 60, 45, 90, 15, 105, 30, 120 };

        void CreateChannels()
        {
            string[][] data =
            {
                new[] { "Favoriten", "Kanal Eins", "Kanal Zwei", "Nachrichten 24", "|Radio Eins" },
                new[] { "Sport und Film", "Sport Plus", "Filmkanal", "|Klassikwelle" },
                new[] { "Regional", "Regionalfernsehen Nord", "|Radio Nord" },
            };
            int tv = 0, radio = 0;
            long eventId = 1000, t0 = Now - Now % 1800 - 3 * 3600;
            for (int b = 0; b < data.Length; b++)
            {
                var list = new List<Channel>();
                for (int i = 1; i < data[b].Length; i++)
                {
                    bool isRadio = data[b][i].StartsWith("|");
                    int k = isRadio ? radio++ : tv++;
                    var ch = new Channel { Name = data[b][i].TrimStart('|'), Radio = isRadio, Tsid = 0x401 + b, Sid = (isRadio ? 0x2000 : 0x1000) + 0x10 * b + i };
                    if (isRadio)
                    {
                        ch.APids = new[] { 0x1000 + 0x10 * k };
                        ch.ALang = new[] { "deutsch" };
                        ch.PmtPid = 0x80 + k;
                    }
                    else
                    {
                        ch.VPid = 0x1ff + 0x100 * k;
                        ch.APids = k == 0 ? new[] { ch.VPid + 1, ch.VPid + 2 } : new[] { ch.VPid + 1 };
                        ch.ALang = k == 0 ? new[] { "deutsch", "englisch" } : new[] { "deutsch" };
                        ch.VtxtPid = ch.VPid + 0x21;
                        ch.PmtPid = 0x64 + k;
                    }
                    var shows = isRadio ? RadioShows : TvShows;
                    int n = 3 * k + (isRadio ? 1 : 0);
                    for (long t = t0; t < t0 + 30 * 3600; n++)
                    {
                        var s = shows[n % shows.Length];
                        int d = Durations[n % Durations.Length] * 60;
                        ch.Epg.Add(new EpgEvent { Id = eventId++, Start = t, Duration = d, Title = s[0], Info1 = s[1], Info2 = s[2] });
                        t += d;
                    }
                    list.Add(ch);
                    Channels.Add(ch);
                }
                Bouquets.Add(new KeyValuePair<string, List<Channel>>(data[b][0], list));
            }
            TvChannel = Channels.First(c => !c.Radio);
            RadioChannel = Channels.First(c => c.Radio);
            var ev = TvChannel.Epg.First(e => e.Start > Now + 2 * 3600);
            // A real box starts with the timers it has stored. Here the list always begins with
            // this single timer on the current TV channel, set on the first event that starts more
            // than two hours after start-up.
            Timers.Add(new BoxTimer { Id = NextTimerId++, Type = 5, Alarm = ev.Start, Stop = ev.Start + ev.Duration, ChannelId = TvChannel.Id });
        }

        void SeedFolder()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "tmp"));
            var conf = Path.Combine(Folder, "var", "etc", "box.conf");
            if (!File.Exists(conf))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(conf));
                File.WriteAllText(conf, "# Einstellungen der Box\nboxname=box\nip=" + ip + "\nnetmask=255.0.0.0\nstreaming_port=31340\n");
            }
            var rec = Path.Combine(Folder, "hdd", "movie", "aufnahme.ts");
            if (!File.Exists(rec))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(rec));
                var ch = TvChannel;
                // This is the only recording on disk: one second (90000 ticks) of the generated
                // transport stream of the current TV channel. It is written only when the file is
                // missing, so it stays as it is across restarts that use the same folder.
                var gen = new StreamGen(ch, Channels, new[] { 0, ch.PmtPid, ch.VPid, ch.APids[0] }, true);
                using (var f = File.Create(rec))
                    foreach (var item in gen.Until(90000))
                        f.Write(item.Value, 0, item.Value.Length);
            }
        }

        void StartFtp()
        {
            const string script = "import sys,os,threading;from pyftpdlib.authorizers import DummyAuthorizer as A;"
                + "from pyftpdlib.handlers import FTPHandler as H;from pyftpdlib.servers import FTPServer as S;"
                + "a=A();a.add_user(sys.argv[3],sys.argv[4],sys.argv[2],perm='elradfmwMT');H.authorizer=a;"
                + "threading.Thread(target=lambda:(sys.stdin.read(),os._exit(0)),daemon=True).start();"
                + "S((sys.argv[1],21),H).serve_forever()";
            var psi = new ProcessStartInfo("/usr/bin/python3", string.Format("-u -c \"{0}\" {1} \"{2}\" \"{3}\" \"{4}\"", script, ip, Folder, User, Password))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            try
            {
                ftp = Process.Start(psi);
            }
            catch (Exception ex)
            {
                Log("FTP nicht gestartet: " + ex.Message);
                return;
            }
            bool ready = false;
            DataReceivedEventHandler h = (s, e) =>
            {
                if (string.IsNullOrEmpty(e.Data)) return;
                ready |= e.Data.Contains(">>> starting FTP server");
                Log("FTP " + e.Data);
            };
            ftp.OutputDataReceived += h;
            ftp.ErrorDataReceived += h;
            ftp.BeginOutputReadLine();
            ftp.BeginErrorReadLine();
            for (int i = 0; i < 100 && !ready && !ftp.HasExited; i++) Thread.Sleep(50);
        }

        public static int Main(string[] args)
        {
            string ipArg = "127.0.0.1", folder = null, user = null, password = null;
            bool enigma = false, hd = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--enigma") enigma = true;
                else if (args[i] == "--hd") hd = true;
                else if (args[i] == "--folder" && i + 1 < args.Length) folder = args[++i];
                else if (args[i] == "--user" && i + 1 < args.Length) user = args[++i];
                else if (args[i] == "--password" && i + 1 < args.Length) password = args[++i];
                else if (!args[i].StartsWith("-")) ipArg = args[i];
                else
                {
                    Console.Error.WriteLine("Aufruf: BoxStandIn.exe [ip] [--enigma] [--hd] [--folder DIR] [--user NAME] [--password PW]");
                    return 2;
                }
            }
            using (var box = new Box(ipArg) { Enigma = enigma, Hd = hd })
            {
                if (folder != null) box.Folder = Path.GetFullPath(folder);
                if (user != null) box.User = user;
                if (password != null) box.Password = password;
                box.RequestLogged += l => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + l);
                try
                {
                    box.Start();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Box-Stand-in startet nicht auf {0}: {1}", ipArg, ex.Message);
                    return 1;
                }
                Console.WriteLine("Box-Stand-in ({0}) auf {1}, Ordner {2}, Benutzer {3}/{4}", enigma ? "Enigma" : "Neutrino", ipArg, box.Folder, box.User, box.Password);
                Console.WriteLine("Befehle: record <pcHost> <port> | stop <pcHost> <port> | quit");
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    var p = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length == 0) continue;
                    if (p[0] == "quit") return 0;
                    try
                    {
                        if (p.Length == 3 && p[0] == "record") box.SendRecordStart(p[1], int.Parse(p[2]));
                        else if (p.Length == 3 && p[0] == "stop") box.SendRecordStop(p[1], int.Parse(p[2]));
                        else Console.WriteLine("Unbekannter Befehl: " + line);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Fehler: " + ex.Message);
                    }
                }
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
