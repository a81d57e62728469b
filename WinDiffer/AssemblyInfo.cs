using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(WinDiffer.WinDiffCaller), "WinDiffer")]
