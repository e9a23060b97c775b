/// <summary>
/// Same as AC3_ES, but reads frames through a DvdAC3_PES.
/// </summary>
internal class DvdAC3_ES : AudioES, IEsStream
{
    public DvdAC3_ES(PacketList pl, Packet p, uint s, int pos) : base(pl)
    {
        for (int i=0; i<frameList.Length; i++)
            frameList[i] = new AC3Frame();
        pes = new DvdAC3_PES(pl, p, s, pos);
    }
}
