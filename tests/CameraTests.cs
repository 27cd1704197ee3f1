/*
 * Drives NewScan end to end against its camera, checking scans written to temporary JPEG files and
 * read back as bitmaps. Each test makes its own NewScan and calls StartPreview before it scans or
 * changes settings. Snap is the shared path from a scan to pixels. Opens reads private fields by
 * reflection to count how often the camera was opened.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using NewImageControl;
using Xunit;

public class CameraTests
{
    static string TempJpg()
    {
        // A GUID in N format is 32 hex digits without hyphens, so parallel tests never share a
        // file.
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
    }

    static Bitmap Snap(NewScan scan)
    {
        string path = TempJpg();
        // The file is loaded and then removed at once; the caller owns the returned bitmap and
        // must dispose it.
        Assert.True(scan.Scan(path));
        var bmp = new Bitmap(path);
        File.Delete(path);
        return bmp;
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

            // A quarter turn swaps the sides: an entry 640x480 must come back 480 wide and 640
            // high, so the height is printed first.
            scan.SetRotateCrop(90);
            using (var bmp = Snap(scan))
                Assert.Equal(list[list.Count - 1], bmp.Height + "x" + bmp.Width);
        }
    }

    // The stand-in camera counts its OpenDevice calls.
    static int Opens(NewScan scan)
    {
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        // GetField returns null for a name that does not exist, so renaming either private field
        // ends in a NullReferenceException here rather than a wrong count.
        object cam = typeof(NewScan).GetField("m_VideoIntf", flags).GetValue(scan);
        return (int)cam.GetType().GetField("m_OpenCount", flags).GetValue(cam);
    }

    // StartPreview opens the camera once, and disposing the control after a preview closes it.
    [Fact]
    public void StartPreviewOpensTheCameraOnceAndDisposeClosesIt()
    {
        string path = TempJpg();
        var scan = new NewScan();
        scan.StartPreview();
        Thread.Sleep(300); // time for any second open on another thread
        Assert.Equal(1, Opens(scan));

        scan.Dispose();
        Assert.False(scan.Scan(path));
        Assert.False(File.Exists(path));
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
            // First throws InvalidOperationException if a row has no pixel brighter than 0.8, so
            // the page must show in both sampled rows.
            scan.SetDeskew(true);
            using (var bmp = Snap(scan))
                Assert.InRange(edge(bmp, bmp.Height * 3 / 10) - edge(bmp, bmp.Height * 7 / 10), -2, 2);
            scan.SetDeskew(false);
            using (var bmp = Snap(scan))
                Assert.NotInRange(edge(bmp, bmp.Height * 3 / 10) - edge(bmp, bmp.Height * 7 / 10), -2, 2);
        }
    }
}
