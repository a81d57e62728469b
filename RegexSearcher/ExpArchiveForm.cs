/*
 * Edits the Archive table of the ExpArchive it is handed, directly in a grid, so additions,
 * changes and deletions are already in that set when the form closes. The grid is bound on Load,
 * and Closing commits the row still being edited.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RegexSearcher
{
	/// <summary>
	/// "Edit Archive": die Einträge des Ausdrucksarchivs bearbeiten, anlegen und löschen.
	/// FindForm setzt expArchive1 vor ShowDialog.
	/// </summary>
	public class ExpArchiveForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null until the caller assigns it; it is read only at Load, so it must be set
		/// before the form is shown.
		/// </summary>
		public RegexSearcher.ExpArchive expArchive1;
		private System.Windows.Forms.DataGrid dgArchive;
		private System.Windows.Forms.DataGridTableStyle dgtsArchive;
		private System.Windows.Forms.DataGridTextBoxColumn dgcName;
		private System.Windows.Forms.DataGridTextBoxColumn dgcExpression;
		private System.Windows.Forms.Button bClose;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExpArchiveForm()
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
			this.dgArchive = new System.Windows.Forms.DataGrid();
			this.dgtsArchive = new System.Windows.Forms.DataGridTableStyle();
			this.dgcName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcExpression = new System.Windows.Forms.DataGridTextBoxColumn();
			this.bClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgArchive)).BeginInit();
			this.SuspendLayout();
			// 
			// dgArchive
			// 
			this.dgArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgArchive.CaptionText = "Expression archive";
			this.dgArchive.DataMember = "";
			this.dgArchive.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgArchive.Location = new System.Drawing.Point(8, 8);
			this.dgArchive.Name = "dgArchive";
			this.dgArchive.Size = new System.Drawing.Size(480, 224);
			this.dgArchive.TabIndex = 0;
			this.dgArchive.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.dgtsArchive});
			// 
			// dgtsArchive
			// 
			this.dgtsArchive.DataGrid = this.dgArchive;
			this.dgtsArchive.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																										  this.dgcName,
																										  this.dgcExpression});
			this.dgtsArchive.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgtsArchive.MappingName = "Archive";
			// 
			// dgcName
			// 
			this.dgcName.Format = "";
			this.dgcName.HeaderText = "Name";
			this.dgcName.MappingName = "Name";
			this.dgcName.Width = 110;
			// 
			// dgcExpression
			// 
			this.dgcExpression.Format = "";
			this.dgcExpression.HeaderText = "Expression";
			this.dgcExpression.MappingName = "Expression";
			this.dgcExpression.Width = 310;
			// 
			// bClose
			// 
			this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bClose.Location = new System.Drawing.Point(416, 240);
			this.bClose.Name = "bClose";
			this.bClose.TabIndex = 1;
			this.bClose.Text = "&Close";
			// 
			// ExpArchiveForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.bClose;
			this.ClientSize = new System.Drawing.Size(496, 271);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.bClose,
																		  this.dgArchive});
			this.MinimizeBox = false;
			this.Name = "ExpArchiveForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Archive";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ExpArchiveForm_Closing);
			this.Load += new System.EventHandler(this.ExpArchiveForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgArchive)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The table style's MappingName "Archive" matches this data member, which is what applies
		/// the Name and Expression headers and widths.
		/// </summary>
		private void ExpArchiveForm_Load(object sender, System.EventArgs e)
		{
			// das Archiv kommt von FindForm, erst nach InitializeComponent
			dgArchive.SetDataBinding(expArchive1, "Archive");
		}

		/// <summary>
		/// Without this, text typed into a cell that still has focus when Close is pressed would
		/// not reach the set.
		/// </summary>
		private void ExpArchiveForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// die gerade bearbeitete Zeile übernehmen
			BindingContext[expArchive1, "Archive"].EndCurrentEdit();
		}
	}
}
