/*
 * Creates and holds one packet list per stream, either from already opened files or from the reply
 * line that describes the streams, and routes incoming UDP packets to their stream's list. The
 * array may be created only once; both creating methods throw if it already exists.
 */
using System;
using System.Net.Sockets;

namespace udrec {
	class StreamList {
		public PacketList[] List;
		public string AvString;
		private string[] dboxArgs;
		private Record record;
		
		public void SetFileMode(System.IO.Stream[] files) {
			if (List != null)
				throw new InvalidOperationException("List[] is inititalized twice");
			
			List = new StreamPacketList[files.Length];
			
			for (int i = 0; i < files.Length; i++) {
				List[i] = new StreamPacketList(files[i], 102400, record);
			}
		}
		
		public StreamList(Record record) {
			this.record = record;
		}
		
		/// <summary>
		/// Splits the reply on whitespace. An "INFO: forced" line may switch record.StreamType and
		/// return 0 without creating lists. A line like "PID va 2 ..." sets AvString to va and
		/// creates two lists, a video one with the large read-write distance and an audio one with
		/// the small one. Returns the stream count, or -1 for a non-PID line, -2 for fewer than
		/// four words, and -3 for a count that is negative, longer than AvString, or larger than
		/// the words that follow it.
		/// </summary>
		public int ParseDBoxReply(string dboxReply, int spktBufNum) {
			if (List != null)
				throw new InvalidOperationException("List[] is inititalized twice");
			
			dboxArgs = dboxReply.Split();
			if (dboxArgs[0] == "INFO:") {
				if (dboxArgs[1] == "forced") {
					if (dboxArgs[2] == "TS-Mode") {
						if (record.StreamType != Record.StreamTypes.TS) {
							record.Log.Write("dbox is in spts mode, forcing -ts\n");
							record.StreamType = Record.StreamTypes.TS;
							return 0;
						}
					}
					else if (dboxArgs[2] == "PES-Mode") {
						if (record.StreamType == Record.StreamTypes.TS) {
							record.Log.Write("dbox is in pes mode, forcing -pes\n");
							record.StreamType = Record.StreamTypes.PES;
							return 0;
						}
					} else {
						record.Log.Write(string.Format("unknown stream mode: {0}\n", dboxArgs[2]));
						return 0;
					}
				}
				else
					return 0;	// ignore everything else
			}
			
			if (dboxArgs[0] != "PID")
				return -1;
			
			if (dboxArgs.Length < 4)
				return -2;
				
			AvString = dboxArgs[1];
			int streamCount = Convert.ToInt32(dboxArgs[2]);
			
			if (streamCount < 0 || streamCount > AvString.Length || streamCount + 3 > dboxArgs.Length)
				return -3;
		
			List = new UdpPacketList[streamCount];
			for (int i = 0; i < streamCount; i++) {
				if (AvString[i] == 'v')
					List[i] = new UdpPacketList(record, UdpPacketList.ReadWriteDistance.Large);
				else
					List[i] = new UdpPacketList(record, UdpPacketList.ReadWriteDistance.Small);
			}
			
			return streamCount;
		}
		
		/// <summary>
		/// Returns a packet for the caller to fill next: a new one when the list kept the packet,
		/// otherwise the same packet. Packets for stream numbers without a list come straight back.
		/// Needs the UdpPacketList array from ParseDBoxReply; in file mode the cast throws.
		/// </summary>
		public UdpPacket Write(UdpPacket packet) {
			if (packet == null)
				return new UdpPacket();
			
			if (packet.Stream >= List.Length)
				return packet;
			
			return ((UdpPacketList[])List)[packet.Stream].Write(packet);
		}
		
		/// <summary>
		/// Marks every UDP list stopped so their readers drain the remaining packets instead of
		/// waiting.
		/// </summary>
		public void Stop() {
			for (int i = 0; i < List.Length; i++) {
				((UdpPacketList[])List)[i].Stop();
			}
		}
	}
}
