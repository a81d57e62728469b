/*
 * Checks the text and control helpers of Utils on small literal inputs. Covered are line trimming
 * and indent detection, the Base64 pair, the removal of marked template sections and the
 * radio-button lookup.
 */
using System.Text;
using System.Windows.Forms;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class UtilsTests
	{
		[Fact]
		public void NormalizeDropsEmptyLinesAroundTheText()
		{
			// CRLF becomes LF; empty lines at both ends go, while the empty line between the
			// statements stays.
			Assert.Equal("\tint a;\n\n\tint b;", Utils.Normalize("\r\n\r\n\tint a;\r\n\r\n\tint b;\r\n\r\n"));
		}

		[Fact]
		public void GetPrefixIsTheIndentOfTheFirstLineWithText()
		{
			// The line holding only blanks is skipped, so the indent comes from "\t\tfoo();".
			Assert.Equal("\t\t", Utils.GetPrefix("\n   \n\t\tfoo();\n\tbar();"));
			Assert.Equal("", Utils.GetPrefix("foo();"));
		}

		[Fact]
		public void Base64PairGivesBackTheTextAndKeepsEmpty()
		{
			string s = "try\n{\n\t<%BODY%>\n} // ä";
			// The non-ASCII character must survive the round trip.
			Assert.Equal(s, Utils.Base64ToString(Utils.Base64FromString(s)));
			Assert.Equal("", Utils.Base64FromString(""));
			Assert.Equal("", Utils.Base64ToString(""));
		}

		[Fact]
		public void SetClrSectionKeepsOrCutsEverySection()
		{
			const string sTemplate = "a<%MFC%>b<%/MFC%>c<%MFC%>d<%/MFC%>e";
			StringBuilder sb = new StringBuilder(sTemplate);
			// true keeps the text of each section and drops only the markers, so b and d stay.
			Utils.SetClrSection(sb, true, "<%MFC%>", "<%/MFC%>");
			Assert.Equal("abcde", sb.ToString());

			sb = new StringBuilder(sTemplate);
			Utils.SetClrSection(sb, false, "<%MFC%>", "<%/MFC%>");
			// false drops each section with its markers, so only a, c and e stay.
			Assert.Equal("ace", sb.ToString());
		}

		[Fact]
		public void RadioButtonsAreFoundAndCheckedByTabIndex()
		{
			GroupBox gb = new GroupBox();
			for (int i = 0; i < 3; i++)
				gb.Controls.Add(new RadioButton { TabIndex = i });
			// No button is checked yet, which gives -1.
			Assert.Equal(-1, Utils.GetRadioButton(gb));

			Utils.CheckRadioButtons(gb, 2);
			Assert.Equal(2, Utils.GetRadioButton(gb));
			// Checking by TabIndex 2 leaves the others unchecked.
			Assert.False(((RadioButton)gb.Controls[0]).Checked);
		}
	}
}
