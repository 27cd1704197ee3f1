/*
 * Bridges a COM control's DeviceChange event into a .NET event. Subscribing through the provider
 * finds the control's connection point on first use, creates one sink per handler and advises it,
 * storing the returned cookie in that sink. The control then calls the sink's DeviceChange, which
 * forwards the arrival flag to the stored delegate. Removing a handler unadvises its matching
 * sink, and removing the last one releases the connection point so the next subscription looks it
 * up again. Add, remove and cleanup all lock on the provider instance, and they share the
 * connection point and the sink list.
 */
#pragma warning disable 1591

namespace SCANCTRLLib {

    
    
    /// <summary>
    ///Dispatch interface for ScanCtrl Control
    ///</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("27F742CB-5180-4C78-B04D-D617E057347D")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DScanCtrlEvents
    {
        
        /// <summary>
        /// The control invokes this member by dispatch id 1, so that number, not the method name,
        /// binds the incoming call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void DeviceChange(bool bArrival);
    }

    /// <summary>
    ///Event delegate for _DScanCtrlEvents
    ///</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DScanCtrlEvents_DeviceChangeEventHandler(bool bArrival);

    /// <summary>
    /// Ties this .NET event interface to the dispatch interface and to the provider class that
    /// handles subscription.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_DScanCtrlEvents), typeof(_DScanCtrlEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _DScanCtrlEvents_Event
    {
        event _DScanCtrlEvents_DeviceChangeEventHandler DeviceChange;
    }
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DScanCtrlEvents_SinkHelper : _DScanCtrlEvents {
        
        /// <summary>
        /// Cookie returned by Advise; it is zero until Advise succeeds and is passed back to
        /// Unadvise to detach this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each sink holds exactly one handler; while it is null, incoming calls are ignored.
        /// </summary>
        public _DScanCtrlEvents_DeviceChangeEventHandler m_DeviceChangeDelegate;
        
        internal _DScanCtrlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_DeviceChangeDelegate = null;
        }
        
        /// <summary>
        /// Called by the control through the connection point; the null check drops events that
        /// arrive before a handler is attached.
        /// </summary>
        public void DeviceChange(bool bArrival) {
            if ((this.m_DeviceChangeDelegate != null)) {
                this.m_DeviceChangeDelegate(bArrival);
            }
        }
    }
    
    internal sealed partial class _DScanCtrlEvents_EventProvider : _DScanCtrlEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set from the constructor's source object; the cast throws InvalidCastException if that
        /// object is not a connection point container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per added handler, in the order added; it is null before the first add and
        /// after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value here is what makes add_DeviceChange run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Identifier used to look up the connection point for the event interface.
            System.Guid tempGuid = new System.Guid(new byte[] {
                    203,
                    66,
                    247,
                    39,
                    128,
                    81,
                    120,
                    76,
                    176,
                    77,
                    214,
                    23,
                    224,
                    87,
                    52,
                    125});
            // If the lookup fails, the COM error surfaces as an exception and the connection point
            // stays null, so the next add retries.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // Init replaces the sink list, so it runs only while the connection point is null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_DeviceChange(_DScanCtrlEvents_DeviceChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each call gets its own sink and cookie, so adding the same handler twice advises
                // twice and needs two removals.
                _DScanCtrlEvents_SinkHelper tempSinkHelper = new _DScanCtrlEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                // The delegate is attached after Advise returns, so an event raised in between is
                // dropped by the sink's null check.
                tempSinkHelper.m_DeviceChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_DeviceChange(_DScanCtrlEvents_DeviceChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempCount = this.m_aEventSinkHelpers.Count;
                    for (int tempIndex = 0; tempIndex < tempCount; tempIndex = (tempIndex + 1)) {
                        _DScanCtrlEvents_SinkHelper tempHelper = ((_DScanCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[tempIndex]));
                        // Delegate equality finds the first matching sink only; the break below
                        // stops after removing one entry.
                        if (((tempHelper.m_DeviceChangeDelegate != null) 
                                    && (tempHelper.m_DeviceChangeDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tempIndex);
                            this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                            // tempCount is the count before removal, so a value of 1 means the
                            // list is now empty; with two sinks, removing one leaves the
                            // connection point in place.
                            if ((tempCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public _DScanCtrlEvents_EventProvider(object source) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(source));
        }
        
        public void Dispose() {
            // Runs the same unadvise-and-release cleanup, then tells the garbage collector not to
            // finalize this object.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    internal sealed partial class _DScanCtrlEvents_EventProvider {
        
        event _DScanCtrlEvents_DeviceChangeEventHandler _DScanCtrlEvents_Event.DeviceChange {
            add { this.add_DeviceChange(value); }
            remove { this.remove_DeviceChange(value); }
        }
        
        /// <summary>
        /// Unadvises every remaining sink before releasing the connection point; any exception is
        /// swallowed so this cleanup never throws.
        /// </summary>
        public void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    foreach (_DScanCtrlEvents_SinkHelper tempHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
#pragma warning restore 1591
