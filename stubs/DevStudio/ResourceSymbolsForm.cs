// Part of the stand-in for Developer Studio (see Program.cs): its small modal "Resource Symbols"
// window, opened by ExecuteCommand("ResourceSymbols"). "View Use" writes the name to the output.
using System;
using System.Windows.Forms;

namespace DevStudio
{
	public class ResourceSymbolsForm : System.Windows.Forms.Form
	{
		#region member variables
		private System.Windows.Forms.Label lName;
		private System.Windows.Forms.TextBox tName;
		private System.Windows.Forms.Button bViewUse;
		private System.Windows.Forms.Button bClose;
		private DevStudioApplication m_App;
		#endregion member variables

		public ResourceSymbolsForm(DevStudioApplication app)
		{
			m_App = app;
			InitializeComponent();
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.lName = new System.Windows.Forms.Label();
			this.tName = new System.Windows.Forms.TextBox();
			this.bViewUse = new System.Windows.Forms.Button();
			this.bClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lName
			// 
			this.lName.Location = new System.Drawing.Point(8, 12);
			this.lName.Name = "lName";
			this.lName.Size = new System.Drawing.Size(48, 16);
			this.lName.Text = "&Name:";
			// 
			// tName
			// 
			this.tName.Location = new System.Drawing.Point(60, 8);
			this.tName.Name = "tName";
			this.tName.Size = new System.Drawing.Size(200, 20);
			this.tName.TabIndex = 0;
			// 
			// bViewUse
			// 
			this.bViewUse.Location = new System.Drawing.Point(270, 7);
			this.bViewUse.Name = "bViewUse";
			this.bViewUse.Size = new System.Drawing.Size(80, 23);
			this.bViewUse.TabIndex = 1;
			this.bViewUse.Text = "Vie&w Use";
			this.bViewUse.Click += new System.EventHandler(this.bViewUse_Click);
			// 
			// bClose
			// 
			this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bClose.Location = new System.Drawing.Point(270, 36);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(80, 23);
			this.bClose.TabIndex = 2;
			this.bClose.Text = "Close";
			// 
			// ResourceSymbolsForm
			// 
			this.CancelButton = this.bClose;
			this.ClientSize = new System.Drawing.Size(360, 68);
			this.Controls.Add(this.lName);
			this.Controls.Add(this.tName);
			this.Controls.Add(this.bViewUse);
			this.Controls.Add(this.bClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResourceSymbolsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Resource Symbols";
			this.ResumeLayout(false);
		}
		#endregion

		#region Events
		private void bViewUse_Click(object sender, System.EventArgs e)
		{
			m_App.PrintToOutputWindow("ResourceSymbols: View Use " + tName.Text);
			DialogResult = DialogResult.OK;
		}
		#endregion
	}
}
