/*
 * Builds one tab per configuration control the plug-ins offer, loads each control's data, and
 * tracks which controls report changes. Apply saves only the changed controls and clears the list,
 * and OK applies and then closes. Default reloads the current tab's defaults and marks it changed,
 * while About goes to the current tab's control.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VS6AddIn
{
	/// <summary>
	/// The Options dialog: a tab for every configuration control of the plug-ins
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		#region member variables
		private System.Windows.Forms.TabControl tcOptions;
		private System.Windows.Forms.ImageList ilTabs;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Button bApply;
		private System.Windows.Forms.Button bDefault;
		private System.Windows.Forms.Button bAbout;
		/// <summary>
		/// IConfigPlugIn controls that reported a change since the last Apply, each listed at most
		/// once.
		/// </summary>
		private ArrayList m_Modified = new ArrayList();
		private System.ComponentModel.Container components = null;
		#endregion member variables

		#region Constructor
		public OptionsForm(ArrayList plugIns)
		{
			InitializeComponent();

			// A plug-in whose GetConfigObjects returns null or an empty array gets no tab and adds
			// no image.
			foreach (IVS6AddInPlugIn pl in plugIns)
			{
				Control[] controls = pl.GetConfigObjects();
				if (controls == null || controls.Length == 0)
					continue;

				// One image is added per plug-in, before its tabs, so Count - 1 points to that
				// image for all of its tabs; the second plug-in with controls uses index 1.
				ilTabs.Images.Add(pl.SmallBitmap);
				foreach (Control ctrl in controls)
				{
					// Each control must implement IConfigPlugIn, or this cast throws.
					IConfigPlugIn cfg = (IConfigPlugIn)ctrl;
					TabPage tp = new TabPage(cfg.Caption);
					tp.ImageIndex = ilTabs.Images.Count - 1;
					ctrl.Dock = DockStyle.Fill;
					tp.Controls.Add(ctrl);
					tcOptions.TabPages.Add(tp);
					// The handler is attached only after LoadData, so a change reported while
					// loading does not reach OnModify.
					cfg.LoadData();
					cfg.SetModifyEvent = new SetModifyEventHandler(this.OnModify);
				}
			}
		}
		#endregion Constructor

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
			this.components = new System.ComponentModel.Container();
			this.tcOptions = new System.Windows.Forms.TabControl();
			this.ilTabs = new System.Windows.Forms.ImageList(this.components);
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.bApply = new System.Windows.Forms.Button();
			this.bDefault = new System.Windows.Forms.Button();
			this.bAbout = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tcOptions
			// 
			this.tcOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tcOptions.ImageList = this.ilTabs;
			this.tcOptions.Location = new System.Drawing.Point(8, 8);
			this.tcOptions.Name = "tcOptions";
			this.tcOptions.SelectedIndex = 0;
			this.tcOptions.Size = new System.Drawing.Size(496, 320);
			this.tcOptions.TabIndex = 0;
			// 
			// ilTabs
			// 
			this.ilTabs.ImageSize = new System.Drawing.Size(16, 16);
			this.ilTabs.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// bOK
			// 
			this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bOK.Location = new System.Drawing.Point(188, 336);
			this.bOK.Name = "bOK";
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(268, 336);
			this.bCancel.Name = "bCancel";
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Cancel";
			// 
			// bApply
			// 
			this.bApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bApply.Enabled = false;
			this.bApply.Location = new System.Drawing.Point(348, 336);
			this.bApply.Name = "bApply";
			this.bApply.TabIndex = 3;
			this.bApply.Text = "&Apply";
			this.bApply.Click += new System.EventHandler(this.bApply_Click);
			// 
			// bDefault
			// 
			this.bDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bDefault.Location = new System.Drawing.Point(8, 336);
			this.bDefault.Name = "bDefault";
			this.bDefault.TabIndex = 4;
			this.bDefault.Text = "&Default";
			this.bDefault.Click += new System.EventHandler(this.bDefault_Click);
			// 
			// bAbout
			// 
			this.bAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bAbout.Location = new System.Drawing.Point(88, 336);
			this.bAbout.Name = "bAbout";
			this.bAbout.TabIndex = 5;
			this.bAbout.Text = "A&bout";
			this.bAbout.Click += new System.EventHandler(this.bAbout_Click);
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(512, 366);
			this.Controls.Add(this.bAbout);
			this.Controls.Add(this.bDefault);
			this.Controls.Add(this.bApply);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.tcOptions);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NetMultiAddIn Options";
			this.ResumeLayout(false);
		}
		#endregion Designer generated code

		#region Events
		private void OnModify(IConfigPlugIn pl, EventArgs e)
		{
			if (!m_Modified.Contains(pl))
				m_Modified.Add(pl);
			bApply.Enabled = true;
		}

		private IConfigPlugIn CurrentPage
		{
			get
			{
				if (tcOptions.SelectedTab == null)
					return null;
				// Each tab holds its control at Controls[0]; as gives null when that control is
				// not an IConfigPlugIn.
				return tcOptions.SelectedTab.Controls[0] as IConfigPlugIn;
			}
		}

		private void bApply_Click(object sender, System.EventArgs e)
		{
			foreach (IConfigPlugIn pl in m_Modified)
			{
				pl.SaveData();
			}
			m_Modified.Clear();
			bApply.Enabled = false;
		}

		private void bOK_Click(object sender, System.EventArgs e)
		{
			bApply_Click(sender, e);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void bDefault_Click(object sender, System.EventArgs e)
		{
			IConfigPlugIn pl = CurrentPage;
			if (pl != null)
			{
				pl.LoadDefault();
				OnModify(pl, e);
			}
		}

		private void bAbout_Click(object sender, System.EventArgs e)
		{
			IConfigPlugIn pl = CurrentPage;
			if (pl != null)
				pl.About();
		}
		#endregion Events
	}
}
