/*
 * Keeps plug-in settings as values of one subkey per section. The readers open the subkey
 * read-only and return the caller's default when the subkey or the value is missing. The writers
 * create the subkey when needed. Fonts travel as a single string through the string helpers.
 */
using System;
using System.Drawing;
using Microsoft.Win32;

namespace VS6AddInUtils
{
	/// <summary>
	/// Reads and writes the settings of the plug-ins under HKCU\Software\NetMultiAddIn\&lt;section&gt;
	/// </summary>
	public sealed class RegistryUtils
	{
		private const string REG_ROOT = @"Software\NetMultiAddIn\";

		private RegistryUtils() { }

		public static string GetProfileString(string sSection, string sKey)
		{
			// A missing value reads as "".
			return GetProfileString(sSection, sKey, "");
		}

		public static string GetProfileString(string sSection, string sKey, string sDefault)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REG_ROOT + sSection))
			{
				object oValue = (key != null) ? key.GetValue(sKey) : null;
				// Any stored type is turned into text, so a DWORD 5 reads as "5".
				return (oValue != null) ? oValue.ToString() : sDefault;
			}
		}

		public static void WriteProfileString(string sSection, string sKey, string sValue)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REG_ROOT + sSection))
			{
				key.SetValue(sKey, sValue);
			}
		}

		public static int GetProfileInt(string sSection, string sKey)
		{
			return GetProfileInt(sSection, sKey, 0);
		}

		public static int GetProfileInt(string sSection, string sKey, int nDefault)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REG_ROOT + sSection))
			{
				object oValue = (key != null) ? key.GetValue(sKey) : null;
				// A REG_SZ "12" converts to 12; non-numeric text throws FormatException instead of
				// giving the default.
				return (oValue != null) ? Convert.ToInt32(oValue) : nDefault;
			}
		}

		public static void WriteProfileInt(string sSection, string sKey, int nValue)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REG_ROOT + sSection))
			{
				// An int is stored as REG_DWORD.
				key.SetValue(sKey, nValue);
			}
		}

		/// <summary>
		/// the font is kept as "name;size;style", size in points
		/// </summary>
		public static Font GetProfileFont(string sSection, string sKey, Font fDefault)
		{
			// A missing value gives "", which splits into one element, so the default is returned;
			// "Courier New;10;1" gives three parts.
			string[] arr = GetProfileString(sSection, sKey).Split(';');
			if (arr.Length != 3)
				return fDefault;

			// The size is parsed with the invariant culture, so "9.75" reads the same in every
			// locale; the style number is FontStyle flags, so 1 means Bold.
			return new Font(arr[0], Single.Parse(arr[1], System.Globalization.CultureInfo.InvariantCulture), (FontStyle)Int32.Parse(arr[2]));
		}

		public static void WriteProfileFont(string sSection, string sKey, Font fValue)
		{
			// The invariant culture writes the decimal point that GetProfileFont parses back.
			WriteProfileString(sSection, sKey, String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};{1};{2}", fValue.Name, fValue.SizeInPoints, (int)fValue.Style));
		}
	}
}
