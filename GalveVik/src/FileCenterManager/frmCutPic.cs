/*
 * Lets the user drag a rectangle over a photo to choose the part to keep, then writes that part to
 * a sibling "_Cut" file. Setting PicFile loads an in-memory bitmap and clears any selection. The
 * Paint handler scales that bitmap to fit the picture box, centres it, and draws either the live
 * drag rectangle or the committed selection. The mouse handlers track the drag in picture-box
 * coordinates, and MouseUp clips the result to the image area. Confirming turns the selection into
 * fractions of the displayed image, passes them to ImageOperator.CutForCustom, and on success
 * repoints PicFile at the new file and returns OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalveVik.GxFrameActiveX.FileCenterManager;

namespace FileCenterManager
{
    /// <summary>
    /// 拍照图片剪裁：鼠标框选需要保留的区域
    /// </summary>
    public partial class frmCutPic : Form
    {
        private string m_PicFile = string.Empty;//图片文件，确定后为剪裁后的文件
        /// <summary>
        /// Holds a Bitmap copied from the loaded file; the image returned by Image.FromFile is
        /// disposed straight away, so the file on disk is not kept open.
        /// </summary>
        private Image m_Image = null;//显示的图片（内存副本，不占用文件）
        private Rectangle m_ImageRect = Rectangle.Empty;//图片在画板中的显示区域
        /// <summary>
        /// True only between a left-button MouseDown and the next MouseUp; Paint and MouseMove use
        /// it to tell a live drag from a finished selection.
        /// </summary>
        private bool m_DrawStart = false;//是否正在框选
        /// <summary>
        /// Drag start and end points, both in picture-box client coordinates rather than image
        /// pixels.
        /// </summary>
        private Point m_PointStart;
        private Point m_PointEnd;
        /// <summary>
        /// Already clipped to the displayed image area by MouseUp; an empty rectangle means nothing
        /// is selected.
        /// </summary>
        private Rectangle m_Rectangle = Rectangle.Empty;//框选的区域（画板坐标）

        /// <summary>
        /// 图片文件：打开前设为拍照的图片，确定后为剪裁后图片的路径
        /// </summary>
        public string PicFile
        {
            get { return m_PicFile; }
            set
            {
                // The previous bitmap is disposed and the selection cleared before loading. If
                // loading fails, m_Image stays null, so Paint draws nothing and confirming only
                // shows the hint.
                m_PicFile = value;
                if (m_Image != null)
                {
                    m_Image.Dispose();
                    m_Image = null;
                }
                m_Rectangle = Rectangle.Empty;
                try
                {
                    using (Image img = Image.FromFile(m_PicFile))
                    {
                        m_Image = new Bitmap(img);
                    }
                }
                catch (Exception ex)
                {
                    lblTip.Text = string.Format("打开图片异常：{0}", ex.Message);
                }
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmCutPic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 图片按比例缩放后居中显示的区域
        /// </summary>
        private Rectangle GetImageRectangle()
        {
            if (m_Image == null || pictureBox1.Width <= 0 || pictureBox1.Height <= 0)
            {
                return Rectangle.Empty;
            }
            // The smaller of the two ratios makes the whole image fit. For example, a 400x300 box
            // and a 1600x900 image give ratios 0.25 and 0.333, so the scale is 0.25, the size is
            // 400x225 and the offset is (0, 37), since (300-225)/2 = 37 with integer division.
            double dScale = Math.Min((double)pictureBox1.Width / m_Image.Width, (double)pictureBox1.Height / m_Image.Height);
            int iWidth = (int)(m_Image.Width * dScale);
            int iHeight = (int)(m_Image.Height * dScale);
            return new Rectangle((pictureBox1.Width - iWidth) / 2, (pictureBox1.Height - iHeight) / 2, iWidth, iHeight);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (m_Image == null)
            {
                return;
            }
            m_ImageRect = GetImageRectangle();
            e.Graphics.DrawImage(m_Image, m_ImageRect);
            // During a drag, the raw rectangle is drawn and may run outside the image; after
            // release, the clipped selection is drawn instead.
            Rectangle rect = m_DrawStart ? GetRectangle(m_PointStart, m_PointEnd) : m_Rectangle;
            if (rect.Width > 0 && rect.Height > 0)
            {
                using (Pen pen = new Pen(Color.LimeGreen, 2.0F))
                {
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }

        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            //画板大小改变后图片的显示区域随之改变，原框选区域作废
            m_Rectangle = Rectangle.Empty;
            pictureBox1.Invalidate();
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a selection; other buttons leave the current state
            // untouched.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            m_DrawStart = true;
            m_PointStart = e.Location;
            m_PointEnd = e.Location;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_DrawStart)
            {
                m_PointEnd = e.Location;
                pictureBox1.Invalidate();
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_DrawStart)
            {
                m_PointEnd = e.Location;
                // If the drag lies wholly outside the image, Intersect yields an empty rectangle,
                // and confirming then refuses with the hint.
                m_DrawStart = false;
                //只保留图片范围内的部分
                m_Rectangle = Rectangle.Intersect(GetRectangle(m_PointStart, m_PointEnd), GetImageRectangle());
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// 两点构成的矩形（任意拖动方向）
        /// </summary>
        private static Rectangle GetRectangle(Point p1, Point p2)
        {
            // Normalises any drag direction: for example, (50,80) and (10,20) give X 10, Y 20,
            // width 40 and height 60.
            return new Rectangle(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y));
        }

        /// <summary>
        /// 确认：剪裁框选区域，保存为“原文件名_Cut”
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            // The display rectangle is computed again for the current box size rather than read
            // from m_ImageRect, so it matches the frame in which the selection was made.
            Rectangle imageRect = GetImageRectangle();
            if (m_Image == null || m_Rectangle.Width <= 0 || m_Rectangle.Height <= 0 || imageRect.Width <= 0 || imageRect.Height <= 0)
            {
                lblTip.Text = "请先按住鼠标左键拖动，框选需要保留的区域。";
                return;
            }
            //框选区域换算为图片宽高的比例
            double xScale = (double)(m_Rectangle.X - imageRect.X) / imageRect.Width;
            // Worked example: image area (0,37,400,225) and selection (100,87,200,100) give x
            // 0.25, y 50/225 ≈ 0.222, width 0.5 and height 100/225 ≈ 0.444, independent of the
            // image's pixel size.
            double yScale = (double)(m_Rectangle.Y - imageRect.Y) / imageRect.Height;
            double widthScale = (double)m_Rectangle.Width / imageRect.Width;
            double heightScale = (double)m_Rectangle.Height / imageRect.Height;

            // For example, photo.jpg in a folder becomes photo_Cut.jpg in the same folder, keeping
            // the original extension.
            string sCutFile = Path.Combine(Path.GetDirectoryName(m_PicFile), Path.GetFileNameWithoutExtension(m_PicFile) + "_Cut" + Path.GetExtension(m_PicFile));
            if (!ImageOperator.CutForCustom(m_Image, sCutFile, widthScale, heightScale, xScale, yScale))
            {
                lblTip.Text = "剪裁图片失败，请重新框选。";
                return;
            }
            // The field is assigned directly rather than through the PicFile setter, so the
            // cropped file is not reloaded into the form; the caller reads the new path from
            // PicFile.
            m_PicFile = sCutFile;
            this.DialogResult = DialogResult.OK;
        }

        private void frmCutPic_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_Image != null)
            {
                // Releases the in-memory bitmap when the dialog closes, whatever its result.
                m_Image.Dispose();
                m_Image = null;
            }
        }
    }
}
