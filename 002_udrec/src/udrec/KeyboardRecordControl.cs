/*
 * Starts the record at once, then on a background thread stops it and closes its log as soon as a
 * line is read from the console.
 */
using System;
using System.Threading;

namespace udrec
{
	class KeyboardRecordControl : IRecordControl {
		Thread waitStopThread;
		Record record;

		public KeyboardRecordControl(Record record) {
			this.record = record;
		}
		
		public bool Start() {
			if (record.Start() != true)
				return false;
			
			waitStopThread = new Thread(new ThreadStart(WaitStop));
			waitStopThread.Start();
			
			return true;
		}
		
		void WaitStop() {
			Console.ReadLine();
			
			record.Stop();
			record.Log.Write("KeyboardRecordControl stopped\n");
			record.Log.Close();
		}
	}
}
