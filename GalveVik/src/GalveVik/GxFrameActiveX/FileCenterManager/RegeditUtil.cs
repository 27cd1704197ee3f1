/*
 * Stores and reads one folder path as the Select_Folder value under software\GALVEVIK_FILECENTER
 * in HKEY_LOCAL_MACHINE. ReadFolderRegedit and WriterFolderRegedit use the same value name through
 * private helpers that catch every exception, so a failed read shows up only as null and a failed
 * write is not reported at all.
 */
using System;
using Microsoft.Win32;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    class RegeditUtil
    {
        /// <summary>
        /// 写入注册表
        /// </summary>
        /// <param name="name">键值</param>
        /// <param name="value">键真实值</param>
        private static void WriteRegedit(string name, string value)
        {
            // 根目录
            string regPath = "software\\GALVEVIK_FILECENTER";
            RegistryKey LM = Registry.LocalMachine;
            try
            {
                // Opens the key writable and creates it when it is missing; any error, such as
                // lacking rights under HKLM, is caught below and ignored.
                RegistryKey key = LM.OpenSubKey(regPath, true);
                if (key == null) key = LM.CreateSubKey(regPath);
                key.SetValue(name, value);
                key.Close();
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// 读取当前键对应的值
        /// </summary>
        /// <param name="name">键值</param>
        /// <returns>相应的值</returns>
        private static string ReadRegedit(string name)
        {
            string regPath = "software\\GALVEVIK_FILECENTER";
            try
            {
                RegistryKey LM = Registry.LocalMachine;
                using (RegistryKey key = LM.OpenSubKey(regPath))
                {
                    // A missing key or a missing value makes this line throw; the catch turns that
                    // into a null result.
                    return key.GetValue(name).ToString();
                }
            }
            catch (System.Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 读取常用文件的注册表
        /// </summary>
        /// <returns>常用文件夹</returns>
        public static string ReadFolderRegedit()
        {
            // Reads the same value name that WriterFolderRegedit writes.
            return ReadRegedit("Select_Folder");
        }

        /// <summary>
        /// 写入常用文件的注册表
        /// </summary>
        /// <param name="value">文件绝对路径</param>
        public static void WriterFolderRegedit(string value)
        {
            WriteRegedit("Select_Folder", value);
        }
    }
}
