/*
 * Dialog for choosing files for a batch download or a batch print. The caller calls InitForm
 * first, then AddFolderNodes, which copies a file-center tree into this checkable tree. Each copy
 * keeps the source Tag: a FileNode for server items, a string for local files not yet uploaded,
 * and null for a pass-through root. Checking a node cascades to its descendants. On confirm, print
 * mode hands back the checked file nodes through SelectFile. Download mode instead recreates the
 * folders that hold checked server files under the save path and fetches each file through a
 * temporary download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalveVik.GxFrameActiveX.FileCenterManager;

namespace FileCenterManager
{
    /// <summary>
    /// 批量下载/批量打印时选择文件
    /// </summary>
    public partial class frmDownLoad : Form
    {
        /// <summary>
        /// Supplies SystemType, which chooses the download URL builder, and FileCenterUrl, which is
        /// the base for every download.
        /// </summary>
        private GlobalVals m_GlobalVals;
        /// <summary>
        /// 0：下载；1：打印
        /// </summary>
        private int m_Mode = 0;
        /// <summary>
        /// Starts empty and is replaced only when print mode is confirmed with at least one checked
        /// file.
        /// </summary>
        private List<TreeNode> m_SelectFile = new List<TreeNode>();

        /// <summary>
        /// 下载文件存放地址（下载模式）
        /// </summary>
        public string SavePath
        {
            // Trimmed, so a path made only of spaces counts as no path.
            get { return tbSavePath.Text.Trim(); }
        }

        /// <summary>
        /// 勾选的文件节点（打印模式），Tag为FileNode或本地文件路径
        /// </summary>
        public List<TreeNode> SelectFile
        {
            get { return m_SelectFile; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="globalVals">全局变量</param>
        public frmDownLoad(GlobalVals globalVals)
        {
            InitializeComponent();
            m_GlobalVals = globalVals;
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="iMode">0：下载；1：打印</param>
        public void InitForm(int iMode)
        {
            // Must run before AddFolderNodes, because the mode decides which nodes get copied. Any
            // value other than 1 is treated as download mode.
            m_Mode = iMode;
            if (m_Mode == 1)
            {
                this.Text = "选择需要打印的文件";
                label1.Visible = false;
                tbSavePath.Visible = false;
                btnBrowse.Visible = false;
                btSure.Text = "打印(&O)";
            }
            else
            {
                this.Text = "选择需要下载的文件";
                btSure.Text = "下载(&O)";
            }
        }

        /// <summary>
        /// 复制目录树（含文件）到勾选树
        /// </summary>
        /// <param name="tNodeParent">勾选树中的父节点，为null时作为根节点</param>
        /// <param name="TarNode">文件中心目录树的节点</param>
        public void AddFolderNodes(TreeNode tNodeParent, TreeNode TarNode)
        {
            try
            {
                if (TarNode == null)
                {
                    return;
                }
                // Returning here also drops everything beneath such a node, not just the node
                // itself.
                if (m_Mode == 0 && TarNode.Tag is string)
                {//本地未上传的文件不能下载
                    return;
                }
                TreeNode pTreeNode = new TreeNode(TarNode.Text);
                // The same Tag object is shared with the source tree, so later type checks see
                // exactly what the source node held.
                pTreeNode.Tag = TarNode.Tag;
                if (tNodeParent == null)
                {
                    treeView.Nodes.Add(pTreeNode);
                }
                else
                {
                    tNodeParent.Nodes.Add(pTreeNode);
                }
                foreach (TreeNode pNode in TarNode.Nodes)
                {
                    AddFolderNodes(pTreeNode, pNode);
                }
                // Only the outermost call, the one with a null parent, expands the tree, once the
                // whole copy is built.
                if (tNodeParent == null)
                {
                    treeView.ExpandAll();
                }
            }
            catch { }
        }

        /// <summary>
        /// 勾选/取消时同步子节点
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            //代码设置的勾选（Action为Unknown）不再向下传递，避免重复触发
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            // A user check on any node sets all its descendants to the same state; ancestors are
            // not updated.
            SetChildChecked(e.Node, e.Node.Checked);
        }

        private void SetChildChecked(TreeNode treeNode, bool bChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                // Setting Checked from code raises AfterCheck with Action Unknown, which that
                // handler ignores, so the descent happens only through this explicit recursion.
                node.Checked = bChecked;
                SetChildChecked(node, bChecked);
            }
        }

        /// <summary>
        /// 是否文件节点（服务器文件或本地文件）
        /// </summary>
        private static bool IsFileNode(TreeNode node)
        {
            // String tags are local files. FileNode entries with type 0 are folders, and nodes
            // with a null tag are never files.
            if (node.Tag is string)
            {
                return true;
            }
            FileNode fileNode = node.Tag as FileNode;
            return fileNode != null && fileNode.type != 0;
        }

        /// <summary>
        /// 获取勾选的文件节点
        /// </summary>
        private void GetCheckedFiles(TreeNodeCollection nodes, List<TreeNode> lstNode)
        {
            // Descends even beneath unchecked nodes, since children can be checked one by one
            // without their folder.
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && IsFileNode(node))
                {
                    lstNode.Add(node);
                }
                GetCheckedFiles(node.Nodes, lstNode);
            }
        }

        /// <summary>
        /// 选择下载文件存放地址
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择下载文件存放地址...";
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbSavePath.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// 确认：打印模式返回勾选的文件；下载模式把勾选的文件按目录结构下载到存放地址
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            List<TreeNode> lstNode = new List<TreeNode>();
            GetCheckedFiles(treeView.Nodes, lstNode);
            // Print mode accepts local (string) and server (FileNode) files alike, and needs no
            // save path.
            if (m_Mode == 1)
            {
                if (lstNode.Count == 0)
                {
                    lblTip.Text = "请选择需要打印的文件。";
                    return;
                }
                m_SelectFile = lstNode;
                this.DialogResult = DialogResult.OK;
                return;
            }

            if (SavePath.Length == 0)
            {
                lblTip.Text = "请选择下载文件存放地址。";
                return;
            }
            // At least one checked server file must exist. Folder checks alone do not count,
            // because GetCheckedFiles keeps only file nodes.
            if (!lstNode.Exists(p => p.Tag is FileNode))
            {
                lblTip.Text = "请选择需要下载的文件。";
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (!Directory.Exists(SavePath))
                {
                    Directory.CreateDirectory(SavePath);
                }
                // Starts at every root; DownLoadFile itself decides, branch by branch, what to
                // create and fetch.
                foreach (TreeNode node in treeView.Nodes)
                {
                    DownLoadFile(SavePath, node);
                }
                // Reached only if no exception occurred. A failure partway leaves the files
                // already copied in place and keeps the dialog open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("下载文件异常：{0}", ex.Message));
                lblTip.Text = string.Format("下载文件异常：{0}", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 按目录结构下载节点下勾选的文件
        /// </summary>
        /// <param name="sRootPath">本地目录</param>
        /// <param name="treeNode">勾选树节点</param>
        private void DownLoadFile(string sRootPath, TreeNode treeNode)
        {
            // Recursive walk that mirrors the tree on disk. Null-tag nodes pass through without
            // adding a directory level. Folders (type 0) create a subdirectory only if some
            // checked server file lies beneath them, so a checked but empty folder makes nothing.
            // Files are fetched only if checked.
            FileNode fileNode = treeNode.Tag as FileNode;
            if (treeNode.Tag == null)
            {//多项目时的“项目列表”根节点
                foreach (TreeNode subNode in treeNode.Nodes)
                {
                    DownLoadFile(sRootPath, subNode);
                }
                return;
            }
            if (fileNode == null)
            {//本地未上传的文件，不需下载
                return;
            }
            if (fileNode.type == 0)
            {
                List<TreeNode> lstNode = new List<TreeNode>();
                GetCheckedFiles(treeNode.Nodes, lstNode);
                if (!lstNode.Exists(p => p.Tag is FileNode))
                {
                    return;
                }
                string path = Path.Combine(sRootPath, fileNode.name);
                // When IsPathUnderFolder rejects the combined path, the name is logged and this
                // folder's whole subtree is skipped.
                if (!CtlFileCenterManager.IsPathUnderFolder(sRootPath, path))
                {
                    LogWriter.WriteLog(LogWriter.LogName, string.Format("文件名称无效：{0}", fileNode.name));
                    return;
                }
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                foreach (TreeNode subNode in treeNode.Nodes)
                {
                    DownLoadFile(path, subNode);
                }
                return;
            }
            // A file's own Checked state decides, even if its parent folder is unchecked.
            if (!treeNode.Checked)
            {
                return;
            }
            string sFileName = Path.Combine(sRootPath, fileNode.name);
            // A rejected file name is logged and only this file is skipped; its siblings still
            // download.
            if (!CtlFileCenterManager.IsPathUnderFolder(sRootPath, sFileName))
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("文件名称无效：{0}", fileNode.name));
                return;
            }
            // SystemType 0 selects GetDownloadUrl; any other value selects GetDownloadUrlEx, both
            // keyed by the FileNode id.
            string sUrl = m_GlobalVals.SystemType == 0 ? FileCenterUtil.GetDownloadUrl(m_GlobalVals.FileCenterUrl, fileNode.id) : FileCenterUtil.GetDownloadUrlEx(m_GlobalVals.FileCenterUrl, fileNode.id);
            //先下载到临时目录，再复制到存放地址
            string sTempFile = FileCenterUtil.DownloadFile(sUrl, fileNode.name, true);
            // If DownloadFile returns null or the temporary file is missing, this file is skipped
            // silently; otherwise it is copied over any existing file of the same name.
            if (sTempFile != null && File.Exists(sTempFile))
            {
                File.Copy(sTempFile, sFileName, true);
            }
        }
    }
}
