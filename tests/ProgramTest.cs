/*
 * Shared ground of the tests: each one starts with no database, setting or playlist beside the
 * entry assembly (the test host's folder under dotnet test, where the program puts them) and a
 * directory of video files; it drives MainForm's own controls and answers its dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Synovik.DBCtrl;
using Synovik.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Synovik.Tests
{
	public class ProgramTest : IDisposable
	{
		protected static readonly string AppDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
		protected readonly string Videos = Path.Combine(Path.GetTempPath(), "synovik-videos-" + Guid.NewGuid().ToString("N"));
		protected MainForm Form;
		private readonly List<Timer> Timers = new List<Timer>();

		public ProgramTest()
		{
			foreach (string name in new[] { "rukku.sqlite3", "setting.xml", "playlist.asx", "playlist.xspf" })
			{
				File.Delete(Path.Combine(AppDir, name));
			}
			Directory.CreateDirectory(Path.Combine(Videos, "sub"));
			foreach (string name in new[] { "a.avi", "sub/b.avi", "c.mp4" })
			{
				File.WriteAllText(Path.Combine(Videos, name), "");
			}
		}

		public void Dispose()
		{
			Timers.ForEach(timer => timer.Dispose());
			if (Form != null)
			{
				Form.Dispose();
			}
			Directory.Delete(Videos, true);
		}

		protected string Video(string name)
		{
			return Path.Combine(Videos, name);
		}

		// Opens the window as Program does, without a message loop of its own.
		protected void Start()
		{
			if (Form != null)
			{
				Form.Dispose();
			}
			Form = new MainForm();
			Form.Show();
		}

		// A database made by the program's own table controllers, holding one folder.
		protected int SeedFolder(string name)
		{
			if (!FolderTableCtrl.Factory().IsExistDatabase())
			{
				FolderTableCtrl.Factory().CreateTable();
				FilterTableCtrl.Factory().CreateTable();
			}
			return FolderTableCtrl.Factory().InsertFolder(name);
		}

		protected int SeedPlaylist(int folderId, string name, string filter)
		{
			return FilterTableCtrl.Factory().InsertFilter(new FilterTableData { Name = name, FolderID = folderId, Folder = Videos, Filter = filter });
		}

		protected T Get<T>(string field)
		{
			return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		protected TreeView Tree
		{
			get { return Get<TreeView>("treeViewMain"); }
		}

		protected void Click(string menuItem)
		{
			Get<ToolStripMenuItem>(menuItem).PerformClick();
		}

		// Expands the folder node and selects the named playlist under it, as a click would.
		protected void SelectPlaylist(string folder, string playlist)
		{
			TreeNode folderNode = Find(Tree.Nodes, folder);
			folderNode.Expand();
			Tree.SelectedNode = Find(folderNode.Nodes, playlist);
		}

		protected static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text == text)
				{
					return node;
				}
			}
			return null;
		}

		protected List<string> ListedNames()
		{
			List<string> names = new List<string>();
			foreach (ListViewItem item in Get<ListView>("listViewMain").Items)
			{
				names.Add(item.Text);
			}
			names.Sort();
			return names;
		}

		// Finishes the label edit that the program began, as typing the text and Enter would.
		protected void TypeLabel(TreeNode node, string text)
		{
			foreach (Control control in Tree.Controls)
			{
				if (control is TextBox && control.Visible)
				{
					control.Text = text;
				}
			}
			node.EndEdit(false);
		}

		// Each row of the query, its columns joined by |.
		protected List<string> Rows(string sql)
		{
			List<string> rows = new List<string>();
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(AppDir, "rukku.sqlite3")))
			{
				connection.Open();
				SqliteCommand command = connection.CreateCommand();
				command.CommandText = sql;
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						string[] cells = new string[reader.FieldCount];
						for (int ii = 0; ii < reader.FieldCount; ii++)
						{
							cells[ii] = Convert.ToString(reader.GetValue(ii));
						}
						rows.Add(string.Join("|", cells));
					}
				}
			}
			return rows;
		}

		// Runs the steps, one each, on the windows that open modally over MainForm, in the order
		// they open, from timers of the modal loop that the program waits in. Each step has a
		// timer of its own, since a step that opens a window waits inside its timer's tick.
		protected void Answer(params Action<Form>[] steps)
		{
			List<Form> answered = new List<Form>();
			for (int ii = 0; ii < steps.Length; ii++)
			{
				int index = ii;
				Timer timer = new Timer { Interval = 50 };
				Timers.Add(timer);
				timer.Tick += (sender, e) =>
				{
					Form top = Application.OpenForms[Application.OpenForms.Count - 1];
					if (answered.Count != index || top is MainForm || answered.Contains(top) || !top.Visible)
					{
						return;
					}
					answered.Add(top);
					timer.Dispose();
					steps[index](top);
				};
				timer.Start();
			}
		}

		// Fills AddChangeForm and presses its OK.
		protected static Action<Form> FillPlaylist(string name, string folder, string filter)
		{
			return dialog =>
			{
				dialog.Controls["textName"].Text = name;
				dialog.Controls["textFolder"].Text = folder;
				dialog.Controls["textFilter"].Text = filter;
				((Button)dialog.Controls["buttonOK"]).PerformClick();
			};
		}
	}
}
