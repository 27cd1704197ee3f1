/*
 * Tests how files get from a local folder onto the server: chosen files or folders saved into the
 * tree, the big-file confirmation, renaming, deleting local sources, auto attach and drag moves.
 * Local writes padded JPEGs into one shared folder under server.Data, and ChooseAndUpload picks
 * files from it, presses btnSave and returns the messages collected. Assertions compare
 * server.Names for the target folders with the files left in the local folder. Refusing sets an
 * HttpListener proxy before the server that fails every upload. CtrlClick marks Ctrl as held in
 * Mono's X11 driver, and DragOnto replays a drag onto a tree node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FileCenterManager;
using GalveVik.GxFrameActiveX.FileCenterManager;
using Xunit;

// Auto attach, drag and drop, and the upload options: big-file confirmation, renaming, deleting the source.
public class UploadTests
{
    // A local folder in the server's data folder, holding the named JPEGs padded to kb kilobytes.
    static string Local(FileCenterServer server, int kb, params string[] names)
    {
        // Every call uses the same local folder, so later calls add to the files already there.
        string folder = Path.Combine(server.Data, "local");
        Directory.CreateDirectory(folder);
        // A tiny 8x8 JPEG is encoded once. SetLength pads it with zero bytes to kb*1024 (200 gives
        // 204800 bytes) and never shrinks a JPEG that is already larger.
        MemoryStream jpeg = new MemoryStream();
        using (Bitmap bmp = new Bitmap(8, 8))
            bmp.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
        jpeg.SetLength(Math.Max(jpeg.Length, kb * 1024));
        foreach (string name in names)
            File.WriteAllBytes(Path.Combine(folder, name), jpeg.ToArray());
        return folder;
    }

    static CtlFileCenterManager Host(FileCenterServer server)
    {
        return UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
    }

    static bool IsMessage(Form form)
    {
        // Mono's message box form is matched by its type name.
        return form.GetType().Name == "MessageBoxForm";
    }

    // Chooses files into the selected folder and uploads them; answer sees each other dialog first, and
    // whatever it leaves unanswered gets OK.
    static List<string> ChooseAndUpload(CtlFileCenterManager ctl, Func<Form, bool> answer, params string[] files)
    {
        // The handler first tries UI.FileDialog with the files, then answer. Otherwise it returns
        // true only while the form's DialogResult is still None, so a form that answer already
        // gave a result, such as Cancel, is not answered twice.
        using (UI.Dialogs dialogs = new UI.Dialogs(f => UI.FileDialog(f, files) || answer(f) || f.DialogResult == DialogResult.None))
        {
            // The single-file chooser adds the files to the tree, and btnSave then performs the
            // upload.
            UI.Call(ctl, "btnSelectSingleFile_Click", null, EventArgs.Empty);
            UI.Field<Button>(ctl, "btnSave").PerformClick();
            return dialogs.Messages;
        }
    }

    [Fact]
    public void ABigFileIsUploadedOnlyWhenConfirmed()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("图片大小阈值", null, "0.1"))
        using (UI.Config("上传重命名", null, "是"))
        {
            // With the threshold at "0.1", the 200 kB big.jpg is asked about and the 1 kB
            // small.jpg is not.
            string src = Local(server, 200, "big.jpg");
            Local(server, 1, "small.jpg");
            CtlFileCenterManager ctl = Host(server);
            List<string> asked = new List<string>();
            List<string> messages = ChooseAndUpload(ctl, f =>
            {
                if (f is frmReConfirm)
                {
                    // The confirmation's label text is recorded and the form is cancelled through
                    // its DialogResult. Returning false leaves the form to that result.
                    asked.Add(UI.Field<Label>(f, "lblInfo").Text);
                    f.DialogResult = DialogResult.Cancel;
                }
                return false;
            }, Path.Combine(src, "small.jpg"), Path.Combine(src, "big.jpg"));
            // big.jpg's renamed copy is asked about, and goes when declined
            Assert.Single(asked);
            // small.jpg comes first and takes the number 1, so the confirmation names big.jpg's
            // renamed copy with 2.
            Assert.Contains("根目录2.jpg", asked[0]);
            // Renaming affects server names only: both local files remain, including the declined
            // one.
            Assert.Equal(new[] { "big.jpg", "small.jpg" }, Directory.GetFiles(src).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "根目录1.jpg" }, server.Names(FileCenterServer.RootId));
            Assert.Equal(new[] { "共上传文件1个，成功上传1个，服务器实际接收1个文件！" }, messages);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void DontAskAgainKeepsTheAnswerForTheOtherBigFiles()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("图片大小阈值", null, "0.1"))
        {
            string src = Local(server, 200, "a.jpg", "b.jpg");
            CtlFileCenterManager ctl = Host(server);
            int asked = 0;
            ChooseAndUpload(ctl, f =>
            {
                if (!(f is frmReConfirm))
                    return false;
                asked++;
                // Ticking cbNoConfirm and answering OK for a.jpg lets b.jpg, of the same size, go
                // up without another confirmation, so asked stays at 1.
                UI.Field<CheckBox>(f, "cbNoConfirm").Checked = true;
                return true;
            }, Path.Combine(src, "a.jpg"), Path.Combine(src, "b.jpg"));
            Assert.Equal(1, asked);
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, server.Names(FileCenterServer.RootId));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void UploadRenamesAChosenFolderAfterTheTargetFolder()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("上传重命名", null, "是"))
        using (UI.Config("是否删除本地源文件", null, "否"))
        {
            // 图纸 already holds 图纸1.jpg, so renamed uploads continue from 2.
            string folder = server.NewFolder(FileCenterServer.RootId, "图纸");
            string src = Local(server, 1, "图纸1.jpg");
            server.Upload(folder, Path.Combine(src, "图纸1.jpg"));
            // The source copy is deleted, so src holds only x.jpg and y.jpg when the folder is
            // chosen.
            File.Delete(Path.Combine(src, "图纸1.jpg"));
            Local(server, 1, "x.jpg", "y.jpg");
            CtlFileCenterManager ctl = Host(server);
            ctl.treeFileCenter.SelectedNode = UI.Find(ctl.treeFileCenter.Nodes, "图纸");
            // The file dialog is answered with the folder path, not with single files.
            using (new UI.Dialogs(f => UI.FileDialog(f, src) || f.DialogResult == DialogResult.None))
            {
                UI.Call(ctl, "btnSelectFile_Click", null, EventArgs.Empty);
                // Chosen but unsaved files are shown in red in the tree until btnSave runs.
                Assert.Equal(Color.Red, UI.Find(ctl.treeFileCenter.Nodes, "y.jpg").ForeColor);
                UI.Field<Button>(ctl, "btnSave").PerformClick();
            }
            // x.jpg and y.jpg arrive as 图纸2.jpg and 图纸3.jpg, and with deleting off both local
            // files stay.
            Assert.Equal(new[] { "图纸1.jpg", "图纸2.jpg", "图纸3.jpg" }, server.Names(folder));
            Assert.Equal(2, Directory.GetFiles(src).Length);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void ACreatedFolderKeepsTheChosenFoldersNameThoughAnUpperFolderHoldsIt()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("创建文件夹", null, "是"))
        {
            string folder = server.NewFolder(FileCenterServer.RootId, "图纸");
            // the temp folder's path holds "m" before the chosen folder m
            string src = Path.Combine(server.Data, "m");
            Directory.CreateDirectory(src);
            // Local writes mtop.jpg into its own folder, and it is moved into m, so m holds one
            // file whose name also begins with m.
            File.Move(Path.Combine(Local(server, 1, "mtop.jpg"), "mtop.jpg"), Path.Combine(src, "mtop.jpg"));
            CtlFileCenterManager ctl = Host(server);
            ctl.treeFileCenter.SelectedNode = UI.Find(ctl.treeFileCenter.Nodes, "图纸");
            using (new UI.Dialogs(f => UI.FileDialog(f, src) || f.DialogResult == DialogResult.None))
            {
                UI.Call(ctl, "btnSelectFile_Click", null, EventArgs.Empty);
                UI.Field<Button>(ctl, "btnSave").PerformClick();
            }
            // The folder created on the server is named exactly m.
            Assert.Equal(new[] { "m" }, server.Names(folder));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void DeletingTheSourceIsRememberedAndDeletesTheUploadedFile()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("是否删除本地源文件", null, "否"))
        {
            string src = Local(server, 1, "a.jpg");
            CtlFileCenterManager ctl = Host(server);
            UI.Field<CheckBox>(ctl, "cbDeleteSrcFile").Checked = true;
            // Ticking cbDeleteSrcFile also ticks cbScanDelSrcFile.
            Assert.True(UI.Field<CheckBox>(ctl, "cbScanDelSrcFile").Checked);
            ChooseAndUpload(ctl, f => false, Path.Combine(src, "a.jpg"));
            Assert.Equal(new[] { "a.jpg" }, server.Names(FileCenterServer.RootId));
            Assert.False(File.Exists(Path.Combine(src, "a.jpg")));
            ctl.FindForm().Close();

            // A second hosted control starts with the box ticked, although the config value still
            // reads 否.
            CtlFileCenterManager again = Host(server);
            Assert.True(UI.Field<CheckBox>(again, "cbDeleteSrcFile").Checked);
            again.FindForm().Close();
        }
    }

    // Passes each request on to the server, but answers an upload as a server that takes no file.
    static HttpListener Refusing(FileCenterServer server, out string url)
    {
        // Binding to port 0 lets the system pick a free port; the probe is stopped again so the
        // HttpListener can take that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        new System.Threading.Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    try
                    {
                        // The request body is drained before the answer is written.
                        ctx.Request.InputStream.CopyTo(Stream.Null);
                        // URLs containing "upload" get {"success":false}. Every other request is
                        // fetched from the real server by the same path and returned, so the tree
                        // still loads.
                        byte[] body = ctx.Request.RawUrl.Contains("upload") ? Encoding.UTF8.GetBytes("{\"success\":false}") : new WebClient().DownloadData(server.Url + ctx.Request.RawUrl);
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    catch { ctx.Response.StatusCode = 404; }
                    ctx.Response.Close();
                }
            }
            catch { }
        }) { IsBackground = true }.Start();
        return listener;
    }

    [Fact]
    public void ARefusedUploadLeavesTheSourceThoughDeletingIsTicked()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("是否删除本地源文件", null, "否"))
        {
            string url;
            HttpListener listener = Refusing(server, out url);
            string src = Local(server, 1, "a.jpg");
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(url, FileCenterServer.RootId));
            UI.Field<CheckBox>(ctl, "cbDeleteSrcFile").Checked = true;
            // The last message carries 成功上传0个, and the ticked delete option leaves the source file
            // alone.
            Assert.Contains("成功上传0个", ChooseAndUpload(ctl, f => false, Path.Combine(src, "a.jpg")).Last());
            Assert.Equal(new[] { Path.Combine(src, "a.jpg") }, Directory.GetFiles(src));
            ctl.FindForm().Close();
            // Closing the listener stops the proxy thread.
            listener.Close();
        }
    }

    [Fact]
    public void RenamingKeepsALocalFileThatBearsTheNewName()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("上传重命名", null, "是"))
        using (UI.Config("是否删除本地源文件", null, "否"))
        {
            // src holds x.jpg plus two files already bearing rename-style names, 根目录1.jpg and
            // 根目录4.jpg.
            string src = Local(server, 1, "x.jpg", "根目录1.jpg", "根目录4.jpg");
            CtlFileCenterManager ctl = Host(server);
            // x.jpg's new name is that of the other file chosen with it
            ChooseAndUpload(ctl, f => false, Path.Combine(src, "x.jpg"), Path.Combine(src, "根目录1.jpg"));
            // The two uploads land as 根目录2.jpg and 根目录3.jpg; 根目录1.jpg is not used.
            Assert.Equal(new[] { "根目录2.jpg", "根目录3.jpg" }, server.Names(FileCenterServer.RootId));
            // the new name is the file's own
            ChooseAndUpload(ctl, f => false, Path.Combine(src, "根目录4.jpg"));
            Assert.Equal(new[] { "根目录2.jpg", "根目录3.jpg", "根目录4.jpg" }, server.Names(FileCenterServer.RootId));
            // Ordinal ordering puts "x.jpg" before the CJK names. All three local files remain,
            // including those bearing the new names.
            Assert.Equal(new[] { "x.jpg", "根目录1.jpg", "根目录4.jpg" }, Directory.GetFiles(src).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void FilesChosenWhereNoFolderIsSelectedGoToTheTopOfTheTree()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string a = server.NewFolder(FileCenterServer.RootId, "A");
            string src = Local(server, 1, "x.jpg");
            // Two folder ids are passed joined with a comma.
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId + "," + a));
            ctl.treeFileCenter.SelectedNode = UI.Find(ctl.treeFileCenter.Nodes, "项目列表");
            using (new UI.Dialogs(f => UI.FileDialog(f, Path.Combine(src, "x.jpg"))))
                UI.Call(ctl, "btnSelectSingleFile_Click", null, EventArgs.Empty);
            // The chosen file appears as the second top-level node, in red.
            Assert.Equal(Color.Red, ctl.treeFileCenter.Nodes[1].ForeColor);
            Assert.Equal("x.jpg", ctl.treeFileCenter.Nodes[1].Text);
            // the upload button answers with it selected
            ctl.treeFileCenter.SelectedNode = ctl.treeFileCenter.Nodes[1];
            using (UI.Dialogs dialogs = new UI.Dialogs(IsMessage))
            {
                UI.Field<Button>(ctl, "btnSave").PerformClick();
                // Exactly one message is shown; its text is not checked.
                Assert.Single(dialogs.Messages);
            }
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void AutoAttachSplitsTheFolderByTheQuotasSetAndClearsTheServerFirst()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string a = server.NewFolder(FileCenterServer.RootId, "A");
            string b = server.NewFolder(FileCenterServer.RootId, "B");
            string src = Local(server, 1, "old.jpg");
            // A holds old.jpg before the run; the local folder then holds 1.jpg to 5.jpg and
            // notes.xyz.
            server.Upload(a, Path.Combine(src, "old.jpg"));
            File.Delete(Path.Combine(src, "old.jpg"));
            Local(server, 1, "1.jpg", "2.jpg", "3.jpg", "4.jpg", "5.jpg");
            File.WriteAllText(Path.Combine(src, "notes.xyz"), "");
            using (UI.Config("AutoUpload", "SourcePath", src))
            using (UI.Config("AutoUpload", "IsClearExist", "1"))
            {
                CtlFileCenterManager ctl = Host(server);
                int step = 0;
                using (UI.Dialogs dialogs = new UI.Dialogs(f =>
                {
                    if (f is frmAutoUploadSet && step == 0)
                    {
                        step = 1;
                        // BeginInvoke queues the count button's handler to run from the form's
                        // message loop after this handler returns, rather than nesting inside it.
                        f.BeginInvoke((Action)(() => UI.Call(f, "btnSetCount_Click", null, EventArgs.Empty)));
                    }
                    else if (f is frmSetFileCount)
                    {
                        step = 2;
                        ((frmSetFileCount)f).LstProFileInfo.ForEach(p => p.Count = 2);
                        return true;
                    }
                    else if (f is frmAutoUploadSet && step == 2)
                    {
                        step = 3;
                        // Back on the settings form, btSure_Click starts the upload.
                        UI.Call(f, "btSure_Click", null, EventArgs.Empty);
                    }
                    else if (IsMessage(f) && UI.Field<string>(f, "msgbox_text") == "是否删除源文件？")
                        f.DialogResult = DialogResult.Yes;
                    // Returns true only for forms still without a result, and never for the
                    // settings form before step 3, so that form stays open while the counts are
                    // set.
                    return f.DialogResult == DialogResult.None && (step == 3 || !(f is frmAutoUploadSet));
                }))
                {
                    UI.Call(ctl, "btnAutoUpload_Click", null, EventArgs.Empty);
                    // Newlines are normalised before comparing. With quotas of 2, 1.jpg and 2.jpg
                    // fill A (its old.jpg cleared), 3.jpg and 4.jpg fill B, and 5.jpg goes to the
                    // root.
                    Assert.Equal("文件夹【A】上传2个文件\n文件夹【B】上传2个文件\n文件夹【根目录】上传1个文件", dialogs.Messages[0].Replace(Environment.NewLine, "\n"));
                }
                Assert.Equal(new[] { "1.jpg", "2.jpg" }, server.Names(a));
                Assert.Equal(new[] { "3.jpg", "4.jpg" }, server.Names(b));
                Assert.Equal(new[] { "A", "B", "5.jpg" }, server.Names(FileCenterServer.RootId));
                // After the Yes answer the JPEGs are gone from the local folder, and only
                // notes.xyz is left.
                Assert.Equal(new[] { Path.Combine(src, "notes.xyz") }, Directory.GetFiles(src));
                ctl.FindForm().Close();
            }
        }
    }

    [Fact]
    public void AutoAttachFillsTheFoldersUpToTheCountsTheHostGives()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string a = server.NewFolder(FileCenterServer.RootId, "A");
            string b = server.NewFolder(FileCenterServer.RootId, "B");
            string c = server.NewFolder(FileCenterServer.RootId, "C");
            string src = Local(server, 1, "old.jpg");
            server.Upload(a, Path.Combine(src, "old.jpg"));
            server.Upload(c, Path.Combine(src, "old.jpg"));
            File.Delete(Path.Combine(src, "old.jpg"));
            Local(server, 1, "1.jpg", "2.jpg", "3.jpg", "4.jpg");
            using (UI.Config("AutoUpload", "SourcePath", src))
            {
                CtlFileCenterManager ctl = UI.Host(x => x.SetURL2(server.Url, FileCenterServer.RootId,
                    "{\"FileCountInfos\":[{\"ProName\":\"A\",\"Count\":2},{\"ProName\":\"B\",\"Count\":2},{\"ProName\":\"C\",\"Count\":1}]}"));
                using (new UI.Dialogs(f => true))
                    UI.Call(ctl, "btnAutoUpload_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "old.jpg", "1.jpg" }, server.Names(a));
                Assert.Equal(new[] { "2.jpg", "3.jpg" }, server.Names(b));
                Assert.Equal(new[] { "old.jpg" }, server.Names(c));
                ctl.FindForm().Close();
            }
        }
    }

    // Drags the selected node (or nodes) onto the node given, as the mouse does.
    static List<string> DragOnto(CtlFileCenterManager ctl, TreeNode onto)
    {
        TreeView tree = ctl.treeFileCenter;
        Rectangle r = onto.Bounds;
        // DragEventArgs carry screen coordinates, so the centre of the target node is converted
        // from tree coordinates.
        Point p = tree.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
        // Move is the allowed effect and the effect starts as None; the enter handler must set it
        // to Move, as the next assertion requires.
        DragEventArgs e = new DragEventArgs(new DataObject(tree.SelectedNode), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
        using (UI.Dialogs dialogs = new UI.Dialogs(IsMessage))
        {
            UI.Call(ctl, "treeFileCenter_DragEnter", tree, e);
            Assert.Equal(DragDropEffects.Move, e.Effect);
            UI.Call(ctl, "treeFileCenter_DragOver", tree, e);
            UI.Call(ctl, "treeFileCenter_DragDrop", tree, e);
            return dialogs.Messages;
        }
    }

    [Fact]
    public void AFileDraggedOntoAFolderMovesOnTheServerAtOnce()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string a = server.NewFolder(FileCenterServer.RootId, "A");
            server.Upload(a, Path.Combine(Local(server, 1, "x.jpg"), "x.jpg"));
            CtlFileCenterManager ctl = Host(server);
            TreeNode x = UI.Find(ctl.treeFileCenter.Nodes, "x.jpg");
            ctl.treeFileCenter.SelectedNode = x;
            DragOnto(ctl, ctl.treeFileCenter.Nodes[0]);
            Assert.Same(ctl.treeFileCenter.Nodes[0], x.Parent);
            Assert.Equal(new[] { "A", "x.jpg" }, server.Names(FileCenterServer.RootId));
            ctl.FindForm().Close();
        }
    }

    // Ctrl-clicks the nodes, holding Ctrl down in Mono's keyboard state as the X server reports it.
    static void CtrlClick(CtlFileCenterManager ctl, params TreeNode[] nodes)
    {
        // Reflection reaches Mono's internal XplatUIX11 Keyboard object and its key_state_table.
        object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
        // Setting the high bit 0x80 marks the key as down for the clicks, and it is cleared
        // afterwards so later input sees Ctrl released.
        keys[(int)Keys.ControlKey] = 0x80;
        foreach (TreeNode n in nodes)
            UI.Call(ctl, "treeFileCenter_NodeMouseClick", ctl.treeFileCenter, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 1, n.Bounds.X, n.Bounds.Y));
        keys[(int)Keys.ControlKey] = 0;
    }

    [Fact]
    public void SeveralFilesDraggedMoveOnTheServerAtOnce()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string a = server.NewFolder(FileCenterServer.RootId, "A");
            string b = server.NewFolder(FileCenterServer.RootId, "B");
            string src = Local(server, 1, "x.jpg", "y.jpg");
            server.Upload(a, Path.Combine(src, "x.jpg"));
            server.Upload(a, Path.Combine(src, "y.jpg"));
            CtlFileCenterManager ctl = Host(server);
            TreeNode x = UI.Find(ctl.treeFileCenter.Nodes, "x.jpg");
            CtrlClick(ctl, x, UI.Find(ctl.treeFileCenter.Nodes, "y.jpg"));
            DragOnto(ctl, UI.Find(ctl.treeFileCenter.Nodes, "B"));
            // Both files move together under B on the tree and on the server.
            Assert.Equal("B", x.Parent.Text);
            Assert.Equal(new[] { "x.jpg", "y.jpg" }, server.Names(b));
            using (UI.Dialogs dialogs = new UI.Dialogs(IsMessage))
            {
                UI.Field<Button>(ctl, "btnSave").PerformClick();
                // A later save reports both files, and B still holds exactly the same two.
                Assert.Equal(new[] { "共上传文件2个，成功上传2个，服务器实际接收2个文件！" }, dialogs.Messages);
            }
            Assert.Equal(new[] { "x.jpg", "y.jpg" }, server.Names(b));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void FilesFromDifferentFoldersAreNotDraggedTogether()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string a = server.NewFolder(FileCenterServer.RootId, "A");
            string b = server.NewFolder(FileCenterServer.RootId, "B");
            string src = Local(server, 1, "x.jpg", "y.jpg");
            server.Upload(a, Path.Combine(src, "x.jpg"));
            server.Upload(FileCenterServer.RootId, Path.Combine(src, "y.jpg"));
            CtlFileCenterManager ctl = Host(server);
            TreeNode x = UI.Find(ctl.treeFileCenter.Nodes, "x.jpg");
            CtrlClick(ctl, x, UI.Find(ctl.treeFileCenter.Nodes, "y.jpg"));
            // The drag is refused with this message, and x.jpg stays under A.
            Assert.Equal(new[] { "所选节点的父节点不完全一致，不可拖动！" }, DragOnto(ctl, UI.Find(ctl.treeFileCenter.Nodes, "B")));
            Assert.Equal("A", x.Parent.Text);
            ctl.FindForm().Close();
        }
    }
}
