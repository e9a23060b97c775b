/*
 * Copies every stream's raw packet payloads to one writer per stream until the record stops,
 * sleeping 100 ms between passes; the constructor itself runs this loop and returns when it ends.
 */
using System;
using System.Threading;

internal class PESWriter
{
    public PESWriter(Record record, ISplitWriterList writerList)
    {
        if (record.Streams == null)
            return;
        if (record.Streams.List.Length == 0)
            return;

        this.record = record;
        this.writerList = writerList;
        record.IsESSync = false;

        // Transport streams get an Other writer for every stream; otherwise AvString marks video
        // with v, and every other stream gets an MP2 writer.
        if (record.StreamType == Record.StreamTypes.TS)
        {
            for (int s=0; s<record.Streams.List.Length; s++)
                writerList.Add(record.BaseFileName, PSPackList.Data.Other);
        }
        else
        {
            for (int s=0; s<record.Streams.List.Length; s++)
                if (record.Streams.AvString[s] == 'v') 
                    writerList.Add(record.BaseFileName, PSPackList.Data.Video);
                else
                    writerList.Add(record.BaseFileName, PSPackList.Data.MP2);
        }
        
        do
        {
            Thread.Sleep(100);
            
            for (int s=0; s<record.Streams.List.Length; s++)
            {
                Packet p;
                while ((p=record.Streams.List[s].Read(false))!=null)
                {
                    // The payload is the bytes from DataOffset up to UsedLength; timing arguments
                    // are zero because nothing is synced here.
                    writerList[s].Write(
                        p.Buffer, 
                        p.DataOffset, 
                        p.UsedLength-p.DataOffset,
                        0,
                        0,
                        false);
                }
            }
        }
        while (!record.IsStopped);

        // IsStreamWriterExit is set before the writers are closed.
        record.IsStreamWriterExit = true;
        record.Log.Write("PESWriter stopped\n");
        writerList.Close();
    }

    private Record record;
    private ISplitWriterList writerList;
}
