using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(TCHandler.TCHandler), "try-catch Applier")]
