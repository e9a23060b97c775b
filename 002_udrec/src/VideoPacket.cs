/// <summary>
/// A Packet with a fixed 700000-byte buffer, seven times the size of an AudioPacket's.
/// </summary>
internal class VideoPacket : Packet
{
    public VideoPacket() : base(700000) { }
}
