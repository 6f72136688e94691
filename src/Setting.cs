/*
 * Keeps the preferred player number in the static Player property and stores it as one player
 * element in an XML file beside the executable. load reads that file into Player, or sets GOM when
 * the file is absent, and save writes Player back; both find the file through getAppPath.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Synovik.PlaylistCtrl;

namespace Synovik
{
	class Setting
	{
		private const string FILE_NAME = "setting.xml";            //!< 設定ファイル名
		private const string ELEMENT_PLAYER = "player";

		static public int Player { get; set; }

		/*!
		 * @brief 設定記録
		 */
		static public void save()
		{
			string strPathName = getAppPath();

			// 記録開始
			FileStream tem_fs = new FileStream(strPathName, FileMode.Create, FileAccess.Write);
			// FileMode.Create above truncates any earlier file, so the saved document always holds
			// exactly one player element.
			XmlTextWriter tem_xml = new XmlTextWriter(tem_fs, Encoding.GetEncoding("utf-8"));
			tem_xml.Formatting = Formatting.Indented;
			tem_xml.WriteStartDocument();

			// 起動プレイヤー
			tem_xml.WriteStartElement(ELEMENT_PLAYER);
			tem_xml.WriteString(Setting.Player.ToString());
			tem_xml.WriteEndElement();

			tem_xml.WriteEndDocument();

			// 記録終了
			tem_xml.Close();
			tem_fs.Close();
		}
		/*!
		 * @brief 設定取得
		 */
		static public void load()
		{
			string path_name = getAppPath();

			// ファイル存在確認
			if (File.Exists(path_name) == false)
			{
				// ファイルがなければデフォルトで値を生成
				Player = (int)PlaylistFramework.PlaylistType.GOM;
			}
			else
			{
				// ファイルがあれば設定情報の取得を開始
				FileStream fs = new FileStream(path_name, FileMode.Open, FileAccess.Read);
				XmlTextReader tmpReader = new XmlTextReader(fs);
				tmpReader.XmlResolver = null;
				string tmpStr;
				// Every player element is parsed in turn, so with duplicates the last one wins,
				// and if none is found Player keeps its previous value. int.Parse throws
				// FormatException on empty or non-numeric text.
				while (tmpReader.Read() == true)
				{
					//開始タグを見つけて該当処理
					tmpReader.MoveToContent();
					if (tmpReader.NodeType == System.Xml.XmlNodeType.Element &&
						tmpReader.LocalName.Equals(ELEMENT_PLAYER) == true )
					{
						tmpStr = tmpReader.ReadString();
						Player = int.Parse(tmpStr);
					}
				}

				tmpReader.Close();
				fs.Close();
			}
		}

		/*!
		 * @brief	ファイルパス取得
		 * @return 設定ファイルフルパス取得
		 */
		static public string getAppPath()
		{
			Assembly app = Assembly.GetEntryAssembly();
			string binPath = app.Location;
			string dirPath = Path.GetDirectoryName(binPath);
			return Path.Combine(dirPath, FILE_NAME);
		}
	}
}
