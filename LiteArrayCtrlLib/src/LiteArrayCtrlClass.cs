/*
 * Turns the dispatch declarations into one creatable type: new LiteArrayCtrl() or new
 * LiteArrayCtrlClass() yields an object of this class. Each call on it is routed to the registered
 * control through the _DLiteArrayCtrl member it implements. Every member here repeats its
 * interface counterpart attribute for attribute, so a change to one must be made to the other in
 * the same way. The two extern events at the end are served through _DLiteArrayCtrlEvents_Event
 * and its event provider, not through the methods above.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace LiteArrayCtrlLib
{
	/// <summary>
	/// COM coclass for the control. Because of ComImport, new creates the registered object with
	/// this Guid as its CLSID. Since ClassInterfaceType.None adds no class interface, calls go
	/// through the three interfaces listed. The ComSourceInterfaces string is a null-separated list
	/// ending in a double null, and it routes events from _DLiteArrayCtrlEvents to .NET handlers.
	/// TypeLibType 2 is the FCanCreate flag.
	/// </summary>
	[Guid("88638732-1B2B-4BD8-AA32-8159092E9F51")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("LiteArrayCtrlLib._DLiteArrayCtrlEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class LiteArrayCtrlClass : _DLiteArrayCtrl, LiteArrayCtrl, _DLiteArrayCtrlEvents_Event
	{
		/// <summary>
		/// Every extern member has no managed body. The runtime forwards it to the COM object, so
		/// each signature, DispId and MarshalAs must match the interface it implements. A mismatch
		/// fails at call time, not at build time. DispId -552 is the standard ActiveX About box id.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		public virtual extern void AboutBox();

		/// <summary>
		/// DispIds 1 to 66 are the control's own dispatch numbers. Renumbering or reusing one sends
		/// late-bound calls to the wrong method.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern short StartPreview(short iDevIndex);

		/// <summary>
		/// Returns nothing, so unlike StartPreview, no short status comes back when a device is
		/// stopped.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void StopPreview(short iDevIndex);

		/// <summary>
		/// The count is a short, the same type as the device index that every per-device member
		/// takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern short GetCameraCount();

		/// <summary>
		/// Capture takes a target path and returns a short. CaptureAsBase64, Capture2HttpServer and
		/// ClipCapture use the same device index but differ in what they take and return.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern short Capture(short iDevIndex, [MarshalAs(UnmanagedType.BStr)] string szFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void SetupAutoRotate(short iDevIndex, bool bEnable);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void RotateLeft(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void RotateRight(short iDevIndex);

		/// <summary>
		/// GetResCount, GetResWidth, GetResHeight and SetDevRes all take the device index as a
		/// short. Apart from the count, each also takes a resolution index as a short.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern short GetResCount(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetDevName(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void ZoomIn(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void ZoomOut(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern int GetResWidth(short iDevIndex, short iResIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern int GetResHeight(short iDevIndex, short iResIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ReadBarcode(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern void ShowProperty(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		public virtual extern void SetDevRes(short iDevIndex, short iResIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern void SetDevColor(short iDevIndex, short iClrIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern void SetWelcomeStr(short iDevIndex, [MarshalAs(UnmanagedType.BStr)] string str);

		/// <summary>
		/// SetMouseMode returns an int, while the nearby setters return nothing or, like
		/// SetVisible, a short.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern int SetMouseMode(short iDevIndex, short iMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		public virtual extern short SetVisible(short iDevIndex, bool bVisible);

		/// <summary>
		/// The PDF members take no device index. Nothing on the managed side ties PDFAddImage or
		/// PDFAddBase64 to a later PDFMakePDF or MakePDFAsBase64, so any order those calls need is
		/// kept inside the control object.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern short PDFAddImage([MarshalAs(UnmanagedType.BStr)] string sFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern short PDFAddBase64([MarshalAs(UnmanagedType.BStr)] string sBase64Code, [MarshalAs(UnmanagedType.BStr)] string sText);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern short PDFMakePDF([MarshalAs(UnmanagedType.BStr)] string sFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CaptureAsBase64(short iDevIndex);

		/// <summary>
		/// MakePDFAsBase64 takes no path, unlike PDFMakePDF, and returns its result as a BSTR
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string MakePDFAsBase64();

		/// <summary>
		/// The parameter is named iDev here and in StopRecord, but it is the same short device
		/// index as iDevIndex elsewhere. StartRecord returns a short and StopRecord returns
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern short StartRecord(short iDev, [MarshalAs(UnmanagedType.BStr)] string szFilePath, bool bAudio);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(27)]
		public virtual extern void StopRecord(short iDev);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern void ResetVideoShow(short iDevIndex);

		/// <summary>
		/// StartAutoCap and StopAutoCap both return a short. The AutoCapTrigger event declared at
		/// the end carries no device index, unlike TimerCapTrigger.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(29)]
		public virtual extern short StartAutoCap(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern short StopAutoCap(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern void SetRotate(short iDevIndex, short iAngleIndex);

		/// <summary>
		/// nTime is a short, so it cannot exceed 32767. StopTimerCap takes only the device index
		/// and returns nothing, and TimerCapTrigger hands the device index to its handlers.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern short StartTimerCap(short iDevIndex, short nTime);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(33)]
		public virtual extern void StopTimerCap(short iDevIndex);

		/// <summary>
		/// SetCaptureMode and SetShowMode both take a mode as a short next to the device index. The
		/// numbers are interpreted by the control and are not checked on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern void SetCaptureMode(short iDevIndex, short iMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(35)]
		public virtual extern bool ReadIDCard();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(36)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDName();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(37)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDSex();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDNation();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(39)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDBirthYear();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(40)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDBirthMonth();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDBirthDay();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDNum();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDAddress();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDDepart();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDTermDay();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDHeadImagePath();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDHeadImageBase64();

		/// <summary>
		/// MakeIDCardImage takes nothing and returns a string. MakeIDCardImageEx takes a path and
		/// returns a bool, and MakeIDCardImageBase64 takes nothing and returns a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string MakeIDCardImage();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Capture2HttpServer(short iDevIndex, [MarshalAs(UnmanagedType.BStr)] string szUrl);

		/// <summary>
		/// The file path comes before the URL, and both are BSTRs. Capture2HttpServer instead takes
		/// a device index in place of a file path.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Upload2HttpServer([MarshalAs(UnmanagedType.BStr)] string szFilePath, [MarshalAs(UnmanagedType.BStr)] string szUrl);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAuthCode();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern bool MakeIDCardImageEx([MarshalAs(UnmanagedType.BStr)] string szFilePath);

		/// <summary>
		/// Auto mode and the manual value go in one call, with bAuto as a bool and nVal as a 32-bit
		/// int. IsAutoExposure, GetExposureMin, GetExposureMax and GetExposureVal read back values
		/// of the same kinds.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		public virtual extern void SetExposure(short iDevIndex, bool bAuto, int nVal);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		public virtual extern bool IsAutoExposure(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		public virtual extern int GetExposureMax(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		public virtual extern int GetExposureMin(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		public virtual extern int GetExposureVal(short iDevIndex);

		/// <summary>
		/// The quality is a short per device. No range check happens on the managed side, so any
		/// short value reaches the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(58)]
		public virtual extern void SetJpgQuality(short iDevIndex, short nJpgQual);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(59)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string MakeIDCardImageBase64();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(60)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBase64([MarshalAs(UnmanagedType.BStr)] string szFilePath);

		/// <summary>
		/// The device index here is an int, unlike the short used by the other per-device members.
		/// Keep it as declared so it still matches the interface slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(61)]
		public virtual extern void SetPDFMode(int iDev, bool bMulti);

		/// <summary>
		/// Arguments are in the order PID and then VID. Both are strings, so swapping them still
		/// compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(62)]
		public virtual extern int StartPreviewByID([MarshalAs(UnmanagedType.BStr)] string szPID, [MarshalAs(UnmanagedType.BStr)] string szVID);

		/// <summary>
		/// Takes the same PID and VID pair as StartPreviewByID to identify the device.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(63)]
		public virtual extern int StopPreviewByID([MarshalAs(UnmanagedType.BStr)] string szPID, [MarshalAs(UnmanagedType.BStr)] string szVID);

		/// <summary>
		/// The parameter is named nDevIndex here and in ClipCapture, but it is the same short
		/// device index as iDevIndex.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(64)]
		public virtual extern void ShowZoomRate(short nDevIndex, bool bShow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(65)]
		public virtual extern void SetShowMode(short iDevIndex, short iMode);

		/// <summary>
		/// The clipping region is passed as four ints in the order x, y, w, h, ahead of the output
		/// path.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(66)]
		public virtual extern int ClipCapture(short nDevIndex, int x, int y, int w, int h, [MarshalAs(UnmanagedType.BStr)] string szFilePath);

		/// <summary>
		/// Extern events on a ComImport class have no managed add or remove body. The
		/// ComEventInterface attribute on _DLiteArrayCtrlEvents_Event sends both to
		/// _DLiteArrayCtrlEvents_EventProvider.
		/// </summary>
		public virtual extern event _DLiteArrayCtrlEvents_AutoCapTriggerEventHandler AutoCapTrigger;

		/// <summary>
		/// A handler takes one short, the device index, to match
		/// _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler; a method of any other shape fails to
		/// compile.
		/// </summary>
		public virtual extern event _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler TimerCapTrigger;
	}
}
