/*
 * Helpers for device-independent bitmaps in unmanaged memory and for choosing GDI+ image encoders.
 * GetCodecClsid maps a file name's extension to the class ID of an encoder from a list that is
 * built once; GetDefaultPixelInfo reads the BITMAPINFOHEADER at a pointer and returns the address
 * after the header and color table, where the pixel bits begin.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    public class ScanImage
    {
        /// <summary>
        /// ExactSpelling binds to the export name exactly as written, without trying A or W
        /// suffixes.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SetDIBitsToDevice", ExactSpelling = true)]
        internal static extern int SetDIBitsToDevice(IntPtr hdc, int xdst, int ydst, int width, int height, int xsrc, int ysrc, int start, int lines, IntPtr bitsptr, IntPtr bmiptr, int color);

        [DllImport("kernel32.dll", EntryPoint = "GlobalLock", ExactSpelling = true)]
        internal static extern IntPtr GlobalLock(IntPtr handle);
        [DllImport("kernel32.dll", EntryPoint = "GlobalFree", ExactSpelling = true)]
        internal static extern IntPtr GlobalFree(IntPtr handle);

        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString", CharSet = CharSet.Auto)]
        public static extern void OutputDebugString(string outstr);

        /// <summary>
        /// The Twain argument is not stored.
        /// </summary>
        public ScanImage(TwainLib.Twain tw)
        {

        }


        private static ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

        public static bool GetCodecClsid(string filename, out Guid clsid)
        {
            clsid = Guid.Empty;

            string ext = Path.GetExtension(filename);
            if (string.IsNullOrEmpty(ext))
                return false;

            // For scan.jpg this yields *.JPG, which is matched as a substring of each encoder's
            // semicolon-separated extension list.
            ext = "*" + ext.ToUpper();

            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FilenameExtension.IndexOf(ext) >= 0)
                {
                    clsid = codec.Clsid;
                    return true;
                }
            }

            return false;
        }

        public static IntPtr GetDefaultPixelInfo(IntPtr bmpptr)
        {
            BITMAPINFOHEADER bmi = new BITMAPINFOHEADER();
            Marshal.PtrToStructure(bmpptr, bmi);

            if (bmi.biSizeImage == 0)
            {
                // Rows are padded to 4 bytes: a width of 100 at 24 bits gives 2400 bits, rounded
                // to 2400, or 300 bytes per row, and a height of 50 gives 15000.
                bmi.biSizeImage = (((bmi.biWidth * bmi.biBitCount) + 31) & ~31) >> 3;
                bmi.biSizeImage *= bmi.biHeight;
            }

            int cols = bmi.biClrUsed;
            // When biClrUsed is 0, bitmaps of 8 bits or fewer have a full palette; for example, 8
            // bits gives 256 entries.
            if (cols == 0 && bmi.biBitCount <= 8)
                cols = 1 << bmi.biBitCount;

            // Each color-table entry takes 4 bytes, so an 8-bit bitmap with a 40-byte header has
            // its pixels at offset 1024 + 40 = 1064.
            int info = cols * 4;

            info += bmi.biSize;

            return IntPtr.Add(bmpptr, info); //64位进程的指针可超出32位范围
        }
    }

    // Header for unmanged code BITMAP's
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal class BITMAPINFOHEADER
    {
        /// <summary>
        /// Field order and sizes follow the Win32 header, so Marshal.PtrToStructure fills this
        /// class instance in place.
        /// </summary>
        public int biSize;
        public int biWidth;
        public int biHeight;
        public short biPlanes;
        public short biBitCount;
        public int biCompression;
        public int biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public int biClrUsed;
        public int biClrImportant;
    }
}
