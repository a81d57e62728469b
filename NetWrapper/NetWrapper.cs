/*
 * Loads VS6AddIn.dll from a netmultiaddin folder next to the running assembly and looks up its
 * PlugInManager type, then forwards the host's calls to that type's public static methods by
 * reflection. Every method after the constructor first checks m_pType and does nothing, or returns
 * 0, when it is null. Host COM pointers are wrapped as runtime objects before being passed on, and
 * errors are shown in message boxes instead of being thrown.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

class CVS6AddIn
{
	/// <summary>
	/// Stays null if the assembly or type could not be found; IsValid turns this into 0 or 1.
	/// </summary>
	protected System.Type m_pType;
	
	public CVS6AddIn()
	{
		m_pType = null;
		try
		{
			//make sure we can find all the dll's we need
			Assembly assy = System.Reflection.Assembly.GetExecutingAssembly();
			FileInfo fi = new FileInfo(assy.Location);
			// The path starts from this assembly's own location, so the dll is found relative to
			// the wrapper and not the host's working directory.
			assy = Assembly.LoadFrom(Path.Combine(fi.DirectoryName, "netmultiaddin", "VS6AddIn.dll"));
			if( assy != null)
			{
				m_pType = assy.GetType("VS6AddIn.PlugInManager");
				if (m_pType == null)
				{
					MessageBox.Show("Can't get PlugInManager Type!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Can't load assembly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString(), "Error in CVS6AddIn Constructor", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
	unsafe public int SetupCommands(IDispatch* App, int bFirstTime, int dwCookie)
	{
		int results = 0;

		if (m_pType != null)
		{
			object pApp = null;
			try
			{

                IntPtr pIApp = new IntPtr(App);
                pApp = Marshal.GetObjectForIUnknown(pIApp);
				object[] args = new object[3];
				args[0] = pApp;
				// Any nonzero host flag becomes true.
				args[1] = bFirstTime != 0;
				args[2] = dwCookie;
				m_pType.InvokeMember("ConnectPlugIns", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, args);
				// Only reached when ConnectPlugIns returns without throwing; any failure leaves
				// the result at 0.
				results = 1;
				
			}
			catch (Exception ex)
			{
				if (pApp != null)
				{
					// The wrapper is released here only on failure.
					Marshal.ReleaseComObject(pApp);
				}
				MessageBox.Show(ex.ToString(), "Error in SetupCommands", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		return results;
	}

	unsafe public void InvokeCommand(IDispatch* App, char* sCmd)
	{
		if (m_pType != null)
		{
			object pApp = null;
			try
			{
                IntPtr pIApp = new IntPtr(App);
                pApp = Marshal.GetObjectForIUnknown(pIApp);
				object[] args = new object[2];
				args[0] = pApp;
				IntPtr pCmd = new IntPtr(sCmd);
				// sCmd is read as a null-terminated UTF-16 string.
				args[1] = Marshal.PtrToStringUni(pCmd);
				m_pType.InvokeMember("InvokeCommand", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, args);
			}
			catch (Exception ex)
			{
				if (pApp != null)
				{
					Marshal.ReleaseComObject(pApp);
				}
				MessageBox.Show(ex.ToString(), "Error in InvokeCommand", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
	public void ShutDown(int bLastTime)
	{
		if (m_pType != null)
		{
			try
			{
				object[] args = new object[1];
				args[0] = bLastTime != 0;
				m_pType.InvokeMember("ShutDown", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, args);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Error in ShutDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
	public int IsValid()
	{
		int bResult;

		if( m_pType == null )
			bResult = 0;
		else
			bResult = 1;

		return bResult;
	}
}
