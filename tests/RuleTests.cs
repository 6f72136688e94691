/*
 * The rules, branches and error paths that the jobs rest on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Synovik.DBCtrl;
using Xunit;

namespace Synovik.Tests
{
	public class RuleTests : ProgramTest
	{
		private static readonly XNamespace Vlc = "http://www.videolan.org/vlc/playlist/ns/0/";

		[Fact]
		public void EmptyTables_GiveNoFoldersAndAFolderWithoutPlaylists()
		{
			int folder = SeedFolder("アニメ");
			// Once the only folder is deleted, the folder table's selectAll gives null, not an
			// empty list.
			FolderTableCtrl.Factory().DeleteItem(folder);
			Assert.Null(FolderTableCtrl.Factory().selectAll());
			Start();
			Assert.Empty(Tree.Nodes);

			// For a folder without playlists, the filter table's selectAll gives an empty
			// collection instead.
			Assert.Empty(FilterTableCtrl.Factory().selectAll(SeedFolder("映画")));
			Click("menuMainFile_Update");
			Tree.Nodes[0].Expand();
			Assert.Empty(Tree.Nodes[0].Nodes);
		}

		[Fact]
		public void EmptyPattern_ListsEveryFile()
		{
			SeedPlaylist(SeedFolder("アニメ"), "all", "");
			Start();
			SelectPlaylist("アニメ", "all");
			// An empty pattern matches all three files, including the one in sub.
			Assert.Equal(new[] { "a.avi", "b.avi", "c.mp4" }, ListedNames());
		}

		[Fact]
		public void Setting_WithoutAFileStartsWithGom()
		{
			Start();
			Click("menuMainPlayer_VLC");
			Form.Close();
			// The setting file is removed after Close has written it, so the next Start finds no
			// file and falls back to GOM.
			File.Delete(Path.Combine(AppDir, "setting.xml"));

			Start();
			Assert.True(Get<ToolStripMenuItem>("menuMainPlayer_GOM").Checked);
			Assert.False(Get<ToolStripMenuItem>("menuMainPlayer_VLC").Checked);
		}

		[Fact]
		public void PlaylistFiles_AsxIsUtf16WithOneByteOrderMarkAndXspfEscapesAndNumbersTracks()
		{
			// A name with a space and a plus tests escaping; with a.avi and sub/b.avi there are
			// now three .avi files.
			File.WriteAllText(Video("x y+z.avi"), "");
			SeedPlaylist(SeedFolder("アニメ"), "avi", "*.avi");
			Start();
			SelectPlaylist("アニメ", "avi");
			Assert.Throws<Win32Exception>(() => Click("contextTree_Play"));
			byte[] asx = File.ReadAllBytes(Path.Combine(AppDir, "playlist.asx"));
			// FF FE is the UTF-16 little-endian byte order mark, and '<' follows as two bytes, so
			// exactly one mark comes before the XML.
			Assert.Equal(new byte[] { 0xFF, 0xFE, (byte)'<', 0 }, asx.Take(4));
			Assert.Equal(3, XDocument.Load(Path.Combine(AppDir, "playlist.asx")).Descendants("entry").Count());

			Click("menuMainPlayer_VLC");
			Assert.Throws<Win32Exception>(() => Click("contextTree_Play"));
			XDocument xspf = XDocument.Load(Path.Combine(AppDir, "playlist.xspf"));
			// A space becomes %20, a plus %2b and a slash %2f.
			Assert.Contains(xspf.Descendants(JobTests.Xspf + "location"), l => l.Value.EndsWith("%2fx%20y%2bz.avi"));
			// Track ids and tid attributes both count from 0 for the three files.
			Assert.Equal(new[] { "0", "1", "2" }, xspf.Descendants(Vlc + "id").Select(e => e.Value));
			Assert.Equal(new[] { "0", "1", "2" }, xspf.Descendants(Vlc + "item").Select(e => (string)e.Attribute("tid")));
		}

		[Fact]
		public void AddChangeForm_RefusesAnEmptyNameAndAMissingDirectory()
		{
			SeedFolder("アニメ");
			Start();
			Tree.SelectedNode = Tree.Nodes[0];
			List<string> results = new List<string>();
			// The first step drives the dialog. Each OK click opens a warning box modally, which
			// the second and third steps close, and "None" shows that the dialog stayed open both
			// times.
			Answer(dialog =>
			{
				FillPlaylist("", Videos, "")(dialog);
				results.Add(dialog.DialogResult.ToString());
				FillPlaylist("avi", Video("none"), "")(dialog);
				results.Add(dialog.DialogResult.ToString());
				((Button)dialog.Controls["buttonCancel"]).PerformClick();
			}, box => box.Close(), box => box.Close());
			Click("contextTree_Add");
			Assert.Equal(new[] { "None", "None" }, results);
			// Cancel after the refused attempts leaves no row behind.
			Assert.Empty(Rows("select * from FilterTable"));
		}
	}
}
