/*
 * Runs a Visual Studio 6 add-in command that searches text with a regular expression.
 * RegexSearch.InvokeCommand shows a FindForm, copies its choices into a ProgressForm's internal
 * fields and shows that form modally. The form's Load handler can open a new text document for
 * output, then starts SearchThread through a delegate's BeginInvoke. The worker reads text from
 * the editor's documents or from files on disk and writes each match as "file(line):match" through
 * OutputString, while filename and match labels are updated on the form's thread. Cancellation is
 * a flag guarded by lock(this) that every loop polls; EndOfSearch closes the form, and its Closed
 * handler writes a summary line.
 */
namespace RegexSearcher
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text.RegularExpressions;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;

	using VS6AddIn;
	using DSSharedObjects;
	using DSTextEditor;
	using VS6AddInUtils;
	
	/// <summary>
	/// SearchThread has one case for each value. ProjectDocuments and ProjectsDocuments search the
	/// folder that holds each project file, using the extension and recursion settings, not a list
	/// of the project's files.
	/// </summary>
	public enum SearchLocations { CurrentDocument, OpenDocuments, ProjectDocuments, ProjectsDocuments, FilesInFolder }

	/// <summary>
	/// Modal dialog that owns one search run. The internal fields must be set before ShowDialog,
	/// because the Load handler reads them to start the search.
	/// </summary>
	public class ProgressForm : Form
	{
		#region Custom Delegates
		delegate void ShowFilenameDelegate(string sFile);
		delegate void ShowMatchDelegate(int nLine, string sMatch);
		/// <summary>
		/// Invoked with BeginInvoke, so SearchThread runs on a thread-pool thread, not on the
		/// form's thread.
		/// </summary>
		delegate void SearchDelegate(SearchLocations loc);
		#endregion
		#region Private Data Members
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Label lProgress;
		private System.Windows.Forms.Label lMatch;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Written on the form's thread in bCancel_Click and read by the worker through CancelHit,
		/// both under lock(this).
		/// </summary>
		private bool m_bCancel = false;
		private Regex rxLines = new Regex("\r\n|\n\r|\n|\r", RegexOptions.Multiline);
		/// <summary>
		/// Incremented only by the worker and read in ProgressForm_Closed, which runs after the
		/// search has ended.
		/// </summary>
		private int m_nMatches = 0;
		private SearchDelegate m_sd = null;
		/// <summary>
		/// Non-null while the search runs. Whichever of bCancel_Click or EndOfSearch ends the
		/// search first sets it to null, and ProgressForm_Closing refuses to close the form until
		/// then.
		/// </summary>
		private IAsyncResult m_ar = null;
		private object m_pActiveDoc = null;	// the current document, taken before a new one becomes active
		/// <summary>
		/// The OpenDocuments loop visits indexes up to this value. With the default it visits every
		/// document; after Load adds an output document, it visits only as many as were open
		/// before.
		/// </summary>
		private int m_nOpenDocs = int.MaxValue;	// the documents open before a new one is added
		#endregion
		#region Internal Data Members
		internal SearchLocations	m_SearchLocation; 
		internal bool				m_bPane2 = false; 
		internal System.IntPtr		m_StudioWindow = IntPtr.Zero; 
		internal DSSharedObjects.Application m_pApp = null; 
		/// <summary>
		/// Selection in the output document, set by Load when m_bUseNewDoc is true. OutputString
		/// writes through it, and ProgressForm_Closed releases it.
		/// </summary>
		internal DSTextEditor.ITextSelection m_pSel = null; 
		internal Regex				m_SearchExp = null; 
		internal string				m_Folder; 
		internal bool				m_bRecurse = false; 
		internal string				m_Extensions; 
		internal bool				m_bUseNewDoc = false; 
		#endregion 
		
		public ProgressForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.bCancel = new System.Windows.Forms.Button(); 
			this.lProgress = new System.Windows.Forms.Label(); 
			this.lMatch = new System.Windows.Forms.Label(); 
			this.SuspendLayout(); 
			
			// bCancel
			this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom; 
			this.bCancel.Location = new System.Drawing.Point(110, 74); 
			this.bCancel.Name = "bCancel"; 
			this.bCancel.Size = new System.Drawing.Size(72, 24); 
			this.bCancel.TabIndex = 0; 
			this.bCancel.Text = "&Cancel"; 
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click); 
			
			// lProgress
			this.lProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); 
			this.lProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D; 
			this.lProgress.Location = new System.Drawing.Point(8, 8); 
			this.lProgress.Name = "lProgress"; 
			this.lProgress.Size = new System.Drawing.Size(280, 23); 
			this.lProgress.TabIndex = 1; 
			this.lProgress.Text = "Processing ..."; 
			this.lProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			
			// lMatch
			this.lMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); 
			this.lMatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D; 
			this.lMatch.Location = new System.Drawing.Point(8, 40); 
			this.lMatch.Name = "lMatch"; 
			this.lMatch.Size = new System.Drawing.Size(280, 23); 
			this.lMatch.TabIndex = 2; 
			this.lMatch.Text = "Last match"; 
			this.lMatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			
			// ProgressForm
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13); 
			this.ClientSize = new System.Drawing.Size(292, 103); 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lMatch, 
																		  this.lProgress, 
																		  this.bCancel}); 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog; 
			this.MaximizeBox = false; 
			this.MinimizeBox = false; 
			this.Name = "ProgressForm"; 
			this.ShowInTaskbar = false; 
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen; 
			this.Text = "Searching file "; 
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ProgressForm_Closing); 
			this.Load += new System.EventHandler(this.ProgressForm_Load); 
			this.Closed += new System.EventHandler(this.ProgressForm_Closed); 
			this.ResumeLayout(false);
		}
		#endregion
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			// m_ar is checked after the question is answered because the search may finish while
			// the message box is open, and EndOfSearch then clears it.
			if (MessageBox.Show("Cancel searching?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
				&& m_ar != null)	// not ended while asking
			{
				lock(this)
					m_bCancel = true;
				// Blocks the form's thread until the worker's loops see the flag and SearchThread
				// returns.
				m_sd.EndInvoke(m_ar);
				// Cleared before Close so that Closing lets the form close and the queued
				// EndOfSearch callback returns without a second EndInvoke.
				m_ar = null;
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}
		private void ProgressForm_Load(object sender, System.EventArgs e)
		{
			// Read first, because adding the output document below would change which document is
			// active.
			m_pActiveDoc = m_pApp.ActiveDocument;
			if (m_bUseNewDoc)
			{
				DSSharedObjects.IDocuments pDocs = null;
				DSTextEditor.ITextDocument pTextDoc = null;
				try 
				{
					pDocs = m_pApp.Documents as DSSharedObjects.IDocuments;
					if(pDocs != null)
					{
						 // Count taken before Add, so it holds only the documents the user already
						 // had open.
						 m_nOpenDocs = pDocs.Count;
						 pTextDoc = pDocs.Add("text", null) as DSTextEditor.ITextDocument;
	                    if (pTextDoc != null) 
	                    { 
	                        // The selection stays referenced in m_pSel after the finally block
	                        // releases the document and collection.
	                        m_pSel = pTextDoc.Selection as ITextSelection; 
	                    } 
	                } 
	            } 
	            finally 
	            { 
	                if (pDocs != null) 
	                    Marshal.ReleaseComObject(pDocs); 
	                if (pTextDoc != null) 
	                    Marshal.ReleaseComObject(pTextDoc); 
	            } 
			} 
            // Written before the worker starts, so this header comes first. For example:
            // "Searching for »abc« in FilesInFolder C:\src and subfolders...". The folder appears
            // only for FilesInFolder, while the recursion suffix depends on m_bRecurse alone.
            OutputString(
            	string.Format("Searching for »{0}« in {1}{2}{3}...",
            		this.m_SearchExp,
            		this.m_SearchLocation.ToString(), 
            		(this.m_SearchLocation == SearchLocations.FilesInFolder ? " " + this.m_Folder : "" ),
            		(this.m_bRecurse ? " and subfolders" : ""))); 
            m_sd = new SearchDelegate(SearchThread); 
            // EndOfSearch is called on the worker's thread once SearchThread returns, whether it
            // returned normally or threw.
            m_ar = m_sd.BeginInvoke(m_SearchLocation, new AsyncCallback(EndOfSearch), null); 
        }  
        private void EndOfSearch(IAsyncResult res) 
        { 
            BeginInvoke((MethodInvoker)delegate	// called on the search's thread: end it on the form's thread
            {
                if (m_ar == null)	// ended by bCancel_Click
                    return;
                // Cleared before Close so that ProgressForm_Closing does not cancel the close.
                m_ar = null; 
                try
                {
                    // Rethrows any exception from SearchThread, which turns it into an error box
                    // and an Abort result.
                    m_sd.EndInvoke(res);
                    DialogResult = DialogResult.OK; 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Abort;
                }
                Close(); 
            });
        }  
        /// <summary>
        /// Runs on the worker thread. Text reaches SearchString either through an editor selection
        /// or from files on disk, and the loops stop early once CancelHit is true.
        /// </summary>
        private void SearchThread(SearchLocations loc) 
        { 
            switch (loc) 
            { 
                case SearchLocations.CurrentDocument: 
                {
                    DSTextEditor.ITextDocument pActiveDoc = null; 
                    DSTextEditor.ITextSelection pSel = null;
                    try 
                    { 
	                    // Uses the document captured in Load. If it is not a text document,
	                    // nothing is searched and no file line is written.
	                    pActiveDoc = m_pActiveDoc as DSTextEditor.ITextDocument; 
	                    if (pActiveDoc != null) 
	                    { 
		                    pSel = pActiveDoc.Selection as DSTextEditor.ITextSelection; 
		                    if (pSel != null) 
		                    { 
			                    // The whole document is selected only to read its text. The next
			                    // two calls collapse the selection to the start of the document.
			                    pSel.SelectAll(); 
			                    SearchString(pActiveDoc.FullName, pSel.Text, m_SearchExp); 
			                    pSel.StartOfDocument(DSTextEditor.DsMovementOptions.dsMove); // move to start of document 
			                    pSel.StartOfDocument(DSTextEditor.DsMovementOptions.dsExtend);	// extend selection (select nothing) 
		                    } 
	                    } 
                    } 
                    finally 
                    { 
                        if (pActiveDoc != null) 
                            Marshal.ReleaseComObject(pActiveDoc); 
                        if (pSel != null) 
                            Marshal.ReleaseComObject(pSel); 
                    } 
                    break; 
                }  
                case SearchLocations.FilesInFolder: 
                    SearchFiles(m_SearchExp, m_Folder, m_Extensions, m_bRecurse); 
                    break; 
                    
				case SearchLocations.OpenDocuments:
				{
					DSSharedObjects.IDocuments pDocs = null; 
                    DSTextEditor.ITextDocument pDoc = null;
                    ITextSelection pSel = null; 
                    try 
                    { 
	                    pDocs = m_pApp.Documents as DSSharedObjects.IDocuments; 
	                    // The document collection is indexed from 1.
	                    for (int i = 1; i <= pDocs.Count && i <= m_nOpenDocs && !CancelHit; i++) 
	                    { 
		                    pDoc = pDocs.Item(i) as DSTextEditor.ITextDocument; 
		                    if (pDoc != null) 
		                    { 
			                    pSel = pDoc.Selection as ITextSelection; 
			                    if (pSel != null) 
			                    { 
				                    pSel.SelectAll(); 
				                    SearchString(pDoc.FullName, pSel.Text, m_SearchExp); 
				                    pSel.StartOfDocument(DSTextEditor.DsMovementOptions.dsMove); // move to start of document 
				                    pSel.StartOfDocument(DSTextEditor.DsMovementOptions.dsExtend);	// extend selection (select nothing) 
				                    // Released inside the loop and set to null so the finally
				                    // block does not release the same object again. The finally
				                    // block only covers an exception thrown partway through an
				                    // iteration.
				                    if (pSel != null) 
					                    Marshal.ReleaseComObject(pSel); 
				                    pSel = null; 
			                    } 
			                    if (pDoc != null) 
				                    Marshal.ReleaseComObject(pDoc); 
			                    pDoc = null; 
		                    } 
	                    } 
                    } 
                    finally 
                    { 
                        if (pDocs != null) 
                            Marshal.ReleaseComObject(pDocs); 
                        if (pDoc != null) 
                            Marshal.ReleaseComObject(pDoc); 
                        if (pSel != null) 
                            Marshal.ReleaseComObject(pSel); 
                    } 
                    break; 
                } 
                case SearchLocations.ProjectDocuments: 
                {
                    DSSharedObjects.Project	pActiveProject = null;
                    try 
                    { 
	                    pActiveProject = m_pApp.ActiveProject as DSSharedObjects.Project; 
	                    if (pActiveProject != null) 
	                    { 
		                    // Only the directory part of the project path is used. Its files are
		                    // filtered by m_Extensions, not by project membership.
		                    FileInfo pFI = new FileInfo(pActiveProject.FullName); 
		                    SearchFiles(m_SearchExp, pFI.DirectoryName, m_Extensions, m_bRecurse); 
	                    } 
                    } 
                    finally 
                    { 
                        if (pActiveProject != null) 
                            Marshal.ReleaseComObject(pActiveProject); 
                    } 
                    break; 
                }  
	            case SearchLocations.ProjectsDocuments: 
	            {
	                DSSharedObjects.IProjects	pProjects = null;
	                DSSharedObjects.Project		pProject = null;
                    try 
                    { 
	                    pProjects = m_pApp.Projects as DSSharedObjects.IProjects; 
	                    // Projects in the same folder have that folder searched once per project,
	                    // so the same matches are reported again.
	                    for (int i = 1; i <= pProjects.Count && !CancelHit; i++) 
						{ 
						    pProject = pProjects.Item(i);
						    
	                        if (pProject != null) 
	                        { 
		                        FileInfo pFI = new FileInfo(pProject.FullName); 
		                        SearchFiles(m_SearchExp, pFI.DirectoryName, m_Extensions, m_bRecurse); 
			                    if (pProject != null) 
									Marshal.ReleaseComObject(pProject); 
		                        pProject = null; 
	                        } 
	                    } 
                    } 
                    finally 
                    { 
                        if (pProjects != null) 
                            Marshal.ReleaseComObject(pProjects); 
                        if (pProject != null) 
                            Marshal.ReleaseComObject(pProject); 
                    } 
                    break; 
                } 
	        } 
	    } 

	    #region Properties
		public bool CancelHit 
		{ 
		    // Takes the same lock as the write in bCancel_Click.
		    get{lock(this) return m_bCancel;}
		} 
			
		public string ProgressText 
		{ 
		    get {return this.lProgress.Text;} 
		    set {this.lProgress.Text = value;} 
		} 
		#endregion
		/// <summary>
		/// Called from both threads: from Load and Closed on the form's thread, and from
		/// SearchString on the worker. The output goes to the new document when one was opened,
		/// otherwise to the output window followed by a separate newline.
		/// </summary>
		private void OutputString(string text) 
		{ 
		    if (m_bUseNewDoc && m_pSel != null) 
		    { 
			    m_pSel.DestructiveInsert(text); 
			    m_pSel.NewLine(null); 
				return; 
		    } 
			m_pApp.PrintToOutputWindow(text); 
			m_pApp.PrintToOutputWindow(System.Environment.NewLine); 
		}  

		/// <summary>
		/// Posts the filename to the form without waiting, then reports each match until the
		/// matches run out or cancel is set. For example, text "x\nfoo" matched by "foo" at index 2
		/// has one break before it, so it is written as "file(2):foo".
		/// </summary>
		private void SearchString(string file, string text, Regex exp) 
		{ 
		    ShowFilenameDelegate act = new ShowFilenameDelegate(ShowFilename); 
		    this.BeginInvoke(act, new object[] {file}); 
		    int nLine = 0; 
		    Match m = exp.Match(text); 
		    if (m.Success) 
		    { 
			    while (m.Success && !CancelHit) 
			    { 
				    m_nMatches += 1; 
				    nLine = GetLineNumber(text, m.Index); 
				    OutputString(String.Format("{0}({1}):{2}", 
					    file, nLine, m.Value)); 
				    ShowMatchDelegate sm = new ShowMatchDelegate(ShowMatch); 
				    this.BeginInvoke(sm, new object[] {nLine, m.Value}); 
				    m = m.NextMatch(); 
			    } 
		    } 
		}  
		
		private void SearchFiles(Regex exp, string folder, string exts, bool bRecurse) 
		{ 
		    if (CancelHit) return; 
		    // Filters are separated by ';' and empty entries are dropped, so "*.cpp;*.h;" gives
		    // two patterns. Each pattern is listed separately, so a file matched by two patterns,
		    // such as with "*.cpp;*.*", is searched twice.
		    string[] filters = exts.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries); 
		    DirectoryInfo	di = new DirectoryInfo(folder); 
		    if (filters.Length == 0) // no filter - search all files 
			    filters = new string[] {"*.*"}; 
			for (int i = 0; i < filters.Length && !CancelHit; i++) 
			{ 
			    FileInfo[] fis = di.GetFiles(filters[i]); 
			    for (int f = 0; f < fis.Length && !CancelHit; f++) 
			    { 
				    SearchString(fis[f].FullName, Utils.ReadFile(fis[f].FullName), exp); 
			    } 
		    }  
		    // Subfolders are visited depth-first, after all files of the current folder, and each
		    // call checks cancel again.
		    if (bRecurse && !CancelHit)
		    {
			    DirectoryInfo[] dis = di.GetDirectories();
			    for (int i = 0; i < dis.Length && !CancelHit; i++)
				    SearchFiles(exp, dis[i].FullName, exts, bRecurse);
		    }
		}  
		
		private int GetLineNumber(string text, int nLength) 
		{ 
		    return rxLines.Matches(text.Substring(0, nLength)).Count + 1; 
		} 

		/// <summary>
		/// Runs after every close, including a cancel. It writes one summary line and then releases
		/// the output selection.
		/// </summary>
		private void ProgressForm_Closed(object sender, System.EventArgs e) 
		{ 
		    if (CancelHit) 
			    OutputString("Canceled by user."); 
		    else if (m_nMatches > 0) 
			    OutputString(String.Format("{0} Matches found.", m_nMatches)); 
		    else 
			    OutputString("No matches found!"); 
			if (m_pSel != null) 
				Marshal.ReleaseComObject(m_pSel); 
		} 

		private void ProgressForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
		{ 
			// Stops any close, including from the title bar, while the search is still running.
			e.Cancel = m_ar != null;   
		}  
		
		/// <summary>
		/// Runs on the form's thread through the BeginInvoke call in SearchString.
		/// </summary>
		private void ShowFilename(string sText) 
		{ 
			this.ProgressText = sText; 
		} 

		private void ShowMatch(int nLine, string sMatch) 
		{ 
			this.lMatch.Text = String.Format("{0}:{1}", nLine, sMatch); 
		} 
	} 
	
	public class RegexSearch : IVS6AddInPlugIn 
	{
		#region IVS6AddInPlugIn Members 
		public Control[] GetConfigObjects() 
		{ 
		    return null; 
		} 

		/// <summary>
		/// These values are reported to the add-in host through IVS6AddInPlugIn. CommandDefs packs
		/// several newline-separated texts into one string.
		/// </summary>
		public int		ButtonType	{get{return (int)DsButtonType.dsGlyph;}} 
		public int		ButtonNr	{get{return 32;}} 
		public string	CommandName	{get{return "RegexSearch";}} 
		public string	CommandDefs	{get{return "RegexSearch\nRegularexpression Search\nSearches through files using regular expressions.\nRegularexpression Search";}} 

		/// <summary>
		/// Builds the Regex here, so an invalid pattern throws before the progress form opens and
		/// is shown in a message box titled with the command name. Returns false on cancel or
		/// error. An Abort result after a failed search still returns true.
		/// </summary>
		public bool InvokeCommand(DSSharedObjects.Application App) 
		{
			try 
			{
				using (FindForm ff = new FindForm()) 
				if (ff.ShowDialog() == DialogResult.OK) 
				{
					ProgressForm pf = new ProgressForm(); 
					pf.m_StudioWindow=ff.StudioWindow; 
					pf.m_pApp = App; 
					pf.m_bPane2 = ff.OutputPane2; 
					pf.m_SearchExp = new Regex(ff.Expression, ff.Options); 
					pf.m_SearchLocation = ff.SearchLocation; 
					pf.m_Folder = ff.Folder; 
					pf.m_bRecurse = ff.RecurseSubFolder; 
					pf.m_Extensions = ff.Extensions; 
					pf.m_bUseNewDoc = ff.UseNewDocument; 
					// Disposes the progress form once ShowDialog returns, even when the return
					// leaves the method.
					using (pf) 
						return pf.ShowDialog() != DialogResult.Cancel;  
				} 
				return false; 
			}  
			catch (System.Exception ex) 
			{ 
			    MessageBox.Show(ex.Message, this.CommandName); 
			    return false; 
			} 
			finally 
			{ 
				// Runs on every path out of the method, including the early returns.
				if (App != null) 
				    Marshal.ReleaseComObject(App); 
			} 
		}  
		
		/// <summary>
		/// Each read creates a new Bitmap from the embedded resource, and the caller owns it.
		/// </summary>
		public Bitmap LargeBitmap {get{return new Bitmap(System.Reflection.Assembly.GetAssembly(typeof(RegexSearch)).GetManifestResourceStream("RegexSearcher.Resources.Large.bmp"));}} 

		public Bitmap SmallBitmap {get{return new Bitmap(System.Reflection.Assembly.GetAssembly(typeof(RegexSearch)).GetManifestResourceStream("RegexSearcher.Resources.Small.bmp"));}} 
		#endregion
		
		#region IVS6AddInPlugIn Members 
		/// <summary>
		/// Nothing is held between commands, so there is nothing to release here.
		/// </summary>
		public void ShutDown(bool bLastTime) 
		{ 
		} 
		#endregion
	}
	
	public sealed class WinAPI
	{
		#region Private Constructor
		/// <summary>
		/// The private constructor keeps the class from being instantiated; only its static members
		/// are used.
		/// </summary>
		private WinAPI() {}
		#endregion
		#region Enums
		/// <summary>
		/// Values passed as GetWindow's uCmd argument.
		/// </summary>
		internal enum GetWindow_Cmd : int
		{
			GW_HWNDFIRST	= 0,
			GW_HWNDLAST		= 1,
			GW_HWNDNEXT		= 2,
			GW_HWNDPREV		= 3,
			GW_OWNER		= 4,
			GW_CHILD		= 5,
			GW_ENABLEDPOPUP	= 6
		}
		#endregion
		#region WINAPI Declarations
		[DllImport("user32.dll", SetLastError=false)]
		internal static extern bool EnableWindow(IntPtr hWnd, bool bEnable);
	
		[DllImport("user32.dll", SetLastError=false)]
		internal static extern IntPtr GetWindow(IntPtr hWnd, GetWindow_Cmd uCmd);
		
		[DllImport("user32.dll", SetLastError=false, CharSet=CharSet.Auto)]
		internal static extern bool SetWindowText(IntPtr hWnd, string lpString);
		
		[DllImport("user32.dll", SetLastError=false)]
		internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
	
		/// <summary>
		/// Only this import sets SetLastError=true, so Marshal.GetLastWin32Error gives a meaningful
		/// code after FindWindow returns IntPtr.Zero.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern IntPtr FindWindow(string lpClassName,  string lpWindowName);
		#endregion
	}
}
