/*
 * Toggles comments on the selected lines of the active editor document. InvokeCommand reads the
 * comment strings and the block flag saved by AutoCommenterOptions and expands their \t and \n
 * escapes. It then either wraps the lines in start and end strings or adds or strips a line
 * comment on each line. Whether it comments or uncomments depends on whether the selected text
 * already begins with the start or line string, and the affected lines are reselected afterwards.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DSSharedObjects;
using DSTextEditor;
using VS6AddIn;
using VS6AddInUtils;

namespace AutoComment
{
	/// <summary>
	/// Gives the host the command name, images and options page, and runs the toggle when invoked.
	/// </summary>
	public class AutoComment : IVS6AddInPlugIn
	{
		private const string MSG_TITLE = "AutoCommenter";

		/// <summary>
		/// Registry section and value names, shared with AutoCommenterOptions so both use the same
		/// settings.
		/// </summary>
		public const string REG_ROOT = "AutoCommenter";

		public const string REG_LINECOMMENT = "LineComment";

		public const string REG_STARTCOMMENT = "StartComment";

		public const string REG_ENDCOMMENT = "EndComment";

		public const string REG_USEBLOCKCOMMENT = "BlockComment";

		public AutoComment()
		{
		}

		public Control[] GetConfigObjects()
		{
			return new Control[] { new AutoCommenterOptions() };
		}

		public int ButtonNr
		{
			get
			{
				return 25;
			}
		}

		public int ButtonType
		{
			get
			{
				return (int)DsButtonType.dsGlyph;
			}
		}

		public string CommandDefs
		{
			get
			{
				return "AutoComment\nAutocommenter.\nComment/Uncomment Selection.\nAutocommenter";
			}
		}

		public string CommandName
		{
			get
			{
				return "AutoComment";
			}
		}

		private static int GetNewLineCount(string sText)
		{
			int iCount = 0;
			if (Environment.NewLine.Length > 1)
			{
				for (int iPos = sText.IndexOf(Environment.NewLine); iPos >= 0; iPos = sText.IndexOf(Environment.NewLine, iPos + Environment.NewLine.Length))
				{
					iCount++;
				}
			}
			return iCount * (Environment.NewLine.Length - 1);
		}

		/// <summary>
		/// the lines a comment string adds (GetNewLineCount gives 0 where Environment.NewLine is "\n")
		/// </summary>
		private static int GetLineCount(string sText)
		{
			return sText.Split('\n').Length - 1;
		}

		/// <summary>
		/// Returns true only after a toggle ran; a missing document, an empty selection or any
		/// exception shows a message box and returns false.
		/// </summary>
		public bool InvokeCommand(DSSharedObjects.Application App)
		{
			ITextDocument doc = null;
			ITextSelection docSel = null;
			try
			{
				doc = App.ActiveDocument as ITextDocument;
				if (doc != null)
				{
					docSel = doc.Selection as ITextSelection;
					if ((docSel == null) || (docSel.Text == ""))
					{
						MessageBox.Show("Not text selected!", MSG_TITLE);
					}
					else
					{
						// Stored values keep \t and \n as two-character escapes as typed on the
						// options page; \n becomes Environment.NewLine here.
						string sLineCom = RegistryUtils.GetProfileString(REG_ROOT, REG_LINECOMMENT, "//\\t").Replace(@"\t", "\t").Replace(@"\n", Environment.NewLine);
						string sStartCom = RegistryUtils.GetProfileString(REG_ROOT, REG_STARTCOMMENT, "/*\\n").Replace(@"\t", "\t").Replace(@"\n", Environment.NewLine);
						string sEndCom = RegistryUtils.GetProfileString(REG_ROOT, REG_ENDCOMMENT, "*/\\n").Replace(@"\t", "\t").Replace(@"\n", Environment.NewLine);
						bool boBlock = RegistryUtils.GetProfileInt(REG_ROOT, REG_USEBLOCKCOMMENT, 0) == 1;
						int iBot = docSel.BottomLine;
						int iTop = docSel.TopLine;
						if (boBlock)
						{
							// Only the start of the selection is tested; if it holds the start
							// string, the whole selection is unwrapped as one block.
							if (docSel.Text.StartsWith(sStartCom, StringComparison.Ordinal))
							{
								// The end string is removed first so that deleting the start
								// string, which may span lines, cannot shift iBot.
								docSel.GoToLine(iBot, DsMovementOptions.dsMove);
								docSel.Delete(sEndCom.Length - GetNewLineCount(sEndCom));
								docSel.GoToLine(iTop, DsMovementOptions.dsMove);
								docSel.Delete(sStartCom.Length - GetNewLineCount(sStartCom));
								docSel.GoToLine(iTop, DsMovementOptions.dsMove);
								// Reselects what remains: with iTop 10, iBot 14 and one-line start
								// and end strings, 5 - 1 - 1 = 3 lines.
								docSel.LineDown(DsMovementOptions.dsExtend, ((iBot - iTop) + 1) - GetLineCount(sStartCom) - GetLineCount(sEndCom));
							}
							else
							{
								// The end string goes in below the selection before the start
								// string goes in above, so iBot + 1 is still the line after the
								// selection.
								docSel.GoToLine(iBot + 1, DsMovementOptions.dsMove);
								docSel.Text = sEndCom;
								docSel.GoToLine(iTop, DsMovementOptions.dsMove);
								docSel.Text = sStartCom;
								docSel.GoToLine(iTop, DsMovementOptions.dsMove);
								// Same example: 5 + 1 + 1 = 7 lines, now including the inserted
								// strings.
								docSel.LineDown(DsMovementOptions.dsExtend, ((iBot - iTop) + 1) + GetLineCount(sStartCom) + GetLineCount(sEndCom));
							}
						}
						else
						{
							// Commenting or uncommenting is chosen from the first selected line
							// alone.
							if (docSel.Text.StartsWith(sLineCom, StringComparison.Ordinal))
							{
								for (int iLine = iTop; iLine <= iBot; iLine++)
								{
									// only the lines that start with the comment
									docSel.GoToLine(iLine, DsMovementOptions.dsMove);
									// Extends over one line so the check below sees only this
									// line's text.
									docSel.LineDown(DsMovementOptions.dsExtend, 1);
									if (!docSel.Text.StartsWith(sLineCom, StringComparison.Ordinal))
										continue;
									docSel.GoToLine(iLine, DsMovementOptions.dsMove);
									docSel.Delete(sLineCom.Length);
								}
							}
							else
							{
								for (int iLine = iTop; iLine <= iBot; iLine++)
								{
									docSel.GoToLine(iLine, DsMovementOptions.dsMove);
									docSel.Text = sLineCom;
								}
							}
							// Line counts do not change in this mode, so the original span is
							// reselected.
							docSel.GoToLine(iTop, DsMovementOptions.dsMove);
							docSel.LineDown(DsMovementOptions.dsExtend, (iBot - iTop) + 1);
						}
						return true;
					}
				}
				else
				{
					MessageBox.Show("No active document!", MSG_TITLE);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, MSG_TITLE);
			}
			finally
			{
				// Releases the runtime callable wrappers on every path, including the App passed
				// in by the caller.
				if (docSel != null)
				{
					Marshal.ReleaseComObject(docSel);
				}
				if (doc != null)
				{
					Marshal.ReleaseComObject(doc);
				}
				if (App != null)
				{
					Marshal.ReleaseComObject(App);
				}
			}
			return false;
		}

		public Bitmap LargeBitmap
		{
			get
			{
				return new Bitmap(Assembly.GetAssembly(typeof(AutoComment)).GetManifestResourceStream("AutoComment.Resources.Large.bmp"));
			}
		}

		public Bitmap SmallBitmap
		{
			get
			{
				return new Bitmap(Assembly.GetAssembly(typeof(AutoComment)).GetManifestResourceStream("AutoComment.Resources.Small.bmp"));
			}
		}

		public void ShutDown(bool bLastTime)
		{
		}
	}
}
