namespace FileCenterManager
{
    partial class frmSettings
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
            this.gbExt = new System.Windows.Forms.GroupBox();
            this.clbExt = new System.Windows.Forms.CheckedListBox();
            this.gbSwitch = new System.Windows.Forms.GroupBox();
            this.cbScanAsCamera = new System.Windows.Forms.CheckBox();
            this.cbDelSrcFile = new System.Windows.Forms.CheckBox();
            this.cbUploadRename = new System.Windows.Forms.CheckBox();
            this.cbCadDefault = new System.Windows.Forms.CheckBox();
            this.cbDownloadForm = new System.Windows.Forms.CheckBox();
            this.cbPrintForm = new System.Windows.Forms.CheckBox();
            this.cbCreateFolder = new System.Windows.Forms.CheckBox();
            this.cbPicLeft = new System.Windows.Forms.CheckBox();
            this.cbWaterMark = new System.Windows.Forms.CheckBox();
            this.cbViewClick = new System.Windows.Forms.CheckBox();
            this.cbViewDoubleClick = new System.Windows.Forms.CheckBox();
            this.cbViewKey = new System.Windows.Forms.CheckBox();
            this.cbLocalScanProgram = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.tbTempDir = new System.Windows.Forms.TextBox();
            this.btnTempDir = new System.Windows.Forms.Button();
            this.lblTip = new System.Windows.Forms.Label();
            this.btSure = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbExt.SuspendLayout();
            this.gbSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            this.SuspendLayout();
            // 
            // gbExt
            // 
            this.gbExt.Controls.Add(this.clbExt);
            this.gbExt.Location = new System.Drawing.Point(12, 12);
            this.gbExt.Name = "gbExt";
            this.gbExt.Size = new System.Drawing.Size(220, 305);
            this.gbExt.TabIndex = 0;
            this.gbExt.TabStop = false;
            this.gbExt.Text = "上传文件格式";
            // 
            // clbExt
            // 
            this.clbExt.CheckOnClick = true;
            this.clbExt.FormattingEnabled = true;
            this.clbExt.HorizontalScrollbar = true;
            this.clbExt.Location = new System.Drawing.Point(8, 20);
            this.clbExt.Name = "clbExt";
            this.clbExt.Size = new System.Drawing.Size(204, 276);
            this.clbExt.TabIndex = 0;
            // 
            // gbSwitch
            // 
            this.gbSwitch.Controls.Add(this.cbScanAsCamera);
            this.gbSwitch.Controls.Add(this.cbDelSrcFile);
            this.gbSwitch.Controls.Add(this.cbUploadRename);
            this.gbSwitch.Controls.Add(this.cbCadDefault);
            this.gbSwitch.Controls.Add(this.cbDownloadForm);
            this.gbSwitch.Controls.Add(this.cbPrintForm);
            this.gbSwitch.Controls.Add(this.cbCreateFolder);
            this.gbSwitch.Controls.Add(this.cbPicLeft);
            this.gbSwitch.Controls.Add(this.cbWaterMark);
            this.gbSwitch.Controls.Add(this.cbViewClick);
            this.gbSwitch.Controls.Add(this.cbViewDoubleClick);
            this.gbSwitch.Controls.Add(this.cbViewKey);
            this.gbSwitch.Controls.Add(this.cbLocalScanProgram);
            this.gbSwitch.Location = new System.Drawing.Point(240, 12);
            this.gbSwitch.Name = "gbSwitch";
            this.gbSwitch.Size = new System.Drawing.Size(308, 305);
            this.gbSwitch.TabIndex = 1;
            this.gbSwitch.TabStop = false;
            this.gbSwitch.Text = "常规设置";
            // 
            // cbScanAsCamera
            // 
            this.cbScanAsCamera.AutoSize = true;
            this.cbScanAsCamera.Location = new System.Drawing.Point(12, 20);
            this.cbScanAsCamera.Name = "cbScanAsCamera";
            this.cbScanAsCamera.Size = new System.Drawing.Size(280, 16);
            this.cbScanAsCamera.TabIndex = 0;
            this.cbScanAsCamera.Tag = "扫描仪作为高拍仪";
            this.cbScanAsCamera.Text = "扫描仪作为高拍仪";
            this.cbScanAsCamera.UseVisualStyleBackColor = true;
            // 
            // cbDelSrcFile
            // 
            this.cbDelSrcFile.AutoSize = true;
            this.cbDelSrcFile.Checked = true;
            this.cbDelSrcFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDelSrcFile.Location = new System.Drawing.Point(12, 41);
            this.cbDelSrcFile.Name = "cbDelSrcFile";
            this.cbDelSrcFile.Size = new System.Drawing.Size(280, 16);
            this.cbDelSrcFile.TabIndex = 1;
            this.cbDelSrcFile.Tag = "是否删除本地源文件";
            this.cbDelSrcFile.Text = "上传后删除本地源文件";
            this.cbDelSrcFile.UseVisualStyleBackColor = true;
            // 
            // cbUploadRename
            // 
            this.cbUploadRename.AutoSize = true;
            this.cbUploadRename.Location = new System.Drawing.Point(12, 62);
            this.cbUploadRename.Name = "cbUploadRename";
            this.cbUploadRename.Size = new System.Drawing.Size(280, 16);
            this.cbUploadRename.TabIndex = 2;
            this.cbUploadRename.Tag = "上传重命名";
            this.cbUploadRename.Text = "上传时按文件夹名称重命名";
            this.cbUploadRename.UseVisualStyleBackColor = true;
            // 
            // cbCadDefault
            // 
            this.cbCadDefault.AutoSize = true;
            this.cbCadDefault.Location = new System.Drawing.Point(12, 83);
            this.cbCadDefault.Name = "cbCadDefault";
            this.cbCadDefault.Size = new System.Drawing.Size(280, 16);
            this.cbCadDefault.TabIndex = 3;
            this.cbCadDefault.Tag = "CAD文件调用默认程序打开";
            this.cbCadDefault.Text = "CAD文件调用默认程序打开";
            this.cbCadDefault.UseVisualStyleBackColor = true;
            // 
            // cbDownloadForm
            // 
            this.cbDownloadForm.AutoSize = true;
            this.cbDownloadForm.Location = new System.Drawing.Point(12, 104);
            this.cbDownloadForm.Name = "cbDownloadForm";
            this.cbDownloadForm.Size = new System.Drawing.Size(280, 16);
            this.cbDownloadForm.TabIndex = 4;
            this.cbDownloadForm.Tag = "批量下载重新弹出窗体选择需要下载的文件";
            this.cbDownloadForm.Text = "批量下载时弹出窗体选择文件";
            this.cbDownloadForm.UseVisualStyleBackColor = true;
            // 
            // cbPrintForm
            // 
            this.cbPrintForm.AutoSize = true;
            this.cbPrintForm.Location = new System.Drawing.Point(12, 125);
            this.cbPrintForm.Name = "cbPrintForm";
            this.cbPrintForm.Size = new System.Drawing.Size(280, 16);
            this.cbPrintForm.TabIndex = 5;
            this.cbPrintForm.Tag = "批量打印重新弹出窗体选择需要打印的文件";
            this.cbPrintForm.Text = "批量打印时弹出窗体选择文件";
            this.cbPrintForm.UseVisualStyleBackColor = true;
            // 
            // cbCreateFolder
            // 
            this.cbCreateFolder.AutoSize = true;
            this.cbCreateFolder.Location = new System.Drawing.Point(12, 146);
            this.cbCreateFolder.Name = "cbCreateFolder";
            this.cbCreateFolder.Size = new System.Drawing.Size(280, 16);
            this.cbCreateFolder.TabIndex = 6;
            this.cbCreateFolder.Tag = "创建文件夹";
            this.cbCreateFolder.Text = "选择文件夹上传时创建同名文件夹";
            this.cbCreateFolder.UseVisualStyleBackColor = true;
            // 
            // cbPicLeft
            // 
            this.cbPicLeft.AutoSize = true;
            this.cbPicLeft.Location = new System.Drawing.Point(12, 167);
            this.cbPicLeft.Name = "cbPicLeft";
            this.cbPicLeft.Size = new System.Drawing.Size(280, 16);
            this.cbPicLeft.TabIndex = 7;
            this.cbPicLeft.Tag = "图片靠左显示";
            this.cbPicLeft.Text = "图片靠左显示";
            this.cbPicLeft.UseVisualStyleBackColor = true;
            // 
            // cbWaterMark
            // 
            this.cbWaterMark.AutoSize = true;
            this.cbWaterMark.Location = new System.Drawing.Point(12, 188);
            this.cbWaterMark.Name = "cbWaterMark";
            this.cbWaterMark.Size = new System.Drawing.Size(280, 16);
            this.cbWaterMark.TabIndex = 8;
            this.cbWaterMark.Tag = "打印图片时添加水印";
            this.cbWaterMark.Text = "打印图片时添加水印";
            this.cbWaterMark.UseVisualStyleBackColor = true;
            // 
            // cbViewClick
            // 
            this.cbViewClick.AutoSize = true;
            this.cbViewClick.Location = new System.Drawing.Point(12, 209);
            this.cbViewClick.Name = "cbViewClick";
            this.cbViewClick.Size = new System.Drawing.Size(280, 16);
            this.cbViewClick.TabIndex = 9;
            this.cbViewClick.Tag = "查看图片@单击";
            this.cbViewClick.Text = "单击查看图片";
            this.cbViewClick.UseVisualStyleBackColor = true;
            // 
            // cbViewDoubleClick
            // 
            this.cbViewDoubleClick.AutoSize = true;
            this.cbViewDoubleClick.Location = new System.Drawing.Point(12, 230);
            this.cbViewDoubleClick.Name = "cbViewDoubleClick";
            this.cbViewDoubleClick.Size = new System.Drawing.Size(280, 16);
            this.cbViewDoubleClick.TabIndex = 10;
            this.cbViewDoubleClick.Tag = "查看图片@双击";
            this.cbViewDoubleClick.Text = "双击查看图片";
            this.cbViewDoubleClick.UseVisualStyleBackColor = true;
            // 
            // cbViewKey
            // 
            this.cbViewKey.AutoSize = true;
            this.cbViewKey.Location = new System.Drawing.Point(12, 251);
            this.cbViewKey.Name = "cbViewKey";
            this.cbViewKey.Size = new System.Drawing.Size(280, 16);
            this.cbViewKey.TabIndex = 11;
            this.cbViewKey.Tag = "查看图片@键盘上下键查看文件";
            this.cbViewKey.Text = "键盘上下键查看文件";
            this.cbViewKey.UseVisualStyleBackColor = true;
            // 
            // cbLocalScanProgram
            // 
            this.cbLocalScanProgram.AutoSize = true;
            this.cbLocalScanProgram.Location = new System.Drawing.Point(12, 272);
            this.cbLocalScanProgram.Name = "cbLocalScanProgram";
            this.cbLocalScanProgram.Size = new System.Drawing.Size(280, 16);
            this.cbLocalScanProgram.TabIndex = 12;
            this.cbLocalScanProgram.Tag = "扫描仪自带程序@是否使用";
            this.cbLocalScanProgram.Text = "使用扫描仪自带程序扫描";
            this.cbLocalScanProgram.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "图片大小阈值(MB，0表示不检测)：";
            // 
            // nudSize
            // 
            this.nudSize.DecimalPlaces = 1;
            this.nudSize.Location = new System.Drawing.Point(221, 326);
            this.nudSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(80, 21);
            this.nudSize.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 359);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "图片临时目录：";
            // 
            // tbTempDir
            // 
            this.tbTempDir.Location = new System.Drawing.Point(107, 355);
            this.tbTempDir.Name = "tbTempDir";
            this.tbTempDir.Size = new System.Drawing.Size(379, 21);
            this.tbTempDir.TabIndex = 5;
            // 
            // btnTempDir
            // 
            this.btnTempDir.Location = new System.Drawing.Point(492, 353);
            this.btnTempDir.Name = "btnTempDir";
            this.btnTempDir.Size = new System.Drawing.Size(56, 23);
            this.btnTempDir.TabIndex = 6;
            this.btnTempDir.Text = "选择...";
            this.btnTempDir.UseVisualStyleBackColor = true;
            this.btnTempDir.Click += new System.EventHandler(this.btnTempDir_Click);
            // 
            // lblTip
            // 
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(12, 392);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(370, 16);
            this.lblTip.TabIndex = 7;
            // 
            // btSure
            // 
            this.btSure.Location = new System.Drawing.Point(392, 387);
            this.btSure.Name = "btSure";
            this.btSure.Size = new System.Drawing.Size(75, 23);
            this.btSure.TabIndex = 8;
            this.btSure.Text = "确定(&O)";
            this.btSure.UseVisualStyleBackColor = true;
            this.btSure.Click += new System.EventHandler(this.btSure_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(473, 387);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "取消(&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(560, 422);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSure);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnTempDir);
            this.Controls.Add(this.tbTempDir);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbSwitch);
            this.Controls.Add(this.gbExt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.gbExt.ResumeLayout(false);
            this.gbSwitch.ResumeLayout(false);
            this.gbSwitch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbExt;
        private System.Windows.Forms.CheckedListBox clbExt;
        private System.Windows.Forms.GroupBox gbSwitch;
        private System.Windows.Forms.CheckBox cbScanAsCamera;
        private System.Windows.Forms.CheckBox cbDelSrcFile;
        private System.Windows.Forms.CheckBox cbUploadRename;
        private System.Windows.Forms.CheckBox cbCadDefault;
        private System.Windows.Forms.CheckBox cbDownloadForm;
        private System.Windows.Forms.CheckBox cbPrintForm;
        private System.Windows.Forms.CheckBox cbCreateFolder;
        private System.Windows.Forms.CheckBox cbPicLeft;
        private System.Windows.Forms.CheckBox cbWaterMark;
        private System.Windows.Forms.CheckBox cbViewClick;
        private System.Windows.Forms.CheckBox cbViewDoubleClick;
        private System.Windows.Forms.CheckBox cbViewKey;
        private System.Windows.Forms.CheckBox cbLocalScanProgram;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbTempDir;
        private System.Windows.Forms.Button btnTempDir;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Button btSure;
        private System.Windows.Forms.Button btCancel;
    }
}
