// Stand-in for Visual SourceSafe, which cannot be had here: a small working SourceSafe behind the
// SourceSafeTypeLib interop. A database is a folder holding srcsafe.ini; a project "$/A/B" is the
// folder A/B under it; adding a file stores a copy of it in its project's folder.
// Register() makes `new VSSDatabaseClass()` give such a database as a COM object (an RCW), through
// the creation callbacks of Mono's ExtensibleClassFactory.
// Errors cross COM as HRESULTs only, so the plug-ins see the standard text of the exception's type.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using DevStudio;
using SourceSafeTypeLib;

namespace SourceSafe
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class VssDatabase : IVSSDatabase
	{
		private string m_sRoot;
		private string m_sCurrentProject = "$/";

		/// <summary>
		/// lets `new VSSDatabaseClass()` create a VssDatabase
		/// </summary>
		public static void Register()
		{
			Hashtable callbacks = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			callbacks[typeof(VSSDatabaseClass)] = new ObjectCreationDelegate(Create);
		}

		private static IntPtr Create(IntPtr aggregator)
		{
			return ComWrapper.GetIDispatch(new VssDatabase());
		}

		/// <summary>
		/// the folder of project sSpec ("$/..."), which must exist
		/// </summary>
		private string GetFolder(string sSpec)
		{
			if (m_sRoot == null)
				throw new COMException("No SourceSafe database opened.");
			if (!sSpec.StartsWith("$/"))
				throw new COMException("Invalid SourceSafe path '" + sSpec + "'.");

			string sFolder = Path.Combine(m_sRoot, sSpec.Substring(2).Replace('/', Path.DirectorySeparatorChar));
			if (!Directory.Exists(sFolder))
				throw new DirectoryNotFoundException("File or project not found: '" + sSpec + "'.");
			return sFolder;
		}

		#region IVSSDatabase
		/// <summary>
		/// opens the database of SrcSafeIni, or the one named by SSDIR when it is empty
		/// </summary>
		public void Open(string SrcSafeIni, string Username, string Password)
		{
			string sIni = (SrcSafeIni == null || SrcSafeIni == "") ? Path.Combine(Environment.GetEnvironmentVariable("SSDIR") ?? "", "srcsafe.ini") : SrcSafeIni;
			if (!File.Exists(sIni))
				throw new FileNotFoundException("The SourceSafe database '" + sIni + "' does not exist.", sIni);
			m_sRoot = Path.GetDirectoryName(Path.GetFullPath(sIni));
		}

		public string CurrentProject
		{
			get { return m_sCurrentProject; }
			set
			{
				GetFolder(value);
				m_sCurrentProject = value;
			}
		}

		public VSSItem get_VSSItem(string Spec, bool Deleted)
		{
			return (VSSItem)ComWrapper.Wrap(new VssProject(GetFolder(Spec)));
		}
		#endregion
	}

	/// <summary>
	/// a project of the database
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class VssProject : VSSItem
	{
		private string m_sFolder;

		public VssProject(string sFolder)
		{
			m_sFolder = sFolder;
		}

		public VSSItem Add(string Local, string Comment, int iFlags)
		{
			if (!File.Exists(Local))
				throw new FileNotFoundException("File '" + Local + "' not found.", Local);
			File.Copy(Local, Path.Combine(m_sFolder, Path.GetFileName(Local)), true);
			return null;
		}
	}
}
