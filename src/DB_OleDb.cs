/*
 * Opens an Access .mdb file through OLE DB by first copying it to a "_temp.mdb" working copy
 * beside it and pointing the connection at that copy, then loads query results into named tables
 * of one shared DataSet. Callers construct the object, optionally add more tables with
 * FillDataSet, edit the DataSet, then call UpdateDB to write each table's changes to the copy and
 * copy it back over the original. Close removes the working copy. A single adapter, connection and
 * DataSet are shared by all methods, and UpdateDB reports progress on the status bar controls
 * passed to a constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace D_Manager
{
    class DB_OleDb
    {
        /// <summary>
        /// Path of the original file; UpdateDB copies the working copy onto it only after every
        /// table has been saved.
        /// </summary>
        private string strFilePath = "";
        public string FilePath
        {
            get { return strFilePath; }
            set { strFilePath = value; }
        }
        /// <summary>
        /// Path of the working copy that every connection opens; Close deletes it.
        /// </summary>
        private string tempFilePath = "";
        public string TempFilePath
        {
            get { return tempFilePath; }
            set { tempFilePath = value; }
        }
        /// <summary>
        /// Holds every table loaded by FillDataSet; UpdateDB saves all of them.
        /// </summary>
        private DataSet dsDataSet = new DataSet();
        public DataSet DataSet
        {
            get { return dsDataSet; }
            set { dsDataSet = value; }
        }
        /// <summary>
        /// Each FillDataSet call replaces this adapter, and UpdateDB then reuses it for every
        /// table, swapping its commands per table.
        /// </summary>
        private OleDbDataAdapter oddAdapter;
        private OleDbConnection odcConnection;
        private OleDbCommand odcCommand;
        /// <summary>
        /// These stay null unless a constructor receives non-null controls, and UpdateDB writes to
        /// them directly.
        /// </summary>
        private ToolStripProgressBar tspBar;
        private ToolStripStatusLabel tspLabel;
        // 引数無しのコンストラクタ
        public DB_OleDb()
        {
            odcConnection = new OleDbConnection();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="FilePath">mdbファイルのパス</param>
        /// <param name="DataSetName">データセット名</param>
        /// <param name="Query">検索クエリ</param>
        /// <param name="Bar">ロード用プログレスバー</param>
        /// <param name="Label">ロード用ステータスラベル</param>
        public DB_OleDb(string FilePath, string DataSetName, string Query,
            ToolStripProgressBar Bar, ToolStripStatusLabel Label)
        {
            try
            {
                strFilePath = FilePath;
                // The working copy sits next to the original, so "C:\data\a.mdb" becomes
                // "C:\data\a_temp.mdb". A path with no '.' makes Remove throw. The error is shown
                // below and thrown on to the caller.
                tempFilePath = strFilePath.Remove
                    (strFilePath.LastIndexOf('.'))
                    + "_temp.mdb";
                // Overwriting is allowed, so a working copy left over from an earlier run is
                // replaced by a fresh copy of the original.
                System.IO.File.Copy(strFilePath, tempFilePath, true);
                odcConnection = new OleDbConnection();
                // The original file is never opened; only the copy is, through the Jet 4.0
                // provider.
                odcConnection.ConnectionString
                    = "Provider=Microsoft.Jet.OLEDB.4.0;"
                    + "Data Source=" + tempFilePath;
                // Fill opens a closed connection itself and closes it again afterwards, so no
                // explicit Open is needed here.
                FillDataSet(DataSetName, Query);
                // This command becomes the adapter's SelectCommand in UpdateDB.
                odcCommand = new OleDbCommand();
                odcCommand.Connection = odcConnection;
                //ステータスバー
                if (Bar != null) tspBar = Bar;
                if (Label != null) tspLabel = Label;
            }
            catch (Exception ex)
            {
                MessageBox.Show("DB_OleDbコンストラクでエラーがありました。"
                    + "\r\n\r\n" + ex.Message, "エラー報告",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // 接続のない半端なオブジェクトを呼び出し元に渡さない
                throw;
            }
        }
        /// <summary>
        /// The given connection string is used as a prefix with the working copy path appended, so
        /// it must end with "Data Source=".
        /// </summary>
        public DB_OleDb(string FilePath, string ConnectionString,
            string DataSetName, string Query, ToolStripProgressBar Bar,
            ToolStripStatusLabel Label)
        {
            try
            {
                strFilePath = FilePath;
                tempFilePath = strFilePath.Remove
                    (strFilePath.LastIndexOf('.'))
                    + "_temp.mdb";
                System.IO.File.Copy(strFilePath, tempFilePath, true);
                odcConnection = new OleDbConnection();
                odcConnection.ConnectionString
                    = ConnectionString + tempFilePath;
                FillDataSet(DataSetName, Query);
                odcCommand = new OleDbCommand();
                odcCommand.Connection = odcConnection;
                //ステータスバー
                if (Bar != null) tspBar = Bar;
                if (Label != null) tspLabel = Label;
            }
            catch (Exception ex)
            {
                MessageBox.Show("DB_OleDbコンストラクでエラーがありました。"
                    + "\r\n\r\n" + ex.Message, "エラー報告",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // 接続のない半端なオブジェクトを呼び出し元に渡さない
                throw;
            }
        }
        /// <summary>
        /// データセットを入れる。
        /// </summary>
        /// <param name="DataSetName">テーブル名</param>
        /// <param name="Query">検索クエリ</param>
        public void FillDataSet(string DataSetName, string Query)
        {
            // Filling into an existing table name adds the new rows to that table rather than
            // replacing it.
            oddAdapter = new OleDbDataAdapter(Query, odcConnection);
            oddAdapter.Fill(dsDataSet, DataSetName);
        }
        /// <summary>
        /// フィールド名どりだし
        /// </summary>
        /// <param name="TableName">テーブル名</param>
        public string[] GetFieldName(string TableName)
        {
            // A table name that was never filled gives null rather than an empty array.
            if (dsDataSet.Tables[TableName] == null) return null;

            int FieldCount = dsDataSet.Tables[TableName].Columns.Count;
            string[] Result = new string[FieldCount];
            for (int i = 0; i < FieldCount; i++)
            {
                Result[i]
                    = dsDataSet.Tables[TableName].Columns[i].ToString();
            }
            return Result;
        }
        // 識別子を角括弧で囲む
        private static string QuoteName(string name)
        {
            // Brackets let table and column names contain spaces; a closing bracket is doubled, so
            // "a]b" becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }
        /// <summary>
        /// 更新データをセーブする。
        /// </summary>
        public void UpdateDB()
        {
            try
            {
                string strSql;
                OleDbCommand instCMD;
                OleDbParameter instParm;
                ToolStrip ts;
                // Dataテーブル数だけ繰り返す
                tspBar.Value = 0;
                tspBar.Minimum = 0;
                tspBar.Maximum = dsDataSet.Tables.Count;
                foreach (DataTable dt in dsDataSet.Tables)
                {
                    // Deleteコマンドを作る
                    strSql = "DELETE FROM " + QuoteName(dt.TableName) + " WHERE ";
                    // PrimaryKey取得。
                    if (dt.PrimaryKey.Length > 0)
                    {
                        for (int iPri = 0; iPri < dt.PrimaryKey.Length; iPri++)
                        {
                            strSql += QuoteName(dt.PrimaryKey[iPri].ColumnName)
                            + "=@" + dt.PrimaryKey[iPri].ColumnName
                            + " AND ";
                        }
                        // Strips the trailing " AND " left by the last loop pass.
                        strSql = strSql.Remove(strSql.LastIndexOf(" AND "));
                    }
                    else
                    {
                        // When the table has no PrimaryKey set, the first column alone identifies
                        // the row to delete.
                        strSql += QuoteName(dt.Columns[0].ColumnName)
                            + "=@" + dt.Columns[0].ColumnName;
                    }
                    instCMD = new OleDbCommand();
                    instCMD.Connection = odcConnection;
                    instCMD.CommandText = strSql;
                    //パラメータを順に設定する。OLE DB は位置で結び付けるので、WHERE 句のキーの列だけを同じ順に
                    DataColumn[] keyColumns = (dt.PrimaryKey.Length > 0) ? dt.PrimaryKey : new DataColumn[] { dt.Columns[0] };
                    for (int i = 0; i < keyColumns.Length; i++)
                    {
                        instParm = new OleDbParameter();
                        instParm.SourceColumn = keyColumns[i].ColumnName;
                        instParm.ParameterName = "@" + keyColumns[i].ColumnName;
                        instCMD.Parameters.Add(instParm);
                    }
                    // A command builder only supplies commands the adapter lacks, so this
                    // hand-built DeleteCommand is kept while insert and update commands are
                    // generated.
                    oddAdapter.DeleteCommand = instCMD;
                    tspBar.Value += 1;
                    tspLabel.Text = dt.TableName + "を保存中...　"
                        + "更新データが多い場合、この作業は時間が"
                        + "かかります。";
                    // Forcing the owning strip to repaint makes the label visible during the long
                    // synchronous save, since the UI thread is busy.
                    ts = tspLabel.Owner;
                    ts.Update();

                    // The command builder derives its generated commands from this SELECT, so it
                    // must target the same table as the DataTable being saved.
                    strSql = "SELECT * FROM " + QuoteName(dt.TableName);
                    odcCommand.CommandText = strSql;
                    oddAdapter.SelectCommand = odcCommand;
                    OleDbCommandBuilder oleDbCommandBuilder 
                        = new OleDbCommandBuilder(oddAdapter);
                    
                    // Update sends the table's inserted, modified and deleted rows to the working
                    // copy.
                    oddAdapter.Update(dt);
                    oddAdapter.Update(dt);
                }
                // Clears the row states of all tables once every table has been saved.
                dsDataSet.AcceptChanges();
                // An exception in any table jumps past this line, so the original file keeps its
                // previous contents and only the working copy holds partial changes.
                System.IO.File.Copy(tempFilePath,strFilePath,true);
                odcConnection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("データの更新に失敗しました。"
                    + "\r\n\r\n" + ex.Message, "エラー報告",
                    MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success or failure to reset the progress display and release the
                // connection.
                tspBar.Value = 0;
                tspLabel.Text = "";
                if(odcConnection.State!=ConnectionState.Closed)
                    odcConnection.Close();
            }
        }
        /// <summary>
        /// Deletes the working copy, so changes not yet saved by UpdateDB are lost; call it last.
        /// </summary>
        public void Close()
        {
            if (odcConnection.State != ConnectionState.Closed)
                odcConnection.Close();
            System.IO.File.Delete(tempFilePath);
        }
    }
}
