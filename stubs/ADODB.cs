// Stand-in for Microsoft's ADO COM library (ADODB) on SQLite through Mono.Data.Sqlite. COM and
// the Jet provider do not exist under Mono; this keeps only the members PowerPMReporter calls and
// hands the real work to SQLite.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace ADODB
{
	public enum CursorLocationEnum { adUseServer = 2, adUseClient = 3 }
	public enum CursorTypeEnum { adOpenUnspecified = -1 }
	public enum LockTypeEnum { adLockUnspecified = -1 }
	public enum ParameterDirectionEnum { adParamInput = 1 }
	// Defined here only: SharedUtility uses DataTypeEnum with both "using ADODB;" and "using ADOX;".
	public enum DataTypeEnum { adInteger = 3, adVarWChar = 202, adLongVarWChar = 203 }

	public class Connection
	{
		private SqliteConnection sqliteConnection;
		private SqliteTransaction sqliteTransaction;

		public CursorLocationEnum CursorLocation { get; set; }

		/// <summary>
		/// Opens the file named by the Data Source of a Jet connection string. Backslashes become
		/// slashes, so SQLite opens the file that Mono's own file calls see under MONO_IOMAP=all.
		/// </summary>
		public void Open(string connectionString, string userID, string password, int options)
		{
			sqliteConnection = new SqliteConnection("Data Source=" + DataSource(connectionString));
			sqliteConnection.Open();
			CreateCommand("pragma foreign_keys = on", null).ExecuteNonQuery();
		}
		internal static string DataSource(string connectionString)
		{
			return Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Replace('\\', '/');
		}
		public void Execute(string commandText, out object recordsAffected, int options = -1)
		{
			recordsAffected = CreateCommand(commandText, null).ExecuteNonQuery();
		}
		internal SqliteCommand CreateCommand(string commandText, IEnumerable<object> values)
		{
			SqliteCommand command = new SqliteCommand(commandText, sqliteConnection, sqliteTransaction);
			if (null != values)
				foreach (object value in values)
					command.Parameters.Add(new SqliteParameter { Value = value });
			return command;
		}
		public void BeginTrans()
		{
			sqliteTransaction = sqliteConnection.BeginTransaction();
		}
		public void CommitTrans()
		{
			sqliteTransaction.Commit();
			sqliteTransaction = null;
		}
		public void RollbackTrans()
		{
			sqliteTransaction.Rollback();
			sqliteTransaction = null;
		}
		public void Close()
		{
			sqliteConnection.Close();
		}
	}

	/// <summary>
	/// Reads all result rows at Open, like a client-side cursor. Values come back as SQLite gives
	/// them: an integer column as long, a null as DBNull.
	/// </summary>
	public class Recordset
	{
		internal List<object[]> rows = new List<object[]>();
		internal string[] names = new string[0];
		internal int position;

		public void Open(object source, object activeConnection, CursorTypeEnum cursorType, LockTypeEnum lockType, int options)
		{
			using (SqliteDataReader reader = ((Connection)activeConnection).CreateCommand((string)source, null).ExecuteReader())
			{
				names = new string[reader.FieldCount];
				for (int i = 0; i < names.Length; i++)
					names[i] = reader.GetName(i);
				while (reader.Read())
				{
					object[] row = new object[names.Length];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			position = 0;
		}
		public bool EOF { get { return position >= rows.Count; } }
		public void MoveNext() { position++; }
		public void Close() { rows.Clear(); }
		public Fields Fields { get { return new Fields(this); } }
	}
	public class RecordsetClass : Recordset { }

	/// <summary>The columns of the recordset's current row.</summary>
	public class Fields : IEnumerable
	{
		private readonly Recordset recordset;

		internal Fields(Recordset recordset) { this.recordset = recordset; }
		public Field this[object index]
		{
			get
			{
				int i = index is int ? (int)index : System.Array.IndexOf(recordset.names, (string)index);
				return new Field(recordset.names[i], recordset.rows[recordset.position][i]);
			}
		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < recordset.names.Length; i++)
				yield return this[i];
		}
	}
	public class Field
	{
		internal Field(string name, object value) { Name = name; Value = value; }
		public string Name { get; private set; }
		public object Value { get; private set; }
	}

	/// <summary>A statement whose ? marks take the appended parameters in order.</summary>
	public class Command
	{
		public Connection ActiveConnection { get; set; }
		public string CommandText { get; set; }
		public Parameters Parameters { get; } = new Parameters();

		public Parameter CreateParameter(string name, DataTypeEnum type, ParameterDirectionEnum direction, int size, object value)
		{
			return new Parameter { Value = value };
		}
		public void Execute(out object recordsAffected, ref object parameters, int options)
		{
			recordsAffected = ActiveConnection.CreateCommand(CommandText, Parameters.values).ExecuteNonQuery();
		}
	}
	public class Parameters
	{
		internal readonly List<object> values = new List<object>();

		public void Append(Parameter parameter) { values.Add(parameter.Value); }
	}
	public class Parameter
	{
		public object Value { get; set; }
	}
}
