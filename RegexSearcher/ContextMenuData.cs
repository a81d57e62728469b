/*
 * Defines a typed DataSet with one table, Regex, whose rows hold an integer ID, a Parent_ID
 * pointing at another row's ID, a menu text and a command string. Custom row creation makes every
 * row of the table a RegexRow, whose properties cast the stored values to int and string.
 */
namespace RegexSearcher
{
	using System;
	using System.Data;

	/// <summary>
	/// Typed DataSet of FindForm's expression helper menu (Resources/regexcmds.xml), in the form the
	/// designer makes it, with only what FindForm uses: table Regex, a row per menu entry;
	/// Parent_ID is null at the top, Commandstring null for a submenu.
	/// </summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.ToolboxItem(true)]
	public class ContextMenuData : DataSet
	{
		private RegexDataTable tableRegex;

		public ContextMenuData()
		{
			this.InitClass();
		}

		private void InitClass()
		{
			this.DataSetName = "ContextMenuData";
			// A fixed en-US locale keeps string comparison and sorting in the set from following
			// the machine's culture.
			this.Locale = new System.Globalization.CultureInfo("en-US");
			this.tableRegex = new RegexDataTable();
			this.Tables.Add(this.tableRegex);
		}

		public class RegexDataTable : DataTable
		{
			private DataColumn columnID;
			private DataColumn columnParent_ID;
			private DataColumn columnMenutext;
			private DataColumn columnCommandstring;

			internal RegexDataTable() : base("Regex")
			{
				this.InitClass();
			}

			internal DataColumn IDColumn { get { return this.columnID; } }
			internal DataColumn Parent_IDColumn { get { return this.columnParent_ID; } }
			internal DataColumn MenutextColumn { get { return this.columnMenutext; } }
			internal DataColumn CommandstringColumn { get { return this.columnCommandstring; } }

			/// <summary>
			/// Together with GetRowType, this makes NewRow and loading produce RegexRow objects, so
			/// any row of this table can be cast to RegexRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new RegexRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(RegexRow);
			}

			private void InitClass()
			{
				this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				this.Columns.Add(this.columnID);
				this.columnParent_ID = new DataColumn("Parent_ID", typeof(int), null, MappingType.Element);
				this.Columns.Add(this.columnParent_ID);
				this.columnMenutext = new DataColumn("Menutext", typeof(string), null, MappingType.Element);
				this.Columns.Add(this.columnMenutext);
				this.columnCommandstring = new DataColumn("Commandstring", typeof(string), null, MappingType.Element);
				this.Columns.Add(this.columnCommandstring);
				// The primary-key constraint on ID, together with AllowDBNull set to false, makes
				// adding a row with no ID or a repeated ID throw.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {this.columnID}, true));
				this.columnID.AllowDBNull = false;
				this.columnID.Unique = true;
			}
		}

		public class RegexRow : DataRow
		{
			private RegexDataTable tableRegex;

			internal RegexRow(DataRowBuilder rb) : base(rb)
			{
				this.tableRegex = ((RegexDataTable)(this.Table));
			}

			/// <summary>
			/// Parent_ID has no typed getter; read it through Parent_IDColumn.
			/// </summary>
			public int ID
			{
				get { return ((int)(this[this.tableRegex.IDColumn])); }
			}

			public string Menutext
			{
				get { return ((string)(this[this.tableRegex.MenutextColumn])); }
			}

			/// <summary>
			/// Reading this on a row whose command string is DBNull throws InvalidCastException, so
			/// test IsCommandstringNull first.
			/// </summary>
			public string Commandstring
			{
				get { return ((string)(this[this.tableRegex.CommandstringColumn])); }
			}

			public bool IsCommandstringNull()
			{
				return this.IsNull(this.tableRegex.CommandstringColumn);
			}
		}
	}
}
