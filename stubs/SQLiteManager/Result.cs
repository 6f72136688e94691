/*
 * Stand-in for the SQLiteManager library's query result, which no package registry serves: the
 * rows that a reader gave, each with its cells keyed by column name.
 */
using System.Collections.Generic;

namespace System.Data.SQLiteManager
{
	public class Result
	{
		private List<Row> m_Rows = new List<Row>();

		public Result(IDataReader reader)
		{
			while (reader.Read())
			{
				Row row = new Row();
				for (int ii = 0; ii < reader.FieldCount; ii++)
				{
					row.Cells[reader.GetName(ii)] = new Cell(reader.GetValue(ii));
				}
				m_Rows.Add(row);
			}
		}

		public int Length
		{
			get { return m_Rows.Count; }
		}

		public Row this[int index]
		{
			get { return m_Rows[index]; }
		}
	}

	public class Row
	{
		public Dictionary<string, Cell> Cells { get; } = new Dictionary<string, Cell>();

		public Cell this[string name]
		{
			get { return Cells[name]; }
		}
	}

	public class Cell
	{
		private object m_Value;

		public Cell(object value)
		{
			m_Value = value;
		}

		public int Integer
		{
			get { return Convert.ToInt32(m_Value); }
		}

		// SQL NULL gives null.
		public string String
		{
			get { return m_Value is DBNull ? null : Convert.ToString(m_Value); }
		}
	}
}
