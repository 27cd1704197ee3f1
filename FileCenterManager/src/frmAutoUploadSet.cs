/*
 * Provides a modal dialog that spreads the files of one local folder across project folders by
 * per-project quotas. LoadFolderRootNodes must be called first. It copies folder nodes into
 * treeView, loads each project's count from an XML file next to the assembly (default 1), and
 * assigns consecutive index ranges. Picking a folder, or restoring the last one from the config,
 * sorts the folder's top-level files by name. Each project then takes the files at its index
 * range, and any surplus goes to the root node; the result fills DicSelFiles and appears as file
 * child nodes. OK saves the settings and closes, and the caller reads DicSelFiles and
 * IsClearExistFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml;
using FileCenterManager.FileObject;

namespace FileCenterManager
{
    /// <summary>
    /// 自动挂接文件 窗体
    /// </summary>
    public partial class frmAutoUploadSet : Form
    {
        /// <summary>
        /// Holds one entry per project node, in the same order as m_LstSelNode; GetSumFileCount
        /// rewrites each entry's StartIndex and EndIndex.
        /// </summary>
        private List<FileCountInfo> m_LstProFileInfos = null;   //当前各项目文件统计份额
        /// <summary>
        /// Holds the project nodes: every folder below the root, or the root alone when there are
        /// no subfolders.
        /// </summary>
        private List<TreeNode> m_LstSelNode = null;             //当前项目节点

        /// <summary>
        /// Sum of all project counts, which is how many of the sorted files are handed out by
        /// quota; files beyond it go to the root node.
        /// </summary>
        private int m_SumCount = 0;                             //总份额

        /// <summary>
        /// Maps a project name to full file paths; rebuilt on each folder load and null until the
        /// first load.
        /// </summary>
        private Dictionary<string, List<string>> m_DicSelFiles = null;   //(项目、文件列表)

        /// <summary>
        /// Copied from the checkbox only when OK is pressed, and written to the config as "1" or
        /// "0".
        /// </summary>
        private bool m_IsClearExistFile = false; //是否清空服务器上传项目目录


        public Dictionary<string, List<string>> DicSelFiles
        {
            get { return m_DicSelFiles; }
        }

        public bool IsClearExistFile
        {
            get { return m_IsClearExistFile; }
            set { m_IsClearExistFile = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAutoUploadSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载根节点下的所有文件夹目录
        /// </summary>
        public void LoadFolderRootNodes(TreeNode TarFolderNode)
        {
            try
            {
                //初始化项目文件统计份额对象
                this.m_LstProFileInfos = new List<FileCountInfo>();
                this.m_LstSelNode = new List<TreeNode>();

                this.AddFolderNodes(null, TarFolderNode);
                if (this.m_LstSelNode == null) return;
                // With no subfolders the root becomes the only project, so every file lands in it;
                // an empty tree makes Nodes[0] throw, and the catch reports the load failure.
                if (this.m_LstSelNode.Count == 0)
                {
                    this.m_LstSelNode.Add(this.treeView.Nodes[0]);
                }

                //获取配置文件信息
                List<FileCountInfo> lstConProFileInfo = this.GetConfigProFileInfo();

                FileNode pFileNode = null;
                FileCountInfo pProFileInfo = null;
                foreach (TreeNode pNodeTmp in m_LstSelNode)
                {
                    pFileNode = pNodeTmp.Tag as FileNode;
                    pProFileInfo = new FileCountInfo();
                    pProFileInfo.ProName = pFileNode.name;
                    int iProCount = 1;
                    if (lstConProFileInfo != null)
                    {
                        // Config entries match by exact FileNode.name; a stored Count of 0 is kept
                        // and gives that project an empty range.
                        FileCountInfo tmpProInfo = lstConProFileInfo.Find(pPerFileInfo => pPerFileInfo.ProName.Equals(pFileNode.name));
                        if (tmpProInfo != null) iProCount = tmpProInfo.Count;
                    }
                    pProFileInfo.Count = iProCount;

                    this.m_LstProFileInfos.Add(pProFileInfo);
                }

                // Ranges must exist before SetLastParameter runs, because it may load the saved
                // folder and distribute its files by those ranges.
                this.GetSumFileCount();
                this.SetLastParameter(); //设置上一次（界面选择）条件   
            }
            catch (Exception ex)
            {
                ShowMessage("读取自动挂接配置失败：" + ex.Message);
            }
        }

        /// <summary>
        /// “确定”按钮事件
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty chosen folder yields an empty dictionary, which is rejected the same as
                // no selection.
                if ((m_DicSelFiles == null) || (m_DicSelFiles.Count == 0))
                {
                    ShowMessage("请选择需要导入的文件。");
                    return;
                }

                this.IsClearExistFile = this.cbIsClearExist.Checked;
                // WriteConfig handles its own exceptions, so the dialog still closes with OK if
                // saving fails.
                this.WriteConfig();//保存至配置文件
                // btSure has no DialogResult of its own, so the dialog closes only here, after the
                // check passes.
                this.DialogResult = DialogResult.OK;
            }
            catch
            { }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // A missing or empty path returns without changing the tree.
            this.LoadSelectFolderFiles(this.tbFolder.Text);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 份额设置
        /// </summary>
        private void btnSetCount_Click(object sender, EventArgs e)
        {
            frmSetFileCount pFrmSetFileCount = new frmSetFileCount();
            try
            {
                // The count dialog edits a copy, so cancelling it leaves the current counts and
                // ranges untouched.
                List<FileCountInfo> tmpLstProFileInfos = this.CloneProFileInfoLst(this.m_LstProFileInfos);

                pFrmSetFileCount.Owner = this;
                pFrmSetFileCount.LstProFileInfo = tmpLstProFileInfos;
                if (pFrmSetFileCount.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // New counts change the ranges, so they are recomputed and the current
                    // folder's files are redistributed.
                    this.m_LstProFileInfos = pFrmSetFileCount.LstProFileInfo;
                    this.GetSumFileCount();
                    LoadSelectFolderFiles(this.tbFolder.Text);

                    this.Cursor = Cursors.Default;
                }
            }
            finally
            {
                // The count dialog is disposed whether it was accepted, cancelled or threw.
                if (pFrmSetFileCount != null)
                {
                    pFrmSetFileCount.Dispose();
                    pFrmSetFileCount = null;
                }
            }
        }

        /// <summary>
        /// 选择目录
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            // For example, if every count is 0, m_SumCount is 0 and choosing a folder is refused.
            if ((this.m_LstProFileInfos == null) || (this.m_LstProFileInfos.Count == 0) || (this.m_SumCount <= 0))
            {
                ShowMessage("请先设置各个项目的文件份额，再执行此操作。");
                return;
            }

            try
            {
                FolderBrowserDialog pFolderDlg = new FolderBrowserDialog();
                pFolderDlg.Description = "请选择目录：";
                // The folder kept in GlobalVals, set here or by SetLastParameter, takes priority
                // over the textbox as the starting path.
                if (!string.IsNullOrEmpty(GlobalVals.SelectFolder))
                {
                    pFolderDlg.SelectedPath = GlobalVals.SelectFolder;
                }
                else if (!string.IsNullOrEmpty(this.tbFolder.Text))
                {
                    pFolderDlg.SelectedPath = this.tbFolder.Text;
                }

                if (pFolderDlg.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    string sSelPath = pFolderDlg.SelectedPath;
                    this.tbFolder.Text = sSelPath;
                    // Recorded globally so the next opening of the folder dialog starts here.
                    GlobalVals.SelectFolder = sSelPath;
                    LoadSelectFolderFiles(sSelPath);

                    this.Cursor = Cursors.Default;
                }
                pFolderDlg.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// 加载选择文件夹下的文件
        /// </summary>
        private void LoadSelectFolderFiles(string sFoler)
        {
            try
            {
                // A missing folder leaves both the tree and m_DicSelFiles as they were.
                if (!Directory.Exists(sFoler))
                {
                    return;
                }

                m_DicSelFiles = this.GetProFileDictionary(sFoler);
                if (m_DicSelFiles != null)
                {
                    //删除各个节点下的子节点
                    this.DeleteChildFileNode();

                    List<string> pLstFileName = null;
                    TreeNode tNodePer = null;
                    // Project nodes are found by their displayed text; surplus files are keyed by
                    // the root's text, which is usually not in m_LstSelNode.
                    foreach (string sProNameTmp in m_DicSelFiles.Keys)
                    {
                        //根据项目 获取文件列表
                        pLstFileName = m_DicSelFiles[sProNameTmp];

                        //TreeNode.Text比tag中的name更可靠
                        tNodePer = m_LstSelNode.Find(tNodeTmp => tNodeTmp.Text.Equals(sProNameTmp));
                        // Falls back to the root so surplus files get a node.
                        if (tNodePer == null)
                        {
                            if (this.treeView.Nodes[0].Text.Equals(sProNameTmp))
                            {
                                tNodePer = this.treeView.Nodes[0];
                            }
                        }

                        // Keys with no matching node stay in the dictionary but are not shown in
                        // the tree.
                        if (tNodePer != null)
                        {
                            //循环添加文件到特定项目下
                            foreach (string sPathTmp in pLstFileName)
                            {
                                this.AddNode(tNodePer, sPathTmp);
                            }

                            tNodePer.ExpandAll();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 遍历节点，获取文件节点列表
        /// </summary>
        /// <param name="tNodeRoot">根节点</param>
        /// <param name="lstFileNode">返回文件节点</param>
        private void GetFileNode(TreeNode tNodeRoot, ref List<TreeNode> lstFileNode)
        {
            // AddNode tags file nodes with their path string, while folder nodes carry FileNode
            // tags; this is how added files are told apart from folders.
            if (tNodeRoot.Tag is string) //文件节点
            {
                lstFileNode.Add(tNodeRoot);
            }

            if (tNodeRoot.Nodes != null)
            {
                foreach (TreeNode pNodeChild in tNodeRoot.Nodes)
                {
                    GetFileNode(pNodeChild, ref lstFileNode);
                }
            }
        }

        /// <summary>
        /// 删除所有文件节点
        /// </summary>
        private void DeleteChildFileNode()
        {
            try
            {
                // Nodes are collected first and removed afterwards, so no Nodes collection changes
                // while it is being walked.
                List<TreeNode> pLstFileNodes = new List<TreeNode>();
                foreach (TreeNode tNodeTmp in this.treeView.Nodes)
                {
                    GetFileNode(tNodeTmp, ref pLstFileNodes);
                }

                if (pLstFileNodes != null)
                {
                    foreach (TreeNode fNodeTmp in pLstFileNodes)
                    {
                        fNodeTmp.Remove();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 根据各个项目的份额，从本地文件中按份额取出对应的文件
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetProFileDictionary(string sFoler)
        {
            Dictionary<string, List<string>> dicResult = new Dictionary<string, List<string>>();
            try
            {
                // Only files directly in the folder are taken; subfolders are ignored.
                string[] sFiles = Directory.GetFiles(sFoler, "*.*", SearchOption.TopDirectoryOnly);//获取该路径下所有文件
                // Example: with projects A (count 2, range 0–1) and B (count 3, range 2–4),
                // m_SumCount is 5; of seven sorted files, files 0–1 go to A, 2–4 to B, and 5–6 to
                // the root.
                List<string> all_files_path = sFiles.OrderBy(pPath => Path.GetFileNameWithoutExtension(pPath)).ToList();//按照文件名从小到大排列并转变为List<string>类型
                int all_files_count = all_files_path.Count;//文件总数

                // The root's text is the key for surplus files; when the root is itself the only
                // project, quota and surplus files share one list.
                string sCurProName = this.treeView.Nodes[0].Text;
                FileCountInfo pProInfo = null;
                for (int i = 0; i < m_SumCount; i++)
                {
                    if (i >= all_files_count) break;
                    string sPerPath = all_files_path[i];
                    // A project with count 0 has EndIndex below StartIndex and never matches; an
                    // index covered by no range is skipped.
                    pProInfo = m_LstProFileInfos.Find(pPerProInfo => (i >= pPerProInfo.StartIndex) && (i <= pPerProInfo.EndIndex));
                    if (pProInfo == null) continue;
                    if (dicResult.ContainsKey(pProInfo.ProName))
                    {
                        dicResult[pProInfo.ProName].Add(sPerPath);
                    }
                    else
                    {
                        List<string> lstFileTmp = new List<string>();
                        lstFileTmp.Add(sPerPath);
                        dicResult.Add(pProInfo.ProName, lstFileTmp);
                    }
                }

                //添加多余文件
                if (all_files_count > m_SumCount)
                {
                    // Files past the total quota, in sorted order, all go to the root's key.
                    for (int i = m_SumCount; i < all_files_count; i++)
                    {
                        string sPerPath = all_files_path[i];
                        if (dicResult.ContainsKey(sCurProName))
                        {
                            dicResult[sCurProName].Add(sPerPath);
                        }
                        else
                        {
                            List<string> lstFileTmp = new List<string>();
                            lstFileTmp.Add(sPerPath);
                            dicResult.Add(sCurProName, lstFileTmp);
                        }
                    }
                }
            }
            catch
            { }

            // After an exception, whatever was gathered so far is returned, possibly empty.
            return dicResult;
        }

        /// <summary>
        /// 为一节点添加子节点（加载文件路径下的文件）
        /// </summary>
        /// <param name="tNodeRoot">需要加载节点</param>
        /// <param name="sPath"></param>
        private void AddNode(TreeNode tNodeRoot, string sPath)
        {
            string sFileName = Path.GetFileName(sPath);
            TreeNode pNodeTmp = new TreeNode(sFileName);
            // The extension is lowercased and stripped of its dot to form the image key; for
            // example "Report.PDF" gives "pdf.gif".
            string sExName = Path.GetExtension(sPath).ToLower();
            sExName = sExName.StartsWith(".") ? sExName.Substring(1) : sExName;
            pNodeTmp.StateImageKey = sExName + ".gif";
            // The string tag is what GetFileNode uses to find and later remove this node.
            pNodeTmp.Tag = sPath;
            tNodeRoot.Nodes.Add(pNodeTmp);
        }

        /// <summary>
        /// 根据各个项目的文件份额，确定序列起止位置
        /// </summary>
        private void GetSumFileCount()
        {
            // Example: counts 3, 10 and 1 give ranges 0–2, 3–12 and 13–13, so m_SumCount is 14.
            if (m_LstProFileInfos != null)
            {
                m_SumCount = 0;
                for (int i = 0; i < m_LstProFileInfos.Count; i++)
                {
                    FileCountInfo pPerFileInfo = m_LstProFileInfos[i];
                    pPerFileInfo.StartIndex = m_SumCount;
                    pPerFileInfo.EndIndex = m_SumCount + pPerFileInfo.Count - 1;

                    m_SumCount += pPerFileInfo.Count;
                }
            }
        }

        /// <summary>
        /// 获取配置文件项目文件信息
        /// </summary>
        /// <returns></returns>
        private List<FileCountInfo> GetConfigProFileInfo()
        {
            List<FileCountInfo> pLstFileCountInfos = new List<FileCountInfo>();

            //<AutoUpload SourcePath="F:\采集工作台示例文件夹">
            //	  <ProItem Name="eee" Count="3" />
            //	  <ProItem Name="工程项目" Count="10" />
            //	  <ProItem Name="möchtest du" Count="1" />
            //</AutoUpload>
            string sConfigPath = System.Reflection.Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
            if (File.Exists(sConfigPath))
            {
                XmlDocument pXmlDoc = new XmlDocument();
                pXmlDoc.XmlResolver = null;
                pXmlDoc.Load(sConfigPath);

                // Finds ProItem children of any AutoUpload element in the document.
                XmlNodeList pLstXmlNode = pXmlDoc.DocumentElement.SelectNodes("//AutoUpload/ProItem");
                foreach (XmlNode pXmlChild in pLstXmlNode)
                {
                    FileCountInfo pPerFileCountIfo = new FileCountInfo();
                    // An item that lacks Name or Count throws here; LoadFolderRootNodes catches it
                    // and reports a load failure.
                    string sName = pXmlChild.Attributes.GetNamedItem("Name").Value;
                    string strCount = pXmlChild.Attributes.GetNamedItem("Count").Value;

                    // Empty names are skipped, and for a repeated name only the first entry is
                    // kept.
                    if ((!string.IsNullOrEmpty(sName)) && (pLstFileCountInfos.Find(pFileInfo => pFileInfo.ProName.Equals(sName)) == null))
                    {
                        int iCount = 0;
                        // A Count that cannot be parsed becomes 0.
                        int.TryParse(strCount, out iCount);

                        pPerFileCountIfo.ProName = sName;
                        pPerFileCountIfo.Count = iCount;

                        pLstFileCountInfos.Add(pPerFileCountIfo);
                    }
                }
            }

            return pLstFileCountInfos;
        }

        /// <summary>
        /// 设置该页 “选择文件夹” ，“是否清空已存在文件”的 控件状态
        /// </summary>
        private void SetLastParameter()
        {
            // Reset first, so a missing config or AutoUpload element leaves the box unchecked.
            this.cbIsClearExist.Checked = false;
            try
            {
                string sConfigPath = System.Reflection.Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
                if (File.Exists(sConfigPath))
                {
                    XmlDocument pXmlDoc = new XmlDocument();
                    pXmlDoc.XmlResolver = null;
                    pXmlDoc.Load(sConfigPath);

                    XmlNode pXmlPerNode = pXmlDoc.DocumentElement.SelectSingleNode("//AutoUpload");
                    if (pXmlPerNode != null)
                    {
                        // A missing IsClearExist or SourcePath attribute throws and is swallowed,
                        // leaving the later fields unset.
                        this.cbIsClearExist.Checked = pXmlPerNode.Attributes.GetNamedItem("IsClearExist").Value.Equals("1");
                        this.tbFolder.Text = pXmlPerNode.Attributes.GetNamedItem("SourcePath").Value;
                        GlobalVals.SelectFolder = pXmlPerNode.Attributes.GetNamedItem("SourcePath").Value;
                        if (System.IO.Directory.Exists(this.tbFolder.Text))
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // Files are distributed only after LoadFolderRootNodes has computed
                            // the ranges.
                            this.LoadSelectFolderFiles(this.tbFolder.Text);
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        private void WriteConfig()
        {
            //<FileCenterManage>
            //	<AutoUpload SourcePath="F:\采集工作台示例文件夹">
            //		<ProItem Name="项目" Count="3" />
            //		<ProItem Name="ddddddd" Count="10" />
            //		<ProItem Name="möchtest du" Count="1" />
            //	</AutoUpload>
            //</FileCenterManage>

            try
            {
                string sConfigPath = System.Reflection.Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
                // Only an existing file is updated; the config is never created here.
                if (File.Exists(sConfigPath))
                {
                    XmlDocument pXmlDoc = new XmlDocument();
                    pXmlDoc.XmlResolver = null;
                    pXmlDoc.Load(sConfigPath);

                    XmlNode pXmlRootNode = pXmlDoc.DocumentElement.SelectSingleNode("//FileCenterManage");
                    // Without a FileCenterManage element nothing is written.
                    if (pXmlRootNode == null) return;

                    XmlNode pXmlPerNode = pXmlDoc.DocumentElement.SelectSingleNode("//AutoUpload");
                    if (pXmlPerNode == null)
                    {
                        XmlElement xEle = pXmlDoc.CreateElement("AutoUpload");
                        pXmlPerNode = pXmlRootNode.AppendChild(xEle);
                    }
                    if (pXmlPerNode != null)
                    {
                        XmlElement eEle = pXmlPerNode as XmlElement;
                        // RemoveAll clears both attributes and children, so the stored ProItem
                        // list is fully replaced by the current counts.
                        eEle.RemoveAll();

                        eEle.SetAttribute("IsClearExist", this.IsClearExistFile ? "1" : "0");
                        eEle.SetAttribute("SourcePath", this.tbFolder.Text);

                        foreach (FileCountInfo pFileCountInfo in this.m_LstProFileInfos)
                        {
                            XmlElement pNewEle = pXmlDoc.CreateElement("ProItem");
                            pNewEle.SetAttribute("Name", pFileCountInfo.ProName);
                            pNewEle.SetAttribute("Count", pFileCountInfo.Count.ToString());

                            eEle.AppendChild(pNewEle);
                        }

                        pXmlDoc.Save(sConfigPath);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 递归添加目录树
        /// </summary>
        /// <param name="tNodeRoot">添加根节点</param>
        /// <param name="TarFolderNode">添加孩子节点</param>
        public void AddFolderNodes(TreeNode tNodeRoot, TreeNode TarFolderNode)
        {
            try
            {
                if (TarFolderNode != null)
                {
                    // A node whose Tag is not a FileNode stops the walk, and its children are not
                    // visited.
                    if ((TarFolderNode.Tag != null) && (TarFolderNode.Tag is FileNode))
                    {
                        if ((TarFolderNode.Tag as FileNode).type == 0)  //文件夹类型
                        {
                            // The new node's Tag holds the same FileNode object as the source
                            // node.
                            FileNode pFileInfo = TarFolderNode.Tag as FileNode;
                            TreeNode pNodeTmp = new TreeNode(pFileInfo.name);
                            pNodeTmp.StateImageKey = "folder.gif";
                            pFileInfo.type = 0; //文件夹类型

                            pNodeTmp.Tag = pFileInfo;

                            // The first folder reached becomes the root. Because recursion passes
                            // that same root down, every later folder, at any depth, is attached
                            // directly under it, so the copied tree is flat.
                            if (tNodeRoot == null)
                            {
                                tNodeRoot = pNodeTmp;
                                this.treeView.Nodes.Add(tNodeRoot);
                            }
                            else
                            {
                                tNodeRoot.Nodes.Add(pNodeTmp);
                                this.m_LstSelNode.Add(pNodeTmp);
                            }
                        }

                        if (TarFolderNode.Nodes != null)
                        {
                            foreach (TreeNode pNodeChild in TarFolderNode.Nodes)
                            {
                                AddFolderNodes(tNodeRoot, pNodeChild);
                            }
                        }
                    }

                    // ExpandAll runs after each node processed during recursion, not only once at
                    // the end.
                    this.treeView.ExpandAll();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 克隆项目文件统计信息
        /// </summary>
        /// <param name="lstProFileInfos"></param>
        private List<FileCountInfo> CloneProFileInfoLst(List<FileCountInfo> lstProFileInfos)
        {
            // Null in gives null out; otherwise new objects copy all four fields, so editing the
            // clones never changes the originals.
            if (lstProFileInfos == null) return null;

            List<FileCountInfo> lstResults = new List<FileCountInfo>();

            FileCountInfo pResultTmp = null;
            foreach (FileCountInfo pProTmp in lstProFileInfos)
            {
                pResultTmp = new FileCountInfo();
                pResultTmp.Count = pProTmp.Count;
                pResultTmp.ProName = pProTmp.ProName;
                pResultTmp.EndIndex = pProTmp.EndIndex;
                pResultTmp.StartIndex = pProTmp.StartIndex;

                lstResults.Add(pResultTmp);
            }

            return lstResults;
        }

        /// <summary>
        /// 显示消息提示
        /// </summary>
        /// <param name="sMessage">提示信息</param>
        private void ShowMessage(string sMessage)
        {
            // Shows an information box captioned "提示" with a single OK button.
            MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
