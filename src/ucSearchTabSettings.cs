/*
 * Edits the "検索" tree and list display settings held in one tpData entry of a SettingData object.
 * The constructor picks that entry by category name and calls Initialization, which copies the
 * stored values into the controls. The font and colour buttons change only the sample labels, and
 * the column list can be checked and reordered. Nothing is written back until the caller invokes
 * UpdateSettings, which copies the controls into the same tpData and rebuilds the column list.
 * ディスク名 and ファイル名 are always placed first and are kept out of the editable list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace D_Manager
{
    /// <summary>
    /// 設定ダイアログの 検索TaB
    /// </summary>
    public class ucSearchTabSettings : System.Windows.Forms.UserControl
    {
        #region デザイナ関連
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button btnTreeView_ChangeFontColor;
        public System.Windows.Forms.Label lblTreeView_FontSample;
        public System.Windows.Forms.Button btnTreeView_ChangeFont;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button btnListView_ListViewChangeFontColor;
        public System.Windows.Forms.Label lblListView_FontSample;
        public System.Windows.Forms.Button btnListView_ListViewChangeFont;
        public System.Windows.Forms.Label lblListView_EvenColorSample;
        public System.Windows.Forms.Label lblListView_OddColorSample;
        public System.Windows.Forms.CheckBox chkboxListView_EnableGridLines;
        public System.Windows.Forms.CheckBox chkboxListView_ChangeRowsColor;
        public System.Windows.Forms.Button btnListView_ChangeEvenColor;
        public System.Windows.Forms.Button btnListView_ChangeOddColor;
        public System.Windows.Forms.CheckBox chkbox_PutToolTip;
        private System.Windows.Forms.CheckBox chkBoxEnabled;
        /// <summary>
        /// Both dialogs are shared by every font and colour handler; each handler sets the starting
        /// value before showing its dialog.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.CheckedListBox clFileListView_DisplayColumns;
        private System.Windows.Forms.Button btnFileListView_DisplayColumns_Down;
        private System.Windows.Forms.Button btnFileListView_DisplayColumns_Up;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckedListBox clSearchListView_DisplayColumns;
        private System.Windows.Forms.Button btnSearchListView_DisplayColumns_Down;
        private System.Windows.Forms.Button btnSearchListView_DisplayColumns_Up;

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base control release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs (general, tree, list) and wires the Click and ItemCheck handlers;
        /// layout is suspended while children are added so positions settle in one pass at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkbox_PutToolTip = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTreeView_ChangeFontColor = new System.Windows.Forms.Button();
            this.lblTreeView_FontSample = new System.Windows.Forms.Label();
            this.btnTreeView_ChangeFont = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.clSearchListView_DisplayColumns = new System.Windows.Forms.CheckedListBox();
            this.btnSearchListView_DisplayColumns_Down = new System.Windows.Forms.Button();
            this.btnSearchListView_DisplayColumns_Up = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnListView_ListViewChangeFontColor = new System.Windows.Forms.Button();
            this.lblListView_FontSample = new System.Windows.Forms.Label();
            this.btnListView_ListViewChangeFont = new System.Windows.Forms.Button();
            this.lblListView_EvenColorSample = new System.Windows.Forms.Label();
            this.lblListView_OddColorSample = new System.Windows.Forms.Label();
            this.chkboxListView_ChangeRowsColor = new System.Windows.Forms.CheckBox();
            this.btnListView_ChangeEvenColor = new System.Windows.Forms.Button();
            this.btnListView_ChangeOddColor = new System.Windows.Forms.Button();
            this.chkboxListView_EnableGridLines = new System.Windows.Forms.CheckBox();
            this.chkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.clFileListView_DisplayColumns = new System.Windows.Forms.CheckedListBox();
            this.btnFileListView_DisplayColumns_Down = new System.Windows.Forms.Button();
            this.btnFileListView_DisplayColumns_Up = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 39);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(469, 306);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkbox_PutToolTip);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(461, 281);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "全般の設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkbox_PutToolTip
            // 
            this.chkbox_PutToolTip.AutoSize = true;
            this.chkbox_PutToolTip.Location = new System.Drawing.Point(16, 16);
            this.chkbox_PutToolTip.Name = "chkbox_PutToolTip";
            this.chkbox_PutToolTip.Size = new System.Drawing.Size(198, 16);
            this.chkbox_PutToolTip.TabIndex = 2;
            this.chkbox_PutToolTip.Text = "ファイル情報をツールチップで表示する";
            this.chkbox_PutToolTip.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(461, 281);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "ツリーの設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTreeView_ChangeFontColor);
            this.groupBox1.Controls.Add(this.lblTreeView_FontSample);
            this.groupBox1.Controls.Add(this.btnTreeView_ChangeFont);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 98);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "フォント";
            // 
            // btnTreeView_ChangeFontColor
            // 
            this.btnTreeView_ChangeFontColor.Location = new System.Drawing.Point(10, 55);
            this.btnTreeView_ChangeFontColor.Name = "btnTreeView_ChangeFontColor";
            this.btnTreeView_ChangeFontColor.Size = new System.Drawing.Size(86, 23);
            this.btnTreeView_ChangeFontColor.TabIndex = 1;
            this.btnTreeView_ChangeFontColor.Text = "フォントの色...";
            this.btnTreeView_ChangeFontColor.UseVisualStyleBackColor = true;
            this.btnTreeView_ChangeFontColor.Click += new System.EventHandler(this.btnTreeView_ChangeFontColor_Click);
            // 
            // lblTreeView_FontSample
            // 
            this.lblTreeView_FontSample.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTreeView_FontSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTreeView_FontSample.Location = new System.Drawing.Point(102, 26);
            this.lblTreeView_FontSample.Name = "lblTreeView_FontSample";
            this.lblTreeView_FontSample.Size = new System.Drawing.Size(126, 52);
            this.lblTreeView_FontSample.TabIndex = 12;
            this.lblTreeView_FontSample.Text = "リストのフォント";
            this.lblTreeView_FontSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTreeView_ChangeFont
            // 
            this.btnTreeView_ChangeFont.Location = new System.Drawing.Point(10, 26);
            this.btnTreeView_ChangeFont.Name = "btnTreeView_ChangeFont";
            this.btnTreeView_ChangeFont.Size = new System.Drawing.Size(86, 23);
            this.btnTreeView_ChangeFont.TabIndex = 0;
            this.btnTreeView_ChangeFont.Text = "フォントを変更...";
            this.btnTreeView_ChangeFont.UseVisualStyleBackColor = true;
            this.btnTreeView_ChangeFont.Click += new System.EventHandler(this.btnTreeView_ChangeFont_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.chkboxListView_EnableGridLines);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(461, 281);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "リストの設定";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.clSearchListView_DisplayColumns);
            this.groupBox5.Controls.Add(this.btnSearchListView_DisplayColumns_Down);
            this.groupBox5.Controls.Add(this.btnSearchListView_DisplayColumns_Up);
            this.groupBox5.Location = new System.Drawing.Point(293, 54);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(162, 145);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "カラム表示";
            // 
            // clSearchListView_DisplayColumns
            // 
            this.clSearchListView_DisplayColumns.FormattingEnabled = true;
            this.clSearchListView_DisplayColumns.Location = new System.Drawing.Point(6, 22);
            this.clSearchListView_DisplayColumns.Name = "clSearchListView_DisplayColumns";
            this.clSearchListView_DisplayColumns.Size = new System.Drawing.Size(150, 88);
            this.clSearchListView_DisplayColumns.TabIndex = 6;
            this.clSearchListView_DisplayColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clSearchListView_DisplayColumns_ItemCheck);
            // 
            // btnSearchListView_DisplayColumns_Down
            // 
            this.btnSearchListView_DisplayColumns_Down.Location = new System.Drawing.Point(32, 116);
            this.btnSearchListView_DisplayColumns_Down.Name = "btnSearchListView_DisplayColumns_Down";
            this.btnSearchListView_DisplayColumns_Down.Size = new System.Drawing.Size(20, 23);
            this.btnSearchListView_DisplayColumns_Down.TabIndex = 5;
            this.btnSearchListView_DisplayColumns_Down.Text = "↓";
            this.btnSearchListView_DisplayColumns_Down.UseVisualStyleBackColor = true;
            this.btnSearchListView_DisplayColumns_Down.Click += new System.EventHandler(this.btnSearchListView_DisplayColumns_Down_Click);
            // 
            // btnSearchListView_DisplayColumns_Up
            // 
            this.btnSearchListView_DisplayColumns_Up.Location = new System.Drawing.Point(6, 116);
            this.btnSearchListView_DisplayColumns_Up.Name = "btnSearchListView_DisplayColumns_Up";
            this.btnSearchListView_DisplayColumns_Up.Size = new System.Drawing.Size(20, 23);
            this.btnSearchListView_DisplayColumns_Up.TabIndex = 4;
            this.btnSearchListView_DisplayColumns_Up.Text = "↑";
            this.btnSearchListView_DisplayColumns_Up.UseVisualStyleBackColor = true;
            this.btnSearchListView_DisplayColumns_Up.Click += new System.EventHandler(this.btnSearchListView_DisplayColumns_Up_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnListView_ListViewChangeFontColor);
            this.groupBox2.Controls.Add(this.lblListView_FontSample);
            this.groupBox2.Controls.Add(this.btnListView_ListViewChangeFont);
            this.groupBox2.Controls.Add(this.lblListView_EvenColorSample);
            this.groupBox2.Controls.Add(this.lblListView_OddColorSample);
            this.groupBox2.Controls.Add(this.chkboxListView_ChangeRowsColor);
            this.groupBox2.Controls.Add(this.btnListView_ChangeEvenColor);
            this.groupBox2.Controls.Add(this.btnListView_ChangeOddColor);
            this.groupBox2.Location = new System.Drawing.Point(16, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(271, 145);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "フォント・背景色";
            // 
            // btnListView_ListViewChangeFontColor
            // 
            this.btnListView_ListViewChangeFontColor.Location = new System.Drawing.Point(13, 106);
            this.btnListView_ListViewChangeFontColor.Name = "btnListView_ListViewChangeFontColor";
            this.btnListView_ListViewChangeFontColor.Size = new System.Drawing.Size(86, 23);
            this.btnListView_ListViewChangeFontColor.TabIndex = 5;
            this.btnListView_ListViewChangeFontColor.Text = "フォントの色...";
            this.btnListView_ListViewChangeFontColor.UseVisualStyleBackColor = true;
            this.btnListView_ListViewChangeFontColor.Click += new System.EventHandler(this.btnListView_ListViewChangeFontColor_Click);
            // 
            // lblListView_FontSample
            // 
            this.lblListView_FontSample.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblListView_FontSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListView_FontSample.Location = new System.Drawing.Point(105, 77);
            this.lblListView_FontSample.Name = "lblListView_FontSample";
            this.lblListView_FontSample.Size = new System.Drawing.Size(154, 52);
            this.lblListView_FontSample.TabIndex = 9;
            this.lblListView_FontSample.Text = "リストのフォント";
            this.lblListView_FontSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnListView_ListViewChangeFont
            // 
            this.btnListView_ListViewChangeFont.Location = new System.Drawing.Point(13, 77);
            this.btnListView_ListViewChangeFont.Name = "btnListView_ListViewChangeFont";
            this.btnListView_ListViewChangeFont.Size = new System.Drawing.Size(86, 23);
            this.btnListView_ListViewChangeFont.TabIndex = 4;
            this.btnListView_ListViewChangeFont.Text = "フォントを変更...";
            this.btnListView_ListViewChangeFont.UseVisualStyleBackColor = true;
            this.btnListView_ListViewChangeFont.Click += new System.EventHandler(this.btnListView_ListViewChangeFont_Click);
            // 
            // lblListView_EvenColorSample
            // 
            this.lblListView_EvenColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListView_EvenColorSample.Location = new System.Drawing.Point(141, 50);
            this.lblListView_EvenColorSample.Name = "lblListView_EvenColorSample";
            this.lblListView_EvenColorSample.Size = new System.Drawing.Size(92, 19);
            this.lblListView_EvenColorSample.TabIndex = 5;
            this.lblListView_EvenColorSample.Text = "偶数行";
            this.lblListView_EvenColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblListView_OddColorSample
            // 
            this.lblListView_OddColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListView_OddColorSample.Location = new System.Drawing.Point(141, 28);
            this.lblListView_OddColorSample.Name = "lblListView_OddColorSample";
            this.lblListView_OddColorSample.Size = new System.Drawing.Size(92, 19);
            this.lblListView_OddColorSample.TabIndex = 4;
            this.lblListView_OddColorSample.Text = "奇数行";
            this.lblListView_OddColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkboxListView_ChangeRowsColor
            // 
            this.chkboxListView_ChangeRowsColor.AutoSize = true;
            this.chkboxListView_ChangeRowsColor.Location = new System.Drawing.Point(13, 29);
            this.chkboxListView_ChangeRowsColor.Name = "chkboxListView_ChangeRowsColor";
            this.chkboxListView_ChangeRowsColor.Size = new System.Drawing.Size(122, 16);
            this.chkboxListView_ChangeRowsColor.TabIndex = 1;
            this.chkboxListView_ChangeRowsColor.Text = "項目の色を変更する";
            this.chkboxListView_ChangeRowsColor.UseVisualStyleBackColor = true;
            // 
            // btnListView_ChangeEvenColor
            // 
            this.btnListView_ChangeEvenColor.Location = new System.Drawing.Point(239, 50);
            this.btnListView_ChangeEvenColor.Name = "btnListView_ChangeEvenColor";
            this.btnListView_ChangeEvenColor.Size = new System.Drawing.Size(20, 19);
            this.btnListView_ChangeEvenColor.TabIndex = 3;
            this.btnListView_ChangeEvenColor.Text = "...";
            this.btnListView_ChangeEvenColor.UseVisualStyleBackColor = true;
            this.btnListView_ChangeEvenColor.Click += new System.EventHandler(this.btnListView_ChangeEvenColor_Click);
            // 
            // btnListView_ChangeOddColor
            // 
            this.btnListView_ChangeOddColor.Location = new System.Drawing.Point(239, 28);
            this.btnListView_ChangeOddColor.Name = "btnListView_ChangeOddColor";
            this.btnListView_ChangeOddColor.Size = new System.Drawing.Size(20, 19);
            this.btnListView_ChangeOddColor.TabIndex = 2;
            this.btnListView_ChangeOddColor.Text = "...";
            this.btnListView_ChangeOddColor.UseVisualStyleBackColor = true;
            this.btnListView_ChangeOddColor.Click += new System.EventHandler(this.btnListView_ChangeOddColor_Click);
            // 
            // chkboxListView_EnableGridLines
            // 
            this.chkboxListView_EnableGridLines.AutoSize = true;
            this.chkboxListView_EnableGridLines.Location = new System.Drawing.Point(16, 23);
            this.chkboxListView_EnableGridLines.Name = "chkboxListView_EnableGridLines";
            this.chkboxListView_EnableGridLines.Size = new System.Drawing.Size(108, 16);
            this.chkboxListView_EnableGridLines.TabIndex = 0;
            this.chkboxListView_EnableGridLines.Text = "グリッドを表示する";
            this.chkboxListView_EnableGridLines.UseVisualStyleBackColor = true;
            // 
            // chkBoxEnabled
            // 
            this.chkBoxEnabled.AutoSize = true;
            this.chkBoxEnabled.Location = new System.Drawing.Point(9, 13);
            this.chkBoxEnabled.Name = "chkBoxEnabled";
            this.chkBoxEnabled.Size = new System.Drawing.Size(100, 16);
            this.chkBoxEnabled.TabIndex = 3;
            this.chkBoxEnabled.Text = "個別に設定する";
            this.chkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowEffects = false;
            // 
            // clFileListView_DisplayColumns
            // 
            this.clFileListView_DisplayColumns.FormattingEnabled = true;
            this.clFileListView_DisplayColumns.Location = new System.Drawing.Point(6, 22);
            this.clFileListView_DisplayColumns.Name = "clFileListView_DisplayColumns";
            this.clFileListView_DisplayColumns.Size = new System.Drawing.Size(150, 88);
            this.clFileListView_DisplayColumns.TabIndex = 6;
            // 
            // btnFileListView_DisplayColumns_Down
            // 
            this.btnFileListView_DisplayColumns_Down.Location = new System.Drawing.Point(32, 116);
            this.btnFileListView_DisplayColumns_Down.Name = "btnFileListView_DisplayColumns_Down";
            this.btnFileListView_DisplayColumns_Down.Size = new System.Drawing.Size(20, 23);
            this.btnFileListView_DisplayColumns_Down.TabIndex = 5;
            this.btnFileListView_DisplayColumns_Down.Text = "↓";
            this.btnFileListView_DisplayColumns_Down.UseVisualStyleBackColor = true;
            // 
            // btnFileListView_DisplayColumns_Up
            // 
            this.btnFileListView_DisplayColumns_Up.Location = new System.Drawing.Point(6, 116);
            this.btnFileListView_DisplayColumns_Up.Name = "btnFileListView_DisplayColumns_Up";
            this.btnFileListView_DisplayColumns_Up.Size = new System.Drawing.Size(20, 23);
            this.btnFileListView_DisplayColumns_Up.TabIndex = 4;
            this.btnFileListView_DisplayColumns_Up.Text = "↑";
            this.btnFileListView_DisplayColumns_Up.UseVisualStyleBackColor = true;
            // 
            // ucSearchTabSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBoxEnabled);
            this.Controls.Add(this.tabControl1);
            this.Name = "ucSearchTabSettings";
            this.Size = new System.Drawing.Size(472, 348);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Used only by the constructor to look up the tpData for the category.
        /// </summary>
        private SettingData cfg;

        /// <summary>
        /// このタブの設定
        /// </summary>
        private tpData data;
        /// <summary>
        /// Replacing the entry after construction does not refresh the controls, because
        /// Initialization runs only from the constructor.
        /// </summary>
        public tpData tpData
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// タブページに表示用の値をセットする
        /// </summary>
        private void Initialization()
        {
            // The tooltip flag is read from the "検索" list entry, but UpdateSettings writes it to
            // every list entry.
            chkbox_PutToolTip.Checked = data.ListViewSettings["検索"].PutToolTipOfFileInfo;

            lblTreeView_FontSample.Font = data.TreeViewSettings["検索"].Font;
            lblTreeView_FontSample.ForeColor = data.TreeViewSettings["検索"].FontColor;

            chkboxListView_ChangeRowsColor.Checked = data.ListViewSettings["検索"].ChangeRowColor;

            lblListView_FontSample.Font = data.ListViewSettings["検索"].Font;
            lblListView_FontSample.ForeColor = data.ListViewSettings["検索"].FontColor;
            chkboxListView_EnableGridLines.Checked = data.ListViewSettings["検索"].GridLines;
            lblListView_OddColorSample.BackColor = data.ListViewSettings["検索"].OddRowColor;
            lblListView_EvenColorSample.BackColor = data.ListViewSettings["検索"].EvenRowColor;

            // 表示項目(カレント→デフォルトの順番で表示)
            for (int i = 0; i < data.ListViewSettings["検索"].ColumnList.Count; i++)
            {
                // These two columns are fixed at the front by UpdateSettings, so they are never
                // offered for hiding or reordering.
                if (data.ListViewSettings["検索"].ColumnList[i].ColumnName != "ディスク名" && data.ListViewSettings["検索"].ColumnList[i].ColumnName != "ファイル名")
                {
                    clSearchListView_DisplayColumns.Items.Add(data.ListViewSettings["検索"].ColumnList[i].ColumnName, true);
                }
            }
            // Default columns missing from the current list are appended unchecked. For example,
            // current [ディスク名, ファイル名, サイズ] and defaults that add 更新日時 give the list [サイズ ✓, 更新日時
            // ☐].
            ColumnList cl = new ColumnList("検索");
            for (int i = 0; i < cl.Count; i++)
            {
                if (cl[i].ColumnName != "ディスク名" && cl[i].ColumnName != "ファイル名")
                {
                    String defColName = cl[i].ColumnName;
                    if (data.ListViewSettings["検索"].ColumnList.IndexOf(defColName) < 0)
                    {
                        clSearchListView_DisplayColumns.Items.Add(defColName, false);
                    }
                }
            }
            // Captured here so UpdateSettings sees the initial checks even if the user never
            // toggles an item.
            searchListView_checkedColumns = clSearchListView_DisplayColumns.CheckedItems;
        }
        public void UpdateSettings()
        {
            data.Enabled = chkBoxEnabled.Checked;
            // Applies the tooltip checkbox to every list settings entry, not only "検索".
            for (int i = 0; i < data.ListViewSettings.Count; i++)
            {
                data.ListViewSettings[i].PutToolTipOfFileInfo = chkbox_PutToolTip.Checked;
            }
            data.TreeViewSettings["検索"].Font = lblTreeView_FontSample.Font;
            data.TreeViewSettings["検索"].FontColor = lblTreeView_FontSample.ForeColor;

            data.ListViewSettings["検索"].GridLines = chkboxListView_EnableGridLines.Checked;
            data.ListViewSettings["検索"].Font = lblListView_FontSample.Font;
            data.ListViewSettings["検索"].FontColor = lblListView_FontSample.ForeColor;
            data.ListViewSettings["検索"].ChangeRowColor = chkboxListView_ChangeRowsColor.Checked;
            data.ListViewSettings["検索"].OddRowColor = lblListView_OddColorSample.BackColor;
            data.ListViewSettings["検索"].EvenRowColor = lblListView_EvenColorSample.BackColor;
            // The new column list follows the checked items in their displayed order. A name
            // already in the current list reuses its existing entry; any other name gets a fresh
            // entry built from the name alone.
            ColumnList cListData = new ColumnList();
            if (searchListView_checkedColumns != null)
            {
                foreach (String colName in searchListView_checkedColumns)
                {
                    int index = data.ListViewSettings["検索"].ColumnList.IndexOf(colName);
                    if (index >= 0)
                    {
                        cListData.Add(data.ListViewSettings["検索"].ColumnList[colName]);
                    }
                    else
                    {
                        cListData.Add(colName);
                    }
                }
            }
            // Inserts at index 0 first and then at index 1, so checked [更新日時, サイズ] becomes [ディスク名,
            // ファイル名, 更新日時, サイズ]. The existing entries are reused when present.
            int ind = data.ListViewSettings["検索"].ColumnList.IndexOf("ディスク名");
            if (ind >= 0)
            {
                cListData.Insert(0, data.ListViewSettings["検索"].ColumnList["ディスク名"]);
            }
            else
            {
                cListData.Insert(0, new colData("ディスク名"));
            }
            ind = data.ListViewSettings["検索"].ColumnList.IndexOf("ファイル名");
            if (ind >= 0)
            {
                cListData.Insert(1, data.ListViewSettings["検索"].ColumnList["ファイル名"]);
            }
            else
            {
                cListData.Insert(1, new colData("ファイル名"));
            }
            // Replaces the whole list, so unchecked columns are dropped from the stored settings.
            data.ListViewSettings["検索"].ColumnList = cListData;
        }

        /// <summary>
        /// For "検索" the enable checkbox is hidden behind a fixed label and forced on. Other
        /// categories take its state from the stored Enabled flag, or false when no entry exists.
        /// </summary>
        public ucSearchTabSettings(SettingData Settings, String CategoryName)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            cfg = Settings;
            if (CategoryName == "検索")
            {
                chkBoxEnabled.Visible = false;
                Label lblTmp = new Label();
                lblTmp.Text = "検索の設定";
                lblTmp.Location = chkBoxEnabled.Location;
                this.Controls.Add(lblTmp);
                tabControl1.Enabled = true;
                // 検索の設定は常に有効
                chkBoxEnabled.Checked = true;
                // Even for another category, the values edited below are the "検索" sub-entries of
                // that category's tpData.
                data = cfg.TabPageSettings["検索"];
            }
            else
            {
                data = cfg.TabPageSettings[CategoryName];
                chkBoxEnabled.Checked = data != null && data.Enabled;
            }
            // With no entry the controls keep their designer defaults and Initialization is
            // skipped.
            if (data == null)
            {
                MessageBox.Show("設定データが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Initialization();
        }

        #region "イベント"

        //ツリー
        private void btnTreeView_ChangeFont_Click(object sender, System.EventArgs e)
        {
            // The dialog starts from the stored font, not from the sample label. A cancelled
            // dialog leaves the sample unchanged, and the chosen font is only saved when
            // UpdateSettings copies the label back.
            fontDialog1.Font = data.TreeViewSettings["検索"].Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                lblTreeView_FontSample.Font = fontDialog1.Font;
            }
        }

        private void btnTreeView_ChangeFontColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = data.TreeViewSettings["検索"].FontColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblTreeView_FontSample.ForeColor = colorDialog1.Color;
            }
        }

        //リスト
        private void btnListView_ChangeOddColor_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the tree handlers: seed from the stored value, and on OK change only
            // the sample label's colour.
            colorDialog1.Color = data.ListViewSettings["検索"].OddRowColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblListView_OddColorSample.BackColor = colorDialog1.Color;
            }
        }

        private void btnListView_ChangeEvenColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = data.ListViewSettings["検索"].EvenRowColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblListView_EvenColorSample.BackColor = colorDialog1.Color;
            }
        }

        private void btnListView_ListViewChangeFont_Click(object sender, System.EventArgs e)
        {
            fontDialog1.Font = data.ListViewSettings["検索"].Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                lblListView_FontSample.Font = fontDialog1.Font;
            }
        }

        private void btnListView_ListViewChangeFontColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = data.ListViewSettings["検索"].FontColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblListView_FontSample.ForeColor = colorDialog1.Color;
            }
        }

        // カラム表示
        private void btnSearchListView_DisplayColumns_Up_Click(object sender, EventArgs e)
        {
            // A non-null selection guarantees SelectedIndex is at least 0. Index 0 is excluded
            // below because it has nothing above it.
            if (clSearchListView_DisplayColumns.SelectedItem != null)
            {
                int SelectIndex = clSearchListView_DisplayColumns.SelectedIndex;
                if (SelectIndex > 0)
                {
                    // Both check states are read before the texts are swapped and then reapplied
                    // crosswise, so each check mark moves with its name. For example, [A ✓, B ☐]
                    // with B selected becomes [B ☐, A ✓], and B stays selected.
                    CheckState tCheckState = clSearchListView_DisplayColumns.GetItemCheckState(SelectIndex);
                    CheckState uCheckState = clSearchListView_DisplayColumns.GetItemCheckState(SelectIndex - 1);
                    String tData = clSearchListView_DisplayColumns.Items[SelectIndex].ToString();
                    clSearchListView_DisplayColumns.Items[SelectIndex] = clSearchListView_DisplayColumns.Items[SelectIndex - 1];
                    clSearchListView_DisplayColumns.Items[SelectIndex - 1] = tData;
                    clSearchListView_DisplayColumns.SelectedItem = clSearchListView_DisplayColumns.Items[SelectIndex - 1];
                    // SetItemCheckState raises ItemCheck, which refreshes the stored checked
                    // collection.
                    clSearchListView_DisplayColumns.SetItemCheckState(SelectIndex, uCheckState);
                    clSearchListView_DisplayColumns.SetItemCheckState(SelectIndex - 1, tCheckState);
                }
            }
        }

        private void btnSearchListView_DisplayColumns_Down_Click(object sender, EventArgs e)
        {
            if (clSearchListView_DisplayColumns.SelectedItem != null)
            {
                int SelectIndex = clSearchListView_DisplayColumns.SelectedIndex;
                // The last item is excluded because there is nothing below it. Otherwise the swap
                // mirrors the Up handler with index + 1.
                if (SelectIndex < clSearchListView_DisplayColumns.Items.Count - 1)
                {
                    CheckState tCheckState = clSearchListView_DisplayColumns.GetItemCheckState(SelectIndex);
                    CheckState uCheckState = clSearchListView_DisplayColumns.GetItemCheckState(SelectIndex + 1);
                    String tData = clSearchListView_DisplayColumns.Items[SelectIndex].ToString();
                    clSearchListView_DisplayColumns.Items[SelectIndex] = clSearchListView_DisplayColumns.Items[SelectIndex + 1];
                    clSearchListView_DisplayColumns.Items[SelectIndex + 1] = tData;
                    clSearchListView_DisplayColumns.SelectedItem = clSearchListView_DisplayColumns.Items[SelectIndex + 1];
                    clSearchListView_DisplayColumns.SetItemCheckState(SelectIndex, uCheckState);
                    clSearchListView_DisplayColumns.SetItemCheckState(SelectIndex + 1, tCheckState);
                }
            }
        }

        /// <summary>
        /// Null until Initialization runs; UpdateSettings enumerates it by column name to build the
        /// saved column order.
        /// </summary>
        private System.Windows.Forms.CheckedListBox.CheckedItemCollection searchListView_checkedColumns = null;
        private void clSearchListView_DisplayColumns_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so the collection is stored here
            // and only read later, when UpdateSettings runs.
            searchListView_checkedColumns = clSearchListView_DisplayColumns.CheckedItems;
        }


        #endregion
    }
}
