/*
 * A modal dialog shows a text value in a resizable text box, where the user can wrap it, edit it,
 * change the font or copy it to the clipboard. ShowInfoWindow is the entry point: it builds the
 * form, fills in the text, subtitle and caption, shows it modally and then disposes it. The font,
 * the wrap setting and the window position and size are read from profile storage under REG_ROOT
 * on Load. They are written back on Closed, except the font, which is saved when the user picks
 * one. View Data is enabled only while the text starts with SELECT, EXEC or EXECUTE; it asks for a
 * connection string, stores it and opens ViewData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using VS6AddInUtils;

namespace CStringEvaluator
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class ShowInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// The load and save handlers share these section and key names, so renaming one loses the
		/// settings stored under the old name.
		/// </summary>
		public const string REG_ROOT		= "CStringEvaluator";
		public const string REG_CONNECTION	= "ConnectionViewData";
		public const string REG_FONT		= "FontData";
		public const string REG_WRAP		= "WrapText";
		public const string REG_WINPOSX		= "WinPosX";
		public const string REG_WINPOSY		= "WinPosY";
		public const string REG_WINPOSCX	= "WinPosCX";
		public const string REG_WINPOSCY	= "WinPosCY";

		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Label lblSubTitle;
		private System.Windows.Forms.CheckBox cbWrap;
		private System.Windows.Forms.Button btnData;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.FontDialog fdlg;
		private System.Windows.Forms.CheckBox cbEdit;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		private string m_sValue = "";

		public ShowInfo()
		{
			InitializeComponent();
		}

		public static void ShowInfoWindow(string sValue, string sTitle, string sSubTitle)
		{
			ShowInfo        objDlg		= new ShowInfo();
			objDlg.m_sValue = objDlg.txtInfo.Text = sValue;
			objDlg.lblSubTitle.Text		= sSubTitle;
			objDlg.Text					= sTitle;
			// The match ignores case and leading whitespace, so " exec sp_x" enables the button;
			// because \s* may match nothing, a word such as SELECTED also matches.
			objDlg.btnData.Enabled		= Regex.Match(sValue, "^\\s*(SELECT|EXEC|EXECUTE)\\s*", RegexOptions.IgnoreCase|RegexOptions.Singleline).Success;
			// ShowDialog blocks until the form closes, and a form shown modally is not disposed on
			// close, hence the explicit Dispose.
			objDlg.ShowDialog();
			objDlg.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.lblSubTitle = new System.Windows.Forms.Label();
			this.cbWrap = new System.Windows.Forms.CheckBox();
			this.btnData = new System.Windows.Forms.Button();
			this.btnFont = new System.Windows.Forms.Button();
			this.fdlg = new System.Windows.Forms.FontDialog();
			this.cbEdit = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// txtInfo
			// 
			this.txtInfo.AcceptsReturn = true;
			this.txtInfo.AcceptsTab = true;
			this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtInfo.Location = new System.Drawing.Point(10, 37);
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.ReadOnly = true;
			this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtInfo.Size = new System.Drawing.Size(416, 168);
			this.txtInfo.TabIndex = 2;
			this.txtInfo.TabStop = false;
			this.txtInfo.Text = "";
			this.txtInfo.WordWrap = false;
			this.txtInfo.TextChanged += new System.EventHandler(this.txtInfo_TextChanged);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(335, 214);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 27);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "Ende";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCopy.Location = new System.Drawing.Point(176, 214);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(96, 27);
			this.btnCopy.TabIndex = 5;
			this.btnCopy.Text = "to Clipboard";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// lblSubTitle
			// 
			this.lblSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSubTitle.Location = new System.Drawing.Point(10, 9);
			this.lblSubTitle.Name = "lblSubTitle";
			this.lblSubTitle.Size = new System.Drawing.Size(384, 19);
			this.lblSubTitle.TabIndex = 0;
			this.lblSubTitle.Text = "Content of \"\"";
			// 
			// cbWrap
			// 
			this.cbWrap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbWrap.Location = new System.Drawing.Point(10, 214);
			this.cbWrap.Name = "cbWrap";
			this.cbWrap.Size = new System.Drawing.Size(86, 28);
			this.cbWrap.TabIndex = 3;
			this.cbWrap.Text = "Wrap text";
			this.cbWrap.CheckedChanged += new System.EventHandler(this.cbWrap_CheckedChanged);
			// 
			// btnData
			// 
			this.btnData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnData.Location = new System.Drawing.Point(96, 214);
			this.btnData.Name = "btnData";
			this.btnData.Size = new System.Drawing.Size(75, 27);
			this.btnData.TabIndex = 4;
			this.btnData.Text = "View Data";
			this.btnData.Click += new System.EventHandler(this.btnData_Click);
			// 
			// btnFont
			// 
			this.btnFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFont.Location = new System.Drawing.Point(402, 8);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(24, 23);
			this.btnFont.TabIndex = 1;
			this.btnFont.Text = "...";
			this.toolTip1.SetToolTip(this.btnFont, "Select font");
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// cbEdit
			// 
			this.cbEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbEdit.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbEdit.Location = new System.Drawing.Point(280, 214);
			this.cbEdit.Name = "cbEdit";
			this.cbEdit.Size = new System.Drawing.Size(48, 27);
			this.cbEdit.TabIndex = 6;
			this.cbEdit.Text = "Edit";
			this.cbEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbEdit.CheckedChanged += new System.EventHandler(this.cbEdit_CheckedChanged);
			// 
			// ShowInfo
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(440, 248);
			this.ControlBox = false;
			this.Controls.Add(this.cbEdit);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.btnData);
			this.Controls.Add(this.cbWrap);
			this.Controls.Add(this.lblSubTitle);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtInfo);
			this.Controls.Add(this.btnCopy);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(390, 144);
			this.Name = "ShowInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ShowInfo";
			this.Load += new System.EventHandler(this.ShowInfo_Load);
			this.Closed += new System.EventHandler(this.ShowInfo_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// Passing true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(this.txtInfo.Text, true);
			MessageBox.Show("Content copied to clipboard!", "Info");
		}

		private void cbWrap_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txtInfo.WordWrap = this.cbWrap.Checked;
		}

		private void btnData_Click(object sender, System.EventArgs e)
		{
			string sConn = RegistryUtils.GetProfileString(REG_ROOT, REG_CONNECTION);

			// The stored string is passed by ref; only when the query returns true is the possibly
			// changed string saved and the viewer opened.
			if(AdoUtils.QueryConnectionString(ref sConn))
			{
				RegistryUtils.WriteProfileString(REG_ROOT, REG_CONNECTION, sConn);
				// The viewer gets the text box content, which the Edit toggle may have let the
				// user change.
				ViewData	objViewData = new ViewData(sConn, this.txtInfo.Text);
				objViewData.ShowDialog(this);
				objViewData.Dispose();
			}
		}

		private void btnFont_Click(object sender, System.EventArgs e)
		{
			this.fdlg.Font = this.txtInfo.Font;

			if(this.fdlg.ShowDialog() == DialogResult.OK)
			{
				this.txtInfo.Font = this.fdlg.Font;
				RegistryUtils.WriteProfileFont(REG_ROOT, REG_FONT, this.txtInfo.Font);
			}
		}

		private void ShowInfo_Load(object sender, System.EventArgs e)
		{
			// This matches the Edit toggle to the designer's ReadOnly = true, so it starts
			// unchecked.
			this.cbEdit.Checked = !this.txtInfo.ReadOnly;
			this.txtInfo.Font	= RegistryUtils.GetProfileFont(REG_ROOT, REG_FONT, this.txtInfo.Font);
			// With no stored value the default 0 turns wrapping off; the checkbox and the text box
			// are set together.
			this.txtInfo.WordWrap	= (this.cbWrap.Checked = (RegistryUtils.GetProfileInt(REG_ROOT, REG_WRAP, 0) != 0));
			// Stored position and size override CenterScreen placement; missing keys keep the
			// current values.
			this.Left				= RegistryUtils.GetProfileInt(REG_ROOT, REG_WINPOSX,	this.Left);
			this.Top				= RegistryUtils.GetProfileInt(REG_ROOT, REG_WINPOSY,	this.Top);
			this.Width				= RegistryUtils.GetProfileInt(REG_ROOT, REG_WINPOSCX,	this.Width);
			this.Height				= RegistryUtils.GetProfileInt(REG_ROOT, REG_WINPOSCY,	this.Height);
		}

		private void cbEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txtInfo.ReadOnly	= !cbEdit.Checked;
		}

		private void txtInfo_TextChanged(object sender, System.EventArgs e)
		{
			this.btnData.Enabled = Regex.Match(this.txtInfo.Text, "^\\s*(SELECT|EXEC|EXECUTE)\\s*", RegexOptions.IgnoreCase|RegexOptions.Singleline).Success;
		}

		private void ShowInfo_Closed(object sender, System.EventArgs e)
		{
			// These values are saved on every close; wrap is stored as 1 or 0 to fit the != 0 test
			// on load.
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_WRAP,	this.cbWrap.Checked ? 1 : 0);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINPOSX,	this.Left);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINPOSY,	this.Top);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINPOSCX,	this.Width);
			RegistryUtils.WriteProfileInt(REG_ROOT, REG_WINPOSCY,	this.Height);
		}
	}
}
