using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GxTwainHelper;
using Xunit;

public class TwainCoreTests
{
    [Fact]
    public void ShowFormScansThePagesIntoTheDirectory()
    {
        string sDir = Path.Combine(Path.GetTempPath(), "twain_" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("TWAIN_STANDIN_PAGES", "2");
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (!frm.Modal)
                    continue;
                timer.Stop();
                ((Button)frm.Controls.Find("btnScan", true)[0]).PerformClick();
                return;
            }
        };
        timer.Start();

        TwainCore twCore = new TwainCore();
        twCore.DirectoryPath = sDir;
        Assert.True(twCore.ShowForm());
        Environment.SetEnvironmentVariable("TWAIN_STANDIN_PAGES", null);

        Assert.Equal(2, twCore.FilePathList.Count);
        foreach (string sPath in twCore.FilePathList)
        {
            Assert.Equal(sDir, Path.GetDirectoryName(sPath));
            using (var img = System.Drawing.Image.FromFile(sPath))
            {
                Assert.True(img.Width > 0);
            }
        }
        Directory.Delete(sDir, true);
    }

    [Fact]
    public void ScanByLocalProgramReturnsTheFilesTheProgramMade()
    {
        string sDir = Path.Combine(Path.GetTempPath(), "twain_" + Guid.NewGuid().ToString("N"));
        string sOut = Path.Combine(sDir, "out");
        Directory.CreateDirectory(sOut);
        File.WriteAllText(Path.Combine(sOut, "old.jpg"), "old");
        string sProgram = Path.Combine(sDir, "scan.sh");
        File.WriteAllText(sProgram, "#!/bin/sh\necho page > '" + sOut + "/new1.jpg'\necho page > '" + sOut + "/new2.jpg'\n");
        Process.Start("chmod", "+x " + sProgram).WaitForExit();

        string sXml = Path.Combine(Path.GetDirectoryName(typeof(TwainCore).Assembly.Location), "FileCenterManage.xml");
        string sOld = File.Exists(sXml) ? File.ReadAllText(sXml) : null;
        var doc = new System.Xml.XmlDocument();
        doc.LoadXml(sOld ?? "<FileCenterManage/>");
        var node = doc.SelectSingleNode("//扫描仪自带程序") as System.Xml.XmlElement;
        if (node == null)
        {
            node = (System.Xml.XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("扫描仪自带程序"));
        }
        node.SetAttribute("程序路径", sProgram);
        node.SetAttribute("图片目录", sOut);
        doc.Save(sXml);
        try
        {
            Assert.Equal(new[] { Path.Combine(sOut, "new1.jpg"), Path.Combine(sOut, "new2.jpg") },
                new TwainCore().ScanByLocalProgram());
        }
        finally
        {
            if (sOld == null) File.Delete(sXml); else File.WriteAllText(sXml, sOld);
            Directory.Delete(sDir, true);
        }
    }
}
