// Stand-in for DevStudio's DSTextEditor type-library interop (Interop.DSTextEditor), which the
// project lacks: only the members the plug-ins call, in tlbimp form; the GUIDs are this stand-in's own.
namespace DSTextEditor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    public enum DsMovementOptions {
        
        dsMove = 0,
        
        dsExtend = 1,
    }
    
    [ComImport]
    [Guid("E2529888-0B23-477F-AFAC-F2536098A320")]
    [TypeLibType(4176)]
    public interface ITextDocument {
        
        [DispId(1)]
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
        
        [DispId(13)]
        object Selection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
    
    [ComImport]
    [Guid("08BA0F1E-0B5A-428A-AD7C-A62003C87307")]
    [TypeLibType(4176)]
    public interface ITextSelection {
        
        [DispId(0)]
        string Text {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(4)]
        int TopLine {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }
        
        [DispId(5)]
        int BottomLine {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void LineDown([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object DsMovementOptions, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Count);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void StartOfDocument([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object DsMovementOptions);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void EndOfDocument([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object DsMovementOptions);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void SelectAll();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void Delete([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Count);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        void NewLine([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Reserved);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        void DestructiveInsert([In] [MarshalAs(UnmanagedType.BStr)] string Text);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        void GoToLine([In] int Line, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Select);
    }
}
