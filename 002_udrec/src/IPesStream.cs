using System;

/// <summary>
/// Read returns the bytes written at offset, or -1 or 0 at the end of input.
/// </summary>
internal interface IPesStream
{
    Int32 Read(Byte[] buffer, Int32 offset);
    TimeStamp GetPTS(); // defined in PES class
}
