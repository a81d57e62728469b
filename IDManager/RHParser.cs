/*
 * Parses the decimal `#define` lines of a resource header into two tables: one maps each ID to its
 * value, the other maps each prefix to its IDs. It then rebuilds text from those tables. `ParseIt`
 * must run first, because `GetBuildOutput` and `GetOutput` otherwise show a message box and return
 * "". `GetOutput` renumbers each prefix group from a start value, skipping values reserved for
 * fixed IDs, and fills a header template while tracking the next resource, control and command
 * values. `GetIDArray` and `SortResourceIDs` run this on the active "resource.h" document, sending
 * the result to a new text document or back over the header. Start values and fixed numbers come
 * from the registry as Base64 text, or else from embedded files, as tab-separated lines.
 */
using System ;
using System.Windows.Forms ;				// for MessageBox
using System.Text.RegularExpressions ;		// for RegEx
using System.IO ;							// for StreamReader
using DSSharedObjects;
using DSTextEditor;
using VS6AddInUtils;

namespace IDManager
{
	public class RHParser
	{
		public const string REG_ROOT			= "RHParser" ;
		public const string REG_PREDEF			= "IDArrayPreDevs" ;
		public const string REG_IDD_NUMBERS	= "IDDStartNumbers" ;
		public const string REG_IDD_FIXEDNUMBERS	= "IDDFixedNumbers" ;
		public const string REG_READINITIAL	= "ReadInitial" ;
		/// <summary>
		/// Template markers: the text after a marker on a template line is used as the format
		/// string, with {0} as the ID name and {1} as its value.
		/// </summary>
		private const string READONLY			= "\x3C%READONLY%>" ;
		private const string DEFINITIONS		= "\x3C%DEFINITIONS%>" ;
		private const string APS_3DCTRL			= "_APS_3D_CONTROLS" ;
		private const string APS_NRESVAL		= "_APS_NEXT_RESOURCE_VALUE" ;
		private const string APS_NCTRLVAL		= "_APS_NEXT_CONTROL_VALUE" ;
		private const string APS_NCMDVAL		= "_APS_NEXT_COMMAND_VALUE" ;
		private const string APS_NSYMVAL		= "_APS_NEXT_SYMED_VALUE" ;
		private const string MSG_TITLE			= "Resourceheader Parser" ;

		#region Private data members
		/// <summary>
		/// Header text from the last successful `ParseIt`.
		/// </summary>
		private string m_sData ;
		/// <summary>
		/// ID name to int value; `GetOutput` also stores the computed `_APS_` counters here.
		/// </summary>
		private System.Collections.Hashtable m_htIDVal ;
		/// <summary>
		/// Prefix to an `ArrayList` of IDs in header order; names starting with an underscore, such
		/// as the `_APS_` ones, fall under the prefix "".
		/// </summary>
		private System.Collections.Hashtable m_htPrefix ;
		/// <summary>
		/// Prefix to the first number used when that group is renumbered.
		/// </summary>
		private System.Collections.Hashtable m_htPreStartVal ;
		/// <summary>
		/// ID to a value it always keeps; no renumbered ID may take any of these values.
		/// </summary>
		private System.Collections.Hashtable m_htFixed ;
		private bool m_boParsed ;
		#endregion
		public RHParser()
		{
			m_boParsed		= false ;
			m_htIDVal		= new System.Collections.Hashtable () ;
			m_htPrefix		= new System.Collections.Hashtable () ;
			m_htPreStartVal	= new System.Collections.Hashtable () ;
			m_htFixed		= new System.Collections.Hashtable () ;

			ReadInitialValues ( m_htPreStartVal, REG_IDD_NUMBERS, "Prefix.txt" ) ;
			ReadInitialValues ( m_htFixed, REG_IDD_FIXEDNUMBERS, "Fixed.txt" ) ;
		}

