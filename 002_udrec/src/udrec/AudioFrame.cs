/*
 * Holds one compressed audio frame in a fixed buffer: subclasses decode its header in ParseFrame
 * and report Length and Duration from it. Read(IPesStream) keeps filling the buffer until
 * ParseFrame reports a whole frame. The Write(BinaryWriter) and Read(Stream, BinaryReader) pair
 * store a frame as its header hash code plus its raw bytes.
 */
using System;
using System.IO;

namespace udrec
{
	abstract class AudioFrame {
		protected byte[] buffer;
		public TimeStamp PTS;
		public bool IsResync;
		
		public abstract int Length {get;}
		public abstract long Duration {get;}
		
		
		public AudioFrame() {
			// Must be at least as large as any Length a subclass reports, since Read and Write
			// move Length bytes through it.
			buffer = new byte[3594];
			
			PTS = new TimeStamp();
		}
		 
		public abstract int ParseFrame(int readLength);
		
		public void Write(ISplitWriter dataStream, long sortDts) {
			dataStream.Write(buffer, 0, Length, sortDts, 0, false);
		}
		
		public void Write(BinaryWriter hashWriter) {
			hashWriter.Write(HashCode);
		}
		 
		public void Read(Stream dataStream, BinaryReader hashReader) {
			// HashCode must be set first because it restores the header fields that Length is
			// computed from, so the byte count read next matches the stored frame.
			HashCode = hashReader.ReadInt32();
			dataStream.Read(buffer, 0, Length);
		}
		
		public abstract int HashCode {get; set;}
		
		public int Read(IPesStream pes) {
			PTS.Cycles = 0;
			IsResync = false;
			
			int readLength = 0;
			int frameState;
			
			// ParseFrame returns a positive count while bytes are missing, 0 for a complete frame
			// and a negative code for a bad header; the end of the PES stream returns 1.
			do {
				int bytes = pes.Read(buffer, readLength);
				if (bytes == -1)
					return 1;
				
				readLength += bytes;
				frameState = ParseFrame(readLength);
			} while (frameState > 0);
			
			return frameState;
		}
	}
}
