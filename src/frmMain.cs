/*
 * Main window. Load reads Settings.xml, opens the database through DB_OleDb, gives the disc and
 * file tables primary keys, and builds one tab per category plus a search tab through
 * DiscTabCtrlEx. Toolbar handlers open dialogs that change the shared DataSet, then add any
 * missing category tabs and reload the trees, and EditedData marks unsaved changes. Save writes
 * the database and the settings.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace D_Manager
{
	/// <summary>
	/// メインフォーム：カテゴリタブと検索タブでディスクを管理する
	/// </summary>
	public partial class frmMain : Form
	{
		/// <summary>設定データ</summary>
		private SettingData cfg;
		/// <summary>データベース</summary>
		private DB_OleDb db;
		/// <summary>タブコントロールの操作</summary>
		private DiscTabCtrlEx dtc;
		/// <summary>何かしら編集したらtrue</summary>
		public bool EditedData = false;

		public frmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// フォーム読み込み時処理：設定とデータベースを読み込み、タブを作る
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			// Load must run before any cfg property is read below.
			cfg = new SettingData(Path.Combine(Application.StartupPath, "Settings.xml"));
			cfg.Load();
			this.Location = cfg.MainForm_Location;
			this.Size = cfg.MainForm_Size;

			if (cfg.DatabaseFilePath == "")
			{
				// With no path configured, D_Manager.mdb beside the executable is used, and that
				// path is stored in cfg.
				cfg.DatabaseFilePath = Path.Combine(Application.StartupPath, "D_Manager.mdb");
			}
			try
			{
				db = new DB_OleDb(cfg.DatabaseFilePath, "ディスク", "SELECT * FROM [ディスク]", tspBar, tsLabel);
			}
			catch (Exception)
			{
				// エラーは DB_OleDb が表示済み。データベースなしでは続けられない
				this.Close();
				// Close does not end this method, so the return keeps the code below from using a
				// null db.
				return;
			}
			db.FillDataSet("ファイル", "SELECT * FROM [ファイル]");
			DataTable tblDisc = db.DataSet.Tables["ディスク"];
			DataTable tblFile = db.DataSet.Tables["ファイル"];
			// Fill sets no primary keys; the CSV import looks rows up with Find and Contains.
			tblDisc.PrimaryKey = new DataColumn[] { tblDisc.Columns["ディスク番号"] };
			tblFile.PrimaryKey = new DataColumn[] { tblFile.Columns["ディスク番号"], tblFile.Columns["ファイル番号"] };

			dtc = new DiscTabCtrlEx(tabControl1, cfg, tblDisc, tblFile, null);
			dtc.InfoBar = tspBar;
			dtc.InfoLabel = tsLabel;
			// Settings-listed categories get tabs first, in their listed order. Then any category
			// found only in disc rows gets a tab too, so no disc is left without one.
			foreach (string name in cfg.TabPageSettings.GetCategoryTabNameList())
			{
				SetCategoryTab(name);
			}
			foreach (DataRow row in tblDisc.Rows)
			{
				if (!tabControl1.TabPages.ContainsKey(row["カテゴリ"].ToString())) SetCategoryTab(row["カテゴリ"].ToString());
			}
			dtc.AddSearchTabPage("検索");
		}

		/// <summary>
		/// カテゴリタブがなければ追加して、ディスクをツリーに表示する
		/// </summary>
		private void SetCategoryTab(string CategoryName)
		{
			AddCategoryTab(CategoryName);
			// The tab is looked up by key, so the index is right whether AddCategoryTab created
			// the tab or it already existed.
			dtc.SetDiscToTreeView(tabControl1.TabPages.IndexOfKey(CategoryName));
		}

		/// <summary>
		/// カテゴリタブがなければ追加する
		/// </summary>
		private void AddCategoryTab(string CategoryName)
		{
			if (tabControl1.TabPages.ContainsKey(CategoryName)) return;
			dtc.AddCategoryTabPage(CategoryName);
			// タブ名が変わったのでタブの大きさを測り直す
			dtc.ChangedTabItemSize = true;
		}

		/// <summary>
		/// ツリーを設定から読み直す
		/// </summary>
		private void RefreshTrees()
		{
			for (int i = 0; i < tabControl1.TabCount; i++)
			{
				// Tabs are told apart by Tag. Category tabs get their discs reloaded, the search
				// tab only gets the 検索 font and colour, and other tabs are skipped.
				if ("カテゴリ".Equals(tabControl1.TabPages[i].Tag))
				{
					dtc.SetDiscToTreeView(i);
				}
				else if ("検索".Equals(tabControl1.TabPages[i].Tag))
				{
					tvData tv = cfg.TabPageSettings["検索"].TreeViewSettings["検索"];
					dtc.ChangeFontForTreeView(i, tv.Font, tv.FontColor);
				}
			}
		}

		/// <summary>
		/// 保存ボタン（Ctrl+S）：データベースと設定を保存する
		/// </summary>
		public void tsbtnSave_Click(object sender, EventArgs e)
		{
			// EditedData is cleared only after both saves return, so an exception in either one
			// leaves the unsaved flag set.
			db.UpdateDB();
			cfg.Save();
			EditedData = false;
		}

		/// <summary>
		/// フォルダのファイルをディスクに追加する。読み込みは frmReadDrive が行う
		/// </summary>
		public bool AddDirectoriesToDataSet(long DiscNumber, string Path, int Level)
		{
			using (frmReadDrive fReadDrive = new frmReadDrive(db.DataSet, null, cfg))
			{
				return fReadDrive.DataSet_AddDirectories(DiscNumber, Path, Level);
			}
		}

		/// <summary>
		/// カテゴリの追加
		/// </summary>
		private void tsbtnAddCategory_Click(object sender, EventArgs e)
		{
			using (frmInputText fInputText = new frmInputText(cfg, "カテゴリの追加"))
			{
				if (fInputText.ShowDialog(this) != DialogResult.OK) return;
				string name = fInputText.InputText;
				if (name == "" || tabControl1.TabPages.ContainsKey(name)) return;
				AddCategoryTab(name);
				tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey(name);
			}
		}

		/// <summary>
		/// 検索ワードの追加：ノードはダイアログが検索タブのツリーに追加する
		/// </summary>
		private void tsbtnAddSearchWord_Click(object sender, EventArgs e)
		{
			// 全てのカテゴリ comes first: for example, categories A and B give 全てのカテゴリ, A, B.
			ArrayList categories = new ArrayList();
			categories.Add("全てのカテゴリ");
			categories.AddRange(cfg.TabPageSettings.GetCategoryTabNameList());
			ColumnList columns = new ColumnList("ファイル");
			string[] columnNames = new string[columns.Count];
			for (int i = 0; i < columns.Count; i++) columnNames[i] = columns[i].ColumnName;

			TreeView tView = dtc.GetTreeView(tabControl1.TabPages.IndexOfKey("検索"));
			using (frmInputSearchWord fInputSearchWord = new frmInputSearchWord(tView, cfg, (string[])categories.ToArray(typeof(string)), columnNames))
			{
				if (fInputSearchWord.ShowDialog(this) != DialogResult.OK) return;
				cfg.TabPageSettings["検索"].SearchWordSettings.Add(fInputSearchWord.SelectedCategory, fInputSearchWord.SelectedColumn, fInputSearchWord.InputWord);
			}
		}

		/// <summary>
		/// ドライブから読み込み：「続ける」でも追加されるので、結果に関わらず追加分をツリーに反映する
		/// </summary>
		private void tsbtnReadDrive_Click(object sender, EventArgs e)
		{
			string category = (tabControl1.SelectedTab == null) ? "" : tabControl1.SelectedTab.Text;
			using (frmReadDrive fReadDrive = new frmReadDrive(db.DataSet, category, cfg))
			{
				fReadDrive.ShowDialog(this);
				if (!fReadDrive.Edited) return;
				// An added disc may name a category that has no tab yet, so the tab is created
				// before the disc node is added to it.
				foreach (DataRow row in fReadDrive.AddedList)
				{
					AddCategoryTab(row["カテゴリ"].ToString());
					dtc.AddDiscToTreeView(tabControl1.TabPages.IndexOfKey(row["カテゴリ"].ToString()), row["ディスク番号"].ToString());
				}
				EditedData = true;
			}
		}

		/// <summary>
		/// テキストファイルから取り込み
		/// </summary>
		private void tsbtnImportTextFile_Click(object sender, EventArgs e)
		{
			using (frmImportTextFile fImportTextFile = new frmImportTextFile(db.DataSet, cfg.TabPageSettings.GetCategoryTabNameList()))
			{
				if (fImportTextFile.ShowDialog(this) != DialogResult.OK) return;
				// SetCategoryTab creates the destination tab if it is missing and reloads that
				// whole tree, so imported discs appear in it.
				SetCategoryTab(fImportTextFile.DestinationCategory);
				EditedData = true;
			}
		}

		/// <summary>
		/// CSVファイルから取り込み
		/// </summary>
		private void tsbtnImportCsvFile_Click(object sender, EventArgs e)
		{
			using (frmImportCsvFile fImportCsvFile = new frmImportCsvFile(db.DataSet))
			{
				if (fImportCsvFile.ShowDialog(this) != DialogResult.OK) return;
				// New categories get their tabs before RefreshTrees reloads every category tab, so
				// the new tabs are filled as well.
				foreach (string name in fImportCsvFile.AddedCategory) AddCategoryTab(name);
				RefreshTrees();
				EditedData = true;
			}
		}

		/// <summary>
		/// 設定：OKならタブとツリーに新しい設定を反映する
		/// </summary>
		private void tsbtnSettings_Click(object sender, EventArgs e)
		{
			using (frmSettings fSettings = new frmSettings(cfg))
			{
				if (fSettings.ShowDialog(this) != DialogResult.OK) return;
				dtc.ChangedTabItemSize = true;
				tabControl1.Invalidate();
				RefreshTrees();
			}
		}

		/// <summary>
		/// 終了時：未保存の変更があれば保存するか確認し、ウィンドウの位置と大きさを設定に保存する
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (EditedData)
			{
				// Yes saves and then keeps closing, No closes without saving, and Cancel stops
				// closing before the window placement is stored.
				switch (MessageBox.Show("変更が保存されていません。保存しますか？", "終了の確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					case DialogResult.Yes:
						tsbtnSave_Click(sender, e);
						break;
					case DialogResult.Cancel:
						e.Cancel = true;
						return;
				}
			}
			cfg.MainForm_Location = this.Location;
			cfg.MainForm_Size = this.Size;
			// Settings are saved on every close, even after No, so the window placement is kept
			// even when the data changes were not saved.
			cfg.Save();
		}

		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// 作業用のコピーを削除する
			if (db != null) db.Close();
		}
	}
}
