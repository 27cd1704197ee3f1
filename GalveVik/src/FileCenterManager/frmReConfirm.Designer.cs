namespace FileCenterManager
{
    partial class frmReConfirm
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.cbNoConfirm = new System.Windows.Forms.CheckBox();
            this.btSure = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(340, 48);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "文件的大小超过了阈值，是否继续上传？";
            // 
            // cbNoConfirm
            // 
            this.cbNoConfirm.AutoSize = true;
            this.cbNoConfirm.Location = new System.Drawing.Point(14, 67);
            this.cbNoConfirm.Name = "cbNoConfirm";
            this.cbNoConfirm.Size = new System.Drawing.Size(192, 16);
            this.cbNoConfirm.TabIndex = 1;
            this.cbNoConfirm.Text = "不再提示（其余大图按本次选择）";
            this.cbNoConfirm.UseVisualStyleBackColor = true;
            // 
            // btSure
            // 
            this.btSure.Location = new System.Drawing.Point(196, 95);
            this.btSure.Name = "btSure";
            this.btSure.Size = new System.Drawing.Size(75, 23);
            this.btSure.TabIndex = 2;
            this.btSure.Text = "继续(&O)";
            this.btSure.UseVisualStyleBackColor = true;
            this.btSure.Click += new System.EventHandler(this.btSure_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(277, 95);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "取消(&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // frmReConfirm
            // 
            this.AcceptButton = this.btSure;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(364, 130);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSure);
            this.Controls.Add(this.cbNoConfirm);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "大图上传确认";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.CheckBox cbNoConfirm;
        private System.Windows.Forms.Button btSure;
        private System.Windows.Forms.Button btCancel;
    }
}
