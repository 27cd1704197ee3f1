/*
 * Checks, against a real print queue, that the control's print and preview actions send the right
 * files, pages and content. Each test uploads generated images, TIFFs or text to a
 * FileCenterServer and hosts the control with UI.Host. It then passes handler names such as
 * btnPrint_Click to UI.Call, with a UI.Dialogs handler deciding how each form that appears is
 * answered. Results are read back from the cups-pdf output. Pdfs snapshots the PDFs present before
 * the action, and Printed waits for the queue to empty and returns only the new ones in job order.
 * pdfinfo, pdftoppm and pdftotext then turn those into page counts, small bitmaps and text for the
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FileCenterManager;
using GalveVik.GxFrameActiveX.FileCenterManager;
using Xunit;

// Printing goes to the default printer: cups with the cups-pdf queue (tests/start-printer.sh), which writes
// each job as a PDF into the folder named by `Out` in /etc/cups/cups-pdf.conf.
public class PrintTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this check runs before each one and fails it
    /// at once with a pointer to the printer script.
    /// </summary>
    public PrintTests()
    {
        // without a printer Mono's print and preview dialogs only show "No printers are installed."
        Assert.True(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0, "no printer: run tests/start-printer.sh");
    }

    /// <summary>
    /// Starts a command-line tool and returns everything it wrote to standard output. Standard
    /// error is redirected as well but never read, so the tool's error text never reaches the
    /// test's console.
    /// </summary>
    static string Run(string exe, string args)
    {
        ProcessStartInfo psi = new ProcessStartInfo(exe, args);
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        psi.RedirectStandardError = true;
        using (Process p = Process.Start(psi))
        {
            // The output is read to its end before waiting for exit, so the returned text is
            // complete.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    static string PdfFolder()
    {
        // Takes the first line starting with "Out " and throws if there is none. Substring(4)
        // drops those four characters, and ${HOME} and ${USER} are replaced. For example, "Out
        // ${HOME}/PDF" becomes the HOME value followed by "/PDF".
        string line = File.ReadAllLines("/etc/cups/cups-pdf.conf").First(l => l.StartsWith("Out "));
        return line.Substring(4).Trim().Replace("${HOME}", Environment.GetEnvironmentVariable("HOME")).Replace("${USER}", Environment.UserName);
    }

    static string[] Pdfs()
    {
        // A folder that does not exist yet counts as holding no PDFs, so a snapshot taken before
        // any job is an empty array rather than an exception.
        return Directory.Exists(PdfFolder()) ? Directory.GetFiles(PdfFolder(), "*.pdf") : new string[0];
    }

    // The PDFs of the jobs sent since `before`, in job order, once the queue is empty (at most 60 s).
    static List<string> Printed(string[] before)
    {
        // `lpstat -o` prints one line per pending job, so empty output means the queue has
        // drained. The loop polls every 200 ms until then or until 60 s pass, and afterwards lists
        // whatever exists even if jobs are still pending.
        DateTime end = DateTime.Now.AddSeconds(60);
        while (Run("lpstat", "-o") != "" && DateTime.Now < end)
            System.Threading.Thread.Sleep(200);
        // Sorts by the number after "job_" in the file name, numerically, so job_9 comes before
        // job_12 where a string sort would put job_12 first. A new PDF whose name lacks that
        // pattern makes int.Parse throw.
        return Pdfs().Except(before).OrderBy(p => int.Parse(Regex.Match(p, @"job_(\d+)").Groups[1].Value)).ToList();
    }

    static int Pages(string pdf)
    {
        // pdfinfo prints a line such as "Pages:          3", whose number is captured. The path is
        // quoted so spaces in it survive.
        return int.Parse(Regex.Match(Run("pdfinfo", "\"" + pdf + "\""), @"Pages:\s+(\d+)").Groups[1].Value);
    }

    static Bitmap Page(string pdf, int page)
    {
        // A fresh GUID-named prefix in the temp folder keeps parallel or repeated renders apart.
        string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // -r 20 renders at 20 dpi, small enough for the pixel-by-pixel Count to stay quick.
        // Setting -f and -l to the same page renders only that page, and -singlefile makes the
        // output exactly the prefix plus ".png" with no page suffix.
        Run("pdftoppm", string.Format("-r 20 -png -singlefile -f {0} -l {0} \"{1}\" {2}", page, pdf, png));
        // The bitmap is built from the bytes in memory, so it keeps no handle on the file and the
        // next line can delete it.
        Bitmap bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(png + ".png")));
        File.Delete(png + ".png");
        return bmp;
    }

    static int Count(Bitmap bmp, Func<Color, bool> match)
    {
        // Visits every pixel with GetPixel and counts those the predicate accepts; the result is 0
        // for a page with no match.
        int n = 0;
        for (int y = 0; y < bmp.Height; y++)
            for (int x = 0; x < bmp.Width; x++)
                if (match(bmp.GetPixel(x, y)))
                    n++;
        return n;
    }

    /// <summary>
    /// The thresholds leave room for JPEG artefacts and anti-aliasing. Color.Red passes Red and
    /// Color.Lime passes Green, while Color.Blue and white pass neither.
    /// </summary>
    static bool Red(Color c) { return c.R > 200 && c.G < 80 && c.B < 80; }
    static bool Green(Color c) { return c.G > 100 && c.R < 80 && c.B < 80; }

    static string Image(string name, int width, int height, Color color)
    {
        // Writes a solid one-colour picture into the temp folder under the given name, overwriting
        // any earlier file of that name.
        string path = Path.Combine(Path.GetTempPath(), name);
        using (Bitmap b = new Bitmap(width, height))
        {
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(color);
            // PNG only when the name ends in ".png"; any other name is written as JPEG whatever
            // its extension.
            b.Save(path, name.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
        }
        return path;
    }

    // A 200x300 uncompressed RGB TIFF, one colour a page (libgdiplus does not write multi-page TIFFs).
    static string Tiff(string name, params Color[] pages)
    {
        // ifdSize is a 2-byte entry count, plus nine 12-byte entries, plus a 4-byte next-IFD
        // offset, which comes to 114 bytes.
        const int w = 200, h = 300, ifdSize = 2 + 9 * 12 + 4;
        string path = Path.Combine(Path.GetTempPath(), name);
        using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
        {
            // This is the little-endian TIFF header: byte-order mark and magic number in one int,
            // written low byte first. It is followed by offset 8 of the first IFD, which starts
            // right after these eight bytes.
            bw.Write(0x002A4949);
            bw.Write(8);
            for (int i = 0; i < pages.Length; i++)
            {
                // Each page is laid out as its IFD, then six bytes of BitsPerSample values, then
                // the pixels. For the first page, ifd is 8 and pixels is 8 + 114 + 6 = 128.
                int ifd = (int)bw.BaseStream.Position, pixels = ifd + ifdSize + 6;
                // Each entry is tag, type (3 SHORT, 4 LONG), count and value: width and height,
                // then bits per sample (three values, so stored out of line at ifd + ifdSize).
                // Next come no compression, RGB, the strip offset and three samples per pixel.
                // Last are one strip holding all rows and its byte count, w*h*3 = 180000. The tags
                // stay in ascending order, as TIFF requires.
                int[,] tags = { { 256, 3, 1, w }, { 257, 3, 1, h }, { 258, 3, 3, ifd + ifdSize }, { 259, 3, 1, 1 }, { 262, 3, 1, 2 },
                    { 273, 4, 1, pixels }, { 277, 3, 1, 3 }, { 278, 3, 1, h }, { 279, 4, 1, w * h * 3 } };
                bw.Write((short)9);
                for (int t = 0; t < 9; t++)
                {
                    bw.Write((short)tags[t, 0]);
                    bw.Write((short)tags[t, 1]);
                    // Count and value go out as 32-bit ints. For a SHORT value, little-endian
                    // order puts it in the first two bytes of the field, where TIFF readers look
                    // for it.
                    bw.Write(tags[t, 2]);
                    bw.Write(tags[t, 3]);
                }
                // The next-IFD offset is the byte after this page's pixels, where the loop writes
                // the next IFD; for the first page that is 128 + 180000 = 180128. A zero offset on
                // the last page ends the chain.
                bw.Write(i + 1 < pages.Length ? pixels + w * h * 3 : 0);
                // These are the three 8-bit samples that the BitsPerSample entry points to at ifd
                // + ifdSize.
                bw.Write(new byte[] { 8, 0, 8, 0, 8, 0 });
                // Pixels are written as R, G, B triplets, row after row, all in the page's single
                // colour.
                for (int p = 0; p < w * h; p++)
                    bw.Write(new byte[] { pages[i].R, pages[i].G, pages[i].B });
            }
        }
        return path;
    }

    static string Text(string name, string text)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        File.WriteAllText(path, text);
        return path;
    }

    // Opens the file as the tree's 预览 menu does and returns its viewer.
    static FileControl Open(CtlFileCenterManager ctl, string name)
    {
        UI.RightClick(ctl, UI.Find(ctl.treeFileCenter.Nodes, name));
        using (new UI.Dialogs(form => true))
            UI.Call(ctl, "tmiPreview_Click", null, EventArgs.Empty);
        // The viewer is taken as the first control of tcMain's selected tab, so the preview menu
        // must leave the new viewer's tab selected.
        return (FileControl)UI.Field<TabControl>(ctl, "tcMain").SelectedTab.Controls[0];
    }

    // Answers Mono's print dialog with its own OK button, after choosing pages from..to when given; any
    // other dialog is closed with OK.
    static bool PrintDialogOk(Form form, int from, int to)
    {
        // Mono shows its print dialog as a form of type DialogForm, whose private owner field
        // holds the CommonDialog. Any other form, including a DialogForm for a different dialog,
        // gets true.
        if (form.GetType().Name != "DialogForm" || !(UI.Field<CommonDialog>(form, "owner") is PrintDialog))
            return true;
        PrintDialog dlg = UI.Field<PrintDialog>(form, "owner");
        // A from of 0 keeps the dialog's default page choice. A positive from selects the pages
        // radio button and fills both bounds, so to must be given with it.
        if (from > 0)
        {
            UI.Field<RadioButton>(dlg, "radio_pages").Checked = true;
            UI.Field<TextBox>(dlg, "txtFrom").Text = from.ToString();
            UI.Field<TextBox>(dlg, "txtTo").Text = to.ToString();
        }
        // The dialog's own accept button is pressed rather than setting a result, so the page
        // choice made on its controls is used. The method returns false because the form has been
        // answered here.
        UI.Field<Button>(dlg, "accept_button").PerformClick();
        return false;
    }

    [Fact]
    public void PrintSendsTheSelectedImagesToThePrinterWhole()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            // A 400x300 photo is wider than tall, which the edge checks below rely on.
            server.Upload(FileCenterServer.RootId, Image("wide.jpg", 400, 300, Color.Red));
            server.Upload(FileCenterServer.RootId, Tiff("pages.tif", Color.Red, Color.Lime, Color.Blue));
            // The text file is selected with the images but must produce no job, hence two PDFs
            // rather than three.
            server.Upload(FileCenterServer.RootId, Text("note.txt", "not an image"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            TreeNode wide = UI.Find(ctl.treeFileCenter.Nodes, "wide.jpg");
            // A plain left click selects the first file, and the two calls after it add the others
            // through the multi-select handler with its flag set to true.
            UI.Call(ctl, "treeFileCenter_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(wide, MouseButtons.Left, 1, 0, 0));
            UI.Call(ctl, "ctrlMultiSelectNodes", UI.Find(ctl.treeFileCenter.Nodes, "pages.tif"), true);
            UI.Call(ctl, "ctrlMultiSelectNodes", UI.Find(ctl.treeFileCenter.Nodes, "note.txt"), true);
            // The snapshot is taken after all setup, so only the print's jobs count as new.
            string[] before = Pdfs();

            using (new UI.Dialogs(form => true))
                UI.Call(ctl, "btnPrint_Click", null, EventArgs.Empty);

            List<string> pdfs = Printed(before);
            // In job order, pdfs[0] is the JPEG and pdfs[1] is the three-page TIFF.
            Assert.Equal(2, pdfs.Count);
            Assert.Equal(3, Pages(pdfs[1]));
            // the wide photo is turned to fit the page: red, but not up to the page's edges
            using (Bitmap page = Page(pdfs[0], 1))
            {
                Assert.True(Count(page, Red) > 0);
                // Only the bottom row and the rightmost column are checked; a photo stretched to
                // the page edges would colour them red.
                Assert.Equal(0, Enumerable.Range(0, page.Width).Count(x => Red(page.GetPixel(x, page.Height - 1))));
                Assert.Equal(0, Enumerable.Range(0, page.Height).Count(y => Red(page.GetPixel(page.Width - 1, y))));
            }
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void PrintTakesTheFilesCheckedInTheChooserWhenConfigured()
    {
        using (FileCenterServer server = new FileCenterServer())
        using (UI.Config("批量打印重新弹出窗体选择需要打印的文件", null, "是"))
        {
            // Red for a.png and blue for b.png, so the printed colour tells which file went out.
            server.Upload(FileCenterServer.RootId, Image("a.png", 100, 150, Color.Red));
            server.Upload(FileCenterServer.RootId, Image("b.png", 100, 150, Color.Blue));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            string[] before = Pdfs();

            using (new UI.Dialogs(form =>
            {
                // Other forms get true. The chooser frmDownLoad gets only b.png ticked and is
                // confirmed through btSure_Click, then false is returned because the form has been
                // answered here.
                if (!(form is frmDownLoad))
                    return true;
                UI.Find(UI.Field<TreeView>(form, "treeView").Nodes, "b.png").Checked = true;
                UI.Call(form, "btSure_Click", null, EventArgs.Empty);
                return false;
            }))
                UI.Call(ctl, "btnPrint_Click", null, EventArgs.Empty);

            List<string> pdfs = Printed(before);
            Assert.Single(pdfs);
            using (Bitmap page = Page(pdfs[0], 1))
                Assert.Equal(0, Count(page, Red));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void PrintedImageCarriesTheWatermarkOnlyWhenConfigured()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            // A GUID name keeps this run's download apart from files left by earlier runs;
            // File.Copy below throws if its target already exists.
            string name = Guid.NewGuid().ToString("N") + ".png";
            string image = Image(name, 300, 400, Color.White);
            server.Upload(FileCenterServer.RootId, image);
            // SetURL7 passes rights JSON that allows printing and carries a WaterMarkContent
            // value.
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL7(server.Url, FileCenterServer.RootId,
                "", "{\"CanPrint\":1,\"CanEdit\":1,\"WaterMarkContent\":2026}"));
            FileControl viewer = Open(ctl, name);
            // the watermark copy an earlier print left beside the downloaded file
            File.Copy(image, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", name.Replace(".png", "_WaterMark.png")));
            List<string> pdfs = new List<string>();
            // 否 runs first and 是 second, so pdfs[0] is the first print and pdfs[1] the second.
            foreach (string watermark in new[] { "否", "是" })
                using (UI.Config("打印图片时添加水印", null, watermark))
                using (new UI.Dialogs(form => PrintDialogOk(form, 0, 0)))
                {
                    string[] before = Pdfs();
                    UI.Call(viewer, "tsBtnPrint_Click", null, EventArgs.Empty);
                    pdfs.AddRange(Printed(before));
                }

            Assert.Equal(2, pdfs.Count);
            using (Bitmap plain = Page(pdfs[0], 1))
            using (Bitmap marked = Page(pdfs[1], 1))
            {
                // Brightness under 0.9 counts anything darker than near-white. The uploaded image
                // is pure white, so only a watermark can add such pixels.
                Assert.Equal(0, Count(plain, c => c.GetBrightness() < 0.9));
                Assert.True(Count(marked, c => c.GetBrightness() < 0.9) > 0);
            }
            // pictureBox1's image keeps the uploaded 300-pixel width after both prints.
            Assert.Equal(300, UI.Field<PictureBox>(viewer, "pictureBox1").Image.Width);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void TiffPrintsThePageRangeChosenInTheDialog()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            // The pages are red, lime and blue, so pages 2 to 3 are lime and blue.
            server.Upload(FileCenterServer.RootId, Tiff("range.tif", Color.Red, Color.Lime, Color.Blue));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            FileControl viewer = Open(ctl, "range.tif");
            // a preview first: the print after it still goes to the printer
            using (new UI.Dialogs(form => true))
                UI.Call(viewer, "toolStripButton1_Click", null, EventArgs.Empty);
            string[] before = Pdfs();

            using (new UI.Dialogs(form => PrintDialogOk(form, 2, 3)))
                UI.Call(viewer, "tsBtnPrint_Click", null, EventArgs.Empty);

            List<string> pdfs = Printed(before);
            Assert.Single(pdfs);
            // Two pages, with the first printed one green, show that the range began at the TIFF's
            // second page.
            Assert.Equal(2, Pages(pdfs[0]));
            using (Bitmap page = Page(pdfs[0], 1))
                Assert.True(Count(page, Green) > 0);
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void TextPrintsItsLines()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            // more lines than one page holds
            string[] lines = Enumerable.Range(1, 120).Select(i => "line " + i).ToArray();
            // There are 120 lines, each ending in "\n".
            server.Upload(FileCenterServer.RootId, Text("lines.txt", string.Join("\n", lines) + "\n"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            FileControl viewer = Open(ctl, "lines.txt");
            string[] before = Pdfs();

            using (new UI.Dialogs(form => PrintDialogOk(form, 0, 0)))
                UI.Call(viewer, "tsBtnPrint_Click", null, EventArgs.Empty);

            List<string> pdfs = Printed(before);
            Assert.Single(pdfs);
            string[] printed = Run("pdftotext", "\"" + pdfs[0] + "\" -").Split('\n').Select(l => l.Trim()).ToArray();
            Assert.Empty(lines.Except(printed));
            ctl.FindForm().Close();
        }
    }

    [Fact]
    public void PreviewShowsThePagesOfImageTiffAndText()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            server.Upload(FileCenterServer.RootId, Image("photo.jpg", 300, 400, Color.Red));
            server.Upload(FileCenterServer.RootId, Tiff("scan.tif", Color.Red, Color.Lime, Color.Blue));
            server.Upload(FileCenterServer.RootId, Text("memo.txt", "memo"));
            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));
            // Each tuple holds the file, the viewer's preview handler name and the expected page
            // count. The JPEG viewer's handler is toolStripButton1_Click_1 and the TIFF's three
            // frames give 3.
            foreach (var file in new[] { Tuple.Create("photo.jpg", "toolStripButton1_Click_1", 1), Tuple.Create("scan.tif", "toolStripButton1_Click", 3), Tuple.Create("memo.txt", "toolStripButton1_Click", 1) })
            {
                FileControl viewer = Open(ctl, file.Item1);
                // a print first: the preview after it prints nothing but what its print button sends
                string[] before = Pdfs();
                using (new UI.Dialogs(form => PrintDialogOk(form, 0, 0)))
                    UI.Call(viewer, "tsBtnPrint_Click", null, EventArgs.Empty);
                // The print's PDFs are added to the snapshot, so the single new PDF checked at the
                // end comes from the preview's print step.
                before = Printed(before).Concat(before).ToArray();
                int pages = 0, shown = -1, ticks = 0;
                // This is the viewer's printDocument1. Its controller, captured before any preview
                // swaps in another, is kept as printer.
                System.Drawing.Printing.PrintDocument doc = UI.Field<System.Drawing.Printing.PrintDocument>(viewer, "printDocument1");
                System.Drawing.Printing.PrintController printer = doc.PrintController;
                // The counter counts every page of every rendering, including the print sent from
                // the preview below, which is why shown is recorded separately.
                doc.PrintPage += (s, e) => pages++;
                // the pages of the first rendering (Mono's dialog renders again while closing)
                doc.EndPrint += (s, e) => shown = shown < 0 ? pages : shown;
                using (new UI.Dialogs(form =>
                {
                    // Non-preview forms get true. The preview form gets false while nothing has
                    // rendered yet, for at most 100 calls; after that the code goes on, and the
                    // assertion on shown then catches a missing rendering.
                    if (!(form is PrintPreviewDialog) || (shown < 0 && ++ticks <= 100))
                        return !(form is PrintPreviewDialog);
                    // the preview's print button (a no-op in Mono's dialog): the document printed to the
                    // printer, as the dialog does on Windows
                    System.Drawing.Printing.PrintController preview = doc.PrintController;
                    // The document prints with the controller saved before the preview, and the
                    // preview's own controller is put back afterwards.
                    doc.PrintController = printer;
                    doc.Print();
                    doc.PrintController = preview;
                    return true;
                }))
                    UI.Call(viewer, file.Item2, null, EventArgs.Empty);
                // For scan.tif, the first EndPrint sees pages at 3, so shown is 3. The later print
                // raises pages to 6, but shown keeps its first value.
                Assert.Equal(file.Item3, shown);
                // Exactly one new PDF, sent by the preview step, with the same page count as the
                // preview showed.
                Assert.Equal(file.Item3, Pages(Assert.Single(Printed(before))));
            }
            ctl.FindForm().Close();
        }
    }
}
