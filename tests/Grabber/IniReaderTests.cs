/*
 * Round-trips values through IniReader on a file in a folder that does not exist yet, so the first
 * Write has to create it. Two readers on the same path show that reads reflect the file: a key
 * deleted through one reader is gone for the other. The test also covers overwrites,
 * case-insensitive section and key lookup, defaults for missing or unparseable values, and a
 * section header written only once.
 */
using System;
using System.IO;
using u_Grabber.Org.Mentalis.Files;
using Xunit;

namespace GrabberTests
{
    public class IniReaderTests
    {
        [Fact]
        public void WriteRead_RoundTrip_DefaultsAndDeleteKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "u-Grabber-Optionen.ini");
            try
            {
                var ini = new IniReader(file);
                ini.Write("Optionen", "StreamingServerVerzeichnis", "/tmp/Aufnahmen");
                ini.Write("Optionen", "StreamingServerPort", 4000);
                ini.Write("UI", "TimeState", true);
                ini.Write("Optionen", "StreamingServerPort", 4001);

                var read = new IniReader(file);
                Assert.Equal("/tmp/Aufnahmen", read.ReadString("Optionen", "StreamingServerVerzeichnis", "x"));
                // Lower-case section and key names still find the value, and the later write of
                // 4001 replaced 4000.
                Assert.Equal(4001, read.ReadInteger("optionen", "streamingserverport", 0));
                Assert.True(read.ReadBoolean("UI", "TimeState", false));
                Assert.Equal("*", read.ReadString("Extra", "Hostname", "*"));
                Assert.Equal(string.Empty, read.ReadString("Movieguide", "Sender"));
                // Reading a text value as an integer yields the given default.
                Assert.Equal(-1, read.ReadInteger("Optionen", "StreamingServerVerzeichnis", -1));
                Assert.True(read.ReadBoolean("Optionen", "Fehlt", true));
                Assert.Equal(file, read.Filename);

                read.DeleteKey("Optionen", "StreamingServerPort");
                Assert.Equal(31, ini.ReadInteger("Optionen", "StreamingServerPort", 31));
                Assert.Equal("/tmp/Aufnahmen", ini.ReadString("Optionen", "StreamingServerVerzeichnis"));
                // Despite several writes and a delete, the file holds only one [Optionen] header.
                Assert.Single(File.ReadAllLines(file), l => l == "[Optionen]");
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }
}
