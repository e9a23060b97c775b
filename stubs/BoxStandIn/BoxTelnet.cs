// Stand-in for the receiver box: its telnet login (port 23) and a small shell acting on the stand-in only:
// killall/start of nhttpd and sectionsd, setconsole (the request log), ls/cat in the box folder, exit.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace BoxStandIn
{
    public sealed partial class Box
    {
        const byte Iac = 255, Will = 251, Wont = 252, Do = 253, Dont = 254, Sb = 250, Se = 240, Echo = 1, Sga = 3;

        sealed class Telnet
        {
            public NetworkStream S;
            public bool Echo, Cr;

            public void Send(string text)
            {
                var b = Encoding.GetEncoding("ISO-8859-1").GetBytes(text.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                lock (this) S.Write(b, 0, b.Length);
            }

            void Raw(params byte[] b) { lock (this) S.Write(b, 0, b.Length); }

            // One input line; option negotiation is answered on the way (only ECHO and SGA are offered).
            public string ReadLine(bool echo)
            {
                var sb = new StringBuilder();
                while (true)
                {
                    int b = S.ReadByte();
                    if (b < 0) return null;
                    if (b == Iac)
                    {
                        int cmd = S.ReadByte();
                        if (cmd >= Will && cmd <= Dont)
                        {
                            int opt = S.ReadByte();
                            if (cmd == Do && opt == Box.Echo) Echo = true;
                            else if (cmd == Dont && opt == Box.Echo) Echo = false;
                            else if (cmd == Do && opt != Sga) Raw(Iac, Wont, (byte)opt);
                            else if (cmd == Will) Raw(Iac, Dont, (byte)opt);
                        }
                        else if (cmd == Sb)
                        {
                            int x = 0, y;
                            while ((y = S.ReadByte()) >= 0 && !(x == Iac && y == Se)) x = y;
                        }
                        else if (cmd == Iac) sb.Append((char)Iac);
                        continue;
                    }
                    bool afterCr = Cr;
                    Cr = b == '\r';
                    if ((b == '\n' || b == 0) && afterCr) continue;
                    if (b == '\r' || b == '\n')
                    {
                        if (Echo) Send("\n");
                        return sb.ToString();
                    }
                    if (b == 8 || b == 127)
                    {
                        if (sb.Length > 0) sb.Length--;
                        if (Echo && echo) Send("\b \b");
                        continue;
                    }
                    sb.Append((char)b);
                    if (Echo && echo) Send(((char)b).ToString());
                }
            }
        }

        void TelnetSession(TcpClient c)
        {
            var t = new Telnet { S = c.GetStream() };
            t.S.Write(new[] { Iac, Will, Echo, Iac, Will, Sga }, 0, 6);
            for (int tries = 0; ; tries++)
            {
                if (tries == 3) return;
                t.Send("\nbox login: ");
                string user = t.ReadLine(true);
                if (user == null) return;
                t.Send("Password: ");
                string password = t.ReadLine(false);
                if (password == null) return;
                Log("TELNET login " + user + (user == User && password == Password ? "" : " abgelehnt"));
                if (user == User && password == Password) break;
                t.Send("\nLogin incorrect\n");
            }
            t.Send("\n\nBoxStandIn (" + (Enigma ? "Enigma" : "Neutrino") + ")\n\n~ # ");
            string line;
            while ((line = t.ReadLine(true)) != null && !disposed)
            {
                line = line.Trim();
                if (line != "") Log("TELNET " + line);
                var a = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (a.Length > 0 && (a[0] == "exit" || a[0] == "logout")) return;
                if (a.Length > 0) t.Send(Shell(a, t));
                t.Send("~ # ");
            }
        }

        string Shell(string[] a, Telnet t)
        {
            switch (a[0])
            {
                case "killall":
                    var sb = new StringBuilder();
                    foreach (var name in a.Skip(1).Where(n => !n.StartsWith("-")))
                    {
                        bool running;
                        lock (Sync)
                        {
                            running = name == "nhttpd" ? HttpRunning : name == "sectionsd" && Sectionsd;
                            if (name == "sectionsd") Sectionsd = false;
                        }
                        if (name == "nhttpd") StopHttp();
                        if (!running) sb.Append("killall: " + name + ": no process killed\n");
                    }
                    return sb.ToString();
                case "nhttpd":
                    if (HttpRunning) return "nhttpd: already running\n";
                    StartHttp();
                    return "";
                case "sectionsd":
                    lock (Sync) Sectionsd = true;
                    return "";
                case "setconsole":
                    Action<string> send = l =>
                    {
                        try { t.Send(DateTime.Now.ToString("HH:mm:ss") + " " + l + "\n"); }
                        catch (Exception) { }
                    };
                    t.Send("console on telnet\n");
                    RequestLogged += send;
                    try
                    {
                        string next = t.ReadLine(true);
                        if (next == null || next.Trim() == "exit") throw new IOException();
                    }
                    finally
                    {
                        RequestLogged -= send;
                    }
                    return "console off\n";
                case "ls":
                    // Option arguments such as -l are dropped, so this always prints bare names,
                    // one per line in ordinal order, where a real ls -l gives a long listing.
                    var dir = BoxPath(a.Skip(1).FirstOrDefault(x => !x.StartsWith("-")) ?? "/");
                    if (File.Exists(dir)) return Path.GetFileName(dir) + "\n";
                    if (!Directory.Exists(dir)) return "ls: " + a.Last() + ": No such file or directory\n";
                    return string.Concat(Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).Select(n => n + "\n"));
                case "cat":
                    var sb2 = new StringBuilder();
                    foreach (var f in a.Skip(1))
                    {
                        var file = BoxPath(f);
                        sb2.Append(File.Exists(file) ? File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1")) : "cat: " + f + ": No such file or directory\n");
                    }
                    return sb2.ToString();
            }
            return "-sh: " + a[0] + ": not found\n";
        }

        // A path of the box (absolute from the box folder); anything outside it reads as missing.
        string BoxPath(string p)
        {
            string root = Path.GetFullPath(Folder).TrimEnd(Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(Path.Combine(root, p.TrimStart('/')));
            return full == root || full.StartsWith(root + Path.DirectorySeparatorChar) ? full : null;
        }
    }
}
