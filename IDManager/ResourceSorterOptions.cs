/*
 * A user control that edits two tables and one flag for the resource sorter. The Prefixes table
 * holds starting numbers per prefix, and the Fixed table holds fixed numbers per ID. Each column
 * is non-null, and each table has unique constraints on both columns. LoadData and LoadDefault
 * refill both tables through RHParser.ReadInitialValues, with Prefix.txt and Fixed.txt as the file
 * names. SaveData stores the checkbox as 0 or 1 and each table as encoded tab-separated text. Row
 * and checkbox changes raise SetModifyEvent only while m_SuppressModify is false.
 */
using System;
using System.Windows.Forms;
using System.IO;
using VS6AddIn;
using VS6AddInUtils;

namespace IDManager
{
	public class ResourceSorterOptions : System.Windows.Forms.UserControl, IConfigPlugIn
	{
		#region member variables
		private System.Data.DataSet dsIDs;
		private System.Data.DataTable dtPrefixes;
		private System.Data.DataColumn dcPrefix;
		private System.Data.DataColumn dcNumber;
		private System.Data.DataTable dtFixed;
		private System.Data.DataColumn dcID;
		private System.Data.DataColumn dcValue;
		private System.Windows.Forms.CheckBox cbReadInitial;
		private System.Windows.Forms.DataGrid dgInitial;
		private System.Windows.Forms.DataGrid dgFixed;
		/// <summary>
		/// Set by the load methods while they refill the tables and set the checkbox, so these
		/// changes are not reported as user edits.
		/// </summary>
		private bool m_SuppressModify = false;
		private SetModifyEventHandler sme;
		private System.ComponentModel.Container components = null;
		#endregion member variables

		#region Constructor
		public ResourceSorterOptions()
		{
			InitializeComponent();
		}
		#endregion Constructor

		#region Dispose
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
		#endregion Dispose

