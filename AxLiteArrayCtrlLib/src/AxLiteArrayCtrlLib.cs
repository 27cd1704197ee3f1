/*
 * Hosts a COM ActiveX control, identified by a CLSID, inside Windows Forms and exposes its methods
 * and events as ordinary .NET members. AxHost calls AttachInterfaces to fill the ocx field with
 * the control's dispatch interface. Every public method then checks that field and forwards its
 * arguments to the control unchanged, returning whatever the control returns. CreateSink registers
 * an event-sink object with the control's connection point, and DetachSink removes it. Control
 * events arrive at that sink, which builds .NET argument objects and calls the host's internal
 * Raise methods, and these invoke the public events.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxLiteArrayCtrlLib {
    
    
    /// <summary>
    /// DesignTimeVisible lets the host appear in the forms designer toolbox. DefaultEvent makes
    /// AutoCapTrigger the handler the designer creates on double-click. The Clsid attribute must
    /// name the same class id as the string passed to the base constructor, or designer and runtime
    /// would refer to different COM classes.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("AutoCapTrigger")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{88638732-1b2b-4bd8-aa32-8159092e9f51}")]
    public class AxLiteArrayCtrl : System.Windows.Forms.AxHost {

        /// <summary>
        /// Null until AttachInterfaces casts GetOcx() successfully, so before the control is
        /// created, or if that cast failed, it stays null. Each wrapper method tests it first and
        /// throws InvalidActiveXStateException rather than letting a NullReferenceException escape.
        /// </summary>
        private LiteArrayCtrlLib._DLiteArrayCtrl ocx;

        /// <summary>
        /// Sink object that COM calls back into; it holds a reference back to this host so it can
        /// raise the .NET events here.
        /// </summary>
        private AxLiteArrayCtrlEventMulticaster eventMulticaster;

        /// <summary>
        /// Token for the connection-point registration made in CreateSink. If CreateSink failed, it
        /// stays null; DetachSink's call on it then throws, and that exception is swallowed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost stores the CLSID string and uses it later to create the COM object when the
        /// control's handle is needed, not at construction time.
        /// </summary>
        public AxLiteArrayCtrl() : 
                base("88638732-1b2b-4bd8-aa32-8159092e9f51") {
            // Registers AboutBox with AxHost so its About verb invokes the control's own about
            // dialog through this wrapper.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Carries no data: each raise passes a fresh, empty EventArgs, with this host as sender.
        /// </summary>
        public event System.EventHandler AutoCapTrigger;
        
        /// <summary>
        /// Handlers receive a _DLiteArrayCtrlEvents_TimerCapTriggerEvent whose iDevIndex field
        /// holds the device index the control reported.
        /// </summary>
        public event _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler TimerCapTrigger;

        public virtual void AboutBox() {
            // Same guard as every method below: the method name and MethodInvoke kind go into the
            // exception, so a caller can tell which call was made while the control was not yet
            // attached.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// The short result is the control's own status value; this wrapper neither interprets it
        /// nor turns it into an exception, so callers must check it themselves.
        /// </summary>
        public virtual short StartPreview(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StartPreview", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.StartPreview(iDevIndex);
            return retval;
        }

        public virtual void StopPreview(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StopPreview", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopPreview(iDevIndex);
        }

        /// <summary>
        /// Passes the control's count through unchanged; nothing here caches it, so each call asks
        /// the control again.
        /// </summary>
        public virtual short GetCameraCount() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCameraCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.GetCameraCount();
            return retval;
        }

        /// <summary>
        /// The file path is handed to the control as given, with no existence, null or format
        /// checks on this side.
        /// </summary>
        public virtual short Capture(short iDevIndex, string szFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Capture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.Capture(iDevIndex, szFilePath);
            return retval;
        }

        /// <summary>
        /// Methods that return void, such as this one, report nothing back; any failure inside the
        /// control surfaces only if the COM call itself throws.
        /// </summary>
        public virtual void SetupAutoRotate(short iDevIndex, bool bEnable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetupAutoRotate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetupAutoRotate(iDevIndex, bEnable);
        }

        public virtual void RotateLeft(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RotateLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RotateLeft(iDevIndex);
        }

        public virtual void RotateRight(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RotateRight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RotateRight(iDevIndex);
        }

        /// <summary>
        /// Takes only the device index, whereas GetResWidth and GetResHeight below also take a
        /// resolution index; all three forward their values without range checks.
        /// </summary>
        public virtual short GetResCount(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetResCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.GetResCount(iDevIndex);
            return retval;
        }

        public virtual string GetDevName(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDevName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetDevName(iDevIndex);
            return retval;
        }

        public virtual void ZoomIn(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ZoomIn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomIn(iDevIndex);
        }

        public virtual void ZoomOut(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ZoomOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomOut(iDevIndex);
        }

        /// <summary>
        /// Returns int while the count above is short; the value is the control's, unchanged.
        /// </summary>
        public virtual int GetResWidth(short iDevIndex, short iResIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetResWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.GetResWidth(iDevIndex, iResIndex);
            return retval;
        }

        public virtual int GetResHeight(short iDevIndex, short iResIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetResHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.GetResHeight(iDevIndex, iResIndex);
            return retval;
        }

        /// <summary>
        /// Returns the control's string as is; whether it is empty or null when nothing is found
        /// depends on the control, not on this wrapper.
        /// </summary>
        public virtual string ReadBarcode(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReadBarcode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.ReadBarcode(iDevIndex);
            return retval;
        }

        public virtual void ShowProperty(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowProperty(iDevIndex);
        }

        /// <summary>
        /// Both indexes go straight to the control; nothing here compares iResIndex with
        /// GetResCount.
        /// </summary>
        public virtual void SetDevRes(short iDevIndex, short iResIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetDevRes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDevRes(iDevIndex, iResIndex);
        }

        public virtual void SetDevColor(short iDevIndex, short iClrIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetDevColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDevColor(iDevIndex, iClrIndex);
        }

        public virtual void SetWelcomeStr(short iDevIndex, string str) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetWelcomeStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetWelcomeStr(iDevIndex, str);
        }

        /// <summary>
        /// Unlike most setters here it returns a value, an int passed through from the control.
        /// </summary>
        public virtual int SetMouseMode(short iDevIndex, short iMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetMouseMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.SetMouseMode(iDevIndex, iMode);
            return retval;
        }

        /// <summary>
        /// Returns a short status rather than void, again unchanged from the control.
        /// </summary>
        public virtual short SetVisible(short iDevIndex, bool bVisible) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetVisible", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.SetVisible(iDevIndex, bVisible);
            return retval;
        }

        /// <summary>
        /// The wrapper stores nothing between PDFAddImage, PDFAddBase64 and PDFMakePDF; each is an
        /// independent forward to the control.
        /// </summary>
        public virtual short PDFAddImage(string sFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFAddImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.PDFAddImage(sFilePath);
            return retval;
        }

        /// <summary>
        /// Both strings are passed through without decoding or validating the Base64 text on the
        /// .NET side.
        /// </summary>
        public virtual short PDFAddBase64(string sBase64Code, string sText) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFAddBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.PDFAddBase64(sBase64Code, sText);
            return retval;
        }

        public virtual short PDFMakePDF(string sFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFMakePDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.PDFMakePDF(sFilePath);
            return retval;
        }

        /// <summary>
        /// The image comes back as a string from the control; no conversion to bytes happens here.
        /// </summary>
        public virtual string CaptureAsBase64(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CaptureAsBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.CaptureAsBase64(iDevIndex);
            return retval;
        }

        /// <summary>
        /// Takes no arguments, so anything it builds from depends entirely on state held by the
        /// control.
        /// </summary>
        public virtual string MakePDFAsBase64() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MakePDFAsBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.MakePDFAsBase64();
            return retval;
        }

        /// <summary>
        /// The device parameter is named iDev here instead of iDevIndex, but it is the same short
        /// value passed through.
        /// </summary>
        public virtual short StartRecord(short iDev, string szFilePath, bool bAudio) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StartRecord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.StartRecord(iDev, szFilePath, bAudio);
            return retval;
        }

        public virtual void StopRecord(short iDev) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StopRecord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopRecord(iDev);
        }

        public virtual void ResetVideoShow(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ResetVideoShow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetVideoShow(iDevIndex);
        }

        /// <summary>
        /// Whether AutoCapTrigger handlers ever run depends on CreateSink having connected the
        /// sink; a failure there was swallowed, so handlers would silently never fire.
        /// </summary>
        public virtual short StartAutoCap(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StartAutoCap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.StartAutoCap(iDevIndex);
            return retval;
        }

        /// <summary>
        /// Returns the control's short status; stopping is not tracked by the wrapper.
        /// </summary>
        public virtual short StopAutoCap(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StopAutoCap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.StopAutoCap(iDevIndex);
            return retval;
        }

        /// <summary>
        /// The angle index is forwarded as a short without mapping it to degrees here.
        /// </summary>
        public virtual void SetRotate(short iDevIndex, short iAngleIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRotate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRotate(iDevIndex, iAngleIndex);
        }

        /// <summary>
        /// nTime is forwarded unchanged; TimerCapTrigger events, when the control raises them,
        /// carry a device index so a handler can tell which device they concern.
        /// </summary>
        public virtual short StartTimerCap(short iDevIndex, short nTime) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StartTimerCap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retval = this.ocx.StartTimerCap(iDevIndex, nTime);
            return retval;
        }

        public virtual void StopTimerCap(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StopTimerCap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopTimerCap(iDevIndex);
        }

        public virtual void SetCaptureMode(short iDevIndex, short iMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetCaptureMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCaptureMode(iDevIndex, iMode);
        }

        /// <summary>
        /// Returns the control's bool directly; the wrapper keeps no card data, so each GetID call
        /// below queries the control separately.
        /// </summary>
        public virtual bool ReadIDCard() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReadIDCard", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retval = this.ocx.ReadIDCard();
            return retval;
        }

        /// <summary>
        /// Like the other GetID methods, this returns the control's string unchanged, whatever the
        /// outcome of an earlier ReadIDCard.
        /// </summary>
        public virtual string GetIDName() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDName();
            return retval;
        }

        public virtual string GetIDSex() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDSex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDSex();
            return retval;
        }

        public virtual string GetIDNation() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDNation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDNation();
            return retval;
        }

        public virtual string GetIDBirthYear() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDBirthYear", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDBirthYear();
            return retval;
        }

        public virtual string GetIDBirthMonth() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDBirthMonth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDBirthMonth();
            return retval;
        }

        public virtual string GetIDBirthDay() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDBirthDay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDBirthDay();
            return retval;
        }

        public virtual string GetIDNum() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDNum", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDNum();
            return retval;
        }

        public virtual string GetIDAddress() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDAddress", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDAddress();
            return retval;
        }

        public virtual string GetIDDepart() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDDepart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDDepart();
            return retval;
        }

        public virtual string GetIDTermDay() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDTermDay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDTermDay();
            return retval;
        }

        /// <summary>
        /// Returns a path string from the control; the wrapper does not check that the file exists.
        /// </summary>
        public virtual string GetIDHeadImagePath() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDHeadImagePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDHeadImagePath();
            return retval;
        }

        /// <summary>
        /// Returns the image as text from the control, not as bytes.
        /// </summary>
        public virtual string GetIDHeadImageBase64() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIDHeadImageBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetIDHeadImageBase64();
            return retval;
        }

        /// <summary>
        /// Returns a string from the control; MakeIDCardImageEx and MakeIDCardImageBase64 are
        /// separate forwards with their own return types.
        /// </summary>
        public virtual string MakeIDCardImage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MakeIDCardImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.MakeIDCardImage();
            return retval;
        }

        /// <summary>
        /// The URL is passed through as given and the control's string reply is returned unchanged.
        /// </summary>
        public virtual string Capture2HttpServer(short iDevIndex, string szUrl) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Capture2HttpServer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.Capture2HttpServer(iDevIndex, szUrl);
            return retval;
        }

        /// <summary>
        /// Takes a local path and a URL, both forwarded without checks.
        /// </summary>
        public virtual string Upload2HttpServer(string szFilePath, string szUrl) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Upload2HttpServer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.Upload2HttpServer(szFilePath, szUrl);
            return retval;
        }

        public virtual string GetAuthCode() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAuthCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetAuthCode();
            return retval;
        }

        /// <summary>
        /// Returns a bool, unlike the parameterless MakeIDCardImage, which returns a string.
        /// </summary>
        public virtual bool MakeIDCardImageEx(string szFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MakeIDCardImageEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retval = this.ocx.MakeIDCardImageEx(szFilePath);
            return retval;
        }

        /// <summary>
        /// bAuto and nVal travel together in one call; nVal is not clamped to GetExposureMin or
        /// GetExposureMax here, so a value such as -1 reaches the control as is.
        /// </summary>
        public virtual void SetExposure(short iDevIndex, bool bAuto, int nVal) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetExposure", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetExposure(iDevIndex, bAuto, nVal);
        }

        /// <summary>
        /// Returns the control's bool for the given device.
        /// </summary>
        public virtual bool IsAutoExposure(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsAutoExposure", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retval = this.ocx.IsAutoExposure(iDevIndex);
            return retval;
        }

        /// <summary>
        /// The minimum, maximum and current exposure values are read by three separate calls, so
        /// they are not read atomically.
        /// </summary>
        public virtual int GetExposureMax(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetExposureMax", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.GetExposureMax(iDevIndex);
            return retval;
        }

        public virtual int GetExposureMin(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetExposureMin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.GetExposureMin(iDevIndex);
            return retval;
        }

        public virtual int GetExposureVal(short iDevIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetExposureVal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.GetExposureVal(iDevIndex);
            return retval;
        }

        /// <summary>
        /// The quality value is forwarded as a short without range checking.
        /// </summary>
        public virtual void SetJpgQuality(short iDevIndex, short nJpgQual) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetJpgQuality", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetJpgQuality(iDevIndex, nJpgQual);
        }

        public virtual string MakeIDCardImageBase64() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MakeIDCardImageBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.MakeIDCardImageBase64();
            return retval;
        }

        /// <summary>
        /// Any file path is forwarded to the control; reading the file is the control's work.
        /// </summary>
        public virtual string GetBase64(string szFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retval = this.ocx.GetBase64(szFilePath);
            return retval;
        }

        /// <summary>
        /// Takes the device as an int, unlike the short used almost everywhere else.
        /// </summary>
        public virtual void SetPDFMode(int iDev, bool bMulti) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetPDFMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPDFMode(iDev, bMulti);
        }

        /// <summary>
        /// Selects a device by two ID strings instead of an index and returns the control's int
        /// status.
        /// </summary>
        public virtual int StartPreviewByID(string szPID, string szVID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StartPreviewByID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.StartPreviewByID(szPID, szVID);
            return retval;
        }

        /// <summary>
        /// Mirrors StartPreviewByID with the same pair of strings.
        /// </summary>
        public virtual int StopPreviewByID(string szPID, string szVID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StopPreviewByID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.StopPreviewByID(szPID, szVID);
            return retval;
        }

        /// <summary>
        /// The device parameter is named nDevIndex here; it is the same kind of short value.
        /// </summary>
        public virtual void ShowZoomRate(short nDevIndex, bool bShow) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowZoomRate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowZoomRate(nDevIndex, bShow);
        }

        public virtual void SetShowMode(short iDevIndex, short iMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetShowMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetShowMode(iDevIndex, iMode);
        }

        /// <summary>
        /// The rectangle is passed unchanged, so negative or oversized x, y, w and h values are
        /// left for the control to handle.
        /// </summary>
        public virtual int ClipCapture(short nDevIndex, int x, int y, int w, int h, string szFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ClipCapture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retval = this.ocx.ClipCapture(nDevIndex, x, y, w, h, szFilePath);
            return retval;
        }

        /// <summary>
        /// AxHost calls this after the control exists. The sink must be built before the cookie,
        /// because the cookie registers that sink object with the control.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxLiteArrayCtrlEventMulticaster(this);
                // Looks up the connection point for _DLiteArrayCtrlEvents on this.ocx and advises
                // it with the sink. If ocx is still null or the control lacks that interface, the
                // exception is caught below, and events simply never arrive.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(LiteArrayCtrlLib._DLiteArrayCtrlEvents));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Ends the connection-point registration so the control stops calling the sink. Any
        /// exception, including the one from a null cookie, is caught and ignored.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// GetOcx returns the underlying COM object; casting it to the control's interface is what
        /// enables every wrapper method. A failed cast is swallowed, which leaves ocx null, so
        /// later calls throw InvalidActiveXStateException instead.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((LiteArrayCtrlLib._DLiteArrayCtrl)(this.GetOcx()));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Internal so the sink class in this assembly can call it. With no subscribers the event
        /// field is null and the call does nothing.
        /// </summary>
        internal void RaiseOnAutoCapTrigger(object sender, System.EventArgs e) {
            if ((this.AutoCapTrigger != null)) {
                this.AutoCapTrigger(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnAutoCapTrigger: the event argument object comes from the sink,
        /// and nothing is raised when there are no subscribers.
        /// </summary>
        internal void RaiseOnTimerCapTrigger(object sender, _DLiteArrayCtrlEvents_TimerCapTriggerEvent e) {
            if ((this.TimerCapTrigger != null)) {
                this.TimerCapTrigger(sender, e);
            }
        }
    }

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxLiteArrayCtrlEventMulticaster : LiteArrayCtrlLib._DLiteArrayCtrlEvents {
        /// <summary>
        /// Set once in the constructor; every event method relies on it being non-null.
        /// </summary>
        private AxLiteArrayCtrl parent;

        public AxLiteArrayCtrlEventMulticaster(AxLiteArrayCtrl parent) {
            this.parent = parent;
        }

        /// <summary>
        /// Called by the control through COM. It passes the host, not this sink, as sender, so
        /// handlers see the control they subscribed to.
        /// </summary>
        public virtual void AutoCapTrigger() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAutoCapTrigger(parent, e);
        }

        /// <summary>
        /// Wraps the device index from the COM call in an event object; for example, an index of 1
        /// from the control reaches handlers as e.iDevIndex == 1.
        /// </summary>
        public virtual void TimerCapTrigger(short iDevIndex) {
            _DLiteArrayCtrlEvents_TimerCapTriggerEvent e = new _DLiteArrayCtrlEvents_TimerCapTriggerEvent(iDevIndex);
            parent.RaiseOnTimerCapTrigger(parent, e);
        }
    }

    /// <summary>
    ///_DLiteArrayCtrlEvents_TimerCapTriggerEventHandler delegate
    /// </summary>
    public delegate void _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler(object sender, _DLiteArrayCtrlEvents_TimerCapTriggerEvent e);

    /// <summary>
    ///_DLiteArrayCtrlEvents_TimerCapTrigger Event class
    /// </summary>
    public class _DLiteArrayCtrlEvents_TimerCapTriggerEvent {
        /// <summary>
        /// Public mutable field holding the device index copied in at construction; handlers read
        /// it directly.
        /// </summary>
        public short iDevIndex;

        /// <summary>
        /// Stores the short unchanged; there is no validation or range check.
        /// </summary>
        public _DLiteArrayCtrlEvents_TimerCapTriggerEvent(short iDevIndex) {
            this.iDevIndex = iDevIndex;
        }
    }
}
