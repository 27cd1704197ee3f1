using System.Runtime.Serialization;

namespace FileCenterManager
{
    /// <summary>
    /// 网页传入的界面权限设置（JSON）
    /// </summary>
    [DataContract]
    public class FileCenterFrmOption
    {
        [DataMember]
        public int CanRefresh { get; set; }
        [DataMember(Name = "CreateNewFolder")]
        public int CanCreateNewFolder { get; set; }
        [DataMember]
        public int CanDelete { get; set; }
        [DataMember]
        public int CanRename { get; set; }
        [DataMember]
        public int CanDownload { get; set; }
        [DataMember]
        public int CanPrint { get; set; }
        [DataMember]
        public int CanScan { get; set; }
        [DataMember]
        public int CanTakePhoto { get; set; }
        [DataMember]
        public int CanLocalFile { get; set; }
        /// <summary>
        /// 0 只读，1 编辑，-1 按各项权限
        /// </summary>
        [DataMember]
        public int CanEdit { get; set; }
        [DataMember]
        public string FocusedNodeID { get; set; }
        [DataMember]
        public string SLBH { get; set; }
        [DataMember]
        public string WaterMarkContent { get; set; }
    }
}
