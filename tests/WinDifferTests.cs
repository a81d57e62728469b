/*
 * Sets a shell script as the diff program on the options page, runs WinDiffer on two selections
 * and reads the two file names the script received. The first run only keeps its selection, and
 * the second starts the program with files holding both texts. The constructor clears File1 so
 * that the first run counts as the first, and Dispose writes back the WinDiffPath found at start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class WinDifferTests : IDisposable
	{
		private readonly DevStudioHost m_Host = new DevStudioHost();
		private readonly string m_sPath = RegistryUtils.GetProfileString("WinDiffer", "WinDiffPath", "");

		public WinDifferTests()
		{
			RegistryUtils.WriteProfileString("WinDiffer", "File1", "");
		}

		public void Dispose()
		{
			RegistryUtils.WriteProfileString("WinDiffer", "WinDiffPath", m_sPath);
		}

		[Fact]
		public void SecondCallStartsTheProgramOfTheOptionsPageWithBothSelections()
		{
			// the "diff program" writes the names it gets into a file
			string sDir = Path.Combine(Path.GetTempPath(), "nmai-tests");
			string sScript = Path.Combine(sDir, "fakediff.sh");
			string sOut = Path.Combine(sDir, "fakediff.out");
			Directory.CreateDirectory(sDir);
			File.Delete(sOut);
			// The script writes to a .tmp file and renames it, so the poll below never reads a
			// half-written file.
			File.WriteAllText(sScript, "#!/bin/sh\nprintf '%s\\n%s\\n' \"$1\" \"$2\" > " + sOut + ".tmp\nmv " + sOut + ".tmp " + sOut + "\n");
			Process.Start("chmod", "+x " + sScript).WaitForExit();
			m_Host.Run("NetMultiAddInOptions", frm =>
			{
				DevStudioHost.Find<TextBox>(frm, "tPfad").Text = sScript;
				DevStudioHost.Click(frm, "bOK");
			});

			m_Host.Open("left.txt", "one\ntwo\nthree\n", 1, 2);
			m_Host.Run("WinDiffer");
			// The first run starts no program.
			Assert.False(File.Exists(sOut));
			m_Host.Open("right.txt", "one\n2\nthree\n", 2, 3);
			m_Host.Run("WinDiffer");

			// The program runs in its own process, so the test waits up to 100 × 100 ms for its
			// output.
			for (int i = 0; i < 100 && !File.Exists(sOut); i++)
				Thread.Sleep(100);
			string[] files = File.ReadAllLines(sOut);
			// The program gets files that hold the selected text, not the documents themselves.
			Assert.Equal("one\ntwo\n", File.ReadAllText(files[0]));
			Assert.Equal("2\nthree\n", File.ReadAllText(files[1]));
		}
	}
}
