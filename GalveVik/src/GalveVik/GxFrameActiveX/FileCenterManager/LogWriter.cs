/*
 * Appends timestamped lines to text logs in a log folder beside the executing assembly, one file
 * per log name per day. Project messages can also be copied into a per-project file. Both
 * overloads end in WriteFile, which creates the folder when needed and ignores every failure.
 */
using System;
using System.IO;
using System.Reflection;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 日志：写入程序目录下log文件夹
    /// </summary>
    public static class LogWriter
    {
        /// <summary>
        /// 默认日志名称
        /// </summary>
        public static string LogName = "FileCenterManager";

        /// <summary>
        /// 写日志，文件为 log\日志名称yyyyMMdd.log
        /// </summary>
        public static void WriteLog(string logName, string message)
        {
            WriteFile(logName + DateTime.Now.ToString("yyyyMMdd"), message);
        }

        /// <summary>
        /// 写日志，bProLog为true时同时写入项目日志 log\项目ID.log
        /// </summary>
        public static void WriteLog(string logName, string message, string proId, bool bProLog)
        {
            // With proId "P1" and message "done", the daily log gets "[P1]done" while log\P1.log
            // gets plain "done".
            WriteLog(logName, string.Format("[{0}]{1}", proId, message));
            if (bProLog && !string.IsNullOrEmpty(proId))
            {
                WriteFile(proId, message);
            }
        }

        private static void WriteFile(string fileName, string message)
        {
            try
            {
                string sDir = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "log");
                Directory.CreateDirectory(sDir);
                File.AppendAllText(Path.Combine(sDir, fileName + ".log"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
            catch
            { }
        }
    }
}
