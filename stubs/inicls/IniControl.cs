// Stand-in for inicls.IniControl, the maker's INI file helper: reads and writes Windows-style
// INI files ([section], key=value). Windows paths like @".\smm.ini" have "\" turned into "/".
// A missing file, section or key reads as "".
using System;
using System.Collections.Generic;
using System.IO;

namespace inicls
{
    public static class IniControl
    {
        public static string getIni(string file, string section, string key)
        {
            string path = file.Replace('\\', '/');
            if (!File.Exists(path)) return "";
            string now = "";
            foreach (string line in File.ReadAllLines(path))
            {
                string t = line.Trim();
                int eq = t.IndexOf('=');
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    now = t.Substring(1, t.Length - 2).Trim();
                }
                else if (eq > 0 && same(now, section) && same(t.Substring(0, eq).Trim(), key))
                {
                    return t.Substring(eq + 1).Trim();
                }
            }
            return "";
        }

        // Replaces the key's line in its section, else adds it at the end of the section,
        // else adds the section at the end of the file.
        public static void setIni(string file, string section, string key, string value)
        {
            string path = file.Replace('\\', '/');
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string now = "";
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                int eq = t.IndexOf('=');
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    now = t.Substring(1, t.Length - 2).Trim();
                }
                else if (same(now, section))
                {
                    if (eq > 0 && same(t.Substring(0, eq).Trim(), key))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines);
                        return;
                    }
                }
                if (same(now, section) && t != "") end = i;
            }
            if (end == -1)
            {
                lines.Add("[" + section + "]");
                end = lines.Count - 1;
            }
            lines.Insert(end + 1, key + "=" + value);
            File.WriteAllLines(path, lines);
        }

        static bool same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }
}
