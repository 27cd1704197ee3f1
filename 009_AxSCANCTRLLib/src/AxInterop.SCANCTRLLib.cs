#pragma warning disable 1591

namespace AxSCANCTRLLib {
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
