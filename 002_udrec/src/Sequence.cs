/*
 * Parses and patches the MPEG sequence header that sits at the start of the shared buffer. It also
 * holds the per-sequence values VideoES fills in: picture count, header length, sort DTS and PTS
 * offset. formatHash packs the size, aspect and frame rate fields, and the frame rate code picks
 * the picture duration from frameDuration. The same object writes and reads a 7-byte index record
 * and writes the header bytes to a split writer, remembering the written format so IsFormatChange
 * can compare against it.
 */
using System.IO;

class Sequence
{
    public const uint Sync = 0xb3010000;

    private byte[] buffer;
    private uint formatHash;
    /// <summary>
    /// This is the format of the header last passed to Write(ISplitWriter). It starts at 0, so the
    /// first sequence counts as a format change unless formatHash is also 0.
    /// </summary>
    private uint lastFormatHash;

    public int PictureNum;
    public int Length;
    public long SortDts;
    public long PtsOffset;

    public Sequence(byte[] buffer)
    {
        this.buffer = buffer;
    }

    /// <summary>
    /// formatHash is read big-endian from bytes 4-7 and holds 12 bits width, 12 bits height, 4 bits
    /// aspect and 4 bits frame rate code.
    /// </summary>
    public int HorizontalSizeValue  { get { return (int)((formatHash & 0xfff00000) >> 20); } }
    public int VerticalSizeValue    { get { return (int)(formatHash & 0x000fff00) >> 8; } }
    public int AspectRatioInformation { get { return (int)(formatHash & 0xf0) >> 4; } }
    public int FrameRateCode        { get { return (int)(formatHash & 0xf); } }

    /// <summary>
    /// Always parses at buffer offset 0. It needs at least 11 bytes, the 4-byte start code plus 7
    /// header bytes, and returns 11 on success or 0 otherwise.
    /// </summary>
    public int Read(int length)
    {
        if (length < 4 + 7)
            return 0; //too short

        // Little-endian assembly, so the bytes 00 00 01 B3 match Sync.
        uint hash = (uint)(((buffer[0 + 0] << 0) |
                            (buffer[0 + 1] << 8) |
                            (buffer[0 + 2] << 16) |
                            (buffer[0 + 3] << 24)));

        if (hash != Sync)
            return 0; //wrong hash

        formatHash = (uint)(((buffer[4 + 0] << 24) |
                             (buffer[4 + 1] << 16) |
                             (buffer[4 + 2] << 8) |
                             (buffer[4 + 3] << 0)));

        // Rejects frame rate codes 0 and 9-15, whose table entries are 0. This also keeps
        // PictureDuration non-zero for accepted headers.
        if (frameDuration[FrameRateCode] == 0)
            return 0; //invalid duration

        return 4 + 7;
    }

    public void PatchBitRateValue(int bitRate)
    {
        // An 18-bit field in units of 400 bit/s, built from bytes 8 and 9 and the top two bits of
        // byte 10.
        int rate = (buffer[4 + 4] << 10) |
                   (buffer[4 + 5] << 2) |
                   ((buffer[4 + 6] & 0xc0) >> 6);

        rate *= 400; // BPS units

        // Rates are only ever lowered. For example, bitRate 9000000 becomes 22500, which writes
        // bytes 21 and 249 and sets the top bits of byte 10 to 0.
        if (rate > bitRate) //clamp to bitrate
        {
            rate = bitRate / 400;
            buffer[4 + 4] = (byte)((rate & 0x3fc00) >> 10);
            buffer[4 + 5] = (byte)((rate & 0x3fc) >> 2);
            // The low six bits of byte 10 are preserved.
            buffer[4 + 6] = (byte)((buffer[4 + 6] & 0x3f) | ((rate & 3) << 6));
        }
    }

    public override string ToString()
    {
        string aspect;
        switch(AspectRatioInformation)
        {
            case 1:
                aspect = "square sample";
                break;
            case 2:
                aspect = "3:4";
                break;
            case 3:
                aspect = "16:9";
                break;
            case 4:
                aspect =  "1:2,21";
                break;
            default:
                aspect = "unknown aspect ratio";
                break;
        }
        string rate;
        switch(FrameRateCode)
        {
            case 1:
                rate = "23.97fps";
                break;
            case 2:
                rate = "24fps";
                break;
            case 3:
                rate = "25fps";
                break;
            case 4:
                rate = "29.97fps";
                break;
            case 5:
                rate = "30fps";
                break;
            case 6:
                rate = "50fps";
                break;
            case 7:
                rate = "59.94fps";
                break;
            case 8:
                rate = "60fps";
                break;
            default:
                rate = "unkown frame rate";
                break;
        }

        return HorizontalSizeValue + "x" + VerticalSizeValue + " " + rate + " " + aspect + ", " +
               "PicNum " + PictureNum + ", Length " + Length;
    }

    public long PictureDuration
    {
        get 
        {
            return frameDuration[FrameRateCode];
        }
    }

    public void Write(BinaryWriter bw)
    {
        bw.Write(formatHash);
        // The record is 4 + 1 + 2 = 7 bytes, with PictureNum held in one byte and Length in 16
        // bits.
        bw.Write((byte)PictureNum);
        bw.Write((short)Length);
    }

    /// <summary>
    /// Returns Length so the caller can start summing picture lengths right after the header bytes.
    /// </summary>
    public int Read(BinaryReader br)
    {
        formatHash = br.ReadUInt32();
        PictureNum = br.ReadByte();
        Length = br.ReadInt16();
        return Length;
    }

    public void Write(ISplitWriter s)
    {
        s.Write(buffer, 0, Length, SortDts, PtsOffset, false /* not a p-frame sequence */);
        // Remembered only after the header has actually been written.
        lastFormatHash = formatHash;
    }

    public bool IsFormatChange
    {
        get { return lastFormatHash != formatHash; }
    }

    /// <summary>
    /// Indexed by the 4-bit frame rate code, and a 0 entry marks an invalid code. For example, the
    /// 50 fps entry is exactly half the 25 fps entry.
    /// </summary>
    static long[] frameDuration = 
    {
        0,      // invalid
        735735, // 23.97fps
        735000, // 24fps
        705600, // 25fps
        588588, // 29.97fps
        588000, // 30fps
        352800, // 50fps
        294294, // 59.94fps
        294000, // 60fps
        0, 0, 0, 0, 0, 0, 0 // invalid
    };
}
