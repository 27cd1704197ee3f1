using System.Runtime.InteropServices;

namespace FileCenterManager
{
    /// <summary>
    /// 在线浏览文件控件供网页脚本调用的接口
    /// </summary>
    [ComVisible(true)]
    [Guid("FAAAE31F-659B-4382-B43D-62EA3AFECED0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBrowseFile
    {
        void BrowseFile(string URL, string fileID, string fileName, int SysType);
    }
}
