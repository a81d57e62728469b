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
	public class AutoComment : IVS6AddInPlugIn
	{
		private const string MSG_TITLE = "AutoCommenter";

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
			Control[] controls = new Control[] { new AutoCommenterOptions() };
			return controls;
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

		public bool InvokeCommand(DSSharedObjects.Application App)
		{
			ITextDocument ps2 = null;
			ITextSelection ps = null;
			try
			{
				ps2 = ((DSSharedObjects.IApplication) App).ActiveDocument as ITextDocument;
				if (ps2 != null)
				{
					ps = ps2.Selection as ITextSelection;
					if ((ps == null) || (ps.Text == ""))
					{
						MessageBox.Show("Not text selected!", "AutoCommenter");
					}
					else
					{
						string sLineCom = RegistryUtils.GetProfileString("AutoCommenter", "LineComment", "//\\t").Replace(@"\t", "\t").Replace(@"\n", Environment.NewLine);
						string sStartCom = RegistryUtils.GetProfileString("AutoCommenter", "StartComment", "/*\\n").Replace(@"\t", "\t").Replace(@"\n", Environment.NewLine);
						string sEndCom = RegistryUtils.GetProfileString("AutoCommenter", "EndComment", "*/\\n").Replace(@"\t", "\t").Replace(@"\n", Environment.NewLine);
						bool boBlock = RegistryUtils.GetProfileInt("AutoCommenter", "BlockComment", 0) == 1;
						int iBot = ps.BottomLine;
						int iTop = ps.TopLine;
						if (boBlock)
						{
							if (ps.Text.StartsWith(sStartCom, StringComparison.Ordinal))
							{
								ps.GoToLine(iBot, DsMovementOptions.dsMove);
								ps.Delete(sEndCom.Length - GetNewLineCount(sEndCom));
								ps.GoToLine(iTop, DsMovementOptions.dsMove);
								ps.Delete(sStartCom.Length - GetNewLineCount(sStartCom));
								ps.GoToLine(iTop, DsMovementOptions.dsMove);
								ps.LineDown(DsMovementOptions.dsExtend, ((iBot - iTop) + 1) - GetLineCount(sStartCom) - GetLineCount(sEndCom));
							}
							else
							{
								ps.GoToLine(iBot + 1, DsMovementOptions.dsMove);
								ps.Text = sEndCom;
								ps.GoToLine(iTop, DsMovementOptions.dsMove);
								ps.Text = sStartCom;
								ps.GoToLine(iTop, DsMovementOptions.dsMove);
								ps.LineDown(DsMovementOptions.dsExtend, ((iBot - iTop) + 1) + GetLineCount(sStartCom) + GetLineCount(sEndCom));
							}
						}
						else
						{
							if (ps.Text.StartsWith(sLineCom, StringComparison.Ordinal))
							{
								for (int iLine = iTop; iLine <= iBot; iLine++)
								{
									// only the lines that start with the comment
									ps.GoToLine(iLine, DsMovementOptions.dsMove);
									ps.LineDown(DsMovementOptions.dsExtend, 1);
									if (!ps.Text.StartsWith(sLineCom, StringComparison.Ordinal))
										continue;
									ps.GoToLine(iLine, DsMovementOptions.dsMove);
									ps.Delete(sLineCom.Length);
								}
							}
							else
							{
								for (int iLine = iTop; iLine <= iBot; iLine++)
								{
									ps.GoToLine(iLine, DsMovementOptions.dsMove);
									ps.Text = sLineCom;
								}
							}
							ps.GoToLine(iTop, DsMovementOptions.dsMove);
							ps.LineDown(DsMovementOptions.dsExtend, (iBot - iTop) + 1);
						}
						return true;
					}
				}
				else
				{
					MessageBox.Show("No active document!", "AutoCommenter");
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "AutoCommenter");
			}
			finally
			{
				if (ps != null)
				{
					Marshal.ReleaseComObject(ps);
				}
				if (ps2 != null)
				{
					Marshal.ReleaseComObject(ps2);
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
