/*
 * Declares managed views of a host application's COM automation objects: a documents collection,
 * the application object, its event interface and an add-in entry interface. No member here has a
 * managed body. Each extern member is routed by the runtime's COM interop to the underlying COM
 * object, which is found through the GUID on its type and, for late-bound calls, the DispId on the
 * member. Sub-objects such as documents, projects and windows come back as plain object
 * (IDispatch) references that callers must cast. The enums and string constants hold the numeric
 * and text values these calls pass and return.
 */
namespace DSSharedObjects {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport class: the runtime wraps a COM object in this type, and the GUID is the COM class
    /// identifier it uses, so it must not change. ClassInterfaceType.None means no class interface
    /// is generated, so COM clients see the object only through the interfaces listed here.
    /// </summary>
    [ComImportAttribute()]
    [DefaultMemberAttribute("Item")]
    [GuidAttribute("E9EB1AE2-89A8-11CF-9BE8-00A0C90A632C")]
    [TypeLibTypeAttribute(((System.Int16)(2)))]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class DocumentsClass : IDocuments, Documents, IDispDocuments, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM enumerator member. The custom marshaler turns the returned
        /// COM enumerator into a managed IEnumerator, which is what lets foreach walk the
        /// collection; each element arrives as object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((System.Int16)(65)))]
        [DispIdAttribute(((int)(-4)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes this the default value member for late-bound callers, which agrees with
        /// the DefaultMember("Item") attribute on the class. Index travels as a VARIANT, so the COM
        /// object decides which index types it accepts, and the result must be cast.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(0)))]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the COM side is thrown as an exception, and
        /// the method returns the DsSaveStatus value. The optional prompt flag is marshaled as a
        /// VARIANT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        public virtual extern DsSaveStatus SaveAll([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtBoolPrompt);
        
        /// <summary>
        /// Follows the same error rule as SaveAll: a failure surfaces as an exception and the
        /// outcome is returned as DsSaveStatus. The optional save-changes argument is passed as a
        /// VARIANT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(6)))]
        public virtual extern DsSaveStatus CloseAll([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtSaveChanges);
        
        /// <summary>
        /// docType is marshaled as a BSTR, and the optional second argument as a VARIANT. The
        /// result is an IDispatch reference typed as object, so callers cast it or use late
        /// binding.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(7)))]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Add([In()] [MarshalAs(UnmanagedType.BStr)] string docType, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtReserved);
        
        /// <summary>
        /// filename is sent as a BSTR, and the optional document type and read-only flag as
        /// VARIANTs. Any failure reported by the COM object is thrown as an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(8)))]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Open([In()] [MarshalAs(UnmanagedType.BStr)] string filename, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtDocType, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtBoolReadOnly);
        
        /// <summary>
        /// The same count is also reachable through the explicit IDispDocuments.Count below. Each
        /// has its own extern binding, so both depend on the COM object's layout.
        /// </summary>
        [DispIdAttribute(((int)(1)))]
        public virtual extern int Count {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The explicit IDispDocuments members are reachable only after a cast to IDispDocuments.
        /// They are bound separately from the public members with the same names.
        /// </summary>
        extern int IDispDocuments.Count {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispDocuments.Application {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispDocuments.Parent {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PreserveSig means the native return value comes back as this int unchanged and no
        /// exception is thrown. Callers must inspect the result themselves, unlike the public
        /// SaveAll.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IDispDocuments.SaveAll([Optional()] [MarshalAs(UnmanagedType.Struct)] object boolPrompt);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IDispDocuments.CloseAll([Optional()] [MarshalAs(UnmanagedType.Struct)] object boolSaveChanges);
        
        /// <summary>
        /// PreserveSig applies here too, so a failure on the COM side is not turned into an
        /// exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispDocuments.Add([MarshalAs(UnmanagedType.BStr)] string docType, [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtReserved);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispDocuments.Open([MarshalAs(UnmanagedType.BStr)] string filename, [Optional()] [MarshalAs(UnmanagedType.Struct)] object docType, [Optional()] [MarshalAs(UnmanagedType.Struct)] object ReadOnly);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispDocuments.Item([MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// The numbering starts at 1, so default(DsArrangeStyle) is 0 and matches no named member. A
    /// zero-initialized field or variable needs setting before use.
    /// </summary>
    public enum DsArrangeStyle {
        
        dsMinimize = 1,
        
        dsTileHorizontal = 2,
        
        dsTileVertical = 3,
        
        dsCascade = 4,
    }
    
    /// <summary>
    /// AddCommandBarButton takes its button type as a plain int, so a value of this enum has to be
    /// cast to int to be passed there. Zero is not a named member.
    /// </summary>
    public enum DsButtonType {
        
        dsGlyph = 1,
        
        dsText = 2,
    }
    
    /// <summary>
    /// Abstract, so it cannot be instantiated; it only groups string constants. Const values are
    /// copied into every assembly that uses them at compile time, so editing one takes effect only
    /// after those assemblies are rebuilt.
    /// </summary>
    public abstract class DsProjectTypes {
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsApplication = "Application";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsDLL = "DLL";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsConsoleApp = "Console Application";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsStaticLib = "Static Library";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsUtility = "Utility";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsMakefile = "Makefile";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsFortran1 = "QuickWin Application";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string dsFortran2 = "Standard Graphics Application";
    }
    
    /// <summary>
    /// Values start at 1 like the other enums here, so 0 is not a valid choice.
    /// </summary>
    public enum DsSaveChanges {
        
        dsSaveChangesYes = 1,
        
        dsSaveChangesNo = 2,
        
        dsSaveChangesPrompt = 3,
    }
    
    /// <summary>
    /// SaveAll and CloseAll return this type. A value of 0 would match neither named outcome.
    /// </summary>
    public enum DsSaveStatus {
        
        dsSaveSucceeded = 1,
        
        dsSaveCanceled = 2,
    }
    
    /// <summary>
    /// Numbered from 1, so default(DsWindowState) is 0 and names no state.
    /// </summary>
    public enum DsWindowState {
        
        dsWindowStateMaximized = 1,
        
        dsWindowStateMinimized = 2,
        
        dsWindowStateNormal = 3,
    }
    
    /// <summary>
    /// With no InterfaceType attribute, the interface is dual by default. The declaration order
    /// therefore sets the vtable slots, not the DispIds, which here run 13, 15, 6, 19, 30 and so
    /// on. Reordering or inserting members breaks early-bound calls while late-bound calls keep
    /// working.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("EC1D73A1-8CC4-11CF-9BE9-00A0C90A632C")]
    [TypeLibTypeAttribute(((System.Int16)(4176)))]
    [DefaultMemberAttribute("Name")]
    public interface IApplication {
        
        /// <summary>
        /// All five properties are get-only and typed object. The COM side hands back dispatch
        /// objects that callers must cast.
        /// </summary>
        [DispIdAttribute((int)(13))]
        object ActiveDocument {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute((int)(13))]
            get;
        }
        
        [DispIdAttribute((int)(15))]
        object Documents {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute((int)(15))]
            get;
        }
        
        [DispIdAttribute((int)(6))]
        object Debugger {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute((int)(6))]
            get;
        }
        
        [DispIdAttribute((int)(19))]
        object Projects {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute((int)(19))]
            get;
        }
        
        [DispIdAttribute((int)(30))]
        object ActiveProject {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute((int)(30))]
            get;
        }
        
        /// <summary>
        /// The extension is looked up by the name passed as a BSTR. The result comes back as an
        /// IDispatch reference, or as whatever the COM object returns when no extension has that
        /// name.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(21)))]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetPackageExtension([In()] [MarshalAs(UnmanagedType.BStr)] string szExtensionName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(22)))]
        void Quit();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(23)))]
        void PrintToOutputWindow([In()] [MarshalAs(UnmanagedType.BStr)] string Message);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(24)))]
        void ExecuteCommand([In()] [MarshalAs(UnmanagedType.BStr)] string szCommandName);
        
        /// <summary>
        /// nButtonType is an int rather than DsButtonType, so nothing at compile time limits it to
        /// 1 or 2. Like SetAddInInfo and AddCommand, this takes a dwCookie int of the same kind
        /// that IDSAddIn.OnConnection receives.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(25)))]
        void AddCommandBarButton([In()] int nButtonType, [In()] [MarshalAs(UnmanagedType.BStr)] string szCmdName, [In()] int dwCookie);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(26)))]
        void AddKeyBinding([In()] [MarshalAs(UnmanagedType.BStr)] string szKey, [In()] [MarshalAs(UnmanagedType.BStr)] string szCommandName, [In()] [MarshalAs(UnmanagedType.BStr)] string szEditor);
        
        /// <summary>
        /// Build, RebuildAll and Clean each take an optional Configuration VARIANT. Omitting the
        /// argument leaves the choice of configuration to the COM object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(27)))]
        void Build([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Configuration);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(28)))]
        void RebuildAll([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Configuration);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(31)))]
        void ExecuteConfiguration([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Reserved);
        
        /// <summary>
        /// The command dispatch object is marshaled as IDispatch. The two bitmap resource IDs and
        /// the instance handle are passed as plain ints, with no checking on the managed side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(131073)))]
        void SetAddInInfo([In()] int nInstanceHandle, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pCmdDispatch, [In()] int nIDBitmapResourceMedium, [In()] int nIDBitmapResourceLarge, [In()] int dwCookie);
        
        /// <summary>
        /// By default, bool in a COM interface method is marshaled as VARIANT_BOOL, both for the
        /// return value and for bool parameters such as EnableModeless's bEnable.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(131074)))]
        bool AddCommand([In()] [MarshalAs(UnmanagedType.BStr)] string szCmdName, [In()] [MarshalAs(UnmanagedType.BStr)] string szMethodName, [In()] int nBitmapOffset, [In()] int dwCookie);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(131076)))]
        void EnableModeless([In()] bool bEnable);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(32)))]
        void Clean([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Configuration);
        
        /// <summary>
        /// Unlike the optional arguments elsewhere, bAddDefaultFolders is required. A VARIANT must
        /// always be supplied for it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(35)))]
        void AddProject([In()] [MarshalAs(UnmanagedType.BStr)] string szName, [In()] [MarshalAs(UnmanagedType.BStr)] string szPath, [In()] [MarshalAs(UnmanagedType.BStr)] string szType, [In()] [MarshalAs(UnmanagedType.Struct)] object bAddDefaultFolders);
    }
    
    /// <summary>
    /// The DispIds 1 to 12 follow declaration order. Keeping that order keeps vtable and dispatch
    /// identities aligned, which the default dual layout relies on.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("8EA3F900-4A9F-11CF-8E4E-00AA004254C4")]
    [TypeLibTypeAttribute(((System.Int16)(4176)))]
    public interface IApplicationEvents {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(1)))]
        void BeforeBuildStart();
        
        /// <summary>
        /// The error and warning totals arrive as plain ints.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(2)))]
        void BuildFinish([In()] int nNumErrors, [In()] int nNumWarnings);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(3)))]
        void BeforeApplicationShutDown();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        void DocumentOpen([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        void BeforeDocumentClose([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(6)))]
        void DocumentSave([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(7)))]
        void NewDocument([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(8)))]
        void WindowActivate([In()] [MarshalAs(UnmanagedType.IDispatch)] object theWindow);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(9)))]
        void WindowDeactivate([In()] [MarshalAs(UnmanagedType.IDispatch)] object theWindow);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(10)))]
        void WorkspaceOpen();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(11)))]
        void WorkspaceClose();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(12)))]
        void NewWorkspace();
    }
    
    /// <summary>
    /// Each delegate below mirrors one IApplicationEvents method with an identical parameter list,
    /// including the IDispatch marshaling. ComVisible(false) keeps the delegates out of what COM
    /// sees.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_BeforeApplicationShutDownEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_BeforeBuildStartEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_BeforeDocumentCloseEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_BuildFinishEventHandler([In()] int nNumErrors, [In()] int nNumWarnings);
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_DocumentOpenEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_DocumentSaveEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_NewDocumentEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object theDocument);
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_NewWorkspaceEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_WindowActivateEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object theWindow);
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_WindowDeactivateEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object theWindow);
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_WorkspaceCloseEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IApplicationEvents_WorkspaceOpenEventHandler();
    
    /// <summary>
    /// InterfaceIsIUnknown gives this interface no IDispatch support, so it can only be called
    /// through its vtable. The order of its two methods fixes their slots and must not change.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((System.Int16)(272)))]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("C0002F81-AE2E-11CF-AD07-00A0C9034965")]
    public interface IDSAddIn {
        
        /// <summary>
        /// The bool return and the bFirstTime flag are marshaled as VARIANT_BOOL by default. pApp
        /// is passed as a COM interface pointer rather than as IDispatch.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool OnConnection([In()] [MarshalAs(UnmanagedType.Interface)] Application pApp, [In()] bool bFirstTime, [In()] int dwCookie);
        
        /// <summary>
        /// bLastTime is marshaled the same way as bFirstTime in OnConnection.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnDisconnection([In()] bool bLastTime);
    }
}
