/*
 * Dialog that lets the user pick a category and a column from given lists, type a word, and add it
 * as a node to a caller's TreeView. The node text joins category, column and word with
 * OutputSearchWordNeedle. Before adding, IndexOfSearchWord splits existing node text on the same
 * needle to reject a repeat. On success the chosen values are left in SelectedCategory,
 * SelectedColumn and InputWord, and DialogResult is OK. Enter in the word box runs the same path
 * as the OK button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace D_Manager
{
    public class frmInputSearchWord : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.ComboBox cboxColumn;
        public System.Windows.Forms.ComboBox cboxCategory;
        public System.Windows.Forms.TextBox tboxWord;
        /// <summary>
        /// Tree shared with the caller, so added nodes appear there directly.
        /// </summary>
        private System.Windows.Forms.TreeView tView;
        private SettingData cfg;
        public string SelectedCategory;
        public string SelectedColumn;
        public string InputWord;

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
            this.cboxColumn = new System.Windows.Forms.ComboBox();
            this.cboxCategory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.tboxWord = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cboxColumn
            // 
            this.cboxColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxColumn.FormattingEnabled = true;
            this.cboxColumn.Location = new System.Drawing.Point(90, 47);
            this.cboxColumn.Name = "cboxColumn";
            this.cboxColumn.Size = new System.Drawing.Size(143, 20);
            this.cboxColumn.TabIndex = 3;
            // 
            // cboxCategory
            // 
            this.cboxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCategory.FormattingEnabled = true;
            this.cboxCategory.Location = new System.Drawing.Point(90, 12);
            this.cboxCategory.Name = "cboxCategory";
            this.cboxCategory.Size = new System.Drawing.Size(179, 20);
            this.cboxCategory.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "カテゴリ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "カラム";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "検索する文字";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(109, 117);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tboxWord
            // 
            this.tboxWord.Location = new System.Drawing.Point(90, 83);
            this.tboxWord.MaxLength = 256;
            this.tboxWord.Name = "tboxWord";
            this.tboxWord.Size = new System.Drawing.Size(190, 19);
            this.tboxWord.TabIndex = 0;
            this.tboxWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxWord_KeyDown);
            // 
            // frmInputSearchWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 152);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboxCategory);
            this.Controls.Add(this.cboxColumn);
            this.Controls.Add(this.tboxWord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmInputSearchWord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検索ワードを追加";
            this.Load += new System.EventHandler(this.frmInputSearchWord_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// 出力時に検索ワード用ノードを特定するための文字列
        /// </summary>
        private string outputSearchWordNeedle = "> ";
        /// <summary>
        /// The needle is used both to build new node text and to split existing node text, so nodes
        /// added under another needle no longer split the same way.
        /// </summary>
        public string OutputSearchWordNeedle
        {
            get { return outputSearchWordNeedle; }
            set { outputSearchWordNeedle = value; }
        }

        private int IndexOfSearchWord(TreeView tView,
            string CategoryName, string ColumnName, string Word)
        {
            string searchNeedle = outputSearchWordNeedle;
            // -1 means not found, and it is also returned when no tree was given.
            if (tView == null) return -1;
            for (int i = 0; i < tView.Nodes.Count; i++)
            {
                // The text is split on the whole needle into at most three parts. With "> ", the
                // text "Cat> Col> a  b" gives [Cat, Col, a  b], so spaces in a name or the word
                // are kept as they are.
                String[] NodeTags = tView.Nodes[i].Text.Split(new string[] { searchNeedle }, 3,
                    StringSplitOptions.None);
                string nodeCategory = NodeTags[0];
                string nodeColumn = NodeTags[1];
                string nodeWord = "";
                // Each part from the third on is appended with a trailing space, and then the last
                // character is cut. Since the split gives at most three parts, nodeWord equals the
                // third part, as in "a  b" -> "a  b " -> "a  b".
                for (int j = 2; j < NodeTags.GetLength(0); j++)
                    nodeWord += NodeTags[j] + " ";
                
                nodeWord = nodeWord.Remove(nodeWord.Length - 1);
                if (CategoryName != null)
                {
                    if (nodeCategory.Equals(CategoryName) && nodeColumn.Equals(ColumnName)
                        && nodeWord.Equals(Word)) return i;
                }
                else
                {
                    // With no category given, only the column and the word are compared.
                    if (NodeTags[1].Equals(ColumnName) && NodeTags[2].Equals(Word))
                        return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// コンストラクタ(カテゴリモード)
        /// </summary>
        /// <param name="tView">検索ワードを追加するツリービュー</param>
        /// <param name="cfg">設定データ</param>
        /// <param name="CategoryList">カテゴリ名の一覧</param>
        /// <param name="ColumnList">カラム名の一覧</param>
        public frmInputSearchWord(TreeView tView, SettingData cfg,
            string[] CategoryList, String[] ColumnList)
        {
            InitializeComponent();

            this.tView = tView;
            this.cfg = cfg;

            // CategoryList and ColumnList are read without a null check. Each needs at least one
            // item, since SelectedIndex 0 on an empty ComboBox throws ArgumentOutOfRangeException.
            for (int i = 0; i < CategoryList.GetLength(0); i++)cboxCategory.Items.Add(CategoryList[i]);
            
            for(int i = 0; i < ColumnList.GetLength(0); i++)cboxColumn.Items.Add(ColumnList[i]);
            
            cboxCategory.SelectedIndex = cboxColumn.SelectedIndex =  0;
        }

        private void frmInputSearchWord_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty word closes the dialog without adding anything and without setting
            // DialogResult to OK.
            if (tboxWord.Text.Equals(""))
            {
                this.Close();
                return;
            }
            
            // When cfg reports a disallowed character, every entry of cfg.ProhibitCharacter is
            // listed, separated by spaces, and the dialog stays open.
            if (!cfg.CheckProhibitCharacter(tboxWord.Text))
            {
                string msg = "";
                for (int i = 0; i < cfg.ProhibitCharacter.GetLength(0); i++)
                    msg += cfg.ProhibitCharacter[i] + " ";
                MessageBox.Show(msg + "の入力はできません。", "入力エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The repeat check compares trimmed category, column and word, while the node below is
            // built from the untrimmed texts.
            if (IndexOfSearchWord(this.tView, cboxCategory.Text.Trim(),
                cboxColumn.Text.Trim(), tboxWord.Text.Trim()) >= 0)
            {
                MessageBox.Show("既に登録されています。", "報告",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SelectedCategory = cboxCategory.Text;
            SelectedColumn = cboxColumn.Text;
            
            InputWord = tboxWord.Text;

            string searchNeedle = outputSearchWordNeedle;
            string nodeName = SelectedCategory + searchNeedle + SelectedColumn
                            + searchNeedle + InputWord;
            TreeNode node = new TreeNode(nodeName);
            // Every node this dialog adds carries the Tag "検索ワード".
            node.Tag = "検索ワード";
            tView.Nodes.Add(node);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tboxWord_KeyDown(object sender, KeyEventArgs e)
        {
            //Enterキーが押されたか調べる
            switch (e.KeyCode)
            {
                // Enter runs the same checks and add as clicking OK, so an empty word also closes
                // the dialog.
                case Keys.Return:
                    button1_Click(sender, e);
                    break;
            }
        }

    }
}
