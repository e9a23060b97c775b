/*
 * Keeps one stream's UDP packets in a singly linked list sorted by StreamPacket, from readPacket
 * at the head to writePacket at the tail. Write inserts arriving packets in order and drops
 * duplicates, while Read releases packets only once the tail is far enough ahead of the head, so
 * late packets can still be sorted in. Both sides lock the instance while changing links.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace udrec {
	class UdpPacketList : PacketList {
		const int largeReadWriteDistance = 160;
		const int smallReadWriteDistance = 16;
		public enum ReadWriteDistance { Large, Small };
		/// <summary>
		/// Minimum StreamPacket gap between tail and head before Read releases a packet; SPktBufNum
		/// 2 gives 320 for a large list and 32 for a small one.
		/// </summary>
		int readWriteDistance;
		
		UdpPacket writePacket;
		UdpPacket readPacket;
		bool isStopped;
		
		public override bool IsStopped {
			get {
				return isStopped;
			}
		}
		
		int lastReadStreamPacket = -1;
		
		public UdpPacketList(Record record, ReadWriteDistance dist) {
			this.Record = record;
			if (dist == ReadWriteDistance.Large)
				readWriteDistance = record.SPktBufNum * largeReadWriteDistance;
			else
				readWriteDistance = record.SPktBufNum * smallReadWriteDistance;
		}

		/// <summary>
		/// Locks the instance, the same lock Read takes to unlink the head.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public UdpPacket Write(UdpPacket packet) {
			if (IsActive == false)
				return packet;

			if (readPacket == null) {
				readPacket = packet;
				writePacket = packet;
				
				return new UdpPacket();
			}
			
			if (writePacket == null) {
				IsActive = false;
				Record.Log.Write("UdpPacketList.Write() - writePacket == null error\n");
				return packet;
			}

			// The common case: a newer packet is appended at the tail.
			if (writePacket.StreamPacket < packet.StreamPacket) {
				writePacket.NextPacket = packet;
				writePacket = packet;
				
				return new UdpPacket();
			}
			
			// Walks from the head and inserts before the first queued packet with a higher number;
			// an equal number is a duplicate and is handed back unused.
			for (UdpPacket queuedPacket = readPacket; queuedPacket.NextPacket != null; queuedPacket = queuedPacket.NextPacket) {
				if (packet.StreamPacket == queuedPacket.NextPacket.StreamPacket)
					return packet;
				
				if (packet.StreamPacket < queuedPacket.NextPacket.StreamPacket) {
					packet.NextPacket = queuedPacket.NextPacket;
					queuedPacket.NextPacket = packet;
					
					return new UdpPacket();
				}
			}
			
			Record.Log.Write("UdpPacketList.Write() - unexpected condition error\n");
			return packet;
		}
		
		public void Stop() {
			isStopped = true;
		}
		
		/// <summary>
		/// With waitTimeOut false it returns null at once when no packet is ready; otherwise it
		/// waits StreamOutOfDataTimeout seconds once and returns null if still not ready. After
		/// Stop, packets come out regardless of distance until the list is empty.
		/// </summary>
		public override Packet Read(bool waitTimeOut) {
			if (readPacket == null) {
				if (isStopped == true || waitTimeOut == false)
					return null;
				
				Thread.Sleep(1000 * Record.StreamOutOfDataTimeout);
				
				if (readPacket == null) {
					if (isStopped != true)
						Record.Log.Write("stream data timeout\n");
					return null;
				}
			}
			
			if (writePacket == null) {
				IsActive = false;
				Record.Log.Write("UdpPacketList.Read() - writePacket == null error\n");
				return null;
			}
			
			if ((writePacket.StreamPacket - readPacket.StreamPacket < readWriteDistance) && isStopped != true) {
				if (waitTimeOut == false)
					return null;
				
				Thread.Sleep(1000 * Record.StreamOutOfDataTimeout);
				
				if (writePacket.StreamPacket - readPacket.StreamPacket < readWriteDistance && isStopped != true) {
					if (isStopped != true)
						Record.Log.Write("stream data timeout\n");
					return null;
				}
			}
			
			UdpPacket packet;
			lock (this) {
				packet = readPacket;
				readPacket = readPacket.NextPacket;
				packet.NextPacket = null;
			}
			
			// Gaps between consecutive returned numbers are logged as losses: 10 followed by 13
			// logs 2 lost. lastReadStreamPacket starts at -1, so a first packet numbered 0 counts
			// as no loss.
			int numPacketLoss = packet.StreamPacket - lastReadStreamPacket - 1;
			if (numPacketLoss != 0)
				Record.Log.Write(string.Format("{0} packets lost\n", numPacketLoss));
			lastReadStreamPacket = packet.StreamPacket;
			
			return packet;
		}
	}
}
