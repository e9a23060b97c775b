/*
 * Common base for per-stream packet queues: a reader fetches packets through Read, and each list
 * carries its stream, record, writer and a counter.
 */
namespace udrec {
	abstract class PacketList {
		int count = 0;
		public AVStream InAVStream;
		public Record Record;
		public ISplitWriter Writer;
		
		public abstract Packet Read(bool waitTimeOut);
		
		public void IncCount() {
			count++;
		}
		
		public void DecCount() {
			count--;
		}
		
		public int GetCount() {
			return count;
		}
		
		public virtual bool IsStopped {
			get { return false; }
		}
		
		public bool IsActive = true;
	}
}
