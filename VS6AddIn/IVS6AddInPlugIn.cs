/*
 * Declares the contracts for plug-ins hosted by the VS6 add-in. An attribute pairs a plug-in type
 * with a name. Configuration pages load, save and reset their data, and report changes through a
 * settable callback. Command plug-ins expose command metadata and bitmaps, run against the host
 * application, and hand out their configuration controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DSSharedObjects;

namespace VS6AddIn
{
	// Plug-ins that will be plugged into the VS6 addin must provide attributes

	[System.AttributeUsage(
			System.AttributeTargets.All,
		AllowMultiple = true)	// multiuse attribute
	]
	public class VS6AddInPlugInAttribute : System.Attribute
	{
		private System.Type m_Type;
		private string	m_Name;
		/// <summary>
		/// Both arguments are stored unchanged, with no null checks, and are only read back through
		/// the properties.
		/// </summary>
		public VS6AddInPlugInAttribute(System.Type type, string Name)
		{
			this.m_Type = type;
			this.m_Name = Name;
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
		}
		public System.Type PlugInType
		{
			get
			{
				return m_Type;
			}
		}
		
	}
	
	public interface IConfigPlugIn
	{
		//interface methods
		void LoadDefault();
		void LoadData();
		void SaveData();
		void About();
		// properties
		SetModifyEventHandler SetModifyEvent
		{
			get;
			set;
		}
		string Caption
		{
			get;
		}
	}
	/// <summary>
	/// The first argument carries the configuration page whose data changed, so one handler can
	/// serve several pages.
	/// </summary>
	public    delegate void     SetModifyEventHandler  ( IConfigPlugIn pl , EventArgs e );

	
	public interface IVS6AddInPlugIn
	{
		string CommandDefs
		{
			get;
		}
		string CommandName
		{
			get;
		}
		int ButtonNr
		{
			get;
		}
		int ButtonType
		{
			get;
		}
		Bitmap LargeBitmap
		{
			get;
		}
		Bitmap SmallBitmap
		{
			get;
		}
		bool InvokeCommand(
			DSSharedObjects.Application App
			);
		Control[] GetConfigObjects();
		void ShutDown(bool bLastTime);
	
	}
}
