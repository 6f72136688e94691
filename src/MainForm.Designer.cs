namespace Synovik
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.treeViewMain = new System.Windows.Forms.TreeView();
            this.contextMenuStripTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextTree_Play = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextTree_Rename = new System.Windows.Forms.ToolStripMenuItem();
            this.contextTree_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextTree_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.listViewMain = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextList_Play = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMainFile_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMainFile_Folder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMainFile_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.プレーヤーPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMainPlayer_GOM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMainPlayer_VLC = new System.Windows.Forms.ToolStripMenuItem();
            this.textFilter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonFilterClear = new System.Windows.Forms.Button();
            this.contextTree_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTree.SuspendLayout();
            this.contextMenuStripList.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewMain
            // 
            this.treeViewMain.ContextMenuStrip = this.contextMenuStripTree;
            this.treeViewMain.ImageIndex = 0;
            this.treeViewMain.ImageList = this.imageListMain;
            this.treeViewMain.LabelEdit = true;
            this.treeViewMain.Location = new System.Drawing.Point(12, 27);
            this.treeViewMain.Name = "treeViewMain";
            this.treeViewMain.SelectedImageIndex = 0;
            this.treeViewMain.Size = new System.Drawing.Size(207, 377);
            this.treeViewMain.TabIndex = 0;
            this.treeViewMain.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewMain_BeforeLabelEdit);
            this.treeViewMain.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewMain_AfterLabelEdit);
            this.treeViewMain.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMain_BeforeCollapse);
            this.treeViewMain.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMain_BeforeExpand);
            this.treeViewMain.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMain_BeforeSelect);
            this.treeViewMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewMain_MouseClick);
            // 
            // contextMenuStripTree
            // 
            this.contextMenuStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextTree_Play,
            this.toolStripSeparator4,
            this.contextTree_Add,
            this.contextTree_Rename,
            this.contextTree_Delete,
            this.toolStripSeparator3,
            this.contextTree_Close});
            this.contextMenuStripTree.Name = "contextMenuStripTree";
            this.contextMenuStripTree.Size = new System.Drawing.Size(167, 148);
            // 
            // contextTree_Play
            // 
            this.contextTree_Play.Name = "contextTree_Play";
            this.contextTree_Play.Size = new System.Drawing.Size(166, 22);
            this.contextTree_Play.Text = "再生(&P)";
            this.contextTree_Play.Click += new System.EventHandler(this.contextTree_Play_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(163, 6);
            // 
            // contextTree_Rename
            // 
            this.contextTree_Rename.Name = "contextTree_Rename";
            this.contextTree_Rename.Size = new System.Drawing.Size(166, 22);
            this.contextTree_Rename.Text = "修正(&R)";
            this.contextTree_Rename.Click += new System.EventHandler(this.contextTree_Rename_Click);
            // 
            // contextTree_Delete
            // 
            this.contextTree_Delete.Name = "contextTree_Delete";
            this.contextTree_Delete.Size = new System.Drawing.Size(166, 22);
            this.contextTree_Delete.Text = "削除(&D)";
            this.contextTree_Delete.Click += new System.EventHandler(this.contextTree_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
            // 
            // contextTree_Close
            // 
            this.contextTree_Close.Name = "contextTree_Close";
            this.contextTree_Close.Size = new System.Drawing.Size(166, 22);
            this.contextTree_Close.Text = "すべて閉じる(&C)";
            this.contextTree_Close.Click += new System.EventHandler(this.contextTree_Close_Click);
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "close.ico");
            this.imageListMain.Images.SetKeyName(1, "open.ico");
            this.imageListMain.Images.SetKeyName(2, "video.ico");
            // 
            // listViewMain
            // 
            this.listViewMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewMain.ContextMenuStrip = this.contextMenuStripList;
            this.listViewMain.FullRowSelect = true;
            this.listViewMain.GridLines = true;
            this.listViewMain.Location = new System.Drawing.Point(225, 58);
            this.listViewMain.Name = "listViewMain";
            this.listViewMain.Size = new System.Drawing.Size(451, 346);
            this.listViewMain.TabIndex = 1;
            this.listViewMain.UseCompatibleStateImageBehavior = false;
            this.listViewMain.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ファイル";
            this.columnHeader1.Width = 447;
            // 
            // contextMenuStripList
            // 
            this.contextMenuStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextList_Play});
            this.contextMenuStripList.Name = "contextMenuStripList";
            this.contextMenuStripList.Size = new System.Drawing.Size(118, 26);
            // 
            // contextList_Play
            // 
            this.contextList_Play.Name = "contextList_Play";
            this.contextList_Play.Size = new System.Drawing.Size(117, 22);
            this.contextList_Play.Text = "再生(&P)";
            this.contextList_Play.Click += new System.EventHandler(this.contextList_Play_Click);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.プレーヤーPToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(688, 26);
            this.menuStripMain.TabIndex = 2;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMainFile_Update,
            this.toolStripSeparator1,
            this.menuMainFile_Folder,
            this.toolStripSeparator2,
            this.menuMainFile_Quit});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // menuMainFile_Update
            // 
            this.menuMainFile_Update.Name = "menuMainFile_Update";
            this.menuMainFile_Update.Size = new System.Drawing.Size(165, 22);
            this.menuMainFile_Update.Text = "更新(&U)";
            this.menuMainFile_Update.Click += new System.EventHandler(this.menuMainFile_Update_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            // 
            // menuMainFile_Folder
            // 
            this.menuMainFile_Folder.Name = "menuMainFile_Folder";
            this.menuMainFile_Folder.Size = new System.Drawing.Size(165, 22);
            this.menuMainFile_Folder.Text = "フォルダ追加(&F)";
            this.menuMainFile_Folder.Click += new System.EventHandler(this.menuMainFile_Folder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(162, 6);
            // 
            // menuMainFile_Quit
            // 
            this.menuMainFile_Quit.Name = "menuMainFile_Quit";
            this.menuMainFile_Quit.Size = new System.Drawing.Size(165, 22);
            this.menuMainFile_Quit.Text = "終了(&Q)";
            this.menuMainFile_Quit.Click += new System.EventHandler(this.menuMainFile_Quit_Click);
            // 
            // プレーヤーPToolStripMenuItem
            // 
            this.プレーヤーPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMainPlayer_GOM,
            this.menuMainPlayer_VLC});
            this.プレーヤーPToolStripMenuItem.Name = "プレーヤーPToolStripMenuItem";
            this.プレーヤーPToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.プレーヤーPToolStripMenuItem.Text = "プレーヤー(&P)";
            // 
            // menuMainPlayer_GOM
            // 
            this.menuMainPlayer_GOM.Name = "menuMainPlayer_GOM";
            this.menuMainPlayer_GOM.Size = new System.Drawing.Size(163, 22);
            this.menuMainPlayer_GOM.Text = "GOM Player(&G)";
            this.menuMainPlayer_GOM.Click += new System.EventHandler(this.menuMainPlayer_GOM_Click);
            // 
            // menuMainPlayer_VLC
            // 
            this.menuMainPlayer_VLC.Name = "menuMainPlayer_VLC";
            this.menuMainPlayer_VLC.Size = new System.Drawing.Size(163, 22);
            this.menuMainPlayer_VLC.Text = "VLC Player(&V)";
            this.menuMainPlayer_VLC.Click += new System.EventHandler(this.menuMainPlayer_VLC_Click);
            // 
            // textFilter
            // 
            this.textFilter.Location = new System.Drawing.Point(269, 31);
            this.textFilter.Name = "textFilter";
            this.textFilter.Size = new System.Drawing.Size(326, 19);
            this.textFilter.TabIndex = 3;
            this.textFilter.TextChanged += new System.EventHandler(this.textFilter_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "フィルタ";
            // 
            // buttonFilterClear
            // 
            this.buttonFilterClear.Location = new System.Drawing.Point(601, 29);
            this.buttonFilterClear.Name = "buttonFilterClear";
            this.buttonFilterClear.Size = new System.Drawing.Size(75, 23);
            this.buttonFilterClear.TabIndex = 5;
            this.buttonFilterClear.Text = "クリア";
            this.buttonFilterClear.UseVisualStyleBackColor = true;
            this.buttonFilterClear.Click += new System.EventHandler(this.buttonFilterClear_Click);
            // 
            // contextTree_Add
            // 
            this.contextTree_Add.Name = "contextTree_Add";
            this.contextTree_Add.Size = new System.Drawing.Size(166, 22);
            this.contextTree_Add.Text = "追加(&A)";
            this.contextTree_Add.Click += new System.EventHandler(this.contextTree_Add_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 416);
            this.Controls.Add(this.buttonFilterClear);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textFilter);
            this.Controls.Add(this.listViewMain);
            this.Controls.Add(this.treeViewMain);
            this.Controls.Add(this.menuStripMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "ルック";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStripTree.ResumeLayout(false);
            this.contextMenuStripList.ResumeLayout(false);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TreeView treeViewMain;
        private System.Windows.Forms.ListView listViewMain;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTree;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripList;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuMainFile_Update;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuMainFile_Folder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuMainFile_Quit;
        private System.Windows.Forms.ToolStripMenuItem contextTree_Rename;
        private System.Windows.Forms.ToolStripMenuItem contextTree_Delete;
        private System.Windows.Forms.ToolStripMenuItem contextTree_Play;
        private System.Windows.Forms.ToolStripMenuItem contextList_Play;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem contextTree_Close;
        private System.Windows.Forms.TextBox textFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonFilterClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem プレーヤーPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuMainPlayer_GOM;
        private System.Windows.Forms.ToolStripMenuItem menuMainPlayer_VLC;
        private System.Windows.Forms.ToolStripMenuItem contextTree_Add;
    }
}
