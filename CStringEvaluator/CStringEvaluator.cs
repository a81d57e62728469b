/*
 * An editor add-in command reads the variable name selected in the active text document and
 * collects its string content. It does this by asking the debugger, while the process is in break
 * state, to evaluate that variable's m_pchData buffer at growing offsets. ParseString cuts each
 * debugger reply down to its quoted text. The pieces are joined until a reply yields nothing, and
 * the result is shown in ShowInfo's dialog. The properties supply the command's name, its
 * description text, the glyph button index and the embedded bitmaps.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;

using System.Text.RegularExpressions;

using System.Windows.Forms;

using VS6AddIn;
using VS6AddInUtils;

using DSSharedObjects;
using DSDebugger;

namespace CStringEvaluator
{
	public class CStringEvaluator : IVS6AddInPlugIn
	{
		public CStringEvaluator()
		{
		}

		public  Control[] GetConfigObjects()
		{
			return null;
		}

		public  int ButtonType
		{
			get
			{
				return (int)DsButtonType.dsGlyph;
			}
		}

		public  int ButtonNr
		{
			get
			{
				return 16;
			}
		}

		public  string CommandName
		{
			get
			{
				return "CStringEval";
			}
		}

		public  string CommandDefs
		{
			get
			{
				return "CStringEval\nCString Evaluator\nEvaluates the contents of a CString.\nEvaluate CString Value";
			}
		}

		// plugin is executed here
		public  bool InvokeCommand(DSSharedObjects.Application App)
		{
			DSTextEditor.ITextDocument		objTextDoc		= null;
			DSTextEditor.ITextSelection		objTextSelection= null;
			DSDebugger.IDebugger			objDebugger		= null;

			try
			{
				objTextDoc = App.ActiveDocument as DSTextEditor.ITextDocument;
				if(objTextDoc == null)
					MessageBox.Show("No active document!", CommandName);
				else
				{
					objTextSelection = objTextDoc.Selection as DSTextEditor.ITextSelection;

					// An empty selection leaves no variable name to build the debugger expression
					// from.
					if(objTextSelection == null || objTextSelection.Text == "")
						MessageBox.Show("No variable selected!", CommandName);
					else
					{
						objDebugger = App.Debugger as DSDebugger.IDebugger;
						// Evaluate is only called while the process is in dsBreak state.
						if(objDebugger == null || objDebugger.ProcessState != DsExecutionState.dsBreak)
							MessageBox.Show("Debugger not in break mode!", CommandName);
						else
						{
							string	sText = "";
							// Each Evaluate reply yields one chunk, and i moves forward by that
							// chunk's length: a first chunk of 40 characters makes the next
							// expression "x.m_pchData+40". The loop ends when a reply doesn't
							// match ParseString's pattern or its quotes are empty.
							string	sHelp = ParseString(objDebugger.Evaluate(objTextSelection.Text+".m_pchData"));
							int		i = 0;
							while(sHelp != "")
							{
								sText += sHelp;
								i += sHelp.Length;
								sHelp = ParseString(objDebugger.Evaluate(objTextSelection.Text+".m_pchData+"+i.ToString()));
							}
							sText += sHelp;
							ShowInfo.ShowInfoWindow(sText, "CString evaluator", "Content of '"+objTextSelection.Text+"'");
						}
					}
				}
				// The method also returns true after reporting a missing document, selection or
				// break state; only an exception gives false.
				return true;
			}
			catch(System.Exception e)
			{
				MessageBox.Show(e.Message, CommandName);
				return false;
			}
			finally
			{
				// Each COM reference taken here is released, including the App reference passed
				// in.
				if(objDebugger != null)			Marshal.ReleaseComObject(objDebugger);
				if(objTextSelection != null)	Marshal.ReleaseComObject(objTextSelection);
				if(objTextDoc != null)			Marshal.ReleaseComObject(objTextDoc);
				if(App != null)					Marshal.ReleaseComObject(App);
			}
		}

		public Bitmap LargeBitmap
		{
			get
			{
				// Every get builds a new Bitmap from the embedded resource stream.
				return(new Bitmap(Assembly.GetAssembly(typeof(CStringEvaluator)).GetManifestResourceStream("CStringEvaluator.Resources.Large.bmp")));
			}
		}

		public Bitmap SmallBitmap
		{
			get
			{
				return(new Bitmap(Assembly.GetAssembly(typeof(CStringEvaluator)).GetManifestResourceStream("CStringEvaluator.Resources.Small.bmp")));
			}
		}

		//called when Plugin is unloaded and no relevant data needs to be saved
		public  void ShutDown(Boolean bLastTime)
		{
		}
		
		private static string ParseString(string sText)
		{
			// The reply must start with a 0x hex address, then whitespace, then a quote; the
			// greedy Singleline capture takes everything up to the last quote, so the reply
			// 0x00431a20 "abc" gives abc.
			Match	objMatch = Regex.Match(sText, "\\s*^0x[0-9a-fA-F]+\\s+\\x22(?'data'.*)\\x22", RegexOptions.Singleline);
			if(objMatch.Success)
				return(objMatch.Result("${data}"));
			// A non-matching reply returns "", which ends the read loop in InvokeCommand.
			return("");
		}
	}
}
