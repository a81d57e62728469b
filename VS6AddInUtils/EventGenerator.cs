using System;
using System.Runtime.InteropServices;

namespace VS6AddInUtils
{
	/// <summary>
	/// sends keyboard input to the window that has the focus, as if typed
	/// </summary>
	public sealed class EventGenerator
	{
		#region Private Constructor
		private EventGenerator() {}
		#endregion
		#region Enums
		/// <summary>
		/// virtual-key codes
		/// </summary>
		public enum KeyCodes : byte
		{
			/// <summary>
			/// Only W is named. SendHotKey sends the byte value of the key.
			/// </summary>
			W	= 0x57
		}
		#endregion
		#region Statics
		private const byte VK_SHIFT = 0x10;
		private const byte VK_CONTROL = 0x11;
		private const byte VK_MENU = 0x12;
		private const int KEYEVENTF_KEYUP = 0x0002;
		#endregion
		#region Public Methods
		/// <summary>
		/// types the text, pressing Shift, Ctrl and Alt (AltGr) where a character needs them;
		/// a character without a key on the keyboard layout is left out
		/// </summary>
		public static void SendText(string sText)
		{
			foreach (char c in sText)
			{
				// -1 means no key produces c. The low byte is the virtual key and the high byte
				// the shift state: 1 Shift, 2 Ctrl, 4 Alt. On a US layout, 'A' gives 0x0141, which
				// is key 0x41 with Shift.
				short nScan = VkKeyScan(c);
				if (nScan == -1)
					continue;
				byte bVk = (byte)(nScan & 0xff);
				bool bShift = (nScan & 0x100) != 0;
				bool bCtrl = (nScan & 0x200) != 0;
				bool bAlt = (nScan & 0x400) != 0;

				// Modifiers go down before the key and up in reverse order, so they are held for
				// exactly that keystroke.
				if (bShift)
					keybd_event(VK_SHIFT, 0, 0, IntPtr.Zero);
				if (bCtrl)
					keybd_event(VK_CONTROL, 0, 0, IntPtr.Zero);
				if (bAlt)
					keybd_event(VK_MENU, 0, 0, IntPtr.Zero);
				keybd_event(bVk, 0, 0, IntPtr.Zero);
				keybd_event(bVk, 0, KEYEVENTF_KEYUP, IntPtr.Zero);
				if (bAlt)
					keybd_event(VK_MENU, 0, KEYEVENTF_KEYUP, IntPtr.Zero);
				if (bCtrl)
					keybd_event(VK_CONTROL, 0, KEYEVENTF_KEYUP, IntPtr.Zero);
				if (bShift)
					keybd_event(VK_SHIFT, 0, KEYEVENTF_KEYUP, IntPtr.Zero);
			}
		}

		/// <summary>
		/// presses Alt with the key
		/// </summary>
		public static void SendHotKey(KeyCodes key)
		{
			// For example, SendHotKey(KeyCodes.W) sends Alt+W.
			keybd_event(VK_MENU, 0, 0, IntPtr.Zero);
			keybd_event((byte)key, 0, 0, IntPtr.Zero);
			keybd_event((byte)key, 0, KEYEVENTF_KEYUP, IntPtr.Zero);
			keybd_event(VK_MENU, 0, KEYEVENTF_KEYUP, IntPtr.Zero);
		}
		#endregion
		#region WINAPI Declarations
		/// <summary>
		/// CharSet.Auto binds the Unicode entry point, so c is passed as UTF-16.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=false)]
		private static extern short VkKeyScan(char ch);

		[DllImport("user32.dll", SetLastError=false)]
		private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, IntPtr dwExtraInfo);
		#endregion
	}
}
