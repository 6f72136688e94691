/*
 * One FilterTable row: inherited ID and Name, plus the owning folder's ID, the folder name and the
 * filter string.
 */
using System.Windows.Forms;

namespace Synovik.Data
{
	public class FilterTableData : BaseData
	{
		public int FolderID //!<フォルダID
		{
			get;
			set;
		}

		public string Folder //!<フォルダ名
		{
			get;
			set;
		}

		public string Filter //!<フィルタ文字列
		{
			get;
			set;
		}
	}
}
