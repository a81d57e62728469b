/*
 * Provides text helpers, radio-button helpers and a routine that adds files to Visual SourceSafe
 * for the project that is active in the host application. The text helpers read a file as one
 * string, convert UTF-16 text to and from Base64, trim blank lines, find the leading indentation,
 * and keep or strip marker-delimited sections in a StringBuilder. The radio-button helpers treat
 * each button's TabIndex as its value. AddFiles2SourceControl calls ReadVSSIni to find the
 * database and project path, opens the database, adds each file to the project item, and releases
 * the COM objects in a finally block. Both classes are static-only and share no state.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DSSharedObjects;
using DSProjectSystem;

namespace VS6AddInUtils
{
	/// <summary>
	/// Holds only static helpers; the private constructor stops anyone from creating instances.
	/// </summary>
	public sealed class Utils
    {
		private Utils() { }

		/// <summary>
		/// Reads the whole file in one pass with Encoding.Default; the StreamReader still honours a
		/// byte order mark if the file has one.
		/// </summary>
		public static string ReadFile(string sFile)
		{
			string sTxt = null;

			using (StreamReader sr = new StreamReader(sFile, System.Text.Encoding.Default))
			{
				sTxt =  sr.ReadToEnd();
			}

			return sTxt;
		}

        /// <summary>
        /// Encodes the text as UTF-16 little-endian bytes and then as Base64, so "A" becomes the
        /// bytes 41 00 and then "QQA=". An empty string is returned unchanged.
        /// </summary>
        public static string Base64FromString(string sData)
        {
            if (sData != "")
            {
                byte[] data = System.Text.Encoding.Unicode.GetBytes(sData);

                return System.Convert.ToBase64String(data);
            }
            else
            {
                return sData;
            }
        }

        /// <summary>
        /// Reverses Base64FromString, so the input must be Base64 of UTF-16 bytes or
        /// FromBase64String throws a FormatException. An empty string is returned unchanged.
        /// </summary>
        public static string Base64ToString(string sData)
        {
            if (sData != "")
            {
                byte[] data = System.Convert.FromBase64String(sData);
                return new string(System.Text.Encoding.Unicode.GetChars(data));
            }
            else
            {
                return sData;
            }
        }

        /// <summary>
        /// Every child of the group must be a RadioButton, because the cast throws otherwise.
        /// Returns the TabIndex of the first checked child in Controls order, or -1 when none is
        /// checked.
        /// </summary>
        public static int GetRadioButton(GroupBox gb)
        {
            for (int i=0; i<gb.Controls.Count; i++)
            {
                if (((RadioButton)gb.Controls[i]).Checked)
                    return gb.Controls[i].TabIndex;
            }

            return -1;
        }

        /// <summary>
        /// Checks each button whose TabIndex equals nValue and unchecks all others, so a value that
        /// matches no TabIndex, such as -1, leaves the whole group unchecked.
        /// </summary>
        public static void CheckRadioButtons(GroupBox gb, int nValue)
        {
            for (int i=0; i<gb.Controls.Count; i++)
            {
                ((RadioButton)gb.Controls[i]).Checked = (gb.Controls[i].TabIndex == nValue);
            }
        }

        public static string Normalize(string sTxt)
        {
            string sRet = sTxt;

            // After CRLF becomes LF, each empty line is exactly one '\n' character, so the count
            // of leading empty lines is also the character offset where the text starts.
            sRet = sRet.Replace("\r\n", "\n");

            // remove empty lines at the beginning and end
            string[] arrLine = sRet.Split('\n');
            int nStart = 0;
            int nEnd = 0;

            for (int i = 0; i < arrLine.Length; i++)
            {
                if (arrLine[i] != "")
                {
                    nStart = i;
                    break;
                }
            }

            // nEnd counts the trailing empty elements, which equals the number of trailing '\n'
            // characters to cut off.
            for (int i = arrLine.Length-1; i >=0 ; i--)
            {
                if (arrLine[i] != "")
                {
                    nEnd = arrLine.Length - 1 - i;
                    break;
                }
            }

            // For example, "\r\n\r\nab\r\n" becomes "\n\nab\n" and splits into ["", "", "ab", ""],
            // giving nStart 2 and nEnd 1, so Substring(2, 2) returns "ab". If every line is empty,
            // both values stay 0 and the whole converted text is returned. Lines that hold only
            // spaces count as content.
            return sRet.Substring(nStart, sRet.Length - nEnd - nStart);
        }

        /// <summary>
        /// Returns the leading whitespace of the first line that has visible text, so "\n    x;"
        /// gives four spaces. Returns "" when no line has visible text.
        /// </summary>
        public static string GetPrefix(string sTxt)
        {
            string[] arrLine = sTxt.Split('\n');

            for (int i = 0; i < arrLine.Length; i++)
            {
                if (arrLine[i].Trim().Length > 0)
                {
                    // Because \s* can match zero characters, a line that starts with text yields
                    // an empty prefix.
                    Match mat = Regex.Match(arrLine[i], @"(?'Prefix'^\s*)", RegexOptions.Singleline);

                    if (mat.Success)
                        return mat.Result("${Prefix}");
                }
            }     

            return "";
        }


        /// <summary>
        /// When bCond is true, only the marker strings are deleted and the text between them is
        /// kept. When it is false, each span from the first sStart to the first sEnd, both markers
        /// included, is deleted. For example, "a&lt;S&gt;b&lt;E&gt;c" gives "abc" for true and "ac"
        /// for false.
        /// </summary>
        public static void SetClrSection(System.Text.StringBuilder sb, bool bCond, string sStart, string sEnd)
        {
            if (bCond)
            {
                // replace markers with ""
                sb.Replace(sStart, "");
                sb.Replace(sEnd, "");
            }
            else
            {
                int nStart = -1;
                int nEnd = -1;

                do
                {
                    // The string is rebuilt on every pass because each Remove shifts the positions
                    // of the later markers. The loop stops once either marker is missing.
                    string s = sb.ToString();

                    nStart = s.IndexOf(sStart);
                    nEnd = s.IndexOf(sEnd);

                    if (nStart >= 0 && nEnd >= 0)
                    {
                        sb.Remove(nStart, nEnd - nStart + sEnd.Length);
                    }

                } while (nStart >= 0 && nEnd >= 0);
            }
        }
    }

    public sealed class VSSHelper
    {
        private VSSHelper() { }

        /// <summary>
        /// Returns true only when the SourceSafe project item is found and every Add call finishes
        /// without throwing. The database is opened with an empty user name and password. Any
        /// failure is shown in a message box and returns false.
        /// </summary>
        public static bool AddFiles2SourceControl(string[] files, DSSharedObjects.Application App)
        {
            SourceSafeTypeLib.IVSSDatabase vssDB = null;
            SourceSafeTypeLib.VSSItem vssProject = null;
            IBuildProject prj = null;

            try
            {
                prj = App.ActiveProject as IBuildProject;

                if (null != prj)
                {
                    string sDbPath, sPrjPath, sData;

                    // first, get info for Source safe
                    if (ReadVSSIni(prj.FullName, out sDbPath, out sPrjPath, out sData))
                    {
                        vssDB = new SourceSafeTypeLib.VSSDatabaseClass();

                        if (null != vssDB)
                        {
                            vssDB.Open(sDbPath, "", "");

                            vssDB.CurrentProject = sPrjPath;

                            vssProject = vssDB.get_VSSItem(sPrjPath, false);

                            if (null != vssProject)
                            {
                                for (int i = 0; i < files.Length; i++)
                                {
                                    vssProject.Add(files[i], "", 0x00300000);
                                }

                                return true;
                            }
                        }
                    }

                    MessageBox.Show("Project not under source control!", "Options");
                    return false;
                }
                else
                {
                    MessageBox.Show("No active Project", "Options");
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Options");
                return false;
            }
            finally
            {
                // The finally block releases each COM object that was obtained, whether the method
                // returns or fails.
                if (null != prj)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(prj);
                }
                if (null != vssDB)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(vssDB);
                }
                if (null != vssProject)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(vssProject);
                }
            }
        }

        /// <summary>
        /// Uses mssccprj.scc from the project's directory when that file exists, and otherwise
        /// searches the project file itself. All three outputs are empty when the method returns
        /// false.
        /// </summary>
        private static bool ReadVSSIni(string sProject,out string sDbPath,out string sPrjPath, out string sData)
        {
            FileInfo fi = new FileInfo(sProject);

            FileInfo fiSCC = new FileInfo(Path.Combine(fi.DirectoryName, "mssccprj.scc"));

            sDbPath = sPrjPath = sData = "";

            if (fiSCC.Exists)
            {
                //	# Begin Project Hierarchy
                //	# PROP Scc_ProjName "DataStore"
                //	# PROP Scc_LocalPath "."
                //	# End Project Hierarchy


                //  .scc content
                //  SCC = This file is used by Microsoft Visual SourceSafe.
                //  SCC_Aux_Path = "C:\Tests\StudentsDB"
                //  SCC_Project_Name = "$/DataStore", IWAAAAAA
                //  SCC_Local_Path = "."

                string sFileText;

                using (StreamReader sr = new StreamReader(fiSCC.FullName, System.Text.Encoding.Default))
                {
                    sFileText = sr.ReadToEnd();
                }

                // the section of this project, where the file has one for each project ("[Calc.dsp]")
                int nSection = sFileText.IndexOf("[" + fi.Name + "]", StringComparison.OrdinalIgnoreCase);
                // Multiline lets ^ match at the start of each line. Singleline lets .*? span the
                // lines between SCC_Aux_Path and SCC_Project_Name. The Data value must end with
                // CRLF. With the sample above, the database becomes
                // "C:\Tests\StudentsDB\srcsafe.ini" and the project becomes "$/DataStore".
                Match mat = Regex.Match(sFileText.Substring(Math.Max(nSection, 0)), @"^\s*SCC_Aux_Path\s*=\s*""(?'Path'[^""\r\n]*)"".*?^\s*SCC_Project_Name\s*=\s*""(?'Project'[^""\r\n]*)""\s*,\s*(?'Data'[^\r\n]*)\r\n"
                                                    , RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);

                if (mat.Success)
                {
                    sDbPath = Path.Combine(mat.Result("${Path}"), "srcsafe.ini");
                    sPrjPath = mat.Result("${Project}");
                    sData = mat.Result("${Data}");
                    return true;
                }
            }
            else
            {
                //  .dsw content
                //  # PROP Scc_ProjName "DataStore"
                //  # PROP Scc_LocalPath "."

                string sFileText;

                using (StreamReader sr = new StreamReader(fi.FullName, System.Text.Encoding.Default))
                {
                    sFileText = sr.ReadToEnd();
                }

                Match mat = Regex.Match(sFileText, @"^\s*#\s*PROP\s+Scc_ProjName\s*""""(?'Project'.*)""\s*,\s*(?'Data'.*)""\r\n"
                                                    , RegexOptions.Multiline | RegexOptions.IgnoreCase);

                if (mat.Success)
                {
                    // This branch finds no database location, so the caller passes an empty path
                    // to Open.
                    sDbPath = "";
                    sPrjPath = mat.Result("${Project}");
                    sData = mat.Result("${Data}");
                    return true;
                }
            }

            return false;
        }
  }
}
