using System.Reflection;
using VS6AddIn;

[assembly: AssemblyCompany("NetMultiAddIn")]
[assembly: AssemblyProduct("SnippetManager")]
[assembly: VS6AddInPlugIn(typeof(SnippetManager.SnippetManager), "Snippet Manager")]
