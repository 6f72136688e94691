/*
 * Base for playlist writers: each subclass supplies a file name through getFileName and writes
 * the list in createPlaylist. getPlayListFilePath puts that file in the executable's directory, so
 * every run replaces the same playlist.
 */
using System.IO;
using System.Reflection;

namespace Synovik.PlaylistCtrl
{
	public abstract class AbstractPlaylistCtrl
	{
		protected abstract string getFileName();

		/*!
		 * @brief	プレイリスト作成
		 * @return	作成したプレイリストのフルパス
		 */ 
		public abstract string createPlaylist(string[] files);

		/*!
		 * @brief	ファイルパス取得
		 * @return	プレイリストフルパス(呼び出し元でプレイリスト作成するときに便利)
		 */ 
		public string getPlayListFilePath()
		{
			Assembly app = Assembly.GetEntryAssembly();
			string binPath = app.Location;
			string dirPath = Path.GetDirectoryName(binPath);
			return Path.Combine(dirPath, getFileName());
		}
	}
}
