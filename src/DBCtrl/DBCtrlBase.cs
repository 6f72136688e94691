/*
 * Shared base of the table controllers: it holds the ID and NAME column names common to both
 * tables and locates the SQLite file, whose name is fixed, in the executable's directory.
 * IsExistDatabase checks only that this file exists, not its tables.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Synovik.DBCtrl
{
	public class DBCtrlBase
	{
		private static string DbFileName = "rukku.sqlite3"; //!< DBファイル名

		//!< 項目名称
		protected string COLUMNNAME_ID = "ID";
		protected string COLUMNNAME_NAME = "NAME";

		/*!
		 * @brief DBファイル名取得プロパティ
		 */
		public string DB_FILE_PATH
		{
			get
			{
				return getDbFilePath();
			}
		}

		/*!
		 * @brief	DBファイルパス取得
		 */
		private string getDbFilePath()
		{
			Assembly app = Assembly.GetEntryAssembly();
			string binPath = app.Location;
			string dirPath = Path.GetDirectoryName(binPath);
			return Path.Combine(dirPath, DbFileName);
		}

		/*!
		 * @brief	DBファイル存在判定
		 */
		public bool IsExistDatabase()
		{
			return File.Exists(getDbFilePath());
		}
	}
}
