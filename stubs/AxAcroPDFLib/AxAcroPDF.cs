// Stand-in for the Adobe Reader ActiveX control wrapper AxAcroPDFLib.AxAcroPDF. It is a plain control,
// not an AxHost (a shown form with an AxHost child hangs Mono), with only what the project calls:
// LoadFile, setZoom, OcxState and ISupportInitialize. LoadFile renders the PDF's pages to images with
// pdftoppm (Debian's poppler-utils) and shows them one below the other; setZoom scales them.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : UserControl, ISupportInitialize
    {
        private FlowLayoutPanel m_Pages;
        private float m_Zoom = 100f;

        public AxAcroPDF()
        {
            m_Pages = new FlowLayoutPanel();
            m_Pages.AutoScroll = true;
            m_Pages.BackColor = Color.Gray;
            m_Pages.Dock = DockStyle.Fill;
            m_Pages.FlowDirection = FlowDirection.TopDown;
            m_Pages.WrapContents = false;
            this.Controls.Add(m_Pages);
        }

        /// <summary>
        /// The designer's saved state of the control; kept, not used.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Shows the PDF's pages; false when it cannot be rendered.
        /// </summary>
        public bool LoadFile(string fileName)
        {
            ClearPages();
            string outDir = Path.Combine(Path.GetTempPath(), "pdftoppm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("pdftoppm",
                    string.Format("-r 96 -png \"{0}\" \"{1}\"", Path.GetFullPath(fileName), Path.Combine(outDir, "page")))
                {
                    UseShellExecute = false
                };
                using (Process process = Process.Start(info))
                {
                    process.WaitForExit();
                }
                string[] pages = Directory.GetFiles(outDir, "page*.png");
                Array.Sort(pages, StringComparer.Ordinal);
                foreach (string page in pages)
                {
                    PictureBox pictureBox = new PictureBox();
                    pictureBox.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(page)));
                    pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    m_Pages.Controls.Add(pictureBox);
                }
                setZoom(m_Zoom);
                return pages.Length > 0;
            }
            catch
            {
                return false;
            }
            finally
            {
                Directory.Delete(outDir, true);
            }
        }

        /// <summary>
        /// Zoom in percent of the page's actual size.
        /// </summary>
        public void setZoom(float percent)
        {
            m_Zoom = percent;
            foreach (PictureBox pictureBox in m_Pages.Controls)
            {
                pictureBox.Size = new Size((int)(pictureBox.Image.Width * percent / 100), (int)(pictureBox.Image.Height * percent / 100));
            }
        }

        private void ClearPages()
        {
            foreach (PictureBox pictureBox in m_Pages.Controls)
            {
                pictureBox.Image.Dispose();
            }
            m_Pages.Controls.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearPages();
            }
            base.Dispose(disposing);
        }
    }
}
