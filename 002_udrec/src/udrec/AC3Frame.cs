/*
 * Reads an AC-3 frame header from the inherited buffer into three indices (sample rate, frame size
 * code, channel mode) and derives the frame's byte length, play time, text and a packed HashCode
 * from them.
 */
using System;

namespace udrec
{
	class AC3Frame : AudioFrame {
		/// <summary>
		/// Bit rate in kbit/s, one entry per pair of frame size codes, so codes 0-37 map onto these
		/// 19 values.
		/// </summary>
		private static int[] bitRateTable = {32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384, 448, 512, 576, 640};
		
		int frameSizeIndex;
		int sampleRateIndex;
		int modeIndex;
		
		static string[] sampleRateString = {"48kHz", "44.1kHz", "32kHz"};
		static long[] sampleRate = {48000, 44100, 32000};
		static string[] modeString = {"1+1", "1/0", "2/0", "3/0", "2/1", "3/1", "2/2", "3/2"};
		
		/// <summary>
		/// Positive results mean more bytes are needed: 1 while the 7 header bytes are incomplete,
		/// then Length - readLength, which is zero or below once the whole frame is in the buffer.
		/// Negative results are errors. Example: at 48kHz with code 28, Length is 1536, so
		/// readLength 7 returns 1529.
		/// </summary>
		public override int ParseFrame(int readLength) {
			if (readLength < 7)
				return 1;
			
			// The two sync bytes must be 0x0B 0x77; each mismatch has its own code.
			if (buffer[0] != 0x0b)
				return -1;
			if (buffer[1] != 0x77)
				return -2;
			
			sampleRateIndex = (buffer[4] & 0xc0) >> 6;
			// Sample rate code 3 is reserved and has no entry in the tables.
			if (sampleRateIndex == 3)
				return -5;
			frameSizeIndex = buffer[4] & 0x3f;
			if (frameSizeIndex > 37)
				return -3;
			modeIndex = (buffer[6] & 0xe0) >> 5;
			
			if (Length > buffer.Length)
				return -4;
			
			return Length - readLength;
		}
		 
		public override int HashCode {
			get {
				// Packs the channel mode into bits 8-10, the size code into bits 2-7 and the
				// sample rate into bits 0-1; mode 2, code 28, 48kHz gives 0x270, and the setter
				// unpacks the same layout.
				return (modeIndex << 8) | (frameSizeIndex << 2) | sampleRateIndex;
			}
			set {
				sampleRateIndex = value & 3;
				frameSizeIndex = (value & 0xfc) >> 2;
				modeIndex = (value & 0x700) >> 8;
			}
		}
		 
		public override string ToString() {
			// Two size codes share each bit rate, hence frameSizeIndex >> 1.
			return string.Format("AC3 Audio; {0}; {1}kBit/s; {2}", sampleRateString[sampleRateIndex], bitRateTable[frameSizeIndex >> 1], modeString[modeIndex]);
		}
		
		// frame size in bytes: 1536 samples at the bit rate; 44.1kHz frames are padded by the odd size codes
		public override int Length {
			get {
				int bitRate = bitRateTable[frameSizeIndex >> 1];
				if (sampleRateIndex == 1)
					return 2 * (bitRate * 320 / 147 + (frameSizeIndex & 1));
				
				// At 48kHz, 384 kbit/s gives 384 * 4 = 1536 bytes. At 44.1kHz, 192 kbit/s with an
				// odd code gives 2 * (61440 / 147 + 1) = 2 * 418 = 836 bytes.
				return bitRate * (sampleRateIndex == 0 ? 4 : 6);
			}
		}
		
		public override long Duration {
			get {
				const long length = 1536;
				const long unit = TimeStamp.CyclesPerSecond;
				
				// 1536 samples in TimeStamp cycles, truncated by integer division; at 48kHz that
				// is 32 ms.
				return length * unit / sampleRate[sampleRateIndex];
			}
		}
	}
}
