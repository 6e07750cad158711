/*
 * Drives the main window's reading and import commands, with Dialogs answering each modal form as
 * it opens. Queued handlers fill in the drive, text or CSV form and press its buttons, while
 * message boxes are recorded for the asserts. Folder builds a small tree on disk, and ReadAsDrive
 * puts that folder in the drive list in place of a drive. ImportCsv sets the file and mode, lists
 * the file and presses OK. Handlers are taken in the order the forms open, so a test that clicks
 * twice passes two handlers in matching order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace D_Manager.Tests
{
    using File = System.IO.File;

    /// <summary>Reading a drive or a folder, and importing text and CSV files.</summary>
    public class ImportTests
    {
        /// <summary>A folder with two files and a sub-folder holding one more.</summary>
        private static string Folder()
        {
            // Files of 5, 1 and 2 bytes; the first name's round and square brackets come back as
            // tags, which the asserts expect space-separated in alphabetical order, so (x) [tag]
            // gives "tag x".
            string dir = Catalogue.NewFolder();
            File.WriteAllText(Path.Combine(dir, "a (x) [tag].txt"), "12345");
            File.WriteAllText(Path.Combine(dir, "b.log"), "1");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "12");
            return dir;
        }

        /// <summary>Picks the folder in frmReadDrive's drive list, as if it were a drive, and presses the button.</summary>
        private static void ReadAsDrive(Form form, string dir, string button)
        {
            ListView drives = Dialogs.Find<ListView>(form, "lvDriveList");
            // The folder path becomes a selected item of the drive list, so the button acts on it
            // as on a drive entry.
            drives.Items.Add(dir).Selected = true;
            Dialogs.Find<Button>(form, button).PerformClick();
        }

        // A drive read as a new disc of a category, with the filters, the depth and the default name.
        [Fact]
        public void ReadDriveAsNewDisc()
        {
            string dir = Folder();
            using (Dialogs dialogs = new Dialogs(form => ReadAsDrive(form, dir, "btnOK")))
            using (App app = new App(App.Sample, cfg => { cfg.FilterOfFileRead_FileExtension = true; cfg.FilterOfFileRead_FileExtensionList.Add("log"); }))
            {
                // Selecting 映画 first makes it the category of the disc that is read.
                app.Select("映画");
                app.Click("tsbtnReadDrive");
                // The new disc is expected to be named 映画 2, after the sample's 映画 1.
                Assert.Equal("映画 に 映画 2 を追加しました。", dialogs.Messages.Single());
                Assert.Equal(new[] { "映画 1", "映画 2" }, App.Texts(app.Tree("映画")));
                // Disc 3 is expected for the new disc; b.log is dropped by the log extension
                // filter set above, and c.txt inside sub is not read with these settings, though
                // sub itself is listed.
                Assert.Equal(new[] { "a (x) [tag].txt", "sub" }, app.Files.Select("ディスク番号=3").Select(r => r["ファイル名"].ToString()).OrderBy(n => n));
                Assert.Equal("tag x", app.Files.Select("ディスク番号=3 AND ファイル名='a (x) [tag].txt'")[0]["タグ"]);
                Assert.Equal(new object[] { "映画", "映画" }, app.Files.Select("ディスク番号=3").Select(r => r["カテゴリ"]));
                // EditedData stays true after the read, which is what makes the exit prompt in
                // MainFormTests appear.
                Assert.True(app.Form.EditedData);
            }
        }

        // このディスクにドライブから追加する adds the drive's files to the chosen disc.
        [Fact]
        public void AddDriveToDisc()
        {
            string dir = Folder();
            // With ReadSubDirectory on and depth 2, c.txt inside sub is read as well, and no
            // extension filter is set, so b.log stays.
            using (Dialogs dialogs = new Dialogs(form => ReadAsDrive(form, dir, "btnOK")))
            using (App app = new App(App.Sample, cfg => { cfg.ReadSubDirectory = true; cfg.ReadSubDirectoryLevel = 2; }))
            {
                // The right click selects 映画 1, so the menu item below acts on that disc.
                App.ClickNode(app.Tree("映画"), "映画 1", MouseButtons.Right);
                App.ClickMenu(app.Tabs.TreeView_SelectedDiscNodeMenu, "このディスクにドライブから追加する...");
                Assert.Equal("映画 の 映画 1 にファイルを追加しました。", dialogs.Messages.Single());
                // The five names are the four read from the folder plus movie live.avi, which the
                // disc already held.
                Assert.Equal(new[] { "a (x) [tag].txt", "b.log", "c.txt", "movie live.avi", "sub" }, App.Texts(app.List("映画")).OrderBy(n => n));
                // The files go into the existing disc, so no node is added to the tree.
                Assert.Single(app.Tree("映画").Nodes);
            }
        }

        // このディスクにフォルダから追加する reads a registered folder into the disc.
        [Fact]
        public void AddFolderToDisc()
        {
            string dir = Folder();
            using (Dialogs dialogs = new Dialogs())
            using (App app = new App(App.Sample, cfg => cfg.ReadFolder.Add(dir)))
            {
                App.ClickNode(app.Tree("映画"), "映画 1", MouseButtons.Right);
                // OnMouseEnter is raised before the click so that the drop-down holds an entry
                // whose text is the registered folder path.
                ToolStripMenuItem folders = app.Tabs.TreeView_SelectedDiscNodeMenu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "このディスクにフォルダから追加する");
                App.Call(folders, "OnMouseEnter", System.EventArgs.Empty);
                App.ClickMenu(folders.DropDown, dir);
                Assert.Equal("ファイルを追加しました。", dialogs.Messages.Single());
                // Unlike the drive read above, c.txt is absent: with default settings only the
                // folder's own entries are read.
                Assert.Equal(new[] { "a (x) [tag].txt", "b.log", "movie live.avi", "sub" }, App.Texts(app.List("映画")).OrderBy(n => n));
                Assert.True(app.Form.EditedData);
            }
        }

        // A text file's lines become discs (registered names and number-only lines) and their files.
        [Fact]
        public void ImportTextFile()
        {
            string text = Path.Combine(Catalogue.NewFolder(), "list.txt");
            File.WriteAllText(text, "ディスク 1\nfirst (y) [x].mp3\nsecond.mp3\nディスク 2\nthird.mp3\n2\nfourth.mp3\n", Encoding.UTF8);
            // import makes one handler per category, so the two clicks below import the same file
            // into 書籍 and then into 音楽.
            Action<Form> import(string category) => form =>
            {
                Dialogs.Find<ComboBox>(form, "cboxCategoryName").Text = category;
                Dialogs.Find<TextBox>(form, "tboxDiscName").Text = "ディスク";
                Dialogs.Find<Button>(form, "btnAddDiscName").PerformClick();
                Dialogs.Find<CheckBox>(form, "chkboxContainDiscNumberOnly").Checked = true;
                // The text file is read by calling ReadTxtFileAndSetList with the path rather than
                // through a file dialog.
                App.Call(form, "ReadTxtFileAndSetList", text);
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
            };
            using (new Dialogs(import("書籍"), import("音楽")))
            using (App app = new App(App.Sample))
            {
                app.Click("tsbtnImportTextFile");
                Assert.Equal(new[] { "2", "ディスク 1", "ディスク 2" }, App.Texts(app.Tree("書籍")));
                // New discs are expected to take numbers 3 and 4 in line order: disc 3 gets the
                // two files under ディスク 1, and disc 4 gets third.mp3.
                Assert.Equal(new[] { "first (y) [x].mp3", "second.mp3" }, app.Files.Select("ディスク番号=3").Select(r => r["ファイル名"].ToString()));
                // first (y) [x].mp3 yields the tags x and y, sorted and joined as "x y".
                Assert.Equal("x y", app.Files.Select("ディスク番号=3")[0]["タグ"]);
                Assert.Equal(new[] { "third.mp3" }, app.Files.Select("ディスク番号=4").Select(r => r["ファイル名"].ToString()));
                Assert.True(app.Form.EditedData);
                // In 音楽, whose discs hold tracks 1 and 2, the numbers already taken move on to free ones.
                app.Click("tsbtnImportTextFile");
                // Discs above 5 are the three from the second import; since tracks 1 and 2 are
                // already taken in 音楽, they are expected to get tracks 3, 4 and 5.
                Assert.Equal(new object[] { 3L, 4L, 5L }, app.Discs.Select("カテゴリ='音楽' AND ディスク番号>5", "ディスク番号").Select(r => r["トラック番号"]));
            }
        }

        // A text import without a category says so and keeps the dialog and its lists open.
        [Fact]
        public void TextImportWithoutCategoryStaysOpen()
        {
            // open receives the form's visibility from the timer below, after an OK that closed
            // the form would already have taken effect.
            bool open = false;
            using (Dialogs dialogs = new Dialogs(form =>
            {
                Dialogs.Find<ComboBox>(form, "cboxCategoryName").Text = "";
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
                // Looked at from a timer of the message loop, after a closing dialog would have gone.
                Timer look = new Timer { Interval = 50 };
                look.Tick += delegate
                {
                    // Disposing on the first tick makes the check run once.
                    look.Dispose();
                    open = form.Visible;
                    // With every tab deleted through the tab menu, 追加 adds nothing.
                    App.ClickMenu((ContextMenuStrip)App.Get(form, "cmsTabMenu"), "このタブを削除する");
                    // A category is given this time, but no tab is left to read from, so the later
                    // asserts expect the sample's 3 discs and no further message.
                    Dialogs.Find<ComboBox>(form, "cboxCategoryName").Text = "書籍";
                    Dialogs.Find<Button>(form, "btnOK").PerformClick();
                };
                look.Start();
            }))
            using (App app = new App(App.Sample))
            {
                app.Click("tsbtnImportTextFile");
                // Single: only the first OK, with no category, raises a message.
                Assert.Equal("カテゴリが入力されていません。", dialogs.Messages.Single());
                Assert.True(open);
                Assert.Equal(3, app.Discs.Rows.Count);
            }
        }

        /// <summary>
        /// The file name is set on openFileDialog1 and also passed to ReadCsvFileAndSetList; a mode
        /// of ディスク checks radioAddDisc and any other mode checks radioAddFile.
        /// </summary>
        private static void ImportCsv(Form form, string file, string mode)
        {
            ((OpenFileDialog)App.Get(form, "openFileDialog1")).FileName = file;
            Dialogs.Find<RadioButton>(form, mode == "ディスク" ? "radioAddDisc" : "radioAddFile").Checked = true;
            App.Call(form, "ReadCsvFileAndSetList", file, mode);
            Dialogs.Find<Button>(form, "btnOK").PerformClick();
        }

        // Discs, then files, from CSV files; new categories get their tabs.
        [Fact]
        public void ImportCsvFiles()
        {
            string dir = Catalogue.NewFolder();
            string discs = Path.Combine(dir, "discs.csv"), files = Path.Combine(dir, "files.csv");
            // The CSVs add discs 10 and 11 in 書籍, while lost.pdf names disc 99, which neither the
            // sample nor discs.csv holds.
            File.WriteAllText(discs, "ディスク名,カテゴリ,ディスク番号,トラック番号\n本 1,書籍,10,1\n本 2,書籍,11,2\n", Encoding.UTF8);
            File.WriteAllText(files, "ファイル名,ディスク番号,ファイル番号,種類\nchapter1.pdf,10,0,pdf\nlost.pdf,99,0,pdf\n", Encoding.UTF8);
            using (Dialogs dialogs = new Dialogs(form => ImportCsv(form, discs, "ディスク"), form => ImportCsv(form, files, "ファイル")))
            using (App app = new App(App.Sample))
            {
                app.Click("tsbtnImportCsvFile");
                Assert.Equal(new[] { "本 1", "本 2" }, App.Texts(app.Tree("書籍")));
                // The Tag of the page created for the new category 書籍 is expected to be カテゴリ.
                Assert.Equal("カテゴリ", app.TabControl.TabPages["書籍"].Tag);
                app.Click("tsbtnImportCsvFile");
                Assert.Equal("chapter1.pdf", app.Files.Rows.Find(new object[] { 10L, 0L })["ファイル名"]);
                // The file row has no カテゴリ column of its own in the CSV, so 書籍 is expected to come
                // from disc 10.
                Assert.Equal("書籍", app.Files.Rows.Find(new object[] { 10L, 0L })["カテゴリ"]);
                Assert.Null(app.Files.Rows.Find(new object[] { 99L, 0L }));
                // The missing-disc report for lost.pdf is expected first among the messages.
                Assert.StartsWith("\"lost.pdf\"が属するディスクが未登録です。", dialogs.Messages[0]);
                Assert.True(app.Form.EditedData);
            }
        }

        // Duplicate disc numbers get the answer chosen for all; a row without a category stays out and is reported after a
        // No; a column the table lacks is skipped; a bad value adds nothing and keeps the dialog open; a change of mode
        // checks that mode's columns; the file is closed after reading.
        [Fact]
        public void CsvImportFaults()
        {
            string dir = Catalogue.NewFolder();
            string dup = Path.Combine(dir, "dup.csv"), no = Path.Combine(dir, "no.csv"), bad = Path.Combine(dir, "bad.csv"), badFiles = Path.Combine(dir, "badfiles.csv");
            // dup repeats disc number 0, which the sample holds, and has a 備考 column the disc
            // table lacks; its third row has no category.
            File.WriteAllText(dup, "ディスク名,カテゴリ,ディスク番号,備考\n本 1,書籍,0,a\n本 2,書籍,1,b\n無し,,2,c\n", Encoding.UTF8);
            // no repeats disc 0 for 本 3 and holds a row without a category.
            File.WriteAllText(no, "ディスク名,カテゴリ,ディスク番号\n本 3,書籍,0\n無し 2,,50\n", Encoding.UTF8);
            // bad has a track number that is not a number, and badFiles a file number that is not
            // a number.
            File.WriteAllText(bad, "ディスク名,カテゴリ,トラック番号\n良,書籍,1\n悪,書籍,abc\n", Encoding.UTF8);
            File.WriteAllText(badFiles, "ファイル名,ディスク番号,ファイル番号\nok.txt,0,5\nbad.txt,0,x\n", Encoding.UTF8);
            bool open = false;
            // Imports bad.csv in disc mode, then presses OK again in file mode, which checks file
            // columns against the listed disc file, then imports badFiles. The exclusive open
            // throws if the import still holds the file. open is read last, after all three
            // attempts.
            Action<Form> failing = form =>
            {
                ImportCsv(form, bad, "ディスク");
                Dialogs.Find<RadioButton>(form, "radioAddFile").Checked = true;
                Dialogs.Find<Button>(form, "btnOK").PerformClick();
                ImportCsv(form, badFiles, "ファイル");
                using (System.IO.File.Open(badFiles, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                open = form.Visible;
                form.DialogResult = DialogResult.Cancel;
            };
            bool renumber = true;
            using (Dialogs dialogs = new Dialogs(form => ImportCsv(form, dup, "ディスク"), form => ImportCsv(form, no, "ディスク"), failing))
            using (App app = new App(App.Sample))
            {
                // Renumbering questions get Yes during the first import and No during the second;
                // every other question gets No, so a row without a category is left out.
                dialogs.Answer = text => text.StartsWith("ディスク番号") || text.StartsWith("以降のディスクも") ? (renumber ? DialogResult.Yes : DialogResult.No) : DialogResult.No;
                app.Click("tsbtnImportCsvFile");
                // First import: 本 1 and 本 2 are kept after renumbering, and 無し, with no category,
                // is not added.
                Assert.Equal(new[] { "本 1", "本 2" }, App.Texts(app.Tree("書籍")));
                renumber = false;
                app.Click("tsbtnImportCsvFile");
                Assert.Contains("\"無し 2\" のカテゴリに値がありません。\n\nこのディスクはスキップされます。", dialogs.Messages);
                // Second import: with No to renumbering, 本 3 on the taken disc 0 is not added, so
                // the tree is unchanged.
                Assert.Equal(new[] { "本 1", "本 2" }, App.Texts(app.Tree("書籍")));
                // Cleared so that the count below covers the third import only.
                dialogs.Messages.Clear();
                app.Click("tsbtnImportCsvFile");
                Assert.True(open);
                Assert.Equal(4, dialogs.Messages.Count);
                Assert.Equal("ディスク番号のカラムが存在しません", dialogs.Messages[2]);
                // Neither 良 from bad.csv nor ok.txt from badFiles is added: one bad value in a
                // file keeps out its good rows too.
                Assert.Empty(app.Discs.Select("ディスク名='良'"));
                Assert.Empty(app.Files.Select("ファイル名='ok.txt'"));
            }
        }

        // A CSV header without the needed column is reported and nothing is listed or added.
        [Fact]
        public void CsvWithoutNeededColumn()
        {
            string csv = Path.Combine(Catalogue.NewFolder(), "bad.csv");
            // The header has none of the disc columns; the reported one is カテゴリ.
            File.WriteAllText(csv, "名前,値\n本 1,書籍\n", Encoding.UTF8);
            // Starting at -1 makes the assert fail if the handler never ran.
            int listed = -1;
            using (Dialogs dialogs = new Dialogs(form =>
            {
                ((OpenFileDialog)App.Get(form, "openFileDialog1")).FileName = csv;
                App.Call(form, "ReadCsvFileAndSetList", csv, "ディスク");
                listed = Dialogs.Find<ListView>(form, "lView").Items.Count;
                form.DialogResult = DialogResult.Cancel;
            }))
            using (App app = new App(App.Sample))
            {
                app.Click("tsbtnImportCsvFile");
                Assert.Equal("カテゴリのカラムが存在しません", dialogs.Messages.Single());
                Assert.Equal(0, listed);
                // The sample's 3 discs remain, so nothing was added.
                Assert.Equal(3, app.Discs.Rows.Count);
            }
        }
    }
}