		#region Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.dsIDs = new System.Data.DataSet();
			this.dtPrefixes = new System.Data.DataTable();
			this.dcPrefix = new System.Data.DataColumn();
			this.dcNumber = new System.Data.DataColumn();
			this.dtFixed = new System.Data.DataTable();
			this.dcID = new System.Data.DataColumn();
			this.dcValue = new System.Data.DataColumn();
			this.cbReadInitial = new System.Windows.Forms.CheckBox();
			this.dgInitial = new System.Windows.Forms.DataGrid();
			this.dgFixed = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dsIDs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtPrefixes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFixed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgInitial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgFixed)).BeginInit();
			this.SuspendLayout();
			// 
			// dsIDs
			// 
			this.dsIDs.DataSetName = "NewDataSet";
			this.dsIDs.Locale = new System.Globalization.CultureInfo("de-AT");
			this.dsIDs.Tables.AddRange(new System.Data.DataTable[] {
																	   this.dtPrefixes,
																	   this.dtFixed});
			// 
			// dtPrefixes
			// 
			this.dtPrefixes.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dcPrefix,
																			  this.dcNumber});
			this.dtPrefixes.Constraints.AddRange(new System.Data.Constraint[] {
																				  new System.Data.UniqueConstraint("Constraint1", new string[] {
																																								   "Prefix"}, false),
																				  new System.Data.UniqueConstraint("Constraint2", new string[] {
																																								   "Number"}, false)});
			this.dtPrefixes.TableName = "Prefixes";
			this.dtPrefixes.RowChanged += new System.Data.DataRowChangeEventHandler(this.dtTable_RowChanged);
			this.dtPrefixes.RowDeleted += new System.Data.DataRowChangeEventHandler(this.dtTable_RowChanged);
			// 
			// dcPrefix
			// 
			this.dcPrefix.AllowDBNull = false;
			this.dcPrefix.Caption = "Prefix";
			this.dcPrefix.ColumnName = "Prefix";
			// 
			// dcNumber
			// 
			this.dcNumber.AllowDBNull = false;
			this.dcNumber.Caption = "Number";
			this.dcNumber.ColumnName = "Number";
			this.dcNumber.DataType = typeof(int);
			// 
			// dtFixed
			// 
			this.dtFixed.Columns.AddRange(new System.Data.DataColumn[] {
																		   this.dcID,
																		   this.dcValue});
			this.dtFixed.Constraints.AddRange(new System.Data.Constraint[] {
																			   new System.Data.UniqueConstraint("Constraint1", new string[] {
																																								"ID"}, false),
																			   new System.Data.UniqueConstraint("Constraint2", new string[] {
																																								"Number"}, false)});
			this.dtFixed.TableName = "Fixed";
			this.dtFixed.RowChanged += new System.Data.DataRowChangeEventHandler(this.dtTable_RowChanged);
			this.dtFixed.RowDeleted += new System.Data.DataRowChangeEventHandler(this.dtTable_RowChanged);
			// 
			// dcID
			// 
			this.dcID.AllowDBNull = false;
			this.dcID.Caption = "ID";
			this.dcID.ColumnName = "ID";
			// 
			// dcValue
			// 
			this.dcValue.AllowDBNull = false;
			this.dcValue.Caption = "Number";
			this.dcValue.ColumnName = "Number";
			this.dcValue.DataType = typeof(int);
			// 
			// cbReadInitial
			// 
			this.cbReadInitial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbReadInitial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbReadInitial.Location = new System.Drawing.Point(8, 304);
			this.cbReadInitial.Name = "cbReadInitial";
			this.cbReadInitial.Size = new System.Drawing.Size(200, 24);
			this.cbReadInitial.TabIndex = 5;
			this.cbReadInitial.Text = "Get Initial Numbers from File";
			this.cbReadInitial.CheckedChanged += new System.EventHandler(this.cbReadInitial_CheckedChanged);
			// 
			// dgInitial
			// 
			this.dgInitial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgInitial.CaptionText = "Initial numbers for Prefixes";
			this.dgInitial.DataMember = "";
			this.dgInitial.DataSource = this.dtPrefixes;
			this.dgInitial.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgInitial.Location = new System.Drawing.Point(8, 8);
			this.dgInitial.Name = "dgInitial";
			this.dgInitial.PreferredColumnWidth = 150;
			this.dgInitial.Size = new System.Drawing.Size(400, 184);
			this.dgInitial.TabIndex = 4;
			// 
			// dgFixed
			// 
			this.dgFixed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgFixed.CaptionText = "Fixed ID numbers";
			this.dgFixed.DataMember = "";
			this.dgFixed.DataSource = this.dtFixed;
			this.dgFixed.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgFixed.Location = new System.Drawing.Point(8, 200);
			this.dgFixed.Name = "dgFixed";
			this.dgFixed.PreferredColumnWidth = 150;
			this.dgFixed.Size = new System.Drawing.Size(400, 96);
			this.dgFixed.TabIndex = 3;
			// 
			// ResourceSorterOptions
			// 
			this.Controls.Add(this.cbReadInitial);
			this.Controls.Add(this.dgInitial);
			this.Controls.Add(this.dgFixed);
			this.Name = "ResourceSorterOptions";
			this.Size = new System.Drawing.Size(416, 336);
			((System.ComponentModel.ISupportInitialize)(this.dsIDs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtPrefixes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFixed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgInitial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgFixed)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Designer generated code

		#region IConfigPlugIn Members
		public string Caption
		{
			get
			{
				return "Resource ID Sorter";
			}
		}

		public void SaveData()
		{
			RegistryUtils.WriteProfileInt(RHParser.REG_ROOT,RHParser.REG_READINITIAL, cbReadInitial.Checked ? 1 : 0);
			// Each table is turned into text by GetListFromTable and encoded with
			// Utils.Base64FromString before it is written.
			RegistryUtils.WriteProfileString(RHParser.REG_ROOT,RHParser.REG_IDD_NUMBERS, Utils.Base64FromString(GetListFromTable(dtPrefixes)));
			RegistryUtils.WriteProfileString(RHParser.REG_ROOT,RHParser.REG_IDD_FIXEDNUMBERS, Utils.Base64FromString(GetListFromTable(dtFixed)));
		}

		public void LoadDefault()
		{
			m_SuppressModify = true;
			dtPrefixes.Clear();
			dtFixed.Clear();
			// This passes an empty key where LoadData passes the registry entry name.
			RHParser.ReadInitialValues(dtPrefixes, "", "Prefix.txt");
			RHParser.ReadInitialValues(dtFixed, "", "Fixed.txt");
			cbReadInitial.Checked = true;
			m_SuppressModify = false;

		}

		public void LoadData()
		{
			m_SuppressModify = true;
			dtPrefixes.Clear();
			dtFixed.Clear();
			RHParser.ReadInitialValues(dtPrefixes, RHParser.REG_IDD_NUMBERS, "Prefix.txt");
			RHParser.ReadInitialValues(dtFixed, RHParser.REG_IDD_FIXEDNUMBERS, "Fixed.txt");
			// Only a stored 1 checks the box, and a missing entry reads as 0.
			cbReadInitial.Checked = RegistryUtils.GetProfileInt(RHParser.REG_ROOT,RHParser.REG_READINITIAL, 0) == 1;
			m_SuppressModify = false;
		}

		public void About()
		{
			MessageBox.Show("Resource ID-Sorter PlugIn (c) by Jane Doe in 2004", "About Resource ID-Sorter");
		}

		public VS6AddIn.SetModifyEventHandler SetModifyEvent
		{
			get
			{
				return sme;
			}
			set
			{
				sme = value;
			}
		}
		#endregion

		#region private functions
		/// <summary>
		/// Each row becomes column 0, a tab, the integer column 1 and a newline; for example, the
		/// row ("IDD_", 100) gives "IDD_\t100" followed by a newline. An empty table gives "". The
		/// casts rely on the designer columns being string and int.
		/// </summary>
		private string GetListFromTable ( System.Data.DataTable tbl )
		{
			string st = "";
			for ( int i = 0; i < tbl.Rows.Count; i++ )
				st += (string) tbl.Rows[i][0] + "\t" + ((int)tbl.Rows[i][1]).ToString() + Environment.NewLine;

			return st;
		}
		#endregion private functions

		private void cbReadInitial_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_SuppressModify && sme != null)
				sme(this, e);
		}

		/// <summary>
		/// Shared by both tables for RowChanged and RowDeleted, so an added, edited or removed row
		/// marks the page as modified.
		/// </summary>
		private void dtTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (!m_SuppressModify && sme != null)
				sme(this, e);
		}

	}
}
