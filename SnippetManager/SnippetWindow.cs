/*
 * A tool window that shows each store of a snippet farm on its own tab and keeps the farm and the
 * tabs in step. The constructor loads the farm saved under the assembly's company and product, or
 * starts a farm with one store. The context menu adds and deletes stores in the farm and in the
 * tab list at the same index. Closing the window saves the whole farm under the same names.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace SnippetManager
{
	/// <summary>
	/// Tool window of the snippet manager: a tab per store of the snippet farm.
	/// </summary>
	public class SnippetWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// The window's caption; the command finds an open window by it.
		/// </summary>
		public const string CaptionText = "Snippet Manager";

		private System.Windows.Forms.TabControl tcStores;
		private System.Windows.Forms.ContextMenu ctmStore;
		private System.Windows.Forms.MenuItem mnuNewStore;
		private System.Windows.Forms.MenuItem mnuDelStore;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stores and tab pages share indexes: tab page i shows m_Farm[i].
		/// </summary>
		private SnippetFarm m_Farm = null;
		private string m_Company;
		private string m_Product;

		#region Initialization and Destruction

		/// <summary>
		/// Loads the farm saved under the assembly's company and product.
		/// </summary>
		public SnippetWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Assembly a = typeof(SnippetWindow).Assembly;
			// GetCustomAttribute returns null when an attribute is absent, so this assembly must
			// declare both AssemblyCompany and AssemblyProduct, or the constructor throws.
			m_Company = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyCompanyAttribute))).Company;
			m_Product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyProductAttribute))).Product;
			m_Farm = SnippetFarm.Load(m_Company, m_Product);
			// When Load gives no farm back, a new one named after the product starts with a single
			// store called Snippets.
			if (m_Farm == null)
			{
				m_Farm = new SnippetFarm(m_Product);
				m_Farm.Add(new SnippetStore("Snippets"));
			}
			for (int i = 0; i < m_Farm.Count; i++)
			{
				AddPage(m_Farm[i]);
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
			this.tcStores = new System.Windows.Forms.TabControl();
			this.ctmStore = new System.Windows.Forms.ContextMenu();
			this.mnuNewStore = new System.Windows.Forms.MenuItem();
			this.mnuDelStore = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// tcStores
			// 
			this.tcStores.ContextMenu = this.ctmStore;
			this.tcStores.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcStores.Location = new System.Drawing.Point(0, 0);
			this.tcStores.Name = "tcStores";
			this.tcStores.SelectedIndex = 0;
			this.tcStores.Size = new System.Drawing.Size(184, 266);
			this.tcStores.TabIndex = 0;
			// 
			// ctmStore
			// 
			this.ctmStore.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuNewStore,
																					 this.mnuDelStore});
			this.ctmStore.Popup += new System.EventHandler(this.ctmStore_Popup);
			// 
			// mnuNewStore
			// 
			this.mnuNewStore.Index = 0;
			this.mnuNewStore.Text = "&New Store";
			this.mnuNewStore.Click += new System.EventHandler(this.mnuNewStore_Click);
			// 
			// mnuDelStore
			// 
			this.mnuDelStore.Index = 1;
			this.mnuDelStore.Text = "&Delete Store";
			this.mnuDelStore.Click += new System.EventHandler(this.mnuDelStore_Click);
			// 
			// SnippetWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(184, 266);
			this.Controls.Add(this.tcStores);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "SnippetWindow";
			this.ShowInTaskbar = false;
			this.Text = CaptionText;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SnippetWindow_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Adds a tab showing the store.
		/// </summary>
		private void AddPage(SnippetStore st)
		{
			// The page gets its store before InitList. AdjustWidth runs last, once the page sits
			// inside a tab of tcStores.
			SnippetPage page = new SnippetPage();
			page.Dock = DockStyle.Fill;
			page.Store = st;
			page.InitList();
			TabPage tp = new TabPage(st.Name);
			tp.Controls.Add(page);
			tcStores.TabPages.Add(tp);
			page.AdjustWidth();
		}

		#region Event Handlers

		private void SnippetWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SnippetFarm.Save(m_Farm, m_Company, m_Product);
		}

		private void ctmStore_Popup(object sender, System.EventArgs e)
		{
			mnuDelStore.Enabled = (tcStores.SelectedIndex >= 0);
		}

		private void mnuNewStore_Click(object sender, System.EventArgs e)
		{
			// Names count from the current total: with two stores the new one is "Store 3". After
			// deleting the first of "Snippets" and "Store 2", the count is 1, so the next name is
			// "Store 2" again.
			SnippetStore st = new SnippetStore(string.Format("Store {0}", m_Farm.Count + 1));
			m_Farm.Add(st);
			AddPage(st);
			tcStores.SelectedIndex = tcStores.TabPages.Count - 1;
		}

		private void mnuDelStore_Click(object sender, System.EventArgs e)
		{
			int i = tcStores.SelectedIndex;
			// A negative index means no tab is selected. The store is named in the question before
			// anything is removed.
			if (i >= 0 && MessageBox.Show(this, string.Format("Really delete store '{0}' with its snippets?", m_Farm[i].Name),
				"Snippets", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Removing at the same index in both the farm and the tabs keeps tab i matched to
				// m_Farm[i].
				m_Farm.RemoveAt(i);
				tcStores.TabPages.RemoveAt(i);
			}
		}
		#endregion
	}
}
