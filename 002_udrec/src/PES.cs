/*
 * Base for the PES readers, holding the state their Read loops share: input packet and position,
 * the rolling sync window, the output buffer and cursor, and the protected byte count. Parse feeds
 * each start code or frame header id through a nine-state table. Depending on the new state, it
 * reads a PES header of this stream (payload length, PTS), sets up skipping of another packet,
 * switches copying to output on or off, or takes back the first header byte to end a frame. While
 * remainingProtectedLength is positive, only Write ids are acted on. GetPTS chooses between the
 * last two PTS values by how far the current payload has been read.
 */
using System;

internal abstract class PES
{
    protected enum SyncId { Begin, End, Write, Ignore };
    /// <summary>
    /// The next state is indexed by [current state, SyncId] for Begin, End and Write; Ignore never
    /// reaches the table. For example, from state 3 a Write stays at 3, a Begin goes to 5 and an
    /// End to 4.
    /// </summary>
    private static int[,] parseTransition = new int[9, 3] {{1, 0, 8 /*sb*/},
                                                         {6, 7, 3 /*s?*/},
                                                         {5, 4, 3 /*b?*/},
                                                         {5, 4, 3 /*??*/},
                                                         {1, 0, 0 /*b.*/},
                                                         {6, 7, 3 /*b?*/},
                                                         {6, 7, 3 /*??*/},
                                                         {1, 0, 0 /*b.*/},
                                                         {1, 0, 8 /*eb*/}};

    private TimeStamp previousPts, currentPts, outputPts, firstPts;
    protected PacketList inPacketList = null;
    protected Packet inPacket;
    protected UInt32 sync;
    /// <summary>
    /// Counted down once for every byte entering the window in the subclasses' Read loops.
    /// </summary>
    protected Int32 remainingProtectedLength;
    private Int32 protectedLength;
    protected Byte[] inBuf;
    protected Int32 inPos;
    protected Byte[] outBuf = null;
    protected Int32 outPos;
    protected Int32 packetLength;
    /// <summary>
    /// 3 marks a frame boundary just found, and Read then writes the held-back header byte and
    /// moves to 2. The initial 3 makes the first Read start that way.
    /// </summary>
    protected Int32 parseState = 3;
    /// <summary>
    /// Cleared when another packet is skipped (states 4 and 7) and set again only in state 1.
    /// </summary>
    protected Boolean readMode = true;
    protected Boolean isDvdPrivate1Stream = false;
    protected SyncId[] syncIdList;
    protected Int32[] syncIdCount;

    public abstract Int32 Read(Byte[] buffer, Int32 offset);

    public PES(PacketList pl, Packet p, UInt32 s, Int32 pos)
    {
        this.inPacketList = pl;
        this.inPacket = p;
        this.sync = s;
        this.inPos = pos;
        if (this.inPacket != null)
        {
            this.inBuf = this.inPacket.Buffer;
            this.packetLength = this.inPacket.UsedLength;
        }
        else
        {
            throw new ArgumentNullException("inPacket == null");
        }

        syncIdList = new SyncId[256];
        for (Int32 id = 0x00; id <= 0xb8; id++) syncIdList[id] = SyncId.Ignore;
        for (Int32 id = 0xb9; id <= 0xff; id++) syncIdList[id] = SyncId.End;
        // The byte at pos must be the stream id following 00 00 01; only that id is mapped to
        // Begin.
        syncIdList[this.inBuf[this.inPos]] = SyncId.Begin;

        syncIdCount = new Int32[256];
        for (Int32 i = 0; i < 256; i++) syncIdCount[i] = 0;
    }

    protected void Parse(SyncId id)
    {
        if (id == SyncId.Ignore) return;
        if (this.remainingProtectedLength > 0)
        {
            // Inside a protected range only Write ids count, and a 00 00 01 00 seen exactly when
            // three bytes remain is also passed over.
            if (id != SyncId.Write || (this.remainingProtectedLength == 3 && this.sync == 0x00010000))
            {
                return;
            }
        }

        this.parseState = PES.parseTransition[this.parseState, (Int32)id];

        switch (this.parseState)
        {
            case 0: this.EvalSkipHeader(); return;
            case 1: this.EvalPesHeader(); this.readMode = true; return;
            // State 3: the frame header's first byte, already copied, is taken back so the next
            // Read can open the new frame with it.
            case 3: this.outPos--; return;
            // States 4 and 7 skip a packet of another stream with output off, and states 5 and 6
            // read a new header of this stream. Each first takes back the start code's leading
            // 0x00 already copied.
            case 4: this.outPos--; this.EvalSkipHeader(); this.readMode = false; return;
            case 5:
            case 6: this.outPos--; this.EvalPesHeader(); return;
            case 7: this.outPos--; this.EvalSkipHeader(); this.readMode = false; return;
        }
    }

