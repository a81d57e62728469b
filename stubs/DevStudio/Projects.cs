// Part of the stand-in for Developer Studio (see Program.cs): the loaded projects and the debugger.
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using DSDebugger;
using DSProjectSystem;
using DSSharedObjects;

namespace DevStudio
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class BuildProject : IGenericProject, IBuildProject
	{
		private string m_sFullName;

		public BuildProject(string sFile)
		{
			m_sFullName = Path.GetFullPath(sFile);
		}

		public string FullName { get { return m_sFullName; } }

		public void Reserved1() { }
		public void Reserved2() { }
		public void Reserved3() { }
		public void Reserved4() { }
		public void Reserved5() { }
		public void Reserved6() { }
		public void Reserved7() { }
		public void Reserved8() { }
		public void Reserved9() { }
		public void Reserved10() { }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Projects : IProjects
	{
		private ArrayList m_Projects = new ArrayList();

		#region Host side
		/// <summary>
		/// the first project loaded is the active one
		/// </summary>
		public BuildProject Active
		{
			get { return (m_Projects.Count > 0) ? (BuildProject)m_Projects[0] : null; }
		}

		public void Add(BuildProject prj)
		{
			m_Projects.Add(prj);
		}
		#endregion

		#region IProjects
		public int Count { get { return m_Projects.Count; } }

		public Project Item(object Index)
		{
			return (Project)ComWrapper.Wrap(m_Projects[Convert.ToInt32(Index) - 1]);
		}

		public IEnumerator GetEnumerator()
		{
			ArrayList list = new ArrayList();
			foreach (BuildProject prj in m_Projects)
				list.Add(ComWrapper.Wrap(prj));
			return list.GetEnumerator();
		}
		#endregion
	}

	/// <summary>
	/// a debug session in break mode while the host has variables; Evaluate answers for CStrings
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Debugger : IDebugger
	{
		private const int MAX_ANSWER = 100;
		private Hashtable m_Vars = new Hashtable();

		public Hashtable Variables { get { return m_Vars; } }

		public DsExecutionState ProcessState
		{
			get { return (m_Vars.Count > 0) ? DsExecutionState.dsBreak : DsExecutionState.dsNoDebugee; }
		}

		/// <summary>
		/// "name.m_pchData" or "name.m_pchData+N": at most 100 characters of the value from offset N
		/// </summary>
		public string Evaluate(string expr)
		{
			// Only "name.m_pchData" or "name.m_pchData+N" is answered, and only from Variables;
			// Developer Studio evaluates any expression in the debuggee.
			System.Text.RegularExpressions.Match mat = System.Text.RegularExpressions.Regex.Match(expr, @"^(?'name'\w+)\.m_pchData(\+(?'offset'\d+))?$");
			if (!mat.Success || !m_Vars.ContainsKey(mat.Groups["name"].Value))
				return "CXX0017: Error: symbol \"" + expr + "\" not found";

			string sValue = (string)m_Vars[mat.Groups["name"].Value];
			int nOffset = mat.Groups["offset"].Success ? Int32.Parse(mat.Groups["offset"].Value) : 0;
			string sPart = (nOffset < sValue.Length) ? sValue.Substring(nOffset, Math.Min(MAX_ANSWER, sValue.Length - nOffset)) : "";
			return String.Format("0x{0:x8} \"{1}\"", 0x0041a2c0 + nOffset, sPart);
		}

		/// <summary>
		/// Go and the other run and step commands throw here, while Developer Studio drives the
		/// debuggee.
		/// </summary>
		public void Go() { throw new NotImplementedException(); }
		public void StepInto() { throw new NotImplementedException(); }
		public void StepOver() { throw new NotImplementedException(); }
		public void StepOut() { throw new NotImplementedException(); }
		public void Restart() { throw new NotImplementedException(); }
		public void Stop() { throw new NotImplementedException(); }
		public void Break() { throw new NotImplementedException(); }
		public void ShowNextStatement() { throw new NotImplementedException(); }
		public void RunToCursor() { throw new NotImplementedException(); }
		public void SetNextStatement(object Selection) { throw new NotImplementedException(); }
	}
}
