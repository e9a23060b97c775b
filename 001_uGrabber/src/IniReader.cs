using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace u_Grabber.Org.Mentalis.Files
{
    /// <summary>
    /// Reads and writes an INI file ("[Section]" and "Key=Value" lines). Section and key names are
    /// compared case-insensitively. Every call reads the file again and every write saves it at
    /// once, so the file on disk is always the current state.
    /// </summary>
    public class IniReader
    {
        private readonly string m_Filename;
        private readonly object m_Lock = new object();

        public IniReader(string file)
        {
            m_Filename = file;
        }

        public string Filename
        {
            get { return m_Filename; }
        }

        #region Lesen
        public string ReadString(string section, string key, string defVal)
        {
            lock (m_Lock)
            {
                List<string> lines = LoadLines();
                int i = FindKey(lines, section, key);
                return i < 0 ? defVal : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            }
        }

        public string ReadString(string section, string key)
        {
            return ReadString(section, key, string.Empty);
        }

        public int ReadInteger(string section, string key, int defVal)
        {
            int Wert;
            return int.TryParse(ReadString(section, key, string.Empty), out Wert) ? Wert : defVal;
        }

        public int ReadInteger(string section, string key)
        {
            return ReadInteger(section, key, 0);
        }

        /// <summary>
        /// "True"/"False" (as Write stores them) or a number (0 = false) are read; anything else
        /// gives the default.
        /// </summary>
        public bool ReadBoolean(string section, string key, bool defVal)
        {
            string Wert = ReadString(section, key, string.Empty);
            bool b;
            int i;
            if (bool.TryParse(Wert, out b))
                return b;
            if (int.TryParse(Wert, out i))
                return i != 0;
            return defVal;
        }

        public bool ReadBoolean(string section, string key)
        {
            return ReadBoolean(section, key, false);
        }
        #endregion

        #region Schreiben
        public void Write(string section, string key, string value)
        {
            lock (m_Lock)
            {
                List<string> lines = LoadLines();
                int i = FindKey(lines, section, key);
                string line = key + "=" + (value ?? string.Empty);
                if (i >= 0)
                {
                    lines[i] = line;
                }
                else
                {
                    int s = FindSection(lines, section);
                    if (s < 0)
                    {
                        if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0)
                            lines.Add(string.Empty);
                        lines.Add("[" + section + "]");
                        lines.Add(line);
                    }
                    else
                    {
                        // After the last non-empty line of the section.
                        int pos = s + 1;
                        for (int j = s + 1; j < lines.Count && !IsSection(lines[j]); j++)
                        {
                            if (lines[j].Trim().Length > 0)
                                pos = j + 1;
                        }
                        lines.Insert(pos, line);
                    }
                }
                SaveLines(lines);
            }
        }

        public void Write(string section, string key, int value)
        {
            Write(section, key, value.ToString());
        }

        public void Write(string section, string key, bool value)
        {
            Write(section, key, value.ToString());
        }

        public void DeleteKey(string section, string key)
        {
            lock (m_Lock)
            {
                List<string> lines = LoadLines();
                int i = FindKey(lines, section, key);
                if (i < 0)
                    return;
                lines.RemoveAt(i);
                SaveLines(lines);
            }
        }
        #endregion

        #region Datei
        private List<string> LoadLines()
        {
            List<string> lines = new List<string>();
            if (File.Exists(m_Filename))
                lines.AddRange(File.ReadAllLines(m_Filename, Encoding.UTF8));
            return lines;
        }

        private void SaveLines(List<string> lines)
        {
            string dir = Path.GetDirectoryName(m_Filename);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllLines(m_Filename, lines.ToArray(), new UTF8Encoding(false));
        }

        private static bool IsSection(string line)
        {
            string l = line.Trim();
            return l.StartsWith("[") && l.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string l = lines[i].Trim();
                if (IsSection(l) && string.Equals(l.Substring(1, l.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int s = FindSection(lines, section);
            if (s < 0)
                return -1;
            for (int i = s + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && !lines[i].TrimStart().StartsWith(";") && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
        #endregion
    }
}
