/*
 * Writes a copy of an image with a translucent gray text watermark drawn over it, and returns
 * false instead of throwing on any failure. The source is read into memory and redrawn onto a new
 * bitmap of the same size. The text is centred on a point chosen from the position name and
 * rotated about that point. The result is saved in the source's own format. GetFontFamily supplies
 * the font through a list of fallback names.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 图片添加文字水印
    /// </summary>
    public static class WaterMarkHelper
    {
        /// <summary>
        /// 在图片副本上添加半透明文字水印
        /// </summary>
        /// <param name="srcFile">源图片</param>
        /// <param name="dstFile">加水印后的图片</param>
        /// <param name="param">水印参数</param>
        /// <returns>是否成功</returns>
        public static bool AddWaterMark(string srcFile, string dstFile, WaterMarkParams param)
        {
            try
            {
                using (Image src = Image.FromStream(new MemoryStream(File.ReadAllBytes(srcFile))))
                using (Bitmap bmp = new Bitmap(src.Width, src.Height))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.DrawImage(src, 0, 0, src.Width, src.Height);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // Bold and Italic combine with OR, so both flags give a bold italic font.
                    FontStyle style = (param.Bold ? FontStyle.Bold : FontStyle.Regular) | (param.Italic ? FontStyle.Italic : FontStyle.Regular);
                    using (Font font = new Font(GetFontFamily(param.familyName), param.emSize, style))
                    using (Brush brush = new SolidBrush(Color.FromArgb(90, Color.Gray)))
                    {
                        SizeF size = g.MeasureString(param.Content, font);
                        //水印中心点
                        float x = bmp.Width / 2f, y = bmp.Height / 2f;
                        // Any other position, including an empty or null one, keeps the image
                        // centre. For an 800x600 image and a 200x40 text box, "右上角" gives centre
                        // (700, 20), so the unrotated text spans x 600 to 800 and y 0 to 40.
                        switch (param.Position)
                        {
                            case "左上角":
                                x = size.Width / 2;
                                y = size.Height / 2;
                                break;
                            case "右上角":
                                x = bmp.Width - size.Width / 2;
                                y = size.Height / 2;
                                break;
                            case "左下角":
                                x = size.Width / 2;
                                y = bmp.Height - size.Height / 2;
                                break;
                            case "右下角":
                                x = bmp.Width - size.Width / 2;
                                y = bmp.Height - size.Height / 2;
                                break;
                        }
                        g.TranslateTransform(x, y);
                        g.RotateTransform(param.RotateAngle);
                        // Drawing at minus half the size puts the text's centre on the translated
                        // origin, so the rotation turns the text about its own centre.
                        g.DrawString(param.Content, font, brush, -size.Width / 2, -size.Height / 2);
                    }
                    bmp.Save(dstFile, src.RawFormat);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 字体未安装时（如Linux下的微软雅黑）使用已安装的中文字体
        /// </summary>
        private static FontFamily GetFontFamily(string familyName)
        {
            // The requested name is tried first. A family is accepted only when its reported name
            // matches the one asked for, and if none matches the generic sans-serif family is
            // used.
            foreach (string name in new string[] { familyName, "Microsoft YaHei", "WenQuanYi Zen Hei", "Noto Sans CJK SC" })
            {
                try
                {
                    //Mono未找到字体时不报错而是替换为其它字体
                    FontFamily family = new FontFamily(name);
                    if (family.Name == name)
                    {
                        return family;
                    }
                }
                catch
                { }
            }
            return FontFamily.GenericSansSerif;
        }
    }
}
