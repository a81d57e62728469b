/*
 * Shows, in a read-only grid, the rows an SQL statement returns through ODBC. The constructor only
 * stores the connection string and the statement. The query runs when the form loads, so the
 * database is not touched before the form is shown.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace CStringEvaluator
{
	/// <summary>
	/// shows the rows a statement returns, read through ODBC
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class ViewData : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgData;
		private System.Windows.Forms.Button btnOk;
		private System.ComponentModel.Container components = null;

		private string m_sConnection;
		private string m_sSql;

		public ViewData(string sConnection, string sSql)
		{
			InitializeComponent();

			m_sConnection	= sConnection;
			m_sSql			= sSql;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgData = new System.Windows.Forms.DataGrid();
			this.btnOk = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
			this.SuspendLayout();
			// 
			// dgData
			// 
			this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgData.DataMember = "";
			this.dgData.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgData.Location = new System.Drawing.Point(10, 9);
			this.dgData.Name = "dgData";
			this.dgData.ReadOnly = true;
			this.dgData.Size = new System.Drawing.Size(520, 280);
			this.dgData.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(440, 298);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 27);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "Ende";
			// 
			// ViewData
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(540, 334);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.dgData);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 150);
			this.Name = "ViewData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "View Data";
			this.Load += new System.EventHandler(this.ViewData_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills a new table through an adapter that opens and closes its own connection. Any
		/// failure, from the connection string or from the statement, shows its message and sets
		/// the result to Cancel, which ends a form shown with ShowDialog and leaves the grid
		/// unbound.
		/// </summary>
		private void ViewData_Load(object sender, System.EventArgs e)
		{
			DataTable	objTable = new DataTable();

			try
			{
				using(OdbcDataAdapter objAdapter = new OdbcDataAdapter(m_sSql, m_sConnection))
				{
					objAdapter.Fill(objTable);
				}
				this.dgData.DataSource	= objTable;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text);
				this.DialogResult = DialogResult.Cancel;
			}
		}
	}
}
