/*
 * Displays a multi-page TIFF inside a FileControl host. OpenFile creates a TiffManager that
 * supplies the pages shown on screen, and the page is drawn in a zoom-mode picture box sized to
 * fit pnlMain. The page buttons, the page text box and the resize handler all work through m_Tif's
 * zero-based CurrentPage and then call TextReRead to resync the page bar, so OpenFile must run
 * before any of them. The zoom handlers set the box size directly and raise m_bReSize so that
 * ImgLocation only recentres it. Printing and preview share printDocument1: PrintFile or the
 * preview handler loads m_Image and sets a one-based range in m_CurrentPage, m_FromPage and
 * m_PageCount, PrintPage walks that range drawing pages fetched from m_Tif, and EndPrint releases
 * m_Image.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// Shows one TIFF page at a time with zoom, a page jump, save-as, splitting and printing. m_Tif
    /// drives the screen, and m_Image is loaded separately for printing.
    /// </summary>
    public class TiffControl : FileControl
    {
        /// <summary>
        /// Set by PrintFile or the preview handler, and holds the file open while set. It is
        /// released by EndPrint, by a cancelled print dialog or by CloseFile, each of which nulls
        /// it so a second release is skipped.
        /// </summary>
        private Image m_Image;
        /// <summary>
        /// One-based number of the next page PrintPage will draw. It is separate from
        /// m_Tif.CurrentPage, which is zero-based and drives the screen.
        /// </summary>
        private int m_CurrentPage;
        /// <summary>
        /// Starts as the frame count of m_Image. PrintPage compares m_CurrentPage against it as an
        /// inclusive upper bound.
        /// </summary>
        private int m_PageCount;
        private int m_FromPage = 1;//打印的起始页，每次渲染完回到此页

        /// <summary>
        /// Null until OpenFile runs and again after CloseFile. The page, split and print handlers
        /// dereference it without a null check.
        /// </summary>
        private TiffManager m_Tif = null;

        #region UI控件

        private ToolStrip toolStrip1;
        private ToolStripButton tsBtnRefresh;
        private ToolStripButton tsbtnBig;
        private ToolStripButton tsBtnSmall;
        private ToolStripButton tsBtnSaveAs;
        private ToolStripButton tsBtnPrint;
        private ToolStripLabel tsLblPix;
        /// <summary>
        /// The print preview button. SetBtnVisible shows and hides it together with tsBtnPrint.
        /// </summary>
        private ToolStripButton toolStripButton1;

        private Panel pnlRoot;
        private Panel pnlTool;
        private PictureBox pictureBox1;
        private Button btnNextPage;
        private Button btnPrePage;
        private Label lblPage;
        /// <summary>
        /// The split button, handled by toolStripButton2_Click. SetBtnVisible never changes its
        /// visibility.
        /// </summary>
        private ToolStripButton toolStripButton2;
        /// <summary>
        /// Shared by PrintFile and the preview handler. Its PrintPage and EndPrint handlers read
        /// their state from the m_ fields rather than from event arguments.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Label lblTotalPage;
        /// <summary>
        /// Shows the one-based page number. Pressing Return in it jumps to the page typed.
        /// </summary>
        private TextBox edtCurrentPage;
        /// <summary>
        /// True only inside the zoom click handlers, so any other call to ImgLocation refits the
        /// box to the panel.
        /// </summary>
        private bool m_bReSize = false;
        #endregion

        public TiffControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CanEdit 0 or ReadOnly hides print, preview and save-as. CanEdit -1 is checked
        /// afterwards, so when it applies, CanPrint and CanDownload decide even if ReadOnly is set.
        /// Other values leave visibility unchanged. The split button is never affected.
        /// </summary>
        private void SetBtnVisible()
        {
            if (m_GlobalVals.CanEdit.Equals(0) || m_GlobalVals.ReadOnly)
            {
                tsBtnPrint.Visible = false;
                tsBtnSaveAs.Visible = false;
                toolStripButton1.Visible = false;
            }
            if (m_GlobalVals.CanEdit.Equals(-1))
            {
                tsBtnPrint.Visible = m_GlobalVals.CanPrint;
                toolStripButton1.Visible = m_GlobalVals.CanPrint;
                tsBtnSaveAs.Visible = m_GlobalVals.CanDownload;
            }
        }

        /// <summary>
        /// This also runs on reload. Buttons are updated before the box is sized, and rights are
        /// applied last.
        /// </summary>
        public override void OpenFile()
        {
            if (m_Tif != null) m_Tif.Dispose(); //重新载入时释放上次的文件
            // The old manager is released first, so the new TiffManager is the only one holding
            // the file. The image from its NextPage becomes the displayed page.
            m_Tif = new TiffManager(m_File);
            pictureBox1.Image = m_Tif.NextPage();
            pictureBox1.Tag = m_File;
            pictureBox1.Focus();
            pictureBox1.Select();
            TextReRead();
            ImgLocation();
            SetBtnVisible();
        }

        public override void CloseFile()
        {
            // Each field is nulled after Dispose so that a later CloseFile, OpenFile or EndPrint
            // does not release the same object twice.
            base.CloseFile();
            if (m_Image != null)
            {
                m_Image.Dispose();
                m_Image = null;
            }
            if (m_Tif != null)
            {
                m_Tif.Dispose();
                m_Tif = null;
            }
        }

        /// <summary>
        /// 根据控件尺寸算出最佳尺寸
        /// </summary>
        /// <param name="ipnlW"></param>
        /// <param name="ipnlH"></param>
        /// <param name="iImgW"></param>
        /// <param name="iImgH"></param>
        /// <param name="iBsetW"></param>
        /// <param name="iBestH"></param>
        private void BestSize(int ipnlW, int ipnlH, int iImgW, int iImgH, ref int iBsetW, ref int iBestH)
        {
            // An image that fits the panel keeps its own size and is never enlarged.
            if (iImgH > ipnlH || iImgW > ipnlW)
            {
                // The side that limits the image is fitted: an image relatively taller than the
                // panel fits the height. A panel 800 wide and 400 high fits the height of a
                // 1000x2000 image, which becomes 200x400. Integer division truncates.
                if (iImgW * ipnlH <= iImgH * ipnlW)
                {
                    iBestH = ipnlH;//图片的高等于容器的高
                    iBsetW = ipnlH * iImgW / iImgH;//图片的宽等于：容器高乘（图片宽除图片高）
                }
                else
                {
                    // Otherwise the width is the limit. For a panel 800x400 and an image 2000x500,
                    // 2000*400 = 800000 is greater than 500*800 = 400000, so the width becomes 800
                    // and the height 800*500/2000 = 200.
                    iBsetW = ipnlW;
                    iBestH = ipnlW * iImgH / iImgW;
                }
            }
            else
            {
                iBestH = iImgH;
                iBsetW = iImgW;
            }
        }

        /// <summary>
        /// 图片定位
        /// </summary>
        private void ImgLocation()
        {
            //图片初始化时重算图片框大小
            if ((pictureBox1.Image != null) && !m_bReSize)
            {
                // C# requires ref arguments to be assigned before the call. BestSize overwrites
                // both values in every branch, so these initial values are never used as results.
                int iW = pnlMain.Width;
                int ih = pnlMain.Height;
                BestSize(pnlMain.Width, pnlMain.Height, pictureBox1.Image.Width, pictureBox1.Image.Height, ref iW, ref ih);
                pictureBox1.Height = ih;
                pictureBox1.Width = iW;
            }

            //图像框定位到合适位置
            if (pictureBox1.Image != null)
            {
                // Negative offsets are clamped to 0, so an image larger than the panel starts at
                // the top-left and scrolls.
                int iX = (pnlMain.Width - pictureBox1.Width) / 2;
                int iY = (pnlMain.Height - pictureBox1.Height) / 2;
                iX = (iX < 0) ? 0 : iX;
                iY = (iY < 0) ? 0 : iY;
                pictureBox1.Location = new Point(iX, iY);  //用Point类的构造器将两个int值转换成一个Point对象
            }
        }

        /// <summary>
        /// Resyncs the page bar from m_Tif: it enables the previous/next buttons by position and
        /// writes the page number and total. When there is no manager, it puts a placeholder in
        /// lblPage and disables both buttons.
        /// </summary>
        private void TextReRead()
        {
            if (m_Tif != null)
            {
                // CurrentPage is zero-based. On a single-page file both page buttons end up
                // disabled.
                if (m_Tif.CurrentPage == 0)
                {
                    btnPrePage.Enabled = false;
                }
                else
                {
                    btnPrePage.Enabled = true;
                }
                if (m_Tif.CurrentPage == m_Tif.PageNumber - 1)
                {
                    btnNextPage.Enabled = false;
                }
                else
                {
                    btnNextPage.Enabled = true;
                    btnNextPage.Focus();  //防止 btnPrePage按钮本身不可用而导致panel滚上去的问题
                }
                // The page is shown one-based.
                edtCurrentPage.Text = (m_Tif.CurrentPage + 1).ToString();
                lblTotalPage.Text = string.Format("页（共{0}页）", this.m_Tif.PageNumber);
            }
            else
            {
                lblPage.Text = "<无图片>";
                btnPrePage.Enabled = false;
                btnNextPage.Enabled = false;
            }
        }

        /// <summary>
        /// No bounds check is made here. The button is enabled only when TextReRead found a later
        /// page, and that is the only guard against calling NextPage at the end.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            pictureBox1.Image = m_Tif.NextPage();
            // ImgLocation is not called, so the new page keeps the previous page's box size and
            // position. Zoom mode scales it into that box.
            TextReRead();
        }

        private void TiffControl_Resize(object sender, EventArgs e)
        {
            // m_bReSize is false here, so a resize refits the box to the panel and discards any
            // zoom the user applied.
            ImgLocation();
            // The page bar is centred in pnlRoot with no clamping.
            int iX = (this.pnlRoot.Width - this.pnlTool.Width) / 2;
            int iY = (this.pnlRoot.Height - this.pnlTool.Height) / 2;
            pnlTool.Location = new Point(iX, iY);
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            // Mirrors btnNextPage_Click: the button is enabled only when TextReRead found an
            // earlier page.
            pictureBox1.Image = m_Tif.PrePage();
            TextReRead();
        }

        private void tsbtnBig_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null)
            {
                // Scrolling back to the origin first makes the Location that ImgLocation sets
                // relative to the unscrolled panel.
                pnlMain.AutoScrollPosition = new Point(0, 0);

                // While this flag is set, ImgLocation only recentres the box and keeps the zoomed
                // size.
                m_bReSize = true;
                // Each click grows the box by 1.2x, until its width reaches twice the image's
                // pixel width. For example, 500 goes to 600, then 720.
                if (pictureBox1.Width < pictureBox1.Image.Width * 2)
                {
                    pictureBox1.Width = Convert.ToInt32(pictureBox1.Width * 1.2);
                    pictureBox1.Height = Convert.ToInt32(pictureBox1.Height * 1.2);
                }
                ImgLocation();
                // Once the flag is cleared, the next resize, reload or page jump that reaches
                // ImgLocation recomputes the fitted size.
                m_bReSize = false;
            }
        }

        private void tsBtnSmall_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null)
            {
                pnlMain.AutoScrollPosition = new Point(0, 0);

                m_bReSize = true;
                // Shrinking happens only while the box is taller than the panel. With a 480 high
                // panel, 600 goes to 500, then 417, and stops there.
                if (pictureBox1.Height > pnlMain.Height)
                {
                    // Both sides are divided by the same factor, so the box keeps its aspect ratio
                    // apart from rounding.
                    pictureBox1.Width = Convert.ToInt32(pictureBox1.Width / 1.2);
                    pictureBox1.Height = Convert.ToInt32(pictureBox1.Height / 1.2);
                }
                ImgLocation();
                m_bReSize = false;
            }
        }

        /// <summary>
        /// Reloads from disk through OpenFile. That disposes the old manager, refits the box to the
        /// panel and reapplies button visibility.
        /// </summary>
        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void tsBtnSaveAs_Click(object sender, EventArgs e)
        {
            string sFileExt = System.IO.Path.GetExtension(m_File);
            // A null or empty extension gives a "*.*" filter. For scan.tif the filter is "*.tif".
            sFileExt = (sFileExt == "" || sFileExt == null) ? ".*" : sFileExt;
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Title = "另存为...";
            saveFileDlg.Filter = string.Format("所有文件 (*{0})|*{0}", sFileExt);
            saveFileDlg.FileName = System.IO.Path.GetFileName(m_File);
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Any existing file is overwritten. The dialog asks first.
                try
                {
                    // The source file is copied byte for byte, not the displayed page, so every
                    // page and the original encoding are kept.
                    System.IO.File.Copy(m_File, saveFileDlg.FileName, true);
                }
                catch (Exception err)
                {
                    MessageBox.Show(string.Format("另存为异常：{0}", err.Message));
                }
            }
            saveFileDlg.Dispose();
        }

        /// <summary>
        /// Splits the open TIFF into a subfolder of a folder the user picks. The browser starts at
        /// m_GlobalVals.SelectFolder when that is set.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            string splitFolder = "";
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.Description = "请选择Tif分割目录：";
            if (m_GlobalVals.SelectFolder != null)
            {
                folderDlg.SelectedPath = m_GlobalVals.SelectFolder;
            }
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                splitFolder = folderDlg.SelectedPath;
                // Pages go into a subfolder named after the file without its extension, so out
                // plus scan.tif gives out\scan.
                splitFolder = Path.Combine(splitFolder, Path.GetFileNameWithoutExtension(m_File));
                if (!Directory.Exists(splitFolder))
                {
                    Directory.CreateDirectory(splitFolder);
                }
                // The list returned by SplitTiffImage is compared by count with PageNumber below.
                ArrayList splitFiles = m_Tif.SplitTiffImage(splitFolder, EncoderValue.FrameDimensionPage);
                // Opening the folder is offered only when one file was written per page.
                if (splitFiles.Count == m_Tif.PageNumber)
                {
                    DialogResult dlgResult = MessageBox.Show("是否打开Tif文件分割目录？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dlgResult == DialogResult.OK)
                    {
                        // The folder opens with xdg-open on Unix and with explorer.exe otherwise.
                        // The path is quoted so that a folder name with spaces stays one argument.
                        System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + splitFolder + "\"");
                    }
                }
            }
        }

        /// <summary>
        /// 打印文件
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="ShowDlg"></param>
        public override void PrintFile(string FilePath, bool ShowDlg)
        {
            try
            {
                // Image.FromFile keeps the file locked until the image is disposed.
                // printDocument1_EndPrint or CloseFile releases it.
                m_Image = Image.FromFile(Path.GetFullPath(FilePath));
                m_PageCount = m_Image.GetFrameCount(FrameDimension.Page);
                printDocument1.DocumentName = "文件中心-" + Path.GetFileName(FilePath);
                PrintDialog prntDlg = new PrintDialog();
                // AllowSomePages lets the user pick a page range, which is read back below through
                // PrintRange.SomePages.
                prntDlg.AllowSomePages = true;
                prntDlg.Document = printDocument1;
                PrintController controller = printDocument1.PrintController; //Mono的打印对话框确定后留下自己的打印控制器，打印后还原
                // Orientation is set before the dialog opens, so the dialog shows it.
                bool isLandscape = global::FileCenterManager.CommFun.GetPicLandscape(FilePath);
                printDocument1.DefaultPageSettings.Landscape = isLandscape;
                if (ShowDlg)
                {
                    if (prntDlg.ShowDialog() == DialogResult.OK)
                    {
                        if (prntDlg.PrinterSettings.PrintRange == PrintRange.SomePages)
                        {
                            // The range is read from printDocument1 because the dialog was given
                            // this document and edits its PrinterSettings. Choosing pages 2 to 4
                            // sets m_CurrentPage and m_FromPage to 2 and m_PageCount to 4.
                            m_CurrentPage = m_FromPage = printDocument1.PrinterSettings.FromPage;
                            // FromPage and ToPage are one-based, so from here on m_PageCount holds
                            // the last page to print, not a count.
                            m_PageCount = printDocument1.PrinterSettings.ToPage;
                        }
                        else
                        {
                            // For a full print, the upper bound is the page count from m_Tif, not
                            // the frame count read from m_Image.
                            m_CurrentPage = m_FromPage = 1;
                            m_PageCount = m_Tif.PageNumber;
                        }
                        // Print raises PrintPage once per page until HasMorePages is false, and
                        // then EndPrint, which releases m_Image.
                        printDocument1.Print();
                    }
                    else
                    {
                        m_Image.Dispose(); //取消打印时释放载入的图片
                        m_Image = null;
                    }
                }
                else
                {
                    // Without a dialog, every page goes to the default printer.
                    prntDlg.PrinterSettings.PrintRange = PrintRange.AllPages;
                    // The same full range as a dialog print with all pages selected.
                    m_CurrentPage = m_FromPage = 1;
                    m_PageCount = m_Tif.PageNumber;
                    printDocument1.Print();
                }
                printDocument1.PrintController = controller;
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format("打印异常：{0}", err.Message));
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            // The toolbar always prints the open file and always shows the dialog.
            PrintFile(m_File, true);
        }

        /// <summary>
        /// Each call draws one page at the origin of the page graphics. No scaling to the paper or
        /// margins is applied here.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // GetSpecificPage takes a zero-based index, while m_CurrentPage is one-based.
                Image img = m_Tif.GetSpecificPage(m_CurrentPage - 1);

                e.Graphics.DrawImage(img, 0, 0);
                m_CurrentPage++;
                // m_CurrentPage is one-based and is advanced after each page. For a range of 2 to
                // 3 it prints index 1, then index 2, then reaches 4 and stops. It is then set
                // back to 2, so a preview's print button renders the whole range again.
                e.HasMorePages = m_CurrentPage <= m_PageCount;
                if (m_CurrentPage > m_PageCount)
                {
                    m_CurrentPage = m_FromPage;
                }
            }
            catch (Exception err)
            {
                // An exception before HasMorePages is assigned leaves it at its default of false,
                // which ends the job after the message. m_CurrentPage is then not reset to
                // m_FromPage.
                MessageBox.Show(string.Format("打印异常：{0}", err.Message));
            }
        }

        /// <summary>
        /// Runs after each print and each preview rendering. PrintPage draws from m_Tif, so
        /// releasing m_Image here does not stop a later run from the preview window.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (m_Image != null)
            {
                m_Image.Dispose();
                m_Image = null;
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // m_Image is loaded only to read the frame count. It is released again when the
                // preview rendering raises EndPrint.
                m_Image = Image.FromFile(Path.GetFullPath(this.m_File));
                m_PageCount = m_Image.GetFrameCount(FrameDimension.Page);
                // Preview always starts from page one and uses the frame count of the image just
                // loaded.
                m_CurrentPage = m_FromPage = 1;
                // A new preview dialog is created for each click and disposed after it closes.
                PrintPreviewDialog previewDlg = new PrintPreviewDialog();
                previewDlg.Document = printDocument1;
                PrintController controller = printDocument1.PrintController; //Mono的预览不还原打印控制器，预览后无法打印
                // The dialog renders the pages through printDocument1's PrintPage. Its own print
                // button runs PrintPage again from m_FromPage.
                previewDlg.ShowDialog();
                printDocument1.PrintController = controller;
                previewDlg.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format("打印预览异常：{0}", err.Message));
            }
        }

        private void edtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers a jump. Other keys pass through to normal editing.
            if (e.KeyCode == Keys.Return)
            {
                int jumpPageNuber = 1;
                if (int.TryParse(edtCurrentPage.Text, out jumpPageNuber))
                {
                    // A typed page is clamped to 1..PageNumber. In a 5-page file, 0 gives 1 and 99
                    // gives 5. Text that is not a number restores the current page.
                    if (jumpPageNuber > m_Tif.PageNumber)
                    {
                        jumpPageNuber = m_Tif.PageNumber;
                    }
                    else if (jumpPageNuber < 1)
                    {
                        jumpPageNuber = 1;
                    }
                    pictureBox1.Image = m_Tif.GetSpecificPage(jumpPageNuber - 1);
                    // CurrentPage is set here so that TextReRead and the previous/next buttons
                    // work from the page jumped to.
                    m_Tif.CurrentPage = (jumpPageNuber - 1);
                    TextReRead();
                }
                else
                {
                    this.edtCurrentPage.Text = (m_Tif.CurrentPage + 1).ToString();
                }
            }
        }


        #region 查看上一个,下一个文件
        /// <summary>
        /// 查看上一个文件，根据树节点查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbtnPre_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The tree node's Tag must hold a FileNode. A failed cast or a null ends in the
                // message box, and the cursor is restored in finally.
                FileNode currentFileNode = (FileNode)m_ReadTreeNode.Tag;
                // Only the parent id from the tree node and the bare file name are passed on.
                this.m_ShowFileOperator.ShowPreviousFile(currentFileNode.parentId, Path.GetFileName(m_File));
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format("查看异常：{0}", err.Message));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 查看下一个文件，根据树节点查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Same cast as toolbtnPre_Click. A tree node whose Tag is not a FileNode ends in
                // the message box, and the cursor is still restored.
                FileNode currentFileNode = (FileNode)m_ReadTreeNode.Tag;
                this.m_ShowFileOperator.ShowNextFile(currentFileNode.parentId, Path.GetFileName(m_File));
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format("查看异常：{0}", err.Message));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. m_Tif and m_Image are released by
            // CloseFile, not by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TiffControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBig = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSmall = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsLblPix = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.lblTotalPage = new System.Windows.Forms.Label();
            this.edtCurrentPage = new System.Windows.Forms.TextBox();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnPrePage = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.toolbtnNext = new System.Windows.Forms.ToolStripButton();
            this.toolbtnPre = new System.Windows.Forms.ToolStripButton();
            this.pnlMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlRoot.SuspendLayout();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 25);
            this.pnlMain.Size = new System.Drawing.Size(741, 386);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.toolStripButton2,
            this.tsbtnBig,
            this.tsBtnSmall,
            this.tsBtnSaveAs,
            this.tsBtnPrint,
            this.tsLblPix,
            this.toolStripButton1,
            this.toolbtnPre,
            this.toolbtnNext});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(741, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRefresh.Image")));
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsBtnRefresh.Text = "重新载入";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "拆分多页";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsbtnBig
            // 
            this.tsbtnBig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBig.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBig.Image")));
            this.tsbtnBig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBig.Name = "tsbtnBig";
            this.tsbtnBig.Size = new System.Drawing.Size(23, 22);
            this.tsbtnBig.Text = "放大";
            this.tsbtnBig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnBig.Click += new System.EventHandler(this.tsbtnBig_Click);
            // 
            // tsBtnSmall
            // 
            this.tsBtnSmall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSmall.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSmall.Image")));
            this.tsBtnSmall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSmall.Name = "tsBtnSmall";
            this.tsBtnSmall.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSmall.Text = "缩小";
            this.tsBtnSmall.Click += new System.EventHandler(this.tsBtnSmall_Click);
            // 
            // tsBtnSaveAs
            // 
            this.tsBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSaveAs.Image")));
            this.tsBtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSaveAs.Name = "tsBtnSaveAs";
            this.tsBtnSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSaveAs.Tag = "1";
            this.tsBtnSaveAs.Text = "另存为...";
            this.tsBtnSaveAs.Click += new System.EventHandler(this.tsBtnSaveAs_Click);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Tag = "2";
            this.tsBtnPrint.Text = "打印";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // tsLblPix
            // 
            this.tsLblPix.Name = "tsLblPix";
            this.tsLblPix.Size = new System.Drawing.Size(0, 22);
            this.tsLblPix.Tag = "2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Tag = "2";
            this.toolStripButton1.Text = "打印预览";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // pnlRoot
            // 
            this.pnlRoot.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pnlRoot.Controls.Add(this.pnlTool);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRoot.Location = new System.Drawing.Point(0, 411);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Size = new System.Drawing.Size(741, 46);
            this.pnlRoot.TabIndex = 7;
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.lblTotalPage);
            this.pnlTool.Controls.Add(this.edtCurrentPage);
            this.pnlTool.Controls.Add(this.btnNextPage);
            this.pnlTool.Controls.Add(this.lblPage);
            this.pnlTool.Controls.Add(this.btnPrePage);
            this.pnlTool.Location = new System.Drawing.Point(223, 3);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(294, 40);
            this.pnlTool.TabIndex = 3;
            // 
            // lblTotalPage
            // 
            this.lblTotalPage.AutoSize = true;
            this.lblTotalPage.Location = new System.Drawing.Point(137, 13);
            this.lblTotalPage.Name = "lblTotalPage";
            this.lblTotalPage.Size = new System.Drawing.Size(77, 12);
            this.lblTotalPage.TabIndex = 7;
            this.lblTotalPage.Text = "页（共几页）";
            // 
            // edtCurrentPage
            // 
            this.edtCurrentPage.Location = new System.Drawing.Point(113, 9);
            this.edtCurrentPage.Name = "edtCurrentPage";
            this.edtCurrentPage.Size = new System.Drawing.Size(19, 21);
            this.edtCurrentPage.TabIndex = 6;
            this.edtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.edtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtCurrentPage_KeyDown);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Enabled = false;
            this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPage.Image")));
            this.btnNextPage.Location = new System.Drawing.Point(232, 1);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(60, 36);
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.Text = "\r\n";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(93, 13);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(17, 12);
            this.lblPage.TabIndex = 3;
            this.lblPage.Text = "第";
            // 
            // btnPrePage
            // 
            this.btnPrePage.Enabled = false;
            this.btnPrePage.Image = ((System.Drawing.Image)(resources.GetObject("btnPrePage.Image")));
            this.btnPrePage.Location = new System.Drawing.Point(4, 1);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new System.Drawing.Size(60, 36);
            this.btnPrePage.TabIndex = 4;
            this.btnPrePage.Text = "\r\n";
            this.btnPrePage.UseVisualStyleBackColor = true;
            this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pictureBox1.Location = new System.Drawing.Point(332, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(76, 57);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // printDocument1
            // 
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // toolbtnNext
            // 
            this.toolbtnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnNext.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnNext.Image")));
            this.toolbtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnNext.Name = "toolbtnNext";
            this.toolbtnNext.Size = new System.Drawing.Size(23, 22);
            this.toolbtnNext.Text = "下一张";
            this.toolbtnNext.Click += new System.EventHandler(this.toolbtnNext_Click);
            // 
            // toolbtnPre
            // 
            this.toolbtnPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnPre.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnPre.Image")));
            this.toolbtnPre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnPre.Name = "toolbtnPre";
            this.toolbtnPre.Size = new System.Drawing.Size(23, 22);
            this.toolbtnPre.Text = "上一张";
            this.toolbtnPre.Click += new System.EventHandler(this.toolbtnPre_Click);
            // 
            // TiffControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRoot);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TiffControl";
            this.Size = new System.Drawing.Size(741, 457);
            this.Resize += new System.EventHandler(this.TiffControl_Resize);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.pnlRoot, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlRoot.ResumeLayout(false);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Declared after the designer method. InitializeComponent creates it and wires it to
        /// toolbtnNext_Click.
        /// </summary>
        private ToolStripButton toolbtnNext;
        /// <summary>
        /// Created in InitializeComponent and wired to toolbtnPre_Click, which asks for the
        /// previous file.
        /// </summary>
        private ToolStripButton toolbtnPre;
        #endregion
    }
}
