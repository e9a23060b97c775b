// Stand-in for the receiver box: its web server on port 80, the Neutrino "control/..." API (text in Latin-1,
// bouquet XML in UTF-8) or, with Enigma set, Enigma's start page, cgi-bin and xml pages (UTF-8).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace BoxStandIn
{
    public sealed partial class Box
    {
        void HttpSession(TcpClient c)
        {
            var s = c.GetStream();
            c.ReceiveTimeout = 5000;
            string req = ReadLine(s), h;
            if (req == null) return;
            do h = ReadLine(s); while (!string.IsNullOrEmpty(h));
            var parts = req.Split(' ');
            string target = parts.Length > 1 ? parts[1] : "/";
            Log(parts[0] + " " + Uri.UnescapeDataString(target));
            int q = target.IndexOf('?');
            string path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q)).Trim('/');
            string query = q < 0 ? "" : Uri.UnescapeDataString(target.Substring(q + 1));
            string body, type = "text/plain";
            bool utf8 = Enigma;
            lock (Sync) body = Enigma ? EnigmaPage(path, query, ref type) : NeutrinoPage(path, query, ref type, ref utf8);
            var data = (utf8 ? Encoding.UTF8 : Encoding.GetEncoding("ISO-8859-1")).GetBytes(body ?? "<html><body>404 - Not Found</body></html>");
            var head = Encoding.ASCII.GetBytes(string.Format("HTTP/1.0 {0}\r\nContent-Type: {1}; charset={2}\r\nContent-Length: {3}\r\nConnection: close\r\n\r\n",
                body == null ? "404 Not Found" : "200 OK", body == null ? "text/html" : type, utf8 ? "UTF-8" : "ISO-8859-1", data.Length));
            s.Write(head, 0, head.Length);
            s.Write(data, 0, data.Length);
        }

        Channel Find(string id) { return Channels.FirstOrDefault(c => string.Equals(c.Id, id.Trim(), StringComparison.OrdinalIgnoreCase) || c.Ref == id.Trim()); }

        static EpgEvent FindEvent(IEnumerable<Channel> channels, string id) { return channels.SelectMany(c => c.Epg).FirstOrDefault(e => e.Id.ToString() == id.Trim()); }

        static Dictionary<string, string> Query(string query)
        {
            var d = new Dictionary<string, string>();
            foreach (var p in query.Split('&'))
            {
                int i = p.IndexOf('=');
                if (i > 0) d[p.Substring(0, i)] = p.Substring(i + 1);
            }
            return d;
        }

        string NeutrinoPage(string path, string query, ref string type, ref bool utf8)
        {
            var cur = Current;
            switch (path)
            {
                case "":
                case "index.html":
                    type = "text/html";
                    return "<html><head><title>yWeb</title></head><body><h1>yWeb</h1><p>Box-Stand-in, Neutrino</p>"
                        + "<p><a href=\"/control/info\">Info</a> | <a href=\"/control/channellist\">Senderliste</a> | <a href=\"/control/epg\">EPG</a> | <a href=\"/control/timer\">Timer</a></p></body></html>";
                case "control/info":
                    // The stream info here is fixed per mode (720x576, 5000, 4:3, 25 fps and
                    // stereo for TV, zeros for radio), unlike a real box, which reports the values
                    // of the stream it is receiving.
                    if (query == "streaminfo") return cur.Radio ? "0\n0\n0\n-\n0\nstereo\n" : "720\n576\n5000\n4:3\n25\nstereo\n";
                    return Hd ? "Neutrino HD\n" : "Neutrino\n";
                case "control/zapto":
                    if (query == "") return cur.Id + "\n";
                    if (query == "getallpids")
                        return string.Format("{0:D5}\n", cur.VPid) + string.Concat(cur.APids.Select((p, i) => string.Format("{0:D5} {1}\n", p, cur.ALang[i])))
                            + (cur.VtxtPid > 0 ? string.Format("{0:D5} vtxt\n", cur.VtxtPid) : "") + string.Format("{0:D5} pmt\n", cur.PmtPid);
                    if (query == "getpids") return cur.VPid + "\n" + cur.APids[0] + "\n";
                    var ch = Find(query);
                    if (ch == null) return "error\n";
                    Zap(ch);
                    return "ok\n";
                case "control/channellist":
                    return string.Concat(Channels.Where(c => c.Radio == RadioMode).Select(c => c.Id + " " + c.Name + "\n"));
                case "control/epg":
                    if (!Sectionsd) return "";
                    if (query == "")
                        return string.Concat(Channels.Where(c => c.Radio == RadioMode).Select(c => new { c, e = NowEvent(c) }).Where(x => x.e != null)
                            .Select(x => x.c.Id + " " + x.e.Id + " " + x.e.Title + "\n"));
                    if (query.StartsWith("eventid="))
                    {
                        var ev = FindEvent(Channels, query.Substring(8));
                        return ev == null ? "" : ev.Title + "\n" + ev.Info1 + "\n" + ev.Info2 + "\n";
                    }
                    var epgCh = Find(query.StartsWith("id=") ? query.Substring(3) : query);
                    return epgCh == null ? "" : string.Concat(epgCh.Epg.Select(e => e.Id + " " + e.Start + " " + e.Duration + " " + e.Title + "\n"));
                case "control/getmode":
                    return RadioMode ? "radio\n" : "tv\n";
                case "control/setmode":
                    if (query == "status") return Recording ? "on\n" : "off\n";
                    if (query == "record=start" || query == "record=stop") Recording = query == "record=start";
                    else if (query == "tv" || query == "radio") RadioMode = query == "radio";
                    else return "error\n";
                    return "ok\n";
                case "control/system":
                    if (query == "getAViAExtPlayBack") return PlayBack + "\n";
                    if (query == "setAViAExtPlayBack=pes" || query == "setAViAExtPlayBack=spts") PlayBack = query.EndsWith("spts") ? 1 : 0;
                    else return "error\n";
                    return "ok\n";
                case "control/rc":
                    if (query == "") return RcLocked ? "off\n" : "on\n";
                    if (query != "lock" && query != "unlock") return "error\n";
                    RcLocked = query == "lock";
                    return "ok\n";
                // Any key name starting with KEY_ is answered with ok, but no key press is
                // emulated, unlike the box, where rcem acts as if the remote control had been
                // used.
                case "control/rcem":
                    return query.StartsWith("KEY_") ? "ok\n" : "error\n";
                case "control/standby":
                    if (query == "") return Standby ? "on\n" : "off\n";
                    if (query != "on" && query != "off") return "error\n";
                    Standby = query == "on";
                    return "ok\n";
                case "control/reboot":
                case "control/shutdown":
                    return "ok\n";
                // Popup and message requests are answered without showing anything, whereas the
                // box puts the text on screen.
                case "control/message":
                    return query.StartsWith("popup=") || query.StartsWith("nmsg=") ? "ok\n" : "error\n";
                case "control/timer":
                    return TimerPage(query);
                case "control/getbouquetsxml":
                    utf8 = true;
                    type = "text/xml";
                    var x = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<zapit>\n");
                    foreach (var b in Bouquets)
                    {
                        x.AppendFormat("\t<Bouquet name=\"{0}\" hidden=\"0\" locked=\"0\">\n", X(b.Key));
                        foreach (var c in b.Value)
                            x.AppendFormat("\t\t<channel serviceID=\"{0:x4}\" name=\"{1}\" tsid=\"{2:x4}\" onid=\"{3:x4}\"/>\n", c.Sid, X(c.Name), c.Tsid, c.Onid);
                        x.Append("\t</Bouquet>\n");
                    }
                    return x.Append("</zapit>\n").ToString();
                case "control/getbouquets":
                    return string.Concat(Bouquets.Select((b, i) => (i + 1) + " " + b.Key + "\n"));
                case "control/getbouquet":
                    var p = Query(query);
                    if (!p.TryGetValue("bouquet", out string n) || !int.TryParse(n, out int bq) || bq < 1 || bq > Bouquets.Count) return "error\n";
                    bool radio = p.TryGetValue("mode", out string m) ? m.ToLower() == "radio" : RadioMode;
                    return string.Concat(Bouquets[bq - 1].Value.Where(c => c.Radio == radio).Select((c, i) => (i + 1) + " " + c.Id + " " + c.Name + "\n"));
            }
            return null;
        }

        string TimerPage(string query)
        {
            if (query == "")
                return string.Concat(Timers.Select(t => string.Format("{0} {1} {2} 0 {3} {4} {5}{6}\n", t.Id, t.Type, t.Repeat, t.Alarm - 60, t.Alarm, t.Stop,
                    t.ChannelId == null ? "" : " " + t.ChannelId + " " + (Find(t.ChannelId)?.Name ?? ""))));
            var p = Query(query);
            p.TryGetValue("action", out string action);
            p.TryGetValue("id", out string id);
            var timer = Timers.FirstOrDefault(t => t.Id.ToString() == id);
            if (action == "remove") return Timers.Remove(timer) ? "ok\n" : "error\n";
            if (action == "modify") return timer != null && SetTimer(timer, p) ? "ok\n" : "error\n";
            if (action != "new") return "error\n";
            timer = new BoxTimer();
            if (!SetTimer(timer, p) || timer.Alarm == 0 || timer.Type == 0) return "error\n";
            timer.Id = NextTimerId++;
            Timers.Add(timer);
            return "ok\n";
        }

        static bool SetTimer(BoxTimer t, Dictionary<string, string> p)
        {
            DateTime? alarm = Date(p, "alDate", "alTime", "ad", "amo", "ay", "ah", "ami"), stop = Date(p, "stDate", "stTime", "sd", "smo", "sy", "sh", "smi");
            int type = t.Type, rep = t.Repeat;
            if (p.ContainsKey("type") && (!int.TryParse(p["type"], out type) || type < 1 || type > 8)) return false;
            if (p.ContainsKey("rep") && !int.TryParse(p["rep"], out rep)) return false;
            t.Type = type;
            t.Repeat = rep;
            if (alarm != null) t.Alarm = Unix(alarm.Value);
            if (stop != null) t.Stop = Unix(stop.Value);
            else if (alarm != null) t.Stop = t.Alarm;
            if (p.TryGetValue("channel_id", out string ch)) t.ChannelId = ch;
            return true;
        }

        static DateTime? Date(Dictionary<string, string> p, string date, string time, string d, string mo, string y, string h, string mi)
        {
            if (p.TryGetValue(date, out string ds) && p.TryGetValue(time, out string ts)
                && DateTime.TryParseExact(ds + " " + ts.Replace(':', '.'), "dd.MM.yyyy HH.mm", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime t))
                return t;
            var v = new[] { y, mo, d, h, mi }.Select(k => p.TryGetValue(k, out string s) && int.TryParse(s, out int i) ? i : -1).ToArray();
            if (v.Any(i => i < 0)) return null;
            try { return new DateTime(v[0], v[1], v[2], v[3], v[4], 0, DateTimeKind.Local); }
            catch (ArgumentOutOfRangeException) { return null; }
        }

        string EnigmaPage(string path, string query, ref string type)
        {
            var cur = Current;
            var p = Query(query);
            const string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
            switch (path)
            {
                case "":
                case "index.html":
                    type = "text/html";
                    return "<html><head><title>Enigma Web Interface</title></head><body><h1>enigma</h1><p>Box-Stand-in</p></body></html>";
                case "cgi-bin/status":
                    type = "text/html";
                    return "<html><head><title>Enigma Status</title></head><body><table><tr><td>Enigma version:</td><td>Box-Stand-in</td></tr>"
                        + "<tr><td>Current service:</td><td>" + X(cur.Name) + "</td></tr><tr><td>Standby:</td><td>" + (Standby ? "On" : "Off") + "</td></tr></table></body></html>";
                case "xml/currentservicedata":
                    type = "text/xml";
                    var now = Sectionsd ? NowEvent(cur) : null;
                    return xml + "<currentservicedata><service><name>" + X(cur.Name) + "</name><reference>" + cur.Ref + "</reference></service><audio_channels>"
                        + string.Concat(cur.APids.Select((a, i) => string.Format("<channel><pid>0x{0:x4}</pid><selected>{1}</selected><name>{2}</name></channel>", a, i == 0 ? 1 : 0, cur.ALang[i])))
                        + "</audio_channels>" + (now == null ? "" : "<current_event><start>" + now.Start + "</start><duration>" + now.Duration + "</duration><description>" + X(now.Title) + "</description></current_event>")
                        + "</currentservicedata>\n";
                case "cgi-bin/zapTo":
                    type = "text/html";
                    var ch = p.TryGetValue("path", out string r) ? Find(r) : null;
                    if (ch != null) Zap(ch);
                    return "<html><body>" + (ch != null ? "ok" : "error") + "</body></html>";
                case "cgi-bin/getServices":
                    return string.Concat(Channels.Select(c => c.Ref + ";" + c.Name + "\n"));
                case "xml/serviceepg":
                    type = "text/xml";
                    var epgCh = p.TryGetValue("ref", out string er) ? Find(er) : null;
                    if (epgCh == null) return xml + "<service_epg></service_epg>\n";
                    return xml + "<service_epg><service><reference>" + epgCh.Ref + "</reference><name>" + X(epgCh.Name) + "</name></service>\n"
                        + string.Concat((Sectionsd ? epgCh.Epg : new List<EpgEvent>()).Select(e => "<event id=\"" + e.Id + "\"><start>" + e.Start + "</start><duration>" + e.Duration
                            + "</duration><description>" + X(e.Title) + "</description><genre>" + X(e.Info1) + "</genre><details>" + X(e.Info2) + "</details></event>\n"))
                        + "</service_epg>\n";
                case "xml/boxstatus":
                    type = "text/xml";
                    return xml + "<boxstatus><current_time>" + DateTime.Now.ToString("ddd MMM d HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "</current_time><standby>" + (Standby ? 1 : 0)
                        + "</standby><recording>" + (Recording ? 1 : 0) + "</recording><mode>" + (RadioMode ? 1 : 0) + "</mode><ip>" + ip + "</ip></boxstatus>\n";
                case "xml/timers":
                    type = "text/xml";
                    return xml + "<timers>" + string.Concat(Timers.Select(t => "<timer><type>" + t.Type + "</type><service><reference>" + (Find(t.ChannelId ?? "")?.Ref ?? "") + "</reference></service><event><start>"
                        + t.Alarm + "</start><duration>" + (t.Stop - t.Alarm) + "</duration></event></timer>")) + "</timers>\n";
                // Enigma's message pages reply +ok without displaying anything, while the box
                // would show the message on screen.
                case "cgi-bin/xmessage":
                case "cgi-bin/message":
                    return "+ok";
            }
            return null;
        }
    }
}
