/*
 * Runs the file-center control end to end against a FileCenterServer. Each test seeds folders and
 * JPEG files on the server, then hosts a CtlFileCenterManager through UI.Host with one of the
 * SetURL entry points. It then drives toolbar buttons, private handlers and modal dialogs through
 * the UI helpers, and checks the control's tree and tabs against what the server now holds. A
 * UI.Dialogs callback answers dialogs only inside its using block, so every click that may raise
 * one sits inside such a block. Each hosting form is closed before its server is disposed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FileCenterManager;
using GalveVik.GxFrameActiveX.FileCenterManager;
using Xunit;

public class FileCenterTests
{
    /// <summary>
    /// Writes an 80x60 bitmap whose pixels are never set into the temp folder as JPEG, so it saves
    /// as a black picture, and returns the path; a second call with the same name overwrites the
    /// first file, which lets tests reuse names.
    /// </summary>
    static string Image(string name)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(80, 60))
            bmp.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
        return path;
    }

    /// <summary>
    /// Reads the private tcMain tab control and gives the caption of its selected tab, or null when
    /// nothing is open, so a failed open shows up as an Assert.Equal mismatch rather than a
    /// NullReferenceException.
    /// </summary>
    static string OpenTab(CtlFileCenterManager ctl)
    {
        TabControl tabs = UI.Field<TabControl>(ctl, "tcMain");
        return tabs.SelectedTab == null ? null : tabs.SelectedTab.Text;
    }

    [Fact]
    public void SetURLShowsTheServersTreeAndOpensTheFirstFile()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(FileCenterServer.RootId, "图纸");
            server.Upload(folder, Image("a.jpg"));
            server.Upload(FileCenterServer.RootId, Image("b.jpg"));

            // Loading from the root id builds the whole tree at once, so a.jpg inside the folder
            // can be reached without expanding anything.
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));

            TreeNode root = ctl.treeFileCenter.Nodes[0];
            Assert.Equal("根目录", root.Text);
            Assert.Equal("图纸", root.Nodes[0].Text);
            Assert.Equal("a.jpg", root.Nodes[0].Nodes[0].Text);
            Assert.Equal("b.jpg", root.Nodes[1].Text);
            // With no focused node given, the first file in tree order is opened: a.jpg under 图纸
            // rather than b.jpg at the top level.
            Assert.Equal("a.jpg", OpenTab(ctl));
            ctl.FindForm().Close();
        }
        // an https address is asked as it is
        Assert.Equal(22, FirstByteAt(url => UI.Host(c => c.SetURL(url, FileCenterServer.RootId)).FindForm().Close()));
    }

    [Fact]
    public void SetURL7TakesTheRightsAndOpensTheFocusedFile()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            server.Upload(FileCenterServer.RootId, Image("a.jpg"));
            string focused = server.Upload(FileCenterServer.RootId, Image("b.jpg"));
            // Keys set to 1 show a feature and 0 hides it; FocusedNodeID is appended unquoted, so
            // the JSON stays valid only while the server hands out numeric ids.
            string options = "{\"CanRefresh\":1,\"CreateNewFolder\":0,\"CanDelete\":0,\"CanRename\":1,\"CanDownload\":1,\"CanPrint\":0,"
                + "\"CanScan\":1,\"CanTakePhoto\":1,\"CanLocalFile\":1,\"CanEdit\":-1,\"FocusedNodeID\":" + focused + "}";

            CtlFileCenterManager ctl = UI.Host(c => c.SetURL7(server.Url, FileCenterServer.RootId, "", options));

            // Available is checked rather than Visible because Visible also turns false whenever
            // the parent tool strip is not shown, while Available reflects the item's own state.
            Assert.False(UI.Field<ToolStripItem>(ctl, "toolBtnNewFolder").Available);
            Assert.False(UI.Field<ToolStripItem>(ctl, "toolBtnDelete").Available);
            Assert.False(UI.Field<ToolStripItem>(ctl, "toolBtnPrint").Available);
            Assert.True(UI.Field<ToolStripItem>(ctl, "toolBtnRename").Available);
            // The focused id overrides the first-file rule: b.jpg opens although a.jpg comes
            // first.
            Assert.Equal("b.jpg", OpenTab(ctl));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void SetURL5AndSetURL8LoadThroughTheArchiveRequests()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(FileCenterServer.RootId, "卷宗");
            server.Upload(folder, Image("a.jpg"));
            string focused = server.Upload(folder, Image("b.jpg"));
            string options = "{\"CanRefresh\":1,\"CreateNewFolder\":1,\"CanDelete\":1,\"CanRename\":1,\"CanDownload\":1,\"CanPrint\":1,"
                + "\"CanScan\":1,\"CanTakePhoto\":1,\"CanLocalFile\":1,\"CanEdit\":0,\"FocusedNodeID\":" + focused + "}";

            // Both overloads load through the same "Archive" model; SetURL5 takes three flags,
            // while SetURL8 takes the options JSON with its focused id.
            CtlFileCenterManager ctl5 = UI.Host(c => c.SetURL5(server.Url, FileCenterServer.RootId, "Archive", true, true, true));
            CtlFileCenterManager ctl8 = UI.Host(c => c.SetURL8(server.Url, FileCenterServer.RootId, "Archive", options));

            foreach (CtlFileCenterManager ctl in new[] { ctl5, ctl8 })
            {
                TreeNode folderNode = ctl.treeFileCenter.Nodes[0].Nodes[0];
                Assert.Equal("卷宗", folderNode.Text);
                // Each file node's Tag is a FileNode that carries the model name passed in, which
                // shows that the tree was filled through the archive requests.
                Assert.Equal("Archive", ((FileNode)folderNode.Nodes[0].Tag).modelName);
                // Only SetURL8 carries a FocusedNodeID, so it opens b.jpg, while SetURL5 falls
                // back to the first file, a.jpg.
                Assert.Equal(ctl == ctl8 ? "b.jpg" : "a.jpg", OpenTab(ctl));
                ctl.FindForm().Close();
            }
            Assert.False(UI.Field<ToolStrip>(ctl8, "toolStrip1").Visible);
        }
    }

    [Fact]
    public void RefreshShowsWhatTheServerHoldsNow()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            // A fresh server has an empty root, so the tree root starts with no children.
            Assert.Equal(0, ctl.treeFileCenter.Nodes[0].Nodes.Count);
            // The upload goes straight to the server; the control's tree keeps its old contents
            // until the refresh below.
            server.Upload(FileCenterServer.RootId, Image("new.jpg"));

            UI.Field<ToolStripItem>(ctl, "toolBtnRefresh").PerformClick();

            Assert.Equal("new.jpg", ctl.treeFileCenter.Nodes[0].Nodes[0].Text);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void NewFolderIsMadeOnTheServerUnderTheSelectedFolder()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(FileCenterServer.RootId, "图纸");
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            // The selected node becomes the parent of the folder that the button creates.
            ctl.treeFileCenter.SelectedNode = ctl.treeFileCenter.Nodes[0].Nodes[0];

            // Every name dialog gets 子目录 and message boxes get OK, so the second click below asks
            // for the same name in the same folder.
            using (UI.Dialogs dialogs = new UI.Dialogs(f => Name(f, "子目录")))
            {
                UI.Field<ToolStripItem>(ctl, "toolBtnNewFolder").PerformClick();
                // the same name again is refused by the server, and the user told so
                ctl.treeFileCenter.SelectedNode = UI.Find(ctl.treeFileCenter.Nodes, "图纸");
                UI.Field<ToolStripItem>(ctl, "toolBtnNewFolder").PerformClick();
                Assert.Contains("文件夹创建失败，请检查是否有同名文件夹！", dialogs.Messages);
            }

            // The server holds a single 子目录, so the refused second request left nothing behind,
            // and the tree shows the one that was made.
            Assert.Equal(new[] { "子目录" }, server.Names(folder).ToArray());
            Assert.Equal("子目录", UI.Find(ctl.treeFileCenter.Nodes, "图纸").Nodes[0].Text);
            ctl.FindForm().Close();
        }
    }

    // Types name into the new-folder or rename dialog; message boxes get OK.
    static bool Name(Form form, string name)
    {
        // Forms other than the two name dialogs are answered true only when they are message
        // boxes, matched by runtime type name.
        if (!(form is FrmNewFolder) && !(form is frmRenameSingle))
            return form.GetType().Name == "MessageBoxForm";
        UI.Field<TextBox>(form, "tbName").Text = name;
        // The name dialog is closed through its own OK button, and false is returned for it.
        UI.Field<Button>(form, "btSure").PerformClick();
        return false;
    }

    [Fact]
    public void NamesWithAmpersandHashOrPlusReachTheServerAsTyped()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("创建文件夹", null, "是"))
        {
            server.Upload(FileCenterServer.RootId, Image("a.jpg"));
            // The folder name holds &, # and +, which in a URL would split a query, start a
            // fragment or read as a space unless escaped, so a server-side match shows they were
            // sent as typed.
            string src = Path.Combine(server.Data, "m&n #+");
            Directory.CreateDirectory(src);
            File.Copy(Image("up1.jpg"), Path.Combine(src, "up1.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));

            using (new UI.Dialogs(f => Name(f, "R&D #1+2")))
                UI.Field<ToolStripItem>(ctl, "toolBtnNewFolder").PerformClick();
            // The right click picks a.jpg as the node the context menu's rename acts on.
            UI.RightClick(ctl, UI.Find(ctl.treeFileCenter.Nodes, "a.jpg"));
            using (new UI.Dialogs(f => Name(f, "a&b #c+d")))
                UI.Call(ctl, "tmiRename_Click", null, EventArgs.Empty);
            ctl.treeFileCenter.SelectedNode = UI.Find(ctl.treeFileCenter.Nodes, "R&D #1+2");
            // The file-dialog callback picks src, and forms still open with no result are answered
            // too.
            using (new UI.Dialogs(f => UI.FileDialog(f, src) || f.DialogResult == DialogResult.None))
            {
                UI.Call(ctl, "btnSelectFile_Click", null, EventArgs.Empty);
                UI.Field<Button>(ctl, "btnSave").PerformClick();
            }
            Assert.Equal(new[] { "a&b #c+d.jpg", "R&D #1+2" }, server.Names(FileCenterServer.RootId).ToArray());
            // The new folder's server id is read from the FileNode kept in its tree node's Tag.
            string folder = ((FileNode)UI.Find(ctl.treeFileCenter.Nodes, "R&D #1+2").Tag).id;
            Assert.Equal(new[] { "m&n #+" }, server.Names(folder).ToArray());
            ctl.FindForm().Close();

            // the archive rename of SystemType 1
            CtlFileCenterManager ctl8 = UI.Host(c => c.SetURL8(server.Url, FileCenterServer.RootId, "Archive", "{\"CanRename\":1}"));
            // SetURL8 with only CanRename set goes through the archive rename path behind
            // toolBtnRename_Click, and "x&y #+z" again gets .jpg appended.
            ctl8.treeFileCenter.SelectedNode = UI.Find(ctl8.treeFileCenter.Nodes, "a&b #c+d.jpg");
            using (new UI.Dialogs(f => Name(f, "x&y #+z")))
                UI.Call(ctl8, "toolBtnRename_Click", null, EventArgs.Empty);
            Assert.Equal("x&y #+z.jpg", server.Names(FileCenterServer.RootId)[0]);
            ctl8.FindForm().Close();
        }
    }

    [Fact]
    public void DeleteRemovesAFileAndAFolderFromTheServer()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(FileCenterServer.RootId, "图纸");
            server.Upload(folder, Image("a.jpg"));
            server.Upload(FileCenterServer.RootId, Image("b.jpg"));
            server.Upload(FileCenterServer.RootId, Image("c.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));

            // Every dialog is answered true, which confirms each delete prompt.
            using (new UI.Dialogs(f => true))
            {
                foreach (string name in new[] { "b.jpg", "图纸" })
                {
                    // The click selects the node that the delete button then removes; deleting 图纸
                    // also takes a.jpg inside it out of the listing.
                    UI.Click(ctl, UI.Find(ctl.treeFileCenter.Nodes, name));
                    UI.Field<ToolStripItem>(ctl, "toolBtnDelete").PerformClick();
                }
            }

            Assert.Equal(new[] { "c.jpg" }, server.Names(FileCenterServer.RootId).ToArray());
            // The tree root keeps only c.jpg, so deleted nodes leave the tree as well as the
            // server.
            Assert.Equal(1, ctl.treeFileCenter.Nodes[0].Nodes.Count);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void AClickOpensTheFileInAViewerTab()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            server.Upload(FileCenterServer.RootId, Image("a.jpg"));
            server.Upload(FileCenterServer.RootId, Image("b.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));

            UI.Click(ctl, UI.Find(ctl.treeFileCenter.Nodes, "b.jpg"));

            TabControl tabs = UI.Field<TabControl>(ctl, "tcMain");
            Assert.Equal("b.jpg", tabs.SelectedTab.Text);
            // The viewer is the first control in the opened tab, and its picture box is private.
            ImageControl viewer = (ImageControl)tabs.SelectedTab.Controls[0];
            PictureBox box = UI.Field<PictureBox>(viewer, "pictureBox1");
            // DoEvents lets the new tab paint before the screen is sampled; without it, the pixel
            // read could come from before the draw.
            Application.DoEvents();
            // the black picture, smaller than the viewer and so drawn at its own size, is on the screen
            using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(1, 1))
            {
                // A single screen pixel is copied from the centre of the picture box into the 1x1
                // bitmap.
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(shot))
                    g.CopyFromScreen(box.PointToScreen(new System.Drawing.Point(box.Width / 2, box.Height / 2)), System.Drawing.Point.Empty, shot.Size);
                // A brightness under 0.1 means near-black, so an empty or unpainted box would fail
                // here.
                Assert.True(shot.GetPixel(0, 0).GetBrightness() < 0.1f);
            }
            ctl.FindForm().Close();
        }
    }

    // The first byte that comes to an https address handed to call: an address asked as it is starts
    // with the TLS handshake (record type 22).
    static int FirstByteAt(Action<string> call)
    {
        // Port 0 lets the system pick a free loopback port, which is read back from LocalEndpoint
        // to build the address.
        TcpListener tls = new TcpListener(IPAddress.Loopback, 0);
        tls.Start();
        int first = -1;
        // The accept runs in the background and stores the first byte read; first stays -1 when
        // nothing connects.
        tls.AcceptTcpClientAsync().ContinueWith(t => { using (TcpClient c = t.Result) first = c.GetStream().ReadByte(); });
        // Any error box raised by the failed request is answered, so the call returns instead of
        // blocking.
        using (new UI.Dialogs(f => true))
            call("https://127.0.0.1:" + ((IPEndPoint)tls.LocalEndpoint).Port);
        tls.Stop();
        return first;
    }

    [Fact]
    public void BrowseFileShowsTheFileReadOnly()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            // Upload returns the new file's server id, which BrowseFile uses to fetch it.
            string id = server.Upload(FileCenterServer.RootId, Image("a.jpg"));
            Form form = new Form();
            ucBrowseFile browse = new ucBrowseFile();
            browse.Dock = DockStyle.Fill;
            form.Controls.Add(browse);
            form.Show();

            browse.BrowseFile(server.Url, id, "browse.jpg", 0);

            ImageControl viewer = (ImageControl)browse.Controls[0];
            Assert.NotNull(UI.Field<PictureBox>(viewer, "pictureBox1").Image);
            // The cut tool is not available in this viewer, which is what makes the view
            // read-only.
            Assert.False(UI.Field<ToolStripItem>(viewer, "toolbtnCut").Available);

            // a second file takes the first one's place
            browse.BrowseFile(server.Url, server.Upload(FileCenterServer.RootId, Image("b.jpg")), "browse2.jpg", 0);
            // Assert.Single proves the first viewer was removed rather than stacked behind the new
            // one.
            Assert.EndsWith("browse2.jpg", ((ImageControl)Assert.Single(browse.Controls)).FilePath);

            // The id does not matter here, because the listener only records the first byte sent
            // to it.
            Assert.Equal(22, FirstByteAt(url => browse.BrowseFile(url, "1", "tls.jpg", 0)));
            form.Close();
        }
    }

    [Fact]
    public void ChosenFilesAreUploadedIntoTheSelectedFolder()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(FileCenterServer.RootId, "图纸");
            string a = Image("up1.jpg"), b = Image("up2.jpg");
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            ctl.treeFileCenter.SelectedNode = UI.Find(ctl.treeFileCenter.Nodes, "图纸");

            // The file-dialog callback chooses both files at once.
            using (UI.Dialogs dialogs = new UI.Dialogs(f => UI.FileDialog(f, a, b) || f.DialogResult == DialogResult.None))
            {
                // Chosen files enter the tree right away, drawn in red, and only btnSave sends
                // them.
                UI.Call(ctl, "btnSelectSingleFile_Click", null, EventArgs.Empty);
                Assert.Equal(System.Drawing.Color.Red, UI.Find(ctl.treeFileCenter.Nodes, "up1.jpg").ForeColor);
                UI.Field<Button>(ctl, "btnSave").PerformClick();
                // The message counts the files chosen, those uploaded and those the server
                // received: 2, 2 and 2 here.
                Assert.Equal(new[] { "共上传文件2个，成功上传2个，服务器实际接收2个文件！" }, dialogs.Messages);
            }

            Assert.Equal(new[] { "up1.jpg", "up2.jpg" }, server.Names(folder).ToArray());
            // After the save, the node carries a FileNode Tag, like nodes loaded from the server.
            Assert.IsType<FileNode>(UI.Find(ctl.treeFileCenter.Nodes, "up2.jpg").Tag);
            ctl.FindForm().Close();
        }
    }
}
