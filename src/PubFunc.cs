using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ResultView
{
    public static class PubFunc
    {
        private static string IniFile
        {
            get { return Application.StartupPath + "\\Setting.ini"; }
        }

        // "[Section]" gives Section, any other line null
        private static string SectionOf(string line)
        {
            string s = line.Trim();
            if (s.StartsWith("[") && s.EndsWith("]")) return s.Substring(1, s.Length - 2).Trim();
            return null;
        }

        // "key=value" gives key, any other line null
        private static string KeyOf(string line)
        {
            int eq = line.IndexOf('=');
            if (eq < 0) return null;
            return line.Substring(0, eq).Trim();
        }

        public static string Getinivalue(string section, string key)
        {
            string curr = null;
            foreach (string line in File.ReadAllLines(IniFile, Encoding.Default))
            {
                if (SectionOf(line) != null) curr = SectionOf(line);
                else if (curr == section && KeyOf(line) == key) return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        public static void Setinivalue(string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(IniFile)) lines.AddRange(File.ReadAllLines(IniFile, Encoding.Default));

            string curr = null;
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                if (SectionOf(lines[i]) != null) curr = SectionOf(lines[i]);
                else if (curr == section && KeyOf(lines[i]) == key)
                {
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(IniFile, lines.ToArray(), Encoding.Default);
                    return;
                }
                if (curr == section && lines[i].Trim().Length > 0) end = i + 1;
            }
            if (end < 0)
            {
                lines.Add("[" + section + "]");
                end = lines.Count;
            }
            lines.Insert(end, key + "=" + value);
            File.WriteAllLines(IniFile, lines.ToArray(), Encoding.Default);
        }

        // Substring by bytes of Encoding.Default, as the result files lay out their columns
        public static string SubStringB(string str, int start, int length)
        {
            return Encoding.Default.GetString(Encoding.Default.GetBytes(str), start, length);
        }
    }
}
