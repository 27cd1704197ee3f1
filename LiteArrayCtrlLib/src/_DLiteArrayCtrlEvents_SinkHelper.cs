/*
 * Acts as the sink object whose methods COM calls through the event interface. Each instance
 * carries a single delegate plus its Advise cookie, and forwards a callback only when that
 * delegate is set, so a helper created for one event ignores calls for the other.
 */
namespace LiteArrayCtrlLib {
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DLiteArrayCtrlEvents_SinkHelper : _DLiteArrayCtrlEvents {
        
        public _DLiteArrayCtrlEvents_AutoCapTriggerEventHandler m_AutoCapTriggerDelegate;
        
        public _DLiteArrayCtrlEvents_TimerCapTriggerEventHandler m_TimerCapTriggerDelegate;
        
        /// <summary>
        /// Zero until the provider stores the cookie returned by Advise.
        /// </summary>
        public int m_dwCookie;
        
        public void AutoCapTrigger() {
            if ((null != m_AutoCapTriggerDelegate)) {
                m_AutoCapTriggerDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The device index from the event is passed to the handler unchanged.
        /// </summary>
        public void TimerCapTrigger(short iDevIndex) {
            if ((null != m_TimerCapTriggerDelegate)) {
                m_TimerCapTriggerDelegate(iDevIndex);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates helpers.
        /// </summary>
        internal _DLiteArrayCtrlEvents_SinkHelper() {
            m_dwCookie = 0;
            m_AutoCapTriggerDelegate = null;
            m_TimerCapTriggerDelegate = null;
        }
    }
}
