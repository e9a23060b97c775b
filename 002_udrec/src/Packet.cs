/*
 * A fixed-size byte buffer filled by a single stream read, either synchronous or as a begin/end
 * pair; UsedLength holds how many bytes that read returned.
 */
using System;
using System.IO;

internal class Packet
{
    public byte[] Buffer;
    public int UsedLength, DataOffset;
    private IAsyncResult ReadAsyncResult;

    public Packet(int Length) { Buffer = new byte[Length]; }
    public int Length { get { return Buffer.Length; } }

    public void Read(Stream s)
    {
        UsedLength = s.Read(Buffer, 0, Buffer.Length);
    }
    public void BeginRead(Stream s)
    {
        // Only one asynchronous read can be pending at a time, because its handle lives in a
        // single field.
        ReadAsyncResult = s.BeginRead(Buffer, 0, Buffer.Length, null, null);
    }
    public void EndRead(Stream s)
    {
        UsedLength = s.EndRead(ReadAsyncResult);
    }
}
