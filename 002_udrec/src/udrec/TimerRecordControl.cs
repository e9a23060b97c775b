/*
 * Sleeps until the start time, starts the record, then checks every 10 seconds on a background
 * thread whether to stop: at the end time, or when no packet arrived since the previous check
 * while the record reports a UDP timeout. Stopping also closes the log.
 */
using System;
using System.Threading;

namespace udrec
{
	class TimerRecordControl : IRecordControl {
		DateTime startTime;
		DateTime endTime;
		Record record;
		Thread waitStopThread;

		public TimerRecordControl(DateTime startTime, DateTime endTime, Record record) {
			this.startTime = startTime;
			this.endTime = endTime;
			this.record = record;
		}

		public bool Start() {
			TimeSpan timeToStart = startTime - DateTime.Now;
			
			if (timeToStart > TimeSpan.Zero)
				Thread.Sleep(timeToStart);
			
			if (record.Start() != true)
				return false;
			
			waitStopThread = new Thread(new ThreadStart(WaitStop));
			waitStopThread.Start();
			
			return true;
		}
		
		void WaitStop() {
			// -1 never equals a packet count, so the first check cannot trigger the timeout stop.
			long myPacketCount = -1;
			
			while (true) {
				Thread.Sleep(10000);
				
				// Checked only every 10 seconds, so recording can run up to that long past
				// endTime.
				if (endTime <= DateTime.Now)
					break;
				
				if (myPacketCount == record.PacketCount && record.IsUdpTimeOut == true) {
					record.Log.Write("TimerRecordControl udp data timeout\n");
					break;
				}

				myPacketCount = record.PacketCount;
			}
			
			record.Stop();
			record.Log.Write("TimerRecordControl stopped\n");
			record.Log.Close();
		}
	}
}
