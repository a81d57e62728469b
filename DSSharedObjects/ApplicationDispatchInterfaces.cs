/*
 * Declares managed, dispatch-only views of three COM interfaces (an application object, its event
 * set and a document collection) plus one delegate type for each event. Every call made through
 * these interfaces is routed by the runtime to the COM object through IDispatch, and it is matched
 * by the DispId on each member, not by its name or its place in the declaration. Properties and
 * methods return other objects as plain object, so callers move between them late-bound or by
 * casting. The only state is held by the COM objects behind the interfaces; nothing here keeps
 * state or needs calls in a set order.
 */
namespace DSSharedObjects {
    /// <summary>
    /// The Guid identifies the COM interface this managed type stands for, and ComImport tells the
    /// runtime that no managed class implements it. InterfaceType 2 is
    /// ComInterfaceType.InterfaceIsIDispatch, so each member is reached through IDispatch::Invoke
    /// by DispId. TypeLibType 4112 is TYPEFLAG_FDISPATCHABLE (4096) plus TYPEFLAG_FHIDDEN (16).
    /// DefaultMember("Name") matches the Name property, which carries DispId 0, the COM default
    /// member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceType(((short)(2)))]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("9FD2DF20-190D-11CF-8E4D-00AA004254C4")]
    public interface IDispApplication {
        
        /// <summary>
        /// The getter and setter share DispId 1 because IDispatch tells a read from a write by the
        /// invoke flag (property get versus property put), not by a separate id. If the two DispIds
        /// differ, or either is changed, one accessor will reach another member or fail.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int Height {
            // InternalCall means this accessor has no managed body, and the runtime forwards the
            // call to the COM object. The same holds for every accessor and method in these
            // interfaces.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            set;
        }
        
        /// <summary>
        /// Width, Height, Top and Left are plain ints. No range or unit is checked on this side, so
        /// any int value, including zero or a negative one, is passed through to the COM object
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int Width {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(3)]
        int Top {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(4)]
        int Left {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            set;
        }
        
