/*
 * Connects .NET event handlers to the COM events of a control through its connection point. The
 * constructor keeps the control's IConnectionPointContainer, and the first handler added looks up
 * the event connection point through Init. Each add creates a sink helper, advises it on the
 * connection point, and stores the returned cookie and the delegate in a shared list. Each remove
 * finds the matching helper and unadvises its cookie. When the last helper goes, the connection
 * point is released and reset to null, so a later add runs Init again; all accessors lock on the
 * instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace LiteArrayCtrlLib {
    internal sealed partial class _DLiteArrayCtrlEvents_EventProvider : _DLiteArrayCtrlEvents_Event, IDisposable {
        
        /// <summary>
        /// Set only by the constructor, whose cast fails at once if the container does not
        /// implement IConnectionPointContainer.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per add call for both events together; null before the first add
        /// and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected; add checks it to decide whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint connectionPoint = null;
            // Interface ID of the outgoing event interface, passed to FindConnectionPoint to
            // select which connection point to use.
            Guid eventsGuid = new Guid(new byte[] {
                    170,
                    75,
                    135,
                    117,
                    73,
                    108,
                    176,
                    76,
                    179,
                    118,
                    5,
                    20,
                    243,
                    183,
                    153,
                    23});
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // Created fresh here so that a list nulled by a full teardown is replaced on the next
            // connection.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public event _DLiteArrayCtrlEvents_AutoCapTriggerEventHandler AutoCapTrigger {
            add {
                bool lockTaken = false;
                try {
                    // The lockTaken form makes the finally block call Exit only if Enter actually
                    // acquired the lock.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((null == m_ConnectionPoint)) {
                        Init();
                    }
                    // A separate helper per handler gives each its own cookie, so one can be
                    // unadvised without the others; adding the same delegate twice creates two
                    // helpers.
                    _DLiteArrayCtrlEvents_SinkHelper sinkHelper = new _DLiteArrayCtrlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie identifies this sink to Unadvise when the handler is removed.
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_AutoCapTriggerDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // A null list means nothing is connected, so removing does nothing; removing a
                    // delegate that is not found also changes nothing.
                    if ((null != m_aEventSinkHelpers)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                _DLiteArrayCtrlEvents_SinkHelper sinkHelper = ((_DLiteArrayCtrlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                                // Helpers created for TimerCapTrigger have this field null and are
                                // skipped; only the first match is removed, so a delegate added
                                // twice needs two removes.
                                if (((null != sinkHelper.m_AutoCapTriggerDelegate) 
                                            && (true == sinkHelper.m_AutoCapTriggerDelegate.Equals(value)))) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count was read before RemoveAt, so with count 3 two helpers
                                    // remain and the connection stays, while with count 1 the list
                                    // is now empty and teardown follows.
                                    if ((1 < count)) {
                                        break;
                                    }
                                    // Releasing the point and nulling both fields returns the
                                    // provider to its initial state for the next add.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scheme as AutoCapTrigger but stores the delegate in the TimerCapTrigger field; both
        /// events share one list, so removing the last helper of either tears down the connection.
        /// </summary>
        public event _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler TimerCapTrigger {
            add {
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((null == m_ConnectionPoint)) {
                        Init();
                    }
                    _DLiteArrayCtrlEvents_SinkHelper sinkHelper = new _DLiteArrayCtrlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_TimerCapTriggerDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((null != m_aEventSinkHelpers)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                _DLiteArrayCtrlEvents_SinkHelper sinkHelper = ((_DLiteArrayCtrlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                                if (((null != sinkHelper.m_TimerCapTriggerDelegate) 
                                            && (true == sinkHelper.m_TimerCapTriggerDelegate.Equals(value)))) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((1 < count)) {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// No connection is made here; the connection point is found on the first add.
        /// </summary>
        public _DLiteArrayCtrlEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // Runs the class's Finalize logic directly, then stops the garbage collector from
            // running it a second time.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
