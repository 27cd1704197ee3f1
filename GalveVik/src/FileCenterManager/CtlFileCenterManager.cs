/*
 * A COM-visible WinForms control that shows a remote file center's folder tree. It lets the user
 * stage local files, scanner output and camera snapshots as pending nodes, upload them, and open,
 * download, print, rename or delete stored files. The host calls one of the SetURL methods, which
 * normalise the server URL and fill m_GlobalVals, then LoadData reads the configuration, applies
 * permissions, builds the tree and opens a default file. Each TreeNode Tag is either a FileNode
 * from the server (type 0 folder, 1 file) or a string local path waiting for upload, and red text
 * marks pending items. SystemType 0 or 1 selects which FileCenterUtil variants are called.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Aspose.Words;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Reflection;
using System.Xml;
using System.Text;
using NewImageControl;
using CameraControl;
using System.Linq;
using GalveVik.GxFrameActiveX;
using GalveVik.GxFrameActiveX.FileCenterManager;

namespace FileCenterManager
{
    [Guid("ACA1E246-6AC1-4442-B2CB-E7D5E116ED81")]
    public partial class CtlFileCenterManager : UserControl, IFileCenterManager, IObjectSafety
    {
        /// <summary>
        /// Win32 SendMessage, called from treeFileCenter_DragOver while a drag is near the top or
        /// bottom edge of the tree.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Click count from the last MouseDown. BeforeExpand and BeforeCollapse cancel when it is
        /// above 1, so a double-click that opens a node does not also expand or collapse it.
        /// </summary>
        int m_MouseClicks = 0;//按键次数
        /// <summary>
        /// Names of local subfolders staged by LoadLocalFiles and not yet uploaded. Matching is by
        /// name only. The delete handlers use this list to tell staged folders from server folders,
        /// and btnSave_Click clears it after an upload.
        /// </summary>
        List<string> m_UnUpFolderNameList = null;//未上传文件夹名称集

        /// <summary>
        /// Extensions, lower-case with a leading dot, that may be staged and uploaded.
        /// GetFileExtent fills it, and btnSet_Click replaces it.
        /// </summary>
        private List<string> m_LstExt = null;//能够打开的文件扩展名

        /// <summary>
        /// When this entry is in m_LstExt, FilterFile, CreateFileNodes and the automatic attach
        /// accept every extension.
        /// </summary>
        private string m_AllFileExt = "*.*";//全部文件

        /// <summary>
        /// Counters reported by btnSave_Click: upload attempts, calls that returned a FileNode, and
        /// files that IsExistFile then confirmed on the server. btnSave_Click resets all three,
        /// while AutoUploadFiles resets only this one.
        /// </summary>
        private int _uploadFileCount = 0;//上传的文件数
        private int _SucceededFileCount = 0;//成功上传的文件计数
        private int _ExistFileCount = 0;//文件中心已存在的文件个数

        /// <summary>
        /// Folder node currently painted blue as the drop target by treeFileCenter_DragOver.
        /// </summary>
        private System.Windows.Forms.TreeNode _selectDictNode;
        /// <summary>
        /// Each highlighted node mapped to its ForeColor before highlighting, so LowlightNode can
        /// restore red (pending) or black text when the node is deselected.
        /// </summary>
        private Dictionary<TreeNode, Color> selectedNodes = new Dictionary<TreeNode, Color>(); // 选中的节点
        /// <summary>
        /// Node under the mouse at the last MouseDown or node click. The context-menu commands act
        /// on it instead of SelectedNode. It is null after a click on empty space.
        /// </summary>
        private TreeNode currentNode = null; // 光标所在的节点
        /// <summary>
        /// Anchor for Shift range selection. Plain clicks and Ctrl clicks both set it.
        /// </summary>
        TreeNode firstNode = null; // 第一个选中的节点 
        /// <summary>
        /// True after a Shift or Ctrl click. treeFileCenter_DragDrop then moves every selected node
        /// instead of only SelectedNode.
        /// </summary>
        bool isMulSelect = false; // 是Shift或者Ctrl多选

        /// <summary>
        /// Embedded camera form. After btnScanStop_Click it stays allocated but hidden, and
        /// btnSnap_Click checks Visible to decide whether a preview is running.
        /// </summary>
        private FormCamera _frmCamera = null;


        /// <summary>
        /// Last path segment of the folder chosen through the folder menu. In SystemType 0 it is
        /// sent as the folder name with each staged upload.
        /// </summary>
        private string m_SelFolderName = string.Empty;//从文件目录挂接使用
        private string m_SelDictNodeName = string.Empty;//记录选择的节点名称
        /// <summary>
        /// Id of the target folder chosen through the folder menu. btnSave_Click reselects this
        /// node after rebuilding the tree.
        /// </summary>
        private string m_SelDictNodeID = string.Empty;//记录选择的节点名称

        /// <summary>
        /// Letter prefixes for the lettered rename scheme: index 0 gives "A" for the first level
        /// that holds files, index 1 gives "B", and so on, 26 entries in all.
        /// </summary>
        List<string> _alphabet = new List<string>() { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        /// <summary>
        /// Copied from one of the three delete check boxes when an upload starts, then read by
        /// SaveNode and AutoUploadFiles.
        /// </summary>
        bool m_IsDeleteSrcFile = false;//是否删除源文件
        /// <summary>
        /// Maps a folder id to the image FileNodes directly inside that folder. InitDicFileList
        /// rebuilds it after each tree load, and OpenFile hands it to every FileControl through
        /// ShowFileOperator.
        /// </summary>
        Dictionary<string, List<FileNode>> m_dicFileInfo = new Dictionary<string, List<FileNode>>();//字典文件列表
        /// <summary>
        /// Large-image confirmation state that persists across SaveNode calls. Once the dialog
        /// returns ReNeedConfirm false, the stored m_GoonUpload answer applies to every later
        /// oversized file without asking again. This class does not reset either flag between
        /// uploads.
        /// </summary>
        bool m_ReNeedComfirm = true;//继续上传大图时是否需要再次确认
        bool m_GoonUpload = true;//大图是否需要继续上传

        //获取配置文件信息
        private XmlDocument m_XmlDoc = null;
        /// <summary>
        /// The "\..\" follows the assembly's file name, so resolving the path cancels that name and
        /// reads the config from the assembly's directory. m_XmlDoc above holds the loaded copy:
        /// SetTabPageShow or GetFileExtent loads it first, and btnSet_Click reloads it.
        /// </summary>
        private string m_ConfigPath = Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
        /// <summary>
        /// 全局变量
        /// </summary>
        GlobalVals m_GlobalVals = new GlobalVals();


        /// <summary>
        /// Ctrl+E clicks the snapshot button and Ctrl+F clicks the scan-upload button. Every key is
        /// then passed to the base class, so normal dialog-key handling still runs.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {//按键监听事件
            try
            {
                if (keyData != (Keys.E | Keys.Control))
                {
                }
                else
                {
                    this.btnSnap.PerformClick();
                }
                if (keyData != (Keys.F | Keys.Control))
                {

                }
                else
                {
                    this.btnScanUpload.PerformClick();
                }
            }
            catch { }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Defaults to file-center mode (SystemType 0) with every feature enabled and editing
        /// allowed. SetURL5, SetURL7 and SetURL8 replace these values before LoadData.
        /// </summary>
        public CtlFileCenterManager()
        {
            InitializeComponent();

            m_GlobalVals.SystemType = 0;//默认为文件中心
            m_GlobalVals.CanDownload = true;
            m_GlobalVals.CanPrint = true;
            m_GlobalVals.CanScan = true;
            m_GlobalVals.CanTakePhoto = true;
            m_GlobalVals.CanRefresh = true;
            m_GlobalVals.CreateNewFolder = true;
            m_GlobalVals.CanDelete = true;
            m_GlobalVals.CanRename = true;
            m_GlobalVals.CanLocalFile = true;
            m_GlobalVals.CanEdit = 1;
        }

        /// <summary>
        /// 根据配置文件设置TabPage显示
        /// </summary>
        private void SetTabPageShow()
        {
            try
            {
                // The cached m_XmlDoc is created only when the file exists. Otherwise it stays
                // null and the tab layout is left as designed.
                if (File.Exists(m_ConfigPath))
                {
                    m_XmlDoc = new XmlDocument();
                    m_XmlDoc.Load(m_ConfigPath);
                }
                if (m_XmlDoc == null)
                {
                    return;
                }
                // When "扫描仪作为高拍仪" is "是", the capture tab is removed and the scan tab takes the
                // capture device's label.
                XmlNode xmlNode = m_XmlDoc.DocumentElement.SelectSingleNode(string.Format("//{0}", "扫描仪作为高拍仪"));
                if (xmlNode != null && xmlNode.InnerText.Equals("是"))
                {
                    this.tpTain.Visible = false;
                    this.tabControl1.TabPages.Remove(this.tpTain);
                    this.tpScan.Text = "从高拍仪";
                }

            }
            catch
            {
            }
        }

        private void SetDelSrcFile()
        {
            try
            {
                // Runs after SetTabPageShow during Load and relies on the document loaded there.
                if (m_XmlDoc == null)
                {
                    return;
                }
                XmlNode xmlNode = m_XmlDoc.DocumentElement.SelectSingleNode(string.Format("//{0}", "是否删除本地源文件"));
                // Only the exact text "否" unchecks the boxes. A missing element or any other value
                // checks all three, so the three tabs always start with the same setting.
                if (xmlNode != null && xmlNode.InnerText.Equals("否"))
                {
                    this.cbDeleteSrcFile.Checked = false;
                    this.cbGPYDelSrcFile.Checked = false;
                    this.cbScanDelSrcFile.Checked = false;
                }
                else
                {
                    this.cbDeleteSrcFile.Checked = true;
                    this.cbGPYDelSrcFile.Checked = true;
                    this.cbScanDelSrcFile.Checked = true;
                }
            }
            catch
            {
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The list must exist before any folder is staged. LoadData creates it again on each
            // load.
            m_UnUpFolderNameList = new List<string>();
            // The last chosen folder is read from the registry. GetDefaultParam may later replace
            // it with the config's SourcePath.
            m_GlobalVals.SelectFolder = RegeditUtil.ReadFolderRegedit();
            this.lblInfo.Text = m_GlobalVals.SelectFolder == null ? "请选择上传文件！" : m_GlobalVals.SelectFolder;

            //取到程序的版本号
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = assembly.GetName();
            Version curVersion = assemblyName.Version;
            AssemblyTitleAttribute assemblyTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
            // The title is the assembly title followed by " V" and the full four-part version.
            this.Text = assemblyTitle.Title + " V" + curVersion.ToString();

            //根据配置文件设置TabPage显示
            SetTabPageShow();

            //根据配置文件设置是否显示删除本地源文件Cheked
            SetDelSrcFile();
        }

        /// <summary>
        /// 获取选择的文件节点
        /// </summary>
        /// <returns></returns>
        private TreeNode GetSelectFileNode()
        {
            // Returns the selected node only when it is a file: either a string Tag (a staged
            // local file) or a FileNode of type 1. Folders and untagged nodes give null.
            if (treeFileCenter.SelectedNode == null || treeFileCenter.SelectedNode.Tag == null)
            {
                return null;
            }
            TreeNode ret;
            if (treeFileCenter.SelectedNode.Tag is string)
            {
                ret = treeFileCenter.SelectedNode;
            }
            else
            {
                ret = ((FileNode)treeFileCenter.SelectedNode.Tag).type == 0 ? null : treeFileCenter.SelectedNode;
            }

            return ret;
        }
        /// <summary>
        /// 根据选择节点获取要上传的节点
        /// </summary>
        /// <param name="selectNode"></param>
        /// <returns></returns>
        private TreeNode GetDictNode(TreeNode selectNode)
        {
            TreeNode dictNode = null;
            if (selectNode == null)
            {
                // With no node given, each top-level folder overwrites dictNode in turn, so the
                // last top-level folder is returned.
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
                    // A file resolves to its parent only when that parent carries a folder
                    // FileNode. A staged file at the top level, or under an untagged node, gives
                    // null.
                    if (selectNode.Parent != null && selectNode.Parent.Tag is FileNode && ((FileNode)selectNode.Parent.Tag).type == 0)
                    {
                        dictNode = selectNode.Parent;
                    }
                }

            }
            return dictNode;
        }

        /// <summary>
        /// 重命名文件名称
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        private string RenameFileName(string sourceFile, TreeNode parentNode)
        {
            try
            {
                // Returns sourceFile unchanged unless "上传重命名" is "是". Otherwise it copies the file
                // next to itself under the folder's text plus the next free number and returns the
                // copy's path. Callers delete that copy after uploading.
                string targetFile = sourceFile;

                XmlNode xmlnode = m_XmlDoc.SelectSingleNode("//上传重命名");
                if (xmlnode == null)
                {
                    return targetFile;
                }
                string sType = xmlnode.InnerText;
                if (!sType.Equals("是"))
                {
                    return targetFile;
                }
                // Collects the numbers already used by children named folder text + number +
                // extension. Seeding 0 makes an empty folder start at 1. For example, folder "Doc"
                // with "Doc1.jpg" and "Doc3.png" gives max 3 and the target name "Doc4" plus the
                // source's extension.
                List<int> nums = new List<int>();
                nums.Add(0);
                foreach (TreeNode node in parentNode.Nodes)
                {
                    if (!(node.Text.Contains(parentNode.Text)))
                    {
                        continue;
                    }
                    if (!(node.Tag is FileNode))
                    {
                        continue;
                    }

                    // Child text that does not reduce to an integer, such as "Doc_a.jpg", adds
                    // nothing to the list.
                    string sNumber = node.Text.Replace(parentNode.Text, "");
                    sNumber = sNumber.Replace(Path.GetExtension(node.Text), "");
                    int iNumber = 0;
                    if (int.TryParse(sNumber, out iNumber))
                    {
                        nums.Add(iNumber);
                    }
                }
                nums.Sort();
                int max = nums[nums.Count - 1];
                string targetPath = Path.GetDirectoryName(sourceFile) + "\\" + parentNode.Text + (max + 1) + Path.GetExtension(sourceFile);
                // A name already used on disk by another file is skipped by raising the number. If
                // Doc4.jpg exists and the source is not itself Doc4.jpg, Doc5.jpg is tried next,
                // and the existing file is left untouched.
                while (File.Exists(targetPath) && !Path.GetFileName(sourceFile).Equals(parentNode.Text + (max + 1) + Path.GetExtension(sourceFile), StringComparison.OrdinalIgnoreCase))
                {//该名称已被其他本地文件占用（如待上传的文件），顺延编号，不删除该文件
                    max++;
                    targetPath = Path.GetDirectoryName(sourceFile) + "\\" + parentNode.Text + (max + 1) + Path.GetExtension(sourceFile);
                }
                // If the target still exists at this point, the source already has the target
                // name, so no copy is made.
                if (File.Exists(targetPath))
                {//源文件本身已是该名称，直接上传
                    return targetFile;
                }

                // File.Copy does not overwrite here. The copy is what gets uploaded, and the
                // source keeps its original name.
                File.Copy(sourceFile, targetPath);
                if (File.Exists(targetPath))
                {
                    targetFile = targetPath;
                }
                return targetFile;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据文件扩展名过滤
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        private bool FilterFile(string sFilePath)
        {
            // The extension is lower-cased with its dot, so "SCAN.JPG" gives ".jpg". Entries in
            // m_LstExt therefore have to be lower-case to match. Unsupported types are only
            // logged, and the user sees no message.
            string ext = Path.GetExtension(sFilePath).ToLower();
            bool ret = m_LstExt.Contains(ext) || m_LstExt.Contains(m_AllFileExt);
            if (!ret)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("尚不支持{0}文件上传", ext));
            }
            return ret;
        }

        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="treeNode"></param>
        private void SaveNode(TreeNode treeNode)
        {
            // Recursive upload walk that btnSave_Click starts once per top-level node. Folder
            // FileNodes recurse into their children. File FileNodes are only moved on the server
            // when they were dragged into another folder. String Tags are staged local files and
            // are uploaded into their parent folder.
            if (treeNode.Tag is FileNode)
            {
                FileNode node = (FileNode)treeNode.Tag;

                if (node.type == 0)
                {
                    foreach (TreeNode subNode in treeNode.Nodes)
                    {
                        SaveNode(subNode);
                    }
                }
                else
                {
                    if (treeNode.Parent != null)
                    {
                        FileNode parentNode = (FileNode)treeNode.Parent.Tag;
                        //树状逻辑移动结构才做物理文件转换，不然只上传不转移
                        if (node.parentId != parentNode.id)
                        {
                            // A FileNode whose parentId no longer equals its tree parent's id was
                            // dragged to another folder. The move counts as an upload attempt, and
                            // IsExistFile then checks that the file still exists under its id.
                            _uploadFileCount++;
                            if (m_GlobalVals.SystemType.Equals(0))
                            {
                                if (FileCenterUtil.ChangeFileFolder(m_GlobalVals.FileCenterUrl, parentNode.id, node.id))
                                {//转移目录
                                    _SucceededFileCount++;
                                }
                            }
                            else
                            {
                                //产权档案系统中记录存在routeStr节点名，需要这里同步转移记录中途径节点名
                                if (FileCenterUtil.ChangeFileFolder(m_GlobalVals.FileCenterUrl, parentNode.id, node.id, parentNode.modelName))
                                {//转移目录
                                    _SucceededFileCount++;
                                }
                            }
                            if (FileCenterUtil.IsExistFile(m_GlobalVals.FileCenterUrl, node.id))
                            {
                                _ExistFileCount++;
                            }

                        }
                    }



                }

            }
            else if (treeNode.Tag is string)
            {
                if (treeNode.Parent != null)
                {
                    FileNode node = (FileNode)treeNode.Parent.Tag;
                    // A red parent is a staged folder created by CreateFolderNode, and files
                    // inside it are uploaded with isOverWrite set to true.
                    bool isOverWrite = treeNode.Parent.ForeColor == Color.Red;
                    if (FilterFile(treeNode.Tag.ToString()))//根据文件扩展名过滤
                    {
                        string sourceFile = treeNode.Tag.ToString();
                        // RenameFileName may return a renamed copy. sourceFile is kept so the
                        // original can be deleted after a successful upload.
                        string tarFile = RenameFileName(sourceFile, treeNode.Parent);

                        //检测文件大小
                        string sSizeValue = CommFun.GetNodeValue(m_XmlDoc, "//图片大小阈值", "");
                        // "图片大小阈值" is in megabytes and is compared with GetFileSize of the file to
                        // be sent. A missing value, an unparsable value or one of 0.0001 or less
                        // turns the check off. Example: with threshold 2, a 2.5 MB file exceeds it
                        // by 0.5, so the user is asked.
                        double threholdSize = 0;
                        if (double.TryParse(sSizeValue, out threholdSize))
                        {
                            if (threholdSize > 0.0001)
                            {//需要检测上传文件大小
                                double tarFileSize = CommFun.GetFileSize(tarFile);
                                if (tarFileSize - threholdSize > 0.0001)
                                {//大图上传，需要进行确认
                                    if (m_ReNeedComfirm)
                                    {
                                        frmReConfirm frm = new frmReConfirm(Path.GetFileName(tarFile), threholdSize);
                                        m_GoonUpload = frm.ShowDialog() == DialogResult.OK;
                                        m_ReNeedComfirm = frm.ReNeedConfirm;//更新是否需要再次确认
                                    }
                                    // When the user declines, the renamed copy is deleted but the
                                    // source and its red node stay, so the file can be uploaded
                                    // later.
                                    if (!m_GoonUpload)
                                    {
                                        if (!tarFile.Equals(sourceFile) && File.Exists(tarFile))
                                        {
                                            File.Delete(tarFile);
                                        }
                                        return;
                                    }
                                }
                            }
                        }

                        // The attempt is counted before the call, so failed uploads still appear
                        // in the total.
                        FileNode fileNode = null;
                        _uploadFileCount++;
                        // SystemType 0 sends the folder name chosen through the menu. Otherwise
                        // the parent folder's modelName goes in that argument.
                        if (m_GlobalVals.SystemType == 0)
                        {
                            fileNode = FileCenterUtil.UploadFileEx(m_GlobalVals.FileCenterUrl, node.id, m_SelFolderName, tarFile, m_IsDeleteSrcFile, isOverWrite, m_GlobalVals.SLBH, m_GlobalVals.ProID, m_GlobalVals.SystemType);
                        }
                        else
                        {
                            fileNode = FileCenterUtil.UploadFileEx(m_GlobalVals.FileCenterUrl, node.id, node.modelName, tarFile, m_IsDeleteSrcFile, isOverWrite, m_GlobalVals.SLBH, m_GlobalVals.ProID, m_GlobalVals.SystemType);
                        }
                        // The Tag is replaced by the result even when the result is null, so the
                        // node loses its local path either way. btnSave_Click rebuilds the whole
                        // tree afterwards.
                        treeNode.Tag = fileNode;
                        // The source is deleted only after a non-null result, and only when the
                        // delete option is on.
                        if (fileNode != null && m_IsDeleteSrcFile && File.Exists(sourceFile))
                        {
                            File.Delete(sourceFile);
                        }
                        // A temporary renamed copy is removed whether or not the upload succeeded.
                        if (!tarFile.Equals(sourceFile) && File.Exists(tarFile))
                        {
                            File.Delete(tarFile);
                        }
                        if (fileNode != null)
                        {
                            _SucceededFileCount++;
                            // The node now shows the renamed file name.
                            treeNode.Text = Path.GetFileName(tarFile);
                            if (FileCenterUtil.IsExistFile(m_GlobalVals.FileCenterUrl, fileNode.id))
                            {
                                _ExistFileCount++;
                            }
                        }
                    }
                }
                else
                {
                    // A staged file at the top level has no folder. It is uploaded to
                    // m_GlobalVals.NodeId, and the server copy is then renamed to the node's text.
                    _uploadFileCount++;
                    FileNode fileNode = FileCenterUtil.UploadFile(m_GlobalVals.FileCenterUrl, m_GlobalVals.NodeId, ((string)treeNode.Tag), "", m_IsDeleteSrcFile, m_GlobalVals.SystemType);
                    if (fileNode != null)
                    {
                        FileCenterUtil.RenameFile(m_GlobalVals.FileCenterUrl, fileNode.id, treeNode.Text);
                        _SucceededFileCount++;

                        if (FileCenterUtil.IsExistFile(m_GlobalVals.FileCenterUrl, fileNode.id))
                        {
                            _ExistFileCount++;
                        }
                    }
                }
                // Black text clears the pending mark on every string-tagged node this branch
                // reaches.
                treeNode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="sFile"></param>
        private void OpenFile(TreeNode treeNode, string sFile)
        {
            // Tabs are identified by file name alone, so opening another file with the same name
            // brings the existing tab forward.
            tcMain.Visible = true;
            //先去查询已打开的文件
            foreach (TabPage tabPage in tcMain.TabPages)
            {
                if (tabPage.Text.Equals(Path.GetFileName(sFile)))
                {
                    tcMain.SelectedTab = tabPage;
                    return;
                }
            }
            //未匹配到已打开的文件时
            FileControl fileControl = FileOpen.FileControl(sFile, m_GlobalVals.CanEdit, m_GlobalVals.ReadOnly);
            if (fileControl == null)
            {
                MessageBox.Show("无法使用在线预览功能，请下载本地后打开！");
                return;
            }
            fileControl.globalVals = m_GlobalVals;
            try
            {
                tcMain.TabPages.Add(Path.GetFileName(sFile));
                tcMain.TabPages[tcMain.TabPages.Count - 1].Controls.Add(fileControl);
                tcMain.SelectedIndex = tcMain.TabPages.Count - 1;

                // The operator shares m_dicFileInfo, the tab control and the tree with the new
                // FileControl.
                fileControl.ShowFileOperator = new ShowFileOperator(m_GlobalVals)
                {
                    dicFileInfo = m_dicFileInfo,
                    tabControl = tcMain,
                    treeView = this.treeFileCenter,
                };
                fileControl.Dock = DockStyle.Fill;
                fileControl.FilePath = sFile;
                // WriteTreeNode is the live tree node. ReadTreeNode and ParentTreeNode are
                // detached TreeNodes that share the same Tag objects and text. treeNode must have
                // a parent, or the exception is reported by the catch below.
                fileControl.WriteTreeNode = treeNode;
                TreeNode readNode = new TreeNode();
                readNode.Tag = treeNode.Tag;
                readNode.Text = treeNode.Text;
                fileControl.ReadTreeNode = readNode;
                TreeNode parentNode = new TreeNode();
                parentNode.Tag = treeNode.Parent.Tag;
                parentNode.Text = treeNode.Parent.Text;
                fileControl.ParentTreeNode = parentNode;
                // OpenFile is called only after every property above has been set.
                fileControl.OpenFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加新表页异常：" + ex.Message);
            }

        }

        /// <summary>
        /// 打开CAD文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool OpenCADFile(string filePath)
        {
            try
            {
                // Returns true only when the file is ".dwg", "CAD文件调用默认程序打开" is "是" and the launch
                // does not throw. The caller then skips the built-in viewer.
                string ext = Path.GetExtension(filePath).ToLower();
                if (!ext.Equals(".dwg"))
                {
                    return false;
                }
                if (!CommFun.GetNodeValue("//CAD文件调用默认程序打开", "").Equals("是"))
                {
                    return false;
                }
                // explorer.exe on Windows, xdg-open on Unix, each given the quoted full path, so
                // the system's default program for the file opens it.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + Path.GetFullPath(filePath) + "\"");
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// 打开文件【从节点】
        /// </summary>
        private void OpenFileByNode(TreeNode selectNode)
        {
            // Uploaded files are downloaded and then opened, staged files open from their local
            // path, and folders are ignored. Existing tabs are matched by node text before any
            // download starts.
            if (selectNode == null)
            {
                return;
            }
            tcMain.Visible = true;
            //先去查询已打开的文件
            foreach (TabPage tabPage in tcMain.TabPages)
            {
                if (tabPage.Text.Equals(Path.GetFileName(selectNode.Text)))
                {
                    tcMain.SelectedTab = tabPage;
                    return;
                }
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //下载并重新生成文件
                if (selectNode.Tag is FileNode)
                {
                    FileNode node = (FileNode)selectNode.Tag;
                    // Only type 1 nodes are downloaded. A folder FileNode does nothing here.
                    if (node.type == 1)
                    {
                        string sTar = string.Empty;
                        // Only the download URL builder depends on SystemType. The local path
                        // DownloadFile returns is what gets opened.
                        if (m_GlobalVals.SystemType == 0)
                        {
                            sTar = FileCenterUtil.DownloadFile(FileCenterUtil.GetDownloadUrl(m_GlobalVals.FileCenterUrl, node.id), node.name, true);
                        }
                        else
                        {
                            sTar = FileCenterUtil.DownloadFile(FileCenterUtil.GetDownloadUrlEx(m_GlobalVals.FileCenterUrl, node.id), node.name, true);
                        }
                        if (OpenCADFile(sTar))
                        {
                            return;
                        }
                        OpenFile(selectNode, sTar);
                    }
                }
                else if (selectNode.Tag is string)
                {
                    string sFile = (string)selectNode.Tag;
                    if (OpenCADFile(sFile))
                    {
                        return;
                    }
                    OpenFile(selectNode, sFile);
                }

            }
            finally
            {
                // The wait cursor is restored even when the download or the viewer throws. The
                // exception still reaches the caller.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 初始化指定文件节点下的图片文件集【程序启动时执行】
        /// </summary>
        /// <param name="treeNode"></param>
        private void InitDicFileList(TreeNode treeNode)
        {
            try
            {
                // Recursive helper: records the image files directly inside treeNode under its
                // folder id, then descends into each subfolder. Extensions are compared in upper
                // case, so ".jpg" and ".JPG" both match.
                List<string> lstExt = new List<string>();

                lstExt.Add(".JPG");
                lstExt.Add(".GIF");
                lstExt.Add(".PNG");
                lstExt.Add(".BMP");
                lstExt.Add(".SVG");
                lstExt.Add(".PSD");
                lstExt.Add(".WMF");
                lstExt.Add(".TIF");

                List<FileNode> lstFN = new List<FileNode>();
                foreach (TreeNode node in treeNode.Nodes)
                {
                    FileNode fileNode = node.Tag as FileNode;
                    if (fileNode.type == 1)
                    {
                        string ext = Path.GetExtension(fileNode.name).ToUpper();
                        if (lstExt.Contains(ext))
                        {
                            lstFN.Add(fileNode);
                        }
                    }
                    else
                    {
                        InitDicFileList(node);
                    }
                }
                if (lstFN.Count > 0)
                {
                    // Folders with no images get no entry. If a folder id repeats, Add throws and
                    // the catch drops this folder's entry.
                    m_dicFileInfo.Add((treeNode.Tag as FileNode).id, lstFN);
                }
            }
            catch { }

        }
        /// <summary>
        /// Entry point after each tree load. It clears the map, records the images directly under
        /// the first top-level node, then walks that node's subfolders. Every child of Nodes[0] is
        /// read as a FileNode, and a failure ends the walk in the catch.
        /// </summary>
        private void InitDicFileList()
        {
            try
            {
                List<string> lstExt = new List<string>();

                lstExt.Add(".JPG");
                lstExt.Add(".GIF");
                lstExt.Add(".PNG");
                lstExt.Add(".BMP");
                lstExt.Add(".SVG");
                lstExt.Add(".PSD");
                lstExt.Add(".WMF");
                lstExt.Add(".TIF");

                m_dicFileInfo.Clear();
                List<FileNode> lstFN = new List<FileNode>();
                foreach (TreeNode node in treeFileCenter.Nodes[0].Nodes)
                {
                    FileNode fileNode = node.Tag as FileNode;
                    if (fileNode.type == 1)
                    {
                        string ext = Path.GetExtension(fileNode.name).ToUpper();
                        if (lstExt.Contains(ext))
                        {
                            lstFN.Add(fileNode);
                        }
                    }
                }
                if (lstFN.Count > 0)
                {
                    m_dicFileInfo.Add((treeFileCenter.Nodes[0].Tag as FileNode).id, lstFN);
                }

                foreach (TreeNode node in treeFileCenter.Nodes[0].Nodes)
                {
                    FileNode fileNode = node.Tag as FileNode;
                    if (fileNode.type == 0)
                    {
                        InitDicFileList(node);
                    }
                }
            }
            catch { }

        }


        /// <summary>
        /// 添加File到节点【递归】
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="nodeId"></param>
        /// <param name="modelName"></param>
        private void AddFileToNode(TreeNode treeNode, string nodeId, string modelName)
        {
            // Fetches one folder's listing and appends its items under treeNode, recursing into
            // every subfolder, so the whole subtree loads in one pass. SystemType 1 also passes
            // the folder's modelName.
            string jsonStr = string.Empty;

            if (m_GlobalVals.SystemType.Equals(0))
            {
                jsonStr = FileCenterUtil.GetNodesInfo(m_GlobalVals.FileCenterUrl, nodeId);
            }
            else
            {
                jsonStr = FileCenterUtil.GetNodesInfo(m_GlobalVals.FileCenterUrl, nodeId, modelName);
            }
            if (string.IsNullOrEmpty(jsonStr))
            {
                return;
            }
            FileRoot dicList = FileCenterUtil.FromJsonTo<FileRoot>(jsonStr);
            // items is indexed up to total, so total must not exceed the number of items returned.
            if (dicList.total <= 0)
            {
                return;
            }

            for (int i = 0; i < dicList.total; i++)
            {
                FileNode fileNode = dicList.items[i];
                TreeNode dictNode = new TreeNode(fileNode.name);
                dictNode.StateImageKey = fileNode.icon;
                dictNode.Tag = fileNode;
                if (fileNode.type == 0)
                {
                    AddFileToNode(dictNode, fileNode.id, fileNode.modelName);
                    // Each folder node is expanded before it is attached, so the loaded tree
                    // appears fully open.
                    dictNode.Expand();
                }
                treeNode.Nodes.Add(dictNode);
            }
        }
        /// <summary>
        /// 初始化文件树【递归】
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="NodeID"></param>
        private void InitFileTree(TreeNode rootNode, String NodeID)
        {
            // Loads one requested node. The node itself becomes a folder node, placed under
            // rootNode or at the top level, and its children are filtered and attached beneath it.
            // Errors are logged and leave whatever was already added.
            try
            {
                //获取该结点的json串
                string jsonStr = string.Empty;

                if (m_GlobalVals.SystemType.Equals(0))
                {
                    jsonStr = FileCenterUtil.GetNodesInfo(m_GlobalVals.FileCenterUrl, NodeID);
                }
                else
                {
                    jsonStr = FileCenterUtil.GetNodesInfo(m_GlobalVals.FileCenterUrl, NodeID, m_GlobalVals.ModelName);
                }
                if (string.IsNullOrEmpty(jsonStr))
                {
                    return;
                }
                LogWriter.WriteLog(LogWriter.LogName, string.Format("加载目录树json：{0}", jsonStr));
                FileRoot dicList = FileCenterUtil.FromJsonTo<FileRoot>(jsonStr);
                if (dicList == null)
                {
                    return;
                }
                LogWriter.WriteLog(LogWriter.LogName, "实例化json，加载目录树。");
                //是否给该结点赋值（若选中的结点为验收文件——赋值一次。防止该结点下有多个文件夹赋值多次）
                TreeNode treeNodeRoot = null;
                bool blIsFirstExpand = true;//默认第一个扩展
                if (dicList.node != null)//有id节点信息
                {
                    FileNode fileNode = dicList.node;
                    // ProID takes this node's name. When several node ids are loaded, the last one
                    // wins.
                    m_GlobalVals.ProID = fileNode.name;//取得项目名【forJson】
                    treeNodeRoot = new TreeNode(fileNode.name);
                    treeNodeRoot.StateImageKey = "folder.gif";  //框中内容显示图片
                    // The listing's own node is forced to type 0 so the rest of the control treats
                    // it as a folder.
                    fileNode.type = 0;//表明该节点为文件夹
                    treeNodeRoot.Tag = fileNode;       //记录区域id和区域名称
                    if (rootNode != null)
                    {
                        rootNode.Nodes.Add(treeNodeRoot);
                        if (blIsFirstExpand)
                        {
                            this.treeFileCenter.SelectedNode = treeNodeRoot;
                            blIsFirstExpand = false;
                        }
                    }
                    else
                    {
                        this.treeFileCenter.Nodes.Add(treeNodeRoot);
                        if (blIsFirstExpand)
                        {
                            this.treeFileCenter.SelectedNode = treeNodeRoot;
                            blIsFirstExpand = false;
                        }
                    }
                }
                if (dicList.total > 0)
                {
                    List<FileNode> lstNode = dicList.items.ToList<FileNode>();

                    // In file-center mode, items are ordered by id so the folder order is stable.
                    if (lstNode != null && m_GlobalVals.SystemType.Equals(0))
                    {
                        lstNode = (from pFileNode in lstNode orderby pFileNode.id select pFileNode).ToList();
                    }
                    // Filter entries come from the NodeFileCountSet JSON in SystemType 0, and from
                    // each item's name and pageCount otherwise.
                    List<FileCountInfo> lstProFileInfosTmp = m_GlobalVals.SystemType == 0 ? GetProFileCountInfos() : GetProFileCountInfos(lstNode);
                    if (lstProFileInfosTmp != null && lstProFileInfosTmp.Count > 0)
                    {
                        List<FileNode> lstFN = new List<FileNode>();
                        List<FileNode> lstFN2 = null;
                        for (int i = 0; i < lstProFileInfosTmp.Count; i++)
                        {
                            // The sentinel entry (empty name, Count -1) that GetProFileCountInfos
                            // adds when "显示全部文件" is "1" selects every file item. Any other entry
                            // selects the items whose name equals it, in entry order.
                            string sProName = lstProFileInfosTmp[i].ProName;
                            //添加所以文件【可根据.id查找文件夹】
                            if (string.IsNullOrEmpty(sProName) && lstProFileInfosTmp[i].Count == -1)
                            {//添加所有
                                lstFN2 = lstNode.FindAll(new Predicate<FileNode>(pFileNode => pFileNode.type.Equals(1)));
                            }
                            else
                            {
                                lstFN2 = lstNode.FindAll(new Predicate<FileNode>(pFileNode => pFileNode.name.Equals(sProName)));
                            }
                            if (lstFN2 != null)
                            {
                                //数据可能未排序，需要重新排序，避免目录顺序与实际不一致
                                if (m_GlobalVals.SystemType.Equals(0))
                                {
                                    lstFN2 = (from pFileNode in lstFN2 orderby pFileNode.id select pFileNode).ToList();
                                }
                                lstFN.AddRange(lstFN2);
                            }
                        }
                        // When the entries match nothing, the unfiltered list is used, so a filter
                        // that matches nothing shows everything instead of an empty tree.
                        lstNode = lstFN.Count == 0 ? lstNode : lstFN;
                    }
                    foreach (FileNode fileNode in lstNode)
                    {
                        TreeNode dictNode = new TreeNode(fileNode.name);
                        dictNode.StateImageKey = fileNode.icon;
                        dictNode.Tag = fileNode;
                        if (fileNode.type == 0)
                        {
                            AddFileToNode(dictNode, fileNode.id, fileNode.modelName);
                            dictNode.Expand();
                        }
                        // Items attach under the loaded node when the listing described one.
                        // Otherwise they go directly to the top level.
                        if (treeNodeRoot != null)
                        {
                            treeNodeRoot.Nodes.Add(dictNode);
                        }
                        else
                        {//节点道上移动倒顶级节点的操作所影响
                            treeFileCenter.Nodes.Add(dictNode);
                        }
                    }
                    //展开
                    if (treeNodeRoot != null)
                    {
                        treeFileCenter.SelectedNode = treeNodeRoot;
                        treeNodeRoot.Expand();
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("加载目录树异常：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 初始化文件树
        /// </summary>
        private void InitFileTree()
        {

            // Rebuilds the tree from scratch. Refresh, new folder, upload and automatic attach all
            // reload through here, and staged nodes are discarded.
            treeFileCenter.Nodes.Clear();
            if (this.m_GlobalVals.FileCenterUrl == null || this.m_GlobalVals.NodeId == null)
            {
                MessageBox.Show("启动参数错误，请联系系统管理员!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //用于判断分组[逻辑树状目录使用【nodeIds用,拼接】]
            string[] nodeArr = this.m_GlobalVals.NodeId.Split(new char[] { ',' });
            // A comma in NodeId loads several roots. For example, "id1,id2" creates the untagged
            // virtual node "项目列表" and loads each id under it, while a single id loads at the top
            // level.
            if (nodeArr.Length == 1)
            {//常规过滤下加载
                InitFileTree(null, m_GlobalVals.NodeId);
            }
            else
            {//格式【ZLDA-001,ZLDA-002,ZLDA-003】ROOT节点节点下添加虚拟【逻辑】节点目录
                TreeNode rootNode = this.treeFileCenter.Nodes.Add("项目列表");
                foreach (string sNodeID in nodeArr)
                {
                    InitFileTree(rootNode, sNodeID);
                }
            }

            // The image map is rebuilt after the tree, starting from the first top-level node.
            InitDicFileList();
        }

        /// <summary>
        /// 获取客户端需要设置文件信息
        /// </summary>
        private void GetDefaultParam()
        {
            try
            {
                // Uses only the cached document. If neither SetTabPageShow nor GetFileExtent has
                // loaded it yet, the AutoUpload settings are skipped for this call.
                if (m_XmlDoc == null)
                {
                    return;
                }

                int iScanCount = 0;
                // Reads three optional attributes of AutoUpload: FilterFileSuffix; SourcePath,
                // which replaces the folder read from the registry; and ScanCount, applied only
                // when it parses as an integer.
                XmlNode xmlNode = m_XmlDoc.SelectSingleNode("//AutoUpload");
                if (xmlNode != null && xmlNode is XmlElement)
                {
                    if ((xmlNode as XmlElement).HasAttribute("FilterFileSuffix"))
                    {
                        m_GlobalVals.FilterFileSuffix = (xmlNode as XmlElement).GetAttribute("FilterFileSuffix");
                    }

                    if ((xmlNode as XmlElement).HasAttribute("SourcePath"))
                    {
                        m_GlobalVals.SelectFolder = (xmlNode as XmlElement).GetAttribute("SourcePath");
                    }

                    if ((xmlNode as XmlElement).HasAttribute("ScanCount"))
                    {
                        string sValue = (xmlNode as XmlElement).GetAttribute("ScanCount");
                        if (int.TryParse(sValue, out iScanCount))
                        {
                            m_GlobalVals.ScanCount = iScanCount;
                        }
                    }
                }
            }
            catch
            { }
        }
        //根据设置的权限显示界面
        private void SetPower()
        {
            //检测设置的权限
            toolBtnRefresh.Visible = m_GlobalVals.CanRefresh;
            toolBtnNewFolder.Visible = m_GlobalVals.CreateNewFolder;
            toolBtnDelete.Visible = m_GlobalVals.CanDelete;
            toolBtnRename.Visible = m_GlobalVals.CanRename;
            toolBtnDownload.Visible = m_GlobalVals.CanDownload;
            toolBtnPrint.Visible = m_GlobalVals.CanPrint;

            //右键菜单按钮
            tmiDelete.Visible = m_GlobalVals.CanDelete;
            tmiPreview.Visible = m_GlobalVals.CanRefresh;
            tmiRename.Visible = m_GlobalVals.CanRename;

            // Tabs are removed by clearing their Parent. When local files, scanning and capture
            // are all off, the whole staging area is hidden instead.
            if (!m_GlobalVals.CanLocalFile && !m_GlobalVals.CanScan && !m_GlobalVals.CanTakePhoto)
            {
                tabControl1.Visible = false;
                panel2.Visible = false;
            }
            else
            {//判断另外那几个开关

                if (!m_GlobalVals.CanLocalFile)
                {
                    this.tpFileSet.Parent = null;
                }
                if (!m_GlobalVals.CanTakePhoto)
                {
                    this.tpTain.Parent = null;
                }
                if (!m_GlobalVals.CanScan)
                {
                    this.tpScan.Parent = null;
                }
            }

            //只能设置阅读
            if (m_GlobalVals.CanEdit.Equals(0) || m_GlobalVals.ReadOnly)
            {
                // Read-only mode (CanEdit 0, or ReadOnly) hides the toolbar and the staging area
                // regardless of the flags handled above.
                this.toolStrip1.Visible = false;
                tabControl1.Visible = false;
                panel2.Visible = false;
            }
            // SystemType 1 hides folder creation and context-menu rename regardless of the
            // permission flags.
            if (m_GlobalVals.SystemType == 1)
            {//入库的判断
                toolBtnNewFolder.Visible = false;
                tmiRename.Visible = false;
            }

        }

        /// <summary>
        /// 打开定位节点
        /// </summary>
        /// <param name="rootNode"></param>
        private void OpenFucusedNode(TreeNode rootNode)
        {
            // Depth-first search below rootNode for m_GlobalVals.FocusedNodeID. A matching folder
            // is expanded and selected, and a matching file is opened as well. Nodes without a
            // FileNode Tag are skipped and not searched below.
            try
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    FileNode fileNode = node.Tag as FileNode;
                    if (fileNode == null)
                    {//虚假节点，继续执行
                        continue;
                    }
                    if (fileNode.type == 0)
                    {
                        if (fileNode.id.Equals(m_GlobalVals.FocusedNodeID))
                        {
                            this.treeFileCenter.CollapseAll();
                            // Collapsing the whole tree first leaves only the root and the target
                            // expanded.
                            this.treeFileCenter.Nodes[0].Expand();//展开根节点
                            node.ExpandAll();
                            this.treeFileCenter.SelectedNode = node;
                            return;
                        }
                        OpenFucusedNode(node);
                    }
                    else
                    {
                        if (fileNode.id.Equals(m_GlobalVals.FocusedNodeID))
                        {
                            OpenFileByNode(node);
                            this.treeFileCenter.CollapseAll();
                            this.treeFileCenter.Nodes[0].Expand();//展开根节点
                            node.ExpandAll();
                            this.treeFileCenter.SelectedNode = node;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("打开文件【{0}】异常：{1}", m_GlobalVals.FocusedNodeID, ex.Message));
            }
        }

        /// <summary>
        /// 打开默认的图片【第一个节点的首个文件夹内的首个文件】
        /// </summary>
        private void OpenDefaultPic()
        {
            if (this.treeFileCenter.Nodes.Count == 0)
            {
                return;
            }
            TreeNode node = this.treeFileCenter.Nodes[0];
            if (node.Nodes.Count == 0)
            {
                return;
            }

            LogWriter.WriteLog(LogWriter.LogName, string.Format("定位指定节点【{0}】", m_GlobalVals.FocusedNodeID));
            //定位打开指定节点文件
            if (!string.IsNullOrEmpty(m_GlobalVals.FocusedNodeID))
            {
                OpenFucusedNode(node);
                return;
            }

            // Without a focus id, the first top-level child decides. A file opens directly. A
            // folder opens its first child, which does nothing if that child is itself a folder.
            // Empty folders are skipped.
            foreach (TreeNode nd in node.Nodes)
            {
                FileNode fileNode = nd.Tag as FileNode;
                if (fileNode == null)
                {
                    continue;
                }
                if (fileNode.type == 0)
                {
                    if (nd.Nodes.Count == 0)
                    {
                        continue;
                    }
                    OpenFileByNode(nd.Nodes[0]); return;
                }
                else
                {
                    OpenFileByNode(nd); return;
                }
            }
        }

        /// <summary>
        /// 获取文件扩展名
        /// </summary>
        private void GetFileExtent()
        {
            try
            {
                // The four image types form the base list, created once. Later calls only add to
                // it.
                if (m_LstExt == null)
                {
                    #region "常规图片扩展名"
                    m_LstExt = new List<string>();
                    m_LstExt.Add(".jpg"); //图片文件格式
                    m_LstExt.Add(".png"); //png	文件格式
                    m_LstExt.Add(".bmp"); //BMP文件格式
                    m_LstExt.Add(".ico"); //图标文件格式

                    #endregion
                }

                // Loads the config if no earlier step did. A missing file throws here and leaves
                // only the base list.
                if (m_XmlDoc == null)
                {
                    m_XmlDoc = new XmlDocument();
                    m_XmlDoc.Load(m_ConfigPath);
                }

                XmlNode node = m_XmlDoc.DocumentElement.SelectSingleNode(string.Format("//{0}", "上传文件格式"));
                if (node == null)
                {
                    return;
                }
                // Each child of "上传文件格式" with Checked="1" adds its Ext value split on '/', so
                // ".doc/.docx" adds both; duplicates are skipped. Entries added earlier are not
                // removed when later unchecked.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    string sChecked = (childNode as XmlElement).GetAttribute("Checked");
                    if (!sChecked.Equals("1"))
                    {
                        continue;
                    }
                    string sExts = (childNode as XmlElement).GetAttribute("Ext");
                    string[] exts = sExts.Split(new char[] { '/' });
                    foreach (string extName in exts)
                    {
                        if (!m_LstExt.Contains(extName))
                        {
                            m_LstExt.Add(extName);
                        }
                    }
                }

            }
            catch
            { }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {

            // Order matters here. Parameters and extensions are read before SetPower hides
            // controls, and the tree must exist before OpenDefaultPic picks a file. Any exception
            // silently skips the remaining steps.
            try
            {
                // Created again on every load, so staged folder names from an earlier load are
                // forgotten.
                m_UnUpFolderNameList = new List<string>();
                //获取默认设置的参数
                this.GetDefaultParam();

                if (string.IsNullOrEmpty(m_GlobalVals.SelectFolder))
                {
                    this.lblInfo.Text = "请选择上传文件！";
                }
                else
                {
                    this.lblInfo.Text = m_GlobalVals.SelectFolder;
                    this.lblInfo.Refresh();
                }


                //取到程序的版本号
                Assembly assembly = Assembly.GetExecutingAssembly();
                AssemblyName assemblyName = assembly.GetName();
                Version curVersion = assemblyName.Version;
                AssemblyTitleAttribute assemblyTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                this.Text = assemblyTitle.Title + " V" + curVersion.ToString();


                //获取文件扩展名
                GetFileExtent();

                //设置权限
                SetPower();

                //初始化文件树
                InitFileTree();

                //打开默认的图片
                OpenDefaultPic();

                //焦点放在treeview上
                treeFileCenter.Select();


            }
            catch { }

        }

        /// <summary>
        /// 获取客户端需要设置文件信息【Json格式】
        /// [{"ProName":"项目名称1","Count":2},{"ProName":"项目名称2","Count":34}]
        /// </summary>
        private string GetFileCountSetting()
        {
            string sResult = string.Empty;

            try
            {
                if (m_XmlDoc == null)
                {
                    return sResult;
                }

                XmlNode xmlNode = m_XmlDoc.SelectSingleNode("//AutoUpload");
                if (xmlNode == null)
                {
                    return sResult;
                }
                // JSON is built from the AutoUpload children only when LoadTreeByFilter is "1".
                // Otherwise the empty result means no filter.
                if (!(xmlNode as XmlElement).HasAttribute("LoadTreeByFilter"))
                {
                    return sResult;
                }
                string sLoadTreeByFilter = (xmlNode as XmlElement).GetAttribute("LoadTreeByFilter");
                if (!sLoadTreeByFilter.Equals("1"))
                {
                    return sResult;
                }


                sResult = "{\"FileCountInfos\":[";
                string sJson = string.Empty;
                string sProjectName = string.Empty;
                string sFileCount = string.Empty;
                string sTemp = string.Empty;
                // Example: children with Name="A" Count="2" and Name="B" Count="34" give
                // {"FileCountInfos":[{"ProName":"A","Count":2},{"ProName":"B","Count":34}]}. Count
                // is inserted without quotes, so it must be numeric text. A child missing either
                // attribute throws, and the result becomes "".
                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    sProjectName = node.Attributes.GetNamedItem("Name").Value;
                    sFileCount = node.Attributes.GetNamedItem("Count").Value;
                    sTemp = "{\"ProName\":\"" + sProjectName + "\",\"Count\":" + sFileCount + "}";
                    sJson = string.IsNullOrEmpty(sJson) ? sTemp : sJson + "," + sTemp;
                }

                sResult += sJson + "]}";
            }
            catch
            {
                sResult = string.Empty;
            }

            return sResult;
        }

        /// <summary>
        /// 初始化窗体
        /// sNodeID：区域节点.【ZLDA-001#001,ZLDA-002#001】#后面为级次
        /// </summary>
        public void SetURL(String sURL, String sNodeID)
        {
            // The count filter comes from the config. The rest follows SetURL6 with ReadOnly
            // false.
            string sStruct = GetFileCountSetting();
            SetURL6(sURL, sNodeID, sStruct, false);
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public void SetURL2(String sURL, String sNodeID, String sNodeFileCountSet)
        {
            SetURL6(sURL, sNodeID, sNodeFileCountSet, false);
        }

        /// <summary>
        /// 调用时可否带扫描
        /// </summary>
        /// <param name="sURL"></param>
        /// <param name="sNodeID"></param>
        /// <param name="bScan"></param>
        public void SetURL3(String sURL, String sNodeID, bool bScan)
        {
            //不带扫描时，需要去掉扫描和抓拍两个菜单
            if (!bScan)
            {
                // Without scanning, the capture and scan tabs are detached before loading, and
                // SetPower cannot bring them back.
                this.tpTain.Parent = null;
                this.tpScan.Parent = null;
            }

            SetURL(sURL, sNodeID);
        }

        /// <summary>
        /// 调用时可否带扫描
        /// </summary>
        /// <param name="sURL"></param>
        /// <param name="sNodeID"></param>
        /// <param name="bScan"></param>
        public void SetURL4(string sURL, string sNodeID, string sNodeFileCountSet, bool bScan)
        {
            if (!bScan)
            {
                this.tpTain.Parent = null;
                this.tpScan.Parent = null;
            }
            SetURL2(sURL, sNodeID, sNodeFileCountSet);
        }

        /// <summary>
        /// 初始化窗体
        /// bReadOnly是否设置只读
        /// </summary>
        public void SetURL6(String sURL, String sNodeID, String sNodeFileCountSet, bool bReadOnly)
        {
            LogWriter.WriteLog(LogWriter.LogName
                , string.Format("调用SetURL6，参数1：{0}，参数2：{1}，参数3：{2}，参数4：{3}"
                , sURL, sNodeID, sNodeFileCountSet, bReadOnly));

            m_GlobalVals.ReadOnly = bReadOnly;
            // Every backslash is removed, so JSON that the host escaped as \" parses as plain
            // quotes.
            m_GlobalVals.NodeFileCountSet = sNodeFileCountSet.Replace("\\", "");
            m_GlobalVals.FileCenterUrl = sURL;
            if (m_GlobalVals.FileCenterUrl.StartsWith("fcm://"))
            {
                m_GlobalVals.FileCenterUrl = m_GlobalVals.FileCenterUrl.Replace("fcm://", "http://");
            }
            if (!m_GlobalVals.FileCenterUrl.StartsWith("http://") && !m_GlobalVals.FileCenterUrl.StartsWith("https://"))
            {
                m_GlobalVals.FileCenterUrl = "http://" + m_GlobalVals.FileCenterUrl;
            }
            m_GlobalVals.NodeId = sNodeID;
            // LoadData comes last because it reads every value set above.
            LoadData();
        }

        //若该节点下有验收文件，则显示验收文件节点。【文件中心调用】
        public void SetURL5(String sURL, String sNodeID, string sModelName, bool Editable, bool CanDownload, bool CanPrint)
        {
            LogWriter.WriteLog(LogWriter.LogName
                , string.Format("调用SetURL5，参数1：{0}，参数2：{1}，参数3：{2}，参数4：{3}，参数5：{4}，参数6：{5}"
                , sURL, sNodeID, sModelName, Editable, CanDownload, CanPrint));

            m_GlobalVals.FileCenterUrl = sURL;
            if (m_GlobalVals.FileCenterUrl.StartsWith("fcm://"))
            {
                m_GlobalVals.FileCenterUrl = m_GlobalVals.FileCenterUrl.Replace("fcm://", "http://");
            }
            if (!m_GlobalVals.FileCenterUrl.StartsWith("http://") && !m_GlobalVals.FileCenterUrl.StartsWith("https://"))
            {
                m_GlobalVals.FileCenterUrl = "http://" + m_GlobalVals.FileCenterUrl;
            }
            m_GlobalVals.NodeId = sNodeID;
            m_GlobalVals.ModelName = sModelName;

            // SystemType 1 switches tree loading, uploads, deletes, renames and downloads to the
            // modelName-aware FileCenterUtil variants. Editable becomes CanEdit 1 or 0.
            m_GlobalVals.CanEdit = Editable ? 1 : 0;
            m_GlobalVals.CanDownload = CanDownload;
            m_GlobalVals.CanPrint = CanPrint;
            m_GlobalVals.SystemType = 1;

            //执行过程
            LoadData();
        }

        public void SetURL8(String sURL, String sNodeID, string sModelName, string sFrmOption)
        {
            LogWriter.WriteLog(LogWriter.LogName
                , string.Format("调用SetURL8，参数1：{0}，参数2：{1}，参数3：{2}，参数4：{3}"
                , sURL, sNodeID, sModelName, sFrmOption));
            // Empty or unparsable options fall back to SetURL5 with editing, download and print
            // all allowed.
            FileCenterFrmOption fileCenterFrmOption = GetFrmOptionInfos(sFrmOption);
            if (fileCenterFrmOption == null)
            {
                SetURL5(sURL, sNodeID, sModelName, true, true, true);
                return;
            }

            m_GlobalVals.FileCenterUrl = sURL;
            if (m_GlobalVals.FileCenterUrl.StartsWith("fcm://"))
            {
                m_GlobalVals.FileCenterUrl = m_GlobalVals.FileCenterUrl.Replace("fcm://", "http://");
            }
            if (!m_GlobalVals.FileCenterUrl.StartsWith("http://") && !m_GlobalVals.FileCenterUrl.StartsWith("https://"))
            {
                m_GlobalVals.FileCenterUrl = "http://" + m_GlobalVals.FileCenterUrl;
            }

            m_GlobalVals.NodeId = sNodeID;
            m_GlobalVals.ModelName = sModelName;
            m_GlobalVals.SystemType = 1;

            // An option equal to 1 enables its feature, and any other value disables it. CanEdit
            // is copied as a number.
            m_GlobalVals.CanRefresh = fileCenterFrmOption.CanRefresh == 1;
            m_GlobalVals.CreateNewFolder = fileCenterFrmOption.CanCreateNewFolder == 1;
            m_GlobalVals.CanDelete = fileCenterFrmOption.CanDelete == 1;
            m_GlobalVals.CanRename = fileCenterFrmOption.CanRename == 1;
            m_GlobalVals.CanDownload = fileCenterFrmOption.CanDownload == 1;
            m_GlobalVals.CanPrint = fileCenterFrmOption.CanPrint == 1;
            m_GlobalVals.CanScan = fileCenterFrmOption.CanScan == 1;
            m_GlobalVals.CanTakePhoto = fileCenterFrmOption.CanTakePhoto == 1;
            m_GlobalVals.CanLocalFile = fileCenterFrmOption.CanLocalFile == 1;
            m_GlobalVals.CanEdit = fileCenterFrmOption.CanEdit;

            if (!string.IsNullOrEmpty(fileCenterFrmOption.FocusedNodeID))
            {
                // GetFrmOptionInfos inserted one extra character after this key, and Substring(1)
                // removes it again here.
                m_GlobalVals.FocusedNodeID = fileCenterFrmOption.FocusedNodeID.Substring(1);
            }
            LoadData();
        }

        /// <summary>
        /// 初始化窗体
        /// sNodeID：区域节点.【ZLDA-001#001,ZLDA-002#001】#后面为级次
        /// sNodeFileCountSet:[{"ProName":"项目名称1","Count":2},{"ProName":"项目名称2","Count":34}]
        /// sFrmOption:{“CanRefresh”:“1”,"CreateNewFolder":"1","CanDelete":"1","CanRename":"1","CanDownload":"1","CanPrint":"1","CanScan":"1","CanTakePhoto":"1","CanLocalFile":"1","CanEdit":"0|1","FocusedNodeID":"1101"}
        /// 旧方法中的 sReadOnly 变更为 CanEdit[0=只读；1=读写】]，新增FocusedNodeID【+代表加了标题，1101代表节点ID】
        /// GlobalVals.CanEdit
        /// </summary>
        public void SetURL7(String sURL, String sNodeID, string sNodeFileCountSet, string sFrmOption)
        {
            LogWriter.WriteLog(LogWriter.LogName
                , string.Format("调用SetURL7，参数1：{0}，参数2：{1}，参数3：{2}，参数4：{3}"
                , sURL, sNodeID, sNodeFileCountSet, sFrmOption));
            FileCenterFrmOption fileCenterFrmOption = GetFrmOptionInfos(sFrmOption);
            if (fileCenterFrmOption == null)
            {
                // Without usable options this behaves like SetURL2. SystemType is not set here, so
                // it keeps the constructor's 0 unless an earlier call changed it.
                SetURL2(sURL, sNodeID, sNodeFileCountSet);
                return;
            }

            m_GlobalVals.FileCenterUrl = sURL;
            if (m_GlobalVals.FileCenterUrl.StartsWith("fcm://"))
            {
                m_GlobalVals.FileCenterUrl = m_GlobalVals.FileCenterUrl.Replace("fcm://", "http://");
            }
            if (!m_GlobalVals.FileCenterUrl.StartsWith("http://") && !m_GlobalVals.FileCenterUrl.StartsWith("https://"))
            {
                m_GlobalVals.FileCenterUrl = "http://" + m_GlobalVals.FileCenterUrl;
            }

            m_GlobalVals.NodeFileCountSet = sNodeFileCountSet;
            m_GlobalVals.NodeId = sNodeID;

            m_GlobalVals.CanRefresh = fileCenterFrmOption.CanRefresh == 1;
            m_GlobalVals.CreateNewFolder = fileCenterFrmOption.CanCreateNewFolder == 1;
            m_GlobalVals.CanDelete = fileCenterFrmOption.CanDelete == 1;
            m_GlobalVals.CanRename = fileCenterFrmOption.CanRename == 1;
            m_GlobalVals.CanDownload = fileCenterFrmOption.CanDownload == 1;
            m_GlobalVals.CanPrint = fileCenterFrmOption.CanPrint == 1;
            m_GlobalVals.CanScan = fileCenterFrmOption.CanScan == 1;
            m_GlobalVals.CanTakePhoto = fileCenterFrmOption.CanTakePhoto == 1;
            m_GlobalVals.CanLocalFile = fileCenterFrmOption.CanLocalFile == 1;
            m_GlobalVals.CanEdit = fileCenterFrmOption.CanEdit;

            if (!string.IsNullOrEmpty(fileCenterFrmOption.FocusedNodeID))
            {
                m_GlobalVals.FocusedNodeID = fileCenterFrmOption.FocusedNodeID.Substring(1);
            }
            // SLBH names the temp subfolder GetTempDirPath creates and is sent with each staged
            // upload. It gets the same one-character strip.
            if (!string.IsNullOrEmpty(fileCenterFrmOption.SLBH))
            {
                m_GlobalVals.SLBH = fileCenterFrmOption.SLBH.Substring(1);
            }
            if (!string.IsNullOrEmpty(fileCenterFrmOption.WaterMarkContent))
            {
                m_GlobalVals.WaterMarkContent = fileCenterFrmOption.WaterMarkContent.Substring(1);
            }
            LoadData();
        }

        public void CtrDispose()
        {
            try
            {
                // Public cleanup: stops the camera first, then closes the file in every open
                // FileControl. Any error stops the loop and is swallowed.
                LogWriter.WriteLog(LogWriter.LogName, "释放资源...");
                if (_frmCamera != null)
                {
                    LogWriter.WriteLog(LogWriter.LogName, "关闭摄像头...");
                    _frmCamera.CloseCamera();
                    _frmCamera = null;
                }
                LogWriter.WriteLog(LogWriter.LogName, "关闭文档...");
                foreach (TabPage tabPage in tcMain.TabPages)
                {
                    foreach (Control ctl in tabPage.Controls)
                    {
                        if (ctl is FileControl)
                        {
                            (ctl as FileControl).CloseFile();

                        }
                    }
                }
            }
            catch {}
        }

        //实现IObjectSafety接口，使低版本的IE能正常访问Web页面上嵌入的Com组件
        //获取支持程度：第一个值表示完全支持的选项，第二个值表示实际开启的选项
        public void GetInterfacceSafyOptions(Int32 riid, out Int32 pdwSupportedOptions, out Int32 pdwEnabledOptions)
        {
            // The same fixed values are returned for every riid, and the setter below accepts any
            // request without storing it.
            pdwSupportedOptions = 1;
            pdwEnabledOptions = 2;
        }

        //设置支持程度，参数的格式不可改变
        public void SetInterfaceSafetyOptions(Int32 riid, Int32 dwOptionsSetMask, Int32 dwEnabledOptions)
        {
        }

        /// <summary>
        /// 自动挂接【C#从文件】
        /// </summary>
        private void btnAutoUpload_Click(object sender, EventArgs e)
        {
            // Automatic attach: collects every folder under the first top-level node, works out
            // which local files go into which folder, then passes the map to AutoUploadFiles. The
            // first top-level node must be a server folder.
            if (this.treeFileCenter.Nodes == null || this.treeFileCenter.Nodes.Count == 0)
            {
                return;
            }
            try
            {
                m_IsDeleteSrcFile = cbDeleteSrcFile.Checked;
                List<TreeNode> lstNode = new List<TreeNode>();
                TreeNode root = this.treeFileCenter.Nodes[0];
                if (root == null || !(root.Tag is FileNode))
                {
                    return;
                }
                FileNode rootNode = root.Tag as FileNode;
                if (rootNode.type != 0)
                {
                    return;
                }
                GetFolderNodes(root, ref lstNode);
                if (lstNode == null || lstNode.Count == 0)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;

                Dictionary<string, List<string>> dicSelFile = new Dictionary<string, List<string>>();
                // Without a count setting, the user picks files in frmAutoUploadSet. With one,
                // files are taken from SelectFolder in order, as many per folder as its count
                // allows.
                if (string.IsNullOrEmpty(m_GlobalVals.NodeFileCountSet))
                {//通过对话框过滤选择文件
                    dicSelFile = GetSelectFilesBySet(root);
                }
                else
                {//根据传入参数自动读取文件

                    //常规判断性检测一下本地文件夹设置及是否存在未上传文件
                    if (
                           !System.IO.Directory.Exists(m_GlobalVals.SelectFolder)//路径不存在
                         || System.IO.Directory.GetFiles(m_GlobalVals.SelectFolder).Length == 0//目录下不存在文件
                       )
                    {
                        MessageBox.Show("选择的文件或目录为空，请先执行【选择文件】或【选择文件夹】。"
                            , "提示"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information);

                        return;
                    }


                    // A null result from the JSON path (no entries, unparsable settings or an
                    // error) falls back to the dialog.
                    dicSelFile = GetSelectFilesByJSON(root, lstNode);
                    if (dicSelFile == null)
                    {//从json中检查识别，需要进行纠正性处理
                        dicSelFile = GetSelectFilesBySet(root);
                    }
                }

                if (dicSelFile != null && dicSelFile.Count > 0)
                {
                    // The box state arrives twice: as the prompt flag here, and as the per-file
                    // delete flag through m_IsDeleteSrcFile set above.
                    this.AutoUploadFiles(dicSelFile, lstNode, cbDeleteSrcFile.Checked, null);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(string.Format("自动挂接失败：{0}", ex.Message), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 自动上传文件 
        /// </summary>
        /// <param name="dicFiles">本地文件</param>
        /// <param name="lstNode">文件夹节点</param>
        /// <param name="blIsDeleteFile">【上传】是否删除本地文件</param>
        /// <param name="lstSacnFiles">待扫描文件</param>
        private void AutoUploadFiles(Dictionary<string, List<string>> dicFiles, List<TreeNode> lstNode, bool blIsDeleteFile, List<string> lstSacnFiles)
        {
            // Uploads each dictionary entry into the folder node whose text equals its key, taking
            // the first match if names repeat. The results are added to the tree, the tree is
            // rebuilt, and per-folder counts are reported. In SystemType 0 an empty map means
            // every folder is already full.
            if (lstNode == null)
            {
                return;
            }

            if (m_GlobalVals.SystemType.Equals(0))
            {
                if (dicFiles == null || dicFiles.Count == 0)
                {
                    MessageBox.Show("上传页数已满，不再继续上传。"
                        , "提示"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Information);
                    return;
                }
            }

            List<string> lstDelFile = new List<string>();
            try
            {
                if (this.Cursor != Cursors.WaitCursor)
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                _uploadFileCount = 0;

                string sAllInfo = string.Empty;
                string sInfo = string.Empty;
                foreach (string sProName in dicFiles.Keys)
                {
                    List<string> lstFiles = dicFiles[sProName];
                    TreeNode node = lstNode.Find(new Predicate<TreeNode>(pNode => pNode.Text.Equals(sProName)));
                    if (node != null)
                    {
                        int iCreateCount = 0;
                        foreach (string item in lstFiles)
                        {
                            //文件重命名
                            string renamedFile = RenameFileName(item, node);
                            // The renamed copy, or the original when no rename applies, is
                            // uploaded together with the folder's modelName.
                            FileNode curNode = (FileNode)node.Tag;
                            FileNode fileNode = FileCenterUtil.UploadFile(m_GlobalVals.FileCenterUrl, curNode.id, renamedFile, curNode.modelName, m_IsDeleteSrcFile, m_GlobalVals.SystemType);
                            if (fileNode != null)
                            {
                                AddNode(node, fileNode);//加入目录树
                                _uploadFileCount++;
                                iCreateCount++;
                                // Originals are kept for the optional cleanup at the end, even
                                // when m_IsDeleteSrcFile has already removed them.
                                lstDelFile.Add(item);
                                if (m_IsDeleteSrcFile && File.Exists(item))
                                {
                                    File.Delete(item);
                                }
                                if (!renamedFile.Equals(item) && File.Exists(renamedFile))
                                {//删除临时命名文件
                                    File.Delete(renamedFile);
                                }
                                if (lstSacnFiles != null)
                                {//已上传的文件从待扫描文件中移除
                                    if (lstSacnFiles.Contains(renamedFile))
                                    {
                                        lstSacnFiles.Remove(renamedFile);
                                    }
                                }

                            }
                        }
                        if (iCreateCount > 0)
                        {
                            sInfo = string.Format("文件夹【{0}】上传{1}个文件", sProName, iCreateCount);
                        }

                        // One line per folder is appended to the final message.
                        sAllInfo = string.IsNullOrEmpty(sAllInfo) ? sInfo : sAllInfo + System.Environment.NewLine + sInfo;

                        node.ExpandAll();
                    }
                }
                if (lstSacnFiles != null)
                {
                    if (lstSacnFiles.Count > 0)
                    {
                        sInfo = string.Format("还有{0}个文件没有上传，存放在【{1}】目录下，请查看。", lstSacnFiles.Count, Path.GetDirectoryName(lstSacnFiles[0]));
                        sAllInfo = string.IsNullOrEmpty(sAllInfo) ? sInfo : sAllInfo + System.Environment.NewLine + sInfo;
                    }
                }
                this.Cursor = Cursors.Default;
                lblInfo.Text = m_GlobalVals.SelectFolder;
                // The tree is rebuilt from the server so it shows the new files under their server
                // names.
                this.treeFileCenter.Nodes.Clear();
                InitFileTree();

                if (m_GlobalVals.SystemType.Equals(0))
                {
                    MessageBox.Show(sAllInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // If sources were not deleted during the upload, the user is asked whether to
                // delete them now. File.Delete raises nothing for a file that is already gone, so
                // deleting twice causes no error.
                if (!blIsDeleteFile)
                {
                    if (MessageBox.Show("是否删除源文件？", "清空文件夹", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                foreach (string item in lstDelFile)
                {
                    File.Delete(item);
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 获取所有选择的文件【按设置界面过滤】
        /// </summary>
        /// <returns>返回各文件夹对应的文件集</returns>
        private Dictionary<string, List<string>> GetSelectFilesBySet(TreeNode rootNode)
        {
            Dictionary<string, List<string>> dicFiles = new Dictionary<string, List<string>>();
            frmAutoUploadSet frm = new frmAutoUploadSet(m_GlobalVals);
            try
            {
                frm.LstExt = m_LstExt;
                frm.LoadFolderRootNodes(rootNode);
                // Cancelling the dialog returns null, which the caller treats as nothing to
                // upload.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                dicFiles = frm.DicSelFiles;

                //选择发文件后需要删除已存在文件
                if (frm.IsClearExistFile)
                {//删除旧文件
                    // When the dialog's clear option is set, every file under rootNode is removed
                    // before any new upload: server files are deleted by id, and both uploaded and
                    // staged nodes leave the tree.
                    List<TreeNode> lstOldNode = new List<TreeNode>();
                    GetFileNode(rootNode, ref lstOldNode);
                    if (lstOldNode != null && lstOldNode.Count > 0)
                    {
                        DeleteChildFileNode(lstOldNode);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The dialog is disposed on every path. DicSelFiles has already been read by then.
                if (frm != null)
                {
                    frm.Dispose();
                    frm = null;
                }
            }
            return dicFiles;
        }

        /// <summary>
        /// 获取所有选择的文件
        /// </summary>
        /// <returns>返回各文件夹对应的文件集</returns>
        private Dictionary<string, List<string>> GetSelectFilesBySet(TreeNode dictNode, List<FileCountInfo> pLstProFileInfosTmp, List<TreeNode> lstNode)
        {
            Dictionary<string, List<string>> dicFiles = new Dictionary<string, List<string>>();
            frmAutoUploadSet frm = new frmAutoUploadSet(m_GlobalVals);
            try
            {
                frm.LstExt = m_LstExt;
                // Same flow as the single-argument overload, but the count entries and folder list
                // go to the dialog, and a cancel returns an empty map instead of null.
                frm.LoadFolderRootNodes(dictNode, pLstProFileInfosTmp, lstNode);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    dicFiles = frm.DicSelFiles;

                    //选择发文件后需要删除已存在文件
                    if (frm.IsClearExistFile)
                    {//删除旧文件
                        List<TreeNode> lstOldNode = new List<TreeNode>();
                        GetFileNode(dictNode, ref lstOldNode);
                        if (lstOldNode != null && lstOldNode.Count > 0)
                        {
                            DeleteChildFileNode(lstOldNode);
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
                if (frm != null)
                {
                    frm.Dispose();
                    frm = null;
                }
            }
            return dicFiles;
        }

        /// <summary>
        /// 文件名称排序
        /// </summary>
        /// <param name="fileInfos"></param>
        private void SortFiles(ref List<string> fileInfos)
        {
            // Reorders numerically when every file name without its extension is an integer,
            // because the caller's string ordering places "10" before "2". For example, "10.jpg",
            // "2.jpg", "1.jpg" become "1.jpg", "2.jpg", "10.jpg". Each position is compared with
            // every later one and swapped when the earlier number is larger.
            List<string> lstFiles = fileInfos;

            bool isSort = true;
            bool exitSort = true;
            int iFileIndex = -1;
            int iFileIndex2 = -1;
            for (int i = 0; i < lstFiles.Count - 1; i++)
            {
                for (int j = i + 1; j < lstFiles.Count; j++)
                {
                    string sFileName = Path.GetFileNameWithoutExtension(lstFiles[i]);
                    string sFileName2 = Path.GetFileNameWithoutExtension(lstFiles[j]);

                    // The first pair containing a non-integer name stops the sort.
                    if (!int.TryParse(sFileName, out iFileIndex) || !int.TryParse(sFileName2, out iFileIndex2))
                    {
                        isSort = false;
                        exitSort = false;
                        break;
                    }

                    if (iFileIndex > iFileIndex2)
                    {
                        string sTempFilelName = lstFiles[i];
                        lstFiles[i] = lstFiles[j];
                        lstFiles[j] = sTempFilelName;
                    }
                }

                if (!exitSort)
                {
                    break;
                }
            }
            if (isSort)
            {
                fileInfos = lstFiles;
            }
        }
        /// <summary>
        /// 获取所有选择的文件【按线上json界面过滤】
        /// </summary>
        /// <param name="dictNode"></param>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetSelectFilesByJSON(TreeNode dictNode, List<TreeNode> lstNode)
        {
            Dictionary<string, List<string>> dicFiles = new Dictionary<string, List<string>>();
            try
            {
                //打开源文件夹选择需要上传的文件
                string folderPath = m_GlobalVals.SelectFolder;
                // Only files directly inside SelectFolder are considered; subfolders are not.
                string[] filePaths = Directory.GetFiles(folderPath, "*.*", SearchOption.TopDirectoryOnly);

                //文件排序
                var sortedPaths = from pPath in filePaths
                                  orderby Path.GetFileNameWithoutExtension(pPath)
                                  select pPath;

                List<string> lstPath = sortedPaths.ToList<string>();
                //过滤文件类型
                lstPath = lstPath.FindAll(p => m_LstExt.Contains(Path.GetExtension(p).ToLower()) || m_LstExt.Contains(m_AllFileExt));
                SortFiles(ref lstPath);

                //根据设置的配置过滤扩展名的文件
                if (!string.IsNullOrEmpty(m_GlobalVals.FilterFileSuffix))
                {
                    // FilterFileSuffix is a ';'-separated list compared exactly with
                    // Path.GetExtension, so entries must include the dot and match case, for
                    // example ".tmp;.bak".
                    string[] sExtentions = m_GlobalVals.FilterFileSuffix.Split(new char[] { ';' });
                    lstPath.RemoveAll(x =>
                    {
                        string sExtention = Path.GetExtension(x);
                        if (!string.IsNullOrEmpty(sExtention))
                        {//非空判断
                            return sExtentions.Contains<string>(sExtention);
                        }
                        return false;
                    });
                }

                //获取分组后的文件信息
                dicFiles = GetSelectFilesByJSON(dictNode, lstNode, lstPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dicFiles;
        }

        /// <summary>
        /// 获取设置是否展示界面过滤
        /// </summary>
        /// <returns></returns>
        private bool CheckShowFormByJSON()
        {
            if (m_XmlDoc == null)
            {
                return false;
            }
            XmlNode xmlNode = m_XmlDoc.DocumentElement.SelectSingleNode(string.Format("//{0}", "AutoUpload"));
            if (xmlNode == null)
            {
                return false;
            }
            // "1" in AutoUpload's ShowFormByJSON attribute makes the count-based attach show the
            // selection dialog instead of distributing files automatically.
            string sRet = xmlNode.Attributes.GetNamedItem("ShowFormByJSON").Value;
            return sRet.Equals("1");
        }
        /// <summary>
        /// 根据JSON获取文档
        /// </summary>
        /// <param name="dictNode"></param>
        /// <param name="lstNode"></param>
        /// <param name="lstPath"></param>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetSelectFilesByJSON(TreeNode dictNode, List<TreeNode> lstNode, List<string> lstPath)
        {
            Dictionary<string, List<string>> dicFiles = new Dictionary<string, List<string>>();
            try
            {
                // Files are dealt out in order. Each folder named in the count setting takes as
                // many files as it still lacks, and folders are served in the tree order of
                // lstNode.
                List<FileCountInfo> lstFileCountInfos = GetProFileCountInfos();
                if (lstFileCountInfos == null || lstFileCountInfos.Count == 0)
                {
                    return null;
                }
                bool ckIsShow = CheckShowFormByJSON();
                if (ckIsShow)
                {//配置文件中弹出窗体
                    dicFiles = this.GetSelectFilesBySet(dictNode, lstFileCountInfos, lstNode);
                    return dicFiles;
                }

                //未填窗体时，需要对JSON文件进行处理【文件已存在的，返回按照格式重命名后的文件名】
                int iStart = 0;
                // Holds the entries that still have room, each with its slice of file indexes.
                List<FileCountInfo> lstFileCountInfos2 = new List<FileCountInfo>();//截取集
                foreach (TreeNode pNode in lstNode)
                {
                    FileCountInfo fileCountInfo = lstFileCountInfos.Find(p => p.ProName == pNode.Text);
                    if (fileCountInfo == null)
                    {
                        continue;
                    }
                    if (pNode.Nodes.Count >= fileCountInfo.Count)
                    {//文件夹已满，排除在外
                        continue;
                    }
                    // The entry's Count is overwritten with the remaining capacity, and
                    // StartIndex..EndIndex mark its slice of lstPath. Example: folder A wants 5
                    // and has 2, B wants 3 and has 0, so A gets indexes 0..2, B gets 3..5, and
                    // iStart ends at 6.
                    fileCountInfo.Count = fileCountInfo.Count - pNode.Nodes.Count;//去掉已存在部分
                    fileCountInfo.StartIndex = iStart;
                    fileCountInfo.EndIndex = iStart + fileCountInfo.Count - 1;
                    iStart = iStart + fileCountInfo.Count;
                    lstFileCountInfos2.Add(fileCountInfo);
                }
                if (iStart == 0)
                {//文件夹已满
                    return dicFiles;
                }

                string rootName = dictNode.Text;
                for (int iFileIndex = 0; iFileIndex < iStart; iFileIndex++)
                {
                    // When there are fewer files than free places, the later folders simply
                    // receive fewer files.
                    if (iFileIndex >= lstPath.Count)
                    {
                        break;
                    }

                    string path = lstPath[iFileIndex];

                    // Finds the entry whose slice holds this index. In the example above, file
                    // index 4 falls in B's range 3..5.
                    FileCountInfo fileCountInfo = lstFileCountInfos2.Find(pProInfo => iFileIndex >= pProInfo.StartIndex && iFileIndex <= pProInfo.EndIndex);//结束选择
                    if (fileCountInfo == null)
                    {
                        continue;
                    }

                    //是否存在当前项目节点
                    if (dicFiles.ContainsKey(fileCountInfo.ProName))
                    {
                        dicFiles[fileCountInfo.ProName].Add(path);
                        continue;
                    }
                    List<string> lstTemp = new List<string>();
                    lstTemp.Add(path);
                    dicFiles.Add(fileCountInfo.ProName, lstTemp);
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("解析挂接参数错误：{0}",ex.Message));
                // On any error the count setting is cleared, so later attaches in this session go
                // through the dialog instead.
                m_GlobalVals.NodeFileCountSet = string.Empty;

                return null;
            }


            return dicFiles;
        }

        /// <summary>
        /// 获取节点集【单层处理：仅传入从上一层的select对文件夹处理，【从文件时，不全需要执行当前，而是为child设置选中集】】
        /// </summary>
        /// <returns></returns>
        private List<FileCountInfo> GetProFileCountInfos()
        {
            if (string.IsNullOrEmpty(m_GlobalVals.NodeFileCountSet))
            {
                return null;
            }

            if (string.IsNullOrEmpty(m_GlobalVals.NodeFileCountSet))
            {//未吸收上传控制参数,默认全选
                return null;
            }

            // Parses NodeFileCountSet, for example {"FileCountInfos":[{"ProName":"A","Count":2}]},
            // into entries in listed order. Null means no filter.
            ProFileInfoSet proFileInfoSet = FileCenterUtil.FromJsonTo<ProFileInfoSet>(m_GlobalVals.NodeFileCountSet);
            if (proFileInfoSet == null)
            {//反序列化失败
                return null;
            }
            List<FileCountInfo> lstRet = proFileInfoSet.FileCountInfos.ToList<FileCountInfo>();

            //配置为显示全部文件时，添加全部文件项
            var path = Assembly.GetExecutingAssembly().Location + "\\..\\";
            // config.ini next to the assembly, section "文件中心配置", key "显示全部文件". "1" appends the
            // show-all sentinel, which InitFileTree turns into every file item.
            var filePath = path + "config.ini";
            string sGetAllFile = OperateIniFile.ReadIniData("文件中心配置", "显示全部文件", "0", filePath);
            if (sGetAllFile.Equals("1"))
            {
                lstRet.Add(new FileCountInfo() { Count = -1, ProName = "" });
            }

            return lstRet;
        }


        /// <summary>
        /// 获取打开状态【传入参数参考】
        /// </summary>
        /// <param name="sFrmOptionInfos"></param>
        /// <returns></returns>
        private FileCenterFrmOption GetFrmOptionInfos(string sFrmOptionInfos)
        {
            try
            {
                if (string.IsNullOrEmpty(sFrmOptionInfos))
                {
                    return null;
                }

                // Backslashes are stripped first so quotes escaped by the host become plain
                // quotes.
                sFrmOptionInfos = sFrmOptionInfos.Replace("\\", "");
                if (sFrmOptionInfos.Contains("FocusedNodeID\":"))
                {
                    // A '1' is inserted right after the colon of each of these keys. SetURL7 and
                    // SetURL8 remove the first character of the parsed value with Substring(1).
                    sFrmOptionInfos = sFrmOptionInfos.Replace("FocusedNodeID\":", "FocusedNodeID\":1");
                }
                if (sFrmOptionInfos.Contains("SLBH\":"))
                {
                    sFrmOptionInfos = sFrmOptionInfos.Replace("SLBH\":", "SLBH\":1");
                }
                if (sFrmOptionInfos.Contains("WaterMarkContent\":"))
                {
                    sFrmOptionInfos = sFrmOptionInfos.Replace("WaterMarkContent\":", "WaterMarkContent\":1");
                }
                FileCenterFrmOption opt;
                // The text is encoded as UTF-16 bytes, which DataContractJsonSerializer detects
                // and reads. Any parse error is logged and null is returned, so callers fall back
                // to simpler setup.
                using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(sFrmOptionInfos)))
                {
                    DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(FileCenterFrmOption));
                    opt = (FileCenterFrmOption)jsonSerializer.ReadObject(ms);
                }

                return opt;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("反序列化【{0}】异常：{1}", sFrmOptionInfos, ex.Message));
                return null;
            }
        }

        /// <summary>
        /// 获取节点集【单层处理：仅传入从上一层的select对文件夹处理，【从文件时，不全需要执行当前，而是为child设置选中集】】
        /// </summary>
        /// <returns></returns>
        private List<FileCountInfo> GetProFileCountInfos(List<FileNode> lsFileNodes)
        {
            if (lsFileNodes == null || lsFileNodes.Count == 0)
            {
                return null;
            }
            // One entry per item, named after the item and sized by its pageCount, in the same
            // order as the items.
            List<FileCountInfo> lstRet = new List<FileCountInfo>();
            for (int i = 0; i < lsFileNodes.Count; i++)
            {
                FileCountInfo fCountInfo = new FileCountInfo();
                fCountInfo.ProName = lsFileNodes[i].name;
                fCountInfo.Count = lsFileNodes[i].pageCount;
                lstRet.Add(fCountInfo);
            }

            return lstRet;
        }

        /// <summary>
        /// 记载文件到树节点中
        /// </summary>
        /// <param name="tNodeRoot"></param>
        /// <param name="fileNode"></param>
        private void AddNode(TreeNode tNodeRoot, FileNode fileNode)
        {
            try
            {
                // An existing child with the same text is updated in place with the new Tag and
                // icon instead of being duplicated. Otherwise a new child is added.
                TreeNode dictNode = null;
                if (tNodeRoot.Nodes != null && tNodeRoot.Nodes.Count > 0)
                {
                    foreach (TreeNode node in tNodeRoot.Nodes)
                    {
                        if (node.Text.Equals(fileNode.name))
                        {
                            dictNode = node;
                            dictNode.StateImageKey = fileNode.icon;
                            dictNode.Tag = fileNode;
                            return;
                        }
                    }
                }
                if (dictNode == null)
                {
                    dictNode = new TreeNode(fileNode.name);
                    dictNode.StateImageKey = fileNode.icon;
                    dictNode.Tag = fileNode;

                    tNodeRoot.Nodes.Add(dictNode);
                }

            }
            catch { }
        }
        /// <summary>
        /// 获取需要上传的所有文件【递归子节点】
        /// </summary>
        /// <param name="tNodeRoot"></param>
        private void GetFileNode(TreeNode tNodeRoot, ref List<TreeNode> lstFileNode)
        {
            // Pre-order collection of file nodes: string Tags and non-folder FileNodes are added,
            // and the walk continues into every node's children whatever its Tag.
            if (tNodeRoot.Tag is string || tNodeRoot.Tag is FileNode)
            {
                if (!(tNodeRoot.Tag is string) && tNodeRoot.Tag is FileNode)
                {
                    FileNode fileNode = tNodeRoot.Tag as FileNode;
                    if (fileNode.type != 0)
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
        /// 节点上移时，确认第一个节点位置【上移时确认】
        /// </summary>
        /// <param name="tNodeRoot"></param>
        /// <param name="pTarNode"></param>
        private void GetFirstUploadNode(TreeNode tNodeRoot, ref TreeNode pTarNode)
        {
            // Pre-order search for the first pending node, meaning red text or a string Tag,
            // stopping at the first hit. btnSave_Click uses it only to check that something is
            // pending.
            if (tNodeRoot.ForeColor == Color.Red || tNodeRoot.Tag is string)
            {//待上传的文件显示红色
                pTarNode = tNodeRoot;
                if (pTarNode != null)
                {
                    return;
                }
            }

            if (tNodeRoot.Nodes != null)
            {
                foreach (TreeNode node in tNodeRoot.Nodes)
                {
                    GetFirstUploadNode(node, ref pTarNode);
                    if (pTarNode != null)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 删除子文件节点
        /// </summary>
        /// <param name="lstFileNode"></param>
        private void DeleteChildFileNode(List<TreeNode> lstFileNode)
        {
            try
            {
                if (lstFileNode != null)
                {
                    foreach (TreeNode tNode in lstFileNode)
                    {
                        // Server files are deleted by id with the call that matches SystemType.
                        // Staged string nodes are only removed from the tree. Server results are
                        // not checked, and the first exception stops the loop.
                        if (tNode.Tag is string || tNode.Tag is FileNode)
                        {
                            if (!(tNode.Tag is string) && tNode.Tag is FileNode)
                            {
                                FileNode fileNode = tNode.Tag as FileNode;
                                if (m_GlobalVals.SystemType == 0)
                                {
                                    FileCenterUtil.DelFile(m_GlobalVals.FileCenterUrl, fileNode.id);
                                }
                                else
                                {
                                    FileCenterUtil.DeleteFileEx(m_GlobalVals.FileCenterUrl, fileNode.id);
                                }
                            }
                            tNode.Remove();
                        }
                    }
                    this.treeFileCenter.Refresh();
                }
            }
            catch { }
        }

        /// <summary>
        /// 获取所有的文件夹节点
        /// </summary>
        /// <returns></returns>
        private void GetFolderNodes(TreeNode tNode, ref List<TreeNode> lstNode)
        {
            try
            {
                // Pre-order list of folder nodes. Recursion only continues through nodes that
                // carry a FileNode Tag, so children of untagged or string nodes are never visited.
                if (tNode != null)
                {
                    if (tNode.Tag != null)
                    {
                        if (tNode.Tag is FileNode)
                        {
                            if ((tNode.Tag as FileNode).type == 0)
                            {
                                lstNode.Add(tNode);
                            }
                            if (tNode.Nodes != null)
                            {
                                foreach (TreeNode nt_node in tNode.Nodes)
                                {
                                    GetFolderNodes(nt_node, ref lstNode);
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 记载默认的路径
        /// </summary>
        /// <param name="sPath"></param>
        private void SaveDefaltPath(string sPath)
        {
            try
            {
                // Updates only an existing SourcePath attribute on AutoUpload and saves the file.
                // Nothing is written when the file, the element or the attribute is missing. The
                // cached m_XmlDoc is not reloaded.
                string sConfigPath = Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";
                if (File.Exists(sConfigPath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(sConfigPath);

                    XmlNode node = xmlDoc.SelectSingleNode("//AutoUpload");
                    if (node != null && node is XmlElement)
                    {
                        if ((node as XmlElement).HasAttribute("SourcePath"))
                        {
                            XmlAttribute xmlAtt = (node as XmlElement).GetAttributeNode("SourcePath");
                            xmlAtt.Value = sPath;
                            xmlDoc.Save(sConfigPath);
                        }
                    }
                }
            }
            catch
            { }
        }

        private void btnFileCount_Click(object sender, EventArgs e)
        {
            frmSetFileCount frm = new frmSetFileCount();
            try
            {
            }
            finally
            {
                if (frm != null)
                {
                    frm.Dispose();
                    frm = null;
                }
            }
        }

        private void tcMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tcMain.SelectedTab == null)
            {
                return;
            }
            // Double-clicking the tab strip closes the selected tab, letting its FileControl close
            // its file first.
            foreach (Control ctl in tcMain.SelectedTab.Controls)
            {
                if (ctl is FileControl)
                {
                    (ctl as FileControl).CloseFile();
                }
            }
            tcMain.TabPages.Remove(tcMain.SelectedTab);
        }

        private void tmiDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Context-menu delete acts on the node under the mouse, not on the highlighted
                // selection. Only uploaded items can be deleted here.
                TreeNode curNode = currentNode;
                if (curNode == null)
                {
                    MessageBox.Show("请选择文件或文件夹!");
                    return;
                }
                if (!(curNode.Tag is FileNode))
                {
                    MessageBox.Show("该文件（夹）没有上传，不支持删除。");
                    return;
                }
                string sMessage = string.Format("确定删除{0}【{1}】？", (curNode.Tag as FileNode).type.Equals(0) ? "文件夹" : "文件", curNode.Text);
                // The second button, Cancel, is the default.
                if (MessageBox.Show(sMessage, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return;
                }

                treeFileCenter.BeginUpdate();
                if (m_GlobalVals.SystemType == 0)
                {
                    FileCenterUtil.DelFile(m_GlobalVals.FileCenterUrl, (curNode.Tag as FileNode).id);
                }
                else
                {
                    FileCenterUtil.DeleteFileEx(m_GlobalVals.FileCenterUrl, (curNode.Tag as FileNode).id);
                }
                // The node is removed before the tab search, and its Text can still be read
                // afterwards.
                curNode.Remove();

                //在文件打开的情况下需要移除表页
                foreach (TabPage tp in tcMain.TabPages)
                {
                    if (tp.Text.Equals(curNode.Text))
                    {
                        tcMain.TabPages.Remove(tp);
                        break;
                    }
                }
                // Selection tracking is reset to the tree's current SelectedNode so later commands
                // do not act on the removed node.
                selectedNodes.Clear();
                if (treeFileCenter.SelectedNode != null)
                {
                    selectedNodes.Add(treeFileCenter.SelectedNode, treeFileCenter.SelectedNode.ForeColor);
                }
                treeFileCenter.EndUpdate();
            }
            catch
            { }
        }

        private void tmiRename_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode curNode = currentNode;
                if (curNode == null)
                {
                    MessageBox.Show("请选择文件或文件夹!");
                    return;
                }
                if (!(curNode.Tag is FileNode))
                {
                    MessageBox.Show("该文件（夹）没有上传，不支持重命名。");
                    return;
                }
                string sCurName = curNode.Text;
                frmRenameSingle frm = new frmRenameSingle();
                frm.FileName = sCurName;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The server rename runs first. Only after it returns are FileNode.name, the node
                // text and any tab titled with the old name updated, so an exception from the
                // server call leaves the local state unchanged.
                FileCenterUtil.RenameFile(m_GlobalVals.FileCenterUrl, (curNode.Tag as FileNode).id, frm.FileName);
                (curNode.Tag as FileNode).name = frm.FileName;
                curNode.Text = frm.FileName;

                //list打开的文件需要更新名称
                foreach (TabPage tp in tcMain.TabPages)
                {
                    if (tp.Text.Equals(sCurName))
                    {
                        tp.Text = frm.FileName;
                        break;
                    }
                }
                MessageBox.Show("重命名完成。");
            }
            catch
            { }
        }

        private void tmiPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentNode == null)
                {
                    MessageBox.Show("请选择文件。");
                    return;
                }
                FileNode fileNode = currentNode.Tag as FileNode;
                if (fileNode == null)
                {
                    MessageBox.Show("文件尚未上传，不予查看。");
                    return;
                }
                if (fileNode.type.Equals(0))
                {
                    MessageBox.Show("请选择文件。");
                    return;
                }

                // The camera preview is closed and hidden first. OpenFile then makes the tab
                // control visible again.
                btnScanStop_Click(null, null);
                OpenFileByNode(currentNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("文件打开异常：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 删除未上传文件夹下的节点【递归】
        /// </summary>
        /// <param name="selectParNode"></param>
        private void RemoveUnUpdateNode(TreeNode selectParNode)
        {
            if (selectParNode == null)
            {
                return;
            }
            TreeNode parNode = selectParNode.Parent;
            // Walks upward from a removed node. An ancestor is removed while it is empty and its
            // name is in m_UnUpFolderNameList, so empty staged folders disappear while server
            // folders stay.
            if (selectParNode.Nodes.Count == 0 && m_UnUpFolderNameList.Contains(selectParNode.Text))
            {
                selectParNode.Remove();
                RemoveUnUpdateNode(parNode);
            }
            return;
        }

        private bool CheckNodeHasFile(TreeNodeCollection NodesCollection)
        {
            foreach (TreeNode tn in NodesCollection)
            {
                // True when any direct child is a staged file or a non-folder FileNode. Untagged
                // children do not count.
                if (tn.Tag is string || !(tn.Tag is string) && tn.Tag != null && !((FileNode)tn.Tag).type.Equals(0))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// 获取组合名
        /// </summary>
        /// <param name="iNumber"></param>
        /// <param name="sExt"></param>
        /// <returns></returns>
        private string FormatFileName(int iNumber, string sExt)
        {
            // Pads to four digits by keeping the last four characters: 7 gives "0007", 12 gives
            // "0012" and 12345 gives "2345".
            string sInfo = "000000" + iNumber.ToString();
            return sInfo.Substring(sInfo.Length - 4, 4) + sExt;
        }
        /// <summary>
        /// 重命名全部节点文件【符合上传规定命名规则：前缀+4位流水号 例WJ0202000000001_0001.tif】
        /// </summary>
        private void RenameFileTree(enumRenameType RenameType)
        {
            // Renames every file in the tree by one of three schemes. "one" numbers all files in
            // tree order ("0001.jpg", "0002.pdf"). "two" gives each level that holds files a
            // letter and numbers files within it ("A0001.jpg", then "B0001.jpg" in the next such
            // folder). The third uses the parent's text plus a number within the folder
            // ("Doc1.jpg").
            if (this.m_GlobalVals.FileCenterUrl == null || this.m_GlobalVals.NodeId == null)
            {
                MessageBox.Show("连接参数错误，请联系系统管理员!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int filenum = 0;
            int rootnum = 0;
            int GlobeAlphabetIndex = -1;
            int Number = 0;
            Dictionary<string, string> newNode = new Dictionary<string, string>();

            // The letter index starts at -1 and advances once for each level that holds files, so
            // the first such level gets "A".
            if (CheckNodeHasFile(this.treeFileCenter.Nodes))
                GlobeAlphabetIndex++;

            foreach (TreeNode tNodeChild in this.treeFileCenter.Nodes)
            {
                if (tNodeChild.Nodes.Count > 0)
                    RenameNode(tNodeChild, RenameType, ref GlobeAlphabetIndex, ref Number, ref newNode);
                else
                {
                    if ((tNodeChild.Tag is string) || (!(tNodeChild.Tag is string) && tNodeChild.Tag != null && !((FileNode)tNodeChild.Tag).type.Equals(0)))
                    {
                        filenum++;
                        string newName = string.Empty;
                        Number++;
                        // Top-level files use letter index rootnum, which stays 0 here, and the
                        // third scheme uses the tree control's own Text as the prefix.
                        if (RenameType == enumRenameType.one)
                            newName = FormatFileName(Number, System.IO.Path.GetExtension(tNodeChild.Text));
                        else if (RenameType == enumRenameType.two)
                            newName = _alphabet[rootnum] + FormatFileName(filenum, System.IO.Path.GetExtension(tNodeChild.Text));
                        else
                            newName = this.treeFileCenter.Text + filenum.ToString() + System.IO.Path.GetExtension(tNodeChild.Text);

                        // Uploaded files are first renamed on the server to the new name plus
                        // "_newnode", and the pair is recorded. Staged files change only their
                        // tree text; their files on disk keep their names.
                        if (!(tNodeChild.Tag is string))
                        {
                            FileCenterUtil.RenameFile(this.m_GlobalVals.FileCenterUrl, (tNodeChild.Tag as FileNode).id, newName + "_newnode");
                            newNode.Add((tNodeChild.Tag as FileNode).id, newName + "_newnode");
                            (tNodeChild.Tag as FileNode).name = newName;
                        }
                        tNodeChild.Text = newName;

                    }
                }
            }

            // The second pass removes the suffix. Because of the two passes, no file takes its
            // final name while another not-yet-renamed file may still hold that name.
            foreach (KeyValuePair<string, string> node in newNode)
            {
                FileCenterUtil.RenameFile(this.m_GlobalVals.FileCenterUrl, node.Key, node.Value.Replace("_newnode", ""));
            }

        }

        /// <summary>
        /// 重命名某一层的节点文件
        /// </summary>
        /// <param name="treeNode"></param>
        private void RenameNode(TreeNode treeNode, enumRenameType RenameType, ref int GlobeAlphabetIndex, ref int Number, ref Dictionary<string, string> newNode)
        {
            // Renames one folder's files and recurses into children that have children of their
            // own. The letter is captured before any recursion, so files after a subfolder keep
            // this folder's letter. Example: folder R with files and a subfolder S with files
            // gives A0001 and A0002 for R and B0001 for S.
            int filenum = 0;
            bool hasfile = CheckNodeHasFile(treeNode.Nodes);

            GlobeAlphabetIndex = hasfile ? GlobeAlphabetIndex + 1 : GlobeAlphabetIndex;

            int CurrentAlphabetIndex = GlobeAlphabetIndex;

            foreach (TreeNode node in treeNode.Nodes)
            {
                // A child with children is treated as a folder. A childless folder falls to the
                // else branch and is skipped by the type test.
                if (node.Nodes.Count > 0)
                    RenameNode(node, RenameType, ref GlobeAlphabetIndex, ref Number, ref newNode);
                else
                {
                    if ((node.Tag is string) || (!(node.Tag is string) && node.Tag != null && !((FileNode)node.Tag).type.Equals(0)))
                    {
                        filenum++;
                        string newName = string.Empty;

                        Number++;
                        if (RenameType == enumRenameType.one)
                            newName = FormatFileName(Number, System.IO.Path.GetExtension(node.Text));
                        else if (RenameType == enumRenameType.two)
                            newName = _alphabet[CurrentAlphabetIndex] + FormatFileName(filenum, System.IO.Path.GetExtension(node.Text));
                        else
                            newName = treeNode.Text + filenum.ToString() + System.IO.Path.GetExtension(node.Text);

                        if (!(node.Tag is string))
                        {
                            FileCenterUtil.RenameFile(this.m_GlobalVals.FileCenterUrl, (node.Tag as FileNode).id, newName + "_newnode");
                            newNode.Add((node.Tag as FileNode).id, newName + "_newnode");
                            (node.Tag as FileNode).name = newName;
                            // Each server rename is logged with the project id.
                            LogWriter.WriteLog(LogWriter.LogName, string.Format("重命名{0}为【{1}】。", node.Text, newName), m_GlobalVals.ProID, true);
                        }
                        node.Text = newName;

                    }
                }
            }
        }

        private void toolBtnRefresh_Click(object sender, EventArgs e)
        {
            // Staged nodes are lost because the tree is rebuilt from the server.
            treeFileCenter.Nodes.Clear();
            InitFileTree();

        }

        /// <summary>
        /// 新建文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBtnNewFolder_Click(object sender, EventArgs e)
        {
            try
            {
                this.treeFileCenter.BeginUpdate();
                string sNodeId = "";
                // The new folder goes into the selected folder, into the parent of a selected
                // file, or into m_GlobalVals.NodeId when nothing is selected.
                TreeNode node = treeFileCenter.SelectedNode;
                if (node == null)
                {
                    sNodeId = m_GlobalVals.NodeId;
                }
                else
                {
                    if (node.Tag == null)
                    {
                        // Untagged nodes, such as the virtual root "项目列表", are refused.
                        MessageBox.Show(this, "非法的文件管理结构，请刷新后再试！");
                        return;
                    }
                    FileNode fileNode = node.Tag as FileNode;
                    if (fileNode.type == 1)
                    {
                        fileNode = node.Parent.Tag as FileNode;
                    }
                    sNodeId = fileNode.id;
                }
                FrmNewFolder frm = new FrmNewFolder();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    FileRoot root = FileCenterUtil.UploadDir(sNodeId, m_GlobalVals.FileCenterUrl, frm.FolderName);

                    // A null result from UploadDir is reported as a failure, and the tree is left
                    // as it was.
                    if (root == null)
                    {
                        MessageBox.Show(this, "文件夹创建失败，请检查是否有同名文件夹！");
                        return;
                    }

                    //成功后重新刷新目录树
                    this.treeFileCenter.Nodes.Clear();
                    // The whole tree is reloaded to show the new folder, which discards staged
                    // nodes.
                    InitFileTree();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("新增文件夹异常：{0}", ex.Message));
            }
            finally
            {
                // EndUpdate runs in finally, so the early returns inside try still restore
                // drawing.
                this.treeFileCenter.EndUpdate();
            }
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes every selected node. Staged items are only removed from the tree, while
                // uploaded items are deleted on the server. After the first OK, goonRemove or
                // goonDelete skips the prompt for later items of the same kind.
                if (selectedNodes == null || selectedNodes.Count == 0)
                {
                    MessageBox.Show("请选择文件或文件夹!");
                    return;
                }

                TreeNode selectParNode;
                bool goonDelete = false;
                string fileType = string.Empty;
                bool goonRemove = false;
                foreach (TreeNode item in selectedNodes.Keys)
                {
                    selectParNode = item;
                    if (selectParNode != null)
                    {
                        // Staged folders are matched by name before the FileNode test because
                        // CreateFolderNode gives them their target folder's FileNode as Tag.
                        // Treating one as a server item would delete that target folder by its id.
                        if (selectParNode.Tag is string || m_UnUpFolderNameList.Contains(selectParNode.Text))
                        {
                            fileType = m_UnUpFolderNameList.Contains(selectParNode.Text) ? "文件夹" : "文件";
                            TreeNode parNode = selectParNode.Parent;
                            if (goonRemove || MessageBox.Show(string.Format("尚未上传，确认移除该{0}?", fileType), "确认移除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                            {
                                goonRemove = true;
                                if (m_UnUpFolderNameList.Contains(selectParNode.Text))
                                {
                                    m_UnUpFolderNameList.Remove(selectParNode.Text);
                                    LogWriter.WriteLog(LogWriter.LogName, string.Format("移除{0}【{1}】。", fileType, selectParNode.Text), m_GlobalVals.ProID, true);
                                }

                                selectParNode.Remove();
                                // Removing a staged item can leave its staged parent empty, and
                                // RemoveUnUpdateNode then removes such parents too.
                                RemoveUnUpdateNode(parNode);
                            }
                            continue;
                        }
                        else
                        {
                            if (!(selectParNode.Tag is FileNode))
                            {
                                selectParNode = null;
                            }
                        }
                    }
                    //根据路径删除
                    fileType = (item.Tag as FileNode).type == 0 ? "文件夹" : "文件";
                    // Choosing Cancel at a prompt leaves goonDelete false, so the next item asks
                    // again.
                    if (goonDelete || MessageBox.Show(string.Format("确认删除该{0}?", fileType), "确认删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        goonDelete = true;
                        if (selectParNode.Tag is string || selectParNode.Tag is FileNode)
                        {
                            if (!(selectParNode.Tag is string) && selectParNode.Tag is FileNode)
                            {
                                FileNode fileNode = selectParNode.Tag as FileNode;

                                #region "执行删除按钮"
                                if (m_GlobalVals.SystemType == 0)
                                {
                                    FileCenterUtil.DelFile(m_GlobalVals.FileCenterUrl, fileNode.id);
                                    LogWriter.WriteLog(LogWriter.LogName, string.Format("删除{0}【{1}】。", fileType, fileNode.name), m_GlobalVals.ProID, true);
                                }
                                else
                                {
                                    FileCenterUtil.DeleteFileEx(m_GlobalVals.FileCenterUrl, fileNode.id);
                                    LogWriter.WriteLog(LogWriter.LogName, string.Format("删除{0}【{1}】。", fileType, fileNode.name), m_GlobalVals.ProID, true);
                                }

                                #endregion
                            }
                            selectParNode.Remove();
                        }
                    }
                }
                // Selection tracking is rebuilt from SelectedNode. When the camera is not showing,
                // that node is opened so the viewer follows the selection.
                selectedNodes.Clear();
                if (treeFileCenter.SelectedNode != null)
                {
                    selectedNodes.Add(treeFileCenter.SelectedNode, treeFileCenter.SelectedNode.ForeColor);

                    if (_frmCamera == null || !_frmCamera.Visible)
                    {//摄像头未启动状况下自动刷新打开文件
                        this.OpenFileByNode(treeFileCenter.SelectedNode);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 重命名指定节点文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBtnRename_Click(object sender, EventArgs e)
        {
            try
            {
                this.treeFileCenter.BeginUpdate();
                // File-center mode renames the whole tree with the chosen scheme. SystemType 1
                // renames only the selected file, sending the old name, the new name, the parent's
                // id and modelName, and the file's id.
                if (this.m_GlobalVals.SystemType.Equals(0))
                {
                    frmRename frm = new frmRename();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        RenameFileTree(frm.RenameType);
                    }
                }
                else
                {//入库系统只能单文件重命名
                    TreeNode curNode = GetSelectFileNode();
                    if (curNode == null)
                    {
                        return;
                    }
                    TreeNode parentNode = curNode.Parent;
                    if (parentNode == null || parentNode.Tag == null)
                    {
                        return;
                    }
                    string sCurName = curNode.Text;
                    frmRenameSingle frm2 = new frmRenameSingle();
                    frm2.FileName = sCurName;
                    if (frm2.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    FileCenterUtil.RenameFile(m_GlobalVals.FileCenterUrl, sCurName, frm2.FileName, ((FileNode)parentNode.Tag).id, ((FileNode)parentNode.Tag).modelName, ((FileNode)curNode.Tag).id);
                    curNode.Text = frm2.FileName;
                    ((FileNode)curNode.Tag).name = frm2.FileName;
                    // Any tab titled with the old name takes the new one.
                    foreach (TabPage tp in tcMain.TabPages)
                    {
                        if (tp.Text.Equals(sCurName))
                        {
                            tp.Text = frm2.FileName;
                            break;
                        }
                    }
                }
            }
            finally
            {
                this.treeFileCenter.EndUpdate();
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        internal static bool IsPathUnderFolder(string folder, string path)
        {
            // Both paths are made absolute, which resolves ".." segments, and the base gets
            // exactly one trailing separator. Example: folder "C:\Out" and path "C:\Out\..\x.jpg"
            // give "C:\x.jpg", which does not start with "C:\Out\" and returns false.
            // "C:\Output\a" is rejected too because of the separator. Case is ignored.
            string baseFull = Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        private bool NodeChildHasSelect(TreeNode treeNode)
        {
            // Checks direct children only.
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (selectedNodes.Keys.Contains<TreeNode>(node))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <param name="fileNode"></param>
        /// <returns></returns>
        private bool DownLoadFile(string fileFullName, FileNode fileNode)
        {
            // Downloads one FileNode to the exact path given, using the system default proxy with
            // default credentials and fixed request headers. The URL builder depends on
            // SystemType. Exceptions reach the caller, and the WebClient is disposed in finally.
            System.Net.WebClient w = new System.Net.WebClient();
            System.Uri u = new System.Uri("http://www.proxy4free.com/page9.html");
            try
            {
                w.Headers[System.Net.HttpRequestHeader.Referer] = "http://" + u.Host + "/";
                w.Proxy = System.Net.WebRequest.DefaultWebProxy;
                w.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                w.Headers[System.Net.HttpRequestHeader.CacheControl] = "No-Transform";
                w.Headers[System.Net.HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                string sUrl = string.Empty;
                if (m_GlobalVals.SystemType.Equals(0))
                {
                    sUrl = FileCenterUtil.GetDownloadUrl(m_GlobalVals.FileCenterUrl, fileNode.id);
                }
                else
                {
                    sUrl = FileCenterUtil.GetDownloadUrlEx(m_GlobalVals.FileCenterUrl, fileNode.id);
                }
                w.DownloadFile(sUrl, fileFullName);
                // Success means the file exists afterwards.
                return File.Exists(fileFullName);
            }
            finally
            {
                w.Dispose();
            }
        }

        /// <summary>
        /// 根据路径下载
        /// </summary>
        /// <param name="sRootPath"></param>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        private bool DownLoadFile(string sRootPath, TreeNode treeNode)
        {
            try
            {
                bool ret = true;
                // Recursive download of one node below sRootPath, creating sRootPath when it is
                // missing. Non-FileNode nodes are skipped and count as success.
                if (treeNode.Tag == null || !(treeNode.Tag is FileNode))
                {
                    return ret;
                }
                if (!Directory.Exists(sRootPath))
                {
                    Directory.CreateDirectory(sRootPath);
                }

                string path = sRootPath;
                FileNode fileNode = treeNode.Tag as FileNode;
                if (fileNode.type == 0)
                {
                    path = path + "\\" + fileNode.name;
                    // Server names are joined onto the path and checked with IsPathUnderFolder, so
                    // a name with ".." or a rooted path is refused and logged.
                    if (!IsPathUnderFolder(sRootPath, path))
                    {
                        LogWriter.WriteLog(LogWriter.LogName, string.Format("文件名称无效：{0}", fileNode.name));
                        return false;
                    }
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    // When some child is itself selected, this folder's children are not
                    // downloaded here. The top-level loop downloads the selected ones directly
                    // into the chosen folder.
                    if (!NodeChildHasSelect(treeNode))
                    {
                        foreach (TreeNode subNode in treeNode.Nodes)
                        {
                            DownLoadFile(path, subNode);
                        }
                    }
                }
                else
                {
                    string sFileName = path + "\\" + fileNode.name;
                    if (!IsPathUnderFolder(sRootPath, sFileName))
                    {
                        LogWriter.WriteLog(LogWriter.LogName, string.Format("文件名称无效：{0}", fileNode.name));
                        return false;
                    }
                    DownLoadFile(sFileName, fileNode);
                }

                return ret;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("下载文件异常：{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 下载指定文件
        /// </summary>
        /// <param name="sRootPath"></param>
        /// <returns></returns>
        private bool DownLoadFile(string sRootPath)
        {
            try
            {
                bool ret = true;
                // Downloads every selected node into sRootPath: files directly, and folders as
                // subfolders through the recursive overload, which creates each folder's
                // directory. An invalid name skips only that node, while any exception returns
                // false.
                foreach (TreeNode treeNode in selectedNodes.Keys)
                {
                    if (treeNode.Tag == null || !(treeNode.Tag is FileNode))
                    {
                        continue;
                    }

                    string path = sRootPath;
                    FileNode fileNode = treeNode.Tag as FileNode;
                    if (fileNode.type == 0)
                    {
                        path = path + "\\" + fileNode.name;
                        if (!IsPathUnderFolder(sRootPath, path))
                        {
                            LogWriter.WriteLog(LogWriter.LogName, string.Format("文件名称无效：{0}", fileNode.name));
                            continue;
                        }

                        if (!NodeChildHasSelect(treeNode))
                        {
                            foreach (TreeNode subNode in treeNode.Nodes)
                            {
                                DownLoadFile(path, subNode);
                            }
                        }
                    }
                    else
                    {
                        string sFileName = path + "\\" + fileNode.name;
                        if (!IsPathUnderFolder(sRootPath, sFileName))
                        {
                            LogWriter.WriteLog(LogWriter.LogName, string.Format("文件名称无效：{0}", fileNode.name));
                            continue;
                        }
                        DownLoadFile(sFileName, fileNode);
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("下载文件异常：{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 下载节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBtnDownload_Click(object sender, EventArgs e)
        {
            if (this.treeFileCenter.Nodes == null || !(this.treeFileCenter.Nodes.Count > 0))
            {
                return;
            }
            //根据配置文件决定弹出个窗体
            bool showSelectForm = CommFun.GetNodeValue("//批量下载重新弹出窗体选择需要下载的文件", "").Equals("是");
            // With "批量下载重新弹出窗体选择需要下载的文件" set to "是", frmDownLoad in mode 0 lets the user choose
            // and save files itself. Otherwise the current selection is downloaded into a folder
            // the user picks.
            if (showSelectForm)
            {

                frmDownLoad frm = new frmDownLoad(m_GlobalVals);
                frm.InitForm(0);
                frm.AddFolderNodes(null, this.treeFileCenter.Nodes[0]);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (MessageBox.Show("下载完成，是否打开文件夹？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // Offers to open the save folder with explorer.exe or xdg-open.
                        System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + frm.SavePath + "\"");
                    }
                }
                return;
            }

            if (selectedNodes == null || selectedNodes.Count == 0)
            {
                MessageBox.Show("请选择需要下载的文件");
                return;
            }

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择下载文件存放地址...";
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                if (DownLoadFile(fbd.SelectedPath))
                {
                    if (MessageBox.Show("下载完成，是否打开文件夹？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + fbd.SelectedPath + "\"");
                    }
                }
                // Exceptions inside DownLoadFile are caught there, so this reset is always
                // reached.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 判定文件是否已打开
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool CheckFileUsed(string fileName)
        {
            // A file counts as open when a tab title equals its file name.
            foreach (TabPage tp in tcMain.TabPages)
            {
                if (tp.Text.Equals(System.IO.Path.GetFileName(fileName)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取需要打印的文件路径
        /// </summary>
        /// <param name="nodeList"></param>
        /// <param name="LstPrintPath"></param>
        private void GetAllPrintPathEx(List<TreeNode> nodeList, ref List<string> LstPrintPath)
        {
            if (nodeList.Count == 0)
            {
                return;
            }
            try
            {
                // Only ".jpg", ".jpeg", ".gif", ".png" and ".tif" files that exist locally are
                // printed. Everything else is skipped.
                List<string> lstImgExt = new List<string>();
                lstImgExt.Add(".jpg");
                lstImgExt.Add(".jpeg");
                lstImgExt.Add(".gif");
                lstImgExt.Add(".png");
                lstImgExt.Add(".tif");
                foreach (TreeNode node in nodeList)
                {
                    if (node.Tag is FileNode)
                    {
                        FileNode fileNode = (FileNode)node.Tag;
                        // Whether a tab with this name is open is passed, negated, as
                        // DownloadFile's third argument.
                        bool isOpened = CheckFileUsed(fileNode.name);
                        string path = string.Empty;
                        if (m_GlobalVals.SystemType == 0)
                        {
                            path = FileCenterUtil.DownloadFile(FileCenterUtil.GetDownloadUrl(m_GlobalVals.FileCenterUrl, fileNode.id), fileNode.name, !isOpened);
                        }
                        else
                        {
                            path = FileCenterUtil.DownloadFile(FileCenterUtil.GetDownloadUrlEx(m_GlobalVals.FileCenterUrl, fileNode.id), fileNode.name, !isOpened);
                        }

                        if (!lstImgExt.Contains(Path.GetExtension(path).ToLower()) || !File.Exists(path))
                        {//文件不存在或格式类型不存在过滤集，不再支持打印
                            continue;
                        }
                        LstPrintPath.Add(path);
                        continue;
                    }
                    else if (node.Tag is string)
                    {
                        // Staged files are printed from their local path without downloading.
                        string path = (string)node.Tag;
                        if (!lstImgExt.Contains(Path.GetExtension(path).ToLower()) || !File.Exists(path))
                        {
                            continue;
                        }
                        LstPrintPath.Add(path);
                    }
                }
            }
            catch { }
        }

        #region "添加批量打印方法"
        private bool BatchPrint(List<string> LstPrintPath)
        {
            try
            {
                // Each file gets its own FileControl, which is opened, printed and closed in turn.
                // Unsupported formats are skipped, and the first exception stops the batch with a
                // message and returns false.
                FileControl fileControl = null;
                foreach (string item in LstPrintPath)
                {
                    fileControl = FileOpen.FileControl(item, m_GlobalVals.CanEdit, m_GlobalVals.ReadOnly);
                    if (fileControl == null)
                    {//若不支持需要添加支持类型
                        continue;
                    }
                    fileControl.globalVals = m_GlobalVals;
                    fileControl.OpenFile();
                    fileControl.PrintFile(item, false);
                    fileControl.CloseFile();
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("打印异常：{0}", ex.Message));
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 打印指定文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                List<TreeNode> nodeList = null;
                //根据配置文件决定弹出个窗体
                bool showSelectForm = CommFun.GetNodeValue("//批量打印重新弹出窗体选择需要打印的文件", "").Equals("是");
                if (showSelectForm)
                {
                    frmDownLoad frm = new frmDownLoad(m_GlobalVals);
                    frm.InitForm(1);
                    frm.AddFolderNodes(null, this.treeFileCenter.Nodes[0]);
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    nodeList = frm.SelectFile;
                }
                else
                {
                    if (selectedNodes == null || selectedNodes.Count == 0)
                    {
                        MessageBox.Show("请选择需要打印的文件");
                        return;
                    }
                    nodeList = new List<TreeNode>();
                    foreach (TreeNode node in selectedNodes.Keys)
                    {
                        if (node.Tag != null && node.Tag is FileNode)
                        {
                            FileNode fileNode = node.Tag as FileNode;
                            if (fileNode.type == 0)
                            {
                                continue;
                            }
                        }
                        nodeList.Add(node);
                    }
                }
                this.Cursor = Cursors.WaitCursor;

                #region "添加批量打印操作"
                List<string> LstPrintPath = new List<string>();
                GetAllPrintPathEx(nodeList, ref LstPrintPath);
                BatchPrint(LstPrintPath);
                #endregion
            }
            catch { }
            finally
            {
                // Errors are swallowed, and the cursor is always restored.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 打开设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            frmSettings frm = new frmSettings();
            frm.InitForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // After the settings dialog, the config is reloaded into m_XmlDoc and the
                // extension list is replaced by the dialog's '/'-separated list. The base image
                // types remain only if that list includes them.
                m_XmlDoc.Load(m_ConfigPath);
                string[] exts = frm.FileExtList.Split(new char[] { '/' });
                m_LstExt = new List<string>(exts);
            }
        }

        private void LowlightNode(TreeNode node, Color nodeColor)
        {
            // Restores the tree's background and the given text colour, normally the one saved in
            // selectedNodes.
            node.BackColor = this.treeFileCenter.BackColor;
            node.ForeColor = nodeColor;
        }

        private void HighlightNode(TreeNode node)
        {
            node.BackColor = System.Drawing.SystemColors.Highlight;
            node.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        /// <summary>
        ///  重置选中节点
        /// </summary>
        /// <param name="node">当前节点</param>
        /// <returns></returns>
        private void shiftMultiSelectNodes(TreeNode node, bool mustSelect)
        {
            if (mustSelect && node != null)
            {
                // Range selection among siblings. Nothing happens without an anchor, or when the
                // clicked node has a different parent from the anchor.
                if (firstNode != null)
                {
                    TreeNode firstNodeParent = firstNode.Parent;
                    TreeNode thisNodeParent = node.Parent;
                    if (firstNodeParent != thisNodeParent)
                    {//父节点不一致时，不可Shift多选
                        return;
                    }

                    // The previous selection is unhighlighted with its saved colours and then
                    // cleared.
                    if (selectedNodes.Count > 0)
                    {
                        foreach (KeyValuePair<TreeNode, Color> item in selectedNodes)
                        {
                            TreeNode dicNode = item.Key;
                            if (dicNode != null)
                            {
                                LowlightNode(dicNode, item.Value);
                            }
                        }
                        selectedNodes.Clear();
                    }

                    int firstIndex = firstNode.Index;
                    int thisIndex = node.Index;

                    // The indexes are ordered so either direction works: anchor at index 5 and a
                    // click at 2 selects indexes 2 to 5. The anchor does not move.
                    if (firstIndex > thisIndex)
                    {
                        int temp = firstIndex;
                        firstIndex = thisIndex;
                        thisIndex = temp;
                    }

                    for (int i = firstIndex; i <= thisIndex; i++)
                    {
                        TreeNode treeNode = thisNodeParent.Nodes[i];
                        foreach (KeyValuePair<TreeNode, Color> item in selectedNodes)
                        {
                            if (item.Key == treeNode)
                            {//相同节点时，重置原颜色
                                LowlightNode(treeNode, item.Value);
                                selectedNodes.Remove(treeNode);
                            }
                        }
                        // The colour is saved before highlighting so it can be restored later.
                        selectedNodes.Add(treeNode, treeNode.ForeColor);
                        HighlightNode(treeNode);
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl选择节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="IsMultSelNodes"></param>
        private void ctrlMultiSelectNodes(TreeNode node, bool IsMultSelNodes)
        {
            if (!IsMultSelNodes)
            {//非批量选择不交由函数处理
                return;
            }
            if (node == null)
            {
                return;
            }

            // Ctrl-click toggles the node. A selected node is unhighlighted and removed; otherwise
            // the node is added, highlighted and becomes the Shift anchor.
            if (selectedNodes.ContainsKey(node))
            {
                TreeNode bNode = null;
                foreach (KeyValuePair<TreeNode, Color> item in selectedNodes)
                {
                    if (item.Key == node)
                    {
                        bNode = item.Key;
                        break;
                    }
                }
                if (bNode != null)
                {
                    LowlightNode(bNode, selectedNodes[bNode]);
                }

                selectedNodes.Remove(node);

                // Removing the last node clears the anchor and currentNode. Otherwise the anchor
                // moves to the last entry enumerated from the dictionary.
                if (selectedNodes.Count == 0)
                {
                    firstNode = null;
                    currentNode = null;
                }
                else
                    //重置所有选中节点后，将最后一个节点设置为第一个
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
        /// 判断所选节点的父节点一致性，父节点是否完全一致
        /// </summary>
        /// <returns></returns>
        private bool JudgeParentNode()
        {
            // Returns true when the selection is inconsistent, that is, when some selected node's
            // parent differs from the anchor's parent. firstNode must not be null.
            bool isInconsistent = false;//多选节点父节点是否一致标志（false：一致；true：不一致）
            TreeNode firstNodeParent = firstNode.Parent;
            foreach (KeyValuePair<TreeNode, Color> item in selectedNodes)
            {
                TreeNode nodeParent = item.Key.Parent;
                if (firstNodeParent != nodeParent)
                {
                    isInconsistent = true;
                    break;
                }
            }
            return isInconsistent;
        }
        /// <summary>
        /// 对所选节点进行移动【文件类型】
        /// </summary>
        /// <param name="SourceNode"></param>
        private void TransferNode(TreeNode SourceNode)
        {

            // Moves an uploaded file on the server after it was dragged to another folder. Staged
            // files, folders and top-level nodes are left alone, and the FileNode's parentId is
            // not updated here.
            if (!(SourceNode.Tag is FileNode))
            {
                return;
            }

            FileNode node = (FileNode)SourceNode.Tag;
            if (node.type == 0)
            {
                return;
            }

            if (SourceNode.Parent == null)
            {
                return;
            }
            FileNode parentNode = (FileNode)SourceNode.Parent.Tag;



            if (node.parentId == parentNode.id)
            {//未转移目录 不执行转移规则
                return;
            }

            // The server result is ignored.
            if (m_GlobalVals.SystemType.Equals(0))
            {
                FileCenterUtil.ChangeFileFolder(m_GlobalVals.FileCenterUrl, parentNode.id, node.id);
            }
            else
            {
                FileCenterUtil.ChangeFileFolder(m_GlobalVals.FileCenterUrl, parentNode.id, node.id, parentNode.modelName);
            }
        }

        private void treeFileCenter_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Only multi-click gestures are cancelled, so a single click on the expander still
            // toggles the node.
            if (m_MouseClicks > 1)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void treeFileCenter_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (m_MouseClicks > 1)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void treeFileCenter_Click(object sender, EventArgs e)
        {
            //只有单击才执行打开文件夹操作

            TreeNode curNode = currentNode;
            // A null EventArgs marks a call from treeFileCenter_KeyUp, which uses SelectedNode
            // because only the mouse sets currentNode. Mouse calls act on currentNode and ignore
            // buttons other than left.
            if (e != null)
            {
                if ((e as MouseEventArgs).Button != MouseButtons.Left)
                {
                    return;
                }
            }
            else
            {
                curNode = treeFileCenter.SelectedNode;
            }
            if (curNode == null)
            {
                return;
            }
            // Folders never open on click.
            if (curNode.Tag != null)
            {
                if (curNode.Tag is FileNode)
                {
                    if (((FileNode)curNode.Tag).type.Equals(0))
                    {
                        return;
                    }
                }
            }

            // Opening on a single click requires the "单击" attribute of "查看图片" to be "是". The
            // camera is stopped first.
            bool openOnClick = CommFun.GetNodeValue(m_XmlDoc, "//查看图片", "单击").Equals("是");
            if (openOnClick)
            {
                btnScanStop_Click(null, null);
                OpenFileByNode(curNode);
            }
        }

        private void treeFileCenter_DoubleClick(object sender, EventArgs e)
        {
            // Double-click opens the node when "双击" is "是", or when single-click opening is not
            // enabled. With no setting at all, double-click is the way to open.
            bool openOnDoubleClick = CommFun.GetNodeValue(m_XmlDoc, "//查看图片", "双击").Equals("是");
            if (!openOnDoubleClick)
            {
                openOnDoubleClick = !CommFun.GetNodeValue(m_XmlDoc, "//查看图片", "单击").Equals("是");
            }
            if (openOnDoubleClick)
            {
                btnScanStop_Click(null, null);
                this.OpenFileByNode(treeFileCenter.SelectedNode);
            }
        }

        private void treeFileCenter_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates are in screen space and are converted to tree coordinates to find
            // the target. GetDictNode turns a file into its folder and empty space into the last
            // top-level folder.
            Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode dragNode = treeFileCenter.GetNodeAt(point);
            TreeNode dictNode = GetDictNode(dragNode);
            if (dictNode == null)
            {
                MessageBox.Show("请选择目录!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Single mode moves the selected file, which ItemDrag made SelectedNode. Folders
            // cannot be moved this way because GetSelectFileNode returns null for them.
            if (!isMulSelect)
            {
                TreeNode curNode = GetSelectFileNode();
                if (curNode != null)
                {
                    //重绘颜色表示上传关系【约定】
                    if (curNode.Parent != null)
                    {
                        curNode.Parent.Nodes.Remove(curNode);
                    }
                    else
                    {
                        treeFileCenter.Nodes.Remove(curNode);
                    }
                    dictNode.Nodes.Add(curNode);
                    // Red marks the moved node as pending. For an uploaded file, TransferNode also
                    // moves it on the server right away.
                    curNode.ForeColor = Color.Red;
                    TransferNode(curNode);
                    treeFileCenter.SelectedNode = curNode;
                    dictNode.Expand();
                }
            }
            else if (isMulSelect)
            {

                if (selectedNodes.Count > 0)
                {
                    // Multi mode requires every selected node to share the anchor's parent.
                    if (JudgeParentNode() == true)
                    {
                        MessageBox.Show("所选节点的父节点不完全一致，不可拖动！", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        TreeNode curNode;
                        // Every selected node is moved, folders included, although TransferNode
                        // ignores folders.
                        foreach (KeyValuePair<TreeNode, Color> item in selectedNodes)
                        {
                            curNode = item.Key;
                            if (curNode != null)
                            {
                                if (curNode.Parent != null)
                                {
                                    curNode.Parent.Nodes.Remove(curNode);
                                }
                                else
                                {
                                    treeFileCenter.Nodes.Remove(curNode);
                                }
                                dictNode.Nodes.Add(curNode);
                                curNode.ForeColor = Color.Red;
                                TransferNode(curNode);
                                treeFileCenter.SelectedNode = curNode;
                                dictNode.Expand();
                            }
                        }
                    }
                }
            }
        }

        private void treeFileCenter_DragEnter(object sender, DragEventArgs e)
        {
            // Only TreeNode drags are accepted, so files dragged in from outside the control get
            // no drop effect.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void treeFileCenter_DragOver(object sender, DragEventArgs e)
        {
            Point formP = treeFileCenter.PointToClient(new Point(e.X, e.Y));
            TreeNode dragNode = treeFileCenter.GetNodeAt(formP);
            TreeNode dictNode = GetDictNode(dragNode);
            // The current target folder turns blue and the previous one black. The previous colour
            // is not saved, so black replaces whatever colour it had.
            if (dictNode != null)
            {
                //已选择过目录，则将以前的节点重置
                if (_selectDictNode != null && _selectDictNode != dictNode)
                {//不重复执行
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

            //判断起始坐标是否到了最上方
            if (formP.Y + 20 > treeFileCenter.Height)
            {
                // Within 20 pixels of the bottom edge, message 277 is sent to the tree with wParam
                // 1. Near the top, compared against the control's Top plus 20, it is sent with
                // wParam 0.
                SendMessage(treeFileCenter.Handle, 277, 1, 0);
            }
            else if (formP.Y < treeFileCenter.Top + 20)
            {
                SendMessage(treeFileCenter.Handle, 277, 0, 0);
            }
        }

        private void treeFileCenter_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only left-button drags start. The dragged node is selected first because DragDrop
            // reads SelectedNode in single mode.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    treeFileCenter.SelectedNode = e.Item as TreeNode;
                }
                catch { }
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private void treeFileCenter_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the click count and the node under the cursor, which is null over empty
            // space, for the click, expand and collapse handlers that follow.
            m_MouseClicks = e.Clicks;
            currentNode = treeFileCenter.GetNodeAt(e.Location);
        }

        private void treeFileCenter_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            currentNode = e.Node;
            // A plain click replaces the whole selection with this node, restores the other nodes'
            // colours, and makes this node the Shift anchor.
            if (ModifierKeys == Keys.None)
            {
                //普通只能选择单节点
                if (selectedNodes.Count > 0)
                {
                    foreach (KeyValuePair<TreeNode, Color> item in selectedNodes)
                    {
                        TreeNode dicNode = item.Key;
                        if (dicNode != null)
                        {
                            LowlightNode(dicNode, item.Value);
                        }
                    }
                }
                selectedNodes.Clear();
                // The colour saved here is the node's colour before highlighting.
                selectedNodes.Add(currentNode, currentNode.ForeColor);//选中校将确认选中节点颜色
                firstNode = currentNode;
                if (firstNode != null)
                {
                    HighlightNode(firstNode);
                }

                isMulSelect = false;
            }
            else if ((ModifierKeys & Keys.Shift) != 0)
            {
                if (currentNode != null)
                {
                    // Shift takes precedence when Shift and Ctrl are held together.
                    shiftMultiSelectNodes(currentNode, true);
                    isMulSelect = true;
                }
            }
            else if ((ModifierKeys & Keys.Control) != 0)
            {
                if (currentNode != null)
                {
                    ctrlMultiSelectNodes(currentNode, true);
                    isMulSelect = true;
                }
            }
        }

        private void treeFileCenter_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete runs the toolbar delete on the current selection.
            if (e.KeyCode == Keys.Delete)
            {
                this.toolBtnDel_Click(null, null);
                return;
            }

            //键盘查看上一张或下一张图片
            bool browseByKeys = CommFun.GetNodeValue(m_XmlDoc, "//查看图片", "键盘上下键查看文件").Equals("是");
            // Arrow-key browsing works only when "键盘上下键查看文件" is "是". A node with children is
            // expanded; otherwise it is opened through the same single-click or double-click path
            // the mouse uses, depending on the single-click setting.
            if (!browseByKeys)
            {
                return;
            }
            if (
                    e.KeyCode == Keys.Up
                    || e.KeyCode == Keys.Down

                )
            {
                //常规的上下键处理
                if (treeFileCenter.SelectedNode != null && treeFileCenter.SelectedNode.Nodes.Count > 0)
                {
                    treeFileCenter.SelectedNode.ExpandAll();
                    return;
                }

                if (!CommFun.GetNodeValue(m_XmlDoc, "//查看图片", "单击").Equals("是"))
                {
                    treeFileCenter_DoubleClick(null, null);
                }
                else
                {
                    treeFileCenter_Click(null, null);
                }
            }
            treeFileCenter.Refresh();
            treeFileCenter.Select();
        }

        /// <summary>
        /// 创建目录节点
        /// </summary>
        /// <param name="sNodeName"></param>
        /// <param name="dictNode"></param>
        /// <returns></returns>
        private TreeNode CreateFolderNode(string sNodeName, TreeNode dictNode)
        {
            // Returns the child named sNodeName, creating a red staged folder if there is none, so
            // repeated calls with the same name reuse one node.
            TreeNode myNode = null;
            //查找结点是否已经添加过
            foreach (TreeNode node in dictNode.Nodes)
            {
                if (node.Text.Equals(sNodeName))
                {
                    myNode = node;
                    break;
                }
            }

            if (myNode == null)
            {
                myNode = new TreeNode(sNodeName);
                // The staged folder takes the FileNode of the folder around the current selection,
                // so files staged in it upload into that existing server folder. Because the
                // staged folder is red, SaveNode sends them with isOverWrite true.
                FileNode fileNode = GetDictNode(treeFileCenter.SelectedNode).Tag as FileNode;
                myNode.Tag = fileNode;
                myNode.ForeColor = Color.Red;
                myNode.StateImageKey = "folder.gif";
                if (dictNode != null)
                {
                    dictNode.Nodes.Add(myNode);
                }
                else
                {
                    treeFileCenter.Nodes.Add(myNode);
                }
            }
            return myNode;
        }
        /// <summary>
        /// 创建文件节点【递归创建根节点下所有子节点】
        /// </summary>
        /// <param name="sFolder"></param>
        /// <param name="dictNode"></param>
        private void CreateFileNodes(string sFolder, TreeNode dictNode)
        {// 创建该路径下的所有文件
            // Adds a red staged node for each file FilesIterator yields for sFolder whose
            // lower-cased extension is allowed, keeping the full path in the Tag. Any exception
            // silently ends the scan.
            try
            {
                IEnumerator allFLIter = new FilesIterator(sFolder);
                while (allFLIter.MoveNext())
                {
                    var fileInfo = (System.IO.FileInfo)allFLIter.Current;

                    string extName = fileInfo.Extension.ToLower();
                    if (!m_LstExt.Contains(extName) && !m_LstExt.Contains(m_AllFileExt))
                    {
                        continue;
                    }

                    TreeNode node = new TreeNode(fileInfo.Name);
                    node.Tag = fileInfo.FullName;     //保存文件完整路径
                    node.ForeColor = Color.Red;
                    // The icon key is the extension without its dot plus ".gif", so ".pdf" gives
                    // "pdf.gif".
                    node.StateImageKey = fileInfo.Extension.Substring(1, fileInfo.Extension.Length - 1) + ".gif";
                    if (dictNode != null)
                    {
                        dictNode.Nodes.Add(node);
                    }
                    else
                    {
                        treeFileCenter.Nodes.Add(node);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 加载本地选择的文件
        /// </summary>
        /// <param name="sFolder"></param>
        /// <param name="dictNode"></param>
        /// <returns></returns>
        private bool LoadLocalFiles(string sFolder, TreeNode dictNode)
        {
            // Stages a folder: first its files, then each subfolder as a staged folder node,
            // recursively. Every subfolder name is added to m_UnUpFolderNameList.
            if (string.IsNullOrEmpty(sFolder))
            {
                MessageBox.Show("请选择需上传文件的目录!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                //创建文件节点
                CreateFileNodes(sFolder, dictNode);

                DirectoryInfo dInfo = new DirectoryInfo(sFolder);
                //根据根目录创建结点
                DirectoryInfo[] dirChild = dInfo.GetDirectories();
                if (dirChild.Length > 0)
                {
                    for (int i = 0; i < dirChild.Length; i++)
                    {
                        string sPath = dirChild[i].FullName;
                        // Subfolders go under dictNode, and CreateFolderNode reuses an existing
                        // child with the same name.
                        TreeNode childNode = CreateFolderNode(dirChild[i].Name, dictNode);
                        //循环以该目录创建的目录节点
                        if (childNode != null)
                        {
                            m_UnUpFolderNameList.Add(dirChild[i].Name);
                            LoadLocalFiles(sPath, childNode);
                        }
                    }

                }
                if (dictNode != null)
                {
                    dictNode.Expand();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载文件失败：" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool CheckNodes(TreeNode node, string fileFullName)
        {
            // Recursive search for a leaf whose Tag text equals fileFullName. Nodes with children
            // are searched through, not compared.
            foreach (TreeNode tn in node.Nodes)
            {
                if (tn.Nodes != null && tn.Nodes.Count > 0)
                {
                    if (CheckNodes(tn, fileFullName))
                    {
                        return true;
                    }
                }
                else
                {
                    if (tn.Tag.ToString() == fileFullName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }



        private bool CheckFile(string fileFullName)
        {
            // Used to skip files that are already staged. Top-level leaves are compared directly,
            // and other top-level nodes are searched recursively.
            foreach (TreeNode node in treeFileCenter.Nodes)
            {
                if (node.Nodes == null || node.Nodes.Count == 0)
                {
                    if (node.Tag.ToString() == fileFullName)
                    {
                        return true;
                    }
                }
                else
                {
                    if (CheckNodes(node, fileFullName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemChoose_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            if (toolStripMenuItem == null)
            {
                return;
            }
            // One handler serves both menu items and tells them apart by the item's text. Anything
            // other than the file item means folder mode.
            if (!toolStripMenuItem.Text.Equals(this.menuItemChooseFile.Text))
            {//选择目录
                bool isSel = false;
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = "请选择目录：";
                if (m_GlobalVals.SelectFolder != null)
                {
                    dlg.SelectedPath = m_GlobalVals.SelectFolder;
                }

                isSel = dlg.ShowDialog() == DialogResult.OK;

                //获取父节点目录
                TreeNode dictNode = GetDictNode(treeFileCenter.SelectedNode);
                // The target folder is resolved before anything is staged. Without one, nothing is
                // staged.
                if (dictNode == null)
                {
                    MessageBox.Show("获取目录节点失败，无法继续上传。"
                        , "提示"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Information);
                    return;
                }
                this.m_SelDictNodeName = dictNode.Text;
                // Kept so btnSave_Click can reselect this folder after the upload.
                this.m_SelDictNodeID = ((FileNode)dictNode.Tag).id;
                if (isSel)
                {//从目录选择文件
                    frmSelectFiles frm = new frmSelectFiles();

                    // frmSelectFiles receives the chosen folder and the target's name, and must be
                    // confirmed before staging.
                    frm.Initialise(dlg.SelectedPath, m_SelDictNodeName);

                    isSel = frm.ShowDialog() == DialogResult.OK;
                }
                // The dialog's path is stored and written to the registry for the next start.
                m_GlobalVals.SelectFolder = dlg.SelectedPath;
                RegeditUtil.WriterFolderRegedit(m_GlobalVals.SelectFolder);
                lblInfo.Text = m_GlobalVals.SelectFolder;
                if (isSel)
                {
                    System.IO.FileInfo dinfo = new System.IO.FileInfo(m_GlobalVals.SelectFolder);
                    m_SelFolderName = dinfo.Name;//记录文件夹名称
                    //如果需要自动从文件夹获取文件到生成目录结构，需要处理
                    bool bCreateFolder = CommFun.GetNodeValue("//创建文件夹", "").Equals("是");
                    // With "创建文件夹" set to "是", a staged folder named after the chosen folder is
                    // created under the target and the files go inside it. Otherwise they go
                    // straight into the target.
                    if (bCreateFolder)
                    {
                        TreeNode selectParentNode = CreateFolderNode(Path.GetFileName(m_GlobalVals.SelectFolder), dictNode);
                        LoadLocalFiles(m_GlobalVals.SelectFolder, selectParentNode);
                    }
                    else
                    {
                        LoadLocalFiles(m_GlobalVals.SelectFolder, dictNode);
                    }
                    treeFileCenter.SelectedNode = dictNode;
                    dictNode.ExpandAll();
                }
            }
            else
            {
                TreeNode dictNode = GetDictNode(treeFileCenter.SelectedNode);
                //选择要上传的文件
                openFileDialog1.RestoreDirectory = true;
                //上次所在目录
                openFileDialog1.InitialDirectory = m_GlobalVals.SelectFolder;
                // Multi-file mode. The folder of the first file becomes the remembered folder, and
                // files already staged anywhere in the tree are skipped.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string[] fileNames = openFileDialog1.FileNames;

                    m_GlobalVals.SelectFolder = Path.GetDirectoryName(fileNames[0]);
                    //重绘目录
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        // This FileInfo is built from the bare file name and serves only to read
                        // the extension for the icon key.
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(Path.GetFileName(fileNames[i]));

                        //加载相关文件
                        TreeNode curNode = new TreeNode(Path.GetFileName(fileNames[i]));    //文件名
                        if (CheckFile(fileNames[i]))
                        {
                            continue;
                        }
                        curNode.Tag = fileNames[i];     //保存文件完整路径
                        curNode.ForeColor = Color.Red;
                        curNode.StateImageKey = fileInfo.Extension.Substring(1, fileInfo.Extension.Length - 1) + ".gif";
                        if (dictNode != null)
                        {
                            dictNode.Nodes.Add(curNode);
                        }
                        else
                        {
                            treeFileCenter.Nodes.Add(curNode);
                        }
                    }
                    if (dictNode != null)
                    {
                        dictNode.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// 选择文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectSingleFile_Click(object sender, EventArgs e)
        {
            // PerformClick passes the menu item as sender, which menuItemChoose_Click needs to
            // tell the two modes apart.
            this.menuItemChooseFile.PerformClick();
        }

        /// <summary>
        /// 选择文件夹按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            this.menuItemChooseFolder.PerformClick();
        }

        private void lblInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Picks the default source folder. The choice is saved to the config's SourcePath
                // through SaveDefaltPath, not to the registry.
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "请选择目录：";
                if (!string.IsNullOrEmpty(m_GlobalVals.SelectFolder))
                    fbd.SelectedPath = m_GlobalVals.SelectFolder;
                else if (!string.IsNullOrEmpty(lblInfo.Text))
                    fbd.SelectedPath = lblInfo.Text;

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    string filePath = fbd.SelectedPath;

                    lblInfo.Text = filePath;
                    m_GlobalVals.SelectFolder = filePath;
                    SaveDefaltPath(filePath);
                    this.Cursor = Cursors.Default;
                }
            }
            catch
            {
            }
        }

        private void cbDeleteSrcFile_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the three delete check boxes. Detaching first keeps the assignments below
            // from re-entering this handler, and the handlers are attached again at the end
            // whatever happens while saving.
            this.cbDeleteSrcFile.CheckedChanged -= new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
            this.cbGPYDelSrcFile.CheckedChanged -= new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
            this.cbScanDelSrcFile.CheckedChanged -= new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);

            bool blChecked = (sender as CheckBox).Checked;
            this.cbDeleteSrcFile.Checked = blChecked;
            this.cbGPYDelSrcFile.Checked = blChecked;
            this.cbScanDelSrcFile.Checked = blChecked;

            try
            {
                // The choice is saved as "是" or "否" in "是否删除本地源文件". The element is appended under
                // the document element when the path finds nothing.
                string sPath = Assembly.GetExecutingAssembly().Location + "\\..\\FileCenterManage.xml";

                if (File.Exists(sPath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(sPath);
                    XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(@"//FileCenterManage/是否删除本地源文件");
                    if (node != null)
                        node.InnerText = blChecked ? "是" : "否";
                    else
                    {
                        XmlElement myElement = xmlDoc.CreateElement("是否删除本地源文件");
                        myElement.InnerText = blChecked ? "是" : "否";
                        xmlDoc.DocumentElement.AppendChild(myElement);
                    }

                    xmlDoc.Save(sPath);
                }
            }
            catch
            { }

            this.cbDeleteSrcFile.CheckedChanged += new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
            this.cbGPYDelSrcFile.CheckedChanged += new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
            this.cbScanDelSrcFile.CheckedChanged += new System.EventHandler(this.cbDeleteSrcFile_CheckedChanged);
        }

        /// <summary>
        /// 根据NodeId 搜索节点
        /// </summary>
        /// <param name="sNodeID"></param>
        /// <returns></returns>
        private TreeNode SearchNodeByID(TreeNode rootNode, string sNodeID)
        {
            TreeNode pTargetNode = null;
            // Depth-first search by FileNode id. Children are searched only below nodes with a
            // FileNode Tag, so nothing under the untagged virtual root is found.
            if (rootNode.Tag is FileNode && ((FileNode)rootNode.Tag).id.Equals(sNodeID))
            {
                return rootNode;
            }

            if (rootNode.Nodes.Count > 0)
            {
                foreach (TreeNode pNode in rootNode.Nodes)
                {
                    if ((rootNode.Tag is FileNode))
                    {
                        pTargetNode = SearchNodeByID(pNode, sNodeID);
                        if (pTargetNode != null)
                        {
                            return pTargetNode;
                        }
                    }
                }
            }
            return pTargetNode;
        }

        /// <summary>
        /// 搜索树状节点
        /// </summary>
        /// <param name="treeNodeCol"></param>
        /// <param name="sNodeID"></param>
        /// <returns></returns>
        private TreeNode GetNode(TreeNodeCollection treeNodeCol, string sNodeID)
        {
            TreeNode pTargetNode = null;
            // Searches each top-level node in turn. A null or empty id returns null.
            if (treeNodeCol == null || treeNodeCol.Count == 0 || string.IsNullOrEmpty(sNodeID))
            {
                return null;
            }

            foreach (TreeNode pNode in treeNodeCol)
            {
                pTargetNode = SearchNodeByID(pNode, sNodeID);
                if (pTargetNode != null)
                {
                    break;
                }

            }
            return pTargetNode;
        }

        /// <summary>
        /// 上传文件
        /// 节点置于红色的状态下表明待上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (treeFileCenter.SelectedNode == null)
            {
                return;
            }
            // A selected red node whose parent is also red is refused with a message.
            if (treeFileCenter.SelectedNode.ForeColor == Color.Red && treeFileCenter.SelectedNode.Parent != null && treeFileCenter.SelectedNode.Parent.ForeColor == Color.Red)
            {
                MessageBox.Show("该节点的目录不存在，无法上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //确认待上传文件
            try
            {
                #region "利用节点状态判断是否上传或修改"
                TreeNode firstUploadNode = null;
                // Only checks that something is pending. SaveNode then walks every top-level node.
                GetFirstUploadNode(treeFileCenter.Nodes[0], ref firstUploadNode);
                if (firstUploadNode == null)
                {//无待上传文件
                    MessageBox.Show("请选择需要上传的文件，再执行上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion

                // The clicked button's Tag picks which tab's delete box applies: "0" for local
                // files, "1" for capture, anything else for scan. sender must be a Button with a
                // Tag.
                if ((sender as Button).Tag.ToString().Equals("0"))
                {
                    m_IsDeleteSrcFile = cbDeleteSrcFile.Checked;
                }
                else if ((sender as Button).Tag.ToString().Equals("1"))
                {
                    m_IsDeleteSrcFile = cbGPYDelSrcFile.Checked;
                }
                else
                {
                    m_IsDeleteSrcFile = cbScanDelSrcFile.Checked;
                }
                // Counters are reset for each upload run, and SaveNode increments them.
                _uploadFileCount = 0;
                _SucceededFileCount = 0;
                _ExistFileCount = 0;

                Cursor.Current = Cursors.WaitCursor;
                foreach (TreeNode tNode in this.treeFileCenter.Nodes)
                {
                    SaveNode(tNode);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("上传异常：" + ex.Message);
            }

            try
            {
                // The tree is reloaded from the server whether or not the upload threw. The folder
                // last chosen through the menu is then reselected, and the staged folder names are
                // forgotten.
                InitFileTree();
                TreeNode nodeSelect = GetNode(treeFileCenter.Nodes, m_SelDictNodeID);
                if (nodeSelect != null)
                {
                    this.treeFileCenter.SelectedNode = nodeSelect;
                    nodeSelect.ExpandAll();
                }
                m_UnUpFolderNameList.Clear();
                Cursor.Current = Cursors.Default;
                if (this.m_GlobalVals.SystemType.Equals(0))
                {
                    // Only file-center mode shows the totals.
                    MessageBox.Show(string.Format("共上传文件{0}个，成功上传{1}个，服务器实际接收{2}个文件！", _uploadFileCount, _SucceededFileCount, _ExistFileCount), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("文件上传异常：{0}", ex.Message));
            }
        }

        private System.IO.FileInfo getTempScanFileName()
        {
            string sDir = GetTempDirPath();
            // Named after the current time down to milliseconds, as the 15-digit "yyMMddHHmmssfff"
            // stamp, inside the temp directory.
            string sPath = sDir + DateTime.Now.ToString("yyMMddHHmmssfff") + ".jpg";

            return new System.IO.FileInfo(sPath);
        }

        /// <summary>
        /// 打开视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScanStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides FileControls placed directly in the panel. Any existing camera is fully
                // closed and disposed before a new one is created.
                foreach (Control ctl in this.splitContainer1.Panel2.Controls)
                {
                    if (ctl is FileControl)
                    {
                        ctl.Visible = false;
                    }
                }

                LogWriter.WriteLog(LogWriter.LogName, "打开视频...");
                this.Cursor = Cursors.WaitCursor;
                if (_frmCamera != null)
                {
                    _frmCamera.CloseCamera();
                    _frmCamera.Close();
                    _frmCamera.Dispose();
                    _frmCamera = null;
                }
                this.tcMain.Visible = false;
                _frmCamera = new FormCamera();
                // TopLevel must be false before Parent is set, because WinForms refuses to add a
                // top-level form to a control. The form then fills Panel2 in place of the hidden
                // tab control.
                _frmCamera.TopLevel = false;
                _frmCamera.Parent = this.splitContainer1.Panel2;
                _frmCamera.Dock = DockStyle.Fill;
                _frmCamera.Visible = true;

                _frmCamera.TopLevel = false;
                _frmCamera.FormBorderStyle = FormBorderStyle.None;
                LogWriter.WriteLog(LogWriter.LogName, "StartPreview...");
                _frmCamera.StartPreview();
                LogWriter.WriteLog(LogWriter.LogName, "Show...");
                _frmCamera.Show();
                LogWriter.WriteLog(LogWriter.LogName, "done...");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// 关闭视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScanStop_Click(object sender, EventArgs e)
        {
            // The camera form is hidden but kept, and btnSnap_Click treats a hidden form as
            // stopped.
            if (_frmCamera != null)
            {
                this.Cursor = Cursors.WaitCursor;
                _frmCamera.CloseCamera();
                _frmCamera.Visible = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 抓拍获取图片信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSnap_Click(object sender, EventArgs e)
        {
            if (_frmCamera == null || !_frmCamera.Visible)
            {
                MessageBox.Show("请打开视频。"
                    , "提示"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Information);
                return;
            }

            try
            {
                //获取缓存，用于缓存剪切的结果
                System.IO.FileInfo fileInfo = getTempScanFileName();
                // The snapshot is written to a fresh temp file. If no file appears, nothing else
                // happens.
                _frmCamera.Snap(fileInfo.FullName);
                if (!fileInfo.Exists)
                {
                    return;
                }

                string sPath = fileInfo.FullName;
                //是否启动资料剪切功能
                if (ckbCut.Checked)
                {
                    // With cropping on, frmCutPic edits the snapshot. Cancel deletes it; OK
                    // continues with the path the form returns.
                    frmCutPic frm = new frmCutPic();
                    frm.PicFile = sPath;
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        System.IO.File.Delete(fileInfo.FullName);
                        return;
                    }
                    sPath = frm.PicFile;
                }

                //压缩图片
                string sCompressPath = Path.GetDirectoryName(sPath) + "\\" + Path.GetFileNameWithoutExtension(sPath) + "_Compress" + Path.GetExtension(sPath);
                if (!CommFun.CompressImage(sPath, sCompressPath, true))
                {
                    sCompressPath = sPath;
                }

                //处理完成后作为待上传的文件显示于Tree
                //切换树状目录控件的选择节点
                TreeNode dictNode = GetDictNode(treeFileCenter.SelectedNode);
                // The result is staged as a red node under the selected folder, or at the top
                // level when there is none.
                TreeNode curNode = new TreeNode(Path.GetFileName(sCompressPath));    //文件名
                curNode.Tag = sCompressPath;     //保存文件完整路径
                curNode.ForeColor = Color.Red;
                curNode.StateImageKey = fileInfo.Extension.Substring(1, fileInfo.Extension.Length - 1) + ".gif";
                if (dictNode != null)
                {
                    dictNode.Nodes.Add(curNode);
                    dictNode.Expand();
                }
                else
                {
                    treeFileCenter.Nodes.Add(curNode);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否使用系统自带的扫描程序
        /// </summary>
        /// <returns></returns>
        private bool CheckScanByAppiontedProgram()
        {
            // True only when "扫描仪自带程序" has the attribute "是否使用" equal to "是". A missing document
            // or element gives false.
            try
            {
                //获取扫描仪自带程序设置
                XmlNode node = m_XmlDoc.SelectSingleNode(string.Format("//{0}", "扫描仪自带程序"));
                if (node == null)
                {
                    return false;
                }
                if (!(node as XmlElement).HasAttribute("是否使用"))
                {
                    return false;
                }
                if ((node as XmlElement).GetAttribute("是否使用") != "是")
                {
                    return false;
                }
                return (node as XmlElement).GetAttribute("是否使用").Equals("是");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取临时目录
        /// </summary>
        /// <returns></returns>
        private string GetTempDirPath()
        {
            // Scans and snapshots go to "图片临时目录路径" when that folder exists, otherwise to a temp
            // folder next to the assembly, created if needed. Example: "D:\Scan" becomes
            // "D:\Scan\", and with SLBH "123" the result is "D:\Scan\123\".
            string sDir = CommFun.GetNodeValue(m_XmlDoc, "//图片临时目录路径", "");
            if (!string.IsNullOrEmpty(sDir) && !sDir.EndsWith("\\"))
            {
                sDir = sDir + "\\";
            }
            if (!Directory.Exists(sDir))
            {//目录不存在，默认从当前路径temp目录
                // The same "\..\" resolution as m_ConfigPath, so this folder sits in the
                // assembly's directory.
                sDir = Assembly.GetExecutingAssembly().Location + "\\..\\temp\\";
                if (!Directory.Exists(sDir))
                {
                    Directory.CreateDirectory(sDir);
                }
            }

            if (!string.IsNullOrEmpty(m_GlobalVals.SLBH))
            {//文件中心预约单号
                sDir = sDir + m_GlobalVals.SLBH + "\\";
                if (!Directory.Exists(sDir))
                {
                    Directory.CreateDirectory(sDir);
                }
            }

            return sDir;
        }

        /// <summary>
        /// 使用外部扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScan_Click(object sender, EventArgs e)
        {
            List<string> lstPath = null;

            GxTwainHelper.TwainCore twCore = new GxTwainHelper.TwainCore();
            // When the scanner's own program is enabled, the paths it returns are staged as they
            // are. Otherwise the TWAIN form scans into the temp folder, and CopyFiles copies the
            // results there, deleting sources when the scan box is checked and skipping files
            // already in that folder.
            if (CheckScanByAppiontedProgram())
            {
                lstPath = twCore.ScanByLocalProgram();
            }
            else
            {
                string sDir = GetTempDirPath();
                twCore.DirectoryPath = sDir;
                if (!twCore.ShowForm())
                {
                    return;
                }
                lstPath = CommFun.CopyFiles(cbScanDelSrcFile.Checked, twCore.FilePathList, sDir);
            }


            TreeNode dictNode = GetDictNode(treeFileCenter.SelectedNode);
            //处理完成后作为待上传的文件显示于Tree
            foreach (string sPath in lstPath)
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(sPath);

                TreeNode curNode = new TreeNode(Path.GetFileName(sPath));    //文件名
                curNode.Tag = sPath;     //保存文件完整路径
                curNode.ForeColor = Color.Red;
                // Icon key from the extension, as in CreateFileNodes.
                curNode.StateImageKey = fileInfo.Extension.Substring(1, fileInfo.Extension.Length - 1) + ".gif";
                if (dictNode != null)
                {
                    dictNode.Nodes.Add(curNode);
                    dictNode.Expand();
                }
                else
                {
                    treeFileCenter.Nodes.Add(curNode);
                }
            }
        }

    }
}
