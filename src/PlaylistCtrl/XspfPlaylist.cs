/*
 * Writes the given file paths as an XSPF playlist named playlist.xspf beside the executable and
 * returns its full path. Each path becomes a track holding a file URL and a numbered id inside an
 * application extension. A second extension after the trackList then lists one item per track, in
 * the same order, by that number.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;

namespace Synovik.PlaylistCtrl
{
	internal class XspfPlaylist : AbstractPlaylistCtrl
	{
		const string PLAYLIST_FILENAME = "playlist.xspf";

		/*!
		 * @brief プレイリスト作成
		 */ 
		public override string createPlaylist(string[] files)
		{
			int j = 0;
			string fullpath = getPlayListFilePath();

			// ファイル削除
			if (File.Exists(fullpath) == true)
			{
				File.Delete(fullpath);
			}

			// ファイル作製
			FileStream fs = new FileStream(fullpath, FileMode.Create, FileAccess.Write);
			XmlTextWriter xw = new XmlTextWriter(fs, Encoding.GetEncoding("utf-8"));
			xw.Formatting = Formatting.Indented;
			xw.WriteStartDocument(true);

			// Playlist開始
			xw.WriteStartElement("playlist");
			xw.WriteAttributeString("xmlns", "http://xspf.org/ns/0/");
			xw.WriteAttributeString(" xmlns:vlc", "http://www.videolan.org/vlc/playlist/ns/0/");
			xw.WriteAttributeString("version", "1"); //XSPFのバージョン
			xw.WriteStartElement("title");//titleタグ
			xw.WriteString("プレイリスト");
			xw.WriteEndElement();//titleタグを書き込んで閉じる

			// TrackList開始
			xw.WriteStartElement("trackList");//trackListタグ

			// track内容
			foreach (string file in files)
			{
				xw.WriteStartElement("track"); //trackタグ
				xw.WriteStartElement("location");//locationタグ
				// Backslashes become slashes, then UrlEncode escapes the path in UTF-8; it turns
				// spaces into "+", which Replace rewrites as %20, so "a b.avi" becomes
				// "a%20b.avi". A literal plus is already escaped as %2b and is left alone.
				xw.WriteString("file:///" +
					HttpUtility.UrlEncode(file.Replace("\\", "/"), Encoding.GetEncoding("utf-8")).Replace("+", "%20"));//"+"を"%20"に置換
				xw.WriteEndElement();//locationタグを書き込んで閉じる

				//extensionタグを作成する
				xw.WriteStartElement("extension");//extensionタグ
				//applicationの属性でフォーマットを記述する
				xw.WriteAttributeString("application", "http://www.videolan.org/vlc/playlist/0");
				xw.WriteStartElement("vlc:id");//vlc:idタグ
				xw.WriteString(j.ToString());//IDを連番で記述する
				xw.WriteEndElement();//vlc:idタグを書き込んで閉じる
				xw.WriteEndElement();//extensionタグを書き込んで閉じる
				xw.WriteEndElement();//trackタグを書き込んで閉じる

				j++;//IDをインクリメントする
			}

			// trackList終了
			xw.WriteEndElement();

			// extension開始
			xw.WriteStartElement("extension");//extensionタグを作成する
			//applicationの属性でフォーマットを記述する
			xw.WriteAttributeString("application", "http://www.videolan.org/vlc/playlist/0");

			// extension内容
			for (int i = 0; i < files.Length; i++)
			{
				// tid i points at the track whose id was written as j in the first loop; both
				// count from 0 over files in the same order, so item 2 refers to the third track.
				xw.WriteStartElement("vlc:item");//vlc:itemタグ
				xw.WriteAttributeString("tid", i.ToString());//ファイル位置でIDを記述する
				xw.WriteEndElement();//vlc:itemタグを書き込んで閉じる
			}

			// extension終了
			xw.WriteEndElement();

			// Playlist終了
			xw.WriteEndElement();

			// ファイル作製終了
			xw.Close();
			fs.Close();

			return fullpath;
		}

		protected override string getFileName()
		{
			return PLAYLIST_FILENAME;
		}
	}
}
