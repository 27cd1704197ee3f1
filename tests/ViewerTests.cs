/*
 * Runs each file viewer end to end against a FileCenterServer. A test uploads files, hosts a
 * CtlFileCenterManager set to the server's URL and root folder, and opens a file by clicking or
 * previewing its tree node. It then drives the viewer's handlers and checks pictures, page
 * numbers, saved bytes, message texts and the server's folder contents. Mouse and key messages go
 * straight into WndProc, so they are handled synchronously inside the test. Each test makes its
 * own temp folder, closes the hosting form, and deletes the folder before the server is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using FileCenterManager;
using GalveVik.GxFrameActiveX.FileCenterManager;
using Xunit;

// The viewers: files opened from the tree into a tab, then driven by the viewer's own toolbar handlers.
public class ViewerTests
{
    /// <summary>
    /// Climbs three directories above the test binary's base directory to the data folder that
    /// holds pages.tif, contract.docx and page.pdf. A build output with a different depth would
    /// leave these paths pointing elsewhere.
    /// </summary>
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "data");

    static string Folder()
    {
        // A GUID in "N" form makes the folder unique per call. The name also contains a space, so
        // every path the viewers save to or open includes one.
        string dir = Path.Combine(Path.GetTempPath(), "vt " + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static string Write(string dir, string name, byte[] bytes)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllBytes(path, bytes);
        return path;
    }

    // A photo whose top half is red and bottom half blue.
    static string Photo(string dir, string name)
    {
        string path = Path.Combine(dir, name);
        // The image is 1600×1200, a 4:3 shape that the zoom, rotation and crop checks below depend
        // on.
        using (Bitmap bmp = new Bitmap(1600, 1200))
        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.Blue);
            // Red covers rows 0 to 599 and blue the rest. JPEG is lossy, so the tests compare
            // single channels against 200 rather than exact colours.
            g.FillRectangle(Brushes.Red, 0, 0, 1600, 600);
            bmp.Save(path, ImageFormat.Jpeg);
        }
        return path;
    }

    static void Send(Control c, int msg, IntPtr wParam, IntPtr lParam)
    {
        // Reading c.Handle creates the window if it does not exist yet. WndProc is protected, so
        // it is reached by reflection, and the message is handled before Invoke returns.
        object[] args = { Message.Create(c.Handle, msg, wParam, lParam) };
        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, args);
    }

    // A left click on the node, as the tree's window receives it.
    static void Click(TreeView tree, TreeNode node)
    {
        // Packs y into the high 16 bits and x into the low 16, a few pixels inside the node. For
        // example, Top 20 and Left 10 give (22 << 16) | 15 = 1441807.
        IntPtr at = (IntPtr)(((node.Bounds.Top + 2) << 16) | (node.Bounds.Left + 5));
        // Sends 0x201, the left button down with wParam 1 for the left button held, then 0x202,
        // the button up. DoEvents then runs whatever the click posted to the message queue.
        Send(tree, 0x201, (IntPtr)1, at);
        Send(tree, 0x202, IntPtr.Zero, at);
        Application.DoEvents();
    }

    // A key typed into a control, as the message loop hands it on: pre-processing first (dialog keys),
    // then the key and its character to the control.
    static void Type(Control c, Keys key, char ch)
    {
        // 0x100 is the key-down message. If pre-processing consumes the key, the control never
        // sees it, just as with a real message loop.
        Message m = Message.Create(c.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
        if (c.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed)
            return;
        Send(c, 0x100, (IntPtr)(int)key, IntPtr.Zero);
        // The character message 0x102 is sent only for a non-zero character, so Enter is passed
        // with '\0' and sends only the key-down.
        if (ch != '\0')
            Send(c, 0x102, (IntPtr)ch, IntPtr.Zero);
    }

    // Answers Mono's file dialogs with the path (typed into the name box, then Save) and its folder
    // dialog with the folder; message boxes get Cancel/No.
    static bool Answer(Form form, string path)
    {
        // Forms are matched by type name. A message box gets Cancel and the lambda returns false.
        // Every other form is passed on with the path.
        if (form.GetType().Name == "MessageBoxForm")
        {
            form.DialogResult = DialogResult.Cancel;
            return false;
        }
        return UI.FileDialog(form, path);
    }

    static T Viewer<T>(CtlFileCenterManager ctl, string name) where T : FileControl
    {
        // Only the selected tab is read, so this checks which file is in front. The assertion
        // fails if the tab's first control is not a T.
        TabPage tab = UI.Field<TabControl>(ctl, "tcMain").SelectedTab;
        Assert.Equal(name, tab.Text);
        return Assert.IsAssignableFrom<T>(tab.Controls[0]);
    }

    static T Find<T>(Control c) where T : Control
    {
        foreach (Control child in c.Controls)
        {
            // The search is depth-first: a child is checked, then its whole subtree, before the
            // next sibling. It returns null when nothing matches.
            T found = child as T ?? Find<T>(child);
            if (found != null)
                return found;
        }
        return null;
    }

    static Color Pixel(PictureBox box, int x, int y)
    {
        // The cast fails if the picture box holds no Bitmap.
        return ((Bitmap)box.Image).GetPixel(x, y);
    }

    [Fact]
    public void ImageViewerZoomsRotatesSavesStepsThroughFilesAndCropsOnTheServer()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string dir = Folder();
            string folder = server.NewFolder(FileCenterServer.RootId, "photos");
            string a = Photo(dir, "a.jpg");
            server.Upload(folder, a);
            server.Upload(folder, Photo(dir, "b.jpg"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            TabControl tabs = UI.Field<TabControl>(ctl, "tcMain");
            // No click is needed here, because the first file in the tree is already open after
            // hosting, as the text test also checks.
            ImageControl viewer = Viewer<ImageControl>(ctl, "a.jpg");
            PictureBox box = UI.Field<PictureBox>(viewer, "pictureBox1");
            Panel panel = UI.Field<Panel>(viewer, "pnlMain");

            // Fitted to the panel (the photo is relatively wider than the panel, so its width fits),
            // zoom in ×1.2, zoom out back.
            Assert.Equal(panel.Width, box.Width);
            // A 4:3 photo in a relatively taller panel fits by width, which leaves the picture
            // shorter than the panel.
            Assert.True(box.Height < panel.Height);
            int fitted = box.Width;
            UI.Call(viewer, "tsbtnBig_Click", null, EventArgs.Empty);
            // Convert.ToInt32 rounds halves to even. For example, a fitted width of 600 becomes
            // 720.
            Assert.Equal(Convert.ToInt32(fitted * 1.2), box.Width);
            UI.Call(viewer, "tsBtnSmall_Click", null, EventArgs.Empty);
            // Zooming out divides an already rounded width, so it may come back one pixel off.
            Assert.InRange(box.Width, fitted - 1, fitted + 1);

            // Right turns the red top to the right side, left turns it back.
            UI.Call(viewer, "tsbtnRight_Click", null, EventArgs.Empty);
            Assert.True(box.Image.Height > box.Image.Width);
            // A right turn makes the picture 1200 wide and 1600 high. The red top half now fills
            // the right half, so x = Width − 100 is red and x = 100 is blue at mid-height.
            Assert.True(Pixel(box, box.Image.Width - 100, 800).R > 200 && Pixel(box, 100, 800).B > 200);
            UI.Call(viewer, "tsBtnLeft_Click", null, EventArgs.Empty);
            // After turning back, the picture is 1600×1200 again, with red at y = 100 and blue at
            // y = 1100.
            Assert.True(Pixel(box, 800, 100).R > 200 && Pixel(box, 800, 1100).B > 200);

            using (UI.Dialogs dialogs = new UI.Dialogs(f => Answer(f, Path.Combine(dir, "copy.jpg"))))
            {
                UI.Call(viewer, "tsBtnDownload_Click", null, EventArgs.Empty);
                // The downloaded copy must match the uploaded file byte for byte, not a re-encoded
                // picture.
                Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(dir, "copy.jpg")));
                Assert.Equal(new[] { "下载完成。" }, dialogs.Messages);

                // Next: b.jpg is fetched into a new tab; previous goes back to a.jpg's tab.
                UI.Call(viewer, "toolbtnNext_Click", null, EventArgs.Empty);
                ImageControl next = Viewer<ImageControl>(ctl, "b.jpg");
                Assert.NotNull(UI.Field<PictureBox>(next, "pictureBox1").Image);
                UI.Call(next, "toolbtnPre_Click", null, EventArgs.Empty);
                Assert.Equal("a.jpg", tabs.SelectedTab.Text);
                // Two tabs means stepping back reused a.jpg's tab rather than opening a third.
                Assert.Equal(2, tabs.TabPages.Count);

                // Crop b.jpg: without a rectangle it refuses; with the middle of the picture chosen (dragged
                // up and to the left) the server holds the cropped file in place of b.jpg.
                tabs.SelectedIndex = 1;
                // The picture box is read from b.jpg's viewer, because the mouse handlers below
                // belong to that viewer.
                box = UI.Field<PictureBox>(next, "pictureBox1");
                UI.Call(next, "toolbtnCut_Click", null, EventArgs.Empty);
                Assert.Equal("请选择矩形区域再剪裁图片。", dialogs.Messages[1]);
                UI.Call(next, "tsmiChooseRectangle_Click", null, EventArgs.Empty);
                // Mouse-down is at three quarters of the box and the release is at one quarter, so
                // the rectangle is the middle half in each direction. For example, an 800×600 box
                // gives (200,150)–(600,450).
                UI.Call(next, "pictureBox1_MouseDown", box, new MouseEventArgs(MouseButtons.Left, 1, box.Width * 3 / 4, box.Height * 3 / 4, 0));
                UI.Call(next, "pictureBox1_MouseMove", box, new MouseEventArgs(MouseButtons.Left, 0, box.Width / 4, box.Height / 4, 0));
                UI.Call(next, "pictureBox1_MouseUp", box, new MouseEventArgs(MouseButtons.Left, 1, box.Width / 4, box.Height / 4, 0));
                UI.Call(next, "toolbtnCut_Click", null, EventArgs.Empty);
                Assert.Equal("剪裁完成", dialogs.Messages[2]);
                // The cropped file steps back to a.jpg's tab like the file it replaced.
                UI.Call(next, "toolbtnPre_Click", null, EventArgs.Empty);
                Assert.Equal("a.jpg", tabs.SelectedTab.Text);
                // Three messages means stepping back from the cropped file raised no new message.
                Assert.Equal(3, dialogs.Messages.Count);
                // Its tab took the new name, so stepping forward finds it again.
                UI.Call(viewer, "toolbtnNext_Click", null, EventArgs.Empty);
                Assert.Equal("b_Cut.jpg", tabs.SelectedTab.Text);
                // Still two tabs, because b.jpg's tab was renamed rather than joined by a new one.
                Assert.Equal(2, tabs.TabPages.Count);
            }
            // The server list shows that the cropped file replaced b.jpg instead of sitting beside
            // it.
            Assert.Equal(new List<string> { "a.jpg", "b_Cut.jpg" }, server.Names(folder));
            TreeNode node = UI.Find(ctl.treeFileCenter.Nodes, "b_Cut.jpg");
            using (WebClient wc = new WebClient())
            using (Image cut = Image.FromStream(new MemoryStream(wc.DownloadData(server.Url + "/file/get.do?fid=" + ((FileNode)node.Tag).id))))
            {
                // Half of 1600×1200 is 800×600. Two pixels either way allow for rounding when box
                // positions are scaled to image pixels.
                Assert.InRange(cut.Width, 798, 802);
                Assert.InRange(cut.Height, 598, 602);
            }
            ctl.FindForm().Close();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void TiffViewerTurnsAndJumpsPagesSavesAsAndSplits()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string dir = Folder();
            string tif = Path.Combine(Data, "pages.tif");
            server.Upload(FileCenterServer.RootId, tif);
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            // Unlike the image test, the node is clicked to open the file.
            Click(ctl.treeFileCenter, UI.Find(ctl.treeFileCenter.Nodes, "pages.tif"));
            TiffControl viewer = Viewer<TiffControl>(ctl, "pages.tif");
            PictureBox box = UI.Field<PictureBox>(viewer, "pictureBox1");
            TextBox page = UI.Field<TextBox>(viewer, "edtCurrentPage");
            // The page colours are compared exactly: red, then lime, then blue on pages 1 to 3.
            Assert.Equal(Color.Red.ToArgb(), Pixel(box, 5, 5).ToArgb());

            UI.Call(viewer, "btnNextPage_Click", null, EventArgs.Empty);
            Assert.Equal(Color.Lime.ToArgb(), Pixel(box, 5, 5).ToArgb());
            Assert.Equal("2", page.Text);
            UI.Call(viewer, "btnPrePage_Click", null, EventArgs.Empty);
            Assert.Equal(Color.Red.ToArgb(), Pixel(box, 5, 5).ToArgb());

            // The page typed into the page box, then Enter.
            page.Focus();
            // Selecting all the text first makes the typed 3 replace the current page number
            // instead of being added to it.
            page.SelectAll();
            Type(page, Keys.D3, '3');
            Type(page, Keys.Enter, '\0');
            Assert.Equal(Color.Blue.ToArgb(), Pixel(box, 5, 5).ToArgb());
            Assert.Equal("3", page.Text);

            using (UI.Dialogs dialogs = new UI.Dialogs(f => Answer(f, Path.Combine(dir, "copy.tif"))))
            {
                UI.Call(viewer, "tsBtnSaveAs_Click", null, EventArgs.Empty);
                Assert.Equal(File.ReadAllBytes(tif), File.ReadAllBytes(Path.Combine(dir, "copy.tif")));
            }
            // For message boxes this lambda returns true without setting a result. Every other
            // form is answered with the temp folder.
            using (UI.Dialogs dialogs = new UI.Dialogs(f => f.GetType().Name == "MessageBoxForm" || UI.FileDialog(f, dir)))
            {
                UI.Call(viewer, "toolStripButton2_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "是否打开Tif文件分割目录？" }, dialogs.Messages);
            }
            Assert.Equal(new[] { Path.Combine(dir, "pages") }, UI.Opened(1));
            Color[] colors = { Color.Red, Color.Lime, Color.Blue };
            // The split files are named after the source with a 1-based page number, such as
            // pages1.TIF, and each must hold a single frame with that page's colour.
            for (int i = 0; i < 3; i++)
                using (Bitmap single = new Bitmap(Path.Combine(dir, "pages", "pages" + (i + 1) + ".TIF")))
                {
                    Assert.Equal(1, single.GetFrameCount(FrameDimension.Page));
                    Assert.Equal(colors[i].ToArgb(), single.GetPixel(5, 5).ToArgb());
                }
            ctl.FindForm().Close();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void TextViewerShowsTheClickedFileAndSavesItAs()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string dir = Folder();
            // readme.txt is uploaded first, so it is the file open once the control is hosted.
            server.Upload(FileCenterServer.RootId, Write(dir, "readme.txt", new byte[] { 0x41 }));
            string note = Write(dir, "note.txt", System.Text.Encoding.UTF8.GetBytes("第一行\nline two"));
            server.Upload(FileCenterServer.RootId, note);
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            Assert.Equal("readme.txt", UI.Field<TabControl>(ctl, "tcMain").SelectedTab.Text);

            Click(ctl.treeFileCenter, UI.Find(ctl.treeFileCenter.Nodes, "note.txt"));
            TxtControl viewer = Viewer<TxtControl>(ctl, "note.txt");
            // The text must come back unchanged, including the Chinese characters and the lone
            // "\n" line break.
            Assert.Equal("第一行\nline two", UI.Field<RichTextBox>(viewer, "richTextBox1").Text);

            using (UI.Dialogs dialogs = new UI.Dialogs(f => Answer(f, Path.Combine(dir, "copy.txt"))))
                UI.Call(viewer, "tsBtnSaveAs_Click", null, EventArgs.Empty);
            // Save As must write the uploaded bytes unchanged.
            Assert.Equal(File.ReadAllBytes(note), File.ReadAllBytes(Path.Combine(dir, "copy.txt")));
            ctl.FindForm().Close();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void WordFileIsShownConvertedReadOnlyOrEditable()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            server.Upload(FileCenterServer.RootId, Path.Combine(Data, "contract.docx"));
            // The same document is opened once read-only and once editable, each time in a freshly
            // hosted control.
            foreach (bool readOnly in new[] { true, false })
            {
                CtlFileCenterManager ctl = UI.Host(c => c.SetURL6(server.Url, FileCenterServer.RootId, "", readOnly));
                Click(ctl.treeFileCenter, UI.Find(ctl.treeFileCenter.Nodes, "contract.docx"));
                WordControl viewer = Viewer<WordControl>(ctl, "contract.docx");
                // Only the editable setting produces a WordEditControl.
                Assert.Equal(readOnly, !(viewer is WordEditControl));
                if (!readOnly)
                {
                    using (new UI.Dialogs(form => true))
                        UI.Call(viewer, "tsBtnEdit_Click", null, EventArgs.Empty);
                    Assert.EndsWith("contract.docx", Assert.Single(UI.Opened(1)));
                }
                // The document is found as a picture box nested inside the AxAcroPDF control, and
                // it must have a non-empty picture.
                PictureBox shown = Find<PictureBox>(Find<AxAcroPDFLib.AxAcroPDF>(viewer));
                Assert.True(shown.Image.Width > 0);
                ctl.FindForm().Close();
            }
        }
    }

    [Fact]
    public void PdfDwgAndOtherFilesOpenInTheirViewersAndOtherFilesSaveACopy()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string dir = Folder();
            server.Upload(FileCenterServer.RootId, Path.Combine(Data, "page.pdf"));
            server.Upload(FileCenterServer.RootId, Write(dir, "plan.dwg", new byte[] { 0x41, 0x43, 0x31, 0x30, 0, 0x15 }));
            string bin = Write(dir, "data.bin", new byte[] { 1, 0, 2, 3 });
            server.Upload(FileCenterServer.RootId, bin);
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            // With this configuration value set, previewing the drawing opens it through the
            // default program. Afterwards the pdf is at tab 0, which shows that this preview added
            // no tab.
            using (UI.Config("CAD文件调用默认程序打开", null, "是"))
            {
                UI.RightClick(ctl, UI.Find(ctl.treeFileCenter.Nodes, "plan.dwg"));
                UI.Call(ctl, "tmiPreview_Click", null, EventArgs.Empty);
                Assert.EndsWith("plan.dwg", Assert.Single(UI.Opened(1)));
            }

            // Outside the configuration block, previewing each file opens it in a tab, in upload
            // order.
            foreach (string name in new[] { "page.pdf", "plan.dwg", "data.bin" })
            {
                UI.RightClick(ctl, UI.Find(ctl.treeFileCenter.Nodes, name));
                UI.Call(ctl, "tmiPreview_Click", null, EventArgs.Empty);
            }
            TabControl tabs = UI.Field<TabControl>(ctl, "tcMain");
            PdfControl pdf = Assert.IsType<PdfControl>(tabs.TabPages[0].Controls[0]);
            Assert.True(Find<PictureBox>(Find<AxAcroPDFLib.AxAcroPDF>(pdf)).Image.Width > 0);
            Assert.IsType<DwgControl>(tabs.TabPages[1].Controls[0]);
            UnKnownControl other = Viewer<UnKnownControl>(ctl, "data.bin");

            // Here the message box gets Yes, so the download goes on to open the folder. The file
            // dialog gets the copy's path.
            using (UI.Dialogs dialogs = new UI.Dialogs(f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                    f.DialogResult = DialogResult.Yes;
                return UI.FileDialog(f, Path.Combine(dir, "copy.bin"));
            }))
            {
                UI.Call(other, "btnDown_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "已经下载到本地，是否打开路径？" }, dialogs.Messages);
            }
            Assert.Equal(File.ReadAllBytes(bin), File.ReadAllBytes(Path.Combine(dir, "copy.bin")));
            // Answering Yes opened the folder holding the copy, not the file itself.
            Assert.Equal(new[] { dir }, UI.Opened(1));
            UI.Call(other, "btnView_Click", null, EventArgs.Empty);
            // Viewing opens the local copy of data.bin.
            Assert.EndsWith("data.bin", Assert.Single(UI.Opened(1)));
            // Once the local copy is gone, 预览 says so as 保存 does.
            File.Delete(UI.Field<string>(other, "m_File"));
            using (UI.Dialogs dialogs = new UI.Dialogs(f => true))
            {
                UI.Call(other, "btnView_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "文件【data.bin】不存在，请检查。" }, dialogs.Messages);
            }
            ctl.FindForm().Close();
            Directory.Delete(dir, true);
        }
    }
}
