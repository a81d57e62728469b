/*
 * Options page for the comment toggle, showing the line, start and end strings and the block flag,
 * which SaveData writes back to the registry. LoadData and LoadDefault fill the controls with
 * m_boNoModify set, so the control events they cause report no change, and only user edits call
 * the SetModifyEvent handler. Text is stored as typed, with \t and \n left escaped for AutoComment
 * to expand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VS6AddIn;

namespace AutoComment
{
	public class AutoCommenterOptions : UserControl, IConfigPlugIn
	{
		/// <summary>
		/// True while controls are filled in code, suppressing modify notifications.
		/// </summary>
		private bool m_boNoModify = false;
		private SetModifyEventHandler sme;

        private System.Windows.Forms.CheckBox cbBlock;
        private System.Windows.Forms.TextBox tLine;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tStart;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tEnd;

		private System.ComponentModel.Container components = null;

		public AutoCommenterOptions()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.cbBlock = new System.Windows.Forms.CheckBox();
			this.tLine = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tStart = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tEnd = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// cbBlock
			// 
			this.cbBlock.Location = new System.Drawing.Point(8, 48);
			this.cbBlock.Name = "cbBlock";
			this.cbBlock.Size = new System.Drawing.Size(152, 24);
			this.cbBlock.TabIndex = 9;
			this.cbBlock.Text = "Use Blockcomment";
			this.cbBlock.CheckedChanged += new System.EventHandler(this.cbBlock_CheckedChanged);
			// 
			// tLine
			// 
			this.tLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tLine.Location = new System.Drawing.Point(160, 16);
			this.tLine.Name = "tLine";
			this.tLine.Size = new System.Drawing.Size(240, 22);
			this.tLine.TabIndex = 8;
			this.tLine.Text = "";
			this.tLine.TextChanged += new System.EventHandler(this.tLine_TextChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(152, 23);
			this.label9.TabIndex = 7;
			this.label9.Text = "String for Line comment:";
			// 
			// tStart
			// 
			this.tStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tStart.Location = new System.Drawing.Point(176, 80);
			this.tStart.Name = "tStart";
			this.tStart.Size = new System.Drawing.Size(224, 22);
			this.tStart.TabIndex = 11;
			this.tStart.Text = "";
			this.tStart.TextChanged += new System.EventHandler(this.tStart_TextChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(24, 80);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(152, 22);
			this.label10.TabIndex = 10;
			this.label10.Text = "String for start comment:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(24, 120);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(152, 22);
			this.label11.TabIndex = 12;
			this.label11.Text = "String for end comment:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tEnd
			// 
			this.tEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tEnd.Location = new System.Drawing.Point(176, 120);
			this.tEnd.Name = "tEnd";
			this.tEnd.Size = new System.Drawing.Size(224, 22);
			this.tEnd.TabIndex = 13;
			this.tEnd.Text = "";
			this.tEnd.TextChanged += new System.EventHandler(this.tEnd_TextChanged);
			// 
			// AutoCommenterOptions
			// 
			this.Controls.Add(this.cbBlock);
			this.Controls.Add(this.tLine);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.tStart);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.tEnd);
			this.Name = "AutoCommenterOptions";
			this.Size = new System.Drawing.Size(418, 160);
			this.ResumeLayout(false);

		}
		
		public string Caption
		{
			get
			{
				return "Auto Commenter";
			}
		}
		
		public void SaveData()
		{
			VS6AddInUtils.RegistryUtils.WriteProfileString(AutoComment.REG_ROOT, AutoComment.REG_LINECOMMENT, tLine.Text);
			// Block mode is stored as 1 or 0.
			VS6AddInUtils.RegistryUtils.WriteProfileInt(AutoComment.REG_ROOT, AutoComment.REG_USEBLOCKCOMMENT, cbBlock.Checked ? 1 : 0);
			VS6AddInUtils.RegistryUtils.WriteProfileString(AutoComment.REG_ROOT, AutoComment.REG_STARTCOMMENT, tStart.Text);
			VS6AddInUtils.RegistryUtils.WriteProfileString(AutoComment.REG_ROOT, AutoComment.REG_ENDCOMMENT, tEnd.Text);
		}
		
		/// <summary>
		/// Sets the same escaped defaults that AutoComment passes as fallbacks when reading the
		/// registry.
		/// </summary>
		public void LoadDefault()
		{
			m_boNoModify = true;
			tLine.Text = @"//\t";
			cbBlock.Checked = false;
			tStart.Text = @"/*\n";
			tEnd.Text = @"*/\n";
			EnableControls();
			m_boNoModify = false;
		}
		
		public void LoadData()
		{
			m_boNoModify = true;
			tLine.Text = VS6AddInUtils.RegistryUtils.GetProfileString(AutoComment.REG_ROOT, AutoComment.REG_LINECOMMENT, @"//\t");
			// Any nonzero stored value checks the box.
			cbBlock.Checked = (VS6AddInUtils.RegistryUtils.GetProfileInt(AutoComment.REG_ROOT, AutoComment.REG_USEBLOCKCOMMENT, 0) == 0 ? false : true);
			tStart.Text = VS6AddInUtils.RegistryUtils.GetProfileString(AutoComment.REG_ROOT, AutoComment.REG_STARTCOMMENT, @"/*\n");
			tEnd.Text = VS6AddInUtils.RegistryUtils.GetProfileString(AutoComment.REG_ROOT, AutoComment.REG_ENDCOMMENT, @"*/\n");
			EnableControls();
			m_boNoModify = false;
		}

		/// <summary>
		/// Reports a change, then enables the fields that belong to the chosen mode.
		/// </summary>
		private void cbBlock_CheckedChanged(object sender, System.EventArgs e)
		{
			FireModify();
			EnableControls();
		}
		
		private void FireModify()
		{
			// No handler call while loading or before a handler has been set.
			if (m_boNoModify == false && sme != null)
			{
				sme(this, new EventArgs());
			}
		}
		
		public SetModifyEventHandler SetModifyEvent
		{
			set
			{
				sme = value;
			}
			get
			{
				return sme;
			}
		}
		
		public void About()
		{
			MessageBox.Show("Auto Commenter PlugIn (c) by Sample Author in 2004", "AutoCommenter");
		}
		
		/// <summary>
		/// The line field is active in line mode, the start and end fields in block mode.
		/// </summary>
		private void EnableControls()
		{
			label9.Enabled = !cbBlock.Checked;
			tLine.Enabled = !cbBlock.Checked;
			label10.Enabled = cbBlock.Checked;
			tStart.Enabled = cbBlock.Checked;
			label11.Enabled = cbBlock.Checked;
			tEnd.Enabled = cbBlock.Checked;
		}

		/// <summary>
		/// Same guard as FireModify, but forwards the TextBox event args.
		/// </summary>
		private void tLine_TextChanged(object sender, System.EventArgs e)
		{
			if (m_boNoModify == false && sme != null)
			{
				sme(this, e);
			}
		}

		private void tStart_TextChanged(object sender, System.EventArgs e)
		{
			if (m_boNoModify == false && sme != null)
			{
				sme(this, e);
			}
		}

		private void tEnd_TextChanged(object sender, System.EventArgs e)
		{
			if (m_boNoModify == false && sme != null)
			{
				sme(this, e);
			}
		}
	}
}
