/*
 * Keeps an audio elementary stream's frames in a 50-slot ring addressed by ever-growing absolute
 * positions, timestamps them from PES timestamps, and writes them out. Read pulls frames from pes
 * until a timestamp arrives, then fills in the timestamps of the frames around it using frame
 * durations. The Write overloads emit the batch from startAbsWritePos to absWritePos in one of
 * three ways: as hashes, as a plain copy, or cut to a video time range. sortDts and iddPos carry
 * across calls until Split resets them.
 */
using System;
using System.IO;

internal abstract class AudioES
{
    public const int PtsIndicatorHash = -1;

    private long sortDts = 8467200L;
    /// <summary>
    /// Absolute positions start at 1 so that LastFrame, which reads slot 0, is valid before the
    /// first read.
    /// </summary>
    private int 
        startAbsWritePos = 1,
        absReadPos = 1, 
        absWritePos = 1;

    public int Length;
    private TimeStamp lastPTS;
    protected IPesStream pes;
    private bool isPtsValid;
    private long errorCycles;
    private long iddPos;

    protected AudioFrame[] frameList;
    protected PacketList packetList;

    private bool isFormatChange;
    public bool IsFormatChange { get { return isFormatChange; } }

    public void Split()
    {
        errorCycles = 0;
        sortDts = 8467200L;
        iddPos=0;
    }

    public long LastCycles {get{return LastFrame.PTS.Cycles;}}

    protected AudioES(PacketList pl)
    {
        packetList = pl;
        frameList = new AudioFrame[50];

        Split();
    }

    public void Write(BinaryWriter bw)
    {
        for (int f=startAbsWritePos; f<absWritePos; f++)
        {
            AudioFrame audioFrame = frameList[f % frameList.Length];
            if (audioFrame.IsResync) 
            {
                bw.Write(PtsIndicatorHash);
                bw.Write(audioFrame.PTS.Cycles);
            }
            
            bw.Write(audioFrame.HashCode);
        }
    }

    public void WriteIddLast(ESSplitWriter s)
    {
        s.IddWriter.Write(iddPos);
    }

    public void Write(ESSplitWriter s)
    {
        for (int f=startAbsWritePos; f<absWritePos; f++)
        {
            AudioFrame audioFrame = frameList[f % frameList.Length];

            audioFrame.Write(s, sortDts);
            s.IddWriter.Write(iddPos);
            iddPos+=audioFrame.Length;
            sortDts+=audioFrame.Duration;
        }
    }

    private AudioFrame GetFrame(int absPos) { return frameList[absPos % frameList.Length]; }
    private AudioFrame LastFrame {get {return frameList[(absWritePos-1)%frameList.Length];}}
    public bool Read() { LastFrame.PTS.Cycles = 0; return Read(0,0); }
    public bool Read(long startCycles, long endCycles)
    {
        startAbsWritePos = absWritePos;
        isFormatChange = false;

        while (LastFrame.PTS.Cycles <= endCycles)
        {
            TimeStamp t;
            while (true)
            {
                int readResult = GetFrame(absWritePos).Read(pes);
                if (readResult > 0) 
                    return false;
                if (readResult != 0)
                {
                    // Only the first corruption after a good timestamp is logged; while timestamps
                    // are invalid, the frames read in this call are dropped by rewinding
                    // absWritePos.
                    if (isPtsValid)
                    {
                        packetList.Record.Log.Write(String.Format("{0}: corrupt audio frame(s)\n", lastPTS.ToString(176400)));
                        isPtsValid = false;
                        packetList.Record.IsStreamErrors=true;
                    }
                    else
                        absWritePos = startAbsWritePos;
                    continue;
                }
                if (LastFrame.HashCode != GetFrame(absWritePos).HashCode && absWritePos != 0)
                    isFormatChange = true;
                absWritePos++;

                t = pes.GetPTS();
                if (t != null)
                    break;
            }

            lastPTS = t;
            if (isPtsValid)
            {
                // Steps each new frame forward from its predecessor's timestamp plus duration; if
                // the PES timestamp is not nearly equal to the result, the newest frame takes it
                // and is flagged as a resync.
                for (int i = startAbsWritePos; i < absWritePos; i++)
                    GetFrame(i).PTS.Cycles = GetFrame(i-1).PTS.Cycles + GetFrame(i-1).Duration;

                if (!t.IsNearlyEqual(LastFrame.PTS.Cycles))
                {
                    LastFrame.IsResync = true;
                    LastFrame.PTS.Cycles=t.Cycles;
                }
            }
            else
            {
                // With no trusted earlier timestamp, the newest frame takes the PES timestamp and
                // earlier frames are counted back from it; e.g. durations of 10 and a timestamp of
                // 100 give 80, 90, 100 for three frames.
                LastFrame.PTS.Cycles=t.Cycles;
                for (int i = absWritePos-2; i >= startAbsWritePos; i--)
                    GetFrame(i).PTS.Cycles = GetFrame(i+1).PTS.Cycles - GetFrame(i).Duration;

                GetFrame(startAbsWritePos).IsResync = true;
            }

            isPtsValid = true;
        }

        return true;
    }

    public void Write(ESSplitWriter s, long startCycles, long endCycles)
    {
        // Slots older than this have been overwritten, so reading stays at most 49 frames behind
        // writing.
        if (absWritePos-absReadPos >= frameList.Length) 
            absReadPos = absWritePos - (frameList.Length-1);
        AudioFrame f = GetFrame(absReadPos++);
        long cursorCycles = startCycles-errorCycles;
        // Frames more than half a duration behind the cursor are skipped; any other frame is
        // written and advances the cursor, so a frame ahead of the cursor repeats until the cursor
        // catches up. E.g. range 0 to 250, duration 100, timestamps 0, 100, 200: three frames are
        // written and errorCycles ends at -50.
        while (endCycles - cursorCycles > 0)
        {
            if ((cursorCycles-f.PTS.Cycles)*2 > f.Duration)
                f = GetFrame(absReadPos++);
            else
            {
                f.Write(s,sortDts);
                s.IddWriter.Write(iddPos);
                iddPos+=f.Length;
                
                cursorCycles += f.Duration;
                sortDts += f.Duration;
            }
        }
        errorCycles = endCycles-cursorCycles;
    }
}
