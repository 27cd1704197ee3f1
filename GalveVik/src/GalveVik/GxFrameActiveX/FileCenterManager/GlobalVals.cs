using System;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// Settings holder with plain auto-properties and no checks. Unset members keep the CLR
    /// defaults: strings are null, ints 0 and booleans false. A new instance therefore means
    /// SystemType 0 (other platform), CanEdit 0 (not editable), ScanCount 0 and ReadOnly false,
    /// with every Can flag and CreateNewFolder off. SystemType and CanEdit accept any int, not only
    /// the listed codes.
    /// </summary>
    public class GlobalVals
    {
        /// <summary>
        /// 文件中心服务端地址
        /// </summary>
        public String FileCenterUrl { get; set; }

        /// <summary>
        /// 节点ID
        /// </summary>
        public string NodeId { get; set; }

        /// <summary>
        /// 选择文件目录
        /// </summary>
        public string SelectFolder { get; set; }

        /// <summary>
        /// 节点文件份数设置
        /// </summary>
        public string NodeFileCountSet { get; set; }

        /// <summary>
        /// 文件类型过滤
        /// </summary>
        public string FilterFileSuffix { get; set; }

        /// <summary>
        /// 扫描分辨率
        /// </summary>
        public int ScanCount { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 系统类别（1、地政应用集成平台 0、其他平台）
        /// </summary>
        public int SystemType { get; set; }

        /// <summary>
        /// 是否为只读
        /// </summary>
        public Boolean ReadOnly { get; set; }

        /// <summary>
        /// 是否可编辑，0、不可编辑 1、可编辑 2、需要授权
        /// </summary>
        public int CanEdit { get; set; }

        /// <summary>
        /// 是否可刷新
        /// </summary>
        public Boolean CanRefresh { get; set; }

        /// <summary>
        /// 是否可新增文件夹
        /// </summary>
        public Boolean CreateNewFolder { get; set; }

        /// <summary>
        /// 是否可删除
        /// </summary>
        public Boolean CanDelete { get; set; }

        /// <summary>
        /// 是否可重命名
        /// </summary>
        public Boolean CanRename { get; set; }

        /// <summary>
        /// 是否可打印
        /// </summary>
        public Boolean CanPrint { get; set; }

        /// <summary>
        /// 是否可下载
        /// </summary>
        public Boolean CanDownload { get; set; }

        /// <summary>
        /// 是否可引用本地文件
        /// </summary>
        public Boolean CanLocalFile { get; set; }

        /// <summary>
        /// 是否可拍照
        /// </summary>
        public Boolean CanTakePhoto { get; set; }

        /// <summary>
        /// 是否可扫描引用
        /// </summary>
        public Boolean CanScan { get; set; }

        #region 档案查看直接通过子系统调用档案

        /// <summary>
        /// 定位当前的节点ID
        /// </summary>
        public String FocusedNodeID { get; set; }

        /// <summary>
        /// 收件编号
        /// </summary>
        public string SLBH { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProID { get; set; }

        #endregion

        #region 添加水印信息
        /// <summary>
        /// 水印信息
        /// </summary>
        public String WaterMarkContent { get; set; }
        #endregion
    }
}
