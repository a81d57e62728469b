using System;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Drawing;

namespace VS6AddInUtils
{
	/// <summary>
	/// Provides Utilities to read Resource files from the Assembly
	/// </summary>
	public sealed class ResourceUtils
	{
		/// <summary>
		/// No Creation, no inheritance
		/// </summary>
		private ResourceUtils()
		{
		}

		/// <summary>
		/// Reads from an Textfile in the specific binary Resource.
		/// sFile must be as following: &lt;Default Namspace>.Resources.[&lt;Subfolders of Resource files in the project, seperated by dots>].&lt;FilesName&gt;
		/// </summary>
		/// <param name="BasePath">Basepath of the Project where the invoking Methods lives. Usually &lt;Assembly Name>.Resources or &lt;Default Namspace>.Resources [.&lt;Subfodler seperated by dots>] or &lt;Default Namspace>.Resources.&lt;Default Foldername of the Project>[.&lt;Subfodler seperated by dots>]</param>
		/// <param name="sFile">see above</param>
		/// <returns>the Text containded in the Textfile</returns>
		public static string ReadText(string BasePath, string sFile)
		{
			StreamReader sr = null;
			try
			{
				// The name is looked up in the assembly holding ResourceUtils, not the caller's.
				// BasePath "A.Resources" and sFile "x.txt" give "A.Resources.x.txt". If no
				// resource has that name, the stream is null and the StreamReader constructor
				// throws.
				sr = new StreamReader(Assembly.GetAssembly(typeof(ResourceUtils)).GetManifestResourceStream(BasePath + "." + sFile));
				return sr.ReadToEnd();
			}
			finally
			{
				// Closing the reader also closes the resource stream.
				if (sr != null)
					sr.Close();
			}
		}

		/// <summary>
		/// Reads from an Bitmap in the specific binary Resource.
		/// sFile must be as following: &lt;Default Namspace>.Resources.[&lt;Subfolders of Resource files in the project, seperated by dots>].&lt;FilesName&gt;
		/// </summary>
		/// <param name="BasePath">Basepath of the Project where the invoking Methods lives. Usually &lt;Assembly Name>.Resources or &lt;Default Namspace>.Resources [.&lt;Subfodler seperated by dots>] or &lt;Default Namspace>.Resources.&lt;Default Foldername of the Project>[.&lt;Subfodler seperated by dots>]</param>
		/// <param name="sFile">see above</param>
		/// <returns>the System.Drawing.Bitmap contained in the Resource</returns>
		public static Bitmap ReadBitmap(string BasePath, string sFile)
		{
			// The stream is not closed here because a Bitmap needs its source stream open for as
			// long as the image is used.
			return new System.Drawing.Bitmap(Assembly.GetAssembly(typeof(ResourceUtils)).GetManifestResourceStream(BasePath + "." + sFile));
		}

		/// <summary>
		/// Reads from an Resourcefiel through ResourceManager
		/// </summary>
		/// <param name="Respath">Relative Path to the Resource to lauch with the ResouceManger, this is only the path to the rs file, without the ending .resource.</param>
		/// <param name="sID">Search ID of the String</param>
		/// <returns>either the Resource or null, if the Resource can't be found</returns>
		public static string GetResString(string Respath, string sID)
		{
			// A new ResourceManager is created on every call. A missing sID returns null.
			ResourceManager rm = new ResourceManager(Respath, Assembly.GetAssembly(typeof(ResourceUtils)));
			return rm.GetString(sID);
		}

	}
}
