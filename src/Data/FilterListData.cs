/*
 * List-view row for a file in a filter; setting FilePath also shows its bare file name, so
 * C:\v\a.avi displays as a.avi.
 */
using System.IO;
using System.Windows.Forms;

namespace Synovik.Data
{
	public class FilterListData : ListViewItem
	{
		public int m_FilterID = 0;
		public string m_FilePath;

		public int FilterID
		{
			get
			{
				return m_FilterID;
			}
			set
			{
				m_FilterID = value;
			}
		}
		
		public string FilePath
		{
			get
			{
				return m_FilePath;
			}
			set
			{
				m_FilePath = value;
				this.Text = Path.GetFileName(m_FilePath);
			}
		}
	}
}
