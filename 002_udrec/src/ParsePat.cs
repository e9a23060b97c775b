using System;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// Asks the receiver for its PAT stream and adds the PAT and matching PMT PIDs to the audio PID
/// list, so later recording also gets those tables.
/// </summary>
internal class ParsePat
{
    public static void GetPmtPid(Record record, int serviceId)
    {
        if (!record.IsStreamPAT)
            return;
            
        record.Log.Write("streaming PAT\n");
        TcpClient tcpClient = new TcpClient();
        tcpClient.Connect(record.DBoxIPAddress, 31338);
        Byte[] data = new Byte[1000];
        try
        {
            NetworkStream ns = tcpClient.GetStream();
            byte[] request = Encoding.ASCII.GetBytes("GET /0 HTTP/1.0\r\n\r\n");
            ns.Write(request, 0, request.Length);
            // A read may return fewer bytes than asked, so each part is read until it is complete
            // or the stream ends.
            void ReadAll(int offset, int count)
            {
                int read;
                while (count > 0 && (read = ns.Read(data, offset, count)) > 0)
                {
                    offset += read;
                    count -= read;
                }
            }
            // First the 42-byte HTTP reply header; then the pointer byte and the section's first
            // 3 bytes into the start of the same buffer, overwriting it; then the rest of the
            // section, whose length is in the low 12 bits of bytes 2 and 3.
            ReadAll(0, 42);
            ReadAll(0, 4);
            ReadAll(4, Math.Min((data[2] & 0x0f) << 8 | data[3], data.Length - 4));
        }
        finally
        {
            tcpClient.Close();
        }
        ProgramAssociationSection pat = new ProgramAssociationSection();
        // Offset 1 skips the pointer byte ahead of the section.
        int patOffset = pat.Read(data, 1);
        if (patOffset == 0)
        {
            record.Log.Write("PAT parsing error\n");
            return;
        }
        int pmtPid;
        try
        {
            pmtPid = pat.FindPid(serviceId);
        }
        catch (ArgumentException)
        {
            record.Log.Write("can't find service id in PAT\n");
            return;
        }
        // PID 0 is the PAT itself, added so it is recorded along with the PMT.
        record.Args.AddAudioPid(0);
        record.Args.AddAudioPid(pmtPid);
    }
}
