/*
 * Tests that drive the search tab through clicks, menu items and dialogs, then compare the tree's
 * node texts, the found-file list and the saved SearchWordSettings. WithWords seeds an App with a
 * search tab whose words come from "category|column|word" strings, and Words reads the settings
 * back in the same form so the two arrays compare directly. FoundFiles reduces a list view to its
 * sorted second column. Each test opens a Dialogs scope before the App. The actions given to it
 * match, in count and order, the dialogs that the test's clicks open, and its Messages collect
 * what the app reports.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace D_Manager.Tests
{
    /// <summary>The 検索 tab's jobs: search words added, clicked, edited, deleted, reordered.</summary>
    public class SearchTabTests
    {
        /// <summary>
        /// Each string is split on '|' and must yield at least three parts, or parts[2] throws; any
        /// fourth part is ignored. So "音楽|ファイル名|live -take" becomes category 音楽, column ファイル名 and
        /// word "live -take", and a word can never contain '|'.
        /// </summary>
        private static App WithWords(params string[] words)
        {
            return new App(App.Sample, cfg =>
            {
                cfg.TabPageSettings.Add("検索", "検索");
                // Words are kept in the order the user gives them, so that a drag can reorder them.
                cfg.TabPageSettings["検索"].SearchWordSettings.AutoSort = false;
                foreach (string word in words)
                {
                    string[] parts = word.Split('|');
                    cfg.TabPageSettings["検索"].SearchWordSettings.Add(parts[0], parts[1], parts[2]);
                }
            });
        }

        /// <summary>
        /// Reads the settings by index from 0 to Count-1 and joins the fields with '|', the inverse
        /// of WithWords, so order as well as content is checked.
        /// </summary>
        private static string[] Words(App app)
        {
            SearchWordSettings words = app.Cfg.TabPageSettings["検索"].SearchWordSettings;
            return Enumerable.Range(0, words.Count).Select(i => words[i].CategoryName + "|" + words[i].ColumnName + "|" + words[i].SearchWord).ToArray();
        }

        private static string[] FoundFiles(ListView lView)
        {
            // Sorting the second-column texts makes the assertion independent of the order the
            // list view itself uses.
            return lView.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(n => n).ToArray();
        }

        // 検索ワードの追加 puts the word in the tree and the settings; it is there after a restart.
        [Fact]
        public void AddSearchWord()
        {
            // A local function returning one dialog action: it picks 音楽 and タグ, types the given
            // text and presses button1.
            System.Action<Form> word(string text) => form =>
            {
                Dialogs.Find<ComboBox>(form, "cboxCategory").SelectedItem = "音楽";
                Dialogs.Find<ComboBox>(form, "cboxColumn").SelectedItem = "タグ";
                Dialogs.Find<TextBox>(form, "tboxWord").Text = text;
                Dialogs.Find<Button>(form, "button1").PerformClick();
                // When button1 did not accept the entry, the result is forced to Cancel so the
                // dialog ends and the next click can open the next one; the second "a  b" is
                // refused this way.
                if (form.DialogResult != DialogResult.OK) form.DialogResult = DialogResult.Cancel;
            };
            // Five actions for five clicks: one before the first checks and four in the loop
            // below.
            using (Dialogs dialogs = new Dialogs(word("live"), word("a  b"), word("a  b"), word("   "), word("x")))
            using (App app = new App(App.Sample))
            {
                app.Click("tsbtnAddSearchWord");
                // Tree nodes read as "category> column> word".
                Assert.Equal(new[] { "音楽> タグ> live" }, App.Texts(app.Tree("検索")));
                Assert.Equal(new[] { "音楽|タグ|live" }, Words(app));
                // A word with two spaces is found again when entered again; a word of blanks does not stop the next one.
                for (int i = 0; i < 4; i++) app.Click("tsbtnAddSearchWord");
                // Of the four later entries, only the repeated "a  b" produces a message.
                Assert.Equal(new[] { "既に登録されています。" }, dialogs.Messages);
                Assert.Contains("音楽> タグ> x", App.Texts(app.Tree("検索")));
                app.Form.Close();

                // A new main form reads the settings file written by the first one, which is what
                // shows the words outlived the restart.
                frmMain form = App.Show();
                DiscTabCtrlEx dtc = (DiscTabCtrlEx)App.Get(form, "dtc");
                TabControl tabs = dtc.TabControl;
                Assert.Equal("検索", tabs.TabPages["検索"].Tag);
                // Ordinal sorting fixes the order; the first entry has an empty word part, so it
                // sorts ahead of the others.
                Assert.Equal(new[] { "音楽> タグ> ", "音楽> タグ> a  b", "音楽> タグ> live", "音楽> タグ> x" }, App.Texts(dtc.GetTreeView(tabs.TabPages.IndexOfKey("検索"))).OrderBy(t => t, System.StringComparer.Ordinal));
                // The first tab still lists the sample's discs, so adding words left the category
                // tab alone.
                Assert.Equal(new[] { "アルバム 1", "アルバム 2" }, App.Texts(dtc.GetTreeView(0)));
                form.Close();
            }
        }

        // A word clicked lists the files whose column holds all its words, without '-' words, in its category or all.
        [Fact]
        public void ClickSearchWord()
        {
            using (Dialogs dialogs = new Dialogs())
            using (App app = WithWords("全てのカテゴリ|ファイル名|live", "音楽|ファイル名|live -take", "映画|ファイル名|mp3"))
            {
                // "live" in every category matches three files from different categories.
                App.ClickNode(app.Tree("検索"), "全てのカテゴリ> ファイル名> live");
                Assert.Equal(new[] { "live take.flac", "movie live.avi", "song [live].mp3" }, FoundFiles(app.List("検索")));
                // "-take" drops "live take.flac", and the 音楽 category drops "movie live.avi".
                App.ClickNode(app.Tree("検索"), "音楽> ファイル名> live -take");
                Assert.Equal(new[] { "song [live].mp3" }, FoundFiles(app.List("検索")));
                // The first column of a found item holds its disc name.
                Assert.Equal("アルバム 1", app.List("検索").Items[0].Text);
                App.ClickNode(app.Tree("検索"), "映画> ファイル名> mp3");
                // No mp3 file sits in 映画 here; a later test moves one there.
                Assert.Empty(app.List("検索").Items);
                // A quote in a word is part of the word, not the end of the filter.
                app.Tabs.SetSearchFileToListView("全てのカテゴリ", "ファイル名", "song's");
                // "song's" matches no file name, and no message is reported either.
                Assert.Empty(app.List("検索").Items);
                Assert.Empty(dialogs.Messages);
            }
        }

        // このワードを編集する, このワードを削除する and a word dragged onto another; the settings follow.
        [Fact]
        public void EditDeleteAndReorderWords()
        {
            // The only dialog here is the edit dialog, and it must open on "b" before "x" is typed
            // in its place.
            using (new Dialogs(form =>
            {
                Assert.Equal("b", Dialogs.Find<TextBox>(form, "tboxWord").Text);
                Dialogs.Find<TextBox>(form, "tboxWord").Text = "x";
                Dialogs.Find<Button>(form, "button1").PerformClick();
            }))
            using (App app = WithWords("全てのカテゴリ|ファイル名|a", "全てのカテゴリ|ファイル名|b", "全てのカテゴリ|ファイル名|c", "全てのカテゴリ|ファイル名|d"))
            {
                TreeView words = app.Tree("検索");
                // The right click selects the node, so the menu item then acts on that word.
                App.ClickNode(words, "全てのカテゴリ> ファイル名> b", MouseButtons.Right);
                App.ClickMenu(app.Tabs.TreeView_SelectedSearchWordNodeMenu, "このワードを編集する");
                App.ClickNode(words, "全てのカテゴリ> ファイル名> c", MouseButtons.Right);
                App.ClickMenu(app.Tabs.TreeView_SelectedSearchWordNodeMenu, "このワードを削除する");
                // b has become x and c is gone. In both the tree and the settings x now comes
                // after d, not in b's old place.
                Assert.Equal(new[] { "全てのカテゴリ> ファイル名> a", "全てのカテゴリ> ファイル名> d", "全てのカテゴリ> ファイル名> x" }, App.Texts(words));
                Assert.Equal(new[] { "全てのカテゴリ|ファイル名|a", "全てのカテゴリ|ファイル名|d", "全てのカテゴリ|ファイル名|x" }, Words(app));

                // Nodes[2] is x and Nodes[0] is a.
                TreeNode dragged = words.Nodes[2], target = words.Nodes[0];
                // The drop point is two pixels inside a's bounds, converted to screen coordinates
                // because DragEventArgs carries screen X and Y.
                Point drop = words.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
                // OnDragDrop is raised directly, with the dragged TreeNode as the data.
                App.Raise(words, "OnDragDrop", new DragEventArgs(new DataObject(dragged), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                // x lands ahead of the node it was dropped on, and the settings list is reordered
                // the same way.
                Assert.Equal(new[] { "全てのカテゴリ> ファイル名> x", "全てのカテゴリ> ファイル名> a", "全てのカテゴリ> ファイル名> d" }, App.Texts(words));
                Assert.Equal(new[] { "全てのカテゴリ|ファイル名|x", "全てのカテゴリ|ファイル名|a", "全てのカテゴリ|ファイル名|d" }, Words(app));
            }
        }

        // このファイルが属するディスクを表示 opens the found file's disc in its category tab.
        [Fact]
        public void ShowDiscOfFoundFile()
        {
            using (new Dialogs())
            using (App app = WithWords("全てのカテゴリ|ファイル名|take"))
            {
                // "take" matches only "live take.flac".
                App.ClickNode(app.Tree("検索"), "全てのカテゴリ> ファイル名> take");
                ListView found = app.List("検索");
                // Selecting and focusing the item, then focusing the list, gives the menu a
                // current item to act on.
                found.Items[0].Selected = true;
                found.FocusedItem = found.Items[0];
                found.Focus();
                App.Raise(found, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                App.ClickMenu(app.Tabs.ListView_SelectedMenuItem, "このファイルが属するディスクを表示");
                Assert.Equal("音楽", app.TabControl.SelectedTab.Text);
                // The app switches to the 音楽 tab and selects the file's disc, whose list holds
                // that single file.
                Assert.Equal("アルバム 2", app.Tree("音楽").SelectedNode.Text);
                Assert.Equal(new[] { "live take.flac" }, App.Texts(app.List("音楽")));
            }
        }

        // Files that come in by a text import are found by a word for their new category.
        [Fact]
        public void ImportedFilesAreFoundInTheirCategory()
        {
            // A two-line UTF-8 text file in a fresh folder is the import source.
            string text = System.IO.Path.Combine(Catalogue.NewFolder(), "list.txt");
            System.IO.File.WriteAllText(text, "ディスク 1\nsong1 [live].mp3\n", System.Text.Encoding.UTF8);
            using (new Dialogs(form =>
            {
                // The import dialog gets the new category name テキスト取込, reads the file through its
                // ReadTxtFileAndSetList method called by name, and is confirmed.
                Dialogs.Find<ComboBox>(form, "cboxCategoryName").Text = "テキスト取込";
                App.Call(form, "ReadTxtFileAndSetList", text);
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
            }))
            using (App app = WithWords("テキスト取込|ファイル名|song"))
            {
                app.Click("tsbtnImportTextFile");
                App.ClickNode(app.Tree("検索"), "テキスト取込> ファイル名> song");
                // The word set up for テキスト取込 before the import finds the imported file.
                Assert.Equal(new[] { "song1 [live].mp3" }, FoundFiles(app.List("検索")));
            }
        }

        // A disc edited into another category, under a new name, has its files found there under that name.
        [Fact]
        public void EditedDiscsFilesAreFoundInTheNewCategory()
        {
            using (new Dialogs(form =>
            {
                Dialogs.Find<TextBox>(form, "tboxDiscName").Text = "名盤";
                // The edit dialog renames アルバム 1 to 名盤 and moves it into 映画.
                Dialogs.Find<ComboBox>(form, "cboxCategory").Text = "映画";
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
            }))
            using (App app = WithWords("映画|ファイル名|mp3"))
            {
                App.ClickNode(app.Tree("音楽"), "アルバム 1", MouseButtons.Right);
                App.ClickMenu(app.Tabs.TreeView_SelectedDiscNodeMenu, "ディスクを編集する...");
                App.ClickNode(app.Tree("検索"), "映画> ファイル名> mp3");
                // The same word that found nothing in ClickSearchWord now finds both of the moved
                // disc's mp3 files.
                Assert.Equal(new[] { "other.mp3", "song [live].mp3" }, FoundFiles(app.List("検索")));
                // Both found items show the disc's new name in their first column.
                Assert.Equal(new[] { "名盤", "名盤" }, App.Texts(app.List("検索")));
            }
        }

        // A separator set in the settings file builds the word nodes, and the sort at the start keeps it and the words.
        [Fact]
        public void SeparatorFromSettingsIsKept()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // AutoSort is switched on just before the App is disposed; the check after the
                // reload expects it still true.
                using (App app = WithWords("音楽|ファイル名|live", "全てのカテゴリ|ファイル名|mp3")) app.Cfg.TabPageSettings["検索"].SearchWordSettings.AutoSort = true;
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(App.SettingsPath);
                // The path picks the tree view control named 検索 inside the 検索 tab; a 検索ワード element
                // holding 区切り文字 "|" is appended under it.
                System.Xml.XmlNode tree = doc.SelectSingleNode("/設定/コントロール設定/タブ設定[名前='検索']/ツリービュー/コントロール[名前='検索']");
                tree.AppendChild(doc.CreateElement("検索ワード")).AppendChild(doc.CreateElement("区切り文字")).InnerText = "|";
                doc.Save(App.SettingsPath);
                frmMain form = App.Show();
                DiscTabCtrlEx dtc = (DiscTabCtrlEx)App.Get(form, "dtc");
                SettingData cfg = (SettingData)App.Get(form, "cfg");
                // Node texts are now joined with "|", and the sort at start puts the 全てのカテゴリ word
                // before the 音楽 one.
                Assert.Equal(new[] { "全てのカテゴリ|ファイル名|mp3", "音楽|ファイル名|live" }, App.Texts(dtc.GetTreeView(dtc.TabControl.TabPages.IndexOfKey("検索"))));
                SearchWordSettings words = cfg.TabPageSettings["検索"].SearchWordSettings;
                // OutputNeedle holds the separator, and words[1] being 音楽 live shows the settings
                // list itself was reordered, not only the tree.
                Assert.Equal(new[] { "|", "音楽 live" }, new[] { words.OutputNeedle, words[1].CategoryName + " " + words[1].SearchWord });
                Assert.True(words.AutoSort);
                Assert.Empty(dialogs.Messages);
                form.Close();
            }
        }

        // A search word of blanks is refused with a message, and so is a column the file table lacks.
        [Fact]
        public void SearchMistakesAreReported()
        {
            using (Dialogs dialogs = new Dialogs())
            using (App app = WithWords("全てのカテゴリ|存在しない|live"))
            {
                // 存在しない names no column, which gives exactly one message.
                App.ClickNode(app.Tree("検索"), "全てのカテゴリ> 存在しない> live");
                Assert.Equal("検索するカラムが存在しません。", dialogs.Messages.Single());
                app.Tabs.SetSearchFileToListView("全てのカテゴリ", "ファイル名", "  ");
                // Last is used because the column message is still in the list; a blank-only word
                // adds the second message.
                Assert.Equal("検索する文字の入力がされていません。", dialogs.Messages.Last());
                // Neither mistake puts anything in the list.
                Assert.Empty(app.List("検索").Items);
            }
        }
    }
}
