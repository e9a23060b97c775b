/*
 * Keeps the state of a TCP listener for streaming and stops it, either by connecting to itself and
 * sending a stop text or by stopping the listener directly. NewStreamingServer must run before
 * stopping can reach Listener. Both methods read the port from the main form's control, so
 * changing it in between makes the stop connection go to a different port. Errors while stopping
 * are passed to WriteLog subscribers instead of being thrown.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace u_Grabber
{
public class clsStreamingServer
{
    public bool IsRunning;
    public TcpListener Listener;
    public string RecordMessage;
    public string StopMessage;
    public bool RecordCommand;
    public bool StopCommand;
    public string RecordFilename;
    public string RemoteIP;
    
    public clsStreamingServer()
    {
        RecordCommand = false;
        StopCommand = false;
    }
    
    // Erstellt einen TcpListener auf allen Adressen am eingestellten Port.
    public void NewStreamingServer()
    {
        // IPAddress.Any binds every local interface; the listener is only created here, not
        // started.
        Listener = new TcpListener(System.Net.IPAddress.Any, Convert.ToInt32(My.MyProject.Forms.MainForm.nud_TCP_Port.Value));
    }
    
    // Stoppt den Streamingserver.
    public bool StopStreamingServer()
    {
     
        TcpClient tcpclnt = null;
        try
        {
            // Man muß sich einmal selbst anrufen und dabei die Stoppmeldung übermitteln. 
            tcpclnt = new TcpClient("localhost", Convert.ToInt32(My.MyProject.Forms.MainForm.nud_TCP_Port.Value));
            NetworkStream stm = tcpclnt.GetStream();

            // This branch only sends "STOPP" and returns true, leaving IsRunning and Listener
            // unchanged.
            if(stm.CanWrite)
            {
                Byte[] data = Encoding.UTF8.GetBytes("STOPP");
                stm.Write(data, 0, data.Length);
				stm.Close();
				tcpclnt.Close();
                return true;
            }
            else
            {
                // When the stream cannot be written, the listener is stopped directly instead.
                IsRunning = false;
                if((!Object.ReferenceEquals(Listener, null)))
                {
                    Listener.Stop();
                }
                return true;
            }
        }
        catch(Exception ex)
        {
            // With no subscribers, the exception is dropped and only false is returned.
            if(WriteLogEvent != null)
            {
                WriteLogEvent(ex.Message);
            }
            return false;
        }
        finally
        {
            // The connection is closed on every path, also when writing fails.
            if (tcpclnt != null)
            {
                tcpclnt.Close();
            }
        }
    }
    
    public delegate void WriteLogEventHandler(string Message);
    private WriteLogEventHandler WriteLogEvent;
    public event WriteLogEventHandler WriteLog
    {
        // Synchronized add and remove keep two threads subscribing at once from losing each
        // other's handlers.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            WriteLogEventHandler WriteLogEventDelegate = WriteLogEvent;
            WriteLogEvent = (WriteLogEventHandler) Delegate.Combine(WriteLogEventDelegate, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            WriteLogEventHandler WriteLogEventDelegate = WriteLogEvent;
            WriteLogEvent = (WriteLogEventHandler) Delegate.Remove(WriteLogEventDelegate, value);
        }
    }
}

}
