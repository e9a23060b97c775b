/*
 * Splits a video PES stream into blocks at picture, sequence-header and group start codes. The
 * constructor marks those three ids as Write in the inherited syncIdList, so the base Parse state
 * machine treats them as block boundaries, as the audio readers treat frame headers. Read runs the
 * shared byte loop: a rolling sync window and a delayed copy to the caller's buffer while readMode
 * is set. It checks state only after a start code and returns each block's length once a boundary
 * closes it.
 */
using System;

internal class VideoPES : PES, IPesStream
{
    public VideoPES(PacketList pl, Packet p, UInt32 s, Int32 pos) : base(pl, p, s, pos)
    {
        // picture, sequence header and group start codes are written
        this.syncIdList[0x00] = SyncId.Write;
        // All three ids default to Ignore in the base constructor, which maps only the stream's
        // own id to Begin.
        this.syncIdList[0xb3] = SyncId.Write;
        this.syncIdList[0xb8] = SyncId.Write;

        Byte[] buffer = new Byte[65536];
	    for (Int32 i = 0; i < 4; i++) buffer[i] = 0xff; // legal sync(receiver ignores sync, no scrambling).

        // The first block is read into scratch only to reach a boundary; the four leading 0xff
        // bytes let EvalPesHeader read back four bytes before outPos.
        this.Read(buffer, 4);

        // initialize timestamps
        this.GetPTS();
    }

    public override Int32 Read(Byte[] buffer, Int32 offset)
    {
        while (true)
        {
            // determine output buffer
            outBuf = buffer;
            outPos = offset;

            // put sync to output buffer
            if (parseState == 3)
            {
                try { outBuf[outPos++] = (Byte)(sync & 0xff); } catch (IndexOutOfRangeException) { outPos++; }
                parseState = 2;
            }

            while (true)
            {
                while (this.inPos >= this.packetLength)
                {
                    this.inPacket = this.inPacketList.Read(true);
                    if (this.inPacket == null)
                    {
                        this.packetLength = 0;
                        // End of input is reported as 0 here, not -1 as in the audio readers.
                        return 0;
                    }

                    this.inPos = this.inPacket.DataOffset;
                    this.inBuf = this.inPacket.Buffer;
                    this.packetLength = this.inPacket.UsedLength;
                }

                // analyze stream sync
                this.sync = this.sync >> 8 | (UInt32)(this.inBuf[this.inPos++] << 24);
                inPacketList.IncCount();

                remainingProtectedLength--;

                if (this.readMode)
                {
                    if (outPos < outBuf.Length)
                    {
                        outBuf[outPos++] = (Byte)(sync & 0xff);
                    }
                    else
                    {
                        // overflow in output buffer
                        outPos++;
                    }
                }

                // check for start codes
                if ((sync & 0xffffff) == 0x010000)
                {
                    // Only 00 00 01 codes are checked. Parse drops ids mapped to Ignore and, while
                    // remainingProtectedLength is positive, acts on Write ids only.
                    Parse(syncIdList[sync >> 24]);

                    if (parseState == 3)
                    {
                        // A block larger than the caller's buffer is logged and dropped, and
                        // output restarts at offset with the next block.
                        if (outPos < outBuf.Length) return outPos - offset;
                        // overflow in output buffer
                        inPacketList.Record.Log.Write(String.Format("Video PES: sync block too long ({0} bytes)\n", (outPos - offset)));
                        break;
                    }
                }
            }
        }
    }
}
