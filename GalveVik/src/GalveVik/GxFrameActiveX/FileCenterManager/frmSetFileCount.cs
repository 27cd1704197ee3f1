/*
 * Lets the user edit each project's copy count in a grid bound to the list the caller sets through
 * LstProFileInfo before showing the form. The Load handler binds the grid. The DataError handler
 * catches text that cannot become a count. The OK handler keeps the form open while any count is
 * negative. The caller reads the same objects back after the dialog returns OK. Cancel closes
 * through the button's DialogResult with no check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// Dialog for setting how many copies each project needs. The grid edits the FileCountInfo
    /// objects of LstProFileInfo in place.
    /// </summary>
    public class frmSetFileCount : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridView;
        /// <summary>
        /// Set this before the form loads. Columns bind by DataPropertyName to ProName, Count,
        /// StartIndex and EndIndex.
        /// </summary>
        private List<FileCountInfo> m_LstProFileInfo = null;
        /// <summary>
        /// 项目的份数信息
        /// </summary>
        public List<FileCountInfo> LstProFileInfo
        {
            get { return m_LstProFileInfo; }
            set { m_LstProFileInfo = value; }
        }
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmSetFileCount()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #region 窗体加载事件
        /// <summary>
        /// Binding happens here rather than in the constructor, so a list set after construction
        /// but before ShowDialog is the one shown.
        /// </summary>
        private void frmSetFileCount_Load(object sender, EventArgs e)
        {
            if (m_LstProFileInfo == null)
            {
                // A null list is replaced so the grid can bind; the property then returns this
                // empty list.
                m_LstProFileInfo = new List<FileCountInfo>();
            }
            dataGridView.DataSource = m_LstProFileInfo;
        }
        #endregion

        #region 界面交互事件
        /// <summary>
        /// 确认
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list has nothing to check and closes with OK straight away.
                if (m_LstProFileInfo != null && m_LstProFileInfo.Count > 0)
                {
                    // Only the first negative count is reported and selected.
                    FileCountInfo negativeInfo = m_LstProFileInfo.Find(pFileInfo=>pFileInfo.Count<0);
                    if (negativeInfo != null)
                    {
                        MessageBox.Show("文件份数不能为负数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The list index equals the row index because the grid is bound to this
                        // list and no column is sortable. Cells[1] is the FileCount column.
                        int iIndex = m_LstProFileInfo.IndexOf(negativeInfo);
                        dataGridView.Rows[iIndex].Selected = true;
                        dataGridView.Rows[iIndex].Cells[1].Selected = true;
                        // Moving the current cell there scrolls the bad row into view and puts the
                        // editing point on its count.
                        dataGridView.CurrentCell = dataGridView.Rows[iIndex].Cells[1];
                        // Returning with DialogResult still None leaves the dialog open for the
                        // user to correct the value.
                        return;
                    }
                }
                // btSure has no DialogResult of its own, so this is the only place the form closes
                // with OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception here is only shown, and the form stays open.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Raised when the typed text cannot convert to Count. Blank or "0" clears the cell,
            // which then shows NullValue "0"; any other text keeps the editor open.
            object sValue = dataGridView.CurrentCell.EditedFormattedValue;
            // Text such as "abc" shows the message and keeps the editor open. A blank cell is
            // accepted and cleared instead.
            if (sValue != null && !string.IsNullOrEmpty(sValue.ToString().Trim()) && !sValue.ToString().Equals("0"))
            {
                MessageBox.Show("文件份数只能为整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
            else
            {
                dataGridView.CurrentCell.Value = null;
                e.Cancel = false;
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSure = new System.Windows.Forms.Button();
            this.ProName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.起点号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.终点号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView.ColumnHeadersHeight = 25;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProName,
            this.FileCount,
            this.起点号,
            this.终点号});
            this.dataGridView.Location = new System.Drawing.Point(12, 12);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 25;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(319, 199);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(256, 217);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "取消(&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btSure
            // 
            this.btSure.Location = new System.Drawing.Point(175, 217);
            this.btSure.Name = "btSure";
            this.btSure.Size = new System.Drawing.Size(75, 23);
            this.btSure.TabIndex = 10;
            this.btSure.Text = "确定(&O)";
            this.btSure.UseVisualStyleBackColor = true;
            this.btSure.Click += new System.EventHandler(this.btSure_Click);
            // 
            // ProName
            // 
            this.ProName.DataPropertyName = "ProName";
            this.ProName.FillWeight = 152.2843F;
            this.ProName.HeaderText = "项目名称";
            this.ProName.Name = "ProName";
            this.ProName.ReadOnly = true;
            this.ProName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileCount
            // 
            this.FileCount.DataPropertyName = "Count";
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = "0";
            this.FileCount.DefaultCellStyle = dataGridViewCellStyle1;
            this.FileCount.FillWeight = 47.71573F;
            this.FileCount.HeaderText = "文件份数";
            this.FileCount.Name = "FileCount";
            this.FileCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 起点号
            // 
            this.起点号.DataPropertyName = "StartIndex";
            this.起点号.HeaderText = "起始号";
            this.起点号.Name = "起点号";
            this.起点号.ReadOnly = true;
            this.起点号.Visible = false;
            // 
            // 终点号
            // 
            this.终点号.DataPropertyName = "EndIndex";
            this.终点号.HeaderText = "终点号";
            this.终点号.Name = "终点号";
            this.终点号.ReadOnly = true;
            this.终点号.Visible = false;
            // 
            // frmSetFileCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(344, 252);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSure);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetFileCount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置份额";
            this.Load += new System.EventHandler(this.frmSetFileCount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSure;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProName;
        /// <summary>
        /// This column is second in the Columns.AddRange order, which is what Cells[1] in
        /// btSure_Click relies on; reordering the columns would select the wrong cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FileCount;
        /// <summary>
        /// Hidden, read-only columns bound to StartIndex and EndIndex; they hold values the user
        /// can neither see nor edit.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 起点号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 终点号;
    }
}
