/*
 * Loads a multi-page TIFF fully into memory and hands out single pages as independent Bitmap
 * copies. Pages are taken by index or by stepping a page cursor that starts before the first page.
 * Every page read goes through GetSpecificPage, which switches the shared image's active frame
 * under a lock, so copies are made one at a time. SplitTiffImage uses the same path to write each
 * page to its own file. Dispose releases the in-memory image, and no page can be read after it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 多页Tif文件：逐页读取、分割
    /// </summary>
    public class TiffManager : IDisposable
    {
        private string m_File = string.Empty;
        private Image m_Image = null;
        /// <summary>
        /// -1 means no page has been read yet, so the first NextPage moves to page 0.
        /// </summary>
        private int m_CurrentPage = -1;//未读取任何页
        private int m_PageNumber = 0;

        public TiffManager(string sFile)
        {
            m_File = sFile;
            //读入内存，不锁定文件
            m_Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sFile)));
            m_PageNumber = m_Image.GetFrameCount(FrameDimension.Page);
        }

        /// <summary>
        /// 当前页（从0开始）
        /// </summary>
        public int CurrentPage
        {
            get { return m_CurrentPage; }
            set { m_CurrentPage = value; }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageNumber
        {
            get { return m_PageNumber; }
        }

        /// <summary>
        /// 下一页，已是最后一页时返回最后一页
        /// </summary>
        public Image NextPage()
        {
            // With three pages and the cursor at -1, repeated calls give pages 0, 1 and 2, then
            // keep returning page 2.
            if (m_CurrentPage < m_PageNumber - 1)
            {
                m_CurrentPage++;
            }
            return GetSpecificPage(m_CurrentPage);
        }

        /// <summary>
        /// 上一页，已是第一页时返回第一页
        /// </summary>
        public Image PrePage()
        {
            if (m_CurrentPage > 0)
            {
                m_CurrentPage--;
            }
            return GetSpecificPage(m_CurrentPage);
        }

        /// <summary>
        /// 获取指定页（从0开始）的图片副本，不改变当前页
        /// </summary>
        public Image GetSpecificPage(int pageIndex)
        {
            // The lock keeps frame selection and copying together, since another caller selecting
            // a different frame in between would change which page gets copied.
            lock (m_Image)
            {
                m_Image.SelectActiveFrame(FrameDimension.Page, pageIndex);
                return new Bitmap(m_Image);
            }
        }

        /// <summary>
        /// 分割Tif文件，每页保存为 文件名+页码.TIF
        /// </summary>
        /// <param name="outDir">保存目录</param>
        /// <param name="compression">压缩方式，无效时使用LZW</param>
        /// <returns>分割出的文件</returns>
        public ArrayList SplitTiffImage(string outDir, EncoderValue compression)
        {
            ArrayList splitFiles = new ArrayList();
            // Only the two CCITT modes, RLE and None pass through; any other value falls back to
            // LZW.
            if (compression != EncoderValue.CompressionCCITT3 && compression != EncoderValue.CompressionCCITT4
                && compression != EncoderValue.CompressionRle && compression != EncoderValue.CompressionNone)
            {
                compression = EncoderValue.CompressionLZW;
            }
            ImageCodecInfo tiffCodec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Tiff.Guid);
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = new EncoderParameter(Encoder.Compression, (long)compression);
            string sName = Path.GetFileNameWithoutExtension(m_File);
            for (int i = 0; i < m_PageNumber; i++)
            {
                // Page numbers in the name start at 1: for scan.tif with three pages the files are
                // scan1.TIF, scan2.TIF and scan3.TIF.
                string sPath = Path.Combine(outDir, sName + (i + 1) + ".TIF");
                using (Image page = GetSpecificPage(i))
                {
                    try
                    {
                        page.Save(sPath, tiffCodec, encoderParams);
                    }
                    catch
                    {
                        //不支持该压缩方式时不压缩保存
                        page.Save(sPath, ImageFormat.Tiff);
                    }
                }
                splitFiles.Add(sPath);
            }
            return splitFiles;
        }

        public void Dispose()
        {
            if (m_Image != null)
            {
                m_Image.Dispose();
                m_Image = null;
            }
        }
    }
}
