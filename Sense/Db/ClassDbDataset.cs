using System;
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;
using Sense.Forms;

namespace Sense.Db
{
	/// <summary>
	/// A table of the application's database (SQLite here, SQL Server CE on the handheld):
	/// the rows loaded by Reset or ExecSql, a current row, and the edit buffer Fields.
	/// </summary>
	public class ClassDbDataset
	{
		public string TableName;
		public ClassDbField[] Fields;

		private List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
		private int pos;
		private SqliteConnection tableCreatedOn;

		public int RecordCount
		{
			get { return rows.Count; }
		}

		public bool Eof
		{
			get { return pos >= rows.Count; }
		}

		public bool Bof
		{
			get { return rows.Count == 0 || pos == 0; }
		}

		public long? Identity
		{
			get { return Eof ? (long?)null : Convert.ToInt64(rows[pos]["identity_id"]); }
		}

		public void MoveFirst()
		{
			pos = 0;
		}

		public void MoveLast()
		{
			pos = Math.Max(rows.Count - 1, 0);
		}

		public void MoveNext()
		{
			if (pos < rows.Count)
				pos++;
		}

		public void MovePrev()
		{
			if (pos > 0)
				pos--;
		}

		/// <summary>Loads the rows of the table that pass the filter and stands on the first.</summary>
		public void Reset(string filter)
		{
			string sql = "select * from " + TableName;
			if (!string.IsNullOrEmpty(filter))
				sql += " where " + filter;
			Query(sql + " order by identity_id");
		}

		public void DeleteTable()
		{
			Execute("delete from " + TableName);
			rows.Clear();
			pos = 0;
		}

		/// <summary>A select replaces the loaded rows with its result; any other statement is executed.</summary>
		public void ExecSql(string sql)
		{
			if (sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
				Query(sql);
			else
				Execute(sql);
		}

		/// <summary>The edit-buffer field of that name.</summary>
		public ClassDbField Field(string name)
		{
			foreach (ClassDbField f in Fields)
			{
				if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
					return f;
			}
			return null;
		}

		/// <summary>A field holding that column's value in the current row; the buffer stays as it is.</summary>
		public ClassDbField Load(string name)
		{
			ClassDbField buffer = Field(name);
			ClassDbField f = buffer != null ? buffer.Copy() : new ClassDbField(name, ValidationType.None, 0, 0);
			object value;
			if (!Eof && rows[pos].TryGetValue(name, out value))
				f.DbValue = value;
			return f;
		}

		internal void ReadBuffer()
		{
			foreach (ClassDbField f in Fields)
			{
				object value = null;
				if (!Eof)
					rows[pos].TryGetValue(f.Name, out value);
				f.DbValue = value;
			}
		}

		internal void ClearBuffer()
		{
			foreach (ClassDbField f in Fields)
				f.DbValue = null;
		}

		/// <summary>Writes the buffer: at Eof as a new row, which becomes the current row; else into the current row.</summary>
		internal void Save()
		{
			bool insert = Eof;
			StringBuilder sql = new StringBuilder(insert ? "insert into " + TableName + " (" : "update " + TableName + " set ");
			StringBuilder values = new StringBuilder();
			using (SqliteCommand cmd = Command(""))
			{
				for (int i = 0; i < Fields.Length; i++)
				{
					string separator = i > 0 ? ", " : "";
					sql.Append(separator).Append(Fields[i].Name);
					if (insert)
						values.Append(separator).Append("@p").Append(i);
					else
						sql.Append(" = @p").Append(i);
					cmd.Parameters.AddWithValue("@p" + i, Fields[i].DbValue);
				}
				sql.Append(insert ? ") values (" + values + ")" : " where identity_id = " + Identity.Value);
				cmd.CommandText = sql.ToString();
				cmd.ExecuteNonQuery();
			}

			long id;
			if (insert)
			{
				using (SqliteCommand cmd = Command("select last_insert_rowid()"))
					id = Convert.ToInt64(cmd.ExecuteScalar());
				rows.Add(null);
				pos = rows.Count - 1;
			}
			else
			{
				id = Identity.Value;
			}
			rows[pos] = ReadRows("select * from " + TableName + " where identity_id = " + id)[0];
		}

		private SqliteCommand Command(string sql)
		{
			SqliteConnection connection = ClassDbAppBase.Connection;
			if (tableCreatedOn != connection)
			{
				StringBuilder create = new StringBuilder("create table if not exists " + TableName + " (identity_id INTEGER PRIMARY KEY AUTOINCREMENT");
				foreach (ClassDbField f in Fields)
					create.Append(", ").Append(f.Name).Append(f.Type == ValidationType.Integer ? " INTEGER" : " TEXT");
				create.Append(")");
				using (SqliteCommand cmd = connection.CreateCommand())
				{
					cmd.CommandText = create.ToString();
					cmd.ExecuteNonQuery();
				}
				tableCreatedOn = connection;
			}
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			return command;
		}

		private void Execute(string sql)
		{
			using (SqliteCommand cmd = Command(sql))
				cmd.ExecuteNonQuery();
		}

		private void Query(string sql)
		{
			rows = ReadRows(sql);
			pos = 0;
		}

		private List<Dictionary<string, object>> ReadRows(string sql)
		{
			List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
			using (SqliteCommand cmd = Command(sql))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
					for (int i = 0; i < reader.FieldCount; i++)
						row[reader.GetName(i)] = reader.GetValue(i);
					result.Add(row);
				}
			}
			return result;
		}
	}
}
