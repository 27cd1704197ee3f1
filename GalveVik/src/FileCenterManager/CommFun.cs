/*
 * Reads settings from FileCenterManage.xml, which must sit in the same directory as the executing
 * assembly, and provides small file helpers for the upload screens: image orientation, size in
 * megabytes, JPEG recompression and copying a batch of files into a folder. Every method catches
 * its own exceptions and reports failure through its return value, such as an empty or default
 * string, false, zero or a missing list entry. The file-based GetNodeValue loads the XML and
 * passes it to the XmlDocument overload, which callers that already hold a loaded document use
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Xml;

namespace FileCenterManager
{
    /// <summary>
    /// 公共方法：读取配置文件FileCenterManage.xml、图片处理、文件复制
    /// </summary>
    public static class CommFun
    {
        /// <summary>
        /// 读取配置文件节点值
        /// </summary>
        /// <param name="xpath">节点路径</param>
        /// <param name="attrName">属性名称，为空时取节点文本</param>
        /// <returns>未配置时返回空字符串</returns>
        public static string GetNodeValue(string xpath, string attrName)
        {
            return GetNodeValue(xpath, attrName, "");
        }

        /// <summary>
        /// The document is loaded from disk on every call and never cached, so edits to the file
        /// take effect on the next read. A load or lookup failure returns defaultValue, and so does
        /// an empty value.
        /// </summary>
        public static string GetNodeValue(string xpath, string attrName, string defaultValue)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Location is the assembly's full file path, and GetDirectoryName drops the file
                // name from it.
                xmlDoc.Load(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "FileCenterManage.xml"));
                string sValue = GetNodeValue(xmlDoc, xpath, attrName);
                return string.IsNullOrEmpty(sValue) ? defaultValue : sValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static string GetNodeValue(XmlDocument xmlDoc, string xpath, string attrName)
        {
            try
            {
                // A null document, or one without a root element, gives an empty string.
                if (xmlDoc == null || xmlDoc.DocumentElement == null)
                {
                    return "";
                }
                // Only the first matching node is used, so later duplicates in the file are
                // ignored.
                XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(xpath);
                if (node == null)
                {
                    return "";
                }
                if (string.IsNullOrEmpty(attrName))
                {
                    // Text values are trimmed. Attribute values below are returned exactly as
                    // stored.
                    return node.InnerText.Trim();
                }
                // GetAttribute returns an empty string when the attribute is absent. If the match
                // is not an element, the cast gives null, and the exception that follows ends in
                // the catch, which returns "".
                return (node as XmlElement).GetAttribute(attrName);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 打印方向：图片宽大于高时横向打印，非图片纵向
        /// </summary>
        public static bool GetPicLandscape(string filePath)
        {
            try
            {
                // FileShare.ReadWrite lets the image be read while another process still has it
                // open for writing. Passing false for both flags skips embedded colour management
                // and full data validation.
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image img = Image.FromStream(fs, false, false))
                {
                    // Landscape only when the width is strictly greater than the height. A square
                    // image, a non-image or an unreadable file gives false, which means portrait.
                    return img.Width > img.Height;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 文件大小（MB）
        /// </summary>
        public static double GetFileSize(string filePath)
        {
            try
            {
                // The byte count is divided by 1024 twice, so 3,145,728 bytes gives 3.0. For a
                // missing file, reading Length throws, and the method returns 0.
                return new FileInfo(filePath).Length / 1024.0 / 1024.0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 压缩图片（JPEG质量80）
        /// </summary>
        /// <param name="srcFile">源文件</param>
        /// <param name="tarFile">压缩后的文件</param>
        /// <param name="isDelSrc">压缩成功后是否删除源文件</param>
        /// <returns></returns>
        public static bool CompressImage(string srcFile, string tarFile, bool isDelSrc)
        {
            try
            {
                // Picks the installed GDI+ encoder whose format id is JPEG. The single encoder
                // parameter sets quality 80 on the 0–100 scale.
                ImageCodecInfo jpegCodec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters encoderParams = new EncoderParameters(1);
                encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, 80L);
                using (Image img = Image.FromFile(srcFile))
                using (FileStream fs = File.Create(tarFile))
                {
                    // The output is JPEG whatever extension tarFile has.
                    img.Save(fs, jpegCodec, encoderParams);
                }
                // Deletion runs only after both using blocks have closed, because Image.FromFile
                // keeps the source file locked until the image is disposed.
                if (isDelSrc)
                {
                    File.Delete(srcFile);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 复制文件到指定目录
        /// </summary>
        /// <param name="isDelSrc">是否删除源文件</param>
        /// <param name="lstFile">文件列表</param>
        /// <param name="tarDir">目标目录</param>
        /// <returns>复制后的文件列表</returns>
        public static List<string> CopyFiles(bool isDelSrc, List<string> lstFile, string tarDir)
        {
            List<string> lstPath = new List<string>();
            // A null list gives an empty result instead of throwing.
            if (lstFile == null)
            {
                return lstPath;
            }
            foreach (string sFile in lstFile)
            {
                try
                {
                    // The target keeps the source's file name, so two sources with the same name
                    // end up as one file in tarDir, with the later copy replacing the earlier one.
                    string sTarFile = Path.Combine(tarDir, Path.GetFileName(sFile));
                    //已在目标目录中的文件不再复制
                    if (Path.GetFullPath(sTarFile) != Path.GetFullPath(sFile))
                    {
                        // Copying overwrites an existing target. The source is deleted only after
                        // its copy succeeds.
                        File.Copy(sFile, sTarFile, true);
                        if (isDelSrc)
                        {
                            File.Delete(sFile);
                        }
                    }
                    // Files that were already in tarDir are returned too, so the result lists
                    // every file now in the folder. A file whose copy or delete throws is skipped
                    // and left out of the result.
                    lstPath.Add(sTarFile);
                }
                catch
                { }
            }
            return lstPath;
        }
    }
}
