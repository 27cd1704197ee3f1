/*
 * Shows a camera preview that uses the NewScan control when it reports at least one device and
 * otherwise swaps in an AxScanCtrl ActiveX control. The choice is made once in the constructor.
 * StartPreview, Snap and CloseCamera then route to whichever control is present, and turn any
 * exception into false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AxSCANCTRLLib;

namespace CameraControl
{
    /// <summary>
    /// 高拍仪控件：有DocExpress设备时通过NewScan预览、拍照，否则使用良田高拍仪(ScanCtrl控件)
    /// </summary>
    public partial class ucOperateCamera : UserControl
    {
        /// <summary>
        /// Stays null while newScan1 is in use. It is created only when NewScan reports no devices.
        /// </summary>
        private AxScanCtrl axScanCtrl1 = null;

        public ucOperateCamera()
        {
            InitializeComponent();

            // This device check runs right after InitializeComponent, so newScan1 already exists
            // and is docked when it is queried.
            if (newScan1.GetDevNames().Length == 0)
            {
                // 未找到DocExpress设备，改用良田高拍仪
                this.Controls.Remove(newScan1);
                newScan1.Dispose();
                // Setting the field to null is what makes the later methods take the AxScanCtrl
                // branch.
                newScan1 = null;

                axScanCtrl1 = new AxScanCtrl();
                ((ISupportInitialize)(axScanCtrl1)).BeginInit();
                axScanCtrl1.Dock = DockStyle.Fill;
                axScanCtrl1.Name = "axScanCtrl1";
                this.Controls.Add(axScanCtrl1);
                ((ISupportInitialize)(axScanCtrl1)).EndInit();
            }
        }

        /// <summary>
        /// 打开视频预览
        /// </summary>
        public bool StartPreview()
        {
            try
            {
                if (newScan1 != null)
                {
                    newScan1.StartPreview();
                    return true;
                }
                // Reached only when newScan1 was removed in the constructor. The result of the
                // ActiveX call is passed through unchanged.
                return axScanCtrl1.StartPreviewEx();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 拍照，图片保存到OutFilePath
        /// </summary>
        public bool Snap(string OutFilePath)
        {
            try
            {
                if (newScan1 != null)
                {
                    return newScan1.Scan(OutFilePath);
                }
                return axScanCtrl1.Scan(OutFilePath);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭摄像头
        /// </summary>
        public bool CloseCamera()
        {
            try
            {
                if (newScan1 != null)
                {
                    newScan1.CloseDevice();
                    return true;
                }
                return axScanCtrl1.StopPreviewEx();
            }
            catch
            {
                return false;
            }
        }
    }
}
