/*
 * Runs the main window end to end against a catalogue file and a settings file. Most tests open it
 * through App on a copy of the sample catalogue. App.Show opens a new window from the saved state,
 * so a test can check what survives a restart. Dialogs answers the prompts and drives the modal
 * forms the window opens. Startup, saving, exit, categories, tab clicks, the drawn list header and
 * the settings form are each checked by their own test.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace D_Manager.Tests
{
    using File = System.IO.File;

    /// <summary>The main window's own jobs: start, save, exit, add a tab, tab click, settings.</summary>
    public class MainFormTests
    {
        // Settings made when missing, the catalogue beside the program, a tab a category, the 検索 tab.
        [Fact]
        public void StartOpensTheCatalogue()
        {
            // The start is expected to load D_Manager.mdb from the program's own folder, so the
            // sample is copied there and deleted in finally; deleting the settings file makes the
            // start write a new one.
            string database = Path.Combine(Application.StartupPath, "D_Manager.mdb");
            File.Delete(App.SettingsPath);
            File.Delete(database);
            File.Copy(Catalogue.Create(Catalogue.NewFolder(), App.Sample), database);
            try
            {
                using (new Dialogs())
                {
                    frmMain form = App.Show();
                    Assert.True(File.Exists(App.SettingsPath));
                    TabControl tabs = (TabControl)App.Get(form, "tabControl1");
                    // The sample's two categories come first in that order, with 検索 last.
                    Assert.Equal(new[] { "音楽", "映画", "検索" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                    DiscTabCtrlEx dtc = (DiscTabCtrlEx)App.Get(form, "dtc");
                    Assert.Equal(new[] { "アルバム 1", "アルバム 2" }, App.Texts(dtc.GetTreeView(0)));
                    Assert.Equal(new[] { "映画 1" }, App.Texts(dtc.GetTreeView(1)));
                    Assert.Equal("検索", tabs.TabPages[2].Tag);
                    form.Close();
                    form.Dispose();
                }
            }
            finally { File.Delete(database); }
        }

        // 保存 and Ctrl+S write the changes; they are there after a restart.
        [Fact]
        public void SaveKeepsChangesAfterRestart()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample))
            {
                app.Discs.Rows.Find(0L)["ディスク名"] = "保存した名前";
                app.Form.EditedData = true;
                // Ctrl+S reaches the window as a key-down on the tab control; EditedData turning
                // false shows that the save ran.
                App.Raise(app.TabControl, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S));
                Assert.False(app.Form.EditedData);
                // This deletion is saved through the toolbar button instead, then the window is
                // closed and opened again from the file.
                app.Files.Rows.Find(new object[] { 0L, 1L }).Delete();
                app.Click("tsbtnSave");
                app.Form.Close();

                frmMain form = App.Show();
                DiscTabCtrlEx dtc = (DiscTabCtrlEx)App.Get(form, "dtc");
                Assert.Equal("保存した名前", dtc.DiscTable.Rows.Find(0L)["ディスク名"]);
                Assert.Null(dtc.FileTable.Rows.Find(new object[] { 0L, 1L }));
                form.Close();
            }
        }

        // Closing with changes asks; キャンセル stays open, いいえ drops them, はい saves; the window's place comes back.
        [Fact]
        public void ExitAsksAndKeepsTheWindowPlace()
        {
            using (Dialogs dialogs = new Dialogs())
            using (App app = new App(App.Sample))
            {
                // The position and size set here are expected back in the next window, so closing
                // must store them.
                app.Form.Location = new Point(30, 40);
                app.Form.Size = new Size(700, 500);
                app.Discs.Rows.Find(0L)["ディスク名"] = "変更";
                app.Form.EditedData = true;
                // Cancel to the save prompt keeps the window open and writes nothing.
                dialogs.Answer = text => DialogResult.Cancel;
                app.Form.Close();
                Assert.True(app.Form.Visible);
                Assert.Equal("変更が保存されていません。保存しますか？", dialogs.Messages.Last());

                dialogs.Answer = text => DialogResult.No;
                app.Form.Close();
                Assert.False(app.Form.Visible);
                // After No the window closes, but the file still holds the sample name アルバム 1.
                Assert.Equal("アルバム 1", Catalogue.Scalar(app.Database, "SELECT [ディスク名] FROM [ディスク] WHERE [ディスク番号]=0"));

                frmMain form = App.Show();
                // App.Show opens a window with the position and size stored at the last close.
                Assert.Equal(new Point(30, 40), form.Location);
                Assert.Equal(new Size(700, 500), form.Size);
                DiscTabCtrlEx dtc = (DiscTabCtrlEx)App.Get(form, "dtc");
                dtc.DiscTable.Rows.Find(0L)["ディスク名"] = "変更";
                form.EditedData = true;
                // Yes writes 変更 to the file as the window closes.
                dialogs.Answer = text => DialogResult.Yes;
                form.Close();
                Assert.Equal("変更", Catalogue.Scalar(app.Database, "SELECT [ディスク名] FROM [ディスク] WHERE [ディスク番号]=0"));
            }
        }

        // カテゴリの追加 adds and shows the tab; prohibited characters are refused, an existing name adds nothing.
        [Fact]
        public void AddCategoryTab()
        {
            using (Dialogs dialogs = new Dialogs(
                form =>
                {
                    // The '>' in this name is refused with a message and the form stays open; 書籍
                    // is then accepted.
                    Dialogs.Find<TextBox>(form, "textBox1").Text = "本>雑誌";
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                    Assert.True(form.Visible);
                    Dialogs.Find<TextBox>(form, "textBox1").Text = "書籍";
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                },
                form =>
                {
                    // 映画 already exists, so the tab count stays at 4: 音楽, 映画, 検索 and the new 書籍.
                    Dialogs.Find<TextBox>(form, "textBox1").Text = "映画";
                    Dialogs.Find<Button>(form, "button1").PerformClick();
                }))
            using (App app = new App(App.Sample))
            {
                app.Click("tsbtnAddCategory");
                Assert.EndsWith("の入力はできません。", dialogs.Messages.Single());
                Assert.Equal("書籍", app.TabControl.SelectedTab.Text);
                Assert.Equal("カテゴリ", app.TabControl.SelectedTab.Tag);
                Assert.Contains("書籍", app.Cfg.TabPageSettings.GetCategoryTabNameList());
                app.Click("tsbtnAddCategory");
                Assert.Equal(4, app.TabControl.TabCount);
            }
        }

        // A category tab clicked lists its discs when its settings (or the default's) say so.
        [Fact]
        public void TabClickListsDiscs()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample, cfg =>
            {
                // 映画's settings are enabled and keep its list empty; 音楽's are not enabled, so the
                // default settings decide, and they list its discs.
                cfg.TabPageSettings.Add(new tpData("映画", "カテゴリ", false) { Enabled = true });
                cfg.TabPageSettings.Add(new tpData("音楽", "カテゴリ", false));
            }))
            {
                // Starting on 検索 makes each later Select a move to another tab.
                app.Select("検索");
                app.Select("音楽");
                Assert.Equal(new[] { "アルバム 1", "アルバム 2" }, App.Texts(app.List("音楽")).OrderBy(t => t));
                app.Select("映画");
                Assert.Empty(app.List("映画").Items);
            }
        }

        // A tab visited again lists its discs under the column header, as the screen shows it.
        [Fact]
        public void TabVisitedAgainShowsTheHeader()
        {
            using (new Dialogs())
            using (App app = new App(App.Sample))
            {
                // The case tested is leaving 音楽 and coming back; Refresh and DoEvents paint the
                // list before the screen is read.
                app.Select("映画");
                app.Select("音楽");
                ListView discs = app.List("音楽");
                discs.Refresh();
                Application.DoEvents();
                using (Bitmap strip = new Bitmap(discs.ClientSize.Width, 1))
                {
                    using (Graphics g = Graphics.FromImage(strip))
                        g.CopyFromScreen(discs.PointToScreen(new Point(0, 8)), Point.Empty, strip.Size);
                    int background = Enumerable.Range(0, strip.Width).Count(x => strip.GetPixel(x, 0).ToArgb() == discs.BackColor.ToArgb());
                    // If half or more of those pixels are the list's background colour, the header
                    // is taken as not drawn; with a width of 400, 200 such pixels fail.
                    Assert.True(background < strip.Width / 2, background + " of " + strip.Width + " pixels are the list's background");
                }
            }
        }

        // The settings form's pages are saved on OK and the tabs show them.
        [Fact]
        public void SettingsFormSavesAndShows()
        {
            // A 14-point bold font on the sample label stands for a font picked in the form.
            Font big = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            using (new Dialogs(form =>
            {
                ListBox pages = Dialogs.Find<ListBox>(form, "lboxPages");
                // The pages are the read settings, the default tab settings and one page for each
                // tab.
                Assert.Equal(new object[] { "読み込み設定", "デフォルト", "音楽", "映画", "検索" }, pages.Items.Cast<object>());
                Dialogs.Find<CheckBox>(form, "chkBoxReadSubDirectory").Checked = true;
                // デフォルト is selected before the font changes, so the change lands in the default
                // tab settings, where the assert below looks.
                pages.SelectedIndex = 1;
                Dialogs.Find<Label>(form, "lblDiscTreeView_FontSample").Font = big;
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
            }))
            using (App app = new App(App.Sample))
            {
                app.Click("tsbtnSettings");
                // 映画's tree takes the font size set through the default page.
                Assert.Equal(14, app.Tree("映画").Font.Size);
                // Loading a new SettingData from the file shows that OK wrote the settings there,
                // not only applied them.
                SettingData saved = new SettingData(App.SettingsPath);
                saved.Load();
                Assert.True(saved.ReadSubDirectory);
                Assert.True(saved.DefaultTabPageData.TreeViewSettings["ディスク"].Font.Bold);
            }
        }
    }
}
