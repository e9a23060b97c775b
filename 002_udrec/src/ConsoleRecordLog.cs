/*
 * Writes log lines prefixed with the local time as HH:MM:SS, either to the console or, when
 * IsFileMode is set, to a file created at the first write. Once Close has closed that file, later
 * writes go to the console.
 */
using System;
using System.IO;
using System.Text;

internal class ConsoleRecordLog : IRecordLog
{
    /// <summary>
    /// Must be set before the first file-mode write; the file is opened once under the name current
    /// at that moment.
    /// </summary>
    public string FileName { set { fileName = value; } }
    private string fileName = "stream.log";
    private bool isFileOpen = true; // Normally, the log file is open. It is complicated to check whether an existing FileStream is still open.

    public void Close()
    {
        if (isFileMode && logFile != null)
        {
            isFileOpen = false;
            logFile.Close();
        }
    }

    public ConsoleRecordLog()
    {
    }

    private bool isFileMode = false;
    public bool IsFileMode { get { return isFileMode; } set { isFileMode = value; } }

    private Stream logFile;

    public void Write(string message)
    {
        DateTime now = DateTime.Now;
        if (isFileMode && isFileOpen)
        {
            if (logFile == null)
            {
                // FileMode.Create replaces any existing file of that name.
                logFile = new FileStream(fileName, FileMode.Create);
            }

            // ASCII encoding turns non-ASCII characters into '?'; each message is flushed at once,
            // so the file is current even if the program stops.
            Byte[] dataArray = Encoding.ASCII.GetBytes(String.Format("{0:D2}:{1:D2}:{2:D2} {3}", now.Hour, now.Minute, now.Second, message));
            logFile.Write(dataArray, 0, dataArray.Length);
            logFile.Flush();
        }
        else
        {
            Console.Write("{0:D2}:{1:D2}:{2:D2} {3}", now.Hour, now.Minute, now.Second, message);
        }
    }
}
