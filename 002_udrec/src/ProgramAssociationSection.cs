/*
 * Parses a program association section into a table of service id and PID pairs, and looks up the
 * PID for a given service id.
 */
using System;
using System.Text;

internal class ProgramAssociationSection : PSISection
{
    private int programListLength;
    private uint[] ProgramList;

    public ProgramAssociationSection() { ProgramList = new uint[0x0101]; }

    public override int Read(byte[] Buffer, int Offset)
    {
        // Offset points at the table id byte, which must be 0.
        if (Buffer[Offset] != 0x00)
            return 0;

        // skip wrong sections
        if (base.Read(Buffer, Offset) == 0)
            return 0;

        if (Offset + SectionLength + 3 > Buffer.Length)
            return 0;

        // The section length covers 5 header bytes, the 4-byte entries and a 4-byte CRC. E.g. a
        // length of 13 gives one entry, and the 0x3FD cap allows at most 253 entries, within the
        // 257 slots. A length not aligned to whole entries returns -4.
        if ((SectionLength - 5) % 4 != 0)
            return -4;

        programListLength = (SectionLength - 5) / 4 - 1;
        
        for (int i = 0; i < programListLength; i++)
            ProgramList[i] = (uint)Buffer[Offset + 8 + 4 * i] << 24 
                | (uint)Buffer[Offset + 9 + 4 * i] << 16 
                | (uint)Buffer[Offset + 10 + 4 * i] << 8 
                | Buffer[Offset + 11 + 4 * i];

        // Returns the full section size, including the table id and length bytes.
        return SectionLength + 3;
    }

    public int TransportStreamId { get { return Word2; } }
    public int ProgramListLength { get { return programListLength; } }

    /// <summary>
    /// Each entry holds the service id in its top 16 bits and the PID in its low 13; e.g.
    /// 0x0001E100 gives service 1, PID 0x0100.
    /// </summary>
    public int ServiceId(int Pos)
    {
        if (Pos >= programListLength || Pos < 0)
            return -1;

        return (int)(ProgramList[Pos] >> 16);
    }

    public int Pid(int Pos)
    {
        if (Pos >= programListLength || Pos < 0)
            return -1; 

        return (int)ProgramList[Pos] & 0x1FFF;
    }

    public override string ToString()
    {
        StringBuilder SB = new StringBuilder("program association section\n");
        SB.AppendFormat("   transport stream id: {0:x4}\n", TransportStreamId);
        SB.Append(base.ToString());
    
        for (int i = 0; i < programListLength; i++)
            SB.AppendFormat("   service id/pid:      {0:x4} {1:x4}\n", 
                ServiceId(i), 
                Pid(i));

        return SB.ToString();
    }

    public int FindPid(int serviceId)
    {
        for (int i = 0; i < programListLength; i++)
            if (ServiceId(i) == serviceId)
                return Pid(i);

        // The first matching entry wins; no match throws ArgumentException.
        throw new ArgumentException();
    }
}
