/*
 * Dialog that shows, read-only, the files and subfolders of a local folder that are about to be
 * added under a named node, and closes with OK or Cancel through its buttons' DialogResult. The
 * caller creates the form, calls Initialise with the folder and node name, then shows it.
 * Initialise makes the root folder node, and LoadLocalFilesEx walks the folder recursively:
 * CreateFileNodes adds each folder's files, then each subfolder gets a node from CreateFolderNode
 * and is walked in turn. Errors are swallowed at each level, so a partly read folder still shows
 * what was loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    public class frmSelectFiles : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Folder nodes use the "folder.gif" key and file nodes a key built from their extension,
        /// both looked up in imageList.
        /// </summary>
        private MultiSelectTreeView treeFiles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btSure;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TextBox tbNodeName;
        private System.Windows.Forms.ImageList imageList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmSelectFiles()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 初始化窗口相关参数
        /// </summary>
        /// <param name="sFolder">父目录</param>
        /// <param name="sNodeName">节点名称</param>
        /// <returns></returns>
        public bool Initialise(string sFolder, string sNodeName)
        {
            bool bResult = false;
            try
            {
                tbNodeName.Text = sNodeName;
                // The root has no parent, so it goes straight into treeFiles. It is created before
                // the folder is read, so a failed load still leaves this root in the tree; an empty
                // path throws here and leaves no root.
                TreeNode rootNode = CreateFolderNode(new DirectoryInfo(sFolder).Name, null);
                // The result covers the top-level walk only: a subfolder that fails returns false
                // to its caller, which ignores it.
                bResult = LoadLocalFilesEx(sFolder, rootNode);
            }
            catch { }

            return bResult;
        }

        /// <summary>
        /// 将本地文件信息加载到树形列表中
        /// </summary>
        /// <param name="sFolder">本地文件夹目录</param>
        /// <param name="tNode">树节点</param>
        /// <returns>bool True:成功 False:失败</returns>
        private bool LoadLocalFilesEx(string sFolder, TreeNode tNode)
        {
            if (string.IsNullOrEmpty(sFolder))
            {
                return false;
            }

            try
            {
                //文件信息加载到树形列表中
                CreateFileNodes(sFolder, tNode);

                //迭代加载子目录
                DirectoryInfo dirInfo = new DirectoryInfo(sFolder);
                // Files are added before subfolders, so under each folder node its files come
                // first, then its folders in the order GetDirectories returns them. If listing
                // subfolders throws, the catch returns false, but the file nodes already added
                // stay in the tree.
                DirectoryInfo[] dirs = dirInfo.GetDirectories();
                if (dirs.Length != 0)
                {
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        string sChildFolder = dirs[i].FullName;
                        //树节点--目录
                        TreeNode trFolder = CreateFolderNode(dirs[i].Name, tNode);
                        if (trFolder != null)
                        {
                            // The child call's result is dropped and it catches its own errors, so
                            // one unreadable subfolder keeps whatever nodes were read and the loop
                            // moves on to its siblings.
                            LoadLocalFilesEx(sChildFolder, trFolder);
                        }
                    }
                }

                // Expanding after the children are added shows the subtree open when the dialog
                // appears.
                if (tNode != null)
                {
                    //刷新展开树节点
                    tNode.Expand();
                }
                return true;
            }
            catch { return false; }
        }

        #region 节点相关的操作

        /// <summary>
        /// 创建树节点--目录
        /// </summary>
        /// <param name="sNodeName">树节点名</param>
        /// <param name="tRootNode">树节点指针</param>
        /// <returns>TreeNode</returns>
        private TreeNode CreateFolderNode(string sNodeName, TreeNode tRootNode)
        {
            TreeNode treeNode = null;
            try
            {
                //是否有子节点，如果当前的节点名已经存在，则说明已经有了，不再创建新的节点，不然将产生同名的节点
                if (tRootNode != null)
                {
                    // Reusing a child whose text matches exactly (case-sensitive) stops a repeated
                    // walk from creating duplicate folder nodes; any child with the same text,
                    // file or folder, is reused.
                    foreach (TreeNode tNode in tRootNode.Nodes)
                    {
                        if (tNode.Text.Equals(sNodeName))
                        {
                            treeNode = tNode;
                            break;
                        }
                    }
                }

                //父节点不存在，或者当前节点不存在，则创建新的节点
                if (treeNode == null)
                {
                    treeNode = new TreeNode(sNodeName);
                    treeNode.ImageKey = treeNode.SelectedImageKey = "folder.gif";
                    if (tRootNode != null)
                    {
                        tRootNode.Nodes.Add(treeNode);
                    }
                    else
                    {
                        // Only a null parent puts a node at the top level, as Initialise does for
                        // the root.
                        treeFiles.Nodes.Add(treeNode);
                    }
                }
            }
            catch { }
            return treeNode;
        }

        /// <summary>
        /// 创建树节点--文件
        /// </summary>
        /// <param name="sFolder">文件夹全路径</param>
        /// <param name="tRootNode">树节点指针</param>
        private void CreateFileNodes(string sFolder, TreeNode tRootNode)
        {
            try
            {
                System.Collections.IEnumerator it = new FilesIterator(sFolder);

                while (it.MoveNext())
                {
                    FileInfo fInfo = (FileInfo)it.Current;
                    string sFileExt = fInfo.Extension.ToLower();
                    // Files ending in .db or .tmp (in any case) and files with no extension are
                    // skipped; the empty-extension test also keeps the Substring below from
                    // running on an empty string.
                    if (sFileExt.Equals(".db") || sFileExt.Equals(".tmp") || string.IsNullOrEmpty(fInfo.Extension))
                    {
                        continue;
                    }

                    TreeNode treeNode = new TreeNode(fInfo.Name);
                    // The key is the extension without its dot plus ".gif": "plan.pdf" gives
                    // "pdf.gif". The extension is taken as written, not lowercased.
                    treeNode.ImageKey = treeNode.SelectedImageKey = fInfo.Extension.Substring(1, fInfo.Extension.Length - 1) + ".gif";
                    if (tRootNode != null)
                    {
                        tRootNode.Nodes.Add(treeNode);
                    }
                    else
                    {
                        treeFiles.Nodes.Add(treeNode);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 窗体相关事件
        /// <summary>
        /// 屏蔽任何键输入
        /// </summary>
        private void tbNodeName_KeyDown(object sender, KeyEventArgs e)
        {
            // Key events are marked handled, so keystrokes do nothing here, on top of ReadOnly
            // being set in InitializeComponent.
            e.Handled = true;
        }

        private void tbNodeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectFiles));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btSure = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbNodeName = new System.Windows.Forms.TextBox();
            this.treeFiles = new GalveVik.GxFrameActiveX.FileCenterManager.MultiSelectTreeView();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder.gif");
            this.imageList.Images.SetKeyName(1, "txt.gif");
            this.imageList.Images.SetKeyName(2, "bmp.gif");
            this.imageList.Images.SetKeyName(3, "png.gif");
            this.imageList.Images.SetKeyName(4, "xls.gif");
            this.imageList.Images.SetKeyName(5, "zip.gif");
            this.imageList.Images.SetKeyName(6, "audio.gif");
            this.imageList.Images.SetKeyName(7, "ceb.gif");
            this.imageList.Images.SetKeyName(8, "doc.gif");
            this.imageList.Images.SetKeyName(9, "exe.gif");
            this.imageList.Images.SetKeyName(10, "gif.gif");
            this.imageList.Images.SetKeyName(11, "htm.gif");
            this.imageList.Images.SetKeyName(12, "jpg.gif");
            this.imageList.Images.SetKeyName(13, "mdb.gif");
            this.imageList.Images.SetKeyName(14, "pdf.gif");
            this.imageList.Images.SetKeyName(15, "ppt.gif");
            this.imageList.Images.SetKeyName(16, "rmvb.gif");
            this.imageList.Images.SetKeyName(17, "swf.gif");
            this.imageList.Images.SetKeyName(18, "video.gif");
            this.imageList.Images.SetKeyName(19, "dll.gif");
            this.imageList.Images.SetKeyName(20, "xml.gif");
            this.imageList.Images.SetKeyName(21, "unknow.gif");
            this.imageList.Images.SetKeyName(22, "space1212121212.gif");
            this.imageList.Images.SetKeyName(23, "space存储.gif");
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "即将增加如下文件或文件夹到节点：";
            // 
            // btSure
            // 
            this.btSure.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSure.Location = new System.Drawing.Point(195, 325);
            this.btSure.Name = "btSure";
            this.btSure.Size = new System.Drawing.Size(75, 21);
            this.btSure.TabIndex = 5;
            this.btSure.Text = "确定(&O)";
            this.btSure.UseVisualStyleBackColor = true;
            //
            // btCancel
            //
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(276, 325);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 21);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "取消(&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // tbNodeName
            // 
            this.tbNodeName.Location = new System.Drawing.Point(216, 16);
            this.tbNodeName.Name = "tbNodeName";
            this.tbNodeName.ReadOnly = true;
            this.tbNodeName.Size = new System.Drawing.Size(135, 21);
            this.tbNodeName.TabIndex = 7;
            this.tbNodeName.TabStop = false;
            this.tbNodeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNodeName_KeyDown);
            this.tbNodeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNodeName_KeyPress);
            //
            // treeFiles
            //
            this.treeFiles.HideSelection = false;
            this.treeFiles.IsMulSelect = false;
            this.treeFiles.ItemHeight = 18;
            this.treeFiles.Location = new System.Drawing.Point(12, 44);
            this.treeFiles.Name = "treeFiles";
            this.treeFiles.Size = new System.Drawing.Size(339, 273);
            this.treeFiles.ImageKey = "unknow.gif";
            this.treeFiles.ImageList = this.imageList;
            this.treeFiles.SelectedImageKey = "unknow.gif";
            this.treeFiles.TabIndex = 3;
            // 
            // frmSelectFiles
            // 
            this.AcceptButton = this.btSure;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(364, 358);
            this.Controls.Add(this.tbNodeName);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSure);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectFiles";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择文件内容确认";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
