using System;
using System.Drawing;
using System.Windows.Forms;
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
	/// <summary>
	/// Plug-in command that switches between a .cpp file and the .h file with the same folder and
	/// base name, in either direction.
	/// </summary>
	public class ShowHeader : IVS6AddInPlugIn
	{
		public ShowHeader()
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
                return new Bitmap(Assembly.GetAssembly(typeof(ShowHeader)).GetManifestResourceStream("SimpleTools.Resources.LargeSH.bmp"));
			}
		}
		
		/// <summary>
		/// loads the small icon to be displayed in second tab of toolbar customization dialog
		/// </summary>
		public Bitmap SmallBitmap
		{
			get
			{
                return new Bitmap(Assembly.GetAssembly(typeof(ShowHeader)).GetManifestResourceStream("SimpleTools.Resources.SmallSH.bmp"));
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
                return 29;
            }
        }

		/// <summary>
		/// returns the command name that is externally visible
		/// </summary>
		public string CommandName
		{
			get
			{
				return "ShowHeader";
			}
		}

		/// <summary>
		/// returns the command defs as exposed to toolbar customize dialog
		/// </summary>
		public string CommandDefs
		{
			get
			{
                // Four "\n"-separated parts; the first repeats CommandName.
                return "ShowHeader" +					
					"\nShow Header" +
					"\nShows headerfile for currently open implementationfile or vice versa." +
					"\nShow Header file";			
			}
		}

		/// <summary>
		/// Inform all the calling client about our configuration property pages
		/// </summary>
		public System.Windows.Forms.Control[] GetConfigObjects()
		{
            // An empty array rather than null: this plug-in has no configuration pages.
            return new System.Windows.Forms.Control[0];
        }

        /// <summary>
        /// if user selects the command, this is invoked by the IDE
        /// </summary>
        public bool InvokeCommand(DSSharedObjects.Application app)
        {
            ITextDocument doc = null;
            ITextDocument docNew = null;
            IDocuments documents = null;

            try 
            {
                documents = app.Documents as IDocuments;
                doc = app.ActiveDocument as ITextDocument;

                if (doc != null && documents != null)
                {                    
                    FileInfo file = new FileInfo(doc.FullName);
                    
                    // The extension is lowercased, so "Foo.CPP" and "Foo.H" match too. Any other
                    // extension shows a message and returns false without opening anything.
                    switch (file.Extension.ToLower())
                    {
                        case ".cpp":
                            // The base path is FullName minus the extension. For example,
                            // "C:\a\b.cpp" (10 chars) less ".cpp" (4) leaves "C:\a\b", and ".h" is
                            // appended.
                            docNew = documents.Open(file.FullName.Substring(0, file.FullName.Length - file.Extension.Length) + ".h","Auto",false) as ITextDocument;
                            break;
                        case ".h":
                            docNew = documents.Open(file.FullName.Substring(0, file.FullName.Length - file.Extension.Length) + ".cpp","Auto",false) as ITextDocument;
                            break;
                        default :
                            MessageBox.Show("Current document ist not a .cpp file!",MSG_TITLE);
                            return false;		
                    }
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
                // Every COM reference touched here is released on all paths, including the app
                // passed in, so the caller must not use app after this returns.
                if (doc != null)
                    Marshal.ReleaseComObject(doc);

                if (docNew != null)
                    Marshal.ReleaseComObject(docNew);

                if (documents != null)
                    Marshal.ReleaseComObject(documents);

                if (app != null)
                    Marshal.ReleaseComObject(app);
            }
            // Reached only after Open returned without throwing. docNew itself is not checked.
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
        const string MSG_TITLE = "Show Header PlugIn";
        #endregion
    }
}
