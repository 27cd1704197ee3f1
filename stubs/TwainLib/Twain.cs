// A stand-in for the TWAIN data source manager (twain_32.dll and the TwainLib wrapper over it).
// It offers one scanner source. Acquire feeds the pages; TransferPictures hands them over as Bitmaps.
// The pages are the images (*.jpg, *.jpeg, *.png, *.bmp, *.tif, *.tiff, sorted by name) of the folder
// that the environment variable TWAIN_STANDIN_DIR names; without it, TWAIN_STANDIN_PAGES (default 1)
// white pages are drawn, each with its page number.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace TwainLib
{
    public class Twain
    {
        private const string SourceName = "TWAIN Stand-in Scanner";

        private IntPtr m_hwnd = IntPtr.Zero;
        private string m_Source = null;
        private List<Bitmap> m_Pages = new List<Bitmap>();

        /// <summary>Opens the data source manager for the given window.</summary>
        public void Init(IntPtr hwndp)
        {
            m_hwnd = hwndp;
        }

        /// <summary>The names of the scanner sources.</summary>
        public List<string> GetSources()
        {
            List<string> lst = new List<string>();
            if (m_hwnd != IntPtr.Zero)
            {
                lst.Add(SourceName);
            }
            return lst;
        }

        /// <summary>Chooses the scanner source by its name; false when there is none of that name.</summary>
        public bool Select(string sourceName)
        {
            m_Source = GetSources().Contains(sourceName) ? sourceName : null;
            return m_Source != null;
        }

        /// <summary>Scans the pages of the feeder; false when no source is chosen.</summary>
        public bool Acquire()
        {
            if (m_Source == null)
            {
                return false;
            }
            string sDir = Environment.GetEnvironmentVariable("TWAIN_STANDIN_DIR");
            if (!string.IsNullOrEmpty(sDir))
            {
                List<string> lstFile = new List<string>();
                foreach (string sFile in Directory.GetFiles(sDir))
                {
                    string sExt = Path.GetExtension(sFile).ToLower();
                    if (Array.IndexOf(new string[] { ".jpg", ".jpeg", ".png", ".bmp", ".tif", ".tiff" }, sExt) >= 0)
                    {
                        lstFile.Add(sFile);
                    }
                }
                lstFile.Sort(StringComparer.Ordinal);
                foreach (string sFile in lstFile)
                {
                    using (Image img = Image.FromFile(sFile))
                    {
                        m_Pages.Add(new Bitmap(img));
                    }
                }
                return true;
            }

            int nCount;
            if (!int.TryParse(Environment.GetEnvironmentVariable("TWAIN_STANDIN_PAGES"), out nCount))
            {
                nCount = 1;
            }
            for (int i = 1; i <= nCount; i++)
            {
                // A4 at 50 dpi
                Bitmap bmp = new Bitmap(413, 585);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 48))
                {
                    g.Clear(Color.White);
                    g.DrawString(i.ToString(), font, Brushes.Black, 150, 240);
                }
                m_Pages.Add(bmp);
            }
            return true;
        }

        /// <summary>The scanned pages; each page is handed over once.</summary>
        public List<Bitmap> TransferPictures()
        {
            List<Bitmap> lst = m_Pages;
            m_Pages = new List<Bitmap>();
            return lst;
        }
    }
}
