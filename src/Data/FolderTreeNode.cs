/*
 * Tree node for one folder record: it carries a FolderTableData and copies its Name into the node
 * text, with the closed-folder image for both the normal and the selected state.
 */
using System.Windows.Forms;


namespace Synovik.Data
{
	public class FolderTreeNode : TreeBaseNode
	{
		//!< 以下データ
		public FolderTableData m_FolderTableData;

		public FolderTreeNode()
		{
			m_FolderTableData = new FolderTableData();
			m_DataType = DataType.FOLDER;
		}

		public FolderTableData FolderData
		{
			get { return m_FolderTableData; }
			set 
			{ 
				m_FolderTableData = value;
				this.Text = m_FolderTableData.Name;
				this.ImageIndex = (int)Image.CLOSE;
				this.SelectedImageIndex = (int)Image.CLOSE;
			}
		}

		public string Name
		{
			get { return FolderData.Name; }
			set 
			{
				FolderData.Name = value;
				this.Text = m_FolderTableData.Name;
				this.ImageIndex = (int)Image.CLOSE;
				this.SelectedImageIndex = (int)Image.CLOSE;
			}
		}

		/*!
		 * @brief ダミー生成
		 * @note  遅延読み込み実装のために設定する。
		 */
		public void SetDummy()
		{
			// The placeholder child, shown as "...", gives the node an expand mark before its real
			// children are loaded; its FolderData keeps ID -1.
			FolderTreeNode DummyNode = new FolderTreeNode();
			DummyNode.Text = "...";
			this.Nodes.Add(DummyNode);
		}
	}
}
