using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;
using System.IO;
using VS6AddIn;
using DSSharedObjects;
using DSTextEditor;
using VS6AddInUtils;

namespace SimpleTools
{
	public class ShowDesign : IVS6AddInPlugIn
	{
		public ShowDesign()
		{
		}

        #region AddIn Interface

		/// <summary>
		/// loads the large icon to be displayed in first tab of toolbar customization dialog
		/// </summary>
		public Bitmap LargeBitmap
		{
			get
            {
                return new Bitmap(Assembly.GetAssembly(typeof(ShowDesign)).GetManifestResourceStream("SimpleTools.Resources.LargeSD.bmp"));
			}
		}
		
		/// <summary>
		/// loads the small icon to be displayed in second tab of toolbar customization dialog
		/// </summary>
		public Bitmap SmallBitmap
		{
			get
			{
				return new Bitmap(Assembly.GetAssembly(typeof(ShowDesign)).GetManifestResourceStream("SimpleTools.Resources.SmallSD.bmp"));
			}
		}

        /// <summary>
        /// sets the buttontype
        /// </summary>
        public int ButtonType
        {
            get
            {
                return (int)DsButtonType.dsGlyph;
            }
        }

        /// <summary>
        /// sets the button number
        /// </summary>
        public int ButtonNr
        {
            get
            {
                return 28;
            }
        }

		/// <summary>
		/// returns the command name that is externally visible
		/// </summary>
		public string CommandName
		{
			get
			{
				return "ShowDesign";
			}
		}

		/// <summary>
		/// returns the command defs as exposed to toolbar customize dialog
		/// </summary>
		public string CommandDefs
		{
			get
			{
                return "ShowDesign" +					
					"\nShow Design" +
					"\nShows Dialog Template for currently open implentation/header file." +
					"\nShow Dialog Design";			
			}
		}

		/// <summary>
		/// Inform all the calling client about our configuration property pages
		/// </summary>
		public System.Windows.Forms.Control[] GetConfigObjects()
		{
            // Returns an empty array rather than null when there are no configuration pages.
            return new System.Windows.Forms.Control[0];
        }

        /// <summary>
        /// if user selects the command, this is invoked by the IDE
        /// </summary>
        public bool InvokeCommand(DSSharedObjects.Application app)
        {
            ITextDocument doc = null;

            try 
            {

                doc = app.ActiveDocument as ITextDocument;

                if (doc != null)
                {                    
                    FileInfo file = new FileInfo(doc.FullName);
                    string s = null;
                    // The comparison is case-insensitive. For a .cpp file the header with the same
                    // name in the same folder is read, e.g. "Dlg.cpp" gives "Dlg.h".
                    switch (file.Extension.ToLower())
                    {
                        case ".h":
                            s = FindID(doc.FullName);
                            break;
                        case ".cpp":
                            s = FindID(file.FullName.Substring(0, file.FullName.Length - file.Extension.Length) + ".h");
                            break;
                        default :
                            MessageBox.Show("Current document ist not a .h or .cpp file!",MSG_TITLE);
                            return false;		
                    }
                    
                    // FindID returns "" when the header has no IDD enum.
                    if (s == "")
                    {
                        MessageBox.Show("Dialog Template not found!",MSG_TITLE);
                        return false;		
                    }

                    // The ID text and the hot key go out as keyboard input before ResourceSymbols
                    // is run.
                    EventGenerator.SendText(s);
                    EventGenerator.SendHotKey(EventGenerator.KeyCodes.W);
                    app.ExecuteCommand("ResourceSymbols");
                }
                else
                {
                    MessageBox.Show("No open file",MSG_TITLE);
                    return false;
                }
            }
            catch(Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message,MSG_TITLE);
                return false;
            }
            finally 
            {
                if (doc != null)
                    Marshal.ReleaseComObject(doc);
                // The caller's Application reference is released here, so the caller must not use
                // it after this call.
                if (app != null)
                    Marshal.ReleaseComObject(app);
            }
            return true;		
        }
	
        /// <summary>
        /// if IDE is closed, this will be invoked. The boolean arg is true if this is the last plugin dll being closed.
        /// </summary>
        public void ShutDown(bool bLastTime)
        {
        }
        #endregion

        #region Statics
        const string MSG_TITLE = "Show Design PlugIn";
        #endregion

        #region Privates
        /// <summary>
        /// This returns the name assigned to IDD in the first match, e.g. "enum { IDD = IDD_ABOUT
        /// };" gives "IDD_ABOUT", or "" if there is none.
        /// </summary>
        private static string FindID(string sFile)
        {
            Regex resultRegex = new Regex(@"enum\s*{\s*IDD\s*=\s*(?'ID'\w+)\s*}\s*;",RegexOptions.IgnoreCase|RegexOptions.Compiled|RegexOptions.IgnorePatternWhitespace|RegexOptions.Singleline|RegexOptions.CultureInvariant);
            
            Match resultMatch = resultRegex.Match(Utils.ReadFile(sFile));
          
            if (resultMatch.Success)
                return resultMatch.Result("${ID}");
                
            return "";
        }
        #endregion
    }
}
