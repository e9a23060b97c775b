/// <summary>
/// Fills every base-class ring slot with an MP2Frame and reads frames through an MP2_PES.
/// </summary>
internal class MP2_ES : AudioES, IEsStream
{
    public MP2_ES(PacketList pl, Packet p, uint s, int pos) : base(pl) 
    { 
        for (int i=0; i<frameList.Length; i++)
            frameList[i] = new MP2Frame();
        pes = new MP2_PES(pl, p, s, pos); 
    }
}
