/*
 * Lets Windows Forms code host a COM scanning control, call its methods and receive its
 * device-change notifications. AxHost calls AttachInterfaces to fetch the control's interface into
 * ocx, CreateSink to connect an event sink through a connection point, and DetachSink to drop that
 * connection. Each public method forwards to ocx once it is set. Incoming DeviceChange calls reach
 * the sink, which wraps the flag in an event-args object and has the host control raise its own
 * DeviceChange event.
 */
#pragma warning disable 1591

namespace AxSCANCTRLLib {
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("DeviceChange")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{090457cb-df21-41eb-84bb-39aafc9e271a}")]
    public class AxScanCtrl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and every forwarding method checks it before
        /// use.
        /// </summary>
        private SCANCTRLLib._DScanCtrl ocx;
        
        private AxScanCtrlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the sink connection made in CreateSink; DetachSink disconnects through it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxScanCtrl() : 
                base("090457cb-df21-41eb-84bb-39aafc9e271a") {
            // Registering AboutBox here routes the host's about-box request to the control's own
            // dialog.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        public event _DScanCtrlEvents_DeviceChangeEventHandler DeviceChange;
        
        public virtual void AboutBox() {
            // Calling before the interface is attached throws InvalidActiveXStateException naming
            // the method, instead of a NullReferenceException on ocx.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        public virtual bool Scan(string strFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control's bool result is returned unchanged; what it does with strFileName is up
            // to the control.
            bool retval = this.ocx.Scan(strFileName);
            return retval;
        }
        
        public virtual bool StartPreviewEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartPreviewEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retval = this.ocx.StartPreviewEx();
            return retval;
        }
        
        public virtual bool StopPreviewEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopPreviewEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retval = this.ocx.StopPreviewEx();
            return retval;
        }
        
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxScanCtrlEventMulticaster(this);
                // Subscribes the multicaster to the control's _DScanCtrlEvents connection point;
                // any failure is swallowed, so the control still works but DeviceChange is never
                // raised.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SCANCTRLLib._DScanCtrlEvents));
            }
            catch (System.Exception) {
            }
        }
        
        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie is null and the resulting exception is swallowed by
                // the catch below.
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                // A failed cast is swallowed and leaves ocx null, so later method calls throw
                // InvalidActiveXStateException.
                this.ocx = ((SCANCTRLLib._DScanCtrl)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        internal void RaiseOnDeviceChange(object sender, _DScanCtrlEvents_DeviceChangeEvent e) {
            // With no subscribers the notification is simply dropped.
            if ((this.DeviceChange != null)) {
                this.DeviceChange(sender, e);
            }
        }
    }
    
    /// <summary>
    ///_DScanCtrlEvents_DeviceChangeEvent
    ///</summary>
    public class _DScanCtrlEvents_DeviceChangeEvent {
        /// <summary>
        /// True when a device arrived, false when it was removed.
        /// </summary>
        public bool bArrival;

        public _DScanCtrlEvents_DeviceChangeEvent(bool bArrival) {
            this.bArrival = bArrival;
        }
    }

    /// <summary>
    /// No class interface is generated, so COM reaches this sink only through the event interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxScanCtrlEventMulticaster : SCANCTRLLib._DScanCtrlEvents {
        
        private AxScanCtrl parent;
        
        public AxScanCtrlEventMulticaster(AxScanCtrl parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// COM calls this through the event interface; bArrival is passed through as is.
        /// </summary>
        public virtual void DeviceChange(bool bArrival) {
            _DScanCtrlEvents_DeviceChangeEvent e = new _DScanCtrlEvents_DeviceChangeEvent(bArrival);
            // The host control, not this sink, is passed as sender, so handlers see the control
            // they subscribed on.
            parent.RaiseOnDeviceChange(parent, e);
        }
    }

    /// <summary>
    ///_DScanCtrlEvents_DeviceChangeEventHandler
    ///</summary>
    public delegate void _DScanCtrlEvents_DeviceChangeEventHandler(object sender, _DScanCtrlEvents_DeviceChangeEvent e);
}
#pragma warning restore 1591
