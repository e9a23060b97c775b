/// <summary>
/// Finds an MPEG group-of-pictures header in the buffer it shares with the sequence and pictures,
/// and patches that header in place. Read checks for the start code at an offset and remembers the
/// offset; the two patch methods then rewrite flag and time code bytes relative to it. Only the
/// offset is stored in and loaded from the binary index record.
/// </summary>
class GroupOfPictures
{
    public const uint Sync = 0xb8010000;

    private byte[] buffer;
    public int Offset;

    public GroupOfPictures(byte[] buffer)
    {
        this.buffer = buffer;
    }

    /// <summary>
    /// Returns 4, the length of the start code, on a match and 0 otherwise. Offset is set even when
    /// the check fails.
    /// </summary>
    public int Read(int offset, int length)
    {
        Offset = offset;
        if (length < 4)
            return 0; //too short

        // The bytes are assembled little-endian, so the byte order 00 00 01 B8 in the stream
        // yields Sync.
        uint hash = (uint)(((buffer[Offset + 0] << 0) |
                            (buffer[Offset + 1] << 8) |
                            (buffer[Offset + 2] << 16) |
                            (buffer[Offset + 3] << 24)));

        if (hash != Sync)
            return 0; //wrong hash

        return 4;
    }

    /* patch gop to closed gop: bit 6 is closed gop, bit five broken link */
    public void PatchToClosedGop()
    {
        buffer[Offset + 7] |= 0x60;
    }

    /* for framerates 24, 25, 50 and 60Hz the following formula gives the
     * correct values for the timecode
     * for framerates 30, 59,94 Hz we need to take drop frame into acount*/
    public void PatchTimeCode(long cycles, long pictureDuration)
    {
        long h;
        long m;
        long s;

        // f is the picture number within the current second, and h, m and s are split from the
        // whole seconds. For example, 3723 seconds plus two picture durations gives f=2, s=3, m=2
        // and h=1.
        long f = cycles % TimeStamp.CyclesPerSecond;
        f /= pictureDuration;
        h = cycles / TimeStamp.CyclesPerSecond;
        s = h % 60;
        h /= 60;
        m = h % 60;
        h /= 60;

        // The shifts place h at bits 26-30, m at bits 20-25, a set marker at bit 19, s at bits
        // 13-18 and f at bits 7-12. Bit 31 stays 0.
        long timeCode = h << 6 | m;
        timeCode <<= 7;
        timeCode |= 1 << 6 | s;
        timeCode <<= 6;
        timeCode |= f;
        timeCode <<= 7;

        buffer[Offset + 4] = (byte)((timeCode & 0xff000000) >> 24);
        buffer[Offset + 5] = (byte)((timeCode & 0xff0000) >> 16);
        buffer[Offset + 6] = (byte)((timeCode & 0xff00) >> 8);
        // Only bit 7 of byte 7, the lowest frame bit, is replaced. Bits 0-6, which hold the
        // closed-gop and broken-link flags, are kept.
        buffer[Offset + 7] &= 0x7f;
        buffer[Offset + 7] |= (byte)(timeCode & 0x80);
    }

    public void Write(System.IO.BinaryWriter bw)
    {
        // Only 16 bits are stored. Offset -1 marks a sequence without a group header and
        // round-trips through Read(BinaryReader).
        bw.Write((short)Offset);
    }

    public void Read(System.IO.BinaryReader br)
    {
        Offset = br.ReadInt16();
    }
}
