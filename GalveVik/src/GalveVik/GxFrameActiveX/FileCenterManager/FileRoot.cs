/*
 * Data contracts for the file-center JSON replies. FileRoot is parsed from a node listing, and
 * UploadDir returns it. UploadResult is parsed from an upload reply, and its file is what
 * UploadFile and UploadFileEx return. EditResult is parsed from a folder-creation reply, and its
 * id is what UploadDir lists next.
 */
using System.Runtime.Serialization;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    [DataContract]
    class FileRoot
    {
        [DataMember(Order = 0)]
        public FileNode[] items { get; set; }
        [DataMember(Order = 1)]
        public FileNode node { get; set; }
        [DataMember(Order = 2)]
        public int total { get; set; }
    }
    /// <summary>
    /// 运行Model
    /// </summary>
    [DataContract]
    class UploadResult
    {
        /// <summary>
        /// 返回返回节点数量
        /// </summary>
        [DataMember(Order = 0)]
        public FileNode file { get; set; }
        /// <summary>
        /// 返回类型。0：单文件，1：多文件(zip压缩格式) 2:文件重复了  3:文件上传过程出现了异常
        /// 返回母版：{"file":{"childCount":0,"icon":"img/file.png","id":"1222","name":"新建 DWG 图形.dwg","parentId":"1221","scope":"","type":3,"updateTime":"1386683204170"},"type":0}
        /// type说明：1=.doc，2=.txt，3=.dwg，4=.pdf，5=.jpg等，6=其它,7=.tif
        /// </summary>
        [DataMember(Order = 1)]
        public int type { get; set; }
    }

    /// <summary>
    /// 创建节点结果
    /// </summary>
    [DataContract]
    class EditResult
    {
        /// <summary>
        /// The created node's id, which UploadDir passes to GetNodesInfo.
        /// </summary>
        [DataMember(Order = 0)]
        public string id { get; set; }
        [DataMember(Order = 1)]
        public bool success { get; set; }
    }
}
