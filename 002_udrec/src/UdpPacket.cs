/*
 * A 1472-byte datagram whose first 8 bytes are a header read by the properties; the payload starts
 * at DataOffset 8, and the whole buffer counts as used.
 */
using System;

internal class UdpPacket : Packet
{
    public enum PacketStatus : int { Standart = 0x00, SPktLast = 0x01, StreamLast = 0x02 }

    public UdpPacket NextPacket;

    public UdpPacket() : base(1472)
    {
        DataOffset = 8;
        UsedLength = 1472;
    }

    public int PacketPos {
        get { return Buffer[0]; }
    }

    public PacketStatus Status {
        get { return (PacketStatus)Buffer[0x01]; }
    }

    public int SPktBuf {
        get { return Buffer[0x02]; }
    }

    public int Stream {
        get { return Buffer[0x03]; }
    }
    
    public int StreamPacket {
        // Reads bytes 4 to 7 big-endian; e.g. 00 00 01 02 gives 258.
        get { return ((Buffer[0x04] * 0x100 + Buffer[0x05]) * 0x100 + Buffer[0x06]) * 0x100 + Buffer[0x07]; }
    }
}
