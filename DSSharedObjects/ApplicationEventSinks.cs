/*
 * Forwards COM connection-point events from an application object to .NET delegates. The event
 * provider holds the container it was built with and, on the first handler added, looks up one
 * connection point from it. Each add creates a fresh sink helper that carries only that handler,
 * advises it on the connection point and keeps it in a list with its cookie. Each remove unadvises
 * the first sink whose handler equals the given one; removing the last sink releases the
 * connection point, and the next add looks it up again. All adds and removes lock on the provider
 * instance, and every sink callback runs its delegate only when one is set.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;

namespace DSSharedObjects {
   #pragma warning disable 1591

   /// <summary>
   /// Receives calls on the IDispApplicationEvents interface and forwards each one to the matching
   /// delegate field. ClassInterfaceType.None means COM sees only the interfaces the class
   /// implements, with no generated class interface. The provider gives each instance exactly one
   /// non-null delegate, so one helper answers one subscription, and its other callbacks do
   /// nothing.
   /// </summary>
   [ ClassInterfaceAttribute(ClassInterfaceType.None) ]
   public sealed class IDispApplicationEvents_SinkHelper : IDispApplicationEvents {
      /// <summary>
      /// Each of these twelve fields backs one callback below; a null field turns that callback
      /// into a no-op.
      /// </summary>
      public IDispApplicationEvents_NewWorkspaceEventHandler m_NewWorkspaceDelegate;
      public IDispApplicationEvents_WorkspaceCloseEventHandler m_WorkspaceCloseDelegate;
      public IDispApplicationEvents_WorkspaceOpenEventHandler m_WorkspaceOpenDelegate;
      public IDispApplicationEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
      public IDispApplicationEvents_WindowActivateEventHandler m_WindowActivateDelegate;
      public IDispApplicationEvents_NewDocumentEventHandler m_NewDocumentDelegate;
      public IDispApplicationEvents_DocumentSaveEventHandler m_DocumentSaveDelegate;
      public IDispApplicationEvents_BeforeDocumentCloseEventHandler m_BeforeDocumentCloseDelegate;
      public IDispApplicationEvents_DocumentOpenEventHandler m_DocumentOpenDelegate;
      public IDispApplicationEvents_BeforeApplicationShutDownEventHandler m_BeforeApplicationShutDownDelegate;
      public IDispApplicationEvents_BuildFinishEventHandler m_BuildFinishDelegate;
      public IDispApplicationEvents_BeforeBuildStartEventHandler m_BeforeBuildStartDelegate;
      /// <summary>
      /// Stays 0 until the provider stores the cookie that Advise returns; that value is what
      /// Unadvise later needs to detach this sink.
      /// </summary>
      public int m_dwCookie;
      /// <summary>
      /// Callbacks with no arguments invoke the delegate with none; the null check lets events the
      /// sink was not made for pass silently.
      /// </summary>
      public void NewWorkspace()
      {
         if (m_NewWorkspaceDelegate != null) {
            m_NewWorkspaceDelegate();
         }
      }
      public void WorkspaceClose()
      {
         if (m_WorkspaceCloseDelegate != null) {
            m_WorkspaceCloseDelegate();
         }
      }
      public void WorkspaceOpen()
      {
         if (m_WorkspaceOpenDelegate != null) {
            m_WorkspaceOpenDelegate();
         }
      }
      /// <summary>
      /// The object argument goes to the delegate unchanged; this helper does not inspect or cast
      /// it.
      /// </summary>
      public void WindowDeactivate(object a)
      {
         if (m_WindowDeactivateDelegate != null) {
            m_WindowDeactivateDelegate(a);
         }
      }
      public void WindowActivate(object a)
      {
         if (m_WindowActivateDelegate != null) {
            m_WindowActivateDelegate(a);
         }
      }
      public void NewDocument(object a)
      {
         if (m_NewDocumentDelegate != null) {
            m_NewDocumentDelegate(a);
         }
      }
      public void DocumentSave(object a)
      {
         if (m_DocumentSaveDelegate != null) {
            m_DocumentSaveDelegate(a);
         }
      }
      public void BeforeDocumentClose(object a)
      {
         if (m_BeforeDocumentCloseDelegate != null) {
            m_BeforeDocumentCloseDelegate(a);
         }
      }
      public void DocumentOpen(object a)
      {
         if (m_DocumentOpenDelegate != null) {
            m_DocumentOpenDelegate(a);
         }
      }
      public void BeforeApplicationShutDown()
      {
         if (m_BeforeApplicationShutDownDelegate != null) {
            m_BeforeApplicationShutDownDelegate();
         }
      }
      /// <summary>
      /// Both integers are forwarded exactly as received, in the same order.
      /// </summary>
      public void BuildFinish(int a, int b)
      {
         if (m_BuildFinishDelegate != null) {
            m_BuildFinishDelegate(a, b);
         }
      }
      public void BeforeBuildStart()
      {
         if (m_BeforeBuildStartDelegate != null) {
            m_BeforeBuildStartDelegate();
         }
      }
      /// <summary>
      /// Internal, so only code in this assembly creates sinks; it starts with no delegates and a
      /// zero cookie, and the provider fills in one delegate after advising.
      /// </summary>
      internal IDispApplicationEvents_SinkHelper()
      {
         m_dwCookie = 0;
         m_NewWorkspaceDelegate = null;
         m_WorkspaceCloseDelegate = null;
         m_WorkspaceOpenDelegate = null;
         m_WindowDeactivateDelegate = null;
         m_WindowActivateDelegate = null;
         m_NewDocumentDelegate = null;
         m_DocumentSaveDelegate = null;
         m_BeforeDocumentCloseDelegate = null;
         m_DocumentOpenDelegate = null;
         m_BeforeApplicationShutDownDelegate = null;
         m_BuildFinishDelegate = null;
         m_BeforeBuildStartDelegate = null;
      }
   }

   internal sealed partial class IDispApplicationEvents_EventProvider : IDispApplicationEvents_Event, IDisposable {
      /// <summary>
      /// Set once by the constructor and only read in Init, so the connection point can be looked
      /// up again after a release.
      /// </summary>
      private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
      /// <summary>
      /// Holds one sink helper per live subscription; it is null before the first add and again
      /// after the last sink is removed, which the remove methods check first.
      /// </summary>
      private ArrayList m_aEventSinkHelpers;
      /// <summary>
      /// A null value means no connection is held; every add method tests it to decide whether Init
      /// must run first.
      /// </summary>
      private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
      /// <summary>
      /// Called only under the provider lock, when no connection point is held; it replaces the
      /// sink list with a new empty one, which matches the release path, where the list is dropped
      /// together with the connection point.
      /// </summary>
      private void Init()
      {
         System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
         // The interface identifier of the outgoing event interface, built from its sixteen bytes;
         // it selects which connection point the container returns.
         Guid g = new Guid(new byte[]{0x02, 0x6b, 0x16, 0xae, 160, 0xa9, 0xcf, 0x11, 0xad, 7, 0, 160, 0xc9, 3, 0x49, 0x65});
         // If the container has no connection point for this identifier the COM call fails, the
         // exception leaves the add method, and the lock is still released by its finally block.
         m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
         m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)pCP;
         m_aEventSinkHelpers = new ArrayList();
      }
      /// <summary>
      /// Subscribes a handler: each call adds a new sink even when the same delegate is already
      /// subscribed, so adding one handler twice needs two removes.
      /// </summary>
      public void add_NewWorkspace(IDispApplicationEvents_NewWorkspaceEventHandler value)
      {
         // Locking on this instance serializes every add and remove, so Init, the list and the
         // connection point field are never changed by two threads at once.
         Monitor.Enter(this);
         try {
            // True on the first add and after the last remove released the connection; in both
            // cases the connection point must be looked up again before Advise.
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            // Advise hands the sink to the COM source and returns a cookie; the sink's delegate is
            // still null at this moment, so an event arriving before the next lines are done
            // reaches a no-op callback.
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            // The sink gets only this one delegate, which is what lets remove_NewWorkspace find it
            // by comparing that single field.
            oSink.m_NewWorkspaceDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Unsubscribes a handler by searching the list for the first sink whose NewWorkspace
      /// delegate equals value; delegate equality means the same target and method, and a null
      /// value or an unknown handler matches nothing and changes nothing.
      /// </summary>
      public void remove_NewWorkspace(IDispApplicationEvents_NewWorkspaceEventHandler value)
      {
         Monitor.Enter(this);
         try {
            // Nothing has been added since construction or since the last release, so there is
            // nothing to detach.
            if (m_aEventSinkHelpers == null) return;
            // Count is read once, before any removal; the loop exits right after it removes a
            // sink, so the stale bound is never used to index past the end.
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               // The null test skips sinks made for other events, whose field for this event is
               // null.
               if (oSink.m_NewWorkspaceDelegate != null && oSink.m_NewWorkspaceDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  // Uses the count from before removal: with one sink, count is 1 and the list is
                  // now empty, so the connection point is released and both fields go null; with
                  // three sinks, count is 3 and two stay connected.
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  // Stops after the first match, so one remove call detaches at most one sink even
                  // if several hold equal delegates.
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Same steps as add_NewWorkspace, with the new sink carrying only a WorkspaceClose delegate.
      /// </summary>
      public void add_WorkspaceClose(IDispApplicationEvents_WorkspaceCloseEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_WorkspaceCloseDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Looks only at WorkspaceClose delegates, so a handler added under another event name is
      /// never removed here.
      /// </summary>
      public void remove_WorkspaceClose(IDispApplicationEvents_WorkspaceCloseEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_WorkspaceCloseDelegate != null && oSink.m_WorkspaceCloseDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  // Releasing the runtime callable wrapper here means the next add, of any event,
                  // goes through Init again.
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Creates and advises one sink per call, storing its cookie before the WorkspaceOpen
      /// delegate and adding it to the list.
      /// </summary>
      public void add_WorkspaceOpen(IDispApplicationEvents_WorkspaceOpenEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_WorkspaceOpenDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Removes the first sink whose WorkspaceOpen delegate equals value, unadvising it with its
      /// stored cookie.
      /// </summary>
      public void remove_WorkspaceOpen(IDispApplicationEvents_WorkspaceOpenEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_WorkspaceOpenDelegate != null && oSink.m_WorkspaceOpenDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a WindowDeactivate subscription; the sink passes the window object from each callback
      /// straight to value.
      /// </summary>
      public void add_WindowDeactivate(IDispApplicationEvents_WindowDeactivateEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_WindowDeactivateDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Detaches one WindowDeactivate sink; if it was the only sink left, of any event, the
      /// connection point is released too.
      /// </summary>
      public void remove_WindowDeactivate(IDispApplicationEvents_WindowDeactivateEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_WindowDeactivateDelegate != null && oSink.m_WindowDeactivateDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a WindowActivate subscription through the same lazy Init, Advise, cookie and list
      /// steps.
      /// </summary>
      public void add_WindowActivate(IDispApplicationEvents_WindowActivateEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_WindowActivateDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Matches on WindowActivate delegates only, under the same lock that the add methods take.
      /// </summary>
      public void remove_WindowActivate(IDispApplicationEvents_WindowActivateEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_WindowActivateDelegate != null && oSink.m_WindowActivateDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a NewDocument subscription; several handlers mean several sinks, each advised
      /// separately and each called by the source on its own.
      /// </summary>
      public void add_NewDocument(IDispApplicationEvents_NewDocumentEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_NewDocumentDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Removes one NewDocument sink; the list keeps its order, and RemoveAt shifts the later
      /// sinks down by one.
      /// </summary>
      public void remove_NewDocument(IDispApplicationEvents_NewDocumentEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_NewDocumentDelegate != null && oSink.m_NewDocumentDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a DocumentSave subscription with its own sink and cookie.
      /// </summary>
      public void add_DocumentSave(IDispApplicationEvents_DocumentSaveEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_DocumentSaveDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Detaches the first matching DocumentSave sink and frees the connection once the list
      /// empties.
      /// </summary>
      public void remove_DocumentSave(IDispApplicationEvents_DocumentSaveEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_DocumentSaveDelegate != null && oSink.m_DocumentSaveDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a BeforeDocumentClose subscription; the sink forwards the object argument unchanged.
      /// </summary>
      public void add_BeforeDocumentClose(IDispApplicationEvents_BeforeDocumentCloseEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_BeforeDocumentCloseDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Unadvises a BeforeDocumentClose sink by the cookie recorded when it was added.
      /// </summary>
      public void remove_BeforeDocumentClose(IDispApplicationEvents_BeforeDocumentCloseEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_BeforeDocumentCloseDelegate != null && oSink.m_BeforeDocumentCloseDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a DocumentOpen subscription, running Init first when no connection point is held.
      /// </summary>
      public void add_DocumentOpen(IDispApplicationEvents_DocumentOpenEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_DocumentOpenDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Removes the first DocumentOpen sink whose delegate equals value; if none does, the loop
      /// ends with no change.
      /// </summary>
      public void remove_DocumentOpen(IDispApplicationEvents_DocumentOpenEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_DocumentOpenDelegate != null && oSink.m_DocumentOpenDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a BeforeApplicationShutDown subscription, whose callback takes no arguments.
      /// </summary>
      public void add_BeforeApplicationShutDown(IDispApplicationEvents_BeforeApplicationShutDownEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_BeforeApplicationShutDownDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Detaches one BeforeApplicationShutDown sink under the provider lock.
      /// </summary>
      public void remove_BeforeApplicationShutDown(IDispApplicationEvents_BeforeApplicationShutDownEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_BeforeApplicationShutDownDelegate != null && oSink.m_BeforeApplicationShutDownDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a BuildFinish subscription; its sink passes both integer arguments to value.
      /// </summary>
      public void add_BuildFinish(IDispApplicationEvents_BuildFinishEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_BuildFinishDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Removes one BuildFinish sink; a null value is never equal to a stored delegate, so it
      /// removes nothing.
      /// </summary>
      public void remove_BuildFinish(IDispApplicationEvents_BuildFinishEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_BuildFinishDelegate != null && oSink.m_BuildFinishDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Adds a BeforeBuildStart subscription by the same lazy connect and advise sequence.
      /// </summary>
      public void add_BeforeBuildStart(IDispApplicationEvents_BeforeBuildStartEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_ConnectionPoint == null) {
               Init();
            }
            IDispApplicationEvents_SinkHelper oSink = new IDispApplicationEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(oSink, out cookie);
            oSink.m_dwCookie = cookie;
            oSink.m_BeforeBuildStartDelegate = value;
            m_aEventSinkHelpers.Add(oSink);
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Detaches the first matching BeforeBuildStart sink and releases the connection point if it
      /// was the last sink.
      /// </summary>
      public void remove_BeforeBuildStart(IDispApplicationEvents_BeforeBuildStartEventHandler value)
      {
         Monitor.Enter(this);
         try {
            if (m_aEventSinkHelpers == null) return;
            int count = m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index) {
               IDispApplicationEvents_SinkHelper oSink = (IDispApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
               if (oSink.m_BeforeBuildStartDelegate != null && oSink.m_BeforeBuildStartDelegate.Equals(value)) {
                  m_aEventSinkHelpers.RemoveAt(index);
                  m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                  if (count <= 1) {
                     Marshal.ReleaseComObject(m_ConnectionPoint);
                     m_ConnectionPoint = null;
                     m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
         finally {
            Monitor.Exit(this);
         }
      }
      /// <summary>
      /// Only stores the container; the cast throws InvalidCastException if the object does not
      /// implement the container interface, and no connection point is looked up until the first
      /// add.
      /// </summary>
      public IDispApplicationEvents_EventProvider(object container)
      {
         m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
      }
      /// <summary>
      /// Runs the finalization logic directly, then tells the garbage collector not to run the
      /// finalizer again for this instance.
      /// </summary>
      public void Dispose()
      {
         Finalize();
         GC.SuppressFinalize(this);
      }
   }

   /// <summary>
   /// Same forwarding scheme as the IDispApplicationEvents sink, but for the IApplicationEvents
   /// interface; each callback invokes its delegate only when one is set.
   /// </summary>
   [ ClassInterfaceAttribute(ClassInterfaceType.None) ]
   public sealed class IApplicationEvents_SinkHelper : IApplicationEvents {
      public IApplicationEvents_NewWorkspaceEventHandler m_NewWorkspaceDelegate;
      public IApplicationEvents_WorkspaceCloseEventHandler m_WorkspaceCloseDelegate;
      public IApplicationEvents_WorkspaceOpenEventHandler m_WorkspaceOpenDelegate;
      public IApplicationEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
      public IApplicationEvents_WindowActivateEventHandler m_WindowActivateDelegate;
      public IApplicationEvents_NewDocumentEventHandler m_NewDocumentDelegate;
      public IApplicationEvents_DocumentSaveEventHandler m_DocumentSaveDelegate;
      public IApplicationEvents_BeforeDocumentCloseEventHandler m_BeforeDocumentCloseDelegate;
      public IApplicationEvents_DocumentOpenEventHandler m_DocumentOpenDelegate;
      public IApplicationEvents_BeforeApplicationShutDownEventHandler m_BeforeApplicationShutDownDelegate;
      public IApplicationEvents_BuildFinishEventHandler m_BuildFinishDelegate;
      public IApplicationEvents_BeforeBuildStartEventHandler m_BeforeBuildStartDelegate;
      /// <summary>
      /// Holds the connection-point cookie for this sink; it stays 0 until a cookie is stored.
      /// </summary>
      public int m_dwCookie;
      public void NewWorkspace()
      {
         if (m_NewWorkspaceDelegate != null) {
            m_NewWorkspaceDelegate();
         }
      }
      public void WorkspaceClose()
      {
         if (m_WorkspaceCloseDelegate != null) {
            m_WorkspaceCloseDelegate();
         }
      }
      public void WorkspaceOpen()
      {
         if (m_WorkspaceOpenDelegate != null) {
            m_WorkspaceOpenDelegate();
         }
      }
      public void WindowDeactivate(object a)
      {
         if (m_WindowDeactivateDelegate != null) {
            m_WindowDeactivateDelegate(a);
         }
      }
      public void WindowActivate(object a)
      {
         if (m_WindowActivateDelegate != null) {
            m_WindowActivateDelegate(a);
         }
      }
      public void NewDocument(object a)
      {
         if (m_NewDocumentDelegate != null) {
            m_NewDocumentDelegate(a);
         }
      }
      public void DocumentSave(object a)
      {
         if (m_DocumentSaveDelegate != null) {
            m_DocumentSaveDelegate(a);
         }
      }
      public void BeforeDocumentClose(object a)
      {
         if (m_BeforeDocumentCloseDelegate != null) {
            m_BeforeDocumentCloseDelegate(a);
         }
      }
      public void DocumentOpen(object a)
      {
         if (m_DocumentOpenDelegate != null) {
            m_DocumentOpenDelegate(a);
         }
      }
      public void BeforeApplicationShutDown()
      {
         if (m_BeforeApplicationShutDownDelegate != null) {
            m_BeforeApplicationShutDownDelegate();
         }
      }
      /// <summary>
      /// Passes both integers through unchanged and does nothing when no BuildFinish delegate is
      /// set.
      /// </summary>
      public void BuildFinish(int a, int b)
      {
         if (m_BuildFinishDelegate != null) {
            m_BuildFinishDelegate(a, b);
         }
      }
      public void BeforeBuildStart()
      {
         if (m_BeforeBuildStartDelegate != null) {
            m_BeforeBuildStartDelegate();
         }
      }
      /// <summary>
      /// Internal constructor that starts with every delegate null and a zero cookie, so every
      /// callback is a no-op until a delegate is assigned.
      /// </summary>
      internal IApplicationEvents_SinkHelper()
      {
         m_dwCookie = 0;
         m_NewWorkspaceDelegate = null;
         m_WorkspaceCloseDelegate = null;
         m_WorkspaceOpenDelegate = null;
         m_WindowDeactivateDelegate = null;
         m_WindowActivateDelegate = null;
         m_NewDocumentDelegate = null;
         m_DocumentSaveDelegate = null;
         m_BeforeDocumentCloseDelegate = null;
         m_DocumentOpenDelegate = null;
         m_BeforeApplicationShutDownDelegate = null;
         m_BuildFinishDelegate = null;
         m_BeforeBuildStartDelegate = null;
      }
   }
}
