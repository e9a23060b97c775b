/*
 * Reads a stream through two alternating packets: while the caller uses one, the next read already
 * runs into the other. A packet returned by Read is reused by the following call, and null means a
 * read brought no data.
 */
using System.IO;

namespace udrec {
	class StreamPacketList : PacketList {
		Packet readPacket;
		Packet lastPacket;
		Stream readStream;
		
		public StreamPacketList(Stream s, int length, Record record) {
			this.Record = record;
			readPacket = new Packet(length);
			lastPacket = new Packet(length);
			readPacket.BeginRead(s);
			readStream = s;
		}
		
		void Exchange(ref Packet a, ref Packet b) {
			Packet tmp = a;
			a = b;
			b = tmp;
		}
		
		public override Packet Read(bool waitTimeOut) {
			readPacket.EndRead(readStream);
			
			Exchange(ref readPacket, ref lastPacket);
			
			readPacket.BeginRead(readStream);
			
			if (lastPacket.UsedLength == 0)
				return null;
			
			return lastPacket;
		}
	}
}