		#region AddPreStartVal
		public void AddPreStartVal ( string sPre, int nVal )
		{
			m_htPreStartVal[sPre] = nVal ;
		}
		#endregion
		#region AddFixed
		public void AddFixed ( string sID, int nVal )
		{
			m_htFixed [ sID ] = nVal ;
		}
		#endregion
		#region ParseIt
		public bool ParseIt ( string sFile, string sText = null )
		{
			// When `sText` is given, `sFile` is not read. An unreadable file gives "", so the
			// method returns false and leaves `m_boParsed` unchanged.
			m_sData = ( sText != null ) ? sText : ReadFile ( sFile ) ;
			if ( m_sData == "" ) return false ;
			Regex rx = new Regex ( @"^\s*#define\s+(?'ID'[_A-Za-z]\w*)\s+(?'Val'\d+)"
				, RegexOptions.Multiline ) ;
			for ( Match m = rx.Match ( m_sData ) ; m.Success ; m = m.NextMatch () ) {
				string sID = m.Result ( "${ID}" ) ;
				string sVal = m.Result ( "${Val}" ) ;
				string sPrefix = ExtractPrefix ( sID ) ;

				// A repeated name keeps the value of its last `#define`.
				m_htIDVal[sID] = int.Parse(sVal) ;
				if ( m_htPrefix.ContainsKey ( sPrefix ) ) {
					((System.Collections.ArrayList) m_htPrefix[sPrefix]).Add ( sID ) ;
				}
				else {
					System.Collections.ArrayList al = new System.Collections.ArrayList () ;
					al.Add ( sID ) ;
					m_htPrefix[sPrefix] = al ;
				}
			}
			m_boParsed = true ;
			return true ;
		}
		#endregion

