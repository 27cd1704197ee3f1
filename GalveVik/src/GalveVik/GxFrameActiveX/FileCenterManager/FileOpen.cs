/*
 * Picks a viewer control for a local file in three steps. CheckTrueFileName maps the extension to
 * a FileExtension category; for an unlisted extension it scans the bytes and treats a file with no
 * zero byte as text. FindControl maps that category to a control type, and FileControl creates
 * that control and sets its FilePath. Word files get the editing control only when editing is
 * allowed and the file is not read-only.
 */
using System;
using System.IO;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    class FileOpen
    {
        #region 判断文件名是否含有真正扩展名
        /// <summary>
        /// 文本文件判断 
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>是文本文件：true，不是：false</returns>
        public static bool CheckIsTextFile(string fileName)
        {
            // The stream is opened before the try, so a missing or locked file throws straight to
            // the caller.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            bool result = true;

            try
            {
                // Bytes are read one at a time until a zero byte is found or the end is reached.
                // An empty file never enters the loop and counts as text. UTF-16 text, whose ASCII
                // characters each carry a zero byte, counts as binary.
                for (int i = 0, length = (int)fs.Length; i < length & result; ++i)
                {
                    byte singleByte = (byte)fs.ReadByte();
                    result = (singleByte != 0); //为零是二进制文件
                }

                return result;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 确定真是文件名后缀
        /// </summary>
        /// <param name="sFile"></param>
        /// <returns></returns>
        public static FileExtension CheckTrueFileName(String sFile)
        {
            // ToUpper makes the match case-insensitive, so "a.Pdf" gives ".PDF". A name without an
            // extension gives "" and falls to the byte scan.
            switch (Path.GetExtension(sFile).ToUpper())
            {
                case ".DOC":
                case ".DOCX":
                    return FileExtension.Doc;
                case ".DWG":
                    return FileExtension.Dwg;
                case ".PDF":
                    return FileExtension.Pdf;
                case ".JPG":
                case ".GIF":
                case ".PNG":
                case ".BMP":
                case ".SVG":
                case ".PSD":
                case ".WMF":
                    return FileExtension.Img;
                case ".TIF":
                case ".TIFF":
                    return FileExtension.Tif;
                case ".TXT":
                    return FileExtension.Txt;
                default:
                    // The file is read only when the extension is unlisted, so that path needs a
                    // readable file on disk.
                    if (CheckIsTextFile(sFile))
                        return FileExtension.Txt;

                    return FileExtension.UnKnown;
            }
        }
        #endregion
        #region 根据文件类型实例化相应文件控件

        /// <summary>
        /// 创建文件控件
        /// </summary>
        /// <param name="sFile">文件全路径</param>
        /// <param name="CanEdit">是否可以进入编辑状态</param>
        /// <param name="ReadOnly">是否是只读打开</param>
        /// <returns></returns>
        public static FileControl FileControl(String sFile, int CanEdit, bool ReadOnly)
        {
            // When no branch matches the control type, the method returns null.
            FileControl fileControl = null;
            Type controlType = FindControl(sFile);
            if (controlType == typeof(WordControl))
            {
                // CanEdit 0 or ReadOnly true gives the view-only WordControl. CanEdit 1 with
                // ReadOnly false gives WordEditControl.
                if (CanEdit.Equals(0) || ReadOnly)
                {
                    WordControl wordControl = new WordControl();
                    wordControl.FilePath = sFile;
                    fileControl = wordControl;
                }
                else
                {
                    WordEditControl wordEditControl = new WordEditControl();
                    wordEditControl.FilePath = sFile;
                    fileControl = wordEditControl;
                }
            }
            else if (controlType == typeof(TxtControl))
            {
                TxtControl txtControl = new TxtControl();
                txtControl.FilePath = sFile;
                fileControl = txtControl;
            }
            else if (controlType == typeof(PdfControl))
            {
                PdfControl pdfControl = new PdfControl();
                pdfControl.FilePath = sFile;
                fileControl = pdfControl;
            }
            else if (controlType == typeof(DwgControl))
            {
                DwgControl dwgControl = new DwgControl();
                dwgControl.FilePath = sFile;
                fileControl = dwgControl;
            }
            else if (controlType == typeof(ImageControl))
            {
                ImageControl imageControl = new ImageControl();
                imageControl.FilePath = sFile;
                fileControl = imageControl;
            }
            else if (controlType == typeof(TiffControl))
            {
                TiffControl tiffControl = new TiffControl();
                tiffControl.FilePath = sFile;
                fileControl = tiffControl;
            }
            else if (controlType == typeof(UnKnownControl))
            {
                UnKnownControl unKnownControl = new UnKnownControl();
                unKnownControl.FilePath = sFile;
                fileControl = unKnownControl;
            }

            return fileControl;
        }

        /// <summary>
        /// 通过文件后缀名发现相应控件类型
        /// </summary>
        /// <param name="sFile">文件全路径申明</param>
        /// <returns></returns>
        public static Type FindControl(String sFile)
        {
            // Stays null for any FileExtension value not listed in the switch.
            Type controlType = null;

            switch (CheckTrueFileName(sFile))
            {
                case FileExtension.Doc:
                    controlType = typeof(WordControl);
                    break;
                case FileExtension.Txt:
                    controlType = typeof(TxtControl);
                    break;
                case FileExtension.Dwg:
                    controlType = typeof(DwgControl);
                    break;
                case FileExtension.Pdf:
                    controlType = typeof(PdfControl);
                    break;
                case FileExtension.Img:
                    controlType = typeof(ImageControl);
                    break;
                case FileExtension.Tif:
                    controlType = typeof(TiffControl);
                    break;
                case FileExtension.UnKnown:
                    controlType = typeof(UnKnownControl);
                    break;

            }

            return controlType;
        }
        #endregion

    }
}
