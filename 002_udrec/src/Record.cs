/*
 * Runs a recording session with the box at DBoxIPAddress. Start opens a TCP control connection,
 * sends the request line built from Args, and reads replies until Streams accepts one or the box
 * sends EXIT. It then creates the resend helper and starts two threads, one feeding UDP stream
 * packets into Streams and one logging control messages, and only then sends START. Stop asks
 * resend and Streams to finish, waits up to ten seconds for IsStreamWriterExit, sets IsStopped and
 * aborts both threads. File mode hands given streams to Streams instead and forbids Start and
 * Stop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class Record
{
    public enum StreamTypes
    {
        ES,
        PES,
        TS
    }

    public StreamTypes StreamType;

    public int TcpPort = 31340;
    public int UdpPort = 31341;
    public int SPktBufNum = 16;
    public IPAddress DBoxIPAddress;
    public bool IsHost;

    public StreamList Streams;
    public IRecordLog Log;
    public bool IsStopped;
    public long PacketCount;
    public string BaseFileName = "stream";

    public int StartSequenceSkip = 10;
    public int MinSyncCount = 20;
    public int MaxFileNameLength = 1000000;
    public int UdpReceiveBufferSize = 1000000;

    private bool isFileMode;
    public bool IsStreamWriterExit;

    public bool IsVideoFormatChangeSplit;
    public int VideoFormatChangeSequenceSkip;
    public bool IsAudioFormatChangeSplit;
    public int AudioFormatChangeSequenceSkip;

    public bool IsESSync;
    public bool IsResendMessages;

    public bool IsRewriteGopTimeCodes;
    public bool IsStreamErrors;
    public bool IsUdpTimeOut;
    public bool IsStreamPAT;

    public bool IsFileNameChannelEpgTitle;

    public string ChannelName="";
    public string EpgTitle="";

    public bool IsWriteIddFiles;
    public bool IsRecordVideoText;

    public long SplitSize;
    
    public int StreamOutOfDataTimeout = 15;

    public RecordArgs Args;
    public Socket TcpSocket;

    Thread udpReceiveThread;
    Thread tcpReceiveThread;

    Resend resend;

    public void SetFileMode(Stream[] files)
    {
        isFileMode = true;
        Streams.SetFileMode(files);
    }

    public bool IsFileMode
    {
        get { return isFileMode; }
    }

    public Record(IRecordLog recordLog)
    {
        this.Log = recordLog;
        Streams = new StreamList(this);
        Args = new RecordArgs();
    }

    public bool Start()
    {
        if (isFileMode)
            throw new InvalidOperationException("Start() can't be used in FileMode!");

        IPEndPoint ep;
        try
        {
            ep = new IPEndPoint(DBoxIPAddress, TcpPort);
            TcpSocket = new Socket(ep.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            TcpSocket.Connect(ep);
            // This 3000 ms timeout turns a silent box into a SocketException during the handshake
            // below, which makes Start return false.
            TcpSocket.ReceiveTimeout = 3000;
        }
        catch(Exception e)
        {
            Log.Write("Record.Start: can't establish network connection\n" + e + "\n");
            IsStopped = true;
            return false;
        }

        string request = Args.ToString(UdpPort, SPktBufNum, StreamType == StreamTypes.TS);
        Log.Write("to DBox: " + request);
        byte[] buffer = System.Text.Encoding.ASCII.GetBytes(request);
        TcpSocket.Send(buffer, 0, buffer.Length, SocketFlags.None);

        buffer = new byte[1000];
        string receiveMessage;
        // Set once ParseDBoxReply returns a positive value for any line. Only that ends the
        // handshake loop successfully.
        bool isPidHmsAck = false;
        for (;;)
        {
            int read;
            try
            {
                read = TcpSocket.Receive(buffer);
            }
            catch (SocketException)
            {
                read = 0;
            }
            // A closed connection or no reply within the receive timeout ends the start.
            if (read == 0)
            {
                Log.Write("Record.Start: no reply from DBox\n");
                IsStopped = true;
                return false;
            }
            receiveMessage = System.Text.Encoding.ASCII.GetString(buffer, 0, read);
            bool isExitReceived = false;
            // One Receive may carry several newline-separated lines, and the empty pieces left by
            // trailing newlines are skipped.
            foreach (string line in receiveMessage.Split('\n'))
            {
                if(line == "")
                    continue;
                Log.Write("from DBox: " + line + "\n");
                if (line == "EXIT")
                    isExitReceived = true;
                // After the first accepted reply, any later lines in the same chunk are only
                // logged.
                if (!isPidHmsAck && Streams.ParseDBoxReply(line, SPktBufNum) > 0)
                    isPidHmsAck = true;
            }
            
            // EXIT takes precedence even if the same chunk also contained an accepted reply.
            if (isExitReceived)
            {
                IsStopped = true;
                return false;
            }

            if (isPidHmsAck)
                break;
        }
        
        // The resend object must exist before the UDP thread runs, because every accepted packet
        // is acknowledged through it.
        resend = new Resend(this);

        udpReceiveThread = new Thread(UdpReceiver);
        udpReceiveThread.Priority = ThreadPriority.Highest;
        udpReceiveThread.Start();

        tcpReceiveThread = new Thread(TcpReceiver);
        tcpReceiveThread.Start();

        // START goes out only after both receiver threads have been started.
        Log.Write("to DBox: START\n");
        buffer = System.Text.Encoding.ASCII.GetBytes("START\n");
        TcpSocket.Send(buffer, 0, buffer.Length, SocketFlags.None);

        return true;
    }

    /* receive stream packets via udp */
    public void UdpReceiver()
    {
        // The socket binds on all local addresses. The 3 s timeout makes Receive throw regularly,
        // so the IsStopped check at the top of the loop is reached even when no data arrives.
        IPEndPoint localep = new IPEndPoint(IPAddress.Any, UdpPort);
        Socket udpSocket = new Socket(localep.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
        udpSocket.Bind(localep);
        udpSocket.SetSocketOption(SocketOptionLevel.Socket,
                                  SocketOptionName.ReceiveTimeout,
                                  3000);
        udpSocket.SetSocketOption(SocketOptionLevel.Socket,
                                  SocketOptionName.ReceiveBuffer,
                                  UdpReceiveBufferSize);

        UdpPacket udpPacket = new UdpPacket();
        UdpPacket.PacketStatus packetStatus = UdpPacket.PacketStatus.Standart;
        try
        {
            do
            {
                if(IsStopped)
                    break;
                int bytesReceived;
                try
                {
                    bytesReceived = udpSocket.Receive(udpPacket.Buffer);
                }
                catch (Exception)
                {
                    // Timeouts and other receive errors are ignored, and receiving simply
                    // continues.
                    continue;
                }
                // A datagram is accepted only when its size equals the UsedLength the packet
                // reports. Any other datagram is dropped without acknowledgement.
                if (bytesReceived == udpPacket.UsedLength)
                {
                    // The status is captured before the packet is handed on. A StreamLast packet
                    // is still written, and then the loop ends.
                    packetStatus = udpPacket.Status;
                    resend.Acknowledge(udpPacket);
                    // Streams takes the filled packet and returns the one to fill next, so the
                    // loop never refills a packet it has passed on.
                    udpPacket = Streams.Write(udpPacket); //get new empty packet
                    PacketCount++;
                }
                else
                {
                    continue; /* packet corrupted*/
                }

            } while (packetStatus != UdpPacket.PacketStatus.StreamLast);
        }
        finally
        {
            // The socket is closed on every exit path, including the thread abort from Stop.
            udpSocket.Close();
            Log.Write("UdpReceiver stopped\n");
        }
    }

    /* receive messages from dbox on tcp port */
    private void TcpReceiver()
    {
        byte[] buffer = new byte[1000];
        bool isExitReceived = false;
        // Runs until an EXIT line arrives or IsStopped is set. Receive errors and empty reads are
        // retried.
        while (!isExitReceived && !IsStopped)
        {
            int read;
            try
            {
                TcpSocket.Blocking = true;
                read = TcpSocket.Receive(buffer);
            }
            catch (Exception)
            {
                continue;
            }
            if (read == 0)
                continue;
            string receiveMessage = System.Text.Encoding.ASCII.GetString(buffer, 0, read);
            foreach (string line in receiveMessage.Split('\n'))
            {
                if (line == "")
                    continue;
                Log.Write("from DBox: " + line + "\n");
                if (line == "EXIT")
                    isExitReceived = true;
            }
        }

        // Closing here also ends the control connection that Start opened.
        TcpSocket.Close();

        Log.Write("TcpReceiver stopped\n");
    }

    public void Stop()
    {
        if (isFileMode)
            throw new InvalidOperationException("Start() can't be used in FileMode!");

        // Cleared before the streams are told to stop, so only a signal raised after this point
        // ends the wait early.
        IsStreamWriterExit = false;
        resend.Stop();
        Streams.Stop();
        // Polls once a second for at most ten seconds.
        for (int i=0; i<10; i++)
        {
            Thread.Sleep(1000);
            if(IsStreamWriterExit)
                break;
        }
        
        // IsStopped is set only after the wait, so the UDP thread keeps receiving while the
        // writers finish.
        IsStopped = true;

        udpReceiveThread.Abort();
        tcpReceiveThread.Abort();
    }
}
