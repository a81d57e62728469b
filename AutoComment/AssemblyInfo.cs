using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(AutoComment.AutoComment), "Autocommenter")]
