/*
 * Tree node for one saved filter (playlist). The constructor tags it PLAYLIST, and assigning
 * FilterData also copies the filter's name into the node label and switches both icons to the
 * video image.
 */
namespace Synovik.Data
{
    public class FilterTreeNode : TreeBaseNode
    {
        private FilterTableData m_FilterTableData;

        public FilterTreeNode()
        {
            m_DataType = DataType.PLAYLIST;
        }

        public FilterTableData FilterData
        {
            get
            {
                return m_FilterTableData;
            }
            set
            {
                m_FilterTableData = value;
                Text = m_FilterTableData.Name;
                ImageIndex = (int)Image.VIDEO;
                SelectedImageIndex = (int)Image.VIDEO;
            }
        }

    }
}
