/*
 * Shows one image file inside pnlMain with zoom, rotation, dragging, a rectangle selection used
 * for cropping, printing and print preview with an optional watermark, download, and previous/next
 * navigation. OpenFile loads a copy of the file into pictureBox1. AutoSetImageScale then fills
 * m_PrintImage, turned to portrait, along with the m_Width/m_Height print percentages, and
 * ImgLocation fits and centres the box. The m_bReSize flag tells ImgLocation to keep the box's
 * current size, so the zoom handlers set it around their calls. When printing, PrintPage rereads
 * the print range from FileCenterManage.xml, and any configured height or width replaces the
 * computed percentages. The mouse handlers and the paint handler share the selection state; Paint
 * turns it into the rectangle that toolbtnCut_Click crops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using FileCenterManager;
using System.Threading;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    public partial class ImageControl : FileControl
    {
        //拖动图片时鼠标位置
        private Point mouseDownPoint;
        /// <summary>
        /// Drag-to-move flag: set on a left press outside selection mode and cleared on mouse up;
        /// MouseMove moves the box only while it is set.
        /// </summary>
        private bool isSelected;
        //选择的剪裁区域
        private Rectangle rectangle;

        //打印范围
        private int m_StartPointX = 20;
        /// <summary>
        /// Print origin passed to DrawImage in PrintPage. It starts at 20 and SetPicRange replaces
        /// it with the configured value.
        /// </summary>
        private int m_StartPointY = 20;
        /// <summary>
        /// Print scale as a percentage of m_PrintImage's pixel size; 100 prints it at its pixel
        /// size. It is computed by AutoSetImageScale and replaced by SetPicRange when the config
        /// has a value.
        /// </summary>
        private int m_Height = 100;
        private int m_Width = 100;
        /// <summary>
        /// The bitmap PrintPage draws. It can be the displayed image itself, a rotated portrait
        /// copy or a watermarked copy, which is why the rotate and watermark code avoid disposing
        /// whichever one is still shared.
        /// </summary>
        private Bitmap m_PrintImage = null;
        /// <summary>
        /// While true, ImgLocation only re-centres and keeps the box size that zoom or the A4
        /// stretch just set; otherwise it refits the image to the panel.
        /// </summary>
        private bool m_bReSize = false;

        //矩形区域选择
        private bool m_ChooseRectangle = false;
        /// <summary>
        /// True from a press in selection mode until the matching mouse up, so Paint draws the live
        /// rectangle only during a drag.
        /// </summary>
        private bool m_DrawStart = false;
        /// <summary>
        /// Both points are in pictureBox1 client coordinates, the same space the crop rectangle and
        /// the crop fractions use.
        /// </summary>
        private Point pointStart = Point.Empty;
        private Point pointContinue = Point.Empty;
        /// <summary>
        /// Finished rectangles keyed by their start point, so a second drag starting on the same
        /// pixel is not stored. Entries are only ever added, and Paint redraws every one of them.
        /// </summary>
        private Dictionary<Point, Point> dicPoints = new Dictionary<Point, Point>();

       /// <summary>
       /// InitializeComponent must run first because every handler here relies on the controls it
       /// creates and wires.
       /// </summary>
       public ImageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With the default CanEdit of 0 and ReadOnly false, crop, print, set range, download and
        /// preview are all hidden. CanEdit -1 is checked second, so it overrides ReadOnly and takes
        /// each button from its own permission. Other values leave the buttons as they are.
        /// </summary>
        private void SetBtnVisible()
        {
            if(m_BrowseFile)
            {
                toolbtnCut.Visible = false ;
                toolbtnPre.Visible = false ;
                toolbtnNext.Visible = false ;
            }
            else
            {
                if (m_GlobalVals.CanEdit == 0 || m_GlobalVals.ReadOnly)
                {
                    toolbtnCut.Visible = false;
                    tsBtnPrint.Visible = false;
                    btnSetRange.Visible = false;
                    tsBtnDownload.Visible = false;
                    toolStripButton1.Visible = false;
                }

                if (m_GlobalVals.CanEdit == -1)
                {
                    toolbtnCut.Visible = m_GlobalVals.CanLocalFile;
                    tsBtnPrint.Visible = m_GlobalVals.CanPrint;
                    btnSetRange.Visible = m_GlobalVals.CanPrint;
                    toolStripButton1.Visible = m_GlobalVals.CanPrint;
                    tsBtnDownload.Visible = m_GlobalVals.CanDownload;
                }
            }
        }

        //打开文件
        public override void OpenFile()
        {
            // On any failure both Image and Tag end up null, which turns refresh and download into
            // no-ops.
            try
            {
                // FileShare.ReadWrite lets the file be read while another process still has it
                // open for writing. The stream and the decoded image are both disposed once the
                // copy exists.
                using (FileStream fs = File.Open(m_File, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image image = Image.FromStream(fs, false, true))
                    pictureBox1.Image = new Bitmap(image); //复制为32位图片（libgdiplus按原尺寸绘制24位图片时什么也不画），不再依赖文件流
                pictureBox1.Tag = m_File; //Tag属性记录文件路径
                // Cleared so that ImgLocation fits a newly opened image instead of keeping the
                // previous zoom.
                m_bReSize = false;
                // This must follow the Image assignment, because it reads pictureBox1.Image to
                // build m_PrintImage.
                AutoSetImageScale();

                ImgLocation();
                pictureBox1.Focus(); //激活pictureBox1，使其消息循环能及时处理
            }
            catch
            {
                pictureBox1.Image = null;
                pictureBox1.Tag = null;
            }
        }


        //图片按角度旋转-支持透明背景的GIF
        public static Bitmap KiRotate(Bitmap bmp, float angle, Color bkColor)
        {
            // The source is padded by one pixel on each side before it is rotated. For a 100×50
            // image turned 90°, tmp is 102×52 and the rotated bounds run from x=-52 to 0, so dst
            // is 52×102.
            int w = bmp.Width + 2;
            int h = bmp.Height + 2;

            PixelFormat pf;

            // Every caller in this class passes Transparent, so they all get 32bpp ARGB output
            // that can hold the transparent corners.
            if (bkColor == Color.Transparent)
            {
                pf = PixelFormat.Format32bppArgb;
            }
            else
            {
                pf = bmp.PixelFormat;
            }

            Bitmap tmp = new Bitmap(w, h, pf);
            Graphics g = Graphics.FromImage(tmp);
            g.Clear(bkColor);
            g.DrawImageUnscaled(bmp, 1, 1);
            g.Dispose();

            // The rotated bounds of the padded rectangle give the smallest canvas that holds the
            // whole rotated image. Their size is truncated to int.
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new RectangleF(0f, 0f, w, h));
            Matrix mtrx = new Matrix();
            mtrx.Rotate(angle);
            RectangleF rct = path.GetBounds(mtrx);

            Bitmap dst = new Bitmap((int)rct.Width, (int)rct.Height, pf);
            g = Graphics.FromImage(dst);
            g.Clear(bkColor);
            // Translating by minus the bounds' origin before rotating moves the rotated image,
            // which would otherwise fall at negative coordinates, into the visible canvas.
            g.TranslateTransform(-rct.X, -rct.Y);
            g.RotateTransform(angle);
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.DrawImageUnscaled(tmp, 0, 0);
            g.Dispose();

            tmp.Dispose();
            return dst;
        }
 
        //将图片伸缩至指定大小
        public static Bitmap KiResizeImage(Bitmap bmp, int newW, int newH, int Mode)
        {
            // Draws the whole source into a newW×newH bitmap without keeping the aspect ratio. Any
            // exception, such as a zero or negative size, gives null.
            try
            {
                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);
                // 插值算法的质量
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }

        //放大
        private void Bigger()
        {
            // Each click grows the box by 20% while its width is below twice the image width. For
            // a 1000-pixel image, 1900 becomes 2280 and then the growth stops, so the box never
            // exceeds 2.4 times the image width.
            if (pictureBox1.Image != null)
            {
                if (pictureBox1.Width < pictureBox1.Image.Width * 2)
                {
                    pictureBox1.Width = Convert.ToInt32(pictureBox1.Width * 1.2);
                    pictureBox1.Height = Convert.ToInt32(pictureBox1.Height * 1.2);
                }
            }
            else
            {
                MessageBox.Show("请打开一张图片", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        //设置图片适合显示大小
        private void BestSize(int ipnlW, int ipnlH, int iImgW, int iImgH, ref int iBsetW, ref int iBestH)
        {
            // Only an image larger than the panel in either direction is shrunk; smaller images
            // keep their natural size. The fit follows the side that limits the image (the image
            // relatively taller than the panel fits the height) with integer division. Example: a
            // 659×393 panel and a 2480×3508 image give 277×393.
            if (iImgH > ipnlH || iImgW > ipnlW)
            {
                // The cross-multiplied form compares the two aspect ratios without fractions. On a
                // tie the height rule is used.
                if (iImgW * ipnlH <= iImgH * ipnlW)
                {
                    iBestH = ipnlH;
                    iBsetW = ipnlH * iImgW / iImgH;
                }
                else
                {
                    iBsetW = ipnlW;
                    iBestH = (ipnlW * iImgH) / iImgW;
                }
            }
            else
            {
                iBestH = iImgH;
                iBsetW = iImgW;
            }
        }

        //图片定位
        private void ImgLocation()
        {
            // Sizes the box, unless m_bReSize is set, then centres it in pnlMain.
            if (pictureBox1.Image != null)
            {
                if (!m_bReSize)
                {
                    // These starting values do not matter, because BestSize assigns both outputs
                    // in every branch.
                    int iPicWidth = pnlMain.Width;
                    int iPicHeight = pnlMain.Height;

                    BestSize(pnlMain.Width, pnlMain.Height, pictureBox1.Image.Width,
                        pictureBox1.Image.Height, ref iPicWidth, ref iPicHeight);

                    pictureBox1.Height = iPicHeight;
                    pictureBox1.Width = iPicWidth;
                }
            }

            if (pictureBox1.Image != null)
            {
                // Half the spare room on each axis centres the box. Example: a 659 panel and a 277
                // box give 191.
                int iLocationLeft = (pnlMain.Width - pictureBox1.Width) / 2;

                int iLocationTop = (pnlMain.Height - pictureBox1.Height) / 2;

                // A box larger than the panel is clamped to 0, so its top-left corner stays
                // reachable by scrolling.
                iLocationLeft = iLocationLeft < 0 ? 0 : iLocationLeft;
                iLocationTop = iLocationTop < 0 ? 0 : iLocationTop;

                // The config value "是" pins the image to the left edge with a 2-pixel margin; any
                // other value keeps it centred.
                string strPicPostion = CommFun.GetNodeValue("//图片靠左显示", "");
                if (strPicPostion.Equals("是"))
                {
                    iLocationLeft = 2;
                }
                pictureBox1.Location = new Point(iLocationLeft, iLocationTop);
                //将滚动条定位到左上角
                pnlMain.AutoScrollPosition = new Point(0, 0);
            }
        }

        //自动计算打印缩放比例，使图片适合A4纸张大小以便打印 
        private void AutoSetImageScale()
        {
            // Fits the print image to A4 (210×297 mm) measured in screen pixels. At 96 DPI that is
            // about 793.7×1122.5, and a 2480×3508 image gets 32% for both sides.
            int realWidth = 210;
            int realHeighth = 297;

            double picWidth = MillimeterToPixel(realWidth);
            double picHeight = MillimeterToPixel(realHeighth);
            if (pictureBox1.Image == null) return;

            // This starts as the displayed image itself. A landscape image is replaced by a
            // rotated copy, so the print image ends up portrait.
            m_PrintImage = pictureBox1.Image as Bitmap;

            int imgWidth = m_PrintImage.Width;
            int imgHeight = m_PrintImage.Height;
            // TurnLeft adds KiRotate's padding, so a 3000×2000 image becomes a 2002×3002 bitmap.
            // The swapped pair keeps the unpadded 2000×3000.
            if (imgWidth > imgHeight)
            {
                m_PrintImage = TurnLeft();
                int temp = imgWidth;
                imgWidth = imgHeight;
                imgHeight = temp;
            }

            // If the width already equals the A4 pixel width exactly, the previous percentages are
            // kept.
            if (imgWidth == picWidth) return;
            int iWidthScale = 0;
            int iHeightScale = 0;

            // Rounded percentages for each side. The smaller one is stored in both fields so the
            // aspect ratio is kept and the image fits A4 on both axes.
            double dScaleTempWidth = picWidth / imgWidth * 100;

            int.TryParse(Math.Round(dScaleTempWidth, 0).ToString(), out iWidthScale);
            double dScaleTempHeight = picHeight / imgHeight * 100;
            int.TryParse(Math.Round(dScaleTempHeight, 0).ToString(), out iHeightScale);

            m_Width = iWidthScale < iHeightScale ? iWidthScale : iHeightScale;
            m_Height = iWidthScale < iHeightScale ? iWidthScale : iHeightScale;
        }

        //缩小
        private void Smaller()
        {
            // Each click shrinks the box by 20% only while it is taller than the panel. Example:
            // with a 393 panel, 500 becomes 417, then 347, then it stops, so the box never shrinks
            // below one step under the panel height.
            if (pictureBox1.Image != null)
            {
                if (pictureBox1.Height > pnlMain.Height)
                {
                    pictureBox1.Width = Convert.ToInt32(pictureBox1.Width / 1.2);
                    pictureBox1.Height = Convert.ToInt32(pictureBox1.Height / 1.2);
                }
            }
            else
            {
                MessageBox.Show("请打开一张图片", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //向右旋转
        private void ToRight()
        {
            // The copy is what gets rotated. The old displayed image is disposed unless
            // m_PrintImage still refers to it.
            if (pictureBox1.Image != null)
            {
                Bitmap bt = new Bitmap(pictureBox1.Image);
                Image old = pictureBox1.Image;
                pictureBox1.Image = KiRotate(bt, 90, Color.Transparent);
                bt.Dispose();
                if (old != m_PrintImage) old.Dispose(); //打印仍用旋转前的图片
            }
            else
            {
                MessageBox.Show("请打开一张图片", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //向左旋转
        private void ToLeft()
        {
            if (pictureBox1.Image != null)
            {
                Bitmap bt = new Bitmap(pictureBox1.Image);
                Image old = pictureBox1.Image;
                pictureBox1.Image = KiRotate(bt, -90, Color.Transparent);
                bt.Dispose();
                if (old != m_PrintImage) old.Dispose(); //打印仍用旋转前的图片
            }
            else
            {
                MessageBox.Show("请打开一张图片", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns a new rotated copy and leaves the displayed image untouched. The caller owns the
        /// result.
        /// </summary>
        private Bitmap TurnLeft()
        {
            if (pictureBox1.Image != null)
            {
                using (Bitmap bt = new Bitmap(pictureBox1.Image))
                    return KiRotate(bt, -90, Color.Transparent);
            }
            else
            {
                MessageBox.Show("请打开一张图片", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Every resize reapplies the permissions and refits the image to the panel, which discards
        /// any zoom.
        /// </summary>
        private void ImageControl_Resize(object sender, EventArgs e)
        {
            SetBtnVisible();
            ImgLocation();
            // Removing before adding keeps exactly one wheel subscription, however many resizes
            // happen.
            pictureBox1.MouseWheel -= new MouseEventHandler(pictureBox1_MouseWheel);
            pictureBox1.MouseWheel += new MouseEventHandler(pictureBox1_MouseWheel);
        }

        //设置范围
        private void SetPicRange()
        {
            // Reads FileCenterManage.xml from the assembly's folder; the path climbs from the
            // assembly file to its directory. An empty or missing node leaves its field unchanged,
            // and any exception, such as a missing file, leaves all four unchanged.
            try
            {
                string strPath = Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strPath);

                string strVal1 = CommFun.GetNodeValue(xmlDoc, "//图片打印范围", "起点X");
                if (!string.IsNullOrEmpty(strVal1))
                {
                    // A failed parse sets the field to 0, which the next check turns into the
                    // default. So "abc" gives X=20, and likewise 20 for Y and 100 for height and
                    // width.
                    int.TryParse(strVal1, out m_StartPointX);
                    if (m_StartPointX == 0)
                    {
                        m_StartPointX = 20;
                    }
                }

                strVal1 = CommFun.GetNodeValue(xmlDoc, "//图片打印范围", "起点Y");
                if (!string.IsNullOrEmpty(strVal1))
                {
                    int.TryParse(strVal1, out m_StartPointY);
                    if (m_StartPointY == 0)
                    {
                        m_StartPointY = 20;
                    }
                }

                strVal1 = CommFun.GetNodeValue(xmlDoc, "//图片打印范围", "高度");
                if (!string.IsNullOrEmpty(strVal1))
                {
                    int.TryParse(strVal1, out m_Height);
                    if (m_Height == 0)
                    {
                        m_Height = 100;
                    }
                }

                strVal1 = CommFun.GetNodeValue(xmlDoc, "//图片打印范围", "宽度");
                if (!string.IsNullOrEmpty(strVal1))
                {
                    int.TryParse(strVal1, out m_Width);
                    if (m_Width == 0)
                    {
                        m_Width = 100;
                    }
                }
            }
            catch
            {
            }

        }

        #region 工具栏按钮

        /// <summary>
        /// The scroll position is reset first so that ImgLocation's clamped location is measured
        /// from the panel's origin. m_bReSize keeps the enlarged size through the re-centring.
        /// </summary>
        private void tsbtnBig_Click(object sender, EventArgs e)
        {
            m_bReSize = true;
            pnlMain.AutoScrollPosition = new Point(0, 0);
            Bigger();
            ImgLocation();
            m_bReSize = false;
        }

        private void tsBtnSmall_Click(object sender, EventArgs e)
        {
            m_bReSize = true;
            //将滚动条定位到左上角
            pnlMain.AutoScrollPosition = new Point(0, 0);
            Smaller();
            ImgLocation();
            m_bReSize = false;
        }

        /// <summary>
        /// ImgLocation runs without m_bReSize, so after rotating the box is refitted to the panel
        /// and any zoom is lost.
        /// </summary>
        private void tsbtnRight_Click(object sender, EventArgs e)
        {
            ToRight();
            ImgLocation();
        }

        private void tsBtnLeft_Click(object sender, EventArgs e)
        {
            ToLeft();
            ImgLocation();
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Tag is non-null only after a successful OpenFile. The reload reads m_File, which
            // after a crop is the cropped file.
            if (pictureBox1.Tag != null)
            {
                OpenFile();
            }
        }
        #endregion

        #region 单位换算

        /// <summary>
        /// Indexes 4 (HORZSIZE) and 8 (HORZRES) are the GDI device-caps for the screen width in
        /// millimetres and in pixels.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        private static extern int GetDeviceCaps(IntPtr hdc, int Index);
        /// <summary>
        /// 毫米转换成像素
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public static double MillimetersToPixelsWidth(double length)
        {
            // A throwaway Panel supplies a window handle, so a screen Graphics can be had without
            // this control's own handle.
            using (Panel pan1 = new Panel())
            using (Graphics graph1 = Graphics.FromHwnd(pan1.Handle))
            {
                // The device context must be released before the Graphics is disposed or used
                // again.
                IntPtr graphNew = graph1.GetHdc();
                const int HORZSIZE = 4;
                const int HORZRES = 8;
                int mmWidth = GetDeviceCaps(graphNew, HORZSIZE);  //屏幕宽度（毫米）
                int pixelWidth = GetDeviceCaps(graphNew, HORZRES);  //水平像素数
                graph1.ReleaseHdc(graphNew);
                // Example: 1920 pixels over 508 mm gives 3.78 px/mm, so 210 mm is about 793.7
                // pixels. A reported width of 0 gives positive infinity, not an exception.
                return ((double)pixelWidth / (double)mmWidth) * length;       //像素=像素数/毫米宽度*毫米
            }
        }

        /// <summary>
        /// 毫米转像素
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public static double MillimeterToPixel(double length)
        {
            // Uses the logical DPI instead of the physical size. At 96 DPI, 210 mm gives
            // 96/25.4×210 ≈ 793.7.
            using (Panel pan1 = new Panel())
            using (Graphics graph1 = Graphics.FromHwnd(pan1.Handle))
                return (graph1.DpiX / millimetersPerInch) * length;
        }

        //换算单位
        private const double millimetersPerInch = 25.4;
        #endregion

        /// <summary>
        /// On OK the box is stretched to A4 in screen pixels. StretchImage fills it without keeping
        /// the image's aspect ratio, and that mode stays set afterwards.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("自动调整图片大写为A4纸大小，是否继续？", "提示", MessageBoxButtons.OKCancel);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                int realWidth = 210;
                int realHeighth = 297;

                double picWidth = MillimetersToPixelsWidth(realWidth);
                double picHeight = MillimetersToPixelsWidth(realHeighth);
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox1.Width = (int)Math.Floor(picWidth);
                pictureBox1.Height = (int)Math.Floor(picHeight);
                m_bReSize = true; //保持A4尺寸，只重新定位
                ImgLocation();
                m_bReSize = false;
            }
        }

        /// <summary>
        /// The range is reread for every page, so config edits apply without reopening the file.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            SetPicRange();
            // The size uses integer arithmetic, so 2480×32/100 prints 793 units wide in the print
            // graphics' units.
            e.Graphics.DrawImage(m_PrintImage, new Rectangle(m_StartPointX, m_StartPointY, m_PrintImage.Width * m_Width / 100, m_PrintImage.Height * m_Height / 100));
        }

        //打印预览
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Building the watermark copy first makes the preview show exactly what will be
            // printed.
            GetWaterMarkImage();
            PrintPreviewDialog previewDlg = new PrintPreviewDialog();
            previewDlg.Document = printDocument1;
            PrintController controller = printDocument1.PrintController; //Mono的预览不还原打印控制器，预览后无法打印
            previewDlg.ShowDialog();
            printDocument1.PrintController = controller;
            previewDlg.Dispose();
        }

        //剪裁图片
        private void toolbtnCut_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero-sized rectangle means no drag has been painted since the control was
                // created.
                if (rectangle.Width == 0 || rectangle.Height == 0)
                {
                    MessageBox.Show("请选择矩形区域再剪裁图片。");
                    return;
                }

                // The hard cast throws if Tag holds another type; the outer catch reports that.
                FileNode parentNode = (FileNode)m_parentTreeNode.Tag;
                if (parentNode == null)
                {
                    MessageBox.Show("该图片所在文件夹未上传。");
                    return;
                }

                //本地剪裁 因为剪裁结果多副本都是一样的
                string localPath = Assembly.GetExecutingAssembly().Location + "\\..\\temp";
                // The temp folder sits beside the assembly, and the cut file is named after the
                // source plus "_Cut", with any earlier copy deleted first.
                if (!Directory.Exists(localPath))
                {
                    Directory.CreateDirectory(localPath);
                }

                //缓存剪裁文件
                string filePath = Path.GetFullPath(Assembly.GetExecutingAssembly().Location + "\\..\\temp\\" +
                                  Path.GetFileNameWithoutExtension(m_File) + "_Cut" +
                                  Path.GetExtension(m_File));
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                // The crop is passed as fractions of the displayed box, so zoom does not matter.
                // Example: a (100,75,200,150) selection on a 400×300 box gives x 0.25, y 0.25,
                // width 0.5, height 0.5.
                double widthScale = (double)rectangle.Width / (double)pictureBox1.Width;
                double heightScale = (double)rectangle.Height / (double)pictureBox1.Height;

                double xScale = (double)rectangle.X / (double)pictureBox1.Width;
                double yScale = (double)rectangle.Y / (double)pictureBox1.Height;

                //最终剪裁的文件
                if (ImageOperator.CutForCustom(pictureBox1.Image, filePath, widthScale, heightScale, xScale, yScale))
                {
                    // From here on, refresh, download and watermarking all act on the cropped
                    // file.
                    m_File = filePath;
                    OpenFile();
                    // A node whose Tag is a string or null has no server record, so the crop stays
                    // local.
                    if (m_ReadTreeNode.Tag is string || m_ReadTreeNode.Tag == null)
                    {
                        MessageBox.Show("剪裁完成");
                        return;
                    }

                    Thread.Sleep(500);
                    FileNode newNode = null;
                    // SystemType 0 uploads with an empty model name; the other system passes the
                    // folder's modelName.
                    if (m_GlobalVals.SystemType == 0)
                    {
                        newNode = FileCenterUtil.UploadFileEx(m_GlobalVals.FileCenterUrl, parentNode.id, "", m_File,
                                false, false, m_GlobalVals.SLBH, m_GlobalVals.ProID, m_GlobalVals.SystemType);
                    }
                    else
                    {
                        newNode = FileCenterUtil.UploadFileEx(m_GlobalVals.FileCenterUrl, parentNode.id, parentNode.modelName ,m_File,
                                        false, false, m_GlobalVals.SLBH, m_GlobalVals.ProID, m_GlobalVals.SystemType);
                    }
                    
                    // Uploading before deleting means a failed upload leaves the original file on
                    // the server.
                    if (newNode == null)
                    {
                        MessageBox.Show("剪裁图片上传失败。");
                        return;
                    }

                    //删除旧文件
                    FileNode oldNode = m_ReadTreeNode.Tag as FileNode ;
                    // The old record is deleted by id using the call that matches the system type.
                    if(m_GlobalVals.SystemType == 0)
                    {
                        FileCenterUtil.DelFile(m_GlobalVals.FileCenterUrl, oldNode.id);
                    }
                    else
                    {
                        FileCenterUtil.DeleteFileEx(m_GlobalVals.FileCenterUrl, oldNode.id);
                    }
                    
                    m_WriteTreeNode.Tag = newNode;
                    m_WriteTreeNode.Text = newNode.name;
                    this.Parent.Text = newNode.name;//打开的标签随新名称，上一张/下一张按标签名称查找
                    oldNode.id = newNode.id;//文件夹的文件列表与打开的副本节点引用旧记录，上一张/下一张按新名称查找
                    oldNode.name = newNode.name;
                    MessageBox.Show("剪裁完成");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("剪裁图片异常：{0}", ex.Message));
            }
        }

        /// <summary>
        /// Wheel events go to the focused control, so focusing on hover lets pictureBox1_MouseWheel
        /// fire.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Focus();
        }

        /// <summary>
        /// Each wheel event changes both sides by 50 pixels whatever its delta, so 400×300 becomes
        /// 450×350. The box is re-centred on the whole control rather than on pnlMain.
        /// </summary>
        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                pictureBox1.Size = new Size((pictureBox1.Width + 50), (pictureBox1.Height + 50));
            }
            else
            {
                pictureBox1.Size = new Size((pictureBox1.Width - 50), (pictureBox1.Height - 50));
            }
            pictureBox1.Location = new Point(((this.Width - pictureBox1.Width) / 2), ((this.Height - pictureBox1.Height) / 2));
        }

        /// <summary>
        /// In selection mode a press starts a rectangle at the cursor. Since mouse up clears
        /// m_DrawStart, the cancel branch runs only if a mouse up was missed.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_ChooseRectangle)
            {
                if (m_DrawStart)
                {
                    m_DrawStart = false;
                }
                else
                {
                    m_DrawStart = true;
                    pointStart = e.Location;
                }
            }
            else
            {
                //当移动按钮为左键时
                if (e.Button == MouseButtons.Left)
                {
                    // Screen coordinates are used because the box itself moves during the drag,
                    // which would shift any client coordinates.
                    mouseDownPoint.X = Cursor.Position.X;
                    mouseDownPoint.Y = Cursor.Position.Y;
                    //当按下鼠标左键时，表示可以移动图片
                    isSelected = true;
                }
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_ChooseRectangle)
            {
                if (m_DrawStart)
                {
                    pointContinue = e.Location;
                    // The picture box is refreshed itself: Mono's Refresh repaints only direct children, and
                    // the picture box lies inside pnlMain. Its paint draws the live rectangle.
                    pictureBox1.Refresh();
                }
            }
            else
            {
                if (isSelected)
                {
                    //鼠标移动后图片的新位置
                    pictureBox1.Left = pictureBox1.Left + (Cursor.Position.X - mouseDownPoint.X);
                    // Moving by the screen delta and then resetting the anchor applies each step
                    // only once.
                    pictureBox1.Top = pictureBox1.Top + (Cursor.Position.Y - mouseDownPoint.Y);
                    //新的鼠标位置
                    mouseDownPoint.X = Cursor.Position.X;
                    mouseDownPoint.Y = Cursor.Position.Y;
                    this.Cursor = Cursors.Hand;
                }
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Selection mode stores the finished rectangle and ends the drag; otherwise the image
            // drag and the hand cursor end.
            if (m_ChooseRectangle)
            {
                if (m_DrawStart)
                {
                    if (!dicPoints.Keys.Contains(pointStart))
                    {
                        dicPoints.Add(pointStart, pointContinue);
                    }
                }
                m_DrawStart = false;
            }
            else
            {
                isSelected = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the id of the open file's record (its parentId) and the current file name;
        /// ShowPreviousFile decides which file comes before. A local file's string Tag fails the
        /// cast and shows as an error.
        /// </summary>
        private void toolbtnPre_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // After a crop, m_File names the cropped file, which matches the renamed record.
                FileNode parentNode = (FileNode)m_ReadTreeNode.Tag;
                m_ShowFileOperator.ShowPreviousFile(parentNode.parentId, Path.GetFileName(m_File));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("查看异常：{0}", ex.Message));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void toolbtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                FileNode parentNode = (FileNode)m_ReadTreeNode.Tag;
                m_ShowFileOperator.ShowNextFile(parentNode.parentId, Path.GetFileName(m_File));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("查看异常：{0}", ex.Message));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Does nothing until an image has loaded. The copy overwrites the target and is taken from
        /// m_File, so after a crop it saves the cropped file.
        /// </summary>
        private void tsBtnDownload_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null || pictureBox1.Tag == null)
                return;

            string stype = Path.GetExtension(m_File);
            // The filter follows the file's extension. ".jpg" gives "图片文件|*.jpg", and a name with
            // no extension gives "*.*".
            stype = string.IsNullOrEmpty(stype) ? ".*" : stype;
            saveFileDialog1.Title = "导出文件保存路径";
            saveFileDialog1.Filter = "图片文件|*" + stype;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string savePath = saveFileDialog1.FileName;
                try
                {
                    File.Copy(m_File, savePath, true);
                    MessageBox.Show("下载完成。");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("下载异常：{0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// 获取水印参数
        /// </summary>
        /// <returns></returns>
        private WaterMarkParams GetWaterMarkParam()
        {
            // Each value has a config default. An unparseable angle becomes 0 and an unparseable
            // size 60, and bold or italic is on only for the exact value "是". Any exception gives
            // null.
            try
            {
                string strPosition = CommFun.GetNodeValue("//打印图片时添加水印", "水印位置", "图片中央");
                string familyName = CommFun.GetNodeValue("//打印图片时添加水印", "字体", "微软雅黑");
                string emSize = CommFun.GetNodeValue("//打印图片时添加水印", "大小", "60");
                string bold = CommFun.GetNodeValue("//打印图片时添加水印", "粗体", "是");
                string italic = CommFun.GetNodeValue("//打印图片时添加水印", "斜体", "否");
                string rotateAngle = CommFun.GetNodeValue("//打印图片时添加水印", "旋转角度", "0");

                int iRotateAngle = 0;
                int iemSize = 0;
                if (!int.TryParse(rotateAngle, out iRotateAngle))
                {
                    iRotateAngle = 0;
                }
                if (!int.TryParse(emSize, out iemSize))
                {
                    iemSize = 60;
                }

                WaterMarkParams param = new WaterMarkParams()
                {
                    Content = m_GlobalVals.WaterMarkContent,
                    RotateAngle = iRotateAngle,
                    Position = strPosition,
                    familyName = familyName,
                    emSize = iemSize,
                    Bold = bold.Equals("是"),
                    Italic = italic.Equals("是")
                };
                return param;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing unless the config value is "是" and the watermark text is set. Errors are
        /// logged, not shown, and leave m_PrintImage as it was.
        /// </summary>
        private void GetWaterMarkImage()
        {
            try
            {
                if (!CommFun.GetNodeValue("//打印图片时添加水印", "").Equals("是") || string.IsNullOrEmpty(m_GlobalVals.WaterMarkContent))
                {
                    return;
                }

                WaterMarkParams param = GetWaterMarkParam();
                // The watermarked file is written beside the source as its name plus "_WaterMark".
                string waterMarkFile = Path.GetFullPath(Path.GetDirectoryName(m_File) + "\\" +
                                       Path.GetFileNameWithoutExtension(m_File) + "_WaterMark" + Path.GetExtension(m_File));
                // The watermark image is copied and its file released at once, so a file left by an
                // earlier print or session can always be deleted.
                if (File.Exists(waterMarkFile))
                {
                    File.Delete(waterMarkFile);
                }

                // The watermark is built from the file, so the copy keeps the file's own
                // orientation rather than the portrait turn from AutoSetImageScale; PrintFile's
                // orientation check then follows its shape.
                if (WaterMarkHelper.AddWaterMark(m_File, waterMarkFile, param))
                {
                    using (Image waterMark = Image.FromFile(waterMarkFile))
                    {
                        if (m_PrintImage != pictureBox1.Image) m_PrintImage.Dispose(); //释放上次的打印图片（显示中的图片不释放）
                        m_PrintImage = new Bitmap(waterMark);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("添加水印异常：{0}", ex.Message));
            }
        }

        //打印
        public override void PrintFile(string FilePath, bool ShowDlg)
        {
            // FilePath is used only for the document name; the page draws m_PrintImage.
            printDocument1.DocumentName = "文件中心-" + Path.GetFileName(FilePath);
            PrintDialog dlg = new PrintDialog();
            dlg.Document = printDocument1;
            PrintController controller = printDocument1.PrintController; //Mono的打印对话框确定后留下自己的打印控制器，打印后还原

            bool bLandscape = m_PrintImage != null && m_PrintImage.Width > m_PrintImage.Height; //按实际打印的图片（宽图已转为竖向）定方向
            printDocument1.DefaultPageSettings.Landscape = bLandscape;

            // With ShowDlg false, printing starts at once on the current printer. Cancelling the
            // dialog returns before anything prints.
            if (ShowDlg)
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
            }
            
            try
            {
                printDocument1.Print();
            }
            catch (Exception ex)
            {
                // On a print failure the error is shown and the controller is told the job has
                // ended.
                MessageBox.Show(string.Format("打印异常：{0}", ex.Message));
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
            // The saved controller is restored after both success and failure.
            printDocument1.PrintController = controller;
        }

        /// <summary>
        /// The watermark copy is prepared before the dialog, so what prints matches the preview.
        /// </summary>
        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            GetWaterMarkImage();
            PrintFile(m_File, true);
        }

        /// <summary>
        /// A new pen is created and disposed on every paint. The live rectangle is drawn first,
        /// then every stored one.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.LimeGreen);
            pen.Width = 2.0F;

            if (m_DrawStart)
            {
                Graphics graphics = e.Graphics;
                graphics.DrawRectangle(pen, pointStart.X, pointStart.Y, pointContinue.X - pointStart.X, pointContinue.Y - pointStart.Y);
                // The rectangle being dragged becomes the crop area, in whichever direction it is
                // dragged. It keeps the last drawn selection after release.
                rectangle = Rectangle.FromLTRB(Math.Min(pointStart.X, pointContinue.X), Math.Min(pointStart.Y, pointContinue.Y),
                    Math.Max(pointStart.X, pointContinue.X), Math.Max(pointStart.Y, pointContinue.Y));
            }

            // Stored rectangles are redrawn on every paint, since the picture box does not keep
            // anything drawn on it.
            foreach (var point in dicPoints)
            {
                Point start = point.Key;
                Point end = point.Value;
                e.Graphics.DrawRectangle(pen, start.X, start.Y, end.X - start.X, end.Y - start.Y);
            }

            pen.Dispose();
        }

        /// <summary>
        /// The mode flag and the check mark flip together and both start off, so the menu always
        /// shows the current mode. While the mode is on, left-drag panning is disabled.
        /// </summary>
        private void tsmiChooseRectangle_Click(object sender, EventArgs e)
        {
            m_ChooseRectangle = !m_ChooseRectangle;
            tsmiChooseRectangle.Checked = !tsmiChooseRectangle.Checked;
        }
    }
}
