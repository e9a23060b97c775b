/*
 * Reads MPEG audio frames out of a PES stream, one frame per Read call, with the same mechanism as
 * the AC3 reader. A rolling four-byte sync window is fed from the packet list, and output is
 * copied three bytes behind the input while readMode is set. The inherited Parse state machine
 * decides whether a match evaluates a PES header, skips a packet or ends the frame. The
 * constructor consumes one frame into scratch and calls GetPTS once so timestamp selection runs
 * one step ahead.
 */
using System;

internal class MP2_PES : PES, IPesStream
{
    public MP2_PES(PacketList pl, Packet p, UInt32 s, Int32 pos)
        : base(pl, p, s, pos)
    {
        // The frame read here only positions the stream; the four leading 0xff bytes are there so
        // EvalPesHeader can read back four bytes before outPos.
        Byte[] buffer = new Byte[65536];
        for (Int32 i = 0; i < 4; i++) buffer[i] = 0xff; // legal sync(receiver ignores sync, no scrambling).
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
                        // End of input is reported as -1, as in the AC3 reader.
                        return -1;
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

                // check for audio frame headers and start codes
                if ((sync & 0xfeff) == 0xfcff)
                {
                    // (sync & 0xfeff) == 0xfcff needs the oldest byte to be 0xff and the next to
                    // be 0xfc or 0xfd, with the mask ignoring bit 0 of the second byte. For
                    // example ff fd matches and ff fb does not.
                    Parse(SyncId.Write);
                }
                else if ((sync & 0xffffff) == 0x010000)
                {
                    // The top byte is the id after 00 00 01. syncIdList maps this stream's own id
                    // to Begin, ids 0xb9 and above to End, and all others to Ignore.
                    Parse(this.syncIdList[sync >> 24]);
                }
                else
                {
                    continue;
                }
                if (parseState == 3)
                {
                    // A completed frame is returned as its byte count from offset; one too large
                    // for the buffer is logged and dropped, and the outer loop restarts at offset.
                    if (outPos < outBuf.Length) return outPos - offset;
                    // overflow in output buffer
                    inPacketList.Record.Log.Write(String.Format("MP2 PES: sync block too long ({0} bytes)\n", (outPos - offset)));
                    break;
                }
            }
        }
    }
}
