using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(CStringEvaluator.CStringEvaluator), "CString Evaluator")]
