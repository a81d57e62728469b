/*
 * Declares two COM-imported classes that let managed code drive an external host application and
 * its open documents; every member is declared extern with no C# body, so each call is forwarded
 * by the runtime to the underlying COM object. ApplicationClass exposes build, command, add-in,
 * window and project operations, plus event subscription members that attach managed delegates to
 * the host's notifications. DocumentClass exposes saving, closing, undo, redo and printing for a
 * single document. Both classes present most operations twice: once as public members tagged with
 * dispatch ids, and once as explicit interface implementations that are reachable only through an
 * interface-typed reference.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DSSharedObjects
{
    /// <summary>
    /// Because of ComImport with this Guid, `new ApplicationClass()` asks COM to create the object
    /// registered under that CLSID. The ComSourceInterfaces string lists two event source interface
    /// names, separated by null characters and ended by a double null. The runtime reads that list
    /// to hook the event members below to the object's connection points. ClassInterface None means
    /// no class interface is generated for callers.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("DSSharedObjects.IDispApplicationEvents\0DSSharedObjects.IApplicationEvents\0\0")]
    [Guid("FB7FDAE2-89B8-11CF-9BE8-00A0C90A632C")]
    [TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Name")]
    public class ApplicationClass : IApplication, Application, IDispApplicationEvents_Event, IDispApplication, IApplicationEvents_Event
    {
        /// <summary>
        /// The public members carry DispId values so that late-bound callers going through
        /// IDispatch reach the same entry points; each number must match the host's type library,
        /// and a changed id would send calls to a different member. The result here comes back as
        /// an IDispatch pointer wrapped for managed use, so callers usually bind to it dynamically
        /// or cast it to a known interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetPackageExtension([In] [MarshalAs(UnmanagedType.BStr)] string szExtensionName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void Quit();

        /// <summary>
        /// The message travels as a BSTR; a null string is marshaled as a null BSTR rather than an
        /// empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void PrintToOutputWindow([In] [MarshalAs(UnmanagedType.BStr)] string Message);

        /// <summary>
        /// Commands are chosen only by their name string, so a misspelled name compiles and only
        /// shows up when the host handles the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void ExecuteCommand([In] [MarshalAs(UnmanagedType.BStr)] string szCommandName);

        /// <summary>
        /// The button type and cookie cross as plain 32-bit ints by value; the same dwCookie
        /// parameter also appears on AddCommand and SetAddInInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void AddCommandBarButton([In] int nButtonType, [In] [MarshalAs(UnmanagedType.BStr)] string szCmdName, [In] int dwCookie);

        /// <summary>
        /// Key, command and editor names each cross as separate BSTRs, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void AddKeyBinding([In] [MarshalAs(UnmanagedType.BStr)] string szKey, [In] [MarshalAs(UnmanagedType.BStr)] string szCommandName, [In] [MarshalAs(UnmanagedType.BStr)] string szEditor);

        /// <summary>
        /// The configuration is an optional object marshaled as a VARIANT. When a C# caller omits
        /// it, Type.Missing is passed, which the marshaler turns into a missing-parameter VARIANT
        /// instead of a configuration value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern void Build([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Configuration);

        /// <summary>
        /// Follows the same optional-configuration convention as Build.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void RebuildAll([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Configuration);

        /// <summary>
        /// The single optional argument follows the same VARIANT convention as Build's
        /// configuration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void ExecuteConfiguration([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Reserved);

        /// <summary>
        /// The command object is handed over as an IDispatch pointer, and the three ints cross by
        /// value. This dispatch id and those of AddCommand and EnableModeless lie far above the
        /// small ids of the other members, so they must be copied exactly as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131073)]
        public virtual extern void SetAddInInfo([In] int nInstanceHandle, [In] [MarshalAs(UnmanagedType.IDispatch)] object pCmdDispatch, [In] int nIDBitmapResourceMedium, [In] int nIDBitmapResourceLarge, [In] int dwCookie);

        /// <summary>
        /// The bool result uses default COM marshaling as a VARIANT_BOOL, where true arrives as -1
        /// and false as 0, and the runtime maps these to a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131074)]
        public virtual extern bool AddCommand([In] [MarshalAs(UnmanagedType.BStr)] string szCmdName, [In] [MarshalAs(UnmanagedType.BStr)] string szMethodName, [In] int nBitmapOffset, [In] int dwCookie);

        /// <summary>
        /// The bEnable flag crosses the same way, as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131076)]
        public virtual extern void EnableModeless([In] bool bEnable);

        /// <summary>
        /// Follows the same optional-configuration convention as Build.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void Clean([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Configuration);

        /// <summary>
        /// Unlike Build's configuration, bAddDefaultFolders is a VARIANT but is not optional, so
        /// callers must supply it; for example, a boxed true travels as a VT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void AddProject([In] [MarshalAs(UnmanagedType.BStr)] string szName, [In] [MarshalAs(UnmanagedType.BStr)] string szPath, [In] [MarshalAs(UnmanagedType.BStr)] string szType, [In] [MarshalAs(UnmanagedType.Struct)] object bAddDefaultFolders);

        /// <summary>
        /// This getter has no MarshalAs, so the value arrives as a VARIANT and the runtime unwraps
        /// any COM object inside it. An empty VARIANT becomes null, so callers should check for
        /// null before using the result.
        /// </summary>
        [DispId(13)]
        public virtual extern object ActiveDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same VARIANT-returning getter pattern as ActiveDocument.
        /// </summary>
        [DispId(15)]
        public virtual extern object Documents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(6)]
        public virtual extern object Debugger
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(19)]
        public virtual extern object Projects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only on the class, whereas the IDispApplication version below also has a setter, so
        /// assigning the active project requires an interface reference.
        /// </summary>
        [DispId(30)]
        public virtual extern object ActiveProject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Using += on this event binds to the IApplicationEvents handler type. Adding a handler
        /// makes the runtime connect a sink to the host's matching connection point, so
        /// notifications arrive as calls into the delegate.
        /// </summary>
        public virtual extern event IApplicationEvents_BeforeApplicationShutDownEventHandler BeforeApplicationShutDown;

        /// <summary>
        /// This method takes the IDispApplicationEvents handler type, not the event's delegate
        /// type, so a handler of this type is attached by calling the method directly. The C# event
        /// syntax on the line above binds only to the other type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_BeforeApplicationShutDown(IDispApplicationEvents_BeforeApplicationShutDownEventHandler value);

        /// <summary>
        /// Pass the same delegate instance that was added, so the runtime can find and detach that
        /// handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_BeforeApplicationShutDown(IDispApplicationEvents_BeforeApplicationShutDownEventHandler value);

        /// <summary>
        /// Each event below repeats this pattern: an event typed with the IApplicationEvents
        /// handler, followed by an add/remove pair for the IDispApplicationEvents handler of the
        /// same name.
        /// </summary>
        public virtual extern event IApplicationEvents_BeforeBuildStartEventHandler BeforeBuildStart;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_BeforeBuildStart(IDispApplicationEvents_BeforeBuildStartEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_BeforeBuildStart(IDispApplicationEvents_BeforeBuildStartEventHandler value);

        public virtual extern event IApplicationEvents_BeforeDocumentCloseEventHandler BeforeDocumentClose;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_BeforeDocumentClose(IDispApplicationEvents_BeforeDocumentCloseEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_BeforeDocumentClose(IDispApplicationEvents_BeforeDocumentCloseEventHandler value);

        /// <summary>
        /// Same pairing as BeforeBuildStart, here for the notification named BuildFinish.
        /// </summary>
        public virtual extern event IApplicationEvents_BuildFinishEventHandler BuildFinish;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_BuildFinish(IDispApplicationEvents_BuildFinishEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_BuildFinish(IDispApplicationEvents_BuildFinishEventHandler value);

        public virtual extern event IApplicationEvents_DocumentOpenEventHandler DocumentOpen;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_DocumentOpen(IDispApplicationEvents_DocumentOpenEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_DocumentOpen(IDispApplicationEvents_DocumentOpenEventHandler value);

        /// <summary>
        /// Same pairing, for document saves.
        /// </summary>
        public virtual extern event IApplicationEvents_DocumentSaveEventHandler DocumentSave;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_DocumentSave(IDispApplicationEvents_DocumentSaveEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_DocumentSave(IDispApplicationEvents_DocumentSaveEventHandler value);

        public virtual extern event IApplicationEvents_NewDocumentEventHandler NewDocument;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_NewDocument(IDispApplicationEvents_NewDocumentEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_NewDocument(IDispApplicationEvents_NewDocumentEventHandler value);

        /// <summary>
        /// Same pairing, for new workspaces.
        /// </summary>
        public virtual extern event IApplicationEvents_NewWorkspaceEventHandler NewWorkspace;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_NewWorkspace(IDispApplicationEvents_NewWorkspaceEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_NewWorkspace(IDispApplicationEvents_NewWorkspaceEventHandler value);

        public virtual extern event IApplicationEvents_WindowActivateEventHandler WindowActivate;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_WindowActivate(IDispApplicationEvents_WindowActivateEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_WindowActivate(IDispApplicationEvents_WindowActivateEventHandler value);

        /// <summary>
        /// Same pairing, for window deactivation.
        /// </summary>
        public virtual extern event IApplicationEvents_WindowDeactivateEventHandler WindowDeactivate;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_WindowDeactivate(IDispApplicationEvents_WindowDeactivateEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_WindowDeactivate(IDispApplicationEvents_WindowDeactivateEventHandler value);

        public virtual extern event IApplicationEvents_WorkspaceCloseEventHandler WorkspaceClose;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_WorkspaceClose(IDispApplicationEvents_WorkspaceCloseEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_WorkspaceClose(IDispApplicationEvents_WorkspaceCloseEventHandler value);

        /// <summary>
        /// Same pairing, for workspace opening.
        /// </summary>
        public virtual extern event IApplicationEvents_WorkspaceOpenEventHandler WorkspaceOpen;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_WorkspaceOpen(IDispApplicationEvents_WorkspaceOpenEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_WorkspaceOpen(IDispApplicationEvents_WorkspaceOpenEventHandler value);

        /// <summary>
        /// This is an explicit implementation, so it is reachable only through a reference typed as
        /// IDispApplication, since the class declares no public Height. Height, Width, Top and Left
        /// are all read-write ints.
        /// </summary>
        extern int IDispApplication.Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IDispApplication.Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IDispApplication.Top
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IDispApplication.Left
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Exposed only through the interface, as a VARIANT-returned object that may be null.
        /// </summary>
        extern object IDispApplication.TextEditor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Version, Path and FullName are read-only strings, returned as BSTRs and converted to
        /// managed strings.
        /// </summary>
        extern string IDispApplication.Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDispApplication.Path
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Unlike the other path strings, this one can also be assigned, again only through an
        /// IDispApplication reference.
        /// </summary>
        extern string IDispApplication.CurrentDirectory
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern string IDispApplication.FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Application and Parent both return COM objects through VARIANTs, reachable only through
        /// the interface.
        /// </summary>
        extern object IDispApplication.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispApplication.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This member is separate from the public ActiveDocument: a reference typed as the class
        /// uses the public one, while an IDispApplication reference uses this one.
        /// </summary>
        extern object IDispApplication.ActiveDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispApplication.Windows
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispApplication.Documents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispApplication.ActiveWindow
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispApplication.Debugger
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispApplication.Projects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A read-write VARIANT property; it is the only way this class offers to both read and set
        /// the active configuration.
        /// </summary>
        extern object IDispApplication.ActiveConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Visible and Active are read-write bools marshaled as VARIANT_BOOL.
        /// </summary>
        extern bool IDispApplication.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// This setter is the only way to change the active project, because the public
        /// ActiveProject is read-only.
        /// </summary>
        extern object IDispApplication.ActiveProject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Errors and Warnings are read-only ints, available only through the interface.
        /// </summary>
        extern int IDispApplication.Errors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IDispApplication.Warnings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The class names Name as its default member, and this explicit implementation is the only
        /// Name it declares, so C# code needs an IDispApplication reference to read it.
        /// </summary>
        extern string IDispApplication.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDispApplication.Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The interface versions carry PreserveSig, which tells the runtime to treat the declared
        /// signature as the native one instead of treating a hidden HRESULT as the return value.
        /// Their parameter attributes also differ slightly from the public members, which mostly
        /// add [In].
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispApplication.GetPackageExtension([MarshalAs(UnmanagedType.BStr)] string szExtensionName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.Quit();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.PrintToOutputWindow([MarshalAs(UnmanagedType.BStr)] string Message);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.ExecuteCommand([MarshalAs(UnmanagedType.BStr)] string szCommandName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.AddCommandBarButton(int nButtonType, [MarshalAs(UnmanagedType.BStr)] string szCmdName, int dwCookie);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.AddKeyBinding([MarshalAs(UnmanagedType.BStr)] string szKey, [MarshalAs(UnmanagedType.BStr)] string szCommandName, [MarshalAs(UnmanagedType.BStr)] string szEditor);

        /// <summary>
        /// Build, RebuildAll and Clean take the same optional VARIANT configuration as their public
        /// counterparts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.Build([Optional] [MarshalAs(UnmanagedType.Struct)] object Configuration);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.RebuildAll([Optional] [MarshalAs(UnmanagedType.Struct)] object Configuration);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.ExecuteConfiguration([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Reserved);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.Clean([Optional] [MarshalAs(UnmanagedType.Struct)] object Configuration);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.AddProject([MarshalAs(UnmanagedType.BStr)] string szName, [MarshalAs(UnmanagedType.BStr)] string szPath, [MarshalAs(UnmanagedType.BStr)] string szType, [MarshalAs(UnmanagedType.Struct)] object bAddDefaultFolders);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.SetAddInInfo(int nInstanceHandle, [MarshalAs(UnmanagedType.IDispatch)] object pCmdDispatch, int nIDBitmapResourceMedium, int nIDBitmapResourceLarge, int dwCookie);

        /// <summary>
        /// Returns the same VARIANT_BOOL-marshaled result as the public AddCommand.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IDispApplication.AddCommand([MarshalAs(UnmanagedType.BStr)] string szCmdName, [MarshalAs(UnmanagedType.BStr)] string szMethodName, int nBitmapOffset, int dwCookie);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IDispApplication.EnableModeless(bool bEnable);
    }

    /// <summary>
    /// Uses the same creation and marshaling pattern as ApplicationClass, but for a single document
    /// and without event source interfaces. DefaultMember Name matches the Name property at
    /// dispatch id 0, which IDispatch treats as an object's default value.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Name")]
    [Guid("E1870222-933A-11CF-9BF9-00A0C90A632C")]
    public class DocumentClass : IGenericDocument, Document, IDispGenericDocument
    {
        /// <summary>
        /// The new window comes back as an IDispatch pointer in a runtime wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object NewWindow();

        /// <summary>
        /// Both arguments are optional VARIANTs that can be omitted, like Build's configuration.
        /// This version returns DsSaveStatus, while the IDispGenericDocument version returns a
        /// plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern DsSaveStatus Save([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vFilename, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vBoolPrompt);

        /// <summary>
        /// Undo, Redo and PrintOut each return a VARIANT_BOOL that the runtime maps to a managed
        /// bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool Undo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool Redo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool PrintOut();

        /// <summary>
        /// The save-changes choice is an optional VARIANT. Like Save, this version returns
        /// DsSaveStatus while the interface version returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern DsSaveStatus Close([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vSaveChanges);

        /// <summary>
        /// Reserved1 through Reserved10 use dispatch ids 50 through 59 in order. The restricted and
        /// hidden flags keep them out of type-library browsers and macro-language access.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Reserved1();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Reserved2();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Reserved3();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(53)]
        public virtual extern void Reserved4();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Reserved5();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Reserved6();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(56)]
        public virtual extern void Reserved7();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(57)]
        public virtual extern void Reserved8();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Reserved9();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(59)]
        public virtual extern void Reserved10();

        /// <summary>
        /// Dispatch id 0 makes Name the value that late-bound callers get when they use the
        /// document object itself as a value.
        /// </summary>
        [DispId(0)]
        public virtual extern string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1)]
        public virtual extern string FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Name and FullName are declared again here, so they can be read through either the class
        /// or an IDispGenericDocument reference.
        /// </summary>
        extern string IDispGenericDocument.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDispGenericDocument.FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispGenericDocument.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDispGenericDocument.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Path is read-only and exists only on the interface.
        /// </summary>
        extern string IDispGenericDocument.Path
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// ReadOnly and Active are read-write bools, assignable only through an
        /// IDispGenericDocument reference.
        /// </summary>
        extern bool IDispGenericDocument.ReadOnly
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern bool IDispGenericDocument.Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispGenericDocument.NewWindow();

        /// <summary>
        /// This version returns the raw int status, and its second optional argument is named
        /// longSaveChanges, unlike vBoolPrompt on the public Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IDispGenericDocument.Save([Optional] [MarshalAs(UnmanagedType.Struct)] object filename, [Optional] [MarshalAs(UnmanagedType.Struct)] object longSaveChanges);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IDispGenericDocument.Undo();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IDispGenericDocument.Redo();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IDispGenericDocument.PrintOut();

        /// <summary>
        /// This version returns the raw int status rather than DsSaveStatus, with the same optional
        /// VARIANT argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IDispGenericDocument.Close([Optional] [MarshalAs(UnmanagedType.Struct)] object longSaveChanges);
    }
}
