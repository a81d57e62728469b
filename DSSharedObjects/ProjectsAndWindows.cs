/*
 * Declares managed views of COM objects for projects, project collections, windows and window
 * collections, so .NET code can call a COM server through runtime callable wrappers. The
 * interfaces carry the IIDs, dispatch IDs and vtable order the server expects. The ComImport
 * classes carry CLSIDs, and the runtime forwards their extern members to the live COM object. A
 * caller usually gets a collection, enumerates it or calls Item with a VARIANT index, then works
 * with the returned project or window through its interfaces. Every body here comes from the
 * interop runtime, so behaviour, errors and side effects come from the server.
 */
namespace DSSharedObjects {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual, dispatchable window interface; because it is ComImport, member declaration order is
    /// the vtable layout, so members must not be reordered, inserted or removed unless the server's
    /// layout changes to match.
    /// </summary>
    [GuidAttribute("FD20FC80-A9D2-11CF-9C13-00A0C90A632C")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMemberAttribute("Caption")]
    [ComImport()]
    public interface IGenericWindow {
        
        /// <summary>
        /// The save flag travels as a VARIANT, so any boxed value is passed and the server decides
        /// how to read it; a failing HRESULT becomes an exception, otherwise the retval comes back
        /// as DsSaveStatus.
        /// </summary>
        [DispId(13)]
        DsSaveStatus Close([In][MarshalAs(UnmanagedType.Struct)] object boolSaveChanges);
        
