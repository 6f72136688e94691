/*
 * One FolderTable row, using only the ID and Name inherited from BaseData.
 */
using System.Windows.Forms;

namespace Synovik.Data
{
	public class FolderTableData : BaseData
	{
	}
}
