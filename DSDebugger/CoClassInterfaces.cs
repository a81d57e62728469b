/*
 * Declares the debugger library's coclass interfaces, so that new Debugger() and the like create
 * the COM class named in CoClass. Also declares the event interfaces that route BreakpointHit to
 * the event providers. Each provider's Finalize unadvises every registered sink by its cookie,
 * then releases the connection point and clears it.
 */
namespace DSDebugger {
    using System.Runtime.InteropServices;
    // Coclass and event interfaces of DevStudio's debugger type library, as tlbimp makes them
    [ComImport]
    [Guid("34C63001-AE64-11CF-AB59-00AA00C091A1")]
    [CoClass(typeof(DebuggerClass))]
    public interface Debugger : IDebugger, IDispDebuggerEvents_Event {
    }
    [ComImport]
    [Guid("34C63004-AE64-11CF-AB59-00AA00C091A1")]
    [CoClass(typeof(BreakpointClass))]
    public interface Breakpoint : IBreakpoint {
    }
    [ComImport]
    [Guid("34C63007-AE64-11CF-AB59-00AA00C091A1")]
    [CoClass(typeof(BreakpointsClass))]
    public interface Breakpoints : IBreakpoints {
    }
    /// <summary>
    /// Debugger inherits only this dispatch event interface; no coclass interface here inherits
    /// IDebuggerEvents_Event.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(IDispDebuggerEvents), typeof(IDispDebuggerEvents_EventProvider))]
    public interface IDispDebuggerEvents_Event {
        event IDispDebuggerEvents_BreakpointHitEventHandler BreakpointHit;
    }
    [ComVisible(false)]
    [ComEventInterface(typeof(IDebuggerEvents), typeof(IDebuggerEvents_EventProvider))]
    public interface IDebuggerEvents_Event {
        event IDebuggerEvents_BreakpointHitEventHandler BreakpointHit;
    }
    public partial class DebuggerClass {
        public virtual extern event IDispDebuggerEvents_BreakpointHitEventHandler BreakpointHit;
    }
    internal sealed partial class IDispDebuggerEvents_EventProvider {
        /// <summary>
        /// Runs under a lock on the provider. Every sink is unadvised before the connection point
        /// is released, so the source stops calling them. The null check makes a repeat call do
        /// nothing.
        /// </summary>
        public void Finalize() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IDispDebuggerEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            }
        }
    }
    internal sealed partial class IDebuggerEvents_EventProvider {
        /// <summary>
        /// Same teardown for the IDebuggerEvents connection point and its own list of sink helpers.
        /// </summary>
        public void Finalize() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IDebuggerEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            }
        }
    }
}
