// Part of the stand-in for Developer Studio (see Program.cs): its window. A toolbar with the add-ins'
// buttons, a Tools menu with their commands, the open documents, an editor pane showing the active
// document and the Output pane. The model may change on any thread; the view follows on its own.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevStudio
{
	public class MainForm : System.Windows.Forms.Form
	{
		#region member variables
		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.ToolBar tbCommands;
		private System.Windows.Forms.ListBox lbDocuments;
		private System.Windows.Forms.Splitter splitLeft;
		private System.Windows.Forms.TextBox tEditor;
		private System.Windows.Forms.Splitter splitBottom;
		private System.Windows.Forms.TextBox tOutput;
		private DevStudioApplication m_App;
		private ArrayList m_Run;
		private bool m_bExit;
		private bool m_bUpdating = false;
		private bool m_bRefreshPending = false;
		private int m_nCommands = -1;
		private TextDocument m_Shown = null;
		private bool m_bDragPending = false;
		#endregion member variables

		public MainForm(DevStudioApplication app, ArrayList run, bool bExit)
		{
			m_App = app;
			m_Run = run;
			m_bExit = bExit;
			InitializeComponent();
			m_App.Changed += new EventHandler(this.App_Changed);
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.mnuMain = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.tbCommands = new System.Windows.Forms.ToolBar();
			this.lbDocuments = new System.Windows.Forms.ListBox();
			this.splitLeft = new System.Windows.Forms.Splitter();
			this.tEditor = new System.Windows.Forms.TextBox();
			this.splitBottom = new System.Windows.Forms.Splitter();
			this.tOutput = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mnuFile, this.mnuTools });
			this.mnuFile.Text = "&File";
			this.mnuFile.MenuItems.Add(this.mnuExit);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			this.mnuTools.Text = "&Tools";
			// 
			// tbCommands
			// 
			this.tbCommands.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbCommands.ButtonSize = new System.Drawing.Size(80, 24);
			this.tbCommands.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbCommands.Name = "tbCommands";
			this.tbCommands.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCommands_ButtonClick);
			// 
			// lbDocuments
			// 
			this.lbDocuments.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbDocuments.Name = "lbDocuments";
			this.lbDocuments.Width = 160;
			this.lbDocuments.SelectedIndexChanged += new System.EventHandler(this.lbDocuments_SelectedIndexChanged);
			// 
			// splitLeft
			// 
			this.splitLeft.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// tEditor
			// 
			this.tEditor.AcceptsReturn = true;
			this.tEditor.AcceptsTab = true;
			this.tEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tEditor.Font = new System.Drawing.Font(FontFamily.GenericMonospace, 10F);
			this.tEditor.HideSelection = false;
			this.tEditor.Multiline = true;
			this.tEditor.Name = "tEditor";
			this.tEditor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tEditor.WordWrap = false;
			this.tEditor.TextChanged += new System.EventHandler(this.tEditor_TextChanged);
			this.tEditor.AllowDrop = true;
			this.tEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tEditor_MouseDown);
			this.tEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tEditor_MouseMove);
			this.tEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tEditor_MouseUp);
			this.tEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tEditor_KeyUp);
			this.tEditor.DragEnter += new System.Windows.Forms.DragEventHandler(this.tEditor_DragEnter);
			this.tEditor.DragDrop += new System.Windows.Forms.DragEventHandler(this.tEditor_DragDrop);
			// 
			// splitBottom
			// 
			this.splitBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			// 
			// tOutput
			// 
			this.tOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tOutput.Font = new System.Drawing.Font(FontFamily.GenericMonospace, 9F);
			this.tOutput.Height = 140;
			this.tOutput.Multiline = true;
			this.tOutput.Name = "tOutput";
			this.tOutput.ReadOnly = true;
			this.tOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tOutput.WordWrap = false;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.tEditor);
			this.Controls.Add(this.splitBottom);
			this.Controls.Add(this.tOutput);
			this.Controls.Add(this.splitLeft);
			this.Controls.Add(this.lbDocuments);
			this.Controls.Add(this.tbCommands);
			this.Menu = this.mnuMain;
			this.Name = "MainForm";
			this.Text = "Microsoft Developer Studio";
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.ResumeLayout(false);
		}
		#endregion

		#region View
		private void App_Changed(object sender, EventArgs e)
		{
			if (!IsHandleCreated || m_bRefreshPending)
				return;
			m_bRefreshPending = true;
			BeginInvoke(new MethodInvoker(this.RefreshView));
		}

		private void RefreshView()
		{
			m_bRefreshPending = false;
			m_bUpdating = true;
			try
			{
				if (m_nCommands != m_App.Commands.Count)
				{
					m_nCommands = m_App.Commands.Count;
					mnuTools.MenuItems.Clear();
					tbCommands.Buttons.Clear();
					foreach (Command cmd in m_App.Commands)
					{
						// Every registered command also gets a Tools menu item here, unlike
						// Developer Studio, which places add-in commands in no menu by itself.
						mnuTools.MenuItems.Add(new MenuItem(cmd.Name, new EventHandler(this.mnuCommand_Click)));
						if (cmd.HasButton)
						{
							// All add-ins share this one toolbar, and each button shows the
							// command text whatever button type was asked for. Developer Studio
							// instead creates a toolbar for each add-in and draws glyph buttons
							// from the add-in's bitmap.
							ToolBarButton btn = new ToolBarButton(cmd.Text);
							btn.Tag = cmd.Name;
							btn.ToolTipText = cmd.Name;
							tbCommands.Buttons.Add(btn);
						}
					}
				}

				TextDocument[] docs = m_App.DocumentList.List;
				TextDocument active = m_App.DocumentList.Active;
				lbDocuments.Items.Clear();
				foreach (TextDocument doc in docs)
					lbDocuments.Items.Add(doc.Name);
				lbDocuments.SelectedIndex = Array.IndexOf(docs, active);

				m_Shown = active;
				tEditor.Enabled = (active != null);
				if (active != null)
				{
					if (tEditor.Text != active.Text)
						tEditor.Text = active.Text;
					tEditor.Select(active.Sel.Start, active.Sel.End - active.Sel.Start);
				}
				else
				{
					tEditor.Text = "";
				}

				tOutput.Lines = m_App.Output;
				tOutput.SelectionStart = tOutput.Text.Length;
				tOutput.ScrollToCaret();
			}
			finally
			{
				m_bUpdating = false;
			}
		}

		/// <summary>
		/// the editor pane's selection becomes the document's
		/// </summary>
		private void SyncSelection()
		{
			if (m_Shown != null)
				m_Shown.Sel.Select(tEditor.SelectionStart, tEditor.SelectedText.Length);	// Mono's SelectionLength counts "\n" twice
		}

		private void RunCommand(string sCommand)
		{
			SyncSelection();
			m_App.InvokeCommand(sCommand);
		}
		#endregion

		#region Events
		private void MainForm_Shown(object sender, System.EventArgs e)
		{
			RefreshView();
			foreach (string sCommand in m_Run)
			{
				m_App.InvokeCommand(sCommand);
			}
			if (m_bExit)
				Close();
		}

		private void mnuCommand_Click(object sender, System.EventArgs e)
		{
			RunCommand(((MenuItem)sender).Text);
		}

		private void tbCommands_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			RunCommand((string)e.Button.Tag);
		}

		private void tEditor_TextChanged(object sender, System.EventArgs e)
		{
			if (!m_bUpdating && m_Shown != null)
				m_Shown.SetText(tEditor.Text, false);
		}

		#region Drag and drop: DevStudio's editor drags its selection out and takes dropped text
		private void tEditor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_bDragPending = false;
			SyncSelection();
		}

		private void tEditor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			SyncSelection();
		}

		private void tEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Mono's TextBox has dropped its selection already; the document still has it
			int n = tEditor.GetCharIndexFromPosition(e.Location);
			m_bDragPending = (m_Shown != null && e.Button == MouseButtons.Left && n >= m_Shown.Sel.Start && n < m_Shown.Sel.End);
		}

		private void tEditor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!m_bDragPending)
				return;
			m_bDragPending = false;
			tEditor.Select(m_Shown.Sel.Start, m_Shown.Sel.End - m_Shown.Sel.Start);
			tEditor.DoDragDrop(m_Shown.Sel.Text, DragDropEffects.Copy);
		}

		private void tEditor_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = (m_Shown != null && e.Data.GetDataPresent(typeof(string))) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		private void tEditor_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			tEditor.Select(tEditor.GetCharIndexFromPosition(tEditor.PointToClient(new Point(e.X, e.Y))), 0);
			tEditor.SelectedText = (string)e.Data.GetData(typeof(string));
			SyncSelection();
		}
		#endregion

		private void lbDocuments_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bUpdating || lbDocuments.SelectedIndex < 0)
				return;
			SyncSelection();
			m_App.DocumentList.Active = m_App.DocumentList.List[lbDocuments.SelectedIndex];
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
