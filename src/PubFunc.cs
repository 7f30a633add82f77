/*
 * Reads and writes key=value settings in Setting.ini beside the executable, in the
 * Encoding.Default code page, and cuts strings by byte counts in that code page. Getinivalue and
 * Setinivalue both go through Find, which scans the lines while tracking the current [section].
 * Find reports the key's line and also where a new key would be appended to the section.
 * Setinivalue rewrites the whole file on every call.
 */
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

        // The index of the key's line in the section, or -1; end is the index after the section's last line, or -1 without the section
        private static int Find(IList<string> lines, string section, string key, out int end)
        {
            string curr = null;
            end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                // The section's own header is non-blank, so end becomes the index after it. An
                // empty section therefore gets its new key right below the header.
                if (s.StartsWith("[") && s.EndsWith("]")) curr = s.Substring(1, s.Length - 2).Trim();
                else if (curr == section && s.IndexOf('=') >= 0 && s.Substring(0, s.IndexOf('=')).Trim() == key) return i;
                // Blank lines never move end, so a key inserted at end lands after the last
                // non-blank line of the section, before any trailing blank lines. With duplicate
                // keys, the first one wins.
                if (curr == section && s.Length > 0) end = i + 1;
            }
            return -1;
        }

        public static string Getinivalue(string section, string key)
        {
            // ReadAllLines throws when Setting.ini is absent; only Setinivalue creates the file.
            string[] lines = File.ReadAllLines(IniFile, Encoding.Default);
            int end;
            int i = Find(lines, section, key, out end);
            if (i < 0) return "";
            // The value is everything after the first '=', trimmed, so "Item_Width = 16 " gives
            // "16".
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public static void Setinivalue(string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(IniFile)) lines.AddRange(File.ReadAllLines(IniFile, Encoding.Default));

            int end;
            int i = Find(lines, section, key, out end);
            // The whole line is replaced, so any spacing around the old '=' is lost.
            if (i >= 0) lines[i] = key + "=" + value;
            else
            {
                // With the section missing, its header is appended to the end of the file, and end
                // then points past it.
                if (end < 0)
                {
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(IniFile, lines.ToArray(), Encoding.Default);
        }

        // Substring by bytes of Encoding.Default, as the result files lay out their columns
        public static string SubStringB(string str, int start, int length)
        {
            // start and length count bytes, not chars, so columns laid out in bytes stay aligned
            // after multi-byte text. GetString throws if start + length runs past the encoded
            // bytes.
            return Encoding.Default.GetString(Encoding.Default.GetBytes(str), start, length);
        }
    }
}
