/*
 * One test for each job in JOBS.md, through MainForm as Program joins it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Synovik.DBCtrl;
using Synovik.Data;
using Xunit;

namespace Synovik.Tests
{
	/// <summary>
	/// Every test here calls Start itself, so the constructor of ProgramTest has already removed
	/// the database, the setting and both playlist files, and has laid out a.avi, sub/b.avi and
	/// c.mp4 under Videos.
	/// </summary>
	public class JobTests : ProgramTest
	{
		/// <summary>
		/// The XSPF namespace, which RuleTests also uses to find location elements.
		/// </summary>
		internal static readonly XNamespace Xspf = "http://xspf.org/ns/0/";

		[Fact]
		public void Start_CreatesTheDatabaseThenListsTheSavedFolders()
		{
			Start();
			// Start alone makes the database: Rows returns the two table names sorted, and the
			// tree is still empty.
			Assert.Equal(new[] { "FilterTable", "FolderTable" }, Rows("select name from sqlite_master order by name"));
			Assert.Empty(Tree.Nodes);

			SeedFolder("アニメ");
			// A second Start builds a new MainForm, so the tree reads the folder that was seeded
			// while the first form was open.
			Start();
			Assert.Equal(new[] { "アニメ" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void AddFolder_StoresTheTypedName()
		{
			Start();
			Click("menuMainFile_Folder");
			TreeNode node = Tree.Nodes[0];
			Assert.Equal("新しいフォルダ", node.Text);
			Assert.True(node.IsEditing);

			TypeLabel(node, "映画");
			// Rows joins ID and name with a bar, so "1|映画" means the first row with the typed
			// name.
			Assert.Equal(new[] { "1|映画" }, Rows("select * from FolderTable"));
			Assert.Equal("映画", node.Text);
		}

		[Fact]
		public void RenameFolder_StoresTheNewName()
		{
			SeedFolder("アニメ");
			SeedFolder("映画");
			Start();
			// Only the selected second node is renamed; row 1 must keep its name.
			Tree.SelectedNode = Tree.Nodes[1];
			Click("contextTree_Rename");
			TypeLabel(Tree.Nodes[1], "ドラマ");
			Assert.Equal(new[] { "1|アニメ", "2|ドラマ" }, Rows("select * from FolderTable order by ID"));
		}

		[Fact]
		public void OpenFolder_ShowsItsPlaylists()
		{
			int folder = SeedFolder("アニメ");
			SeedPlaylist(folder, "avi", "*.avi");
			SeedPlaylist(folder, "mp4", "*.mp4");
			// A playlist under another folder must not appear when アニメ is expanded.
			SeedPlaylist(SeedFolder("映画"), "other", "");
			Start();
			Tree.Nodes[0].Expand();
			Assert.Equal(new[] { "avi", "mp4" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void AddPlaylist_StoresItUnderTheFolderFromAFolderOrAPlaylist()
		{
			SeedFolder("アニメ");
			Start();
			Tree.SelectedNode = Tree.Nodes[0];
			// Answer has to come before Click, because the dialog opens modally inside the click
			// and only a timer can fill it and press OK.
			Answer(FillPlaylist("avi", Videos, "*.avi"));
			Click("contextTree_Add");
			Assert.Equal(new[] { "1|avi|1|" + Videos + "|*.avi" }, Rows("select * from FilterTable"));
			Assert.NotNull(Find(Tree.Nodes[0].Nodes, "avi"));

			// With a playlist selected, the new row still gets FolderID 1, the folder above it.
			SelectPlaylist("アニメ", "avi");
			Answer(FillPlaylist("all", Videos, ""));
			Click("contextTree_Add");
			Assert.Equal("2|all|1|" + Videos + "|", Rows("select * from FilterTable order by ID")[1]);
			Assert.NotNull(Find(Tree.Nodes[0].Nodes, "all"));
		}

		[Fact]
		public void ShowPlaylist_ListsTheMatchingFilesInSubdirectoriesToo()
		{
			int folder = SeedFolder("アニメ");
			SeedPlaylist(folder, "avi", "*.avi");
			// The moved directory is never created, so this playlist points at a path that does
			// not exist.
			FilterTableCtrl.Factory().InsertFilter(new FilterTableData { Name = "moved", FolderID = folder, Folder = Video("moved"), Filter = "*.avi" });
			Start();
			SelectPlaylist("アニメ", "avi");
			// b.avi comes from the sub directory, and c.mp4 is left out by the pattern;
			// ListedNames sorts the names.
			Assert.Equal(new[] { "a.avi", "b.avi" }, ListedNames());

			// A directory that is gone empties the list after a warning, and the window stays.
			string warned = null;
			// The step records the message box's title and answers it so that the click can
			// return.
			Answer(box => { warned = box.Text; box.DialogResult = DialogResult.OK; });
			SelectPlaylist("アニメ", "moved");
			Assert.Equal("ファイル一覧取得", warned);
			Assert.Empty(ListedNames());
		}

		[Fact]
		public void NarrowTheList_KeepsNamesWithTheTextAndClearShowsAllAgain()
		{
			SeedPlaylist(SeedFolder("アニメ"), "avi", "*.avi");
			Start();
			SelectPlaylist("アニメ", "avi");
			// Only b.avi contains "b"; c.mp4 was already left out by the pattern.
			Get<TextBox>("textFilter").Text = "b";
			Assert.Equal(new[] { "b.avi" }, ListedNames());

			Get<Button>("buttonFilterClear").PerformClick();
			Assert.Equal("", Get<TextBox>("textFilter").Text);
			Assert.Equal(new[] { "a.avi", "b.avi" }, ListedNames());
		}

		[Fact]
		public void ModifyPlaylist_OpensWithItsValuesAndStoresTheEdit()
		{
			int folder = SeedFolder("アニメ");
			// The "other" row is seeded first, so the edited playlist has ID 2 and row 1 must stay
			// as it was.
			SeedPlaylist(folder, "other", "*.avi");
			SeedPlaylist(folder, "avi", "*.avi");
			Start();
			SelectPlaylist("アニメ", "avi");
			string[] shown = null;
			Answer(dialog =>
			{
				// These values are read before FillPlaylist overwrites the fields, so they show
				// what the dialog loaded for the selected playlist.
				shown = new[] { dialog.Text, dialog.Controls["textName"].Text, dialog.Controls["textFolder"].Text, dialog.Controls["textFilter"].Text };
				FillPlaylist("mp4", Videos, "*.mp4")(dialog);
			});
			Click("contextTree_Rename");
			Assert.Equal(new[] { "プレイリスト修正", "avi", Videos, "*.avi" }, shown);
			Assert.Equal(new[] { "1|other|1|" + Videos + "|*.avi", "2|mp4|1|" + Videos + "|*.mp4" }, Rows("select * from FilterTable order by ID"));
			Assert.Equal("mp4", Tree.SelectedNode.Text);
			// The list follows the edited pattern: c.mp4 is the only file matching *.mp4.
			Assert.Equal(new[] { "c.mp4" }, ListedNames());
		}

		[Fact]
		public void Delete_RemovesAFolderWithItsPlaylistsAfterYesOrAPlaylistAlone()
		{
			int folder = SeedFolder("アニメ");
			SeedPlaylist(folder, "avi", "*.avi");
			SeedPlaylist(folder, "mp4", "*.mp4");
			SeedPlaylist(SeedFolder("映画"), "other", "");
			Start();
			SelectPlaylist("アニメ", "avi");
			// No Answer is set here, so any modal box opened by deleting a playlist would keep the
			// click from returning.
			Click("contextTree_Delete");
			Assert.Equal(new[] { "mp4", "other" }, Rows("select NAME from FilterTable order by ID"));
			Assert.Equal(new[] { "mp4" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

			SelectPlaylist("アニメ", "mp4");
			// The folder is selected after its playlist was shown, so the last assertion checks
			// that the list is emptied.
			Tree.SelectedNode = Tree.Nodes[0];
			// Yes answers the confirmation that deleting a folder asks for.
			Answer(box => box.DialogResult = DialogResult.Yes);
			Click("contextTree_Delete");
			// Folder 1 and its remaining mp4 playlist are gone, while 映画 and its playlist stay.
			Assert.Equal(new[] { "2|映画" }, Rows("select * from FolderTable"));
			Assert.Equal(new[] { "other" }, Rows("select NAME from FilterTable"));
			Assert.Equal(new[] { "映画" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Empty(ListedNames());
		}

		// Under Mono on Linux, Process.Start on a document always throws Win32Exception (it finds
		// xdg-open and never runs it), so the tests of playing check the playlist file that was
		// written before that hand-off.
		[Fact]
		public void PlayPlaylist_WritesEveryListedFileToTheAsx()
		{
			SeedPlaylist(SeedFolder("アニメ"), "avi", "*.avi");
			Start();
			SelectPlaylist("アニメ", "avi");
			Assert.Throws<Win32Exception>(() => Click("contextTree_Play"));
			XDocument asx = XDocument.Load(Path.Combine(AppDir, "playlist.asx"));
			// The hrefs are sorted before comparing; c.mp4 does not match *.avi.
			Assert.Equal(new[] { Video("a.avi"), Video("sub/b.avi") },
				asx.Descendants("ref").Select(r => (string)r.Attribute("href")).OrderBy(s => s));
		}

		[Fact]
		public void PlayChosenFiles_WritesTheSelectedFilesOnly()
		{
			SeedPlaylist(SeedFolder("アニメ"), "all", "");
			Start();
			// VLC is chosen before playing, so the files go into playlist.xspf instead of the asx.
			Click("menuMainPlayer_VLC");
			SelectPlaylist("アニメ", "all");
			foreach (ListViewItem item in Get<ListView>("listViewMain").Items)
			{
				// Every item except c.mp4 is selected.
				item.Selected = item.Text != "c.mp4";
			}
			Assert.Throws<Win32Exception>(() => Click("contextList_Play"));
			XDocument xspf = XDocument.Load(Path.Combine(AppDir, "playlist.xspf"));
			Assert.Equal(new[] { Video("a.avi"), Video("sub/b.avi") }, xspf.Descendants(Xspf + "location")
				.Select(l => Uri.UnescapeDataString(l.Value.Substring("file:///".Length))).OrderBy(s => s));
		}

		[Fact]
		public void ChoosePlayer_MovesTheCheckAndTheNextStartRestoresIt()
		{
			Start();
			Assert.True(Get<ToolStripMenuItem>("menuMainPlayer_GOM").Checked);
			Click("menuMainPlayer_VLC");
			Assert.True(Get<ToolStripMenuItem>("menuMainPlayer_VLC").Checked);
			Assert.False(Get<ToolStripMenuItem>("menuMainPlayer_GOM").Checked);
			// The first form is closed before the next Start, which must restore the check from
			// what was stored.
			Form.Close();

			Start();
			Assert.True(Get<ToolStripMenuItem>("menuMainPlayer_VLC").Checked);
			Assert.False(Get<ToolStripMenuItem>("menuMainPlayer_GOM").Checked);
		}

		[Fact]
		public void Refresh_ReadsTheTreeAgain()
		{
			Start();
			// The folder is added after the tree was read, so only the Update item can show it.
			SeedFolder("アニメ");
			Click("menuMainFile_Update");
			Assert.Equal(new[] { "アニメ" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void CloseAll_CollapsesEveryFolder()
		{
			SeedPlaylist(SeedFolder("アニメ"), "avi", "*.avi");
			SeedPlaylist(SeedFolder("映画"), "mp4", "*.mp4");
			Start();
			// Both folders have a child, so both can actually be expanded before the Close item
			// runs.
			Tree.ExpandAll();
			Click("contextTree_Close");
			Assert.All(Tree.Nodes.Cast<TreeNode>(), n => Assert.False(n.IsExpanded));
		}

		[Fact]
		public void Quit_ClosesTheWindowAndSavesTheSetting()
		{
			Start();
			Click("menuMainPlayer_VLC");
			Click("menuMainFile_Quit");
			Assert.False(Form.Visible);
			// The player choice is stored as the root's text; "1" follows choosing VLC, while GOM
			// is the starting choice.
			Assert.Equal("1", XDocument.Load(Path.Combine(AppDir, "setting.xml")).Root.Value);
		}
	}
}
