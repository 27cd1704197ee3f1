/*
 * Gives callers two ways to get scanned images as file paths. ShowForm runs the TWAIN dialog with
 * the configured output directory and takes its file list. ScanByLocalProgram launches an external
 * scanning program named in an XML settings file and reports the files that appeared in its image
 * folder while it ran.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace GxTwainHelper
{
    /// <summary>
    /// 扫描仪：TWAIN 扫描或调用扫描仪自带程序
    /// </summary>
    public class TwainCore
    {
        private string m_DirectoryPath = "";
        private List<string> m_FilePathList = new List<string>();

        /// <summary>
        /// 扫描图片保存目录
        /// </summary>
        public string DirectoryPath
        {
            set { m_DirectoryPath = value; }
        }

        /// <summary>
        /// 扫描得到的文件
        /// </summary>
        public List<string> FilePathList
        {
            get { return m_FilePathList; }
        }

        /// <summary>
        /// 显示扫描窗体，选择扫描源并扫描
        /// </summary>
        /// <returns>扫描到图片时为true</returns>
        public bool ShowForm()
        {
            using (frmTwainScan frm = new frmTwainScan(m_DirectoryPath))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The list is replaced only when the dialog returns OK; a cancel leaves the
                // previous result in place.
                m_FilePathList = frm.FilePathList;
            }
            return m_FilePathList.Count > 0;
        }

        /// <summary>
        /// 调用扫描仪自带程序扫描，返回其新生成的文件
        /// </summary>
        /// <returns></returns>
        public List<string> ScanByLocalProgram()
        {
            List<string> lstPath = new List<string>();
            try
            {
                //获取扫描仪自带程序设置
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml");
                XmlElement node = xmlDoc.SelectSingleNode(string.Format("//{0}", "扫描仪自带程序")) as XmlElement;
                if (node == null)
                {
                    return lstPath;
                }
                string sProgram = node.GetAttribute("程序路径");
                string sDir = node.GetAttribute("图片目录");
                if (!Directory.Exists(sDir))
                {
                    Directory.CreateDirectory(sDir);
                }

                // Snapshot of the folder before launch; a file counts as new only if its path is
                // missing from this list.
                List<string> lstOld = new List<string>(Directory.GetFiles(sDir));
                using (Process process = Process.Start(sProgram))
                {
                    // Blocks the calling thread until the external program exits.
                    process.WaitForExit();
                }

                //程序退出后新增的文件
                foreach (string sPath in Directory.GetFiles(sDir))
                {
                    if (!lstOld.Contains(sPath))
                    {
                        lstPath.Add(sPath);
                    }
                }
                // Sorted by path, so the order does not depend on the directory listing order.
                lstPath.Sort();
            }
            catch
            {
            }
            // Any failure, such as a missing settings file, returns whatever was collected so far,
            // often an empty list.
            return lstPath;
        }
    }
}
