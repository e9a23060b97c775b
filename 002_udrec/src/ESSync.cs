/*
 * Runs a whole recording's output on the calling thread: it attaches a parser to every stream,
 * then picks one of three ways to write. With exactly one video stream it writes video and audio
 * elementary streams aligned on the video's timeline. With no video it writes each stream as it
 * arrives, and with two or more it hands over to PESWriter. The constructor returns only after the
 * record stops, the writers are closed and IsStreamWriterExit is set.
 */
using System;
using System.Threading;

internal class ESSync
{
    private Record record;
    private ISplitWriterList writerList;
    private int primaryStream;

    public String LongestSplitFileNames { get { return writerList.LongestSplitFileNames; } }

    private PSPackList.Data FindSync(int streamNum)
    {
        PacketList p = record.Streams.List[streamNum];
    
        // A writer is added only when the parser reports sync; the returned type is whatever the
        // parser holds at this moment.
        if (p.InAVStream.SyncOnAnyStream())
            p.Writer = writerList.Add(record.BaseFileName, p.InAVStream.DataType);

        return p.InAVStream.DataType;
    }

    public ESSync(Record record, ISplitWriterList writerList)
    {
        // With no streams, nothing is written and the constructor returns without setting
        // IsStreamWriterExit.
        if (record.Streams == null)
            return;
        if (record.Streams.List.Length == 0)
            return;

        this.record = record;
        this.writerList = writerList;

        for (int s=0; s<record.Streams.List.Length; s++)
        {
            PacketList p = record.Streams.List[s];
            p.InAVStream = new AVStream(p);
        }

        bool sync = false;
        record.IsESSync = true;
        // Counts video streams: the first becomes primaryStream, and a second clears IsESSync and
        // stops the scan, which selects the PES fallback.
        for (int s=0; s<record.Streams.List.Length; s++)
        {
            if (FindSync(s) == PSPackList.Data.Video)
            {
                if (sync)
                {
                    record.IsESSync = false;
                    break;
                }
                sync = true;
                primaryStream = s;
            }
        }
        if (record.IsESSync)
        {
            if (sync)
                WriteSynced();
            else
                WriteUnsynced();
        }
        else
            WritePES();

        writerList.Close();
        
        if (record.IsStreamErrors)
            record.Log.Write("ESSync stopped - stream errors found\n");
        else
            record.Log.Write("ESSync stopped - no stream errors\n");
        record.IsStreamWriterExit = true;
    }

    private void WritePES()
    {
        record.Log.Write("can't sync - writing pes streames\n");
        new PESWriter(record, new PESSplitWriterList(record));
    }

    private void WriteUnsynced()
    {
        record.IsESSync = false;
        
        // Sleeps 100 ms per pass; streams still of type None retry sync every pass, and the others
        // are drained while active and their reader returns true.
        do
        {
            Thread.Sleep(100);

            for (int s=0; s<record.Streams.List.Length; s++)
            {
                PacketList p = record.Streams.List[s];
                if (p.InAVStream.DataType == PSPackList.Data.None && FindSync(s) == PSPackList.Data.None)
                    continue;
             
                while (p.IsActive && p.InAVStream.Read())
                {
                    if (p.Writer == null) Console.WriteLine(s);
                    p.InAVStream.Write((ESSplitWriter)p.Writer);
                }
            }
        }
        while (!record.IsStopped);

        // After the stop, each stream that got a writer closes its index with the final byte
        // position.
        for (int s=0; s<record.Streams.List.Length; s++)
        {
            PacketList p = record.Streams.List[s];
            if (p.Writer != null)
                p.InAVStream.WriteIddLast((ESSplitWriter)p.Writer);
        }
    }

