/*
 * Implements an add-in command that lets the user pick a font in a Windows Forms font dialog and
 * writes that font into the active text document as a C-style `const LOGFONT` initializer. The
 * host reads the command's name, definition text, button settings and bitmaps from the properties,
 * and runs the work through InvokeCommand. InvokeCommand gets the active document and its
 * selection, converts the chosen Font to a LOGFONT, and builds the initializer text line by line.
 * The text is assigned to the selection, and every COM object touched, the passed-in application
 * included, is released on the way out.
 */
namespace GetFont {
    using DSSharedObjects;
    using DSTextEditor;
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using VS6AddIn;
    using VS6AddInUtils;

    /// <summary>
    /// Keeps no per-instance state, so every member can be called in any order and InvokeCommand
    /// can run repeatedly.
    /// </summary>
    public class GetFont : IVS6AddInPlugIn {
        private const string MSG_TITLE = "Select Font";

        public GetFont() {
        }

        /// <summary>
        /// Returns null, so the plug-in offers no configuration controls.
        /// </summary>
        public Control[] GetConfigObjects() {
            return null;
        }

        public int ButtonType {
            get {
                return (int)DsButtonType.dsGlyph;
            }
        }

        public int ButtonNr {
            get {
                return 24;
            }
        }

        public string CommandName {
            get {
                return "SelectFont";
            }
        }

        /// <summary>
        /// Four newline-separated parts, the first of which matches CommandName.
        /// </summary>
        public string CommandDefs {
            get {
                return "SelectFont\n" +
                    "Script LOGFONT\n" +
                    "Select Font and script a LOGFONT Constant.\n" +
                    "Script LOGFONT";
            }
        }

