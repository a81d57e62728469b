/*
 * Runs SelectFont on the comment line of a three-line document and answers the font dialog by
 * picking face, style and size in its list boxes. OK must replace the selected line with a LOGFONT
 * constant built from the choice, and Cancel must leave the text unchanged.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class GetFontTests
	{
		private const string CODE = "int a;\n// font\nint b;\n";

		private readonly DevStudioHost m_Host = new DevStudioHost();

		/// <summary>
		/// picks the item in whichever of the font dialog's lists holds it, then OK or Cancel
		/// </summary>
		private static Action<Form> Answer(string sButton, params string[] items)
		{
			return delegate (Form frm)
			{
				// Each item is tried against every list box, so the order of items does not
				// matter.
				foreach (Control c in frm.Controls)
				{
					ListBox lb = c as ListBox;
					foreach (string sItem in items)
					{
						if (lb != null && lb.Items.IndexOf(sItem) >= 0)
							lb.SelectedIndex = lb.Items.IndexOf(sItem);
					}
				}
				// Buttons are found by caption, not by control name.
				foreach (Control c in frm.Controls)
				{
					if (c is Button && c.Text == sButton)
						((Button)c).PerformClick();
				}
			};
		}

		[Fact]
		public void ChosenFontReplacesTheSelectionWithItsLogfontConstant()
		{
			var doc = m_Host.Open("font.cpp", CODE, 2, 2);
			m_Host.Run("SelectFont", Answer("OK", "DejaVu Sans Mono", "Bold", "12"));
			// The expected text shows 12 points giving a height of -16 and Bold a weight of 700.
			// The spaces of the face name become underscores in the constant's name.
			Assert.Equal("int a;\nconst LOGFONT lfDejaVu_Sans_Mono12 = \n{\n" +
				"\t-16,\t\t\t// Height\n\t0,\t\t\t// Width\n\t0,\t\t\t// Escapement\n\t0,\t\t\t// Orientation\n" +
				"\t700,\t\t\t// Weight\n\t0,\t\t\t// Italic\n\t0,\t\t\t// Underline\n\t0,\t\t\t// Strikeout\n" +
				"\t1,\t\t\t// Charset\n\t0,\t\t\t// Outprecision\n\t0,\t\t\t// Clipprecision\n\t0,\t\t\t// Quality\n" +
				"\t0x00,\t\t\t// Pitch and family\n\t\"DejaVu Sans Mono\"\t\t\t// Facename\n};\nint b;\n", doc.Text);
		}

		[Fact]
		public void CancelLeavesTheText()
		{
			var doc = m_Host.Open("font.cpp", CODE, 2, 2);
			m_Host.Run("SelectFont", Answer("Cancel"));
			Assert.Equal(CODE, doc.Text);
		}
	}
}
