/*
 * Builds a throwaway source control database under the temporary folder, with srcsafe.ini and the
 * project folders Calc and Store, and points SSDIR at it. Each test writes a project with its
 * .dsp, and sometimes mssccprj.scc, then calls VSSHelper.AddFiles2SourceControl on a wrapped
 * DevStudioApplication. It checks the result, the message shown and the file copied into the
 * database project folder.
 */
using System;
using System.IO;
using DevStudio;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class SourceSafeTests
	{
		private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "nmai-tests", "vss");

		public SourceSafeTests()
		{
			// Each test starts from an empty tree.
			if (Directory.Exists(m_sDir))
				Directory.Delete(m_sDir, true);
			Directory.CreateDirectory(Path.Combine(m_sDir, "db", "Calc"));
			Directory.CreateDirectory(Path.Combine(m_sDir, "db", "Store"));
			File.WriteAllText(Path.Combine(m_sDir, "db", "srcsafe.ini"), "");
			// SSDIR is set for the whole process, so the second test clears it explicitly.
			Environment.SetEnvironmentVariable("SSDIR", Path.Combine(m_sDir, "db"));
		}

		/// <summary>
		/// Writes name.cpp holding "// name", the .dsp and an optional mssccprj.scc, and returns
		/// the .dsp path.
		/// </summary>
		private string Project(string sName, string sDsp, string sScc = null)
		{
			string sFolder = Path.Combine(m_sDir, sName);
			Directory.CreateDirectory(sFolder);
			File.WriteAllText(Path.Combine(sFolder, sName + ".cpp"), "// " + sName);
			File.WriteAllText(Path.Combine(sFolder, sName + ".dsp"), sDsp);
			if (sScc != null)
				File.WriteAllText(Path.Combine(sFolder, "mssccprj.scc"), sScc);
			return Path.Combine(sFolder, sName + ".dsp");
		}

		private static bool Add(string sProject, string sFile, string sMessage = null)
		{
			DevStudioApplication app = new DevStudioApplication();
			if (sProject != null)
				app.ProjectList.Add(new BuildProject(sProject));
			bool bResult = false;
			string sShown = null;
			DSSharedObjects.Application appCom = (DSSharedObjects.Application)ComWrapper.Wrap(app);
			// The call is wrapped so that Answer can run it while a message-box answerer is in
			// place.
			Action call = () => bResult = VSSHelper.AddFiles2SourceControl(new string[] { sFile }, appCom);
			if (sMessage == null)
				DevStudioHost.Answer(call);
			else
				DevStudioHost.Answer(call, DevStudioHost.MessageBox(s => sShown = s));
			// When no message is expected, sShown stays null, so this asserts that no box
			// appeared.
			Assert.Equal(sMessage, sShown);
			Assert.NotNull(appCom.Documents);	// still the caller's
			return bResult;
		}

		[Fact]
		public void FilesLandInTheProjectOfTheDspLineOrOfMssccprj()
		{
			// The Scc_ProjName line names $/Calc, so the file lands in db/Calc.
			string sCalc = Project("Calc", "# Microsoft Developer Studio Project File\r\n# PROP Scc_ProjName \"\"$/Calc\", BAAAAAAA\"\r\n# PROP Scc_LocalPath \".\"\r\n");
			Assert.True(Add(sCalc, Path.ChangeExtension(sCalc, ".cpp")));
			Assert.Equal("// Calc", File.ReadAllText(Path.Combine(m_sDir, "db", "Calc", "Calc.cpp")));

			string sStore = Project("Store", "# Microsoft Developer Studio Project File\r\n",
				"SCC = This file is used by Microsoft Visual SourceSafe.\r\n\r\n[Other.dsp]\r\nSCC_Aux_Path = \"/other\"\r\nSCC_Project_Name = \"$/Other\", CAAAAAAA\r\n\r\n"
				+ "[Store.dsp]\r\nSCC_Aux_Path = \"" + Path.Combine(m_sDir, "db") + "\"\r\nSCC_Project_Name = \"$/Store\", IWAAAAAA\r\nSCC_Local_Path = \".\"\r\n");
			// With SSDIR cleared, the database can only be found through SCC_Aux_Path.
			Environment.SetEnvironmentVariable("SSDIR", null);
			Assert.True(Add(sStore, Path.ChangeExtension(sStore, ".cpp")));
			Assert.Equal("// Store", File.ReadAllText(Path.Combine(m_sDir, "db", "Store", "Store.cpp")));
		}

		[Fact]
		public void UnboundProjectNoProjectAndMissingFileAreRefused()
		{
			string sNone = Project("None", "# Microsoft Developer Studio Project File\r\n");
			Assert.False(Add(sNone, Path.ChangeExtension(sNone, ".cpp"), "Project not under source control!"));
			Assert.False(Add(null, Path.ChangeExtension(sNone, ".cpp"), "No active Project"));

			// The project is bound but the file does not exist, so the add fails with that
			// message.
			string sCalc = Project("Calc", "# PROP Scc_ProjName \"\"$/Calc\", BAAAAAAA\"\r\n");
			Assert.False(Add(sCalc, Path.Combine(m_sDir, "Calc", "Missing.cpp"), "Unable to find the specified file."));
		}
	}
}
