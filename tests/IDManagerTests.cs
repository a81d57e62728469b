/*
 * Tests the IDManager commands on a resource.h. GetIDArray writes the IDC_ control defines into a
 * new document through a template. SortResourceIDs renumbers the defines by prefix and rewrites
 * the APSTUDIO next values. The tests also cover the options pages that feed both commands, and
 * RHParser called directly. The constructor writes empty tables and a cleared read-initial flag
 * before each test, so one test's saved options do not reach the next. D and Sorted build the
 * expected output.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using IDManager;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class IDManagerTests
	{
		/// <summary>
		/// The IDs are neither sorted nor numbered from the start, and there are no next-command or
		/// next-control values.
		/// </summary>
		private const string HEADER = "//{{NO_DEPENDENCIES}}\n// Used by demo.rc\n//\n#define IDD_MAIN 102\n#define IDR_MAINFRAME 128\n#define IDR_DOC 130\n"
			+ "#define IDC_NAME 1005\n#define IDC_EDIT 1002\n#define ID_FILE_NEW2 32775\n\n#ifdef APSTUDIO_INVOKED\n#define _APS_NEXT_RESOURCE_VALUE 131\n#define _APS_NEXT_SYMED_VALUE 101\n#endif\n";

		private readonly DevStudioHost m_Host = new DevStudioHost();

		public IDManagerTests()
		{
			RegistryUtils.WriteProfileString(RHParser.REG_ROOT, RHParser.REG_PREDEF, "");
			RegistryUtils.WriteProfileString(RHParser.REG_ROOT, RHParser.REG_IDD_NUMBERS, "");
			RegistryUtils.WriteProfileString(RHParser.REG_ROOT, RHParser.REG_IDD_FIXEDNUMBERS, "");
			RegistryUtils.WriteProfileInt(RHParser.REG_ROOT, RHParser.REG_READINITIAL, 0);
		}

		private static string D(string sID, int nVal)
		{
			// Pads the name to 31 characters and adds one more space before the value.
			return "#define " + sID.PadRight(31) + " " + nVal + "\n";
		}

		private static string Sorted(string sDefines, int nRes, int nCmd, int nCtrl)
		{
			return "//{{NO_DEPENDENCIES}}\n// Microsoft Developer Studio generated include file.\n//\n" + sDefines
				+ "// Next default values for new objects\n// \n#ifdef APSTUDIO_INVOKED\n#ifndef APSTUDIO_READONLY_SYMBOLS\n"
				+ D("_APS_NEXT_RESOURCE_VALUE", nRes) + D("_APS_NEXT_COMMAND_VALUE", nCmd) + D("_APS_NEXT_CONTROL_VALUE", nCtrl)
				+ D("_APS_NEXT_SYMED_VALUE", 101) + "#endif\n#endif\n";
		}

		[Fact]
		public void GetIDArrayWritesTheControlIdsIntoANewDocumentAndWantsResourceH()
		{
			// Only the document holds IDC_LIST, not the file on disk. Its presence in the output
			// shows the command reads the document text.
			m_Host.Open("resource.h", HEADER).Text = HEADER + "#define IDC_LIST 1007\n";	// not saved yet
			m_Host.Run("GetIDArray");
			Assert.Equal("Text1", m_Host.App.DocumentList.Active.Name);
			// The defines keep their order in the header (1005, 1002, 1007), and the array ends
			// with a { 0, NULL } entry.
			Assert.Equal("// Resource-IDs of the dialog controls and their names\nstatic const struct { UINT nID; LPCTSTR lpszName; } s_IDArray[] =\n{\n"
				+ "\t{ IDC_NAME, _T(\"IDC_NAME\") },\t// 1005\n\t{ IDC_EDIT, _T(\"IDC_EDIT\") },\t// 1002\n\t{ IDC_LIST, _T(\"IDC_LIST\") },\t// 1007\n\t{ 0, NULL }\n};\n", m_Host.App.DocumentList.Active.Text);

			m_Host.Open("ids.cpp", HEADER);
			string sMessage = null;
			m_Host.Run("GetIDArray", DevStudioHost.MessageBox(s => sMessage = s));
			// resource.h is still open but ids.cpp is active. Since the count stays at three, this
			// run opens no new document.
			Assert.Equal("'resource.h' file not open!", sMessage);
			Assert.Equal(3, m_Host.App.DocumentList.Count);
		}

		[Fact]
		public void SortResourceIDsRenumbersByPrefixAroundTheFixedIds()
		{
			var doc = m_Host.Open("resource.h", HEADER);
			doc.Text = HEADER + "#define IDC_LIST 1007\n";	// not saved yet
			m_Host.Run("SortResourceIDs");
			// With empty tables each prefix is numbered from a start in name order: IDC_EDIT 1000,
			// IDC_LIST 1001, IDC_NAME 1002, IDD_MAIN 101. IDR_MAINFRAME stays 128 and IDR_DOC
			// takes 129. The next command value is 32772 and the next control value 1003.
			Assert.Equal(Sorted(D("ID_FILE_NEW2", 32771) + "\n" + D("IDC_EDIT", 1000) + D("IDC_LIST", 1001) + D("IDC_NAME", 1002) + "\n" + D("IDD_MAIN", 101) + "\n"
				+ D("IDR_DOC", 129) + D("IDR_MAINFRAME", 128) + "\n", 131, 32772, 1003), doc.Text);
		}

		[Fact]
		public void SorterPageDefaultReadInitialAndEditedFixedTableAreWhatTheSortUses()
		{
			m_Host.Run("NetMultiAddInOptions", frm =>
			{
				ResourceSorterOptions page = DevStudioHost.Find<ResourceSorterOptions>(frm);
				DevStudioHost.Find<TabControl>(frm).SelectedTab = (TabPage)page.Parent;
				// bApply saves the default tables at once, so the later row can be checked to
				// enable Apply again.
				DevStudioHost.Click(frm, "bDefault");	// the tables again, "Get Initial Numbers from File" set
				DevStudioHost.Click(frm, "bApply");
				Assert.True(DevStudioHost.Find<CheckBox>(page, "cbReadInitial").Checked);
				((DataTable)DevStudioHost.Find<DataGrid>(page, "dgFixed").DataSource).Rows.Add(new object[] { "IDC_NAME", 1002 });
				Assert.True(DevStudioHost.Find<Button>(frm, "bApply").Enabled);
				DevStudioHost.Click(frm, "bOK");
			});
			var doc = m_Host.Open("resource.h", HEADER);
			m_Host.Run("SortResourceIDs");
			// With numbers read from the file, IDD_MAIN keeps 102 and ID_FILE_NEW2 keeps 32775.
			// IDC_ starts at 1002, which the fixed IDC_NAME holds, so IDC_EDIT moves on to 1003.
			Assert.Equal(Sorted(D("ID_FILE_NEW2", 32775) + "\n" + D("IDC_EDIT", 1003) + D("IDC_NAME", 1002) + "\n" + D("IDD_MAIN", 102) + "\n"
				+ D("IDR_DOC", 129) + D("IDR_MAINFRAME", 128) + "\n", 131, 32776, 1005), doc.Text);
		}

		[Fact]
		public void ArrayPageTemplateIsWhatGetIDArrayUses()
		{
			m_Host.Run("NetMultiAddInOptions", frm =>
			{
				IDBuilderOptions page = DevStudioHost.Find<IDBuilderOptions>(frm);
				// {0} in the template stands for the ID's name.
				Assert.Contains("_T(\"{0}\")", page.Text);
				page.Modified = true;	// as typed by the user
				// The expected text shows the first line written once, then "{0} = {1}" written
				// once for each IDC_ define, each followed by a newline.
				page.Text = "// ids\n{0} = {1}";
				DevStudioHost.Click(frm, "bOK");
			});
			m_Host.Open("resource.h", HEADER);
			m_Host.Run("GetIDArray");
			Assert.Equal("// ids\nIDC_NAME = 1005\nIDC_EDIT = 1002\n", m_Host.App.DocumentList.Active.Text);
		}

		[Fact]
		public void MakeListSkipsTheFixedNumbersAndDefinesWithoutStartNumberKeepTheirValues()
		{
			string sFile = Path.Combine(Path.GetTempPath(), "nmai-tests", "rh-rules.h");
			Directory.CreateDirectory(Path.GetDirectoryName(sFile));
			// IDC_FIX and IDC_FIX2 have low values in the file, but they are fixed at 1001 and
			// 1002 below.
			File.WriteAllText(sFile, "#define IDC_A 7\n#define IDC_B 8\n#define IDC_FIX 3\n#define IDC_FIX2 4\n#define IDOK2 9\n#define IDP_FAILED 104\n");
			RHParser rh = new RHParser();
			rh.AddFixed("IDC_FIX", 1001);
			rh.AddFixed("IDC_FIX2", 1002);
			Assert.True(rh.ParseIt(sFile));
			// IDC_ numbers start at 1000, so IDC_A takes 1000. 1001 and 1002 are fixed, so IDC_B
			// takes 1003. IDOK2 and IDP_FAILED keep 9 and 104.
			string s = rh.GetOutput(false);
			Assert.Contains(D("IDC_A", 1000) + D("IDC_B", 1003) + D("IDC_FIX", 1001) + D("IDC_FIX2", 1002), s);
			Assert.Contains(D("IDOK2", 9), s);
			Assert.Contains(D("IDP_FAILED", 104), s);
		}
	}
}
