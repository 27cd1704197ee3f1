namespace NewImageControl
{
    partial class NewScan
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (m_VideoIntf != null))
            {
                m_VideoIntf.CloseDevice();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picScan = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).BeginInit();
            this.SuspendLayout();
            // 
            // picScan
            // 
            this.picScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picScan.Location = new System.Drawing.Point(0, 0);
            this.picScan.Name = "picScan";
            this.picScan.Size = new System.Drawing.Size(570, 501);
            this.picScan.TabIndex = 0;
            this.picScan.TabStop = false;
            // 
            // NewScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picScan);
            this.Name = "NewScan";
            this.Size = new System.Drawing.Size(570, 501);
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picScan;
    }
}
