/*
 * Writes the given file paths as an ASX playlist named playlist.asx beside the executable and
 * returns its full path. Each path becomes one entry, with its bare file name as the title and the
 * unchanged path as the ref href; an empty array yields an asx element with no entries.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Synovik.PlaylistCtrl
{
	internal class AsxPlaylist : AbstractPlaylistCtrl
	{
		const string PLAYLIST_FILENAME = "playlist.asx";

		/*!
		 * @brief プレイリスト作成
		 * <asx version="3.0">
		 * <entry>
		 * <title>sample1.avi</title>
		 * <ref href="F:/Movie/sample1.avi" />
		 * </entry>
		 * ・・・
		 * <entry>
		 * <title>sample2.avi</title>
		 * <ref href="F:/Movie/sample2.avi" />
		 * </entry>
		 * </asx>
		 */ 
		public override string createPlaylist(string[] files)
		{
			string fullpath = getPlayListFilePath();

			// ファイル削除
			if (File.Exists(fullpath) == true)
			{
				// Any earlier playlist is removed first, so the output never mixes with stale
				// entries.
				File.Delete(fullpath);
			}

			// "FF FE"を付与する
			byte[] addBytes = new byte[2];
			addBytes[0] = Convert.ToByte("FF", 16);
			addBytes[1] = Convert.ToByte("FE", 16);
			File.WriteAllBytes(fullpath, addBytes);

			// ファイル作製
			XmlTextWriter xw = new XmlTextWriter(fullpath, Encoding.GetEncoding("UNICODE"));
			xw.Formatting = Formatting.Indented;
			xw.WriteStartElement("asx");
			xw.WriteAttributeString("version", "3.0");

			// EntryのXML文字列を作成する
			foreach (string file in files)
			{
				xw.WriteStartElement("entry"); //entryタグを書き込む
				xw.WriteStartElement("title");
				xw.WriteString(Path.GetFileName(file));
				xw.WriteEndElement(); //titleタグを書き込んで閉じる
				xw.WriteStartElement("ref"); //refタグを書き込む
				// href receives the path exactly as passed, backslashes included; XmlTextWriter
				// escapes characters such as & in the attribute value.
				xw.WriteAttributeString("href", file);
				xw.WriteEndElement(); //refタグを書き込んで閉じる
				xw.WriteEndElement(); //entryタグを書き込んで閉じる
			}

			// asxタグを閉じて終了
			xw.WriteEndElement();
			xw.Close();

			return fullpath;
		}

		protected override string getFileName()
		{
			return PLAYLIST_FILENAME;
		}
	}
}
