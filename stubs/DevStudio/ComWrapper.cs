// Part of the stand-in for Developer Studio (see Program.cs).
// Hands the host's managed objects out as real COM objects (RCWs), as DevStudio does, because every
// plug-in releases what it gets with Marshal.ReleaseComObject, which throws for a plain managed object.
// Mono unwraps the COM pointers it made itself (its CCWs), so each CCW interface pointer {vtable, ccw}
// is copied with a vtable whose QueryInterface, AddRef and Release are ours; Mono then builds an RCW on
// the copy, and its calls reach the CCW's own methods through the copied slots.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace DevStudio
{
	public sealed class ComWrapper
	{
		private delegate int QueryInterfaceFn(IntPtr pThis, ref Guid riid, out IntPtr ppv);
		private delegate int RefCountFn(IntPtr pThis);

		private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
		private static readonly Guid IID_IDispatch = new Guid("00020400-0000-0000-C000-000000000046");
		private static readonly QueryInterfaceFn m_QueryInterface = new QueryInterfaceFn(QueryInterface);
		private static readonly RefCountFn m_AddRefRelease = new RefCountFn(AddRefRelease);
		private static readonly Hashtable m_Copies = new Hashtable();	// real pointer -> copy
		private static readonly Hashtable m_Reals = new Hashtable();	// copy -> real pointer
		private static readonly Hashtable m_Objects = new Hashtable();	// copy -> managed object

		private ComWrapper()
		{
		}

		/// <summary>
		/// the IDispatch pointer of obj, which Mono turns into an RCW
		/// </summary>
		public static IntPtr GetIDispatch(object obj)
		{
			return GetCopy(Marshal.GetIDispatchForObject(obj), obj, IID_IDispatch);
		}

		/// <summary>
		/// obj as a COM object; null stays null
		/// </summary>
		public static object Wrap(object obj)
		{
			if (obj == null)
				return null;
			return Marshal.GetObjectForIUnknown(GetIDispatch(obj));
		}

		private static IntPtr GetCopy(IntPtr pReal, object obj, Guid iid)
		{
			lock (m_Copies)
			{
				if (m_Copies.ContainsKey(pReal))
					return (IntPtr)m_Copies[pReal];

				// IUnknown and IDispatch, then the methods of the interface and its bases
				int nSlots = 7;
				foreach (Type t in obj.GetType().GetInterfaces())
				{
					if (t.GUID == iid)
					{
						nSlots += t.GetMethods().Length;
						foreach (Type tBase in t.GetInterfaces())
							nSlots += tBase.GetMethods().Length;
					}
				}

				IntPtr pVtReal = Marshal.ReadIntPtr(pReal);
				IntPtr pVt = Marshal.AllocHGlobal(nSlots * IntPtr.Size);
				Marshal.WriteIntPtr(pVt, 0, Marshal.GetFunctionPointerForDelegate(m_QueryInterface));
				Marshal.WriteIntPtr(pVt, IntPtr.Size, Marshal.GetFunctionPointerForDelegate(m_AddRefRelease));
				Marshal.WriteIntPtr(pVt, 2 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(m_AddRefRelease));
				for (int i = 3; i < nSlots; i++)
					Marshal.WriteIntPtr(pVt, i * IntPtr.Size, Marshal.ReadIntPtr(pVtReal, i * IntPtr.Size));

				IntPtr pCopy = Marshal.AllocHGlobal(2 * IntPtr.Size);
				Marshal.WriteIntPtr(pCopy, pVt);
				Marshal.WriteIntPtr(pCopy, IntPtr.Size, Marshal.ReadIntPtr(pReal, IntPtr.Size));

				m_Copies[pReal] = pCopy;
				m_Reals[pCopy] = pReal;
				m_Objects[pCopy] = obj;
				return pCopy;
			}
		}

		private static int QueryInterface(IntPtr pThis, ref Guid riid, out IntPtr ppv)
		{
			ppv = IntPtr.Zero;
			IntPtr pReal;
			object obj;
			lock (m_Copies)
			{
				pReal = (IntPtr)m_Reals[pThis];
				obj = m_Objects[pThis];
			}

			Guid iid = (riid == IID_IUnknown) ? IID_IDispatch : riid;
			IntPtr pRealItf;
			int hr = Marshal.QueryInterface(pReal, ref iid, out pRealItf);
			if (hr != 0)
				return hr;

			ppv = GetCopy(pRealItf, obj, iid);
			return 0;
		}

		private static int AddRefRelease(IntPtr pThis)
		{
			// the host keeps every object it handed out
			return 1;
		}
	}
}
