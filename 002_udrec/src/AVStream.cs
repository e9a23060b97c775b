/*
 * Locks onto the first elementary stream found often enough in the packet data and hands the rest
 * of the work to a parser for it. SyncOnAnyStream shifts input bytes through a rolling four-byte
 * window and counts each 00 00 01 start code by stream id, for ids 0xc0–0xdf, 0xe0–0xef and 0xbd.
 * When one id reaches Record.MinSyncCount, it creates the matching parser at that position and
 * sets DataType. Read and the Write methods then only delegate to that parser.
 */
using System;
using System.IO;

internal class AVStream
{
    public IEsStream Parser;
    public PSPackList.Data DataType = PSPackList.Data.None; // no stream parser connected
    private PacketList inPacketList;
    private bool isSynced;
    /// <summary>
    /// Hits per stream id, kept across packets and calls; the first id to reach the threshold wins,
    /// whatever the counts of the others.
    /// </summary>
    private Int32[] syncIdCount;
    /// <summary>
    /// The window persists across packets, so a start code split between two packets is still
    /// found.
    /// </summary>
    private UInt32 sync;

    public AVStream(PacketList inPacketList)
    {
        this.inPacketList = inPacketList;
        this.syncIdCount = new Int32[256];
        for (Int32 i = 0; i < this.syncIdCount.Length; i++)
            this.syncIdCount[i] = 0;
        this.sync = 0;
    }

    public bool SyncOnAnyStream()
    {
        // Once synced, later calls return true without reading anything.
        if (this.isSynced) return true;

        while (true)
        {
            Packet packet = this.inPacketList.Read(true);

            if (packet == null)
            {
                // The packet list ran out before any stream reached the threshold.
                DataType = PSPackList.Data.None;
                return false;
            }

            Int32 pos = packet.DataOffset;

            while (pos < packet.UsedLength)
            {
                this.sync = this.sync >> 8 | (UInt32)(packet.Buffer[pos++] << 24);
                this.inPacketList.IncCount();
                if ((this.sync & 0xffffff) == 0x010000)
                {
                    Int32 streamType = (Int32)(this.sync >> 24 & 0xff);
                    // A mask of 0xe0 equal to 0xc0 accepts every id from 0xc0 through 0xdf.
                    if ((streamType & 0xe0) == 0xc0)
                    {
                        if (++this.syncIdCount[streamType] >= this.inPacketList.Record.MinSyncCount)
                        {
                            // Steps back over the id byte, undoes its count and shifts the window
                            // to 0x01000000, so the new parser gets 00 00 01 in the window and
                            // reads the id byte again itself.
                            pos--;
                            this.inPacketList.DecCount();
                            this.sync <<= 8;
                            this.Parser = new MP2_ES(this.inPacketList, packet, this.sync, pos);
                            DataType = PSPackList.Data.MP2;
                            this.isSynced = true;
                            this.inPacketList.Record.Log.Write(String.Format("found mp2 stream ({0:x2})\n", streamType));
                            return true;
                        }
                    }
                    else if ((streamType & 0xf0) == 0xe0)
                    {
                        // Video ids 0xe0 through 0xef, counted the same way.
                        if (++this.syncIdCount[streamType] >= this.inPacketList.Record.MinSyncCount)
                        {
                            pos--;
                            this.inPacketList.DecCount();
                            this.sync <<= 8;
                            this.Parser = new VideoES(this.inPacketList, packet, this.sync, pos);
                            DataType = PSPackList.Data.Video;
                            this.isSynced = true;
                            this.inPacketList.Record.Log.Write(String.Format("found video stream ({0:x2})\n", streamType));
                            return true;
                        }
                    }
                    else if ((streamType & 0xff) == 0xbd)
                    {
                        // Only the single id 0xbd qualifies here.
                        if (++this.syncIdCount[streamType] >= this.inPacketList.Record.MinSyncCount)
                        {
                            pos--;
                            this.inPacketList.DecCount();
                            this.sync <<= 8;
                            this.Parser = new AC3_ES(this.inPacketList, packet, this.sync, pos);
                            DataType = PSPackList.Data.AC3;
                            this.isSynced = true;
                            this.inPacketList.Record.Log.Write(String.Format("found ac3 stream ({0:x2})\n", streamType));
                            return true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Parser is null until SyncOnAnyStream has returned true, so these delegating members throw a
    /// NullReferenceException before that.
    /// </summary>
    public Boolean Read() { return this.Parser.Read(); }

    public void Write(BinaryWriter bw) { this.Parser.Write(bw); }

    public void Write(ESSplitWriter s) { this.Parser.Write(s); }

    public void WriteIddLast(ESSplitWriter s) { this.Parser.WriteIddLast(s); }
}
