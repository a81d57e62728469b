/*
 * Wraps the text selected in the active editor document in a handler template. The template comes
 * from a Base64 profile string in the registry, which is seeded from the embedded CException.txt
 * resource when that string is empty. The template is split at the "<%BODY%>" marker into a part
 * written before the selection and a part written after it. TCHOptions is a multiline text box
 * that edits the same registry value, so text saved there is what the next command inserts.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using VS6AddIn;
using VS6AddInUtils;

using DSSharedObjects;
using DSTextEditor;
using Application = DSSharedObjects.Application;

namespace TCHandler
{
	public class TCHandler : IVS6AddInPlugIn
	{
		public const string REG_ROOT = "TCHandler";
		public const string REG_EXCEPTION = "Exception";
		private const string ID = "<%BODY%>";
		private const string MSG_TITLE = "TCHandler";

		public TCHandler()
		{
		}

		public Control[] GetConfigObjects()
		{
			return new Control[1] {new TCHOptions()};
		}

		public int ButtonType
		{
			get 
			{
				return (int)DsButtonType.dsGlyph;
			}
		}

		public int ButtonNr
		{
			get 
			{
				return 17;
			}
		}

		public string CommandName
		{
			get 
			{
				return "ApplyTryCatchHandler";
			}
		}

		public string CommandDefs
		{
			get 
			{
				return "ApplyTryCatchHandler\ntry-catch Applier\nApplys a default try-catch handler on the selection.\ntry-catch applier";
			}
		}

		/// <summary>
		/// Returns true only when a non-empty selection was replaced; every other path shows a
		/// message and returns false. The finally block also releases the App passed in by the
		/// caller, so that reference should not be relied on afterward.
		/// </summary>
		public bool InvokeCommand(Application App)
		{
			ITextDocument TextDocument = null;
			ITextSelection TextSelection = null;
			try
			{
				TextDocument = App.ActiveDocument as ITextDocument;
				if (TextDocument != null)
				{
					TextSelection = TextDocument.Selection as ITextSelection;
					if (TextSelection != null && TextSelection.Text != "")
					{
						string Txt = Utils.Normalize(TextSelection.Text);
						string sPrefix = Utils.GetPrefix(Txt);
					
						// Storing the resource text back makes later calls, and the options page's
						// LoadData, read it from the registry.
						string sH = Utils.Base64ToString(RegistryUtils.GetProfileString(REG_ROOT, REG_EXCEPTION));
						if (sH == "")
						{
							sH = ResourceUtils.ReadText(REG_ROOT + ".Resources", "CException.txt");
							RegistryUtils.WriteProfileString(REG_ROOT, REG_EXCEPTION, Utils.Base64FromString(sH));
						}
				
						// The template parts get the prefix taken from the selection, while each
						// selected line gets one extra tab in front of whatever indentation it
						// already has.
						TextSelection.Text = DoTabbedOutput(GetBefore(sH), sPrefix) +
							DoTabbedOutput(Txt, "\t") +
							DoTabbedOutput(GetAfter(sH), sPrefix);
						return true;
					}
					else
					{
						MessageBox.Show("Not text selected!", MSG_TITLE);
					}
				}
				else
				{
					MessageBox.Show("No active document!", MSG_TITLE);
				}
				return false;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, MSG_TITLE);
				return false;
			}

			finally 
			{
				if (TextSelection != null)
					Marshal.ReleaseComObject(TextSelection);
				if (TextDocument != null)
					Marshal.ReleaseComObject(TextDocument);
				if (App != null)
					Marshal.ReleaseComObject(App);
			}
		}

		public Bitmap LargeBitmap
		{
			get 
			{
				return new System.Drawing.Bitmap(Assembly.GetAssembly(typeof(TCHandler)).GetManifestResourceStream(REG_ROOT + ".Resources.Large.bmp"));
			}
		}

		public Bitmap SmallBitmap
		{
			get 
			{
				return new System.Drawing.Bitmap(Assembly.GetAssembly(typeof(TCHandler)).GetManifestResourceStream(REG_ROOT + ".Resources.Small.bmp"));
			}
		}

		public void ShutDown(bool bLastTime)
		{
		}

		private static string DoTabbedOutput(string sTxt, string sPrefix)
		{
			// Every element gets the prefix and a trailing newline, including an empty last
			// element. For example, "a\nb" with prefix "\t" gives "\ta\n\tb\n", but "a\n" gives
			// "\ta\n\t\n".
			string[] arr = sTxt.Split('\n');
			string sTab = "";
			for (int i = 0; i < arr.Length; i++)
			{
				sTab += sPrefix + arr[i] + "\n";
			}
			return sTab;
		}

		private static string GetBefore(string sH)
		{
			// Without the marker the whole template goes before the selection and GetAfter returns
			// "".
			int iId = sH.IndexOf(ID);
			if (iId >= 0)
				return Utils.Normalize(sH.Substring(0, iId).TrimEnd(' ', '\t'));
			else
				return Utils.Normalize(sH);
		}

		private static string GetAfter(string sH)
		{
			int iId = sH.IndexOf(ID);
			if (iId >= 0)
				return Utils.Normalize(sH.Substring(iId + ID.Length).TrimStart(' ', '\t'));
			else
				return "";
		}
	}

	/// <summary>
	/// The change callback fires only when one is set and the box reports Modified.
	/// </summary>
	public class TCHOptions : System.Windows.Forms.TextBox, IConfigPlugIn
	{
		private SetModifyEventHandler sme;

		public TCHOptions() : base()
		{
			this.Multiline = true;
			this.AcceptsReturn = true;
			this.AcceptsTab = true;
			this.AutoSize = false;
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WordWrap = false;
			this.ScrollBars = ScrollBars.Both;
			this.Font = new System.Drawing.Font("Courier New", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TextChanged += new System.EventHandler(this.TCHOptions_TextChanged);
		}

		public SetModifyEventHandler SetModifyEvent
		{
			get
			{
				return this.sme;
			}
			set
			{
				this.sme = value;
			}
		}

		public void SaveData()
		{
			RegistryUtils.WriteProfileString(TCHandler.REG_ROOT, TCHandler.REG_EXCEPTION, Utils.Base64FromString(this.Text));
		}

		/// <summary>
		/// The default is only shown here; it reaches the registry once SaveData runs.
		/// </summary>
		public void LoadDefault()
		{
			this.Text = ResourceUtils.ReadText("TCHandler.Resources", "CException.txt");
		}

		public void LoadData()
		{
			this.Text = Utils.Base64ToString(RegistryUtils.GetProfileString(TCHandler.REG_ROOT, TCHandler.REG_EXCEPTION));
			// Clearing Modified after loading keeps the loaded value from counting as a user edit.
			this.Modified = false;
		}

		private void TCHOptions_TextChanged(object sender, System.EventArgs e)
		{
			if (this.sme != null && this.Modified)
			{
				this.sme(this, e);
			}
		}

		public void About()
		{
			MessageBox.Show("try-catch applier PlugIn (c) by Sam Sample in 2004", "try-catch Applier");
		}

		public string Caption
		{
			get
			{
				return "TC-Handler";
			}
		}
	}
}
