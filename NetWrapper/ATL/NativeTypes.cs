/*
 * Gives the native types named in Module's signatures empty managed counterparts. This lets the
 * pointer parameters compile while the data they point at stays in native memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The native types of the mixed-mode NetWrapper.dll (MFC, ATL, Win32) that the decompiled helpers in
// Module.cs name: opaque here, since the native half cannot run on this machine.

internal struct _FILETIME { }
/// <summary>
/// None of these structs has fields, so managed code can hold and pass pointers to them but cannot
/// read or write what lies behind them.
/// </summary>
internal struct _GUID { }
internal struct _OSVERSIONINFOW { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct AFX_MAINTAIN_STATE2 { }
internal struct AFX_MODULE_STATE { }
internal struct AFX_MSGMAP { }
internal struct CArchive { }
internal struct CCommands { }
internal struct CDSAddIn { }
internal struct CDumpContext { }
internal struct CException { }
internal struct CNetWrapperApp { }
internal struct CObject { }
internal struct CStringArray { }
internal struct CWinApp { }
internal struct HINSTANCE__ { }
internal struct HKEY__ { }
internal struct IApplication { }
internal struct IDispatch { }
internal struct IRegistrar { }
internal struct ITypeLib { }
internal struct IUnknown { }

namespace ATL
{
	/// <summary>
	/// Types in this namespace appear as ATL.X in the signatures below, for example the
	/// ATL.CAtlModule* parameters.
	/// </summary>
	internal struct _ATL_CATMAP_ENTRY { }
	internal struct _ATL_COM_MODULE70 { }
	internal struct _ATL_INTMAP_ENTRY { }
	internal struct _ATL_MODULE70 { }
	internal struct _ATL_REGMAP_ENTRY { }
	internal struct a { }
	internal struct ab { }
	internal struct ae { }
	internal struct b { }
	internal struct c { }
	internal struct CAtlModule { }
	internal struct CComAutoCriticalSection { }
	internal struct CComBSTR { }
	internal struct CComCriticalSection { }
	internal struct CComModule { }
	internal struct CRegKey { }
	internal struct e { }
	internal struct f { }
	internal struct IAtlStringMgr { }
	internal struct s { }
	/// <summary>
	/// A nested struct is named through its outer type, as ATL.CComTypeInfoHolder.stringdispid.
	/// </summary>
	internal struct CComTypeInfoHolder
	{
		internal struct stringdispid { }
	}
}

internal partial class Module
{
	/// <summary>
	/// MethodImplOptions.Unmanaged marks the body as native code. PreserveSig keeps the signature
	/// exactly as declared. SuppressUnmanagedCodeSecurity skips the runtime's unmanaged-code
	/// permission check on each call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int he(void* p0, _GUID* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void il(ATL.ae* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int iw(ATL.CAtlModule* p0, ushort p1, int p2, ATL._ATL_REGMAP_ENTRY* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int iy(ATL.CAtlModule* p0, char* p1, int p2, ATL._ATL_REGMAP_ENTRY* p3);
}