    private void EvalPesHeader()
    {
        Int32 headerLength = 0;
        Int32 repeat = 5;
        Byte[] buffer = new Byte[300];
        Int32 bufPos = 0;

        while (true)
        {
            while (this.inPos >= this.packetLength)
            {
                this.inPacket = this.inPacketList.Read(true);
                if (this.inPacket == null)
                {
                    this.packetLength = 0;
                    return;
                }

                this.inPos = this.inPacket.DataOffset;
                this.inBuf = this.inPacket.Buffer;
                this.packetLength = this.inPacket.UsedLength;
            }

            // Header bytes are read straight from input, bypassing the window: five fixed bytes,
            // then as many more as the header data length says.
            if (repeat == 0) break;
            buffer[bufPos++] = this.inBuf[this.inPos++]; this.inPacketList.IncCount();
            repeat--;
            if (bufPos == 5)
            {
                headerLength = buffer[4];
                if (this.isDvdPrivate1Stream) headerLength += 4; // to compensate for dvd private stream 1 id, index and info
                repeat = headerLength;
                // Three extra bytes are read when fewer than four bytes sit in output, because the
                // window will be filled from them below.
                if (this.outPos == 2 || this.outPos == 3) repeat += 3; // compensate for variable number of stuffing bytes which cannot be rewound
            }
        }
        // Worked example: a length field of 2028 with header data length 5 gives 2028 - 8 + 4 =
        // 2024 bytes before Begin or End ids are honoured again.
        this.protectedLength = (buffer[0] << 8 | buffer[1]) - (headerLength + 3) + 4;
        if ((buffer[3] & 0x80) == 0x80)
        {
            this.previousPts = this.currentPts;
            // The PTS follows the five fixed bytes directly, hence index 5.
            this.currentPts = new TimeStamp(buffer, 5);
        }
        // With at least four bytes written, the window is refilled from the last four. outPos is
        // then stepped back three, so those bytes are written again as they leave the window and a
        // sync pattern split by the header is still seen.
        if (this.outPos >= 4)
        {
            try
            {
                this.sync = (UInt32)this.outBuf[this.outPos - 4] | ((UInt32)this.outBuf[this.outPos - 3] << 8) | ((UInt32)this.outBuf[this.outPos - 2] << 16) | ((UInt32)this.outBuf[this.outPos - 1] << 24); // in case last bytes were skipped because of variable headerlength
                this.outPos -= 3; // skip pes header sync
            }
            catch (IndexOutOfRangeException)
            {
                // ignore, in rare cases source has outPos >= 4 but no real bytes behind ts header
            }
        }
        else if (this.outPos == 2 || this.outPos == 3) // rewind overwritten bytes and skip sync
        {
            // With two or three bytes written, the three extra bytes read past the header fill the
            // window instead, and they are taken off protectedLength.
            this.sync = (UInt32)buffer[bufPos - 3] << 8 | (UInt32)buffer[bufPos - 2] << 16 | (UInt32)buffer[bufPos - 1] << 24;
            this.protectedLength -= 3;
        }
        else
        {
            // Otherwise the window gets a fixed start code whose id 0xb4 is mapped to Ignore in
            // the tables shown, so it causes no match.
            this.sync = 0xb4010000;
        }
        this.remainingProtectedLength = this.protectedLength;
    }

    /// <summary>
    /// Returns the PTS selected by the previous call and selects the next. That is the previous PES
    /// header's PTS if fewer than four bytes of the current payload have been read, otherwise the
    /// current one. Each is cleared when taken, so a PTS is handed out once, and later calls get
    /// null until a new header supplies one.
    /// </summary>
    public TimeStamp GetPTS()
    {
        TimeStamp result = outputPts;
        if ((this.protectedLength - this.remainingProtectedLength) < 4)
        {
            outputPts = previousPts;
            previousPts = null;

        }
        else
        {
            outputPts = currentPts;
            currentPts = null;
        }
        if (result != null)
        {
            if (firstPts == null)
            {
                firstPts = result;

            }
            else if (result.Cycles + TimeStamp.CyclesPerSecond * 3600 < firstPts.Cycles)
            {
                // A result more than an hour earlier than the first PTS is taken as a wrap of the
                // 33-bit counter and raised by OverflowOffset; the TimeStamp object is changed in
                // place.
                result.Cycles += TimeStamp.OverflowOffset;
            }
        }
        return result;
    }

    /// <summary>
    /// Ids 0xb9 and 0xba get fixed protected lengths of 4 and 14. Any other reads its two-byte
    /// length, preloads the window with the next four bytes and protects that many bytes.
    /// </summary>
    private void EvalSkipHeader()
    {
        if (this.sync == 0xb9010000)
        {
            this.remainingProtectedLength = 4;
            return;
        }
        if (this.sync == 0xba010000)
        {
            this.remainingProtectedLength = 14;
            return;
        }
        Byte[] buffer = new Byte[10];
        Int32 bufPos = 0;
        while (true)
        {
            while (this.inPos >= this.packetLength)
            {
                this.inPacket = this.inPacketList.Read(true);
                if (this.inPacket == null)
                {
                    this.packetLength = 0;
                    // At end of input the protected count is left as it was; Read then sees
                    // packetLength 0 and returns.
                    return;
                }

                this.inPos = this.inPacket.DataOffset;
                this.inBuf = this.inPacket.Buffer;
                this.packetLength = this.inPacket.UsedLength;
            }
            if (bufPos == 6) break;
            buffer[bufPos++] = this.inBuf[this.inPos++]; this.inPacketList.IncCount();
        }
        this.protectedLength = (buffer[0] << 8 | buffer[1]) - 4 + 4;
        this.remainingProtectedLength = this.protectedLength;
        this.sync = (UInt32)buffer[2] | ((UInt32)buffer[3] << 8) | ((UInt32)buffer[4] << 16) | ((UInt32)buffer[5] << 24);
    }

    public UInt32 NextSync
    {
        // After header handling, the low byte of this window is the next byte Read will write.
        get { return this.sync; }
    }
}