		#region ExtractPrefix
		/// <summary>
		/// Example: "IDC_EDIT1" gives "IDC", "_APS_NEXT_RESOURCE_VALUE" gives "" because its
		/// underscore is at index 0, and "IDOK" gives "".
		/// </summary>
		private static string ExtractPrefix ( string sID )
		{
			int nPos = sID.IndexOf('_') ;
			if ( nPos>=0 ) {
				return sID.Substring ( 0, nPos ) ;
			}
			else {
				return "" ;
			}
		}
		#endregion
		#region ReadFile
		/// <summary>
		/// Reads with the system default code page; errors are shown to the user and reported as
		/// "", which callers treat as failure.
		/// </summary>
		private static string ReadFile(string sfile)
		{
			StreamReader sr = null ;
			try {
				sr = new StreamReader ( sfile, System.Text.Encoding.Default ) ;
				return sr.ReadToEnd () ;
			}
			catch ( System.Exception ex ) {
				MessageBox.Show ( ex.Message, MSG_TITLE ) ;
				return "" ;
			}
			finally {
				if ( sr != null ) sr.Close () ;
			}
		}
		#endregion
		#region ReadDocument
		/// <summary>
		/// Takes the text through the editor selection, so unsaved edits are included; the caret is
		/// returned to the start, and the selection COM object is released.
		/// </summary>
		private static string ReadDocument ( IGenericDocument doc )
		{
			ITextSelection text = null ;
			try {
				text = ((ITextDocument) doc).Selection as ITextSelection ;
				text.SelectAll () ;
				string s = text.Text ;
				text.StartOfDocument ( DsMovementOptions.dsMove ) ;
				return s ;
			}
			finally {
				if ( text!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject ( text ) ;
			}
		}
		#endregion

		#region GetBuildOutput
		public string GetBuildOutput ()
		{
			if ( ! m_boParsed ) {
				MessageBox.Show ( "No input data!", MSG_TITLE ) ;
				return "" ;
			}

			System.IO.StringWriter sw = new System.IO.StringWriter () ;
			
			// Null when the header has no "IDC" group; template lines containing "{0}" are then
			// dropped.
			System.Collections.ArrayList al = (System.Collections.ArrayList) m_htPrefix["IDC"] ;
			string s = Utils.Base64ToString ( RegistryUtils.GetProfileString ( REG_ROOT, REG_PREDEF ) ) ;
			if ( s == "" ) {
				s = ResourceUtils.ReadText ( "IDManager.Resources", "IDArray.txt" ) ;
				// The embedded template is stored in the registry, so later runs read the registry
				// copy.
				RegistryUtils.WriteProfileString ( REG_ROOT, REG_PREDEF, Utils.Base64FromString ( s ) ) ;
			}
			string[] aStr = s.Replace ( "\r\n", "\n" ).Split ( '\n' ) ;
			for ( int i=0 ; i<aStr.Length ; i++ ) {
				// A line holding "{0}" is repeated once per IDC entry, with {0} as the name and
				// {1} as its value.
				if ( aStr[i].IndexOf ( "{0}" ) >= 0 ) {
					if ( al != null ) {
						for ( int j=0 ; j<al.Count ; j++ ) {
							sw.WriteLine ( aStr[i], (string) al[j], (int) m_htIDVal[al[j]] ) ;
						}
					}
				}
				else {
					sw.WriteLine ( aStr[i] ) ;
				}
			}
			return sw.ToString () ;
		}
		#endregion

		#region GetOutput
		public string GetOutput ( bool boReadStart )
		{
			if ( ! m_boParsed ) {
				MessageBox.Show ( "No input data!", MSG_TITLE ) ;
				return "" ;
			}
			System.IO.StringWriter sw = new System.IO.StringWriter () ;
			string[] aPrefix = new string[m_htPrefix.Count] ;
			int nVal = 0 ;
			int nMin = 0 ;

			//-----------------------
			// Get all prefixes
			//-----------------------
			m_htPrefix.Keys.CopyTo ( aPrefix, 0 ) ;
			// Sorting gives alphabetical group order; "" sorts first.
			System.Array.Sort ( aPrefix ) ;

			//----------------------------------------
			// Read minimum IDD start numbers from
			// resourceheader
			//----------------------------------------
			if ( boReadStart ) {
				// The smallest current value in each group becomes its start value, so the group
				// keeps its starting point. Example: IDD_B=102 and IDD_A=130 give a start of 102.
				for ( int i=0 ; i<aPrefix.Length ; i++ ) {
					if ( aPrefix[i] != "" ) {
						nMin = GetMinValFromArray ( (System.Collections.ArrayList) m_htPrefix[aPrefix[i]] ) ;
						// `int.MaxValue` only comes back for an empty group, which is then left
						// untouched.
						if ( nMin < int.MaxValue ) m_htPreStartVal[aPrefix[i]] = nMin ;
					}
				}
			}

			//--------------------------------------
			// Initialize max Resource, Control
			// and Command values
			//--------------------------------------
			m_htIDVal[APS_NRESVAL] = 0 ;
			// Resetting these drops the parsed counters, so the READONLY section reports the
			// values computed below; the 3D and SYMED entries keep their parsed values.
			m_htIDVal[APS_NCTRLVAL] = 0 ;
			m_htIDVal[APS_NCMDVAL] = 0 ;

            string s = ResourceUtils.ReadText("IDManager.Resources", "ResHeader.txt").Replace("\r\n", "\n"); 
			string[] aStr = s.Split ( '\n' ) ;

			for ( int i=0 ; i<aStr.Length ; i++ ) {
				// Text before the marker is discarded; every group is written with the format that
				// follows it.
				if ( aStr[i].IndexOf ( DEFINITIONS ) >= 0 ) {
					int nPos = aStr[i].IndexOf ( DEFINITIONS ) ;
					string sFmt = aStr[i].Substring ( nPos + DEFINITIONS.Length ) ;

					for ( int j=0 ; j<aPrefix.Length ; j++ ) {
						// Only groups with a start value are renumbered.
						if ( (aPrefix[j] != "") &&
							(m_htPrefix.ContainsKey ( aPrefix[j] )) &&
							(m_htPreStartVal.ContainsKey ( aPrefix[j] )) ) {
							nVal = MakeList ( sw
								, (System.Collections.ArrayList) m_htPrefix[aPrefix[j]]
								, (int) m_htPreStartVal[aPrefix[j]]
								, sFmt ) ;
							sw.WriteLine () ;

							// Each counter becomes the largest next-free value among its prefixes;
							// other prefixes leave the counters unchanged.
							switch ( aPrefix[j] ) {
								case "IDR" :
								case "IDD" :
								case "IDI" :
								case "IDM" :
								case "IDB" :
									if ( nVal > (int) m_htIDVal[APS_NRESVAL] ) {
										m_htIDVal[APS_NRESVAL] = nVal ;
									}
									break ;
								case "IDC" :
									if ( nVal > (int) m_htIDVal[APS_NCTRLVAL] ) {
										m_htIDVal[APS_NCTRLVAL] = nVal ;
									}
									break ;
								case "ID" :
									if ( nVal > (int) m_htIDVal[APS_NCMDVAL] ) {
										m_htIDVal[APS_NCMDVAL] = nVal ;
									}
									break ;
							}
						}
						else {
							// not renumbered: the defines keep their values (the _APS_ values follow below)
							System.Collections.ArrayList al = (System.Collections.ArrayList) m_htPrefix[aPrefix[j]] ;
							for ( int k=0 ; k<al.Count ; k++ ) {
								// `_APS_` entries are written by the READONLY section instead.
								if ( ! ((string) al[k]).StartsWith ( "_APS_" ) ) {
									sw.WriteLine ( sFmt, (string) al[k], (int) m_htIDVal[al[k]] ) ;
								}
							}
						}
					}
				}
				else if ( aStr[i].IndexOf ( READONLY ) >= 0 ) {
					int nPos = aStr[i].IndexOf ( READONLY ) ;
					string sFmt = aStr[i].Substring ( nPos + READONLY.Length ) ;

					// Each counter is written only if present, in this fixed order.
					if ( m_htIDVal.ContainsKey ( APS_3DCTRL ) ) {
						sw.WriteLine ( sFmt, APS_3DCTRL, (int) m_htIDVal[APS_3DCTRL] ) ;
					}
						
					if ( m_htIDVal.ContainsKey ( APS_NRESVAL ) ) {
						sw.WriteLine ( sFmt, APS_NRESVAL, (int) m_htIDVal[APS_NRESVAL] ) ;
					}
						
					if ( m_htIDVal.ContainsKey ( APS_NCMDVAL ) ) {
						sw.WriteLine ( sFmt, APS_NCMDVAL, (int) m_htIDVal[APS_NCMDVAL] ) ;
					}
						
					if ( m_htIDVal.ContainsKey ( APS_NCTRLVAL ) ) {
						sw.WriteLine ( sFmt, APS_NCTRLVAL, (int) m_htIDVal[APS_NCTRLVAL] ) ;
					}
						
					if ( m_htIDVal.ContainsKey ( APS_NSYMVAL ) ) {
						sw.WriteLine ( sFmt, APS_NSYMVAL, (int) m_htIDVal[APS_NSYMVAL] ) ;
					}
				}
				else {
					// All other template lines are copied unchanged.
					sw.WriteLine ( aStr[i] ) ;
				}
			}
			return sw.ToString () ;
		}
		#endregion
		#region MakeList
		/// <summary>
		/// Writes the group in sorted order and returns the next free number. The in-place sort
		/// also reorders the list stored in `m_htPrefix`. Example: start 100, fixed IDD_X=101, list
		/// [IDD_A, IDD_B]. IDD_A gets 100. For IDD_B, 101 is taken, so it gets 102. The method
		/// returns 103.
		/// </summary>
		private int MakeList ( System.IO.StringWriter sw, System.Collections.ArrayList al, int nStart, string sFmt )
		{
			int nOff = 0 ;
			al.Sort () ;
			for ( int i=0 ; i<al.Count ; i++ ) {
				// A fixed ID is written with its fixed value but still uses up one position
				// through the increment below.
				if ( m_htFixed.ContainsKey ( al[i] ) ) {
					sw.WriteLine ( sFmt, (string) al[i], (int) m_htFixed[al[i]] ) ;
				}
				else {
					// After each bump the whole fixed table is scanned again, because fixed values
					// from any group may be consecutive.
					for ( bool boHit = true ; boHit ; ) {
						boHit = false ;
						foreach ( System.Collections.DictionaryEntry ent in m_htFixed ) {
							if ( (int) ent.Value == (nStart+nOff) ) {
								nOff ++ ;
								boHit = true ;
								break ;
							}
						}
					}
					sw.WriteLine ( sFmt, (string) al[i], nStart + nOff ) ;
				}
				nOff ++ ;
			}
			return nStart + nOff ;
		}
		#endregion

		#region GetMinValFromArray
		/// <summary>
		/// Returns `int.MaxValue` for an empty list.
		/// </summary>
		private int GetMinValFromArray ( System.Collections.ArrayList al )
		{
			int nMin = int.MaxValue ;
			for ( int i=0 ; i<al.Count ; i++ ) {
				if ( (int) m_htIDVal[al[i]] < nMin ) nMin = (int) m_htIDVal[al[i]] ;
			}
			return nMin ;
		}
		#endregion

		public static void GetIDArray ( DSSharedObjects.Application app )
		{
			IGenericDocument doc = null;
			DSSharedObjects.IDocuments docs = null ;
			ITextDocument txt = null ;
			ITextSelection text = null ;
			try
			{
				doc = app.ActiveDocument as IGenericDocument;
				// The name comparison ignores case; only the file name is checked, not the path.
				if (doc != null && doc.Name.ToLower() == "resource.h")
				{
					RHParser rh = new RHParser () ;
					if ( rh.ParseIt ( doc.FullName, ReadDocument ( doc ) ) ) {
						docs = app.Documents as DSSharedObjects.IDocuments ;
						if ( docs != null ) {
							// The output goes into a new, unsaved text document, and the header is
							// not changed.
							txt = docs.Add ( "Text", System.Reflection.Missing.Value ) as ITextDocument ;
							if ( txt != null ) {
								text = txt.Selection as ITextSelection;
								if ( text != null ) {
									text.StartOfDocument(DsMovementOptions.dsMove);
									text.EndOfDocument(DsMovementOptions.dsExtend);
									text.Text = rh.GetBuildOutput () ;
									return ;
								}
							}
						}
					}
					// Reached whenever parsing or any COM lookup fails.
					MessageBox.Show("Can't generate the ID-Array.", ".NET MultiAddIn");		
				}
				else
					MessageBox.Show("'resource.h' file not open!", ".NET MultiAddIn");		
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, MSG_TITLE);
			}
			finally {
				// Each COM object obtained is released here, including on early return and on
				// exception.
				if ( doc!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject ( doc ) ;
				if ( docs!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject ( docs ) ;
				if ( txt!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject ( txt ) ;
				if ( text!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject ( text ) ;
			}
		}

		public static void SortResourceIDs ( DSSharedObjects.Application app )
		{
			IGenericDocument doc = null;
			ITextDocument txt = null ;
			ITextSelection text = null ;
			try
			{
				doc = app.ActiveDocument as IGenericDocument;
				
				if (doc != null && doc.Name.ToLower() == "resource.h")
				{
					RHParser rh = new RHParser () ;
					if ( rh.ParseIt ( doc.FullName, ReadDocument ( doc ) ) ) {
						txt = doc as ITextDocument ;
						if ( txt != null ) {
							text = txt.Selection as ITextSelection;
							if ( text != null ) {
								text.StartOfDocument(DsMovementOptions.dsMove);
								text.EndOfDocument(DsMovementOptions.dsExtend);
								// Replaces the whole header text; a registry ReadInitial value of
								// 1 switches on taking start values from the header.
								text.Text = rh.GetOutput( RegistryUtils.GetProfileInt ( REG_ROOT, REG_READINITIAL, 0 ) == 1 );
								return ;
							}
						}
					}
				}
				// Also shown when the active document is not "resource.h".
				MessageBox.Show("Can't sort Resource-IDs.", ".NET MultiAddIn");		
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, MSG_TITLE);
			}
			finally {
				if ( doc!=null ) 
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject ( doc ) ;
				}
				if ( txt!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject ( txt ) ;
				if ( text!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject ( text ) ;
			}
		}

		/// <summary>
		/// The registry value is Base64 text, and an empty result falls back to the embedded file.
		/// Each non-blank line is split on tabs: the first field is the key and the second is
		/// parsed as an int. Lines with fewer fields are skipped, a non-numeric value throws from
		/// `int.Parse`, and later duplicates overwrite earlier ones.
		/// </summary>
		private static void ReadInitialValues ( System.Collections.Hashtable hash, string sRegKey, string sFile )
		{
			string s = Utils.Base64ToString ( RegistryUtils.GetProfileString ( REG_ROOT, sRegKey ) ) ;
			if ( s == "" ) {
				s = ResourceUtils.ReadText ( "IDManager.Resources", sFile ) ;
			}
			string[] aStr = s.Replace ( "\r\n", "\n" ).Split ( '\n' ) ;
			for ( int i=0 ; i<aStr.Length ; i++ ) {
				if ( aStr[i].Trim() != "" ) {
					string[] aSplit = aStr[i].Split ( '\t' ) ;
					if ( aSplit.Length >= 2 ) {
						hash[aSplit[0]] = int.Parse ( aSplit[1] ) ;
					}
				}
			}
		}
		/// <summary>
		/// Same source and line format as the private overload, but fills the first two columns of
		/// a new row with the raw strings, without parsing.
		/// </summary>
		public static void ReadInitialValues ( System.Data.DataTable tbl, string sRegKey, string sFile )
		{
			string s = Utils.Base64ToString ( RegistryUtils.GetProfileString ( REG_ROOT, sRegKey ) ) ;
			if ( s == "" ) {
				s = ResourceUtils.ReadText ( "IDManager.Resources", sFile ) ;
			}
			string[] aStr = s.Replace ( "\r\n", "\n" ).Split ( '\n' ) ;
			for ( int i=0 ; i<aStr.Length ; i++ ) {
				if ( aStr[i].Trim() != "" ) {
					string[] aSplit = aStr[i].Split ( '\t' ) ;
					if ( aSplit.Length >= 2 ) {
						System.Data.DataRow dr = tbl.NewRow () ;
						dr[0] = aSplit[0] ;
						dr[1] = aSplit[1] ;
						tbl.Rows.Add ( dr ) ;
					}
				}
			}
		}
	}
}
