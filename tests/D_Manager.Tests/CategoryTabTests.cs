/*
 * Tests the category tabs end to end. Each test opens a Dialogs scope before the App on the Sample
 * catalogue; the scope's callbacks fill in the forms that the actions open, and its Messages hold
 * the texts shown to the user. The tests act as a user does, through node clicks, raised control
 * events and context-menu items. They then check the Discs and Files tables in memory and the
 * texts that the trees and lists show.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace D_Manager.Tests
{
    /// <summary>The category tabs' jobs, run through DiscTabCtrlEx's trees, lists and menus.</summary>
    public class CategoryTabTests
    {
        private static void RightClickList(ListView lView)
        {
            lView.Focus();
            // A right click at 5,5 is raised through OnMouseClick before the list's menu items are
            // used, as a user's right click comes before the menu.
            App.Raise(lView, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        }

        private static void SelectAll(ListView lView)
        {
            foreach (ListViewItem item in lView.Items) item.Selected = true;
        }

        private static string[] FileNames(DataTable files, long disc)
        {
            // The file names of one disc are sorted here, so the check does not depend on row
            // order. For example, disc 0 of Sample gives other.mp3 and then song [live].mp3.
            return files.Select("ディスク番号=" + disc).Select(r => r["ファイル名"].ToString()).OrderBy(n => n).ToArray();
        }

        // A disc clicked lists its files, and Down lists the next disc's.
        [Fact]
        public void ClickDiscListsFiles()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1");
                // The list shows the files in name order, even though Sample inserts song
                // [live].mp3 first.
                Assert.Equal(new[] { "other.mp3", "song [live].mp3" }, App.Texts(app.List("音楽")));
                // Row 1 is song [live].mp3, whose size is 1234567 bytes. It shows as 1.23 MB,
                // which is 1234567 / 1,000,000 to two places; dividing by 1,048,576 would give
                // 1.18.
                Assert.Equal("1.23 MB", app.List("音楽").Items[1].SubItems[1].Text);
                // Key down and key up are both raised, as a real key press gives. The disc below
                // アルバム 1 is アルバム 2, so its single file live take.flac fills the list.
                App.Raise(app.Tree("音楽"), "OnKeyDown", new KeyEventArgs(Keys.Down));
                App.Raise(app.Tree("音楽"), "OnKeyUp", new KeyEventArgs(Keys.Down));
                Assert.Equal(new[] { "live take.flac" }, App.Texts(app.List("音楽")));
            }
        }

        // frmDiscDataEdit changes the disc; a new category moves it to that tab.
        [Fact]
        public void EditDisc()
        {
            using (new Dialogs(form =>
            {
                // The dialog opens filled from the disc row, which is checked before anything is
                // changed.
                Assert.Equal("アルバム 1", Dialogs.Find<TextBox>(form, "tboxDiscName").Text);
                Dialogs.Find<TextBox>(form, "tboxDiscName").Text = "名盤";
                Dialogs.Find<NumericUpDown>(form, "nudTrackNumber").Value = 7;
                // 書籍 is in no Sample row, so saving has to create a 書籍 tab for the disc to land
                // on.
                Dialogs.Find<ComboBox>(form, "cboxCategory").Text = "書籍";
                Dialogs.Find<TextBox>(form, "tboxComment").Text = "メモ";
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
            }))
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1", MouseButtons.Right);
                App.ClickMenu(app.Tabs.TreeView_SelectedDiscNodeMenu, "ディスクを編集する...");
                DataRow disc = app.Discs.Rows.Find(0L);
                // The track number comes back as the long 7L, although the NumericUpDown was set
                // to 7.
                Assert.Equal(new object[] { "名盤", 7L, "書籍", "メモ" }, new[] { disc["ディスク名"], disc["トラック番号"], disc["カテゴリ"], disc["コメント"] });
                // Moving the disc out leaves only アルバム 2 in 音楽.
                Assert.Equal(new[] { "アルバム 2" }, App.Texts(app.Tree("音楽")));
                Assert.Equal(new[] { "名盤" }, App.Texts(app.Tree("書籍")));
                Assert.True(app.Form.EditedData);
            }
        }

        // ディスクを削除する removes the disc with its files.
        [Fact]
        public void DeleteDisc()
        {
            using (Dialogs dialogs = new Dialogs())
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1", MouseButtons.Right);
                App.ClickMenu(app.Tabs.TreeView_SelectedDiscNodeMenu, "ディスクを削除する");
                // Exactly one confirmation is shown, and the deletion that follows shows it was
                // accepted.
                Assert.Equal("選択されているディスクを削除してもよろしいですか？", dialogs.Messages.Single());
                Assert.Empty(app.Discs.Select("ディスク番号=0"));
                // The disc's file rows go with it, not only the disc row.
                Assert.Empty(app.Files.Select("ディスク番号=0"));
                Assert.Equal(new[] { "アルバム 2" }, App.Texts(app.Tree("音楽")));

                // From the disc list, with the Delete key.
                app.Select("映画");
                ListView discs = app.List("映画");
                discs.Items[0].Selected = true;
                discs.Focus();
                // The Delete key on the disc list asks for confirmation too, so the message count
                // reaches 2.
                App.Raise(discs, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(2, dialogs.Messages.Count);
                Assert.Empty(app.Discs.Select("ディスク番号=2"));
                Assert.Empty(app.Files.Select("ディスク番号=2"));
                Assert.Empty(app.Tree("映画").Nodes);
                // 映画 held only disc 2, so its tree and its disc list are both left empty.
                Assert.Empty(discs.Items);
            }
        }

        // このディスクにファイルを追加する adds a file row numbered after the disc's others.
        [Fact]
        public void AddFileByHand()
        {
            // These values are set inside the callback while the dialog is open and checked after
            // it closes.
            string typeOfNumbered = null;
            bool openAfterError = false;
            using (Dialogs dialogs = new Dialogs(form =>
            {
                // A numbered last part is no file type; a pasted size that is no number is refused and the dialog stays.
                Dialogs.Find<TextBox>(form, "tboxFileName").Text = "bonus.zip.001";
                // The file type comes from the name, and bonus.zip.001 ends in a number, so the
                // box is expected to stay "".
                typeOfNumbered = Dialogs.Find<TextBox>(form, "tboxFileType").Text;
                Dialogs.Find<TextBox>(form, "tboxFileSize").Text = "12a";
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
                openAfterError = form.DialogResult != DialogResult.OK;
                Dialogs.Find<TextBox>(form, "tboxFileName").Text = "bonus.ogg";
                Dialogs.Find<TextBox>(form, "tboxFileSize").Text = "4096";
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
            }))
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1", MouseButtons.Right);
                App.ClickMenu(app.Tabs.TreeView_SelectedDiscNodeMenu, "このディスクにファイルを追加する...");
                // Disc 0 already has files 0 and 1, so the new row's key is (0, 2).
                DataRow file = app.Files.Rows.Find(new object[] { 0L, 2L });
                // The type ogg comes from the name, the size is stored as the text "4096", and the
                // disc name and category are copied from the disc.
                Assert.Equal(new object[] { "bonus.ogg", "ogg", "4096", "アルバム 1", "音楽" }, new[] { file["ファイル名"], file["種類"], file["サイズ"], file["ディスク名"], file["カテゴリ"] });
                Assert.Contains("bonus.ogg", App.Texts(app.List("音楽")));
                Assert.Equal("", typeOfNumbered);
                Assert.True(openAfterError);
                // The refused size "12a" is the only message, so a correct name and size bring no
                // further message.
                Assert.Single(dialogs.Messages);
            }
        }

        // ファイルを編集する edits the selected files, one tab each.
        [Fact]
        public void EditSeveralFiles()
        {
            bool openAfterEmptyName = false;
            using (Dialogs dialogs = new Dialogs(form =>
            {
                TabControl tabs = Dialogs.Find<TabControl>(form, "tabControl1");
                // The two selected files give one tab each, in list order: tab 0 is other.mp3,
                // file (0,1), and tab 1 is song [live].mp3, file (0,0).
                Assert.Equal(2, tabs.TabCount);
                tabs.TabPages[0].Controls["tboxFileTag"].Text = "一";
                // An empty name on the second tab is refused before anything is written.
                tabs.TabPages[1].Controls["tboxFileName"].Text = " ";
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
                // If the first OK was refused, the dialog is still open with no OK result, and the
                // second click saves both tabs.
                openAfterEmptyName = form.DialogResult != DialogResult.OK;
                tabs.TabPages[1].Controls["tboxFileName"].Text = "renamed.mp3";
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
            }))
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1");
                SelectAll(app.List("音楽"));
                RightClickList(app.List("音楽"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "ファイルを編集する...");
                // The tag typed on tab 0 survives the refused first OK and is saved by the second.
                Assert.Equal("一", app.Files.Rows.Find(new object[] { 0L, 1L })["タグ"]);
                Assert.Equal("renamed.mp3", app.Files.Rows.Find(new object[] { 0L, 0L })["ファイル名"]);
                Assert.Contains("renamed.mp3", App.Texts(app.List("音楽")));
                Assert.True(app.Form.EditedData);
                Assert.True(openAfterEmptyName);
                // The empty-name message is the only one, and only its start is compared.
                Assert.StartsWith("ファイル名が入力されていません。", dialogs.Messages.Single());
            }
        }

        // ファイルを削除する removes the selected files.
        [Fact]
        public void DeleteFiles()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1");
                // With nothing selected, nothing is deleted and the cursor is not left waiting.
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "ファイルを削除する");
                Assert.NotEqual(Cursors.WaitCursor, app.Form.Cursor);
                app.List("音楽").Items[0].Selected = true;
                RightClickList(app.List("音楽"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "ファイルを削除する");
                // Only other.mp3, the selected first item, is removed; the unselected file stays
                // in the table and the list.
                Assert.Equal(new[] { "song [live].mp3" }, FileNames(app.Files, 0));
                Assert.Equal(new[] { "song [live].mp3" }, App.Texts(app.List("音楽")));
            }
        }

        // Bulk change of the selected files' サイズ and コメント, and of the selected discs' 作成日時 and カテゴリ (not an empty one).
        [Fact]
        public void BulkChange()
        {
            // There are five callbacks for the five dialogs opened below: size, comment, date,
            // category with nothing entered, and category 書籍.
            using (Dialogs dialogs = new Dialogs(
                form =>
                {
                    Dialogs.Find<TextBox>(form, "tboxFileSize").Text = "777";
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                },
                form =>
                {
                    Dialogs.Find<TextBox>(form, "textBox1").Text = "一行目\r\n二行目";
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                },
                form =>
                {
                    Dialogs.Find<DateTimePicker>(form, "dtpDate").Value = new System.DateTime(2020, 5, 6, 7, 8, 9);
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                },
                form => Dialogs.Find<Button>(form, "button1").PerformClick(),
                form =>
                {
                    Dialogs.Find<TextBox>(form, "textBox1").Text = "書籍";
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                }))
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1");
                SelectAll(app.List("音楽"));
                RightClickList(app.List("音楽"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "サイズ");
                // Both files of disc 0 get the size as the text "777".
                Assert.Equal(new object[] { "777", "777" }, app.Files.Select("ディスク番号=0").Select(r => r["サイズ"]));
                SelectAll(app.List("音楽"));
                RightClickList(app.List("音楽"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "コメント");
                // The multi-line comment is stored whole, with its CRLF.
                Assert.Equal(new object[] { "一行目\r\n二行目", "一行目\r\n二行目" }, app.Files.Select("ディスク番号=0").Select(r => r["コメント"]));

                app.Select("映画");
                SelectAll(app.List("映画"));
                RightClickList(app.List("映画"));
                // On 映画 the list shows discs, so this menu item changes disc rows. The date is
                // stored as text: 2020-05-06 07:08:09 becomes "2020/05/06 07:08:09".
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "作成日時");
                Assert.Equal("2020/05/06 07:08:09", app.Discs.Rows.Find(2L)["作成日時"]);
                // An empty category is refused: the disc stays where it is.
                SelectAll(app.List("映画"));
                RightClickList(app.List("映画"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "カテゴリ");
                Assert.Equal("カテゴリが入力されていません。", dialogs.Messages.Single());
                Assert.Equal("映画", app.Discs.Rows.Find(2L)["カテゴリ"]);
                // With no new category taken, the tab count stays at 3.
                Assert.Equal(3, app.TabControl.TabCount);
                SelectAll(app.List("映画"));
                RightClickList(app.List("映画"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "カテゴリ");
                Assert.Equal("書籍", app.Discs.Rows.Find(2L)["カテゴリ"]);
                // The disc's file rows follow it to the new category.
                Assert.Equal("書籍", app.Files.Rows.Find(new object[] { 2L, 0L })["カテゴリ"]);
                Assert.Empty(app.Tree("映画").Nodes);
                // The disc moves to the 書籍 tree, and the 映画 tree is left empty.
                Assert.Equal(new[] { "映画 1" }, App.Texts(app.Tree("書籍")));
                Assert.True(app.Form.EditedData);
            }
        }

        // The selected discs' tracks are numbered from the start value, in list order.
        [Fact]
        public void NumberTracks()
        {
            using (new Dialogs(form =>
            {
                Dialogs.Find<NumericUpDown>(form, "nudNumber").Value = 5;
                Dialogs.Find<Button>(form, "button1").PerformClick();
            }))
            using (App app = new App(App.Sample))
            {
                // Switching to 映画 and back makes 音楽 a fresh tab selection before its disc list is
                // used.
                app.Select("映画");
                app.Select("音楽");
                SelectAll(app.List("音楽"));
                RightClickList(app.List("音楽"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "選択アイテムのトラック番号を上から連番で割り振る");
                // Numbering starts at 5 and follows list order: disc 0 gets 5 and disc 1 gets 6.
                Assert.Equal(new object[] { 5L, 6L }, new[] { app.Discs.Rows.Find(0L)["トラック番号"], app.Discs.Rows.Find(1L)["トラック番号"] });
                // The tree node whose Name is disc number 1 carries the new track number in its
                // Tag.
                Assert.Equal("6", app.Tree("音楽").Nodes["1"].Tag.ToString());
            }
        }

        // ファイル名をコピーする puts the selected names on the clipboard.
        [Fact]
        public void CopyFileNames()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1");
                SelectAll(app.List("音楽"));
                RightClickList(app.List("音楽"));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "ファイル名をコピーする");
                // Each name is followed by CRLF, the last one too, in list order.
                Assert.Equal("other.mp3\r\nsong [live].mp3\r\n", Clipboard.GetText());
            }
        }

        // A disc dropped on another category's tree, as a node or as disc-list rows, moves there.
        [Fact]
        public void DragDiscToAnotherCategory()
        {
            using (Dialogs dialogs = new Dialogs())
            using (App app = new App(App.Sample))
            {
                TreeNode node = app.Tree("音楽").Nodes.Cast<TreeNode>().Single(n => n.Text == "アルバム 1");
                app.Select("映画");
                // The node is wrapped in a DataObject and dropped through OnDragDrop, with no real
                // mouse drag.
                App.Raise(app.Tree("映画"), "OnDragDrop", new DragEventArgs(new DataObject(node), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal("\"アルバム 1\" を\"映画\"カテゴリに移動させますか？", dialogs.Messages.Single());
                Assert.Equal("映画", app.Discs.Rows.Find(0L)["カテゴリ"]);
                Assert.Equal(new object[] { "映画", "映画" }, app.Files.Select("ディスク番号=0").Select(r => r["カテゴリ"]));
                // After the move the 映画 tree lists アルバム 1 before 映画 1.
                Assert.Equal(new[] { "アルバム 1", "映画 1" }, App.Texts(app.Tree("映画")));
                Assert.Equal(new[] { "アルバム 2" }, App.Texts(app.Tree("音楽")));

                app.Select("音楽");
                ListView discs = app.List("音楽");
                discs.Items[0].Selected = true;
                // What lView_ItemDrag records before the drag itself, which needs a real mouse.
                discs.Items[0].Tag = "ディスク";
                typeof(DiscTabCtrlEx).GetField("DragListViewItems", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(app.Tabs, new[] { discs.Items[0] });
                app.Select("映画");
                // Here the DataObject holds the list item and not a tree node, which exercises the
                // disc-list path of the drop.
                App.Raise(app.Tree("映画"), "OnDragDrop", new DragEventArgs(new DataObject(discs.Items[0]), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal("映画", app.Discs.Rows.Find(1L)["カテゴリ"]);
                Assert.Equal("映画", app.Files.Rows.Find(new object[] { 1L, 0L })["カテゴリ"]);
                Assert.Empty(app.Tree("音楽").Nodes);
                // The 映画 tree now holds three nodes: 映画 1, アルバム 1 and アルバム 2.
                Assert.Equal(3, app.Tree("映画").Nodes.Count);
            }
        }

        // A header click sorts and a second reverses; the tree follows its settings; widths and splitter are kept.
        [Fact]
        public void SortingAndLayoutAreKept()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample, cfg =>
            {
                cfg.TabPageSettings.Add("音楽", "カテゴリ");
                // The 音楽 tree is set to order by トラック番号 with OrderSort false, so track 2 (アルバム 2)
                // comes before track 1 (アルバム 1).
                cfg.TabPageSettings["音楽"].TreeViewSettings.Set(new tvData("ディスク", "トラック番号", false, null, System.Drawing.Color.Empty));
            }))
            {
                Assert.Equal(new[] { "アルバム 2", "アルバム 1" }, App.Texts(app.Tree("音楽")));
                App.ClickNode(app.Tree("音楽"), "アルバム 1");
                ListView files = app.List("音楽");
                // The first click on the name column reverses the ascending start, putting song
                // before other; the second click restores it.
                App.Raise(files, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "song [live].mp3", "other.mp3" }, App.Texts(files));
                App.Raise(files, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "other.mp3", "song [live].mp3" }, App.Texts(files));
                files.Columns[1].Width = 150;
                app.Tabs.GetSplitContainer(0).SplitterDistance = 200;
                // Closing the first form is expected to store the column width and splitter
                // distance that the second form reads back.
                app.Form.Close();

                // A second frmMain starts from the same Settings.xml.
                frmMain form = App.Show();
                DiscTabCtrlEx dtc = (DiscTabCtrlEx)App.Get(form, "dtc");
                Assert.Equal(200, dtc.GetSplitContainer(0).SplitterDistance);
                App.ClickNode(dtc.GetTreeView(0), "アルバム 1");
                // The width is checked after a node click, once the list for that disc is showing.
                Assert.Equal(150, dtc.GetListView(0).Columns[1].Width);
                form.Close();
            }
        }

        // The tooltip over a file row shows its details.
        [Fact]
        public void FileTooltip()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1");
                ListView files = app.List("音楽");
                System.Drawing.Rectangle row = files.Items[1].Bounds;
                // The pointer is moved to 5,2 inside row 1, which is song [live].mp3.
                App.Raise(files, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, row.X + 5, row.Y + 2, 0));
                Assert.Equal("song [live].mp3", app.Tabs.ToolTipInfo.ToolTipTitle);
                string tip = app.Tabs.ToolTipInfo.GetToolTip(files);
                // \x3000 is the ideographic space written on each side of the colon. The size uses
                // the same 1.23 MB form as the list column.
                Assert.Contains("タグ名\x3000：\x3000live", tip);
                Assert.Contains("サイズ\x3000：\x30001.23 MB", tip);
            }
        }
    }
}
