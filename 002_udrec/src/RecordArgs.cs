/*
 * Collects what to record and turns it into the single request line that Record.Start sends. This
 * covers the zap mode with its bouquet and channel, plus video and audio PIDs in the order they
 * are added.
 */
using System.Collections;

class RecordArgs
{
    public enum StreamData
    {
        Video,
        Audio
    }

    public enum Zap
    {
        Tv,
        Radio,
        No
    }

    Zap zapMode = Zap.No;
    int bouquet;
    int channel = 1;

    /// <summary>
    /// False only when no PID was added and no zap mode was chosen.
    /// </summary>
    public bool IsPidSpecified
    {
        get
        {
            if (pidList.Count == 0 && zapMode == Zap.No)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Holds PidEntry objects in insertion order, and that order fixes both the type letters and
    /// the PID list in the request.
    /// </summary>
    ArrayList pidList;

    class PidEntry
    {
        public StreamData DataType;
        public int Pid;
        
        public PidEntry(StreamData streamData, int pid)
        {
            DataType = streamData;
            Pid = pid;
        }
    }
    
    public RecordArgs()
    {
        pidList = new ArrayList();
    }

    public void SetTv(int bouquet, int channel)
    {
        this.zapMode = Zap.Tv;
        this.channel = channel;
        this.bouquet = bouquet;
    }

    public void SetRadio(int bouquet, int channel)
    {
        this.zapMode = Zap.Radio;
        this.channel = channel;
        this.bouquet = bouquet;
    }

    /// <summary>
    /// These are the same values ToString forces in no-zap mode.
    /// </summary>
    public void SetNoZap()
    {
        this.zapMode = Zap.No;
        this.bouquet = 0;
        this.channel = 1;
    }

    public void AddVideoPid(int pid)
    {
        pidList.Add(new PidEntry(StreamData.Video, pid));
    }

    public void AddAudioPid(int pid)
    {
        pidList.Add(new PidEntry(StreamData.Audio, pid));
    }

    /// <summary>
    /// Example: no zap, no TS, UDP port 31341, 16 buffers, video PID 0xff, then audio PID 0x100
    /// gives "VIDEO 31341 16 0 1 va 0ff 100\n". In TS mode the first word becomes "VIDEOTS".
    /// </summary>
    public string ToString(int udpPort, int spktBufNum, bool isTransportStream)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        switch(zapMode)
        {
            case Zap.Tv:
                sb.Append("VIDEO");
                break;
            case Zap.Radio:
                sb.Append("AUDIO");
                break;
            case Zap.No:
                sb.Append("VIDEO");
                // ToString itself resets the fields here, so no-zap requests always carry bouquet
                // 0 and channel 1.
                this.bouquet = 0;
                this.channel = 1;
                break;
        }

        if (isTransportStream)
            sb.Append("TS");
        sb.AppendFormat(" {0} {1} {2} {3} ", udpPort, spktBufNum, bouquet, channel);

        // All type letters come first as one word, followed by every PID in the same order.
        foreach (PidEntry p in pidList)
        {
            switch(p.DataType)
            {
                case StreamData.Video:
                    sb.Append("v");
                    break;
                case StreamData.Audio:
                    sb.Append("a");
                    break;
            }
        }
        foreach (PidEntry p in pidList)
            sb.AppendFormat(" {0:x3}", p.Pid);
        sb.Append("\n");

        return sb.ToString();
    }
}
