namespace D_Manager
{
	partial class frmMain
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
			this.tsbtnAddCategory = new System.Windows.Forms.ToolStripButton();
			this.tsbtnAddSearchWord = new System.Windows.Forms.ToolStripButton();
			this.tsbtnReadDrive = new System.Windows.Forms.ToolStripButton();
			this.tsbtnImportTextFile = new System.Windows.Forms.ToolStripButton();
			this.tsbtnImportCsvFile = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSettings = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tspBar = new System.Windows.Forms.ToolStripProgressBar();
			this.tsLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnAddCategory,
            this.tsbtnAddSearchWord,
            this.tsbtnReadDrive,
            this.tsbtnImportTextFile,
            this.tsbtnImportCsvFile,
            this.tsbtnSettings});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(792, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// tsbtnSave
			// 
			this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnSave.Name = "tsbtnSave";
			this.tsbtnSave.Size = new System.Drawing.Size(35, 22);
			this.tsbtnSave.Text = "保存";
			this.tsbtnSave.ToolTipText = "変更をデータベースと設定ファイルに保存します (Ctrl+S)";
			this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
			// 
			// tsbtnAddCategory
			// 
			this.tsbtnAddCategory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnAddCategory.Name = "tsbtnAddCategory";
			this.tsbtnAddCategory.Text = "カテゴリの追加";
			this.tsbtnAddCategory.ToolTipText = "カテゴリのタブを追加します";
			this.tsbtnAddCategory.Click += new System.EventHandler(this.tsbtnAddCategory_Click);
			// 
			// tsbtnAddSearchWord
			// 
			this.tsbtnAddSearchWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnAddSearchWord.Name = "tsbtnAddSearchWord";
			this.tsbtnAddSearchWord.Text = "検索ワードの追加";
			this.tsbtnAddSearchWord.ToolTipText = "検索タブに検索ワードを追加します";
			this.tsbtnAddSearchWord.Click += new System.EventHandler(this.tsbtnAddSearchWord_Click);
			// 
			// tsbtnReadDrive
			// 
			this.tsbtnReadDrive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnReadDrive.Name = "tsbtnReadDrive";
			this.tsbtnReadDrive.Text = "ドライブから読み込み";
			this.tsbtnReadDrive.ToolTipText = "ドライブを読み込んでディスクを追加します";
			this.tsbtnReadDrive.Click += new System.EventHandler(this.tsbtnReadDrive_Click);
			// 
			// tsbtnImportTextFile
			// 
			this.tsbtnImportTextFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnImportTextFile.Name = "tsbtnImportTextFile";
			this.tsbtnImportTextFile.Text = "テキスト取り込み";
			this.tsbtnImportTextFile.ToolTipText = "テキストファイルからディスクとファイルを取り込みます";
			this.tsbtnImportTextFile.Click += new System.EventHandler(this.tsbtnImportTextFile_Click);
			// 
			// tsbtnImportCsvFile
			// 
			this.tsbtnImportCsvFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnImportCsvFile.Name = "tsbtnImportCsvFile";
			this.tsbtnImportCsvFile.Text = "CSV取り込み";
			this.tsbtnImportCsvFile.ToolTipText = "CSVファイルからディスクまたはファイルを取り込みます";
			this.tsbtnImportCsvFile.Click += new System.EventHandler(this.tsbtnImportCsvFile_Click);
			// 
			// tsbtnSettings
			// 
			this.tsbtnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnSettings.Name = "tsbtnSettings";
			this.tsbtnSettings.Text = "設定";
			this.tsbtnSettings.ToolTipText = "設定画面を開きます";
			this.tsbtnSettings.Click += new System.EventHandler(this.tsbtnSettings_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspBar,
            this.tsLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 544);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(792, 22);
			this.statusStrip1.TabIndex = 2;
			// 
			// tspBar
			// 
			this.tspBar.Name = "tspBar";
			this.tspBar.Size = new System.Drawing.Size(100, 16);
			// 
			// tsLabel
			// 
			this.tsLabel.Name = "tsLabel";
			this.tsLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 25);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(792, 519);
			this.tabControl1.TabIndex = 1;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "D_Manager";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbtnSave;
		private System.Windows.Forms.ToolStripButton tsbtnAddCategory;
		private System.Windows.Forms.ToolStripButton tsbtnAddSearchWord;
		private System.Windows.Forms.ToolStripButton tsbtnReadDrive;
		private System.Windows.Forms.ToolStripButton tsbtnImportTextFile;
		private System.Windows.Forms.ToolStripButton tsbtnImportCsvFile;
		private System.Windows.Forms.ToolStripButton tsbtnSettings;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar tspBar;
		private System.Windows.Forms.ToolStripStatusLabel tsLabel;
		private System.Windows.Forms.TabControl tabControl1;
	}
}
