/*
 * Hosts CtlFileCenterManager on a FileCenterServer and drives its device tabs by clicking buttons
 * and answering the forms that open. Each test then checks the file tree, the files on disk and
 * what the server received. New snaps and scanned pages appear in red under the root node
 * Nodes[0], with their local path in Tag, until they are uploaded. Each test closes the host form
 * at its end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileCenterManager;
using GalveVik.GxFrameActiveX.FileCenterManager;
using Xunit;

// The camera tab (从高拍仪), the scanner tab (从扫描仪) and CtrDispose.
public class DeviceTabTests
{
    static string Image(string dir, string name, System.Drawing.Imaging.ImageFormat format)
    {
        // Saves a blank 80 by 60 bitmap in the given format, creating the folder if needed, and
        // returns its path.
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, name);
        using (Bitmap bmp = new Bitmap(80, 60))
            bmp.Save(path, format);
        return path;
    }

    static string TempDir()
    {
        // Only a unique path is made; the folder is created by whatever writes into it first.
        return Path.Combine(Path.GetTempPath(), "dev" + Guid.NewGuid().ToString("N"));
    }

    static IEnumerable<PictureBox> PictureBoxes(Control c)
    {
        // Depth first: each child is yielded before the picture boxes nested inside it.
        foreach (Control child in c.Controls)
        {
            if (child is PictureBox)
                yield return (PictureBox)child;
            foreach (PictureBox pb in PictureBoxes(child))
                yield return pb;
        }
    }

    static void ShowTab(CtlFileCenterManager ctl, string tab)
    {
        UI.Field<TabControl>(ctl, "tabControl1").SelectedTab = UI.Field<TabPage>(ctl, tab);
        // The root node is selected and pending messages are pumped, so the tab's handlers have
        // run before any button is clicked.
        ctl.treeFileCenter.SelectedNode = ctl.treeFileCenter.Nodes[0];
        Application.DoEvents();
    }

    static void Click(CtlFileCenterManager ctl, string button)
    {
        UI.Field<Button>(ctl, button).PerformClick();
    }

    [Fact]
    public void CameraOpensVideoSnapsUploadsTheSnapAndCloses()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            ShowTab(ctl, "tpTain");
            using (UI.Dialogs dialogs = new UI.Dialogs(f => true))
            {
                Click(ctl, "btnSnap");
                // Snapping before the video is open only shows the message asking to open it.
                Assert.Equal(new[] { "请打开视频。" }, dialogs.Messages);

                Click(ctl, "btnScanStart");
                FormCamera cam = UI.Field<FormCamera>(ctl, "_frmCamera");
                // Opening the video docks the camera form into the right panel and hides the
                // viewer tabs.
                Assert.Same(ctl.splitContainer1.Panel2, cam.Parent);
                Assert.True(cam.Visible);
                Assert.False(UI.Field<TabControl>(ctl, "tcMain").Visible);

                // Ctrl+E, sent through ProcessDialogKey, takes a snap. The snap appears in red
                // under the root with a name ending in _Compress.jpg and really holds JPEG data,
                // and the uncompressed file it came from is gone.
                UI.Call(ctl, "ProcessDialogKey", Keys.Control | Keys.E);
                TreeNode snap = ctl.treeFileCenter.Nodes[0].Nodes[0];
                Assert.Equal(Color.Red, snap.ForeColor);
                Assert.EndsWith("_Compress.jpg", snap.Text);
                // Reading the bytes first leaves the file unlocked.
                using (Image img = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes((string)snap.Tag))))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                Assert.False(File.Exists(((string)snap.Tag).Replace("_Compress", "")));

                Click(ctl, "btnScanUpload");
                Assert.Equal(new[] { snap.Text }, server.Names(FileCenterServer.RootId));
                // The summary gives the counts of files offered, files uploaded and files the
                // server received.
                Assert.Equal("共上传文件1个，成功上传1个，服务器实际接收1个文件！", dialogs.Messages.Last());

                Click(ctl, "btnScanStop");
                Assert.False(cam.Visible);
                // Once stopped, the camera form is hidden and can no longer snap.
                Assert.False(cam.Snap(Path.Combine(Path.GetTempPath(), "closed.jpg")));
            }
            ctl.FindForm().Close();
        }
    }

    // ckbCut: the crop dialog keeps the chosen area, or drops the snap when cancelled; snaps go to the
    // folder 图片临时目录路径 names, under the SLBH the page passes.
    [Fact]
    public void SnapWithCutKeepsTheChosenAreaInTheConfiguredFolderAndCancelDropsIt()
    {
        string dir = TempDir();
        Directory.CreateDirectory(dir);
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("图片临时目录路径", null, dir))
        {
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL7(server.Url, FileCenterServer.RootId, "",
                "{\"CanRefresh\":1,\"CreateNewFolder\":1,\"CanDelete\":1,\"CanRename\":1,\"CanDownload\":1,\"CanPrint\":1,\"CanScan\":1,\"CanTakePhoto\":1,\"CanLocalFile\":1,\"CanEdit\":1,\"SLBH\":2024001}"));
            ShowTab(ctl, "tpTain");
            Click(ctl, "btnScanStart");
            UI.Field<CheckBox>(ctl, "ckbCut").Checked = true;
            // The folder named after the SLBH in the page's JSON, inside the configured temporary
            // folder.
            string slbh = Path.Combine(dir, "2024001");
            bool crop = false;
            // Only the crop form is handled: the first time it is cancelled, and the second time
            // an area is dragged and confirmed.
            using (new UI.Dialogs(f =>
            {
                if (!(f is frmCutPic))
                    return false;
                if (!crop)
                {
                    f.DialogResult = DialogResult.Cancel;
                    return false;
                }
                PictureBox pb = UI.Field<PictureBox>(f, "pictureBox1");
                // The drag spans 80 by 60 pixels around the centre of the picture box, from (x-40,
                // y-30) to (x+40, y+30).
                int x = pb.Width / 2, y = pb.Height / 2;
                UI.Call(f, "pictureBox1_MouseDown", pb, new MouseEventArgs(MouseButtons.Left, 1, x - 40, y - 30, 0));
                UI.Call(f, "pictureBox1_MouseUp", pb, new MouseEventArgs(MouseButtons.Left, 1, x + 40, y + 30, 0));
                UI.Call(f, "btSure_Click", null, EventArgs.Empty);
                return false;
            }))
            {
                Click(ctl, "btnSnap");
                Assert.Empty(ctl.treeFileCenter.Nodes[0].Nodes);
                // GetFiles throws if the folder is missing, so this also requires the SLBH folder
                // to exist after a cancelled crop.
                Assert.Empty(Directory.GetFiles(slbh));

                crop = true;
                Click(ctl, "btnSnap");
            }
            TreeNode snap = ctl.treeFileCenter.Nodes[0].Nodes[0];
            Assert.EndsWith("_Cut_Compress.jpg", snap.Text);
            // The kept file sits in the SLBH folder next to the whole snap, whose name lacks
            // _Cut_Compress.
            Assert.Contains(Path.Combine(slbh, snap.Text), Directory.GetFiles(slbh));
            using (Image img = System.Drawing.Image.FromFile(Path.Combine(slbh, snap.Text)))
            using (Image whole = System.Drawing.Image.FromFile(Path.Combine(slbh, snap.Text.Replace("_Cut_Compress", ""))))
            {
                // A crop of the centre must be at most half the whole picture in each direction.
                Assert.InRange(img.Width, 1, whole.Width / 2);
                Assert.InRange(img.Height, 1, whole.Height / 2);
            }
            ctl.FindForm().Close();
        }
        Directory.Delete(dir, true);
    }

    // With 删除本地源文件 checked the pages are copied onto themselves: they must survive that, upload,
    // and only then be deleted. A cancelled scan adds nothing.
    [Fact]
    public void ScannerPagesBecomePendingNodesUploadAndLeaveTheDiskAfterwards()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("是否删除本地源文件", null, "否"))
        {
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            ShowTab(ctl, "tpScan");
            UI.Field<CheckBox>(ctl, "cbScanDelSrcFile").Checked = true;
            // The two pages asserted below come from this setting, and the finally block clears it
            // even if an assertion fails.
            Environment.SetEnvironmentVariable("TWAIN_STANDIN_PAGES", "2");
            bool scan = false;
            try
            {
                // Only frmTwainScan is handled: it is cancelled on the first click and scanned
                // through its own btnScan on the second. Find searches nested controls, and [0]
                // throws if the button is missing.
                using (UI.Dialogs dialogs = new UI.Dialogs(f =>
                {
                    if (f.Name != "frmTwainScan")
                        return true;
                    if (scan)
                        ((Button)f.Controls.Find("btnScan", true)[0]).PerformClick();
                    else
                        f.DialogResult = DialogResult.Cancel;
                    return false;
                }))
                {
                    Click(ctl, "btnScan");
                    Assert.Empty(ctl.treeFileCenter.Nodes[0].Nodes);

                    scan = true;
                    Click(ctl, "btnScan");
                    TreeNode[] pages = ctl.treeFileCenter.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
                    Assert.Equal(2, pages.Length);
                    string[] files = pages.Select(n => (string)n.Tag).ToArray();
                    Assert.All(pages, n => Assert.Equal(Color.Red, n.ForeColor));
                    Assert.All(files, f => Assert.True(File.Exists(f)));

                    Click(ctl, "btnSetScan");
                    Assert.Equal(pages.Select(n => n.Text), server.Names(FileCenterServer.RootId));
                    Assert.Equal("共上传文件2个，成功上传2个，服务器实际接收2个文件！", dialogs.Messages.Last());
                    Assert.All(files, f => Assert.False(File.Exists(f)));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TWAIN_STANDIN_PAGES", null);
            }
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void ScannersOwnProgramAddsTheFilesItMade()
    {
        string dir = TempDir();
        string outDir = Path.Combine(dir, "out");
        // A file already in the output folder must not be added; only the two files the program
        // writes are.
        Image(outDir, "old.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
        string page = Image(dir, "page.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
        string program = Path.Combine(dir, "scan.sh");
        // The program is a shell script that copies the page twice, so this test needs sh and
        // chmod on the host.
        File.WriteAllText(program, string.Format("#!/bin/sh\ncp '{0}' '{1}/p1.jpg'\ncp '{0}' '{1}/p2.jpg'\n", page, outDir));
        Process.Start("chmod", "+x " + program).WaitForExit();
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("扫描仪自带程序", "是否使用", "是"))
        using (UI.Config("扫描仪自带程序", "程序路径", program))
        using (UI.Config("扫描仪自带程序", "图片目录", outDir))
        {
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            ShowTab(ctl, "tpScan");
            Click(ctl, "btnScan");
            TreeNode[] pages = ctl.treeFileCenter.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
            Assert.Equal(new[] { "p1.jpg", "p2.jpg" }, pages.Select(n => n.Text));
            // The nodes keep the program's own output paths in Tag, p1 then p2.
            Assert.Equal(new[] { Path.Combine(outDir, "p1.jpg"), Path.Combine(outDir, "p2.jpg") }, pages.Select(n => (string)n.Tag));
            Assert.All(pages, n => Assert.Equal(Color.Red, n.ForeColor));
            ctl.FindForm().Close();
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void CtrDisposeClosesTheCameraAndEveryViewer()
    {
        string dir = TempDir();
        using (FileCenterServer server = new FileCenterServer())
        {
            server.Upload(FileCenterServer.RootId, Image(dir, "a.jpg", System.Drawing.Imaging.ImageFormat.Jpeg));
            server.Upload(FileCenterServer.RootId, Image(dir, "b.tif", System.Drawing.Imaging.ImageFormat.Tiff));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            // After b.tif is opened there are two viewer tabs, and once the camera starts each
            // must still show an image.
            UI.Call(ctl, "OpenFileByNode", UI.Find(ctl.treeFileCenter.Nodes, "b.tif"));
            TabControl tcMain = UI.Field<TabControl>(ctl, "tcMain");
            Assert.Equal(2, tcMain.TabPages.Count);
            ShowTab(ctl, "tpTain");
            Click(ctl, "btnScanStart");
            FormCamera cam = UI.Field<FormCamera>(ctl, "_frmCamera");
            Assert.All(tcMain.TabPages.Cast<TabPage>(), tp => Assert.Contains(PictureBoxes(tp), pb => pb.Image != null));

            // CtrDispose must drop the camera form, stop it from snapping and clear the image of
            // every picture box in every viewer tab.
            ctl.CtrDispose();

            Assert.Null(UI.Field<FormCamera>(ctl, "_frmCamera"));
            Assert.False(cam.Snap(Path.Combine(dir, "closed.jpg")));
            Assert.All(tcMain.TabPages.Cast<TabPage>(), tp => Assert.All(PictureBoxes(tp), pb => Assert.Null(pb.Image)));
            ctl.FindForm().Close();
        }
        Directory.Delete(dir, true);
    }
}
