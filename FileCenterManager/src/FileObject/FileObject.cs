/*
 * Declares two data-contract types for serialization: a holder for an array of FileCountInfo
 * entries, and a directory-tree node record. Each member has an explicit DataMember order, so the
 * serialized member order stays fixed.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace FileCenterManager.FileObject
{
    /// <summary>
    /// 项目文件统计份额设置
    /// </summary>
    [DataContract]
    public class ProFileInfoSet
    {
        private FileCountInfo[] _pFileCountInfo;
        [DataMember(Order = 0)]
        public FileCountInfo[] FileCountInfos { get { return _pFileCountInfo; } set { _pFileCountInfo = value; } }
    }

    /// <summary>
    /// 定义目录树节点结构
    /// </summary>
    [DataContract]
    internal class FileNode
    {
        private int _childCount;
        [DataMember(Order = 0)]
        public int childCount { get { return _childCount; } set { _childCount = value; } }
        private string _icon;
        [DataMember(Order = 1)]
        public string icon { get { return _icon; } set { _icon = value; } }
        private string _id;
        [DataMember(Order = 2)]
        public string id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// The upload form treats this as the project name when it matches quota counts read from
        /// its XML configuration.
        /// </summary>
        private string _name;
        [DataMember(Order = 3)]
        public string name { get { return _name; } set { _name = value; } }
        private string _parentId;
        [DataMember(Order = 4)]
        public string parentId { get { return _parentId; } set { _parentId = value; } }
        private string _scope;
        [DataMember(Order = 5)]
        public string scope { get { return _scope; } set { _scope = value; } }
        /// <summary>
        /// A value of 0 marks a folder; the upload form copies only such nodes into its own tree.
        /// </summary>
        private int _type;
        [DataMember(Order = 6)]
        public int type { get { return _type; } set { _type = value; } }
        private string _updateTime;
        [DataMember(Order = 7)]
        public string updateTime { get { return _updateTime; } set { _updateTime = value; } }
    }
}
