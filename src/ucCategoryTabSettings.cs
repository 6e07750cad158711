/*
 * Shows and edits one category tab's display settings, held in a tpData taken from a shared
 * SettingData: general options, the disc tree font, and the font, row colors, grid lines and
 * columns of the disc and file lists. The constructor picks the tpData and calls Initialization,
 * which copies its values into the controls. The font and color dialogs change only the sample
 * labels, and the arrow buttons only reorder the checked list boxes. Nothing reaches the tpData
 * until UpdateSettings looks it up again by name and reads the controls back. The
 * individual-settings check box is the exception: its handler writes Enabled into SettingData at
 * once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager
{
    /// <summary>
    /// カテゴリタブの設定画面
    /// </summary>
    public partial class ucCategoryTabSettings : UserControl
    {
        /// <summary>
        /// Settings root from the constructor. UpdateSettings and the check box handler look the
        /// current tpData up in it again by name, so their writes land in whatever entry it holds
        /// under that name at that moment.
        /// </summary>
        private SettingData cfg;

        /// <summary>
        /// このユーザーコントロールで管理する設定情報
        /// </summary>
        private tpData data;
        /// <summary>
        /// Gets or replaces the tpData edited here. Replacing it does not reload the controls;
        /// UpdateSettings then uses the new object's Name to choose which stored entry receives the
        /// control values.
        /// </summary>
        public tpData tpData
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        /// <summary>
        /// ユーザーコントロールの初期化
        /// </summary>
        private void Initialization()
        {
            #region 全般
            // The tooltip check box has one state and is loaded only from the disc list entry;
            // UpdateSettings later copies it to every list view entry.
            this.chkBoxPutDiscListWhenCategoryTabClick.Checked = this.data.PutDiscListWhenCategoryTabClick;
            this.chkboxListView_PutToolTip.Checked = this.data.ListViewSettings["ディスク"].PutToolTipOfFileInfo;
            #endregion

            #region ディスクツリー
            // The sample label's Font and ForeColor are the working copy of the tree settings. The
            // dialogs change only the label, and UpdateSettings reads the label back.
            this.lblDiscTreeView_FontSample.Font = this.data.TreeViewSettings["ディスク"].Font;
            this.lblDiscTreeView_FontSample.ForeColor = this.data.TreeViewSettings["ディスク"].FontColor;
            #endregion

            #region ディスクリスト
            this.chkboxDiscListView_ChangeRowsColor.Checked = this.data.ListViewSettings["ディスク"].ChangeRowColor;
            this.lblDiscListView_FontSample.Font = this.data.ListViewSettings["ディスク"].Font;
            this.lblDiscListView_FontSample.ForeColor = this.data.ListViewSettings["ディスク"].FontColor;
            this.chkboxDiscListView_EnableGridLines.Checked = this.data.ListViewSettings["ディスク"].GridLines;
            this.lblDiscListView_OddColorSample.BackColor = this.data.ListViewSettings["ディスク"].OddRowColor;
            this.lblDiscListView_EvenColorSample.BackColor = this.data.ListViewSettings["ディスク"].EvenRowColor;

            // Stored disc columns come first, checked, in their stored order. The name column is
            // left out because UpdateSettings always puts it back at the front, so it cannot be
            // hidden or moved here.
            for (int i = 0; i < this.data.ListViewSettings["ディスク"].ColumnList.Count; i++)
            {
                if (this.data.ListViewSettings["ディスク"].ColumnList[i].ColumnName != "ディスク名")
                {
                    this.clDiscListView_DisplayColumns.Items.Add(this.data.ListViewSettings["ディスク"].ColumnList[i].ColumnName, CheckState.Checked);
                }
            }
            // A new ColumnList for the category supplies the other choices, and each of its
            // columns missing from the stored list is appended unchecked. Example: stored [ディスク名,
            // A, B] and new [ディスク名, A, B, C] give A and B checked, then C unchecked. Both name
            // columns are skipped in this loop.
            ColumnList clist = new ColumnList("ディスク");
            for (int i = 0; i < clist.Count; i++)
            {
                if (clist[i].ColumnName != "ディスク名" && clist[i].ColumnName != "ファイル名")
                {
                    string s = clist[i].ColumnName;
                    // IndexOf by name gives a negative result only when the stored list lacks the
                    // column, the single case in which it is added.
                    int j = this.data.ListViewSettings["ディスク"].ColumnList.IndexOf(s);
                    if (j < 0)
                    {
                        this.clDiscListView_DisplayColumns.Items.Add(s, CheckState.Unchecked);
                    }
                }
            }
            #endregion

            #region ファイルリスト
            this.chkboxFileListView_ChangeRowsColor.Checked = this.data.ListViewSettings["ファイル"].ChangeRowColor;
            this.lblFileListView_FontSample.Font = this.data.ListViewSettings["ファイル"].Font;
            this.lblFileListView_FontSample.ForeColor = this.data.ListViewSettings["ファイル"].FontColor;
            this.chkboxFileListView_EnableGridLines.Checked = this.data.ListViewSettings["ファイル"].GridLines;
            this.lblFileListView_OddColorSample.BackColor = this.data.ListViewSettings["ファイル"].OddRowColor;
            this.lblFileListView_EvenColorSample.BackColor = this.data.ListViewSettings["ファイル"].EvenRowColor;

            // Same pattern for the file list, with ファイル名 as the fixed column. This first loop
            // skips only ファイル名, while the second loop skips both name columns.
            for (int i = 0; i < this.data.ListViewSettings["ファイル"].ColumnList.Count; i++)
            {
                if (this.data.ListViewSettings["ファイル"].ColumnList[i].ColumnName != "ファイル名")
                {
                    this.clFileListView_DisplayColumns.Items.Add(this.data.ListViewSettings["ファイル"].ColumnList[i].ColumnName, CheckState.Checked);
                }
            }
            ColumnList fList = new ColumnList("ファイル");
            for (int i = 0; i < fList.Count; i++)
            {
                if(fList[i].ColumnName != "ディスク名" && fList[i].ColumnName != "ファイル名")
                {
                    string s = fList[i].ColumnName;
                    int j = this.data.ListViewSettings["ファイル"].ColumnList.IndexOf(s);
                    if(j < 0)
                    {
                        this.clFileListView_DisplayColumns.Items.Add(s, CheckState.Unchecked);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 設定を反映
        /// </summary>
        public void UpdateSettings()
        {
            #region データ
            // Before anything is written, data is fetched again from cfg by its Name. The default
            // entry is always marked enabled; any other entry takes the check box state.
            switch (this.data.Name)
            {
                case "デフォルト":
                    {
                        this.data = this.cfg.DefaultTabPageData;
                        this.data.Enabled = true;
                        break;
                    }
                default:
                    {
                        this.data = this.cfg.TabPageSettings[this.data.Name];
                        this.data.Enabled = this.chkBoxEnabled.Checked;
                        break;
                    }
            }
            #endregion

            #region 全般
            this.data.PutDiscListWhenCategoryTabClick = this.chkBoxPutDiscListWhenCategoryTabClick.Checked;
            // The single tooltip check box is copied into every list view entry by position, not
            // only into the disc entry it was loaded from.
            for (int i = 0; i < this.data.ListViewSettings.Count; i++)
            {
                this.data.ListViewSettings[i].PutToolTipOfFileInfo = this.chkboxListView_PutToolTip.Checked;
            }
            #endregion

            #region ディスクツリー
            // Fonts and colors come from the sample labels, not from the dialogs, so a cancelled
            // dialog leaves the stored value as it was.
            this.data.TreeViewSettings["ディスク"].Font = this.lblDiscTreeView_FontSample.Font;
            this.data.TreeViewSettings["ディスク"].FontColor = this.lblDiscTreeView_FontSample.ForeColor;
            #endregion

            #region ディスクリスト
            this.data.ListViewSettings["ディスク"].ChangeRowColor = this.chkboxDiscListView_ChangeRowsColor.Checked;
            this.data.ListViewSettings["ディスク"].Font = this.lblDiscListView_FontSample.Font;
            this.data.ListViewSettings["ディスク"].FontColor = this.lblDiscListView_FontSample.ForeColor;
            this.data.ListViewSettings["ディスク"].GridLines = this.chkboxDiscListView_EnableGridLines.Checked;
            this.data.ListViewSettings["ディスク"].OddRowColor = this.lblDiscListView_OddColorSample.BackColor;
            this.data.ListViewSettings["ディスク"].EvenRowColor = this.lblDiscListView_EvenColorSample.BackColor;

            #region 表示列

            int id;
            //表示列
            ColumnList tmpNewColList = new ColumnList();

            // CheckedItems enumerates in list order, so the new column order is the order shown in
            // the list box, and unchecked names are dropped. An existing colData is reused when
            // the name is found, with null taken as not found, so its other data is kept.
            // Otherwise a fresh colData is made.
            foreach (string s in this.clDiscListView_DisplayColumns.CheckedItems)
            {
                if (this.data.ListViewSettings["ディスク"].ColumnList[s] != null)
                {
                    tmpNewColList.Add(this.data.ListViewSettings["ディスク"].ColumnList[s]);
                    continue;
                }
                tmpNewColList.Add(new colData(s));
            }
            //ディスク名
            id = this.data.ListViewSettings["ディスク"].ColumnList.IndexOf("ディスク名");
            // The disc name column always goes to index 0 and is reused if it existed. Example:
            // list box B (checked), C (unchecked), A (checked) yields [ディスク名, B, A].
            if (id >= 0)
            {
                tmpNewColList.Insert(0, this.data.ListViewSettings["ディスク"].ColumnList["ディスク名"]);
            }
            else
            {
                tmpNewColList.Insert(0, new colData("ディスク名"));
            }

            // The whole column list is replaced, not edited in place.
            this.data.ListViewSettings["ディスク"].ColumnList = tmpNewColList;
            #endregion
            #endregion

            #region ファイルリスト
            this.data.ListViewSettings["ファイル"].ChangeRowColor = this.chkboxFileListView_ChangeRowsColor.Checked;
            this.data.ListViewSettings["ファイル"].Font = this.lblFileListView_FontSample.Font;
            this.data.ListViewSettings["ファイル"].FontColor = this.lblFileListView_FontSample.ForeColor;
            this.data.ListViewSettings["ファイル"].GridLines = this.chkboxFileListView_EnableGridLines.Checked;
            this.data.ListViewSettings["ファイル"].OddRowColor = this.lblFileListView_OddColorSample.BackColor;
            this.data.ListViewSettings["ファイル"].EvenRowColor = this.lblFileListView_EvenColorSample.BackColor;

            #region 表示列

            //表示列
            tmpNewColList = new ColumnList();

            // Same rebuild for the file list: checked names in list order, with the existing
            // colData reused wherever the name matches.
            foreach (string s in this.clFileListView_DisplayColumns.CheckedItems)
            {
                if (this.data.ListViewSettings["ファイル"].ColumnList[s] != null)
                {
                    tmpNewColList.Add(this.data.ListViewSettings["ファイル"].ColumnList[s]);
                    continue;
                }
                tmpNewColList.Add(new colData(s));
            }
            //ファイル名
            id = this.data.ListViewSettings["ファイル"].ColumnList.IndexOf("ファイル名");
            // ファイル名 is forced to the front the same way, reused if present.
            if (id >= 0)
            {
                tmpNewColList.Insert(0, this.data.ListViewSettings["ファイル"].ColumnList["ファイル名"]);
            }
            else
            {
                tmpNewColList.Insert(0, new colData("ファイル名"));
            }

            this.data.ListViewSettings["ファイル"].ColumnList = tmpNewColList;
            #endregion
            #endregion

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ucCategoryTabSettings(SettingData Settings, string CategoryName)
            : base()
        {
            InitializeComponent();
            // Fills whatever container hosts it.
            this.Dock = DockStyle.Fill;
            this.cfg = Settings;
            // The default category has no individual-settings switch. The check box is hidden, a
            // label takes its place, and the tab control, disabled in the designer, is enabled
            // directly.
            if(CategoryName == "デフォルト")
            {
                this.chkBoxEnabled.Visible = false;
                Label label = new Label();
                label.Text = "デフォルトの設定";
                label.Location = this.chkBoxEnabled.Location;
                this.Controls.Add(label);
                this.tabControl1.Enabled = true;
                this.data = this.cfg.DefaultTabPageData;
            }
            else
            {
                // Setting Checked to true raises CheckedChanged, whose handler enables the tab
                // control. When data is null or disabled the value stays false, the designer
                // default, so no event fires and the tabs stay disabled.
                this.data = this.cfg.TabPageSettings[CategoryName];
                this.chkBoxEnabled.Checked = this.data != null && this.data.Enabled;
            }
            // Without data an error box is shown and the constructor returns before
            // Initialization, leaving every control at its designer default.
            if (data == null)
            {
                MessageBox.Show("設定データが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Initialization();
        }

        #region イベントハンドラ
        /// <summary>
        /// Unlike the other controls, this switch writes Enabled into SettingData immediately,
        /// without waiting for UpdateSettings, and enables or disables all four tabs to match. It
        /// is hidden for the default category.
        /// </summary>
        private void chkIndividuallySet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBoxEnabled.Checked)
            {
                cfg.TabPageSettings[this.data.Name].Enabled = true;
                this.tabControl1.Enabled = true;
            }
            else
            {
                cfg.TabPageSettings[this.data.Name].Enabled = false;
                this.tabControl1.Enabled = false;
            }
        }

        /// <summary>
        /// Each font and color handler opens its dialog on the stored value in data, not on the
        /// label, so a second change before UpdateSettings starts again from the saved setting.
        /// Only OK copies the choice to the sample label.
        /// </summary>
        private void btnDiscTreeView_ChangeFont_Click(object sender, EventArgs e)
        {
            this.fontDialog1.Font = this.data.TreeViewSettings["ディスク"].Font;
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblDiscTreeView_FontSample.Font = this.fontDialog1.Font;
            }

        }

        /// <summary>
        /// Color counterpart of the tree font handler; Cancel leaves the label untouched.
        /// </summary>
        private void btnDiscTreeView_ChangeFontColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.data.TreeViewSettings["ディスク"].FontColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblDiscTreeView_FontSample.ForeColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// Odd and even row colors are staged in the background of their sample labels.
        /// </summary>
        private void btnDiscListView_ChangeOddColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.data.ListViewSettings["ディスク"].OddRowColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblDiscListView_OddColorSample.BackColor = this.colorDialog1.Color;
            }
        }

        private void btnDiscListView_ChangeEvenColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.data.ListViewSettings["ディスク"].EvenRowColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblDiscListView_EvenColorSample.BackColor = this.colorDialog1.Color;
            }
        }

        private void btnDiscListView_ChangeFont_Click(object sender, EventArgs e)
        {
            this.fontDialog1.Font = this.data.ListViewSettings["ディスク"].Font;
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblDiscListView_FontSample.Font = this.fontDialog1.Font;
            }
        }

        private void btnDiscListView_ChangeFontColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.data.ListViewSettings["ディスク"].FontColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblDiscListView_FontSample.ForeColor = this.colorDialog1.Color;
            }
        }



        /// <summary>
        /// Moves the selected column name up one place. Example: with A, B, C and B selected at
        /// index 1, the texts become B, A, C and the selection follows B to index 0. Nothing
        /// happens at index 0 or when nothing is selected.
        /// </summary>
        private void btnDiscListView_DisplayColumns_Up_Click(object sender, EventArgs e)
        {
            if (this.clDiscListView_DisplayColumns.SelectedItem != null)
            {
                int motoIndex = this.clDiscListView_DisplayColumns.SelectedIndex;
                if (motoIndex > 0)
                {
                    // Both check states are read before the texts move and written back crosswise
                    // afterward, so each check mark follows its column name.
                    CheckState motoState = this.clDiscListView_DisplayColumns.GetItemCheckState(motoIndex);
                    CheckState neighborState = this.clDiscListView_DisplayColumns.GetItemCheckState(motoIndex - 1);

                    string s = this.clDiscListView_DisplayColumns.Items[motoIndex].ToString();
                    this.clDiscListView_DisplayColumns.Items[motoIndex] = this.clDiscListView_DisplayColumns.Items[motoIndex - 1];
                    this.clDiscListView_DisplayColumns.Items[motoIndex - 1] = s;
                    this.clDiscListView_DisplayColumns.SelectedItem = this.clDiscListView_DisplayColumns.Items[motoIndex - 1];

                    this.clDiscListView_DisplayColumns.SetItemCheckState(motoIndex, neighborState);
                    this.clDiscListView_DisplayColumns.SetItemCheckState(motoIndex - 1, motoState);
                }
            }
        }

        /// <summary>
        /// The guard stops at the last index. With three items, index 2 fails 2 &lt; 2 and nothing
        /// moves.
        /// </summary>
        private void btnDiscListView_DisplayColumns_Down_Click(object sender, EventArgs e)
        {
            if (this.clDiscListView_DisplayColumns.SelectedItem != null)
            {
                int motoIndex = this.clDiscListView_DisplayColumns.SelectedIndex;
                if (motoIndex < this.clDiscListView_DisplayColumns.Items.Count - 1)
                {
                    CheckState motoState = this.clDiscListView_DisplayColumns.GetItemCheckState(motoIndex);
                    CheckState neighborState = this.clDiscListView_DisplayColumns.GetItemCheckState(motoIndex + 1);

                    string s = this.clDiscListView_DisplayColumns.Items[motoIndex].ToString();
                    this.clDiscListView_DisplayColumns.Items[motoIndex] = this.clDiscListView_DisplayColumns.Items[motoIndex + 1];
                    this.clDiscListView_DisplayColumns.Items[motoIndex + 1] = s;
                    this.clDiscListView_DisplayColumns.SelectedItem = this.clDiscListView_DisplayColumns.Items[motoIndex + 1];

                    this.clDiscListView_DisplayColumns.SetItemCheckState(motoIndex, neighborState);
                    this.clDiscListView_DisplayColumns.SetItemCheckState(motoIndex + 1, motoState);
                }
            }
        }

        /// <summary>
        /// Wired to ItemCheck in the designer and does nothing, so a check change stays in the list
        /// box until UpdateSettings reads CheckedItems. It can also run when the move buttons call
        /// SetItemCheckState.
        /// </summary>
        private void clDiscListView_DisplayColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// The file list handlers repeat the disc list ones but take their starting values from the
        /// ファイル entry.
        /// </summary>
        private void btnFileListView_ChangeOddColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.data.ListViewSettings["ファイル"].OddRowColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblFileListView_OddColorSample.BackColor = this.colorDialog1.Color;
            }
        }

        private void btnFileListView_ChangeEvenColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.data.ListViewSettings["ファイル"].EvenRowColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblFileListView_EvenColorSample.BackColor = this.colorDialog1.Color;
            }
        }

        private void btnFileListView_ChangeFont_Click(object sender, EventArgs e)
        {
            this.fontDialog1.Font = this.data.ListViewSettings["ファイル"].Font;
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblFileListView_FontSample.Font = this.fontDialog1.Font;
            }
        }

        private void btnFileListView_ChangeFontColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.data.ListViewSettings["ファイル"].FontColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblFileListView_FontSample.ForeColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// Same swap as the disc list up button, applied to the file column list; check states are
        /// saved first for the same reason.
        /// </summary>
        private void btnFileListView_DisplayColumns_Up_Click(object sender, EventArgs e)
        {
            if (this.clFileListView_DisplayColumns.SelectedItem != null)
            {
                int motoIndex = this.clFileListView_DisplayColumns.SelectedIndex;
                if (motoIndex > 0)
                {
                    CheckState motoState = this.clFileListView_DisplayColumns.GetItemCheckState(motoIndex);
                    CheckState neighborState = this.clFileListView_DisplayColumns.GetItemCheckState(motoIndex - 1);

                    string s = this.clFileListView_DisplayColumns.Items[motoIndex].ToString();
                    this.clFileListView_DisplayColumns.Items[motoIndex] = this.clFileListView_DisplayColumns.Items[motoIndex - 1];
                    this.clFileListView_DisplayColumns.Items[motoIndex - 1] = s;
                    this.clFileListView_DisplayColumns.SelectedItem = this.clFileListView_DisplayColumns.Items[motoIndex - 1];

                    this.clFileListView_DisplayColumns.SetItemCheckState(motoIndex, neighborState);
                    this.clFileListView_DisplayColumns.SetItemCheckState(motoIndex - 1, motoState);
                }
            }
        }

        /// <summary>
        /// Moves the selected file column down, bounded by the last index.
        /// </summary>
        private void btnFileListView_DisplayColumns_Down_Click(object sender, EventArgs e)
        {
            if (this.clFileListView_DisplayColumns.SelectedItem != null)
            {
                int motoIndex = this.clFileListView_DisplayColumns.SelectedIndex;
                if (motoIndex < this.clFileListView_DisplayColumns.Items.Count - 1)
                {
                    CheckState motoState = this.clFileListView_DisplayColumns.GetItemCheckState(motoIndex);
                    CheckState neighborState = this.clFileListView_DisplayColumns.GetItemCheckState(motoIndex + 1);

                    string s = this.clFileListView_DisplayColumns.Items[motoIndex].ToString();
                    this.clFileListView_DisplayColumns.Items[motoIndex] = this.clFileListView_DisplayColumns.Items[motoIndex + 1];
                    this.clFileListView_DisplayColumns.Items[motoIndex + 1] = s;
                    this.clFileListView_DisplayColumns.SelectedItem = this.clFileListView_DisplayColumns.Items[motoIndex + 1];

                    this.clFileListView_DisplayColumns.SetItemCheckState(motoIndex, neighborState);
                    this.clFileListView_DisplayColumns.SetItemCheckState(motoIndex + 1, motoState);
                }
            }
        }

        /// <summary>
        /// Like the disc list handler, this does nothing; the file list check states are read only
        /// by UpdateSettings.
        /// </summary>
        private void clFileListView_DisplayColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }
        #endregion
    }

}
