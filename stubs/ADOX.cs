// Stand-in for Microsoft's ADOX COM library (ADO Extensions for DDL) on SQLite through
// Mono.Data.Sqlite. Only the members PowerPMReporter calls: Tables.Append issues a real
// CREATE TABLE with its primary and foreign keys.
using System.Collections.Generic;
using System.IO;
using ADODB;

namespace ADOX
{
	public enum KeyTypeEnum { adKeyPrimary = 1, adKeyForeign = 2 }
	public enum RuleEnum { adRINone = 0, adRICascade = 1 }

	public class Catalog
	{
		public object ActiveConnection { get; set; }
		public Tables Tables { get; private set; }

		public Catalog() { Tables = new Tables(this); }
		/// <summary>Makes the empty database file named by the Data Source.</summary>
		public object Create(string connectionString)
		{
			File.WriteAllBytes(Connection.DataSource(connectionString), new byte[0]);
			return null;
		}
	}
	public class Tables
	{
		private readonly Catalog catalog;

		internal Tables(Catalog catalog) { this.catalog = catalog; }
		public void Append(object item)
		{
			Table table = (Table)item;
			List<string> definitions = new List<string>();
			foreach (Column column in table.Columns.list)
				definitions.Add(column.Name + (DataTypeEnum.adInteger == column.Type ? " integer" : " text"));
			foreach (Key key in table.Keys.list)
			{
				string columns = string.Join(", ", key.Columns.list.ConvertAll(column => column.Name));
				if (KeyTypeEnum.adKeyForeign == key.Type)
					definitions.Add(string.Format("constraint {0} foreign key ({1}) references {2} ({3}){4}", key.Name, columns, key.RelatedTable,
						string.Join(", ", key.Columns.list.ConvertAll(column => column.RelatedColumn)), RuleEnum.adRICascade == key.DeleteRule ? " on delete cascade" : ""));
				else
					definitions.Add(string.Format("constraint {0} primary key ({1})", key.Name, columns));
			}
			object count;
			((Connection)catalog.ActiveConnection).Execute(string.Format("create table {0} ({1})", table.Name, string.Join(", ", definitions)), out count);
		}
	}
	public class Table
	{
		public string Name { get; set; }
		public Columns Columns { get; } = new Columns();
		public Keys Keys { get; } = new Keys();
	}
	public class Column
	{
		public string Name { get; set; }
		public DataTypeEnum Type { get; set; }
		public string RelatedColumn { get; set; }
	}
	public class Columns
	{
		internal readonly List<Column> list = new List<Column>();

		public void Append(object item, DataTypeEnum type = DataTypeEnum.adVarWChar, int definedSize = 0)
		{
			list.Add(new Column { Name = (string)item, Type = type });
		}
		public Column this[object index] { get { return list.Find(column => column.Name == (string)index); } }
	}
	public class Key
	{
		public string Name { get; set; }
		public KeyTypeEnum Type { get; set; }
		public string RelatedTable { get; set; }
		public RuleEnum DeleteRule { get; set; }
		public Columns Columns { get; } = new Columns();
	}
	public class Keys
	{
		internal readonly List<Key> list = new List<Key>();

		/// <summary>
		/// Takes a key name with its type and one column, or a Key object, whose own Type then
		/// counts, as with ADOX.
		/// </summary>
		public void Append(object item, KeyTypeEnum type, object column, string relatedTable, string relatedColumn)
		{
			Key key = item as Key;
			if (null == key)
			{
				key = new Key { Name = (string)item, Type = type, RelatedTable = relatedTable };
				key.Columns.Append(column);
			}
			list.Add(key);
		}
	}
}
