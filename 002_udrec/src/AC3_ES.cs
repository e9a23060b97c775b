/// <summary>
/// Fills every base-class ring slot with an AC3Frame and reads frames through an AC3_PES.
/// </summary>
internal class AC3_ES : AudioES, IEsStream
{
    public AC3_ES(PacketList pl, Packet p, uint s, int pos) : base(pl)
    {
        for (int i=0; i<frameList.Length; i++)
            frameList[i] = new AC3Frame();
        pes = new AC3_PES(pl, p, s, pos);
    }
}
