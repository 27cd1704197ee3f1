namespace SCANCTRLLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Dispatch interface for ScanCtrl Control
    ///</summary>
    [ComImport()]
    [Guid("27F742CB-5180-4C78-B04D-D617E057347D")]
    [TypeLibType(((short)(4096)))]
    [InterfaceType(((short)(2)))]
    public interface _DScanCtrlEvents
    {
        
        /// <summary>
        /// PreserveSig keeps the signature as declared with no HRESULT mapping; the control calls
        /// this through IDispatch by DispId 1, so that id must not change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DeviceChange(bool bArrival);
    }

    /// <summary>
    ///Event delegate for _DScanCtrlEvents
    ///</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DScanCtrlEvents_DeviceChangeEventHandler(bool bArrival);
}
