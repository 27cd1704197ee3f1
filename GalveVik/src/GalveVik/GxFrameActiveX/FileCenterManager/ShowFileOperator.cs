/*
 * Steps through files grouped by folder ID, opening the next or previous file in a tab and
 * selecting its node in a two-level tree. ShowNextFile and ShowPreviousFile find the current file
 * in the shared folder dictionary and ask GetNextFileNode or GetPreviousFileNode for its
 * neighbour, which can cross into an adjacent folder after a Yes/No prompt. A tab whose text
 * matches the file name is reused; otherwise the file is downloaded beside the assembly, wrapped
 * in a FileControl on a new tab, and given its own operator sharing the same dictionary, tab
 * control and tree. Set all three properties before calling either public method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Reflection;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 显示文件控件类
    /// </summary>
    public class ShowFileOperator
    {
        #region 全局变量
        /// <summary>
        /// Supplies SystemType, FileCenterUrl, CanEdit and ReadOnly for opening files, and is
        /// handed on to each FileControl and each new ShowFileOperator.
        /// </summary>
        private GlobalVals m_GlobalVals;

        /// <summary>
        /// Write-only; keeps the caller's dictionary reference, so the folder lists are shared with
        /// the caller and with every operator created for a new tab. Keys are folder IDs, and the
        /// dictionary's enumeration order is the folder order used when crossing folders.
        /// </summary>
        public Dictionary<string, List<FileNode>> dicFileInfo
        {
            set
            {
                m_dicFileInfo = value;
            }
        }

        /// <summary>
        /// Write-only; must be set before ShowNextFile or ShowPreviousFile, which add and select
        /// tabs on it.
        /// </summary>
        public TabControl tabControl
        {
            set
            {
                m_TabControl = value;
            }
        }

        /// <summary>
        /// Write-only; the methods expect a root at Nodes[0] whose children are folders and whose
        /// grandchildren are files, each tagged with a FileNode.
        /// </summary>
        public TreeView treeView
        {
            set
            {
                m_TreeView = value;
            }
        }
        #endregion

        #region 构造函数
        public ShowFileOperator(GlobalVals globalVals)
        {
            m_GlobalVals = globalVals;
        }
        #endregion

        #region 变量
        /// <summary>
        /// Starts empty, so every ParentID lookup fails and both public methods return at once
        /// until dicFileInfo is set.
        /// </summary>
        private Dictionary<string, List<FileNode>> m_dicFileInfo = new Dictionary<string, List<FileNode>>();
        private TabControl m_TabControl = null;
        private TreeView m_TreeView = null;
        #endregion

        #region 

        /// <summary>
        /// Returns a new, detached node copying the Tag and Text of the root or of the root's
        /// direct child whose FileNode id equals fileID. The loop does not break, so a later
        /// matching child overwrites an earlier one. When nothing matches, or the root has no
        /// FileNode tag, an empty node comes back rather than null. A child without a FileNode tag
        /// throws, and that exception is rethrown.
        /// </summary>
        private TreeNode GetParentNode(string fileID)
        {
            try
            {
                TreeNode tn = new TreeNode();
                //父节点
                TreeNode prentTreeNode = m_TreeView.Nodes[0];
                if (prentTreeNode.Tag == null || !(prentTreeNode.Tag is FileNode))
                {
                    return tn;
                }

                if ((prentTreeNode.Tag as FileNode).id.Equals(fileID))
                {
                    tn.Tag = prentTreeNode.Tag;
                    tn.Text = prentTreeNode.Text;
                    return tn;
                }

                foreach (TreeNode childNode in prentTreeNode.Nodes)
                {
                    if (!(childNode.Tag as FileNode).id.Equals(fileID))
                    {
                        continue;
                    }
                    tn.Tag = childNode.Tag;
                    tn.Text = childNode.Text;
                }
                return tn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike GetParentNode, returns the live node from the tree, two levels below the root:
        /// first the folder child with id parentFileID, then its child with id fileID. Returns null
        /// when either level has no match, and LocateCurrentNode then sets the selection to null.
        /// </summary>
        private TreeNode GetTreeNode(string parentFileID, string fileID)
        {
            try
            {
                TreeNode parentNode = m_TreeView.Nodes[0];
                foreach (TreeNode childParentNode in parentNode.Nodes)
                {
                    if ((childParentNode.Tag as FileNode).id.Equals(parentFileID))
                    {
                        foreach (TreeNode childNode in childParentNode.Nodes)
                        {
                            if (!(childNode.Tag as FileNode).id.Equals(fileID))
                            {
                                continue;
                            }
                            return childNode;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 定位到当前选中Node
        /// </summary>
        /// <param name="treeNode"></param>
        private void LocateCurrentNode(TreeNode treeNode)
        {
            m_TreeView.SelectedNode = treeNode;
            // Select moves focus to the tree, and Refresh repaints it right away.
            m_TreeView.Select();
            m_TreeView.Refresh();
        }

        /// <summary>
        /// Syncs the tree with a tab that is already open by selecting the WriteTreeNode of the
        /// first FileControl on the page; a page without a FileControl leaves the selection
        /// unchanged.
        /// </summary>
        private void LocateCurrentNode(TabPage tabCurPage)
        {
            foreach (Control ctrl in tabCurPage.Controls)
            {
                if (!(ctrl is FileControl))
                {
                    continue;
                }
                m_TreeView.SelectedNode = (ctrl as FileControl).WriteTreeNode;
                m_TreeView.Select();
                m_TreeView.Refresh();
                break;
            }
        }

        /// <summary>
        /// 下载图片文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string DownloadImageFile(string url, string fileName)
        {
            WebClient webClient = new WebClient();
            // Only this URI's host is used, to build the Referer header below.
            Uri uri = new Uri("http://www.proxy4free.com/page9.html");
            try
            {
                // Location is the assembly's file path, so the .. step drops the file name: for
                // C:\app\X.dll the folder resolves to C:\app\temp.
                string tempDir = Assembly.GetExecutingAssembly().Location + "\\..\\temp";
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }
                string tempFile = tempDir + @"\" + fileName;
                // The resolved target must start with the temp folder plus a separator. A fileName
                // such as ..\a.jpg resolves outside it, is logged, and yields null before anything
                // is deleted or downloaded.
                string fullTempDir = Path.GetFullPath(tempDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!Path.GetFullPath(tempFile).StartsWith(fullTempDir, StringComparison.OrdinalIgnoreCase))
                {
                    LogWriter.WriteLog(LogWriter.LogName, string.Format("文件名无效：{0}", fileName));
                    return null;
                }
                // An older copy with the same name is removed first, so the tab opens the fresh
                // download.
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }

                webClient.Headers[HttpRequestHeader.Referer] = "http://" + uri.Host + "/";
                // Uses the system proxy with the current Windows user's credentials.
                webClient.Proxy = WebRequest.DefaultWebProxy;
                webClient.Proxy.Credentials = CredentialCache.DefaultCredentials;
                webClient.Headers[HttpRequestHeader.CacheControl] = "No-Transform";
                webClient.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                webClient.DownloadFile(url, tempFile);
                return tempFile;
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad URL, a network error or a locked file, is logged and
                // returns null, which both callers treat as nothing to open.
                LogWriter.WriteLog(LogWriter.LogName, string.Format("下载文件异常：{0}", ex.Message));
                return null;
            }
            finally
            {
                webClient.Dispose();
            }
        }

        /// <summary>
        /// 获取当前显示的tabpage，如果选中的文件已经显示了就获取到
        /// </summary>
        /// <param name="currentFileName"></param>
        /// <returns></returns>
        private TabPage GetCurrentTabPage(string currentFileName)
        {
            // Matches tab text exactly and case-sensitively. New tabs are titled with
            // Path.GetFileName of the downloaded path, which equals FileNode.name when the name
            // has no directory part, so reopening that file finds its tab.
            TabPage tpFile = null;
            foreach (TabPage tpItem in m_TabControl.TabPages)
            {
                if (!tpItem.Text.Equals(currentFileName))
                {
                    continue;
                }
                tpFile = tpItem;
                break;
            }
            return tpFile;
        }

        /// <summary>
        /// 获取下一个文件节点
        /// </summary>
        /// <param name="iCurIndex"></param>
        /// <param name="sCurParentID"></param>
        /// <param name="lstCurFile"></param>
        /// <returns></returns>
        private FileNode GetNextFileNode(int iCurIndex, string sCurParentID, List<FileNode> lstCurFile)
        {
            // Inside the folder it returns the following entry. At the folder's end it asks the
            // user and returns null on No. On Yes it walks the keys: listFile first takes the
            // first folder's list, then is replaced by the list of the key right after
            // sCurParentID. With keys A, B, C, going forward from A gives B's first file, while C
            // has no later key and wraps to A's first file. An empty target list throws, which is
            // caught and returns null.
            try
            {
                //同一文件夹内，获取下一个文件
                if (iCurIndex < lstCurFile.Count - 1)
                {
                    return lstCurFile[iCurIndex + 1];
                }

                bool isNextFolder = MessageBox.Show("该文件是当前文件夹最后一张，是否跳转下一个文件夹？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes;
                if (!isNextFolder)
                {
                    return null;
                }

                List<FileNode> listFile = null;
                bool bFoundCurrent = false;
                int i = 0;
                foreach (string key in m_dicFileInfo.Keys)
                {
                    if (i == 0)
                    {
                        m_dicFileInfo.TryGetValue(key, out listFile);
                    }

                    if (key.Equals(sCurParentID))
                    {
                        bFoundCurrent = true;
                        continue;
                    }

                    if (bFoundCurrent)
                    {
                        m_dicFileInfo.TryGetValue(key, out listFile);
                        break;
                    }

                    i++;
                }
                //下一文件夹内第一个文件节点
                return listFile[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取上一个文件节点
        /// </summary>
        /// <param name="iCurIndex"></param>
        /// <param name="sCurParentID"></param>
        /// <param name="lstCurFile"></param>
        /// <returns></returns>
        private FileNode GetPreviousFileNode(int iCurIndex, string sCurParentID, List<FileNode> lstCurFile)
        {
            // Returns the preceding entry inside the folder; at index 0 it asks the user and
            // returns null on No. The first loop counts the keys before sCurParentID, and the
            // second fetches the folder one position earlier, wrapping from the first folder to
            // the last. With keys A, B, C, going back from B gives A's last file and from A gives
            // C's last file. An ID missing from the keys also counts up to Count and so selects
            // the last folder.
            try
            {
                //如果是当前文件夹第一个文件，跳转到上一个文件夹的最后一个文件
                if (iCurIndex > 0)
                {
                    return lstCurFile[iCurIndex - 1];
                }
                bool isPrevFolder = MessageBox.Show("该文件是当前文件夹第一张，是否跳转上一个文件夹？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes;
                if (!isPrevFolder)
                {
                    return null;
                }
                int iCurCateIndex = 0;
                bool bFoundCurrent = false;

                foreach (string key in m_dicFileInfo.Keys)
                {
                    bFoundCurrent = key.Equals(sCurParentID);
                    if (bFoundCurrent)
                    {
                        break;
                    }
                    iCurCateIndex++;
                }
                //上一个文件夹
                int iPrevFolderIndex = iCurCateIndex == 0 ? m_dicFileInfo.Count - 1 : iCurCateIndex - 1;

                List<FileNode> listFile = null;
                iCurCateIndex = 0;
                foreach (string key in m_dicFileInfo.Keys)
                {
                    if (iCurCateIndex.Equals(iPrevFolderIndex))
                    {
                        m_dicFileInfo.TryGetValue(key, out listFile);
                        break;
                    }
                    iCurCateIndex++;
                }
                //上一文件夹下最后一个文件节点
                return listFile[listFile.Count - 1];
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 业务函数

        /// <summary>
        /// 获取下一个文件
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="currentFileName"></param>
        public void ShowNextFile(string ParentID, string currentFileName)
        {
            try
            {
                List<FileNode> listCurFolderFile = null;
                // An unknown folder ID does nothing.
                if (!m_dicFileInfo.TryGetValue(ParentID, out listCurFolderFile))
                {
                    return;
                }
                // Matches by name. If no file is named currentFileName, fileNode is null and the
                // next dereference throws out of this method.
                FileNode fileNode = listCurFolderFile.Find(delegate(FileNode p) { return p.name.Equals(currentFileName); });
                int iCurIndex = listCurFolderFile.IndexOf(fileNode);
                // Folder crossing uses the file's own parentId, not the ParentID argument.
                FileNode nextFileNode = GetNextFileNode(iCurIndex, fileNode.parentId, listCurFolderFile);
                if (nextFileNode == null)
                {
                    return;
                }
                TabPage tpFile = GetCurrentTabPage(nextFileNode.name);
                // A tab that is already open is reused instead of downloading again.
                if (tpFile != null)
                {
                    m_TabControl.SelectedTab = tpFile;
                    LocateCurrentNode(tpFile);
                    return;
                }

                //开启新Tab页
                TreeNode newTreeNode = new TreeNode();
                newTreeNode.Tag = nextFileNode;
                string tempFile = string.Empty;
                //从文件节点上面获取文件地址
                if (m_GlobalVals.SystemType == 0)
                {
                    tempFile = DownloadImageFile(FileCenterUtil.GetDownloadUrl(m_GlobalVals.FileCenterUrl, nextFileNode.id), nextFileNode.name);
                }
                else
                {
                    tempFile = DownloadImageFile(FileCenterUtil.GetDownloadUrlEx(m_GlobalVals.FileCenterUrl, nextFileNode.id), nextFileNode.name);
                }
                // Null or empty means the download failed or the name was rejected, so nothing is
                // opened.
                if (string.IsNullOrEmpty(tempFile))
                {
                    return;
                }
                FileControl fileItem = FileOpen.FileControl(tempFile, m_GlobalVals.CanEdit, m_GlobalVals.ReadOnly);
                if (fileItem == null)
                {
                    return;
                }

                fileItem.globalVals = m_GlobalVals;
                try
                {
                    // The tab title is the downloaded file's name, which GetCurrentTabPage matches
                    // later.
                    m_TabControl.TabPages.Add(Path.GetFileName(tempFile));
                    //以文件名称为标签名称，检查是否有标签有相同文件
                    m_TabControl.TabPages[m_TabControl.TabPages.Count - 1].Controls.Add(fileItem);
                    m_TabControl.SelectedIndex = m_TabControl.TabPages.Count - 1;//设置选中状态
                    // Each FileControl gets its own operator sharing this dictionary, tab control
                    // and tree, so navigating from the new tab continues the same sequence.
                    ShowFileOperator sfo = new ShowFileOperator(m_GlobalVals);
                    sfo.dicFileInfo = m_dicFileInfo;
                    sfo.tabControl = m_TabControl;
                    sfo.treeView = m_TreeView;
                    fileItem.ShowFileOperator = sfo;
                    fileItem.Dock = DockStyle.Fill;
                    fileItem.FilePath = tempFile;
                    // ReadTreeNode is a fresh node carrying only the FileNode, ParentTreeNode is a
                    // detached copy from GetParentNode, and WriteTreeNode is the live tree node,
                    // which may be null.
                    fileItem.ReadTreeNode = newTreeNode;
                    TreeNode parentTreeNode = GetParentNode(nextFileNode.parentId);
                    fileItem.ParentTreeNode = parentTreeNode;
                    TreeNode writeTreeNode = GetTreeNode(nextFileNode.parentId, nextFileNode.id);
                    fileItem.WriteTreeNode = writeTreeNode;
                    // Called only after every property is set; the tree selection follows once the
                    // file is shown.
                    fileItem.OpenFile();
                    LocateCurrentNode(writeTreeNode);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// 获取上一个文件
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="currentFileName"></param>
        public void ShowPreviousFile(string ParentID, string currentFileName)
        {
            // Same flow as ShowNextFile but steps back through GetPreviousFileNode.
            try
            {
                List<FileNode> listCurFolderFile = null;
                if (!m_dicFileInfo.TryGetValue(ParentID, out listCurFolderFile))
                {
                    return;
                }
                FileNode fileNode = listCurFolderFile.Find(delegate(FileNode p) { return p.name.Equals(currentFileName); });
                int iCurIndex = listCurFolderFile.IndexOf(fileNode);
                // At the first file of the first folder, answering Yes wraps to the last folder's
                // last file.
                FileNode prevFileNode = GetPreviousFileNode(iCurIndex, fileNode.parentId, listCurFolderFile);
                if (prevFileNode == null)
                {
                    return;
                }
                // Open tabs are reused here as well.
                TabPage tpFile = GetCurrentTabPage(prevFileNode.name);
                if (tpFile != null)
                {
                    m_TabControl.SelectedTab = tpFile;
                    LocateCurrentNode(tpFile);
                    return;
                }
                //开启新Tab页
                TreeNode newTreeNode = new TreeNode();
                newTreeNode.Tag = prevFileNode;
                string tempFile = string.Empty;
                //从文件节点上面获取文件地址
                if (m_GlobalVals.SystemType == 0)
                {
                    tempFile = DownloadImageFile(FileCenterUtil.GetDownloadUrl(m_GlobalVals.FileCenterUrl, prevFileNode.id), prevFileNode.name);
                }
                else
                {
                    tempFile = DownloadImageFile(FileCenterUtil.GetDownloadUrlEx(m_GlobalVals.FileCenterUrl, prevFileNode.id), prevFileNode.name);
                }
                if (string.IsNullOrEmpty(tempFile))
                {
                    return;
                }
                FileControl fileItem = FileOpen.FileControl(tempFile, m_GlobalVals.CanEdit, m_GlobalVals.ReadOnly);
                if (fileItem == null)
                {
                    return;
                }

                fileItem.globalVals = m_GlobalVals;
                try
                {
                    m_TabControl.TabPages.Add(Path.GetFileName(tempFile));
                    //以文件名称为标签名称，检查是否有标签有相同文件
                    m_TabControl.TabPages[m_TabControl.TabPages.Count - 1].Controls.Add(fileItem);
                    m_TabControl.SelectedIndex = m_TabControl.TabPages.Count - 1;//设置选中状态
                    ShowFileOperator sfo = new ShowFileOperator(m_GlobalVals);
                    sfo.dicFileInfo = m_dicFileInfo;
                    sfo.tabControl = m_TabControl;
                    sfo.treeView = m_TreeView;
                    fileItem.ShowFileOperator = sfo;
                    fileItem.Dock = DockStyle.Fill;
                    fileItem.FilePath = tempFile;
                    fileItem.ReadTreeNode = newTreeNode;
                    TreeNode parentTreeNode = GetParentNode(prevFileNode.parentId);
                    fileItem.ParentTreeNode = parentTreeNode;
                    TreeNode writeTreeNode = GetTreeNode(prevFileNode.parentId, prevFileNode.id);
                    fileItem.WriteTreeNode = writeTreeNode;
                    fileItem.OpenFile();
                    LocateCurrentNode(writeTreeNode);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
