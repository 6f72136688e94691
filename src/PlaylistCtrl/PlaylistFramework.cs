/*
 * Picks a playlist writer from a PlaylistType once, in the constructor, and forwards
 * createPlaylist to it; GOM maps to the ASX writer and VLC to the XSPF writer.
 */
namespace Synovik.PlaylistCtrl
{
	internal class PlaylistFramework
	{
		// プレイリストの種類
		public enum PlaylistType
		{
			GOM = 0,
			VLC = 1,
		}

		PlaylistType mPlaylist;
		AbstractPlaylistCtrl mPlugin = null;

		/*!
		 * @brief プレイリスト作成フレームワーク
		 */ 
		public PlaylistFramework(PlaylistType type)
		{
			mPlaylist = type;

			mPlugin = getPlugin();
		}

		/*!
		 * @brief プラグイン取得
		 * @return ファイル種別に応じたプラグインクラス
		 */ 
		private AbstractPlaylistCtrl getPlugin()
		{
			switch (mPlaylist)
			{
			case PlaylistType.GOM:
				return new AsxPlaylist();
			case PlaylistType.VLC:
				return new XspfPlaylist();
			default:
				// An undefined value such as (PlaylistType)2 leaves mPlugin null, so
				// createPlaylist then throws NullReferenceException.
				return null;
			}
		}

		/*!
		 * @brief	プレイリスト作成
		 * @return	作成したプレイリストのフルパス
		 */ 
		public string createPlaylist(string[] files)
		{
			return mPlugin.createPlaylist(files);
		}
	}
}
