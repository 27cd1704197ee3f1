/*
 * Gives .NET code a typed view of a COM ActiveX control. _DLiteArrayCtrl holds the members that
 * can be called, _DLiteArrayCtrlEvents holds the two events the control raises, and LiteArrayCtrl
 * joins both so one reference reaches methods and events. Calls go out late-bound through
 * IDispatch::Invoke, matched by DispId, with each short, int, bool and string packed as a variant.
 * Events come back through _DLiteArrayCtrlEvents_Event. Its provider advises sink helpers on the
 * control's connection point, and Finalize unadvises them and releases that point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LiteArrayCtrlLib
{
	/// <summary>
	/// Dispatch interface of the control, with the members, DispIds and marshalling of
	/// LiteArrayCtrlClass. InterfaceType 2 is IDispatch; TypeLibType 4112 is FHidden | FDispatchable.
	/// </summary>
	[ComImport]
	[Guid("9C13FF3A-B05A-4D70-9FB7-D02E7141B484")] // new IID: the OCX's own is not in the repository
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DLiteArrayCtrl
	{
		/// <summary>
		/// The interface is IDispatch-only, so the runtime invokes each member by its DispId and
		/// never by its position. Members may be reordered freely, but a changed DispId or
		/// parameter type reaches the wrong member or fails at the moment of the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		void AboutBox();

		/// <summary>
		/// Each short travels as a 2-byte VT_I2 variant, so a device index can only be -32768 to
		/// 32767. Passing an int variable needs an explicit cast in C#.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		short StartPreview(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void StopPreview(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		short GetCameraCount();

		/// <summary>
		/// The managed string is copied into a new BSTR for the call and freed after the call
		/// returns. A null string is passed as a null BSTR, not as an empty one.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		short Capture(short iDevIndex, [MarshalAs(UnmanagedType.BStr)] string szFilePath);

		/// <summary>
		/// A bool is sent as VARIANT_BOOL, with true as -1 and false as 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void SetupAutoRotate(short iDevIndex, bool bEnable);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void RotateLeft(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void RotateRight(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		short GetResCount(short iDevIndex);

		/// <summary>
		/// The BSTR the control returns is copied into a managed string and then freed by the
		/// marshaller. A null BSTR arrives as null, so check the result before calling string
		/// methods on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDevName(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void ZoomIn(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void ZoomOut(short iDevIndex);

		/// <summary>
		/// Width and height come back as 32-bit VT_I4 values, unlike the short result of
		/// GetResCount. Both members take the same iDevIndex and iResIndex pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		int GetResWidth(short iDevIndex, short iResIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		int GetResHeight(short iDevIndex, short iResIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ReadBarcode(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		void ShowProperty(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		void SetDevRes(short iDevIndex, short iResIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		void SetDevColor(short iDevIndex, short iClrIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		void SetWelcomeStr(short iDevIndex, [MarshalAs(UnmanagedType.BStr)] string str);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		int SetMouseMode(short iDevIndex, short iMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		short SetVisible(short iDevIndex, bool bVisible);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(21)]
		short PDFAddImage([MarshalAs(UnmanagedType.BStr)] string sFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(22)]
		short PDFAddBase64([MarshalAs(UnmanagedType.BStr)] string sBase64Code, [MarshalAs(UnmanagedType.BStr)] string sText);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(23)]
		short PDFMakePDF([MarshalAs(UnmanagedType.BStr)] string sFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CaptureAsBase64(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string MakePDFAsBase64();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(26)]
		short StartRecord(short iDev, [MarshalAs(UnmanagedType.BStr)] string szFilePath, bool bAudio);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(27)]
		void StopRecord(short iDev);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(28)]
		void ResetVideoShow(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(29)]
		short StartAutoCap(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(30)]
		short StopAutoCap(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		void SetRotate(short iDevIndex, short iAngleIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32)]
		short StartTimerCap(short iDevIndex, short nTime);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(33)]
		void StopTimerCap(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34)]
		void SetCaptureMode(short iDevIndex, short iMode);

		/// <summary>
		/// The bool result is read from a VARIANT_BOOL, where any nonzero value counts as true. The
		/// GetID members below take no arguments, so what they return can only come from the
		/// control object's state at the time of the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(35)]
		bool ReadIDCard();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(36)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDName();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(37)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDSex();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDNation();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(39)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDBirthYear();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(40)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDBirthMonth();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDBirthDay();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDNum();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDAddress();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDDepart();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDTermDay();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDHeadImagePath();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIDHeadImageBase64();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string MakeIDCardImage();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Capture2HttpServer(short iDevIndex, [MarshalAs(UnmanagedType.BStr)] string szUrl);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Upload2HttpServer([MarshalAs(UnmanagedType.BStr)] string szFilePath, [MarshalAs(UnmanagedType.BStr)] string szUrl);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAuthCode();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		bool MakeIDCardImageEx([MarshalAs(UnmanagedType.BStr)] string szFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		void SetExposure(short iDevIndex, bool bAuto, int nVal);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		bool IsAutoExposure(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		int GetExposureMax(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		int GetExposureMin(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		int GetExposureVal(short iDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(58)]
		void SetJpgQuality(short iDevIndex, short nJpgQual);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(59)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string MakeIDCardImageBase64();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(60)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBase64([MarshalAs(UnmanagedType.BStr)] string szFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(61)]
		void SetPDFMode(int iDev, bool bMulti);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(62)]
		int StartPreviewByID([MarshalAs(UnmanagedType.BStr)] string szPID, [MarshalAs(UnmanagedType.BStr)] string szVID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(63)]
		int StopPreviewByID([MarshalAs(UnmanagedType.BStr)] string szPID, [MarshalAs(UnmanagedType.BStr)] string szVID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(64)]
		void ShowZoomRate(short nDevIndex, bool bShow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(65)]
		void SetShowMode(short iDevIndex, short iMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(66)]
		int ClipCapture(short nDevIndex, int x, int y, int w, int h, [MarshalAs(UnmanagedType.BStr)] string szFilePath);
	}

	/// <summary>
	/// ComImport together with CoClass lets C# compile new LiteArrayCtrl() and create a
	/// LiteArrayCtrlClass. A cast to this interface or to _DLiteArrayCtrl asks the object for the
	/// same IID. Inheriting _DLiteArrayCtrlEvents_Event adds the events to the same reference.
	/// </summary>
	[ComImport]
	[Guid("9C13FF3A-B05A-4D70-9FB7-D02E7141B484")] // the same new IID as _DLiteArrayCtrl
	[CoClass(typeof(LiteArrayCtrlClass))]
	public interface LiteArrayCtrl : _DLiteArrayCtrl, _DLiteArrayCtrlEvents_Event
	{
	}

	/// <summary>
	/// Event interface of the control; its Guid is the one the EventProvider's Init looks up.
	/// </summary>
	[ComImport]
	[Guid("75874BAA-6C49-4CB0-B376-0514F3B79917")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DLiteArrayCtrlEvents
	{
		/// <summary>
		/// The control raises an event by calling IDispatch::Invoke on each advised sink with a
		/// DispId. If that number differs from the one declared here, the call matches no member
		/// and no .NET handler runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)] // new DispId: the OCX's own is not in the repository
		void AutoCapTrigger();

		/// <summary>
		/// iDevIndex reaches the handler as a short. AutoCapTrigger above carries no arguments, so
		/// it tells a handler nothing about which device fired.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)] // new DispId: the OCX's own is not in the repository
		void TimerCapTrigger(short iDevIndex);
	}

	/// <summary>
	/// ComVisible(false) hides these delegates from COM; they only give types to the .NET events
	/// declared below.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DLiteArrayCtrlEvents_AutoCapTriggerEventHandler();

	[ComVisible(false)]
	public delegate void _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler(short iDevIndex);

	/// <summary>
	/// ComEventInterface routes the add and remove of these events to
	/// _DLiteArrayCtrlEvents_EventProvider, which connects to the control's _DLiteArrayCtrlEvents
	/// connection point.
	/// </summary>
	[ComEventInterface(typeof(_DLiteArrayCtrlEvents), typeof(_DLiteArrayCtrlEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DLiteArrayCtrlEvents_Event
	{
		event _DLiteArrayCtrlEvents_AutoCapTriggerEventHandler AutoCapTrigger;

		event _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler TimerCapTrigger;
	}

	internal sealed partial class _DLiteArrayCtrlEvents_EventProvider
	{
		/// <summary>
		/// Ends every event connection this provider holds. Each sink helper's cookie goes to
		/// Unadvise, and then the connection point itself is released.
		/// </summary>
		public void Finalize()
		{
			// The monitor on this instance is held through the whole teardown, so any other code
			// that locks the same provider waits until it ends.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_DLiteArrayCtrlEvents_SinkHelper tempHelper in m_aEventSinkHelpers)
					{
						// The cookie is the number the connection point handed out for that
						// helper; once it is unadvised, the control stops calling that helper.
						m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
					}
					// The connection point is released only after the loop, because every Unadvise
					// above needs it alive.
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Exit sits in finally, so the monitor is freed even when Unadvise or
				// ReleaseComObject throws. The catch above drops that exception, and any helpers
				// after the failing one stay advised.
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
