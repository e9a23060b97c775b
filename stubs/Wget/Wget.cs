// Stand-in for wget.exe, the host program that Windows ships beside u-Grabber: it becomes Debian's wget
// (/usr/bin/wget) with the same arguments, in the same process, so output, exit code and a kill reach wget itself.
using System;
using System.Linq;
using System.Runtime.InteropServices;

static class Wget
{
    [DllImport("libc", SetLastError = true)]
    static extern int execv(string path, string[] argv);

    static int Main(string[] args)
    {
        const string path = "/usr/bin/wget";
        execv(path, new[] { "wget" }.Concat(args).Concat(new string[] { null }).ToArray());
        Console.Error.WriteLine("wget: {0} nicht ausführbar (Fehler {1})", path, Marshal.GetLastWin32Error());
        return 127;
    }
}
