// Stand-in for the FTP client of the BytesRoad.NetSuit library (namespace BytesRoad.Net.Ftp), which no package
// registry serves. Only the members u-Grabber calls; connect, listing and transfers are handed on to FluentFTP.
using System;
using System.IO;
using System.Net;
using FluentFTP;
using FluentFTP.Exceptions;

namespace BytesRoad.Net.Ftp
{
    /// <summary>
    /// Imitates the BytesRoad FTP client on top of FluentFTP. Connect only stores the host and
    /// port, and Login opens and authenticates the connection in one step, so Login must follow
    /// Connect. Every call goes through Run, which sets all six FluentFTP timeouts when the value
    /// is positive and maps failures to this library's exceptions by walking inner exceptions:
    /// command replies become FtpErrorException and timeouts become FtpTimeoutException. Directory
    /// commands are sent as raw FTP verbs and throw on a reply that is not a success. Abort sets a
    /// flag that the transfer progress callback checks, so the next progress report ends in
    /// FtpAbortedException; each transfer clears the flag first.
    /// </summary>
    public enum FtpItemType { File, Directory, Link }

    public class FtpItem
    {
        public string Name { get; internal set; }
        public string RefName { get; internal set; } = string.Empty;
        public FtpItemType ItemType { get; internal set; }
        public long Size { get; internal set; }
        public string Permissions { get; internal set; } = string.Empty;
        public DateTime Date { get; internal set; }
    }

    public class FtpResponse
    {
        public string RawString { get; }
        internal FtpResponse(FtpReply r) { RawString = (r.Code + " " + r.Message).Trim(); }
    }

    public class FtpErrorException : Exception
    {
        public FtpErrorException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class FtpTimeoutException : Exception
    {
        public FtpTimeoutException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class FtpAbortedException : Exception
    {
        public FtpAbortedException() : base("Operation aborted") { }
    }

    public class FtpClient : IDisposable
    {
        private FluentFTP.FtpClient _c = new FluentFTP.FtpClient();
        private volatile bool _abort;

        public bool IsConnected => _c != null && _c.IsConnected;

        private void SetTimeout(int timeout)
        {
            if (timeout <= 0) return;
            _c.Config.ConnectTimeout = timeout;
            _c.Config.ReadTimeout = timeout;
            _c.Config.WriteTimeout = timeout;
            _c.Config.DataConnectionConnectTimeout = timeout;
            _c.Config.DataConnectionReadTimeout = timeout;
            _c.Config.DataConnectionWriteTimeout = timeout;
        }

        private T Run<T>(int timeout, Func<T> f)
        {
            SetTimeout(timeout);
            try { return f(); }
            catch (Exception ex) { Exception m = Map(ex); if (m == ex) throw; throw m; }
        }

        private void Run(int timeout, Action a) => Run(timeout, () => { a(); return 0; });

        private Exception Map(Exception ex)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e is FtpAbortedException || e is FtpErrorException || e is FtpTimeoutException) return e;
                if (e is FtpCommandException ce) return new FtpErrorException(ce.Message, ce);
                if (e is TimeoutException) return new FtpTimeoutException(e.Message, ex);
            }
            return ex;
        }

        // FluentFTP connects and logs in in one step, so the connection is opened by Login.
        public void Connect(int timeout, string host, int port)
        {
            _c.Host = host;
            _c.Port = port;
        }

        public void Login(int timeout, string user, string password)
        {
            _c.Credentials = new NetworkCredential(user, password);
            Run(timeout, () => _c.Connect());
        }

        public void Disconnect(int timeout) => Run(timeout, () => _c.Disconnect());

        public FtpResponse SendCommand(int timeout, string command)
        {
            FtpReply r = Run(timeout, () => _c.Execute(command));
            var resp = new FtpResponse(r);
            if (!r.Success) throw new FtpErrorException(resp.RawString);
            return resp;
        }

        public void ChangeDirectory(int timeout, string path) => SendCommand(timeout, "CWD " + path);

        public string CreateDirectory(int timeout, string path) => SendCommand(timeout, "MKD " + path).RawString;

        public void DeleteFile(int timeout, string path) => SendCommand(timeout, "DELE " + path);

        public void DeleteDirectory(int timeout, string path) => SendCommand(timeout, "RMD " + path);

        public void RenameFile(int timeout, string from, string to)
        {
            SendCommand(timeout, "RNFR " + from);
            SendCommand(timeout, "RNTO " + to);
        }

        public void Ping(int timeout) => SendCommand(timeout, "NOOP");

        public void Abort(int timeout) => _abort = true;

        public FtpItem[] GetDirectoryList(int timeout) => GetDirectoryList(timeout, null);

        public FtpItem[] GetDirectoryList(int timeout, string path)
        {
            FtpListItem[] l = Run(timeout, () => _c.GetListing(path ?? string.Empty, FtpListOption.ForceList));
            var items = new FtpItem[l.Length];
            for (int i = 0; i < l.Length; i++)
            {
                FtpListItem x = l[i];
                items[i] = new FtpItem
                {
                    Name = x.Name,
                    RefName = x.LinkTarget ?? string.Empty,
                    ItemType = x.Type == FtpObjectType.Directory ? FtpItemType.Directory : x.Type == FtpObjectType.Link ? FtpItemType.Link : FtpItemType.File,
                    Size = x.Size < 0 ? 0 : x.Size,
                    // The nine rwx characters (owner, group, others) without the type letter.
                    Permissions = x.RawPermissions != null && x.RawPermissions.Length == 10 ? x.RawPermissions.Substring(1) : x.RawPermissions ?? string.Empty,
                    Date = x.Modified
                };
            }
            return items;
        }

        private void CheckAbort(FtpProgress p)
        {
            if (_abort) throw new FtpAbortedException();
        }

        public void GetFile(int timeout, Stream target, string remote) => GetFile(timeout, target, remote, 0, 0);

        public void GetFile(int timeout, Stream target, string remote, long offset, long length)
        {
            _abort = false;
            if (offset > 0 && length <= 0) return;
            bool ok;
            try { ok = Run(timeout, () => _c.DownloadStream(target, remote, offset, CheckAbort, length > 0 ? offset + length : 0)); }
            catch when (_abort) { throw new FtpAbortedException(); }
            if (!ok) throw new FtpErrorException("Download fehlgeschlagen: " + remote);
        }

        public void PutFile(int timeout, string remote, string localFile)
        {
            _abort = false;
            FtpStatus s;
            try { s = Run(timeout, () => _c.UploadFile(localFile, remote, FtpRemoteExists.NoCheck, false, FtpVerify.None, CheckAbort)); }
            catch when (_abort) { throw new FtpAbortedException(); }
            if (s == FtpStatus.Failed) throw new FtpErrorException("Upload fehlgeschlagen: " + remote);
        }

        public void Dispose()
        {
            _c?.Dispose();
            _c = null;
        }
    }
}
