/*
 * Hosts a tree that mirrors the server file-center folders and mixes in local files waiting for
 * upload, then uploads, moves, renames, deletes and previews them. The host calls SetURL or
 * SetURL2, which normalise the URL and run LoadData, which builds the tree from FileCenterUtil
 * JSON through parse. A node's Tag drives everything: a FileNode with type 0 is a server folder,
 * any other FileNode is a server file, and a string is a local path drawn in red until it is
 * uploaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using FileCenterManager.FileObject;
using FileCenterManager.SafeObject;
using TwainLib;

namespace FileCenterManager
{
    [Guid("ACA1E246-6AC1-4442-B2CB-E7D5E116ED81")]
    public class CtlFileCenterManager : UserControl, IFileCenterManager, IObjectSafety
    {
        /// <summary>
        /// Created on load but not read by any shown method.
        /// </summary>
        List<FileNode> _delFileNodes;
        /// <summary>
        /// Upload counter that SaveNode, UpLoad, AutoUploadFiles and ChangeFileFolder moves add to.
        /// Each entry point resets it to zero before it starts, so the count it shows covers only
        /// its own run.
        /// </summary>
        int _uploadFileCount;
        /// <summary>
        /// Directory node last drawn in blue during a drag. DragOver keeps it so that it can turn
        /// that node black again when the pointer moves to another directory.
        /// </summary>
        TreeNode _selectDictNode; // 当前选中的目录节点
        /// <summary>
        /// Embedded camera form. It is recreated on every start and survives a stop only as a
        /// hidden form, so code checks Visible as well as null.
        /// </summary>
        private FormCamera _frmCamera;
        /// <summary>
        /// Initialised with this control's window handle in the constructor. The handle is where
        /// TWAIN messages arrive, and WndProc hands them back to this object.
        /// </summary>
        private Twain m_tw;
        /// <summary>
        /// Result of the last TWAIN call. While it holds Failure, WndProc stops forwarding messages
        /// to m_tw.
        /// </summary>
        private TwRC m_Rc;
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Names of local folders added by LoadLocalFilesEx and not yet uploaded. Delete and
        /// RemoveUnUpdateNode use it to tell such folder nodes from server folders, and btnSave
        /// clears it. Matching is by node text only, so two folders with the same name share one
        /// entry.
        /// </summary>
        List<string> m_UnUpFolderNameList = null; //upload folder name container
        /// <summary>
        /// Maps each selected node to the ForeColor it had before it was highlighted. LowlightNode
        /// uses that colour to restore it, which keeps the red marker on local, not yet uploaded
        /// files.
        /// </summary>
        Dictionary<TreeNode, Color> selectedNodes = new Dictionary<TreeNode, Color>();
        TreeNode currentNode = null;
        /// <summary>
        /// Anchor of the selection. Shift-click selects the sibling range from this node, and
        /// JudgeParentNode compares every selected node's parent against its parent.
        /// </summary>
        TreeNode firstNode = null;
        /// <summary>
        /// True after a Shift or Ctrl click and false after a plain click. DragDrop uses it to
        /// choose between moving the single selected file and moving every entry in selectedNodes.
        /// </summary>
        bool isMulSelect = false;
        /// <summary>
        /// Last path segment of the chosen local folder. SaveNode passes it to UploadFileEx for
        /// files whose parent folder node is still red.
        /// </summary>
        string m_SelFolderName = string.Empty;
        string m_SelDictNodeName = string.Empty;

        /// <summary>
        /// Server id of the directory node that was current when a folder was chosen. btnSave uses
        /// it to find and reselect that directory after the tree is rebuilt.
        /// </summary>
        string m_SelDictNodeID = string.Empty;

        /// <summary>
        /// Lower-case extensions that IsImage treats as images, so those files open in the embedded
        /// image form instead of the shell.
        /// </summary>
        List<string> _imageTypes = new List<string> { ".bmp", ".gif", ".png", ".jpg", ".jpeg", ".tif" };

        /// <summary>
        /// Prefix letters for the lettered rename mode. Each folder that directly holds files takes
        /// the next letter in order.
        /// </summary>
        List<string> _alphabet = new List<string> { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
        /// <summary>
        /// A single instance that is reused for every image preview and parented into the
        /// right-hand panel by OpenImage.
        /// </summary>
        FormImage _formImage = new FormImage();

        /// <summary>
        /// Incremented and wrapped back to 1 above 99999 in getTempScanFileName.
        /// </summary>
        int _fileCount = 1; // 摄影机截图文件数
        /// <summary>
        /// Copied from cbDeleteSrcFile at the start of btnSave and passed to every upload in that
        /// run, so changing the checkbox mid-upload has no effect.
        /// </summary>
        private bool m_IsDeleteSrcFile = false; //上传文件完成后，是否需要删除磁盘文件

        /// <summary>
        /// The TWAIN object needs a window handle, so reading Handle here forces the control's
        /// window to be created before any scanner call.
        /// </summary>
        public CtlFileCenterManager()
        {
            InitializeComponent();

            m_tw = new Twain();
            m_tw.Init(this.Handle);
            // Starts as Success so that WndProc forwards messages before the user has picked a
            // source.
            m_Rc = TwRC.Success;
        }

        /// <summary>
        /// Builds a new NewScan only to ask for its device names, and returns one of two fixed
        /// strings depending on whether the list is empty.
        /// </summary>
        private string GetDevType()
        {
            var newScan = new NewImageControl.NewScan();
            var devNames = newScan.GetDevNames();
            if (devNames.Length == 0)
            {
                return "良田高拍仪";
            }
            else
            {
                return "DocExpress";
            }
        }
        /// <summary>
        /// 控件加载时读取上次选择的目录，并设置标签页显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Sets up local state and the title but does not build the tree. Building the tree
            // waits for SetURL or SetURL2, which call LoadData.
            m_UnUpFolderNameList = new List<string>();
            GlobalVals.SelectFolder = RegeditUtil.ReadFolderRegedit();
            if (GlobalVals.SelectFolder == null) // 注册表设置为空
                this.lblInfo.Text = "请选择上传文件！"; 
            else
                this.lblInfo.Text = GlobalVals.SelectFolder;
            _delFileNodes = new List<FileNode>();

            var asm = System.Reflection.Assembly.GetExecutingAssembly();
            var asmName = asm.GetName();
            //版本号
            var ver = asmName.Version;

            var titleAttribute = (System.Reflection.AssemblyTitleAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyTitleAttribute));
            Text = titleAttribute.Title + " V" + ver.ToString();
            SetTabPageShow();
        }

        private void SetTabPageShow()
        {
            try
            {
                // Appending "\..\" to the assembly file path resolves to the assembly's own
                // folder, so the XML file is looked up next to the DLL.
                string filePath = System.Reflection.Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
                if (File.Exists(filePath))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(filePath);
                    // Looks for the element named in the query anywhere in the document. Only the
                    // exact expected text enables the change below.
                    System.Xml.XmlNode xmlNode = doc.DocumentElement.SelectSingleNode(String.Format("//{0}", "扫描仪作为高拍仪"));
                    if (xmlNode != null && xmlNode.InnerText.Equals("是"))
                    {
                        // 有高拍仪就只初始化文件资料挂接平台的tabpage1了
                        this.tabPage2.Visible = false;
                        // Removing the page from TabPages is what actually hides it, and the
                        // scanner tab then takes over the camera tab's caption.
                        this.tabControl1.TabPages.Remove(tabPage2);

                        this.tpScan.Text = "从高拍仪";
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 加载文件中心列表
        /// </summary>
        private void InitFileTree()
        {
            // Rebuilds the whole tree from the server. Every local red node and the current
            // selection are lost, which is why btnSave calls this only after all uploads are
            // finished.
            treeFileCenter.Nodes.Clear();
            if (GlobalVals.FileCenterUrl == null || GlobalVals.NodeId == null)
            {
                MessageBox.Show("启动参数错误，请联系系统管理员!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strJson = FileCenterUtil.GetNodesInfo(GlobalVals.NodeId);
            // parse throws on malformed JSON rather than returning null, so the null check below
            // covers only a JSON null body.
            var fileRoot = parse<FileRoot>(strJson);
            if (fileRoot == null)
            {
                MessageBox.Show("获取目录列表失败，操作无法继续!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            TreeNode rootNode = null;
            bool isSelectedRoot = true;
            if (fileRoot.node != null)
            {
                var node = fileRoot.node;
                rootNode = new TreeNode(node.name);
                rootNode.StateImageKey = "folder.gif";
                // The root entry is forced to type 0 so that GetDictNode, GetFolderNodes and
                // SearchNodeByID treat it as a folder whatever the server sent.
                node.type = 0;
                rootNode.Tag = node;

                treeFileCenter.Nodes.Add(rootNode);
                if (isSelectedRoot)
                {
                    treeFileCenter.SelectedNode = rootNode;
                    isSelectedRoot = false;
                }
            }
            if (fileRoot.total > 0)
            {
                // Exchange sort on items by id string, ascending, using String.CompareTo, which is
                // a culture-aware comparison and not a numeric one. For example, ids "10" and "9"
                // end up with "10" first. It runs over total entries, so items must hold at least
                // total elements.
                for (var i = 0; i < fileRoot.total; i++) //按照id升序排序
                {
                    for (int j = i + 1; j < fileRoot.total; j++)
                    {
                        if (fileRoot.items[i].id.CompareTo(fileRoot.items[j].id)>0)
                        {
                            FileNode fileNode = fileRoot.items[i];
                            fileRoot.items[i] = fileRoot.items[j];
                            fileRoot.items[j] = fileNode;
                        }
                    }
                    
                }
                for (var i = 0; i < fileRoot.total; i++)
                {
                    var node = fileRoot.items[i];
                    var treeNode = new TreeNode(node.name);
                    treeNode.StateImageKey = node.icon;
                    treeNode.Tag = node;
                    // Folders are filled with a recursive call that makes one GetNodesInfo request
                    // per folder, so the whole server subtree is loaded eagerly here.
                    if (node.type == 0)
                    {
                        AddFileToNode(treeNode, node.id);
                        treeNode.Expand();
                    }

                    // Without a root entry the children become top-level nodes. GetDictNode(null)
                    // then falls back to the last top-level folder.
                    if (rootNode != null)
                    {
                        rootNode.Nodes.Add(treeNode);
                    }
                    else
                    {
                        treeFileCenter.Nodes.Add(treeNode);
                    }
                }
                if (rootNode != null)
                {
                    treeFileCenter.SelectedNode = rootNode;
                    rootNode.Expand();
                }
            }
        }

        /// <summary>
        /// 找子节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="nodeId"></param>
        private void AddFileToNode(TreeNode treeNode, string nodeId)
        {
            // Recurses depth-first through every folder. Unlike InitFileTree it keeps server order
            // and does not check for a null parse result.
            string strJson = FileCenterUtil.GetNodesInfo(nodeId);
            var fileRoot = parse<FileRoot>(strJson);
            if (fileRoot.total > 0)
            {
                for (int i = 0; i < fileRoot.total; i++)
                {
                    var node = fileRoot.items[i];
                    TreeNode tnSub = new TreeNode(node.name);
                    tnSub.StateImageKey = node.icon;
                    tnSub.Tag = node;
                    if (node.type == 0)
                    {
                        AddFileToNode(tnSub, node.id);
                        tnSub.Expand();
                    }

                    treeNode.Nodes.Add(tnSub);
                }
            }
        }

        /// <summary>
        /// Pads to at least seven digits and keeps the last four, e.g. 7 gives "0000007", so the
        /// result is "0007" plus the extension. Larger numbers keep only their last four digits.
        /// </summary>
        private string FormatFileName(int iNumber, string sExt)
        {
            string sTemp = "000000" + iNumber.ToString();
            return sTemp.Substring(sTemp.Length - 4, 4) + sExt;
        }

        /// <summary>
        /// True if any direct child is a local file (string Tag) or a server file (FileNode that is
        /// not type 0). Children with a null Tag and folders never count.
        /// </summary>
        private bool CheckNodeHasFile(TreeNodeCollection NodesCollection)
        {
            foreach (TreeNode tnItem in NodesCollection)
            {
                if (tnItem.Tag is string || ((!(tnItem.Tag is string)) && tnItem.Tag != null && ((FileNode)tnItem.Tag).type != 0))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Renames every file leaf in the tree. Mode one numbers all files globally in tree order
        /// (0001, 0002, ...). The other mode restarts numbering in each folder and adds that
        /// folder's letter, so the first folder with files gives A0001, A0002 and the next gives
        /// B0001.
        /// </summary>
        private void RenameFileTree(enumRenameType RenameType)
        {
            if (GlobalVals.FileCenterUrl == null || GlobalVals.NodeId == null)
            {
                MessageBox.Show("连接参数错误，请联系系统管理员!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int iWordNo = 0, rootnum = 0, iNumber = 0;
            int GlobeAlphabetIndex = -1;
            Dictionary<string, string> dicNewNode = new Dictionary<string, string>();
            // Top-level files move the letter index from -1 to 0. Sub-folders that hold files then
            // advance it further in RenameNode.
            GlobeAlphabetIndex = CheckNodeHasFile(treeFileCenter.Nodes) ? GlobeAlphabetIndex + 1 : GlobeAlphabetIndex;
            foreach (TreeNode tpnode in treeFileCenter.Nodes) //遍历第一级节点
            {
                // Any node with children is handed to RenameNode, including a server folder root,
                // so the whole tree is covered from here.
                if (tpnode.Nodes.Count > 0) // 非当前目录节点的叶子节点（目录树含有子目录的所有节点）
                {
                    RenameNode(tpnode, RenameType, ref GlobeAlphabetIndex, ref iNumber, ref dicNewNode);
                }
                else if (tpnode.Tag is string || ((!(tpnode.Tag is string)) && tpnode.Tag != null && ((FileNode)tpnode.Tag).type != 0)) // 当前目录节点的叶子节点（文件）
                {
                    iWordNo++;
                    iNumber = iNumber + 1;
                    var fullname = string.Empty;
                    if (RenameType == enumRenameType.one)
                        fullname = FormatFileName(iNumber, Path.GetExtension(tpnode.Text));
                    else
                        fullname = _alphabet[rootnum] + FormatFileName(iWordNo, Path.GetExtension(tpnode.Text));

                    // Only server files are renamed on the server. Local files change only their
                    // node text, and SaveNode applies that text after upload.
                    if ((!(tpnode.Tag is string))) //已上传的文件
                    {
                        // First pass: each server file gets its final name plus "_newnode". No
                        // final name is therefore taken on the server while another file in the
                        // batch may still hold it.
                        FileCenterUtil.RenameFile(((FileNode)tpnode.Tag).id, fullname + "_newnode");
                        dicNewNode.Add(((FileNode)tpnode.Tag).id, fullname + "_newnode");
                        ((FileNode)tpnode.Tag).name = fullname;
                    }
                    tpnode.Text = fullname;
                }
            }
            foreach (var v in dicNewNode)
            {
                // Second pass: strips the suffix to set the final names. The server calls return
                // values that are not checked, and the in-memory FileNode names were already set
                // in the first pass.
                FileCenterUtil.RenameFile(v.Key, v.Value.Replace("_newnode", ""));
            }
        }



        /// <summary>
        /// Recursive helper for RenameFileTree. The letter index and the running number are passed
        /// by ref so they continue across folders, while iWordNo restarts at 0 for each folder.
        /// </summary>
        private void RenameNode(TreeNode treeNode, enumRenameType RenameType, ref int GlobeAlphabetIndex, ref int Number, ref Dictionary<string, string> newNode)
        {
            int iWordNo = 0;
            bool bHaveFile = CheckNodeHasFile(treeNode.Nodes);
            GlobeAlphabetIndex = bHaveFile ? GlobeAlphabetIndex + 1 : GlobeAlphabetIndex;
            // The letter is captured before descending into sub-folders. A child folder that
            // advances GlobeAlphabetIndex therefore does not change the letter used by this
            // folder's own files.
            var iActiveIndex = GlobeAlphabetIndex;
            foreach (TreeNode tpnode in treeNode.Nodes)
            {
                if (tpnode.Nodes.Count > 0)
                {
                    RenameNode(tpnode, RenameType, ref GlobeAlphabetIndex, ref Number, ref newNode);
                }
                else if (tpnode.Tag is string || ((!(tpnode.Tag is string)) && tpnode.Tag != null && ((FileNode)tpnode.Tag).type != 0))
                {
                    iWordNo++;
                    Number = Number + 1;
                    var fullname = string.Empty;
                    if (RenameType == enumRenameType.one)
                        fullname = FormatFileName(Number, Path.GetExtension(tpnode.Text));
                    else
                        fullname = _alphabet[iActiveIndex] + FormatFileName(iWordNo, Path.GetExtension(tpnode.Text));

                    if ((!(tpnode.Tag is string)))
                    {
                        FileCenterUtil.RenameFile(((FileNode)tpnode.Tag).id, fullname + "_newnode");
                        // Collects the id and temporary name so that RenameFileTree can strip the
                        // suffix after the whole tree is done. Dictionary.Add throws if the same
                        // id shows up twice.
                        newNode.Add(((FileNode)tpnode.Tag).id, fullname + "_newnode");
                        ((FileNode)tpnode.Tag).name = fullname;
                    }

                    tpnode.Text = fullname;
                }
            }
        }

        /// <summary>
        /// Deserialises JSON with DataContractJsonSerializer from the UTF-8 bytes of the string. A
        /// null string throws in GetBytes, and malformed JSON throws from ReadObject.
        /// </summary>
        public static T parse<T>(string jsonString)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
            {
                System.Runtime.Serialization.Json.DataContractJsonSerializer serializer =
                    new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
                return (T)serializer.ReadObject(stream);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// 获取当前选中的节点
        /// </summary>
        /// <returns></returns>
        private TreeNode GetSelectNode()
        {
            return treeFileCenter.SelectedNode;
        }


        /// <summary>
        /// Returns the selected node only when it is a file, either local or on the server.
        /// Folders, a null Tag or no selection give null, so DragDrop moves nothing for them.
        /// </summary>
        private TreeNode GetSelectFileNode()
        {
            if (treeFileCenter.SelectedNode == null || treeFileCenter.SelectedNode.Tag == null)
                return null;
            if (!(treeFileCenter.SelectedNode.Tag is string) && ((FileNode)treeFileCenter.SelectedNode.Tag).type == 0)
            {
                return null;
            }
            return treeFileCenter.SelectedNode;
        }
        /// <summary>
        /// 加载本地文件
        /// </summary>
        private bool LoadLocalFiles()
        {
            // Walks GlobalVals.SelectFolder with FilesIterator and adds every new file under the
            // directory of the current selection. Files with an extension of .db (any case),
            // exactly ".tmp", or no extension are skipped.
            if (string.IsNullOrEmpty(GlobalVals.SelectFolder))
            {
                MessageBox.Show("请选择需上传文件的目录!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                var dictNode = GetDictNode(GetSelectNode());
                IEnumerator dirs = new FilesIterator(GlobalVals.SelectFolder);
                while (dirs.MoveNext())
                {
                    var sFile = (FileInfo)dirs.Current;

                    if (sFile.Extension.ToLower() == ".db" || sFile.Extension == ".tmp" || string.IsNullOrEmpty(sFile.Extension))
                        continue;
                    var tn = new TreeNode(sFile.Name);
                    // CheckFile skips a path that is already somewhere in the tree, so reloading a
                    // folder does not duplicate nodes.
                    if (CheckFile(sFile.FullName))
                    {
                        continue;
                    }
                    tn.Tag = sFile.FullName;
                    tn.ForeColor = Color.Red; // new file
                    // The icon key is the extension without its dot plus ".gif", e.g. ".pdf" gives
                    // "pdf.gif", which is one of the keys set on imageList1.
                    tn.StateImageKey = sFile.Extension.Substring(1, sFile.Extension.Length - 1) + ".gif";
                    if (dictNode != null)
                        dictNode.Nodes.Add(tn);
                    else
                        treeFileCenter.Nodes.Add(tn);
                }

                if (dictNode != null)
                    dictNode.Expand();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载文件失败：" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 加载本地文件
        /// </summary>
        private bool LoadLocalFilesEx(string sFolder,TreeNode dictNode)
        {
            // Mirrors a local folder tree under dictNode. The files of sFolder are added first,
            // then each subdirectory gets a reused or new folder node and is processed
            // recursively. Unlike LoadLocalFiles it does not check for paths that are already in
            // the tree.
            if (string.IsNullOrEmpty(sFolder))
            {
                MessageBox.Show("请选择需上传文件的目录!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                CreateFileNodes(sFolder, dictNode);
                var dir = new DirectoryInfo(sFolder);
                var subDirInfos = dir.GetDirectories();
                if (subDirInfos.Length != 0)
                {
                    for (int i = 0; i < subDirInfos.Length; i++)
                    {
                        string sFolderPath = subDirInfos[i].FullName;
                        var dictNodeTemp = CreateFolderNode(subDirInfos[i].Name, dictNode);
                        if (dictNodeTemp != null)
                        {
                            // Records the folder name so that delete treats the node as local. The
                            // name is added again each time, even when CreateFolderNode reused an
                            // existing node.
                            m_UnUpFolderNameList.Add(subDirInfos[i].Name);
                            LoadLocalFilesEx(sFolderPath, dictNodeTemp);
                        }
                    }
                }
                if (dictNode != null)
                    dictNode.Expand();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载文件失败：" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 判断所选文件的文件夹名称是否和该节点的兄节点文件夹名称一致
        /// </summary>
        /// <param name="sFolder"></param>
        /// <returns></returns>
        private bool IsExistSameNode(TreeNode dictNode, string sFolder)
        {
            // True when any child of dictNode has the same text as any direct subdirectory of
            // sFolder. The comparison is case-sensitive on the name only.
            bool IsExist = false;
            TreeNode tempNode = null;
            DirectoryInfo dir = new DirectoryInfo(sFolder);
            var subDirInfos = dir.GetDirectories();
            if (subDirInfos.Length > 0)
            {
                foreach (TreeNode currentNode in dictNode.Nodes)
                {
                    for (int i = 0; i < subDirInfos.Length; i++)
                    {
                        var subDir = subDirInfos[i];
                        if (currentNode.Text.Equals(subDir.Name))
                        {
                            tempNode = currentNode;
                            break;
                        }
                    }
                }
            }
            if (tempNode != null)
            {
                IsExist = true;
            }
            return IsExist;
        }

        /// <summary>
        /// 创建自定义的文件夹节点
        /// </summary>
        /// <param name="sNodeName"></param>
        /// <param name="dictNode"></param>
        /// <returns></returns>
        private TreeNode CreateFolderNode(string sNodeName, TreeNode dictNode)
        {
            // Returns an existing child of dictNode with the same text. Otherwise it creates a red
            // folder node. dictNode must not be null, because the loop reads its Nodes first.
            TreeNode curNode = null;
            foreach (TreeNode tn in dictNode.Nodes)
            {
                if (tn.Text.Equals(sNodeName))
                {
                    curNode = tn;
                    break;
                }
            }
            if (curNode == null)
            {
                curNode = new TreeNode(sNodeName);
                // The new folder node shares the selected directory's FileNode, whose type is 0.
                // GetDictNode and SaveNode therefore treat it as a folder, and uploads of its
                // files target that server directory id.
                FileNode fileNode = (GetDictNode(GetSelectNode()).Tag as FileNode);
                curNode.Tag = fileNode;
                curNode.ForeColor = Color.Red; // new file
                curNode.StateImageKey = "folder.gif";
                if (dictNode != null)
                    dictNode.Nodes.Add(curNode);
                else
                    treeFileCenter.Nodes.Add(curNode);
            }
            return curNode;
        }

        /// <summary>
        /// 获取当期文件夹下最新添加的node
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="sNodeID"></param>
        /// <returns></returns>
        private TreeNode GetNode(TreeNodeCollection treeNodeCol, string sNodeID)
        {
            TreeNode findNode = null;
            if (treeNodeCol == null || treeNodeCol.Count == 0 || string.IsNullOrEmpty(sNodeID))
            {
                return null;
            }
            foreach (TreeNode rootNode in treeNodeCol)
            {
                findNode = SearchNodeByID(rootNode, sNodeID);
                if (findNode != null)
                {
                    break;
                }
            }
            return findNode;
        }

        /// <summary>
        /// 根据节点id查找树节点
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="sNodeID"></param>
        /// <returns></returns>
        private TreeNode SearchNodeByID(TreeNode rootNode, string sNodeID)
        {
            // Depth-first match on FileNode id. It descends only below nodes whose Tag is a
            // FileNode, so nothing under a string-tagged node is searched.
            TreeNode findNode = null;
            if (rootNode.Tag is FileNode && (rootNode.Tag as FileNode).id.Equals(sNodeID))
            {
                return rootNode;
            }
            if (rootNode.Nodes.Count > 0)
            {
                foreach (TreeNode tNode in rootNode.Nodes)
                {
                    if (rootNode.Tag is FileNode)
                    {
                        findNode = SearchNodeByID(tNode, sNodeID);
                        if (findNode != null)
                        {
                            return findNode;
                        }
                    }
                }
            }
            return findNode;
        }


        /// <summary>
        /// 将文件加到树结构的tag里面
        /// </summary>
        /// <param name="sFolder"></param>
        /// <param name="dictNode"></param>
        private void CreateFileNodes(string sFolder, TreeNode dictNode)
        {
            // Adds red local-file nodes for the files FilesIterator yields, using the same skip
            // rules and icon keys as LoadLocalFiles. Any exception stops the loop without a
            // message, and the nodes added so far are kept.
            try
            {
                IEnumerator dirs = new FilesIterator(sFolder);
                while (dirs.MoveNext())
                {
                    var sFile = (FileInfo)dirs.Current;

                    if (sFile.Extension.ToLower() == ".db" || sFile.Extension == ".tmp" || string.IsNullOrEmpty(sFile.Extension))
                        continue;
                    var tn = new TreeNode(sFile.Name);
                    tn.Tag = sFile.FullName;
                    tn.ForeColor = Color.Red; // new file
                    tn.StateImageKey = sFile.Extension.Substring(1, sFile.Extension.Length - 1) + ".gif";
                    if (dictNode != null)
                        dictNode.Nodes.Add(tn);
                    else
                        treeFileCenter.Nodes.Add(tn);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Looks for a leaf anywhere in the tree whose Tag string equals the full path. Only leaves
        /// are compared, so a folder node's own Tag is never matched.
        /// </summary>
        private bool CheckFile(string fileFullName)
        {
            foreach (TreeNode node in treeFileCenter.Nodes)
            {
                if (node.Nodes == null || node.Nodes.Count == 0)
                {
                    if (node.Tag.ToString() == fileFullName)
                        return true;
                }
                else
                {
                    bool isRepeat = CheckNodes(node, fileFullName);
                    if (isRepeat)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Recursive part of CheckFile. A node with children is searched, and a node without
        /// children has its Tag compared as a string.
        /// </summary>
        private bool CheckNodes(TreeNode node, string fileFullName)
        {
            foreach (TreeNode treeNode in node.Nodes)
            {
                if (treeNode.Nodes != null && treeNode.Nodes.Count > 0)
                {
                    bool isRepeat = CheckNodes(treeNode, fileFullName);
                    if (isRepeat) return true;
                }
                else
                {

                    if (treeNode.Tag.ToString() == fileFullName)
                        return true;
                }
            }
            return false;
        }
        //开始拖拽
        private void treeFileCenter_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    // The dragged node becomes the selected node first, because DragDrop reads the
                    // selection through GetSelectFileNode rather than the drag data.
                    treeFileCenter.SelectedNode = e.Item as TreeNode;
                }
                catch { }
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        //在控件的边界内拖动鼠标时发生treeview1
        private void treeFileCenter_DragEnter(object sender, DragEventArgs e)
        {
            // Only TreeNode drags are accepted, so files dragged in from Explorer are refused.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        //发生拖放时产生的
        private void treeFileCenter_DragDrop(object sender, DragEventArgs e)
        {
            Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));//得到点中的节点
            TreeNode dragNode = treeFileCenter.GetNodeAt(point);
            // The drop target resolves to the folder under the pointer, or to the parent folder of
            // a file under the pointer. Anything else aborts with a message.
            var dictNode = GetDictNode(dragNode);
            if (dictNode == null)
            {
                MessageBox.Show("请选择目录!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            TreeNode curNode;
            if (!isMulSelect)
            {
                curNode = GetSelectFileNode();
                if (curNode != null)
                {
                    // A node has to leave its current collection before it can be added under the
                    // new folder. Only the tree changes here, and SaveNode later sends
                    // ChangeFileFolder for server files whose parentId differs.
                    if (curNode.Parent != null)
                        curNode.Parent.Nodes.Remove(curNode);
                    else
                        treeFileCenter.Nodes.Remove(curNode);
                    dictNode.Nodes.Add(curNode); //确定将curNode拖动到的节点下
                    treeFileCenter.SelectedNode = curNode;
                    dictNode.Expand();
                }
            }
            else if (isMulSelect && selectedNodes.Count > 0)
            {
                // A multi-node drop is refused unless every selected node has the same parent as
                // firstNode.
                if (JudgeParentNode())
                {
                    MessageBox.Show("所选节点的父节点不完全一致，不可拖动！", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                foreach (KeyValuePair<TreeNode, Color> node in selectedNodes)
                {
                    curNode = node.Key;
                    if (curNode != null)
                    {
                        if (curNode.Parent != null)
                            curNode.Parent.Nodes.Remove(curNode);
                        else
                            treeFileCenter.Nodes.Remove(curNode);
                        dictNode.Nodes.Add(curNode);
                        treeFileCenter.SelectedNode = curNode;
                        dictNode.Expand();

                    }
                }
            }
        }
        /// <summary>
        /// 判断不同的fileWidget拖拽被选中的节点的父节点是否都一致
        /// </summary>
        /// <returns></returns>
        private bool JudgeParentNode()
        {
            // Returns true as soon as one selected node's Parent differs from firstNode.Parent.
            // Top-level nodes compare as null parents. firstNode must be set when this runs.
            bool ret = false;
            TreeNode firstNodeParent = firstNode.Parent;
            foreach (KeyValuePair<TreeNode, Color> node in selectedNodes)
            {
                TreeNode parentNode = node.Key.Parent;
                if (firstNodeParent != parentNode)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        //在控件的边界内移动鼠标时发生
        private void treeFileCenter_DragOver(object sender, DragEventArgs e)
        {
            Point point = treeFileCenter.PointToClient(new Point(e.X, e.Y));//获得被拖到节点的位置
            var curNode = treeFileCenter.GetNodeAt(point);//获得节点

            // The folder under the pointer turns blue and the previous one turns black again. The
            // colour stays until another folder is hovered.
            var dictNode = GetDictNode(curNode);
            if (dictNode != null)
            {
                if (_selectDictNode != null && _selectDictNode != dictNode)
                {
                    dictNode.ForeColor = Color.Blue;
                    _selectDictNode.ForeColor = Color.Black;
                    _selectDictNode = dictNode;
                }
                else
                {
                    dictNode.ForeColor = Color.Blue;
                    _selectDictNode = dictNode;
                }
            }

            // Within 20 pixels of the bottom edge, sends message 0x115 to the tree with wParam 1.
            // Near the top it sends the same message with wParam 0.
            if (point.Y + 20 > treeFileCenter.Height)
            {
                SendMessage(treeFileCenter.Handle, 0x115, 1, 0);
            }
            else if (point.Y < (treeFileCenter.Top + 20))
            {
                SendMessage(treeFileCenter.Handle, 0x115, 0, 0);
            }
        }

        /// <summary>
        /// 获取选中节点所属目录节点
        /// </summary>
        /// <param name="selectNode"></param>
        private TreeNode GetDictNode(TreeNode selectNode)
        {
            // With no node, returns the last top-level folder. A folder node returns itself, and a
            // file returns its parent only when that parent is a folder, otherwise null.
            TreeNode dictNode = null;
            if (selectNode == null)
            {
                foreach (TreeNode node in treeFileCenter.Nodes)
                {
                    if (node.Tag is FileNode && ((FileNode)node.Tag).type == 0)
                    {
                        dictNode = node;
                    }
                }
            }
            else
            {
                if (selectNode.Tag is FileNode && ((FileNode)selectNode.Tag).type == 0)
                {
                    dictNode = selectNode;
                }
                else
                {
                    if (selectNode.Parent != null && selectNode.Parent.Tag is FileNode && ((FileNode)selectNode.Parent.Tag).type == 0)
                    {
                        dictNode = selectNode.Parent;
                    }
                }
            }
            return dictNode;
        }

        private void treeFileCenter_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a folder does nothing. Any other node stops the camera preview first
            // so that the right-hand panel can show the file.
            if (treeFileCenter.SelectedNode.Tag is FileNode)
            {
                var node = (FileNode)treeFileCenter.SelectedNode.Tag;
                if (node.type == 0)
                {
                    return;
                }
            }

            btnScanStop_Click(null, null);
            OpenFileByNode(treeFileCenter.SelectedNode);
        }

        private string DownloadImageFile(string url, string fileName)
        {
            // Downloads into the user temp folder under the file's own name, overwriting any
            // earlier copy with that name. On failure it shows a message and returns null.
            var tmpFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileName));
            var client = new System.Net.WebClient();
            var uri = new Uri("http://www.proxy4free.com/page9.html");

            try
            {
                // The Referer header uses the host of a fixed URI. The request goes through the
                // system default proxy with the current user's credentials.
                client.Headers[System.Net.HttpRequestHeader.Referer] = "http://" + uri.Host + "/";
                client.Proxy = System.Net.WebRequest.DefaultWebProxy;
                client.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                client.Headers[System.Net.HttpRequestHeader.CacheControl] = "No-Transform";
                client.Headers[System.Net.HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                client.DownloadFile(url, tmpFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("下载文件失败：" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                client.Dispose();
            }

            return tmpFile;
        }

        /// <summary>
        /// .rtf and .txt files load into the read-only RichTextBox, chosen by case-insensitive
        /// extension. Other types are opened by the shell. A failed load also falls back to the
        /// shell.
        /// </summary>
        private void OpenOthers(string sFile)
        {
            _formImage.Visible = false;
            rtbFile.Visible = false;
            var ext = Path.GetExtension(sFile);
             
            try
            {
                if (ext.ToUpper() == ".RTF" || ext.ToUpper() == ".TXT")
                {
                    rtbFile.Visible = true;
                    rtbFile.LoadFile(sFile, ext.ToUpper() == ".RTF" ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText);
                }
                else
                {
                    System.Diagnostics.Process.Start(sFile);
                }
            }
            catch
            {
                System.Diagnostics.Process.Start(sFile);
            }
        }

        private void OpenImage(TreeNode treeNode, string imageFile)
        {
            rtbFile.Visible = false;
            // The image form is embedded as a borderless child that fills Panel2. TopLevel must be
            // false before Parent can be set.
            _formImage.TopLevel = false;
            _formImage.FormBorderStyle = FormBorderStyle.None;
            _formImage.Parent = splitContainer1.Panel2;
            _formImage.Dock = DockStyle.Fill;
            _formImage.Show();
            _formImage.LoadImage(treeNode, imageFile);
        }

        /// <summary>
        /// Judges only by the extension, compared in lower case against _imageTypes, without
        /// opening the file.
        /// </summary>
        private bool IsImage(string fileName)
        {
            var fi = new FileInfo(fileName);
            if (_imageTypes.Contains(fi.Extension.ToLower()))
                return true;
            return false;
        }

        private void toolBtnRefresh_Click(object sender, EventArgs e)
        {
            treeFileCenter.Nodes.Clear();
            InitFileTree();
        }

        private void toolBtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on selectedNodes rather than SelectedNode. Local items ask for
                // confirmation once and server items once, and after the first OK the remaining
                // items of that kind go without a prompt.
                TreeNode tn;
                bool bOK = false;
                string sType = string.Empty;
                bool goonRemove = false;

                foreach (TreeNode node in selectedNodes.Keys)
                {
                    tn = node;
                    if (tn != null)
                    {
                        // Local files and folders recorded as unuploaded are only removed from the
                        // tree, never from disk, and emptied unuploaded parents are pruned as
                        // well.
                        if (tn.Tag is string || m_UnUpFolderNameList.Contains(tn.Text))
                        {
                            sType = m_UnUpFolderNameList.Contains(tn.Text) ? "文件夹" : "文件";
                            var parentNode = tn.Parent;
                            if (goonRemove || MessageBox.Show(string.Format("尚未上传，确认移除该{0}?", sType), "确认移除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                            {
                                {
                                    goonRemove = true;
                                    if (m_UnUpFolderNameList.Contains(tn.Text))
                                    {
                                        m_UnUpFolderNameList.Remove(tn.Text);
                                    }
                                    tn.Remove();
                                    RemoveUnUpdateNode(parentNode);
                                }
                            }
                            // A cancelled local prompt still skips to the next node, so the next
                            // local item prompts again.
                            continue;
                        }
                        else if (!(tn.Tag is FileNode))
                            tn = null;
                    }

                    if (tn == null)
                    {
                        // Reached when a node has a null Tag or a Tag that is neither a string nor
                        // a FileNode. The whole delete stops there.
                        MessageBox.Show("请选择文件或文件夹!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    sType = ((FileNode)node.Tag).type == 0 ? "文件夹" : "文件";

                    if (bOK || MessageBox.Show(string.Format("确认删除该{0}?", sType), "确认删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        bOK = true;
                        if (tn.Tag is string || tn.Tag is FileNode)
                        {

                            if (!(tn.Tag is string) && tn.Tag is FileNode)
                            {
                                var fileNode = tn.Tag as FileNode;
                                // Server items are deleted on the server by id before the node is
                                // removed. A server folder is deleted the same way as a file.
                                FileCenterUtil.DelFile(fileNode.id);
                            }
                            tn.Remove();
                        }
                    }
                }
                // Afterwards the selection collapses to whatever node the tree now has selected,
                // with its current colour. That node is previewed unless the camera form is
                // showing.
                selectedNodes.Clear();
                if (treeFileCenter.SelectedNode != null)
                {
                    selectedNodes.Add(treeFileCenter.SelectedNode, treeFileCenter.SelectedNode.ForeColor);
                    if (_frmCamera == null || !_frmCamera.Visible)
                    {
                        OpenFileByNode(treeFileCenter.SelectedNode);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败：" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除目录是否有子文件的
        /// </summary>
        /// <param name="selectParNode"></param>
        private void RemoveUnUpdateNode(TreeNode selectParNode)
        {
            // Climbs from the parent of a removed node and removes each ancestor that is empty and
            // recorded as an unuploaded folder. It stops at the first ancestor that is not.
            if (selectParNode == null)
            {
                return;
            }
            var parentNode = selectParNode.Parent;
            if (selectParNode.Nodes.Count == 0 && m_UnUpFolderNameList.Contains(selectParNode.Text))
            {
                selectParNode.Remove();

                RemoveUnUpdateNode(parentNode);
            }
        }

        /// <summary>
        /// 上传目录树中的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (treeFileCenter.SelectedNode == null)
                return;
            // A red node under a red parent is refused, because that parent was created locally.
            if (treeFileCenter.SelectedNode.ForeColor == Color.Red && treeFileCenter.SelectedNode.Parent != null && treeFileCenter.SelectedNode.Parent.ForeColor == Color.Red)
            {
                MessageBox.Show("该节点的目录不存在，无法上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                TreeNode firstUploadNode = null;
                // Only the first top-level node is searched for something to upload. A local file
                // placed at the top level beside the root is not seen by this check.
                GetFirstUploadNode(treeFileCenter.Nodes[0], ref firstUploadNode);
                if (firstUploadNode == null)
                {
                    MessageBox.Show("请选择需要上传的文件，再执行上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                m_IsDeleteSrcFile = cbDeleteSrcFile.Checked;
                _uploadFileCount = 0;
                Cursor.Current = Cursors.WaitCursor;
                // Uploads every top-level subtree. Afterwards the tree is rebuilt from the server,
                // which replaces all node objects, so the directory chosen earlier is found again
                // by its saved id.
                foreach (TreeNode tn in treeFileCenter.Nodes)
                {
                    SaveNode(tn);
                }
                InitFileTree();
                var dictNode = GetNode(treeFileCenter.Nodes, m_SelDictNodeID);
                if (dictNode != null)
                {
                    treeFileCenter.SelectedNode = dictNode;
                    dictNode.ExpandAll();
                }
                m_UnUpFolderNameList.Clear();
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format("上传完成，共上传文件{0}个!", _uploadFileCount),
                                "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("上传失败：" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 上传未上传的文件
        /// </summary>
        /// <param name="treeNode"></param>
        private void SaveNode(TreeNode treeNode)
        {
            // FileNode folders are walked. A FileNode file whose parentId differs from its current
            // parent folder's id was moved by drag and is relocated on the server.
            if (treeNode.Tag is FileNode)
            {
                var fileNode = (FileNode)treeNode.Tag;
                if (fileNode.type == 0) //节点是文件夹
                {
                    foreach (TreeNode tn in treeNode.Nodes)
                    {
                        SaveNode(tn);
                    }
                }
                else //节点为文件,如果不在指定目录下得移动
                {
                    if (treeNode.Parent != null)
                    {
                        // The parent of a server file must carry a FileNode Tag. This holds for
                        // nodes under server folders and under folder nodes made by
                        // CreateFolderNode.
                        var dictNode = (FileNode)treeNode.Parent.Tag;
                        if (fileNode.parentId != dictNode.id)
                        {
                            FileCenterUtil.ChangeFileFolder(dictNode.id, fileNode.id);
                            _uploadFileCount++;
                        }
                    }
                }
            }
            else if (treeNode.Tag is string) // 本地文件
            {
                if (treeNode.Parent != null)
                {
                    var dictNode = (FileNode)treeNode.Parent.Tag;
                    // A red parent means a local folder node. Its flag and m_SelFolderName are
                    // passed so that UploadFileEx can handle the local folder structure.
                    var isCreateNewdic = treeNode.Parent.ForeColor == Color.Red;
                    var newFileNode = FileCenterUtil.UploadFileEx(dictNode.id, m_SelFolderName, treeNode.Tag.ToString(), m_IsDeleteSrcFile, isCreateNewdic);
                    // The Tag becomes the returned FileNode, or null when the upload failed. The
                    // node still turns black below either way.
                    treeNode.Tag = newFileNode;
                    
                    if (newFileNode != null)
                    {
                        //可以进行修改节点名称
                        FileCenterUtil.RenameFile(newFileNode.id, treeNode.Text);
                        _uploadFileCount++;
                    }
                }
                else
                {
                    // A top-level local file goes straight to the start node id passed in through
                    // SetURL.
                    var newFileNode = FileCenterUtil.UploadFile(GlobalVals.NodeId, treeNode.Tag.ToString(), m_IsDeleteSrcFile);
                    if (newFileNode != null)
                    {
                        FileCenterUtil.RenameFile(newFileNode.id, treeNode.Text);
                        _uploadFileCount++;
                    }
                }
                treeNode.ForeColor = Color.Black; // ok
            }
        }

        /// <summary>
        /// Server files of type 1 are downloaded to temp and then shown. Local files are opened
        /// from their path. Images go to the embedded viewer and everything else goes to
        /// OpenOthers.
        /// </summary>
        private void OpenFileByNode(TreeNode selectNode)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (selectNode != null)
                {
                    if (selectNode.Tag is FileNode)
                    {
                        var node = (FileNode)selectNode.Tag;
                        if (node.type == 1)
                        {
                            var sTar = DownloadImageFile(FileCenterUtil.GetDownloadUrl(node.id), node.name);
                            if (sTar == null)
                                return;
                            if (IsImage(sTar))
                                OpenImage(selectNode, sTar);
                            else
                                OpenOthers(sTar);
                        }
                    }
                    else if (selectNode.Tag is string)
                    {
                        string sFile = (string)selectNode.Tag;
                        if (IsImage(sFile))
                        {
                            OpenImage(selectNode, sFile);
                        }
                        else
                        {
                            OpenOthers(sFile);
                        }
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //打开高拍仪视频
        private void btnScanStart_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                rtbFile.Visible = false;
                // Any earlier camera form is closed and disposed first, so only one preview device
                // is open at a time.
                if (_frmCamera != null)
                {
                    _frmCamera.CloseCamera();
                    _frmCamera.Close();
                    _frmCamera.Dispose();
                    _frmCamera = null;
                }
                _formImage.Visible = false;
                _frmCamera = new FormCamera();
                _frmCamera.TopLevel = false;
                _frmCamera.Parent = splitContainer1.Panel2;
                _frmCamera.Dock = DockStyle.Fill;
                _frmCamera.Visible = true;
                _frmCamera.TopLevel = false;
                _frmCamera.FormBorderStyle = FormBorderStyle.None;
                // The preview is started while the form is already parented and visible, and Show
                // follows.
                _frmCamera.StartPreview();
                _frmCamera.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //关闭高拍仪视频
        private void btnScanStop_Click(object sender, EventArgs e)
        {
            // Closes the device but only hides the form. btnSnap checks Visible, and btnScanStart
            // disposes the hidden form later.
            if (_frmCamera != null)
            {
                Cursor = Cursors.WaitCursor;
                _frmCamera.CloseCamera();
                _frmCamera.Visible = false;
                Cursor = Cursors.Default;
            }
        }
        // 拍照，并加入目录树
        private void btnSnap_Click(object sender, EventArgs e)
        {
            if ((_frmCamera != null) && _frmCamera.Visible)
            {
                // The photo is written to a new temp path. A node is added only if the file exists
                // afterwards, so a failed Snap adds nothing.
                var fi = getTempScanFileName();
                _frmCamera.Snap(fi.FullName);
                if (fi.Exists)
                {
                    var dictNode = GetDictNode(GetSelectNode());
                    var tn = new TreeNode(fi.Name);
                    tn.Tag = fi.FullName;
                    tn.ForeColor = Color.Red; // new file
                    tn.StateImageKey = fi.Extension + ".jpg";
                    if (dictNode != null)
                    {
                        dictNode.Nodes.Add(tn);
                        dictNode.Expand();
                    }
                    else
                        treeFileCenter.Nodes.Add(tn);
                }
            }
            else
            {
                MessageBox.Show("请打开视频。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds a path under the working directory's temp folder, creating it if needed, and
        /// names the file from the current time down to milliseconds, e.g. "240131154501123.jpg".
        /// Two calls within the same millisecond return the same name.
        /// </summary>
        private FileInfo getTempScanFileName()
        {
            string sDir=Environment.CurrentDirectory+"\\";
            if (!Directory.Exists(sDir + "\\temp"))
                Directory.CreateDirectory(sDir + "\\temp");
            _fileCount ++;
            if (_fileCount > 99999)
                _fileCount = 1;
            var strFileName = sDir + "\\temp\\" + DateTime.Now.ToString("yyMMddHHmmssfff") + ".jpg";
            return new FileInfo(strFileName);
        }

        private void toolBtnRename_Click(object sender, EventArgs e)
        {
            try
            {
                // BeginUpdate and EndUpdate keep the tree from redrawing for every renamed node.
                // EndUpdate also runs when the dialog is cancelled.
                treeFileCenter.BeginUpdate();
                var rn = new frmRename();
                if (rn.ShowDialog() == DialogResult.OK)
                {
                    RenameFileTree(rn.RenameType);
                }
                else
                    return;
            }
            finally
            {
                treeFileCenter.EndUpdate();
            }
        }
        #region MultiSelect Tree

        /// <summary>
        /// Restores the tree's background and the foreground colour saved in selectedNodes, which
        /// puts the red marker back on local files.
        /// </summary>
        private void LowlightNode(TreeNode node, Color nodeColor)
        {
            node.BackColor = treeFileCenter.BackColor;
            node.ForeColor = nodeColor;
        }
        private void HighlightNode(TreeNode node)
        {
            node.BackColor = SystemColors.Highlight;
            node.ForeColor = SystemColors.HighlightText;
        }

        /// <summary>
        /// Shift-click selects the contiguous run of siblings between firstNode and the clicked
        /// node, in either direction. It does nothing when the two nodes have different parents,
        /// and it replaces any earlier selection.
        /// </summary>
        private void shiftMultiSelectNodes(TreeNode node, bool mustSelect)
        {
            if (!mustSelect || node == null || firstNode == null)
                return;
            TreeNode firstParentNode = firstNode.Parent;
            TreeNode selNodeParent = node.Parent;
           
            if (firstParentNode != selNodeParent)
            {
                return;
            }
            if (selectedNodes.Count > 0)
            {
                foreach (KeyValuePair<TreeNode, Color> pair in selectedNodes)
                {
                    TreeNode key = pair.Key;
                    if (key != null)
                        LowlightNode(key, pair.Value);
                }
                selectedNodes.Clear();
            }
            // Indexes are swapped when needed so that the loop always runs upward. Clicking index
            // 5 with the anchor at index 2 selects indexes 2 to 5 inclusive.
            int startIndex = firstNode.Index;
            int endIndex = node.Index;
            if (startIndex > endIndex)
            {
                int vIndex = startIndex;
                startIndex = endIndex;
                endIndex = vIndex;
            }

            var siblingNodes = selNodeParent != null ? selNodeParent.Nodes : treeFileCenter.Nodes;
            for (int index = startIndex; index <= endIndex; ++index)
            {
                TreeNode tSelNode = siblingNodes[index];
                //check whether the node has been select before.
                foreach (KeyValuePair<TreeNode, Color> pair in selectedNodes)
                {
                    if (pair.Key == tSelNode)
                    {
                        LowlightNode(tSelNode, pair.Value);
                        selectedNodes.Remove(tSelNode);
                    }
                }
                // The colour saved is the node's current ForeColor, captured before highlighting,
                // so that it can be restored later.
                selectedNodes.Add(tSelNode, tSelNode.ForeColor);
                HighlightNode(tSelNode);
            }
        }
        /// <summary>
        /// Ctrl-click toggles one node. Removing a node moves the anchor to the last remaining
        /// entry, or clears the anchor when none remain. Adding a node makes it the anchor.
        /// </summary>
        private void ctrlMultiSelectNodes(TreeNode node, bool IsMultSelNodes)
        {
            if (!IsMultSelNodes || node == null)
                return;
            if (selectedNodes.ContainsKey(node))
            {
                TreeNode tdNode = null;
                foreach (KeyValuePair<TreeNode, Color> pair in selectedNodes)
                {
                    if (pair.Key == node)
                    {
                        tdNode = pair.Key;
                        break;
                    }
                }
                if (tdNode != null)
                {
                    LowlightNode(tdNode, selectedNodes[tdNode]);
                }
                selectedNodes.Remove(node);
                if (selectedNodes.Count == 0)
                {
                    firstNode = null;
                    currentNode = null;
                }
                else
                    firstNode = selectedNodes.Last().Key;

            }
            else
            {
                selectedNodes.Add(node, node.ForeColor);
                HighlightNode(node);
                firstNode = node;
            }
        }
        /// <summary>
        /// Sets currentNode and makes it the anchor when it changes. A null node clears both.
        /// </summary>
        private void setCurrentNode(TreeNode node)
        {
            if (node == null)
            {
                firstNode = null;
                currentNode = null;
            }
            if (currentNode != node)
            {
                currentNode = node;
                firstNode = currentNode;
            }
        }
        private void treeFileCenter_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            currentNode = e.Node;
            // A click with no modifier replaces the whole selection with the clicked node and
            // makes it the anchor. Shift and Ctrl clicks extend the selection instead, and switch
            // drag-and-drop into multi-node mode.
            if (ModifierKeys == Keys.None)
            {
              
              if (selectedNodes.Count > 0)
              {
                  foreach (KeyValuePair<TreeNode, Color> pair in selectedNodes)
                  {
                      TreeNode key = pair.Key;
                      if (key != null)
                          LowlightNode(key, pair.Value);
                  }
              }
              selectedNodes.Clear();
              selectedNodes.Add(currentNode, currentNode.ForeColor);
              firstNode = currentNode;
              if (firstNode != null)
                  HighlightNode(firstNode);
              isMulSelect = false;
            }
            else if ((ModifierKeys & Keys.Shift) != 0 && currentNode!=null)
            {
                shiftMultiSelectNodes(currentNode,true);
                isMulSelect = true;
            }
            else if ((ModifierKeys & Keys.Control) !=0 && currentNode!=null)
            {
                ctrlMultiSelectNodes(currentNode, true);
                isMulSelect=true;
            }


        }
        #endregion MultiSelect Tree

        private void btnSelectFile_Click(Object sender, EventArgs e)
        {
            // Both buttons simulate a click on a context-menu item, so that menuItemChoose_Click
            // handles every choice.
            menuItemChooseFolder.PerformClick();
        }
        private void menuItemChoose_Click(Object sender, EventArgs e)
        {
            var menuItem = (ToolStripMenuItem)sender;
            if (menuItem == null)
                return;

            // The handler is shared by both menu items and tells them apart by comparing the
            // sender's text with the file item's text.
            if (!menuItem.Text.Equals(menuItemChooseFile.Text)) //dir
            {
                var ret = false;
                var dlg = new FolderBrowserDialog();
                dlg.Description = "请选择目录：";
                if (GlobalVals.SelectFolder != null)
                {
                    dlg.SelectedPath = GlobalVals.SelectFolder;
                }
                ret = dlg.ShowDialog() == DialogResult.OK;
                // A directory node is needed for the upload target. Its name and id are saved
                // before the selection dialog, and btnSave later uses the id to reselect the
                // directory.
                var dictNode = GetDictNode(GetSelectNode());
                if (dictNode == null)
                {
                    MessageBox.Show("获取目录节点失败，无法继续上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                m_SelDictNodeName = dictNode.Text;
                m_SelDictNodeID = (dictNode.Tag as FileNode).id;
                if (ret)
                {
                    var frmFile = new frmSelectFiles();
                    frmFile.Initialise(dlg.SelectedPath, m_SelDictNodeName);
                    ret = frmFile.ShowDialog() == DialogResult.OK;
                }
                // The chosen path is stored and written to the registry even when either dialog
                // was cancelled. Files are added only when both dialogs return OK.
                GlobalVals.SelectFolder = dlg.SelectedPath;
                RegeditUtil.WriterFolderRegedit(GlobalVals.SelectFolder);
                lblInfo.Text = GlobalVals.SelectFolder;
                if (ret)
                {
                    // FileInfo.Name returns the last path segment, e.g. "D:\scans\box1" gives
                    // "box1", and that name is sent with uploads into new folders.
                    var dir = new FileInfo(GlobalVals.SelectFolder);
                    m_SelFolderName = dir.Name;
                    //创建文件夹节点
                    LoadLocalFilesEx(GlobalVals.SelectFolder,dictNode);//加载本地文件
                    treeFileCenter.SelectedNode = dictNode;
                    dictNode.ExpandAll();
                }
            }
            else //files
            {
                var dictNode = GetDictNode(GetSelectNode());
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.InitialDirectory = GlobalVals.SelectFolder;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    var fileNames = openFileDialog1.FileNames;

                    // The remembered folder becomes the folder of the first chosen file.
                    GlobalVals.SelectFolder = Path.GetDirectoryName(fileNames[0]);
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        var fi = new FileInfo(Path.GetFileName(fileNames[i]));
                        var tn = new TreeNode(Path.GetFileName(fileNames[i]));
                        if (CheckFile(fileNames[i]))
                            continue;
                        tn.Tag = fileNames[i];
                        tn.ForeColor = Color.Red; // new file
                        // Files without an extension keep no icon instead of failing on Substring.
                        if (fi.Extension.Length > 0)
                            tn.StateImageKey = fi.Extension.Substring(1, fi.Extension.Length - 1) + ".gif";
                        if (dictNode != null)
                            dictNode.Nodes.Add(tn);
                        else
                            treeFileCenter.Nodes.Add(tn);
                    }
                    if (dictNode != null)
                        dictNode.Expand();
                }
            }
        }

        private void btnSetScan_Click(object sender, EventArgs e)
        {
            rtbFile.Visible = false;
            if (m_tw != null)
            {
                // Opens the TWAIN source selection. The result is kept in m_Rc, so a failure here
                // also stops WndProc from forwarding messages.
                m_Rc = m_tw.Select();
                if (m_Rc == TwRC.Failure)
                    System.Windows.Forms.MessageBox.Show("未检测到扫描仪信息，请检查是否连接到扫描仪设备。");
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // Acquisition runs asynchronously. The images come back as window messages that
            // WndProc handles.
            m_tw.Acquire();
        }

        /// <summary>
        /// Passes window messages to TWAIN while the tree has nodes and the last result is not
        /// Failure. On TransferReady each DIB is saved as a temp JPEG through GDI+, and the files
        /// are then uploaded. base.WndProc always runs in finally, even on the early returns.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (treeFileCenter.Nodes == null || treeFileCenter.Nodes.Count == 0)
                    return;
                if (m_tw == null || m_Rc == TwRC.Failure)
                    return;
                TwainCommand eCommand = m_tw.PassMessage(ref m);
                if (eCommand == TwainCommand.Not || eCommand == TwainCommand.Null)
                    return;
                if (eCommand == TwainCommand.TransferReady)
                {
                    ArrayList arPics = m_tw.TransferPictures();
                    if (arPics == null || arPics.Count == 0)
                        return;
                    List<string> lstSacnFiles = new List<string>();

                    for (int i = 0; i < arPics.Count; i++)
                    {
                        IntPtr hDIB = (IntPtr)arPics[i];
                        IntPtr pDIB = TwainScan.ScanImage.GlobalLock(hDIB);
                        IntPtr pBits = TwainScan.ScanImage.GetDefaultPixelInfo(pDIB);
                        FileInfo fi = getTempScanFileName();
                        IntPtr pGpImage = IntPtr.Zero;
                        int iErr = GdiPlusLib.Gdip.GdipCreateBitmapFromGdiDib(pDIB, pBits, ref pGpImage);
                        // Any GDI+ failure returns immediately. The pictures already saved in this
                        // batch are then not uploaded.
                        if (iErr != 0 || pGpImage == IntPtr.Zero)
                            return;
                        Guid encId;
                        // The encoder is looked up from the temp file's name, which ends in .jpg.
                        if (!TwainScan.ScanImage.GetCodecClsid(fi.Name, out encId))
                            return;
                        iErr = GdiPlusLib.Gdip.GdipSaveImageToFile(pGpImage, fi.FullName, ref encId, IntPtr.Zero);
                        GdiPlusLib.Gdip.GdipDisposeImage(pGpImage);
                        // The DIB handle is freed only after the bitmap has been saved and
                        // disposed.
                        TwainScan.ScanImage.GlobalFree(hDIB);
                        if (fi.Exists)
                        {
                            lstSacnFiles.Add(fi.FullName);
                        }
                    }
                    // Without a file-count rule the scans go to the directory of the current
                    // selection. With a rule they are distributed from the first top-level node.
                    if (string.IsNullOrEmpty(GlobalVals.NodeFileCountSet))
                    {
                        var dictNode = GetDictNode(GetSelectNode());
                        UpLoad(lstSacnFiles, dictNode);
                    }
                    else
                    {
                        var dictNode = treeFileCenter.Nodes[0];//获取

                        AutoUpLoad(lstSacnFiles, dictNode);
                    }

                }
                else if (eCommand == TwainCommand.CloseRequest || eCommand == TwainCommand.CloseOk)
                {
                    m_tw.CloseSrc();
                }
            }
            catch
            {
            }
            finally
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Uploads each existing scan at once to dictNode's server id. Successful nodes get the
        /// returned FileNode and turn black, and their source file is deleted if cbScanDelSrcFile
        /// is checked. Failed ones stay red with their local path so that they can still be
        /// uploaded.
        /// </summary>
        private void UpLoad(List<string> lstSacnFiles, TreeNode dictNode)
        {
            if (dictNode == null || dictNode.Tag == null || lstSacnFiles == null || lstSacnFiles.Count == 0)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                _uploadFileCount = 0;
                foreach (string spath in lstSacnFiles)
                {
                    var fi = new FileInfo(spath);
                    if (fi.Exists)
                    {
                        var tn = new TreeNode(fi.Name);
                        tn.Tag = fi.FullName;
                        tn.ForeColor = Color.Red; // new file
                        string ext = Path.GetExtension(spath);
                        tn.StateImageKey = ext.Substring(1, ext.Length - 1) + ".gif";
                        if (dictNode != null)
                        {
                            var fileNode = dictNode.Tag as FileNode;
                            FileNode nFileNode = FileCenterUtil.UploadFile(fileNode.id, fi.FullName, false);
                            if (nFileNode != null)
                            {
                                tn.Tag = nFileNode;
                                tn.ForeColor = Color.Black; // ok
                                _uploadFileCount++;
                                if (cbScanDelSrcFile.Checked)
                                {
                                    File.Delete(fi.FullName);
                                }
                            }
                            dictNode.Nodes.Add(tn);
                            dictNode.Expand();
                        }
                    }
                }
                Cursor = Cursors.Default;
                MessageBox.Show(string.Format("自动挂接完成，共上传文件{0}个!", _uploadFileCount),
                                           "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 自动挂接文件
        /// </summary>
        /// <param name="lstSacnFiles"></param>
        /// <param name="dictNode"></param>
        private void AutoUpLoad(List<string> lstSacnFiles, TreeNode dictNode)
        {
            // Requires dictNode to be a folder with at least one folder found by GetFolderNodes.
            // That list includes dictNode itself, since it is a folder. The scans are then split
            // by the JSON rule and uploaded.
            if (dictNode == null || dictNode.Tag == null || lstSacnFiles == null || lstSacnFiles.Count == 0)
                return;
            try
            {
                var lstNode = new List<TreeNode>();
                var pFileNode = dictNode.Tag as FileNode;
                if (pFileNode.type == 0)
                {
                    GetFolderNodes(dictNode, ref lstNode);
                    if (lstNode == null || lstNode.Count == 0) // 目录树无子目录
                    {
                    return;
                    }
                }
                else
                {
                    return;
                }

                var dicFiles = GetSelectFilesByJSON(dictNode, lstNode, lstSacnFiles);
                AutoUploadFiles(dicFiles, lstNode);

            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the exception's stack trace to this line.
                throw ex;
            }
        }
        /// <summary>
        /// Public entry point that repeats the load-time setup and then builds the tree from the
        /// server. SetURL must have set the URL and node id first, otherwise InitFileTree shows an
        /// error and returns.
        /// </summary>
        public void LoadData()
        {
            m_UnUpFolderNameList = new List<string>();
            GlobalVals.SelectFolder = RegeditUtil.ReadFolderRegedit();
            if (GlobalVals.SelectFolder == null) // 注册表设置为空
                this.lblInfo.Text = "请选择上传文件！";
            else
                this.lblInfo.Text = GlobalVals.SelectFolder;
            _delFileNodes = new List<FileNode>();

            var asm = System.Reflection.Assembly.GetExecutingAssembly();
            var asmName = asm.GetName();
            //版本号
            var ver = asmName.Version;

            var titleAttribute = (System.Reflection.AssemblyTitleAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyTitleAttribute));
            Text = titleAttribute.Title + " V" + ver.ToString();
            InitFileTree();
        }
        /// <summary>
        /// 初始化URL
        /// </summary>
        /// <param name="sURL"></param>
        /// <param name="sNodeID"></param>
        public void SetURL(string sURL, string sNodeID)
        {
            GlobalVals.FileCenterUrl = sURL;
            if (GlobalVals.FileCenterUrl.StartsWith("fcm://"))
            {
                GlobalVals.FileCenterUrl = GlobalVals.FileCenterUrl.Replace("fcm://", "http://");
            }
            if (!GlobalVals.FileCenterUrl.StartsWith("http://") && !GlobalVals.FileCenterUrl.StartsWith("https://"))
            {
                GlobalVals.FileCenterUrl = "http://" + GlobalVals.FileCenterUrl;
            }
            GlobalVals.NodeId = sNodeID;
            LoadData();
        }
        /// <summary>
        /// Stores the JSON file-count rule that switches scans and auto-upload to
        /// GetSelectFilesByJSON. An empty rule falls back to SetURL, which leaves
        /// GlobalVals.NodeFileCountSet unchanged.
        /// </summary>
        public void SetURL2(string sURL, string sNodeID, string sNodeFileCountSet)
        {
            if (string.IsNullOrEmpty(sNodeFileCountSet))
            {
                SetURL(sURL, sNodeID);
                return;
            }

            GlobalVals.NodeFileCountSet = sNodeFileCountSet;
            GlobalVals.FileCenterUrl = sURL;
            if (GlobalVals.FileCenterUrl.StartsWith("fcm://"))
            {
                GlobalVals.FileCenterUrl = GlobalVals.FileCenterUrl.Replace("fcm://", "http://");
            }
            if (!GlobalVals.FileCenterUrl.StartsWith("http://") && !GlobalVals.FileCenterUrl.StartsWith("https://"))
            {
                GlobalVals.FileCenterUrl = "http://" + GlobalVals.FileCenterUrl;
            }
            GlobalVals.NodeId = sNodeID;
            LoadData();
        }
        /// <summary>
        /// Closes the camera device and drops the form reference so that the next start creates a
        /// new form.
        /// </summary>
        public void CtrDispose()
        {
            if (_frmCamera != null)
            {
                _frmCamera.CloseCamera();
                _frmCamera = null;
            }
        }

        private void btnSelectSingleFile_Click(object sender, EventArgs e)
        {
            menuItemChooseFile.PerformClick();
        }

        // file center ctrl safe
        public void GetInterfacceSafyOptions(int riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            // Returns the fixed values 1 and 2 whatever riid is, and the setter below ignores its
            // arguments.
            pdwSupportedOptions = 1;
            pdwEnabledOptions = 2;
        }

        public void SetInterfaceSafetyOptions(int riid, int dwOptionsSetMask, int dwEnabledOptions)
        {
        }

        //自动挂接
        private void btnAutoUpload_Click(object sender, EventArgs e)
        {
            if (treeFileCenter.Nodes == null || treeFileCenter.Nodes.Count == 0)
            {
                return;
            }

            try
            {
                var lstNode = new List<TreeNode>();
                // Auto upload always targets the first top-level node, which must be a server
                // folder with folders found by GetFolderNodes.
                var tNodeRoot = treeFileCenter.Nodes[0];
                if (tNodeRoot != null && tNodeRoot.Tag is FileNode)
                {
                    var pFileNode = tNodeRoot.Tag as FileNode;
                    if (pFileNode.type == 0)
                    {
                        GetFolderNodes(tNodeRoot, ref lstNode);
                        if (lstNode == null || lstNode.Count == 0) // 目录树无子目录
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }

                    //判断数据格式
                    Cursor = Cursors.WaitCursor;
                    var dicFiles = new Dictionary<string, List<string>>();
                    // Without a JSON rule the user picks files per folder in a dialog. With a
                    // rule, the top-level files of the chosen local folder are split by counts,
                    // and an empty or missing folder is refused first.
                    if (string.IsNullOrEmpty(GlobalVals.NodeFileCountSet))
                    {
                        dicFiles = GetSelectFilesBySet(tNodeRoot);
                    }
                    else
                    {
                        if (!Directory.Exists(GlobalVals.SelectFolder) || Directory.GetFiles(GlobalVals.SelectFolder).Length == 0)
                        {
                            MessageBox.Show(string.Format("文件目录【{0}】不存在或者为空文件夹，操作无法继续。", GlobalVals.SelectFolder),
                                           "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        dicFiles = GetSelectFilesByJSON(tNodeRoot, lstNode);
                    }
                    if (dicFiles != null && dicFiles.Count > 0)
                    {
                        AutoUploadFiles(dicFiles, lstNode);
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(string.Format("自动挂接失败：{0}", ex.Message),
                                          "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uploads each list to the folder node whose text matches its key, taking the first match
        /// in lstNode. Keys with no match are skipped. Leftover files keyed by the root's text
        /// match the root, since GetFolderNodes includes it.
        /// </summary>
        private void AutoUploadFiles(Dictionary<string, List<string>> dicFiles, List<TreeNode> lstNode)
        {
            if (dicFiles == null || lstNode == null)
                return;
            try
            {
                if (Cursor != Cursors.WaitCursor)
                {
                    Cursor = Cursors.WaitCursor;
                }
                _uploadFileCount = 0;
                bool isDEl = cbDeleteSrcFile.Checked;
                foreach (var sProName in dicFiles.Keys)
                {
                    var lstSacnFiles = dicFiles[sProName];
                    var pNode = lstNode.Find(pNode1 => pNode1.Text.Equals(sProName));
                    if (pNode != null)
                    {
                        foreach (var strPath in lstSacnFiles)
                        {
                            var fileNode = (FileNode)pNode.Tag;
                            var nFileNode = FileCenterUtil.UploadFile(fileNode.id, strPath,false);
                            if (nFileNode != null)
                            {
                                // AddNode updates an existing child with the same name or appends
                                // a new one. The local source is deleted only after a successful
                                // upload, when cbDeleteSrcFile is checked.
                                AddNode(pNode, nFileNode);
                                _uploadFileCount++;

                                if (isDEl)
                                {
                                    File.Delete(strPath);
                                }
                            }
                        }
                        pNode.ExpandAll();
                    }
                }
                Cursor = Cursors.Default;
                lblInfo.Text = GlobalVals.SelectFolder;
                MessageBox.Show(string.Format("自动挂接完成，共上传文件{0}个!", _uploadFileCount),
                               "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="tNodeRoot"></param>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetSelectFilesBySet(TreeNode dictNode)
        {
            // Shows the auto-upload dialog for the root and returns its folder-to-files map. If
            // the user asks to clear existing files, every file node under the root is deleted
            // from the server and the tree first. Cancel returns an empty map.
            var dicFilesSet = new Dictionary<string, List<string>>();
            var frmFile = new frmAutoUploadSet();
            try
            {
                frmFile.LoadFolderRootNodes(dictNode);
                if (frmFile.ShowDialog() == DialogResult.OK)
                {
                    dicFilesSet = frmFile.DicSelFiles;
                    if (frmFile.IsClearExistFile)
                    {
                        var lstFileNode = new List<TreeNode>();
                        GetFileNode(dictNode, ref lstFileNode);
                        if (lstFileNode != null && lstFileNode.Count > 0)
                        {
                            DeleteChildFileNode(lstFileNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (frmFile != null)
                {
                    frmFile.Dispose();
                    frmFile = null;
                }
            }
            return dicFilesSet;
        }

        /// <summary>
        /// 根据指定类型获取规则
        /// </summary>
        /// <param name="dictNode"></param>
        /// <param name="lstNode"></param>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetSelectFilesByJSON(TreeNode dictNode, List<TreeNode> lstNode)
        {
            // Lists only the top-level files of the chosen folder, sorted by name without
            // extension using the default string order, and splits them with the JSON rule.
            var dicFilesJSON = new Dictionary<string, List<string>>();
            try
            {
                string sFolder = GlobalVals.SelectFolder;
                var files = Directory.GetFiles(sFolder, "*.*", SearchOption.TopDirectoryOnly);
                List<string> lstPath = files.OrderBy(pPath => Path.GetFileNameWithoutExtension(pPath)).ToList();
                dicFilesJSON = GetSelectFilesByJSON(dictNode, lstNode, lstPath);
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dicFilesJSON;
        }

        /// <summary>
        /// 根据指定类型获取规则（JSON）
        /// </summary>
        /// <param name="dictNode"></param>
        /// <param name="lstNode"></param>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetSelectFilesByJSON(TreeNode dictNode, List<TreeNode> lstNode, List<string> lstPath)
        {
            // Turns the JSON count rule into consecutive index ranges over lstPath. For each
            // folder the files it already holds are subtracted, and full folders are skipped.
            // Files beyond all ranges go to a list keyed by dictNode's text.
            var dicFilesJSON = new Dictionary<string, List<string>>();
            try
            {
                var proInfoSet = parse<ProFileInfoSet>(GlobalVals.NodeFileCountSet);
                if (proInfoSet == null)
                {
                    return null;
                }
                // The FileCountInfo objects come from a fresh parse on every call, so the
                // adjustments below change no shared state.
                var lstFileCountInfo = proInfoSet.FileCountInfos.ToList();
                var iMaxCount = 0; //计算最大数
                var lstFileCountInfo1 = new List<FileCountInfo>();
                for (int i = 0; i < lstFileCountInfo.Count; i++)
                {
                    var pProFileInfo = lstFileCountInfo[i];

                    var pNode = lstNode.Find(pNode1 => pNode1.Text.Equals(pProFileInfo.ProName));

                    if (pNode != null)
                    {
                        if (pNode.Nodes.Count >= pProFileInfo.Count)
                            continue; //已上传完成的则不添加
                        else
                        {
                            // Nodes.Count counts every child, including sub-folders. With a rule
                            // count of 3 and one existing child, the folder needs 2 more files.
                            pProFileInfo.Count = pProFileInfo.Count - pNode.Nodes.Count;
                        }
                    }
                    // Ranges are laid end to end. With needs A=2 and B=2, A takes indexes 0 to 1,
                    // B takes 2 to 3, and iMaxCount ends at 4.
                    pProFileInfo.StartIndex = iMaxCount;
                    pProFileInfo.EndIndex = iMaxCount + pProFileInfo.Count - 1;
                    iMaxCount += pProFileInfo.Count;
                    lstFileCountInfo1.Add(pProFileInfo);
                }

                var defaultName = dictNode.Text; //获取默认的名称
                for (var i = 0; i < iMaxCount; i++)
                {
                    // With fewer files than the ranges need, the later folders get fewer files or
                    // none.
                    if (i >= lstPath.Count)
                    {
                        break;
                    }
                    var sPath = lstPath[i];
                    var proFileInfo = lstFileCountInfo1.Find(pProInfo => i >= pProInfo.StartIndex && i <= pProInfo.EndIndex);

                    if (proFileInfo == null)
                    {

                        continue;
                    }
                    if (dicFilesJSON.ContainsKey(proFileInfo.ProName))
                    {
                        dicFilesJSON[proFileInfo.ProName].Add(sPath);
                    }
                    else
                    {
                        var lstSacnFiles = new List<string>();
                        lstSacnFiles.Add(sPath);
                        dicFilesJSON.Add(proFileInfo.ProName, lstSacnFiles);
                    }
                }
                //如果还剩余多少文件的
                if (lstPath.Count > iMaxCount)
                {
                    for (var i = iMaxCount; i < lstPath.Count; i++)
                    {
                        var sPath = lstPath[i];
                        if (dicFilesJSON.ContainsKey(defaultName))
                        {
                            dicFilesJSON[defaultName].Add(sPath);
                        }
                        else
                        {
                            var lstSacnFiles = new List<string>();
                            lstSacnFiles.Add(sPath);
                            dicFilesJSON.Add(defaultName, lstSacnFiles);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dicFilesJSON;
        }

        /// <summary>
        /// 更新TreeViewNode
        /// </summary>
        /// <param name="tNodeRoot"></param>
        /// <param name="fileNode"></param>
        private void AddNode(TreeNode tNodeRoot, FileNode fileNode)
        {
            // A child with the same text is updated in place and no duplicate is added. Otherwise
            // a new child is appended with the server icon key and FileNode.
            try
            {
                TreeNode tn = null;
                if (tNodeRoot.Nodes != null && tNodeRoot.Nodes.Count > 0)
                {
                    foreach (TreeNode subNode in tNodeRoot.Nodes)
                    {
                        if (subNode.Text.Equals(fileNode.name))
                        {
                            tn = subNode;
                            tn.StateImageKey = fileNode.icon;
                            tn.Tag = fileNode;
                            return;
                        }
                    }
                }
                if (tn == null)
                {
                    tn = new TreeNode(fileNode.name);
                    tn.StateImageKey = fileNode.icon;
                    tn.Tag = fileNode;
                    tNodeRoot.Nodes.Add(tn);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Collects depth-first every local-file node and every server node that is not a folder.
        /// The ref list is appended to, not replaced.
        /// </summary>
        private void GetFileNode(TreeNode tNodeRoot, ref List<TreeNode> lstFileNode)
        {
            if (tNodeRoot.Tag is string || tNodeRoot.Tag is FileNode)
            {
                if (!(tNodeRoot.Tag is string) && tNodeRoot.Tag is FileNode)
                {
                    var pFileNode = tNodeRoot.Tag as FileNode;
                    if (pFileNode.type != 0)
                    {
                        lstFileNode.Add(tNodeRoot);
                    }
                }
                else
                {
                    lstFileNode.Add(tNodeRoot);
                }
            }
            if (tNodeRoot.Nodes != null)
            {
                foreach (TreeNode subNode in tNodeRoot.Nodes)
                {
                    GetFileNode(subNode, ref lstFileNode);
                }
            }
        }

        /// <summary>
        /// Depth-first search for the first node that is red or carries a local path. The search
        /// stops as soon as pTarNode is set, so the caller must pass null.
        /// </summary>
        private void GetFirstUploadNode(TreeNode tNodeRoot, ref TreeNode pTarNode)
        {
            if (tNodeRoot.ForeColor == Color.Red || tNodeRoot.Tag is string)
            {
                pTarNode = tNodeRoot;
                if (pTarNode != null)
                {
                    return;
                }
            }
            if (tNodeRoot.Nodes != null)
            {
                foreach (TreeNode subNode in tNodeRoot.Nodes)
                {
                    GetFirstUploadNode(subNode, ref pTarNode);
                    if (pTarNode != null)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes server files by id, then removes every node in the list, local ones included,
        /// without asking. Any exception stops the loop silently.
        /// </summary>
        private void DeleteChildFileNode(List<TreeNode> lstFileNode)
        {
            try
            {
                if (lstFileNode != null)
                {
                    foreach (var node in lstFileNode)
                    {
                        if (node.Tag is string || node.Tag is FileNode)
                        {
                            if (!(node.Tag is string) && node.Tag is FileNode)
                            {
                                var fileNode = node.Tag as FileNode;
                                FileCenterUtil.DelFile(fileNode.id);
                            }
                            node.Remove();
                        }
                    }
                    treeFileCenter.Refresh();
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Pre-order list of folder nodes. It descends only through FileNode-tagged nodes, so
        /// folders under a local-path node are not collected.
        /// </summary>
        private void GetFolderNodes(TreeNode tNode, ref List<TreeNode> lstNode)
        {
            try
            {
                if (tNode != null)
                {
                    if (tNode.Tag != null && tNode.Tag is FileNode)
                    {
                        if ((tNode.Tag as FileNode).type == 0)
                        {
                            lstNode.Add(tNode);
                        }
                        if (tNode.Nodes != null)
                        {
                            foreach (TreeNode tn in tNode.Nodes)
                            {
                                GetFolderNodes(tn, ref lstNode);
                            }
                        }
                    }
                }
            }
            catch
            { }

        }
        /// <summary>
        /// 选择本地文件目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Changes GlobalVals.SelectFolder and the label only. Unlike the folder menu item, it
            // does not write the registry, so the choice is not kept for the next load.
            try
            {
                var fbd = new FolderBrowserDialog();
                fbd.Description = "请选择目录：";
                if (!string.IsNullOrEmpty(GlobalVals.SelectFolder))
                {
                    fbd.SelectedPath = GlobalVals.SelectFolder;
                }
                else if (!string.IsNullOrEmpty(this.lblInfo.Text))
                {
                    fbd.SelectedPath = this.lblInfo.Text;
                }
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    string strSelectFolder = fbd.SelectedPath;
                    lblInfo.Text = strSelectFolder;
                    GlobalVals.SelectFolder = strSelectFolder;
                    Cursor = Cursors.Default;
                }
            }
            catch
            { }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlFileCenterManager));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeFileCenter = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblInfo = new System.Windows.Forms.LinkLabel();
            this.cbDeleteSrcFile = new System.Windows.Forms.CheckBox();
            this.btnAutoUpload = new System.Windows.Forms.Button();
            this.btnSelectSingleFile = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnScanStop = new System.Windows.Forms.Button();
            this.btnScanStart = new System.Windows.Forms.Button();
            this.btnScanUpload = new System.Windows.Forms.Button();
            this.btnSnap = new System.Windows.Forms.Button();
            this.tpScan = new System.Windows.Forms.TabPage();
            this.cbScanDelSrcFile = new System.Windows.Forms.CheckBox();
            this.btnSetScan = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnDel = new System.Windows.Forms.ToolStripButton();
            this.toolBtnRename = new System.Windows.Forms.ToolStripButton();
            this.rtbFile = new System.Windows.Forms.RichTextBox();
            this.menuStripSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemChooseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemChooseFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tpScan.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.menuStripSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rtbFile);
            this.splitContainer1.Size = new System.Drawing.Size(1121, 621);
            this.splitContainer1.SplitterDistance = 264;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeFileCenter);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 594);
            this.panel1.TabIndex = 4;
            // 
            // treeFileCenter
            // 
            this.treeFileCenter.AllowDrop = true;
            this.treeFileCenter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeFileCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFileCenter.HideSelection = false;
            this.treeFileCenter.ItemHeight = 18;
            this.treeFileCenter.Location = new System.Drawing.Point(0, 0);
            this.treeFileCenter.Name = "treeFileCenter";
            this.treeFileCenter.Size = new System.Drawing.Size(262, 426);
            this.treeFileCenter.StateImageList = this.imageList1;
            this.treeFileCenter.TabIndex = 0;
            this.treeFileCenter.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeFileCenter_ItemDrag);
            this.treeFileCenter.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeFileCenter_NodeMouseClick);
            this.treeFileCenter.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeFileCenter_DragDrop);
            this.treeFileCenter.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeFileCenter_DragEnter);
            this.treeFileCenter.DragOver += new System.Windows.Forms.DragEventHandler(this.treeFileCenter_DragOver);
            this.treeFileCenter.DoubleClick += new System.EventHandler(this.treeFileCenter_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "txt.gif");
            this.imageList1.Images.SetKeyName(2, "bmp.gif");
            this.imageList1.Images.SetKeyName(3, "png.gif");
            this.imageList1.Images.SetKeyName(4, "xls.gif");
            this.imageList1.Images.SetKeyName(5, "zip.gif");
            this.imageList1.Images.SetKeyName(6, "audio.gif");
            this.imageList1.Images.SetKeyName(7, "ceb.gif");
            this.imageList1.Images.SetKeyName(8, "doc.gif");
            this.imageList1.Images.SetKeyName(9, "exe.gif");
            this.imageList1.Images.SetKeyName(10, "gif.gif");
            this.imageList1.Images.SetKeyName(11, "htm.gif");
            this.imageList1.Images.SetKeyName(12, "jpg.gif");
            this.imageList1.Images.SetKeyName(13, "mdb.gif");
            this.imageList1.Images.SetKeyName(14, "pdf.gif");
            this.imageList1.Images.SetKeyName(15, "ppt.gif");
            this.imageList1.Images.SetKeyName(16, "rmvb.gif");
            this.imageList1.Images.SetKeyName(17, "swf.gif");
            this.imageList1.Images.SetKeyName(18, "video.gif");
            this.imageList1.Images.SetKeyName(19, "dll.gif");
            this.imageList1.Images.SetKeyName(20, "xml.gif");
            this.imageList1.Images.SetKeyName(21, "unknow.gif");
            this.imageList1.Images.SetKeyName(22, "space1212121212.gif");
            this.imageList1.Images.SetKeyName(23, "space存储.gif");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tpScan);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 426);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(262, 168);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblInfo);
            this.tabPage1.Controls.Add(this.cbDeleteSrcFile);
            this.tabPage1.Controls.Add(this.btnAutoUpload);
            this.tabPage1.Controls.Add(this.btnSelectSingleFile);
            this.tabPage1.Controls.Add(this.btnSelect);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(254, 141);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "从文件";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.LinkColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(15, 23);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(139, 14);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.TabStop = true;
            this.lblInfo.Text = "请点击设置附件存储路径";
            this.lblInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInfo_LinkClicked);
            // 
            // cbDeleteSrcFile
            // 
            this.cbDeleteSrcFile.AutoSize = true;
            this.cbDeleteSrcFile.Location = new System.Drawing.Point(18, 51);
            this.cbDeleteSrcFile.Name = "cbDeleteSrcFile";
            this.cbDeleteSrcFile.Size = new System.Drawing.Size(110, 18);
            this.cbDeleteSrcFile.TabIndex = 12;
            this.cbDeleteSrcFile.Tag = "勾选将删除挂接上传成功的本地源文件。";
            this.cbDeleteSrcFile.Text = "删除本地源文件";
            this.cbDeleteSrcFile.UseVisualStyleBackColor = true;
            // 
            // btnAutoUpload
            // 
            this.btnAutoUpload.Location = new System.Drawing.Point(128, 75);
            this.btnAutoUpload.Name = "btnAutoUpload";
            this.btnAutoUpload.Size = new System.Drawing.Size(82, 23);
            this.btnAutoUpload.TabIndex = 11;
            this.btnAutoUpload.Text = "自动挂接";
            this.btnAutoUpload.UseVisualStyleBackColor = true;
            this.btnAutoUpload.Click += new System.EventHandler(this.btnAutoUpload_Click);
            // 
            // btnSelectSingleFile
            // 
            this.btnSelectSingleFile.Location = new System.Drawing.Point(18, 75);
            this.btnSelectSingleFile.Name = "btnSelectSingleFile";
            this.btnSelectSingleFile.Size = new System.Drawing.Size(82, 23);
            this.btnSelectSingleFile.TabIndex = 10;
            this.btnSelectSingleFile.Text = "选择文件";
            this.btnSelectSingleFile.UseVisualStyleBackColor = true;
            this.btnSelectSingleFile.Click += new System.EventHandler(this.btnSelectSingleFile_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(18, 104);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(82, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择文件夹";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(128, 104);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "上     传";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnScanStop);
            this.tabPage2.Controls.Add(this.btnScanStart);
            this.tabPage2.Controls.Add(this.btnScanUpload);
            this.tabPage2.Controls.Add(this.btnSnap);
            this.tabPage2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(254, 141);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "从高拍仪";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnScanStop
            // 
            this.btnScanStop.Location = new System.Drawing.Point(127, 42);
            this.btnScanStop.Name = "btnScanStop";
            this.btnScanStop.Size = new System.Drawing.Size(75, 23);
            this.btnScanStop.TabIndex = 1;
            this.btnScanStop.Text = "关闭视频";
            this.btnScanStop.UseVisualStyleBackColor = true;
            this.btnScanStop.Click += new System.EventHandler(this.btnScanStop_Click);
            // 
            // btnScanStart
            // 
            this.btnScanStart.Location = new System.Drawing.Point(17, 42);
            this.btnScanStart.Name = "btnScanStart";
            this.btnScanStart.Size = new System.Drawing.Size(75, 23);
            this.btnScanStart.TabIndex = 0;
            this.btnScanStart.Text = "打开视频";
            this.btnScanStart.UseVisualStyleBackColor = true;
            this.btnScanStart.Click += new System.EventHandler(this.btnScanStart_Click);
            // 
            // btnScanUpload
            // 
            this.btnScanUpload.Location = new System.Drawing.Point(127, 85);
            this.btnScanUpload.Name = "btnScanUpload";
            this.btnScanUpload.Size = new System.Drawing.Size(75, 23);
            this.btnScanUpload.TabIndex = 3;
            this.btnScanUpload.Text = "上 传";
            this.btnScanUpload.UseVisualStyleBackColor = true;
            // 
            // btnSnap
            // 
            this.btnSnap.Location = new System.Drawing.Point(17, 85);
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.Size = new System.Drawing.Size(75, 23);
            this.btnSnap.TabIndex = 2;
            this.btnSnap.Text = "抓 拍";
            this.btnSnap.UseVisualStyleBackColor = true;
            this.btnSnap.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // tpScan
            // 
            this.tpScan.Controls.Add(this.cbScanDelSrcFile);
            this.tpScan.Controls.Add(this.btnSetScan);
            this.tpScan.Controls.Add(this.btnScan);
            this.tpScan.Location = new System.Drawing.Point(4, 23);
            this.tpScan.Name = "tpScan";
            this.tpScan.Size = new System.Drawing.Size(254, 141);
            this.tpScan.TabIndex = 2;
            this.tpScan.Text = "从扫描仪";
            this.tpScan.UseVisualStyleBackColor = true;
            // 
            // cbScanDelSrcFile
            // 
            this.cbScanDelSrcFile.AutoSize = true;
            this.cbScanDelSrcFile.Checked = true;
            this.cbScanDelSrcFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbScanDelSrcFile.Location = new System.Drawing.Point(17, 82);
            this.cbScanDelSrcFile.Name = "cbScanDelSrcFile";
            this.cbScanDelSrcFile.Size = new System.Drawing.Size(110, 18);
            this.cbScanDelSrcFile.TabIndex = 13;
            this.cbScanDelSrcFile.Tag = "勾选将删除挂接上传成功的本地源文件。";
            this.cbScanDelSrcFile.Text = "删除本地源文件";
            this.cbScanDelSrcFile.UseVisualStyleBackColor = true;
            // 
            // btnSetScan
            // 
            this.btnSetScan.Location = new System.Drawing.Point(17, 42);
            this.btnSetScan.Name = "btnSetScan";
            this.btnSetScan.Size = new System.Drawing.Size(75, 23);
            this.btnSetScan.TabIndex = 0;
            this.btnSetScan.Text = "选择设备";
            this.btnSetScan.UseVisualStyleBackColor = true;
            this.btnSetScan.Click += new System.EventHandler(this.btnSetScan_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(127, 42);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "抓 拍";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AllowMerge = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnRefresh,
            this.toolStripSeparator1,
            this.toolBtnDel,
            this.toolBtnRename});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(262, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolBtnRefresh
            // 
            this.toolBtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnRefresh.Image")));
            this.toolBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnRefresh.Name = "toolBtnRefresh";
            this.toolBtnRefresh.Size = new System.Drawing.Size(52, 22);
            this.toolBtnRefresh.Text = "刷新";
            this.toolBtnRefresh.Click += new System.EventHandler(this.toolBtnRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnDel
            // 
            this.toolBtnDel.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnDel.Image")));
            this.toolBtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDel.Name = "toolBtnDel";
            this.toolBtnDel.Size = new System.Drawing.Size(52, 22);
            this.toolBtnDel.Text = "删除";
            this.toolBtnDel.Click += new System.EventHandler(this.toolBtnDel_Click);
            // 
            // toolBtnRename
            // 
            this.toolBtnRename.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnRename.Image")));
            this.toolBtnRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnRename.Name = "toolBtnRename";
            this.toolBtnRename.Size = new System.Drawing.Size(64, 22);
            this.toolBtnRename.Text = "重命名";
            this.toolBtnRename.ToolTipText = "文件按照流水号重新命名";
            this.toolBtnRename.Click += new System.EventHandler(this.toolBtnRename_Click);
            // 
            // rtbFile
            // 
            this.rtbFile.BackColor = System.Drawing.SystemColors.Window;
            this.rtbFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbFile.Location = new System.Drawing.Point(0, 0);
            this.rtbFile.Name = "rtbFile";
            this.rtbFile.ReadOnly = true;
            this.rtbFile.Size = new System.Drawing.Size(851, 619);
            this.rtbFile.TabIndex = 0;
            this.rtbFile.Text = "";
            this.rtbFile.Visible = false;
            // 
            // menuStripSelect
            // 
            this.menuStripSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemChooseFile,
            this.menuItemChooseFolder});
            this.menuStripSelect.Name = "menuStripSelect";
            this.menuStripSelect.Size = new System.Drawing.Size(137, 48);
            // 
            // menuItemChooseFile
            // 
            this.menuItemChooseFile.Name = "menuItemChooseFile";
            this.menuItemChooseFile.Size = new System.Drawing.Size(136, 22);
            this.menuItemChooseFile.Text = "选择文件";
            this.menuItemChooseFile.Click += new System.EventHandler(this.menuItemChoose_Click);
            // 
            // menuItemChooseFolder
            // 
            this.menuItemChooseFolder.Name = "menuItemChooseFolder";
            this.menuItemChooseFolder.Size = new System.Drawing.Size(136, 22);
            this.menuItemChooseFolder.Text = "选择文件夹";
            this.menuItemChooseFolder.Click += new System.EventHandler(this.menuItemChoose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "选择上传文件";
            // 
            // CtlFileCenterManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CtlFileCenterManager";
            this.Size = new System.Drawing.Size(1121, 621);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tpScan.ResumeLayout(false);
            this.tpScan.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.menuStripSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton toolBtnRefresh;
        private System.Windows.Forms.ToolStripButton toolBtnDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Public, so the host can read the tree and the split panel directly.
        /// </summary>
        public System.Windows.Forms.TreeView treeFileCenter;
        public System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnSnap;
        private System.Windows.Forms.Button btnScanStop;
        private System.Windows.Forms.Button btnScanStart;
        private System.Windows.Forms.Button btnScanUpload;
        private System.Windows.Forms.ToolStripButton toolBtnRename;
        private System.Windows.Forms.TabPage tpScan;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnSetScan;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ContextMenuStrip menuStripSelect;
        private System.Windows.Forms.ToolStripMenuItem menuItemChooseFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemChooseFolder;
        private System.Windows.Forms.Button btnSelectSingleFile;
        private System.Windows.Forms.RichTextBox rtbFile;
        private System.Windows.Forms.Button btnAutoUpload;
        private System.Windows.Forms.CheckBox cbDeleteSrcFile;
        private System.Windows.Forms.LinkLabel lblInfo;
        private System.Windows.Forms.CheckBox cbScanDelSrcFile;
    }
}
