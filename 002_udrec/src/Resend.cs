/*
 * Requests retransmission of lost UDP packets over the TCP control connection. Received packets
 * are flagged per super packet in a ring of SPktBufNum tables of 256 flags, where 'y' means still
 * missing. Acknowledge, called per packet, marks the flag and moves writeBuf to the newest buffer.
 * A sender thread trails behind; for every buffer it passes, it sends one RESEND line with the
 * flags if any are still 'y', then resets the buffer. A second thread samples the packet count
 * every five seconds, and Stop lets the sender drain up to writeBuf, send STOP, end the rate
 * thread and log statistics.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Text;

internal class Resend
{
    private const int PacketsPerSuperPacket = 256;

    private const int dataRateIntervalTime = 5; // s
    /// <summary>
    /// Converts packets per five-second interval into Mbit/s; for example, 3750 × 0.0024 = 9.0, the
    /// threshold used below.
    /// </summary>
    private const double dataRateFactor = 0.0024;

    /// <summary>
    /// One row per super-packet buffer and one character flag per packet; a row is sent verbatim as
    /// text in the RESEND line.
    /// </summary>
    private char[][] bufTable;

    /// <summary>
    /// Moved by Acknowledge and read by the sender, which handles every buffer from readBuf up to
    /// but not including writeBuf.
    /// </summary>
    private Int32 writeBuf;
    private Int32 readBuf;
    private Thread tcpSendThread;
    private Record record;
    private Boolean isStopped;
    private Int64 resendPacketCount = 0;
    private Int32 resendCount = 0;
    private Int32 maxPacketsPerResend = 0;
    private Int32 dataRateIntervalCount = 0;
    private Int32 dataRateMaxPacketsPerInterval = 0;
    private Thread dataRateThread;

    private void DataRate()
    {
        try
        {
            Int64 lastPacketCount = record.PacketCount;
            while (true)
            {
                Thread.Sleep(dataRateIntervalTime * 1000);
                dataRateIntervalCount++;
                Int64 currentPacketCount = record.PacketCount;
                // Packets received during the last interval, truncated to Int32.
                Int32 currentDataRate = (Int32)(currentPacketCount - lastPacketCount);
                if (currentDataRate > dataRateMaxPacketsPerInterval)
                {
                    dataRateMaxPacketsPerInterval = currentDataRate;
                }
                lastPacketCount = currentPacketCount;

                if (currentDataRate > 3750)
                {
                    // at 9 Mbit/s writing to disk starts to cause problems
                    record.Log.Write("data rate > 9Mbit/s\n");
                }
            }
        }
        catch (ThreadAbortException)
        {
            // Normally the thread is aborted (when the program terminates).
            // There is no code here and the thread ends silently.
        }
    }

    public Resend(Record record)
    {
        this.record = record;

        // reserve buffer space
        this.bufTable = new char[record.SPktBufNum][];
        // Every flag starts as 'y', so a packet never acknowledged is requested again.
        for (Int32 i = 0; i < record.SPktBufNum; i++)
        {
            this.bufTable[i] = new char[PacketsPerSuperPacket];
            for (Int32 j = 0; j < PacketsPerSuperPacket; j++)
            {
                this.bufTable[i][j] = 'y';
            }
        }

        // Start threads
        this.dataRateThread = new Thread(new ThreadStart(DataRate));
        // Both threads start here; the rate thread ends only when the sender aborts it at stop.
        this.dataRateThread.Start();

        this.tcpSendThread = new Thread(new ThreadStart(TcpSender));
        this.tcpSendThread.Start();
    }

    /// <summary>
    /// Wraps a ring index, so SPktBufNum - 1 goes to 0; an index beyond the ring is logged and also
    /// reset to 0.
    /// </summary>
    private Int32 NextBuf(Int32 bufPos)
    {
        Int32 nextBuffer = bufPos + 1;
        if (nextBuffer == record.SPktBufNum)
        {
            return 0;
        }
        else if (nextBuffer > record.SPktBufNum)
        {
            record.Log.Write("Resend() - BufPos too large\n");
            return 0;
        }
        else
        {
            return nextBuffer;
        }
    }

    /// <summary>
    /// Marks a received packet and moves the write position; the last packet of a super packet
    /// advances it so the sender may process the finished buffer. A resent packet of an earlier
    /// buffer (in the half of the ring just behind the write position) leaves the position alone.
    /// </summary>
    public void Acknowledge(UdpPacket packet)
    {
        if (packet != null)
        {
            try
            {
                // The flag is set before the ring check, so a late packet still clears its entry
                // in an older buffer.
                this.bufTable[packet.SPktBuf][packet.PacketPos] = 'n';
                // Example with 8 buffers and writeBuf 5: a packet for buffer 3 gives (3 - 5 + 8) %
                // 8 = 6 > 4 and counts as behind, while buffer 6 gives 1 and moves writeBuf
                // forward.
                if ((packet.SPktBuf - this.writeBuf + record.SPktBufNum) % record.SPktBufNum > record.SPktBufNum / 2)
                {
                    return;
                }
                if (this.writeBuf != packet.SPktBuf)
                {
                    this.writeBuf = packet.SPktBuf;
                }
                if (packet.Status == UdpPacket.PacketStatus.SPktLast)
                {
                    // The last packet of a super packet moves writeBuf past its buffer, which lets
                    // the sender process that buffer.
                    this.writeBuf = NextBuf(this.writeBuf);
                }
            }
            catch (IndexOutOfRangeException)
            {
                // A buffer or position outside the table is only logged.
                record.Log.Write("Resend() - Acknowledege out of range\n");
            }
        }
    }

    private void TcpSender()
    {
        while (true)
        {
            if (readBuf != writeBuf)
            {
                Int32 count = 0;
                for (Int32 n = 0; n < PacketsPerSuperPacket; n++)
                {
                    if (this.bufTable[readBuf][n] == 'y') count++;
                }
                if (count > 0)
                {
                    // output resend packets in buf
                    String resendBuffer = String.Format("RESEND {0} {1}\n", readBuf, new String(this.bufTable[readBuf]));
                    // The line is "RESEND", the buffer index, then all 256 flag characters, 'n'
                    // for received and 'y' for missing.
                    Byte[] resendMessage = Encoding.ASCII.GetBytes(resendBuffer);
                    try
                    {
                        record.TcpSocket.Send(resendMessage, 0, resendMessage.Length, SocketFlags.None);
                    }
                    catch (System.Net.Sockets.SocketException)
                    {
                        record.Log.Write("TcpSender: connection to dbox interrupted\n");
                        // On a socket error the thread ends without sending STOP or statistics.
                        return;
                    }
                    if (record.IsResendMessages)
                    {
                        record.Log.Write(String.Format("RESEND {0} packets\n", count));
                    }

                    // for statistics: 
                    if (count > this.maxPacketsPerResend)
                    {
                        this.maxPacketsPerResend = count;
                    }
                    this.resendPacketCount += count;
                    this.resendCount++;
                }

                // clear resend buffer
                for (Int32 n = 0; n < PacketsPerSuperPacket; n++)
                {
                    // Reset to 'y' so the buffer is ready when the ring comes round again.
                    this.bufTable[readBuf][n] = 'y';
                }
                readBuf = NextBuf(readBuf);
            }
            else if (this.isStopped)
            {
                // Reached only after Stop and once every buffer up to writeBuf has been handled.
                this.dataRateThread.Abort();

                // final Tcp stop

                record.Log.Write("to DBox: STOP\n");
                Byte[] stopMessage = Encoding.ASCII.GetBytes("STOP\n");
                try
                {
                    record.TcpSocket.Send(stopMessage, 0, stopMessage.Length, SocketFlags.None);
                }
                catch (System.Net.Sockets.SocketException)
                {
                    record.Log.Write("TcpSender: connection to dbox interrupted\n");
                    return;
                }

                // Print statistics

                if (this.resendPacketCount == 0)
                {
                    // Averages divide by intervals + 1, which keeps the divisor above zero when
                    // stopping within the first five seconds.
                    record.Log.Write(String.Format("network statistics:\n" +
                        "max:      {0:F1} Mbit/s total data rate\n" +
                        "average:  {1:F1} Mbit/s total data rate\n" +
                        "no resends\n",
                        dataRateFactor * this.dataRateMaxPacketsPerInterval,
                        dataRateFactor * record.PacketCount / (this.dataRateIntervalCount + 1)));
                }
                else
                {
                    // resendCount is positive here, since each send adds a count above zero to
                    // both totals.
                    record.Log.Write(String.Format("network statistics:\n" +
                    "max:      {0:F1} Mbit/s total data rate\n" +
                    "average:  {1:F1} Mbit/s total data rate\n" +
                    "average:  {2:F3} Mbit/s resend data rate\n" +
                    "count:    {3} resend packets\n" +
                    "average:  1 resend packet per {4:F1} total packets\n" +
                    "max:      {5} packets per resend\n" +
                    "average:  {6:F1} packets per resend\n",
                        dataRateFactor * this.dataRateMaxPacketsPerInterval,
                        dataRateFactor * record.PacketCount / (this.dataRateIntervalCount + 1),
                        dataRateFactor * this.resendPacketCount / (this.dataRateIntervalCount + 1),
                        this.resendPacketCount,
                        (Double)record.PacketCount / (Double)this.resendPacketCount,
                        this.maxPacketsPerResend,
                        (Double)this.resendPacketCount / (Double)this.resendCount));
                }
                break;
            }
            else
            {
                try
                {
                    // Polls every 50 ms while no buffer is complete.
                    Thread.Sleep(50);
                }
                catch (ThreadInterruptedException)
                {
                }
            }
        }
        record.Log.Write("TcpSender stopped\n");
    }

    public void Stop()
    {
        // Only sets the flag; the sender acts on it once it has caught up with writeBuf.
        this.isStopped = true;
    }

}
