/*
 * Runs the RegexSearch command through a DevStudioHost, filling in its find form from a callback
 * that runs when the form is shown, and then checks the exact lines written to the host's output
 * or to a new document. Each test first builds its input: temporary files, opened documents or the
 * expression archive. Tests that search more than once take the output length before each later
 * run, so only the lines of that run are compared. Failures are expected as message-box texts,
 * which an answer callback captures.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class RegexSearchTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test has its own host, documents and
		/// output.
		/// </summary>
		private readonly DevStudioHost m_Host = new DevStudioHost();

		/// <summary>
		/// These two texts must equal items of cLocation exactly, because Find selects the item by
		/// FindStringExact.
		/// </summary>
		private const string CURRENT = "Current document";
		private const string FOLDER = "Files in folder";

		/// <summary>
		/// answers FindForm as the user fills it in, then Find
		/// </summary>
		private static Action<Form> Find(string sExp, string sLocation, string sExt = "", string sFolder = "",
			bool bSub = false, bool bNewDoc = false, bool bCase = false, bool bMulti = false)
		{
			// Every field is set, so a value left in the form from an earlier run is overwritten
			// by the argument or its default.
			return frm =>
			{
				DevStudioHost.Find<TextBox>(frm, "tExp").Text = sExp;
				DevStudioHost.Find<ComboBox>(frm, "cExt").Text = sExt;
				ComboBox cLocation = DevStudioHost.Find<ComboBox>(frm, "cLocation");
				// FindStringExact gives -1 for an unknown text, and setting SelectedIndex to -1
				// leaves no location selected.
				cLocation.SelectedIndex = cLocation.FindStringExact(sLocation);
				DevStudioHost.Find<TextBox>(frm, "tFolder").Text = sFolder;
				DevStudioHost.Find<CheckBox>(frm, "cbSubFolder").Checked = bSub;
				DevStudioHost.Find<CheckBox>(frm, "cbUseNewDoc").Checked = bNewDoc;
				DevStudioHost.Find<CheckBox>(frm, "cbCase").Checked = bCase;
				DevStudioHost.Find<CheckBox>(frm, "cbMultiLine").Checked = bMulti;
				DevStudioHost.Click(frm, "bFind");
			};
		}

		/// <summary>
		/// the output lines written since nFrom, without the empty ones
		/// </summary>
		private string[] Output(int nFrom = 0)
		{
			// For example, if five lines were written before a run, Output(5) returns only that
			// run's lines; blank lines are dropped so the expectations do not depend on spacing.
			return m_Host.App.Output.Skip(nFrom).Where(s => s.Trim().Length > 0).ToArray();
		}

		private static T Field<T>(Form frm, string sField)
		{
			// Reads a private instance field by reflection; a wrong name makes GetField return
			// null and the call throws.
			return (T)frm.GetType().GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
		}

		[Fact]
		public void FolderIsSearchedThroughTheFilterAndSubfoldersOnlyWhenAsked()
		{
			string sDir = Path.Combine(Path.GetTempPath(), "nmai-tests", "rx");
			Directory.CreateDirectory(Path.Combine(sDir, "sub"));
			File.WriteAllText(Path.Combine(sDir, "a.cpp"), "// TODO one\nint a;\nint b; // TODOS\n// TODO two\n");
			File.WriteAllText(Path.Combine(sDir, "b.txt"), "TODO\n");
			File.WriteAllText(Path.Combine(sDir, "sub", "c.cpp"), "\n\tTODO();\n");

			m_Host.Run("RegexSearch", frm =>
			{
				DevStudioHost.Find<TextBox>(frm, "tExp").Text = "TODO";
				// The "Anchors" item ending in \b appends that anchor to the expression, as the
				// next assertion checks.
				Field<ContextMenu>(frm, "cmExp").MenuItems.Cast<MenuItem>().First(mi => mi.Text == "Anchors")
					.MenuItems.Cast<MenuItem>().First(mi => mi.Text.EndsWith(@"\b")).PerformClick();
				Assert.Equal(@"TODO\b", DevStudioHost.Find<TextBox>(frm, "tExp").Text);
				Find(@"TODO\b", FOLDER, "*.cpp", sDir)(frm);
			});
			string sA = Path.Combine(sDir, "a.cpp");
			// Each match is written as path(line):matched text, followed by the count.
			Assert.Equal(new string[] { "Searching for »TODO\\b« in FilesInFolder " + sDir + "...",
				sA + "(1):TODO", sA + "(4):TODO", "2 Matches found." }, Output());

			int nOut = m_Host.App.Output.Length;
			m_Host.Run("RegexSearch", Find(@"TODO\b", FOLDER, "*.cpp", sDir, bSub: true));
			Assert.Equal(new string[] { "Searching for »TODO\\b« in FilesInFolder " + sDir + " and subfolders...",
				sA + "(1):TODO", sA + "(4):TODO", Path.Combine(sDir, "sub", "c.cpp") + "(2):TODO", "3 Matches found." }, Output(nOut));
		}

		[Fact]
		public void CurrentDocumentMatchesAreWrittenToANewDocument()
		{
			var doc = m_Host.Open("rx.cpp", "int a;\n// TODO: b\nint c; // TODO\n");
			m_Host.Run("RegexSearch", Find("todo", CURRENT, bNewDoc: true));

			var docs = m_Host.App.DocumentList.List;
			// The second document holds the results, and the output window gets nothing.
			Assert.Equal(2, docs.Length);
			Assert.Equal("Searching for »todo« in CurrentDocument...\n" + doc.FullName + "(2):TODO\n" + doc.FullName + "(3):TODO\n2 Matches found.\n",
				docs[1].Text);
			Assert.Empty(Output());
		}

		[Fact]
		public void AllOpenDocumentsAreSearchedButNotTheNewOutputDocument()
		{
			var h = m_Host.Open("main.h", "void* Alloc(int n);\n");
			var cpp = m_Host.Open("main.cpp", "#include \"main.h\"\nvoid* Alloc(int n)\n{\n\treturn new char[n]; // Alloc\n}\n");
			// The count of three shows that the output document, which itself contains "Alloc",
			// was not searched.
			m_Host.Run("RegexSearch", Find("Alloc", "All open documents", bNewDoc: true, bCase: true));

			Assert.Equal("Searching for »Alloc« in OpenDocuments...\n" + h.FullName + "(1):Alloc\n" + cpp.FullName + "(2):Alloc\n" + cpp.FullName + "(4):Alloc\n3 Matches found.\n",
				m_Host.App.DocumentList.List[2].Text);
		}

		[Fact]
		public void MatchCaseAndMultilineOptionsReachTheExpression()
		{
			var doc = m_Host.Open("rx.txt", "Abc\nabc\nabcd\n");
			string sFile = doc.FullName;

			m_Host.Run("RegexSearch", Find("^abc$", CURRENT, bMulti: true));
			Assert.Equal(new string[] { sFile + "(1):Abc", sFile + "(2):abc", "2 Matches found." }, Output().Skip(1));

			int nOut = m_Host.App.Output.Length;
			m_Host.Run("RegexSearch", Find("^abc$", CURRENT, bCase: true, bMulti: true));
			Assert.Equal(new string[] { sFile + "(2):abc", "1 Matches found." }, Output(nOut).Skip(1));

			nOut = m_Host.App.Output.Length;
			// Without multiline, ^ and $ hold only at the ends of the whole text, so nothing
			// matches.
			m_Host.Run("RegexSearch", Find("^abc$", CURRENT));
			Assert.Equal(new string[] { "No matches found!" }, Output(nOut).Skip(1));
		}

		[Fact]
		public void InsertNumbersTheArchiveEntriesAndPutsThoseAfterNineUnderMoreExpressions()
		{
			string sArchive = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GalneVio", "RegexSearcher", "exparchive.xml");
			// Any archive that exists is kept as bytes and written back in the finally block; if
			// none existed, the file this run writes is deleted.
			byte[] saved = File.Exists(sArchive) ? File.ReadAllBytes(sArchive) : null;
			if (saved != null)
				File.Delete(sArchive);	// the three entries of the resource
			try
			{
				m_Host.Run("RegexSearch", frm =>
				{
					TextBox tExp = DevStudioHost.Find<TextBox>(frm, "tExp");
					// Inserts x4 to x10, seven entries after the three from the resource, so they
					// are named Expression00004 to Expression00010.
					for (int i = 4; i <= 10; i++)
					{
						tExp.Text = "x" + i;
						Field<MenuItem>(frm, "miInsert").PerformClick();
					}
					Menu.MenuItemCollection items = Field<ContextMenu>(frm, "cmArchiv").MenuItems;
					// Three items come before the numbered entries, then entries 1 to 9, then
					// "More expressions", which holds entry 10.
					Assert.Equal(3 + 9 + 1, items.Count);
					Assert.Equal("Expression00009", items[11].Text);
					Assert.Equal("More expressions", items[12].Text);
					Assert.Equal("Expression00010", items[12].MenuItems[0].Text);

					tExp.Text = "";
					// Item index 3 + (n - 1) holds entry n, so index 8 is Expression00006, which
					// holds "x6".
					items[8].PerformClick();
					Assert.Equal("x6", tExp.Text);
					DevStudioHost.Click(frm, "bCancel");
				});
				// The inserted entries are in the file even though the form was left with Cancel.
				Assert.Contains("<Name>Expression00010</Name>", File.ReadAllText(sArchive));
			}
			finally
			{
				if (saved != null)
					File.WriteAllBytes(sArchive, saved);
				else
					File.Delete(sArchive);
			}
		}

		[Fact]
		public void AFailedSearchIsReported()
		{
			// This folder is never created, and the reported message must name it.
			string sDir = Path.Combine(Path.GetTempPath(), "nmai-tests", "rx-missing");
			string sMessage = null;
			m_Host.Run("RegexSearch", Find("TODO", FOLDER, "*.cpp", sDir), DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Contains("rx-missing", sMessage);
		}

		[Fact]
		public void CancelAnsweredYesAfterTheSearchEndedKeepsItsResult()
		{
			// 2000 lines of "a" give the search 2000 matches to produce.
			m_Host.Open("rx-long.txt", string.Concat(Enumerable.Repeat("a\n", 2000)));
			Form pf = null;
			IAsyncResult click = null;
			// The second callback posts a Cancel click to the progress form pf. The message-box
			// answer waits until the search in m_ar has completed, then answers Yes, and the full
			// result must still be written.
			m_Host.Run("RegexSearch", Find("a", CURRENT, bNewDoc: true), frm => click = (pf = frm).BeginInvoke((MethodInvoker)(() => DevStudioHost.Click(frm, "bCancel"))),
				DevStudioHost.MessageBox(s =>
				{
					// m_ar being null or completed ends the wait.
					for (IAsyncResult ar; (ar = Field<IAsyncResult>(pf, "m_ar")) != null && !ar.IsCompleted; )
						System.Threading.Thread.Sleep(10);
					System.Threading.Thread.Sleep(300);	// and its callback has run
				}, DialogResult.Yes));
			pf.EndInvoke(click);	// the click's exception
			Assert.EndsWith(":a\n2000 Matches found.\n", m_Host.App.DocumentList.List[1].Text);
		}

		[Fact]
		public void InvalidExpressionIsReportedAndNothingSearched()
		{
			string sExpected = null;
			// The runtime's own message for the same bad pattern is the expected text, so the test
			// follows the framework's wording.
			try { new Regex("a(b"); }
			catch (ArgumentException ex) { sExpected = ex.Message; }

			m_Host.Open("rx.txt", "a(b\n");
			string sMessage = null;
			m_Host.Run("RegexSearch", Find("a(b", CURRENT), DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal(sExpected, sMessage);
			// Nothing was written, which shows no search ran.
			Assert.Empty(Output());
		}
	}
}
