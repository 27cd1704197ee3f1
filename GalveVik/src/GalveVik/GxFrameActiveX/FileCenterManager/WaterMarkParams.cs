namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 水印参数
    /// </summary>
    public class WaterMarkParams
    {
        /// <summary>
        /// 水印内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 旋转角度
        /// </summary>
        public int RotateAngle { get; set; }
        /// <summary>
        /// 水印位置：图片中央、左上角、右上角、左下角、右下角
        /// </summary>
        public string Position { get; set; } = "图片中央";
        /// <summary>
        /// 字体
        /// </summary>
        public string familyName { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public int emSize { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
    }
}
