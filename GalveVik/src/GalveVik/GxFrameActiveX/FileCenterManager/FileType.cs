/*
 * Integer codes that tell a directory node (0) from a file node (1).
 */
namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 节点类型（FileNode.type）
    /// </summary>
    public static class FileType
    {
        public const int Dir = 0;//文件夹
        public const int File = 1;//文件
    }
}
