/*
 * Categories for telling file kinds apart, with UnKnown covering everything else.
 */
namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 文件类别
    /// </summary>
    public enum FileExtension
    {
        Doc,
        Dwg,
        Pdf,
        Img,
        Tif,
        Txt,
        UnKnown
    }
}
