using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(GetFont.GetFont), "LOGFONT Scripter")]
