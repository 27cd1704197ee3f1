/*
 * Crops a rectangle, given as fractions of an image's size, and saves it as a JPEG file.
 * CutForCustom first stretches the chosen region over a full-size bitmap. It then shrinks that
 * bitmap into a new one the size of the region, so the saved file holds the region at about its
 * source pixel size on a white background. Errors are logged and reported as false rather than
 * thrown.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 针对图片文件的一些操作
    /// </summary>
    public class ImageOperator
    {
        #region 按百分比剪裁图片数据
        /// <summary>
        /// 根据指定的宽度比例和高度比例剪裁图片数据
        /// </summary>
        /// <param name="initImage">原始图片</param>
        /// <param name="TargetFile">目标文件全名</param>
        /// <param name="WidthPercent">宽度比例</param>
        /// <param name="HeightPercent">高度比例</param>
        /// <returns>bool</returns>
        public static bool CutForCustom(System.Drawing.Image initImage, string TargetFile, double WidthPercent, double HeightPercent,double XPercent,double YPercent)
        {
            try
            {
                System.Drawing.Image srcImage = null;
                System.Drawing.Graphics g = null;
                System.Drawing.Rectangle recSrc = new System.Drawing.Rectangle(0, 0, 0, 0);
                System.Drawing.Rectangle recDsc = new System.Drawing.Rectangle(0, 0, 0, 0);

                srcImage = new System.Drawing.Bitmap(initImage.Width, initImage.Height);
                g = Graphics.FromImage(srcImage);

                // Each fraction is multiplied by the source size and floored: for a 1000x800 image
                // with X=0.1, Y=0.2, Width=0.5 and Height=0.25, the source rectangle is (100, 160,
                // 500, 200).
                recSrc.X = (int)Math.Floor(initImage.Width * XPercent);
                recSrc.Y = (int)Math.Floor(initImage.Height * YPercent);
                recSrc.Width = (int)Math.Floor(initImage.Width * WidthPercent);
                recSrc.Height = (int)Math.Floor(initImage.Height * HeightPercent);
                //左上角从(0,0)开始
                recDsc.X = 0;
                recDsc.Y = 0;
                recDsc.Width = initImage.Width;
                recDsc.Height = initImage.Height;
            
                g.InterpolationMode = InterpolationMode.High;
                g.SmoothingMode = SmoothingMode.HighQuality;
                // The region is stretched to fill the whole intermediate bitmap; in the example,
                // 500x200 pixels become 1000x800.
                g.DrawImage(initImage, recDsc, recSrc, System.Drawing.GraphicsUnit.Pixel);

                // The output is sized like the region again (500x200 in the example); a width or
                // height that floors to zero makes the Bitmap constructor throw, which ends in the
                // catch and returns false.
                System.Drawing.Image disImage = new System.Drawing.Bitmap((int)Math.Floor(initImage.Width * WidthPercent), (int)Math.Floor(initImage.Height * HeightPercent));
                System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(disImage);
            
                graphic.InterpolationMode = InterpolationMode.High;
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                graphic.Clear(System.Drawing.Color.White);
                graphic.DrawImage(srcImage, new System.Drawing.Rectangle(0, 0, (int)Math.Floor(initImage.Width * WidthPercent), (int)Math.Floor(initImage.Height * HeightPercent)), new System.Drawing.Rectangle(0, 0, srcImage.Width, srcImage.Height), System.Drawing.GraphicsUnit.Pixel);
                try
                {
                    disImage.Save(TargetFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                finally
                {
                    graphic.Dispose();
                    disImage.Dispose();
                    g.Dispose();
                    srcImage.Dispose();
                }

                // Success is judged by the target file being present after the save.
                return System.IO.File.Exists(TargetFile);
              }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("剪裁图片异常：{0}", ex.Message));
                return false;
             }
        }
        #endregion
    }
}
