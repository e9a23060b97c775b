/*
 * Writes one elementary stream's bytes unchanged into its own file, named from the base name, a
 * two-digit stream number and an extension chosen by the data type. When SplitSize is positive, a
 * write that would push the file past it first closes that file and continues in a new numbered
 * one. Once inactive, writes and Close do nothing.
 */
using System.IO;

namespace udrec
{
	class PESSplitWriter : ISplitWriter {
		string baseFileName;
		string fileNameExtension;
		FileStream file;
		int splitCount = 0;
		Record record;

		public bool IsActive {
			get { return isActive; }
			// Only setting false has an effect: it closes the file, and the writer cannot be made
			// active again.
			set {
				if (value == true)
					return;
				
				isActive = false;
				
				if (file != null)
					file.Close();
			}
		}
		bool isActive = true;
		
		public PESSplitWriter(string baseFileName, int streamNum, PSPackList.Data dataType, Record record) {
			this.baseFileName = baseFileName;
			this.record = record;
			
			switch (dataType) {
				case PSPackList.Data.Video:
					fileNameExtension = string.Format("_{0:d2}.vpes", streamNum);
					break;
				
				case PSPackList.Data.MP2:
				case PSPackList.Data.AC3:
					fileNameExtension = string.Format("_{0:d2}.apes", streamNum);
					break;
				
				case PSPackList.Data.Other:
					fileNameExtension = string.Format("_{0:d2}.ts", streamNum);
					break;
				
				// Other data types get no file and the writer stays inactive.
				default:
					isActive = false;
					return;
			}
			
			file = new FileStream(string.Format("{0}{1}", baseFileName, fileNameExtension), FileMode.Create, FileAccess.Write, FileShare.Read, 102400);
		}
	
		/// <summary>
		/// Timing and frame arguments are ignored; bytes go to the file in call order.
		/// </summary>
		public void Write(byte[] buffer, int offset, int length, long sortDts, long ptsOffset, bool isPFrame) {
			Write(buffer, offset, length);
		}
	
		public void Write(byte[] buffer, int offset, int length) {
			if (isActive == false)
				return;
			
			// Example: with base rec, video stream 1 writes rec_01.vpes, then rec_1_01.vpes,
			// rec_2_01.vpes; one write is never divided between files.
			if (record.SplitSize > 0 && record.SplitSize < file.Length + length) {
				file.Close();
				
				splitCount++;
				
				file = new FileStream(string.Format("{0}_{1}{2}", baseFileName, splitCount, fileNameExtension), FileMode.Create, FileAccess.Write, FileShare.Read, 102400);
			}	
			
		
			file.Write(buffer, offset, length);
		}
		
		public void Split() {
		}
		
		public void Close() {
			if (isActive == false)
				return;
			
			file.Close();
		}
	}
}
