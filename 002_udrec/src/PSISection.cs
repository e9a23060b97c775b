/*
 * Parses the common 8-byte header of an MPEG-2 PSI section and exposes its version and section
 * numbers to subclasses such as the program association parser.
 */
using System;

internal abstract class PSISection
{
    public enum Ids : int { ProgramAssociation = 0x00, ConditionalAccess = 0x01, ProgramMap = 0x02 }

    private int Word1, Byte3, sectionNumber, lastSectionNumber;
    protected int Word2, SectionLength;

    public virtual int Read(byte[] Buffer, int Offset)
    {
        // Returns 0 when fewer than 8 bytes remain, the section syntax bit is clear, or the length
        // exceeds 0x3FD; otherwise it returns 8, the header size.
        if (Offset < 0 || Offset + 8 > Buffer.Length)
            return 0;
        Word1 = Buffer[Offset + 1] << 8 | Buffer[Offset + 2];
        if ((Word1 & 0x8000) != 0x8000)
            return 0;

        SectionLength = Word1 & 0x0FFF;
        if (SectionLength > 0x03FD)
            return 0;

        Word2 = Buffer[Offset + 3] << 8 | Buffer[Offset + 4];
        Byte3 = Buffer[Offset + 5];
        sectionNumber = Buffer[Offset + 6];
        lastSectionNumber = Buffer[Offset + 7];
        return 8;
    }

    /// <summary>
    /// Takes bits 1 to 5 of byte 5; e.g. 0xC3 gives version 1 and IsCurrent true.
    /// </summary>
    public int VersionNumber { get { return (Byte3 & 0x3E) >> 1; } }
    public bool IsCurrent { get { return (Byte3 & 0x01) == 1; } }
    public int SectionNumber { get { return sectionNumber; } }
    public int LastSectionNumber { get { return lastSectionNumber; } }

    public override string ToString()
    {
        return String.Format(
            "   version number:      {0}\n" +
            "   current:             {1}\n" +
            "   section:             {2}\n" +
            "   last section:        {3}\n",
            VersionNumber,
            IsCurrent,
            sectionNumber,
            lastSectionNumber);
    }
}
