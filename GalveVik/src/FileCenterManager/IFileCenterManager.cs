using System.Runtime.InteropServices;

namespace FileCenterManager
{
    /// <summary>
    /// 文件中心控件供网页脚本调用的接口
    /// </summary>
    [ComVisible(true)]
    [Guid("AC56BFC2-57CA-40F1-96A5-BB0514C3EAA3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFileCenterManager
    {
        void SetURL(string sURL, string sNodeID);
        void SetURL2(string sURL, string sNodeID, string sNodeFileCountSet);
        void SetURL3(string sURL, string sNodeID, bool bScan);
        void SetURL4(string sURL, string sNodeID, string sNodeFileCountSet, bool bScan);
        void SetURL5(string sURL, string sNodeID, string sModelName, bool Editable, bool CanDownload, bool CanPrint);
        void SetURL6(string sURL, string sNodeID, string sNodeFileCountSet, bool bReadOnly);
        void SetURL7(string sURL, string sNodeID, string sNodeFileCountSet, string sFrmOption);
        void SetURL8(string sURL, string sNodeID, string sModelName, string sFrmOption);
        void LoadData();
        void CtrDispose();
    }
}
