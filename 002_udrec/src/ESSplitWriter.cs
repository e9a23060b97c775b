/*
 * Writes each synced elementary stream to its own file, splitting into numbered files on request.
 * Next to each file it opens an idd index when enabled, plus an info file for video.
 * ESSplitWriterList numbers writers per stream type and passes Split and Close on to all of them.
 * Each ESSplitWriter records the names of its closed files and which one was longest, which
 * LongestSplitFileNames reports. Callers write index entries directly through IddWriter and
 * InfoWriter, which are replaced each time a new split opens.
 */
using System;
using System.IO;
using System.Collections;

internal class ESSplitWriterList : ISplitWriterList
{
    private ArrayList writers;
    /// <summary>
    /// Separate counters, so video, MP2 and AC3 streams are each numbered from 0 in order of Add.
    /// </summary>
    private int
        mpvCount,
        mp2Count,
        ac3Count;

    public bool isWriteIddFiles;

    public void Split()
    {
        for (int i=0; i<writers.Count; i++)
            ((ISplitWriter)writers[i]).Split();
    }
    public string LongestSplitFileNames
    {
        get
        {
            if (writers.Count==0)
                return "";

            // The first writer's longest split index is used for every writer; a writer with fewer
            // closed files contributes an empty name, and the result ends with a space.
            int splitPos = ((ESSplitWriter)writers[0]).MaxLengthSplitPos;
            System.Text.StringBuilder names = new System.Text.StringBuilder();
            foreach (ESSplitWriter s in writers)
            {
                names.Append(s.GetFileName(splitPos));
                names.Append(" ");
            }

            return names.ToString();
        }
    }

    public ESSplitWriterList(bool isWriteIddFiles)
    {
        writers = new ArrayList();
        this.isWriteIddFiles = isWriteIddFiles;
    }

    public ISplitWriter Add(String baseFileName, PSPackList.Data dataType)
    {
        int streamNum = 99;
        switch (dataType)
        {
            case PSPackList.Data.Video:
                streamNum = mpvCount++;
                break;
            case PSPackList.Data.MP2:
                streamNum = mp2Count++;
                break;
            case PSPackList.Data.AC3:
                streamNum = ac3Count++;
                break;
            // Other stream types get no writer and null is returned, so no counter advances.
            default:
                return null;
        }

        ISplitWriter s = new ESSplitWriter(baseFileName, streamNum, dataType, isWriteIddFiles);
        writers.Add(s);
        return s;
    }

    /// <summary>
    /// Indexes by order of Add across all types, not by the per-type stream number.
    /// </summary>
    public ISplitWriter this[int streamNum] { get { return (ISplitWriter)writers[streamNum]; } }

    public void Close()
    {
        foreach (ISplitWriter s in writers)
            s.Close();
    }
}

internal class ESSplitWriter : ISplitWriter
{
    private int
        streamNum,
        splitCount = 1;
    byte iddVersion;
    private string
        baseFileName,
        fileNameExtension;
    private FileStream 
        file;
    private Stream
        iddFile = Stream.Null, 
        infoFile = Stream.Null;
    public BinaryWriter
        IddWriter,
        InfoWriter;
    
    private bool isActive=true, isWriteIddFiles;
    /// <summary>
    /// Setting false flushes and closes the current file and records its name and length for the
    /// longest-split tracking; setting true has no effect.
    /// </summary>
    public bool  IsActive   {get{return isActive;}
                             set{if (!value) { isActive=false; if (file!=null){
                                    file.Flush();
                                    fileNames.Add(file.Name);
                                    if (file.Length>maxFileLength)
                                    {
                                        maxFileLength = file.Length;
                                        maxLengthSplitPos = fileNames.Count-1;
                                    }
                                    file.Close(); } } } }
    private long maxFileLength;
    private int maxLengthSplitPos;
    public int MaxLengthSplitPos {get{return maxLengthSplitPos;}}
    public string GetFileName(int splitPos)
    {
        // An index outside the closed files gives an empty string.
        if (splitPos>=fileNames.Count || splitPos<0)
            return "";
        return (string)fileNames[splitPos];
    }
    private ArrayList fileNames;
    
