using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CameraControl;
using NewImageControl;
using Xunit;

public class CameraTests
{
    static string TempJpg()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
    }

    static Bitmap Snap(NewScan scan)
    {
        string path = TempJpg();
        Assert.True(scan.Scan(path));
        var bmp = new Bitmap(path);
        File.Delete(path);
        return bmp;
    }

    // Distinct colours on the middle row of the control on screen.
    static int ColoursShown(Control c)
    {
        using (var bmp = new Bitmap(c.Width, c.Height))
        {
            using (var g = Graphics.FromImage(bmp))
                g.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, c.Size);
            return Enumerable.Range(0, c.Width).Select(x => bmp.GetPixel(x, c.Height / 2).ToArgb()).Distinct().Count();
        }
    }

    [Fact]
    public void OperateCameraPreviewsSnapsAJpegAndCloses()
    {
        using (var form = new Form())
        {
            var cam = new ucOperateCamera { Dock = DockStyle.Fill };
            form.Controls.Add(cam);
            form.Show();
            Application.DoEvents();
            Assert.Equal(1, ColoursShown(cam));

            Assert.True(cam.StartPreview());
            Application.DoEvents();
            Assert.True(ColoursShown(cam) > 1);

            string path = TempJpg();
            Assert.True(cam.Snap(path));
            using (var img = Image.FromFile(path))
                Assert.Equal(ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
            File.Delete(path);

            Assert.True(cam.CloseCamera());
            Assert.False(cam.Snap(path));
            Assert.False(File.Exists(path));
        }
    }

    [Fact]
    public void NewScanListsItsCameraAndScansAtTheChosenResolutionAndRotation()
    {
        using (var scan = new NewScan())
        {
            Assert.Single(scan.GetDevNames());
            scan.StartPreview();
            var list = scan.GetResolutionList();
            Assert.True(list.Count > 1);

            Assert.True(scan.SetResolution(list.Count - 1));
            using (var bmp = Snap(scan))
                Assert.Equal(list[list.Count - 1], bmp.Width + "x" + bmp.Height);

            scan.SetRotateCrop(90);
            using (var bmp = Snap(scan))
                Assert.Equal(list[list.Count - 1], bmp.Height + "x" + bmp.Width);
        }
    }

    [Fact]
    public void ScanSizeReadsBackAndDeskewStraightensThePage()
    {
        using (var scan = new NewScan())
        {
            scan.StartPreview();
            Assert.True(scan.SetScanSize(420, 315));
            double w, h;
            Assert.True(scan.GetScanSize(out w, out h));
            Assert.Equal(new[] { 420.0, 315.0 }, new[] { w, h });

            // The page's left edge: the first light pixel from the left, high and low in the picture.
            Func<Bitmap, int, int> edge = (bmp, y) => Enumerable.Range(0, bmp.Width).First(x => bmp.GetPixel(x, y).GetBrightness() > 0.8f);
            scan.SetDeskew(true);
            using (var bmp = Snap(scan))
                Assert.InRange(edge(bmp, bmp.Height * 3 / 10) - edge(bmp, bmp.Height * 7 / 10), -2, 2);
            scan.SetDeskew(false);
            using (var bmp = Snap(scan))
                Assert.NotInRange(edge(bmp, bmp.Height * 3 / 10) - edge(bmp, bmp.Height * 7 / 10), -2, 2);
        }
    }
}
