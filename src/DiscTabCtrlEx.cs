/*
 * Keeps a Windows Forms tab control in step with two DataTables, one holding disc rows and one
 * holding file rows, and with per-tab settings read from SettingData. Category tabs show a tree of
 * the discs whose カテゴリ equals the tab text, next to a list of either those discs or one disc's
 * files. Search tabs show saved search words in the tree and their matching file rows in the list.
 * Event handlers registered on the tab control, split containers, trees and lists call the
 * Set...ToTreeView and Set...ToListView methods, which read rows with DataTable.Select filters and
 * rebuild nodes and items. Edits write straight into the DataRows and set the main form's
 * EditedData flag, and handlers tell a list's kind by its first two column headers.
 */
using System;
using System.Data;
using System.Text;
using System.Windows;

using System.Media;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace D_Manager
{
    /// <summary>
    /// ディスクの管理に使用するTabControlクラスの拡張をしたクラス
    /// </summary>
    public class DiscTabCtrlEx : DiscTabCtrl
    {
        /// <summary>
        /// 読み込む「設定ファイル」への参照
        /// </summary>
        private SettingData cfg;
        /// <summary>
        /// ディスクへの情報を格納したDataTableオブジェクトへの参照
        /// </summary>
        private DataTable tblDisc;
        /// <summary>
        /// ファイルへの情報を格納したDataTableオブジェクトへの参照
        /// </summary>
        private DataTable tblFile;
        /// <summary>
        /// フォームの参照
        /// </summary>
        private frmMain frmMain;
        /// <summary>
        /// プログレスバーの参照
        /// </summary>
        private ToolStripProgressBar tspBar;
        /// <summary>
        /// ラベルの参照
        /// </summary>
        private ToolStripLabel tsLabel;
        /// <summary>
        /// 「検索」カテゴリで追加した検索タブの数
        /// </summary>
        private int sTabCount;
        /// <summary>
        /// 「カテゴリ」カテゴリで追加していカテゴリタブの数
        /// </summary>
        private int cTabCount;
        /// <summary>
        /// ツリービューでディスクを右クリックした場合に表示するコンテキストメニュー
        /// </summary>
        private ContextMenuStrip cmsTreeView_SelectedDiscNodeMenu;
        /// <summary>
        /// 検索タブのツリービューで検索ワード上で右クリックした場合に表示するコンテキストメニュー
        /// </summary>
        private ContextMenuStrip cmsTreeView_SelectedSearchWordNodeMenu;
        /// <summary>
        /// リストビューでアイテムを右クリックした場合に表示するコンテキストメニュー
        /// </summary>
        private ContextMenuStrip cmsListView_SelectedMenuItem;
        /// <summary>
        /// ドラッグしているリストビューアイテムのコレクション
        /// </summary>
        private ListViewItem[] DragListViewItems;
        /// <summary>
        /// フォーカスのあるリストビューアイテム
        /// </summary>
        private ListViewItem FocusListViewItem;
        /// <summary>
        /// 読み込む「設定ファイル」への参照を取得・設定する
        /// </summary>
        public SettingData Settings { get { return this.cfg; } set { this.cfg = value; } }
        /// <summary>
        /// ディスクへの情報を格納したDataTableオブジェクトへの参照を取得・設定する
        /// </summary>
        public DataTable DiscTable { get { return this.tblDisc; } set { this.tblDisc = value; } }
        /// <summary>
        /// ファイルへの情報を格納したDataTableオブジェクトへの参照を取得・設定する
        /// </summary>
        public DataTable FileTable { get { return this.tblFile; } set { this.tblFile = value; } }
        /// <summary>
        /// フォームの参照を取得・設定する
        /// </summary>
        public frmMain MainForm { get { return this.frmMain; } set { this.frmMain = value; } }
        /// <summary>
        /// プログレスバーの参照を取得・設定する
        /// </summary>
        public ToolStripProgressBar InfoBar { get { return this.tspBar; } set { this.tspBar = value; } }
        /// <summary>
        /// ラベルの参照を取得・設定する
        /// </summary>
        public ToolStripLabel InfoLabel { get { return this.tsLabel; } set { this.tsLabel = value; } }
        /// <summary>
        /// 「検索」カテゴリで追加した検索タブの数を取得する
        /// </summary>
        public int SearchTabCount
        {
            // The count is rebuilt on every read: the backing field is reset to zero and every
            // page is checked again, so the value always matches the current pages and never
            // carries over from an earlier read.
            get
            {
                this.sTabCount = 0;
                foreach (TabPage item in this.TabControl.TabPages)
                {
                    // Pages with a null Tag are skipped before Equals is called, so untagged pages
                    // are neither counted nor able to throw here; only a Tag equal to the string
                    // "検索" counts.
                    if (item.Tag != null && item.Tag.Equals("検索")) { this.sTabCount++; }
                }
                return this.sTabCount;
            }
        }
        /// <summary>
        /// 「カテゴリ」カテゴリで追加していカテゴリタブの数を取得する
        /// </summary>
        public int CategoryTabCount
        {
            // Works like SearchTabCount: the field is zeroed and recounted on each read, so it
            // reflects pages added or removed since the last call.
            get
            {
                this.cTabCount = 0;
                foreach (TabPage item in this.TabControl.TabPages)
                {
                    // Only pages whose Tag equals "カテゴリ" are counted; AddCategoryTabPage sets that
                    // Tag as its last step, so a page whose setup failed part-way is not counted.
                    if (item.Tag != null && item.Tag.Equals("カテゴリ")) { this.cTabCount++; }
                }
                return this.cTabCount;
            }
        }
        /// <summary>
        /// ツリービューでディスク上で右クリックした場合に表示されるコンテキストメニューを取得・設定する
        /// </summary>
        public ContextMenuStrip TreeView_SelectedDiscNodeMenu
        {
            // tView_MouseUp shows this menu on a right-click over a node in a category tab, and
            // lView_MouseClick checks that it is non-null before showing any list menu; a null
            // value therefore turns off both of those popups.
            set { this.cmsTreeView_SelectedDiscNodeMenu = value; }
            get { return this.cmsTreeView_SelectedDiscNodeMenu; }
        }
        /// <summary>
        /// 検索タブのツリービューで検索ワード上で右クリックした場合に表示されるコンテキストメニューを取得・設定する
        /// </summary>
        public ContextMenuStrip TreeView_SelectedSearchWordNodeMenu
        {
            // tView_MouseUp shows this menu for a right-click on a search tab's tree; assigning
            // null makes that handler show nothing.
            set { this.cmsTreeView_SelectedSearchWordNodeMenu = value; }
            get { return this.cmsTreeView_SelectedSearchWordNodeMenu; }
        }
        /// <summary>
        /// リストビューでアイテムを右クリックした場合に表示するコンテキストメニューを取得・設定する
        /// </summary>
        public ContextMenuStrip ListView_SelectedMenuItem
        {
            // SetContextMenuToListView builds a new menu and writes this field on every
            // right-click in a list, so a menu assigned through this setter is used only until the
            // next right-click.
            set { this.cmsListView_SelectedMenuItem = value; }
            get { return this.cmsListView_SelectedMenuItem; }
        }
        /// <summary>
        /// One ToolTip serves every list. lView_MouseMove sets its title and text for the list
        /// under the pointer and clears both when the pointer leaves the items.
        /// </summary>
        public ToolTip ToolTipInfo { get { return this.tTip; } set { this.tTip = value; } }
        /// <summary>
        /// While true, lView_ColumnWidthChanged returns at once. It starts true so that setup in
        /// the constructor does not save widths, and the Set...ToListView methods raise it around
        /// SetListViewColumns so that building headers does not write every header width back into
        /// the settings.
        /// </summary>
        private bool First = true;
        /// <summary>
        /// Created with the object and shared by all lists; lView_MouseMove is the only code here
        /// that fills it.
        /// </summary>
        private ToolTip tTip = new ToolTip();

        /// <summary>
        /// Starts true so the first DrawItem measures every tab title and sets a fixed ItemSize.
        /// tCtrl_DrawItem clears it after measuring, and callers set it again through
        /// ChangedTabItemSize when a tab is added or renamed.
        /// </summary>
        private bool changedTabItemSize = true;
        public bool ChangedTabItemSize { get { return this.changedTabItemSize; } set { this.changedTabItemSize = value; } }

        /// <summary>
        /// タブコントロールと設定、データテーブルを関連付けて初期化する
        /// </summary>
        public DiscTabCtrlEx(TabControl TabControl, SettingData Settings, DataTable DiscTable, DataTable FileTable, DataTable Id3Table)
        {
            // Any exception during setup is shown in a message box instead of being thrown, so the
            // steps after a failing one are skipped and the object is returned only partly set up.
            try
            {
                // The tab control's Parent must be a frmMain; any other parent makes the cast
                // throw, and the catch below reports it.
                this.frmMain = (frmMain)TabControl.Parent;
                this.cfg = Settings;
                // Stored before SortTreeViewNode runs in the loop below, because that method
                // reaches the pages through this.TabControl rather than through the parameter.
                this.TabControl = TabControl;
                this.DiscTable = DiscTable;
                this.FileTable = FileTable;
                // Both tree menus are built once here, while the list menu starts in file mode and
                // is rebuilt on each right-click by lView_MouseClick.
                this.SetContextMenuToTreeView();
                this.SetContextMenuToListView("ファイル");
                // Cleared before the handlers are registered, so from here on a column width
                // change made by the user is saved to the settings.
                this.First = false;
                this.RegisterEventToTabControl(TabControl);
                // Every existing page must have a non-null Tag, since Equals is called on it; each
                // category page gets its disc tree sorted with the saved "ディスク" order.
                for (int i = 0; i < TabControl.TabPages.Count; i++)
                {
                    if (TabControl.TabPages[i].Tag.Equals("カテゴリ")) { this.SortTreeViewNode(i, "ディスク"); }
                }
                // OwnerDrawFixed hands every tab header to tCtrl_DrawItem, and Fixed size mode
                // makes all tabs take the single ItemSize that handler computes from the longest
                // title.
                TabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
                TabControl.Font = this.cfg.TabFont;
                TabControl.SizeMode = TabSizeMode.Fixed;
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// SQLのSELECT文の条件に使われる文字や括弧などをエスケープして返す
        /// </summary>
        /// <param name="Word"></param>
        /// <returns></returns>
        private string SelectQueryEscape(string Word)
        {
            // The input is copied into one buffer and the result built in a second, one character
            // at a time. For the word a%b'c the result is a[%]b''c: the percent sign is bracketed
            // so a LIKE pattern takes it literally, and the single quote is doubled.
            StringBuilder buff = new StringBuilder();
            StringBuilder buff2 = new StringBuilder();
            buff.Append(Word);
            //エスケープして欲しい「文字列+ブレスレット」を定義する
            string[] strException = new string[]{
                @"\n","\\t","\\r", "~", "(", ")", "#", "\\", "/", "=", ">", "<", "+", "-", "*", "%", "&", "|", "^", "\'", "\"", "[","]"
            };
            //定義した文字数まで繰り返す
            for (int i = 0; i < buff.Length; i++)
            {
                // Set when the current character equals one of the listed entries; when it stays
                // false the character is copied as it is.
                bool change = false;
                //定義したエスケープ文字列までループする
                for (int k = 0; k < strException.GetLength(0); k++)
                {
                    // The character is turned into a one-character string and compared with each
                    // entry of the list in order.
                    if (buff[i].ToString() == strException[k])
                    {
                        change = true;
                        // The bracket form treats the character as a literal in a DataTable LIKE
                        // expression. The surrounding quotes of the filter are written by the
                        // caller, not here, so a quote is doubled instead: in brackets it would
                        // still end the quoted pattern.
                        buff2.Append((buff[i] == '\'') ? "''" : "[" + strException[k] + "]");
                        // Leaving the inner loop at the first match means each input character is
                        // written exactly once.
                        break;
                    }
                }
                if (change == false)
                { buff2.Append(buff[i]); }
            }
            // An empty Word gives an empty string, since the loop body never runs.
            return buff2.ToString();
        }

        /// <summary>
        /// 「カテゴリ」ディスクリストの右クリックで表示するコンテキストメニューの初期設定をする
        /// </summary>
        private void SetContextMenuToTreeView()
        {
            // A single separator object, added once to the disc menu below.
            ToolStripSeparator Separator = new ToolStripSeparator();

            // The disc menu is built first; tView_MouseUp shows it for a right-click on a node in
            // a category tab.
            ContextMenuStrip cmsCategoryTreeView = new ContextMenuStrip();
            #region ディスクの右クリックメニュー
            // Each entry binds its text to a handler that reads the selected node of the current
            // tab's tree when clicked, so the menu itself holds no disc number.
            cmsCategoryTreeView.Items.Add("このディスクにファイルを追加する...", null, this.ファイルを追加ToolStripMenuItem_Click);
            cmsCategoryTreeView.Items.Add("このディスクにドライブから追加する...", null, this.ドライブから追加ToolStripMenuItem_Click);
            // This entry has no click handler; its drop-down of configured folders is created on
            // mouse-over by tsItem_MouseEnter, which the loop below attaches to it.
            cmsCategoryTreeView.Items.Add("このディスクにフォルダから追加する", null);
            cmsCategoryTreeView.Items.Add(Separator);
            cmsCategoryTreeView.Items.Add("ディスクを編集する...", null, this.ディスクの編集ToolStripMenuItem_Click);
            cmsCategoryTreeView.Items.Add("ディスクを削除する", null, this.ディスクの削除ToolStripMenuItem_Click);
            // Stored in the field that tView_MouseUp reads, and that lView_MouseClick checks for
            // null before it shows any list menu.
            this.cmsTreeView_SelectedDiscNodeMenu = cmsCategoryTreeView;
            #endregion

            // The search-word menu offers editing and deleting of the selected word node on a
            // search tab.
            ContextMenuStrip cmsSearchTreeView = new ContextMenuStrip();
            #region 検索ワードの右クリック・メニュー
            cmsSearchTreeView.Items.Add("このワードを編集する", null, this.検索ワードの編集ToolStripMenuItem_Click);
            cmsSearchTreeView.Items.Add("このワードを削除する", null, this.検索ワードの削除ToolStripMenuItem_Click);
            this.cmsTreeView_SelectedSearchWordNodeMenu = cmsSearchTreeView;

            // The folder entry is found again by its exact text, so the text added above and the
            // text compared here must stay identical or the mouse-over handler is never attached.
            for (int i = 0; i < this.cmsTreeView_SelectedDiscNodeMenu.Items.Count; i++)
            {
                // The separator is skipped by the type test, since only ToolStripMenuItem entries
                // have a drop-down to fill.
                if (this.cmsTreeView_SelectedDiscNodeMenu.Items[i] is ToolStripMenuItem)
                {
                    ToolStripMenuItem Item = (ToolStripMenuItem)this.cmsTreeView_SelectedDiscNodeMenu.Items[i];
                    if (Item.Text == "このディスクにフォルダから追加する")
                    { this.RegisterEventToAddFileFromFolder(Item); }
                }
            }
            #endregion
        }

        /// <summary>
        /// ディスクモードのディスクリストで右クリックで使用するのコンテキストメニューの設定をする
        /// </summary>
        private void SetContextMenuToListView(string Mode)
        {
            // A new menu and new items are created on every call; lView_MouseClick calls this on
            // each right-click with the mode that matches the clicked list.
            ToolStripSeparator Separator = new ToolStripSeparator();

            #region リストビューの右クリック・メニュー
            ContextMenuStrip cmsListView = new ContextMenuStrip();
            // Bulk change for file rows. Each sub-entry's Text is also the column name that
            // 一括変更ToolStripMenuItem_Click writes, so every text here must match a column of the
            // file table.
            ToolStripMenuItem cmsItemChange = new ToolStripMenuItem("一括変更");
            cmsItemChange.Name = "一括変更";
            cmsItemChange.DropDown.Items.Add("種類", null, this.一括変更ToolStripMenuItem_Click);
            cmsItemChange.DropDown.Items.Add("サイズ", null, this.一括変更ToolStripMenuItem_Click);
            cmsItemChange.DropDown.Items.Add("タグ", null, this.一括変更ToolStripMenuItem_Click);
            cmsItemChange.DropDown.Items.Add("クオリティ", null, this.一括変更ToolStripMenuItem_Click);
            cmsItemChange.DropDown.Items.Add("作成日時", null, this.一括変更ToolStripMenuItem_Click);
            cmsItemChange.DropDown.Items.Add("コメント", null, this.一括変更ToolStripMenuItem_Click);

            // Bulk change for disc rows. It shows the same text as the file version but has its
            // own Name, and its sub-entries must match columns of the disc table.
            ToolStripMenuItem cmsContentsChange = new ToolStripMenuItem("一括変更");
            cmsContentsChange.Name = "ディスク内容一括変更";
            cmsContentsChange.DropDown.Items.Add("カテゴリ", null, this.一括変更ToolStripMenuItem_Click);
            cmsContentsChange.DropDown.Items.Add("作成日時", null, this.一括変更ToolStripMenuItem_Click);
            cmsContentsChange.DropDown.Items.Add("コメント", null, this.一括変更ToolStripMenuItem_Click);

            // A mode other than the three below assigns nothing, so the menu from the previous
            // call stays in the field.
            switch (Mode)
            {
                case "ディスク"://ディスクの内容の一括変更を表示
                    // The numbering handler acts only when the selected tab is tagged "カテゴリ".
                    cmsListView.Items.Add("選択アイテムのトラック番号を上から連番で割り振る", null, this.トラック番号連番入力ToolStripMenuItem_Click);
                    cmsListView.Items.Add(cmsContentsChange);
                    cmsListView.Items.Add(Separator);
                    cmsListView.Items.Add("ディスクを編集する...", null, this.ディスクの編集ToolStripMenuItem_Click);
                    cmsListView.Items.Add("ディスクを削除する", null, this.ディスクの削除ToolStripMenuItem_Click);
                    this.cmsListView_SelectedMenuItem = cmsListView;
                    return;
                case "ファイル"://ファイルの一括変更を表示
                    // In file mode the list shows one disc's files, so no jump to the disc is
                    // offered here.
                    cmsListView.Items.Add("ファイル名をコピーする", null, this.ファイル名のコピーToolStripMenuItem_Click);
                    cmsListView.Items.Add(Separator);
                    cmsListView.Items.Add(cmsItemChange);
                    cmsListView.Items.Add("ファイルを編集する...", null, this.ファイルの編集ToolStripMenuItem_Click);
                    cmsListView.Items.Add("ファイルを削除する", null, this.ファイルの削除ToolStripMenuItem_Click);
                    this.cmsListView_SelectedMenuItem = cmsListView;
                    return;
                // Search results also offer a jump to the disc that holds the focused file, since
                // such a list mixes files of many discs.
                case "検索"://検索地のファイルの一括変更
                    cmsListView.Items.Add("ファイル名をコピーする", null, this.ファイル名のコピーToolStripMenuItem_Click);
                    cmsListView.Items.Add("このファイルが属するディスクを表示", null, this.このファイルが属するディスクを表示ToolStripMenuItem_Click);
                    cmsListView.Items.Add(Separator);
                    cmsListView.Items.Add(cmsItemChange);
                    cmsListView.Items.Add("ファイルを編集する...", null, this.ファイルの編集ToolStripMenuItem_Click);
                    cmsListView.Items.Add("ファイルを削除する", null, this.ファイルの削除ToolStripMenuItem_Click);
                    this.cmsListView_SelectedMenuItem = cmsListView;
                    return;
            }
            #endregion
        }

        /// <summary>
        /// 検索ワードの文字列から検索を行い、結果をリストビューに表示する
        /// </summary>
        /// <param name="Word">検索ワードの文字列</param>
        /// <param name="Needle">区切り文字</param>
        private void SetListViewFromSearchWord(string Word, string Needle)
        {
            // The node text is cut at any character of the trimmed separator and empty pieces are
            // dropped. With the separator " > " and the text 音楽 > ファイル名 > abc, the cut is on '>'
            // and gives three pieces that are trimmed below.
            string[] words = Word.Split(Needle.Trim().ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Fewer than three pieces makes one of these indexes throw before the blank check, so
            // the caller's own catch reports it.
            string CategoryName = words[0].Trim();
            string ColumnName = words[1].Trim();
            string SearchWord = words[2].Trim();
            // A blank piece ends the call without touching the label or the list.
            if (CategoryName.Equals("") || ColumnName.Equals("") || SearchWord.Equals("")) { return; }
            tsLabel.Text = "リストにアイテムを追加中";
            // Update repaints the form so the status text is visible before the search runs.
            this.frmMain.Update();
            this.SetSearchFileToListView(CategoryName, ColumnName, SearchWord);
        }

        /// <summary>
        /// カテゴリタブページに「タブ名」のタブページを追加する。
        /// </summary>
        /// <param name="TabName">追加するタブページ名</param>
        public void AddCategoryTabPage(string TabName)
        {
            try
            {
                // The new page is taken to be the last page of the control, which is how the index
                // and the page below are found.
                this.AddTabPage(TabName);

                int targetIndex = TabControl.TabPages.Count - 1;
                TabPage category = this.TabControl.TabPages[this.TabControl.TabCount - 1];
                SplitContainer sc = GetSplitContainer(targetIndex);
                TreeView tView = GetTreeView(targetIndex);
                ListView lView = GetListView(targetIndex);

                //タブページにイベントを登録する
                RegisterEventToTabPage(category);
                //スプリットコンテナーにイベントを登録する
                RegisterEventToSplitContainer(sc);
                //カテゴリ・ツリービューにイベントを登録する
                RegisterEventForCategoryListToTreeView(tView);
                //アイテムリストにイベントを登録する
                RegisterEventToListView(lView);

                // If no settings entry exists under this tab name, one of type "カテゴリ" is added and
                // read back; the lines below then expect a splitter entry under the same name and
                // a "ディスク" tree entry.
                tpData tp = this.cfg.TabPageSettings[TabName];
                if (tp == null) { this.cfg.TabPageSettings.Add(TabName, "カテゴリ"); }
                tp = this.cfg.TabPageSettings[TabName];
                // Restores the saved splitter position for this tab.
                sc.SplitterDistance = tp.SplitContainerSettings[TabName].SplitterDistance;
                // The tree gets a TVSort built from the saved "ディスク" order column and direction,
                // which SortTreeViewNode later replaces in the same way.
                tView.TreeViewNodeSorter = new TVSort(tp.TreeViewSettings["ディスク"].OrderName, tp.TreeViewSettings["ディスク"].OrderSort);
                // AllowDrop on the tree is needed for discs dragged from another tree or from a
                // disc list to reach tView_DragDrop.
                tView.AllowDrop = true;
                // HideSelection is false so the chosen disc stays highlighted while the list
                // beside it has focus.
                tView.HideSelection = false;
                lView.AllowDrop = true;
                lView.MultiSelect = true;
                // Drops over the tab strip reach tCtrl_DragOver, which selects the hovered tab so
                // a disc can be dragged onto another category's tree.
                this.TabControl.AllowDrop = true;

                // Set last, so a failure above leaves the page untagged; tab counts and most
                // handlers tell page kinds apart only by this Tag.
                category.Tag = "カテゴリ";
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// 検索タブページに「タブ名」のタブページを追加する。
        /// </summary>
        /// <param name="TabName">追加するタブページ名</param>
        public void AddSearchTabPage(string TabName)
        {
            try
            {
                // As with category tabs, the new page is taken to be the last page.
                this.AddTabPage(TabName);

                int targetIndex = TabControl.TabPages.Count - 1;
                TabPage search = this.TabControl.TabPages[this.TabControl.TabCount - 1];
                SplitContainer sc = GetSplitContainer(targetIndex);
                TreeView tView = GetTreeView(targetIndex);
                ListView lView = GetListView(targetIndex);

                //スプリットコンテナーにイベントを登録する
                RegisterEventToSplitContainer(sc);
                //検索・ツリービューにイベントを登録する
                RegisterEventForSearchListToTreeView(tView);
                //ファイルリストにイベントを登録する
                RegisterEventToListView(lView);
                //タブページにイベントを登録する
                RegisterEventToTabPage(search);

                // Search words are read from the settings entry named "検索", whatever TabName is.
                tpData tp = cfg.TabPageSettings["検索"];
                // A missing entry is added under "検索", where the next lookup finds it.
                if (tp == null) { this.cfg.TabPageSettings.Add("検索", "検索"); }
                tp = cfg.TabPageSettings["検索"];
                // Each saved word becomes one node whose text joins category, column and word with
                // the output separator; with " > " the parts 全てのカテゴリ, ファイル名 and abc give 全てのカテゴリ >
                // ファイル名 > abc, the form GetSearchWord splits back.
                if (tp != null && tp.SearchWordSettings.Count > 0)
                {
                    String outputNeedle = tp.SearchWordSettings.OutputNeedle;
                    int TreeNodeCount = tp.SearchWordSettings.Count;
                    TreeNode[] tn = new TreeNode[TreeNodeCount];
                    for (int i = 0; i < TreeNodeCount; i++)
                    {
                        swData swdata = tp.SearchWordSettings[i];
                        tn[i] = new TreeNode(swdata.CategoryName + outputNeedle + swdata.ColumnName + outputNeedle + swdata.SearchWord);
                        // This Tag marks the node as a search word, which tCtrl_DragOver and
                        // tView_DragDrop check to tell it from a disc node.
                        tn[i].Tag = "検索ワード";
                    }
                    // All nodes are added in one call, keeping the saved order unless the sort
                    // below reorders them.
                    tView.Nodes.AddRange(tn);
                    // The tab just added is sorted, at the end of the tab list.
                    if (tp.SearchWordSettings.AutoSort) { SortTreeViewNode(targetIndex, "検索"); }
                }
                // Once the Add above has run, tp refers to the "検索" entry, whose tree and splitter
                // settings are applied here.
                tView.AllowDrop = true;
                tView.HideSelection = false;
                tView.Font = tp.TreeViewSettings["検索"].Font;
                tView.ForeColor = tp.TreeViewSettings["検索"].FontColor;
                sc.SplitterDistance = tp.SplitContainerSettings["検索"].SplitterDistance;
                lView.MultiSelect = true;
                // The Tag is set last, as on category tabs; handlers use it to choose search
                // behaviour.
                search.Tag = "検索";
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        
        }

        /// <summary>
        /// ディスクのデータをディスクリストに表示する
        /// </summary>
        public void SetDiscToTreeView(int TabIndex)
        {
            // BeginUpdate runs before Clear and EndUpdate is in the finally, so the tree repaints
            // once even when a lookup below throws.
            TreeView tView = GetTreeView(TabIndex);
            tView.BeginUpdate();
            tView.Nodes.Clear();
            try
            {
                this.MainForm.Cursor = Cursors.WaitCursor;
                string strCategoryName = this.TabControl.TabPages[TabIndex].Text;
                // Only discs whose category equals the tab's text belong here. Quotes in the name
                // are doubled for the filter, so a tab named Rock'n'Roll gives
                // カテゴリ='Rock''n''Roll'.
                DataRow[] dr = this.tblDisc.Select("カテゴリ='" + strCategoryName.Replace("'", "''") + "'");
                int nodeCount = dr.GetLength(0);
                TreeNode[] nodes = new TreeNode[nodeCount];
                // The progress bar is optional; when present it runs from zero to the number of
                // rows, one step per node.
                if (this.tspBar != null)
                {
                    this.tspBar.Minimum = 0;
                    this.tspBar.Value = 0;
                    this.tspBar.Maximum = nodeCount;
                }

                tpData tpD;
                // The tab's own entry is used only when it is Enabled, otherwise the shared
                // defaults; an entry must exist under the tab's text, since Enabled is read on it.
                if (this.cfg.TabPageSettings[strCategoryName].Enabled)
                    tpD = this.cfg.TabPageSettings[strCategoryName];
                else
                    tpD = this.cfg.DefaultTabPageData;
                tView.Font = tpD.TreeViewSettings["ディスク"].Font;
                tView.ForeColor = tpD.TreeViewSettings["ディスク"].FontColor;

                for (int i = 0; i < nodeCount; i++)
                {
                    nodes[i] = new TreeNode();
                    // Name holds the disc number, the key that other handlers use to find the row
                    // again and that tView.Nodes[key] looks up; Tag keeps the track number as a
                    // string.
                    nodes[i].Name = dr[i]["ディスク番号"].ToString();
                    nodes[i].Text = dr[i]["ディスク名"].ToString();
                    nodes[i].Tag = dr[i]["トラック番号"].ToString();
                    if (this.tsLabel != null) { this.tsLabel.Text = nodes[i].Text; }
                    if (this.tspBar != null) { this.tspBar.Value += 1; }
                }
                // All nodes are added in one call before the sort below.
                tView.Nodes.AddRange(nodes);
                if (this.tspBar != null) { this.tspBar.Value = 0; }
                if (this.tsLabel != null) { this.tsLabel.Text = ""; }
                // Sorting after filling applies the tab's saved order to the new nodes.
                this.SortTreeViewNode (TabIndex,"ディスク");
            }
            finally
            {
                tView.EndUpdate();
                // The cursor is reset in the finally, so a failed lookup does not leave the wait
                // cursor showing.
                this.MainForm.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// ディスクのノードをディスクリストに追加する
        /// </summary>
        /// <param name="DiscNumber">ディスク番号</param>
        /// <param name="TabIndex">どのタブページか</param>
        public void AddDiscToTreeView(int TabIndex, string DiscNumber)
        {
            TreeView tView = GetTreeView(TabIndex);
            try
            {
                tView.BeginUpdate();
                // The number is put into the filter without quotes, so it must be numeric text.
                // When nothing matches, dr[0] throws and the catch reports it without adding a
                // node.
                DataRow[] dr = this.tblDisc.Select("ディスク番号=" + DiscNumber);
                TreeNode node = new TreeNode();
                node.Name = dr[0]["ディスク番号"].ToString();
                node.Text = dr[0]["ディスク名"].ToString();
                node.Tag = dr[0]["トラック番号"].ToString();
                // The node is appended unsorted at the end of the tree.
                tView.Nodes.Add(node);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { tView.EndUpdate(); }
        }

        /// <summary>
        /// ディスク番号で指定した属性を持つノードを削除する
        /// </summary>
        /// <param name="TabIndex">どのタブページか</param>
        /// <param name="DiscNumber">ディスク番号</param>
        public void DeleteDiscNode(int TabIndex, string DiscNumber)
        {
            TreeView tView = GetTreeView(TabIndex);
            try
            {
                tView.BeginUpdate();
                // Only the first node whose Name equals the disc number is removed; a number that
                // is not in the tree leaves it unchanged.
                for (int i = 0; i < tView.Nodes.Count; i++)
                {
                    if (tView.Nodes[i].Name == DiscNumber.ToString())
                    {
                        tView.Nodes[i].Remove();
                        break;
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { tView.EndUpdate(); }
        }

        /// <summary>
        /// リストビューにカラムの管理情報を追加する
        /// </summary>
        /// <param name="TabIndex">どのタブページか</param>
        /// <param name="Mode">ディスクモードかファイルモードか</param>
        public void SetListViewColumns(int TabIndex, string Mode)
        {
            ListView lView = null;
            try
            {
                lView = GetListView(TabIndex);
                // The settings are looked up by the selected tab's text, not by TabIndex, so
                // callers pass the selected index.
                string strCategoryName = this.TabControl.SelectedTab.Text;
                // Clear removes the columns as well as the items, so the headers built below
                // replace any earlier set.
                lView.Clear();
                lvData lvD;
                // The column list comes from the tab's own entry when Enabled, otherwise from the
                // defaults for the same mode.
                if (this.cfg.TabPageSettings[strCategoryName].Enabled)
                    lvD = this.cfg.TabPageSettings[strCategoryName].ListViewSettings[Mode];
                else
                    lvD = this.cfg.DefaultTabPageData.ListViewSettings[Mode];

                //カラムの管理情報
                ColumnHeader[] clnWH = new ColumnHeader[lvD.ColumnList.Count];
                for (int i = 0; i < lvD.ColumnList.Count; i++)
                {
                    // Each column's key, Name and header Text are all the column name, so handlers
                    // that match on header text and those that look up by key find the same
                    // column.
                    colData cd = lvD.ColumnList[i];
                    clnWH[i] = new ColumnHeader(cd.ColumnName);
                    clnWH[i].Name = cd.ColumnName;
                    clnWH[i].Text = cd.ColumnName;
                    // The width is read from the tab's own entry even when the defaults supplied
                    // the column list; a column that this entry lacks keeps the ColumnHeader's
                    // default width.
                    if (this.cfg.TabPageSettings[strCategoryName].ListViewSettings[Mode].ColumnList[cd.ColumnName] != null)
                        clnWH[i].Width = this.cfg.TabPageSettings[strCategoryName].ListViewSettings[Mode].ColumnList[cd.ColumnName].Width;
                    // && binds tighter than ||, so this reads as a non-null トラック番号, or サイズ; both
                    // numeric columns are right-aligned.
                    if (cd.ColumnName != null && cd.ColumnName == "トラック番号" || cd.ColumnName == "サイズ")
                        clnWH[i].TextAlign = HorizontalAlignment.Right;
                }
                lView.Columns.AddRange(clnWH);
                // If the saved sort column is not among the headers, the first header is used with
                // OrderSort set to true, and both are written back into the settings object.
                if (lView.Columns[lvD.OrderName] == null)
                {
                    lvD.OrderName = lView.Columns[0].Text;
                    lvD.OrderSort = true;
                }
                // The sorter gets index 0 here; SortListViewItem later replaces it with one that
                // uses the column index found by name.
                lView.ListViewItemSorter = new LVSort(lvD.OrderName, lvD.OrderSort, 0);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ディスクのデータをリストビューに表示する
        /// </summary>
        /// <param name="CategoryName">カテゴリ名</param>
        /// <param name="TabIndex">どのタブページか</param>
        public void SetDiscToListView(string CategoryName, int TabIndex)
        {
            #region 「SetDiscToListView」の処理
            // Mode picks the "ディスク" entries of the list settings and the sorting rules in
            // SortListViewItem.
            string Mode = "ディスク";
            string strCategoryName = this.TabControl.SelectedTab.Text;
            TreeView tView = GetTreeView(TabIndex);
            // Any color set on the disc nodes of this tab's tree is cleared back to the defaults.
            for (int i = 0; i < tView.Nodes.Count; i++)
            {
                tView.Nodes[i].ForeColor = Color.Empty;
                tView.Nodes[i].BackColor = Color.Empty;
            }
            ListView lView = GetListView(TabIndex);
            lView.Clear();

            tpData tpD;
            if (this.cfg.TabPageSettings[strCategoryName].Enabled)
                tpD = this.cfg.TabPageSettings[strCategoryName];
            else
                tpD = this.cfg.DefaultTabPageData;

            // First is raised only while the columns are rebuilt, so header widths set here are
            // not written back to the settings.
            this.First = true;
            this.SetListViewColumns(TabControl.SelectedIndex, Mode);
            this.First = false;
            lView.GridLines = tpD.ListViewSettings[Mode].GridLines;
            lView.Font = tpD.ListViewSettings[Mode].Font;
            lView.ForeColor = tpD.ListViewSettings[Mode].FontColor;
            DataRow[] dr = null;
            // A non-empty category lists only its discs; quotes are doubled as in
            // SetDiscToTreeView.
            if (CategoryName != "") { dr = this.tblDisc.Select("カテゴリ='" + CategoryName.Replace("'", "''") + "'"); }
            //カテゴリ名が指定されていない場合は、全てのディスクを表示する
            else { dr = this.tblDisc.Select(); }
            int ItemCount = dr.GetLength(0);
            ListViewItem[] clItems = new ListViewItem[ItemCount];
            if (this.tspBar != null)
            {
                this.tspBar.Minimum = 0;
                this.tspBar.Value = 0;
                this.tspBar.Maximum = ItemCount;
            }

            // Column 0 shows the item's own Text, the disc name; each later column fills the next
            // subitem in header order.
            int columncount = lView.Columns.Count;
            for (int i = 0; i < ItemCount; i++)
            {
                clItems[i] = new ListViewItem();
                // Name is the disc number, which the edit, delete and drag handlers read back from
                // disc list items.
                clItems[i].Name = dr[i]["ディスク番号"].ToString();
                clItems[i].Text = dr[i]["ディスク名"].ToString();

                ListViewItem.ListViewSubItem[] clSubItems = new ListViewItem.ListViewSubItem[columncount];
                int sbindex = 0;
                // Starting at 1 skips the first header, which is already the item text. For
                // headers ディスク名, トラック番号 and コメント, the item reads the name and its subitems the
                // track and the comment.
                for (int j = 1; j < columncount; j++)
                {
                    string colname = lView.Columns[j].Text;
                    switch (colname)
                    {
                        // Key columns already held by the item's Name and Text are not repeated as
                        // subitems.
                        case "ディスク番号": continue;
                        case "ディスク名": continue;
                        case "トラック番号":
                            clSubItems[sbindex] = new ListViewItem.ListViewSubItem();
                            clSubItems[sbindex].Text = dr[i][colname].ToString();
                            sbindex++;
                            continue;
                        default:
                            clSubItems[sbindex] = new ListViewItem.ListViewSubItem();
                            clSubItems[sbindex].Text = dr[i][colname].ToString();
                            sbindex++;
                            continue;
                    }
                }
                //サブアイテムにカラム値を代入する
                clItems[i].SubItems.AddRange(clSubItems);
                this.tspBar.Value += 1;
            }

            //カラム値を表示する
            lView.BeginUpdate();
            // Items are cleared and added inside one update, then sorted and striped before
            // EndUpdate repaints.
            lView.Items.Clear();
            lView.Items.AddRange(clItems);
            // Sorting also applies the grid lines and alternate row colors from the settings.
            this.SortListViewItem(lView, Mode);
            if (this.tspBar != null) { this.tspBar.Value = 0; }
            if (this.tsLabel != null) { this.tsLabel.Text = ""; }
            lView.EndUpdate();
            #endregion 「SetDiscToListView」の処理
        }

        /// <summary>
        /// ファイルのデータをリストビューに表示する
        /// </summary>
        /// <param name="DiscNumber"></param>
        /// <param name="TabIndex">どのタブページか</param>
        public void SetFileToListView(string DiscNumber, int TabIndex)
        {
            #region 「SetFileToListView」の処理
            // Mode selects the "ファイル" settings and sort rules.
            string Mode = "ファイル";
            string strCategoryName = this.TabControl.SelectedTab.Text;
            ListView lView = GetListView(TabIndex);
            // Clearing before the try means the old columns and items are gone even if loading
            // fails.
            lView.Clear();
            try
            {
                // Update repaints the form so each status text is visible while the list is being
                // built.
                tsLabel.Text = "リストを初期化中";
                this.frmMain.Update();
                tpData tpD;
                if (this.cfg.TabPageSettings[strCategoryName].Enabled)
                    tpD = this.cfg.TabPageSettings[strCategoryName];
                else
                    tpD = this.cfg.DefaultTabPageData;

                this.First = true;
                this.SetListViewColumns(TabControl.SelectedIndex, Mode);
                this.First = false;
                lView.GridLines = tpD.ListViewSettings[Mode].GridLines;
                lView.Font = tpD.ListViewSettings[Mode].Font;
                lView.ForeColor = tpD.ListViewSettings[Mode].FontColor;
                DataRow[] dr = null;
                // An empty disc number leaves the list with headers but no items; the return still
                // passes through the finally below, which resets the bar and label.
                if (DiscNumber != "") { dr = this.tblFile.Select("ディスク番号=" + DiscNumber); }
                else { return; }
                int ItemCount = dr.GetLength(0);
                ListViewItem[] clItems = new ListViewItem[ItemCount];
                if (this.tspBar != null)
                {
                    this.tspBar.Minimum = 0;
                    this.tspBar.Value = 0;
                    this.tspBar.Maximum = ItemCount;
                }
                tsLabel.Text = "リストにアイテムを追加中";
                this.frmMain.Update();

                // Item Text is the file name and Name the file number; each later header becomes
                // one subitem, except for key columns that are already held elsewhere.
                int columncount = lView.Columns.Count;
                for (int i = 0; i < ItemCount; i++)
                {
                    clItems[i] = new ListViewItem();
                    clItems[i].Text = dr[i]["ファイル名"].ToString();
                    clItems[i].Name = dr[i]["ファイル番号"].ToString();
                    ListViewItem.ListViewSubItem[] clSubItems = new ListViewItem.ListViewSubItem[columncount];
                    int sbindex = 0;
                    for (int j = 1; j < columncount; j++)
                    {
                        string colname = lView.Columns[j].Text;
                        switch (colname)
                        {
                            // These columns are skipped: the disc is given by the selected tree
                            // node, and the file's name and number are already in the item.
                            case "ディスク番号": continue;
                            case "ファイル番号": continue;
                            case "ファイル名": continue;
                            case "トラック番号": continue;
                            // The ディスク名 subitem also carries the disc number in its Name.
                            case "ディスク名":
                                clSubItems[sbindex] = new ListViewItem.ListViewSubItem();
                                clSubItems[sbindex].Name = dr[i]["ディスク番号"].ToString();
                                clSubItems[sbindex].Text = dr[i][colname].ToString();
                                sbindex++;
                                continue;
                            // The サイズ subitem keeps the stored value in Name while its Text shows
                            // the value as rendered by cfg.FileSizeConvert.
                            case "サイズ":
                                clSubItems[sbindex] = new ListViewItem.ListViewSubItem();
                                clSubItems[sbindex].Name = dr[i][colname].ToString();
                                clSubItems[sbindex].Text = cfg.FileSizeConvert(dr[i][colname].ToString());
                                sbindex++;
                                continue;
                            default:
                                clSubItems[sbindex] = new ListViewItem.ListViewSubItem();
                                clSubItems[sbindex].Text = dr[i][colname].ToString();
                                sbindex++;
                                continue;
                        }
                    }
                    clItems[i].SubItems.AddRange(clSubItems);
                    this.tspBar.Value += 1;
                }
                // The whole list is added in one call and then sorted and striped with the file
                // settings.
                lView.Items.AddRange(clItems);
                this.SortListViewItem(lView, Mode);
            }
            finally
            {
                // The finally resets the bar and label whether the list filled, stayed empty or
                // failed.
                if (this.tspBar != null) { this.tspBar.Value = 0; }
                if (this.tsLabel != null) { this.tsLabel.Text = ""; }
                if (lView != null) { lView.EndUpdate(); }
            }
            #endregion 「SetFileToListView」の処理
        }

        /// <summary>
        /// ファイルの検索結果をファイルリストに表示する
        /// </summary>
        /// <param name="CategoryName">カテゴリ名</param>
        /// <param name="ColumnName">カラム名</param>
        /// <param name="SearchWord">検索単語</param>
        public void SetSearchFileToListView(string CategoryName, string ColumnName, string SearchWord)
        {
            // Checks run before any change to the screen: a blank word or a column that the file
            // table lacks only shows a notice.
            if (SearchWord.Trim().Length <= 0)
            {
                MessageBox.Show("検索する文字の入力がされていません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // An empty column name means a search on file names.
            if (ColumnName == null || ColumnName == "")
            { ColumnName = "ファイル名"; }
            if (this.tblFile.Columns[ColumnName] == null)
            {
                MessageBox.Show("検索するカラムが存在しません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            ListView lView = null;
            int ItemCount = 0;
            string Mode = "検索";
            try
            {
                this.MainForm.Cursor = Cursors.WaitCursor;
                StringBuilder SelectWord = new StringBuilder();
                // Each space-separated term becomes one LIKE condition joined by AND, and a term
                // starting with '-' becomes NOT LIKE on the rest. For ファイル名 and the word abc -x%y,
                // the filter tests LIKE '%abc%' AND NOT LIKE '%x[%]y%'.
                String[] SplitWord = SearchWord.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                //検索用ワードをスペースで区切って処理する
                for (int i = 0; i < SplitWord.GetLength(0); i++)
                {
                    if (SplitWord[i].IndexOf("-") == 0)
                    { SelectWord.Append(" " + ColumnName + " NOT LIKE '%" + this.SelectQueryEscape(SplitWord[i].Substring(1)) + "%' AND "); }
                    else
                    { SelectWord.Append(" " + ColumnName + " LIKE '%" + this.SelectQueryEscape(SplitWord[i]) + "%' AND "); }
                }
                // Four characters, "AND ", are removed from the end. At least one term exists,
                // because a word that is not blank after Trim always leaves a non-empty piece
                // after splitting on spaces.
                SelectWord.Remove(SelectWord.Length - 4, 4);//一番最後のANDを消す

                tsLabel.Text = "ファイルを検索中";
                this.MainForm.Update();

                DataRow[] dr;
                // A null category or 全てのカテゴリ searches every row; any other category is added as a
                // condition on the カテゴリ column that file rows copy from their disc.
                if (CategoryName != null && !CategoryName.Equals("全てのカテゴリ"))
                { dr = this.tblFile.Select("カテゴリ='" + CategoryName.Replace("'", "''") + "' AND " + SelectWord.ToString()); }
                else
                { dr = this.tblFile.Select(SelectWord.ToString()); }
                tsLabel.Text = "リストを初期化中";
                this.MainForm.Update();

                // The result goes to the selected tab's list, whichever tab ran the search.
                lView = this.GetListView(this.TabControl.SelectedIndex);
                lView.Clear();
                tpData tpD;
                // List settings come from the selected tab's own entry when Enabled, else from the
                // defaults.
                if (this.cfg.TabPageSettings[this.TabControl.SelectedTab.Text].Enabled)
                    tpD = this.cfg.TabPageSettings[this.TabControl.SelectedTab.Text];
                else
                    tpD = this.cfg.DefaultTabPageData;

                // First is raised while the headers are rebuilt, so widths are not saved during
                // the rebuild.
                this.First = true;
                this.SetListViewColumns(TabControl.SelectedIndex, Mode);
                this.First = false;
                lView.GridLines = tpD.ListViewSettings[Mode].GridLines;
                lView.Font = tpD.ListViewSettings[Mode].Font;
                lView.ForeColor = tpD.ListViewSettings[Mode].FontColor;
                // The hit count is kept outside the try so the finally can show it even after an
                // error.
                ItemCount = dr.GetLength(0);
                this.tspBar.Minimum = 0;
                this.tspBar.Maximum = ItemCount;

                int columncount = lView.Columns.Count;
                ListViewItem[] clItems = new ListViewItem[ItemCount];
                for (int i = 0; i < ItemCount; i++)
                {
                    //項目の追加
                    clItems[i] = new ListViewItem();
                    // A search row puts the disc number in Name and the disc name in Text, so the
                    // first header must be ディスク名 for the values to line up.
                    clItems[i].Name = dr[i]["ディスク番号"].ToString();
                    clItems[i].Text = dr[i]["ディスク名"].ToString();
                    // One slot per header after the first, which matches the number of subitems
                    // this loop creates.
                    ListViewItem.ListViewSubItem[] clSubItem = new ListViewItem.ListViewSubItem[columncount - 1];
                    int sbindex = 0;
                    for (int j = 1; j < columncount; j++)
                    {
                        string colname = lView.Columns[j].Text;
                        switch (colname)
                        {
                            // The ファイル名 subitem carries the file number in its Name. Handlers read
                            // it as SubItems[1].Name, which holds only when ファイル名 is the second
                            // header.
                            case "ファイル名":
                                clSubItem[sbindex] = new ListViewItem.ListViewSubItem();
                                clSubItem[sbindex].Name = dr[i]["ファイル番号"].ToString();
                                clSubItem[sbindex].Text = dr[i][colname].ToString();
                                sbindex++;
                                continue;
                            // As in file lists, the raw size goes in Name and the rendered size in
                            // Text.
                            case "サイズ":
                                clSubItem[sbindex] = new ListViewItem.ListViewSubItem();
                                clSubItem[sbindex].Name = dr[i][colname].ToString();
                                clSubItem[sbindex].Text = cfg.FileSizeConvert(dr[i][colname].ToString());
                                sbindex++;
                                continue;
                            default:
                                clSubItem[sbindex] = new ListViewItem.ListViewSubItem();
                                clSubItem[sbindex].Text = dr[i][colname].ToString();
                                sbindex++;
                                continue;
                        }
                    }
                    clItems[i].SubItems.AddRange(clSubItem);
                    // The bar's maximum was set to the hit count, so it reaches the end as the
                    // last row is built.
                    this.tspBar.Value += 1;
                }
                tsLabel.Text = "リストビューにアイテムを追加中";
                this.MainForm.Update();
                lView.Items.AddRange(clItems);
                this.SortListViewItem(lView, Mode);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                // The bar is reset and the label shows the hit count even when the search threw,
                // in which case the count may still be zero.
                this.tspBar.Value = 0;
                this.tsLabel.Text = "ヒットした件数：" + ItemCount;
                if (lView != null) { lView.EndUpdate(); }
                this.MainForm.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// ディスクを削除する
        /// </summary>
        /// <param name="DiscNumber">ディスク番号</param>
        public void DeleteDisc(string DiscNumber)
        {
            try
            {
                // Matching rows are deleted through DataRow.Delete, which marks rows that existed
                // since the last AcceptChanges and removes newly added rows at once; rows already
                // marked deleted are skipped.
                DataRow[] dr = this.tblDisc.Select("ディスク番号=" + DiscNumber.ToString());
                for (int i = 0; i < dr.GetLength(0); i++)
                {
                    if (dr[i].RowState != DataRowState.Deleted)
                    {
                        dr[i].Delete();
                        // The node is removed from the selected tab's tree for each row deleted.
                        DeleteDiscNode(TabControl.SelectedIndex, DiscNumber);
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ディスクとそのディスクに関連しているファイルを削除する
        /// </summary>
        /// <param name="DiscNumber">ディスク番号</param>
        public void DeleteDiscAndFile(string DiscNumber)
        {
            try
            {
                // Disc rows are deleted first, then every file row that carries the same disc
                // number.
                DataRow[] dr = this.tblDisc.Select("ディスク番号=" + DiscNumber.ToString());
                for (int i = 0; i < dr.GetLength(0); i++)
                { if (dr[i].RowState != DataRowState.Deleted) { dr[i].Delete(); } }

                dr = this.tblFile.Select("ディスク番号=" + DiscNumber.ToString());
                for (int i = 0; i < dr.GetLength(0); i++)
                { if (dr[i].RowState != DataRowState.Deleted) { dr[i].Delete(); } }
                // The node is removed once from the selected tab's tree after both tables have
                // been changed.
                DeleteDiscNode(TabControl.SelectedIndex, DiscNumber);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ディスクのファイルにディスクの今のディスク名とカテゴリを写す
        /// </summary>
        /// <param name="Disc">ディスクの行</param>
        public void SetDiscDataToFiles(DataRow Disc)
        {
            // File rows hold copies of their disc's name and category, which
            // SetSearchFileToListView filters and shows; MoveDiscNode, the bulk change and the
            // drag handler call this after changing a disc.
            foreach (DataRow file in this.tblFile.Select("ディスク番号=" + Disc["ディスク番号"].ToString()))
            {
                file["ディスク名"] = Disc["ディスク名"];
                file["カテゴリ"] = Disc["カテゴリ"];
            }
        }

        /// <summary>
        /// Deletes the file rows that match both numbers. Because the parameters are long, the
        /// filter is always numeric.
        /// </summary>
        public void DeleteFile(long DiscNumber, long FileNumber)
        {
            try
            {
                DataRow[] dr;
                // Both numbers must match, since file numbers are only looked up together with
                // their disc number.
                dr = this.tblFile.Select("ディスク番号=" + DiscNumber.ToString() + " AND ファイル番号=" + FileNumber.ToString());
                for (int i = 0; i < dr.GetLength(0); i++)
                { if (dr[i].RowState != DataRowState.Deleted) { dr[i].Delete(); } }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// 指定番号のディスクに関連しているファイルのデータをファイルリストに表示する
        /// </summary>
        /// <param name="DiscNumber">ディスク番号</param>
        public void SetFilesOfDiscToListView(string DiscNumber)
        {
            try
            {
                // Works on the selected tab's list, so callers select the right tab first, as
                // このファイルが属するディスクを表示 does.
                ListView lView = this.GetListView(TabControl.SelectedIndex);
                this.frmMain.Cursor = Cursors.WaitCursor;
                tsLabel.Text = "リストを初期化中";
                this.frmMain.Update();
                // The columns are rebuilt when the list is empty or its first header's Name is not
                // ファイル名.
                if (lView.Columns.Count <= 0 || lView.Columns[0].Name != "ファイル名")
                { this.SetListViewColumns(TabControl.SelectedIndex, "ファイル"); }
                tsLabel.Text = "リストを初期化中";
                this.frmMain.Update();
                tsLabel.Text = "リストにアイテムを追加中";
                this.frmMain.Update();
                // SetFileToListView clears the list and rebuilds the headers again before filling
                // it.
                this.SetFileToListView(DiscNumber, this.TabControl.SelectedIndex);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { this.frmMain.Cursor = Cursors.Arrow; }
        }

        /// <summary>
        /// 指定文字列の先頭から、指定区切り文字で区切られた「カテゴリ」と
        /// 「カラム名」と「検索文字列」を順に入った配列を返す
        /// </summary>
        /// <param name="Element"></param>
        /// <returns></returns>
        public string[] GetSearchWord(string Element, string Needle)
        {
            try
            {
                // Returns the trimmed pieces, normally category, column and word. A word that
                // contains a separator character yields more pieces, and callers use only the
                // third.
                string[] words = Element.Split(Needle.Trim().ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < words.GetLength(0); i++) { words[i] = words[i].Trim(); }
                return words;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// ディスクノードを別のカテゴリに移動させる
        /// </summary>
        /// <param name="To">移動先</param>
        public bool MoveDiscNode(string To, TreeNode Node)
        {
            // Returns false with no change when no node is given or no page has the key To;
            // TabPages[string] finds pages by Name, so category pages must be named after their
            // category.
            if (Node == null) { return false; }
            if (this.TabControl.TabPages[To] == null) { return false; }

            // The node's Name is the disc number, placed unquoted in the filter.
            DataRow[] dr = this.tblDisc.Select("ディスク番号=" + Node.Name);
            TreeNode[] tn = new TreeNode[dr.GetLength(0)];

            int trackmax;
            for(int i = 0; i < dr.GetLength(0); i++)
            {
                //現在のカテゴリと違っていたら
                if (!dr[i]["カテゴリ"].Equals(To))
                {
                    //トラック番号 に移動先の最大トラック番号 +1を加算した番号を代入
                    //トラック番号の割振りが歯抜けになる場合がある
                    trackmax = this.GetTrackNumberMax(To) + 1;
                    // The category is changed before SetDiscDataToFiles so that the file rows
                    // receive the new category.
                    dr[i]["カテゴリ"] = To;
                    this.SetDiscDataToFiles(dr[i]);
                    // If the largest track in To is 7, the disc gets track 8. A category with no
                    // discs gives 2, since GetTrackNumberMax returns 1 when there are no rows.
                    dr[i]["トラック番号"] = trackmax.ToString();
                    tn[i] = new TreeNode();
                    tn[i].Name = Node.Name;
                    tn[i].Text = dr[i]["ディスク名"].ToString();
                    // The new node's Tag gets the same track string, matching what
                    // SetDiscToTreeView stores.
                    tn[i].Tag = trackmax.ToString();
                }
            }

            // IndexOfKey uses the same Name key, so it gives the index of the page named To.
            TreeView tView = GetTreeView(this.TabControl.TabPages.IndexOfKey(To));
            // Only the first row decides whether anything moved. A disc already in To leaves tn[0]
            // null, so the tree is left alone, yet true is still returned.
            if (tn[0] != null)
            {
                tView.Nodes.AddRange(tn);
                Node.Remove();
                // After the old node is removed, the target tree is rebuilt from the table, which
                // also sorts it.
                this.SetDiscToTreeView(this.TabControl.TabPages.IndexOfKey(To));
            }
            return true;
        }

        /// <summary>
        /// 検索したカテゴリに含まれている最大のトラック番号を浮く
        /// </summary>
        /// <param name="CategoryName">検索対象のカテゴリ名</param>
        /// <returns>検索したカテゴリに含まれている最大のトラック番号</returns>
        public int GetTrackNumberMax(string CategoryName)
        {
            // Rows are sorted by トラック番号 in descending order, so the first row holds the largest
            // value in the column's own ordering.
            DataRow[] dr = this.tblDisc.Select("カテゴリ='" + CategoryName.Replace("'", "''") + "'", "トラック番号 DESC");
            // A category with no discs gives 1.
            if(dr.GetLength(0) <= 0) return 1;
            int num = 0;
            //トラック番号をも整数に変換し、正しく変換できている場合は、
            //int型に変換した番号を返す
            if (int.TryParse(dr[0]["トラック番号"].ToString(), out num))
                return num;
            //整数に変換できていなければ、「1」を返す
            return 1;
        }

        /// <summary>
        /// ファイルリストから、指定位置にあるファイル名をクリップボードにコピーする
        /// </summary>
        /// <param name="Items">コピーするリストビューアイテム</param>
        public void FilenameCopyToClipboardFromListView(ListViewItem[] Items)
        {
            // A null array returns at once. An empty array makes Items[0] throw, which the catch
            // reports.
            if (Items == null) { return; }
            try
            {
                ListView lView = Items[0].ListView;
                int FileColumnIndex = -1;
                // The ファイル名 column is found by header text; at index 0 it maps to SubItems[0], the
                // item's own text, so both file lists and search lists work.
                for (int i = 0; i < lView.Columns.Count; i++)
                {
                    if (lView.Columns[i].Text == "ファイル名")
                    {
                        FileColumnIndex = i;
                        break;
                    }
                }
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < Items.GetLength(0); i++)
                {
                    // Each name ends with CR LF, so two files give a.mp3\r\nb.mp3\r\n; with no
                    // ファイル名 column nothing is added.
                    if (FileColumnIndex >= 0) { sb.Append(Items[i].SubItems[FileColumnIndex].Text + "\r\n"); }
                }
                System.Windows.Forms.Clipboard.SetText(sb.ToString());
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ツリービューのフォントやフォント色を変更する
        /// </summary>
        /// <param name="TabIndex">どのタブページか</param>
        /// <param name="Font">使用するFont</param>
        /// <param name="Color">使用するColor</param>
        public void ChangeFontForTreeView(int TabIndex, Font Font, Color Color)
        {
            // Only the tree's font and color change; nothing is written to the settings.
            TreeView tView = GetTreeView(TabIndex);
            tView.Font = Font;
            tView.ForeColor = Color;
        }

        /// <summary>
        /// 指定したタグ名のタブページの数を取得する
        /// </summary>
        /// <param name="TagName">取得するタブページのタグ名</param>
        /// <returns>指定したタグ名のタブページの数</returns>
        public int GetTabCount(string TagName)
        {
            // Counts into a local variable, unlike SearchTabCount and CategoryTabCount, so no
            // field changes.
            int Count = 0;
            foreach (TabPage tabpage in this.TabControl.TabPages)
            {
                if (tabpage.Tag != null && tabpage.Tag.Equals(TagName))
                { Count++; }
            }
            return Count;
        }

        /// <summary>
        /// リストアイテムを並びかえる
        /// </summary>
        /// <param name="lView">処理対象のリストビュー</param>
        /// <param name="Mode">ディスクリストかファイルリストか</param>
        public void SortListViewItem(ListView lView, string Mode)
        {
            LVSort lvsort = null;
            // The tab is found by going three parents up from the list, so the list must sit
            // exactly three levels below its TabPage.
            string tabTitle = ((TabPage)lView.Parent.Parent.Parent).Text;
            tpData tpD;
            // tpD is used only for grid lines and row colors below.
            if (this.cfg.TabPageSettings[tabTitle].Enabled)
                tpD = this.cfg.TabPageSettings[tabTitle];
            else
                tpD = this.cfg.DefaultTabPageData;

            // The sort column and direction are always read from the tab's own entry, even when
            // the defaults are in use.
            string strName = this.cfg.TabPageSettings[tabTitle].ListViewSettings[Mode].OrderName;
            bool blSort = this.cfg.TabPageSettings[tabTitle].ListViewSettings[Mode].OrderSort;
            // A saved column missing from the headers falls back to the mode's name column, with
            // the order flag set to true.
            if (lView.Columns[strName] == null)
            {
                switch (Mode)
                {
                    case "ディスク":
                        strName = "ディスク名";
                        blSort = true;
                        break;
                    case "ファイル":
                        strName = "ファイル名";
                        blSort = true;
                        break;
                    case "検索":
                        strName = "ファイル名";
                        blSort = true;
                        break;
                }
            }
            // LVSort gets the column name, the direction and the column's index, found by key.
            lvsort = new LVSort(strName, blSort, lView.Columns[strName].Index);
            if (lvsort != null)
            {
                lView.ListViewItemSorter = lvsort;
                // Sort uses the sorter just assigned, so the order follows the settings read
                // above.
                lView.Sort();
            }
            // Grid lines follow the settings on every sort, so a change in the settings shows up
            // at the next sort.
            if (tpD.ListViewSettings[Mode].GridLines) { lView.GridLines = true; }
            else { lView.GridLines = false; }

            //交互に背景色を変更する設定が有効であれば処理を行う
            if (tpD.ListViewSettings[Mode].ChangeRowColor)
            {
                // Stripes are drawn after sorting, so they follow the new order: indexes 0, 2 and
                // 4 get OddRowColor and 1, 3 and 5 get EvenRowColor, which matches rows one, three
                // and five on screen.
                for (int i = 0; i < lView.Items.Count; i++)
                {
                    if (i % 2 != 0) { lView.Items[i].BackColor = tpD.ListViewSettings[Mode].EvenRowColor; }
                    else { lView.Items[i].BackColor = tpD.ListViewSettings[Mode].OddRowColor; }
                }
            }
        }

        /// <summary>
        /// ディスクをソートする
        /// </summary>
        /// <param name="TabIndex">ディスクリストを表示するタブページのインデックス</param>
        public void SortTreeViewNode(int TabIndex, string Mode)
        {
            TreeView tView = GetTreeView(TabIndex);
            // A missing tree or page returns before BeginUpdate, so no update is left open.
            if (tView == null) { return; }
            TabPage tPage = this.TabControl.TabPages[TabIndex];
            if(tPage == null) { return; }
            tView.BeginUpdate();
            // The tab's own settings entry is used here, never the defaults.
            tpData tp = cfg.TabPageSettings[tPage.Text];
            // A new sorter is made from the saved order for Mode, then applied once by Sort.
            tView.TreeViewNodeSorter = new TVSort(tp.TreeViewSettings[Mode].OrderName, tp.TreeViewSettings[Mode].OrderSort);
            tView.Sort();

            if (Mode == "検索")
            {
                String TabTitle = tPage.Text;
                int swCount = this.cfg.TabPageSettings[TabTitle].SearchWordSettings.Count;
                // The saved search-word list is rebuilt from the node order just sorted, so that
                // the settings keep the same order as the tree. The count read above is
                // overwritten before it is used. The separator and auto-sort are kept.
                String out_need = cfg.TabPageSettings[TabTitle].SearchWordSettings.OutputNeedle;
                bool autoSort = cfg.TabPageSettings[TabTitle].SearchWordSettings.AutoSort;
                this.cfg.TabPageSettings[TabTitle].SearchWordSettings = new SearchWordSettings();
                this.cfg.TabPageSettings[TabTitle].SearchWordSettings.OutputNeedle = out_need;
                this.cfg.TabPageSettings[TabTitle].SearchWordSettings.AutoSort = autoSort;
                swCount = tView.Nodes.Count;
                for (int i = 0; i < swCount; i++)
                {
                    // The text is cut on every character of the separator, spaces included, and
                    // pieces from the third on are joined with single spaces. With " > " the text
                    // 全て > ファイル名 > abc def gives category 全て, column ファイル名 and word abc def.
                    String[] s = tView.Nodes[i].Text.Split(out_need.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    String cn = s[0];
                    String cln = s[1];
                    String sw = "";
                    for (int j = 2; j < s.GetLength(0); j++)
                    {
                        sw += s[j] + " ";
                    }
                    // Trim removes the space added after the last piece.
                    sw = sw.Trim();
                    this.cfg.TabPageSettings[TabTitle].SearchWordSettings.Add(cn, cln, sw);
                }
            }
            // EndUpdate is not in a finally, so an exception in the loop leaves the tree inside
            // its update.
            tView.EndUpdate();
        }

        #region カテゴリタブページのコンテキストメニューのイベント
        /// <summary>
        /// ディスクの編集
        /// </summary>
        private void ディスクの編集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the tree and the list are fetched, because the disc number can come from either
            // one.
            TreeView tView = GetTreeView(TabControl.SelectedIndex);
            ListView lView = GetListView(TabControl.SelectedIndex);
            String strDN = "";
            try
            {
                // With the tree focused, the number comes from the selected node; otherwise it
                // comes from the list's focused item, whose Name is the disc number in a disc
                // list.
                if (tView.Focused)
                {
                    if (tView.SelectedNode == null) { return; }
                    strDN = tView.SelectedNode.Name;
                }
                else
                {
                    if (lView.FocusedItem == null) { return; }
                    strDN = lView.FocusedItem.Name;
                }
                // An empty number means nothing is selected, so no dialog opens.
                if (strDN == null || strDN.Equals("")) { return; }

                //そのディスク番号のディスクリストを更新する
                DataRow[] dr = this.tblDisc.Select("ディスク番号=" + strDN);
                for (int i = 0; i < dr.GetLength(0); i++)
                {
                    if (dr[0].RowState != DataRowState.Deleted)
                    {
                        // The dialog edits the disc through the DataSet by its number.
                        frmDiscDataEdit fdde = new frmDiscDataEdit(this.tblDisc.DataSet, this, this.cfg, long.Parse(strDN));
                        if (fdde.ShowDialog() == DialogResult.OK)
                        {
                            //移動先のカテゴリ名のTabIndexを取得する
                            DeleteDiscNode(TabControl.SelectedIndex, strDN);
                            SetDiscToTreeView(this.TabControl.TabPages.IndexOfKey(dr[0]["カテゴリ"].ToString()));
                            // The list is refilled with the selected tab's discs so the edited
                            // values appear.
                            SetDiscToListView(this.TabControl.SelectedTab.Text, TabControl.SelectedIndex);
                            // Marks the main form's data as edited.
                            this.frmMain.EditedData = true;
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ディスクの削除
        /// </summary>
        private void ディスクの削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView tView = GetTreeView(TabControl.SelectedIndex);
            ListView lView = null;
            // Focus is read before the question, since closing the message box does not give it
            // back to the tree on every platform.
            bool treeFocused = tView.Focused;

            // Cancel returns before anything is touched; only OK continues.
            DialogResult dResult = MessageBox.Show("選択されているディスクを削除してもよろしいですか？", "削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dResult == DialogResult.Cancel) { return; }
            try
            {
                this.MainForm.Cursor = Cursors.WaitCursor;
                this.InfoLabel.Text = "ディスクを削除中...";
                this.MainForm.Update();
                lView = GetListView(TabControl.SelectedIndex);
                String strDN = "";
                tView.BeginUpdate();
                lView.BeginUpdate();
                // With the tree focused and a node selected, one disc and its files are deleted
                // and the list is cleared; otherwise every selected list item is treated as a
                // disc.
                if (tView.SelectedNode != null && treeFocused)
                {
                    strDN = tView.SelectedNode.Name;
                    this.DeleteDiscAndFile(strDN);
                    lView.Clear();
                }
                else
                {
                    // This return still runs the finally, which ends both updates and resets the
                    // cursor, bar and label.
                    if (lView.SelectedItems.Count <= 0) { return; }
                    int itemCount = lView.SelectedItems.Count;
                    // The bar's maximum is the number of selected discs; it advances one step per
                    // deletion.
                    this.tspBar.Maximum = itemCount;
                    foreach (ListViewItem Element in lView.SelectedItems)
                    {
                        // On a disc list, the item's Name is the disc number set in
                        // SetDiscToListView.
                        strDN = Element.Name;
                        this.DeleteDiscAndFile(strDN);
                        this.tspBar.Value += 1;
                    }
                    // Rebuilding the list after all deletions removes the deleted discs from it.
                    this.SetDiscToListView(this.TabControl.SelectedTab.Text, this.TabControl.SelectedIndex);
                }
                this.frmMain.EditedData = true;
            }
            finally 
            {
                // EndUpdate runs for the tree in every case; the list is ended only if it was
                // fetched.
                tView.EndUpdate();
                if (lView != null) { lView.EndUpdate(); }
                this.MainForm.Cursor = Cursors.Arrow;
                this.tspBar.Value = 0;
                this.InfoLabel.Text = "";
                this.MainForm.Update(); 
            }
        }

        /// <summary>
        /// ディスクへファイルを追加する
        /// </summary>
        private void ファイルを追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView tView = GetTreeView(TabControl.SelectedIndex);
            // Without a selected disc, a notice is shown and no dialog opens.
            if (tView.SelectedNode == null)
            {
                MessageBox.Show("ディスクが選択されていません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string strDN = tView.SelectedNode.Name;
            // The dialog gets the DataSet and the disc number, and using disposes it when done.
            using (frmFileDataEdit fFileDataEdit = new frmFileDataEdit(this.tblFile.DataSet, this.cfg, strDN))
            {
                if (fFileDataEdit.ShowDialog(this.MainForm) == DialogResult.OK)
                {
                    // On OK the selected disc's files are listed again, so the new files appear.
                    this.SetFileToListView(strDN, TabControl.SelectedIndex);
                    this.frmMain.EditedData = true;
                }
            }
        }

        /// <summary>
        /// ドライブから読み込んだファイルをディスクへ追加する
        /// </summary>
        private void ドライブから追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView tView = GetTreeView(TabControl.SelectedIndex);
            if (tView.SelectedNode == null) { return; }
            // The node's Name is the disc number passed to the drive dialog.
            string strNumber = tView.SelectedNode.Name;
            if (strNumber == null) { return; }
            using (frmReadDrive fReadDrive = new frmReadDrive(this.tblDisc.DataSet, strNumber, cfg, "追加"))
            {
                // Only OK refreshes the list and marks the data as edited.
                if (fReadDrive.ShowDialog(this.MainForm) == DialogResult.OK)
                {
                    SetFileToListView(strNumber, TabControl.SelectedIndex);
                    this.frmMain.EditedData = true;
                }
            }
        }
        #endregion

        #region ファイルリストのコンテキストメニューのイベント

        /// <summary>
        /// ファイルリストからファイルを編集する
        /// </summary>
        private void ファイルの編集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView tView = GetTreeView(TabControl.SelectedIndex);
            ListView lView = GetListView(TabControl.SelectedIndex);
            // With nothing selected there is nothing to edit, and the cursor is left unchanged.
            if (lView.SelectedItems.Count <= 0) { return; }

            try
            {
                this.MainForm.Cursor = Cursors.WaitCursor;
                lView.BeginUpdate();
                int itemCount = lView.SelectedItems.Count;
                // Element holds one pair per selected row: the disc number, then the file number.
                string[,] Element = new string[itemCount, 2];
                // In a search list, whose first header is ディスク名, both numbers come from the row:
                // the item's Name and the ファイル名 subitem's Name.
                if (lView.Columns[0].Text == "ディスク名")
                {
                    for (int i = 0; i < itemCount; i++)
                    {
                        Element[i, 0] = lView.SelectedItems[i].Name;
                        Element[i, 1] = lView.SelectedItems[i].SubItems[1].Name;
                    }
                }
                else
                {
                    for (int i = 0; i < itemCount; i++)
                    {
                        // In a file list, all rows share the disc of the tree's selected node, and
                        // each item's Name is its file number.
                        Element[i, 0] = tView.SelectedNode.Name;
                        Element[i, 1] = lView.SelectedItems[i].Name;
                    }
                }
                frmFileDataEdit ffde = new frmFileDataEdit(this.tblFile.DataSet, this.cfg, Element);
                ffde.ShowDialog();
                // The dialog reports changes through its EditedData flag rather than through the
                // DialogResult.
                if (ffde.EditedData)
                {
                    // A search list is refreshed by running the selected search word again, and a
                    // file list by reloading the selected disc.
                    if (lView.Columns[0].Text == "ディスク名")
                    {
                        SearchWordSettings swSettings = this.cfg.TabPageSettings[this.TabControl.SelectedTab.Text].SearchWordSettings;
                        String[] strNp = this.GetSearchWord(tView.SelectedNode.Text, swSettings.OutputNeedle);
                        this.SetSearchFileToListView(strNp[0], strNp[1], strNp[2]);
                    }
                    else
                    {
                        this.SetFileToListView(tView.SelectedNode.Name, TabControl.SelectedIndex);
                    }
                    this.SortListViewItem(lView, "ファイル");
                    this.frmMain.EditedData = true;
                }
            }
            catch (Exception ex) { MessageBox.Show("ファイルの編集でエラーがありました。\r\n" + ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                // EndUpdate is in the finally, so the list repaints even when the dialog or the
                // refresh throws.
                lView.EndUpdate();
                this.MainForm.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// ファイルリストのファイルを削除する
        /// </summary>
        private void ファイルの削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dResult = MessageBox.Show("選択されているファイルを削除してもよろしいですか？", "削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Anything but Yes returns before the lists are read.
            if (dResult != DialogResult.Yes) { return; }

            TreeView tView = GetTreeView(TabControl.SelectedIndex);
            ListView lView = GetListView(TabControl.SelectedIndex);
            if (lView.SelectedItems.Count <= 0) { return; }
            this.MainForm.Cursor = Cursors.WaitCursor;

            try
            {
                lView.BeginUpdate();
                int itemCount = lView.SelectedItems.Count;
                // The bar runs from zero to the number of selected items, one step per file.
                tspBar.Value = 0;
                tspBar.Minimum = 0;
                tspBar.Maximum = itemCount;
                tsLabel.Text = "ファイルを削除中";
                this.frmMain.Update();

                // Each pass deletes the first selected item and then removes it from the list, so
                // index 0 always names the next item; the count is read once up front because the
                // selection shrinks on each pass.
                if (lView.Columns[0].Text == "ディスク名")
                {
                    for (int i = 0; i < itemCount; i++)
                    {
                        String dn1 = lView.SelectedItems[0].Name;
                        String dn2 = lView.SelectedItems[0].SubItems[1].Name;
                        // Both numbers are placed unquoted, so both must be numeric text.
                        DataRow[] dr = tblFile.Select("ディスク番号=" + dn1 + " AND ファイル番号=" + dn2);
                        for (int j = 0; j < dr.GetLength(0); j++)
                        {
                            if (dr[j].RowState != DataRowState.Deleted) { dr[j].Delete(); }
                        }
                        lView.SelectedItems[0].Remove();
                        tspBar.Value += 1;
                    }
                }
                else if (lView.Columns[0].Text == "ファイル名")
                {
                    // In a file list the disc number is the same for every row, taken once from
                    // the selected tree node.
                    String dn1 = tView.SelectedNode.Name;
                    for (int i = 0; i < itemCount; i++)
                    {
                        String dn2 = lView.SelectedItems[0].Name;
                        DataRow[] dr = tblFile.Select("ディスク番号=" + dn1 + " AND ファイル番号=" + dn2);
                        for (int j = 0; j < dr.GetLength(0); j++)
                        {
                            if (dr[j].RowState != DataRowState.Deleted) { dr[j].Delete(); }
                        }
                        lView.SelectedItems[0].Remove();
                        tspBar.Value += 1;
                    }
                }
                // Sorting again redraws the alternate row colors after the removals.
                this.SortListViewItem(lView, "ファイル");
                tspBar.Value = 0;
                tsLabel.Text = "";
                this.frmMain.Update();
                this.frmMain.EditedData = true;
            }
            catch (Exception ex) { MessageBox.Show("ファイルの編集でエラーがありました。\r\n" + ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                lView.EndUpdate();
                this.MainForm.Cursor = Cursors.Arrow;
            }
        }
        #endregion

        #region 検索タブページのコンテキストメニューのイベント
        /// <summary>
        /// 検索ワードを編集する
        /// </summary>
        private void 検索ワードの編集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeView tView = GetTreeView(TabControl.SelectedIndex);
                String strTabTitle = TabControl.SelectedTab.Text;
                String outputNeedle = cfg.TabPageSettings[strTabTitle].SearchWordSettings.OutputNeedle;
                // The text is cut on the trimmed separator's characters, as GetSearchWord does,
                // and the pieces are trimmed where they are used.
                String[] ary_search = tView.SelectedNode.Text.Split(outputNeedle.Trim().ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // The category box offers 全てのカテゴリ followed by the category tab names from the
                // settings.
                ArrayList AutoCompleteArrayData = new ArrayList();
                AutoCompleteArrayData.Add("全てのカテゴリ");
                AutoCompleteArrayData.AddRange(cfg.TabPageSettings.GetCategoryTabNameList());
                String[] AutoCompleteArrayDataList = new String[AutoCompleteArrayData.Count];
                for (int i = 0; i < AutoCompleteArrayData.Count; i++)
                { AutoCompleteArrayDataList[i] = AutoCompleteArrayData[i].ToString(); }
                // The column box offers the column names of the "ファイル" column list, the table that
                // searches run on.
                ColumnList ColData = new ColumnList("ファイル");//カラム名を取得し、配列に格納する
                String[] ColumnListData = new String[ColData.Count];
                for (int i = 0; i < ColData.Count; i++)
                { ColumnListData[i] = ColData[i].ColumnName; }
                frmInputSearchWord fissw = new frmInputSearchWord(tView, cfg, AutoCompleteArrayDataList, ColumnListData);
                // The dialog opens with the current word's three parts.
                fissw.cboxCategory.Text = ary_search[0].Trim();
                fissw.cboxColumn.Text = ary_search[1].Trim();
                fissw.tboxWord.Text = ary_search[2].Trim();
                if (fissw.ShowDialog(this.MainForm) == DialogResult.OK)
                {
                    // On OK the old word is removed from the settings by its three parts, its node
                    // is removed, and the edited word is appended to the settings.
                    cfg.TabPageSettings[strTabTitle].SearchWordSettings.RemoveAt(ary_search[0].Trim(), ary_search[1].Trim(), ary_search[2].Trim());
                    tView.SelectedNode.Remove();
                    cfg.TabPageSettings[strTabTitle].SearchWordSettings.Add(fissw.cboxCategory.Text, fissw.cboxColumn.Text, fissw.tboxWord.Text);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// 検索ワードを削除する
        /// </summary>
        private void 検索ワードの削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dResult = MessageBox.Show("この検索ワードを削除しますか？", "検索ワードの削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Only Cancel stops here; OK goes on to delete.
            if (dResult == DialogResult.Cancel) { return; }

            try
            {
                TreeView tView = GetTreeView(TabControl.SelectedIndex);
                String strTabTitle = TabControl.SelectedTab.Text;
                String outputNeedle = cfg.TabPageSettings[strTabTitle].SearchWordSettings.OutputNeedle;
                // This split uses the untrimmed separator, so spaces also cut the text, and pieces
                // from the third on are joined with single spaces. With " > ", the text a > b > x
                // y gives the word x y.
                String[] ary_search = tView.SelectedNode.Text.Split(outputNeedle.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                String CategoryName = ary_search[0];
                String ColumnName = ary_search[1];
                String Word = "";
                for (int i = 2; i < ary_search.GetLength(0); i++) { Word += ary_search[i] + " "; }
                // The trailing space added by the loop is removed so the word matches the stored
                // one.
                Word = Word.Remove(Word.Length - 1);

                // The settings entry is removed by its three parts, then the node; if the first
                // step throws, the catch leaves the node in place.
                cfg.TabPageSettings[strTabTitle].SearchWordSettings.RemoveAt(CategoryName, ColumnName, Word);
                tView.SelectedNode.Remove();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        #region コンテキストメニューのイベント

        /// <summary>
        /// ファイルリストから、選択されているアイテムのファイル名をクリップボードへコピーする
        /// </summary>
        private void ファイル名のコピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ListView lView = GetListView(TabControl.SelectedIndex);
                if (lView == null || lView.Items == null || lView.SelectedItems.Count <= 0) { return; }
                // The selected items are copied into an array in SelectedItems order for the
                // clipboard method.
                ListViewItem[] lvitem = new ListViewItem[lView.SelectedItems.Count];
                for (int i = 0; i < lView.SelectedItems.Count; i++)
                {
                    lvitem[i] = lView.SelectedItems[i];
                }
                this.FilenameCopyToClipboardFromListView(lvitem);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// 検索したファイルが登録されているカテゴリ内容を表示する
        /// </summary>
        private void このファイルが属するディスクを表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ListView lView = GetListView(TabControl.SelectedIndex);
                if (lView.SelectedItems.Count <= 0) { return; }
                // In a search list, the focused item's Name is its disc number.
                String DiscNumber = lView.FocusedItem.Name;
                String CategoryName;
                String TableFilter;
                DataRow[] dr;

                // The number is quoted in this filter, unlike the other disc lookups in this
                // class.
                TableFilter = "ディスク番号='" + DiscNumber + "'";
                dr = this.tblDisc.Select(TableFilter);
                // A disc that cannot be found ends the jump without switching tabs.
                if (dr.GetLength(0) <= 0) { return; }
                CategoryName = dr[0]["カテゴリ"].ToString();
                // The disc's category is the key of its page, and selecting that page raises
                // Selected, which clears that page's list.
                TreeView tView = GetTreeView(TabControl.TabPages.IndexOfKey(CategoryName));
                TabControl.SelectedIndex = TabControl.TabPages.IndexOfKey(CategoryName);
                for (int i = 0; i < tView.Nodes.Count; i++)
                {
                    // The node whose Name matches the number is selected, so the tree shows the
                    // disc.
                    if (tView.Nodes[i].Name.Equals(DiscNumber))
                    {
                        tView.SelectedNode = tView.Nodes[i];
                        break;
                    }
                }
                // lView still refers to the search list that was read before the switch. Its first
                // selected item's Name gives the disc, whose files SetFilesOfDiscToListView puts
                // in the now-selected tab's list.
                this.SetFilesOfDiscToListView(lView.SelectedItems[0].Name);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ディスクリスト(ファイルリスト)のコンテキストメニューの一括変更をクリックされた時発生するイベントの処理
        /// </summary>
        private void 一括変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The clicked entry's Text is both the prompt and the column that is written, so
                // one handler serves every column.
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                DataRow[] dr;
                TreeView tView = GetTreeView(TabControl.SelectedIndex);
                ListView lView = GetListView(TabControl.SelectedIndex);
                String value = "";
                String disknumber = "";
                String filenumber = "";
                // Each kind of column opens its own input dialog, and cancelling any of them
                // returns with nothing written.
                switch (item.Text)
                {
                    case "種類":
                    case "タグ":
                    case "クオリティ":
                    case "カテゴリ":
                        {
                            using (frmInputText fInputText = new frmInputText(this.cfg, item.Text + "の一括変更"))
                            {
                                if (fInputText.ShowDialog(this.MainForm) == DialogResult.Cancel) { return; }
                                // The text is taken inside the using block, before the dialog is
                                // disposed.
                                value = fInputText.InputText;
                            }
                            // A disc needs a category, whose tab holds it.
                            if (item.Text == "カテゴリ" && value.Trim() == "")
                            {
                                MessageBox.Show("カテゴリが入力されていません。", "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            break;
                        }
                    case "コメント":
                        {
                            using (frmInputMultiLineText fInputMultiLineText = new frmInputMultiLineText(this.cfg, item.Text + "の一括変更"))
                            {
                                if (fInputMultiLineText.ShowDialog(this.MainForm) == DialogResult.Cancel) { return; }
                                value = fInputMultiLineText.InputText;
                            }
                            break;
                        }
                    case "作成日時":
                        {
                            using (frmInputDate fInputDate = new frmInputDate(item.Text + "の一括変更"))
                            {
                                if (fInputDate.ShowDialog(this.MainForm) == DialogResult.Cancel) { return; }
                                // The date is stored as the text the date dialog returns.
                                value = fInputDate.DateTime;
                            }
                            break;
                        }
                    case "サイズ":
                        {
                            using (frmInputSize fInputSize = new frmInputSize(item.Text + "の一括変更"))
                            {
                                if (fInputSize.ShowDialog(this.MainForm) == DialogResult.Cancel) { return; }
                                // The size is stored as the number written as a string.
                                value = fInputSize.FileSize.ToString();
                            }
                            break;
                        }
                }

                //最初のカラムが「ディスク名」で、二番目のカラムが「ファイル名」でなければ
                if (lView.Columns[0].Text.Equals("ディスク名") && !lView.Columns[1].Text.Equals("ファイル名"))
                {
                    foreach (ListViewItem lvitem in lView.SelectedItems)
                    {
                        disknumber = lvitem.Name;
                        dr = this.tblDisc.Select("ディスク番号=" + disknumber);
                        if (dr.GetLength(0) > 0)
                        {
                            // The row's column named by the entry text gets the value, and the
                            // copy into the file rows follows so that their name and category stay
                            // equal to the disc's.
                            dr[0][item.Text] = value;
                            this.SetDiscDataToFiles(dr[0]);
                            // The node is removed from the current tree and rebuilt from the row,
                            // so a changed category moves it to another tree.
                            this.DeleteDiscNode(TabControl.SelectedIndex, disknumber);
                            TreeNode DiscNode = new TreeNode();
                            DiscNode.Name = disknumber;
                            DiscNode.Text = dr[0]["ディスク名"].ToString();
                            DiscNode.Tag = dr[0]["トラック番号"];
                            // A bulk change of カテゴリ can name a category that has no tab yet. A tab
                            // is created first so that the moved disc node has a tree to go into,
                            // and the tabs are measured again when it is drawn.
                            if (!this.TabControl.TabPages.ContainsKey(dr[0]["カテゴリ"].ToString()))
                            { this.ChangedTabItemSize = true; this.AddCategoryTabPage(dr[0]["カテゴリ"].ToString()); }
                            // The node and the row's category are handed to AddTreeNode.
                            this.AddTreeNode(DiscNode, dr[0]["カテゴリ"].ToString());
                            this.MainForm.EditedData = true;
                        }
                    }
                    // The disc list is rebuilt for the selected tab; discs moved to another
                    // category drop out of it.
                    this.SetDiscToListView(this.TabControl.SelectedTab.Text, this.TabControl.SelectedIndex);
                    return;
                }

                // In a search list, each file row is found by the disc number in Name and the file
                // number in SubItems[1].Name.
                if (this.TabControl.SelectedTab.Tag.Equals("検索"))
                {
                    //検索タブページで内容の変更
                    foreach (ListViewItem ls in lView.SelectedItems)
                    {
                        disknumber = ls.Name;
                        filenumber = ls.SubItems[1].Name;
                        dr = this.tblFile.Select("ディスク番号=" + disknumber + " AND ファイル番号=" + filenumber);
                        // If a row is missing, dr[0] throws and the catch reports it; rows changed
                        // before that stay changed.
                        dr[0][item.Text] = value;
                    }
                    SearchWordSettings swSettings = this.cfg.TabPageSettings[this.TabControl.SelectedTab.Text].SearchWordSettings;
                    String[] strNp = tView.SelectedNode.Text.Split(swSettings.OutputNeedle.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // The search runs again, so the list shows the new values and drops rows that
                    // no longer match.
                    this.SetSearchFileToListView(strNp[0].Trim(), strNp[1].Trim(), strNp[2].Trim());
                }
                else if (this.TabControl.SelectedTab.Tag.Equals("カテゴリ"))
                {
                    //カテゴリタブページで内容の変更
                    if (tView.SelectedNode != null)
                    {
                        disknumber = tView.SelectedNode.Name;
                        foreach (ListViewItem ls in lView.SelectedItems)
                        {
                            filenumber = ls.Name;
                            dr = this.tblFile.Select("ディスク番号=" + disknumber + " AND ファイル番号=" + filenumber);
                            dr[0][item.Text] = value;
                        }
                        // The disc's files are listed again with the new values.
                        this.SetFileToListView(disknumber, TabControl.SelectedIndex);
                    }
                }
                this.frmMain.EditedData = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ディスクリストのコンテキストメニューのトラック番号連番入力をクリックされた時発生するイベントの処理
        /// </summary>
        private void トラック番号連番入力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeView tView = GetTreeView(TabControl.SelectedIndex);
                ListView lView = GetListView(TabControl.SelectedIndex);
                DataRow[] dr;
                String disknumber = "";
                // The number dialog starts at 1.
                using (frmInputNumber frmInputNumber = new frmInputNumber("トラック番号の入力", 1m))
                {
                    if (frmInputNumber.ShowDialog(this.MainForm) == DialogResult.Cancel) { return; }
                    decimal trackNum = frmInputNumber.Number;
                    // Only category tabs are handled; on any other tab the number is read but not
                    // used.
                    if (this.TabControl.SelectedTab.Tag.Equals("カテゴリ"))
                    {
                        foreach (ListViewItem lvitem in lView.SelectedItems)
                        {
                            disknumber = lvitem.Name;
                            dr = this.tblDisc.Select("ディスク番号=" + disknumber);
                            // Numbers are given in SelectedItems order and increase after each
                            // use, so starting at 5 with three discs selected gives 5, 6 and 7.
                            dr[0]["トラック番号"] = trackNum++;
                            // Tree nodes are keyed by disc number, so Nodes[key] finds the node,
                            // and its Tag is updated to match the row.
                            tView.Nodes[lvitem.Name].Tag = dr[0]["トラック番号"];//ツリービューのトラック番号も更新する
                        }
                        // The tree is sorted again, then the list is rebuilt, so both show the new
                        // order.
                        this.SortTreeViewNode(this.TabControl.SelectedIndex, "ディスク");
                        this.SetDiscToListView(this.TabControl.SelectedTab.Text, this.TabControl.SelectedIndex);
                        this.frmMain.EditedData = true;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ディスクにファイルを追加するコンテキストメニューのドロップダウンメニューの「フォルダから追加」を
        /// クリックされた時、発生するイベントの処理
        /// </summary>
        private void DropDownMenu_AddFileFromFolder(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The entry's text is the folder path, set in tsItem_MouseEnter.
            String strFolder = item.Text;
            TreeView tView = GetTreeView(this.TabControl.SelectedIndex);
            if (tView.SelectedNode == null) { return; }
            Int64 discNumber;
            // A disc number that is not numeric ends the call without touching the cursor.
            if (!Int64.TryParse(tView.SelectedNode.Name, out discNumber)) { return; }
            try
            {
                this.frmMain.Cursor = Cursors.WaitCursor;
                int level;
                // The depth comes from the settings when reading subfolders is on, otherwise it is
                // 1.
                if (cfg.ReadSubDirectory) { level = cfg.ReadSubDirectoryLevel; }
                else { level = 1; }
                // The files are listed only when AddDirectoriesToDataSet returns true; any
                // exception is shown as a missing or empty folder.
                if (this.frmMain.AddDirectoriesToDataSet(discNumber, strFolder, level))
                {
                    MessageBox.Show("ファイルを追加しました。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.frmMain.EditedData = true;
                    this.SetFileToListView(discNumber.ToString(), TabControl.SelectedIndex);
                }
            }
            catch (Exception) { MessageBox.Show("フォルダが存在しないか、フォルダにファイルがありません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            finally { this.frmMain.Cursor = Cursors.Arrow; }
        }
        #endregion

        #region タブコントロールのイベト

        /// <summary>
        /// タブコントロールにイベントを登録する
        /// </summary>
        private void RegisterEventToTabControl(TabControl tCtrl)
        {
            try
            {
                // Called once from the constructor; a second call would attach every handler
                // again.
                tCtrl.DragOver += new DragEventHandler(this.tCtrl_DragOver);
                tCtrl.Selected += new TabControlEventHandler(this.tCtrl_Selected);
                tCtrl.KeyDown += new KeyEventHandler(this.tCtrl_KeyDown);
                tCtrl.DrawItem += new DrawItemEventHandler(this.tCtrl_DrawItem);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void tCtrl_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                TabControl tb = (TabControl)sender;
                // e.Index is the position of the tab being drawn; its title is drawn centred.
                String TabName = tb.TabPages[e.Index].Text;
                // A TabFontColor whose ARGB value is 0 is replaced with Color.Empty before the
                // brush is made.
                if (cfg.TabFontColor.ToArgb() == 0) { cfg.TabFontColor = Color.Empty; }
                // A new brush and StringFormat are created on every draw and disposed after it.
                using (SolidBrush brush = new SolidBrush(cfg.TabFontColor))
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    // The configured tab font is used, not the control's Font.
                    e.Graphics.DrawString(TabName, cfg.TabFont, brush, e.Bounds, sf);
                }
                // Measuring every tab title is costly, so it runs only when changedTabItemSize is
                // set. The flag is cleared here, and callers set it again when tab names
                // change.
                if (this.changedTabItemSize)
                {
                    // The Graphics object is disposed after measuring.
                    Graphics g = tb.CreateGraphics();
                    SizeF maxs = new SizeF();
                    int MaxTabNameLength = 0;
                    foreach (TabPage tp in tb.TabPages)
                    {
                        // TextRenderer measures each title in the tab font, keeping the largest
                        // width and height found.
                        SizeF s = TextRenderer.MeasureText(g, tp.Text, cfg.TabFont);
                        if (maxs.Width < s.Width) { maxs.Width = s.Width; }
                        if (maxs.Height < s.Height) { maxs.Height = s.Height; }
                        if(tp.Text.Length > MaxTabNameLength) { MaxTabNameLength = tp.Text.Length; }
                    }
                    // All tabs share one fixed size, set by the widest and tallest title plus 10
                    // pixels of padding. A widest title 83.2 pixels wide gives 84 + 10 = 94.
                    // The flag is cleared before ItemSize is set, since setting it repaints the tabs.
                    this.changedTabItemSize = false;
                    tb.ItemSize = new Size((int)Math.Ceiling(maxs.Width) + 10, (int)Math.Ceiling(maxs.Height) + 10);
                    g.Dispose();
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); } 
        }

        private void tCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                TabControl tb = (TabControl)sender;
                // Ctrl+S calls the main form's save button handler.
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.S:
                            this.MainForm.tsbtnSave_Click(sender, e);
                            break;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// タブが選択された時発生するイベント
        /// </summary>
        private void tCtrl_Selected(object sender, TabControlEventArgs e)
        {
            try
            {
                this.MainForm.Cursor = Cursors.WaitCursor;
                // Clear also removes the columns, so the next fill must rebuild the headers; the
                // category page handler attached later may refill the list.
                ListView lView = GetListView(e.TabPageIndex);
                lView.Clear();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { this.MainForm.Cursor = Cursors.Arrow; }
        }

        private void tCtrl_DragOver(object sender, DragEventArgs e)
        {

            try
            {
                // Move is allowed everywhere; dragging a search-word node returns early, so it
                // never switches tabs.
                e.Effect = DragDropEffects.Move;
                TreeNode tn = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (tn != null && tn.Tag != null && tn.Tag.Equals("検索ワード")) { return; }
                TabControl tc = (TabControl)sender;
                // The drop point comes in screen coordinates and is converted to the tab control's
                // client coordinates before the hit test.
                Point pt = tc.PointToClient(new Point(e.X, e.Y));
                for (int i = 0; i < tc.TabCount; i++)
                {
                    // When the pointer is over a tab header, that tab is selected, so the drop
                    // lands on the tree of the hovered category.
                    if (tc.GetTabRect(i).Contains(pt.X, pt.Y))
                    {
                        tc.SelectedTab = tc.TabPages[i];
                        break;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー処理", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        /// <summary>
        /// タブページコントロールにイベントを登録する
        /// </summary>
        private void RegisterEventToTabPage(TabPage tPage)
        {
            // tCtrl_Selected was registered first and clears the list, so the discs are listed
            // after it.
            this.TabControl.Selected += delegate(object sender, TabControlEventArgs e)
            {
                // One handler is attached per page, and each ignores other pages. The Tag is read
                // when the event fires, so it may be set after registration, as AddCategoryTabPage
                // does.
                if (e.TabPage != tPage || !"カテゴリ".Equals(tPage.Tag)) { return; }
                tpData tpD;
                if (this.cfg.TabPageSettings[tPage.Text].Enabled)
                    tpD = this.cfg.TabPageSettings[tPage.Text];
                else
                    tpD = this.cfg.DefaultTabPageData;
                // The settings decide whether clicking a category tab lists its discs at once.
                if (tpD.PutDiscListWhenCategoryTabClick)
                {
                    // The discs of the page's category are listed, reading the category from the
                    // page's text.
                    this.SetDiscToListView(tPage.Text, e.TabPageIndex);
                    // Some platforms raise Selected before the page is shown, and a list laid out
                    // while hidden shows no column header, so it is laid out again once shown.
                    ListView lView = GetListView(e.TabPageIndex);
                    this.TabControl.BeginInvoke((MethodInvoker)delegate { lView.BeginUpdate(); lView.EndUpdate(); });
                }
            };
        }

        #region スプリットコンテナーのイベント

        /// <summary>
        /// スプリットコンテナーにイベントを登録する
        /// </summary>
        private void RegisterEventToSplitContainer(SplitContainer sContainer)
        {
            // A failure to attach the handler is only reported, leaving that splitter's moves
            // unsaved.
            try { sContainer.SplitterMoved += new SplitterEventHandler(this.sContainer_SplitterMoved); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// スプリットコンテナーで、スプリッターが移動された時に発生するイベント
        /// </summary>
        private void sContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // The selected tab's splitter is saved under its own title, whichever splitter
                // raised the event.
                String TabTitle = TabControl.SelectedTab.Text;
                SplitContainer sc = GetSplitContainer(TabControl.SelectedIndex);
                // The entry is created on the first move, so the assignment below always has a
                // target.
                if (cfg.TabPageSettings[TabTitle].SplitContainerSettings[TabTitle] == null)
                {
                    cfg.TabPageSettings[TabTitle].SplitContainerSettings.Add(new scData(TabTitle));
                }
                cfg.TabPageSettings[TabTitle].SplitContainerSettings[TabTitle].SplitterDistance = sc.SplitterDistance;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        #region ツリービューのイベント

        /// <summary>
        /// ディスクリスト(カテゴリ)に関連したイベントを登録する
        /// </summary>
        private void RegisterEventForCategoryListToTreeView(TreeView tView)
        {
            try
            {
                // Category trees get edit and delete keys, a double-click to edit, and
                // drag-and-drop of discs.
                tView.KeyDown += new KeyEventHandler(this.tView_KeyDown);
                tView.KeyUp += new KeyEventHandler(this.tView_KeyUp);
                tView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tView_NodeMouseDoubleClick);
                tView.ItemDrag += new ItemDragEventHandler(this.tView_ItemDrag);
                tView.DragDrop += new DragEventHandler(this.tView_DragDrop);
                tView.DragOver += new DragEventHandler(this.tView_DragOver);
                tView.MouseUp += new MouseEventHandler(this.tView_MouseUp);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// 検索リストにイベントを登録する
        /// </summary>
        private void RegisterEventForSearchListToTreeView(TreeView tView)
        {
            try
            {
                // Search trees share the mouse-up and drag handlers but use their own key
                // handlers.
                tView.MouseUp += new MouseEventHandler(this.tView_MouseUp);
                tView.KeyDown += new KeyEventHandler(this.Search_tView_KeyDown);
                tView.KeyUp += new KeyEventHandler(this.Search_tView_KeyUp);
                tView.ItemDrag += new ItemDragEventHandler(this.tView_ItemDrag);
                tView.DragOver += new DragEventHandler(this.tView_DragOver);
                tView.DragDrop += new DragEventHandler(this.tView_DragDrop);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ツリービュー上でマウスボタンが離された時に発生するイベント
        /// </summary>
        private void tView_MouseUp(object sender, MouseEventArgs e)
        {
            TreeView tView = GetTreeView(TabControl.SelectedIndex);
            ListView lView = GetListView(TabControl.SelectedIndex);
            try
            {
                // The node under the pointer is selected before anything else, so a right-click
                // also selects it.
                TreeNode tn = tView.GetNodeAt(e.Location);
                if (tn == null) { return; }
                tView.SelectedNode = tn;
                switch (e.Button)
                {
                    //左クリックされた事
                    case MouseButtons.Left:
                        this.MainForm.Cursor = Cursors.WaitCursor;
                        // A left-click on a search tab runs the node's search; on any other tab it
                        // lists the files of the clicked disc.
                        if (this.TabControl.SelectedTab.Tag != null && this.TabControl.SelectedTab.Tag.ToString() == "検索")
                        {
                            SearchWordSettings swSettings = cfg.TabPageSettings[this.TabControl.SelectedTab.Text].SearchWordSettings;
                            String[] strNp = this.GetSearchWord(tn.Text, swSettings.OutputNeedle);
                            this.SetSearchFileToListView(strNp[0].Trim(), strNp[1].Trim(), strNp[2].Trim());
                        }
                        else { this.SetFileToListView(tn.Name, TabControl.SelectedIndex); }
                        this.MainForm.Cursor = Cursors.Arrow;
                        break;
                    //右クリックされた事
                    case MouseButtons.Right:
                        if (this.TabControl.SelectedTab.Tag == null) { return; }
                        if (this.TabControl.SelectedTab.Tag.Equals("カテゴリ"))
                        {
                            // A right-click lists the disc's files before showing the menu, so the
                            // menu's actions apply to the disc whose files are shown.
                            this.SetFileToListView(tn.Name, TabControl.SelectedIndex);
                            // The menu position adds the form and tab control origins to the click
                            // point, plus 20 pixels down. With the form at (100,50), the tab
                            // control at (0,30) and a click at (40,60), the menu appears at
                            // (140,160).
                            if (this.cmsTreeView_SelectedDiscNodeMenu != null) { cmsTreeView_SelectedDiscNodeMenu.Show(this.MainForm.Left + TabControl.Left + e.X, this.MainForm.Top + TabControl.Top + e.Y + 20); }
                        }
                        else if (this.TabControl.SelectedTab.Tag.Equals("検索"))
                        {
                            if (this.cmsTreeView_SelectedSearchWordNodeMenu != null) { cmsTreeView_SelectedSearchWordNodeMenu.Show(this.MainForm.Left + TabControl.Left + e.X, this.MainForm.Top + TabControl.Top + e.Y + 20); }
                        }
                        break;

                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// 検索中の検索リストでキーダウンした時にイベント
        /// </summary>
        private void Search_tView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    // Delete runs the same handler as the menu item, including its confirmation
                    // dialog.
                    case Keys.Delete:
                        検索ワードの削除ToolStripMenuItem_Click(sender, e);
                        break;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// 検索リストでキーを離した時のイベント：Up や Down で選んだ検索ワードで検索する
        /// </summary>
        private void Search_tView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Some platforms move the selection before KeyDown is raised and others after, so
                // the arrow keys are handled once the selection has moved.
                TreeView tView = (TreeView)sender;
                if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && tView.SelectedNode != null)
                {
                    SearchWordSettings swSettings = cfg.TabPageSettings[this.TabControl.SelectedTab.Text].SearchWordSettings;
                    this.SetListViewFromSearchWord(tView.SelectedNode.Text, swSettings.OutputNeedle);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void tView_DragOver(object sender, DragEventArgs e)
        {
            // Move is allowed for any data so that DragDrop fires; the drop handler decides what
            // applies.
            try { e.Effect = DragDropEffects.Move; }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ツリービューのノード上でドラッグが離された時に発行するイベント
        /// </summary>
        private void tView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                this.MainForm.Cursor = Cursors.WaitCursor;
                TreeView tView = (TreeView)sender;
                if (tView == null) { return; }
                // Two kinds of data are handled: a tree node dragged from a tree, or a disc list
                // drag whose items were saved in DragListViewItems.
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    // The tab is found three parents up, with the same layout as in
                    // SortListViewItem.
                    TabPage tab = (TabPage)tView.Parent.Parent.Parent;
                    TreeNode tn = (TreeNode)e.Data.GetData(typeof(TreeNode));
                    // On a search tab, dropping one search word on another moves it to just before
                    // the target, in both the settings and the tree.
                    if (tab.Tag.Equals("検索") && tn.Tag != null && tn.Tag.Equals("検索ワード"))
                    {
                        TreeNode tn2 = tView.GetNodeAt(tView.PointToClient(new Point(e.X, e.Y)));
                        if (tn2 != null)
                        {
                            SearchWordSettings swSettings = cfg.TabPageSettings[tab.Text].SearchWordSettings;
                            String[] ary_s1 = this.GetSearchWord(tn.Text, swSettings.OutputNeedle);
                            // The source is removed first and the target index looked up
                            // afterwards, because the removal shifts later indexes. Moving index 1
                            // onto index 3 removes 1, finds the target at 2 and inserts at 2.
                            int n1 = swSettings.IndexOf(ary_s1[0], ary_s1[1], ary_s1[2]);
                            if (n1 < 0) { return; }
                            swData s1 = swSettings[n1];
                            swData ss1 = new swData(s1.CategoryName, s1.ColumnName, s1.SearchWord);
                            swSettings.RemoveAt(n1);
                            String[] ary_s2 = this.GetSearchWord(tn2.Text, swSettings.OutputNeedle);
                            int n2 = swSettings.IndexOf(ary_s2[0], ary_s2[1], ary_s2[2]);
                            if (n2 < 0) { return; }
                            swSettings.Insert(n2, ss1);
                            // A clone is inserted because the original node is removed; tn2.Index
                            // is read after the removal, so it reflects the shifted position.
                            TreeNode t1 = (TreeNode)tn.Clone();
                            tn.Remove();
                            tView.Nodes.Insert(tn2.Index, t1);
                        }
                        return;
                    }
                    // The node's Name is the disc number; dropping a disc on the tree of its own
                    // category does nothing.
                    DataRow[] dr = tblDisc.Select("ディスク番号='" + tn.Name + "'");
                    if (dr[0]["カテゴリ"].Equals(tab.Text)) { return; }
                    // The target is the selected tab, which tCtrl_DragOver switched to while
                    // hovering.
                    if (MessageBox.Show("\"" + tn.Text + "\" を\"" + TabControl.SelectedTab.Text + "\"カテゴリに移動させますか？", "ディスク移動の確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        this.MoveDiscNode(TabControl.SelectedTab.Text, tn);
                    }
                    this.MainForm.EditedData = true;
                }
                else if (e.Data.GetDataPresent(typeof(ListViewItem)))
                {
                    TabPage tab = (TabPage)tView.Parent.Parent.Parent;
                    // List drops rely on DragListViewItems filled by lView_ItemDrag, not on the
                    // drag data itself.
                    if (this.DragListViewItems == null || this.DragListViewItems.GetLength(0) <= 0) { return; }
                    //ディスクリストビューでドラッグしていた場合
                    if (this.DragListViewItems[0].Tag.Equals("ディスク"))
                    {
                        if (MessageBox.Show("選択されたディスクを\"" + TabControl.SelectedTab.Text + "\"カテゴリに移動させますか？", "ディスク移動の確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) { return; }
                        foreach (ListViewItem lvi in this.DragListViewItems)
                        {
                            DataRow[] dr = tblDisc.Select("ディスク番号='" + lvi.Name + "'");
                            // If any dragged disc is already in this category, the return ends the
                            // whole drop, skipping the later discs and the tree refresh.
                            if (dr[0]["カテゴリ"].Equals(tab.Text)) { return; }
                            if (dr[0]["カテゴリ"] != null) { dr[0]["カテゴリ"] = TabControl.SelectedTab.Text; }
                            // The file rows get the disc's new category so that searches by
                            // category find them.
                            this.SetDiscDataToFiles(dr[0]);
                        }
                        //カテゴリタブページのディスクリストを更新
                        for (int i = 0; i < TabControl.TabPages.Count; i++)
                        {
                            // Every category tree is rebuilt from the table, so each one shows its
                            // discs after the move.
                            if (TabControl.TabPages[i].Tag.Equals("カテゴリ"))
                            {
                                this.InfoLabel.Text = this.TabControl.TabPages[i].Text + "を更新中";
                                MainForm.Update();
                                this.SetDiscToTreeView(i);
                            }
                        }
                        MainForm.EditedData = true;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { MainForm.Cursor = Cursors.Arrow; InfoLabel.Text = ""; }
        }

        /// <summary>
        /// ツリービューのノード上でアイテムをドラッグした際に発生するイベント
        /// </summary>
        private void tView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                TreeView tView = (TreeView)sender;
                // The node itself is the drag data, which drop targets read with
                // GetData(typeof(TreeNode)).
                tView.DoDragDrop(e.Item, DragDropEffects.Move);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ツリービューのノード上でダブルクリックした時に発生するイベント
        /// </summary>
        private void tView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Edits the disc of the selected node, since the tree has focus when it is
            // double-clicked.
            this.ディスクの編集ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// ツリービューのノード上でキーを押した時に発生するイベント
        /// </summary>
        private void tView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    // Return edits and Delete deletes, through the same handlers as the menu.
                    case Keys.Return: ディスクの編集ToolStripMenuItem_Click(sender, e); break;
                    case Keys.Delete: ディスクの削除ToolStripMenuItem_Click(sender, e); break;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// ツリービューでキーを離した時のイベント：Up や Down で選んだディスクのファイルを表示する
        /// </summary>
        private void tView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Some platforms move the selection before KeyDown is raised and others after, so
                // the arrow keys are handled once the selection has moved.
                TreeView tView = (TreeView)sender;
                // Only Up and Down list the newly selected disc's files.
                if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && tView.SelectedNode != null)
                { SetFilesOfDiscToListView(tView.SelectedNode.Name); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        #region リストビューのイベント

        /// <summary>
        /// リストビューにイベントを登録する
        /// </summary>
        private void RegisterEventToListView(ListView lView)
        {
            try
            {
                // The same set of handlers is attached to category and search lists alike; each
                // handler checks the list's headers.
                lView.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.lView_ColumnWidthChanged);
                lView.ColumnClick += new ColumnClickEventHandler(this.lView_ColumnClick);
                lView.MouseClick += new MouseEventHandler(this.lView_MouseClick);
                lView.MouseDoubleClick += new MouseEventHandler(this.lView_MouseDoubleClick);
                lView.KeyDown += new KeyEventHandler(this.lView_KeyDown);
                lView.ItemDrag += new ItemDragEventHandler(this.lView_ItemDrag);
                lView.MouseMove += new MouseEventHandler(this.lView_MouseMove);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// リストビューのアイテム上でマウスが動いている時に発生するイベント
        /// </summary>
        private void lView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lView = (ListView)sender;
                ListViewItem lvitem = lView.GetItemAt(e.X, e.Y);

                // When the pointer is over no item, the tooltip is cleared and the tracked item is
                // forgotten.
                if (lvitem == null)
                {
                    this.tTip.ToolTipTitle = "";
                    this.tTip.SetToolTip(lView, "");
                    this.FocusListViewItem = null;
                    return;
                }
                // While the pointer stays on the same item the tooltip is kept, so rows are looked
                // up only when a new item is entered.
                if (lvitem.Equals(this.FocusListViewItem)) { return; }
                this.tTip.ToolTipTitle = "";
                this.tTip.SetToolTip(lView, "");
                this.FocusListViewItem = lvitem;
                TreeNode tn;
                DataRow[] dr;
                string disknumber = "";
                string filenumber = "";
                string strMessage = "";
                string strTabName = this.TabControl.SelectedTab.Text;
                tpData tpD;
                if (this.cfg.TabPageSettings[strTabName].Enabled)
                    tpD = this.cfg.TabPageSettings[strTabName];
                else
                    tpD = this.cfg.DefaultTabPageData;
                // A list without headers gets no tooltip.
                if (lView.Columns.Count <= 0) { return; }
                int columncount = lView.Columns.Count;
                //ディスクに関連したファイルが表示されているリストビューだった場合
                if (lView.Columns[0].Text == "ファイル名")
                {
                    // A file list needs the selected disc node, because its items carry only the
                    // file number.
                    tn = this.GetTreeView(this.TabControl.SelectedIndex).SelectedNode;
                    if (tn == null) { return; }
                    if (!tpD.ListViewSettings["ファイル"].PutToolTipOfFileInfo) { return; }
                    disknumber = tn.Name;
                    filenumber = lvitem.Name;
                    dr = this.tblFile.Select("ディスク番号=" + disknumber + " AND ファイル番号=" + filenumber);
                    if (dr.GetLength(0) <= 0) { return; }
                    // Each line is a label, a full-width space, a colon and another full-width
                    // space, then the value; the comment goes on its own line.
                    strMessage = "種類\x3000：\x3000" + dr[0]["種類"] + "\nタグ名\x3000：\x3000" + dr[0]["タグ"] + "\nサイズ\x3000：\x3000" + this.cfg.FileSizeConvert(dr[0]["サイズ"].ToString()) + "\n作成日時\x3000：\x3000" + dr[0]["作成日時"] + "\nクオリティ\x3000：\x3000" + dr[0]["クオリティ"] + "\nコメント\n" + dr[0]["コメント"] + "\n\nディスク名\x3000：\x3000" + dr[0]["ディスク名"];
                    this.tTip.ToolTipTitle = dr[0]["ファイル名"].ToString();
                    this.tTip.SetToolTip(lView, strMessage);
                }
                else if (columncount >= 2 && lView.Columns[0].Text == "ディスク名" && lView.Columns[1].Text == "ファイル名")
                {
                    if (!tpD.ListViewSettings["検索"].PutToolTipOfFileInfo) { return; }
                    // In a search list both numbers come from the row itself.
                    dr = this.tblFile.Select("ディスク番号=" + lvitem.Name + " AND ファイル番号=" + lvitem.SubItems[1].Name);
                    if (dr.GetLength(0) <= 0) { return; }
                    strMessage = "種類\x3000：\x3000" + dr[0]["種類"] + "\nタグ名\x3000：\x3000" + dr[0]["タグ"] + "\nサイズ\x3000：\x3000" + this.cfg.FileSizeConvert(dr[0]["サイズ"].ToString()) + "\n作成日時\x3000：\x3000" + dr[0]["作成日時"] + "\nクオリティ\x3000：\x3000" + dr[0]["クオリティ"] + "\nコメント\n" + dr[0]["コメント"] + "\n\nディスク名\x3000：\x3000" + dr[0]["ディスク名"];
                    this.tTip.ToolTipTitle = dr[0]["ファイル名"].ToString();
                    this.tTip.SetToolTip(lView, strMessage);
                }
                else if ((columncount == 1 && lView.Columns[0].Text == "ディスク名") || (columncount >= 2 && lView.Columns[0].Text == "ディスク名" && lView.Columns[1].Text != "ファイル名"))
                {
                    if (!tpD.ListViewSettings["ディスク"].PutToolTipOfFileInfo) { return; }
                    // In a disc list the item's Name is the disc number.
                    dr = this.tblDisc.Select("ディスク番号=" + lvitem.Name);
                    if (dr.GetLength(0) <= 0) { return; }
                    strMessage = "カテゴリ\x3000：\x3000" + dr[0]["カテゴリ"] + "\nトラック番号\x3000：\x3000" + dr[0]["トラック番号"] + "\n作成日時\x3000：\x3000" + dr[0]["作成日時"] + "\nコメント\n" + dr[0]["コメント"];
                    this.tTip.ToolTipTitle = dr[0]["ディスク名"].ToString();
                    this.tTip.SetToolTip(lView, strMessage);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// リストビューのアイテムをドラッグした時に発生するイベント
        /// </summary>
        private void lView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                ListView lView = (ListView)sender;
                if (lView.SelectedItems != null)
                {
                    TreeView tView = GetTreeView(TabControl.SelectedIndex);
                    if (tView == null) { return; }
                    this.DragListViewItems = new ListViewItem[lView.SelectedItems.Count];
                    // Only disc lists start a drag, and each dragged item's Tag is set to ディスク,
                    // which tView_DragDrop checks.
                    if (lView.Columns != null && lView.Columns[0].Text == "ディスク名" && lView.Columns[1].Text != "ファイル名")
                    {
                        for (int i = 0; i < lView.SelectedItems.Count; i++)
                        {
                            this.DragListViewItems[i] = lView.SelectedItems[i];
                            this.DragListViewItems[i].Tag = "ディスク";
                        }
                        // The drag data is the single item under the pointer; the whole selection
                        // travels in DragListViewItems.
                        lView.DoDragDrop(e.Item, DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void lView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lView = (ListView)sender;
                TabPage tPage = (TabPage)lView.Parent.Parent.Parent;
                if (lView == null || tPage == null) { return; }
                // Search tabs and file lists edit files; a disc list on a category tab edits the
                // disc.
                if (tPage.Tag.Equals("検索") || (lView.Columns[0] != null && lView.Columns[0].Text.Equals("ファイル名")))
                { this.ファイルの編集ToolStripMenuItem_Click(sender, e); }
                else if (tPage.Tag.Equals("カテゴリ") && lView.Columns != null && lView.Columns[0].Text == "ディスク名")
                { this.ディスクの編集ToolStripMenuItem_Click(sender, e); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// リストビュー上でマウスをクリックした時に発生するイベント
        /// </summary>
        private void lView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lView = (ListView)sender;
                SplitContainer sContainer = GetSplitContainer(TabControl.SelectedIndex);
                if (e.Button == MouseButtons.Right)
                {
                    // The check is on the tree's disc menu; a menu for the list is built below.
                    if (this.cmsTreeView_SelectedDiscNodeMenu != null)
                    {
                        Point pt = new Point();
                        // The X position also adds the splitter distance to place the menu by the
                        // list: a form at 100, a tab control at 0, a splitter at 200 and a click
                        // at 30 give 330.
                        pt.X = (MainForm.Left + TabControl.Left) + (sContainer.SplitterDistance) + e.X;
                        pt.Y = (MainForm.Top + TabControl.Top) + e.Y;
                        if (lView.Columns[0].Text == "ディスク名" && lView.Columns[1].Text != "ファイル名")
                        {
                            // A disc list gets the disc menu; other lists get the search or file
                            // menu according to the tab's Tag.
                            this.SetContextMenuToListView("ディスク");
                            this.cmsListView_SelectedMenuItem.Show(pt);
                        }
                        else
                        {
                            if (this.TabControl.SelectedTab.Tag.Equals("検索")) { this.SetContextMenuToListView("検索"); }
                            else if (this.TabControl.SelectedTab.Tag.Equals("カテゴリ")) { this.SetContextMenuToListView("ファイル"); }
                            this.cmsListView_SelectedMenuItem.Show(pt);
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// リストビュー上でキーを押した時に発生するイベント
        /// </summary>
        private void lView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ListView lView = (ListView)sender;
                switch (e.KeyCode)
                {
                    //デリートキーが押された場合の処理
                    case Keys.Delete:
                        if (lView.Columns.Count <= 0) { return; }
                        // Delete and Return choose the disc or the file handler from the headers,
                        // as the double-click does.
                        if (lView.Columns[0].Text == "ディスク名" && lView.Columns[1].Text != "ファイル名")
                            this.ディスクの削除ToolStripMenuItem_Click(sender, e);
                        else
                            this.ファイルの削除ToolStripMenuItem_Click(sender, e);
                        break;

                    case Keys.Return:
                        if (lView.Columns.Count <= 0) { return; }
                        if (lView.Columns[0].Text == "ディスク名" && lView.Columns[1].Text != "ファイル名")
                            this.ディスクの編集ToolStripMenuItem_Click(sender, e);
                        else
                            this.ファイルの編集ToolStripMenuItem_Click(sender, e);
                        break;

                    //Ctrlが押されていて、アルファベットのAが押された時の処理
                    case Keys.A:
                        if (e.Control)
                        {
                            // Ctrl+A selects every item one at a time.
                            for (int i = 0; i < lView.Items.Count; i++) { lView.Items[i].Selected = true; }
                        }
                        break;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// カラムをクリックした時、発生するイベント
        /// </summary>
        private void lView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView lView = (ListView)sender;
            try
            {
                lView.BeginUpdate();
                String strMode;
                String TabName = TabControl.SelectedTab.Text;
                tpData tp = cfg.TabPageSettings[TabName];
                // The list's kind, taken from its first header, decides which settings entry
                // stores the sort.
                switch (lView.Columns[0].Text)
                {
                    case "ディスク名":
                        {
                            if (lView.Columns.Count >= 2 && lView.Columns[1].Text == "ファイル名")
                            {
                                strMode = "検索";
                                // The clicked header becomes the sort column and the stored
                                // direction is flipped, so a second click on the same header
                                // reverses the order; a new header also flips, so its first
                                // direction depends on the earlier state.
                                tp.ListViewSettings[strMode].OrderName = lView.Columns[e.Column].Text;
                                tp.ListViewSettings[strMode].OrderSort = !tp.ListViewSettings[strMode].OrderSort;
                                SortListViewItem(lView, strMode);
                            }
                            else
                            {
                                strMode = "ディスク";
                                tp.ListViewSettings[strMode].OrderName = lView.Columns[e.Column].Text;
                                tp.ListViewSettings[strMode].OrderSort = !tp.ListViewSettings[strMode].OrderSort;
                                SortListViewItem(lView, strMode);
                            }
                            break;
                        }
                    case "ファイル名":
                        {
                            strMode = "ファイル";
                            tp.ListViewSettings[strMode].OrderName = lView.Columns[e.Column].Text;
                            tp.ListViewSettings[strMode].OrderSort = !tp.ListViewSettings[strMode].OrderSort;
                            SortListViewItem(lView, strMode);
                            break;
                        }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { lView.EndUpdate(); }
        }

        /// <summary>
        /// カラムの 幅を変更したとき、発生するイベント
        /// </summary>
        private void lView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            try
            {
                // First is set while the headers are being rebuilt, so those width changes are not
                // saved.
                if (First) { return; }
                ListView lView = GetListView(TabControl.SelectedIndex);
                if (lView.Columns.Count <= 0) { return; }
                string Name = TabControl.SelectedTab.Text;
                string colName = lView.Columns[e.ColumnIndex].Text;
                tpData tpD = cfg.TabPageSettings[Name];
                // Widths are saved to the tab's own settings entry for the list's kind, by header
                // text and new width.
                if (lView.Columns.Count >= 2 && lView.Columns[0].Text.Equals("ディスク名") && lView.Columns[1].Text.Equals("ファイル名"))
                { tpD.ListViewSettings["検索"].ColumnList.Set(new colData(colName, lView.Columns[e.ColumnIndex].Width)); }
                else if (lView.Columns[0].Text.Equals("ディスク名"))
                { tpD.ListViewSettings["ディスク"].ColumnList.Set(new colData(colName, lView.Columns[e.ColumnIndex].Width)); }
                else if (lView.Columns[0].Text.Equals("ファイル名"))
                { tpD.ListViewSettings["ファイル"].ColumnList.Set(new colData(colName, lView.Columns[e.ColumnIndex].Width)); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        /// <summary>
        /// 指定したフォルダからの読み込みをメニューアイテムにイベント登録する
        /// </summary>
        private void RegisterEventToAddFileFromFolder(ToolStripMenuItem tsItem)
        {
            // The drop-down is rebuilt on every mouse-over, so changes to the folder list appear
            // the next time the entry is hovered.
            tsItem.MouseEnter += new EventHandler(this.tsItem_MouseEnter);
        }

        private void tsItem_MouseEnter(object sender, EventArgs e)
        {
            ToolStripMenuItem tsItem = (ToolStripMenuItem)sender;
            //指定したフォルダから読み込むコンテキストメニューのドロップダウンの作成
            ToolStripDropDownMenu cmsF = new ToolStripDropDownMenu();

            //設定ファイルでフォルダが登録されていない場合の処理
            if (cfg.ReadFolder.Count <= 0)
            {
                ToolStripMenuItem addmenu = new ToolStripMenuItem();
                addmenu.Owner = cmsF;
                addmenu.Text = "フォルダが登録されていません";
                cmsF.Items.Add(addmenu);
                tsItem.DropDown = cmsF;
                return;
            }

            ToolStripMenuItem[] mnu = new ToolStripMenuItem[cfg.ReadFolder.Count];
            int i = 0;
            // One entry per configured folder, in the collection's order; each entry's text is the
            // path that DropDownMenu_AddFileFromFolder reads.
            foreach (String path in cfg.ReadFolder)
            {
                mnu[i] = new ToolStripMenuItem(path);
                mnu[i].Owner = cmsF;
                mnu[i].Click += this.DropDownMenu_AddFileFromFolder;
                i++;
            }
            cmsF.Items.AddRange(mnu);
            tsItem.DropDown = cmsF;
        }

    }
}