    private void OpenNextFiles()
    {
        // Names follow base_split_stream with two-digit numbers; e.g. base rec, split 1, MP2
        // stream 0 gives rec_01_00.mp2 and rec_01_00.mp2.idd, while video drops .mpv from the
        // stem, giving rec_01_00.idd and rec_01_00.mpv.info.
        string fileName = String.Format("{0}_{1:d2}_{2:d2}{3}", baseFileName, 
            splitCount++, streamNum, fileNameExtension);
        
        // FileShare.Read lets other readers open the file while it grows.
        file=new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read, 102400);

        if (fileNameExtension == ".mpv")
            fileName = String.Format("{0}_{1:d2}_{2:d2}", baseFileName, splitCount-1, streamNum);
        // Without idd files, iddFile and infoFile stay Stream.Null, so index and info writes go
        // nowhere; audio never gets an info file.
        if (isWriteIddFiles)
        {
            if (fileNameExtension == ".mpv")
                infoFile = new FileStream(fileName + ".mpv.info", FileMode.Create);
            iddFile=new FileStream(fileName + ".idd", FileMode.Create);
        }
        
        IddWriter = new BinaryWriter(iddFile);
        // Each index starts with the bytes idd and a version byte: 2 for video, 3 for audio.
        IddWriter.Write(System.Text.Encoding.ASCII.GetBytes("idd"), 0, 3);
        IddWriter.Write(iddVersion);

        InfoWriter = new BinaryWriter(infoFile);
        InfoWriter.Write(System.Text.Encoding.UTF8.GetBytes(@"<?xml version=""1.0"" encoding=""utf-8""?><IndexContainer xmlns=""http://www.cuttermaran.de""><Version>1.61</Version>"));
    }

    public ESSplitWriter(String baseFileName, int streamNum, PSPackList.Data dataType, bool isWriteIddFiles)
    {
        this.isWriteIddFiles=isWriteIddFiles;

        fileNames = new ArrayList();

        this.baseFileName = baseFileName;
        this.streamNum = streamNum;
        switch (dataType)
        {
            case PSPackList.Data.Video:
                fileNameExtension = ".mpv";
                iddVersion = 2;
                break;
            case PSPackList.Data.MP2:
                fileNameExtension = ".mp2";
                iddVersion = 3;
                break;
            case PSPackList.Data.AC3:
                fileNameExtension = ".ac3";
                iddVersion = 3;
                break;
            // Any other type leaves the writer inactive with no file opened, so both Write
            // overloads return at once.
            default:
                isActive = false;
                return;
        }

        OpenNextFiles();
    }

    /// <summary>
    /// The timing arguments are ignored here; only the bytes are written.
    /// </summary>
    public void Write(byte[] buffer, int offset, int length, long sortDts, long ptsOffset, bool isPFrame)
    {
        if (!isActive)
            return;

        file.Write(buffer, offset, length);
    }

    public void Write(byte[] buffer, int offset, int length)
    {
        if (!isActive) 
            return;

        file.Write(buffer, offset, length);
    }

    public void Split() 
    { 
        // The index and info files are closed before the isActive check, so an inactive stream's
        // index ends too.
        iddFile.Close();
        infoFile.Close();
        if (!isActive) return; 
        // An active stream records the closed file and continues in new files under the next split
        // number.
        file.Flush(); 
        fileNames.Add(file.Name);
        if (file.Length>maxFileLength)
        {
            maxFileLength = file.Length;
            maxLengthSplitPos = fileNames.Count-1;
        }
        this.file.Close(); 
        OpenNextFiles(); 
    }
    public void Close() 
    { 
        iddFile.Close();
        if (!isActive) return; 
        file.Flush(); 
        fileNames.Add(file.Name);
        if (file.Length>maxFileLength)
        {
            maxFileLength = file.Length;
            maxLengthSplitPos = fileNames.Count-1;
        }
        this.file.Close(); 

        iddFile.Close();

        if (InfoWriter != null)
            InfoWriter.Close();
    }
}
