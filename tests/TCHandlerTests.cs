/*
 * Runs ApplyTryCatchHandler on selections in opened documents and checks the resulting text. The
 * selected lines are put in the template at <%BODY%>, every line gets the indent of the selection,
 * and the body gets one more tab. The constructor writes an empty saved template before each test,
 * and the first test shows that the default template is then used. The options page can store
 * another template, and its Default button brings the resource back.
 */
using System.Windows.Forms;
using TCHandler;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class TCHandlerTests
	{
		private const string CODE = "void f()\n{\n\tint a = 1;\n\tg(a);\n}\n";
		private const string WRAPPED = "void f()\n{\n\ttry\n\t{\n\t\tint a = 1;\n\t\tg(a);\n\t}\n\tcatch (CException* e)\n\t{\n\t\te->ReportError();\n\t\te->Delete();\n\t}\n}\n";

		private readonly DevStudioHost m_Host = new DevStudioHost();

		public TCHandlerTests()
		{
			// Runs before each test, so a template saved by an earlier test does not carry over.
			RegistryUtils.WriteProfileString(TCHandler.TCHandler.REG_ROOT, TCHandler.TCHandler.REG_EXCEPTION, "");
		}

		[Fact]
		public void SelectedLinesAreWrappedInTheTemplateWithTheirIndent()
		{
			var doc = m_Host.Open("tc.cpp", CODE, 3, 4);
			m_Host.Run("ApplyTryCatchHandler");
			Assert.Equal(WRAPPED, doc.Text);
		}

		[Fact]
		public void NothingSelectedSaysSoAndLeavesTheText()
		{
			var doc = m_Host.Open("tc.cpp", CODE);
			string sMessage = null;
			m_Host.Run("ApplyTryCatchHandler", DevStudioHost.MessageBox(s => sMessage = s));
			// The message text is compared as it stands.
			Assert.Equal("Not text selected!", sMessage);
			Assert.Equal(CODE, doc.Text);
		}

		[Fact]
		public void TemplateSavedInTheOptionsIsUsedAndDefaultBringsBackTheResource()
		{
			m_Host.Open("tc.cpp", CODE, 3, 4);
			m_Host.Run("ApplyTryCatchHandler");	// keeps the default template
			m_Host.Run("NetMultiAddInOptions", frm =>
			{
				TCHOptions page = DevStudioHost.Find<TCHOptions>(frm);
				Assert.Contains("catch (CException* e)", page.Text);
				page.Modified = true;	// as typed by the user
				page.SelectAll();
				page.SelectedText = "__try\n{\n<%BODY%>\n}\n__finally\n{\n}";
				DevStudioHost.Click(frm, "bOK");
			});
			var doc = m_Host.Open("tc.cpp", CODE, 3, 3);
			m_Host.Run("ApplyTryCatchHandler");
			Assert.Equal("void f()\n{\n\t__try\n\t{\n\t\tint a = 1;\n\t}\n\t__finally\n\t{\n\t}\n\tg(a);\n}\n", doc.Text);

			m_Host.Run("NetMultiAddInOptions", frm =>
			{
				DevStudioHost.Find<TabControl>(frm).SelectedTab = (TabPage)DevStudioHost.Find<TCHOptions>(frm).Parent;	// Default acts on the shown page
				DevStudioHost.Click(frm, "bDefault");
				// Apply stores the default before Cancel closes the form, so Cancel does not undo
				// it.
				DevStudioHost.Click(frm, "bApply");
				DevStudioHost.Click(frm, "bCancel");
			});
			doc = m_Host.Open("tc.cpp", CODE, 3, 4);
			m_Host.Run("ApplyTryCatchHandler");
			Assert.Equal(WRAPPED, doc.Text);
		}
	}
}
