/*
 * Bridges a COM source's outgoing interface to twelve .NET events. The first subscription to any
 * of them asks the wrapped connection point container for a single connection point. Every add
 * then creates its own sink helper, advises it to that point, and keeps the helper with its cookie
 * in a shared list. Removal finds the first helper that holds an equal delegate for that same
 * event, unadvises its cookie and drops it. When that helper was the only one in the list, the
 * connection point is released and both shared fields return to null, so the next add starts over
 * through Init. All accessors lock on the instance while they touch the list or the connection
 * point. Dispose runs the type's Finalize and then suppresses finalization.
 */
namespace DSSharedObjects {
    internal sealed partial class IApplicationEvents_EventProvider : IApplicationEvents_Event, System.IDisposable {
        /// <summary>
        /// Set once by the constructor and used only by Init to look up the connection point;
        /// nothing here releases it, so it stays referenced after the last handler is removed.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per live subscription across all twelve events, in the order they
        /// were added. It is null before the first add and again after the last remove, which is
        /// why every remove accessor checks it for null before counting.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is open. Add accessors test this field, not the list, to decide
        /// whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only from an add accessor, under the instance lock, when no connection point is
        /// held. It looks up the point for one fixed interface ID and replaces the helper list with
        /// an empty one, so it must not run while helpers are still registered.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pIConnectionPoint = null;
            // The Guid(byte[]) constructor reads the first three fields little-endian, so these
            // sixteen bytes must stay in this order to name the interface the container is asked
            // about.
            System.Guid iID = new System.Guid(new byte[] { 0, 0xf9, 0xa3, 0x8e, 0x9f, 0x4a, 0xcf, 0x11, 0x8e, 0x4e, 0, 170, 0, 0x42, 0x54, 0xc4 });
            // If this call throws, m_ConnectionPoint stays null and the list is not created, so
            // the next add runs Init again; the caller's finally still releases the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref iID, out pIConnectionPoint);
            m_ConnectionPoint = pIConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscriptions are stored in the helper's m_NewWorkspaceDelegate field. Adding the same
        /// handler twice creates two helpers with two cookies, and each remove then takes away only
        /// one of them.
        /// </summary>
        public event IApplicationEvents_NewWorkspaceEventHandler NewWorkspace {
            add {
                // Monitor.Enter on the instance serialises this accessor with every other add and
                // remove, because all of them share the helper list and the connection point.
                System.Threading.Monitor.Enter(this);
                try {
                    // Lazily connects on the first subscription, and again on the first one after
                    // the last helper was removed and the point released.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise registers the new helper with the COM source and returns the cookie
                    // that Unadvise later needs. If Advise throws, the helper is never added to
                    // the list, so no stale entry is left behind.
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    // Only this one delegate field is set. The other event fields on the helper
                    // stay null, which is what lets remove accessors skip helpers that serve other
                    // events.
                    pIApplicationEvents_SinkHelper.m_NewWorkspaceDelegate = value;
                    // Adding to the list only after Advise succeeds keeps every list entry backed
                    // by a live cookie.
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    // Runs even when Init or Advise throws, so a failed subscription never leaves
                    // the lock held.
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    // This covers a remove before any add, or after the last handler was removed;
                    // the accessor returns quietly and the finally still releases the lock.
                    if (m_aEventSinkHelpers == null) return;
                    // The count is taken before removal and used for two things: the loop bound
                    // and the check below that decides whether this was the last helper.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // Only helpers whose NewWorkspace field is set can match, and delegate
                        // Equals compares target and method, so a fresh delegate wrapping the same
                        // method on the same object still matches. If nothing matches, the loop
                        // ends and nothing changes.
                        if (((helper.m_NewWorkspaceDelegate != null) && helper.m_NewWorkspaceDelegate.Equals(value))) {
                            // The entry is dropped from the list before Unadvise, so if Unadvise
                            // throws, the helper is already gone from the list even though its
                            // cookie may still be registered.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Here count still holds the value from before RemoveAt. For example,
                            // with one NewWorkspace helper and one DocumentSave helper, count is 2
                            // and the point stays open; removing the other handler later sees
                            // count 1 and releases it.
                            if (count <= 1) {
                                // Releasing the runtime callable wrapper drops this object's hold
                                // on the COM connection point straight away instead of waiting for
                                // garbage collection.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both shared fields are cleared together, so the next add sees a
                                // null connection point and runs Init, which rebuilds the list.
                                m_aEventSinkHelpers = null;
                            }
                            // Returning right after the first match stops the loop from using the
                            // stale count against a list that has just shrunk by one; only one
                            // subscription is removed per call.
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_WorkspaceCloseDelegate field. Each add and remove follows the same
        /// steps as NewWorkspace and shares the same list, so closing the connection depends on the
        /// total number of helpers across all events.
        /// </summary>
        public event IApplicationEvents_WorkspaceCloseEventHandler WorkspaceClose {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    // A handler added here can reuse a connection point that was opened by a
                    // subscription to any other event.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_WorkspaceCloseDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    // A null list means no helper for any event is registered, so there is nothing
                    // to unadvise.
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // Helpers created for other events keep this field null and are passed
                        // over, even if their delegate wraps the same method.
                        if (((helper.m_WorkspaceCloseDelegate != null) && helper.m_WorkspaceCloseDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Count covers helpers for every event, so this branch is taken only
                            // when the removed WorkspaceClose helper was the last subscription of
                            // any kind.
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_WorkspaceOpenDelegate field; the steps are the same as for
        /// NewWorkspace.
        /// </summary>
        public event IApplicationEvents_WorkspaceOpenEventHandler WorkspaceOpen {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Every subscription gets its own cookie, even when several helpers are
                    // advised on the same connection point.
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_WorkspaceOpenDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // The null test comes first, so Equals is never called on a field that
                        // belongs to another event.
                        if (((helper.m_WorkspaceOpenDelegate != null) && helper.m_WorkspaceOpenDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_WindowDeactivateDelegate field; add and remove follow the shared
        /// pattern above.
        /// </summary>
        public event IApplicationEvents_WindowDeactivateEventHandler WindowDeactivate {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_WindowDeactivateDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // Only the first matching helper in subscription order is removed; later
                        // duplicates of the same handler stay advised.
                        if (((helper.m_WindowDeactivateDelegate != null) && helper.m_WindowDeactivateDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_WindowActivateDelegate field; add and remove follow the shared
        /// pattern above.
        /// </summary>
        public event IApplicationEvents_WindowActivateEventHandler WindowActivate {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_WindowActivateDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (((helper.m_WindowActivateDelegate != null) && helper.m_WindowActivateDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With count at 1, the list is now empty, so the release below leaves
                            // no helper that still refers to the connection point.
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_NewDocumentDelegate field; add and remove follow the shared pattern
        /// above.
        /// </summary>
        public event IApplicationEvents_NewDocumentEventHandler NewDocument {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If Init was just run by this accessor, this is the first Advise on the newly
                    // found connection point.
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_NewDocumentDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (((helper.m_NewDocumentDelegate != null) && helper.m_NewDocumentDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_DocumentSaveDelegate field; add and remove follow the shared pattern
        /// above.
        /// </summary>
        public event IApplicationEvents_DocumentSaveEventHandler DocumentSave {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_DocumentSaveDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (((helper.m_DocumentSaveDelegate != null) && helper.m_DocumentSaveDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie stored at add time is what identifies this helper's
                            // advise to the connection point.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_BeforeDocumentCloseDelegate field; add and remove follow the shared
        /// pattern above.
        /// </summary>
        public event IApplicationEvents_BeforeDocumentCloseEventHandler BeforeDocumentClose {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_BeforeDocumentCloseDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (((helper.m_BeforeDocumentCloseDelegate != null) && helper.m_BeforeDocumentCloseDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, with three BeforeDocumentClose helpers, removing them
                            // one by one sees count 3, then 2, then 1, and the connection point is
                            // released only on the third call.
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_DocumentOpenDelegate field; add and remove follow the shared pattern
        /// above.
        /// </summary>
        public event IApplicationEvents_DocumentOpenEventHandler DocumentOpen {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_DocumentOpenDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    // This guard is also what keeps a remove that comes after the final release
                    // from touching the nulled connection point.
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (((helper.m_DocumentOpenDelegate != null) && helper.m_DocumentOpenDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_BeforeApplicationShutDownDelegate field; add and remove follow the
        /// shared pattern above.
        /// </summary>
        public event IApplicationEvents_BeforeApplicationShutDownEventHandler BeforeApplicationShutDown {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_BeforeApplicationShutDownDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (((helper.m_BeforeApplicationShutDownDelegate != null) && helper.m_BeforeApplicationShutDownDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise runs while the instance lock is held, so no add on another
                            // thread can reach this connection point until it finishes.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_BuildFinishDelegate field; add and remove follow the shared pattern
        /// above.
        /// </summary>
        public event IApplicationEvents_BuildFinishEventHandler BuildFinish {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_BuildFinishDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (((helper.m_BuildFinishDelegate != null) && helper.m_BuildFinishDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // After this, an add to any event opens a new connection through
                                // Init rather than reusing the released wrapper.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Uses the helper's m_BeforeBuildStartDelegate field; add and remove follow the shared
        /// pattern above.
        /// </summary>
        public event IApplicationEvents_BeforeBuildStartEventHandler BeforeBuildStart {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    IApplicationEvents_SinkHelper pIApplicationEvents_SinkHelper = new IApplicationEvents_SinkHelper();
                    int pdwCookie = 0;
                    m_ConnectionPoint.Advise(pIApplicationEvents_SinkHelper, out pdwCookie);
                    pIApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
                    pIApplicationEvents_SinkHelper.m_BeforeBuildStartDelegate = value;
                    m_aEventSinkHelpers.Add(pIApplicationEvents_SinkHelper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        IApplicationEvents_SinkHelper helper = (IApplicationEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // The match depends on delegate equality, so removing a handler that was
                        // never added to this event leaves the list and the connection point
                        // unchanged.
                        if (((helper.m_BeforeBuildStartDelegate != null) && helper.m_BeforeBuildStartDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException when the object does not implement
        /// UCOMIConnectionPointContainer; nothing else is checked here, and nothing is contacted
        /// until the first add.
        /// </summary>
        public IApplicationEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) container;
        }
        /// <summary>
        /// Calls the type's Finalize directly and then tells the garbage collector not to run the
        /// finalizer again for this instance, so its work is done at most once through this path.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
