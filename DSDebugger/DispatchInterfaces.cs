/*
 * Declares COM interop interfaces that let managed code drive a debugger through late-bound
 * IDispatch calls. They cover toggling and conditioning single breakpoints, indexing, adding and
 * removing breakpoints by selection, stepping and controlling execution, evaluating expressions,
 * and a breakpoint-hit callback. Each interface is tied to its COM counterpart by its Guid, and
 * each member is reached by its DispId. The delegate at the end has the same signature as the
 * event interface's only method.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace DSDebugger
{
	/// <summary>
	/// InterfaceType(2) declares a dispatch-only interface, so the runtime invokes members through
	/// IDispatch by DispId rather than by declaration order; the Guid must equal the server's
	/// interface ID.
	/// </summary>
	[ComImport]
	[TypeLibType(4112)]
	[Guid("34C63005-AE64-11CF-AB59-00AA00C091A1")]
	[InterfaceType(2)]
	public interface IDispBreakpoint
	{
		/// <summary>
		/// Getter and setter share DispId 3; the dispatch call tells them apart by property-get
		/// versus property-put invoke kind.
		/// </summary>
		[DispId(3)]
		bool Enabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			set;
		}

		[DispId(8)]
		string Condition
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			set;
		}

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		void Remove();
	}
	/// <summary>
	/// DefaultMember names Item, which carries DispId 0, the COM default-value member, so
	/// late-bound callers can index the collection without naming Item.
	/// </summary>
	[ComImport]
	[TypeLibType(4112)]
	[Guid("34C63008-AE64-11CF-AB59-00AA00C091A1")]
	[DefaultMember("Item")]
	[InterfaceType(2)]
	public interface IDispBreakpoints
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		/// <summary>
		/// The index is marshalled as a VARIANT, so its type is left to the server; the breakpoint
		/// comes back as an untyped IDispatch object.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Item([MarshalAs(UnmanagedType.Struct)] object index);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void RemoveAllBreakpoints();

		/// <summary>
		/// Selection is passed as a VARIANT, and the bool is whatever the server returns for the
		/// removal.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		bool RemoveBreakpointAtLine([MarshalAs(UnmanagedType.Struct)] object Selection);

		/// <summary>
		/// Like removal, the position is a VARIANT selection, and the new breakpoint is returned as
		/// a bare IDispatch object.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object AddBreakpointAtLine([MarshalAs(UnmanagedType.Struct)] object Selection);
	}
	[ComImport]
	[Guid("34C63002-AE64-11CF-AB59-00AA00C091A1")]
	[TypeLibType(4112)]
	[InterfaceType(2)]
	public interface IDispDebugger
	{
		[DispId(4)]
		int DefaultRadix
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			set;
		}

		[DispId(6)]
		bool JustInTimeDebugging
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			set;
		}

		[DispId(7)]
		bool RemoteProcedureCallDebugging
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			set;
		}

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		void Go();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void StepInto();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void StepOver();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		void StepOut();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		void Restart();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		void Stop();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		void Break();

		/// <summary>
		/// Both the expression and the result cross the COM boundary as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Evaluate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		void ShowNextStatement();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		void RunToCursor();

		/// <summary>
		/// Selection is marked optional for COM and is marshalled as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		void SetNextStatement([In][Optional][MarshalAs(UnmanagedType.Struct)] object Selection);
	}
	/// <summary>
	/// Event interface whose BreakpointHit method is bound by DispId 1, so a sink must keep that
	/// number to receive the call.
	/// </summary>
	[ComImport]
	[Guid("34C6301B-AE64-11CF-AB59-00AA00C091A1")]
	[TypeLibType(4112)]
	[InterfaceType(2)]
	public interface IDispDebuggerEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void BreakpointHit([In][MarshalAs(UnmanagedType.IDispatch)] object pBreakpoint);
	}
	/// <summary>
	/// ComVisible(false) keeps the delegate out of COM; its parameter matches BreakpointHit, so a
	/// handler gets the same IDispatch breakpoint object.
	/// </summary>
	[ComVisible(false)]
	public delegate void IDispDebuggerEvents_BreakpointHitEventHandler([In][MarshalAs(UnmanagedType.IDispatch)] object pBreakpoint);
}
