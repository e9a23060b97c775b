/*
 * Hands out PESSplitWriter objects numbered by order of Add, for the unsynced PES fallback. Split
 * does nothing, and Close closes every writer and empties the list.
 */
using System;
using System.Collections;

internal class PESSplitWriterList : ISplitWriterList
{
    private ArrayList writers;
    private Record record;

    public void Split() {}
    /// <summary>
    /// Gives a single space rather than any file names.
    /// </summary>
    public String LongestSplitFileNames { get { return " "; } }

    public PESSplitWriterList(Record record)
    {
        writers = new ArrayList();
        this.record = record;
    }

    public ISplitWriter Add(String baseFileName, PSPackList.Data dataType)
    {
        ISplitWriter s = new PESSplitWriter(baseFileName, writers.Count, dataType, record);
        writers.Add(s);
        return s;
    }

    public ISplitWriter this[int streamNum] { get { return (ISplitWriter)writers[streamNum]; } }

    public void Close()
    {
        foreach (ISplitWriter s in writers)
            s.Close();
        writers.Clear();
    }
}
