/*
 * Drives the AutoComment command through DevStudioHost on a small C function. It comments selected
 * lines on and off with line comments, then with a block comment set in the options page, and
 * checks the message shown when nothing is selected. xUnit builds a new instance, and so a new
 * host, for each test. The constructor writes the comment strings to the profile every time with
 * block comments off, so a block setting saved by one test does not reach the next.
 */
using System.Windows.Forms;
using AutoComment;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class AutoCommentTests
	{
		private const string CODE = "void f()\n{\n\tint a = 1;\n\tg(a);\n}\n";

		private readonly DevStudioHost m_Host = new DevStudioHost();

		public AutoCommentTests()
		{
			// The strings are verbatim, so they hold a backslash and a letter. The expected texts
			// show the plug-in turns these into a tab or newline: "//\t" puts "//" and a tab
			// before each commented line.
			RegistryUtils.WriteProfileString(AutoComment.AutoComment.REG_ROOT, AutoComment.AutoComment.REG_LINECOMMENT, @"//\t");
			RegistryUtils.WriteProfileString(AutoComment.AutoComment.REG_ROOT, AutoComment.AutoComment.REG_STARTCOMMENT, @"/*\n");
			RegistryUtils.WriteProfileString(AutoComment.AutoComment.REG_ROOT, AutoComment.AutoComment.REG_ENDCOMMENT, @"*/\n");
			RegistryUtils.WriteProfileInt(AutoComment.AutoComment.REG_ROOT, AutoComment.AutoComment.REG_USEBLOCKCOMMENT, 0);
		}

		[Fact]
		public void LineCommentOnAndOffKeepsTheLinesSelectedAndGivesBackTheText()
		{
			var doc = m_Host.Open("ac.cpp", CODE, 3, 4);
			m_Host.Run("AutoComment");
			Assert.Equal("void f()\n{\n//\t\tint a = 1;\n//\t\tg(a);\n}\n", doc.Text);
			// After commenting, the selection still spans both whole lines, each now starting with
			// "//" and a tab.
			Assert.Equal("//\t\tint a = 1;\n//\t\tg(a);\n", doc.Text.Substring(doc.Sel.Start, doc.Sel.End - doc.Sel.Start));
			m_Host.Run("AutoComment");
			Assert.Equal(CODE, doc.Text);

			// Here only the first selected line carries the prefix. Running the command strips
			// "//" and its tab from it, leaving "int a = 1;", and the second line is kept as it
			// was.
			doc = m_Host.Open("ac.cpp", "//\tint a = 1;\n\tg(a);\n", 1, 2);	// only the first line commented
			m_Host.Run("AutoComment");
			Assert.Equal("int a = 1;\n\tg(a);\n", doc.Text);
		}

		[Fact]
		public void BlockCommentAndStringsSavedInThePageAreUsedOnAndOff()
		{
			m_Host.Run("NetMultiAddInOptions", frm =>
			{
				AutoCommenterOptions page = DevStudioHost.Find<AutoCommenterOptions>(frm);
				DevStudioHost.Find<CheckBox>(page, "cbBlock").Checked = true;
				// With the block checkbox set, OK saves these strings, and the command then wraps
				// the selected lines between them instead of prefixing each.
				DevStudioHost.Find<TextBox>(page, "tStart").Text = @"#if 0\n";
				DevStudioHost.Find<TextBox>(page, "tEnd").Text = @"#endif\n";
				DevStudioHost.Click(frm, "bOK");
			});
			var doc = m_Host.Open("ac.cpp", CODE, 3, 4);
			m_Host.Run("AutoComment");
			Assert.Equal("void f()\n{\n#if 0\n\tint a = 1;\n\tg(a);\n#endif\n}\n", doc.Text);
			m_Host.Run("AutoComment");
			Assert.Equal(CODE, doc.Text);
			// Removing the block brings the selection back onto the two body lines.
			Assert.Equal("\tint a = 1;\n\tg(a);\n", doc.Text.Substring(doc.Sel.Start, doc.Sel.End - doc.Sel.Start));
		}

		[Fact]
		public void NothingSelectedSaysSoAndLeavesTheText()
		{
			var doc = m_Host.Open("ac.cpp", CODE);
			string sMessage = null;
			// Open without line numbers leaves the selection empty at 0,0. The message box is
			// answered with Cancel.
			m_Host.Run("AutoComment", DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal("Not text selected!", sMessage);
			Assert.Equal(CODE, doc.Text);
		}
	}
}
