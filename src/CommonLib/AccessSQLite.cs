using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace CommonLib
{
	/// <summary>
	/// SQLiteのデータベースファイル1つへの接続。
	/// </summary>
	public class AccessSQLite : IDatabaseAccess, IDisposable
	{
		SQLiteConnection connection;

		public AccessSQLite(string databaseFile)
		{
			connection = new SQLiteConnection("Data Source=" + databaseFile);
		}

		public void Open()
		{
			connection.Open();
		}

		public void Dispose()
		{
			connection.Dispose();
		}

		/// <summary>
		/// Runs every statement in sql and returns the number of rows changed.
		/// </summary>
		public int Execute(string sql)
		{
			return Execute(sql, null);
		}

		/// <summary>
		/// The keys of data are the parameter names as written in sql, e.g. "@Date".
		/// </summary>
		public int Execute(string sql, Dictionary<string, object> data)
		{
			using(var command = createCommand(sql, data))
			{
				return command.ExecuteNonQuery();
			}
		}

		public DataTable Select(string sql)
		{
			return Select(sql, null);
		}

		public DataTable Select(string sql, Dictionary<string, object> data)
		{
			using(var command = createCommand(sql, data))
			using(var adapter = new SQLiteDataAdapter(command))
			{
				var table = new DataTable();
				adapter.Fill(table);
				return table;
			}
		}

		/// <summary>
		/// Puts escape before escape itself, '%' and '_', for a LIKE with ESCAPE.
		/// </summary>
		public string EscapeLike(string str, string escape)
		{
			return str.Replace(escape, escape + escape).Replace("%", escape + "%").Replace("_", escape + "_");
		}

		public bool ColumnExists(string tableName, string columnName)
		{
			var table = Select("PRAGMA table_info(\"" + tableName.Replace("\"", "\"\"") + "\")");
			foreach(DataRow row in table.Rows)
			{
				if(string.Equals(row["name"] as string, columnName, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		SQLiteCommand createCommand(string sql, Dictionary<string, object> data)
		{
			var command = new SQLiteCommand(sql, connection);
			if(data != null)
			{
				foreach(var pair in data)
					command.Parameters.AddWithValue(pair.Key, pair.Value ?? DBNull.Value);
			}
			return command;
		}
	}
}
