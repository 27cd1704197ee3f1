namespace GalveVik.GxFrameActiveX.Properties
{
    /// <summary>
    /// 资源类
    /// </summary>
    internal class Resources
    {
    }
}
