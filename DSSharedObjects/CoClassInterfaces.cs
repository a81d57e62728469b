/*
 * Declares the shared-objects library's coclass interfaces, so that new Application(), new
 * Document() and the like create the COM class named in CoClass. Each of these interfaces adds
 * nothing to the one it extends. Two event interfaces cover the same twelve application events:
 * IDispApplicationEvents_Event exposes them as add_ and remove_ methods, IApplicationEvents_Event
 * as C# events. Each names a provider that connects handlers to the COM connection point. Both
 * providers' Finalize methods release that connection point in the same way.
 */
namespace DSSharedObjects {
    using System.Runtime.InteropServices;

    // Coclass and event interfaces of DevStudio's shared objects type library, as tlbimp makes them

    [ComImport]
    [Guid("EC1D73A1-8CC4-11CF-9BE9-00A0C90A632C")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application : IApplication, IDispApplicationEvents_Event {
    }

    /// <summary>
    /// Document, Project and Window extend the generic interfaces IGenericDocument, IGenericProject
    /// and IGenericWindow, not interfaces named after themselves.
    /// </summary>
    [ComImport]
    [Guid("FB7FDAE1-89B8-11CF-9BE8-00A0C90A632C")]
    [CoClass(typeof(DocumentClass))]
    public interface Document : IGenericDocument {
    }

    [ComImport]
    [Guid("FB7FDAE3-89B8-11CF-9BE8-00A0C90A632C")]
    [CoClass(typeof(DocumentsClass))]
    public interface Documents : IDocuments {
    }

    [ComImport]
    [Guid("8CA5A960-FC7D-11CF-927D-00A0C9138C45")]
    [CoClass(typeof(ProjectClass))]
    public interface Project : IGenericProject {
    }

    [ComImport]
    [Guid("13BF7741-A7E8-11CF-AD07-00A0C9034965")]
    [CoClass(typeof(ProjectsClass))]
    public interface Projects : IProjects {
    }

    [ComImport]
    [Guid("FD20FC80-A9D2-11CF-9C13-00A0C90A632C")]
    [CoClass(typeof(WindowClass))]
    public interface Window : IGenericWindow {
    }

    [ComImport]
    [Guid("3928F551-96E6-11CF-9C00-00A0C90A632C")]
    [CoClass(typeof(WindowsClass))]
    public interface Windows : IWindows {
    }

    /// <summary>
    /// Application inherits this interface, so handlers attached through an Application object go
    /// through IDispApplicationEvents_EventProvider. No coclass interface here inherits
    /// IApplicationEvents_Event.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(IDispApplicationEvents), typeof(IDispApplicationEvents_EventProvider))]
    public interface IDispApplicationEvents_Event {
        /// <summary>
        /// These are declared as methods, not events, so C# code attaches a handler by calling add_
        /// and detaches it by calling remove_; += cannot be used through this interface. Each add_
        /// has a matching remove_ with the same handler type.
        /// </summary>
        void add_BeforeApplicationShutDown(IDispApplicationEvents_BeforeApplicationShutDownEventHandler value);
        void remove_BeforeApplicationShutDown(IDispApplicationEvents_BeforeApplicationShutDownEventHandler value);
        void add_BeforeBuildStart(IDispApplicationEvents_BeforeBuildStartEventHandler value);
        void remove_BeforeBuildStart(IDispApplicationEvents_BeforeBuildStartEventHandler value);
        void add_BeforeDocumentClose(IDispApplicationEvents_BeforeDocumentCloseEventHandler value);
        void remove_BeforeDocumentClose(IDispApplicationEvents_BeforeDocumentCloseEventHandler value);
        void add_BuildFinish(IDispApplicationEvents_BuildFinishEventHandler value);
        void remove_BuildFinish(IDispApplicationEvents_BuildFinishEventHandler value);
        void add_DocumentOpen(IDispApplicationEvents_DocumentOpenEventHandler value);
        void remove_DocumentOpen(IDispApplicationEvents_DocumentOpenEventHandler value);
        void add_DocumentSave(IDispApplicationEvents_DocumentSaveEventHandler value);
        void remove_DocumentSave(IDispApplicationEvents_DocumentSaveEventHandler value);
        void add_NewDocument(IDispApplicationEvents_NewDocumentEventHandler value);
        void remove_NewDocument(IDispApplicationEvents_NewDocumentEventHandler value);
        void add_NewWorkspace(IDispApplicationEvents_NewWorkspaceEventHandler value);
        void remove_NewWorkspace(IDispApplicationEvents_NewWorkspaceEventHandler value);
        void add_WindowActivate(IDispApplicationEvents_WindowActivateEventHandler value);
        void remove_WindowActivate(IDispApplicationEvents_WindowActivateEventHandler value);
        void add_WindowDeactivate(IDispApplicationEvents_WindowDeactivateEventHandler value);
        void remove_WindowDeactivate(IDispApplicationEvents_WindowDeactivateEventHandler value);
        void add_WorkspaceClose(IDispApplicationEvents_WorkspaceCloseEventHandler value);
        void remove_WorkspaceClose(IDispApplicationEvents_WorkspaceCloseEventHandler value);
        void add_WorkspaceOpen(IDispApplicationEvents_WorkspaceOpenEventHandler value);
        void remove_WorkspaceOpen(IDispApplicationEvents_WorkspaceOpenEventHandler value);
    }

    /// <summary>
    /// Carries the same twelve events as real C# events, so += and -= work on an object cast to
    /// this interface; its provider is IApplicationEvents_EventProvider.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(IApplicationEvents), typeof(IApplicationEvents_EventProvider))]
    public interface IApplicationEvents_Event {
        event IApplicationEvents_BeforeApplicationShutDownEventHandler BeforeApplicationShutDown;
        event IApplicationEvents_BeforeBuildStartEventHandler BeforeBuildStart;
        event IApplicationEvents_BeforeDocumentCloseEventHandler BeforeDocumentClose;
        event IApplicationEvents_BuildFinishEventHandler BuildFinish;
        event IApplicationEvents_DocumentOpenEventHandler DocumentOpen;
        event IApplicationEvents_DocumentSaveEventHandler DocumentSave;
        event IApplicationEvents_NewDocumentEventHandler NewDocument;
        event IApplicationEvents_NewWorkspaceEventHandler NewWorkspace;
        event IApplicationEvents_WindowActivateEventHandler WindowActivate;
        event IApplicationEvents_WindowDeactivateEventHandler WindowDeactivate;
        event IApplicationEvents_WorkspaceCloseEventHandler WorkspaceClose;
        event IApplicationEvents_WorkspaceOpenEventHandler WorkspaceOpen;
    }

    internal sealed partial class IDispApplicationEvents_EventProvider {
        /// <summary>
        /// Under a lock on the provider, unadvises each sink helper's cookie so the source stops
        /// calling it, then releases the connection point and sets it to null. A later call sees
        /// null and does nothing.
        /// </summary>
        public void Finalize() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IDispApplicationEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            }
        }
    }

    internal sealed partial class IApplicationEvents_EventProvider {
        /// <summary>
        /// Same teardown for IApplicationEvents. The two providers keep separate connection points
        /// and sink lists, so each one releases only its own.
        /// </summary>
        public void Finalize() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IApplicationEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            }
        }
    }
}
