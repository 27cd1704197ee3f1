namespace FileCenterManager
{
    /// <summary>
    /// 批量重命名方式
    /// </summary>
    public enum enumRenameType
    {
        one,    //0001.jpg 全部文件统一编号
        two,    //A0001.jpg 每个文件夹一个字母
        three   //文件夹名称+序号
    }
}
