namespace CameraControl
{
    partial class ucOperateCamera
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.newScan1 = new NewImageControl.NewScan();
            this.SuspendLayout();
            // 
            // newScan1
            // 
            this.newScan1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newScan1.Location = new System.Drawing.Point(0, 0);
            this.newScan1.Name = "newScan1";
            this.newScan1.Size = new System.Drawing.Size(819, 527);
            this.newScan1.TabIndex = 0;
            // 
            // ucOperateCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.newScan1);
            this.Name = "ucOperateCamera";
            this.Size = new System.Drawing.Size(819, 527);
            this.ResumeLayout(false);

        }

        #endregion

        private NewImageControl.NewScan newScan1;
    }
}
