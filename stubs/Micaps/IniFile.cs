// Plain stand-in of the host program's Micaps.Core.IniFile: reads a UTF-8 ini file
// ([section], key=value, ';' comments); '\' in the path is taken as a directory separator.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Micaps.Core
{
    public class IniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                return;
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';')
                    continue;
                if (line[0] == '[')
                {
                    int close = line.IndexOf(']');
                    string name = (close > 0 ? line.Substring(1, close - 1) : line.Substring(1)).Trim();
                    if (!sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections.Add(name, section);
                    }
                    continue;
                }
                int eq = line.IndexOf('=');
                if (section == null || eq <= 0)
                    continue;
                string key = line.Substring(0, eq).Trim();
                if (!section.ContainsKey(key))
                    section.Add(key, line.Substring(eq + 1).Trim());
            }
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            Dictionary<string, string> values;
            string value;
            if (section != null && key != null && sections.TryGetValue(section, out values)
                && values.TryGetValue(key, out value))
                return value;
            return defaultValue;
        }
    }
}
