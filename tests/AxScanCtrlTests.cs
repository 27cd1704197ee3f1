using System.Windows.Forms;
using Xunit;

public class AxScanCtrlTests
{
    [Fact]
    public void WithoutTheOcxEveryCallThrows()
    {
        using (var ax = new AxSCANCTRLLib.AxScanCtrl())
        {
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.AboutBox());
        }
    }
}
