/*
 * Modal prompt for a file over the size threshold: the constructor puts the file name and the MB
 * threshold into the message, Continue returns OK, Cancel returns Cancel, and ReNeedConfirm tells
 * the caller whether to keep asking.
 */
using System;
using System.Windows.Forms;

namespace FileCenterManager
{
    /// <summary>
    /// 上传大图确认
    /// </summary>
    public partial class frmReConfirm : Form
    {
        /// <summary>
        /// 是否需要再次确认（勾选“不再提示”后为false，本次会话沿用本次的选择）
        /// </summary>
        public bool ReNeedConfirm
        {
            // Inverts the checkbox: a ticked "do not ask again" box yields false.
            get { return !cbNoConfirm.Checked; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sFileName">文件名称</param>
        /// <param name="dThreshold">图片大小阈值（MB）</param>
        public frmReConfirm(string sFileName, double dThreshold)
        {
            InitializeComponent();
            lblInfo.Text = string.Format("文件【{0}】的大小超过了阈值 {1} MB，是否继续上传？", sFileName, dThreshold);
        }

        /// <summary>
        /// 继续上传
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with OK; Cancel needs no handler because the designer sets
            // its DialogResult.
            this.DialogResult = DialogResult.OK;
        }
    }
}
