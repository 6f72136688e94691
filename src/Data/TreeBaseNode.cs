/*
 * Common TreeNode base that lets the form's handlers tell folder nodes from playlist nodes through
 * DATATYPE; the Image values index the tree's icon list (close, open, video).
 */
using System.Windows.Forms;

namespace Synovik.Data
{
    public class TreeBaseNode : TreeNode
    {
        public enum DataType
        {
            INVALID = 0,
            FOLDER = 1,
            PLAYLIST = 2,
        }

        // ツリー拡張アイコン
        public enum Image
        {
            CLOSE = 0,
            OPEN = 1,
            VIDEO = 2
        }

        protected DataType m_DataType;

        public virtual DataType DATATYPE { get { return m_DataType; } }
    }
}
