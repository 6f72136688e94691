/*
 * Stand-in for the SQLiteManager library's connector, which no package registry serves: only the
 * members that FolderTableCtrl and FilterTableCtrl call. Connect opens one database file, created
 * when missing, and Instance runs statements on it until Disconnect; each argument is bound to the
 * ? placeholders in order. Mono.Data.Sqlite does the real work.
 */
using Mono.Data.Sqlite;

namespace System.Data.SQLiteManager
{
	public class SQLiteConnector
	{
		private SqliteConnection m_Connection;

		public static SQLiteConnector Instance
		{
			get;
			private set;
		}

		public static void Connect(string path)
		{
			SQLiteConnector connector = new SQLiteConnector();
			connector.m_Connection = new SqliteConnection("Data Source=" + path);
			connector.m_Connection.Open();
			Instance = connector;
		}

		public static void Disconnect()
		{
			Instance.m_Connection.Dispose();
			Instance = null;
		}

		public Result ExecuteReader(string sql, params object[] args)
		{
			using (SqliteCommand command = CreateCommand(sql, args))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				return new Result(reader);
			}
		}

		public void ExecuteNonQuery(string sql, params object[] args)
		{
			using (SqliteCommand command = CreateCommand(sql, args))
			{
				command.ExecuteNonQuery();
			}
		}

		public int ExecuteInsert(string sql, params object[] args)
		{
			ExecuteNonQuery(sql, args);
			using (SqliteCommand command = CreateCommand("select last_insert_rowid()"))
			{
				return Convert.ToInt32(command.ExecuteScalar());
			}
		}

		private SqliteCommand CreateCommand(string sql, params object[] args)
		{
			SqliteCommand command = m_Connection.CreateCommand();
			command.CommandText = sql;
			foreach (object arg in args)
			{
				command.Parameters.Add(new SqliteParameter { Value = arg });
			}
			return command;
		}
	}
}
