/*
 * Hosts a COM ActiveX control, found by its class ID, as a Windows Forms control. AxHost calls
 * AttachInterfaces, which casts the hosted object to _DICaptureImage and stores it in ocx. Each
 * public method then checks ocx and passes its arguments to the control, returning the control's
 * int or string result as is. CreateSink connects an AxICaptureImageEventMulticaster to the
 * control's _DICaptureImageEvents connection point and keeps the cookie, so DetachSink can end
 * that connection later. Every method throws InvalidActiveXStateException until AttachInterfaces
 * has set ocx.
 */
namespace AxICaptureImageLib {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
    
    /// <summary>
    /// The class ID here and the string passed to the base constructor are the same value, and
    /// AxHost uses it to create the COM object.
    /// </summary>
    [AxHost.ClsidAttribute("{af727dbd-f77b-4d0a-988d-5b711688a883}")]
    [DesignTimeVisible(true)]
    public class AxICaptureImage : AxHost  {
        
        /// <summary>
        /// Only AttachInterfaces sets this field. It stays null until the control is created, and
        /// also if the cast fails, which is why every forwarding method tests it first.
        /// </summary>
        private ICaptureImageLib._DICaptureImage ocx;

        /// <summary>
        /// This is the sink object given to the connection point in CreateSink.
        /// </summary>
        private AxICaptureImageEventMulticaster eventMulticaster;
        
        /// <summary>
        /// The cookie is held from CreateSink until DetachSink, and calling Disconnect on it ends
        /// the event connection.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        public AxICaptureImage() : 
                base("af727dbd-f77b-4d0a-988d-5b711688a883") {
        }
        
        /// <summary>
        /// When ocx is null this throws InvalidActiveXStateException with the method name and
        /// MethodInvoke kind. Otherwise it returns the control's int unchanged, with no meaning
        /// given to it here. Every method below follows the same pattern.
        /// </summary>
        public virtual int OpenDevice(int iDeviceIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("OpenDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.OpenDevice(iDeviceIndex);
            return iRet;
        }
        
        public virtual int CloseDevice() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CloseDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.CloseDevice();
            return iRet;
        }
        
        public virtual int GrabToFile(string szFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GrabToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.GrabToFile(szFileName);
            return iRet;
        }
        
        public virtual int ShowDevicePages(int iDeviceIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowDevicePages", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.ShowDevicePages(iDeviceIndex);
            return iRet;
        }
        
        public virtual int SetColorMode(int iColorMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetColorMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.SetColorMode(iColorMode);
            return iRet;
        }
        
        public virtual int SetGrabbedDPIEx(int iDPI) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetGrabbedDPIEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.SetGrabbedDPIEx(iDPI);
            return iRet;
        }
        
        /// <summary>
        /// Both arguments go to the control unchecked, so any check on the angle or device index
        /// happens inside the control.
        /// </summary>
        public virtual int SetDeviceRotate(int iDeviceIndex, int iAngle) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetDeviceRotate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.SetDeviceRotate(iDeviceIndex, iAngle);
            return iRet;
        }
        
        public virtual int SetCutPageType(int iDeviceIndex, int bCutType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetCutPageType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.SetCutPageType(iDeviceIndex, bCutType);
            return iRet;
        }
        
        public virtual int SetJPGQuality(int iJPGQuality) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetJPGQuality", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.SetJPGQuality(iJPGQuality);
            return iRet;
        }
        
        /// <summary>
        /// Neither index is range-checked here, so out-of-range values reach the control as given.
        /// The same holds for GetResolutionHeight and SetResolutionIndex.
        /// </summary>
        public virtual int GetResolutionWidth(int iDeviceIndex, int iResIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetResolutionWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.GetResolutionWidth(iDeviceIndex, iResIndex);
            return iRet;
        }
        
        public virtual int GetResolutionHeight(int iDeviceIndex, int iResIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetResolutionHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.GetResolutionHeight(iDeviceIndex, iResIndex);
            return iRet;
        }
        
        public virtual int GetResolutionCount(int iDeviceIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetResolutionCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.GetResolutionCount(iDeviceIndex);
            return iRet;
        }
        
        public virtual int SetResolutionIndex(int iDeviceIndex, int iResIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetResolutionIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.SetResolutionIndex(iDeviceIndex, iResIndex);
            return iRet;
        }
        
        public virtual int GetDeviceCount() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDeviceCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.GetDeviceCount();
            return iRet;
        }
        
        /// <summary>
        /// The string comes back exactly as the control returns it, with no decoding or validation
        /// here.
        /// </summary>
        public virtual string GetBase64String() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetBase64String", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string strRet = this.ocx.GetBase64String();
            return strRet;
        }
        
        /// <summary>
        /// All six arguments are forwarded in the same order, so the caller must match the
        /// control's own parameter order.
        /// </summary>
        public virtual int WaterMark(string szInfo, int iType, int iTransp, int iPos, int iSize, int iColor) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("WaterMark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.WaterMark(szInfo, iType, iTransp, iPos, iSize, iColor);
            return iRet;
        }
        
        public virtual string GetDeviceVidPid(int iDeviceIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDeviceVidPid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string strRet = this.ocx.GetDeviceVidPid(iDeviceIndex);
            return strRet;
        }
        
        /// <summary>
        /// This takes separate X and Y values, while SetGrabbedDPIEx takes a single value. Both
        /// forward directly to the control.
        /// </summary>
        public virtual int SetGrabbedDPI(int iXDPI, int iYDPI) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetGrabbedDPI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int iRet = this.ocx.SetGrabbedDPI(iXDPI, iYDPI);
            return iRet;
        }
        
        /// <summary>
        /// The multicaster must exist before the cookie, because the cookie constructor takes it as
        /// the sink. An exception from either step is caught, which leaves the control working
        /// without an event connection.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxICaptureImageEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ICaptureImageLib._DICaptureImageEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Any exception from Disconnect is discarded, so this method never throws to AxHost.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the hosted COM object. If that object does not implement _DICaptureImage,
        /// the cast throws and the exception is caught here. ocx then stays null, and later method
        /// calls raise InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((ICaptureImageLib._DICaptureImage)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated, so COM sees this class only
    /// through _DICaptureImageEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxICaptureImageEventMulticaster : ICaptureImageLib._DICaptureImageEvents {
         
        /// <summary>
        /// This is a reference back to the AxICaptureImage that created this sink in CreateSink,
        /// set once by the constructor.
        /// </summary>
        private AxICaptureImage parent;

        
        public AxICaptureImageEventMulticaster(AxICaptureImage parent)  {
            this.parent = parent;
        }
    }
}
