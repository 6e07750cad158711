namespace D_Manager
{
    partial class ucCategoryTabSettings
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkboxListView_PutToolTip = new System.Windows.Forms.CheckBox();
            this.chkBoxPutDiscListWhenCategoryTabClick = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDiscTreeView_ChangeFontColor = new System.Windows.Forms.Button();
            this.lblDiscTreeView_FontSample = new System.Windows.Forms.Label();
            this.btnDiscTreeView_ChangeFont = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.clDiscListView_DisplayColumns = new System.Windows.Forms.CheckedListBox();
            this.btnDiscListView_DisplayColumns_Down = new System.Windows.Forms.Button();
            this.btnDiscListView_DisplayColumns_Up = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDiscListView_ChangeFontColor = new System.Windows.Forms.Button();
            this.lblDiscListView_FontSample = new System.Windows.Forms.Label();
            this.btnDiscListView_ChangeFont = new System.Windows.Forms.Button();
            this.lblDiscListView_EvenColorSample = new System.Windows.Forms.Label();
            this.lblDiscListView_OddColorSample = new System.Windows.Forms.Label();
            this.chkboxDiscListView_ChangeRowsColor = new System.Windows.Forms.CheckBox();
            this.btnDiscListView_ChangeEvenColor = new System.Windows.Forms.Button();
            this.btnDiscListView_ChangeOddColor = new System.Windows.Forms.Button();
            this.chkboxDiscListView_EnableGridLines = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.clFileListView_DisplayColumns = new System.Windows.Forms.CheckedListBox();
            this.btnFileListView_DisplayColumns_Down = new System.Windows.Forms.Button();
            this.btnFileListView_DisplayColumns_Up = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnFileListView_ChangeFontColor = new System.Windows.Forms.Button();
            this.lblFileListView_FontSample = new System.Windows.Forms.Label();
            this.btnFileListView_ChangeFont = new System.Windows.Forms.Button();
            this.lblFileListView_EvenColorSample = new System.Windows.Forms.Label();
            this.lblFileListView_OddColorSample = new System.Windows.Forms.Label();
            this.chkboxFileListView_ChangeRowsColor = new System.Windows.Forms.CheckBox();
            this.btnFileListView_ChangeEvenColor = new System.Windows.Forms.Button();
            this.btnFileListView_ChangeOddColor = new System.Windows.Forms.Button();
            this.chkboxFileListView_EnableGridLines = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.chkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Enabled = false;
            this.tabControl1.Location = new System.Drawing.Point(0, 39);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(469, 306);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkboxListView_PutToolTip);
            this.tabPage1.Controls.Add(this.chkBoxPutDiscListWhenCategoryTabClick);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(461, 281);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "全般";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkboxListView_PutToolTip
            // 
            this.chkboxListView_PutToolTip.AutoSize = true;
            this.chkboxListView_PutToolTip.Location = new System.Drawing.Point(17, 38);
            this.chkboxListView_PutToolTip.Name = "chkboxListView_PutToolTip";
            this.chkboxListView_PutToolTip.Size = new System.Drawing.Size(198, 16);
            this.chkboxListView_PutToolTip.TabIndex = 2;
            this.chkboxListView_PutToolTip.Text = "ディスク情報をツールチップで表示する";
            this.chkboxListView_PutToolTip.UseVisualStyleBackColor = true;
            // 
            // chkBoxPutDiscListWhenCategoryTabClick
            // 
            this.chkBoxPutDiscListWhenCategoryTabClick.AutoSize = true;
            this.chkBoxPutDiscListWhenCategoryTabClick.Location = new System.Drawing.Point(17, 16);
            this.chkBoxPutDiscListWhenCategoryTabClick.Name = "chkBoxPutDiscListWhenCategoryTabClick";
            this.chkBoxPutDiscListWhenCategoryTabClick.Size = new System.Drawing.Size(252, 16);
            this.chkBoxPutDiscListWhenCategoryTabClick.TabIndex = 1;
            this.chkBoxPutDiscListWhenCategoryTabClick.Text = "タブをクリックしたときに、ディスクのリストを表示する";
            this.chkBoxPutDiscListWhenCategoryTabClick.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(461, 281);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "ディスクツリー";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDiscTreeView_ChangeFontColor);
            this.groupBox1.Controls.Add(this.lblDiscTreeView_FontSample);
            this.groupBox1.Controls.Add(this.btnDiscTreeView_ChangeFont);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 98);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "フォント";
            // 
            // btnDiscTreeView_ChangeFontColor
            // 
            this.btnDiscTreeView_ChangeFontColor.Location = new System.Drawing.Point(10, 55);
            this.btnDiscTreeView_ChangeFontColor.Name = "btnDiscTreeView_ChangeFontColor";
            this.btnDiscTreeView_ChangeFontColor.Size = new System.Drawing.Size(86, 23);
            this.btnDiscTreeView_ChangeFontColor.TabIndex = 1;
            this.btnDiscTreeView_ChangeFontColor.Text = "フォントの色...";
            this.btnDiscTreeView_ChangeFontColor.UseVisualStyleBackColor = true;
            this.btnDiscTreeView_ChangeFontColor.Click += new System.EventHandler(this.btnDiscTreeView_ChangeFontColor_Click);
            // 
            // lblDiscTreeView_FontSample
            // 
            this.lblDiscTreeView_FontSample.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblDiscTreeView_FontSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiscTreeView_FontSample.Location = new System.Drawing.Point(102, 26);
            this.lblDiscTreeView_FontSample.Name = "lblDiscTreeView_FontSample";
            this.lblDiscTreeView_FontSample.Size = new System.Drawing.Size(126, 52);
            this.lblDiscTreeView_FontSample.TabIndex = 12;
            this.lblDiscTreeView_FontSample.Text = "リストのフォント";
            this.lblDiscTreeView_FontSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDiscTreeView_ChangeFont
            // 
            this.btnDiscTreeView_ChangeFont.Location = new System.Drawing.Point(10, 26);
            this.btnDiscTreeView_ChangeFont.Name = "btnDiscTreeView_ChangeFont";
            this.btnDiscTreeView_ChangeFont.Size = new System.Drawing.Size(86, 23);
            this.btnDiscTreeView_ChangeFont.TabIndex = 0;
            this.btnDiscTreeView_ChangeFont.Text = "フォントを変更...";
            this.btnDiscTreeView_ChangeFont.UseVisualStyleBackColor = true;
            this.btnDiscTreeView_ChangeFont.Click += new System.EventHandler(this.btnDiscTreeView_ChangeFont_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.chkboxDiscListView_EnableGridLines);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(461, 281);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "ディスクリスト";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.clDiscListView_DisplayColumns);
            this.groupBox4.Controls.Add(this.btnDiscListView_DisplayColumns_Down);
            this.groupBox4.Controls.Add(this.btnDiscListView_DisplayColumns_Up);
            this.groupBox4.Location = new System.Drawing.Point(293, 54);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(162, 145);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "カラム表示";
            // 
            // clDiscListView_DisplayColumns
            // 
            this.clDiscListView_DisplayColumns.FormattingEnabled = true;
            this.clDiscListView_DisplayColumns.Location = new System.Drawing.Point(6, 22);
            this.clDiscListView_DisplayColumns.Name = "clDiscListView_DisplayColumns";
            this.clDiscListView_DisplayColumns.Size = new System.Drawing.Size(150, 88);
            this.clDiscListView_DisplayColumns.TabIndex = 6;
            this.clDiscListView_DisplayColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clDiscListView_DisplayColumns_ItemCheck);
            // 
            // btnDiscListView_DisplayColumns_Down
            // 
            this.btnDiscListView_DisplayColumns_Down.Location = new System.Drawing.Point(32, 116);
            this.btnDiscListView_DisplayColumns_Down.Name = "btnDiscListView_DisplayColumns_Down";
            this.btnDiscListView_DisplayColumns_Down.Size = new System.Drawing.Size(20, 23);
            this.btnDiscListView_DisplayColumns_Down.TabIndex = 5;
            this.btnDiscListView_DisplayColumns_Down.Text = "↓";
            this.btnDiscListView_DisplayColumns_Down.UseVisualStyleBackColor = true;
            this.btnDiscListView_DisplayColumns_Down.Click += new System.EventHandler(this.btnDiscListView_DisplayColumns_Down_Click);
            // 
            // btnDiscListView_DisplayColumns_Up
            // 
            this.btnDiscListView_DisplayColumns_Up.Location = new System.Drawing.Point(6, 116);
            this.btnDiscListView_DisplayColumns_Up.Name = "btnDiscListView_DisplayColumns_Up";
            this.btnDiscListView_DisplayColumns_Up.Size = new System.Drawing.Size(20, 23);
            this.btnDiscListView_DisplayColumns_Up.TabIndex = 4;
            this.btnDiscListView_DisplayColumns_Up.Text = "↑";
            this.btnDiscListView_DisplayColumns_Up.UseVisualStyleBackColor = true;
            this.btnDiscListView_DisplayColumns_Up.Click += new System.EventHandler(this.btnDiscListView_DisplayColumns_Up_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDiscListView_ChangeFontColor);
            this.groupBox2.Controls.Add(this.lblDiscListView_FontSample);
            this.groupBox2.Controls.Add(this.btnDiscListView_ChangeFont);
            this.groupBox2.Controls.Add(this.lblDiscListView_EvenColorSample);
            this.groupBox2.Controls.Add(this.lblDiscListView_OddColorSample);
            this.groupBox2.Controls.Add(this.chkboxDiscListView_ChangeRowsColor);
            this.groupBox2.Controls.Add(this.btnDiscListView_ChangeEvenColor);
            this.groupBox2.Controls.Add(this.btnDiscListView_ChangeOddColor);
            this.groupBox2.Location = new System.Drawing.Point(16, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(271, 145);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "フォント・背景色";
            // 
            // btnDiscListView_ChangeFontColor
            // 
            this.btnDiscListView_ChangeFontColor.Location = new System.Drawing.Point(13, 106);
            this.btnDiscListView_ChangeFontColor.Name = "btnDiscListView_ChangeFontColor";
            this.btnDiscListView_ChangeFontColor.Size = new System.Drawing.Size(86, 23);
            this.btnDiscListView_ChangeFontColor.TabIndex = 5;
            this.btnDiscListView_ChangeFontColor.Text = "フォントの色...";
            this.btnDiscListView_ChangeFontColor.UseVisualStyleBackColor = true;
            this.btnDiscListView_ChangeFontColor.Click += new System.EventHandler(this.btnDiscListView_ChangeFontColor_Click);
            // 
            // lblDiscListView_FontSample
            // 
            this.lblDiscListView_FontSample.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblDiscListView_FontSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiscListView_FontSample.Location = new System.Drawing.Point(105, 77);
            this.lblDiscListView_FontSample.Name = "lblDiscListView_FontSample";
            this.lblDiscListView_FontSample.Size = new System.Drawing.Size(154, 52);
            this.lblDiscListView_FontSample.TabIndex = 9;
            this.lblDiscListView_FontSample.Text = "リストのフォント";
            this.lblDiscListView_FontSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDiscListView_ChangeFont
            // 
            this.btnDiscListView_ChangeFont.Location = new System.Drawing.Point(13, 77);
            this.btnDiscListView_ChangeFont.Name = "btnDiscListView_ChangeFont";
            this.btnDiscListView_ChangeFont.Size = new System.Drawing.Size(86, 23);
            this.btnDiscListView_ChangeFont.TabIndex = 4;
            this.btnDiscListView_ChangeFont.Text = "フォントを変更...";
            this.btnDiscListView_ChangeFont.UseVisualStyleBackColor = true;
            this.btnDiscListView_ChangeFont.Click += new System.EventHandler(this.btnDiscListView_ChangeFont_Click);
            // 
            // lblDiscListView_EvenColorSample
            // 
            this.lblDiscListView_EvenColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiscListView_EvenColorSample.Location = new System.Drawing.Point(141, 50);
            this.lblDiscListView_EvenColorSample.Name = "lblDiscListView_EvenColorSample";
            this.lblDiscListView_EvenColorSample.Size = new System.Drawing.Size(92, 19);
            this.lblDiscListView_EvenColorSample.TabIndex = 5;
            this.lblDiscListView_EvenColorSample.Text = "偶数行";
            this.lblDiscListView_EvenColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiscListView_OddColorSample
            // 
            this.lblDiscListView_OddColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiscListView_OddColorSample.Location = new System.Drawing.Point(141, 28);
            this.lblDiscListView_OddColorSample.Name = "lblDiscListView_OddColorSample";
            this.lblDiscListView_OddColorSample.Size = new System.Drawing.Size(92, 19);
            this.lblDiscListView_OddColorSample.TabIndex = 4;
            this.lblDiscListView_OddColorSample.Text = "奇数行";
            this.lblDiscListView_OddColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkboxDiscListView_ChangeRowsColor
            // 
            this.chkboxDiscListView_ChangeRowsColor.AutoSize = true;
            this.chkboxDiscListView_ChangeRowsColor.Location = new System.Drawing.Point(13, 29);
            this.chkboxDiscListView_ChangeRowsColor.Name = "chkboxDiscListView_ChangeRowsColor";
            this.chkboxDiscListView_ChangeRowsColor.Size = new System.Drawing.Size(122, 16);
            this.chkboxDiscListView_ChangeRowsColor.TabIndex = 1;
            this.chkboxDiscListView_ChangeRowsColor.Text = "項目の色を変更する";
            this.chkboxDiscListView_ChangeRowsColor.UseVisualStyleBackColor = true;
            // 
            // btnDiscListView_ChangeEvenColor
            // 
            this.btnDiscListView_ChangeEvenColor.Location = new System.Drawing.Point(239, 50);
            this.btnDiscListView_ChangeEvenColor.Name = "btnDiscListView_ChangeEvenColor";
            this.btnDiscListView_ChangeEvenColor.Size = new System.Drawing.Size(20, 19);
            this.btnDiscListView_ChangeEvenColor.TabIndex = 3;
            this.btnDiscListView_ChangeEvenColor.Text = "...";
            this.btnDiscListView_ChangeEvenColor.UseVisualStyleBackColor = true;
            this.btnDiscListView_ChangeEvenColor.Click += new System.EventHandler(this.btnDiscListView_ChangeEvenColor_Click);
            // 
            // btnDiscListView_ChangeOddColor
            // 
            this.btnDiscListView_ChangeOddColor.Location = new System.Drawing.Point(239, 28);
            this.btnDiscListView_ChangeOddColor.Name = "btnDiscListView_ChangeOddColor";
            this.btnDiscListView_ChangeOddColor.Size = new System.Drawing.Size(20, 19);
            this.btnDiscListView_ChangeOddColor.TabIndex = 2;
            this.btnDiscListView_ChangeOddColor.Text = "...";
            this.btnDiscListView_ChangeOddColor.UseVisualStyleBackColor = true;
            this.btnDiscListView_ChangeOddColor.Click += new System.EventHandler(this.btnDiscListView_ChangeOddColor_Click);
            // 
            // chkboxDiscListView_EnableGridLines
            // 
            this.chkboxDiscListView_EnableGridLines.AutoSize = true;
            this.chkboxDiscListView_EnableGridLines.Location = new System.Drawing.Point(16, 23);
            this.chkboxDiscListView_EnableGridLines.Name = "chkboxDiscListView_EnableGridLines";
            this.chkboxDiscListView_EnableGridLines.Size = new System.Drawing.Size(108, 16);
            this.chkboxDiscListView_EnableGridLines.TabIndex = 0;
            this.chkboxDiscListView_EnableGridLines.Text = "グリッドを表示する";
            this.chkboxDiscListView_EnableGridLines.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.chkboxFileListView_EnableGridLines);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(461, 281);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "ファイルリスト";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.clFileListView_DisplayColumns);
            this.groupBox5.Controls.Add(this.btnFileListView_DisplayColumns_Down);
            this.groupBox5.Controls.Add(this.btnFileListView_DisplayColumns_Up);
            this.groupBox5.Location = new System.Drawing.Point(293, 54);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(162, 145);
            this.groupBox5.TabIndex = 15;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "カラム表示";
            // 
            // clFileListView_DisplayColumns
            // 
            this.clFileListView_DisplayColumns.FormattingEnabled = true;
            this.clFileListView_DisplayColumns.Location = new System.Drawing.Point(6, 22);
            this.clFileListView_DisplayColumns.Name = "clFileListView_DisplayColumns";
            this.clFileListView_DisplayColumns.Size = new System.Drawing.Size(150, 88);
            this.clFileListView_DisplayColumns.TabIndex = 6;
            this.clFileListView_DisplayColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clFileListView_DisplayColumns_ItemCheck);
            // 
            // btnFileListView_DisplayColumns_Down
            // 
            this.btnFileListView_DisplayColumns_Down.Location = new System.Drawing.Point(32, 116);
            this.btnFileListView_DisplayColumns_Down.Name = "btnFileListView_DisplayColumns_Down";
            this.btnFileListView_DisplayColumns_Down.Size = new System.Drawing.Size(20, 23);
            this.btnFileListView_DisplayColumns_Down.TabIndex = 5;
            this.btnFileListView_DisplayColumns_Down.Text = "↓";
            this.btnFileListView_DisplayColumns_Down.UseVisualStyleBackColor = true;
            this.btnFileListView_DisplayColumns_Down.Click += new System.EventHandler(this.btnFileListView_DisplayColumns_Down_Click);
            // 
            // btnFileListView_DisplayColumns_Up
            // 
            this.btnFileListView_DisplayColumns_Up.Location = new System.Drawing.Point(6, 116);
            this.btnFileListView_DisplayColumns_Up.Name = "btnFileListView_DisplayColumns_Up";
            this.btnFileListView_DisplayColumns_Up.Size = new System.Drawing.Size(20, 23);
            this.btnFileListView_DisplayColumns_Up.TabIndex = 4;
            this.btnFileListView_DisplayColumns_Up.Text = "↑";
            this.btnFileListView_DisplayColumns_Up.UseVisualStyleBackColor = true;
            this.btnFileListView_DisplayColumns_Up.Click += new System.EventHandler(this.btnFileListView_DisplayColumns_Up_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnFileListView_ChangeFontColor);
            this.groupBox3.Controls.Add(this.lblFileListView_FontSample);
            this.groupBox3.Controls.Add(this.btnFileListView_ChangeFont);
            this.groupBox3.Controls.Add(this.lblFileListView_EvenColorSample);
            this.groupBox3.Controls.Add(this.lblFileListView_OddColorSample);
            this.groupBox3.Controls.Add(this.chkboxFileListView_ChangeRowsColor);
            this.groupBox3.Controls.Add(this.btnFileListView_ChangeEvenColor);
            this.groupBox3.Controls.Add(this.btnFileListView_ChangeOddColor);
            this.groupBox3.Location = new System.Drawing.Point(16, 54);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(271, 145);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "フォント・背景色";
            // 
            // btnFileListView_ChangeFontColor
            // 
            this.btnFileListView_ChangeFontColor.Location = new System.Drawing.Point(13, 106);
            this.btnFileListView_ChangeFontColor.Name = "btnFileListView_ChangeFontColor";
            this.btnFileListView_ChangeFontColor.Size = new System.Drawing.Size(86, 23);
            this.btnFileListView_ChangeFontColor.TabIndex = 5;
            this.btnFileListView_ChangeFontColor.Text = "フォントの色...";
            this.btnFileListView_ChangeFontColor.UseVisualStyleBackColor = true;
            this.btnFileListView_ChangeFontColor.Click += new System.EventHandler(this.btnFileListView_ChangeFontColor_Click);
            // 
            // lblFileListView_FontSample
            // 
            this.lblFileListView_FontSample.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblFileListView_FontSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileListView_FontSample.Location = new System.Drawing.Point(105, 77);
            this.lblFileListView_FontSample.Name = "lblFileListView_FontSample";
            this.lblFileListView_FontSample.Size = new System.Drawing.Size(154, 52);
            this.lblFileListView_FontSample.TabIndex = 9;
            this.lblFileListView_FontSample.Text = "リストのフォント";
            this.lblFileListView_FontSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFileListView_ChangeFont
            // 
            this.btnFileListView_ChangeFont.Location = new System.Drawing.Point(13, 77);
            this.btnFileListView_ChangeFont.Name = "btnFileListView_ChangeFont";
            this.btnFileListView_ChangeFont.Size = new System.Drawing.Size(86, 23);
            this.btnFileListView_ChangeFont.TabIndex = 4;
            this.btnFileListView_ChangeFont.Text = "フォントを変更...";
            this.btnFileListView_ChangeFont.UseVisualStyleBackColor = true;
            this.btnFileListView_ChangeFont.Click += new System.EventHandler(this.btnFileListView_ChangeFont_Click);
            // 
            // lblFileListView_EvenColorSample
            // 
            this.lblFileListView_EvenColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileListView_EvenColorSample.Location = new System.Drawing.Point(141, 50);
            this.lblFileListView_EvenColorSample.Name = "lblFileListView_EvenColorSample";
            this.lblFileListView_EvenColorSample.Size = new System.Drawing.Size(92, 19);
            this.lblFileListView_EvenColorSample.TabIndex = 5;
            this.lblFileListView_EvenColorSample.Text = "偶数行";
            this.lblFileListView_EvenColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFileListView_OddColorSample
            // 
            this.lblFileListView_OddColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileListView_OddColorSample.Location = new System.Drawing.Point(141, 28);
            this.lblFileListView_OddColorSample.Name = "lblFileListView_OddColorSample";
            this.lblFileListView_OddColorSample.Size = new System.Drawing.Size(92, 19);
            this.lblFileListView_OddColorSample.TabIndex = 4;
            this.lblFileListView_OddColorSample.Text = "奇数行";
            this.lblFileListView_OddColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkboxFileListView_ChangeRowsColor
            // 
            this.chkboxFileListView_ChangeRowsColor.AutoSize = true;
            this.chkboxFileListView_ChangeRowsColor.Location = new System.Drawing.Point(13, 29);
            this.chkboxFileListView_ChangeRowsColor.Name = "chkboxFileListView_ChangeRowsColor";
            this.chkboxFileListView_ChangeRowsColor.Size = new System.Drawing.Size(122, 16);
            this.chkboxFileListView_ChangeRowsColor.TabIndex = 1;
            this.chkboxFileListView_ChangeRowsColor.Text = "項目の色を変更する";
            this.chkboxFileListView_ChangeRowsColor.UseVisualStyleBackColor = true;
            // 
            // btnFileListView_ChangeEvenColor
            // 
            this.btnFileListView_ChangeEvenColor.Location = new System.Drawing.Point(239, 50);
            this.btnFileListView_ChangeEvenColor.Name = "btnFileListView_ChangeEvenColor";
            this.btnFileListView_ChangeEvenColor.Size = new System.Drawing.Size(20, 19);
            this.btnFileListView_ChangeEvenColor.TabIndex = 3;
            this.btnFileListView_ChangeEvenColor.Text = "...";
            this.btnFileListView_ChangeEvenColor.UseVisualStyleBackColor = true;
            this.btnFileListView_ChangeEvenColor.Click += new System.EventHandler(this.btnFileListView_ChangeEvenColor_Click);
            // 
            // btnFileListView_ChangeOddColor
            // 
            this.btnFileListView_ChangeOddColor.Location = new System.Drawing.Point(239, 28);
            this.btnFileListView_ChangeOddColor.Name = "btnFileListView_ChangeOddColor";
            this.btnFileListView_ChangeOddColor.Size = new System.Drawing.Size(20, 19);
            this.btnFileListView_ChangeOddColor.TabIndex = 2;
            this.btnFileListView_ChangeOddColor.Text = "...";
            this.btnFileListView_ChangeOddColor.UseVisualStyleBackColor = true;
            this.btnFileListView_ChangeOddColor.Click += new System.EventHandler(this.btnFileListView_ChangeOddColor_Click);
            // 
            // chkboxFileListView_EnableGridLines
            // 
            this.chkboxFileListView_EnableGridLines.AutoSize = true;
            this.chkboxFileListView_EnableGridLines.Location = new System.Drawing.Point(16, 23);
            this.chkboxFileListView_EnableGridLines.Name = "chkboxFileListView_EnableGridLines";
            this.chkboxFileListView_EnableGridLines.Size = new System.Drawing.Size(108, 16);
            this.chkboxFileListView_EnableGridLines.TabIndex = 11;
            this.chkboxFileListView_EnableGridLines.Text = "グリッドを表示する";
            this.chkboxFileListView_EnableGridLines.UseVisualStyleBackColor = true;
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowEffects = false;
            // 
            // chkBoxEnabled
            // 
            this.chkBoxEnabled.AutoSize = true;
            this.chkBoxEnabled.Location = new System.Drawing.Point(9, 13);
            this.chkBoxEnabled.Name = "chkBoxEnabled";
            this.chkBoxEnabled.Size = new System.Drawing.Size(100, 16);
            this.chkBoxEnabled.TabIndex = 2;
            this.chkBoxEnabled.Text = "個別に設定する";
            this.chkBoxEnabled.UseVisualStyleBackColor = true;
            this.chkBoxEnabled.CheckedChanged += new System.EventHandler(this.chkIndividuallySet_CheckedChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(6, 22);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(150, 88);
            this.checkedListBox1.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(32, 116);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "↓";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 116);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(20, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "↑";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // ucCategoryTabSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBoxEnabled);
            this.Controls.Add(this.tabControl1);
            this.Name = "ucCategoryTabSettings";
            this.Size = new System.Drawing.Size(472, 348);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button btnDiscTreeView_ChangeFontColor;
        public System.Windows.Forms.Label lblDiscTreeView_FontSample;
        public System.Windows.Forms.Button btnDiscTreeView_ChangeFont;
        public System.Windows.Forms.CheckBox chkBoxPutDiscListWhenCategoryTabClick;
        public System.Windows.Forms.Button btnDiscListView_ChangeFontColor;
        public System.Windows.Forms.Label lblDiscListView_FontSample;
        public System.Windows.Forms.Button btnDiscListView_ChangeFont;
        public System.Windows.Forms.Label lblDiscListView_EvenColorSample;
        public System.Windows.Forms.Label lblDiscListView_OddColorSample;
        public System.Windows.Forms.CheckBox chkboxDiscListView_EnableGridLines;
        public System.Windows.Forms.CheckBox chkboxDiscListView_ChangeRowsColor;
        public System.Windows.Forms.Button btnDiscListView_ChangeEvenColor;
        public System.Windows.Forms.Button btnDiscListView_ChangeOddColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.CheckBox chkBoxEnabled;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Button btnFileListView_ChangeFontColor;
        public System.Windows.Forms.Label lblFileListView_FontSample;
        public System.Windows.Forms.Button btnFileListView_ChangeFont;
        public System.Windows.Forms.Label lblFileListView_EvenColorSample;
        public System.Windows.Forms.Label lblFileListView_OddColorSample;
        public System.Windows.Forms.CheckBox chkboxFileListView_ChangeRowsColor;
        public System.Windows.Forms.Button btnFileListView_ChangeEvenColor;
        public System.Windows.Forms.Button btnFileListView_ChangeOddColor;
        public System.Windows.Forms.CheckBox chkboxFileListView_EnableGridLines;
        public System.Windows.Forms.CheckBox chkboxListView_PutToolTip;
        private System.Windows.Forms.Button btnDiscListView_DisplayColumns_Down;
        private System.Windows.Forms.Button btnDiscListView_DisplayColumns_Up;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckedListBox clFileListView_DisplayColumns;
        private System.Windows.Forms.Button btnFileListView_DisplayColumns_Down;
        private System.Windows.Forms.Button btnFileListView_DisplayColumns_Up;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.CheckedListBox clDiscListView_DisplayColumns;
    }
}
