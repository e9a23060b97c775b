/*
 * An AC3 reader whose flag makes EvalPesHeader count four extra header bytes for each PES header.
 */
using System;

internal class DvdAC3_PES : AC3_PES, IPesStream
{
    public DvdAC3_PES(PacketList pl, Packet p, UInt32 s, Int32 pos)
        : base(pl, p, s, pos)
    {
        this.isDvdPrivate1Stream = true;
    }
}
