using System;
using System.IO;
using System.Resources;
using System.Reflection;

namespace VS6AddInUtils
{
	/// <summary>
	/// This class encapsulades Utility functions for reading
	/// Strings and bitmaps from the assambly resource.
	/// </summary>
	public sealed class ResourceUtils
	{
		/// <summary>
		/// Constructor
		/// </summary>
		private ResourceUtils()
		{
		}

		/// <summary>
		/// This functions read a text file from the assambly resource
		/// to a StreamReader Object and returns a string with the
		/// contents of the resource file.
		/// </summary>
		/// <param name="sFile">name of the file to read the data</param>
		/// <returns>content as string</returns>
		public static string ReadText(string BasePath, string sFile)
		{		
			StreamReader sr = null;
			try 
			{
				// The resource name is BasePath + "." + sFile. For example, "IDManager.Resources"
				// and "Prefix.txt" give "IDManager.Resources.Prefix.txt". If no such resource
				// exists, the stream is null and the StreamReader constructor throws. sr then
				// stays null, so the finally block skips Close.
				sr = new StreamReader(Assembly.GetAssembly(typeof(ResourceUtils)).GetManifestResourceStream(BasePath + "." + sFile));
				return sr.ReadToEnd();
			}
			finally
			{
				// Closing the reader also closes the resource stream.
				if (null != sr)
					sr.Close();
			}
		}

		/// <summary>
		/// This functions read a bitmap file from the assambly resource.
		/// </summary>
		/// <param name="sFile">name of the bitmap</param>
		/// <returns>Bitmap handle</returns>
		public static System.Drawing.Bitmap ReadBitmap(string BasePath, string sFile)
		{		
			// The caller owns the returned Bitmap and disposes it.
			return new System.Drawing.Bitmap(Assembly.GetAssembly(typeof(ResourceUtils)).GetManifestResourceStream(BasePath + "." + sFile));
		}

		/// <summary>
		/// This function gets a string from assembly resourcefile
		/// </summary>
		/// <param name="Respath">resource path containing "String Resources_0x0409.resx" resources</param>
		/// <param name="sID">ID of the string to read</param>
		/// <returns>string from resources</returns>
		public static string GetResString(string Respath, string sID)
		{
			// A new ResourceManager is built per call. An unknown sID returns null.
			ResourceManager rm = new	ResourceManager(Respath,Assembly.GetAssembly(typeof(ResourceUtils)));
			return(rm.GetString(sID));
		}
	}
}
