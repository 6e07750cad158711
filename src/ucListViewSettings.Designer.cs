namespace D_Manager
{
	partial class ucListViewSettings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupSearch_ListColor = new System.Windows.Forms.GroupBox();
			this.chkboxSearch_PutToolTip = new System.Windows.Forms.CheckBox();
			this.btnSearch_ColumnSetting = new System.Windows.Forms.Button();
			this.btnSearch_ListViewChangeFontColor = new System.Windows.Forms.Button();
			this.lblSearch_ListViewChangeFont = new System.Windows.Forms.Label();
			this.btnSearch_ListViewChangeFont = new System.Windows.Forms.Button();
			this.lblSearch_EvenColorSample = new System.Windows.Forms.Label();
			this.lblSearch_OddColorSample = new System.Windows.Forms.Label();
			this.chkboxSearch_EnableGridLines = new System.Windows.Forms.CheckBox();
			this.chkboxSearch_ChangeRowsColor = new System.Windows.Forms.CheckBox();
			this.btnSearch_ChangeEvenColor = new System.Windows.Forms.Button();
			this.btnSearch_ChangeOddColor = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupCategory_ListColor = new System.Windows.Forms.GroupBox();
			this.chkboxCategory_PutToolTip = new System.Windows.Forms.CheckBox();
			this.btnCategory_ColumnSetting = new System.Windows.Forms.Button();
			this.btnCategory_ListViewChangeFontColor = new System.Windows.Forms.Button();
			this.lblCategory_ListViewChangeFont = new System.Windows.Forms.Label();
			this.btnCategory_ListViewChangeFont = new System.Windows.Forms.Button();
			this.lblCategory_EvenColorSample = new System.Windows.Forms.Label();
			this.lblCategory_OddColorSample = new System.Windows.Forms.Label();
			this.chkboxCategory_EnableGridLines = new System.Windows.Forms.CheckBox();
			this.chkboxCategory_ChangeRowsColor = new System.Windows.Forms.CheckBox();
			this.btnCategory_ChangeEvenColor = new System.Windows.Forms.Button();
			this.btnCategory_ChangeOddColor = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupSearch_ListColor.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupCategory_ListColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(450, 350);
			this.tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupSearch_ListColor);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(442, 325);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "検索の設定";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupSearch_ListColor
			// 
			this.groupSearch_ListColor.Controls.Add(this.chkboxSearch_PutToolTip);
			this.groupSearch_ListColor.Controls.Add(this.btnSearch_ColumnSetting);
			this.groupSearch_ListColor.Controls.Add(this.btnSearch_ListViewChangeFontColor);
			this.groupSearch_ListColor.Controls.Add(this.lblSearch_ListViewChangeFont);
			this.groupSearch_ListColor.Controls.Add(this.btnSearch_ListViewChangeFont);
			this.groupSearch_ListColor.Controls.Add(this.lblSearch_EvenColorSample);
			this.groupSearch_ListColor.Controls.Add(this.lblSearch_OddColorSample);
			this.groupSearch_ListColor.Controls.Add(this.chkboxSearch_EnableGridLines);
			this.groupSearch_ListColor.Controls.Add(this.chkboxSearch_ChangeRowsColor);
			this.groupSearch_ListColor.Controls.Add(this.btnSearch_ChangeEvenColor);
			this.groupSearch_ListColor.Controls.Add(this.btnSearch_ChangeOddColor);
			this.groupSearch_ListColor.Location = new System.Drawing.Point(15, 18);
			this.groupSearch_ListColor.Name = "groupSearch_ListColor";
			this.groupSearch_ListColor.Size = new System.Drawing.Size(271, 216);
			this.groupSearch_ListColor.TabIndex = 5;
			this.groupSearch_ListColor.TabStop = false;
			this.groupSearch_ListColor.Text = "リストの設定";
			// 
			// chkboxSearch_PutToolTip
			// 
			this.chkboxSearch_PutToolTip.AutoSize = true;
			this.chkboxSearch_PutToolTip.Location = new System.Drawing.Point(11, 23);
			this.chkboxSearch_PutToolTip.Name = "chkboxSearch_PutToolTip";
			this.chkboxSearch_PutToolTip.Size = new System.Drawing.Size(198, 16);
			this.chkboxSearch_PutToolTip.TabIndex = 1;
			this.chkboxSearch_PutToolTip.Text = "ファイル情報をツールチップで表示する";
			this.chkboxSearch_PutToolTip.UseVisualStyleBackColor = true;
			// 
			// btnSearch_ColumnSetting
			// 
			this.btnSearch_ColumnSetting.Location = new System.Drawing.Point(11, 179);
			this.btnSearch_ColumnSetting.Name = "btnSearch_ColumnSetting";
			this.btnSearch_ColumnSetting.Size = new System.Drawing.Size(86, 23);
			this.btnSearch_ColumnSetting.TabIndex = 10;
			this.btnSearch_ColumnSetting.Text = "カラムの設定...";
			this.btnSearch_ColumnSetting.UseVisualStyleBackColor = true;
			// 
			// btnSearch_ListViewChangeFontColor
			// 
			this.btnSearch_ListViewChangeFontColor.Location = new System.Drawing.Point(11, 144);
			this.btnSearch_ListViewChangeFontColor.Name = "btnSearch_ListViewChangeFontColor";
			this.btnSearch_ListViewChangeFontColor.Size = new System.Drawing.Size(86, 23);
			this.btnSearch_ListViewChangeFontColor.TabIndex = 5;
			this.btnSearch_ListViewChangeFontColor.Text = "フォントの色...";
			this.btnSearch_ListViewChangeFontColor.UseVisualStyleBackColor = true;
			// 
			// lblSearch_ListViewChangeFont
			// 
			this.lblSearch_ListViewChangeFont.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblSearch_ListViewChangeFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSearch_ListViewChangeFont.Location = new System.Drawing.Point(103, 115);
			this.lblSearch_ListViewChangeFont.Name = "lblSearch_ListViewChangeFont";
			this.lblSearch_ListViewChangeFont.Size = new System.Drawing.Size(154, 52);
			this.lblSearch_ListViewChangeFont.TabIndex = 9;
			this.lblSearch_ListViewChangeFont.Text = "リストのフォント";
			this.lblSearch_ListViewChangeFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSearch_ListViewChangeFont
			// 
			this.btnSearch_ListViewChangeFont.Location = new System.Drawing.Point(11, 115);
			this.btnSearch_ListViewChangeFont.Name = "btnSearch_ListViewChangeFont";
			this.btnSearch_ListViewChangeFont.Size = new System.Drawing.Size(86, 23);
			this.btnSearch_ListViewChangeFont.TabIndex = 4;
			this.btnSearch_ListViewChangeFont.Text = "フォントを変更...";
			this.btnSearch_ListViewChangeFont.UseVisualStyleBackColor = true;
			// 
			// lblSearch_EvenColorSample
			// 
			this.lblSearch_EvenColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSearch_EvenColorSample.Location = new System.Drawing.Point(139, 88);
			this.lblSearch_EvenColorSample.Name = "lblSearch_EvenColorSample";
			this.lblSearch_EvenColorSample.Size = new System.Drawing.Size(92, 19);
			this.lblSearch_EvenColorSample.TabIndex = 5;
			this.lblSearch_EvenColorSample.Text = "偶数行";
			this.lblSearch_EvenColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSearch_OddColorSample
			// 
			this.lblSearch_OddColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSearch_OddColorSample.Location = new System.Drawing.Point(139, 66);
			this.lblSearch_OddColorSample.Name = "lblSearch_OddColorSample";
			this.lblSearch_OddColorSample.Size = new System.Drawing.Size(92, 19);
			this.lblSearch_OddColorSample.TabIndex = 4;
			this.lblSearch_OddColorSample.Text = "奇数行";
			this.lblSearch_OddColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkboxSearch_EnableGridLines
			// 
			this.chkboxSearch_EnableGridLines.AutoSize = true;
			this.chkboxSearch_EnableGridLines.Location = new System.Drawing.Point(11, 45);
			this.chkboxSearch_EnableGridLines.Name = "chkboxSearch_EnableGridLines";
			this.chkboxSearch_EnableGridLines.Size = new System.Drawing.Size(108, 16);
			this.chkboxSearch_EnableGridLines.TabIndex = 0;
			this.chkboxSearch_EnableGridLines.Text = "グリッドを表示する";
			this.chkboxSearch_EnableGridLines.UseVisualStyleBackColor = true;
			// 
			// chkboxSearch_ChangeRowsColor
			// 
			this.chkboxSearch_ChangeRowsColor.AutoSize = true;
			this.chkboxSearch_ChangeRowsColor.Location = new System.Drawing.Point(11, 67);
			this.chkboxSearch_ChangeRowsColor.Name = "chkboxSearch_ChangeRowsColor";
			this.chkboxSearch_ChangeRowsColor.Size = new System.Drawing.Size(122, 16);
			this.chkboxSearch_ChangeRowsColor.TabIndex = 1;
			this.chkboxSearch_ChangeRowsColor.Text = "項目の色を変更する";
			this.chkboxSearch_ChangeRowsColor.UseVisualStyleBackColor = true;
			// 
			// btnSearch_ChangeEvenColor
			// 
			this.btnSearch_ChangeEvenColor.Location = new System.Drawing.Point(237, 88);
			this.btnSearch_ChangeEvenColor.Name = "btnSearch_ChangeEvenColor";
			this.btnSearch_ChangeEvenColor.Size = new System.Drawing.Size(20, 19);
			this.btnSearch_ChangeEvenColor.TabIndex = 3;
			this.btnSearch_ChangeEvenColor.Text = "...";
			this.btnSearch_ChangeEvenColor.UseVisualStyleBackColor = true;
			// 
			// btnSearch_ChangeOddColor
			// 
			this.btnSearch_ChangeOddColor.Location = new System.Drawing.Point(237, 66);
			this.btnSearch_ChangeOddColor.Name = "btnSearch_ChangeOddColor";
			this.btnSearch_ChangeOddColor.Size = new System.Drawing.Size(20, 19);
			this.btnSearch_ChangeOddColor.TabIndex = 2;
			this.btnSearch_ChangeOddColor.Text = "...";
			this.btnSearch_ChangeOddColor.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupCategory_ListColor);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(442, 325);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "カテゴリの設定";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupCategory_ListColor
			// 
			this.groupCategory_ListColor.Controls.Add(this.chkboxCategory_PutToolTip);
			this.groupCategory_ListColor.Controls.Add(this.btnCategory_ColumnSetting);
			this.groupCategory_ListColor.Controls.Add(this.btnCategory_ListViewChangeFontColor);
			this.groupCategory_ListColor.Controls.Add(this.lblCategory_ListViewChangeFont);
			this.groupCategory_ListColor.Controls.Add(this.btnCategory_ListViewChangeFont);
			this.groupCategory_ListColor.Controls.Add(this.lblCategory_EvenColorSample);
			this.groupCategory_ListColor.Controls.Add(this.lblCategory_OddColorSample);
			this.groupCategory_ListColor.Controls.Add(this.chkboxCategory_EnableGridLines);
			this.groupCategory_ListColor.Controls.Add(this.chkboxCategory_ChangeRowsColor);
			this.groupCategory_ListColor.Controls.Add(this.btnCategory_ChangeEvenColor);
			this.groupCategory_ListColor.Controls.Add(this.btnCategory_ChangeOddColor);
			this.groupCategory_ListColor.Location = new System.Drawing.Point(15, 18);
			this.groupCategory_ListColor.Name = "groupCategory_ListColor";
			this.groupCategory_ListColor.Size = new System.Drawing.Size(271, 216);
			this.groupCategory_ListColor.TabIndex = 6;
			this.groupCategory_ListColor.TabStop = false;
			this.groupCategory_ListColor.Text = "リストの設定";
			// 
			// chkboxCategory_PutToolTip
			// 
			this.chkboxCategory_PutToolTip.AutoSize = true;
			this.chkboxCategory_PutToolTip.Location = new System.Drawing.Point(11, 23);
			this.chkboxCategory_PutToolTip.Name = "chkboxCategory_PutToolTip";
			this.chkboxCategory_PutToolTip.Size = new System.Drawing.Size(198, 16);
			this.chkboxCategory_PutToolTip.TabIndex = 1;
			this.chkboxCategory_PutToolTip.Text = "ファイル情報をツールチップで表示する";
			this.chkboxCategory_PutToolTip.UseVisualStyleBackColor = true;
			// 
			// btnCategory_ColumnSetting
			// 
			this.btnCategory_ColumnSetting.Location = new System.Drawing.Point(11, 179);
			this.btnCategory_ColumnSetting.Name = "btnCategory_ColumnSetting";
			this.btnCategory_ColumnSetting.Size = new System.Drawing.Size(86, 23);
			this.btnCategory_ColumnSetting.TabIndex = 10;
			this.btnCategory_ColumnSetting.Text = "カラムの設定...";
			this.btnCategory_ColumnSetting.UseVisualStyleBackColor = true;
			// 
			// btnCategory_ListViewChangeFontColor
			// 
			this.btnCategory_ListViewChangeFontColor.Location = new System.Drawing.Point(11, 144);
			this.btnCategory_ListViewChangeFontColor.Name = "btnCategory_ListViewChangeFontColor";
			this.btnCategory_ListViewChangeFontColor.Size = new System.Drawing.Size(86, 23);
			this.btnCategory_ListViewChangeFontColor.TabIndex = 5;
			this.btnCategory_ListViewChangeFontColor.Text = "フォントの色...";
			this.btnCategory_ListViewChangeFontColor.UseVisualStyleBackColor = true;
			// 
			// lblCategory_ListViewChangeFont
			// 
			this.lblCategory_ListViewChangeFont.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblCategory_ListViewChangeFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCategory_ListViewChangeFont.Location = new System.Drawing.Point(103, 115);
			this.lblCategory_ListViewChangeFont.Name = "lblCategory_ListViewChangeFont";
			this.lblCategory_ListViewChangeFont.Size = new System.Drawing.Size(154, 52);
			this.lblCategory_ListViewChangeFont.TabIndex = 9;
			this.lblCategory_ListViewChangeFont.Text = "リストのフォント";
			this.lblCategory_ListViewChangeFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCategory_ListViewChangeFont
			// 
			this.btnCategory_ListViewChangeFont.Location = new System.Drawing.Point(11, 115);
			this.btnCategory_ListViewChangeFont.Name = "btnCategory_ListViewChangeFont";
			this.btnCategory_ListViewChangeFont.Size = new System.Drawing.Size(86, 23);
			this.btnCategory_ListViewChangeFont.TabIndex = 4;
			this.btnCategory_ListViewChangeFont.Text = "フォントを変更...";
			this.btnCategory_ListViewChangeFont.UseVisualStyleBackColor = true;
			// 
			// lblCategory_EvenColorSample
			// 
			this.lblCategory_EvenColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCategory_EvenColorSample.Location = new System.Drawing.Point(139, 88);
			this.lblCategory_EvenColorSample.Name = "lblCategory_EvenColorSample";
			this.lblCategory_EvenColorSample.Size = new System.Drawing.Size(92, 19);
			this.lblCategory_EvenColorSample.TabIndex = 5;
			this.lblCategory_EvenColorSample.Text = "偶数行";
			this.lblCategory_EvenColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCategory_OddColorSample
			// 
			this.lblCategory_OddColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCategory_OddColorSample.Location = new System.Drawing.Point(139, 66);
			this.lblCategory_OddColorSample.Name = "lblCategory_OddColorSample";
			this.lblCategory_OddColorSample.Size = new System.Drawing.Size(92, 19);
			this.lblCategory_OddColorSample.TabIndex = 4;
			this.lblCategory_OddColorSample.Text = "奇数行";
			this.lblCategory_OddColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkboxCategory_EnableGridLines
			// 
			this.chkboxCategory_EnableGridLines.AutoSize = true;
			this.chkboxCategory_EnableGridLines.Location = new System.Drawing.Point(11, 45);
			this.chkboxCategory_EnableGridLines.Name = "chkboxCategory_EnableGridLines";
			this.chkboxCategory_EnableGridLines.Size = new System.Drawing.Size(108, 16);
			this.chkboxCategory_EnableGridLines.TabIndex = 0;
			this.chkboxCategory_EnableGridLines.Text = "グリッドを表示する";
			this.chkboxCategory_EnableGridLines.UseVisualStyleBackColor = true;
			// 
			// chkboxCategory_ChangeRowsColor
			// 
			this.chkboxCategory_ChangeRowsColor.AutoSize = true;
			this.chkboxCategory_ChangeRowsColor.Location = new System.Drawing.Point(11, 67);
			this.chkboxCategory_ChangeRowsColor.Name = "chkboxCategory_ChangeRowsColor";
			this.chkboxCategory_ChangeRowsColor.Size = new System.Drawing.Size(122, 16);
			this.chkboxCategory_ChangeRowsColor.TabIndex = 1;
			this.chkboxCategory_ChangeRowsColor.Text = "項目の色を変更する";
			this.chkboxCategory_ChangeRowsColor.UseVisualStyleBackColor = true;
			// 
			// btnCategory_ChangeEvenColor
			// 
			this.btnCategory_ChangeEvenColor.Location = new System.Drawing.Point(237, 88);
			this.btnCategory_ChangeEvenColor.Name = "btnCategory_ChangeEvenColor";
			this.btnCategory_ChangeEvenColor.Size = new System.Drawing.Size(20, 19);
			this.btnCategory_ChangeEvenColor.TabIndex = 3;
			this.btnCategory_ChangeEvenColor.Text = "...";
			this.btnCategory_ChangeEvenColor.UseVisualStyleBackColor = true;
			// 
			// btnCategory_ChangeOddColor
			// 
			this.btnCategory_ChangeOddColor.Location = new System.Drawing.Point(237, 66);
			this.btnCategory_ChangeOddColor.Name = "btnCategory_ChangeOddColor";
			this.btnCategory_ChangeOddColor.Size = new System.Drawing.Size(20, 19);
			this.btnCategory_ChangeOddColor.TabIndex = 2;
			this.btnCategory_ChangeOddColor.Text = "...";
			this.btnCategory_ChangeOddColor.UseVisualStyleBackColor = true;
			// 
			// ucListViewSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "ucListViewSettings";
			this.Size = new System.Drawing.Size(450, 350);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupSearch_ListColor.ResumeLayout(false);
			this.groupSearch_ListColor.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupCategory_ListColor.ResumeLayout(false);
			this.groupCategory_ListColor.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupSearch_ListColor;
		private System.Windows.Forms.CheckBox chkboxSearch_PutToolTip;
		private System.Windows.Forms.Button btnSearch_ColumnSetting;
		private System.Windows.Forms.Button btnSearch_ListViewChangeFontColor;
		private System.Windows.Forms.Label lblSearch_ListViewChangeFont;
		private System.Windows.Forms.Button btnSearch_ListViewChangeFont;
		private System.Windows.Forms.Label lblSearch_EvenColorSample;
		private System.Windows.Forms.Label lblSearch_OddColorSample;
		private System.Windows.Forms.CheckBox chkboxSearch_EnableGridLines;
		private System.Windows.Forms.CheckBox chkboxSearch_ChangeRowsColor;
		private System.Windows.Forms.Button btnSearch_ChangeEvenColor;
		private System.Windows.Forms.Button btnSearch_ChangeOddColor;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupCategory_ListColor;
		private System.Windows.Forms.CheckBox chkboxCategory_PutToolTip;
		private System.Windows.Forms.Button btnCategory_ColumnSetting;
		private System.Windows.Forms.Button btnCategory_ListViewChangeFontColor;
		private System.Windows.Forms.Label lblCategory_ListViewChangeFont;
		private System.Windows.Forms.Button btnCategory_ListViewChangeFont;
		private System.Windows.Forms.Label lblCategory_EvenColorSample;
		private System.Windows.Forms.Label lblCategory_OddColorSample;
		private System.Windows.Forms.CheckBox chkboxCategory_EnableGridLines;
		private System.Windows.Forms.CheckBox chkboxCategory_ChangeRowsColor;
		private System.Windows.Forms.Button btnCategory_ChangeEvenColor;
		private System.Windows.Forms.Button btnCategory_ChangeOddColor;
	}
}
