using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 可多选的树
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        /// <summary>
        /// 是否多选
        /// </summary>
        public bool IsMulSelect { get; set; }
    }
}
