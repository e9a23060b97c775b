/*
 * Declares the contracts between the recording core, its controlling class, the log and the
 * writers that split elementary streams into files; ConsoleRecordLog implements IRecordLog.
 */
using System;
using System.Net.Sockets;

/*
 * Interface to control class (class that has the main function).
 */

internal interface IRecordControl
{
    bool Start();
}

/// <summary>
/// In ConsoleRecordLog, FileName and IsFileMode take effect at the first Write, and Close affects
/// only the file.
/// </summary>
internal interface IRecordLog
{
    void Write(String message);
    String FileName { set; }
    Boolean IsFileMode { get; set; }
    void Close();
}

/*
 * Elementary stream (ES) splitting write functions.
*/

internal interface ISplitWriterList
{
    ISplitWriter Add(String baseFileName, PSPackList.Data dataType);

    ISplitWriter this[Int32 streamNum] { get; }

    void Close();

    String LongestSplitFileNames { get; }

    void Split();
}

internal interface ISplitWriter
{
    void Write(Byte[] buffer, Int32 offset, Int32 length, Int64 sortDts, Int64 ptsOffset, bool isPFrame);
    void Write(Byte[] buffer, Int32 offset, Int32 length );

    void Split();

    void Close();

    Boolean IsActive { get; set; }
}
