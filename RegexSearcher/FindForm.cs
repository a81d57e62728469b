/*
 * Shows a modal dialog that collects a regular-expression search request (pattern, file masks,
 * search location, folder and regex options) and exposes it through read-only properties for the
 * caller once the dialog closes. FindForm_Load restores the last settings from the registry
 * through RegistryUtils. It fills the snippet context menu from an embedded XML resource. It then
 * reads the expression archive from the user's application-data file, or from an embedded default
 * when that file is missing. FindForm_Closed writes the settings back and saves the archive only
 * when m_bArchiveModified is set. The archive menu is grown by AddNewItem through the shared
 * m_micLast and m_nItemCount, which BuildArchiveMenu resets before adding names.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Reflection;
using VS6AddInUtils;

namespace RegexSearcher
{
	/// <summary>
	/// Zusammenfassung für Dialog.
	/// </summary>
	public class FindForm : System.Windows.Forms.Form
	{
		// Registrierungseinträge
		internal const string REG_ROOT		= "RegexSearch";
		/// <summary>
		/// These are value names under the REG_ROOT section. FindForm_Load reads a setting and
		/// FindForm_Closed writes it back, so a new persisted setting needs an entry in both
		/// methods.
		/// </summary>
		internal const string REG_WINPOSX	= "WinPosX";
		internal const string REG_WINPOSY	= "WinPosY";
		internal const string REG_WINPOSCX	= "WinPosCX";
		internal const string REG_WINPOSCY	= "WinPosCY";
		/// <summary>
		/// Besides naming the saved pattern, miInsert_Click uses the length of this text to cut the
		/// "Expression" prefix off archive names, so it must stay as long as that prefix.
		/// </summary>
		internal const string REG_REGEXP	= "Expression";
		internal const string REG_EXT		= "Extensions";
		internal const string REG_LOCATION	= "Location";
		internal const string REG_FOLDER	= "Folder";
		internal const string REG_PANE2		= "Pane2";
		internal const string REG_SUBFOLDER	= "SubFolder";
		internal const string REG_COMPILED	= "Compiled";
		internal const string REG_ECMA		= "ECMAScript";
		internal const string REG_CASE		= "MatchCase";
		internal const string REG_NOWHITE	= "IgnoreWhite";
		internal const string REG_MULTILINE	= "MultiLine";
		internal const string REG_SINGLELINE= "SingleLine";
		internal const string REG_EXPLCAPT	= "ExplicitCapture";
		internal const string REG_RTL		= "RightToLeft";
		internal const string REG_NOCULTURE	= "CultureInvariant";
		internal const string REG_USENEWDOC	= "UseNewDoc";

		private System.Windows.Forms.Label lExp;
		private System.Windows.Forms.TextBox tExp;
		private System.Windows.Forms.ComboBox cLocation;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Button bFind;
		private System.Windows.Forms.Label lExt;
		private System.Windows.Forms.ComboBox cExt;
		private System.Windows.Forms.Label lLoc;
		private System.Windows.Forms.Label lFolder;
		private System.Windows.Forms.TextBox tFolder;
		private System.Windows.Forms.Button bSelFolder;
		private System.Windows.Forms.FolderBrowserDialog fbd;
		private System.Windows.Forms.CheckBox cbPane2;
		private System.Windows.Forms.CheckBox cbSubFolder;
		private System.Windows.Forms.CheckBox cbCompiled;
		private System.Windows.Forms.CheckBox cbECMA;
		private System.Windows.Forms.CheckBox cbNoWhite;
		private System.Windows.Forms.CheckBox cbMultiLine;
		private System.Windows.Forms.CheckBox cbCase;
		private System.Windows.Forms.CheckBox cbSingleLine;
		private System.Windows.Forms.CheckBox cbExpCapt;
		private System.Windows.Forms.CheckBox cbNoCulture;
		private System.Windows.Forms.CheckBox cbRTL;
		private System.Windows.Forms.Button bSelExp;
		private System.Windows.Forms.ContextMenu cmExp;
		private System.Windows.Forms.ImageList ilBmps;
		private ContextMenuData dsData;
		private System.Windows.Forms.ImageList ilFolder;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button bExpArchiv;
		private System.Windows.Forms.ContextMenu cmArchiv;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miInsert;
		private System.Windows.Forms.MenuItem miEdit;
		private System.Windows.Forms.GroupBox gbOptions;

		/// <summary>
		/// Handle of the window that owns this dialog, taken at the end of FindForm_Load and
		/// returned by StudioWindow; it stays IntPtr.Zero until Load has run.
		/// </summary>
		private IntPtr m_hWndOwner = IntPtr.Zero;
		private ExpArchive dsArchive;
		/// <summary>
		/// Set whenever the archive DataSet may differ from the file on disk: after the embedded
		/// default was loaded, a pattern was inserted or the editor was opened. FindForm_Closed
		/// writes the file only when it is set.
		/// </summary>
		private bool m_bArchiveModified = false;
		/// <summary>
		/// Menu collection that AddNewItem appends to; it starts as cmArchiv's items and moves into
		/// each "More expressions" submenu as a level fills up.
		/// </summary>
		System.Windows.Forms.Menu.MenuItemCollection	m_micLast = null;
		/// <summary>
		/// Slots used so far in the archive menu chain, counting the "More expressions" entries
		/// too; AddNewItem uses it modulo 10 to decide when to open a submenu.
		/// </summary>
		int							m_nItemCount = 0;
		private System.Windows.Forms.CheckBox cbUseNewDoc;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FindForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FindForm));
			this.lExp = new System.Windows.Forms.Label();
			this.tExp = new System.Windows.Forms.TextBox();
			this.cLocation = new System.Windows.Forms.ComboBox();
			this.cbPane2 = new System.Windows.Forms.CheckBox();
			this.bCancel = new System.Windows.Forms.Button();
			this.bFind = new System.Windows.Forms.Button();
			this.lExt = new System.Windows.Forms.Label();
			this.cExt = new System.Windows.Forms.ComboBox();
			this.lLoc = new System.Windows.Forms.Label();
			this.cbSubFolder = new System.Windows.Forms.CheckBox();
			this.cbCompiled = new System.Windows.Forms.CheckBox();
			this.cbECMA = new System.Windows.Forms.CheckBox();
			this.cbNoWhite = new System.Windows.Forms.CheckBox();
			this.cbMultiLine = new System.Windows.Forms.CheckBox();
			this.cbCase = new System.Windows.Forms.CheckBox();
			this.cbSingleLine = new System.Windows.Forms.CheckBox();
			this.cbExpCapt = new System.Windows.Forms.CheckBox();
			this.cbNoCulture = new System.Windows.Forms.CheckBox();
			this.cbRTL = new System.Windows.Forms.CheckBox();
			this.lFolder = new System.Windows.Forms.Label();
			this.tFolder = new System.Windows.Forms.TextBox();
			this.bSelFolder = new System.Windows.Forms.Button();
			this.ilFolder = new System.Windows.Forms.ImageList(this.components);
			this.fbd = new System.Windows.Forms.FolderBrowserDialog();
			this.bSelExp = new System.Windows.Forms.Button();
			this.ilBmps = new System.Windows.Forms.ImageList(this.components);
			this.cmExp = new System.Windows.Forms.ContextMenu();
			this.dsData = new RegexSearcher.ContextMenuData();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.bExpArchiv = new System.Windows.Forms.Button();
			this.cmArchiv = new System.Windows.Forms.ContextMenu();
			this.miInsert = new System.Windows.Forms.MenuItem();
			this.miEdit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.dsArchive = new RegexSearcher.ExpArchive();
			this.cbUseNewDoc = new System.Windows.Forms.CheckBox();
			this.gbOptions = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dsData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsArchive)).BeginInit();
			this.gbOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// lExp
			// 
			this.lExp.Location = new System.Drawing.Point(8, 8);
			this.lExp.Name = "lExp";
			this.lExp.Size = new System.Drawing.Size(100, 16);
			this.lExp.TabIndex = 0;
			this.lExp.Text = "Searchexpression";
			// 
			// tExp
			// 
			this.tExp.AcceptsReturn = true;
			this.tExp.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tExp.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tExp.HideSelection = false;
			this.tExp.Location = new System.Drawing.Point(8, 24);
			this.tExp.Multiline = true;
			this.tExp.Name = "tExp";
			this.tExp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tExp.Size = new System.Drawing.Size(362, 104);
			this.tExp.TabIndex = 1;
			this.tExp.Text = "";
			// 
			// cLocation
			// 
			this.cLocation.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cLocation.Items.AddRange(new object[] {
														   "Current document",
														   "All open documents",
														   "All documents in the current project",
														   "All documents of all loaded projects",
														   "Files in folder"});
			this.cLocation.Location = new System.Drawing.Point(104, 160);
			this.cLocation.Name = "cLocation";
			this.cLocation.Size = new System.Drawing.Size(184, 21);
			this.cLocation.TabIndex = 7;
			this.cLocation.SelectionChangeCommitted += new System.EventHandler(this.cLocation_SelectionChangeCommitted);
			// 
			// cbPane2
			// 
			this.cbPane2.Enabled = false;
			this.cbPane2.Location = new System.Drawing.Point(272, 216);
			this.cbPane2.Name = "cbPane2";
			this.cbPane2.Size = new System.Drawing.Size(112, 16);
			this.cbPane2.TabIndex = 13;
			this.cbPane2.Text = "Output to pane 2";
			this.cbPane2.Visible = false;
			// 
			// bCancel
			// 
			this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(296, 345);
			this.bCancel.Name = "bCancel";
			this.bCancel.TabIndex = 16;
			this.bCancel.Text = "&Cancel";
			// 
			// bFind
			// 
			this.bFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bFind.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bFind.Location = new System.Drawing.Point(216, 345);
			this.bFind.Name = "bFind";
			this.bFind.TabIndex = 15;
			this.bFind.Text = "&Find";
			// 
			// lExt
			// 
			this.lExt.Location = new System.Drawing.Point(8, 136);
			this.lExt.Name = "lExt";
			this.lExt.Size = new System.Drawing.Size(88, 21);
			this.lExt.TabIndex = 4;
			this.lExt.Text = "Files to search:";
			this.lExt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cExt
			// 
			this.cExt.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cExt.Items.AddRange(new object[] {
													  "*.c;*.cpp;*.cxx;*.tli;*.h;*.tlh;*.inl;*.rc",
													  "*.htm;*.html;*.htx;*.asp;*.alx;*.stm;*.shtml",
													  "*.c;*.cpp;*.cxx;*.tli",
													  "*.h;*.hpp;*.hxx;*.inl;*.tlh",
													  "*.cpp;*.h",
													  "*.sql;*.tsq;*.ssq",
													  "*.odl;*.idl",
													  "*.dsm",
													  "*.rc",
													  "*.def",
													  "*.txt",
													  "*.*"});
			this.cExt.Location = new System.Drawing.Point(104, 136);
			this.cExt.Name = "cExt";
			this.cExt.Size = new System.Drawing.Size(264, 21);
			this.cExt.TabIndex = 5;
			// 
			// lLoc
			// 
			this.lLoc.Location = new System.Drawing.Point(8, 160);
			this.lLoc.Name = "lLoc";
			this.lLoc.Size = new System.Drawing.Size(104, 21);
			this.lLoc.TabIndex = 6;
			this.lLoc.Text = "Location to search:";
			this.lLoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSubFolder
			// 
			this.cbSubFolder.Location = new System.Drawing.Point(160, 216);
			this.cbSubFolder.Name = "cbSubFolder";
			this.cbSubFolder.Size = new System.Drawing.Size(120, 16);
			this.cbSubFolder.TabIndex = 12;
			this.cbSubFolder.Text = "Look in subfolders";
			// 
			// cbCompiled
			// 
			this.cbCompiled.Location = new System.Drawing.Point(16, 24);
			this.cbCompiled.Name = "cbCompiled";
			this.cbCompiled.Size = new System.Drawing.Size(104, 16);
			this.cbCompiled.TabIndex = 0;
			this.cbCompiled.Text = "Compiled";
			// 
			// cbECMA
			// 
			this.cbECMA.Location = new System.Drawing.Point(128, 24);
			this.cbECMA.Name = "cbECMA";
			this.cbECMA.Size = new System.Drawing.Size(104, 16);
			this.cbECMA.TabIndex = 3;
			this.cbECMA.Text = "ECMA Script";
			// 
			// cbNoWhite
			// 
			this.cbNoWhite.Location = new System.Drawing.Point(16, 48);
			this.cbNoWhite.Name = "cbNoWhite";
			this.cbNoWhite.Size = new System.Drawing.Size(104, 16);
			this.cbNoWhite.TabIndex = 1;
			this.cbNoWhite.Text = "Ignore White";
			// 
			// cbMultiLine
			// 
			this.cbMultiLine.Location = new System.Drawing.Point(128, 48);
			this.cbMultiLine.Name = "cbMultiLine";
			this.cbMultiLine.Size = new System.Drawing.Size(104, 16);
			this.cbMultiLine.TabIndex = 4;
			this.cbMultiLine.Text = "Multiline";
			// 
			// cbCase
			// 
			this.cbCase.Location = new System.Drawing.Point(232, 24);
			this.cbCase.Name = "cbCase";
			this.cbCase.Size = new System.Drawing.Size(104, 16);
			this.cbCase.TabIndex = 6;
			this.cbCase.Text = "Match case";
			// 
			// cbSingleLine
			// 
			this.cbSingleLine.Location = new System.Drawing.Point(232, 48);
			this.cbSingleLine.Name = "cbSingleLine";
			this.cbSingleLine.Size = new System.Drawing.Size(104, 16);
			this.cbSingleLine.TabIndex = 7;
			this.cbSingleLine.Text = "Singleline";
			// 
			// cbExpCapt
			// 
			this.cbExpCapt.Location = new System.Drawing.Point(16, 72);
			this.cbExpCapt.Name = "cbExpCapt";
			this.cbExpCapt.Size = new System.Drawing.Size(104, 16);
			this.cbExpCapt.TabIndex = 2;
			this.cbExpCapt.Text = "Explicit Capture";
			// 
			// cbNoCulture
			// 
			this.cbNoCulture.Location = new System.Drawing.Point(232, 72);
			this.cbNoCulture.Name = "cbNoCulture";
			this.cbNoCulture.Size = new System.Drawing.Size(112, 16);
			this.cbNoCulture.TabIndex = 8;
			this.cbNoCulture.Text = "Culture invariant";
			// 
			// cbRTL
			// 
			this.cbRTL.Location = new System.Drawing.Point(128, 72);
			this.cbRTL.Name = "cbRTL";
			this.cbRTL.Size = new System.Drawing.Size(104, 16);
			this.cbRTL.TabIndex = 5;
			this.cbRTL.Text = "Right to left";
			// 
			// lFolder
			// 
			this.lFolder.Location = new System.Drawing.Point(8, 184);
			this.lFolder.Name = "lFolder";
			this.lFolder.Size = new System.Drawing.Size(96, 21);
			this.lFolder.TabIndex = 8;
			this.lFolder.Text = "Folder to search:";
			this.lFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tFolder
			// 
			this.tFolder.Location = new System.Drawing.Point(104, 184);
			this.tFolder.Name = "tFolder";
			this.tFolder.Size = new System.Drawing.Size(232, 20);
			this.tFolder.TabIndex = 9;
			this.tFolder.Text = "";
			// 
			// bSelFolder
			// 
			this.bSelFolder.ImageIndex = 0;
			this.bSelFolder.ImageList = this.ilFolder;
			this.bSelFolder.Location = new System.Drawing.Point(338, 184);
			this.bSelFolder.Name = "bSelFolder";
			this.bSelFolder.Size = new System.Drawing.Size(30, 21);
			this.bSelFolder.TabIndex = 10;
			this.toolTip1.SetToolTip(this.bSelFolder, "Select a folder");
			this.bSelFolder.Click += new System.EventHandler(this.bSelFolder_Click);
			// 
			// ilFolder
			// 
			this.ilFolder.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilFolder.ImageSize = new System.Drawing.Size(16, 16);
			this.ilFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFolder.ImageStream")));
			this.ilFolder.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// fbd
			// 
			this.fbd.Description = "Select Folder to search";
			// 
			// bSelExp
			// 
			this.bSelExp.ImageIndex = 0;
			this.bSelExp.ImageList = this.ilBmps;
			this.bSelExp.Location = new System.Drawing.Point(338, 8);
			this.bSelExp.Name = "bSelExp";
			this.bSelExp.Size = new System.Drawing.Size(32, 16);
			this.bSelExp.TabIndex = 3;
			this.toolTip1.SetToolTip(this.bSelExp, "Select an expression");
			this.bSelExp.Click += new System.EventHandler(this.bSelExp_Click);
			// 
			// ilBmps
			// 
			this.ilBmps.ImageSize = new System.Drawing.Size(13, 7);
			this.ilBmps.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBmps.ImageStream")));
			this.ilBmps.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// dsData
			// 
			this.dsData.DataSetName = "ContextMenuData";
			this.dsData.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// bExpArchiv
			// 
			this.bExpArchiv.ImageIndex = 0;
			this.bExpArchiv.ImageList = this.ilBmps;
			this.bExpArchiv.Location = new System.Drawing.Point(304, 8);
			this.bExpArchiv.Name = "bExpArchiv";
			this.bExpArchiv.Size = new System.Drawing.Size(32, 16);
			this.bExpArchiv.TabIndex = 2;
			this.toolTip1.SetToolTip(this.bExpArchiv, "Expression Archiv");
			this.bExpArchiv.Click += new System.EventHandler(this.bExpArchiv_Click);
			// 
			// cmArchiv
			// 
			this.cmArchiv.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miInsert,
																					 this.miEdit,
																					 this.menuItem2});
			// 
			// miInsert
			// 
			this.miInsert.Index = 0;
			this.miInsert.Text = "Insert current expression";
			this.miInsert.Click += new System.EventHandler(this.miInsert_Click);
			// 
			// miEdit
			// 
			this.miEdit.Index = 1;
			this.miEdit.Text = "Edit Archive";
			this.miEdit.Click += new System.EventHandler(this.miEdit_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "-";
			// 
			// dsArchive
			// 
			this.dsArchive.DataSetName = "ExpArchive";
			this.dsArchive.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// cbUseNewDoc
			// 
			this.cbUseNewDoc.Location = new System.Drawing.Point(8, 216);
			this.cbUseNewDoc.Name = "cbUseNewDoc";
			this.cbUseNewDoc.Size = new System.Drawing.Size(152, 16);
			this.cbUseNewDoc.TabIndex = 11;
			this.cbUseNewDoc.Text = "Output to new Document";
			// 
			// gbOptions
			// 
			this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cbCompiled,
																					this.cbNoWhite,
																					this.cbExpCapt,
																					this.cbECMA,
																					this.cbMultiLine,
																					this.cbRTL,
																					this.cbNoCulture,
																					this.cbCase,
																					this.cbSingleLine});
			this.gbOptions.Location = new System.Drawing.Point(8, 240);
			this.gbOptions.Name = "gbOptions";
			this.gbOptions.Size = new System.Drawing.Size(360, 96);
			this.gbOptions.TabIndex = 14;
			this.gbOptions.TabStop = false;
			this.gbOptions.Text = "Expression options";
			// 
			// FindForm
			// 
			this.AcceptButton = this.bFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(378, 375);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbOptions,
																		  this.cbUseNewDoc,
																		  this.bExpArchiv,
																		  this.bSelExp,
																		  this.bSelFolder,
																		  this.tFolder,
																		  this.tExp,
																		  this.lExt,
																		  this.bCancel,
																		  this.cbPane2,
																		  this.cLocation,
																		  this.lExp,
																		  this.bFind,
																		  this.cExt,
																		  this.lLoc,
																		  this.cbSubFolder,
																		  this.lFolder});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Regularexpression searcher";
			this.Load += new System.EventHandler(this.FindForm_Load);
			this.Closed += new System.EventHandler(this.FindForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.dsData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsArchive)).EndInit();
			this.gbOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Eigene Methoden
		private void bSelFolder_Click(object sender, System.EventArgs e)
		{
			// Preselects the folder already typed so the browser opens there; an empty box leaves
			// the browser's own start path.
			if (tFolder.Text.Length != 0)
				fbd.SelectedPath = tFolder.Text;
			// Only OK copies the choice back; cancelling leaves the text box as it was.
			if (fbd.ShowDialog(this) == DialogResult.OK)
				tFolder.Text = fbd.SelectedPath;
		}
		#endregion

		private void cLocation_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Compares the list index with the enum value, so the item order in cLocation must
			// match SearchLocations; the SearchLocation property relies on the same mapping.
			bool	bEnableFolder = cLocation.SelectedIndex == (int)SearchLocations.FilesInFolder;

			lFolder.Enabled = tFolder.Enabled = bSelFolder.Enabled = bEnableFolder;
		}

		private void FindForm_Load(object sender, System.EventArgs e)
		{

			// The current Left and Top serve as defaults when no position has been stored yet.
			Left = RegistryUtils.GetProfileInt(REG_ROOT, REG_WINPOSX, Left);
			Top = RegistryUtils.GetProfileInt(REG_ROOT, REG_WINPOSY, Top);
		
			tExp.Text = RegistryUtils.GetProfileString(REG_ROOT, REG_REGEXP);
			cExt.Text = RegistryUtils.GetProfileString(REG_ROOT, REG_EXT);
			// The fallback index is found by item text, so renaming that item changes the default;
			// a stored index is assigned to SelectedIndex as is.
			cLocation.SelectedIndex = RegistryUtils.GetProfileInt(REG_ROOT, REG_LOCATION, cLocation.FindStringExact(
				"All documents in the current project"));
			tFolder.Text = RegistryUtils.GetProfileString(REG_ROOT, REG_FOLDER);

			// Flags are stored as integers and any nonzero value counts as checked, matching the 1
			// or 0 written in FindForm_Closed.
			cbPane2.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_PANE2) != 0;
			cbSubFolder.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_SUBFOLDER) != 0;
			cbCompiled.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_COMPILED) != 0;
			cbECMA.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_ECMA) != 0;
			cbCase.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_CASE) != 0;
			cbNoWhite.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_NOWHITE) != 0;
			cbMultiLine.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_MULTILINE) != 0;
			cbSingleLine.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_SINGLELINE) != 0;
			cbExpCapt.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_EXPLCAPT) != 0;
			cbRTL.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_RTL) != 0;
			cbNoCulture.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_NOCULTURE) != 0;

			cbUseNewDoc.Checked = RegistryUtils.GetProfileInt(REG_ROOT, REG_USENEWDOC) != 0;

			// Called directly because setting SelectedIndex in code does not raise
			// SelectionChangeCommitted; without this call the folder controls would keep their
			// designer state.
			cLocation_SelectionChangeCommitted(sender, e);

			// Kontextmenü für Ausdrücke initialisieren
			Stream	strmCMData = Assembly.GetAssembly(typeof(RegexSearch)).
				GetManifestResourceStream("RegexSearcher.Resources.regexcmds.xml");
			// BuildMenu reads this table, so the XML must be loaded before the call below.
			dsData.ReadXml(strmCMData);
			strmCMData.Close();
			BuildMenu();

			// Ausdrucksarchiv holen und Menu erzeugen
			if (File.Exists(ExpressionArchiveFile))
			{
				// A user archive file from an earlier session takes precedence over the embedded
				// default.
				dsArchive.ReadXml(ExpressionArchiveFile);
			}
			else
			{
				using (Stream strmArchive = Assembly.GetAssembly(typeof(RegexSearch)).
					GetManifestResourceStream("RegexSearcher.Resources.exparchive.xml"))
					dsArchive.ReadXml(strmArchive);
				// Marks the default archive as modified so FindForm_Closed copies it into the
				// user's file.
				m_bArchiveModified = true;
			}
			BuildArchiveMenu();

			// Fenster der VS6-IDE, um das Dialogfenster als Owner zu bestimmen
			m_hWndOwner = WinAPI.GetWindow(Handle, WinAPI.GetWindow_Cmd.GW_OWNER);
		}

		private void FindForm_Closed(object sender, System.EventArgs e)
		{
			// Mirrors FindForm_Load key by key; check boxes are stored as 1 or 0.
			RegistryUtils.WriteProfileString(REG_ROOT, REG_REGEXP, tExp.Text);
			RegistryUtils.WriteProfileString(REG_ROOT, REG_EXT, cExt.Text);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_LOCATION, cLocation.SelectedIndex);
			RegistryUtils.WriteProfileString(REG_ROOT, REG_FOLDER, tFolder.Text);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_PANE2, cbPane2.Checked? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_SUBFOLDER, cbSubFolder.Checked? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_COMPILED, cbCompiled.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_ECMA, cbECMA.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_CASE, cbCase.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_NOWHITE, cbNoWhite.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_MULTILINE, cbMultiLine.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_SINGLELINE, cbSingleLine.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_EXPLCAPT, cbExpCapt.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_RTL, cbRTL.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_NOCULTURE, cbNoCulture.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_USENEWDOC, cbUseNewDoc.Checked ? 1 : 0);

			RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINPOSX, Left);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINPOSY, Top);

			// The folder is created before the save below so that WriteXml finds it.
			FileInfo	finfo = new FileInfo(ExpressionArchiveFile);
			if (!finfo.Directory.Exists)
				finfo.Directory.Create();
			if (m_bArchiveModified)
			{
				dsArchive.WriteXml(ExpressionArchiveFile, XmlWriteMode.IgnoreSchema);
				BuildArchiveMenu();
			}
		}

		private void bSelExp_Click(object sender, System.EventArgs e)
		{
			// Opens the snippet menu just under the button's left edge, in form client
			// coordinates.
			cmExp.Show(this, new Point(bSelExp.Left+1, bSelExp.Bottom-1));
		}

		/// <summary>
		/// Each property reads its control directly, so values are valid only while the form object
		/// is alive after ShowDialog returns.
		/// </summary>
		public string Expression
		{
			get {return tExp.Text;}
		}

		public string Folder
		{
			get {return tFolder.Text;}
		}

		public string Extensions
		{
			get {return cExt.Text;}
		}

		public SearchLocations SearchLocation
		{
			get {return (SearchLocations)cLocation.SelectedIndex;}
		}

		public bool OutputPane2
		{
			get {return cbPane2.Checked;}
		}

		public bool RecurseSubFolder
		{
			get {return cbSubFolder.Checked;}
		}

		public bool UseNewDocument
		{
			get {return cbUseNewDoc.Checked;}
		}

		public RegexOptions Options
		{
			get
			{
				// Match case is inverted: leaving it unchecked adds IgnoreCase. For example, with
				// only cbCase and cbMultiLine checked the result is RegexOptions.Multiline alone.
				return
					(cbCompiled.Checked ? RegexOptions.Compiled : 0) |
					(cbECMA.Checked ? RegexOptions.ECMAScript : 0) |
					(cbCase.Checked ? 0 : RegexOptions.IgnoreCase) |
					(cbNoWhite.Checked ? RegexOptions.IgnorePatternWhitespace : 0) |
					(cbMultiLine.Checked ? RegexOptions.Multiline : 0) |
					(cbSingleLine.Checked ? RegexOptions.Singleline : 0) |
					(cbExpCapt.Checked ? RegexOptions.ExplicitCapture : 0) |
					(cbRTL.Checked ? RegexOptions.RightToLeft : 0) |
					(cbNoCulture.Checked ? RegexOptions.CultureInvariant : 0);
			}
		}

		private void BuildMenu()
		{
			// Top-level entries are rows without Parent_ID, sorted by ID. Each item keeps its row
			// ID in MergeOrder so that menuItem_Click can find the row again.
			ContextMenuData.RegexRow[]	rows = (ContextMenuData.RegexRow[])dsData.Tables[0].Select("Parent_ID is null", "ID");

			System.Windows.Forms.MenuItem miNew = null;
			for (int i = 0; i < rows.Length; i++)
			{
				miNew = new System.Windows.Forms.MenuItem();
				miNew.Index = i;
				miNew.Text = rows[i].Menutext;
				miNew.MergeOrder = rows[i].ID;

				AddPopup(miNew, rows[i].ID);
				cmExp.MenuItems.Add(miNew);
			}
		}

		private void AddPopup(System.Windows.Forms.MenuItem parent, int nParent_ID)
		{
			ContextMenuData.RegexRow[]	rows = (ContextMenuData.RegexRow[])dsData.Tables[0].
				Select("Parent_ID = " + nParent_ID.ToString(), "ID");

			System.Windows.Forms.MenuItem miNew = null;
			for (int i = 0; i < rows.Length; i++)
			{
				miNew = new System.Windows.Forms.MenuItem();
				miNew.Index = i;
				miNew.Text = rows[i].Menutext;
				miNew.MergeOrder = rows[i].ID;

				// A row without a command string becomes a submenu filled from its child rows; a
				// row with one becomes a clickable leaf.
				if (rows[i].IsCommandstringNull())
					AddPopup(miNew, rows[i].ID);
				else
					miNew.Click += new System.EventHandler(this.menuItem_Click);
				parent.MenuItems.Add(miNew);
			}
		}

		private void menuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem mi = sender as System.Windows.Forms.MenuItem;

			if (mi != null)
			{
				// Finds the row by the ID kept in MergeOrder; AppendText adds the snippet at the
				// end of the pattern, not at the caret.
				ContextMenuData.RegexRow[]	rows = (ContextMenuData.RegexRow[])
					dsData.Tables[0].Select("ID = " + mi.MergeOrder.ToString(), "ID");
				if (rows.Length > 0)
					tExp.AppendText(rows[0].Commandstring);
			}
		}

		private void bExpArchiv_Click(object sender, System.EventArgs e)
		{
			cmArchiv.Show(this, new Point(bExpArchiv.Left+1, bExpArchiv.Bottom-1));
		}

		private void miInsert_Click(object sender, System.EventArgs e)
		{
			// An empty pattern is not archived.
			if (tExp.Text.Length > 0)
			{
				try
				{
					// Vorhandene Muster ermitteln
					ExpArchive.ArchiveRow[]	rows = (ExpArchive.ArchiveRow[])dsArchive.Tables[0].Select("Name LIKE 'Expression%'", "Name DESC");
					// Names are sorted descending, so rows[0] has the highest number, and its
					// digits after the prefix are parsed. Example: if the highest is
					// Expression00007, the new row becomes Expression00008; with no rows it is
					// Expression00001. Five-digit padding keeps string order equal to numeric
					// order, and a non-numeric tail raises an exception that the catch shows.
					int							nCurnum = 0;
					if (rows.Length > 0)
						nCurnum = int.Parse(rows[0].Name.Substring(REG_REGEXP.Length));
					nCurnum++;

					// neue Zeile anlegen
					ExpArchive.ArchiveRow	row = (ExpArchive.ArchiveRow)dsArchive.Tables[0].Rows.Add(
						new object[] {"Expression" + nCurnum.ToString("d5"), tExp.Text});

					m_bArchiveModified = true;

					// Adds the new name at the current end of the menu chain without rebuilding
					// the menu.
					AddNewItem(row.Name);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void miEdit_Click(object sender, System.EventArgs e)
		{
			// The editor receives the same DataSet, so its edits apply in place. The archive is
			// marked modified whatever the dialog result, and every item after the three fixed
			// entries (Insert, Edit, separator) is removed and rebuilt.
			ExpArchiveForm	dlg = new ExpArchiveForm();
			dlg.expArchive1 = dsArchive;
			dlg.ShowDialog(this);
			dlg.Dispose();
			m_bArchiveModified = true;

			// vorhandene Menüeinträge löschen
			while (cmArchiv.MenuItems.Count > 3)
				cmArchiv.MenuItems.RemoveAt(3);
			BuildArchiveMenu();
		}

		private void menuItemArchive_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem mi = sender as System.Windows.Forms.MenuItem;

			if (mi != null)
			{
				try
				{
					// Looks the row up by menu text, doubling single quotes so that a name
					// containing one still forms a valid filter expression.
					ExpArchive.ArchiveRow[]	rows = (ExpArchive.ArchiveRow[])dsArchive.Tables[0].
						Select("Name = '" + mi.Text.Replace("'", "''") + "'", "Name");
					if (rows.Length > 0 && !rows[0].IsExpressionNull())
						tExp.AppendText(rows[0].Expression);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		public IntPtr StudioWindow
		{
			get {return m_hWndOwner;}
		}

		public string ExpressionArchiveFile
		{
			// The archive file sits under the roaming application-data folder of the current user.
			get {return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				"GalneVio", "RegexSearcher", "exparchive.xml");}
		}

		private void BuildArchiveMenu()
		{
			try
			{
				// An empty filter selects every row, sorted by Name.
				ExpArchive.ArchiveRow[]	rows = (ExpArchive.ArchiveRow[])dsArchive.Tables[0].Select("", "Name");

				// Restarts the chain at cmArchiv's own items, after the fixed entries, with an
				// empty count.
				m_micLast = cmArchiv.MenuItems;
				m_nItemCount = 0;
				for (int i = 0; i < rows.Length; i++)
				{
					AddNewItem(rows[i].Name);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void AddNewItem(string sName)
		{
			System.Windows.Forms.MenuItem miNew = null;

			// At counts 9, 19, 29 and so on, the tenth slot of the current level becomes a "More
			// expressions" submenu and later names go inside it. Example with 12 names: the top
			// level gets names 1 to 9 plus the submenu entry, and the submenu holds names 10 to
			// 12.
			if (m_nItemCount%10 == 9)
			{
				miNew = new System.Windows.Forms.MenuItem();
				miNew.Index = 10;
				miNew.Text = "More expressions";

				m_micLast.Add(miNew);

				m_micLast = miNew.MenuItems;
				m_nItemCount++;
			}
			miNew = new System.Windows.Forms.MenuItem();
			// Count modulo 10 gives the item's position within its current level.
			miNew.Index = m_nItemCount%10;
			miNew.Text = sName;
			// Every archive item shares one handler, which finds its row by the item's text.
			miNew.Click += new System.EventHandler(this.menuItemArchive_Click);
			m_micLast.Add(miNew);

			m_nItemCount++;
		}
	}
}
