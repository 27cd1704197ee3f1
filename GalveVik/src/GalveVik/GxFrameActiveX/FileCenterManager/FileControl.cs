/*
 * A base control for file viewers. It holds a dark, scrolling panel that fills the control, into
 * which subclasses place their display controls, plus the file path and tree-node state that the
 * host assigns through mostly write-only properties before calling OpenFile. OpenFile and
 * PrintFile do nothing here and are meant to be overridden. CloseFile frees the images shown by
 * PictureBoxes in the panel.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 文件浏览控件基类：各类文件的浏览控件放在pnlMain中
    /// </summary>
    public class FileControl : UserControl
    {
        protected Panel pnlMain;
        protected string m_File = string.Empty;//文件全路径
        protected string m_FileName = string.Empty;//文件名称
        protected GlobalVals m_GlobalVals = new GlobalVals();
        protected bool m_BrowseFile = false;//是否为在线浏览
        protected TreeNode m_parentTreeNode = null;//文件所在目录节点
        protected TreeNode m_ReadTreeNode = null;//文件节点（副本）
        protected TreeNode m_WriteTreeNode = null;//树上的文件节点
        protected ShowFileOperator m_ShowFileOperator = null;

        public FileControl()
        {
            this.pnlMain = new Panel();
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = Color.FromArgb(86, 86, 86);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.Controls.Add(this.pnlMain);
        }

        /// <summary>
        /// Chains to the parameterless constructor so that pnlMain exists before the path is
        /// stored.
        /// </summary>
        public FileControl(string sFile) : this()
        {
            this.FilePath = sFile;
        }

        /// <summary>
        /// 文件全路径
        /// </summary>
        public string FilePath
        {
            get { return m_File; }
            set
            {
                m_File = value;
                // m_FileName always follows the path, for example "C:\a\b.dwg" gives "b.dwg".
                m_FileName = Path.GetFileName(value);
            }
        }

        public GlobalVals globalVals
        {
            // Write-only, and it replaces the instance created in the field initializer.
            set { m_GlobalVals = value; }
        }

        public bool BrowseFile
        {
            set { m_BrowseFile = value; }
        }

        public ShowFileOperator ShowFileOperator
        {
            set { m_ShowFileOperator = value; }
        }

        public TreeNode ReadTreeNode
        {
            set { m_ReadTreeNode = value; }
        }

        public TreeNode WriteTreeNode
        {
            get { return m_WriteTreeNode; }
            set { m_WriteTreeNode = value; }
        }

        public TreeNode ParentTreeNode
        {
            set { m_parentTreeNode = value; }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        public virtual void OpenFile()
        {
        }

        /// <summary>
        /// 关闭文件，释放显示的图片
        /// </summary>
        public virtual void CloseFile()
        {
            // Only direct children of pnlMain are checked, so a PictureBox nested inside another
            // container keeps its image.
            foreach (Control ctl in pnlMain.Controls)
            {
                PictureBox pictureBox = ctl as PictureBox;
                if (pictureBox != null && pictureBox.Image != null)
                {
                    pictureBox.Image.Dispose();
                    // Clearing the reference stops the PictureBox from painting an image that has
                    // already been disposed.
                    pictureBox.Image = null;
                }
            }
        }

        /// <summary>
        /// 打印文件
        /// </summary>
        public virtual void PrintFile(string filePath, bool showDialog)
        {
        }
    }
}
