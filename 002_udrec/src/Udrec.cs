/*
 * Main builds a new Record and Udrec on each pass, lets Parse fill them from the arguments and Run
 * carry out one job. A bad command line ends with exit code 1, an exception with 2, and a failed
 * run with 2 only outside -dbox mode. Run either converts the -f files directly, or starts a box,
 * timer or keyboard control and then hands the stream to the ES or PES writer. With -dbox the loop
 * repeats indefinitely, re-parsing the same arguments, so nothing from one recording carries over
 * to the next.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;

/// <summary>
/// Control class: puts the command line onto a Record, starts the chosen control and runs the
/// stream writer on the main thread until the recording has been stopped and drained.
/// </summary>
internal class Udrec
{
    /// <summary>
    /// Printed by Main whenever Parse returns false.
    /// </summary>
    public const string Usage =
        "usage: udrec -host <ip> -udp <port> -es|-pes|-ts [-idd] [-gtc] [-vp <hex pid>] {-ap <hex pid>} [-vtxt] -o <path/base>\n" +
        "             [-start <time>] [-end <time>] [-tout]\n" +
        "       udrec -dbox <tcp port> [-host <ip>] [-udp <port>] -es|-pes|-ts [-idd] [-gtc] [-vtxt] [-epg] -o <path/base>\n" +
        "       udrec -f <pes file> {-f <pes file>} [-idd] [-gtc] -o <path/base>\n" +
        "  -host <ip>     address of the box\n" +
        "  -udp <port>    local UDP port for the stream (default 31341)\n" +
        "  -es            write elementary streams .mpv/.mp2/.ac3 (default)\n" +
        "  -pes           write PES streams .vpes/.apes\n" +
        "  -ts            write transport streams .ts\n" +
        "  -idd           with -es: also write .idd and .mpv.info index files\n" +
        "  -gtc           rewrite the GOP time codes from 0\n" +
        "  -vp <hex pid>  video PID (0 = none)\n" +
        "  -ap <hex pid>  audio PID, may be repeated\n" +
        "  -vtxt          record the teletext PID the box names (-dbox)\n" +
        "  -o <path/base> base of the file names (default stream)\n" +
        "  -start <time>  timer: start time, e.g. \"2024-05-01 20:15\" (default now)\n" +
        "  -end <time>    timer: end time; without -end a line on stdin (q) stops the recording\n" +
        "  -tout          timer: stop when no stream data came for 10 s\n" +
        "  -dbox <port>   wait on this TCP port for the box's record/stop messages, one recording each\n" +
        "  -epg           -dbox: add channel and EPG title to the file name\n" +
        "  -f <pes file>  file mode: write elementary streams from recorded PES files\n";

    private Record record;
    /// <summary>
    /// DateTime.MinValue marks a time that was not given on the command line.
    /// </summary>
    private DateTime startTime = DateTime.MinValue;
    private DateTime endTime = DateTime.MinValue;
    /// <summary>
    /// Zero means the -dbox mode is off; a positive port makes Main loop and lets Parse skip the
    /// host and PID checks.
    /// </summary>
    public int DBoxPort;
    /// <summary>
    /// Any -f path switches to file mode, which ignores every other check in Parse.
    /// </summary>
    private ArrayList files = new ArrayList();

    public Udrec(Record record)
    {
        this.record = record;
    }

    public static int Main(string[] args)
    {
        Console.WriteLine("udrec {0}", Assembly.GetExecutingAssembly().GetName().Version);
        Udrec u;
        do
        {
            u = new Udrec(new Record(new ConsoleRecordLog()));
            if (!u.Parse(args))
            {
                Console.Write(Usage);
                return 1;
            }
            try
            {
                // In -dbox mode a failed start is not fatal; the loop waits for the next
                // recording.
                if (!u.Run() && u.DBoxPort == 0)
                    return 2;
            }
            catch (Exception e)
            {
                Console.WriteLine("udrec: " + e.Message);
                return 2;
            }
        }
        while (u.DBoxPort > 0);
        return 0;
    }

    private static int Pid(string hex)
    {
        // Parses hex and also accepts a 0x prefix. "ffffffff" gives -1, which fails the check
        // below.
        int pid = Convert.ToInt32(hex, 16);
        // PIDs are 13-bit values, so 0-0x1fff: "1fff" passes, "2000" throws.
        if (pid < 0 || pid > 0x1fff)
            throw new FormatException("pid " + hex);
        return pid;
    }

    private static DateTime Time(string time)
    {
        // The invariant culture makes a form like "2024-05-01 20:15" parse the same way on any
        // system locale; the result has no explicit kind.
        return DateTime.Parse(time, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// False on an unknown option, a bad or missing value, or when the box address or PIDs a mode
    /// needs are missing.
    /// </summary>
    public bool Parse(string[] args)
    {
        // An option given last without its value makes args[++i] throw; that throw, like a bad
        // number, PID or address, ends up as false.
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    // Setting the address also sets IsHost.
                    case "-host": record.DBoxIPAddress = IPAddress.Parse(args[++i]); record.IsHost = true; break;
                    case "-udp": record.UdpPort = Convert.ToInt32(args[++i]); break;
                    case "-es": record.StreamType = Record.StreamTypes.ES; break;
                    case "-pes": record.StreamType = Record.StreamTypes.PES; break;
                    case "-ts": record.StreamType = Record.StreamTypes.TS; break;
                    case "-idd": record.IsWriteIddFiles = true; break;
                    case "-gtc": record.IsRewriteGopTimeCodes = true; break;
                    case "-vp":
                        int pid = Pid(args[++i]);
                        // A video PID of 0 means no video and adds nothing; unlike this, -ap 0 is
                        // added as given.
                        if (pid != 0)
                            record.Args.AddVideoPid(pid);
                        break;
                    case "-ap": record.Args.AddAudioPid(Pid(args[++i])); break;
                    case "-vtxt": record.IsRecordVideoText = true; break;
                    case "-o": record.BaseFileName = args[++i]; break;
                    case "-start": startTime = Time(args[++i]); break;
                    case "-end": endTime = Time(args[++i]); break;
                    case "-tout": record.IsUdpTimeOut = true; break;
                    case "-dbox": DBoxPort = Convert.ToInt32(args[++i]); break;
                    case "-epg": record.IsFileNameChannelEpgTitle = true; break;
                    case "-f": files.Add(args[++i]); break;
                    // Any other token, including a stray value, rejects the whole command line.
                    default: return false;
                }
            }
        }
        catch (Exception)
        {
            return false;
        }

        if (files.Count > 0)
            return true;
        // Both ports must lie in 1-65535; only DBoxPort may be 0.
        if (record.UdpPort <= 0 || record.UdpPort > IPEndPoint.MaxPort || DBoxPort < 0 || DBoxPort > IPEndPoint.MaxPort)
            return false;
        if (DBoxPort > 0)
            return true;
        // Needs the box address and at least one PID. -start is accepted only together with -end,
        // while -end alone is fine, leaving the start at MinValue.
        return record.DBoxIPAddress != null && record.Args.IsPidSpecified &&
               (startTime == DateTime.MinValue || endTime != DateTime.MinValue);
    }

    /// <summary>
    /// One recording (or one file conversion); false when the box refused or could not be reached.
    /// </summary>
    public bool Run()
    {
        if (files.Count > 0)
        {
            Stream[] streams = new Stream[files.Count];
            for (int i = 0; i < streams.Length; i++)
                streams[i] = new FileStream((string)files[i], FileMode.Open, FileAccess.Read);
            // All files are opened first and passed together, in the order of their -f options.
            record.SetFileMode(streams);
            // Marked stopped before writing, so the writer ends once the file data has been used
            // up instead of waiting for a stop.
            record.IsStopped = true;
            // The constructor does the whole conversion on this thread; the object is not kept,
            // and the streams are closed only after it returns.
            new ESSync(record, new ESSplitWriterList(record.IsWriteIddFiles));
            foreach (Stream s in streams)
                s.Close();
            return true;
        }

        IRecordControl control;
        // Precedence: -dbox wins over a timer, and -end, not -start, is what selects the timer;
        // otherwise the keyboard control waits for q on stdin.
        if (DBoxPort > 0)
            control = new DBoxRecordControl(record, DBoxPort);
        else if (endTime != DateTime.MinValue)
            control = new TimerRecordControl(startTime, endTime, record);
        else
            control = new KeyboardRecordControl(record);

        if (!control.Start())
            return false;

        // the box may have forced TS or PES in its reply
        if (record.StreamType == Record.StreamTypes.ES)
            new ESSync(record, new ESSplitWriterList(record.IsWriteIddFiles));
        else
            new PESWriter(record, new PESSplitWriterList(record));
        return true;
    }
}
