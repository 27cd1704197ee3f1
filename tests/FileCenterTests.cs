using System.IO;
using System.Windows.Forms;
using FileCenterManager;
using Xunit;

public class FileCenterTests
{
    static string Image(string name)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(80, 60))
            bmp.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
        return path;
    }

    [Fact]
    public void SetURLShowsTheServersTreeAndOpensTheFirstFile()
    {
        using (FileCenterServer server = new FileCenterServer())
        {
            string folder = server.NewFolder(FileCenterServer.RootId, "图纸");
            server.Upload(folder, Image("a.jpg"));
            server.Upload(FileCenterServer.RootId, Image("b.jpg"));

            CtlFileCenterManager ctl = UI.Host(c => c.SetURL(server.Url, FileCenterServer.RootId));

            TreeNode root = ctl.treeFileCenter.Nodes[0];
            Assert.Equal("根目录", root.Text);
            Assert.Equal("图纸", root.Nodes[0].Text);
            Assert.Equal("a.jpg", root.Nodes[0].Nodes[0].Text);
            Assert.Equal("b.jpg", root.Nodes[1].Text);
            TabControl tabs = UI.Field<TabControl>(ctl, "tcMain");
            Assert.Equal("a.jpg", tabs.SelectedTab.Text);
            ctl.FindForm().Close();
        }
    }
}
