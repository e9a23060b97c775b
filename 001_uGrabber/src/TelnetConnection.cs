using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace u_Grabber.MinimalisticTelnet
{
    /// <summary>
    /// A small telnet client over TcpClient. Every option the server offers or asks for is
    /// refused (DO is answered WONT, WILL is answered DONT), so the session stays a plain
    /// character stream.
    /// </summary>
    public class TelnetConnection
    {
        private const int SE = 240;
        private const int SB = 250;
        private const int WILL = 251;
        private const int WONT = 252;
        private const int DO = 253;
        private const int DONT = 254;
        private const int IAC = 255;
        private TcpClient tcpSocket;
        private int TimeOutMs = 100;

        public TelnetConnection()
        {
        }

        public TelnetConnection(string Hostname, int Port)
        {
            tcpSocket = new TcpClient(Hostname, Port);
        }

        public bool IsConnected
        {
            get { return tcpSocket != null && tcpSocket.Connected; }
        }

        /// <summary>
        /// Waits LoginTimeOutMs for each prompt (a text ending in ':'), answers the login and the
        /// password prompt and returns everything the server sent, including the text after the
        /// password.
        /// </summary>
        public string Login(string Username, string Password, int LoginTimeOutMs)
        {
            int oldTimeOutMs = TimeOutMs;
            TimeOutMs = LoginTimeOutMs;
            try
            {
                string s = Read();
                if (!s.TrimEnd().EndsWith(":"))
                    throw new Exception("Telnet: keine Login-Abfrage erhalten");
                WriteLine(Username);

                s += Read();
                if (!s.TrimEnd().EndsWith(":"))
                    throw new Exception("Telnet: keine Passwort-Abfrage erhalten");
                WriteLine(Password);

                s += Read();
                return s;
            }
            finally
            {
                TimeOutMs = oldTimeOutMs;
            }
        }

        public void WriteLine(string cmd)
        {
            Write(cmd + "\r\n");
        }

        private void Write(string cmd)
        {
            if (!IsConnected)
                return;
            byte[] buf = new byte[cmd.Length * 2];
            int n = 0;
            foreach (char c in cmd)
            {
                byte b = c < 256 ? (byte)c : (byte)'?';
                buf[n++] = b;
                // A data byte 255 is sent doubled, so it is not taken as IAC.
                if (b == (byte)IAC)
                    buf[n++] = b;
            }
            tcpSocket.GetStream().Write(buf, 0, n);
        }

        /// <summary>
        /// Collects what arrives until the line has been quiet for the read timeout (100 ms, or
        /// the login timeout during Login). Empty when nothing came or there is no connection.
        /// </summary>
        public string Read()
        {
            if (!IsConnected)
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            do
            {
                ParseTelnet(sb);
                Thread.Sleep(TimeOutMs);
            } while (tcpSocket.Available > 0);
            return sb.ToString();
        }

        public void Close()
        {
            if (tcpSocket != null)
                tcpSocket.Close();
        }

        private void ParseTelnet(StringBuilder sb)
        {
            NetworkStream ns = tcpSocket.GetStream();
            while (tcpSocket.Available > 0)
            {
                int input = ns.ReadByte();
                if (input != IAC)
                {
                    if (input >= 0)
                        sb.Append((char)input);
                    continue;
                }
                int verb = ns.ReadByte();
                switch (verb)
                {
                    case IAC:
                        sb.Append((char)verb);
                        break;
                    case DO:
                    case DONT:
                    case WILL:
                    case WONT:
                        int option = ns.ReadByte();
                        if (option < 0)
                            return;
                        // DONT and WONT need no answer; answering them could start a loop.
                        if (verb == DO)
                            ns.Write(new byte[] { (byte)IAC, (byte)WONT, (byte)option }, 0, 3);
                        else if (verb == WILL)
                            ns.Write(new byte[] { (byte)IAC, (byte)DONT, (byte)option }, 0, 3);
                        break;
                    case SB:
                        // Subnegotiation is skipped up to IAC SE.
                        int last = 0;
                        int cur;
                        while ((cur = ns.ReadByte()) >= 0 && !(last == IAC && cur == SE))
                            last = cur;
                        break;
                }
            }
        }
    }
}
