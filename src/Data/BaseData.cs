/*
 * Base for table records: an ID, which is -1 until assigned, and a Name.
 */
using System.Windows.Forms;

namespace Synovik.Data
{
	public class BaseData
	{
		public int ID
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public BaseData()
		{
			ID = -1;
		}
	}
}