        /// <summary>
        /// Returns true only when text was written to the selection. It returns false when the
        /// dialog is cancelled, when there is no text document or selection, or when an exception
        /// is thrown. Every case except a cancelled dialog also shows a message box.
        /// </summary>
        public bool InvokeCommand(DSSharedObjects.Application App) {
            IGenericDocument genericDoc = null;
            ITextDocument textDoc = null;
            ITextSelection txtSelection = null;

            try {
                // Need Text document and selection
                genericDoc = App.ActiveDocument as IGenericDocument;
                // Falling through either of the first two checks, whether there is no active
                // document or it is not a text document, reaches the "No active Document!" message
                // below.
                if (genericDoc != null) {
                    textDoc = genericDoc as ITextDocument;
                    if (textDoc != null) {
                        txtSelection = textDoc.Selection as ITextSelection;
                        if (txtSelection != null) {
                            // We have text doc and a selection, Show/Use WinForms Dialog
                            using (FontDialog fontDlg = new FontDialog())
                            if (fontDlg.ShowDialog() == DialogResult.OK) {
                                StringBuilder builder = new StringBuilder();
                                Win32Api.LOGFONT lf;

                                // Get LOGFONT and decompose it
                                Font selectedFont = fontDlg.Font;
                                lf = new Win32Api.LOGFONT();
                                // Fills the fields of lf from the selected font; everything
                                // written below comes from lf except the size in the constant's
                                // name.
                                selectedFont.ToLogFont(lf);

                                // Start building the LOGFONT "code"
                                builder.AppendFormat("const LOGFONT lf{0}{1} = ",
                                    Normalize(lf.lfFaceName),
                                    Normalize(selectedFont.SizeInPoints.ToString()));
                                // The constant name joins the normalized face name and point size.
                                // For example, "Courier New" at 10.5 points gives
                                // lfCourier_New10_5, because the space and the decimal separator
                                // both become underscores.
                                builder.Append(Environment.NewLine);
                                builder.Append("{");
                                builder.Append(Environment.NewLine);
                                // Each numeric field is written as a decimal integer followed by a
                                // trailing field-name comment, in LOGFONT member order.
                                builder.AppendFormat("\t{0:D},\t\t\t// Height", lf.lfHeight);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Width", lf.lfWidth);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Escapement", lf.lfEscapement);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Orientation", lf.lfOrientation);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Weight", lf.lfWeight);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Italic", lf.lfItalic);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Underline", lf.lfUnderline);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Strikeout", lf.lfStrikeOut);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Charset", lf.lfCharSet);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Outprecision", lf.lfOutPrecision);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Clipprecision", lf.lfClipPrecision);
                                builder.Append(Environment.NewLine);
                                builder.AppendFormat("\t{0:D},\t\t\t// Quality", lf.lfQuality);
                                builder.Append(Environment.NewLine);
                                // Pitch and family is written as two lowercase hex digits, e.g. 34
                                // becomes 0x22.
                                builder.AppendFormat("\t0x{0:x2},\t\t\t// Pitch and family", lf.lfPitchAndFamily);
                                builder.Append(Environment.NewLine);
                                // A null face name produces an empty string literal, without the
                                // trailing Facename comment.
                                if (lf.lfFaceName != null) {
                                    builder.AppendFormat("\t\"{0}\"\t\t\t// Facename", lf.lfFaceName);
                                }
                                else {
                                    builder.Append("\t\"\"");
                                }
                                builder.Append(Environment.NewLine);
                                builder.Append("};");
                                builder.Append(Environment.NewLine);

                                // Finally add the "code" to the document
                                txtSelection.Text = builder.ToString();
                                return true;
                            }
                            // A cancelled dialog returns false silently; no message is shown.
                            return false;
                        }
                        else {
                            MessageBox.Show("No current Selection!", GetFont.MSG_TITLE);
                            return false;
                        }
                    }
                }
                MessageBox.Show("No active Document!", GetFont.MSG_TITLE);
                return false;
            }
            catch (Exception eX) {
                // Any failure, COM or dialog, is reported only by its message text, and the
                // command returns false.
                MessageBox.Show(eX.Message, GetFont.MSG_TITLE);
                return false;
            }
            finally {
                // Clean up all COM objects
                if (genericDoc != null) {
                    // The finally block runs for every return above as well as after exceptions,
                    // so each non-null reference obtained here is released exactly once.
                    Marshal.ReleaseComObject(genericDoc);
                }
                if (textDoc != null) {
                    Marshal.ReleaseComObject(textDoc);
                }
                if (txtSelection != null) {
                    Marshal.ReleaseComObject(txtSelection);
                }
                if (App != null) {
                    // App is released here even though the caller supplied it.
                    Marshal.ReleaseComObject(App);
                }
            }
        }

        public Bitmap LargeBitmap {
            get {
                // Builds a new Bitmap from the embedded resource on every read, so callers get a
                // fresh object each time.
                return new Bitmap(Assembly.GetAssembly(typeof(GetFont)).GetManifestResourceStream("GetFont.Resources.Large.bmp"));
            }
        }

        public Bitmap SmallBitmap {
            get {
                return new Bitmap(Assembly.GetAssembly(typeof(GetFont)).GetManifestResourceStream("GetFont.Resources.Small.bmp"));
            }
        }

        /// <summary>
        /// Does nothing, since no resources are held between invocations.
        /// </summary>
        public void ShutDown(bool bLastTime) {
        }

        /// <summary>
        /// Replaces every character that is not a letter or digit with an underscore, keeping the
        /// length, so the result can be used in an identifier; "Arial Black" becomes "Arial_Black".
        /// A null input gives an empty string.
        /// </summary>
        private static string Normalize(string text) {
            StringBuilder builder = new StringBuilder();
            if (text == null) {
                return "";
            }
            for (int count = 0; count < text.Length; count++) {
                if (char.IsLetterOrDigit(text[count])) {
                    builder.Append(text[count]);
                }
                else {
                    builder.Append('_');
                }
            }
            return builder.ToString();
        }
    }
}
