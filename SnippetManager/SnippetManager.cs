using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using VS6AddIn;
using DSSharedObjects;

namespace SnippetManager
{
	/// <summary>
	/// Plug-in command that opens the snippet tool window, or closes it if it is already open.
	/// </summary>
	public class SnippetManager : IVS6AddInPlugIn
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SnippetManager()
		{
		}

		/// <summary>
		/// Returns config controls.
		/// </summary>
		public Control[] GetConfigObjects()
		{
			// Null: no configuration pages.
			return null;
		}

		/// <summary>
		/// Gets the type of AddIn button.
		/// </summary>
		public int ButtonType
		{
			get
			{
				return (int)DsButtonType.dsGlyph;
			}
		}

		/// <summary>
		/// Gets the bitmap number of the bitmap in Large.bmp.
		/// </summary>
		public int ButtonNr
		{
			get
			{
				return 27;
			}
		}

		/// <summary>
		/// Gets the name of the commend for VisStudios command window or menu.
		/// </summary>
		public string CommandName
		{
			get
			{
				return "SnippetManager";
			}
		}

		/// <summary>
		/// Gets defined commands.
		/// </summary>
		public string CommandDefs
		{
			get
			{
				return "SnippetManager\n" +			// unique name
					"Snippet Manager\n" +	// short tip text
					"Manager for code snippets.\n" +		// status bar info
					"Code Snippet Manager";						// displayed in UI
			}
		}

		/// <summary>
		/// Invoke SnippetManager command.
		/// </summary>
		public bool InvokeCommand(DSSharedObjects.Application App)
		{
			try
			{
				// The open window is found by its exact caption. When none is found, a new one is
				// shown; otherwise it is closed, and closing saves the farm.
				IntPtr hwnd = VS6AddInUtils.Win32Api.FindWindow(null, SnippetWindow.CaptionText);
				if(hwnd == System.IntPtr.Zero)
				{
					SnippetWindow w = new SnippetWindow();
					w.Show();
				}
				else
				{
					((SnippetWindow)Control.FromHandle(hwnd)).Close();
				}
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, CommandName);
				return false;
			}
			finally
			{
				// App is released on every path even though it is not otherwise used here.
				if (App != null) 
					System.Runtime.InteropServices.Marshal.ReleaseComObject(App);
			}
		}

		/// <summary>
		/// Gets large bitmap.
		/// </summary>
		public Bitmap LargeBitmap
		{
			get
			{
				return new Bitmap(Assembly.GetAssembly(
					typeof(SnippetManager)).GetManifestResourceStream(
					"SnippetManager.Resources.Large.bmp"));
			}
		}

		/// <summary>
		/// Gets small bitmap.
		/// </summary>
		public Bitmap SmallBitmap
		{
			get
			{
				return new Bitmap(Assembly.GetAssembly(typeof(SnippetManager)).
					GetManifestResourceStream("SnippetManager.Resources.Small.bmp"));
			}
		}

		/// <summary>
		/// Implement to stop some background job at shutdown
		/// </summary>
		public void ShutDown(bool bLastTime)
		{

		}
	}
}