        /// <summary>
        /// This DispId 18 is declared between DispIds 4 and 7. That order has no effect on calls,
        /// since a dispatch call binds only by DispId. This property has no setter, so assigning to
        /// it does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        object TextEditor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(18)]
            get;
        }
        
        /// <summary>
        /// The string comes back through the default BSTR-to-string marshaling, and the property is
        /// read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        string Version {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(8)]
        string Path {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            get;
        }
        
        /// <summary>
        /// This is read-write, with both accessors on DispId 9, so it follows the shared-id rule
        /// described for Height.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        string CurrentDirectory {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(10)]
        string FullName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            get;
        }
        
        /// <summary>
        /// The returned object is late-bound. To use it through a typed view, cast it to a
        /// ComImport interface; the runtime then performs a QueryInterface, and the cast throws
        /// InvalidCastException if the COM object does not support that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(11)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(12)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(12)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(13)]
        object ActiveDocument {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(13)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(14)]
        object Windows {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(14)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(15)]
        object Documents {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(15)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(16)]
        object ActiveWindow {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16)]
            get;
        }
        
        /// <summary>
        /// Debugger carries DispId 6 but is declared after DispId 16. Only the number matters when
        /// dispatching, so moving members around does not change which call reaches what.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        object Debugger {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(19)]
        object Projects {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(19)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(20)]
        object ActiveConfiguration {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(20)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(20)]
            set;
        }
        
        /// <summary>
        /// Visible is a bool on the managed side and goes through the dispatch call as a boolean
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        bool Visible {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(29)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(29)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(30)]
        object ActiveProject {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(30)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(30)]
            set;
        }
        
        /// <summary>
        /// Errors and Warnings are read-only ints with no setter, so they can be read but not reset
        /// through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        int Errors {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(33)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(34)]
        int Warnings {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(34)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the member a late-bound caller gets when it asks for the
        /// object's value without naming a member. The DefaultMember("Name") attribute on the
        /// interface points .NET reflection to the same property. Renumbering this property breaks
        /// both routes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
        }
        
        /// <summary>
        /// The large DispId 131075 must be used exactly as written. Its size has no relation to the
        /// small ids above, and the getter and setter again share it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(131075)]
        bool Active {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(131075)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(131075)]
            set;
        }
        
        /// <summary>
        /// The extension name is sent as a BSTR. The result is marshaled as an IDispatch pointer
        /// and surfaces as a late-bound object, which needs the same casting as the object-typed
        /// properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetPackageExtension([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szExtensionName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        void Quit();
        
        /// <summary>
        /// The message is sent as a BSTR. Nothing is returned, so a caller gets no confirmation
        /// back through this signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        void PrintToOutputWindow([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        void ExecuteCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCommandName);
        
        /// <summary>
        /// The button type and the cookie are passed as plain ints, with no checks on this side,
        /// and the command name is sent as a BSTR. The arguments are bound by position, so their
        /// order must match the COM definition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        void AddCommandBarButton(int nButtonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCmdName, int dwCookie);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        void AddKeyBinding([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szKey, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCommandName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szEditor);
        
        /// <summary>
        /// Configuration is marshaled as a VARIANT (UnmanagedType.Struct) and marked Optional, so a
        /// C# caller may leave it out and the compiler passes Type.Missing in its place. Which
        /// configuration the COM side then uses is decided there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        void Build([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object Configuration);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        void RebuildAll([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object Configuration);
        
        /// <summary>
        /// Reserved is an input-only VARIANT, marked Optional, so a caller normally omits it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(31)]
        void ExecuteConfiguration([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional()] object Reserved);
        
        /// <summary>
        /// Clean takes the same optional Configuration VARIANT as Build and RebuildAll.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(32)]
        void Clean([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object Configuration);
        
        /// <summary>
        /// The three strings are sent as BSTRs. bAddDefaultFolders is a VARIANT that is not marked
        /// Optional, so a caller must pass a value; a C# bool passed here is boxed and goes across
        /// as a boolean VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(35)]
        void AddProject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bAddDefaultFolders);
        
        /// <summary>
        /// pCmdDispatch is marshaled as IDispatch, so the object passed must be exposable to COM
        /// through IDispatch. The instance handle and both bitmap resource ids travel as 32-bit
        /// ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(131073)]
        void SetAddInInfo(int nInstanceHandle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCmdDispatch, int nIDBitmapResourceMedium, int nIDBitmapResourceLarge, int dwCookie);
        
        /// <summary>
        /// The bool result comes back from the dispatch call; what makes it true or false is
        /// decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(131074)]
        bool AddCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCmdName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szMethodName, int nBitmapOffset, int dwCookie);
        
        /// <summary>
        /// EnableModeless takes one bool and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(131076)]
        void EnableModeless(bool bEnable);
    }
    
    /// <summary>
    /// This is a second dispatch-only interface with the same attribute pattern as IDispApplication
    /// but no default member. Its twelve methods carry DispIds 1 to 12, and a dispatch caller
    /// reaches each one only by that number, so a DispId must not be changed or swapped.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("AE166B02-A9A0-11CF-AD07-00A0C9034965")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4112)))]
    public interface IDispApplicationEvents {
        
        /// <summary>
        /// BeforeBuildStart takes no arguments, so the call carries only its DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void BeforeBuildStart();
        
        /// <summary>
        /// Both counts are input-only ints, and their order matters because dispatch arguments are
        /// bound by position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void BuildFinish([System.Runtime.InteropServices.In()] int nNumErrors, [System.Runtime.InteropServices.In()] int nNumWarnings);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void BeforeApplicationShutDown();
        
        /// <summary>
        /// The document arrives as an IDispatch pointer wrapped as object. The window events and
        /// the other document events below pass their argument the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void DocumentOpen([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void BeforeDocumentClose([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void DocumentSave([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void NewDocument([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void WindowActivate([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theWindow);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void WindowDeactivate([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theWindow);
        
        /// <summary>
        /// WorkspaceOpen, WorkspaceClose and NewWorkspace take no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void WorkspaceOpen();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void WorkspaceClose();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void NewWorkspace();
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what is exposed to COM. Each of the
    /// twelve delegates mirrors exactly one method of IDispApplicationEvents, with the same
    /// parameters and marshaling attributes, and they are listed alphabetically rather than by
    /// DispId. If an event method's signature changes, its delegate must change to match.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_BeforeApplicationShutDownEventHandler();
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_BeforeBuildStartEventHandler();
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_BeforeDocumentCloseEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
    /// <summary>
    /// This delegate keeps the parameter order and the In marks of BuildFinish, errors first and
    /// then warnings.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_BuildFinishEventHandler([System.Runtime.InteropServices.In()] int nNumErrors, [System.Runtime.InteropServices.In()] int nNumWarnings);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_DocumentOpenEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_DocumentSaveEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_NewDocumentEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_NewWorkspaceEventHandler();
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_WindowActivateEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theWindow);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_WindowDeactivateEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theWindow);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_WorkspaceCloseEventHandler();
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDispApplicationEvents_WorkspaceOpenEventHandler();
    
    /// <summary>
    /// This is a dispatch-only view of a collection. DefaultMember("Item") and DispId 0 on Item
    /// both make Item the default member, so a late-bound access that names no member reaches Item.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("E9EB1AE1-89A8-11CF-9BE8-00A0C90A632C")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4112)))]
    [System.Reflection.DefaultMember("Item")]
    public interface IDispDocuments {
        
        /// <summary>
        /// Count is a read-only int; nothing on this side relates it to the indexes Item accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }
        
        /// <summary>
        /// Application and Parent return late-bound objects, to be used as described for the
        /// object-typed properties of IDispApplication.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(3)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }
        
        /// <summary>
        /// boolPrompt is an optional VARIANT; if it is omitted, Type.Missing is sent. The int
        /// result comes straight from the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        int SaveAll([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object boolPrompt);
        
        /// <summary>
        /// boolSaveChanges follows the same optional-VARIANT rule as SaveAll, and the result is
        /// again returned as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        int CloseAll([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object boolSaveChanges);
        
        /// <summary>
        /// docType is a required BSTR and vtReserved is an optional VARIANT. The new document comes
        /// back as an IDispatch-based object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string docType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object vtReserved);
        
        /// <summary>
        /// filename is required, while docType and ReadOnly are separate optional VARIANTs. A C#
        /// caller can therefore omit one of them and still name the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Open([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object docType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional()] object ReadOnly);
        
        /// <summary>
        /// Index is a VARIANT, so any value the VARIANT marshaler supports can be passed. Which
        /// kinds and ranges of index are accepted, and what happens on a value out of range, is
        /// decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }
}
