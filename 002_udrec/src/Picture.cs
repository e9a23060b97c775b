/*
 * Parses one MPEG picture header at an offset in the shared sequence buffer, extracting the
 * temporal reference and coding type. It can patch the temporal reference in place and write the
 * picture's bytes to a split writer. It also packs itself into a 4-byte index record and emits an
 * index entry, and VideoES drives these calls for each picture of a sequence.
 */
using System;

class Picture
{
    public enum Coding
    {
        I = 0,
        P = 1,
        B = 2,
        forbidden = 3
    }

    public const uint Sync = 0x10000;

    private byte[] buffer;
    private int offset;
    private int temporalReference;
    private int codingTypeIndex;

    public int Length;
    public bool Used;
    public TimeStamp PTS;
    public long SortDts;

    /// <summary>
    /// Indexed by the 3-bit coding type field. Only codes 1-3 are valid pictures, and everything
    /// else maps to forbidden.
    /// </summary>
    static Coding[] codingTypeTable =
    {
        Coding.forbidden,
        Coding.I,
        Coding.P,
        Coding.B,
        Coding.forbidden,
        Coding.forbidden,
        Coding.forbidden,
        Coding.forbidden
    };

    static string[] codingTypeString =
    {
        "forbidden coding",
        "I frame",
        "P frame",
        "B frame",
        "forbidden coding",
        "forbidden coding",
        "forbidden coding",
        "forbidden coding"
    };

    public Picture(byte[] buffer)
    {
        this.buffer = buffer;
    }

    public int Read(int offset, int length)
    {
        this.offset = offset;
        // The upper bound matches the 18 bits Length gets in the packed record written by
        // Write(BinaryWriter).
        if (length < 4 + 2 || length > 0x3ffff)
            return 0; //too short

        // Little-endian assembly, so the bytes 00 00 01 00 match Sync.
        uint hash = (uint)(((buffer[offset + 0] << 0 ) |
                            (buffer[offset + 1] << 8 ) |
                            (buffer[offset + 2] << 16 ) |
                            (buffer[offset + 3] << 24 )));

        if (hash != Sync)
            return 0; //wrong hash

        // Bytes 4-5 are read big-endian. The top 10 bits are the temporal reference and the next 3
        // bits are the coding type. For example, bytes 0x00 0x88 give temporal reference 2 and
        // coding index 1 (I).
        temporalReference =  ((buffer[offset + 4] << 8) | buffer[offset + 5]);
        codingTypeIndex = (temporalReference & 0x38) >> 3;
        temporalReference = (temporalReference & 0xffc0) >> 6;

        if (codingTypeTable[codingTypeIndex] == Coding.forbidden)
            return 0;

        return 4 + 2;
    }

    public void PatchTemporalReference(int delta)
    {
        temporalReference += delta;
        // The low 6 bits of byte 5 are kept, and the new temporal reference is written into the
        // upper 10 bits of the two bytes.
        int bytes = buffer[offset + 5] & 0x3f;
        bytes |= temporalReference << 6;
        buffer[offset + 4] = (byte)((bytes & 0xff00) >> 8);
        buffer[offset + 5] = (byte)(bytes & 0xff);
    }

    public void Write(System.IO.BinaryWriter bw)
    {
        // Packed layout: Length in bits 13-30, temporal reference in bits 3-12, and coding index
        // in bits 0-2. Read(BinaryReader, int) unpacks the same layout.
        bw.Write(Length << 13 | TemporalReference << 3 | codingTypeIndex);
    }

    public void WriteIdd(System.IO.BinaryWriter iddBw, System.IO.BinaryWriter infoBw, ref long iddPos)
    {
        iddBw.Write((byte)Index.Marker.StartPicture);
        iddBw.Write(iddPos);
        iddBw.Write((short)TemporalReference);
        iddBw.Write((byte)codingTypeIndex);
        infoBw.Write(System.Text.Encoding.UTF8.GetBytes(String.Format("<Pic adr=\"{0}\" tempRef=\"{1}\" type=\"{2}\" />",
                     iddPos, TemporalReference, codingTypeIndex)));
        // Advancing iddPos by this picture's length makes the next picture's entry point to where
        // that picture starts in the written data.
        iddPos += Length;
    }

    public void Write(ISplitWriter s)
    {
        if (CodingType == Coding.P)
            s.Write(buffer, offset, Length, SortDts, 0, true); //p frame optimization
        else
            s.Write(buffer, offset, Length, SortDts, 0, false);
    }

    /// <summary>
    /// offset is where this picture starts in the buffer. The return value, offset plus Length, is
    /// where the next picture starts.
    /// </summary>
    public int Read(System.IO.BinaryReader br, int offset)
    {
        this.offset = offset;
        int val = br.ReadInt32();
        codingTypeIndex = val & 7;
        temporalReference = (val & 0x1ff8) >> 3;
        Length = (val & 0x7fffe000) >> 13;
        return Length + offset;
    }

    public Coding CodingType
    {
        get { return codingTypeTable[codingTypeIndex]; }
    }

    public int TemporalReference
    {
        get { return temporalReference; }
    }

    public override string ToString()
    {
        return codingTypeString[codingTypeIndex] +
                ", TempRef " + TemporalReference +
                ", Length " + Length;
    }
}
