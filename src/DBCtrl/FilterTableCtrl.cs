/*
 * Reads and writes FilterTable, where each row is a named filter string that belongs to one folder
 * by FOLDERID and also stores the folder's name. Every method connects on DB_FILE_PATH, runs one
 * statement with ? placeholders bound in order to its arguments, and disconnects before returning,
 * so no connection is held between calls. CreateTable must have run once on a new database before
 * the other methods are used.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLiteManager;
using System.Linq;
using System.Windows.Forms;
using Synovik.Data;

namespace Synovik.DBCtrl
{
	public class FilterTableCtrl : DBCtrlBase //!< フィルタ情報TBLコントロール
	{
		//!< 以下略記項目
		protected string COLUMNNAME_FOLDER = "FOLDER";
		protected string COLUMNNAME_FOLDERID = "FOLDERID";
		protected string COLUMNNAME_FILTER = "FILTER";

		public static FilterTableCtrl Factory()
		{
			return new FilterTableCtrl();
		}

		/*!
		* @brief	Select結果を本アプリのリストへ変換
		* @param[in] result Selectの結果
		*/
		private List<FilterTableData> getResult(Result result)
		{
			List<FilterTableData> _retList = new List<FilterTableData>();

			for (int ii = 0; ii < result.Length; ii++)
			{
				FilterTableData _dat = new FilterTableData();
				// Columns are copied only when present, so absent ones keep their defaults: ID -1
				// from BaseData, FolderID 0 and null strings.
				if (result[ii].Cells.ContainsKey(COLUMNNAME_ID) == true)
				{
					_dat.ID = result[ii][COLUMNNAME_ID].Integer;
				}

				if (result[ii].Cells.ContainsKey(COLUMNNAME_NAME) == true)
				{
					_dat.Name = result[ii][COLUMNNAME_NAME].String;
				}

				if (result[ii].Cells.ContainsKey(COLUMNNAME_FOLDERID) == true)
				{
					_dat.FolderID = result[ii][COLUMNNAME_FOLDERID].Integer;
				}

				if (result[ii].Cells.ContainsKey(COLUMNNAME_FILTER) == true)
				{
					_dat.Filter = result[ii][COLUMNNAME_FILTER].String;
				}

				if (result[ii].Cells.ContainsKey(COLUMNNAME_FOLDER) == true)
				{
					_dat.Folder = result[ii][COLUMNNAME_FOLDER].String;
				}

				_retList.Add(_dat);
			}

			return _retList;
		}

		/*!
		 * @brief	DBテーブルからフォルダ内の全レコード取得
		 */
		public List<FilterTableData> selectAll(int iFolderID)
		{
			string sqlString;
			Result resultSet;
			List<FilterTableData> _retList;

			// SQL設定
			sqlString = "select * from FilterTable where FOLDERID = ?";

			// DB接続してQuery発行
			SQLiteConnector.Connect(this.DB_FILE_PATH);
			// A folder with no filters gives an empty list, never null.
			resultSet = SQLiteConnector.Instance.ExecuteReader(sqlString, iFolderID);
			SQLiteConnector.Disconnect();

			// リストへ変換
			_retList = getResult(resultSet);

			return _retList;
		}

		/*!
		 * @brief DBテーブル作成
		 */
		public void CreateTable()
		{
			// ID integer primary key makes SQLite assign row IDs on insert; NAME, FOLDERID and
			// FOLDER are required and FILTER may be null. Running this when the table already
			// exists makes SQLite raise an error.
			string sqlString = "create table FilterTable( ID integer primary key,NAME text not null,FOLDERID integer not null,FOLDER text not null,FILTER text );";

			SQLiteConnector.Connect(this.DB_FILE_PATH);
			SQLiteConnector.Instance.ExecuteNonQuery(sqlString);
			SQLiteConnector.Disconnect();
		}

		/*
		 * @brief フィルタレコード作成
		 */
		public int InsertFilter(FilterTableData data)
		{
			// data.ID is not written, so the database picks the new ID; the int that ExecuteInsert
			// returns is passed back to the caller.
			string sqlString = "insert into FilterTable( NAME, FOLDERID, FOLDER, FILTER ) values( ?, ?, ?, ? );";
			int iFilterID;

			SQLiteConnector.Connect(this.DB_FILE_PATH);
			iFilterID = SQLiteConnector.Instance.ExecuteInsert(sqlString, data.Name, data.FolderID, data.Folder, data.Filter);
			SQLiteConnector.Disconnect();

			return iFilterID;
		}

		/*
		 * @brief フィルタレコード更新
		 */
		public void UpdateFilter(FilterTableData data)
		{
			string sqlString = "update FilterTable set NAME = ?, FOLDERID = ?, FOLDER = ?, FILTER = ? where ID = ?;";

			SQLiteConnector.Connect(this.DB_FILE_PATH);
			// Arguments follow placeholder order, with data.ID last for the where clause; an ID
			// that matches no row changes nothing.
			SQLiteConnector.Instance.ExecuteNonQuery(sqlString, data.Name, data.FolderID, data.Folder, data.Filter, data.ID);
			SQLiteConnector.Disconnect();
		}

		/*
		 * @brief フォルダ内のフィルタレコード削除
		 */
		public void DeleteFolderItem(int iFolderID)
		{
			string sqlString;

			sqlString = "delete from FilterTable where FOLDERID = ?";

			SQLiteConnector.Connect(this.DB_FILE_PATH);
			// Removes every filter row of the folder; FolderTableCtrl.DeleteItem deletes only the
			// FolderTable row, so these rows stay unless this is also called.
			SQLiteConnector.Instance.ExecuteNonQuery(sqlString, iFolderID);
			SQLiteConnector.Disconnect();
		}

		/*!
		 * @brief DBテーブル内レコード削除
		 * @note  引数idのレコードを削除する
		 * @param[in] ID (primary key)
		 */
		public void DeleteItem(int id)
		{
			string sqlString;

			sqlString = "delete from FilterTable where ID = ?";

			SQLiteConnector.Connect(this.DB_FILE_PATH);
			SQLiteConnector.Instance.ExecuteNonQuery(sqlString, id);
			SQLiteConnector.Disconnect();
		}
	}
}
