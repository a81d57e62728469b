/*
 * Captures two text selections from the active editor document and opens them side by side in an
 * external compare program. Each call writes the current selection to a new temp file. The first
 * call parks that path in the profile under File1 and beeps. The second call reads File1 back,
 * clears both entries and starts the executable whose path the options page stores under
 * WinDiffPath. COM references taken during a call are released in a finally block whatever the
 * outcome.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DSSharedObjects;
using DSTextEditor ;
using Application = DSSharedObjects.Application;
using System.Reflection;
using System.Drawing;

namespace WinDiffer
{
	public  class WinDiffCaller : VS6AddIn.IVS6AddInPlugIn
	{
		[DllImport("user32.dll")]
		public static extern bool MessageBeep(int beepType);
		
		internal const string REG_ROOT = "WinDiffer";
		
		internal const string REG_WINDIFFPATH = "WinDiffPath";
		private const string REG_FILE1 = "File1";
		private const string REG_FILE2 = "File2";
		
		private const string MSG_TITLE = "WinDiffer";

		#region "public Properties"
		public int ButtonType { get { return (int) DsButtonType.dsText; }}
		public int ButtonNr { get { return 30; } }
		public string CommandName { get { return "WinDiffer"; } }
		public string CommandDefs { get { return "WinDiffer\nWindiffer\nCall WinDiff do compare two selections.\nWindiff Caller"; } }
		/// <summary>
		/// Returns true only when a temp file was parked as the first half or the compare program
		/// was started. A missing document, a missing or empty selection, or any exception while
		/// writing or launching shows a message box and returns false. Example: selecting block A
		/// stores a path such as tmpA.tmp and beeps; selecting block B then runs the exe with
		/// "tmpA.tmp" "tmpB.tmp".
		/// </summary>
		public bool InvokeCommand(Application App)
		{
			ITextDocument doc = null;
			ITextSelection docSel = null;
			try
			{
				doc = App.ActiveDocument as ITextDocument;

				if(doc != null)
				{
					docSel = doc.Selection as ITextSelection;
					

					if(docSel != null && docSel.Text != "")
					{
						try
						{
							string sFileName = WriteToFile(docSel.Text);

							// An empty File1 entry means no selection is waiting, so this call
							// becomes the first half of the pair.
							if(VS6AddInUtils.RegistryUtils.GetProfileString(REG_ROOT, REG_FILE1,"") == "")
							{
								VS6AddInUtils.RegistryUtils.WriteProfileString(REG_ROOT, REG_FILE1 ,sFileName);
								MessageBeep(0);
								return(true);
							}
							else
							{
								VS6AddInUtils.RegistryUtils.WriteProfileString(REG_ROOT, REG_FILE2 ,sFileName);

								string sFile1 = VS6AddInUtils.RegistryUtils.GetProfileString(REG_ROOT, REG_FILE1,"");
								string sFileWinDiff = VS6AddInUtils.RegistryUtils.GetProfileString(REG_ROOT, REG_WINDIFFPATH, Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) +@"\Microsoft Visual Studio\COMMON\Tools\windiff.exe");
								
								// Both entries are cleared before Process.Start, so the next call
								// starts a new pair even if the launch throws.
								VS6AddInUtils.RegistryUtils.WriteProfileString(REG_ROOT, REG_FILE1,"");
								VS6AddInUtils.RegistryUtils.WriteProfileString(REG_ROOT, REG_FILE2,"");
                                
								// The quotes keep paths containing spaces as single arguments; the
								// using disposes only the Process handle, not the started program.
								using (Process.Start(sFileWinDiff, String.Format("\"{0}\" \"{1}\"" , sFile1, sFileName)))
									return(true);
							}
						}
						catch(Exception e)
						{
							MessageBox.Show(e.Message, MSG_TITLE);
							return(false);
						}
					}
					else
						MessageBox.Show("Not text selected!", MSG_TITLE);
				}
				else
					MessageBox.Show("No active document!", MSG_TITLE);
				return(false);
			}
			finally
			{
				// The finally block runs on every return path, including the early return after
				// the beep and the exception branch.
				if(docSel != null)
					Marshal.ReleaseComObject(docSel);

				if(doc != null)
					Marshal.ReleaseComObject(doc);

				if(App != null)
					Marshal.ReleaseComObject(App);
			}
		}
		/// <summary>
		/// Each call builds one new options control.
		/// </summary>
		public Control[] GetConfigObjects()
		{
			Control[] cntrl = new Control[1];
			cntrl[0] = new WinDifferOptions();
			return(cntrl);
		}
		#endregion

		#region "public Methods"
		/// <summary>
		/// GetTempFileName creates a new empty file with a unique name, which the writer then
		/// overwrites (append is false) using the platform default encoding.
		/// </summary>
		public string WriteToFile(string sText)
		{
			string sFilename = Path.GetTempFileName();

			using(StreamWriter sw = new StreamWriter(sFilename, false, Encoding.Default))
				sw.Write(sText);

			return(sFilename);
		}

		#endregion

		#region "IVS6AddInPlugIn Member"
		
		/// <summary>
		/// Each read builds a new Bitmap from the embedded resource, so the caller owns and should
		/// dispose it.
		/// </summary>
		public Bitmap LargeBitmap
		{
			get
			{ 
				Assembly myAssembly = Assembly.GetAssembly(typeof(WinDiffCaller));
				return(new Bitmap(myAssembly.GetManifestResourceStream("WinDiffer.Resources.Large.bmp")));
			}
		}
		
		public Bitmap SmallBitmap
		{
			get
			{ 
				Assembly myAssembly = Assembly.GetAssembly(typeof(WinDiffCaller));
				return(new Bitmap(myAssembly.GetManifestResourceStream("WinDiffer.Resources.Small.bmp")));
			}
		}
		
		public void ShutDown(bool bLastTime)
		{
		}

		#endregion
	}
}
