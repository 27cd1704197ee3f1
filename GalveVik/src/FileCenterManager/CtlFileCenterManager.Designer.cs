namespace FileCenterManager
{
    partial class CtlFileCenterManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlFileCenterManager));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStripSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemChooseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemChooseFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStripCommOperate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolBtnNewFolder = new System.Windows.Forms.ToolStripButton();
            this.toolBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolBtnRename = new System.Windows.Forms.ToolStripButton();
            this.toolBtnDownload = new System.Windows.Forms.ToolStripButton();
            this.toolBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolBtnSet = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeFileCenter = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpFileSet = new System.Windows.Forms.TabPage();
            this.lblInfo = new System.Windows.Forms.LinkLabel();
            this.cbDeleteSrcFile = new System.Windows.Forms.CheckBox();
            this.btnAutoUpload = new System.Windows.Forms.Button();
            this.btnSelectSingleFile = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tpTain = new System.Windows.Forms.TabPage();
            this.ckbCut = new System.Windows.Forms.CheckBox();
            this.cbGPYDelSrcFile = new System.Windows.Forms.CheckBox();
            this.btnScanStop = new System.Windows.Forms.Button();
            this.btnScanStart = new System.Windows.Forms.Button();
            this.btnScanUpload = new System.Windows.Forms.Button();
            this.btnSnap = new System.Windows.Forms.Button();
            this.tpScan = new System.Windows.Forms.TabPage();
            this.cbScanDelSrcFile = new System.Windows.Forms.CheckBox();
            this.btnSetScan = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.menuStripSelect.SuspendLayout();
            this.menuStripCommOperate.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpFileSet.SuspendLayout();
            this.tpTain.SuspendLayout();
            this.tpScan.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "txt.gif");
            this.imageList1.Images.SetKeyName(2, "bmp.gif");
            this.imageList1.Images.SetKeyName(3, "png.gif");
            this.imageList1.Images.SetKeyName(4, "xls.gif");
            this.imageList1.Images.SetKeyName(5, "zip.gif");
            this.imageList1.Images.SetKeyName(6, "audio.gif");
            this.imageList1.Images.SetKeyName(7, "tif.gif");
            this.imageList1.Images.SetKeyName(8, "doc.gif");
            this.imageList1.Images.SetKeyName(9, "exe.gif");
            this.imageList1.Images.SetKeyName(10, "gif.gif");
            this.imageList1.Images.SetKeyName(11, "htm.gif");
            this.imageList1.Images.SetKeyName(12, "jpg.gif");
            this.imageList1.Images.SetKeyName(13, "mdb.gif");
            this.imageList1.Images.SetKeyName(14, "pdf.gif");
            this.imageList1.Images.SetKeyName(15, "ppt.gif");
            this.imageList1.Images.SetKeyName(16, "rmvb.gif");
            this.imageList1.Images.SetKeyName(17, "swf.gif");
            this.imageList1.Images.SetKeyName(18, "video.gif");
            this.imageList1.Images.SetKeyName(19, "dll.gif");
            this.imageList1.Images.SetKeyName(20, "xml.gif");
            this.imageList1.Images.SetKeyName(21, "unknow.gif");
            this.imageList1.Images.SetKeyName(22, "space.gif");
            this.imageList1.Images.SetKeyName(23, "ceb.gif");
            this.imageList1.Images.SetKeyName(24, "docx.gif");
            this.imageList1.Images.SetKeyName(25, "zoom_in.gif");
            this.imageList1.Images.SetKeyName(26, "zoom_out.gif");
            this.imageList1.Images.SetKeyName(27, "xlsx.gif");
            // 
            // menuStripSelect
            // 
            this.menuStripSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemChooseFile,
            this.menuItemChooseFolder});
            this.menuStripSelect.Name = "menuStripSelect";
            this.menuStripSelect.Size = new System.Drawing.Size(137, 48);
            // 
            // menuItemChooseFile
            // 
            this.menuItemChooseFile.Name = "menuItemChooseFile";
            this.menuItemChooseFile.Size = new System.Drawing.Size(136, 22);
            this.menuItemChooseFile.Text = "选择文件";
            this.menuItemChooseFile.Click += new System.EventHandler(this.menuItemChoose_Click);
            // 
            // menuItemChooseFolder
            // 
            this.menuItemChooseFolder.Name = "menuItemChooseFolder";
            this.menuItemChooseFolder.Size = new System.Drawing.Size(136, 22);
            this.menuItemChooseFolder.Text = "选择文件夹";
            this.menuItemChooseFolder.Click += new System.EventHandler(this.menuItemChoose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "选择上传文件";
            // 
            // menuStripCommOperate
            // 
            this.menuStripCommOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiPreview,
            this.tmiRename,
            this.tmiDelete});
            this.menuStripCommOperate.Name = "menuStripCommOperate";
            this.menuStripCommOperate.Size = new System.Drawing.Size(113, 70);
            // 
            // tmiPreview
            // 
            this.tmiPreview.Name = "tmiPreview";
            this.tmiPreview.Size = new System.Drawing.Size(112, 22);
            this.tmiPreview.Text = "预览";
            this.tmiPreview.Click += new System.EventHandler(this.tmiPreview_Click);
            // 
            // tmiRename
            // 
            this.tmiRename.Name = "tmiRename";
            this.tmiRename.Size = new System.Drawing.Size(112, 22);
            this.tmiRename.Text = "重命名";
            this.tmiRename.Click += new System.EventHandler(this.tmiRename_Click);
            // 
            // tmiDelete
            // 
            this.tmiDelete.Name = "tmiDelete";
            this.tmiDelete.Size = new System.Drawing.Size(112, 22);
            this.tmiDelete.Text = "删除";
            this.tmiDelete.Click += new System.EventHandler(this.tmiDelete_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnRefresh,
            this.toolBtnNewFolder,
            this.toolBtnDelete,
            this.toolBtnRename,
            this.toolBtnDownload,
            this.toolBtnPrint,
            this.toolBtnSet});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1121, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolBtnRefresh
            // 
            this.toolBtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnRefresh.Image")));
            this.toolBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnRefresh.Name = "toolBtnRefresh";
            this.toolBtnRefresh.Size = new System.Drawing.Size(52, 22);
            this.toolBtnRefresh.Text = "刷新";
            this.toolBtnRefresh.Click += new System.EventHandler(this.toolBtnRefresh_Click);
            // 
            // toolBtnNewFolder
            // 
            this.toolBtnNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnNewFolder.Image")));
            this.toolBtnNewFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnNewFolder.Name = "toolBtnNewFolder";
            this.toolBtnNewFolder.Size = new System.Drawing.Size(52, 22);
            this.toolBtnNewFolder.Text = "新建";
            this.toolBtnNewFolder.Click += new System.EventHandler(this.toolBtnNewFolder_Click);
            // 
            // toolBtnDelete
            // 
            this.toolBtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnDelete.Image")));
            this.toolBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDelete.Name = "toolBtnDelete";
            this.toolBtnDelete.Size = new System.Drawing.Size(52, 22);
            this.toolBtnDelete.Text = "删除";
            this.toolBtnDelete.Click += new System.EventHandler(this.toolBtnDel_Click);
            // 
            // toolBtnRename
            // 
            this.toolBtnRename.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnRename.Image")));
            this.toolBtnRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnRename.Name = "toolBtnRename";
            this.toolBtnRename.Size = new System.Drawing.Size(64, 22);
            this.toolBtnRename.Text = "重命名";
            this.toolBtnRename.ToolTipText = "文件按照流水号重新命名";
            this.toolBtnRename.Click += new System.EventHandler(this.toolBtnRename_Click);
            // 
            // toolBtnDownload
            // 
            this.toolBtnDownload.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnDownload.Image")));
            this.toolBtnDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDownload.Name = "toolBtnDownload";
            this.toolBtnDownload.Size = new System.Drawing.Size(52, 22);
            this.toolBtnDownload.Text = "下载";
            this.toolBtnDownload.Click += new System.EventHandler(this.toolBtnDownload_Click);
            // 
            // toolBtnPrint
            // 
            this.toolBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrint.Image")));
            this.toolBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnPrint.Name = "toolBtnPrint";
            this.toolBtnPrint.Size = new System.Drawing.Size(52, 22);
            this.toolBtnPrint.Text = "打印";
            this.toolBtnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolBtnSet
            // 
            this.toolBtnSet.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnSet.Image")));
            this.toolBtnSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnSet.Name = "toolBtnSet";
            this.toolBtnSet.Size = new System.Drawing.Size(52, 22);
            this.toolBtnSet.Text = "设置";
            this.toolBtnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tcMain);
            this.splitContainer1.Size = new System.Drawing.Size(1121, 596);
            this.splitContainer1.SplitterDistance = 246;
            this.splitContainer1.TabIndex = 3;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 572);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(244, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(81, 17);
            this.toolStripStatusLabel1.Text = "版本：1.0.6.5";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeFileCenter);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 594);
            this.panel1.TabIndex = 4;
            // 
            // treeFileCenter
            // 
            this.treeFileCenter.AllowDrop = true;
            this.treeFileCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeFileCenter.ContextMenuStrip = this.menuStripCommOperate;
            this.treeFileCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFileCenter.HideSelection = false;
            this.treeFileCenter.ItemHeight = 18;
            this.treeFileCenter.Location = new System.Drawing.Point(0, 0);
            this.treeFileCenter.Name = "treeFileCenter";
            this.treeFileCenter.Size = new System.Drawing.Size(244, 397);
            this.treeFileCenter.StateImageList = this.imageList1;
            this.treeFileCenter.TabIndex = 3;
            this.treeFileCenter.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeFileCenter_BeforeCollapse);
            this.treeFileCenter.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeFileCenter_BeforeExpand);
            this.treeFileCenter.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeFileCenter_ItemDrag);
            this.treeFileCenter.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeFileCenter_NodeMouseClick);
            this.treeFileCenter.Click += new System.EventHandler(this.treeFileCenter_Click);
            this.treeFileCenter.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeFileCenter_DragDrop);
            this.treeFileCenter.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeFileCenter_DragEnter);
            this.treeFileCenter.DragOver += new System.Windows.Forms.DragEventHandler(this.treeFileCenter_DragOver);
            this.treeFileCenter.DoubleClick += new System.EventHandler(this.treeFileCenter_DoubleClick);
            this.treeFileCenter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeFileCenter_KeyUp);
            this.treeFileCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeFileCenter_MouseDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 397);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(244, 197);
            this.panel2.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpFileSet);
            this.tabControl1.Controls.Add(this.tpTain);
            this.tabControl1.Controls.Add(this.tpScan);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(244, 197);
            this.tabControl1.TabIndex = 4;
            // 
            // tpFileSet
            // 
            this.tpFileSet.Controls.Add(this.lblInfo);
            this.tpFileSet.Controls.Add(this.cbDeleteSrcFile);
            this.tpFileSet.Controls.Add(this.btnAutoUpload);
            this.tpFileSet.Controls.Add(this.btnSelectSingleFile);
            this.tpFileSet.Controls.Add(this.btnSelect);
            this.tpFileSet.Controls.Add(this.btnSave);
            this.tpFileSet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpFileSet.Location = new System.Drawing.Point(4, 23);
            this.tpFileSet.Name = "tpFileSet";
            this.tpFileSet.Padding = new System.Windows.Forms.Padding(3);
            this.tpFileSet.Size = new System.Drawing.Size(236, 170);
            this.tpFileSet.TabIndex = 0;
            this.tpFileSet.Text = "从文件";
            this.tpFileSet.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.LinkColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(11, 23);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(139, 14);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.TabStop = true;
            this.lblInfo.Text = "请点击设置附件存储路径";
            this.lblInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInfo_LinkClicked);
            // 
            // cbDeleteSrcFile
            // 
            this.cbDeleteSrcFile.AutoSize = true;
            this.cbDeleteSrcFile.Checked = true;
            this.cbDeleteSrcFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDeleteSrcFile.Location = new System.Drawing.Point(14, 51);
            this.cbDeleteSrcFile.Name = "cbDeleteSrcFile";
            this.cbDeleteSrcFile.Size = new System.Drawing.Size(110, 18);
            this.cbDeleteSrcFile.TabIndex = 12;
            this.cbDeleteSrcFile.Tag = "勾选将删除挂接上传成功的本地源文件。";
            this.cbDeleteSrcFile.Text = "删除本地源文件";
            this.cbDeleteSrcFile.UseVisualStyleBackColor = true;
            this.cbDeleteSrcFile.CheckedChanged += new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
            // 
            // btnAutoUpload
            // 
            this.btnAutoUpload.Location = new System.Drawing.Point(137, 76);
            this.btnAutoUpload.Name = "btnAutoUpload";
            this.btnAutoUpload.Size = new System.Drawing.Size(89, 23);
            this.btnAutoUpload.TabIndex = 11;
            this.btnAutoUpload.Text = "自动挂接";
            this.btnAutoUpload.UseVisualStyleBackColor = true;
            this.btnAutoUpload.Click += new System.EventHandler(this.btnAutoUpload_Click);
            // 
            // btnSelectSingleFile
            // 
            this.btnSelectSingleFile.Location = new System.Drawing.Point(14, 76);
            this.btnSelectSingleFile.Name = "btnSelectSingleFile";
            this.btnSelectSingleFile.Size = new System.Drawing.Size(89, 23);
            this.btnSelectSingleFile.TabIndex = 10;
            this.btnSelectSingleFile.Text = "选择文件";
            this.btnSelectSingleFile.UseVisualStyleBackColor = true;
            this.btnSelectSingleFile.Click += new System.EventHandler(this.btnSelectSingleFile_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(14, 104);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(89, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择文件夹";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(137, 104);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Tag = "0";
            this.btnSave.Text = "上     传";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tpTain
            // 
            this.tpTain.Controls.Add(this.ckbCut);
            this.tpTain.Controls.Add(this.cbGPYDelSrcFile);
            this.tpTain.Controls.Add(this.btnScanStop);
            this.tpTain.Controls.Add(this.btnScanStart);
            this.tpTain.Controls.Add(this.btnScanUpload);
            this.tpTain.Controls.Add(this.btnSnap);
            this.tpTain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpTain.Location = new System.Drawing.Point(4, 23);
            this.tpTain.Name = "tpTain";
            this.tpTain.Padding = new System.Windows.Forms.Padding(3);
            this.tpTain.Size = new System.Drawing.Size(236, 170);
            this.tpTain.TabIndex = 1;
            this.tpTain.Text = "从高拍仪";
            this.tpTain.UseVisualStyleBackColor = true;
            // 
            // ckbCut
            // 
            this.ckbCut.AutoSize = true;
            this.ckbCut.Location = new System.Drawing.Point(124, 112);
            this.ckbCut.Name = "ckbCut";
            this.ckbCut.Size = new System.Drawing.Size(98, 18);
            this.ckbCut.TabIndex = 14;
            this.ckbCut.Tag = "";
            this.ckbCut.Text = "抓拍立即剪裁";
            this.ckbCut.UseVisualStyleBackColor = true;
            // 
            // cbGPYDelSrcFile
            // 
            this.cbGPYDelSrcFile.AutoSize = true;
            this.cbGPYDelSrcFile.Checked = true;
            this.cbGPYDelSrcFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGPYDelSrcFile.Location = new System.Drawing.Point(14, 112);
            this.cbGPYDelSrcFile.Name = "cbGPYDelSrcFile";
            this.cbGPYDelSrcFile.Size = new System.Drawing.Size(110, 18);
            this.cbGPYDelSrcFile.TabIndex = 13;
            this.cbGPYDelSrcFile.Tag = "勾选将删除挂接上传成功的本地源文件。";
            this.cbGPYDelSrcFile.Text = "删除本地源文件";
            this.cbGPYDelSrcFile.UseVisualStyleBackColor = true;
            this.cbGPYDelSrcFile.CheckedChanged += new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
            // 
            // btnScanStop
            // 
            this.btnScanStop.Location = new System.Drawing.Point(124, 30);
            this.btnScanStop.Name = "btnScanStop";
            this.btnScanStop.Size = new System.Drawing.Size(75, 23);
            this.btnScanStop.TabIndex = 1;
            this.btnScanStop.Text = "关闭视频";
            this.btnScanStop.UseVisualStyleBackColor = true;
            this.btnScanStop.Click += new System.EventHandler(this.btnScanStop_Click);
            // 
            // btnScanStart
            // 
            this.btnScanStart.Location = new System.Drawing.Point(14, 30);
            this.btnScanStart.Name = "btnScanStart";
            this.btnScanStart.Size = new System.Drawing.Size(75, 23);
            this.btnScanStart.TabIndex = 0;
            this.btnScanStart.Text = "打开视频";
            this.btnScanStart.UseVisualStyleBackColor = true;
            this.btnScanStart.Click += new System.EventHandler(this.btnScanStart_Click);
            // 
            // btnScanUpload
            // 
            this.btnScanUpload.Location = new System.Drawing.Point(124, 71);
            this.btnScanUpload.Name = "btnScanUpload";
            this.btnScanUpload.Size = new System.Drawing.Size(75, 23);
            this.btnScanUpload.TabIndex = 3;
            this.btnScanUpload.Tag = "1";
            this.btnScanUpload.Text = "上 传";
            this.btnScanUpload.UseVisualStyleBackColor = true;
            this.btnScanUpload.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSnap
            // 
            this.btnSnap.Location = new System.Drawing.Point(14, 71);
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.Size = new System.Drawing.Size(75, 23);
            this.btnSnap.TabIndex = 2;
            this.btnSnap.Text = "抓 拍";
            this.btnSnap.UseVisualStyleBackColor = true;
            this.btnSnap.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // tpScan
            // 
            this.tpScan.Controls.Add(this.cbScanDelSrcFile);
            this.tpScan.Controls.Add(this.btnSetScan);
            this.tpScan.Controls.Add(this.btnScan);
            this.tpScan.Location = new System.Drawing.Point(4, 23);
            this.tpScan.Name = "tpScan";
            this.tpScan.Size = new System.Drawing.Size(236, 170);
            this.tpScan.TabIndex = 2;
            this.tpScan.Text = "从扫描仪";
            this.tpScan.UseVisualStyleBackColor = true;
            // 
            // cbScanDelSrcFile
            // 
            this.cbScanDelSrcFile.AutoSize = true;
            this.cbScanDelSrcFile.Checked = true;
            this.cbScanDelSrcFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbScanDelSrcFile.Location = new System.Drawing.Point(21, 82);
            this.cbScanDelSrcFile.Name = "cbScanDelSrcFile";
            this.cbScanDelSrcFile.Size = new System.Drawing.Size(110, 18);
            this.cbScanDelSrcFile.TabIndex = 13;
            this.cbScanDelSrcFile.Tag = "勾选将删除挂接上传成功的本地源文件。";
            this.cbScanDelSrcFile.Text = "删除本地源文件";
            this.cbScanDelSrcFile.UseVisualStyleBackColor = true;
            this.cbScanDelSrcFile.CheckedChanged += new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
            // 
            // btnSetScan
            // 
            this.btnSetScan.Location = new System.Drawing.Point(140, 42);
            this.btnSetScan.Name = "btnSetScan";
            this.btnSetScan.Size = new System.Drawing.Size(75, 23);
            this.btnSetScan.TabIndex = 0;
            this.btnSetScan.Tag = "2";
            this.btnSetScan.Text = "上 传";
            this.btnSetScan.UseVisualStyleBackColor = true;
            this.btnSetScan.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(21, 42);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "扫 描";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // tcMain
            // 
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(869, 594);
            this.tcMain.TabIndex = 0;
            this.tcMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tcMain_MouseDoubleClick);
            // 
            // CtlFileCenterManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CtlFileCenterManager";
            this.Size = new System.Drawing.Size(1121, 621);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStripSelect.ResumeLayout(false);
            this.menuStripCommOperate.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpFileSet.ResumeLayout(false);
            this.tpFileSet.PerformLayout();
            this.tpTain.ResumeLayout(false);
            this.tpTain.PerformLayout();
            this.tpScan.ResumeLayout(false);
            this.tpScan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip menuStripSelect;
        private System.Windows.Forms.ToolStripMenuItem menuItemChooseFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemChooseFolder;
        private System.Windows.Forms.ContextMenuStrip menuStripCommOperate;
        private System.Windows.Forms.ToolStripMenuItem tmiPreview;
        private System.Windows.Forms.ToolStripMenuItem tmiRename;
        private System.Windows.Forms.ToolStripMenuItem tmiDelete;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolBtnRefresh;
        private System.Windows.Forms.ToolStripButton toolBtnNewFolder;
        private System.Windows.Forms.ToolStripButton toolBtnDelete;
        private System.Windows.Forms.ToolStripButton toolBtnRename;
        private System.Windows.Forms.ToolStripButton toolBtnDownload;
        private System.Windows.Forms.ToolStripButton toolBtnPrint;
        private System.Windows.Forms.ToolStripButton toolBtnSet;
        public System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TreeView treeFileCenter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpFileSet;
        private System.Windows.Forms.LinkLabel lblInfo;
        private System.Windows.Forms.CheckBox cbDeleteSrcFile;
        private System.Windows.Forms.Button btnAutoUpload;
        private System.Windows.Forms.Button btnSelectSingleFile;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tpTain;
        private System.Windows.Forms.CheckBox ckbCut;
        private System.Windows.Forms.CheckBox cbGPYDelSrcFile;
        private System.Windows.Forms.Button btnScanStop;
        private System.Windows.Forms.Button btnScanStart;
        private System.Windows.Forms.Button btnScanUpload;
        private System.Windows.Forms.Button btnSnap;
        private System.Windows.Forms.TabPage tpScan;
        private System.Windows.Forms.CheckBox cbScanDelSrcFile;
        private System.Windows.Forms.Button btnSetScan;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.TabControl tcMain;

    }
}
