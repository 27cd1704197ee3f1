using System;
using System.Windows.Forms;

namespace FileCenterManager
{
    /// <summary>
    /// 新建文件夹
    /// </summary>
    public partial class FrmNewFolder : Form
    {
        //文件夹名称中不允许的字符
        private static readonly char[] m_InvalidChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        private string m_FolderName = string.Empty;

        /// <summary>
        /// 文件夹名称（确定后有效）
        /// </summary>
        public string FolderName
        {
            get { return m_FolderName; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmNewFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            string sName = tbName.Text.Trim();
            if (sName.Length == 0)
            {
                lblTip.Text = "文件夹名称不能为空。";
                tbName.Focus();
                return;
            }
            if (sName.IndexOfAny(m_InvalidChars) >= 0 || sName.Equals(".") || sName.Equals(".."))
            {
                lblTip.Text = "文件夹名称不能包含下列任何字符：\\ / : * ? \" < > |";
                tbName.Focus();
                return;
            }
            m_FolderName = sName;
            this.DialogResult = DialogResult.OK;
        }
    }
}
