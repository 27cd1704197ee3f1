/*
 * Declares the dispatch interface through which AxICaptureImage drives the capture control, and an
 * empty event interface. Both are IDispatch-only, so the runtime calls each member by the DispId
 * on it, not by its position in a vtable. Each DispId must match the id the control answers to, or
 * the call reaches a different member or fails. Arguments pass by position in the dispatch call,
 * so their order and types here must match the control's methods. Strings cross in both directions
 * as BSTRs.
 */
namespace ICaptureImageLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch interface of the ICaptureImage control, with the members AxICaptureImage calls.
    /// InterfaceType 2 is IDispatch, so each call goes by its DispId.
    /// </summary>
    [ComImport]
    [Guid("AA332CF9-8AAF-4DAC-8FF8-4E3836E9C688")] // new IID: the OCX's own is not in the repository
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DICaptureImage {
        // DispIds 1 to 18 are new ones in the order below: the OCX's own are not in the repository.
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        int OpenDevice(int iDeviceIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        int CloseDevice();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        int GrabToFile([MarshalAs(UnmanagedType.BStr)] string szFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        int ShowDevicePages(int iDeviceIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        int SetColorMode(int iColorMode);

        /// <summary>
        /// Takes one DPI value, while SetGrabbedDPI at DispId 18 takes separate horizontal and
        /// vertical values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        int SetGrabbedDPIEx(int iDPI);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        int SetDeviceRotate(int iDeviceIndex, int iAngle);

        /// <summary>
        /// bCutType is declared as int, so the control receives a 32-bit integer, not a COM
        /// boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        int SetCutPageType(int iDeviceIndex, int bCutType);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        int SetJPGQuality(int iJPGQuality);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        int GetResolutionWidth(int iDeviceIndex, int iResIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        int GetResolutionHeight(int iDeviceIndex, int iResIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        int GetResolutionCount(int iDeviceIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        int SetResolutionIndex(int iDeviceIndex, int iResIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        int GetDeviceCount();

        /// <summary>
        /// Takes no arguments and hands back a BSTR, which the marshaler turns into a managed
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBase64String();

        /// <summary>
        /// The text comes first, then the five integers in this order; swapping any two ints passes
        /// a value to the wrong parameter without any error, since they all share one type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        int WaterMark([MarshalAs(UnmanagedType.BStr)] string szInfo, int iType, int iTransp, int iPos, int iSize, int iColor);

        /// <summary>
        /// Takes a device index as OpenDevice does, but returns its result as a BSTR string rather
        /// than an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceVidPid(int iDeviceIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        int SetGrabbedDPI(int iXDPI, int iYDPI);
    }

    /// <summary>
    /// Event interface of the control. AxICaptureImageEventMulticaster implements no member of it.
    /// </summary>
    [ComImport]
    [Guid("64E79B3D-A618-486A-B51E-972763C6EA56")] // new IID: the OCX's own is not in the repository
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DICaptureImageEvents {
    }
}
