using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(RegexSearcher.RegexSearch), "Regularexpression Search")]
