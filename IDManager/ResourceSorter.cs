using System.Windows.Forms;
using System.Runtime.InteropServices;
using DSSharedObjects;

namespace IDManager
{
	/// <summary>
	/// Adds a button, which invokes an Command to the Studio
	/// </summary>
	public class ResourceSorter : VS6AddIn.IVS6AddInPlugIn
	{
		#region Constructor
		public ResourceSorter()
		{

		}
		#endregion Constructor

		#region public Methods
		/// <summary>
		/// Each call returns a new options control, so one instance is never shared between
		/// dialogs.
		/// </summary>
		public Control[] GetConfigObjects()
		{
			// Return the Control which will be placed in Options Dialog
			Control [] ctrls = new Control[1];
			ctrls[0] = new ResourceSorterOptions();
			return ctrls;
		}

		public int ButtonType
		{
			/// <summary>
			/// Returns the Tool's ButtonType (Tool or Macro) for which you wish to invoke the plugin.
			/// (1-Tool, 2-Macro)
			/// </summary>
			get
			{  
				return (int)DsButtonType.dsGlyph;
			}
		}

		public int ButtonNr
		{
			/// <summary>
			/// Returns the Tool's button number (IDM_TOOL_?????) for which you wish to invoke the plugin.
			/// (Use 0 if ButtonType is 2)
			/// </summary>
			get
			{  
				return 19;
			}
		}

		public string CommandName
		{
			/// <summary>
			/// Returns the name under Tools->Macros where you find the command.
			/// (Use empty string "" if ButtonType is 1)
			/// </summary>
			get
			{  
				return "SortResourceIDs";
			}
		}

		public string CommandDefs
		{
			get
			{  
				// Four fields separated by '\n'. The first must stay equal to CommandName.
				return "SortResourceIDs\nID-Sorter\nSorts the Resource-IDs in 'resource.h' file.\nResource-ID Sorter";
			}
		}

		/// <summary>
		/// The App reference is released in the finally block, so it is released on success and on
		/// failure. The caller must not use App after this call. An exception from SortResourceIDs
		/// still propagates, so true is returned only when the sort completed.
		/// </summary>
		public bool InvokeCommand(DSSharedObjects.Application App)
		{
			bool Handled=false;
	
			try
			{
				RHParser.SortResourceIDs(App);
				Handled = true;    
				return Handled;
			}
			finally
			{
				if(App != null)
				{
					Marshal.ReleaseComObject(App);
					App = null;       
				}
			}
		}

		public System.Drawing.Bitmap LargeBitmap
		{
			get
			{
				// Each get builds a new Bitmap that the caller owns. The resource name must match
				// the embedded file's namespace and folder.
				return new System.Drawing.Bitmap(System.Reflection.Assembly.GetAssembly(typeof(ResourceSorter)).GetManifestResourceStream("IDManager.Resources.LargeRS.bmp"));
			}
		}

		public System.Drawing.Bitmap SmallBitmap
		{
			get
			{
				return new System.Drawing.Bitmap(System.Reflection.Assembly.GetAssembly(typeof(ResourceSorter)).GetManifestResourceStream("IDManager.Resources.SmallRS.bmp"));
			}
		}

		public void ShutDown(bool bLastTime)
		{

		}
		#endregion public Methods
	}
}
