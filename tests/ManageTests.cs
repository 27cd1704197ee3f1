/*
 * Covers renaming, the tree's context menu, rights from the options JSON, the two download paths
 * and upload filtering by file type, each against a FileCenterServer. Local source files are
 * written into fresh temp folders, so same-named files never collide. Texts and Names flatten the
 * tree and the server listing into the same comma-joined form, so both sides are compared with one
 * expected string. Dialogs are answered by UI.Dialogs callbacks, and Owner reaches through Mono's
 * dialog form to the FileDialog or FolderBrowserDialog behind it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FileCenterManager;
using GalveVik.GxFrameActiveX.FileCenterManager;
using Xunit;

public class ManageTests
{
    const string Root = FileCenterServer.RootId;

    /// <summary>
    /// Makes a new, empty temp directory named from a GUID and holding a space, so every call
    /// returns a folder no other call shares.
    /// </summary>
    static string Folder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "mt " + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // A local file: a small JPEG, or a line of text for .txt.
    static string Local(string name)
    {
        // Each file goes into its own new folder, so the same name can be asked for many times.
        string path = Path.Combine(Folder(), name);
        if (name.EndsWith(".txt"))
            File.WriteAllText(path, "text");
        else
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(40, 30))
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
        return path;
    }

    /// <summary>
    /// Joins the texts of the node's direct children with commas, in tree order, without
    /// descending; a leaf gives an empty string.
    /// </summary>
    static string Texts(TreeNode node)
    {
        List<string> texts = new List<string>();
        foreach (TreeNode n in node.Nodes)
            texts.Add(n.Text);
        return string.Join(",", texts);
    }

    /// <summary>
    /// Uses the same comma-joined format as Texts, so the server listing and the tree can be
    /// checked against one expected string.
    /// </summary>
    static string Names(FileCenterServer server, string nid)
    {
        return string.Join(",", server.Names(nid));
    }

    // Mono's common dialogs are a modal DialogForm whose "owner" is the dialog object.
    static T Owner<T>(Form form)
    {
        // Any other form gives default, which is null for the dialog types used, so callers test
        // for null and skip.
        return form.GetType().Name == "DialogForm" ? UI.Field<T>(form, "owner") : default(T);
    }

    [Fact]
    public void BatchRenameNumbersEveryFileByTheChosenScheme()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string drawings = server.NewFolder(Root, "图纸");
            string photos = server.NewFolder(Root, "照片");
            server.Upload(drawings, Local("p.jpg"));
            server.Upload(drawings, Local("q.png"));
            server.Upload(photos, Local("r.jpg"));
            server.Upload(Root, Local("top.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, Root));
            TreeNode root = ctl.treeFileCenter.Nodes[0];

            // scheme, then the names in 图纸, in 照片 and in the root
            string[][] schemes = {
                new[] { "rbOne", "0001.jpg,0002.png", "0003.jpg", "图纸,照片,0004.jpg" },
                new[] { "rbTwo", "B0001.jpg,B0002.png", "C0001.jpg", "图纸,照片,A0001.jpg" },
                new[] { "rbThree", "图纸1.jpg,图纸2.png", "照片1.jpg", "图纸,照片,根目录1.jpg" } };
            // The schemes rename the same tree in turn, so only the numbering pattern is compared.
            // rbOne counts across all files, giving 0001 and 0002 in 图纸, 0003 in 照片 and 0004 at
            // the root. rbTwo counts from 0001 in each folder behind a letter: A for the root, B
            // for 图纸 and C for 照片. rbThree uses the folder's name and counts from 1, with 根目录 for
            // the root. Extensions are kept, and folders are never renamed.
            foreach (string[] s in schemes)
            {
                // The callback ticks the scheme's radio button on the rename form and returns true
                // to confirm it.
                using (new UI.Dialogs(form => { UI.Field<RadioButton>(form, s[0]).Checked = true; return true; }))
                    UI.Call(ctl, "toolBtnRename_Click", null, EventArgs.Empty);
                Assert.Equal(s[1] + "|" + s[2] + "|" + s[3], Names(server, drawings) + "|" + Names(server, photos) + "|" + Names(server, Root));
                // The tree nodes carry the new names too, with no refresh in between.
                Assert.Equal(s[1] + "|" + s[2] + "|" + s[3], Texts(root.Nodes[0]) + "|" + Texts(root.Nodes[1]) + "|" + Texts(root));
            }
            ctl.FindForm().Close();
        }
    }

    // Answers frmRenameSingle with the name typed in; other dialogs get OK.
    static UI.Dialogs Rename(string name)
    {
        // The Dialogs object is handed back, so the caller's using block decides how long these
        // answers apply.
        return new UI.Dialogs(form =>
        {
            if (!(form is frmRenameSingle))
                return true;
            UI.Field<TextBox>(form, "tbName").Text = name;
            UI.Field<Button>(form, "btSure").PerformClick();
            return false;
        });
    }

    [Fact]
    public void TreeMenuRenamesPreviewsAndDeletesTheRightClickedFile()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(Root, "图纸");
            server.Upload(folder, Local("a.jpg"));
            server.Upload(folder, Local("c.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, Root));
            // a.jpg is opened first, so the menu actions below must act on the right-clicked c.jpg
            // and not on the open file.
            UI.Click(ctl, UI.Find(ctl.treeFileCenter.Nodes, "a.jpg"));
            TreeNode node = UI.Find(ctl.treeFileCenter.Nodes, "c.jpg");
            UI.RightClick(ctl, node);

            using (UI.Dialogs dialogs = Rename("d"))
            {
                UI.Call(ctl, "tmiRename_Click", null, EventArgs.Empty);
                Assert.Equal("重命名完成。", dialogs.Messages[0]);
            }
            Assert.Equal("a.jpg,d.jpg", Names(server, folder));
            // The existing tree node is renamed in place, so the reference taken before the rename
            // sees "d.jpg" and the extension is kept.
            Assert.Equal("d.jpg", node.Text);

            // the file opens under its new name
            UI.Call(ctl, "tmiPreview_Click", null, EventArgs.Empty);
            // Preview opens the file under its new name.
            Assert.Equal("d.jpg", UI.Field<TabControl>(ctl, "tcMain").SelectedTab.Text);
            using (UI.Dialogs dialogs = new UI.Dialogs(form => true))
            {
                UI.Call(ctl, "tmiDelete_Click", null, EventArgs.Empty);
                // The confirmation names the file, and answering true deletes it from the server.
                Assert.Equal(new[] { "确定删除文件【d.jpg】？" }, dialogs.Messages);
            }
            Assert.Equal("a.jpg", Names(server, folder));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void ArchiveRenameNamesTheFileAndItsOpenTab()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(Root, "卷宗");
            server.Upload(folder, Local("docs3.jpg"));
            // The model name "ProjA" routes loading and renaming through the archive requests;
            // CanEdit 1 turns on the editable view.
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL8(server.Url, Root, "ProjA", "{\"CanRename\":1,\"CanEdit\":1}"));
            TreeNode node = UI.Find(ctl.treeFileCenter.Nodes, "docs3.jpg");
            ctl.treeFileCenter.SelectedNode = node;

            using (Rename("st1ren"))
                UI.Call(ctl, "toolBtnRename_Click", null, EventArgs.Empty);
            Assert.Equal("st1ren.jpg", Names(server, folder));
            // The FileNode in the Tag is updated along with the server, and so is the caption of
            // the tab already open for this file.
            Assert.Equal("st1ren.jpg", ((FileNode)node.Tag).name);
            Assert.Equal("st1ren.jpg", UI.Field<TabControl>(ctl, "tcMain").SelectedTab.Text);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void AnEditableViewHidesWhatTheHostDisallows()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            // Rights missing from the JSON count as disallowed: NewFolder, Delete and Download are
            // absent here, so those items are hidden.
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL7(server.Url, Root, "", "{\"CanEdit\":1,\"CanRefresh\":1,\"CanRename\":1,\"CanPrint\":1,\"CanLocalFile\":1}"));
            string[] shown = { "toolBtnRefresh", "toolBtnRename", "toolBtnPrint", "tmiRename" };
            foreach (string item in new[] { "toolBtnRefresh", "toolBtnNewFolder", "toolBtnDelete", "toolBtnRename", "toolBtnDownload", "toolBtnPrint", "tmiDelete", "tmiRename" })
                Assert.True(UI.Field<ToolStripItem>(ctl, item).Available == Array.IndexOf(shown, item) >= 0, item);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void DownloadWritesTheSelectedFolderWithItsSubfoldersToTheChosenFolder()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(Root, "图纸");
            string sub = server.NewFolder(folder, "细节");
            string a = Local("a.jpg");
            server.Upload(folder, a);
            server.Upload(sub, Local("b.jpg"));
            server.Upload(Root, Local("top.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, Root));
            TreeNode node = UI.Find(ctl.treeFileCenter.Nodes, "图纸");
            // The handler is called directly with a left click on 图纸, which makes that folder the
            // download source.
            UI.Call(ctl, "treeFileCenter_NodeMouseClick", ctl.treeFileCenter, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            string dir = Folder();

            // OK also on "open the folder?"
            using (UI.Dialogs dialogs = new UI.Dialogs(form =>
            {
                // Message boxes give null here, so only the folder browser gets the target path,
                // and every form is answered true.
                FolderBrowserDialog fbd = Owner<FolderBrowserDialog>(form);
                if (fbd != null)
                    fbd.SelectedPath = dir;
                return true;
            }))
            {
                UI.Call(ctl, "toolBtnDownload_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "下载完成，是否打开文件夹？" }, dialogs.Messages);
            }
            // The chosen folder is the one opened after the download finishes.
            Assert.Equal(new[] { dir }, UI.Opened(1));
            // The downloaded file matches the uploaded bytes, under a folder named after the
            // selected one.
            Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(dir, "图纸", "a.jpg")));
            Assert.True(File.Exists(Path.Combine(dir, "图纸", "细节", "b.jpg")));
            // top.jpg lies outside the selected folder, so it is not written.
            Assert.False(File.Exists(Path.Combine(dir, "top.jpg")));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void DownloadFormWritesOnlyTheCheckedFiles()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("批量下载重新弹出窗体选择需要下载的文件", null, "是"))
        {
            string folder = server.NewFolder(Root, "图纸");
            string sub = server.NewFolder(folder, "细节");
            server.Upload(folder, Local("a.jpg"));
            server.Upload(sub, Local("b.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, Root));
            // Clicking a.jpg selects it in the control's tree, which the colour check later
            // depends on.
            UI.Click(ctl, UI.Find(ctl.treeFileCenter.Nodes, "a.jpg"));
            string dir = Folder();
            Color shown = Color.Empty;

            using (new UI.Dialogs(form =>
            {
                if (!(form is frmDownLoad))
                    return true;
                shown = UI.Find(UI.Field<TreeView>(form, "treeView").Nodes, "a.jpg").ForeColor;
                // Only b.jpg is checked, so a.jpg, which is still unchecked, must not be written.
                UI.Find(UI.Field<TreeView>(form, "treeView").Nodes, "b.jpg").Checked = true;
                UI.Field<TextBox>(form, "tbSavePath").Text = dir;
                UI.Field<Button>(form, "btSure").PerformClick();
                return false;
            }))
                UI.Call(ctl, "toolBtnDownload_Click", null, EventArgs.Empty);
            // The form writes paths from the 根目录 root downward, unlike the toolbar download of a
            // folder, which starts at that folder.
            Assert.True(File.Exists(Path.Combine(dir, "根目录", "图纸", "细节", "b.jpg")));
            Assert.False(File.Exists(Path.Combine(dir, "根目录", "图纸", "a.jpg")));
            Assert.Equal(new[] { dir }, UI.Opened(1));
            // a.jpg, selected in the control's tree, is not white on white in the form's
            Assert.NotEqual(SystemColors.HighlightText, shown);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void SettingsWithoutDocumentsLeaveAChosenTextFileOutOfTheUpload()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("文档", "Checked", "1"))
        {
            string folder = server.NewFolder(Root, "图纸");
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, Root));

            using (new UI.Dialogs(form =>
            {
                // Index 1 is unchecked and saved, so .txt files are no longer allowed for upload.
                UI.Field<CheckedListBox>(form, "clbExt").SetItemChecked(1, false);// 文档（.doc/.docx/.pdf/.txt）
                UI.Field<Button>(form, "btSure").PerformClick();
                return false;
            }))
                UI.Call(ctl, "btnSet_Click", null, EventArgs.Empty);

            ctl.treeFileCenter.SelectedNode = UI.Find(ctl.treeFileCenter.Nodes, "图纸");
            // Mono's file-name box takes several quoted paths separated by spaces, which selects
            // both files at once.
            string files = "\"" + Local("note.txt") + "\" \"" + Local("p.jpg") + "\"";
            using (new UI.Dialogs(form =>
            {
                FileDialog ofd = Owner<FileDialog>(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ofd)).Text = files;
                // The private open handler is invoked as if the Open button had been clicked, and
                // false is returned because the dialog is already handled.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ofd, new object[] { null, EventArgs.Empty });
                return false;
            }))
                UI.Call(ctl, "btnSelectSingleFile_Click", null, EventArgs.Empty);
            // Both files still enter the tree, so the type filter is applied only when saving.
            Assert.Equal("note.txt,p.jpg", Texts(ctl.treeFileCenter.SelectedNode));

            using (UI.Dialogs dialogs = new UI.Dialogs(form => true))
            {
                UI.Field<Button>(ctl, "btnSave").PerformClick();
                // Only p.jpg is counted, so the text file was left out before the upload was
                // counted.
                Assert.Equal("共上传文件1个，成功上传1个，服务器实际接收1个文件！", dialogs.Messages[0]);
            }
            Assert.Equal("p.jpg", Names(server, folder));
            ctl.FindForm().Close();
        }
    }
}
