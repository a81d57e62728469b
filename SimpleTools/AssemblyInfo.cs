using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(SimpleTools.ShowDesign), "Show Design")]
[assembly: VS6AddInPlugIn(typeof(SimpleTools.ShowHeader), "Show Header")]
