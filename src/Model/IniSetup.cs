using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// Reads and writes plain INI text files ("[Section]" lines followed by "Key=Value" lines) in
    /// managed code, because Mono has no Win32 profile API. Section and key names match without
    /// regard to case, as GetPrivateProfileString does. Lines starting with ';' or '#' are
    /// comments. The first matching section and key win.
    /// </summary>
    public class IniSetup
    {
        /// <summary>
        /// One lock for every file, so the read-modify-write of IniWriteValue is never interleaved
        /// with another read or write from this process.
        /// </summary>
        private static readonly object fileLock = new object();

        /// <summary>
        /// Files are written as UTF-8 without a byte-order mark, with Windows line ends.
        /// </summary>
        private static readonly Encoding fileEncoding = new UTF8Encoding(false);

        private static readonly FileManagement fileManagement = new FileManagement();

        /// <summary>
        /// Returns the trimmed value of key in section of path\file, or "" when the file, the
        /// section or the key is missing.
        /// </summary>
        public string IniReadValue(string section, string key, string path, string file)
        {
            string fullName = fileManagement.CombinedPathName(path, file);
            lock (fileLock)
            {
                if (!File.Exists(fullName))
                {
                    return string.Empty;
                }
                List<string> lines = new List<string>(File.ReadAllLines(fullName, fileEncoding));
                int keyLine = FindKeyLine(lines, section, key, out _, out _);
                if (keyLine < 0)
                {
                    return string.Empty;
                }
                string line = lines[keyLine];
                return line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// Writes key=value in section of path\file, replacing the key's line if it exists and
        /// otherwise adding it at the end of the section. A missing folder, file or section is
        /// created; a new section is put after a blank line. The value is trimmed, so a trailing
        /// "\r\n" (which some callers add to the last key of a section) is not stored. When the
        /// trimmed value is empty (null, "" or only line ends, e.g. an unset field plus "\r\n"),
        /// the trimmed defaultValue is written instead.
        /// </summary>
        public void IniWriteValue(string section, string key, string path, string file, string value, string defaultValue)
        {
            string text = OneLine(value);
            if (text.Length == 0)
            {
                text = OneLine(defaultValue);
            }
            string keyText = key.Trim() + "=" + text;
            string fullName = fileManagement.CombinedPathName(path, file);

            lock (fileLock)
            {
                string folder = Path.GetDirectoryName(fullName);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                List<string> lines = File.Exists(fullName)
                    ? new List<string>(File.ReadAllLines(fullName, fileEncoding))
                    : new List<string>();

                int keyLine = FindKeyLine(lines, section, key, out int sectionLine, out int lastSectionLine);
                if (keyLine >= 0)
                {
                    lines[keyLine] = keyText;
                }
                else if (sectionLine >= 0)
                {
                    lines.Insert(lastSectionLine + 1, keyText);
                }
                else
                {
                    if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0)
                    {
                        lines.Add(string.Empty);
                    }
                    lines.Add("[" + section.Trim() + "]");
                    lines.Add(keyText);
                }
                File.WriteAllText(fullName, string.Join("\r\n", lines) + "\r\n", fileEncoding);
            }
        }

        /// <summary>
        /// Finds the line of key inside the first section named section. Returns -1 when there is
        /// none. sectionLine is the section's header line (-1 if the section is missing) and
        /// lastSectionLine its last non-blank line, after which a new key goes.
        /// </summary>
        private static int FindKeyLine(List<string> lines, string section, string key, out int sectionLine, out int lastSectionLine)
        {
            sectionLine = -1;
            lastSectionLine = -1;
            string wantedSection = section.Trim();
            string wantedKey = key.Trim();

            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                string header = SectionName(line);
                if (header != null)
                {
                    if (sectionLine >= 0)
                    {
                        // The next section starts: the key is not in the wanted one.
                        return -1;
                    }
                    if (string.Equals(header, wantedSection, StringComparison.OrdinalIgnoreCase))
                    {
                        sectionLine = i;
                        lastSectionLine = i;
                    }
                    continue;
                }
                if (sectionLine < 0 || line.Length == 0)
                {
                    continue;
                }
                lastSectionLine = i;
                if (line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), wantedKey, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The name inside "[...]" for a section header line, otherwise null.
        /// </summary>
        private static string SectionName(string trimmedLine)
        {
            if (trimmedLine.Length < 2 || trimmedLine[0] != '[')
            {
                return null;
            }
            int end = trimmedLine.IndexOf(']');
            return end < 0 ? null : trimmedLine.Substring(1, end - 1).Trim();
        }

        /// <summary>
        /// Trims the text and removes line breaks inside it, which would otherwise split the entry.
        /// </summary>
        private static string OneLine(string text)
        {
            if (text == null)
            {
                return string.Empty;
            }
            return text.Replace("\r", string.Empty).Replace("\n", string.Empty).Trim();
        }
    }
}
