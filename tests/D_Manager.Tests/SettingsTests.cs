/*
 * Tests SettingData's XML file and the TVSort comparer. The round trip sets many values, saves
 * them, then loads a new SettingData on the same path and compares each value. The fault test
 * counts the messages caught by Dialogs across a file that will not parse, a save that fails and a
 * hand-written search-word block. The order test sorts three tree nodes whose Text, Name and Tag
 * disagree, so each sort key yields a different order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace D_Manager.Tests
{
    using File = System.IO.File;

    public class SettingsTests
    {
        // Everything SettingData writes is read back the same at the next start.
        [Fact]
        public void SettingsRoundTrip()
        {
            using (new Dialogs())
            {
                string path = Path.Combine(Catalogue.NewFolder(), "Settings.xml");
                // Constructing SettingData on a missing path creates the file, as the next check
                // shows.
                SettingData cfg = new SettingData(path);
                Assert.True(File.Exists(path));
                cfg.Load();
                cfg.DefaultDiscName = "ボリューム名";
                cfg.ReadFolder.Add("/tmp/a");
                cfg.FilterOfFileRead_HiddenFile = true;
                cfg.FilterOfFileRead_FileExtension = true;
                cfg.FilterOfFileRead_FileExtensionList.Add("bak");
                cfg.ReadSubDirectory = true;
                cfg.ReadSubDirectoryLevel = 3;
                cfg.DatabaseFilePath = "/tmp/x.mdb";
                cfg.PutOnSizeUnits = false;
                cfg.MainForm_Location = new Point(10, 20);
                cfg.MainForm_Size = new Size(640, 480);
                cfg.TabFontColor = Color.Red;
                cfg.TabPageSettings.Add("音楽", "カテゴリ");
                tpData music = cfg.TabPageSettings["音楽"];
                music.Enabled = true;
                music.PutDiscListWhenCategoryTabClick = false;
                music.SplitContainerSettings["音楽"].SplitterDistance = 222;
                // The arguments are the tree view name, the sort column, the ascending flag, the
                // font and the font colour, as the later checks read them back.
                music.TreeViewSettings.Set(new tvData("ディスク", "トラック番号", false, new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold), Color.FromArgb(1, 2, 3)));
                lvData files = music.ListViewSettings["ファイル"];
                files.OrderName = "サイズ";
                files.OrderSort = false;
                files.GridLines = true;
                files.ChangeRowColor = true;
                files.OddRowColor = Color.Blue;
                files.ColumnList["サイズ"].Width = 150;
                cfg.TabPageSettings.Add("検索", "検索");
                cfg.TabPageSettings["検索"].SearchWordSettings.Add("音楽", "ファイル名", "a -b");
                cfg.Save();

                // A separate instance on the same path, so every value below comes from the file,
                // not from memory.
                SettingData read = new SettingData(path);
                read.Load();
                Assert.Equal("ボリューム名", read.DefaultDiscName);
                // Compared as an object array, which is what ReadFolder.ToArray returns.
                Assert.Equal(new object[] { "/tmp/a" }, read.ReadFolder.ToArray());
                // The folder filter was never set, so it must come back false.
                Assert.True(read.FilterOfFileRead_HiddenFile && read.FilterOfFileRead_FileExtension && !read.FilterOfFileRead_Folder);
                Assert.Equal(new object[] { "bak" }, read.FilterOfFileRead_FileExtensionList.ToArray());
                Assert.True(read.ReadSubDirectory);
                Assert.Equal(3, read.ReadSubDirectoryLevel);
                Assert.Equal("/tmp/x.mdb", read.DatabaseFilePath);
                Assert.False(read.PutOnSizeUnits);
                Assert.Equal(new Point(10, 20), read.MainForm_Location);
                Assert.Equal(new Size(640, 480), read.MainForm_Size);
                Assert.Equal(Color.Red, read.TabFontColor);
                // Only 音楽 is a category tab; the 検索 tab is not listed.
                Assert.Equal(new[] { "音楽" }, read.TabPageSettings.GetCategoryTabNameList());
                tpData tp = read.TabPageSettings["音楽"];
                Assert.True(tp.Enabled);
                Assert.False(tp.PutDiscListWhenCategoryTabClick);
                Assert.Equal(222, tp.SplitContainerSettings["音楽"].SplitterDistance);
                tvData tv = tp.TreeViewSettings["ディスク"];
                Assert.Equal("トラック番号", tv.OrderName);
                Assert.False(tv.OrderSort);
                Assert.Equal(12, tv.Font.Size);
                Assert.True(tv.Font.Bold);
                // Compared by ARGB value because Color equality also compares how a colour was
                // made, not only its channels.
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), tv.FontColor.ToArgb());
                // This tree view setting was never set, yet it comes back with OrderName カテゴリ.
                Assert.Equal("カテゴリ", tp.TreeViewSettings["検索"].OrderName);
                lvData lv = tp.ListViewSettings["ファイル"];
                Assert.Equal("サイズ", lv.OrderName);
                Assert.False(lv.OrderSort);
                Assert.True(lv.GridLines && lv.ChangeRowColor);
                Assert.Equal(Color.Blue, lv.OddRowColor);
                Assert.Equal(150, lv.ColumnList["サイズ"].Width);
                swData sw = read.TabPageSettings["検索"].SearchWordSettings[0];
                Assert.Equal(new[] { "音楽", "ファイル名", "a -b" }, new[] { sw.CategoryName, sw.ColumnName, sw.SearchWord });
                // No colour chosen stays no colour, rather than a transparent one that hides the text.
                Assert.Equal(System.Drawing.Color.Empty, read.DefaultTabPageData.TreeViewSettings["ディスク"].FontColor);
            }
        }

        // A settings file that cannot be read is reported and kept; a failed save closes the file and leaves the tab list
        // as it was; a search-word block inside a tree view gives the tab its separator.
        [Fact]
        public void SettingsFileFaults()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                string path = Path.Combine(Catalogue.NewFolder(), "Settings.xml");
                SettingData cfg = new SettingData(path);
                // The default file's "9" in サイズ is swapped for "x", a value that cannot be parsed
                // as a number.
                string bad = File.ReadAllText(path).Replace("<サイズ>9</サイズ>", "<サイズ>x</サイズ>");
                File.WriteAllText(path, bad);
                cfg = new SettingData(path);
                cfg.Load();
                // Loading reports one message and leaves the bad file exactly as written.
                Assert.Single(dialogs.Messages);
                Assert.Equal(bad, File.ReadAllText(path));

                cfg = new SettingData(Path.Combine(Catalogue.NewFolder(), "Settings.xml"));
                cfg.Load();
                cfg.TabPageSettings.Add("音楽", "カテゴリ");
                // A null ColumnList makes Save fail, which is the second message; the tab list
                // still holds only 音楽.
                cfg.TabPageSettings["音楽"].ListViewSettings["ファイル"].ColumnList = null;
                cfg.Save();
                Assert.Equal(2, dialogs.Messages.Count);
                Assert.Equal(new[] { "音楽" }, Enumerable.Range(0, cfg.TabPageSettings.Count).Select(i => cfg.TabPageSettings[i].Name));
                // Opening with FileShare.None throws if any handle to the file is still open, so
                // getting through this line proves the failed save closed it.
                using (File.Open(cfg.XmlFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }

                // A minimal file with a single search tab whose tree view control carries the
                // search-word block.
                File.WriteAllText(path, "<設定><コントロール設定><タブ設定><名前>検索</名前><タイプ>検索</タイプ><ツリービュー><コントロール>" +
                    "<名前>検索</名前><検索ワード><区切り文字>|</区切り文字></検索ワード></コントロール></ツリービュー></タブ設定></コントロール設定></設定>");
                cfg = new SettingData(path);
                cfg.Load();
                Assert.Equal("|", cfg.TabPageSettings["検索"].SearchWordSettings.OutputNeedle);
                // Reading the separator adds no message.
                Assert.Equal(2, dialogs.Messages.Count);
            }
        }

        // TVSort: track numbers from the Tag, disc numbers from the Name, anything else by the Text, both ways.
        [Fact]
        public void TreeOrders()
        {
            // Tag gives the order 1, 3, 20 and Name the order 1, 2, 10. Both are compared as
            // numbers, since as text "20" would come before "3".
            System.Windows.Forms.TreeNode[] nodes =
            {
                new System.Windows.Forms.TreeNode("ディスク 10") { Name = "2", Tag = "1" },
                new System.Windows.Forms.TreeNode("ディスク 9") { Name = "10", Tag = "3" },
                new System.Windows.Forms.TreeNode("ディスク 2") { Name = "1", Tag = "20" },
            };
            // Sorts a copy with TVSort.Compare; the keys differ, so the sort not being stable does
            // not matter.
            string[] Order(string name, bool ascending)
            {
                var list = nodes.ToList();
                list.Sort(new TVSort(name, ascending).Compare);
                return list.Select(n => n.Text).ToArray();
            }
            Assert.Equal(new[] { "ディスク 10", "ディスク 9", "ディスク 2" }, Order("トラック番号", true));
            Assert.Equal(new[] { "ディスク 2", "ディスク 9", "ディスク 10" }, Order("トラック番号", false));
            // By Name 1, 2, 10 the discs come out 2, 10, 9.
            Assert.Equal(new[] { "ディスク 2", "ディスク 10", "ディスク 9" }, Order("ディスク番号", true));
            // Text is compared by its number, 2 < 9 < 10; as plain text "10" would sort before
            // "2".
            Assert.Equal(new[] { "ディスク 2", "ディスク 9", "ディスク 10" }, Order("ディスク名", true));
            Assert.Equal(new[] { "ディスク 10", "ディスク 9", "ディスク 2" }, Order("ディスク名", false));

            // Equal names are equal, a name that ends after the number comes first either way round, and a number too
            // long for a long is compared as text without a message.
            using (Dialogs dialogs = new Dialogs())
            {
                TVSort byName = new TVSort("ディスク名", true);
                System.Windows.Forms.TreeNode a = new System.Windows.Forms.TreeNode("ディスク 1"), b = new System.Windows.Forms.TreeNode("ディスク 1");
                // d's number has 21 digits, more than a long's 19 can hold.
                System.Windows.Forms.TreeNode c = new System.Windows.Forms.TreeNode("ディスク 1 裏"), d = new System.Windows.Forms.TreeNode("ディスク 123456789012345678901");
                Assert.Equal(0, byName.Compare(a, b));
                // "ディスク 1" ends where "ディスク 1 裏" continues, so a comes first whichever argument it
                // is.
                Assert.Equal(new[] { -1, 1 }, new[] { Math.Sign(byName.Compare(a, c)), Math.Sign(byName.Compare(c, a)) });
                // d falls back to text order, which still puts a first, and no message is shown.
                Assert.Equal(new[] { -1, 1 }, new[] { Math.Sign(byName.Compare(a, d)), Math.Sign(byName.Compare(d, a)) });
                Assert.Empty(dialogs.Messages);
            }
        }
    }
}
