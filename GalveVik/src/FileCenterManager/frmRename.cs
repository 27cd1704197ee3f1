/*
 * Dialog offering three batch rename schemes as radio buttons; RenameType maps the checked button
 * to enumRenameType, and confirming closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace FileCenterManager
{
    /// <summary>
    /// 批量重命名方式选择
    /// </summary>
    public partial class frmRename : Form
    {
        /// <summary>
        /// 选择的重命名方式
        /// </summary>
        public enumRenameType RenameType
        {
            get
            {
                // rbOne is checked by default in the designer, and scheme one is also returned
                // whenever neither of the other two buttons is checked.
                if (rbTwo.Checked)
                {
                    return enumRenameType.two;
                }
                if (rbThree.Checked)
                {
                    return enumRenameType.three;
                }
                return enumRenameType.one;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmRename()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            // Cancel needs no handler, because the designer gives that button DialogResult.Cancel.
            this.DialogResult = DialogResult.OK;
        }
    }
}
