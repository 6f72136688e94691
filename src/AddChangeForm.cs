/*
 * Dialog that adds a playlist or, in RENAME mode, modifies the one given in FILTER_DATA: it edits
 * the name shown in the tree, the directory whose files are listed and the file pattern. OK keeps
 * the dialog open with a message while the name is empty or the directory does not exist.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Synovik.Data;

namespace Synovik
{
	public partial class AddChangeForm : Form
	{
		public enum Mode
		{
			ADD = 0,
			RENAME = 1,
		}

		public Mode MODE { get; set; }

		public FilterTableData FILTER_DATA { get; set; }

		public AddChangeForm()
		{
			InitializeComponent();

			FILTER_DATA = new FilterTableData();
		}

		private void AddChangeForm_Load(object sender, EventArgs e)
		{
			if (MODE == Mode.RENAME)
			{
				Text = "プレイリスト修正";
				textName.Text = FILTER_DATA.Name;
				textFolder.Text = FILTER_DATA.Folder;
				textFilter.Text = FILTER_DATA.Filter;
			}
		}

		// 
		// OK
		// 
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (textName.Text.Length == 0)
			{
				MessageBox.Show("名前を入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!Directory.Exists(textFolder.Text))
			{
				MessageBox.Show("ディレクトリがありません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			FILTER_DATA.Name = textName.Text;
			FILTER_DATA.Folder = textFolder.Text;
			FILTER_DATA.Filter = textFilter.Text;

			DialogResult = DialogResult.OK;
		}
	}
}
