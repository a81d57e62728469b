/*
 * Declares managed views of COM automation objects for documents, projects, windows and their
 * collections, so managed code can drive them through the runtime's COM interop with no managed
 * implementation. Every member has no body and is marked for runtime-supplied calls. Objects
 * returned by a collection's Item, Add or Open, or by NewWindow, come back as plain IDispatch
 * objects. Casting one to an interface here makes the interop layer query the COM object for that
 * interface's Guid. The IDisp* interfaces are dispatch-only and are called through IDispatch by
 * DispId, while IDocuments, IGenericDocument and IGenericProject are dual and are called through
 * vtable slots in declaration order.
 */
namespace DSSharedObjects {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch-only view of a document. InterfaceType 2 is InterfaceIsIDispatch, and TypeLibType
    /// 4112 combines the dispatchable and hidden flags. Calls are resolved by DispId, so member
    /// order here does not matter, but each DispId must match the one the COM object exposes or the
    /// call reaches the wrong member or fails.
    /// </summary>
    [TypeLibType(((short) (4112)))]
    [Guid("E1870221-933A-11CF-9BF9-00A0C90A632C")]
    [InterfaceType(((short) (2)))]
    [DefaultMember("Name")]
    [ComImport()]
    public interface IDispGenericDocument {
        
        /// <summary>
        /// DispId 0 is the standard value id, which makes Name the default value of the dispatch
        /// object, in line with DefaultMember; only a getter is declared, so it is read-only here.
        /// </summary>
        [DispId(0)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            get;
        }

        [DispId(1)]
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// Application and Parent are typed as object, so callers get the raw COM object and must
        /// cast it to a fitting interface before using typed members.
        /// </summary>
        [DispId(2)]
        object Application {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            get;
        }
        
        [DispId(3)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            get;
        }
        
