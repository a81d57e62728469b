using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CStringEvaluator;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class CStringEvaluatorTests
	{
		private readonly DevStudioHost m_Host = new DevStudioHost();

		private void Select(string sName, string sValue)
		{
			// With sValue null no variable is stored, and the command then reports "Debugger not
			// in break mode!".
			var doc = m_Host.Open("cs.cpp", "\tCString strSql;\n\tm_db.Execute(strSql);\n");
			// Selects the six letters of the first strSql, the one in the declaration.
			doc.Sel.Select(doc.Text.IndexOf("strSql"), 6);
			if (sValue != null)
				m_Host.App.DebuggerState.Variables[sName] = sValue;
		}

		/// <summary>
		/// a database with two rows; its connection string
		/// </summary>
		private static string MakeDatabase()
		{
			// The file is deleted first so that each run starts with exactly the two inserted
			// rows. The connection needs an ODBC driver registered as SQLite3.
			string sFile = Path.Combine(Path.GetTempPath(), "nmai-tests", "cs.db");
			Directory.CreateDirectory(Path.GetDirectoryName(sFile));
			File.Delete(sFile);
			string sConn = "Driver=SQLite3;Database=" + sFile;
			using (OdbcConnection conn = new OdbcConnection(sConn))
			{
				conn.Open();
				new OdbcCommand("CREATE TABLE t(id INTEGER, name TEXT); INSERT INTO t VALUES(1, 'Anna'); INSERT INTO t VALUES(2, 'Bert')", conn).ExecuteNonQuery();
			}
			return sConn;
		}

		/// <summary>
		/// clicks View Data once the answer has returned, then closes ShowInfo;
		/// ShowInfo has the X input focus, as a window manager gives it
		/// </summary>
		private static Action<Form> ViewData(int nClicks)
		{
			// The clicks run later through BeginInvoke, inside ShowInfo's own message loop rather
			// than inside the timer tick that handed the form over. A later tick then answers the
			// connection dialog each click opens.
			return frm => frm.BeginInvoke((MethodInvoker)delegate
			{
				// WaitForExit blocks until xdotool has set the focus, so no click comes before it.
				Process.Start("xdotool", "windowfocus --sync " + frm.Handle).WaitForExit();
				for (int i = 0; i < nClicks; i++)
					DevStudioHost.Click(frm, "btnData");
				// Closing ShowInfo after nClicks clicks lets the command return.
				frm.Close();
			});
		}

		/// <summary>
		/// Checks that the connection dialog shows sExpected, the string stored in the profile,
		/// then types sConn and presses sButton.
		/// </summary>
		private static Action<Form> Connection(string sExpected, string sConn, string sButton)
		{
			return frm =>
			{
				TextBox txt = DevStudioHost.Find<TextBox>(frm);
				Assert.Equal(sExpected, txt.Text);
				txt.Text = sConn;
				DevStudioHost.Click(frm, sButton);
			};
		}

		[Fact]
		public void WholeLongValueArrivesInShowInfo()
		{
			// 250 x's make the value longer than 250 characters, so a cut-off value would fail the
			// comparison.
			string sValue = "SELECT id FROM t WHERE name IN (\"" + new string('x', 250) + "\")";
			Select("strSql", sValue);
			string sText = null;
			m_Host.Run("CStringEval", frm =>
			{
				sText = DevStudioHost.Find<TextBox>(frm, "txtInfo").Text;
				DevStudioHost.Click(frm, "btnOk");
			});
			Assert.Equal(sValue, sText);
		}

		[Fact]
		public void MessagesWithoutDocumentSelectionOrBreakMode()
		{
			string sMessage = null;
			m_Host.Run("CStringEval", DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal("No active document!", sMessage);

			m_Host.Open("cs.cpp", "CString strSql;\n");
			m_Host.Run("CStringEval", DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal("No variable selected!", sMessage);

			Select("strSql", null);
			m_Host.Run("CStringEval", DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal("Debugger not in break mode!", sMessage);
		}

		[Fact]
		public void ViewDataShowsTheRowsWithTheEditedConnection()
		{
			string sConn = MakeDatabase();
			// An old string is stored first. The dialog must show it, and after OK the edited
			// string must replace it in the profile.
			RegistryUtils.WriteProfileString(ShowInfo.REG_ROOT, ShowInfo.REG_CONNECTION, "Driver=SQLite3;Database=old.db");
			Select("strSql", "SELECT id, name FROM t ORDER BY id");
			string[] cells = new string[4];
			m_Host.Run("CStringEval", ViewData(1), Connection("Driver=SQLite3;Database=old.db", sConn, "btnOk"), frm =>
			{
				DataGrid dg = DevStudioHost.Find<DataGrid>(frm);
				for (int i = 0; i < 4; i++)
					cells[i] = dg[i / 2, i % 2].ToString();
				DevStudioHost.Click(frm, "btnOk");
			});
			Assert.Equal(new string[] { "1", "Anna", "2", "Bert" }, cells);
			Assert.Equal(sConn, RegistryUtils.GetProfileString(ShowInfo.REG_ROOT, ShowInfo.REG_CONNECTION));
		}

		[Fact]
		public void CancelShowsNothingAndABadStatementEndsInAMessageBox()
		{
			string sConn = MakeDatabase();
			RegistryUtils.WriteProfileString(ShowInfo.REG_ROOT, ShowInfo.REG_CONNECTION, sConn);
			Select("strSql", "SELECT * FROM nosuchtable");
			string sMessage = null;
			// The first dialog is cancelled and opens nothing. The second accepts sConn, the query
			// on the missing table fails, and its message box is the last form answered. Answer
			// fails the test if any form stays unanswered or any answer goes unused.
			m_Host.Run("CStringEval", ViewData(2), Connection(sConn, "", "btnCancel"), Connection(sConn, sConn, "btnOk"),
				DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Contains("no such table", sMessage);
		}
	}
}
