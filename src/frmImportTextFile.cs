/*
 * Loads plain-text lists into tabbed list views, lets the user mark which rows are discs and which
 * are files, and then appends them as rows to the disc and file tables of a DataSet handed in by
 * the caller. Each loaded file becomes one tab whose ListView rows are classified by back color
 * alone: DiscColor means disc, and anything else means file. ReadTxtFileAndSetList fills a tab and
 * guesses the classification from the disc-name list and the number-only check box. Context menus
 * then let the user flip rows, delete rows or drop tabs. On OK, InsertRecordAll walks every tab in
 * order, numbering discs and files past the values already in the tables, and DestinationCategory
 * reports the chosen category back to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.IO;

namespace D_Manager
{
    public class frmImportTextFile : System.Windows.Forms.Form
    {

        #region "Member Variable"

        /// <summary>
        /// Private copy of the category names passed to the constructor; the Load handler fills the
        /// category combo box from it.
        /// </summary>
        private string[] CategoryList;
        /// <summary>
        /// Set from the combo box text only when OK passes its empty check, and read through
        /// DestinationCategory. It keeps the text as typed, without the CheckStrFormat replacements
        /// that the stored rows get.
        /// </summary>
        private string destCategory = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Names listed here mark lines of the form "name number" as discs when a file is read.
        /// </summary>
        private System.Windows.Forms.ListBox lboxDiscName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAddDiscName;
        private System.Windows.Forms.TextBox tboxDiscName;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ProgressBar pbarTotal;
        private System.Windows.Forms.Button btnDeleteDiscName;
        private System.Windows.Forms.ContextMenuStrip cmsTabMenu;
        private System.Windows.Forms.ToolStripMenuItem このタブを削除するToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsListView_SelectedItem;
        private System.Windows.Forms.ToolStripMenuItem このファイルを削除するToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ディスクファイルToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboxCategoryName;
        private System.Windows.Forms.Label lblNowProcess;
        /// <summary>
        /// When checked, ReadTxtFileAndSetList also marks lines made of a single all-digit token as
        /// discs, and InsertRecordAll then uses that number as the track number.
        /// </summary>
        private System.Windows.Forms.CheckBox chkboxContainDiscNumberOnly;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip ttHint;

        /// <summary>
        /// The caller's DataSet. Its tables are referenced, not copied, so InsertRecordAll adds
        /// rows straight into them.
        /// </summary>
        private System.Data.DataSet dsDataSet;
        /// <summary>
        /// InsertRecordAll reads and writes the columns ディスク番号, ディスク名, カテゴリ and トラック番号 of this
        /// table.
        /// </summary>
        private System.Data.DataTable tblDisc;
        /// <summary>
        /// InsertRecordAll writes ディスク番号, ファイル番号, カテゴリ, ファイル名, 種類, タグ and ディスク名, and searches by
        /// ディスク番号.
        /// </summary>
        private System.Data.DataTable tblFile;

        #endregion

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lboxDiscName = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddDiscName = new System.Windows.Forms.Button();
            this.tboxDiscName = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pbarTotal = new System.Windows.Forms.ProgressBar();
            this.btnDeleteDiscName = new System.Windows.Forms.Button();
            this.cmsTabMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.このタブを削除するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsListView_SelectedItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ディスクファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.このファイルを削除するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.cboxCategoryName = new System.Windows.Forms.ComboBox();
            this.lblNowProcess = new System.Windows.Forms.Label();
            this.chkboxContainDiscNumberOnly = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.cmsTabMenu.SuspendLayout();
            this.cmsListView_SelectedItem.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(473, 399);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "追加";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(473, 428);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取り消し";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lboxDiscName
            // 
            this.lboxDiscName.FormattingEnabled = true;
            this.lboxDiscName.ItemHeight = 12;
            this.lboxDiscName.Location = new System.Drawing.Point(69, 50);
            this.lboxDiscName.Name = "lboxDiscName";
            this.lboxDiscName.Size = new System.Drawing.Size(134, 100);
            this.lboxDiscName.TabIndex = 2;
            this.ttHint.SetToolTip(this.lboxDiscName, "ここで登録された文字列をもつ行は、\r\n「データを読み込み」の際、ディスクとして判断されます。");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "ディスク名";
            // 
            // btnAddDiscName
            // 
            this.btnAddDiscName.Location = new System.Drawing.Point(164, 25);
            this.btnAddDiscName.Name = "btnAddDiscName";
            this.btnAddDiscName.Size = new System.Drawing.Size(39, 19);
            this.btnAddDiscName.TabIndex = 1;
            this.btnAddDiscName.Text = "追加";
            this.btnAddDiscName.UseVisualStyleBackColor = true;
            this.btnAddDiscName.Click += new System.EventHandler(this.btnAddDiscName_Click);
            // 
            // tboxDiscName
            // 
            this.tboxDiscName.Location = new System.Drawing.Point(69, 25);
            this.tboxDiscName.MaxLength = 127;
            this.tboxDiscName.Name = "tboxDiscName";
            this.tboxDiscName.Size = new System.Drawing.Size(89, 19);
            this.tboxDiscName.TabIndex = 0;
            this.ttHint.SetToolTip(this.tboxDiscName, "ここにディスクと見なす行の名前を入力します。\r\n\r\n「ディスク 数字」 という文字列の場合は、\r\nディスクをディスク名、数字をトラック番号として登録します。");
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(337, 339);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "データを読み込む";
            this.ttHint.SetToolTip(this.button1, "csvファイルを読み込みます。");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(314, 415);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(306, 390);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "txtファイル (*.txt)|*.txt";
            this.openFileDialog1.Title = "Excelファイルの読み込み";
            // 
            // pbarTotal
            // 
            this.pbarTotal.Location = new System.Drawing.Point(12, 483);
            this.pbarTotal.Name = "pbarTotal";
            this.pbarTotal.Size = new System.Drawing.Size(536, 22);
            this.pbarTotal.TabIndex = 12;
            // 
            // btnDeleteDiscName
            // 
            this.btnDeleteDiscName.Location = new System.Drawing.Point(164, 156);
            this.btnDeleteDiscName.Name = "btnDeleteDiscName";
            this.btnDeleteDiscName.Size = new System.Drawing.Size(37, 20);
            this.btnDeleteDiscName.TabIndex = 3;
            this.btnDeleteDiscName.Text = "削除";
            this.btnDeleteDiscName.UseVisualStyleBackColor = true;
            this.btnDeleteDiscName.Click += new System.EventHandler(this.btnDeleteDiscName_Click);
            // 
            // cmsTabMenu
            // 
            this.cmsTabMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.このタブを削除するToolStripMenuItem});
            this.cmsTabMenu.Name = "cmsTabMenu";
            this.cmsTabMenu.Size = new System.Drawing.Size(158, 26);
            // 
            // このタブを削除するToolStripMenuItem
            // 
            this.このタブを削除するToolStripMenuItem.Name = "このタブを削除するToolStripMenuItem";
            this.このタブを削除するToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.このタブを削除するToolStripMenuItem.Text = "このタブを削除する";
            this.このタブを削除するToolStripMenuItem.Click += new System.EventHandler(this.このタブを削除するToolStripMenuItem_Click);
            // 
            // cmsListView_SelectedItem
            // 
            this.cmsListView_SelectedItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ディスクファイルToolStripMenuItem,
            this.このファイルを削除するToolStripMenuItem});
            this.cmsListView_SelectedItem.Name = "cmsListView_SelectedItem";
            this.cmsListView_SelectedItem.Size = new System.Drawing.Size(175, 48);
            // 
            // ディスクファイルToolStripMenuItem
            // 
            this.ディスクファイルToolStripMenuItem.Name = "ディスクファイルToolStripMenuItem";
            this.ディスクファイルToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.ディスクファイルToolStripMenuItem.Text = "ディスク ⇔ ファイル";
            this.ディスクファイルToolStripMenuItem.Click += new System.EventHandler(this.ディスクファイルToolStripMenuItem_Click);
            // 
            // このファイルを削除するToolStripMenuItem
            // 
            this.このファイルを削除するToolStripMenuItem.Name = "このファイルを削除するToolStripMenuItem";
            this.このファイルを削除するToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.このファイルを削除するToolStripMenuItem.Text = "このファイルを削除する";
            this.このファイルを削除するToolStripMenuItem.Click += new System.EventHandler(this.このファイルを削除するToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "カテゴリ名";
            // 
            // cboxCategoryName
            // 
            this.cboxCategoryName.FormattingEnabled = true;
            this.cboxCategoryName.Location = new System.Drawing.Point(67, 23);
            this.cboxCategoryName.MaxLength = 127;
            this.cboxCategoryName.Name = "cboxCategoryName";
            this.cboxCategoryName.Size = new System.Drawing.Size(136, 20);
            this.cboxCategoryName.TabIndex = 0;
            this.ttHint.SetToolTip(this.cboxCategoryName, "ディスクを追加するカテゴリを設定します。");
            // 
            // lblNowProcess
            // 
            this.lblNowProcess.Location = new System.Drawing.Point(10, 457);
            this.lblNowProcess.Name = "lblNowProcess";
            this.lblNowProcess.Size = new System.Drawing.Size(538, 23);
            this.lblNowProcess.TabIndex = 17;
            this.lblNowProcess.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkboxContainDiscNumberOnly
            // 
            this.chkboxContainDiscNumberOnly.AutoSize = true;
            this.chkboxContainDiscNumberOnly.Location = new System.Drawing.Point(14, 188);
            this.chkboxContainDiscNumberOnly.Name = "chkboxContainDiscNumberOnly";
            this.chkboxContainDiscNumberOnly.Size = new System.Drawing.Size(173, 16);
            this.chkboxContainDiscNumberOnly.TabIndex = 4;
            this.chkboxContainDiscNumberOnly.Text = "数字のみの行をディスクとみなす";
            this.ttHint.SetToolTip(this.chkboxContainDiscNumberOnly, "この項目をチェックした場合、「データを読み込み」の際、\r\n数字のみの行をディスクとして判断します。\r\n数字はトラック番号としても登録されます。");
            this.chkboxContainDiscNumberOnly.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboxCategoryName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(337, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 62);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "カテゴリの設定";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lboxDiscName);
            this.groupBox2.Controls.Add(this.btnDeleteDiscName);
            this.groupBox2.Controls.Add(this.chkboxContainDiscNumberOnly);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnAddDiscName);
            this.groupBox2.Controls.Add(this.tboxDiscName);
            this.groupBox2.Location = new System.Drawing.Point(337, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 220);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ディスクの設定";
            // 
            // frmImportTextFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 517);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblNowProcess);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pbarTotal);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportTextFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外部データの取り込み";
            this.Load += new System.EventHandler(this.frmImportTextFile_Load);
            this.tabControl1.ResumeLayout(false);
            this.cmsTabMenu.ResumeLayout(false);
            this.cmsListView_SelectedItem.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Returns the text after the last dot only when it is lower-case ASCII letters and digits
        /// and not all digits; otherwise it returns null. For example, "track.mp3" gives "mp3",
        /// while "Track.MP3", "vol.2" and "name." all give null.
        /// </summary>
        private string GetFileExt(string FileName)
        {

            //ファイル名の最後に「.」が出現する位置をみて、
            //見つからなかった時は、拡張子なしと判断
            if (FileName.LastIndexOf('.') == -1)
            {
                return null;
            }

            //拡張子を切り抜く
            string strExt = FileName.Substring(FileName.LastIndexOf('.') + 1);
            string strPattern = @"^[a-z0-9]+$";

            //正規表現と比較して、「半角英数字（小文字）」のみの場合は「拡張子」と判断
            if (Regex.IsMatch(strExt, strPattern) &&
                !Regex.IsMatch(strExt, @"^[0-9]+$"))
            {
                return strExt;
            }
            else
            {
                //「半角英数字（小文字）」ではなかった場合は、拡張子なしと判断
                return null;
            }
        }
        /// <summary>
        /// Swaps six ASCII characters for their full-width forms. InsertRecordAll builds
        /// DataTable.Select filters by wrapping the category in single quotes, so replacing the
        /// apostrophe keeps a category that contains one from breaking the filter.
        /// </summary>
        private string CheckStrFormat(string str)
        {
            str = str.Replace('\'', '’');
            str = str.Replace('\"', '”');
            str = str.Replace(',', '，');
            str = str.Replace('\\', '￥');
            str = str.Replace('>', '＞');
            str = str.Replace('<', '＜');
            return str;
        }

        /// <summary>
        /// Collects the text inside [], 【】, () and （） pairs, joined by single spaces. Each bracket
        /// kind gets its own pass, so tags come out grouped by kind rather than in position order:
        /// "Song (remix) [live].mp3" gives "live remix". An unclosed opener takes the rest of the
        /// string. A nested opener ends up inside the outer tag, because the search resumes at the
        /// first closer.
        /// </summary>
        private string ExtractionTag(string FileName)
        {
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            int end = 0;

            //「[]」の出現位置を探索
            while ((pos = FileName.IndexOf('[', end)) != -1)
            {
                end = FileName.IndexOf(']', pos);
                if (end == -1)
                {
                    // Setting end to Length makes the next IndexOf start at the end of the string;
                    // that returns -1 and ends the loop.
                    end = FileName.Length;
                }
                sb.Append(FileName.Substring(pos + 1, end - pos - 1) + " ");
            }
            //「【】」の出現位置を探索
            end = 0;
            while ((pos = FileName.IndexOf('【', end)) != -1)
            {
                end = FileName.IndexOf('】', pos);
                if (end == -1)
                {
                    end = FileName.Length;
                }
                sb.Append(FileName.Substring(pos + 1, end - pos - 1) + " ");
            }
            //「()」の出現位置を探索
            end = 0;
            while ((pos = FileName.IndexOf('(', end)) != -1)
            {
                end = FileName.IndexOf(')', pos);
                if (end == -1)
                {
                    end = FileName.Length;
                }
                sb.Append(FileName.Substring(pos + 1, end - pos - 1) + " ");
            }
            //「（）」の出現位置を探索
            end = 0;
            while ((pos = FileName.IndexOf('（', end)) != -1)
            {
                end = FileName.IndexOf('）', pos);
                if (end == -1)
                {
                    end = FileName.Length;
                }
                sb.Append(FileName.Substring(pos + 1, end - pos - 1) + " ");
            }


            // Trim drops the space after the last tag; empty brackets still leave an extra space
            // inside the result.
            return sb.ToString().Trim();

        }

        /// <summary>
        /// タブコントロールに指定した名前でリストビューを持つタブを追加するメソッド
        /// </summary>
        /// <param name="tabCtrl"></param>
        /// <param name="TabText"></param>
        private void AddTab(TabControl tabCtrl, string TabText)
        {
            //リストビューを作成
            ListView lview = new ListView();
            lview.Location = new Point(0, 0);
            lview.Size = new Size(tabCtrl.Width - 7, tabCtrl.Height - 25);
            lview.View = View.Details;
            lview.FullRowSelect = true;
            lview.GridLines = true;
            lview.LabelEdit = true;
            // Other methods find the list by this key. The string indexer on a control collection
            // ignores case, so the "lview" lookups in InsertRecordAll find it too.
            lview.Name = "lView";
            lview.Columns.Add("追加されるファイル", lview.Size.Width - 20);

            // The designer's tabPage1 starts empty, so the first load takes it over instead of
            // leaving a blank page. Once it holds a list, or when other pages exist, a new page is
            // added.
            if (tabCtrl.TabPages.Count == 1 &&
                tabCtrl.TabPages[0].Controls["lView"] == null)
            {
                tabCtrl.TabPages[0].Text = TabText;
            }
            else
            {
                //TabPageを動的に生成する場合は、メンバ追加
                tabCtrl.TabPages.Add(TabText);
            }


            //TabPageにリストビューをメンバ追加
            tabCtrl.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(lview);

            // Right-clicking a row opens the menu that flips disc and file or deletes rows.
            lview.ContextMenuStrip = cmsListView_SelectedItem;
        }



        /// <summary>
        /// Opens the file with Encoding.Default, adds a tab captioned with the category, and turns
        /// each line into one list row using only its first comma-separated field. Lines with no
        /// non-empty field are skipped and do not count as rows.
        /// </summary>
        private void ReadTxtFileAndSetList(string FilePath)
        {
            this.Cursor = Cursors.WaitCursor;

            StreamReader objStreamReader = new StreamReader(FilePath, Encoding.Default);

            //カテゴリ名をタブに設定
            AddTab(tabControl1, cboxCategoryName.Text);

            string strRead;
            string[] SplitStr;
            ListView lview = (ListView)tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls["lView"];
            int cntRow = 0;

            // Repainting is held until EndUpdate, so a long file is not redrawn row by row.
            lview.BeginUpdate();

            while (objStreamReader.EndOfStream == false)
            {
                strRead = objStreamReader.ReadLine();
                // RemoveEmptyEntries means that ",,Disc 1" still yields "Disc 1" as the first
                // field.
                SplitStr = strRead.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (SplitStr.Length > 0)
                {
                    ListViewItem LstItm = new ListViewItem();
                    LstItm.Text = SplitStr[0];

                    //ファイル名を スペース で区切っています
                    string[] strSubRecord = SplitStr[0].Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    //先頭行はディスク名
                    if (cntRow == 0)
                    {
                        // The first kept row is always a disc, because InsertRecordAll numbers a
                        // page's disc from the table maximum only at row 0.
                        LstItm.BackColor = DiscColor;
                    }

                    // For example, with "Disc" in the list box, "Disc 3" becomes a disc, while
                    // "Disc 3a" or "Disc 3 4" stays a file. The name match is exact and
                    // case-sensitive.
                    if (strSubRecord.Length == 2)
                    {
                        //2つ目のデータが数値で、
                        //1つ目のデータが「ディスク」ならば、
                        //それはディスク
                        for (int i = 0; i < lboxDiscName.Items.Count; i++)
                        {
                            if (lboxDiscName.Items[i].ToString() == strSubRecord[0] &&
                                Regex.IsMatch(strSubRecord[1], @"^[0-9]+$"))
                            {
                                LstItm.BackColor = DiscColor;
                                break;
                            }
                        }
                    }

                    if (chkboxContainDiscNumberOnly.Checked)
                    {
                        //数字のみのデータも、ディスクとして扱う
                        if (strSubRecord.Length == 1 &&
                            Regex.IsMatch(strSubRecord[0], @"^[0-9]+$"))
                        {
                            // For example, "12" alone becomes a disc, but "12 34" does not.
                            LstItm.BackColor = DiscColor;
                        }
                    }


                    lview.Items.Add(LstItm);
                    cntRow++;
                }
            }

            objStreamReader.Close();

            lview.EndUpdate();

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Turns every tab's rows into disc and file records in tblDisc and tblFile. The method
        /// does nothing if there is no page or the first page has no list view.
        /// </summary>
        private void InsertRecordAll()
        {
            if (tabControl1.TabPages.Count == 0 || tabControl1.TabPages[0].Controls["lView"] == null)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            //プログレスバーの初期化
            pbarTotal.Value = 0;
            pbarTotal.Minimum = 0;
            pbarTotal.Maximum = tabControl1.TabPages.Count;
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                if (tabControl1.TabPages[i].Controls["lview"] != null)
                {
                    pbarTotal.Maximum += ((ListView)tabControl1.TabPages[i].Controls["lview"]).Items.Count;
                }
            }

            for (int j = 0; j < tabControl1.TabPages.Count; j++)
            {
                ListView lview = (ListView)tabControl1.TabPages[j].Controls["lView"];
                //カテゴリ名の特殊文字を全角に置き換える
                string curCategory = CheckStrFormat(cboxCategoryName.Text);
                // This state is reset for each page. curDisc starts below any valid number.
                // curTrack starts at 0 and carries over to later discs whose names give no number.
                // drCurDisc stays a detached row until the page's first disc is added.
                long curDisc = -1;
                string curDiscName = "";
                string curFileName = "";
                long curTrack = 0;
                DataRow drCurDisc = tblDisc.NewRow();

                for (int k = 0; k < lview.Items.Count; k++)
                {
                    lblNowProcess.Text = lview.Items[k].Text;
                    lblNowProcess.Update();

                    //バックカラーがディスクならば、ディスクに登録
                    if (lview.Items[k].BackColor == DiscColor)
                    {
                        try
                        {
                            curDiscName = CheckStrFormat(lview.Items[k].Text);

                            //ディスク名の末尾の数字をトラック番号として取得
                            string[] TrackNumber = lview.Items[k].Text.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (TrackNumber.Length == 2 &&
                                Regex.IsMatch(TrackNumber[1], @"^[0-9]+$"))
                            {
                                long tmpTrack;
                                // If the digits overflow a long, TryParse leaves 0, and that
                                // becomes the track.
                                if (long.TryParse(TrackNumber[1], out tmpTrack))
                                {
                                    // The apostrophe replacement in curCategory keeps this quoted
                                    // filter well formed. Sorting by track number descending puts
                                    // the category's highest track first.
                                    DataRow[] arrDrDisc = tblDisc.Select("カテゴリ='" + curCategory + "'", "トラック番号 DESC");
                                    long tmpTrackNumber;
                                    if (arrDrDisc.Length > 0 && long.TryParse(arrDrDisc[0]["トラック番号"].ToString(), out tmpTrackNumber))
                                    {
                                        // Worked case: if the category's highest track is 5, "Disc
                                        // 3" gets 6 and "Disc 9" keeps 9, so a new disc never
                                        // reuses or falls below an existing track. If the top
                                        // track cannot be parsed, the number is only raised by
                                        // one.
                                        if (tmpTrack <= tmpTrackNumber)
                                        {
                                            tmpTrack = tmpTrackNumber + 1;
                                        }
                                    }
                                    else if (arrDrDisc.Length > 0)
                                    {
                                        tmpTrack++;
                                    }
                                }

                                //現在登録しているディスクから見つかった空いているトラック番号を登録
                                curTrack = tmpTrack;
                            }
                            else if (TrackNumber.Length == 1 &&
                                Regex.IsMatch(TrackNumber[0], @"^[0-9]+$"))
                            {
                                //数字のみで行が構成されていた場合は、
                                //そのデータをトラック番号として登録する
                                long tmpTrack;

                                if (long.TryParse(TrackNumber[0], out tmpTrack))
                                {
                                    DataRow[] arrDrDisc = tblDisc.Select("カテゴリ='" + curCategory + "'", "トラック番号 DESC");

                                    //既存の最大トラック番号が取得できれば、その次の番号を使う
                                    long tmpTrackNumber;
                                    if (arrDrDisc.Length > 0 && long.TryParse(arrDrDisc[0]["トラック番号"].ToString(), out tmpTrackNumber))
                                    {
                                        if (tmpTrack <= tmpTrackNumber)
                                        {
                                            tmpTrack = tmpTrackNumber + 1;
                                        }
                                    }
                                    else if (arrDrDisc.Length > 0)
                                    {
                                        tmpTrack++;
                                    }
                                }

                                //現在登録しているディスクから見つかった空いているトラック番号を登録
                                curTrack = tmpTrack;
                            }


                            //1行目がディスクならば番号を決定してリストに登録
                            if (k == 0)
                            {
                                //消されずに残っているレコードから最大のディスク番号を探す
                                for (int i1 = 0; i1 < tblDisc.Rows.Count; i1++)
                                {
                                    //ディスクが消されていたら
                                    //常に最大登録要件は +1 しておく
                                    if (tblDisc.Rows[i1].RowState != DataRowState.Deleted)
                                    {
                                        int tmpDiscID;
                                        int.TryParse(tblDisc.Rows[i1]["ディスク番号"].ToString(), out tmpDiscID);
                                        if (curDisc <= tmpDiscID)
                                        {
                                            curDisc = tmpDiscID + 1;
                                        }
                                    }
                                    else
                                    {
                                        int tmpDiscID;
                                        // The current values of a deleted row cannot be read, so
                                        // its original disc number is used instead, and numbers of
                                        // rows deleted but not yet accepted are still skipped. For
                                        // example, rows 0 and 1 plus a deleted row 4 give 5.
                                        int.TryParse(tblDisc.Rows[i1]["ディスク番号", DataRowVersion.Original].ToString(), out tmpDiscID);
                                        if (curDisc <= tmpDiscID)
                                        {
                                            curDisc = tmpDiscID + 1;
                                        }
                                    }

                                }

                                //ディスクが１つも無い状態だった時は、初期値0から始める
                                if (tblDisc.Rows.Count <= 0)
                                {
                                    // With an empty table the loop leaves curDisc at -1, so the
                                    // first disc becomes 0.
                                    curDisc = 0;
                                }
                            }
                            else
                            {
                                //１行目以降なら、単にインクリメントして登録
                                int tmpDiscID;
                                // Later discs on a page take one more than the last row of
                                // tblDisc, which is the disc most recently appended. If the parse
                                // fails, it reads 0.
                                int.TryParse(tblDisc.Rows[tblDisc.Rows.Count - 1]["ディスク番号"].ToString(), out tmpDiscID);
                                if (curDisc <= tmpDiscID)
                                {
                                    curDisc = tmpDiscID + 1;
                                }
                            }

                            DataRow dr = tblDisc.NewRow();
                            dr["ディスク番号"] = curDisc;
                            // The disc row keeps the item text as shown, while curDiscName, with
                            // the CheckStrFormat replacements, is what the file rows receive.
                            dr["ディスク名"] = lview.Items[k].Text;
                            dr["カテゴリ"] = curCategory;
                            dr["トラック番号"] = curTrack;
                            tblDisc.Rows.Add(dr);

                            //ファイル書き込む時には、まだディスクコントロールで追加されたものを読み込めないので、
                            //直前にハンドルしたディスクコントロール行を書き出しておく
                            drCurDisc = tblDisc.Rows[tblDisc.Rows.Count - 1];
                        }
                        catch (Exception ex)
                        {
                            // The failure is shown and the loop moves on. drCurDisc is only
                            // replaced after a successful add, so later files keep pointing at the
                            // earlier disc row.
                            MessageBox.Show("ディスクの追加でエラーが起きました。\r\n\r\n" +
                            "【ディスク名】\r\n" + curDiscName + "\r\n\r\n" +
                            ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        try
                        {
                            curFileName = CheckStrFormat(lview.Items[k].Text);

                            // Tags come from the replaced name, which still has the brackets
                            // ExtractionTag looks for.
                            string FileTags = ExtractionTag(curFileName);

                            //カレントディスクのファイル番号最大値を取得
                            DataRow[] dataRow = tblFile.Select("ディスク番号=" + drCurDisc["ディスク番号"].ToString());
                            long curFile;
                            if (dataRow.Length > 0)
                            {
                                //最大登録番号を取得
                                long.TryParse(dataRow[0]["ファイル番号"].ToString(), out curFile);

                                // This gives the highest number plus one whatever the row order.
                                // For example, numbers 2, 0, 1 start curFile at 2, the first row
                                // lifts it to 3, and the rest leave it there.
                                for (int i = 0; i < dataRow.Length; i++)
                                {
                                    long acrossFile;
                                    long.TryParse(dataRow[i]["ファイル番号"].ToString(), out acrossFile);

                                    //最大にヒットしたら、インクリメント 
                                    if (curFile <= acrossFile)
                                    {
                                        curFile = acrossFile + 1;
                                    }
                                }
                            }
                            else
                            {
                                //ディスクに１つも登録がされていない場合は、
                                //ファイルのハンドルが最初
                                curFile = 0;
                            }

                            DataRow dr = tblFile.NewRow();
                            // This is curDisc, which equals the number stored in drCurDisc after a
                            // successful disc add.
                            dr["ディスク番号"] = curDisc;
                            dr["ファイル番号"] = curFile;
                            dr["カテゴリ"] = curCategory;
                            dr["ファイル名"] = curFileName;
                            // This may be null when the name has no extension that GetFileExt
                            // accepts.
                            dr["種類"] = GetFileExt(curFileName);
                            dr["タグ"] = FileTags;
                            // curDiscName is reset for each page and stays empty only until a disc
                            // row is reached on that page.
                            if (curDiscName != null && curDiscName != "")
                            {
                                dr["ディスク名"] = curDiscName;
                            }
                            tblFile.Rows.Add(dr);


                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("ファイルの追加でエラーが起きました。\r\n\r\n" +
                            ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // There is one progress step per row, disc or file, including rows whose add
                    // failed.
                    pbarTotal.Value += 1;
                }
            }

            this.Cursor = Cursors.Arrow;
            lblNowProcess.Text = "";
            // Clears the status text and the bar once every page has been written.
            pbarTotal.Value = 0;
        }

        #region Property

        /// <summary>
        /// 移行先のカテゴリ名を取得・設定する
        /// </summary>
        public string DestinationCategory
        {
            get { return this.destCategory; }
            set { this.destCategory = value; }
        }

        #endregion

        /// <summary>
        /// Stores the caller's DataSet and looks up its ディスク and ファイル tables by name; if a table is
        /// missing, its field is left null.
        /// </summary>
        public frmImportTextFile(DataSet DataSet, string[] CategoryList)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            dsDataSet = DataSet;
            tblDisc = dsDataSet.Tables["ディスク"];
            tblFile = dsDataSet.Tables["ファイル"];

            // Copies the array, so later changes to the caller's array do not alter the list that
            // Load puts in the combo box.
            this.CategoryList = new string[CategoryList.GetLength(0)];
            for (int i = 0; i < CategoryList.GetLength(0); i++)
            {
                this.CategoryList[i] = CategoryList[i];
            }
        }

        private void frmImportTextFile_Load(object sender, EventArgs e)
        {
            //フォームに渡されたカテゴリ名を登録
            for (int i = 0; i < CategoryList.GetLength(0); i++)
            {
                cboxCategoryName.Items.Add(CategoryList[i]);
            }

            // Selecting the first entry pre-fills the category; with an empty list, the user must
            // type one.
            if (CategoryList.GetLength(0) > 0)
            {
                cboxCategoryName.SelectedIndex = 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A category is required because the new tab takes its caption from it.
            if (cboxCategoryName.Text == null || cboxCategoryName.Text == "")
            {
                MessageBox.Show("カテゴリのにゅうりょくがありません", "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Excel読み込みダイアログ呼び出し
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only a name ending in .txt, in any letter case, is read. Any other extension
                // does nothing besides reselecting the last tab.
                string tExt = openFileDialog1.FileName.Substring(openFileDialog1.FileName.LastIndexOf('.') + 1);
                switch (tExt.ToLower())
                {
                    case "txt":
                        ReadTxtFileAndSetList(openFileDialog1.FileName);
                        break;
                }

                //開いているタブインデックスを初期化
                tabControl1.SelectedIndex = tabControl1.TabPages.Count - 1;
            }
        }

        private void btnAddDiscName_Click(object sender, EventArgs e)
        {
            // Empty text is ignored, and the same name can be added more than once.
            if (tboxDiscName.Text != "")
            {
                lboxDiscName.Items.Add(tboxDiscName.Text);
                tboxDiscName.Text = "";
            }
        }

        private void btnDeleteDiscName_Click(object sender, EventArgs e)
        {
            // Later loads no longer treat the removed name as a disc; rows already loaded keep
            // their colors.
            lboxDiscName.Items.Remove(lboxDiscName.SelectedItem);
        }

        private void このタブを削除するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes whichever page SelectedIndex reports when the menu item is clicked.
            tabControl1.TabPages.RemoveAt(tabControl1.SelectedIndex);
        }

        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu is shown at the click point, relative to tabControl1.
                cmsTabMenu.Show(tabControl1, e.Location);
            }
        }

        private void このファイルを削除するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Control ctrl in tabControl1.SelectedTab.Controls)
            {
                if (ctrl is ListView)
                {
                    // The count is taken first because each removal shrinks SelectedItems, which
                    // is why index 0 is removed each time.
                    int SelItemCount = ((ListView)ctrl).SelectedItems.Count;

                    // Afterwards the new first row is made a disc, since InsertRecordAll numbers a
                    // page's disc from the table maximum only at row 0.
                    if (((ListView)ctrl).SelectedItems != null)
                    {
                        for (int i = 0; i < SelItemCount; i++)
                        {
                            ((ListView)ctrl).SelectedItems[0].Remove();
                        }
                        //削除後、先頭行を強制的にディスクに登録
                        if (((ListView)ctrl).Items.Count > 0)
                        {
                            ((ListView)ctrl).Items[0].BackColor = DiscColor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips each selected row between DiscColor and FileColor, except row 0, which always
        /// stays a disc.
        /// </summary>
        private void ディスクファイルToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView lview = (ListView)tabControl1.SelectedTab.Controls["lView"];

            for (int i = 0; i < lview.SelectedItems.Count; i++)
            {
                if (lview.SelectedItems[i].Index != 0)
                {
                    if (lview.SelectedItems[i].BackColor != DiscColor)
                    {
                        lview.SelectedItems[i].BackColor = DiscColor;
                    }
                    else
                    {
                        // FileColor is Color.Empty. Only equality with DiscColor is ever tested,
                        // so any other color counts as a file.
                        lview.SelectedItems[i].BackColor = FileColor;
                    }
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboxCategoryName.Text == "")
            {
                MessageBox.Show("カテゴリが入力されていません。", "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // btnOK has no DialogResult of its own, so the dialog stays open.
                return;
            }
            else
            {
                destCategory = cboxCategoryName.Text;
            }

            // Rows are written into the caller's tables before the dialog closes with OK. Closing
            // with Cancel never reaches this call, so the tables stay untouched.
            InsertRecordAll();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// This is the single marker of a disc row: rows are classified only by comparing their
        /// BackColor with this value.
        /// </summary>
        private Color DiscColor = Color.LightGreen;

        /// <summary>
        /// リストビューアイテムのバックcolorがデフォルト値ならば、ファイルと認識するために用意している変数
        /// </summary>
        private Color FileColor = Color.Empty;

    }
}
