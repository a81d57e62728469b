/*
 * Modal dialog for editing a snippet's name and text. The caller sets SnippetName and SnippetData,
 * shows the dialog, and reads both properties back once it returns OK. On load it restores the
 * editor font and the window bounds from stored settings. On each close, whether by OK, Cancel or
 * the window's own close box, it writes the bounds back under the same keys. A font picked in the
 * font dialog is saved at once, whether or not the edit is confirmed afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SnippetManager
{
	/// <summary>
	/// Edit snippet dialog
	/// </summary>
	public class EditSnippet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tData;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox tName;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.FontDialog fdlg;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public EditSnippet()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Setting keys shared by the load and closing handlers, so bounds written on closing are
		/// read under the same names on the next load.
		/// </summary>
		private const string REG_ROOT = "SnippetManager";
		private const string REG_WINX = "CSMEWinX";
		private const string REG_WINY = "CSMEWinY";
		private const string REG_WINCX = "CSMEWinCX";
		private const string REG_WINCY = "CSMEWinCY";
		private const string REG_FONT = "SMEFont";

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


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditSnippet));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tName = new System.Windows.Forms.TextBox();
			this.tData = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnFont = new System.Windows.Forms.Button();
			this.fdlg = new System.Windows.Forms.FontDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Snippettext:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tName
			// 
			this.tName.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
				| System.Windows.Forms.AnchorStyles.Top;
			this.tName.Location = new System.Drawing.Point(56, 8);
			this.tName.Name = "tName";
			this.tName.Size = new System.Drawing.Size(224, 22);
			this.tName.TabIndex = 1;
			this.tName.Text = "";
			// 
			// tData
			// 
			this.tData.AcceptsReturn = true;
			this.tData.AcceptsTab = true;
			this.tData.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
				| System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Top;
			this.tData.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tData.Location = new System.Drawing.Point(8, 64);
			this.tData.Multiline = true;
			this.tData.Name = "tData";
			this.tData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tData.Size = new System.Drawing.Size(272, 160);
			this.tData.TabIndex = 3;
			this.tData.Text = "";
			this.tData.WordWrap = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(128, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(208, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnFont
			// 
			this.btnFont.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnFont.Location = new System.Drawing.Point(256, 40);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(24, 16);
			this.btnFont.TabIndex = 6;
			this.btnFont.Text = "...";
			this.btnFont.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// fdlg
			// 
			this.fdlg.FixedPitchOnly = true;
			this.fdlg.FontMustExist = true;
			// 
			// EditSnippet
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(288, 260);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tData);
			this.Controls.Add(this.tName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "EditSnippet";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Edit Snippet";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EditSnippet_Closing);
			this.Load += new System.EventHandler(this.EditSnippet_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void EditSnippet_Load(object sender, System.EventArgs e)
		{
			// The designer's font and bounds go in as the third argument of each read. Because
			// StartPosition is Manual, the Left and Top set here decide where the dialog appears.
			tData.Font = VS6AddInUtils.RegistryUtils.GetProfileFont(REG_ROOT, REG_FONT, tData.Font);
			Left = VS6AddInUtils.RegistryUtils.GetProfileInt(REG_ROOT, REG_WINX, Left);
			Top = VS6AddInUtils.RegistryUtils.GetProfileInt(REG_ROOT, REG_WINY, Top);
			Width = VS6AddInUtils.RegistryUtils.GetProfileInt(REG_ROOT, REG_WINCX, Width);
			Height = VS6AddInUtils.RegistryUtils.GetProfileInt(REG_ROOT, REG_WINCY, Height);
		}

		private void EditSnippet_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			VS6AddInUtils.RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINX, Left);
			VS6AddInUtils.RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINY, Top);
			VS6AddInUtils.RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINCX, Width);
			VS6AddInUtils.RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINCY, Height);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult before Close makes ShowDialog return OK. Cancel gets its result
			// from the button's own DialogResult property, so it needs no handler.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Gets or sets the snippets name.
		/// </summary>
		public string SnippetName
		{
			get { return tName.Text; }
			set { tName.Text = value; }
		}
		
		/// <summary>
		/// Gets or sets the snippets code.
		/// </summary>
		public string SnippetData
		{
			// Returns the text exactly as typed, including line breaks and tabs, since the box
			// accepts Return and Tab.
			get { return tData.Text; }
			set { tData.Text = value; }
		}

		private void btnFont_Click(object sender, System.EventArgs e)
		{
			// Seeding the dialog with the current font makes it open on that font; the dialog
			// lists only fixed-pitch fonts that exist.
			fdlg.Font = tData.Font;
			if (fdlg.ShowDialog() == DialogResult.OK)
			{
				tData.Font = fdlg.Font;
				VS6AddInUtils.RegistryUtils.WriteProfileFont(REG_ROOT, REG_FONT, fdlg.Font);
			}
		}
	}
}
