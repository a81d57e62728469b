/*
 * Defines a typed DataSet with one table, Archive, holding name and expression strings, and makes
 * every row of that table an ArchiveRow with typed getters. Neither column has a key or a null
 * rule, so duplicate names and empty values are accepted.
 */
namespace RegexSearcher
{
	using System;
	using System.Data;

	/// <summary>
	/// Typed DataSet of FindForm's expression archive (exparchive.xml), in the form the designer
	/// makes it, with only what FindForm and ExpArchiveForm use: table Archive with Name and Expression.
	/// </summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.ToolboxItem(true)]
	public class ExpArchive : DataSet
	{
		private ArchiveDataTable tableArchive;

		public ExpArchive()
		{
			this.InitClass();
		}

		private void InitClass()
		{
			this.DataSetName = "ExpArchive";
			// A fixed en-US locale keeps string comparison in the set from following the machine's
			// culture.
			this.Locale = new System.Globalization.CultureInfo("en-US");
			this.tableArchive = new ArchiveDataTable();
			this.Tables.Add(this.tableArchive);
		}

		public class ArchiveDataTable : DataTable
		{
			private DataColumn columnName;
			private DataColumn columnExpression;

			internal ArchiveDataTable() : base("Archive")
			{
				this.InitClass();
			}

			internal DataColumn NameColumn { get { return this.columnName; } }
			internal DataColumn ExpressionColumn { get { return this.columnExpression; } }

			/// <summary>
			/// Together with GetRowType, this makes every row the table creates an ArchiveRow, so
			/// casting any of its rows to ArchiveRow succeeds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ArchiveRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ArchiveRow);
			}

			private void InitClass()
			{
				this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
				this.Columns.Add(this.columnName);
				this.columnExpression = new DataColumn("Expression", typeof(string), null, MappingType.Element);
				this.Columns.Add(this.columnExpression);
			}
		}

		public class ArchiveRow : DataRow
		{
			private ArchiveDataTable tableArchive;

			internal ArchiveRow(DataRowBuilder rb) : base(rb)
			{
				this.tableArchive = ((ArchiveDataTable)(this.Table));
			}

			public string Name
			{
				get { return ((string)(this[this.tableArchive.NameColumn])); }
			}

			public string Expression
			{
				// The cast throws InvalidCastException when Expression holds DBNull; test
				// IsExpressionNull first.
				get { return ((string)(this[this.tableArchive.ExpressionColumn])); }
			}

			public bool IsExpressionNull()
			{
				return this.IsNull(this.tableArchive.ExpressionColumn);
			}
		}
	}
}
