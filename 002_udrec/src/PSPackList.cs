using System;

#if PSMUXER
internal class PSPackList : ISplitWriter
#else
internal class PSPackList
#endif
{
    public enum Data : int { Video, MP2, AC3, Other, None };
#if PSMUXER

    /// <summary>
    /// Pack slots are pre-allocated; packNum counts those filled since the last Read(PSMuxer).
    /// </summary>
    private PSPack[] packList;
    private int packNum;

    public bool  IsActive   {get{return isActive;}
                             set{isActive = value;}}

    public void Split()    {}
    public void Close()    {}

    private bool isActive=true;

    public PSPackList(Data data, int streamNum, int packetNum)
    {
        packList = new PSPack[packetNum];
        // Only the first slot is a First*Pack; Other and None types leave the list empty.
        switch (data)
        {
            case Data.Video:
                packList[0] = new FirstVideoPack(streamNum);
                for (int i = 1; i < PSMuxer.VideoStreamFactor; i++) 
                    packList[i] = new VideoPack(streamNum);
                break;
            case Data.MP2:
                packList[0] = new FirstMP2Pack(streamNum);
                for (int i = 1; i < PSMuxer.AudioStreamFactor; i++) 
                    packList[i] = new MP2Pack(streamNum);
                break;
            case Data.AC3:
                packList[0] = new FirstAC3Pack(streamNum);
                for (int i = 1; i < PSMuxer.AudioStreamFactor; i++) 
                    packList[i] = new AC3Pack(streamNum);
                break;
        }
    }

    public void Read(PSMuxer mux)
    {
        for (int i=0; i<packNum; i++)
            mux.Read(packList[i]);

        // Hands filled packs to the muxer and reuses the slots from the beginning.
        packNum = 0;
    }

    public void Write(byte[] buffer, int offset, int length)
    {
        Console.WriteLine("Don't use this implementation of PSPakckList!");
    }

    public void Write(byte[] buffer, int offset, int length, long sortDts, long ptsOffset, bool isPFrame)
    {
        if (isPFrame)
            packList[packNum].IsPFrame=true;

        int i=length;
        int j=offset;
        // Each pack gets sDts+packNum as its key, which keeps one payload's packs in order.
        long sDts = sortDts*PSMuxer.SortFactor;

        try
        {
            do
            {
                // Each pack takes as many bytes as it holds; the loop runs until the payload is
                // spent.
                int k = packList[packNum++].Read(buffer, j, i, sDts+packNum, ptsOffset);
                i -= k;
                j += k;
            }
            while (i>0);
        }
        catch (IndexOutOfRangeException e)
        {
            Console.WriteLine("VideoPackList.maxPackNum too small");
            throw e;
        }
        // Steps back one slot so the last, partly filled pack is filled further by the next call.
        packNum--;
    }
#endif
}
