using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// ini文件操作类
    /// </summary>
    public class OperateIniFile
    {
        #region 调用系统dll函数
        /// <summary>
        /// 将指定的键值写入指定 INI 文件的指定节中。
        /// </summary>
        /// <param name="section">INI 文件中要写入的节的名称。该名称不区分大小写。</param>
        /// <param name="key">INI 文件中要写入的项的名称。该名称不区分大小写。</param>
        /// <param name="val">要写入的值。</param>
        /// <param name="filePath">INI 文件名。</param>
        /// <returns>返回0表示失败，非0为成功</returns>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// 返回一个在指定 INI 文件的指定节中与指定关键字相关联的字符串。
        /// </summary>
        /// <param name="section">INI 文件中要检索的节的名称。该名称不区分大小写。如果该参数为 NULL，则 lpReturnedString 指向一个缓冲区，缓冲区接收一连串以空结束的字符串，每个字符串都是INI文件中的节名。</param>
        /// <param name="key">INI 文件中要检索的项的名称。该名称不区分大小写。如果该参数为 NULL，则 lpReturnedString 指向一个缓冲区，缓冲区接收一连串以空结束的字符串，每个字符串是指定节中的项名。</param>
        /// <param name="def">如果该项没有在指定 INI 文件的指定节中找到，则返回的默认字符串。</param>
        /// <param name="retVal">该参数为指向缓冲区的指针，该缓冲区接收将从指定的 INI 文件中读取的字符串。</param>
        /// <param name="size">缓冲区的大小（以字符记数）。</param>
        /// <param name="filePath">INI 文件名。</param>
        /// <returns></returns>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        #region 读Ini文件
        /// <summary>
        /// Returns the value of Key in Section, or NoText when the key is missing. When the file
        /// does not exist it returns an empty string rather than NoText.
        /// </summary>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                string section = string.Empty;
                foreach (string line in File.ReadAllLines(iniFilePath))
                {
                    string s = line.Trim();
                    int i = s.IndexOf('=');
                    if (s.StartsWith("[") && s.EndsWith("]"))
                    {
                        section = s.Substring(1, s.Length - 2).Trim();
                    }
                    else if (i > 0 && section.Equals(Section, StringComparison.OrdinalIgnoreCase) && s.Substring(0, i).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase))
                    {
                        return s.Substring(i + 1).Trim();
                    }
                }
                return NoText;
            }
            else
            {
                return String.Empty;
            }
        }
        #endregion

        #region 写Ini文件
        /// <summary>
        /// Writes only into an existing file. A missing file returns false instead of letting the
        /// API create it. True means WritePrivateProfileString returned non-zero.
        /// </summary>
        public static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                int OpStation = WritePrivateProfileString(Section, Key, Value, iniFilePath);
                if (OpStation == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
