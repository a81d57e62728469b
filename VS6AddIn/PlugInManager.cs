/*
 * Finds plug-ins in the DLLs beside this assembly and connects them to the host's Application
 * object. ConnectPlugIns fills m_PlugIns once and registers each plug-in's command, plus an
 * options command. InvokeCommand later sends a command name to the matching plug-in or to the
 * options form, and ShutDown passes the call on to the loaded plug-ins. InvokeCommand walks
 * m_PlugIns, so ConnectPlugIns must have run first. The COM Application reference passed in is
 * released here, except when it is handed to a plug-in.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DSSharedObjects;

namespace VS6AddIn
{
	/// <summary>
	/// Loads the plug-ins beside this assembly and connects them to DevStudio.
	/// CVS6AddIn (NetWrapper) calls the three static methods by reflection.
	/// </summary>
	public sealed class PlugInManager
	{
		public const string OPTIONS_COMMAND = "NetMultiAddInOptions";
		/// <summary>
		/// Four newline-separated fields; the first repeats OPTIONS_COMMAND, the name InvokeCommand
		/// matches on.
		/// </summary>
		private const string OPTIONS_DEFS = "NetMultiAddInOptions\nOptions\nOptions of the .NET plug-ins\nNetMultiAddIn Options";

		/// <summary>
		/// Null until the first ConnectPlugIns, then kept; ShutDown does not clear it, so a later
		/// connect reuses the same instances.
		/// </summary>
		private static ArrayList m_PlugIns = null;

		private PlugInManager()
		{
		}

		public static void ConnectPlugIns(object pApp, bool bFirstTime, int dwCookie)
		{
			DSSharedObjects.Application app = (DSSharedObjects.Application)pApp;
			try
			{
				// Only the first connect scans the folder; a reconnect registers the already
				// loaded instances again.
				if (m_PlugIns == null)
					m_PlugIns = LoadPlugIns();

				foreach (IVS6AddInPlugIn pl in m_PlugIns)
				{
					app.AddCommand(pl.CommandDefs, pl.CommandName, pl.ButtonNr, dwCookie);
					// Buttons are added only on the first connect; later connects register the
					// commands alone.
					if (bFirstTime)
						app.AddCommandBarButton(pl.ButtonType, pl.CommandName, dwCookie);
				}

				app.AddCommand(OPTIONS_DEFS, OPTIONS_COMMAND, 0, dwCookie);
				if (bFirstTime)
					app.AddCommandBarButton((int)DsButtonType.dsText, OPTIONS_COMMAND, dwCookie);
			}
			finally
			{
				// Runs even when AddCommand throws, so the reference is not left held.
				Marshal.ReleaseComObject(app);
			}
		}

		public static void InvokeCommand(object pApp, string sCmd)
		{
			if (sCmd == OPTIONS_COMMAND)
			{
				// The options form needs only the plug-in list, so the application is released
				// before the modal dialog opens.
				Marshal.ReleaseComObject(pApp);
				using (OptionsForm frm = new OptionsForm(m_PlugIns))
				{
					frm.ShowDialog();
				}
				return;
			}

			// The first plug-in with an equal CommandName wins; a later plug-in with the same name
			// never runs.
			foreach (IVS6AddInPlugIn pl in m_PlugIns)
			{
				if (pl.CommandName == sCmd)
				{
					// the plug-in releases the application itself
					pl.InvokeCommand((DSSharedObjects.Application)pApp);
					return;
				}
			}

			Marshal.ReleaseComObject(pApp);
			MessageBox.Show("Unknown command '" + sCmd + "'!", "NetMultiAddIn");
		}

		public static void ShutDown(bool bLastTime)
		{
			if (m_PlugIns == null)
				return;

			foreach (IVS6AddInPlugIn pl in m_PlugIns)
			{
				pl.ShutDown(bLastTime);
			}
		}

		/// <summary>
		/// one instance of every plug-in type named by a VS6AddInPlugIn attribute of an assembly in this folder
		/// </summary>
		private static ArrayList LoadPlugIns()
		{
			ArrayList list = new ArrayList();
			string sDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string[] files = Directory.GetFiles(sDir, "*.dll");
			// Sorting fixes the load order, and with it the order of buttons and of command
			// lookup, whatever order the folder lists the files in.
			Array.Sort(files);

			foreach (string sFile in files)
			{
				Assembly assy;
				try
				{
					assy = Assembly.LoadFrom(sFile);
				}
				catch (BadImageFormatException)
				{
					// A DLL that is not a .NET assembly throws BadImageFormatException and is
					// skipped; other load errors propagate out of ConnectPlugIns.
					continue;
				}

				foreach (VS6AddInPlugInAttribute attr in assy.GetCustomAttributes(typeof(VS6AddInPlugInAttribute), false))
				{
					// One instance per attribute, made with the parameterless constructor; a type
					// that is not an IVS6AddInPlugIn throws InvalidCastException here.
					list.Add((IVS6AddInPlugIn)Activator.CreateInstance(attr.PlugInType));
				}
			}
			return list;
		}
	}
}
