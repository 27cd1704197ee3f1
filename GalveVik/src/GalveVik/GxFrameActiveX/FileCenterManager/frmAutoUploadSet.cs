/*
 * Spreads the files of a chosen local folder across project folder nodes according to per-project
 * counts, and shows the result as file nodes under those folders in the tree. A caller first runs
 * a LoadFolderRootNodes overload, which builds the folder tree and the list of project nodes,
 * takes each project's count from the XML config, a caller list or the nodes' pageCount, and gives
 * each project a contiguous index range via GetSumFileCount. It then restores the last folder from
 * the config. Choosing a folder or editing the counts calls LoadSelectFolderFiles, which rebuilds
 * m_DicSelFiles through GetProFileDictionary and redraws the file nodes. Files beyond the total
 * count go to the root node. Confirming writes the counts, folder and clear flag back to the
 * config and closes with OK, after which the caller reads DicSelFiles and IsClearExistFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GalveVik.GxFrameActiveX.Properties;
using System.Management;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    public partial class frmAutoUploadSet : Form
    {
        /// <summary>
        /// Shared with the caller: supplies SystemType and FilterFileSuffix, and SelectFolder is
        /// both read and written here, so the caller sees the last chosen folder.
        /// </summary>
        private GlobalVals m_GlobalVals;

        /// <summary>
        /// 获取选择的文件
        /// </summary>
        public Dictionary<string, List<String>> DicSelFiles
        {
            // Null until a folder has been loaded; keys are project node texts (or the root node
            // text for overflow files) and values are full file paths.
            get { return m_DicSelFiles; }
        }
        /// <summary>
        /// 获取或设置 是否清空已经存在的文件
        /// </summary>
        public bool IsClearExistFile
        {
            get { return m_IsClearExistFile; }
            set { m_IsClearExistFile = value; }
        }

        /// <summary>
        /// Compared against the lower-cased extension including its dot, so entries must look like
        /// ".pdf"; an entry "*.*" keeps every file and null skips this filter.
        /// </summary>
        public List<string> LstExt { get; set; }


        /// <summary>
        /// One entry per project node, in the order of m_lstFolderNode; StartIndex and EndIndex are
        /// valid only after GetSumFileCount has run.
        /// </summary>
        private List<FileCountInfo> m_LstProFileInfos = null;
        /// <summary>
        /// Project folder nodes that can receive files; holds the root node itself only when no
        /// child folder was found.
        /// </summary>
        private List<TreeNode> m_lstFolderNode = null;
        /// <summary>
        /// Sum of all project counts; files at sorted positions from this value upward go to the
        /// root node.
        /// </summary>
        private int m_SumCount = 0;
        private Dictionary<string, List<string>> m_DicSelFiles = null;
        private bool m_IsClearExistFile = false;
        public frmAutoUploadSet(GlobalVals globalVals)
        {
            InitializeComponent();
            m_GlobalVals = globalVals;   
        }

        /// <summary>
        /// 加载项目树
        /// </summary>
        /// <param name="TarFolderNode"></param>
        public void LoadFolderRootNodes(TreeNode TarFolderNode)
        {
            try
            {
                // Both lists are rebuilt on every load, so a second call replaces the previous
                // projects.
                m_LstProFileInfos = new List<FileCountInfo>();
                m_lstFolderNode = new List<TreeNode>();
                // Passing null makes the first directory node the tree root and puts every nested
                // directory directly beneath it.
                AddFolderNodes(null, TarFolderNode);
                // With no child folders the root becomes the single project, so every counted file
                // goes to it.
                if (m_lstFolderNode.Count == 0)
                {
                    m_lstFolderNode.Add(treeView.Nodes[0]);
                }
                // SystemType 0 takes counts from the saved XML config; any other value uses each
                // node's pageCount.
                List<FileCountInfo> lstPerConfigProFileInfo = m_GlobalVals.SystemType == 0 ? GetConfigProFileInfo() : GetConfigProFileInfo(m_lstFolderNode);
                foreach (TreeNode pNode in m_lstFolderNode)
                {
                    FileNode pFileNode = pNode.Tag as FileNode;
                    FileCountInfo pFileInfo = new FileCountInfo();
                    pFileInfo.ProName = pFileNode.name;
                    // Default when there is no config or no entry of the same name; a config Count
                    // that did not parse arrives as 0 and is kept.
                    int iCount = 1;
                    if (lstPerConfigProFileInfo != null)
                    {
                        FileCountInfo pPerFileInfo = lstPerConfigProFileInfo.Find(delegate(FileCountInfo pFileInfoTemp)
                        {
                            return pFileInfoTemp.ProName.Equals(pFileNode.name);
                        }
                            );
                        if (pPerFileInfo != null)
                        {
                            iCount = pPerFileInfo.Count;
                        }
                    }
                    pFileInfo.Count = iCount;
                    m_LstProFileInfos.Add(pFileInfo);
                }
                // Ranges must exist before SetLastParameter, because restoring the last folder
                // immediately distributes its files by those ranges.
                GetSumFileCount();
                SetLastParameter();
            }
            catch { }
        }
        /// <summary>
        /// 加载项目树
        /// </summary>
        /// <param name="TarFolderNode"></param>
        public void LoadFolderRootNodes(TreeNode TarFolderNode, List<FileCountInfo> lstFileCountInfo, List<TreeNode> lstTreeNode)
        {
            try
            {
                m_LstProFileInfos = new List<FileCountInfo>();
                m_lstFolderNode = new List<TreeNode>();
                // Builds a two-level tree: the target folder as root and each listed node as a
                // direct child.
                AddFolderNodes(TarFolderNode, lstTreeNode);
                // For SystemType 0 the caller's list takes the place of the config file.
                List<FileCountInfo> lstPerConfigProFileInfo = m_GlobalVals.SystemType == 0 ? lstFileCountInfo : GetConfigProFileInfo(m_lstFolderNode);
                foreach (TreeNode pNode in m_lstFolderNode)
                {
                    FileNode pFileNode = pNode.Tag as FileNode;
                    FileCountInfo pFileInfo = new FileCountInfo();
                    pFileInfo.ProName = pFileNode.name;
                    int iCount = 1;
                    if (lstPerConfigProFileInfo != null)
                    {
                        FileCountInfo pPerFileInfo = lstPerConfigProFileInfo.Find(delegate(FileCountInfo pFileInfoTemp)
                        {
                            return pFileInfoTemp.ProName.Equals(pFileNode.name);
                        }
                            );
                        if (pPerFileInfo != null)
                        {
                            iCount = pPerFileInfo.Count;
                        }
                    }
                    pFileInfo.Count = iCount;
                    m_LstProFileInfos.Add(pFileInfo);
                }
                GetSumFileCount();
                SetLastParameter();
            }
            catch { }
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSure_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires a loaded folder that produced at least one file assignment.
                if (m_DicSelFiles == null || m_DicSelFiles.Count == 0)
                {
                    ShowMessage("请选择需要导入的文件。");
                    return;
                }
                // Must be set before WriteConfig, which saves this property rather than the
                // checkbox.
                this.IsClearExistFile = cbIsClearExist.Checked;
                WriteConfig();
                // Setting DialogResult closes the modal dialog; every failure path leaves it open.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            { }
        }
        /// <summary>
        /// 份额设置
        /// </summary>
        private void btnSetCount_Click(object sender, EventArgs e)
        {
            frmSetFileCount pfrmSetFileCount = new frmSetFileCount();
            try
            {
                // Works on a copy so cancelling the count dialog leaves the current counts and
                // ranges untouched.
                List<FileCountInfo> lstProFileInfo = CloneProFileInfoLst(m_LstProFileInfos);
                pfrmSetFileCount.Owner = this;
                pfrmSetFileCount.LstProFileInfo = lstProFileInfo;
                if (pfrmSetFileCount.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The edited list replaces the current one, ranges are recomputed, and the
                    // folder in the text box is redistributed; an empty or missing folder makes
                    // the reload return at once.
                    m_LstProFileInfos = pfrmSetFileCount.LstProFileInfo;
                    GetSumFileCount();
                    LoadSelectFolderFiles(tbFolder.Text);
                    this.Cursor = Cursors.Default;
                }
            }
            finally
            {
                if (pfrmSetFileCount != null)
                {
                    pfrmSetFileCount.Dispose();
                    pfrmSetFileCount = null;
                }
            }
        }
        private void btnFolder_Click(object sender, EventArgs e)
        {
            // Files can be distributed only once there are projects with a positive total count.
            if (m_LstProFileInfos == null || m_LstProFileInfos.Count == 0 || m_SumCount <= 0)
            {
                ShowMessage("请先设置各个项目的文件份额，再执行此操作。");
                return;
            }
            try
            {
                FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                folderDlg.Description = "请选择目录：";
                // The dialog starts at the shared last folder, or else at the folder in the text
                // box.
                if (!string.IsNullOrEmpty(m_GlobalVals.SelectFolder))
                {
                    folderDlg.SelectedPath = m_GlobalVals.SelectFolder;
                }
                else if (!string.IsNullOrEmpty(tbFolder.Text))
                {
                    folderDlg.SelectedPath = tbFolder.Text;
                }
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    string sFoler = folderDlg.SelectedPath;
                    tbFolder.Text = sFoler;
                    // Stored in the shared values so the next dialog starts from here.
                    m_GlobalVals.SelectFolder = sFoler;
                    LoadSelectFolderFiles(sFoler);
                    this.Cursor = Cursors.Default;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 加载选择目录下的文件
        /// </summary>
        /// <param name="sFoler"></param>
        private void LoadSelectFolderFiles(string sFoler)
        {
            try
            {
                // A missing folder returns early and leaves the earlier assignments and file nodes
                // in place.
                if (!Directory.Exists(sFoler))
                {
                    return;
                }
                // GetProFileDictionary returns a dictionary even when it fails, so the branch
                // below always runs.
                m_DicSelFiles = GetProFileDictionary(sFoler);
                if (m_DicSelFiles != null)
                {
                    // Clears earlier file nodes so a reload does not duplicate them.
                    DeleteChildFileNode();
                    foreach (string sProName in m_DicSelFiles.Keys)
                    {
                        List<string> lstFiles = m_DicSelFiles[sProName];
                        // Project names came from FileNode.name, the same text given to the tree
                        // nodes, so matching is by node text.
                        TreeNode pTreeNode = m_lstFolderNode.Find(delegate(TreeNode tNodePer)
                        {
                            return tNodePer.Text.Equals(sProName);
                        }
                        );
                        if (pTreeNode == null)
                        {
                            // The overflow key is the root node's text, and the root is not in
                            // m_lstFolderNode when child folders exist.
                            if (treeView.Nodes[0].Text.Equals(sProName))
                            {
                                pTreeNode = treeView.Nodes[0];
                            }
                        }
                        if (pTreeNode != null)
                        {
                            foreach (string sPath in lstFiles)
                            {
                                AddNode(pTreeNode, sPath);
                            }
                            pTreeNode.ExpandAll();
                        }
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 获取树节点下的所有文件节点
        /// </summary>
        /// <param name="tNodeRoot"></param>
        /// <param name="lstFileNode"></param>
        private void GetFileNode(TreeNode tNodeRoot, ref List<TreeNode> lstFileNode)
        {
            // File nodes carry their full path as a string Tag, while folder nodes carry a
            // FileNode, which is how the two are told apart.
            if (tNodeRoot.Tag is string)
            {
                lstFileNode.Add(tNodeRoot);
            }
            if (tNodeRoot.Nodes != null)
            {
                foreach (TreeNode pTreeNode in tNodeRoot.Nodes)
                {
                    GetFileNode(pTreeNode, ref lstFileNode);
                }
            }
        }
        /// <summary>
        /// 删除文件子节点
        /// </summary>
        private void DeleteChildFileNode()
        {
            try
            {
                List<TreeNode> lstFileNode = new List<TreeNode>();
                foreach (TreeNode pTreeNode in treeView.Nodes)
                {
                    // Nodes are collected first and removed afterwards, because removing them
                    // while enumerating a Nodes collection would change that collection mid-loop.
                    GetFileNode(pTreeNode, ref lstFileNode);
                }
                if (lstFileNode != null)
                {
                    foreach (TreeNode pTreeNode in lstFileNode)
                    {
                        pTreeNode.Remove();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        ///  排序文件
        /// </summary>
        /// <param name="fileInfos">文件列表</param>
        void SortFiles(ref List<string> fileInfos)
        {
            // Swaps act on the caller's list object, so the list is reordered in place.
            List<string> lst = fileInfos;
            bool IsCanSort = true;
            bool IsGoOn = true;
            int iFileName = -1;
            int iFileName2 = -1;
            // Numeric selection sort; for names 10, 2, 1 the pass with i=0 swaps to [2,10,1] then
            // [1,10,2], and i=1 swaps to [1,2,10].
            for (int i = 0; i < lst.Count - 1; i++)
            {
                for (int j = i + 1; j < lst.Count; j++)
                {
                    string sFileNameWithoutExtension1 = Path.GetFileNameWithoutExtension(lst[i]);
                    string sFileNameWithoutExtension2 = Path.GetFileNameWithoutExtension(lst[j]);
                    // The first name without extension that is not an integer, such as "a.jpg",
                    // stops sorting; swaps already made stay.
                    if (!int.TryParse(sFileNameWithoutExtension1, out iFileName) || !int.TryParse(sFileNameWithoutExtension2, out iFileName2))
                    {
                        IsCanSort = false;
                        IsGoOn = false;
                        break;
                    }
                    if (iFileName > iFileName2)
                    {
                        string sTempFile = lst[i];
                        lst[i] = lst[j];
                        lst[j] = sTempFile;
                    }
                }
                if (!IsGoOn)
                {
                    break;
                }
            }

            if (IsCanSort)
            {
                fileInfos = lst;
            }
        }
        /// <summary>
        /// 获取目录下项目文件
        /// </summary>
        /// <param name="sFoler"></param>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetProFileDictionary(string sFoler)
        {
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            try
            {
                string[] sFiles = Directory.GetFiles(sFoler, "*.*", SearchOption.TopDirectoryOnly);
                // Plain string order first, so "10" comes before "2"; SortFiles then tries a
                // numeric order.
                List<string> lstFiles = sFiles.OrderBy(pPath => Path.GetFileNameWithoutExtension(pPath)).ToList<string>();
                if (this.LstExt != null)
                {
                    lstFiles = lstFiles.FindAll(p => this.LstExt.Contains(Path.GetExtension(p).ToLower()) || this.LstExt.Contains("*.*"));
                }
                //尝试根据文件名称排序
                SortFiles(ref lstFiles);
                if (!string.IsNullOrEmpty(m_GlobalVals.FilterFileSuffix))
                {
                    // Suffixes are separated by ';' and compared case-sensitively with the
                    // extension including its dot; matching files are dropped and files with no
                    // extension are kept.
                    string[] sExtentions = m_GlobalVals.FilterFileSuffix.Split(';');
                    lstFiles.RemoveAll(x =>
                        {
                            string sExtention = Path.GetExtension(x);
                            if (!string.IsNullOrEmpty(sExtention))
                            {
                                return sExtentions.Contains(sExtention);
                            }
                            return false;
                        }
                    );
                }
                //所有节根节点文件
                string sRootFolder = treeView.Nodes[0].Text;
                //按项目分
                for (int i = 0; i < m_SumCount; i++)
                {
                    if (i < lstFiles.Count)
                    {
                        string sFilePath = lstFiles[i];
                        FileCountInfo pProInfo = m_LstProFileInfos.Find(delegate(FileCountInfo pProFiles)
                        {
                            return i >= pProFiles.StartIndex && i <= pProFiles.EndIndex;
                        });
                        // A project with count 0 has EndIndex below StartIndex and never matches,
                        // so its index falls to the next project whose range contains it.
                        if (pProInfo == null)
                        {
                            continue;
                        }
                        if (dic.ContainsKey(pProInfo.ProName))
                        {
                            dic[pProInfo.ProName].Add(sFilePath);
                        }
                        else
                        {
                            List<string> lstFile = new List<string>();
                            lstFile.Add(sFilePath);
                            dic.Add(pProInfo.ProName, lstFile);
                        }
                    }
                }
                //多文件挂接到根节点
                if (lstFiles.Count > m_SumCount)
                {
                    for (int j = m_SumCount; j < lstFiles.Count; j++)
                    {
                        string sFilePath = lstFiles[j];
                        if (dic.ContainsKey(sRootFolder))
                        {
                            dic[sRootFolder].Add(sFilePath);
                        }
                        else
                        {
                            List<string> lstFile = new List<string>();
                            lstFile.Add(sFilePath);
                            dic.Add(sRootFolder, lstFile);
                        }
                    }
                }
            }
            catch { }
            // After an exception the entries added so far are returned.
            return dic;
        }

        private void AddNode(TreeNode tNodeRoot, string sPath)
        {
            //添加文件节点
            string sFileName = Path.GetFileName(sPath);
            TreeNode pTreeNode = new TreeNode(sFileName);
            string ext = Path.GetExtension(sPath).ToLower();
            ext = ext.StartsWith(".") ? ext.Substring(1) : ext;
            pTreeNode.StateImageKey = ext + ".gif";
            // The string Tag marks this as a file node for GetFileNode and DeleteChildFileNode.
            pTreeNode.Tag = sPath;
            tNodeRoot.Nodes.Add(pTreeNode);
        }

        /// <summary>
        /// 获取文件数
        /// </summary>
        private void GetSumFileCount()
        {
            if (m_LstProFileInfos != null)
            {
                // Each project gets a contiguous range in list order; counts 2 and 3 give ranges
                // 0–1 and 2–4 with a total of 5.
                m_SumCount = 0;
                for (int i = 0; i < m_LstProFileInfos.Count; i++)
                {
                    FileCountInfo pFileInfo = m_LstProFileInfos[i];
                    pFileInfo.StartIndex = m_SumCount;
                    pFileInfo.EndIndex = m_SumCount + pFileInfo.Count - 1;
                    m_SumCount = m_SumCount + pFileInfo.Count;
                }
            }
        }

        /// <summary>
        /// 获取配置项目数据
        /// </summary>
        /// <returns></returns>
        private List<FileCountInfo> GetConfigProFileInfo()
        {
            List<FileCountInfo> lstConfigProFileInfo = new List<FileCountInfo>();
            // Appending "\..\" to the assembly file path resolves to the assembly's own directory.
            string configPath = System.Reflection.Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
            if (!File.Exists(configPath))
            {
                // Null here makes every project fall back to a count of 1.
                return null;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver the load does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            try
            {
                doc.Load(configPath);
            }
            catch
            {
                return null;
            }
            XmlNodeList pList = doc.DocumentElement.SelectNodes("//AutoUpload/ProItem");
            foreach (XmlNode pNode in pList)
            {
                FileCountInfo pProFileInfo = new FileCountInfo();
                string sName = ((XmlElement)pNode).GetAttribute("Name");
                string sCount = ((XmlElement)pNode).GetAttribute("Count");
                if (!string.IsNullOrEmpty(sName))
                {
                    // For duplicate names the first ProItem wins.
                    if (lstConfigProFileInfo.Find(pFileInfo => pFileInfo.ProName.Equals(sName)) == null)
                    {

                        int iCount = 0;
                        // A missing or non-numeric Count gives 0.
                        int.TryParse(sCount, out iCount);
                        pProFileInfo.ProName = sName;
                        pProFileInfo.Count = iCount;
                        lstConfigProFileInfo.Add(pProFileInfo);
                    }
                }
            }
            return lstConfigProFileInfo;
        }

        /// <summary>
        /// 获取配置项目数据
        /// </summary>
        /// <returns></returns>
        private List<FileCountInfo> GetConfigProFileInfo(List<TreeNode> treeNodeList)
        {
            // Null makes the caller fall back to a count of 1 for every project.
            if (treeNodeList == null || treeNodeList.Count == 0)
                return null;

            List<FileCountInfo> lstConfigProFileInfo = new List<FileCountInfo>();
            for (int i = 0; i < treeNodeList.Count; i++)
            { 
                FileCountInfo tmpFileCount = new FileCountInfo();
                // Each node's Tag is read as a FileNode, and its name and pageCount become the
                // project name and count.
                tmpFileCount.ProName = (treeNodeList[i].Tag as FileNode).name;
                tmpFileCount.Count = (treeNodeList[i].Tag as FileNode).pageCount;
                lstConfigProFileInfo.Add(tmpFileCount);
            }
            return lstConfigProFileInfo;
        }

        /// <summary>
        /// 获取上次参数
        /// </summary>
        private void SetLastParameter()
        {
            // Reset first so that a missing config leaves the box unchecked.
            cbIsClearExist.Checked = false;
            try
            {
                string configFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
                if (!File.Exists(configFilePath))
                    return;
                
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(configFilePath);
                XmlNode autoUploadNode = doc.DocumentElement.SelectSingleNode("//AutoUpload");
                if (autoUploadNode != null)
                {
                    // Attributes are read in order; if one is absent, the exception ends the
                    // restore at that point and keeps only the values already set.
                    cbIsClearExist.Checked = autoUploadNode.Attributes.GetNamedItem("IsClearExist").Value.Equals("1");
                    tbFolder.Text = autoUploadNode.Attributes.GetNamedItem("SourcePath").Value;
                    // The restored folder also becomes the shared last folder, so the folder
                    // dialog opens there.
                    m_GlobalVals.SelectFolder = autoUploadNode.Attributes.GetNamedItem("SourcePath").Value;
                    // Files are distributed only when the saved path still exists.
                    if (Directory.Exists(tbFolder.Text))
                    {
                        this.Cursor = Cursors.WaitCursor;
                        LoadSelectFolderFiles(tbFolder.Text);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 写配置文件
        /// </summary>
        private void WriteConfig()
        {
            try
            {
                string configFile = System.Reflection.Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
                // The file is never created here; a missing file or missing FileCenterManage node
                // saves nothing.
                if (File.Exists(configFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(configFile);
                    XmlNode manageNode = doc.DocumentElement.SelectSingleNode("//FileCenterManage");
                    if (manageNode == null)
                    {
                        return;
                    }
                    XmlNode autoUploadNode = doc.DocumentElement.SelectSingleNode("//AutoUpload");
                    if (autoUploadNode == null)
                    {
                        XmlElement elmNew = doc.CreateElement("AutoUpload");
                        // 增加结点
                        autoUploadNode = manageNode.AppendChild(elmNew);
                    }
                    if (autoUploadNode != null)
                    {
                        //记录旧的数据，不属于此处写入的数据保留，避免被覆盖掉               
                        string loadTreeByFilter = string.Empty;
                        if ((autoUploadNode as XmlElement).HasAttribute("LoadTreeByFilter"))
                        {
                            loadTreeByFilter = (autoUploadNode as XmlElement).GetAttribute("LoadTreeByFilter");
                        }
                        string showFormByJSON = string.Empty;
                        if ((autoUploadNode as XmlElement).HasAttribute("ShowFormByJSON"))
                        {
                            showFormByJSON = (autoUploadNode as XmlElement).GetAttribute("ShowFormByJSON");
                        }
                        XmlElement xmlEle = autoUploadNode as XmlElement;
                        xmlEle.RemoveAll();
                        // Saved as "1" or "0", the form SetLastParameter compares against.
                        xmlEle.SetAttribute("IsClearExist", (IsClearExistFile ? "1" : "0"));
                        xmlEle.SetAttribute("SourcePath", tbFolder.Text);
                        xmlEle.SetAttribute("LoadTreeByFilter", loadTreeByFilter);
                        xmlEle.SetAttribute("ShowFormByJSON", showFormByJSON);
                        // One ProItem per project with Name and Count, the form
                        // GetConfigProFileInfo reads back.
                        foreach (FileCountInfo p in m_LstProFileInfos)
                        {
                            XmlElement pEle = doc.CreateElement("ProItem");
                            pEle.SetAttribute("Name", p.ProName);
                            pEle.SetAttribute("Count", p.Count.ToString());
                            xmlEle.AppendChild(pEle);
                        }
                        doc.Save(configFile);
                    }

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Recursive walk that keeps only directory FileNodes; a non-directory node and everything
        /// under it is skipped, and tNodeRoot is passed down unchanged, so nested folders at any
        /// depth become direct children of the root.
        /// </summary>
        public void AddFolderNodes(TreeNode tNodeRoot, TreeNode TarFolderNode)
        {
            try
            {
                if (TarFolderNode == null)
                {
                    return;
                }
                if (TarFolderNode.Tag == null || !(TarFolderNode.Tag is FileNode))
                {
                    return;
                }
                if ((TarFolderNode.Tag as FileNode).type != FileType.Dir)
                {
                    return;
                }
                FileNode pFileNode = TarFolderNode.Tag as FileNode;
                TreeNode pTreeNode = new TreeNode(pFileNode.name);
                pTreeNode.StateImageKey = "folder.gif";
                pFileNode.type = FileType.Dir;
                // The new node shares the source node's FileNode object rather than a copy.
                pTreeNode.Tag = pFileNode;
                if (tNodeRoot == null)
                {
                    tNodeRoot = pTreeNode;
                    treeView.Nodes.Add(tNodeRoot);
                }
                else
                {
                    tNodeRoot.Nodes.Add(pTreeNode);
                    m_lstFolderNode.Add(pTreeNode);
                }
                foreach (TreeNode pNode in TarFolderNode.Nodes)
                {
                    AddFolderNodes(tNodeRoot, pNode);
                }

                // Runs at every recursion level; the tree ends up fully expanded.
                treeView.ExpandAll();
            }
            catch { }
        }
        public void AddFolderNodes(TreeNode TarFolderNode, List<TreeNode> lstNode)
        {
            try
            {
                if (TarFolderNode == null || lstNode == null)
                {
                    return;
                }
                if (TarFolderNode.Tag == null || !(TarFolderNode.Tag is FileNode))
                {
                    return;
                }
                if ((TarFolderNode.Tag as FileNode).type != FileType.Dir)
                {
                    return;
                }
                FileNode pFileNode = TarFolderNode.Tag as FileNode;
                TreeNode pTreeNode = new TreeNode(pFileNode.name);
                pTreeNode.StateImageKey = "folder.gif";
                pFileNode.type = FileType.Dir;
                pTreeNode.Tag = pFileNode;
                treeView.Nodes.Add(pTreeNode);
                // A listed node whose text equals the root's is skipped so the root is not added
                // as its own child.
                foreach (TreeNode p in lstNode)
                {
                    if (pTreeNode.Text.Equals(p.Text))
                    {
                        continue;
                    }
                    // Each listed node's Tag is read as a FileNode, and the new child shares that
                    // object.
                    FileNode pNodeTemp = p.Tag as FileNode;
                    TreeNode pTreeNodeChlid = new TreeNode(pNodeTemp.name);
                    pTreeNodeChlid.StateImageKey = "folder.gif";
                    pNodeTemp.type = FileType.Dir;
                    pTreeNodeChlid.Tag = pNodeTemp;
                    pTreeNode.Nodes.Add(pTreeNodeChlid);
                    m_lstFolderNode.Add(pTreeNodeChlid);
                }
                treeView.ExpandAll();
            }
            catch { }
        }

        /// <summary>
        /// 复制项目范围集合
        /// </summary>
        /// <param name="lstProFileInfos"></param>
        /// <returns></returns>
        private List<FileCountInfo> CloneProFileInfoLst(List<FileCountInfo> lstProFileInfos)
        {
            // Copies each entry field by field so edits in the count dialog do not reach the
            // originals.
            if (lstProFileInfos == null)
            {
                return null;
            }
            List<FileCountInfo> lstTemp = new List<FileCountInfo>();
            foreach (FileCountInfo p in lstProFileInfos)
            {
                FileCountInfo pItemInfo = new FileCountInfo();
                pItemInfo.Count = p.Count;
                pItemInfo.ProName = p.ProName;
                pItemInfo.EndIndex = p.EndIndex;
                pItemInfo.StartIndex = p.StartIndex;
                lstTemp.Add(pItemInfo);
            }
            return lstTemp;
        }

        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="sMessage"></param>
        private void ShowMessage(string sMessage)
        {
            // A modal information box with an OK button, titled with the form's own prompt text.
            MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
