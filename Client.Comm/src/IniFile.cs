/*
 * Parses an INI file line by line on every call, with no cache, so each read sees the file as it
 * is at that moment. Writes load every line, change one and rewrite the whole file as UTF-8. Lines
 * that are neither a section header nor a key=value pair are ignored when reading and kept
 * unchanged when writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Client.Comm
{
    /// <summary>
    /// INI 文件读写（托管实现）：[节] 下的 键=值，节名和键名不区分大小写，; 开头为注释。
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        private string[] ReadLines()
        {
            if (!File.Exists(path))
            {
                // A missing file reads as empty, so reads give empty results and the first write
                // creates the file.
                return new string[0];
            }
            // StreamReader 按 BOM 识别 UTF-16/UTF-8，无 BOM 时按 UTF-8
            return File.ReadAllLines(path, Encoding.UTF8);
        }

        private static bool IsSection(string line, out string name)
        {
            name = null;
            string t = line.Trim();
            if (t.StartsWith("[") && t.EndsWith("]"))
            {
                name = t.Substring(1, t.Length - 2).Trim();
                return true;
            }
            return false;
        }

        private static bool IsKeyValue(string line, out string key, out string value)
        {
            key = value = null;
            string t = line.Trim();
            int i = t.IndexOf('=');
            // i <= 0 rejects lines without '=' and lines starting with it. Only the first '='
            // splits the line, so "a = b=c" gives key "a" and value "b=c".
            if (t.Length == 0 || t.StartsWith(";") || i <= 0)
            {
                return false;
            }
            key = t.Substring(0, i).Trim();
            value = t.Substring(i + 1).Trim();
            return true;
        }

        /// <summary>
        /// 读取节内全部键值；节不存在时返回空字典，重复的键取第一个。
        /// </summary>
        public Dictionary<string, string> ReadSingleSection(string section)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            bool inSection = false;
            foreach (string line in ReadLines())
            {
                string name, key, value;
                if (IsSection(line, out name))
                {
                    // A later header with the same name enters the section again, so repeated
                    // sections are merged and the first key wins.
                    inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && IsKeyValue(line, out key, out value) && !result.ContainsKey(key))
                {
                    result.Add(key, value);
                }
            }
            return result;
        }

        /// <summary>
        /// 键不存在时返回空串。
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            foreach (KeyValuePair<string, string> kv in ReadSingleSection(section))
            {
                if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    return kv.Value;
                }
            }
            return "";
        }

        /// <summary>
        /// 写入键值：已有的键就地替换，否则加到节末尾，节不存在时在文件末尾新建。
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = new List<string>(ReadLines());
            int sectionLine = -1, insertAt = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string name, k, v;
                if (IsSection(lines[i], out name))
                {
                    // Reaching the next header after the match ends the scan, so only the first
                    // section with that name is searched or extended.
                    if (sectionLine >= 0) break;
                    if (string.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                    {
                        sectionLine = i;
                        insertAt = i + 1;
                    }
                }
                else if (sectionLine >= 0 && IsKeyValue(lines[i], out k, out v))
                {
                    if (string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
                        return;
                    }
                    // insertAt follows the last key line of the section, so a new key goes after
                    // that line rather than after trailing blanks or comments.
                    insertAt = i + 1;
                }
            }
            if (sectionLine < 0)
            {
                // Example: an empty file and IniWriteValue("Net", "Port", "7711") yield the lines
                // [Net] and Port=7711.
                lines.Add("[" + section + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }
    }
}
