/*
 * P/Invoke declarations from user32 and a managed LOGFONT layout shared by the plug-ins; the class
 * has only static members and cannot be instantiated.
 */
using System;
using System.Runtime.InteropServices;

namespace VS6AddInUtils
{
	/// <summary>
	/// user32 declarations shared by the plug-ins
	/// </summary>
	public sealed class Win32Api
	{
		#region Private Constructor
		private Win32Api() {}
		#endregion
		#region Enums
		public enum SystemMetricsIndices : int
		{
			/// <summary>
			/// Windows' index for the width of a vertical scroll bar.
			/// </summary>
			SM_CXVSCROLL	= 2
		}
		#endregion
		#region Structs
		/// <summary>
		/// GDI's LOGFONT, as Font.ToLogFont fills it
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public class LOGFONT
		{
			/// <summary>
			/// The fields follow GDI's LOGFONT order exactly; Sequential layout keeps that order,
			/// and reordering them breaks the marshalling.
			/// </summary>
			public int lfHeight;
			public int lfWidth;
			public int lfEscapement;
			public int lfOrientation;
			public int lfWeight;
			public byte lfItalic;
			public byte lfUnderline;
			public byte lfStrikeOut;
			public byte lfCharSet;
			public byte lfOutPrecision;
			public byte lfClipPrecision;
			public byte lfQuality;
			public byte lfPitchAndFamily;
			/// <summary>
			/// A fixed 32-character buffer, terminator included; with CharSet.Auto it is marshalled
			/// as Unicode on Unicode systems.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
			public string lfFaceName;
		}
		#endregion
		#region WINAPI Declarations
		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error tell why IntPtr.Zero came back.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll", SetLastError=false)]
		public static extern int GetSystemMetrics(SystemMetricsIndices nIndex);
		#endregion
	}
}
