/*
 * Opens a catalogue file built fresh for each test through the OleDb data layer, with progress
 * going to a status strip. The helper loads both tables and sets their primary keys. One test
 * edits rows, saves, reopens and checks them, then saves once more through the connection-string
 * constructor. The other expects a missing catalogue to be reported in a message box and to throw.
 * A Dialogs instance lives for the whole of each test, so any message box is noted and answered
 * instead of blocking.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace D_Manager.Tests
{
    using File = System.IO.File;

    public class DataTests
    {
        /// <summary>
        /// Loads ディスク through the constructor and ファイル through FillDataSet, then gives both tables
        /// the keys that every Rows.Find below needs; ファイル is keyed by disc and file number
        /// together, so file number 0 can recur on discs 0, 1 and 2.
        /// </summary>
        private static DB_OleDb Open(string path, StatusStrip strip)
        {
            ToolStripProgressBar bar = new ToolStripProgressBar();
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            // The strip hosts the bar and label; the third constructor call below fetches them
            // back as Items[0] and Items[1], which are the pair added by the first Open.
            strip.Items.AddRange(new ToolStripItem[] { bar, label });
            DB_OleDb db = new DB_OleDb(path, "ディスク", "SELECT * FROM [ディスク]", bar, label);
            db.FillDataSet("ファイル", "SELECT * FROM [ファイル]");
            DataTable disc = db.DataSet.Tables["ディスク"], file = db.DataSet.Tables["ファイル"];
            disc.PrimaryKey = new[] { disc.Columns["ディスク番号"] };
            file.PrimaryKey = new[] { file.Columns["ディスク番号"], file.Columns["ファイル番号"] };
            return db;
        }

        // Rows added, changed and deleted are saved to the .mdb; Close removes the working copy.
        [Fact]
        public void DatabaseRoundTrip()
        {
            string path = Catalogue.Create(Catalogue.NewFolder(),
                "INSERT INTO [ディスク] VALUES (0,'旧',1,'音楽','','');" +
                "INSERT INTO [ディスク] VALUES (1,'消す',2,'音楽','','');" +
                "INSERT INTO [ファイル] ([ディスク番号],[ファイル番号],[ファイル名]) VALUES (0,0,'a.mp3'),(0,1,'b.mp3'),(1,0,'c.mp3');");
            using (Dialogs dialogs = new Dialogs())
            using (StatusStrip strip = new StatusStrip())
            {
                DB_OleDb db = Open(path, strip);
                DataSet ds = db.DataSet;
                Assert.True(File.Exists(db.TempFilePath));
                // Disc 0 is renamed, disc 1 deleted and disc 2 added with a value for each of the
                // six columns in table order.
                ds.Tables["ディスク"].Rows.Find(0L)["ディスク名"] = "新";
                ds.Tables["ディスク"].Rows.Find(1L).Delete();
                ds.Tables["ディスク"].Rows.Add(2L, "追加", 3L, "映画", "2024/01/02 03:04:05", "メモ");
                ds.Tables["ファイル"].Rows.Find(new object[] { 0L, 1L })["サイズ"] = "1234";
                ds.Tables["ファイル"].Rows.Find(new object[] { 1L, 0L }).Delete();
                // The new file row sits on disc 2, which only exists because the disc row above
                // was added first.
                ds.Tables["ファイル"].Rows.Add(2L, 0L, "追加", "映画", "d.avi", "avi", "", "", "", "", "");
                // UpdateDB writes the additions, changes and deletions of both tables; the test
                // then expects Close to remove the working copy named by TempFilePath.
                db.UpdateDB();
                db.Close();
                Assert.False(File.Exists(db.TempFilePath));
                Assert.Empty(dialogs.Messages);

                // Opening again reads only what reached the file, so the asserts below check the
                // save rather than the edited data set.
                DB_OleDb again = Open(path, strip);
                DataTable disc = again.DataSet.Tables["ディスク"], file = again.DataSet.Tables["ファイル"];
                Assert.Equal(new object[] { "新", "追加" }, new[] { disc.Rows.Find(0L)["ディスク名"], disc.Rows.Find(2L)["ディスク名"] });
                Assert.Null(disc.Rows.Find(1L));
                Assert.Equal("メモ", disc.Rows.Find(2L)["コメント"]);
                // Three rows: a.mp3 and b.mp3 still on disc 0, plus d.avi on disc 2, once c.mp3 on
                // disc 1 was deleted.
                Assert.Equal(3, file.Rows.Count);
                Assert.Equal("1234", file.Rows.Find(new object[] { 0L, 1L })["サイズ"]);
                Assert.Equal("a.mp3", file.Rows.Find(new object[] { 0L, 0L })["ファイル名"]);
                Assert.Equal("d.avi", file.Rows.Find(new object[] { 2L, 0L })["ファイル名"]);
                again.Close();

                // The constructor that takes a connection string reports its progress on the strip too.
                DB_OleDb third = new DB_OleDb(path, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=", "ディスク", "SELECT * FROM [ディスク]",
                    (ToolStripProgressBar)strip.Items[0], (ToolStripStatusLabel)strip.Items[1]);
                // The assert below reads disc 0, so it expects Rows[0] to be that disc.
                third.DataSet.Tables["ディスク"].Rows[0]["コメント"] = "三度目";
                third.UpdateDB();
                third.Close();
                // The value is read straight from the file at path rather than through any data
                // set.
                Assert.Equal("三度目", Catalogue.Scalar(path, "SELECT [コメント] FROM [ディスク] WHERE [ディスク番号]=0"));
                Assert.Empty(dialogs.Messages);
            }
        }

        // A catalogue that cannot be opened is reported, and the caller gets no half-built object.
        [Fact]
        public void MissingCatalogueIsReported()
        {
            using (Dialogs dialogs = new Dialogs())
            using (StatusStrip strip = new StatusStrip())
            {
                // A fresh folder holds no file of that name, so the open has nothing to find.
                string path = Path.Combine(Catalogue.NewFolder(), "none.mdb");
                // The exception leaves Open before it returns, so the caller never gets a
                // DB_OleDb; the message box comes first and Dialogs answers it.
                Assert.Throws<FileNotFoundException>(() => Open(path, strip));
                Assert.StartsWith("DB_OleDbコンストラクでエラーがありました。", dialogs.Messages.Single());
            }
        }
    }
}
