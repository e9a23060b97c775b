using System;

namespace u_Grabber
{
    /// <summary>
    /// Data of one recording as cls_udrec puts it together: channel, title, PIDs, the base file
    /// name (without extension) and the recorder arguments.
    /// </summary>
    public class clsRecordInfo
    {
        public string Titel = string.Empty;
        public string Kanal = string.Empty;
        public string Info1 = string.Empty;
        public string Info2 = string.Empty;
        public string VideoPid = string.Empty;
        public string PMTPid = string.Empty;
        public string[] AudioPids = new string[0];
        public string FileName = string.Empty;
        public string Argument = string.Empty;
        public string LastStoppedRecordFileName = string.Empty;

        public clsRecordInfo()
        {
        }
    }
}
