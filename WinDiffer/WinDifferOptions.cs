/*
 * Provides an options page for the path of the compare executable that the caller reads at each
 * launch. The host fills it through LoadData or LoadDefault and persists it through SaveData,
 * which uses the same profile key. Edits, whether typed or picked in the file dialog, call the
 * host-supplied modify callback. m_SuppressModify mutes that callback while the code fills the box
 * itself, so loading is not reported as a change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VS6AddInUtils;
using VS6AddIn;

namespace WinDiffer
{
	/// <summary>
	/// Zusammfassende Beschreibung für WinDifferOptions.
	/// </summary>
	public class WinDifferOptions : System.Windows.Forms.UserControl , IConfigPlugIn
	{
        private const string MSG_TITLE = "WinDiffer";

		private System.Windows.Forms.Label lPfad;
		private System.Windows.Forms.TextBox tPfad;
		private System.Windows.Forms.Button bSelect;
		private OpenFileDialog ofd;
        /// <summary>
        /// Host-supplied change callback; it may be null, which FireModified checks before calling
        /// it.
        /// </summary>
        private VS6AddIn.SetModifyEventHandler sme;
        /// <summary>
        /// True only while LoadData or LoadDefault assign the text box.
        /// </summary>
        private bool m_SuppressModify = false;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region "public Configuration"
        public string Caption { get { return MSG_TITLE; } }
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

		public WinDifferOptions()
		{
			// Erforderlich für die Windows.Forms-Klassenkompatibilität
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

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lPfad = new System.Windows.Forms.Label();
			this.tPfad = new System.Windows.Forms.TextBox();
			this.bSelect = new System.Windows.Forms.Button();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lPfad
			// 
			this.lPfad.Location = new System.Drawing.Point(8, 8);
			this.lPfad.Name = "lPfad";
			this.lPfad.Size = new System.Drawing.Size(100, 16);
			this.lPfad.TabIndex = 0;
			this.lPfad.Text = "WinDiff Pfad:";
			// 
			// tPfad
			// 
			this.tPfad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tPfad.Location = new System.Drawing.Point(8, 32);
			this.tPfad.Name = "tPfad";
			this.tPfad.Size = new System.Drawing.Size(184, 22);
			this.tPfad.TabIndex = 1;
			this.tPfad.Text = "";
			this.tPfad.TextChanged += new System.EventHandler(this.tPfad_TextChanged);
			// 
			// bSelect
			// 
			this.bSelect.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.bSelect.Location = new System.Drawing.Point(200, 32);
			this.bSelect.Name = "bSelect";
			this.bSelect.Size = new System.Drawing.Size(24, 23);
			this.bSelect.TabIndex = 2;
			this.bSelect.Text = "...";
			this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
			// 
			// ofd
			// 
			this.ofd.DefaultExt = "EXE";
			this.ofd.Filter = "Excecuteable files (*.exe;*.com)|*.exe;*.com|All Files (*.*)|*.*.||";
			this.ofd.Title = "Select WinDiff Executable";
			// 
			// WinDifferOptions
			// 
			this.Controls.Add(this.bSelect);
			this.Controls.Add(this.tPfad);
			this.Controls.Add(this.lPfad);
			this.Name = "WinDifferOptions";
			this.Size = new System.Drawing.Size(232, 72);
			this.ResumeLayout(false);

		}
		#endregion

		private void bSelect_Click(object sender, System.EventArgs e)
		{
			// Seeding FileName with the current path opens the dialog at the present setting.
			this.ofd.FileName = this.tPfad.Text;   
			if(this.ofd.ShowDialog()== DialogResult.OK)
			{
				this.tPfad.Text = ofd.FileName;
                // When the chosen path differs, TextChanged has already called FireModified, so
                // the callback runs twice; picking the same path runs it once, here.
                FireModified();
			}
		}
        #region "public Methodes"


        public void SaveData()
		{
			// The caller reads this key on every invocation, so a saved path takes effect on the
			// next compare.
			RegistryUtils.WriteProfileString(WinDiffCaller.REG_ROOT, WinDiffCaller.REG_WINDIFFPATH, tPfad.Text);
		}
		
		public void LoadDefault()
		{
            // The flag is raised around the assignment because setting Text raises TextChanged.
            m_SuppressModify = true;
			this.tPfad.Text  = Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles)+@"\Microsoft Visual Studio\COMMON\Tools\windiff.exe";
            m_SuppressModify = false;
        }
		
		public void LoadData()
		{
            m_SuppressModify = true;
			// The fallback path matches the caller's default, so an unset key shows the path that
			// a launch would use.
			this.tPfad.Text  = RegistryUtils.GetProfileString(WinDiffCaller.REG_ROOT, WinDiffCaller.REG_WINDIFFPATH, Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles)+@"\Microsoft Visual Studio\COMMON\Tools\windiff.exe");
            m_SuppressModify = false;

        }

		public void About()
		{
			MessageBox.Show("WinDiffer PlugIn (c) by Jane Sample in 2005", MSG_TITLE);
		}
		#endregion

		private void tPfad_TextChanged(object sender, System.EventArgs e)
		{
            FireModified();
		}
        private void FireModified()
        {
            // Skipped while suppression is on or no handler is attached.
            if (!m_SuppressModify && sme != null)
            {
                sme(this,new EventArgs());
            }
        }
	}
}