    private void WriteSynced()
    {
        record.IsESSync = true;
        PacketList[] streams = record.Streams.List;
        VideoES videoEs = (VideoES)streams[primaryStream].InAVStream.Parser;
        AudioES audioEs;

        long audioStartCycles = 0;

        // Pre-reads the first timestamped batch of every audio stream. Streams with no type or no
        // readable frames are deactivated along with their writers. audioStartCycles becomes the
        // latest first timestamp, so output starts where every audio stream has data.
        for (int s=0; s<streams.Length; s++)
        {
            if (s != primaryStream)
            {
                if (streams[s].InAVStream.DataType == PSPackList.Data.None)
                {
                    streams[s].IsActive = false;
                    continue;
                }
                audioEs = (AudioES)streams[s].InAVStream.Parser;
                if (!audioEs.Read())
                {
                    streams[s].IsActive = false;
                    streams[s].Writer.IsActive = false;
                    continue;
                }
                long firstCycles=audioEs.LastCycles;
                if (firstCycles>audioStartCycles) audioStartCycles=firstCycles;
            }
        }

        long startCycles=0, lastPts=0;
        bool isPleaseSplit = true;
        // Counts video sequences still to drop: first the start skip, later the skip after a
        // format split.
        int formatChangeSkip = record.StartSequenceSkip;

        while (videoEs.Read())
        {
            startCycles = videoEs.StartCycles;
            // Video sequences that start before every audio stream has data are read but never
            // written.
            if (startCycles >= audioStartCycles) 
            {
                // A gap between this sequence's start and the previous end is logged as a resync
                // and sets isPleaseSplit. It counts as a stream error only when no split was
                // already pending, so the first sequence is never counted.
                if (startCycles != lastPts)
                {
                    record.Log.Write(String.Format("{0}: video resync\n", videoEs.PTS.ToString(176400)));

                    if (!isPleaseSplit) 
                        record.IsStreamErrors=true;
                    isPleaseSplit = true;
                }
                
                lastPts = videoEs.EndCycles;

                bool isAudioFormatChanged = false;
                for (int s=0; s<streams.Length; s++)
                {
                    if (s != primaryStream && streams[s].IsActive)
                    {
                        audioEs = (AudioES)streams[s].InAVStream.Parser;
                        
                        // Audio is read up to the video sequence's end; a stream that runs out is
                        // deactivated and its index closed.
                        if(!audioEs.Read(startCycles, lastPts))
                        {
                            streams[s].IsActive = false;
                            streams[s].Writer.IsActive = false;
                            audioEs.WriteIddLast((ESSplitWriter)streams[s].Writer);
                        }

                        if (audioEs.IsFormatChange) 
                            isAudioFormatChanged=true;
                    }
                }

                // Skipped sequences have already had their audio read, but neither their video nor
                // their audio is written.
                if (formatChangeSkip>0)
                {
                    formatChangeSkip--;
                    continue;
                }

                // A video format change splits all output: every active stream writes its final
                // index position and resets, then the writers open new split files. This is
                // suppressed while a split is already pending.
                if (record.IsVideoFormatChangeSplit && videoEs.IsFormatChange && !isPleaseSplit) 
                {
                    record.Log.Write(String.Format("{0}: video split\n", videoEs.PTS.ToString(176400)));

                    videoEs.WriteIddLast((ESSplitWriter)streams[primaryStream].Writer);
                    videoEs.Split();
                    
                    for (int s=0; s<streams.Length; s++)
                    {
                        if (s != primaryStream && streams[s].IsActive)
                        {
                            audioEs = (AudioES)streams[s].InAVStream.Parser;
                            audioEs.WriteIddLast((ESSplitWriter)streams[s].Writer);
                            audioEs.Split();
                        }
                    }
                    
                    writerList.Split();

                    isPleaseSplit = true;
                    // The skip count includes the current sequence: a skip of 2 drops this one and
                    // the next, while 0 gives -1, which resets to 0 so this sequence goes to the
                    // new files.
                    formatChangeSkip = record.VideoFormatChangeSequenceSkip-1;
                    if (formatChangeSkip>=0)
                        continue;
                    formatChangeSkip=0;
                }

                if (record.IsAudioFormatChangeSplit && isAudioFormatChanged && !isPleaseSplit) 
                {
                    record.Log.Write(String.Format("{0}: audio split\n", videoEs.PTS.ToString(176400)));

                    videoEs.WriteIddLast((ESSplitWriter)streams[primaryStream].Writer);
                    videoEs.Split();
                    
                    for (int s=0; s<streams.Length; s++)
                    {
                        if (s != primaryStream && streams[s].IsActive)
                        {
                            audioEs = (AudioES)streams[s].InAVStream.Parser;
                            audioEs.WriteIddLast((ESSplitWriter)streams[s].Writer);
                            audioEs.Split();
                        }
                    }
                    
                    writerList.Split();

                    isPleaseSplit = true;
                    // As with a video split, this sequence counts as the first one skipped; with
                    // skip 0 it is written to the new files.
                    formatChangeSkip = record.AudioFormatChangeSequenceSkip-1;
                    if (formatChangeSkip>=0)
                        continue;
                    formatChangeSkip=0;
                }

                {
                    // The first write after a split or resync calls RemoveTrailingBFrames once
                    // before writing.
                    if (isPleaseSplit)
                    {
                        videoEs.RemoveTrailingBFrames();
                        isPleaseSplit=false;
                    }
                    videoEs.Write((ESSplitWriter)streams[primaryStream].Writer);

                    // Start and end are read again after the video write, and that range bounds
                    // each active audio stream's write.
                    startCycles = videoEs.StartCycles;
                    lastPts = videoEs.EndCycles;
                    for (int s=0; s<streams.Length; s++)
                    {
                        if (s != primaryStream && streams[s].IsActive)
                        {
                            audioEs = (AudioES)streams[s].InAVStream.Parser;
                            audioEs.Write((ESSplitWriter)streams[s].Writer, startCycles, lastPts);
                        }
                    }
                }
            }
        }
        
        // After the last sequence, the video and every still-active audio stream write their
        // closing index positions.
        videoEs.WriteIddLast((ESSplitWriter)streams[primaryStream].Writer);

        for (int s=0; s<streams.Length; s++)
        {
            if (s != primaryStream && streams[s].IsActive)
            {
                audioEs = (AudioES)streams[s].InAVStream.Parser;
                audioEs.WriteIddLast((ESSplitWriter)streams[s].Writer);
            }
        }
    }
}
