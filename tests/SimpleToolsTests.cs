/*
 * Runs the ShowHeader and ShowDesign commands on documents opened in a DevStudioHost. ShowHeader
 * switches between a source file and its header, and ShowDesign reads the dialog id from the
 * header and types it into the resource symbols view. Its failure cases are seen through the
 * message box and the empty output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class SimpleToolsTests
	{
		private const string HEADER = "class CMyDlg : public CDialog\n{\npublic:\n\tenum { IDD = IDD_MY_DIALOG };\n};\n";
		private const string CODE = "#include \"MyDlg.h\"\n";

		private readonly DevStudioHost m_Host = new DevStudioHost();

		[Fact]
		public void ShowHeaderOpensThePartnerFileAsTheActiveDocument()
		{
			var cpp = m_Host.Open("hdr.cpp", CODE);
			// The header exists only on disk next to the .cpp; ShowHeader must open it and make it
			// active.
			File.WriteAllText(Path.ChangeExtension(cpp.FullName, ".h"), HEADER);
			m_Host.Run("ShowHeader");
			Assert.Equal(Path.ChangeExtension(cpp.FullName, ".h"), m_Host.App.DocumentList.Active.FullName);
			Assert.Equal(HEADER, m_Host.App.DocumentList.Active.Text);
			m_Host.Run("ShowHeader");
			// The second run returns to the very same .cpp document object.
			Assert.Same(cpp, m_Host.App.DocumentList.Active);
		}

		[Fact]
		public void ShowDesignTypesTheDialogIdIntoResourceSymbolsAndViewsItsUse()
		{
			m_Host.Open("MyDlg.h", HEADER);
			m_Host.Open("MyDlg.cpp", CODE);

			// the keys reach the window with the X input focus, as a window manager would give it
			using (Form frm = new Form())
			{
				frm.Show();
				Application.DoEvents();
				// --sync makes the tool wait until the form has the focus, so the keys typed by
				// ShowDesign reach it.
				Process.Start("xdotool", "windowfocus --sync " + frm.Handle).WaitForExit();
				Timer guard = new Timer();	// closes what stays open when the keys never come
				guard.Interval = 10000;
				guard.Tick += delegate
				{
					// OpenForms is copied first because closing a form removes it from the
					// collection being walked.
					foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
					{
						if (f != frm)
							f.Close();
					}
				};
				guard.Start();
				m_Host.Run("ShowDesign");
				guard.Stop();
			}
			// The keys reached the symbols view when this line is in the output.
			Assert.Contains("ResourceSymbols: View Use IDD_MY_DIALOG", m_Host.App.Output);
		}

		[Fact]
		public void ShowDesignSaysWhenThereIsNoTemplateOrNoSourceFile()
		{
			m_Host.Open("NoDlg.h", "class CNoDlg {};\n");
			string sMessage = null;
			m_Host.Run("ShowDesign", DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal("Dialog Template not found!", sMessage);

			// The text holds an id, but the .txt extension is refused first; the message text is
			// compared as it stands.
			m_Host.Open("notes.txt", "IDD = IDD_X\n");
			m_Host.Run("ShowDesign", DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal("Current document ist not a .h or .cpp file!", sMessage);
			// Neither refusal writes output.
			Assert.Empty(m_Host.App.Output);
		}
	}
}
