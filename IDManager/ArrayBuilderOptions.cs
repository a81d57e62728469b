/*
 * A multiline, non-wrapping, fixed-pitch text box that serves as an options page for editing one
 * block of text kept under the RHParser.REG_PREDEF profile entry. LoadData reads the stored entry
 * through Utils.Base64ToString and falls back to the embedded IDArray.txt resource when the result
 * is empty. SaveData encodes the current text with Utils.Base64FromString and writes it back.
 * Edits are passed on through the SetModifyEvent handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VS6AddInUtils;
using VS6AddIn;

namespace IDManager
{
	public class IDBuilderOptions : System.Windows.Forms.TextBox, IConfigPlugIn
	{
		#region member variables
		private SetModifyEventHandler sme;
		#endregion member variables

		#region Constructor
		public IDBuilderOptions()
		{
			this.Multiline = true;
			this.AcceptsReturn = true;
			this.AcceptsTab = true;
			this.AutoSize = false;
			this.Dock = DockStyle.Fill;
			base.WordWrap = false;
			this.ScrollBars = ScrollBars.Both;
			this.Font = new System.Drawing.Font("Courier New", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// Every text change, including those made by LoadData and LoadDefault, reaches this
			// handler; the handler decides which ones count as edits.
			TextChanged += new EventHandler(IDBuilderOptions_TextChanged);
		}
		#endregion Constructor

		#region Dispose
		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region IConfigPlugIn Members

		public string Caption
		{
			get
			{
				return "ID-Array Builder";
			}
		}

		public void SaveData()
		{
			RegistryUtils.WriteProfileString(RHParser.REG_ROOT,RHParser.REG_PREDEF, Utils.Base64FromString(Text));
		}

		public void LoadDefault()
		{
			Text = ResourceUtils.ReadText("IDManager.Resources", "IDArray.txt");
		}

		public void LoadData()
		{
			Text = Utils.Base64ToString(RegistryUtils.GetProfileString(RHParser.REG_ROOT,RHParser.REG_PREDEF, ""));
			// An empty decoded text leads to the embedded default, so saving an empty box brings
			// back the default text on the next load.
			if (Text == "")
				LoadDefault();
		}

		public void About()
		{
			MessageBox.Show("ID-Builder PlugIn (c) by Jane Doe in 2004");
		}

		public VS6AddIn.SetModifyEventHandler SetModifyEvent
		{
			get
			{
				return sme;
			}
			set
			{
				sme = value;
			}
		}
		#endregion

		private void IDBuilderOptions_TextChanged(object sender, EventArgs e)
		{
			// Both a handler and a true Modified flag are required; a change that leaves Modified
			// false is not reported.
			if (sme != null && Modified)
				sme(this, e);
		}
	}
}
