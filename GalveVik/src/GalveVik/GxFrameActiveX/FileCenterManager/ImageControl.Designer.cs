using System.Drawing;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    partial class ImageControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageControl));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiTurnRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTurnLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDownLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChooseRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBig = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSmall = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRight = new System.Windows.Forms.ToolStripButton();
            this.tsBtnLeft = new System.Windows.Forms.ToolStripButton();
            this.tsLblPix = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDownload = new System.Windows.Forms.ToolStripButton();
            this.toolbtnCut = new System.Windows.Forms.ToolStripButton();
            this.toolbtnPre = new System.Windows.Forms.ToolStripButton();
            this.toolbtnNext = new System.Windows.Forms.ToolStripButton();
            this.btnSetRange = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 25);
            this.pnlMain.Size = new System.Drawing.Size(659, 393);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTurnRight,
            this.tsmiTurnLeft,
            this.tsmiDownLoad,
            this.tsmiChooseRectangle});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 92);
            // 
            // tsmiTurnRight
            // 
            this.tsmiTurnRight.Name = "tsmiTurnRight";
            this.tsmiTurnRight.Size = new System.Drawing.Size(148, 22);
            this.tsmiTurnRight.Text = "向右旋转";
            this.tsmiTurnRight.Click += new System.EventHandler(this.tsbtnRight_Click);
            // 
            // tsmiTurnLeft
            // 
            this.tsmiTurnLeft.Name = "tsmiTurnLeft";
            this.tsmiTurnLeft.Size = new System.Drawing.Size(148, 22);
            this.tsmiTurnLeft.Text = "向左旋转";
            this.tsmiTurnLeft.Click += new System.EventHandler(this.tsBtnLeft_Click);
            // 
            // tsmiDownLoad
            // 
            this.tsmiDownLoad.Name = "tsmiDownLoad";
            this.tsmiDownLoad.Size = new System.Drawing.Size(148, 22);
            this.tsmiDownLoad.Text = "下载";
            this.tsmiDownLoad.Click += new System.EventHandler(this.tsBtnDownload_Click);
            // 
            // tsmiChooseRectangle
            // 
            this.tsmiChooseRectangle.Name = "tsmiChooseRectangle";
            this.tsmiChooseRectangle.Size = new System.Drawing.Size(148, 22);
            this.tsmiChooseRectangle.Text = "选择矩形区域";
            this.tsmiChooseRectangle.Click += new System.EventHandler(this.tsmiChooseRectangle_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsbtnBig,
            this.tsBtnSmall,
            this.tsbtnRight,
            this.tsBtnLeft,
            this.tsLblPix,
            this.toolStripButton1,
            this.tsBtnPrint,
            this.tsBtnDownload,
            this.toolbtnCut,
            this.toolbtnPre,
            this.toolbtnNext,
            this.btnSetRange});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(659, 25);
            this.toolStrip1.TabIndex = 4;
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
            // tsbtnRight
            // 
            this.tsbtnRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRight.Image")));
            this.tsbtnRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRight.Name = "tsbtnRight";
            this.tsbtnRight.Size = new System.Drawing.Size(23, 22);
            this.tsbtnRight.Text = "向右旋转90°";
            this.tsbtnRight.Click += new System.EventHandler(this.tsbtnRight_Click);
            // 
            // tsBtnLeft
            // 
            this.tsBtnLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnLeft.Image")));
            this.tsBtnLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLeft.Name = "tsBtnLeft";
            this.tsBtnLeft.Size = new System.Drawing.Size(23, 22);
            this.tsBtnLeft.Text = "向左旋转90°";
            this.tsBtnLeft.Click += new System.EventHandler(this.tsBtnLeft_Click);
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
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Text = "打印";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // tsBtnDownload
            // 
            this.tsBtnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDownload.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDownload.Image")));
            this.tsBtnDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDownload.Name = "tsBtnDownload";
            this.tsBtnDownload.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDownload.Text = "下载";
            this.tsBtnDownload.Click += new System.EventHandler(this.tsBtnDownload_Click);
            // 
            // toolbtnCut
            // 
            this.toolbtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnCut.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnCut.Image")));
            this.toolbtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnCut.Name = "toolbtnCut";
            this.toolbtnCut.Size = new System.Drawing.Size(23, 22);
            this.toolbtnCut.Text = "剪裁";
            this.toolbtnCut.Click += new System.EventHandler(this.toolbtnCut_Click);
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
            // btnSetRange
            // 
            this.btnSetRange.Name = "btnSetRange";
            this.btnSetRange.Size = new System.Drawing.Size(23, 22);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(615, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "文件中心图片打印文档";
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // ImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ImageControl";
            this.Size = new System.Drawing.Size(659, 418);
            this.Resize += new System.EventHandler(this.ImageControl_Resize);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnBig;
        private System.Windows.Forms.ToolStripButton tsBtnSmall;
        private System.Windows.Forms.ToolStripButton tsbtnRight;
        private System.Windows.Forms.ToolStripButton tsBtnLeft;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripLabel tsLblPix;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton btnSetRange;
        private System.Windows.Forms.ToolStripButton toolbtnCut;
        private System.Windows.Forms.ToolStripButton toolbtnPre;
        private System.Windows.Forms.ToolStripButton toolbtnNext;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiTurnRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiTurnLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownLoad;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnDownload;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseRectangle;
    }
}
