/*
 * Tests TelnetConnection against a scripted server on a loopback port the OS chooses. A server
 * thread sends two option requests, a login prompt and a password prompt, answers one command, and
 * returns every byte the client sent. Meanwhile the test thread logs in, sends "ls" and reads the
 * reply. After Join, it compares the captured bytes with the expected option refusals and lines.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using u_Grabber.MinimalisticTelnet;
using Xunit;

namespace GrabberTests
{
    public class TelnetConnectionTests
    {
        private static string ReadUntil(NetworkStream s, List<byte> seen, string end)
        {
            while (!Encoding.GetEncoding(28591).GetString(seen.ToArray()).EndsWith(end))
            {
                int b = s.ReadByte();
                if (b < 0)
                    break;
                seen.Add((byte)b);
            }
            return Encoding.GetEncoding(28591).GetString(seen.ToArray());
        }

        private static void Send(NetworkStream s, params byte[] data)
        {
            s.Write(data, 0, data.Length);
        }

        // The box side: option requests, login and password prompt, one command; returns all the
        // client sent.
        private static string Serve(TcpListener listener)
        {
            using (TcpClient c = listener.AcceptTcpClient())
            {
                // A read waiting more than five seconds throws, and the thread turns that into the
                // result text, so a stuck client fails the comparison instead of hanging.
                c.ReceiveTimeout = 5000;
                NetworkStream s = c.GetStream();
                var seen = new List<byte>();
                // IAC DO ECHO, IAC WILL SUPPRESS-GO-AHEAD, then the prompt
                Send(s, 255, 253, 1, 255, 251, 3);
                Send(s, Encoding.ASCII.GetBytes("box login: "));
                ReadUntil(s, seen, "root\r\n");
                Send(s, Encoding.ASCII.GetBytes("Password: "));
                ReadUntil(s, seen, "geheim\r\n");
                Send(s, Encoding.ASCII.GetBytes("BusyBox\r\n# "));
                string all = ReadUntil(s, seen, "ls\r\n");
                Send(s, Encoding.ASCII.GetBytes("var\r\n# "));
                // Keeps the connection open a second so the client can read the reply before the
                // socket closes.
                Thread.Sleep(1000);
                return all;
            }
        }

        [Fact]
        public void Login_AnswersPromptsAndRefusesOptions()
        {
            // Port 0 lets the OS pick a free port, read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string fromClient = null;
            var server = new Thread(() =>
            {
                try
                {
                    fromClient = Serve(listener);
                }
                catch (Exception ex)
                {
                    // The exception text becomes the result, so it shows in the final
                    // Assert.Equal.
                    fromClient = ex.Message;
                }
            });
            server.Start();
            try
            {
                var telnet = new TelnetConnection("127.0.0.1", port);
                string login = telnet.Login("root", "geheim", 500);
                Assert.Contains("box login:", login);
                Assert.Contains("Password:", login);
                Assert.Contains("BusyBox", login);
                // Option bytes must not leak into the returned login text.
                Assert.DoesNotContain("\u00ff", login);
                Assert.True(telnet.IsConnected);
                telnet.WriteLine("ls");
                string answer = telnet.Read();
                // The reply may arrive across several reads; up to 20 more are tried.
                for (int i = 0; i < 20 && !answer.Contains("var"); i++)
                    answer += telnet.Read();
                Assert.Contains("var", answer);
                telnet.Close();
                server.Join(5000);
                // In telnet terms, IAC WONT ECHO and IAC DONT SUPPRESS-GO-AHEAD: the client must
                // refuse both requests before sending user, password and command, each ending in
                // \r\n.
                var refused = Encoding.GetEncoding(28591).GetString(new byte[] { 255, 252, 1, 255, 254, 3 });
                Assert.Equal(refused + "root\r\ngeheim\r\nls\r\n", fromClient);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
