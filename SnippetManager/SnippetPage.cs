/*
 * User control that lists the snippets of one SnippetStore and edits them in place. Row i of the
 * list view stands for snippet i of the store: handlers that add or remove change both sides at
 * the same position, and the others map a selected row to its snippet by index. The owner assigns
 * Store and then calls InitList to fill the rows. Snippets are created by dropping text on the
 * list, renamed in place, edited through the EditSnippet dialog, deleted after a confirmation, and
 * dragged out as their code text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SnippetManager
{
	/// <summary>
	/// A user control displaying the content of a snippet store.
	/// </summary>
	public class SnippetPage : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView lvSnippets;
		private System.Windows.Forms.ImageList ilSnip;
		private System.Windows.Forms.ColumnHeader col;
		private System.Windows.Forms.ContextMenu ctmSnip;
		private System.Windows.Forms.MenuItem mnuRenSnip;
		private System.Windows.Forms.MenuItem mnuDelSnip;
		private System.Windows.Forms.MenuItem mnuEditSnip;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ttItems;

		#region Initialization and Destruction

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public SnippetPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Null until the owner assigns a store; while null, the handlers that check it do nothing
		/// or refuse the action.
		/// </summary>
		SnippetStore m_Store = null;
		/// <summary>
		/// Gets or sets the SnippetStore.
		/// </summary>
		public SnippetStore Store
		{
			get {return m_Store;}
			set
			{
				m_Store = value;
			}
		}

		/// <summary>
		/// Initializes the list by copying the store content to the list.
		/// </summary>
		public void InitList()
		{
			// Appends one row per snippet without clearing existing rows, so rows match snippets
			// by index only when the list starts empty.
			if (m_Store != null)
			{
				for (int i = 0; i < m_Store.Count; i++)
				{
					lvSnippets.Items.Add(m_Store[i].Name, 0);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SnippetPage));
			this.lvSnippets = new System.Windows.Forms.ListView();
			this.col = new System.Windows.Forms.ColumnHeader();
			this.ctmSnip = new System.Windows.Forms.ContextMenu();
			this.mnuRenSnip = new System.Windows.Forms.MenuItem();
			this.mnuDelSnip = new System.Windows.Forms.MenuItem();
			this.mnuEditSnip = new System.Windows.Forms.MenuItem();
			this.ilSnip = new System.Windows.Forms.ImageList(this.components);
			this.ttItems = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lvSnippets
			// 
			this.lvSnippets.AllowDrop = true;
			this.lvSnippets.AutoArrange = false;
			this.lvSnippets.BackColor = System.Drawing.SystemColors.Control;
			this.lvSnippets.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvSnippets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.col});
			this.lvSnippets.ContextMenu = this.ctmSnip;
			this.lvSnippets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSnippets.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvSnippets.FullRowSelect = true;
			this.lvSnippets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvSnippets.HideSelection = false;
			this.lvSnippets.HoverSelection = true;
			this.lvSnippets.LabelEdit = true;
			this.lvSnippets.LabelWrap = false;
			this.lvSnippets.Location = new System.Drawing.Point(0, 0);
			this.lvSnippets.MultiSelect = false;
			this.lvSnippets.Name = "lvSnippets";
			this.lvSnippets.Size = new System.Drawing.Size(168, 184);
			this.lvSnippets.SmallImageList = this.ilSnip;
			this.lvSnippets.TabIndex = 0;
			this.lvSnippets.View = System.Windows.Forms.View.Details;
			this.lvSnippets.Resize += new System.EventHandler(this.lvSnippets_Resize);
			this.lvSnippets.DoubleClick += new System.EventHandler(this.lvSnippets_DoubleClick);
			this.lvSnippets.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvSnippets_KeyUp);
			this.lvSnippets.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvSnippets_DragDrop);
			this.lvSnippets.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvSnippets_AfterLabelEdit);
			this.lvSnippets.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvSnippets_DragEnter);
			this.lvSnippets.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvSnippets_ItemDrag);
			this.lvSnippets.SelectedIndexChanged += new System.EventHandler(this.lvSnippets_SelectedIndexChanged);
			// 
			// col
			// 
			this.col.Width = 160;
			// 
			// ctmSnip
			// 
			this.ctmSnip.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {														this.mnuRenSnip,
						  this.mnuDelSnip,
						  this.mnuEditSnip});
			this.ctmSnip.Popup += new System.EventHandler(this.ctmSnip_Popup);
			// 
			// mnuRenSnip
			// 
			this.mnuRenSnip.Index = 0;
			this.mnuRenSnip.Text = "&Rename\tF2";
			this.mnuRenSnip.Click += new System.EventHandler(this.mnuRenSnip_Click);
			// 
			// mnuDelSnip
			// 
			this.mnuDelSnip.Index = 1;
			this.mnuDelSnip.Text = "&Delete\tDEL";
			this.mnuDelSnip.Click += new System.EventHandler(this.mnuDelSnip_Click);
			// 
			// mnuEditSnip
			// 
			this.mnuEditSnip.Index = 2;
			this.mnuEditSnip.Text = "Edit\tShift+ENTER";
			this.mnuEditSnip.Click += new System.EventHandler(this.mnuEditSnip_Click);
			// 
			// ilSnip
			// 
			this.ilSnip.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSnip.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSnip.ImageStream")));
			this.ilSnip.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// SnippetPage
			// 
			this.Controls.Add(this.lvSnippets);
			this.Name = "SnippetPage";
			this.Size = new System.Drawing.Size(168, 184);
			this.ResumeLayout(false);

		}
		#endregion

		#region UI Event Handlers

		private void ctmSnip_Popup(object sender, System.EventArgs e)
		{
			// Rename, delete and edit each act on a single snippet, so they are enabled only when
			// exactly one row is selected.
			mnuRenSnip.Enabled = mnuDelSnip.Enabled = mnuEditSnip.Enabled = (lvSnippets.SelectedItems.Count == 1);
		}

		private void lvSnippets_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// Label is null when the edit ends without a new name, so the store is left alone.
			// e.Item is the row index and therefore also the snippet index.
			if (e.Label == null) return;
			if (m_Store != null)
			{
				m_Store[e.Item].Name = e.Label;
				e.CancelEdit = false;
			}
			else
				e.CancelEdit = true;
		}

		private void lvSnippets_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keyboard shortcuts matching the menu texts: F2 renames, Delete deletes and
			// Shift+Enter edits, while plain Enter is left unhandled.
			switch (e.KeyCode)
			{
				case Keys.F2:
					mnuRenSnip_Click(this, new System.EventArgs());
					e.Handled = true;
					break;
				case Keys.Delete:
					mnuDelSnip_Click(this, new System.EventArgs());
					e.Handled = true;
					break;
				case Keys.Enter:
					if (e.Shift)
					{
						mnuEditSnip_Click(this, new System.EventArgs());
						e.Handled = true;
					}
					break;
			}
		}

		private void lvSnippets_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (m_Store != null)
			{
				if (e.Data.GetDataPresent(typeof(string)))
				{
					try
					{
						string sText = (string)e.Data.GetData(typeof(string));
						// The display name takes at most the first 100 characters, turns CR, LF
						// and tab into spaces, trims, and always appends "..."; dropping "int
						// x;\r\n\treturn x;" gives "int x;   return x;...". The full dropped text
						// becomes the code.
						string name = ReplaceControls(sText.Substring(0, Math.Min(100, sText.Length))) + "...";
						// Adding to the store and then to the list puts both entries at the end,
						// keeping rows aligned with snippets.
						m_Store.Add(new Snippet(name, sText));
						lvSnippets.Items.Add(name, 0);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "SnippetManager");
					}
				}
			}
		}

		private void lvSnippets_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Copy is offered only for text and only once a store is assigned, matching the checks
			// in the drop handler.
			if (e.Data.GetDataPresent(typeof(string)) && m_Store != null)
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void lvSnippets_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem l = e.Item as ListViewItem;
			// Dragging a row out hands the snippet's code, not its name, to the drop target as
			// text.
			if (m_Store != null && l != null)
				lvSnippets.DoDragDrop(m_Store[l.Index].Code, DragDropEffects.Copy);
		}
		#endregion

		#region Context Menu Event Handlers

		private string ReplaceControls(string sIn)
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder(sIn);
			s.Replace("\r", " ");
			s.Replace("\n", " ");
			s.Replace("\t", " ");
			return s.ToString().Trim();
		}

		private void mnuRenSnip_Click(object sender, System.EventArgs e)
		{
			if (lvSnippets.SelectedItems.Count > 0)
				lvSnippets.SelectedItems[0].BeginEdit();
		}

		private void mnuDelSnip_Click(object sender, System.EventArgs e)
		{
			if (m_Store != null && lvSnippets.SelectedItems.Count == 1 &&
				MessageBox.Show(this, "Really delete selected snippet?", "Snippets", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The store entry goes first, using the selected row's index; removing the row
				// first would leave no selected item to read that index from.
				m_Store.RemoveAt(lvSnippets.SelectedItems[0].Index);
				lvSnippets.Items.Remove(lvSnippets.SelectedItems[0]);
			}
		}

		private void mnuEditSnip_Click(object sender, System.EventArgs e)
		{
			if(m_Store != null && lvSnippets.SelectedIndices.Count == 1)
			{
				int i = lvSnippets.SelectedIndices[0];
				EditSnippet dlg = new EditSnippet();
				dlg.SnippetName = m_Store[i].Name;
				dlg.SnippetData = m_Store[i].Code;
				// The store and the row change only when the dialog returns OK, so Cancel leaves
				// both as they were.
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					m_Store[i].Name = dlg.SnippetName;
					m_Store[i].Code = dlg.SnippetData;
					lvSnippets.Items[i].Text = dlg.SnippetName;
				}
			}
		}
		#endregion

		private void lvSnippets_Resize(object sender, System.EventArgs e)
		{
			AdjustWidth();
		}

		public void AdjustWidth()
		{
			// Narrows the single column by the system's vertical scroll bar width, leaving room
			// for the bar beside the column.
			lvSnippets.Columns[0].Width = lvSnippets.Width - 
				VS6AddInUtils.Win32Api.GetSystemMetrics(VS6AddInUtils.Win32Api.SystemMetricsIndices.SM_CXVSCROLL);
		}

		private void lvSnippets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With one row selected, the tooltip shows that snippet's full code; otherwise it is
			// cleared.
			if (lvSnippets.SelectedItems.Count == 1)
				ttItems.SetToolTip(lvSnippets, Store[lvSnippets.SelectedItems[0].Index].Code);
			else
				ttItems.SetToolTip(lvSnippets, "");
		}

		private void lvSnippets_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking a row opens the same edit dialog as the menu item and Shift+Enter.
			mnuEditSnip_Click(sender, e);
		}
	}
}
