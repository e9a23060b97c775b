/// <summary>
/// A Packet with a fixed 100000-byte buffer.
/// </summary>
internal class AudioPacket : Packet
{
    public AudioPacket() : base(100000) { }
}
