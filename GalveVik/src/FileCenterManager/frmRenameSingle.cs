/*
 * A dialog for renaming one file while keeping its extension. The caller sets FileName before
 * showing it, which splits the name into the editable base name in tbName and the fixed extension
 * shown in lblExt. Confirming checks the trimmed text and rebuilds FileName as that text plus the
 * saved extension. Cancelling leaves FileName as it was, since only a successful confirm writes
 * it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FileCenterManager
{
    /// <summary>
    /// 单个文件重命名（扩展名保持不变）
    /// </summary>
    public partial class frmRenameSingle : Form
    {
        //文件名中不允许的字符
        private static readonly char[] m_InvalidChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        private string m_FileName = string.Empty;//文件名称（含扩展名）
        private string m_Ext = string.Empty;//原扩展名

        /// <summary>
        /// 文件名称：打开前设为当前名称，确定后为新名称（扩展名不变）
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
            set
            {
                // Null becomes an empty string, so both the editable name and the extension start
                // empty.
                m_FileName = value == null ? string.Empty : value;
                // Only the last extension is kept fixed. For example, "report.v2.pdf" gives ".pdf"
                // here and "report.v2" in the text box.
                m_Ext = Path.GetExtension(m_FileName);
                tbName.Text = Path.GetFileNameWithoutExtension(m_FileName);
                lblExt.Text = m_Ext;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmRenameSingle()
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
                lblTip.Text = "文件名不能为空。";
                tbName.Focus();
                return;
            }
            // Any of the listed characters rejects the name, and the dialog stays open.
            if (sName.IndexOfAny(m_InvalidChars) >= 0)
            {
                lblTip.Text = "文件名不能包含下列任何字符：\\ / : * ? \" < > |";
                tbName.Focus();
                return;
            }
            // For example, "  new  " with a saved ".pdf" becomes "new.pdf".
            m_FileName = sName + m_Ext;
            this.DialogResult = DialogResult.OK;
        }
    }
}
