/*
 * Borderless form whose client area is filled by one camera control. StartPreview, Snap and
 * CloseCamera pass straight through to that control and return its bool result. Dispose releases
 * the components container before the base form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    public class FormCamera : System.Windows.Forms.Form
    {
        private CameraControl.ucOperateCamera ucOperateCamera1;
        private System.ComponentModel.IContainer components = null;

        public FormCamera()
        {
            InitializeComponent();
        }

        public bool StartPreview()
        {
            return ucOperateCamera1.StartPreview();
        }

        public bool Snap(string OutFilePath)
        {
            return ucOperateCamera1.Snap(OutFilePath);
        }

        public bool CloseCamera()
        {
            return ucOperateCamera1.CloseCamera();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: the camera control is docked to fill the 819×527 client area, and the
        /// form has no border.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucOperateCamera1 = new CameraControl.ucOperateCamera();
            this.SuspendLayout();
            // 
            // ucOperateCamera1
            // 
            this.ucOperateCamera1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOperateCamera1.Location = new System.Drawing.Point(0, 0);
            this.ucOperateCamera1.Name = "ucOperateCamera1";
            this.ucOperateCamera1.Size = new System.Drawing.Size(819, 527);
            this.ucOperateCamera1.TabIndex = 0;
            // 
            // FormCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 527);
            this.Controls.Add(this.ucOperateCamera1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCamera";
            this.Text = "FormCamera";
            this.ResumeLayout(false);

        }

        #endregion


    }
}
