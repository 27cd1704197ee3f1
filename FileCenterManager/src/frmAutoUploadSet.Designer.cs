namespace FileCenterManager
{
    partial class frmAutoUploadSet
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoUploadSet));
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.cbIsClearExist = new System.Windows.Forms.CheckBox();
            this.btnSetCount = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSure = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbFolder
            // 
            this.tbFolder.Location = new System.Drawing.Point(75, 9);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.ReadOnly = true;
            this.tbFolder.Size = new System.Drawing.Size(343, 21);
            this.tbFolder.TabIndex = 0;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(427, 7);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(56, 23);
            this.btnFolder.TabIndex = 1;
            this.btnFolder.Text = "选择...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "文件目录：";
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(12, 37);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(471, 254);
            this.treeView.StateImageList = this.imageList1;
            this.treeView.TabIndex = 3;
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
            this.imageList1.Images.SetKeyName(7, "ceb.gif");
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
            this.imageList1.Images.SetKeyName(22, "space1212121212.gif");
            this.imageList1.Images.SetKeyName(23, "space存储.gif");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder.gif");
            this.imageList.Images.SetKeyName(1, "txt.gif");
            this.imageList.Images.SetKeyName(2, "bmp.gif");
            this.imageList.Images.SetKeyName(3, "png.gif");
            this.imageList.Images.SetKeyName(4, "xls.gif");
            this.imageList.Images.SetKeyName(5, "zip.gif");
            this.imageList.Images.SetKeyName(6, "audio.gif");
            this.imageList.Images.SetKeyName(7, "ceb.gif");
            this.imageList.Images.SetKeyName(8, "doc.gif");
            this.imageList.Images.SetKeyName(9, "exe.gif");
            this.imageList.Images.SetKeyName(10, "gif.gif");
            this.imageList.Images.SetKeyName(11, "htm.gif");
            this.imageList.Images.SetKeyName(12, "jpg.gif");
            this.imageList.Images.SetKeyName(13, "mdb.gif");
            this.imageList.Images.SetKeyName(14, "pdf.gif");
            this.imageList.Images.SetKeyName(15, "ppt.gif");
            this.imageList.Images.SetKeyName(16, "rmvb.gif");
            this.imageList.Images.SetKeyName(17, "swf.gif");
            this.imageList.Images.SetKeyName(18, "video.gif");
            this.imageList.Images.SetKeyName(19, "dll.gif");
            this.imageList.Images.SetKeyName(20, "xml.gif");
            this.imageList.Images.SetKeyName(21, "unknow.gif");
            this.imageList.Images.SetKeyName(22, "space1212121212.gif");
            this.imageList.Images.SetKeyName(23, "space存储.gif");
            // 
            // cbIsClearExist
            // 
            this.cbIsClearExist.AutoSize = true;
            this.cbIsClearExist.Location = new System.Drawing.Point(117, 300);
            this.cbIsClearExist.Name = "cbIsClearExist";
            this.cbIsClearExist.Size = new System.Drawing.Size(156, 16);
            this.cbIsClearExist.TabIndex = 5;
            this.cbIsClearExist.Tag = "";
            this.cbIsClearExist.Text = "清空服务器上传项目目录";
            this.cbIsClearExist.UseVisualStyleBackColor = true;
            // 
            // btnSetCount
            // 
            this.btnSetCount.Location = new System.Drawing.Point(12, 297);
            this.btnSetCount.Name = "btnSetCount";
            this.btnSetCount.Size = new System.Drawing.Size(83, 23);
            this.btnSetCount.TabIndex = 7;
            this.btnSetCount.Text = "份额设置...";
            this.btnSetCount.UseVisualStyleBackColor = true;
            this.btnSetCount.Click += new System.EventHandler(this.btnSetCount_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(408, 297);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "取消(&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btSure
            // 
            this.btSure.Location = new System.Drawing.Point(327, 297);
            this.btSure.Name = "btSure";
            this.btSure.Size = new System.Drawing.Size(75, 23);
            this.btSure.TabIndex = 8;
            this.btSure.Text = "确定(&O)";
            this.btSure.UseVisualStyleBackColor = true;
            this.btSure.Click += new System.EventHandler(this.btSure_Click);
            // 
            // frmAutoUploadSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(494, 332);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSure);
            this.Controls.Add(this.btnSetCount);
            this.Controls.Add(this.cbIsClearExist);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.tbFolder);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoUploadSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动挂接文件";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button btnSetCount;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSure;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox cbIsClearExist;
    }
}
