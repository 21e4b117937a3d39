/*
 * Reads an ini file such as a company's Ftg.ini: [Section] headers and key=value lines, with
 * section and key names matched case-insensitively. GetSetting returns null for a section or key
 * that the file does not hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace BELNOLIO.Helpers
{
    public class IniParser
    {
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IniParser(string file, Encoding enc)
        {
            string section = string.Empty;
            foreach (string raw in File.ReadAllLines(file, enc))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith(";"))
                {
                    settings[section + "\\" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
                }
            }
        }

        public string GetSetting(string section, string key)
        {
            string value;
            return settings.TryGetValue(section + "\\" + key, out value) ? value : null;
        }
    }
}
