// Example of the VS6AddInUtils library: what a plug-in does to add a new source file to the
// SourceSafe project of the active DevStudio project. It starts the stand-in host's object model with
// a project file, builds the file from a template (Utils.SetClrSection, with the option a dialog's
// radio buttons hold read by Utils.GetRadioButton), writes it beside the project and adds it with
// VSSHelper.AddFiles2SourceControl.
//
// mono bin/AddToSourceSafe.exe PROJECT.dsp NAME [mfc|plain]
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevStudio;
using VS6AddInUtils;

namespace AddToSourceSafe
{
	public class Program
	{
		private const string TEMPLATE = "// <%NAME%>.cpp\n<%MFC%>#include \"stdafx.h\"\n<%/MFC%>#include \"<%NAME%>.h\"\n";

		public static int Main(string[] args)
		{
			DevStudioApplication host = new DevStudioApplication();
			host.ProjectList.Add(new BuildProject(args[0]));

			GroupBox gbKind = new GroupBox();
			gbKind.Controls.Add(new RadioButton());	// TabIndex 0: MFC
			gbKind.Controls.Add(new RadioButton());	// TabIndex 1: plain C++
			gbKind.Controls[1].TabIndex = 1;
			Utils.CheckRadioButtons(gbKind, (args.Length > 2 && args[2] == "plain") ? 1 : 0);

			StringBuilder sb = new StringBuilder(TEMPLATE.Replace("<%NAME%>", args[1]));
			Utils.SetClrSection(sb, Utils.GetRadioButton(gbKind) == 0, "<%MFC%>", "<%/MFC%>");
			string sFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])), args[1] + ".cpp");
			File.WriteAllText(sFile, sb.ToString());

			if (!VSSHelper.AddFiles2SourceControl(new string[] { sFile }, (DSSharedObjects.Application)ComWrapper.Wrap(host)))
				return 1;
			Console.WriteLine("Added " + sFile);
			return 0;
		}
	}
}
