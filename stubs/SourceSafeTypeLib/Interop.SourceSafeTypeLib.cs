// Stand-in for Visual SourceSafe's type-library interop (Interop.SourceSafeTypeLib), which cannot be
// had here: only the members VSSHelper calls, in tlbimp form; the GUIDs are this stand-in's own.
namespace SourceSafeTypeLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [Guid("BCB58A8B-7493-4825-B839-09ECEE0CEEAA")]
    [TypeLibType(4176)]
    public interface VSSItem {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VSSItem Add([In] [MarshalAs(UnmanagedType.BStr)] string Local, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Comment, [In] [Optional] int iFlags);
    }
    
    [ComImport]
    [Guid("2AE0ED00-E5F3-4995-9A57-BE61625454E0")]
    [TypeLibType(4176)]
    public interface IVSSDatabase {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Open([In] [Optional] [MarshalAs(UnmanagedType.BStr)] string SrcSafeIni, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Username, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        [DispId(4)]
        string CurrentProject {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VSSItem get_VSSItem([In] [MarshalAs(UnmanagedType.BStr)] string Spec, [In] bool Deleted);
    }
    
    [ComImport]
    [Guid("9EC62198-801C-4A95-A207-9EA7EFAF61A7")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(2)]
    public class VSSDatabaseClass : IVSSDatabase {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Open([In] [Optional] [MarshalAs(UnmanagedType.BStr)] string SrcSafeIni, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Username, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        [DispId(4)]
        public virtual extern string CurrentProject {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VSSItem get_VSSItem([In] [MarshalAs(UnmanagedType.BStr)] string Spec, [In] bool Deleted);
    }
}
