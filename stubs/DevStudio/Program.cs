// Stand-in for Microsoft Developer Studio (Visual C++ 6), which cannot run here: a small WinForms host
// that plays DevStudio and the native half of NetWrapper. It loads bin/NetWrapper.dll, creates its
// CVS6AddIn and calls SetupCommands, InvokeCommand and ShutDown with the IDispatch pointer of its
// Application object; documents, selection, output, projects and a debugger are kept in memory and
// handed to the plug-ins as real COM objects (ComWrapper).
//
// DevStudio.exe [--project FILE]... [--var NAME=VALUE]... [--select FROM-TO | --select-text TEXT]
//               [--run COMMAND]... [--exit] [FILE]...
using System;
using System.Collections;
using System.IO;

namespace DevStudio
{
	public class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			DevStudioApplication app = new DevStudioApplication();
			ArrayList run = new ArrayList();
			bool bExit = false;
			string sSelect = null;
			string sSelectText = null;

			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--project":
						app.ProjectList.Add(new BuildProject(args[++i]));
						break;
					case "--var":
						string[] var = args[++i].Split(new char[] { '=' }, 2);
						app.DebuggerState.Variables[var[0]] = (var.Length > 1) ? var[1] : "";
						break;
					case "--select":
						sSelect = args[++i];
						break;
					case "--select-text":
						sSelectText = args[++i];
						break;
					case "--run":
						run.Add(args[++i]);
						break;
					case "--exit":
						bExit = true;
						break;
					default:
						app.DocumentList.OpenFile(args[i]);
						break;
				}
			}

			TextDocument active = app.DocumentList.Active;
			if (active != null && sSelect != null)
			{
				string[] arr = sSelect.Split('-');
				active.Sel.SelectLines(Int32.Parse(arr[0]), Int32.Parse(arr[arr.Length - 1]));
			}
			if (active != null && sSelectText != null && active.Text.IndexOf(sSelectText) >= 0)
			{
				active.Sel.Select(active.Text.IndexOf(sSelectText), sSelectText.Length);
			}

			app.Connect(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetWrapper.dll"));
			System.Windows.Forms.Application.Run(new MainForm(app, run, bExit));
			app.ShutDown();

			if (bExit)
			{
				foreach (TextDocument doc in app.DocumentList.List)
				{
					Console.WriteLine("--- " + doc.Name);
					Console.Write(doc.Text.EndsWith("\n") || doc.Text == "" ? doc.Text : doc.Text + "\n");
				}
			}
			return 0;
		}
	}
}