        /// <summary>
        /// Path has DispId 4 and the next member jumps to 7; the gaps have no effect on the managed
        /// side because dispatch calls address members by id, not by position.
        /// </summary>
        [DispId(4)]
        string Path {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4)]
            get;
        }
        
        /// <summary>
        /// The getter and setter share DispId 7, as dispatch property pairs do; assigning ReadOnly
        /// sends a property-put for that id through IDispatch.
        /// </summary>
        [DispId(7)]
        bool ReadOnly {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(7)]
            set;
        }
        
        [DispId(10)]
        bool Active {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(10)]
            set;
        }
        
        /// <summary>
        /// Returns the new window as a bare IDispatch object; cast it to IDispGenericWindow to use
        /// its typed members.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object NewWindow();
        
        /// <summary>
        /// Both arguments are optional VARIANTs; when a C# caller omits them the compiler passes
        /// Type.Missing, which the marshaler sends as a parameter-not-found VARIANT so the COM side
        /// applies its own default. The result is the raw int the object returns, whereas
        /// IGenericDocument.Save types it as DsSaveStatus.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Save([MarshalAs(UnmanagedType.Struct)] [Optional()] object filename, [MarshalAs(UnmanagedType.Struct)] [Optional()] object longSaveChanges);
        
        /// <summary>
        /// Undo, Redo and PrintOut take no arguments and report their outcome as a bool from the
        /// COM object.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Undo();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Redo();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PrintOut();
        
        /// <summary>
        /// Close uses DispId 16, the same id as Close on IDispGenericWindow and IGenericDocument;
        /// the optional save flag travels as a VARIANT, or as Type.Missing when omitted.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Close([MarshalAs(UnmanagedType.Struct)] [Optional()] object longSaveChanges);
    }
    
    /// <summary>
    /// Dispatch-only project view with the same attribute pattern as the document view; ids 0 to 3
    /// line up with the document's Name, FullName, Application and Parent, while id 4 here is Type
    /// rather than Path.
    /// </summary>
    [TypeLibType(((short) (4112)))]
    [Guid("520BEC60-31E8-11D0-B17F-00A0C91BC8ED")]
    [InterfaceType(((short) (2)))]
    [DefaultMember("Name")]
    [ComImport()]
    public interface IDispGenericProject {
        [DispId(0)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            get;
        }

        [DispId(1)]
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        [DispId(2)]
        object Application {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            get;
        }
        
        [DispId(3)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            get;
        }
        
        /// <summary>
        /// Type is exposed only as a string; nothing here maps it to an enum.
        /// </summary>
        [DispId(4)]
        string Type {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4)]
            get;
        }
    }
    
    /// <summary>
    /// Dispatch-only window view; each property read or write is its own IDispatch call to the COM
    /// object.
    /// </summary>
    [TypeLibType(((short) (4112)))]
    [Guid("E1870223-933A-11CF-9BF9-00A0C90A632C")]
    [InterfaceType(((short) (2)))]
    [DefaultMember("_Caption")]
    [ComImport()]
    public interface IDispGenericWindow {
        /// <summary>
        /// Caption is read-only with DispId 1; no member of this interface is declared with DispId
        /// 0.
        /// </summary>
        [DispId(1)]
        string Caption {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        string Type {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        bool Active {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            set;
        }
        
        /// <summary>
        /// Left, Top, Height and Width use consecutive ids 4 to 7; moving a window to 10,20 with
        /// size 300 by 200 takes four separate property-put calls, made in whatever order the
        /// caller writes them.
        /// </summary>
        [DispId(4)]
        int Left {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4)]
            set;
        }
        
        [DispId(5)]
        int Top {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            set;
        }
        
        [DispId(6)]
        int Height {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(6)]
            set;
        }
        
        [DispId(7)]
        int Width {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(7)]
            set;
        }
        
        /// <summary>
        /// Index is read-only; Next and Previous return neighbouring windows as raw objects, to be
        /// cast back to IDispGenericWindow before use.
        /// </summary>
        [DispId(8)]
        int Index {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(8)]
            get;
        }
        
        [DispId(9)]
        object Next {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(9)]
            get;
        }
        
        [DispId(10)]
        object Previous {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(10)]
            get;
        }
        
        /// <summary>
        /// WindowState is marshaled as the DsWindowState enum, so values read and written must be
        /// ones the COM object accepts for DispId 11.
        /// </summary>
        [DispId(11)]
        DsWindowState WindowState {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(11)]
            set;
        }
        
        /// <summary>
        /// Closes the window through DispId 16; the optional save flag travels as a VARIANT.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Close([MarshalAs(UnmanagedType.Struct)] [Optional()] object boolSaveChanges);
    }
    
    /// <summary>
    /// Dispatch-only collection of projects. Item has DispId 0, so late-bound callers can index the
    /// collection directly. Index is passed as a VARIANT of whatever type the caller supplies, and
    /// the COM object decides how to resolve it.
    /// </summary>
    [TypeLibType(((short) (4112)))]
    [Guid("DFAC7C40-A810-11CF-AD07-00A0C9034965")]
    [InterfaceType(((short) (2)))]
    [DefaultMember("Item")]
    [ComImport()]
    public interface IDispProjects {
        [DispId(1)]
        object Application {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// Count uses DispId 2 here but DispId 1 on IDispWindows and IDocuments, so ids cannot be
        /// copied between the collection interfaces.
        /// </summary>
        [DispId(2)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            get;
        }
        
        [DispId(4)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4)]
            get;
        }
        
        /// <summary>
        /// Returns the project as a bare IDispatch object; cast it to IDispGenericProject for typed
        /// access.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Item([MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// Dispatch-only collection of windows, shaped like the project collection with CloseAll added.
    /// </summary>
    [TypeLibType(((short) (4112)))]
    [Guid("5774D191-96E1-11CF-9C00-00A0C90A632C")]
    [InterfaceType(((short) (2)))]
    [DefaultMember("Item")]
    [ComImport()]
    public interface IDispWindows {
        [DispId(1)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        [DispId(2)]
        object Application {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            get;
        }
        
        [DispId(3)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            get;
        }
        
        /// <summary>
        /// Returns a window as a bare IDispatch object, to be cast to IDispGenericWindow.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// CloseAll sends one optional save flag to DispId 5 and returns the raw int result.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CloseAll([MarshalAs(UnmanagedType.Struct)] [Optional()] object vtSaveChanges);
    }
    
    /// <summary>
    /// Dual collection of documents: a ComImport interface without an InterfaceType attribute
    /// defaults to dual, matching TypeLibType 4176, which adds the dual flag to the dispatchable
    /// and hidden ones. Calls use vtable slots taken from declaration order, so members must stay
    /// in this order. No member uses PreserveSig, so a failing HRESULT is raised as an exception.
    /// Inheriting IEnumerable, with GetEnumerator redeclared below, lets foreach walk the
    /// documents.
    /// </summary>
    [TypeLibType(((short) (4176)))]
    [Guid("FB7FDAE3-89B8-11CF-9BE8-00A0C90A632C")]
    [DefaultMember("Item")]
    [ComImport()]
    public interface IDocuments : System.Collections.IEnumerable {
        [DispId(1)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator id, and TypeLibFunc 65 marks the member
        /// restricted and hidden. The custom marshaler turns the IEnumVARIANT the object returns
        /// into a managed IEnumerator, so foreach over IDocuments yields each document as an
        /// object.
        /// </summary>
        [TypeLibFunc(((short) (65)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Item is DispId 0, the collection's default member; the index goes in as an input VARIANT
        /// and the document comes back as a bare IDispatch object, to be cast to IGenericDocument
        /// or IDispGenericDocument.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// SaveAll and CloseAll return a DsSaveStatus for the whole collection; the optional flag
        /// is sent as Type.Missing when a C# caller leaves it out.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DsSaveStatus SaveAll([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtBoolPrompt);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DsSaveStatus CloseAll([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtSaveChanges);
        
        /// <summary>
        /// Add sends docType as a BSTR; vtReserved is optional and can be omitted. The result is
        /// returned as an IDispatch object.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Add([In()] [MarshalAs(UnmanagedType.BStr)] string docType, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtReserved);
        
        /// <summary>
        /// Open sends filename as a BSTR, with an optional document type and read-only flag as
        /// VARIANTs. The opened document comes back as a bare IDispatch object, and a failing call
        /// surfaces as an exception rather than as a return code.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Open([In()] [MarshalAs(UnmanagedType.BStr)] string filename, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtDocType, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vtBoolReadOnly);
    }
    
    /// <summary>
    /// Dual document view with typed results: Save and Close return DsSaveStatus where the
    /// dispatch-only document returns int. Its DispIds match IDispGenericDocument for the members
    /// they share, but calls bind by vtable slot, so the declaration order must be kept, Reserved1
    /// to Reserved10 included.
    /// </summary>
    [TypeLibType(((short) (4176)))]
    [Guid("FB7FDAE1-89B8-11CF-9BE8-00A0C90A632C")]
    [DefaultMember("Name")]
    [ComImport()]
    public interface IGenericDocument {
        [DispId(0)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            get;
        }
        
        [DispId(1)]
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object NewWindow();
        
        /// <summary>
        /// Both the file name and the prompt flag are optional input VARIANTs; the outcome is typed
        /// as DsSaveStatus.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DsSaveStatus Save([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vFilename, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vBoolPrompt);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Undo();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Redo();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PrintOut();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DsSaveStatus Close([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vSaveChanges);
        
        /// <summary>
        /// Reserved1 to Reserved10 are restricted and hidden (TypeLibFunc 65) and carry DispIds 50
        /// to 59; they still take vtable slots, so they must stay declared in place.
        /// </summary>
        [TypeLibFunc(((short) (65)))]
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved1();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved2();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved3();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved4();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved5();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved6();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved7();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved8();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved9();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved10();
    }
    
    /// <summary>
    /// Dual project view that follows the same slot-ordered rules as IGenericDocument; FullName is
    /// its only member that is not a reserved one.
    /// </summary>
    [TypeLibType(((short) (4176)))]
    [Guid("8CA5A960-FC7D-11CF-927D-00A0C9138C45")]
    [DefaultMember("Name")]
    [ComImport()]
    public interface IGenericProject {
        [DispId(1)]
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// These ten reserved members, restricted and hidden with DispIds 50 to 59, follow FullName
        /// in the vtable and must keep their order.
        /// </summary>
        [TypeLibFunc(((short) (65)))]
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved1();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved2();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved3();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved4();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved5();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved6();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved7();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved8();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved9();
        
        [TypeLibFunc(((short) (65)))]
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reserved10();
    }
}
