namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// CAD文件：无法直接预览，提供使用本地程序打开、保存到本地
    /// </summary>
    public class DwgControl : UnKnownControl
    {
    }
}
