/*
 * Declares the COM interop surface for a debugger automation object: interfaces for the debugger,
 * single breakpoints and breakpoint collections, coclass wrappers whose extern members the runtime
 * forwards to the COM object, and plumbing that delivers BreakpointHit events to .NET delegates.
 * Each event provider is built around the COM object's connection point container. On the first
 * subscription it looks up one connection point. For each added delegate it creates a sink helper,
 * advises it and keeps the returned cookie. Removing a delegate unadvises its helper, and removing
 * the last one releases the connection point so a later subscription starts over.
 */
namespace DSDebugger {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Members of a ComImport interface map to the COM vtable in declaration order, so reordering
    /// or inserting members here shifts every later slot; the DispId only matters to late-bound
    /// callers.
    /// </summary>
    [ComImport]
    [Guid("34C63004-AE64-11CF-AB59-00AA00C091A1")]
    [TypeLibType(4176)]
    public interface IBreakpoint {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Remove();
    }
    /// <summary>
    /// DefaultMember("Item") together with DispId 0 on Item makes Item the collection's default
    /// value member, which late-bound callers reach without naming it.
    /// </summary>
    [ComImport]
    [Guid("34C63007-AE64-11CF-AB59-00AA00C091A1")]
    [TypeLibType(4176)]
    [DefaultMember("Item")]
    public interface IBreakpoints : System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the standard COM id for the new-enumerator member; the custom marshaler
        /// turns the returned COM enumerator into a .NET IEnumerator, and new hides
        /// IEnumerable.GetEnumerator so foreach reaches this COM slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(65)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT, so whatever boxed value the COM side accepts can be
        /// passed; the result comes back as a late-bound IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0)]
        object Item([In] [MarshalAs(UnmanagedType.Struct)] object index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void RemoveAllBreakpoints();
        /// <summary>
        /// sel is an optional VARIANT; when a caller omits it, the COM side receives the standard
        /// missing-parameter marker rather than a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool RemoveBreakpointAtLine([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sel);
        /// <summary>
        /// Returns the new breakpoint as an IDispatch object, typed only as object here, so callers
        /// cast it to the breakpoint interface they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddBreakpointAtLine([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sel);
    }
    /// <summary>
    /// Execution-control interface; as with the others, declaration order fixes the vtable layout,
    /// so members must not be reordered.
    /// </summary>
    [ComImport]
    [TypeLibType(4176)]
    [Guid("34C63001-AE64-11CF-AB59-00AA00C091A1")]
    public interface IDebugger {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Go();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void StepInto();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void StepOver();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void StepOut();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Restart();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Break();
        /// <summary>
        /// Both the expression and the result cross as BSTRs, which the marshaler converts to and
        /// from .NET strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Evaluate([In] [MarshalAs(UnmanagedType.BStr)] string expr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void ShowNextStatement();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void RunToCursor();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void SetNextStatement([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Selection);
        /// <summary>
        /// Declared after all methods, so its getter occupies the last vtable slot of this
        /// interface regardless of its DispId 5.
        /// </summary>
        [DispId(5)]
        DsExecutionState ProcessState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }
    }
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM; the breakpoint argument arrives as an
    /// IDispatch object that handlers must cast themselves.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDebuggerEvents_BreakpointHitEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object pBreakpoint);
    /// <summary>
    /// Source interface the COM object calls back on; IDebuggerEvents_SinkHelper implements it to
    /// receive those calls.
    /// </summary>
    [ComImport]
    [Guid("34C6301A-AE64-11CF-AB59-00AA00C091A1")]
    [TypeLibType(4176)]
    public interface IDebuggerEvents {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void BreakpointHit([In] [MarshalAs(UnmanagedType.IDispatch)] object pBreakpoint);
    }
    /// <summary>
    /// The runtime marshals these enums as their underlying int, so the explicit values must match
    /// the integers the COM side returns.
    /// </summary>
    public enum DsExecutionState {
        dsNoDebugee = 0,
        dsBreak = 1,
        dsRunning = 2
    }
    public enum DsBreakpointType {
        dsLocation = 0,
        dsLocationWithTrueExpression = 1,
        dsLocationWithChangedExpression = 2,
        dsTrueExpression = 3,
        dsChangedExpression = 4,
        dsMessage = 5
    }
}
namespace DSDebugger {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("34C63003-AE64-11CF-AB59-00AA00C091A1")]
    [ComSourceInterfaces("DSDebugger.IDispDebuggerEvents\0DSDebugger.IDebuggerEvents\0\0")]
    public partial class DebuggerClass : IDebugger, Debugger, IDispDebuggerEvents_Event, IDispDebugger {
        /// <summary>
        /// DebuggerClass is the creatable coclass: extern members have no managed body and the
        /// runtime forwards each call to the COM object. ComSourceInterfaces lists two event
        /// interfaces separated by null characters, so events from both are exposed. The public
        /// members implement IDebugger, while the explicit IDispDebugger members below expose the
        /// same operations through that interface.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Go();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StepInto();
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StepOver();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StepOut();
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Restart();
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void Break();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Evaluate([In] [MarshalAs(UnmanagedType.BStr)] string expr);
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowNextStatement();
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RunToCursor();
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetNextStatement([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Selection);
        [DispId(5)]
        public virtual extern DsExecutionState ProcessState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// These three properties are implemented only explicitly, so a caller must cast the object
        /// to IDispDebugger to read or set them.
        /// </summary>
        extern int IDispDebugger.DefaultRadix {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        extern bool IDispDebugger.JustInTimeDebugging {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        extern bool IDispDebugger.RemoteProcedureCallDebugging {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// PreserveSig makes the runtime call these methods with exactly the signature written,
        /// without translating a returned HRESULT into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.Go();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.StepInto();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.StepOver();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.StepOut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.Restart();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.Stop();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.Break();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDispDebugger.Evaluate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.ShowNextStatement();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.RunToCursor();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispDebugger.SetNextStatement([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Selection);
    }
    /// <summary>
    /// Object handed to Advise so the COM object can call it; it forwards each BreakpointHit to one
    /// stored delegate, and the null check covers the moment after Advise when no delegate is
    /// assigned yet.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IDispDebuggerEvents_SinkHelper : IDispDebuggerEvents {
        public IDispDebuggerEvents_BreakpointHitEventHandler m_BreakpointHitDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper; remove passes it to Unadvise to end exactly
        /// this connection.
        /// </summary>
        public int m_dwCookie;
        public void BreakpointHit(object pBreakpoint) {
            if (m_BreakpointHitDelegate != null) m_BreakpointHitDelegate(pBreakpoint);
        }
        /// <summary>
        /// Internal, so only code in this assembly, namely the event provider, creates helpers;
        /// both fields start empty until add fills them.
        /// </summary>
        internal IDispDebuggerEvents_SinkHelper() {
            m_dwCookie = 0;
            m_BreakpointHitDelegate = null;
        }
    }
    internal sealed partial class IDispDebuggerEvents_EventProvider : IDispDebuggerEvents_Event, System.IDisposable {
        /// <summary>
        /// The container comes from the constructor; the connection point and helper list are
        /// created together by Init and cleared together when the last handler is removed, so both
        /// are either null or set.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer = null;
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Asks the container for the connection point of the event interface with this id; it runs
        /// only under the lock, and only when no connection point is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            System.Guid g;
            g = new System.Guid("34C6301B-AE64-11CF-AB59-00AA00C091A1");
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public event IDispDebuggerEvents_BreakpointHitEventHandler BreakpointHit {
            add {
                // lock(this) serializes add and remove, so the lazy Init and list updates cannot
                // interleave between threads.
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IDispDebuggerEvents_SinkHelper eventSinkHelper = new IDispDebuggerEvents_SinkHelper();
                    int cookie = 0;
                    // Advise comes before the delegate is stored; if it throws, the helper is
                    // never added to the list, so no stale entry remains.
                    m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_BreakpointHitDelegate = value;
                    m_aEventSinkHelpers.Add(eventSinkHelper);
                };
            }
            remove {
                lock (this) {
                    // A null list means nothing is subscribed, so removal does nothing.
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    // count is read before the loop; the break right after a removal keeps the
                    // shrunk list from being indexed with this stale bound.
                    for (int index = 0; index < count; index++) {
                        IDispDebuggerEvents_SinkHelper eventSinkHelper = (IDispDebuggerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Only the first helper whose delegate equals value is removed. If the
                        // same handler was added twice, one remove leaves one subscription. A
                        // handler that was never added matches nothing and changes nothing.
                        if (eventSinkHelper.m_BreakpointHitDelegate != null && eventSinkHelper.m_BreakpointHitDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // count is the size before removal, so 1 means the list is now empty.
                            // With handlers A and B, removing A (count 2) keeps the connection
                            // point, and removing B (count 1) releases it so the next add runs
                            // Init again.
                            if (count == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                };
            }
        }
        /// <summary>
        /// Casting a COM object performs a QueryInterface, so an object without a connection point
        /// container throws InvalidCastException here; nothing is advised until the first add.
        /// </summary>
        public IDispDebuggerEvents_EventProvider(System.Object obj) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)obj;
        }
        /// <summary>
        /// Runs the finalization logic directly, then suppresses the finalizer so it does not run a
        /// second time.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Same forwarding pattern as the other sink helper, but it implements IDebuggerEvents and
    /// holds the matching delegate type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IDebuggerEvents_SinkHelper : IDebuggerEvents {
        public IDebuggerEvents_BreakpointHitEventHandler m_BreakpointHitDelegate;
        public int m_dwCookie;
        public void BreakpointHit(object pBreakpoint) {
            if (m_BreakpointHitDelegate != null) m_BreakpointHitDelegate(pBreakpoint);
        }
        internal IDebuggerEvents_SinkHelper() {
            m_dwCookie = 0;
            m_BreakpointHitDelegate = null;
        }
    }
    internal sealed partial class IDebuggerEvents_EventProvider : IDebuggerEvents_Event, System.IDisposable {
        /// <summary>
        /// Same lifecycle as the other provider: the connection point and list live from the first
        /// add until the last matching remove.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer = null;
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint = null;
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            System.Guid g;
            // The id here equals the Guid on IDebuggerEvents, so the connection point found is the
            // one that calls IDebuggerEvents_SinkHelper.
            g = new System.Guid("34C6301A-AE64-11CF-AB59-00AA00C091A1");
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public event IDebuggerEvents_BreakpointHitEventHandler BreakpointHit {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IDebuggerEvents_SinkHelper eventSinkHelper = new IDebuggerEvents_SinkHelper();
                    int cookie = 0;
                    // The helper receives callbacks as soon as Advise returns, before its delegate
                    // is set, and its null check drops any call arriving in that gap.
                    m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_BreakpointHitDelegate = value;
                    m_aEventSinkHelpers.Add(eventSinkHelper);
                };
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IDebuggerEvents_SinkHelper eventSinkHelper = (IDebuggerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method, so a freshly created
                        // delegate for the same handler still matches and removes the
                        // subscription.
                        if (eventSinkHelper.m_BreakpointHitDelegate != null && eventSinkHelper.m_BreakpointHitDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Releasing the connection point here also clears the list, so a later
                            // remove returns early and a later add reconnects through Init.
                            if (count == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                };
            }
        }
        public IDebuggerEvents_EventProvider(System.Object obj) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)obj;
        }
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Coclass wrapper for one breakpoint: Remove is reachable directly, while Enabled and
    /// Condition exist only through an IDispBreakpoint cast.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("34C63006-AE64-11CF-AB59-00AA00C091A1")]
    [ComImport]
    [TypeLibType(2)]
    public class BreakpointClass : IBreakpoint, Breakpoint, IDispBreakpoint {
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove();
        extern bool IDispBreakpoint.Enabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        extern string IDispBreakpoint.Condition {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispBreakpoint.Remove();
    }
    /// <summary>
    /// Coclass wrapper for the breakpoint collection; the public members implement IBreakpoints,
    /// and IEnumerable makes foreach use the COM enumerator.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("34C63009-AE64-11CF-AB59-00AA00C091A1")]
    [ComImport]
    [TypeLibType(2)]
    [DefaultMember("Item")]
    public class BreakpointsClass : IBreakpoints, Breakpoints, IDispBreakpoints, System.Collections.IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(65)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Item([In] [MarshalAs(UnmanagedType.Struct)] object index);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAllBreakpoints();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveBreakpointAtLine([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sel);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object AddBreakpointAtLine([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sel);
        /// <summary>
        /// Count, Application and Parent are read-only and implemented explicitly, so callers reach
        /// them only through IDispBreakpoints.
        /// </summary>
        extern int IDispBreakpoints.Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern object IDispBreakpoints.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern object IDispBreakpoints.Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// These explicit IDispBreakpoints members repeat the public collection operations with
        /// PreserveSig, so a failing COM call here raises no exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispBreakpoints.Item([MarshalAs(UnmanagedType.Struct)] object index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispBreakpoints.RemoveAllBreakpoints();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IDispBreakpoints.RemoveBreakpointAtLine([MarshalAs(UnmanagedType.Struct)] object Selection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispBreakpoints.AddBreakpointAtLine([MarshalAs(UnmanagedType.Struct)] object Selection);
    }
}
