/*
 * Parses the header of an MP2 audio frame held in the AudioFrame buffer and derives its length,
 * duration and a printable description from three table indexes. The same indexes are packed into
 * HashCode so a header can be stored and restored without its raw bytes.
 */
using System;

namespace udrec
{
	class MP2Frame : AudioFrame {
		/// <summary>
		/// Rows are bitRateIndex; columns 0 to 2, chosen by sampleRateIndex, give the frame length
		/// in bytes, and column 3 is the bit rate shown in kbit/s. Rows holding -1 mark indexes
		/// ParseFrame rejects.
		/// </summary>
		private static int[,] bitRateIndexTable = {
			{-1, -1, -1, -1},
			{-1, -1, -1, -1},
			{104, 96, 144, 32},
			{105, 96, 144, 32},
			{156, 144, 216, 48},
			{157, 144, 216, 48},
			{182, 168, 252, 56},
			{183, 168, 252, 56},
			{208, 192, 288, 64},
			{209, 192, 288, 64},
			{261, 240, 360, 80},
			{262, 240, 360, 80},
			{313, 288, 432, 96},
			{314, 288, 432, 96},
			{365, 336, 504, 112},
			{366, 336, 504, 112},
			{417, 384, 576, 128},
			{418, 384, 576, 128},
			{522, 480, 720, 160},
			{523, 480, 720, 160},
			{626, 576, 864, 192},
			{627, 576, 864, 192},
			{731, 672, 1008, 224},
			{732, 672, 1008, 224},
			{835, 768, 1152, 256},
			{836, 768, 1152, 256},
			{1044, 960, 1440, 320},
			{1045, 960, 1440, 320},
			{1253, 1152, 1728, 384},
			{1254, 1152, 1728, 384},
			{-1, -1, -1, -1},
			{-1, -1, -1, -1}
		};
		
		int bitRateIndex;
		int sampleRateIndex;
		int modeIndex;
		
		static string[] sampleRateString = {"44.1kHz", "48kHz", "32kHz"};
		static long[] sampleRate = {44100, 48000, 32000};
		static string[] modeString = {"stereo", "joint stereo", "dual channel", "single channel"};
		
		/// <summary>
		/// Needs three bytes before it checks the header; then returns the bytes still missing, 0
		/// when readLength equals Length, or a distinct negative code for each kind of bad header.
		/// </summary>
		public override int ParseFrame(int readLength) {
			if (readLength < 3)
				return 1;
			
			if (buffer[0] != 0xff)
				return -1;
			if ((buffer[1] & 0xfe) != 0xfc)
				return -2;
			
			// The four high bits of byte 2 give the even row number and bit 1 adds one, so rows
			// run 0 to 31. Example: byte 2 = 0x94 gives row 18 and sampleRateIndex 1, so Length is
			// 480 and the shown rate is 160 kbit/s.
			bitRateIndex = ((buffer[2] & 0xF0) >> 3) | ((buffer[2] & 0x02) >> 1);
			sampleRateIndex = (buffer[2] & 0x0C) >> 2;
			if (sampleRateIndex == 3)
				return -5;
			modeIndex = (buffer[3] & 0xc0) >> 6;
			
			if (bitRateIndexTable[bitRateIndex, 3] == -1)	
				return -3;
			if (sampleRateIndex > 2)
				return -4;
			
			int missingLength = Length - readLength;
			if (missingLength != 0)
				return missingLength;

			return 0;
		}
		 
		public override int HashCode {
			get {
				// Mode takes bits 7 and 8, the row bits 2 to 6, the sample rate bits 0 and 1; mode
				// 1, row 18 and rate 1 give 128 + 72 + 1 = 201.
				return (modeIndex << 7) | (bitRateIndex << 2) | sampleRateIndex;
			}
			set {
				sampleRateIndex = value & 3;
				bitRateIndex = (value & 0x7C) >> 2;
				modeIndex = (value & 0x180) >> 7;
			}
		}
		 
		public override string ToString() {
			return string.Format("MP2 Audio; {0}; {1}kBit/s; {2}", sampleRateString[sampleRateIndex], bitRateIndexTable[bitRateIndex, 3], modeString[modeIndex]);
		}
		
		public override int Length {
			get {
				return bitRateIndexTable[bitRateIndex, sampleRateIndex];
			}
		}
		
		public override long Duration {
			get {
				const long length = 1152;
				const long unit = TimeStamp.CyclesPerSecond;
				
				// One frame covers 1152 samples; at 48000 Hz that is 0.024 s, expressed in
				// TimeStamp cycles.
				return length * unit / sampleRate[sampleRateIndex];
			}
		}
	}
}
