// Part of the stand-in for Developer Studio (see Program.cs): text documents, their selection and
// the document list, kept in memory. Lines are separated by "\n" and counted from 1.
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using DSSharedObjects;
using DSTextEditor;

namespace DevStudio
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class TextDocument : IGenericDocument, ITextDocument
	{
		private DevStudioApplication m_App;
		private string m_sName;
		private string m_sFullName;
		private string m_sText;
		private TextSelection m_Selection;

		public TextDocument(DevStudioApplication app, string sName, string sFullName, string sText)
		{
			m_App = app;
			m_sName = sName;
			m_sFullName = sFullName;
			m_sText = sText.Replace("\r\n", "\n");
			m_Selection = new TextSelection(this);
		}

		#region Host side
		internal DevStudioApplication App { get { return m_App; } }

		public string Text
		{
			get { lock (this) return m_sText; }
			set { SetText(value, true); }
		}

		internal void SetText(string sText, bool bNotify)
		{
			lock (this)
			{
				m_sText = sText;
				m_Selection.Clamp();
			}
			if (bNotify)
				m_App.OnChanged();
		}

		public TextSelection Sel { get { return m_Selection; } }
		#endregion

		#region IGenericDocument, ITextDocument
		public string Name { get { return m_sName; } }
		public string FullName { get { return m_sFullName; } }
		public object Selection { get { return ComWrapper.Wrap(m_Selection); } }

		public object NewWindow() { throw new NotImplementedException(); }
		/// <summary>
		/// Save and Close throw NotImplementedException in this stub, unlike Developer Studio,
		/// which saves or closes the document.
		/// </summary>
		public DsSaveStatus Save(object vFilename, object vBoolPrompt) { throw new NotImplementedException(); }
		/// <summary>
		/// Undo and Redo throw here, while Developer Studio undoes or redoes the last edit.
		/// </summary>
		public bool Undo() { throw new NotImplementedException(); }
		public bool Redo() { throw new NotImplementedException(); }
		public bool PrintOut() { throw new NotImplementedException(); }
		public DsSaveStatus Close(object vSaveChanges) { throw new NotImplementedException(); }
		public void Reserved1() { }
		public void Reserved2() { }
		public void Reserved3() { }
		public void Reserved4() { }
		public void Reserved5() { }
		public void Reserved6() { }
		public void Reserved7() { }
		public void Reserved8() { }
		public void Reserved9() { }
		public void Reserved10() { }
		#endregion
	}

	/// <summary>
	/// DevStudio's selection: an anchor and the caret; moving with dsExtend keeps the anchor
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class TextSelection : ITextSelection
	{
		private TextDocument m_Doc;
		private int m_nAnchor;
		private int m_nCaret;

		public TextSelection(TextDocument doc)
		{
			m_Doc = doc;
		}

		#region Host side
		public int Start { get { return Math.Min(m_nAnchor, m_nCaret); } }
		public int End { get { return Math.Max(m_nAnchor, m_nCaret); } }

		public void Select(int nStart, int nLength)
		{
			lock (m_Doc)
			{
				m_nAnchor = nStart;
				m_nCaret = nStart + nLength;
				Clamp();
			}
		}

		/// <summary>
		/// selects whole lines, from the start of nFrom to the start of the line after nTo
		/// </summary>
		public void SelectLines(int nFrom, int nTo)
		{
			lock (m_Doc)
			{
				m_nAnchor = LineStart(nFrom);
				m_nCaret = LineStart(nTo + 1);
			}
		}

		internal void Clamp()
		{
			int nLen = m_Doc.Text.Length;
			m_nAnchor = Math.Max(0, Math.Min(m_nAnchor, nLen));
			m_nCaret = Math.Max(0, Math.Min(m_nCaret, nLen));
		}

		private int LineOf(int nPos)
		{
			string s = m_Doc.Text;
			int nLine = 1;
			for (int i = 0; i < nPos && i < s.Length; i++)
			{
				if (s[i] == '\n')
					nLine++;
			}
			return nLine;
		}

		/// <summary>
		/// start of a line; past the last line the end of the text
		/// </summary>
		private int LineStart(int nLine)
		{
			string s = m_Doc.Text;
			int nPos = 0;
			for (int i = 1; i < nLine; i++)
			{
				int n = s.IndexOf('\n', nPos);
				if (n < 0)
					return s.Length;
				nPos = n + 1;
			}
			return nPos;
		}

		private int LineEnd(int nLine)
		{
			string s = m_Doc.Text;
			int n = s.IndexOf('\n', LineStart(nLine));
			return (n < 0) ? s.Length : n;
		}

		private void MoveTo(int nPos, object sel)
		{
			m_nCaret = nPos;
			if (!IsExtend(sel))
				m_nAnchor = nPos;
		}

		private static bool IsExtend(object sel)
		{
			return (sel is DsMovementOptions || sel is int) && Convert.ToInt32(sel) == (int)DsMovementOptions.dsExtend;
		}

		private static int GetCount(object count)
		{
			return (count is int && (int)count > 0) ? (int)count : 1;
		}

		private void Replace(string sText)
		{
			lock (m_Doc)
			{
				int nStart = Start;
				m_Doc.SetText(m_Doc.Text.Remove(nStart, End - nStart).Insert(nStart, sText), false);
				m_nAnchor = m_nCaret = nStart + sText.Length;
			}
			m_Doc.App.OnChanged();
		}
		#endregion

		#region ITextSelection
		public string Text
		{
			get { lock (m_Doc) return m_Doc.Text.Substring(Start, End - Start); }
			set { Replace(value.Replace("\r\n", "\n")); }
		}

		public int TopLine
		{
			get { lock (m_Doc) return LineOf(Start); }
		}

		/// <summary>
		/// the line of the last selected character
		/// </summary>
		public int BottomLine
		{
			get { lock (m_Doc) return LineOf(End > Start ? End - 1 : End); }
		}

		public void GoToLine(int Line, object Select)
		{
			lock (m_Doc)
				MoveTo(LineStart(Line), Select);
			m_Doc.App.OnChanged();
		}

		public void LineDown(object DsMovementOptions, object Count)
		{
			lock (m_Doc)
			{
				int nLine = LineOf(m_nCaret);
				int nColumn = m_nCaret - LineStart(nLine);
				nLine += GetCount(Count);
				MoveTo(Math.Min(LineStart(nLine) + nColumn, LineEnd(nLine)), DsMovementOptions);
			}
			m_Doc.App.OnChanged();
		}

		public void StartOfDocument(object DsMovementOptions)
		{
			lock (m_Doc)
				MoveTo(0, DsMovementOptions);
			m_Doc.App.OnChanged();
		}

		public void EndOfDocument(object DsMovementOptions)
		{
			lock (m_Doc)
				MoveTo(m_Doc.Text.Length, DsMovementOptions);
			m_Doc.App.OnChanged();
		}

		public void SelectAll()
		{
			Select(0, m_Doc.Text.Length);
			m_Doc.App.OnChanged();
		}

		public void Delete(object Count)
		{
			lock (m_Doc)
			{
				if (m_nAnchor == m_nCaret)
					m_nCaret = Math.Min(m_nCaret + GetCount(Count), m_Doc.Text.Length);
			}
			Replace("");
		}

		public void NewLine(object Reserved)
		{
			Replace("\n");
		}

		public void DestructiveInsert(string Text)
		{
			Replace(Text.Replace("\r\n", "\n"));
		}
		#endregion
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Documents : IDocuments
	{
		private DevStudioApplication m_App;
		private ArrayList m_Docs = new ArrayList();
		private TextDocument m_Active;
		private int m_nNew = 0;

		public Documents(DevStudioApplication app)
		{
			m_App = app;
		}

		#region Host side
		public TextDocument Active
		{
			get { return m_Active; }
			set { m_Active = value; m_App.OnChanged(); }
		}

		public TextDocument[] List
		{
			get { lock (m_Docs) return (TextDocument[])m_Docs.ToArray(typeof(TextDocument)); }
		}

		public TextDocument OpenFile(string sFile)
		{
			string sFullName = Path.GetFullPath(sFile);
			TextDocument doc = null;
			lock (m_Docs)
			{
				foreach (TextDocument d in m_Docs)
				{
					if (d.FullName == sFullName)
						doc = d;
				}
				if (doc == null)
				{
					doc = new TextDocument(m_App, Path.GetFileName(sFullName), sFullName, File.ReadAllText(sFullName));
					m_Docs.Add(doc);
				}
			}
			Active = doc;
			return doc;
		}

		public TextDocument AddNew()
		{
			TextDocument doc;
			lock (m_Docs)
			{
				string sName = "Text" + (++m_nNew);
				doc = new TextDocument(m_App, sName, sName, "");
				m_Docs.Add(doc);
			}
			Active = doc;
			return doc;
		}
		#endregion

		#region IDocuments
		public int Count { get { lock (m_Docs) return m_Docs.Count; } }

		public object Item(object Index)
		{
			lock (m_Docs)
			{
				if (Index is string)
				{
					foreach (TextDocument d in m_Docs)
					{
						if (d.Name == (string)Index || d.FullName == (string)Index)
							return ComWrapper.Wrap(d);
					}
					return null;
				}
				return ComWrapper.Wrap(m_Docs[Convert.ToInt32(Index) - 1]);
			}
		}

		/// <summary>
		/// docType and vtReserved are ignored, so this always creates an empty text document named
		/// Text1, Text2 and so on, whereas Developer Studio creates a document of the requested
		/// type.
		/// </summary>
		public object Add(string docType, object vtReserved)
		{
			return ComWrapper.Wrap(AddNew());
		}

		/// <summary>
		/// vtDocType and vtBoolReadOnly are ignored, so the file always opens as an editable text
		/// document, unlike Developer Studio, which honours the read-only flag.
		/// </summary>
		public object Open(string filename, object vtDocType, object vtBoolReadOnly)
		{
			return ComWrapper.Wrap(OpenFile(filename));
		}

		public IEnumerator GetEnumerator()
		{
			ArrayList list = new ArrayList();
			foreach (TextDocument d in List)
				list.Add(ComWrapper.Wrap(d));
			return list.GetEnumerator();
		}

		/// <summary>
		/// SaveAll and CloseAll throw in this stub, whereas Developer Studio saves or closes every
		/// open document.
		/// </summary>
		public DsSaveStatus SaveAll(object vtBoolPrompt) { throw new NotImplementedException(); }
		public DsSaveStatus CloseAll(object vtSaveChanges) { throw new NotImplementedException(); }
		#endregion
	}
}
