/*
 * Reads single values from an INI file beside the application, scanning the whole file line by
 * line on every call.
 */
using System;
using System.IO;

namespace GxFrameActiveX
{
    /// <summary>
    /// INI 配置文件读取。文件名按程序所在目录解析，文件、节或键不存在时返回默认值。
    /// </summary>
    public class IniFile
    {
        private string m_FileName;

        public IniFile(string fileName)
        {
            m_FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        /// <summary>
        /// 读取 [section] 节中 key 的值
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            if (!File.Exists(m_FileName))
                return defaultValue;
            string current = "";
            foreach (string line in File.ReadAllLines(m_FileName))
            {
                string s = line.Trim();
                int i = s.IndexOf('=');
                // Section and key match ignoring case, and the first match wins. The value is
                // everything after the first '=', so "Port = a=b" in [Reader], read as ("reader",
                // "port"), gives "a=b". Lines before any section header belong to section "".
                if (s.StartsWith("[") && s.EndsWith("]"))
                    current = s.Substring(1, s.Length - 2).Trim();
                else if (i > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(s.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return s.Substring(i + 1).Trim();
            }
            return defaultValue;
        }
    }
}
