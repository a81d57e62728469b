// Part of the stand-in for Developer Studio (see Program.cs): its Application object and the native
// half of NetWrapper, which loads CVS6AddIn and calls it with COM pointers.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using DSSharedObjects;

namespace DevStudio
{
	/// <summary>
	/// a command an add-in registered with AddCommand
	/// </summary>
	public class Command
	{
		public string Name;
		public string Text;
		public bool HasButton;

		public Command(string sName, string sText)
		{
			Name = sName;
			Text = sText;
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DevStudioApplication : IApplication
	{
		private const int COOKIE = 1;

		private Documents m_Documents;
		private Projects m_Projects = new Projects();
		private Debugger m_Debugger = new Debugger();
		private ArrayList m_Output = new ArrayList();
		private ArrayList m_Commands = new ArrayList();
		private object m_AddIn;
		private Type m_tAddIn;

		/// <summary>
		/// documents, selection or output changed (may be raised on any thread)
		/// </summary>
		public event EventHandler Changed;

		static DevStudioApplication()
		{
			// plug-ins create SourceSafe databases with `new VSSDatabaseClass()`
			SourceSafe.VssDatabase.Register();
		}

		public DevStudioApplication()
		{
			m_Documents = new Documents(this);
		}

		#region Host side
		public Documents DocumentList { get { return m_Documents; } }
		public Projects ProjectList { get { return m_Projects; } }
		public Debugger DebuggerState { get { return m_Debugger; } }
		public ArrayList Commands { get { return m_Commands; } }

		public string[] Output
		{
			get { lock (m_Output) return (string[])m_Output.ToArray(typeof(string)); }
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// loads NetWrapper.dll, creates its CVS6AddIn and lets it connect the plug-ins
		/// </summary>
		public void Connect(string sNetWrapper)
		{
			Assembly assy = Assembly.LoadFrom(sNetWrapper);
			m_tAddIn = assy.GetType("CVS6AddIn", true);
			m_AddIn = Activator.CreateInstance(m_tAddIn);
			// Mono's reflection takes the pointer arguments (IDispatch*, char*) as IntPtr, not as a boxed Pointer
			m_tAddIn.GetMethod("SetupCommands").Invoke(m_AddIn, new object[] { ComWrapper.GetIDispatch(this), 1, COOKIE });
		}

		public void InvokeCommand(string sCommand)
		{
			IntPtr pCmd = Marshal.StringToHGlobalUni(sCommand);
			try
			{
				m_tAddIn.GetMethod("InvokeCommand").Invoke(m_AddIn, new object[] { ComWrapper.GetIDispatch(this), pCmd });
			}
			finally
			{
				Marshal.FreeHGlobal(pCmd);
			}
			OnChanged();
		}

		public void ShutDown()
		{
			if (m_AddIn != null)
				m_tAddIn.GetMethod("ShutDown").Invoke(m_AddIn, new object[] { 1 });
			m_AddIn = null;
		}

		public Command FindCommand(string sName)
		{
			foreach (Command cmd in m_Commands)
			{
				if (cmd.Name == sName)
					return cmd;
			}
			return null;
		}
		#endregion

		#region IApplication
		public object ActiveDocument { get { return ComWrapper.Wrap(m_Documents.Active); } }
		public object Documents { get { return ComWrapper.Wrap(m_Documents); } }
		public object Debugger { get { return ComWrapper.Wrap(m_Debugger); } }
		public object Projects { get { return ComWrapper.Wrap(m_Projects); } }
		public object ActiveProject { get { return ComWrapper.Wrap(m_Projects.Active); } }

		public void PrintToOutputWindow(string Message)
		{
			lock (m_Output)
				m_Output.Add(Message);
			Console.WriteLine(Message);
			OnChanged();
		}

		public void ExecuteCommand(string szCommandName)
		{
			if (szCommandName == "ResourceSymbols")
			{
				using (ResourceSymbolsForm frm = new ResourceSymbolsForm(this))
					frm.ShowDialog();
				return;
			}
			// DevStudio's own commands are only written to the output
			PrintToOutputWindow(szCommandName);
		}

		public bool AddCommand(string szCmdName, string szMethodName, int nBitmapOffset, int dwCookie)
		{
			// szCmdName: command name, button text, status bar text and tooltip, one a line
			string[] arr = szCmdName.Split('\n');
			if (FindCommand(szMethodName) == null)
				m_Commands.Add(new Command(szMethodName, arr.Length > 1 ? arr[1] : arr[0]));
			OnChanged();
			return true;
		}

		public void AddCommandBarButton(int nButtonType, string szCmdName, int dwCookie)
		{
			Command cmd = FindCommand(szCmdName);
			if (cmd != null)
				cmd.HasButton = true;
			OnChanged();
		}

		public object GetPackageExtension(string szExtensionName) { throw new NotImplementedException(); }
		public void Quit() { throw new NotImplementedException(); }
		public void AddKeyBinding(string szKey, string szCommandName, string szEditor) { throw new NotImplementedException(); }
		public void Build(object Configuration) { throw new NotImplementedException(); }
		public void RebuildAll(object Configuration) { throw new NotImplementedException(); }
		public void ExecuteConfiguration(object Reserved) { throw new NotImplementedException(); }
		public void SetAddInInfo(int nInstanceHandle, object pCmdDispatch, int nIDBitmapResourceMedium, int nIDBitmapResourceLarge, int dwCookie) { }
		public void EnableModeless(bool bEnable) { }
		public void Clean(object Configuration) { throw new NotImplementedException(); }
		public void AddProject(string szName, string szPath, string szType, object bAddDefaultFolders) { throw new NotImplementedException(); }
		#endregion
	}
}
