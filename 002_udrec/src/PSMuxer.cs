/*
 * Collects packs and writes them in sorted order, advancing one shared system clock reference
 * after each pack; Write then empties the list for the next batch.
 */
using System;
using System.Collections;

internal class PSMuxer
{
    /// <summary>
    /// PSPackList uses these as pack slot counts per stream, and SortFactor to scale sort
    /// timestamps into pack keys.
    /// </summary>
    public const int AudioStreamFactor = 100;
    public const int VideoStreamFactor = 700;
    public const int SortFactor        = 7000;
    public const long FirstDts         = 8467200L;
    
    private ArrayList packList;
    private SystemClockReference scr;

    public PSMuxer()
    {
        packList = new ArrayList();
        scr = new SystemClockReference();
    }

    public void Read(PSPack pack)
    {
        packList.Add(pack);
    }

    public void Write(ISplitWriter s)
    {
        packList.Sort();

        foreach (PSPack p in packList)
        {
            p.Write(s, scr);
            scr.Next();
        }
        
        packList.Clear();
    }
}
