/*
 * Wraps an ActiveX control for managed callers. Creating a ScanCtrlClass activates the COM class
 * named by the GUID below, and every method is an extern stub with no managed body: the runtime
 * forwards each call to that COM object and picks the member by its dispatch id. Strings cross the
 * boundary as BSTRs and booleans as COM booleans. Indices, sizes and counts are mostly 16-bit
 * shorts, so they can only carry values from -32768 to 32767. Notifications come back through the
 * DeviceChange event, which is wired to the source interface named in the class attributes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SCANCTRLLib
{
	/// <summary>
	/// Because of ComImport and the Guid, `new ScanCtrlClass()` asks COM to create the class with
	/// that CLSID instead of building a managed object, and it throws a COMException if no such
	/// class is registered. ClassInterfaceType.None means no class interface is generated, so
	/// callers reach the control only through the interfaces it implements. The ComSourceInterfaces
	/// string is a null-separated list ending in a double null, and it names one event source
	/// interface. FControl marks the type as a control, and FCanCreate marks it as creatable.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComSourceInterfaces("SCANCTRLLib._DScanCtrlEvents\0\0")]
	[Guid("090457CB-DF21-41EB-84BB-39AAFC9E271A")]
	public class ScanCtrlClass : _DScanCtrl, ScanCtrl, _DScanCtrlEvents_Event
	{
		/// <summary>
		/// -552 is the standard dispatch id for an about box, so a host container can invoke it by
		/// that id alone. MethodImplOptions.InternalCall together with extern gives the method no
		/// managed body, and every method below carries the same MethodImpl flags and is forwarded
		/// the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		public virtual extern void AboutBox();

		/// <summary>
		/// Returns nothing, unlike StartPreviewEx (dispatch id 123), so this call does not report
		/// whether it succeeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void StartPreview();

		/// <summary>
		/// Like StartPreview, it returns no result, and StopPreviewEx is the variant that returns a
		/// bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void StopPreview();

		/// <summary>
		/// The index travels as a short, and the bool result is converted from a COM boolean, where
		/// any nonzero value reads as true.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		public virtual extern bool SetCurDev(short nIndex);

		/// <summary>
		/// The file name is passed as a BSTR. A null managed string goes across as a null BSTR
		/// rather than an empty one.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern bool Scan([MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// The count comes back as a short. GetResolutionWidth and GetResolutionHeight take a short
		/// index and also return shorts, so a dimension above 32767 cannot be represented by them.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern short GetResolutionCount();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern void Property();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern short GetResolutionWidth(short nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern short GetResolutionHeight(short nIndex);

		/// <summary>
		/// The count is a short, and GetDevName, SetCurDev and SetCurDevEx all take short indices.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(40)]
		public virtual extern short GetDeviceCount();

		/// <summary>
		/// The returned BSTR is converted into a managed string, and the marshaler frees the native
		/// copy. A null BSTR comes back as null, so check the result before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetDevName(short nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern bool SetResolution(short nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern short GetScanSizeCount();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool SetScanSize(short nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern bool SetVideoRotate(short nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern bool SetVideoColor(short nIndex);

		/// <summary>
		/// Takes a short, but GetThresholdVal (dispatch id 126) returns a byte, so that getter can
		/// only report values from 0 to 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern bool SetThresVal(short nValue);

		/// <summary>
		/// Takes a single-precision float, while GetJPEGQuality (dispatch id 127) returns a byte
		/// from 0 to 255. The two do not share a type, so a value read back may not equal the float
		/// that was set.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void SetJpegQuality(float fQuality);

		/// <summary>
		/// Arguments are positional: user name, password, FTP path, path, file name, and the port
		/// last, as a short. ScanToFTPServer and UploadFileOfFTP order theirs differently, with the
		/// FTP path first and the port in the middle, so calls cannot be switched between these
		/// methods without reordering.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		public virtual extern bool Scan2FTP([MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword, [MarshalAs(UnmanagedType.BStr)] string strFTPPath, [MarshalAs(UnmanagedType.BStr)] string strPath, [MarshalAs(UnmanagedType.BStr)] string strFileName, short nFTPPort);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern bool SaveToURL([MarshalAs(UnmanagedType.BStr)] string strURL, [MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Returns the result as a managed string copied from a BSTR; no byte array crosses the
		/// boundary.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetPhotoBuffer();

		/// <summary>
		/// Takes a file name and returns a string, so the result of this call arrives as text
		/// rather than as a file path result flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ScanBase64([MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Returns a short, while ScanBack returns a string, so the front and back calls cannot be
		/// handled through one shared result type.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern short ScanFront();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ScanBack();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern bool QuickScan([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern bool Scan2HttpServer([MarshalAs(UnmanagedType.BStr)] string strURL);

		/// <summary>
		/// Width and height are shorts, so the largest size that can be requested is 32767 on each
		/// axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern bool ResampleImage(short nWidth, short nHeight);

		/// <summary>
		/// Position is given as two shorts between the path and the text. Coordinates outside
		/// -32768 to 32767 cannot be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern bool AddText([MarshalAs(UnmanagedType.BStr)] string strFilePath, short nX, short nY, [MarshalAs(UnmanagedType.BStr)] string strText);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(27)]
		public virtual extern short ScanPage();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern short SaveTifFile([MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Edges are passed as shorts in the order top, bottom, left, right. AddCustomScanSize uses
		/// floats in the order left, top, right, bottom, so the argument order must be checked per
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(29)]
		public virtual extern void SetScanSizeCustom(short nTop, short nBottom, short nLeft, short nRight);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void SetMirror(bool bMirror);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern void SetFlip(bool bFlip);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern bool DeleteMyFile([MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Sets both coordinates in one call. SetCenterX and SetCenterY (dispatch ids 34 and 35)
		/// set them one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(33)]
		public virtual extern void SetCenter(short nX, short nY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern void SetCenterX(short nX);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(35)]
		public virtual extern void SetCenterY(short nY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(36)]
		public virtual extern void OpenDevice();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(37)]
		public virtual extern void CloseDevice();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(38)]
		public virtual extern bool IsConnect();

		/// <summary>
		/// The parameter is named bUnzip, and the bool goes across as a COM boolean.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(39)]
		public virtual extern bool SetTifZip(bool bUnzip);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern bool IDCardRecognize();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardName();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardSex();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardNation();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardBorn();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardAddr();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardNo();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardPolice();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardActive();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardPICBase64([MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Takes a file name plus a short type. RegCardImage2 takes only the type, and
		/// ScanRegCardImage takes the same two values with the type first.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		public virtual extern bool RegCardImage([MarshalAs(UnmanagedType.BStr)] string strFileName, short nType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetName();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCardNum();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetLegalRep();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetComType();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(58)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetRegType();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(59)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAddress();

		/// <summary>
		/// The timeout is a short, capping it at 32767 in whatever unit the control uses.
		/// SaveToURL2 takes its timeout the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(60)]
		public virtual extern bool Scan2HttpServer2([MarshalAs(UnmanagedType.BStr)] string strURL, short nTimeOut);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(61)]
		public virtual extern bool RegCardImage2(short nType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(62)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Scan2();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(63)]
		public virtual extern bool SaveToURL2([MarshalAs(UnmanagedType.BStr)] string strURL, short nTimeOut);

		/// <summary>
		/// Width and height are each returned as a short, so a picture larger than 32767 on either
		/// axis cannot be reported correctly by these two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(64)]
		public virtual extern short GetPicWidth([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(65)]
		public virtual extern short GetPicHeight([MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Returns a short rather than a bool, so callers must interpret the number rather than
		/// test for true or false.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(66)]
		public virtual extern short AddPage([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(67)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetNation();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(68)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetSex();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(69)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBirthday();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(70)]
		public virtual extern void SetGroupHead([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(71)]
		public virtual extern bool SaveGroupToURL([MarshalAs(UnmanagedType.BStr)] string strURL);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(72)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ScanBarcode([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(73)]
		public virtual extern void SetRectOffset(short nX, short nY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(74)]
		public virtual extern void StartRecord();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(75)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string RegImage([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(76)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIDCardPhotoBase64([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(77)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string RegImageToXML([MarshalAs(UnmanagedType.BStr)] string strFileName, [MarshalAs(UnmanagedType.BStr)] string strXMLData);

		/// <summary>
		/// Returns all entries in one string. GetVID and GetPID (dispatch ids 130 and 131) return
		/// single values by short index.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(78)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAllPIDVID();

		/// <summary>
		/// Returns the error text as a string, read on the same instance after a failing call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(79)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetLastErrorString();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(80)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCurDevPIDVID();

		/// <summary>
		/// All three of these output-file members return a bool taken from a COM boolean, including
		/// ResetOutputFile, which takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(81)]
		public virtual extern bool AddOutputFile([MarshalAs(UnmanagedType.BStr)] string strFileName, [MarshalAs(UnmanagedType.BStr)] string strRemark);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(82)]
		public virtual extern bool OutputFile([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83)]
		public virtual extern bool ResetOutputFile();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(84)]
		public virtual extern bool RegImageToFile([MarshalAs(UnmanagedType.BStr)] string strFileName, [MarshalAs(UnmanagedType.BStr)] string strOutputPath, [MarshalAs(UnmanagedType.BStr)] string strOutputName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(85)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string RegSpecificImage([MarshalAs(UnmanagedType.BStr)] string strFileName, short nType);

		/// <summary>
		/// Returns a short type code. GetPictureTypeDesc takes a short, so a code from this call
		/// can be passed straight to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(86)]
		public virtual extern short GetPictureType([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(87)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetPictureTypeDesc(short nType);

		/// <summary>
		/// The argument order is URL, remote name, local name. UploadFileOfHTTP takes URL, local
		/// name, remote name, so swapping calls between them without reordering would exchange the
		/// two names.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(88)]
		public virtual extern bool ScanToHTTPServer([MarshalAs(UnmanagedType.BStr)] string strURL, [MarshalAs(UnmanagedType.BStr)] string strRemoteName, [MarshalAs(UnmanagedType.BStr)] string strLocalName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(89)]
		public virtual extern bool UploadFileOfHTTP([MarshalAs(UnmanagedType.BStr)] string strURL, [MarshalAs(UnmanagedType.BStr)] string strLocalName, [MarshalAs(UnmanagedType.BStr)] string strRemoteName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(90)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCPUID();

		/// <summary>
		/// Takes a short index, whereas SetRotateCrop and SetRotateCrop2 take a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(91)]
		public virtual extern void SetAutoRotateCrop(short nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(92)]
		public virtual extern bool SetZoomIn();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(93)]
		public virtual extern bool SetZoomOut();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(94)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Barcode([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(95)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ScanRegImage([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(96)]
		public virtual extern bool ScanRegCardImage(short nType, [MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Returns nothing, so a bad path is not reported here. Within this PDF group, only
		/// PDF_Create returns a result.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(97)]
		public virtual extern void PDF_AddFile([MarshalAs(UnmanagedType.BStr)] string strFileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(98)]
		public virtual extern void PDF_ClearFile();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(99)]
		public virtual extern bool PDF_Create([MarshalAs(UnmanagedType.BStr)] string strFileName);

		/// <summary>
		/// Takes a short index. DelBackColor (dispatch id 102) takes a bool instead, and
		/// IsDelBackColor returns a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(100)]
		public virtual extern void DeleteBackColor(short nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(101)]
		public virtual extern void SetRotateCrop(bool bRotateCrop);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(102)]
		public virtual extern void DelBackColor(bool bDel);

		/// <summary>
		/// Takes a folder path and an output path, unlike PDF_Create, which takes only the output
		/// file name.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(103)]
		public virtual extern bool MakePDF([MarshalAs(UnmanagedType.BStr)] string strFolderPath, [MarshalAs(UnmanagedType.BStr)] string strPDFPath);

		/// <summary>
		/// Both values are 32-bit ints, unlike most numeric parameters here, and GetXDPI and
		/// GetYDPI return ints as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(104)]
		public virtual extern void SetDPI(int lXDPI, int lYDPI);

		/// <summary>
		/// The port sits fourth, after the credentials, and the remote name comes before the local
		/// name. UploadFileOfFTP reverses those two names.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(105)]
		public virtual extern bool ScanToFTPServer([MarshalAs(UnmanagedType.BStr)] string strFTPPath, [MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword, short nPort, [MarshalAs(UnmanagedType.BStr)] string strRemoteName, [MarshalAs(UnmanagedType.BStr)] string strLocalName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(106)]
		public virtual extern bool UploadFileOfFTP([MarshalAs(UnmanagedType.BStr)] string strFTPPath, [MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword, short nPort, [MarshalAs(UnmanagedType.BStr)] string strLocalName, [MarshalAs(UnmanagedType.BStr)] string strRemoteName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(107)]
		public virtual extern void SetRotateCrop2(bool bRotateCrop);

		/// <summary>
		/// Takes three paths as BSTRs and reports the outcome only through its bool result.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(108)]
		public virtual extern bool CreateIDCardPicture([MarshalAs(UnmanagedType.BStr)] string strFrontPath, [MarshalAs(UnmanagedType.BStr)] string strBackPath, [MarshalAs(UnmanagedType.BStr)] string strResultPath);

		/// <summary>
		/// The parameter is a file path passed as a BSTR, and the result comes back as a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(109)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string RegInvoice([MarshalAs(UnmanagedType.BStr)] string pszFilePath);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(110)]
		public virtual extern bool ShowExtendWnd(bool bShow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(111)]
		public virtual extern bool SetCurWnd(bool bMainWnd);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(112)]
		public virtual extern bool IsMainWindow();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(113)]
		public virtual extern short GetCurDevIndex();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(114)]
		public virtual extern short GetCurResolutionIndex();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(115)]
		public virtual extern short GetCurScanSizeIndex();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(116)]
		public virtual extern short GetCurRotateAngle();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(117)]
		public virtual extern short GetCurColor();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(118)]
		public virtual extern bool IsRotateCrop();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(119)]
		public virtual extern bool IsDelBackColor();

		/// <summary>
		/// The rectangle is four single-precision floats in the order left, top, right, bottom,
		/// placed between the source path and the result path.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(120)]
		public virtual extern bool MixPicture([MarshalAs(UnmanagedType.BStr)] string strFileDest, [MarshalAs(UnmanagedType.BStr)] string strFileSrc, float fLeft, float fTop, float fRight, float fBottom, [MarshalAs(UnmanagedType.BStr)] string strResultPath);

		/// <summary>
		/// The name is a BSTR, and the edges are floats in left, top, right, bottom order.
		/// GetScanSizeName reads names back by short index.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(121)]
		public virtual extern bool AddCustomScanSize([MarshalAs(UnmanagedType.BStr)] string strName, float fLeft, float fTop, float fRight, float fBottom);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(122)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetScanSizeName(short index);

		/// <summary>
		/// Returns a bool, unlike StartPreview. IsPreview (dispatch id 125) is a separate query
		/// that takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(123)]
		public virtual extern bool StartPreviewEx();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(124)]
		public virtual extern bool StopPreviewEx();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(125)]
		public virtual extern bool IsPreview();

		/// <summary>
		/// A byte return limits the value to 0 to 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(126)]
		public virtual extern byte GetThresholdVal();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(127)]
		public virtual extern byte GetJPEGQuality();

		/// <summary>
		/// Returns a 32-bit int, the same type that SetDPI accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(128)]
		public virtual extern int GetXDPI();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(129)]
		public virtual extern int GetYDPI();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(130)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetVID(short index);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(131)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetPID(short index);

		/// <summary>
		/// Both the count and the layout are shorts, and the result is a COM boolean.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(132)]
		public virtual extern bool SetWndNumber(short nNumber, short nLayout);

		/// <summary>
		/// Takes a short window index. GetBindWindowIndex and GetBindDevIndex convert between
		/// device and window indices, again as shorts.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(133)]
		public virtual extern bool BindToWindow(short nWndIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(134)]
		public virtual extern bool StopBindToWindow();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(135)]
		public virtual extern short GetBindWindowIndex(short nDevIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(136)]
		public virtual extern short GetWndCount();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(137)]
		public virtual extern short GetBindDevIndex(short nWndIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(138)]
		public virtual extern bool SetCurDevEx(short nDevIndex);

		/// <summary>
		/// Both configuration calls take no arguments and return nothing, so they report no
		/// failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(139)]
		public virtual extern void WriteConfiguration();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(140)]
		public virtual extern void ReadConfiguration();

		/// <summary>
		/// The runtime supplies the add and remove accessors: subscribing connects a sink to the
		/// control's source interface, and removing the handler disconnects it. Keep a handler
		/// attached only while events are wanted.
		/// </summary>
		public virtual extern event _DScanCtrlEvents_DeviceChangeEventHandler DeviceChange;
	}
}
