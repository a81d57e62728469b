using System;
using System.Drawing;
using System.Windows.Forms;

namespace VS6AddInUtils
{
	/// <summary>
	/// Helpers for the database access of the plug-ins
	/// </summary>
	public sealed class AdoUtils
	{
		private AdoUtils() { }

		/// <summary>
		/// asks for a connection string, starting with sConn; true on OK with the edited string in sConn
		/// </summary>
		public static bool QueryConnectionString(ref string sConn)
		{
			// The dialog is disposed only after its text has been read.
			using (ConnectionStringForm objDlg = new ConnectionStringForm())
			{
				objDlg.ConnectionString = sConn;
				// On Cancel, sConn keeps its old value.
				if (objDlg.ShowDialog() != DialogResult.OK)
					return false;

				sConn = objDlg.ConnectionString;
				return true;
			}
		}
	}

	/// <summary>
	/// The dialog of AdoUtils.QueryConnectionString
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class ConnectionStringForm : System.Windows.Forms.Form
	{
		#region member variables
		private System.Windows.Forms.Label lblConnection;
		private System.Windows.Forms.TextBox txtConnection;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		#endregion member variables

		#region Constructor
		public ConnectionStringForm()
		{
			InitializeComponent();
		}
		#endregion Constructor

		/// <summary>
		/// The text box content as typed, without any check.
		/// </summary>
		public string ConnectionString
		{
			get { return this.txtConnection.Text; }
			set { this.txtConnection.Text = value; }
		}

		#region Dispose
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
		private void InitializeComponent()
		{
			this.lblConnection = new System.Windows.Forms.Label();
			this.txtConnection = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblConnection
			// 
			this.lblConnection.Location = new System.Drawing.Point(8, 8);
			this.lblConnection.Name = "lblConnection";
			this.lblConnection.Size = new System.Drawing.Size(416, 16);
			this.lblConnection.TabIndex = 0;
			this.lblConnection.Text = "ODBC connection string:";
			// 
			// txtConnection
			// 
			this.txtConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtConnection.Location = new System.Drawing.Point(8, 28);
			this.txtConnection.Name = "txtConnection";
			this.txtConnection.Size = new System.Drawing.Size(416, 20);
			this.txtConnection.TabIndex = 1;
			this.txtConnection.Text = "";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(268, 60);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(349, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// ConnectionStringForm
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 92);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtConnection);
			this.Controls.Add(this.lblConnection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectionStringForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Connection";
			this.ResumeLayout(false);

		}
		#endregion Designer generated code
	}
}
