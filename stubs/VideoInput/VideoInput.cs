// A stand-in for the document camera behind NewImageControl's VideoInterface (compiled into the
// NewImageControl assembly, because the interface is internal). It is a plain virtual camera with
// one device, "DocExpress Virtual Camera", that looks down at a desk with an A4 page lying on it,
// slightly askew. OpenDevice starts the preview: the scene is painted into the window given to
// CreateInput. GrabImage draws the scene at the chosen resolution, turned by Rotate, straightened
// when deskew is on, covering the field of view (FOV, in mm), and saves it as a JPEG.
// CloseDevice stops the preview; a closed camera grabs nothing. m_OpenCount counts the OpenDevice
// calls, for the tests. The members that NewScan does not call throw NotSupportedException.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace NewImageControl
{
    class VideoInput : VideoInterface
    {
        const string DeviceName = "DocExpress Virtual Camera";
        static readonly string[] s_Formats = { "2592x1944", "2048x1536", "1600x1200", "1280x960", "640x480" };
        const float PageSkew = 3f; // 纸张放歪的角度

        private Control m_Window = null;
        private bool m_Opened = false;
        private int m_OpenCount = 0;
        private int m_Resolution = 0;
        private int m_Rotate = 0;
        private bool m_Deskew = false;
        private SizeF m_FOV = new SizeF(400f, 300f);

        public void CreateInput(IntPtr handle)
        {
            m_Window = Control.FromHandle(handle);
        }

        public string[] GetDeviceList()
        {
            return new string[] { DeviceName };
        }

        public bool OpenDevice(string dName)
        {
            m_OpenCount++;
            if (dName != DeviceName)
                return false;
            if (m_Opened)
                return true;
            m_Opened = true;
            if (m_Window != null)
            {
                m_Window.Paint += Window_Paint;
                m_Window.Invalidate();
            }
            return true;
        }

        public void CloseDevice()
        {
            if (!m_Opened)
                return;
            m_Opened = false;
            if (m_Window != null)
            {
                m_Window.Paint -= Window_Paint;
                m_Window.Invalidate();
            }
        }

        public bool GrabImage(string filename)
        {
            if (!m_Opened)
                return false;
            string[] wh = s_Formats[m_Resolution].Split('x');
            using (Bitmap bmp = new Bitmap(int.Parse(wh[0]), int.Parse(wh[1])))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    DrawScene(g, bmp.Width, bmp.Height, m_Deskew ? 0f : PageSkew);
                }
                bmp.RotateFlip((RotateFlipType)(((m_Rotate / 90) % 4 + 4) % 4));
                bmp.Save(filename, ImageFormat.Jpeg);
            }
            return true;
        }

        public string[] GetDeviceFormat()
        {
            return (string[])s_Formats.Clone();
        }

        public int Resolution
        {
            get { return m_Resolution; }
            set
            {
                if (value >= 0 && value < s_Formats.Length)
                    m_Resolution = value;
            }
        }

        public int Rotate
        {
            get { return m_Rotate; }
            set { m_Rotate = value; }
        }

        public void SetDeviceFOV(float x, float y)
        {
            m_FOV = new SizeF(x, y);
        }

        public Size GetDeviceFOV()
        {
            return new Size((int)Math.Round(m_FOV.Width), (int)Math.Round(m_FOV.Height));
        }

        public void SetDeviceDeskew(bool isEnable)
        {
            m_Deskew = isEnable;
        }

        void Window_Paint(object sender, PaintEventArgs e)
        {
            Control c = (Control)sender;
            DrawScene(e.Graphics, c.ClientSize.Width, c.ClientSize.Height, PageSkew);
        }

        // The desk seen through the FOV, with an A4 page (210 x 297 mm) in its middle.
        void DrawScene(Graphics g, int w, int h, float skew)
        {
            g.Clear(Color.DimGray);
            if (w <= 0 || h <= 0 || m_FOV.Width <= 0 || m_FOV.Height <= 0)
                return;
            float scale = Math.Min(w / m_FOV.Width, h / m_FOV.Height); // 像素/毫米
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TranslateTransform(w / 2f, h / 2f);
            g.RotateTransform(skew);
            g.ScaleTransform(scale, scale);
            g.FillRectangle(Brushes.White, -105f, -148.5f, 210f, 297f);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f, GraphicsUnit.Pixel))
            {
                g.DrawString(DeviceName, font, Brushes.Black, -90f, -135f);
                g.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.Black, -90f, -120f);
            }
            for (float y = -100f; y < 130f; y += 10f)
                g.FillRectangle(Brushes.Gray, -90f, y, 180f, 2f);
        }

        public bool GetDeviceControl(int index, out int value, out bool auto) { throw new NotSupportedException(); }
        public ExposureParameter GetDeviceCustomExposure() { throw new NotSupportedException(); }
        public bool GetDeviceCustomExposureEnable() { throw new NotSupportedException(); }
        public Size GetDeviceDPI() { throw new NotSupportedException(); }
        public EnhanceParameter GetDeviceEnhance() { throw new NotSupportedException(); }
        public int GetDeviceExposure() { throw new NotSupportedException(); }
        public void GetDeviceExposure(out int nExpVal, out int nExpMin, out int nExpMax) { throw new NotSupportedException(); }
        public DevicePropertices GetDevicePropertices() { throw new NotSupportedException(); }
        public bool GetVideoProcAmp(int index, out int value, out bool auto) { throw new NotSupportedException(); }
        public void ReleaseVideoInput() { throw new NotSupportedException(); }
        public void SetBinarizeAdaptive(float nRate, int nX, int nY, int nLow, int nHigh) { throw new NotSupportedException(); }
        public void SetColorPreview(bool isEnable) { throw new NotSupportedException(); }
        public void SetDeskewPreview(bool isEnable) { throw new NotSupportedException(); }
        public void SetDeviceBarcode(bool isEnable) { throw new NotSupportedException(); }
        public void SetDeviceCustomExposure(ExposureParameter values) { throw new NotSupportedException(); }
        public void SetDeviceCustomExposure(bool enable) { throw new NotSupportedException(); }
        public void SetDeviceEnhance(EnhanceParameter value) { throw new NotSupportedException(); }
        public void SetDeviceExposure(int value) { throw new NotSupportedException(); }
        public void SetDeviceNotifyWindow(IntPtr winHandle) { throw new NotSupportedException(); }
        public void SetDeviceOCR(bool isEnable) { throw new NotSupportedException(); }
        public void SetDevicePropertices(DevicePropertices values) { throw new NotSupportedException(); }
        public void SetDeviceQRcode(bool isEnable) { throw new NotSupportedException(); }
        public void SetDeviceWatermark(string content, string fontName, Rectangle rect, float fontSize, int color, int opacity) { throw new NotSupportedException(); }
        public void SetGrabbedDPI(Size value) { throw new NotSupportedException(); }
        public void SetOCRLanguage(int lang) { throw new NotSupportedException(); }
        public void ShowDevicePages() { throw new NotSupportedException(); }
        public void StartAutoGrab(bool isTimer, int msec, string filePath, string fileExt) { throw new NotSupportedException(); }
        public void StopAutoGrab() { throw new NotSupportedException(); }
        public string DoOCR(string filename, int lang) { throw new NotSupportedException(); }
        public string GetOCRResult() { throw new NotSupportedException(); }
        public string[] GetQRcodeResult() { throw new NotSupportedException(); }
        public string[] GetBarcodeResult() { throw new NotSupportedException(); }
        public bool JpegToPdf(string[] files, string outFilename) { throw new NotSupportedException(); }
        public bool CombineImages(string[] input, string output, bool isHorizontal) { throw new NotSupportedException(); }

        public int BinarizeMethod { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int ColorMode { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string DeviceType { get { throw new NotSupportedException(); } }
        public bool IsCamOpened { get { throw new NotSupportedException(); } }
        public float JpegQuality { set { throw new NotSupportedException(); } }
        public bool WatermarkEnable { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
    }
}
