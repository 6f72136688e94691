/*
 * Reads and writes FolderTable, which holds only an ID and a name per folder. Like
 * FilterTableCtrl, each method connects to DB_FILE_PATH, runs one parameterised statement and
 * disconnects.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLiteManager;
using System.Linq;
using System.Windows.Forms;
using Synovik.Data;

namespace Synovik.DBCtrl
{
	public class FolderTableCtrl : DBCtrlBase //!< フォルダ情報TBLコントロール
	{
		public static FolderTableCtrl Factory()
		{
			return new FolderTableCtrl();
		}

		/*!
		* @brief	Select結果を本アプリのリストへ変換
		* @param[in] result Selectの結果
		* @return	レコードがなければnull
		*/
		private List<FolderTableData> getResult(Result result)
		{
			List<FolderTableData> _retList = new List<FolderTableData>();
			// An empty table yields null rather than an empty list, unlike
			// FilterTableCtrl.getResult, so callers of selectAll must check for null.
			if (result.Length == 0)
			{
				return null;
			}

			// リストを作成
			for (int ii = 0; ii < result.Length; ii++)
			{
				FolderTableData _dat = new FolderTableData();
				// Missing columns leave ID at -1 and Name null.
				if (result[ii].Cells.ContainsKey(COLUMNNAME_ID) == true)
				{
					_dat.ID = result[ii][COLUMNNAME_ID].Integer;
				}

				if (result[ii].Cells.ContainsKey(COLUMNNAME_NAME) == true)
				{
					_dat.Name = result[ii][COLUMNNAME_NAME].String;
				}
				_retList.Add(_dat);
			}

			return _retList;
		}

		/*!
		 * @brief	DBテーブルから全レコード取得
		 */
		public List<FolderTableData> selectAll()
		{
			string sqlString;
			Result resultSet;
			List<FolderTableData> _retList;

			// SQL設定
			sqlString = "select * from FolderTable";

			// DB接続してQuery発行
			SQLiteConnector.Connect(this.DB_FILE_PATH);
			resultSet = SQLiteConnector.Instance.ExecuteReader(sqlString);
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
			// SQLite assigns the primary-key ID on insert; NAME is required, so a null name makes
			// the insert fail.
			string sqlString = "create table FolderTable( ID integer primary key,NAME text not null);";

			SQLiteConnector.Connect(this.DB_FILE_PATH);
			SQLiteConnector.Instance.ExecuteNonQuery(sqlString);
			SQLiteConnector.Disconnect();
		}

		/*
		 * @bref フォルダ作成
		 */
		public int InsertFolder(string strFolder)
		{
			string sqlString;
			int iFolderId;

			sqlString = "insert into FolderTable ( NAME ) values( ? )";
			SQLiteConnector.Connect(this.DB_FILE_PATH);
			// The name is bound to the only placeholder, and the int ExecuteInsert returns is
			// passed on as the folder ID.
			iFolderId = SQLiteConnector.Instance.ExecuteInsert(sqlString, strFolder);
			SQLiteConnector.Disconnect();

			return iFolderId;
		}

		/*
		 * @bref フォルダ名称更新
		 */
		public void UpdateFolder(int id, string strFolder)
		{
			string sqlString;

			sqlString = "update FolderTable set NAME = ? where ID = ?";
			SQLiteConnector.Connect(this.DB_FILE_PATH);
			// Placeholder order is NAME first and ID second, matching the argument order.
			SQLiteConnector.Instance.ExecuteNonQuery(sqlString, strFolder, id);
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

			sqlString = "delete from FolderTable where ID = ?";

			SQLiteConnector.Connect(this.DB_FILE_PATH);
			// Deletes only the folder row; its filters stay in FilterTable until DeleteFolderItem
			// removes them by this same ID.
			SQLiteConnector.Instance.ExecuteNonQuery(sqlString, id);
			SQLiteConnector.Disconnect();
		}
	}
}
