// Stand-in for DevStudio's DSProjectSystem type-library interop (Interop.DSProjectSystem), which the
// project lacks: only the member VSSHelper calls, in tlbimp form; the GUID is this stand-in's own.
namespace DSProjectSystem {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [Guid("E8CBA8ED-68A2-449D-864A-2BCE44323B18")]
    [TypeLibType(4176)]
    public interface IBuildProject {
        
        [DispId(1)]
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
    }
}
