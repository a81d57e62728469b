using VS6AddIn;

[assembly: VS6AddInPlugIn(typeof(IDManager.IDArrayBuilder), "Resource-ID Array Builder")]
[assembly: VS6AddInPlugIn(typeof(IDManager.ResourceSorter), "Resource-ID Sorter")]
