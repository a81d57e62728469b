/*
 * Declares native Win32, COM, ATL and MFC entry points, and implements small helpers that work on
 * native objects through raw pointers at fixed byte offsets. The helpers cover several jobs:
 * converting Win32 error codes to HRESULTs, setting up and tearing down critical sections, freeing
 * BSTRs, bumping reference and lock counters, writing and closing registry keys, bounds-checked
 * string-array access and a process-attach hook. Pointers are read and written as 4-byte ints and
 * array elements are 4 bytes apart, so the layouts assumed here are 32-bit. The module lock
 * counter at byte 8 is shared by the read, increment and decrement helpers. A critical section has
 * to be initialized before any of the delete helpers runs on it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	/// <summary>
	/// Every extern below combines Unmanaged with PreserveSig, so native return codes come back
	/// unchanged as ints instead of being turned into exceptions. SuppressUnmanagedCodeSecurity
	/// skips the security stack walk on each call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern char* jg(ATL.f* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int jh(ATL.c* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InterlockedExchange(int* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetACP();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetThreadLocale();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetVersionExW(_OSVERSIONINFOW* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowOleException(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowMemoryException();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowInvalidArgException();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ji(CStringArray* p0, int p1, ATL.c* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SysFreeString(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.IAtlStringMgr* AfxGetStringManager();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.c* jj(ATL.c* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.f* jk(ATL.f* p0, ATL.IAtlStringMgr* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void jl(CStringArray* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern AFX_MODULE_STATE* AfxGetStaticModuleState();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern AFX_MAINTAIN_STATE2* jm(AFX_MAINTAIN_STATE2* p0, AFX_MODULE_STATE* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void jn(ATL.c* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void jo(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CStringArray* jp(CStringArray* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IUnknown* AtlComQIPtrAssign(IUnknown** p0, IUnknown* p1, _GUID* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LoadRegTypeLib(_GUID* p0, ushort p1, ushort p2, uint p3, ITypeLib** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LoadTypeLib(char* p0, ITypeLib** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SysStringLen(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void jq(CException* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* jr(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InterlockedIncrement(int* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern AFX_MODULE_STATE* AfxGetModuleState();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* LocalFree(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AtlInternalQueryInterface(void* p0, ATL._ATL_INTMAP_ENTRY* p1, _GUID* p2, void** p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InterlockedDecrement(int* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern AFX_MSGMAP* js();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memcmp(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _DllMainCRTStartup(void* p0, uint p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetCurrentThreadId();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void jt(CWinApp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CWinApp* ju(CWinApp* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetLastError();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AtlComModuleRegisterServer(ATL._ATL_COM_MODULE70* p0, int p1, _GUID* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AtlComModuleUnregisterServer(ATL._ATL_COM_MODULE70* p0, int p1, _GUID* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void AtlCallTermFunc(ATL._ATL_MODULE70* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegDeleteKeyW(HKEY__* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegCloseKey(HKEY__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegCreateKeyExW(HKEY__* p0, char* p1, uint p2, char* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lstrlenW(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegSetValueExW(HKEY__* p0, char* p1, uint p2, uint p3, byte* p4, uint p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int jv(CWinApp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int jw(CWinApp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int AfxDllCanUnloadNow();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegEnumKeyExW(HKEY__* p0, uint p1, char* p2, uint* p3, uint* p4, char* p5, uint* p6, _FILETIME* p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CoTaskMemFree(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* GetModuleHandleW(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StringFromCLSID(_GUID* p0, char** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lstrcmpiW(char* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AtlRegisterClassCategoriesHelper(_GUID* p0, ATL._ATL_CATMAP_ENTRY* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int jx(ATL.c* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.c* jy(ATL.c* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LoadStringW(HINSTANCE__* p0, uint p1, char* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AtlComModuleGetClassObject(ATL._ATL_COM_MODULE70* p0, _GUID* p1, _GUID* p2, void** p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AtlUpdateRegistryFromResourceD(HINSTANCE__* p0, char* p1, int p2, ATL._ATL_REGMAP_ENTRY* p3, IRegistrar* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AtlCreateRegistrar(IRegistrar** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void jz();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ka();

	/// <summary>
	/// Writes the application pointer into byte 32 of the commands object as a 32-bit int, which
	/// only holds the full pointer when pointers are 4 bytes.
	/// </summary>
	public unsafe static void fa(CCommands* h, IApplication* m_pApplication) => *(int*)((byte*)h + 32) = (int)m_pApplication;

	/// <summary>
	/// Follows the IDispatch GetTypeInfoCount contract: a null out pointer yields E_POINTER
	/// (0x80004003), otherwise it reports exactly one type info and returns S_OK.
	/// </summary>
	public unsafe static int fd(ATL.a* h, uint* pctinfo)
	{
		int result;
		if (pctinfo == null)
		{
			result = -2147467261;
		}
		else
		{
			*pctinfo = 1U;
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Turns a failed HRESULT into an MFC exception. E_OUTOFMEMORY (0x8007000E) raises the memory
	/// exception, and any other code raises an OLE exception carrying hr.
	/// </summary>
	public static void fg(int hr)
	{
		bool flag = hr == -2147024882;
		if (flag)
		{
			// AfxThrowMemoryException throws, so the OLE exception below is only reached for codes
			// other than out-of-memory.
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// Unlocks a lock holder. Byte 4 records whether the lock is held and the first field points to
	/// the critical section.
	/// </summary>
	public unsafe static void fh(ATL.e* h)
	{
		// The flag is cleared after leaving, so a second call does nothing instead of leaving the
		// section twice.
		bool flag = *((byte*)h + 4) != 0;
		if (flag)
		{
			LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)h);
			*((byte*)h + 4) = 0;
		}
	}

	public static uint fj() => 3U;

	/// <summary>
	/// The BSTR stored in the first field is released here, and the field itself is not cleared.
	/// </summary>
	public unsafe static void fq(ATL.CComTypeInfoHolder.stringdispid* h)
	{
		SysFreeString(*(char**)h);
	}

	public unsafe static void fr(ATL.CComBSTR* h)
	{
		SysFreeString(*(char**)h);
	}

	/// <summary>
	/// Returns a pointer to element nIndex of the array. The element count sits at byte 8 and the
	/// data pointer at byte 4. For example, with data at 0x1000, index 2 gives 0x1008.
	/// </summary>
	public unsafe static ATL.c* fu(CStringArray* h, int nIndex)
	{
		// Both a negative index and one equal to or past the count are rejected.
		bool flag = nIndex >= 0 && nIndex < *(int*)((byte*)h + 8);
		ATL.c* result;
		if (flag)
		{
			result = (ATL.c*)(nIndex * 4 + *(int*)((byte*)h + 4));
		}
		else
		{
			// This call throws, so the null assignment after it exists only to satisfy definite
			// assignment.
			AfxThrowInvalidArgException();
			result = null;
		}
		return result;
	}

	/// <summary>
	/// The critical section is taken to begin at the very start of the object.
	/// </summary>
	public unsafe static void fw(ATL.CComAutoCriticalSection* h)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
	}

	/// <summary>
	/// Initializes the critical section and returns S_OK. If initialization raises a structured
	/// exception, the exception code decides which HRESULT is returned instead.
	/// </summary>
	public unsafe static int fy(ATL.CComCriticalSection* h)
	{
		int result = 0;
		try
		{
			InitializeCriticalSection((_RTL_CRITICAL_SECTION*)h);
		}
		catch
        {
            // Exception code 0xC0000017 (out of memory) maps to E_OUTOFMEMORY (0x8007000E). Any
            // other code maps to E_FAIL (0x80004005).
            bool flag = -1073741801 != Marshal.GetExceptionCode();
			result = (flag ? -2147467259 : -2147024882);
		}
		return result;
	}

	/// <summary>
	/// Here the critical section starts 4 bytes into the object, after its first field.
	/// </summary>
	public unsafe static void fz(ATL.b* h)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)h + 4));
	}

	/// <summary>
	/// Increments the counter at byte 4 atomically and returns the new count as unsigned. For
	/// example, a count of 1 becomes 2, and 2 is returned.
	/// </summary>
	public unsafe static uint gg(ATL.s* h) => (uint)InterlockedIncrement((int*)((byte*)h + 4));

	/// <summary>
	/// Only process attach (dwReason 1) does anything here. On attach it moves two module-state
	/// fields down into the slots before them and zeroes the originals. The call always returns 1,
	/// so loading is never refused here.
	/// </summary>
	public unsafe static int ExtRawDllMain(HINSTANCE__* __unnamed000, uint dwReason, void* __unnamed002)
	{
		bool flag = dwReason == 1U;
		if (flag)
		{
			// The values at 32 and 44 are copied first and only then zeroed; swapping these steps
			// would copy zeros.
			AFX_MODULE_STATE* moduleState = AfxGetModuleState();
			*(int*)((byte*)moduleState + 28) = *(int*)((byte*)moduleState + 32);
			*(int*)((byte*)moduleState + 40) = *(int*)((byte*)moduleState + 44);
			*(int*)((byte*)moduleState + 32) = 0;
			*(int*)((byte*)moduleState + 44) = 0;
		}
		return 1;
	}

	/// <summary>
	/// The application object is passed on through its CWinApp base pointer.
	/// </summary>
	public unsafe static void gr(CNetWrapperApp* h)
	{
		jt((CWinApp*)h);
	}

	public unsafe static char* gw() => null;

	/// <summary>
	/// Follows a class-object creation pattern. With no outer object (pv null) it delegates to he.
	/// When an outer object is given it refuses aggregation.
	/// </summary>
	public unsafe static int gy(void* pv, _GUID* riid, void** ppv)
	{
		int result;
		if (pv == null)
		{
			result = he(null, riid, ppv);
		}
		else
		{
			bool flag = ppv == null;
			if (flag)
			{
				// E_POINTER is returned when there is nowhere to store the result.
				result = -2147467261;
			}
			else
			{
				*(_GUID**)ppv = null;
				result = -2147221232;
			}
		}
		return result;
	}

	/// <summary>
	/// Same atomic increment at byte 4 as the earlier counter helper, returning the new value.
	/// </summary>
	public unsafe static uint hj(ATL.ab* h) => (uint)InterlockedIncrement((int*)((byte*)h + 4));

	/// <summary>
	/// For a non-null object the critical section lies 8 bytes in, reached as a base-part offset of
	/// 4 plus the section's own offset of 4.
	/// </summary>
	public unsafe static void hn(CDSAddIn* h)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)(((h != null) ? ((byte*)h + 4) : null) + 4));
	}

	/// <summary>
	/// These three object overrides have empty bodies, so dumping, validating and serializing do
	/// nothing here.
	/// </summary>
	public unsafe static void hq(CObject* h, CDumpContext* dc)
	{
	}

	public unsafe static void hs(CObject* h)
	{
	}

	public unsafe static void ht(CObject* h, CArchive* ar)
	{
	}

	/// <summary>
	/// Writes a string value to the key whose handle is held in the first field. The byte count
	/// includes the terminator: "abc" has length 3, so (3*2)+2 = 8 bytes. The registry status code
	/// is returned as is.
	/// </summary>
	public unsafe static int hz(ATL.CRegKey* h, char* pszValueName, char* pszValue, uint dwType) => RegSetValueExW((HKEY__*)(*(int*)h), pszValueName, 0U, dwType, (byte*)pszValue, (uint)(lstrlenW(pszValue) * 2 + 2));

	/// <summary>
	/// Closes the key only if a handle is present, then zeroes it so a repeated call is a no-op.
	/// </summary>
	public unsafe static void ib(ATL.CRegKey* h)
	{
		bool flag = *(uint*)h != 0U;
		if (flag)
		{
			RegCloseKey((HKEY__*)(*(int*)h));
			*(int*)h = 0;
		}
	}

	/// <summary>
	/// Reads the module lock count at byte 8, the same counter that the two helpers below change
	/// atomically.
	/// </summary>
	public unsafe static int id(ATL.CAtlModule* h) => *(int*)((byte*)h + 8);

	public static void ii([MarshalAs(UnmanagedType.U1)] bool __unnamed000)
	{
	}

	/// <summary>
	/// Supplies no category map.
	/// </summary>
	public unsafe static ATL._ATL_CATMAP_ENTRY* ij() => null;

	/// <summary>
	/// Forwards the module to il through a cast pointer.
	/// </summary>
	public unsafe static void ik(ATL.CComModule* h)
	{
		il((ATL.ae*)h);
	}

	/// <summary>
	/// Both helpers return the counter's value after the change. For example, from 3, incrementing
	/// returns 4 and decrementing returns 2.
	/// </summary>
	public unsafe static int iq(ATL.CAtlModule* h) => InterlockedIncrement((int*)((byte*)h + 8));

	public unsafe static int ir(ATL.CAtlModule* h) => InterlockedDecrement((int*)((byte*)h + 8));

	/// <summary>
	/// The resource id is cut to 16 bits before forwarding, so 70000 becomes 4464. The string
	/// overload below forwards the name unchanged.
	/// </summary>
	public unsafe static int iv(ATL.CComModule* h, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries) => iw((ATL.CAtlModule*)h, (ushort)nResID, bRegister, pMapEntries);

	public unsafe static int iv(ATL.CComModule* h, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries) => iy((ATL.CAtlModule*)h, lpszRes, bRegister, pMapEntries);

	/// <summary>
	/// Both overloads ignore their arguments and always return E_FAIL (0x80004005).
	/// </summary>
	public unsafe static int iz(ATL.CComModule* h, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries) => -2147467259;

	public unsafe static int iz(ATL.CComModule* h, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries) => -2147467259;

	/// <summary>
	/// Builds an HRESULT from the thread's last Win32 error by keeping the low 16 bits and adding
	/// facility Win32 with the failure bit. For example, error 5 becomes 0x80070005.
	/// </summary>
	public static int jb()
	{
		uint lastError = GetLastError();
		uint num;
		// Only codes that are positive as signed ints are converted. Zero stays 0 (S_OK), and
		// values with the top bit set are already HRESULT-shaped and pass through.
		bool flag = (int)lastError > 0;
		if (flag)
		{
			num = (lastError & 65535U) | 2147942400U;
		}
		else
		{
			num = lastError;
		}
		return (int)num;
	}

	/// <summary>
	/// Does the same conversion for a caller-supplied code. For example, 2 becomes 0x80070002, and
	/// 0 stays 0.
	/// </summary>
	public static int jd(uint nError)
	{
		uint num;
		bool flag = (int)nError > 0;
		if (flag)
		{
			num = (nError & 65535U) | 2147942400U;
		}
		else
		{
			num = nError;
		}
		return (int)num;
	}
}