        /// <summary>
        /// Reserved1 to Reserved10 are hidden, restricted placeholders at dispatch IDs 50 to 59;
        /// they keep the managed layout in step with the server's, and FRestricted keeps them out
        /// of macro languages.
        /// </summary>
        [DispId(50)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved1();
        
        [DispId(51)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved2();
        
        [DispId(52)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved3();
        
        [DispId(53)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved4();
        
        [DispId(54)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved5();
        
        [DispId(55)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved6();
        
        [DispId(56)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved7();
        
        [DispId(57)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved8();
        
        [DispId(58)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved9();
        
        [DispId(59)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Reserved10();
    }
    
    /// <summary>
    /// Project collection; extending IEnumerable lets .NET enumerate it, and the default member
    /// Item matches dispatch ID 0, so late-bound callers that invoke the object's value reach Item.
    /// </summary>
    [GuidAttribute("13BF7741-A7E8-11CF-AD07-00A0C9034965")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public interface IProjects : System.Collections.IEnumerable {
        
        /// <summary>
        /// Each read of Count is a separate call into the server under dispatch ID 2; nothing is
        /// cached on the managed side.
        /// </summary>
        [DispId(2)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// Dispatch ID -4 is the standard new-enum ID: the server returns an IEnumVARIANT, and the
        /// custom marshaler named in the attribute wraps it as an IEnumerator so foreach can walk
        /// the projects. The new modifier hides IEnumerable.GetEnumerator so calls through
        /// IProjects use this COM-bound version.
        /// </summary>
        [DispId(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Index is marshaled as a VARIANT, so the caller chooses what to box as the key; the
        /// result is an interface pointer typed as Project rather than a bare object.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// Window collection, with the same enumeration and Item pattern as IProjects plus Arrange and
    /// CloseAll.
    /// </summary>
    [GuidAttribute("3928F551-96E6-11CF-9C00-00A0C90A632C")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public interface IWindows : System.Collections.IEnumerable {
        
        /// <summary>
        /// Same new-enum bridge as in IProjects, but also restricted, so macro languages do not see
        /// it while foreach from .NET still works through the marshaler.
        /// </summary>
        [DispId(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Unlike IProjects.Item, the window comes back as an IDispatch wrapped in object; casting
        /// it to a ComImport interface makes the runtime query the server object for that
        /// interface, and the cast fails if the server does not supply it.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// The arrange style is passed as a VARIANT; the server defines which values it accepts.
        /// </summary>
        [DispId(5)]
        void Arrange([In][MarshalAs(UnmanagedType.Struct)] object vtArrangeStyle);
        
        /// <summary>
        /// vtSaveChanges is optional in the type library; as with Close, a failing HRESULT becomes
        /// an exception and success yields DsSaveStatus.
        /// </summary>
        [DispId(6)]
        DsSaveStatus CloseAll([In, Optional][MarshalAs(UnmanagedType.Struct)] object vtSaveChanges);
    }
    
    /// <summary>
    /// Coclass for one project; FCanCreate and the CLSID in GuidAttribute mean new ProjectClass()
    /// asks COM to create the object. ClassInterfaceType.None generates no class interface, so
    /// callers work through the listed interfaces.
    /// </summary>
    [GuidAttribute("520BEC61-31E8-11D0-B17F-00A0C91BC8ED")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("Name")]
    [ComImport()]
    public class ProjectClass : IGenericProject, Project, IDispGenericProject {
        
        /// <summary>
        /// Hidden, restricted placeholders at dispatch IDs 50 to 59, the same IDs IGenericWindow
        /// reserves; each call goes straight to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved1();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved2();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved3();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved4();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved5();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved6();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved7();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved8();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved9();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved10();
        
        /// <summary>
        /// FullName is public at dispatch ID 1 and also implemented explicitly for
        /// IDispGenericProject below; the runtime binds the two separately, so a caller holding
        /// IDispGenericProject uses the explicit member.
        /// </summary>
        [DispId(1)]
        public virtual extern string FullName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The explicit IDispGenericProject members are read-only; Application and Parent come back
        /// untyped, so callers cast them to the interface they need.
        /// </summary>
        extern string IDispGenericProject.Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern string IDispGenericProject.FullName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispGenericProject.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispGenericProject.Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern string IDispGenericProject.Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Coclass for the project collection, with the same creation and no-class-interface rules as
    /// ProjectClass; listing IEnumerable directly lets foreach over a ProjectsClass reference reach
    /// the marshaled GetEnumerator.
    /// </summary>
    [GuidAttribute("DFAC7C41-A810-11CF-AD07-00A0C9034965")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public class ProjectsClass : IProjects, Projects, IDispProjects, System.Collections.IEnumerable {
        
        /// <summary>
        /// The custom marshaler turns the server's IEnumVARIANT into an IEnumerator; each element
        /// it yields is whatever the server put in the VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Typed Item: the boxed key goes to the server as a VARIANT, and a failing HRESULT from
        /// the lookup becomes an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Project Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count is reachable both here and through the explicit IDispProjects.Count; both are
        /// read-only calls into the server.
        /// </summary>
        [DispId(2)]
        public virtual extern int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispProjects.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern int IDispProjects.Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispProjects.Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PreserveSig makes the runtime take this signature as the native one instead of
        /// unwrapping an HRESULT and retval, so errors on this path are not reported the way the
        /// public Item reports them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispProjects.Item([MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// Coclass for one window; its default member Caption is read through the explicit
    /// IDispGenericWindow.Caption below, and creation and binding follow the same rules as
    /// ProjectClass.
    /// </summary>
    [GuidAttribute("E1870224-933A-11CF-9BF9-00A0C90A632C")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("Caption")]
    [ComImport()]
    public class WindowClass : IGenericWindow, Window, IDispGenericWindow {
        
        /// <summary>
        /// Public Close, which also satisfies IGenericWindow; a failing HRESULT throws, otherwise
        /// the DsSaveStatus retval is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern DsSaveStatus Close([In][MarshalAs(UnmanagedType.Struct)] object boolSaveChanges);
        
        /// <summary>
        /// These placeholders match IGenericWindow's reserved slots at dispatch IDs 50 to 59, which
        /// this class must implement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved1();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved2();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved3();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved4();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved5();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved6();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved7();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved8();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved9();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reserved10();
        
        extern string IDispGenericWindow.Caption {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern string IDispGenericWindow.Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Active, Left, Top, Height and Width have both accessors, and each get or set is its own
        /// call into the server.
        /// </summary>
        extern bool IDispGenericWindow.Active {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        extern int IDispGenericWindow.Left {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        extern int IDispGenericWindow.Top {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        extern int IDispGenericWindow.Height {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        extern int IDispGenericWindow.Width {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Index, Next and Previous are read-only; Next and Previous return untyped objects that
        /// must be cast to a window interface before use.
        /// </summary>
        extern int IDispGenericWindow.Index {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispGenericWindow.Next {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispGenericWindow.Previous {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// WindowState is read and written as DsWindowState, which crosses the boundary as its
        /// underlying integer.
        /// </summary>
        extern DsWindowState IDispGenericWindow.WindowState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Under PreserveSig this Close hands back the native int as returned, unlike the public
        /// Close, which throws on failure and returns DsSaveStatus; its save flag is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IDispGenericWindow.Close([Optional][MarshalAs(UnmanagedType.Struct)] object boolSaveChanges);
    }
    
    /// <summary>
    /// Coclass for the window collection; it implements IWindows publicly and IDispWindows
    /// explicitly, and lists IEnumerable so foreach works on a WindowsClass reference.
    /// </summary>
    [GuidAttribute("5774D192-96E1-11CF-9C00-00A0C90A632C")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public class WindowsClass : IWindows, Windows, IDispWindows, System.Collections.IEnumerable {
        
        /// <summary>
        /// Enumerates windows through the same IEnumVARIANT-to-IEnumerator marshaler; each element
        /// is a late-bound object that the caller casts to the window interface it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Arrange returns nothing, so the only sign that the server rejected a style is an
        /// exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Arrange([In][MarshalAs(UnmanagedType.Struct)] object vtArrangeStyle);
        
        /// <summary>
        /// The save flag may be omitted; a failing HRESULT throws, otherwise the DsSaveStatus
        /// retval is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern DsSaveStatus CloseAll([In, Optional][MarshalAs(UnmanagedType.Struct)] object vtSaveChanges);
        
        /// <summary>
        /// IWindows declares no Count, so code holding only an IWindows reference must cast before
        /// it can read this one.
        /// </summary>
        extern int IDispWindows.Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispWindows.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern object IDispWindows.Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// As with IDispProjects.Item, PreserveSig means this path does not report errors the way
        /// the public Item does.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDispWindows.Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Returns the native int as is, whereas the public CloseAll turns a failure into an
        /// exception and yields DsSaveStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IDispWindows.CloseAll([Optional][MarshalAs(UnmanagedType.Struct)] object vtSaveChanges);
    }
}
