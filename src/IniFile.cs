using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TimeTable
{
    /// <summary>
    /// INIファイル読み書き（UTF-8）
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        private List<string> readLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 値の書き込み（セクション・キーが無ければ追加）
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = readLines();
            bool inSection = false;
            int insertAt = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = line == "[" + Section + "]";
                    if (inSection) insertAt = i + 1;
                }
                else if (inSection && line.Split('=')[0].Trim() == Key)
                {
                    lines[i] = Key + "=" + Value;
                    File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
                    return;
                }
                else if (inSection && line != "")
                {
                    insertAt = i + 1;
                }
            }
            if (insertAt < 0)
            {
                lines.Add("[" + Section + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// 値の読み込み（無ければ空文字）
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            bool inSection = false;
            foreach (string raw in readLines())
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                {
                    inSection = line == "[" + Section + "]";
                }
                else if (inSection && line.Contains("=") && line.Split('=')[0].Trim() == Key)
                {
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }
    }
}
