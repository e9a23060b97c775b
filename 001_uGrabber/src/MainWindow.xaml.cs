/*
 * Stores a sender string, a download string and a separate string list, with no checks or links
 * between them.
 */
using System.Collections.Generic;

namespace u_Grabber
{
    public class DownloadItem
    {
        private string m_StrSender;
        private string m_StrDownload;
        /// <summary>
        /// Starts empty from the constructor; nothing here keeps it in step with StrDownload.
        /// </summary>
        public List<string> StrDownloadList;
        public string StrSender
        {
            get
            {
                return this.m_StrSender;
            }
            set
            {
                this.m_StrSender = value;
            }
        }

        public string StrDownload
        {
            get
            {
                return this.m_StrDownload;
            }
            set
            {
                this.m_StrDownload = value;
            }
        }

        public DownloadItem(string Sender, string Download)
        {
            this.m_StrSender = "";
            this.m_StrDownload = "";
            // Overwrites the empty defaults, so a null argument stays null.
            this.m_StrSender = Sender;
            this.m_StrDownload = Download;
            this.StrDownloadList = new List<string>();
        }
    }
}
