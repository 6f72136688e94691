/*
 * Main window that keeps folders and their saved filters (playlists) in a database, shows them as
 * a two-level tree, and plays the matching video files. Folder nodes come from FolderTableCtrl at
 * load or refresh, and their playlist children are read from FilterTableCtrl each time a folder
 * expands. Selecting a playlist node scans its folder on disk into AllFiles, and the filter text
 * box then narrows that set into the list view without rescanning. Play actions write a playlist
 * for the player chosen in Setting and open it. Settings are loaded on Load and saved when the
 * form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;

using Synovik.Data;
using Synovik.PlaylistCtrl;
using Synovik.DBCtrl;

namespace Synovik
{
    public partial class MainForm : Form
    {
        private const string PLAYLIST_FILENAME = "playlist.asx";

        /// <summary>
        /// Unfiltered scan result for the current playlist node; setFilterListItem rebuilds the
        /// list view from it, so typing in the filter box never touches the disk again.
        /// </summary>
        private List<FilterListData> AllFiles;

        public MainForm()
        {
            InitializeComponent();
            
            AllFiles = new List<FilterListData>();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            treeViewMain.ShowPlusMinus = true;

            // DBチェック
            if (!FolderTableCtrl.Factory().IsExistDatabase())
            {
                // On first run only the two tables are created and the tree stays empty, because
                // there is nothing to read yet.
                FolderTableCtrl.Factory().CreateTable();
                FilterTableCtrl.Factory().CreateTable();
            }
            else
            {
                // DB読込み
                ReadDatabase();
            }

            // 設定読込み
            Setting.load();
            // Settings are loaded after the database step, and the menu checkmarks are set from
            // the stored player value.
            changePlayerCheck(Setting.Player);
        }

        // 
        // DBを読み込んで表示
        // 
        private void ReadDatabase()
        {
            // ノードをクリア
            treeViewMain.Nodes.Clear();

            // Only root folder nodes are built here; a null result leaves the tree empty. Clearing
            // first means a refresh also collapses the tree and drops any playlist children
            // already loaded.
            List<FolderTableData> dataList = FolderTableCtrl.Factory().selectAll();
            if (dataList == null)
            {
                return;
            }

            // DBからフォルダ
            foreach (var data in dataList)
            {
                FolderTreeNode node = new FolderTreeNode();
                node.FolderData = data;
                // SetDummy is called on every folder node so that it can be expanded before any
                // playlists are loaded; BeforeExpand discards whatever children the node holds at
                // that point.
                node.SetDummy();
                treeViewMain.Nodes.Add(node);
            }
        }
        // 
        // フォルダが展開されたとき
        // 
        private void treeViewMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only folder nodes ever receive children, so only folders can expand and the cast
            // holds. Children are cleared and reloaded from the database on every expand, so a
            // playlist inserted elsewhere still appears here.
            FolderTreeNode node = (FolderTreeNode)e.Node;
            node.Nodes.Clear();

            // DBからプレイリスト
            List<FilterTableData> dataList = FilterTableCtrl.Factory().selectAll(node.FolderData.ID);
            foreach (var data in dataList)
            {
                FilterTreeNode fNode = new FilterTreeNode();
                fNode.FilterData = data;
                node.Nodes.Add(fNode);
            }

            // Expanding switches the folder to the open icon; BeforeCollapse switches it back.
            e.Node.ImageIndex = (int)TreeBaseNode.Image.OPEN;
            e.Node.SelectedImageIndex = (int)TreeBaseNode.Image.OPEN;

        }

        // 
        // 選択されたとき
        // 
        private void treeViewMain_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeBaseNode node = (TreeBaseNode)e.Node;
            // Runs before the selection changes, including when a right-click selects a node. Only
            // playlist nodes rebuild the file list; selecting a folder leaves the list as it was.
            if (node.DATATYPE == TreeBaseNode.DataType.PLAYLIST)
            {
                FilterTreeNode fNode = (FilterTreeNode)e.Node;

                // フィルタ反映
                SetFilter(fNode.FilterData);
            }
        }
        // 
        // フィルタのセット
        // 
        private void SetFilter(FilterTableData data)
        {
            // A folder that is missing or unreadable yields an empty array, so AllFiles then ends
            // up empty rather than keeping the previous playlist's files.
            string[] files = getFileList(data);

            AllFiles.Clear();

            foreach (string file in files)
            {
                FilterListData listData = new FilterListData();
                listData.FilterID = data.ID;
                listData.FilePath = file;

                AllFiles.Add(listData);
            }

            // The current filter text is applied straight away, so a filter typed earlier still
            // narrows the new playlist.
            setFilterListItem();
        }
        // 
        // 更新メニュー
        // 
        private void menuMainFile_Update_Click(object sender, EventArgs e)
        {
            // Rebuilds the tree from the database, which collapses every folder.
            ReadDatabase();
        }
        // 
        // フォルダの追加メニュー
        // 
        private void menuMainFile_Folder_Click(object sender, EventArgs e)
        {
            FolderTreeNode node = new FolderTreeNode();
            node.Name = "新しいフォルダ";
            // The new node is committed to the database only when its inline edit finishes in
            // treeViewMain_AfterLabelEdit, which inserts it because it has no stored ID yet.
            node.SetDummy();

            // ノードを追加
            int index = treeViewMain.Nodes.Add(node);

            // ノードの文字を変更可能にする
            treeViewMain.Nodes[index].BeginEdit();
        }
        // 
        // フォルダで文字変更されたとき
        // 
        private void treeViewMain_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // BeforeLabelEdit cancels edits on playlist nodes, so only folder nodes reach this
            // handler.
            FolderTreeNode node = (FolderTreeNode)e.Node;
            // The label is null when the edit is cancelled, and the old name is then kept. A
            // negative folder ID marks a folder that is not yet stored, so it is inserted and
            // given the returned ID; any other folder is updated in place.
            if (e.Label != null)
            {
                node.Name = e.Label;
            }

            // フォルダ
            if (node.FolderData.ID < 0)
            {
                // データ更新
                node.FolderData.ID = FolderTableCtrl.Factory().InsertFolder(node.Name);
            }
            else
            {
                // データ更新
                FolderTableCtrl.Factory().UpdateFolder(node.FolderData.ID, node.FolderData.Name);
            }

        }
        // 
        // 終了メニュー
        // 
        private void menuMainFile_Quit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 
        // フォルダの追加
        // 
        private void contextTree_Add_Folder_Click(object sender, EventArgs e)
        {
            menuMainFile_Folder_Click(sender, e);
        }
        // 
        // 検索フォームの追加
        // 
        private void contextTree_Add_Playlist_Click(object sender, EventArgs e)
        {
            // 選択されているタイプ
            TreeBaseNode.DataType dataType = getSelectNodeDataType();
            // Without a selected node there is no folder to attach the new filter to.
            if (dataType == TreeBaseNode.DataType.INVALID)
            {
                // 選択なし
                return;
            }

            // The dialog returns a filled FilterTableData on OK; Cancel adds nothing.
            AddChangeForm form = new AddChangeForm();
            DialogResult ret = form.ShowDialog();
            if (ret == DialogResult.OK)
            {
                FilterTableData data = form.FILTER_DATA;

                // 追加
                if (dataType == TreeBaseNode.DataType.FOLDER)
                {
                    // フォルダ
                    FolderTreeNode fNode = (FolderTreeNode)treeViewMain.SelectedNode;

                    // When a folder is selected, the new filter goes directly under that folder.
                    data.FolderID = fNode.FolderData.ID;

                    FilterTreeNode node = new FilterTreeNode();

                    // The database ID is assigned before FilterData is set, so the node holds the
                    // stored ID that later rename and delete calls use.
                    data.ID = FilterTableCtrl.Factory().InsertFilter(data);

                    node.FilterData = data;
                    fNode.Nodes.Add(node);
                }
                else if (dataType == TreeBaseNode.DataType.PLAYLIST)
                {
                    // プレイリスト
                    FilterTreeNode fNode = (FilterTreeNode)treeViewMain.SelectedNode;

                    // When a playlist is selected, the new filter becomes its sibling: it is
                    // stored under the parent folder's ID and added to that folder node.
                    FolderTreeNode fNodeParent = (FolderTreeNode)fNode.Parent;
                    data.FolderID = fNodeParent.FolderData.ID;

                    FilterTreeNode node = new FilterTreeNode();

                    data.ID = FilterTableCtrl.Factory().InsertFilter(data);

                    node.FilterData = data;
                    fNodeParent.Nodes.Add(node);
                }
            }
        }

        // 
        // 名称変更
        // 
        private void contextTree_Rename_Click(object sender, EventArgs e)
        {
            // 選択されているタイプ
            TreeBaseNode.DataType dataType = getSelectNodeDataType();
            if (dataType == TreeBaseNode.DataType.INVALID)
            {
                // 選択なし
                return;
            }

            // Folders are renamed inline, and the change is saved in treeViewMain_AfterLabelEdit.
            if (dataType == TreeBaseNode.DataType.FOLDER)
            {
                // フォルダ
                FolderTreeNode fNode = (FolderTreeNode)treeViewMain.SelectedNode;

                // 名称をラベルエディットにする
                fNode.BeginEdit();
            }
            else if (dataType == TreeBaseNode.DataType.PLAYLIST)
            {
                // プレイリスト
                FilterTreeNode fNode = (FilterTreeNode)treeViewMain.SelectedNode;

                // 名称変更

                AddChangeForm form = new AddChangeForm();
                // Playlists are renamed through the dialog in RENAME mode, which is preloaded with
                // the node's current filter.
                form.MODE = AddChangeForm.Mode.RENAME;
                form.FILTER_DATA = fNode.FilterData;
                
                DialogResult ret = form.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    // After the update, resetting FilterData refreshes the node label, and
                    // SetFilter rescans because the folder or pattern may have changed as well as
                    // the name.
                    FilterTableData data = form.FILTER_DATA;

                    // データ更新
                    FilterTableCtrl.Factory().UpdateFilter(data);

                    // ノード更新
                    fNode.FilterData = data;

                    // フィルタセット
                    SetFilter(data);
                }
            }
        }
        /// <summary>
        /// Returns INVALID when no node is selected; every context action uses this as its guard
        /// before casting SelectedNode.
        /// </summary>
        private TreeBaseNode.DataType getSelectNodeDataType()
        {
            TreeBaseNode node = (TreeBaseNode)treeViewMain.SelectedNode;

            // 選択ノードがなかったら
            if (node == null)
            {
                return TreeBaseNode.DataType.INVALID;
            }

            return node.DATATYPE;
        }

        // 
        // 削除
        // 
        private void contextTree_Delete_Click(object sender, EventArgs e)
        {
            TreeBaseNode.DataType dataType = getSelectNodeDataType();
            if (dataType == TreeBaseNode.DataType.INVALID)
            {
                // 選択なし
                return;
            }

            // Deleting a folder asks for confirmation, then removes its filters before the folder
            // row so that no filter is left pointing at a deleted folder ID. Answering No returns
            // before the node is removed.
            if (dataType == TreeBaseNode.DataType.FOLDER)
            {
                // 確認
                DialogResult ret = MessageBox.Show("フォルダを削除しますか?", 
                    "フォルダ削除", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    // フォルダ
                    FolderTreeNode fNode = (FolderTreeNode)treeViewMain.SelectedNode;

                    // 配下のデータ削除
                    FilterTableCtrl.Factory().DeleteFolderItem(fNode.FolderData.ID);
                    // フォルダ削除
                    FolderTableCtrl.Factory().DeleteItem(fNode.FolderData.ID);

                    // リスト消去
                    listViewMain.Items.Clear();
                }
                else
                {
                    return;
                }
            }
            else if (dataType == TreeBaseNode.DataType.PLAYLIST)
            {
                // プレイリスト
                FilterTreeNode fNode = (FilterTreeNode)treeViewMain.SelectedNode;

                // 削除
                FilterTableCtrl.Factory().DeleteItem(fNode.FilterData.ID);
            }

            // ノード削除
            treeViewMain.SelectedNode.Remove();

        }

        // 
        // 再生
        //   プレイリスト単位で再生
        // 
        private void contextTree_Play_Click(object sender, EventArgs e)
        {
            TreeBaseNode.DataType dataType = getSelectNodeDataType();
            // Plays what the list currently shows, so the text filter applies and the full
            // AllFiles set is not used. Each list item is the FilterListData object itself, which
            // is why the loop can read FilePath.
            if (dataType == TreeBaseNode.DataType.PLAYLIST)
            {
                // リストのファイルすべてを再生

                List<string> lstFile = new List<string>();

                // リストの全部
                foreach (FilterListData data in listViewMain.Items)
                {
                    lstFile.Add(data.FilePath);
                }

                // An empty list produces no playlist and starts nothing.
                if (lstFile.Count == 0)
                {
                    return;
                }

                string playlistPath = createPlayList(lstFile.ToArray());
                // A null path means no playlist was produced, so no player is launched.
                if (playlistPath != null)
                {
                    playMovie(playlistPath);
                }
            }
        }
        
        // 
        // 再生(Lits単位)
        //   リストの選択項目のみ再生
        // 
        private void contextList_Play_Click(object sender, EventArgs e)
        {
            // Only the selected rows are played, in the order of the SelectedItems collection.
            if (listViewMain.SelectedItems.Count == 0)
            {
                return;
            }

            // リストの選択項目
            string[] files = new string[listViewMain.SelectedItems.Count];
            for (int lp = 0; lp < listViewMain.SelectedItems.Count; lp++)
            {
                FilterListData data = (FilterListData)listViewMain.SelectedItems[lp];
                files[lp] = data.FilePath;
            }

            string playlistPath = createPlayList(files);
            if (playlistPath != null)
            {
                playMovie(playlistPath);
            }
        }

        // 
        // プレイリスト作成
        // 
        private string createPlayList(string[] files)
        {
            // The stored player number is cast to PlaylistType, which selects the playlist format
            // PlaylistFramework writes; it returns the written file's path or null.
            PlaylistFramework fwk = new PlaylistFramework((PlaylistFramework.PlaylistType)Setting.Player);
            return fwk.createPlaylist(files);
        }

        // 
        // ファイル一覧取得
        // 
        private string[] getFileList(FilterTableData data)
        {
            string[] files = null;

            try
            {
                // An empty Filter means every file; otherwise it is used as a Directory.GetFiles
                // wildcard such as "*.mp4". Both searches include all subfolders.
                if (data.Filter.Length == 0)
                {
                    files = Directory.GetFiles(data.Folder, "*", SearchOption.AllDirectories);
                }
                else
                {
                    files = Directory.GetFiles(data.Folder, data.Filter, SearchOption.AllDirectories);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // フォルダが無い・読めないときは空の一覧
                MessageBox.Show(ex.Message, "ファイル一覧取得", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Only I/O and access errors are caught, and they turn into a warning plus an
                // empty list; any other exception still propagates.
                files = new string[0];
            }
            return files;
        }


        // 
        // 再生
        // 
        private void playMovie(string filepath)
        {
            // Process.Start with a file path hands the file to the shell, so the program
            // registered for the playlist's extension opens it.
            Process.Start(filepath);
        }

        // 
        // アプリケーションの相対で、プレイリストパス取得
        //   （アプリケーションのパスを取得し、ファイルだけを取り換えるので、相対になる）
        // 
        private string getPlayListFilePath()
        {
            Assembly executingAssembly = Assembly.GetEntryAssembly();

            string fname = executingAssembly.Location;
            string fpath = Path.GetDirectoryName(fname);

            string outfilname = Path.Combine(fpath, PLAYLIST_FILENAME);

            return outfilname;
        }


        // 
        // ノードクローズ前
        // 
        private void treeViewMain_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // 閉じる
            e.Node.ImageIndex = (int)TreeBaseNode.Image.CLOSE;
            e.Node.SelectedImageIndex = (int)TreeBaseNode.Image.CLOSE;
        }

        // 
        // マウスクリック
        // 
        private void treeViewMain_MouseClick(object sender, MouseEventArgs e)
        {
            // 右クリックで選択させる
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking selects the node under the pointer so the context menu acts on
                // it. Over empty space GetNodeAt returns null, which clears the selection, and the
                // menu actions then return early.
                treeViewMain.SelectedNode = treeViewMain.GetNodeAt(e.X, e.Y);
            }
        }

        // 
        // すべて閉じる
        // 
        private void contextTree_Close_Click(object sender, EventArgs e)
        {
            treeViewMain.CollapseAll();
        }

        // 
        // フィルタ変更
        // 
        private void setFilterListItem()
        {
            // The filter is a case-sensitive substring test on each item's Text, so "ep1" keeps
            // "ep1.avi" and "ep10.mp4" but not "EP1.avi". An empty filter shows every file in
            // AllFiles.
            listViewMain.Items.Clear();

            string fltrText = textFilter.Text;

            foreach (FilterListData data in AllFiles)
            {
                if (fltrText.Length > 0)
                {
                    if (data.Text.IndexOf(fltrText) < 0)
                    {
                        continue;
                    }
                }
                listViewMain.Items.Add(data);
            }
        }
        private void textFilter_TextChanged(object sender, EventArgs e)
        {
            setFilterListItem();
        }
        // 
        // フィルタクリア
        // 
        private void buttonFilterClear_Click(object sender, EventArgs e)
        {
            textFilter.Text = string.Empty;
        }

        // 
        // ノード編集前
        //   プレイリストのノードは編集しない
        // 
        private void treeViewMain_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeBaseNode bsNode = (TreeBaseNode)e.Node;
            if (bsNode.DATATYPE == TreeBaseNode.DataType.PLAYLIST)
            {
                // キャンセル
                e.CancelEdit = true;
            }
        }

        // 
        // プレイヤー切り替え(GOM)
        // 
        private void menuMainPlayer_GOM_Click(object sender, EventArgs e)
        {
            // Only the numeric value is stored here; Setting.save writes it when the form closes,
            // and createPlayList reads it at play time.
            Setting.Player = (int)PlaylistFramework.PlaylistType.GOM;
            changePlayerCheck(Setting.Player);
        }
        // 
        // プレイヤー切り替え(VLC)
        // 
        private void menuMainPlayer_VLC_Click(object sender, EventArgs e)
        {
            Setting.Player = (int)PlaylistFramework.PlaylistType.VLC;
            changePlayerCheck(Setting.Player);
        }

        // 
        // 終了
        // 
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists the player choice for the next start, where MainForm_Load reads it back.
            Setting.save();
        }

        /// <summary>
        /// Keeps the two player menu items mutually exclusive; a value that matches neither player
        /// leaves both checkmarks as they were.
        /// </summary>
        private void changePlayerCheck(int player)
        {
            if (player == (int)PlaylistFramework.PlaylistType.GOM)
            {
                menuMainPlayer_GOM.Checked = true;
                menuMainPlayer_VLC.Checked = false;
            }
            else if (player == (int)PlaylistFramework.PlaylistType.VLC)
            {
                menuMainPlayer_VLC.Checked = true;
                menuMainPlayer_GOM.Checked = false;
            }

            
        }

        private void contextTree_Add_Click(object sender, EventArgs e)
        {
            // The Add context item always goes through the playlist path, so it needs a selected
            // folder or playlist.
            contextTree_Add_Playlist_Click(sender, e);
        }
    }
}
