using System;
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
			cfg = new SettingData(Path.Combine(Application.StartupPath, "Settings.xml"));
			cfg.Load();
			this.Location = cfg.MainForm_Location;
			this.Size = cfg.MainForm_Size;

			if (cfg.DatabaseFilePath == "")
			{
				cfg.DatabaseFilePath = Path.Combine(Application.StartupPath, "D_Manager.mdb");
			}
			db = new DB_OleDb(cfg.DatabaseFilePath, "ディスク", "SELECT * FROM [ディスク]", tspBar, tsLabel);
			db.FillDataSet("ファイル", "SELECT * FROM [ファイル]");
			DataTable tblDisc = db.DataSet.Tables["ディスク"];
			DataTable tblFile = db.DataSet.Tables["ファイル"];
			// Fill sets no primary keys; the CSV import looks rows up with Find and Contains.
			tblDisc.PrimaryKey = new DataColumn[] { tblDisc.Columns["ディスク番号"] };
			tblFile.PrimaryKey = new DataColumn[] { tblFile.Columns["ディスク番号"], tblFile.Columns["ファイル番号"] };

			dtc = new DiscTabCtrlEx(tabControl1, cfg, tblDisc, tblFile, null);
			dtc.InfoBar = tspBar;
			dtc.InfoLabel = tsLabel;
			foreach (string name in cfg.TabPageSettings.GetCategoryTabNameList())
			{
				AddCategoryTab(name);
			}
			foreach (DataRow row in tblDisc.Rows)
			{
				AddCategoryTab(row["カテゴリ"].ToString());
			}
			dtc.AddSearchTabPage("検索");
		}

		/// <summary>
		/// カテゴリタブがなければ追加して、ディスクをツリーに表示する
		/// </summary>
		private void AddCategoryTab(string CategoryName)
		{
			if (tabControl1.TabPages.ContainsKey(CategoryName)) return;
			dtc.AddCategoryTabPage(CategoryName);
			dtc.SetDiscToTreeView(tabControl1.TabPages.IndexOfKey(CategoryName));
		}

		/// <summary>
		/// 保存ボタン（Ctrl+S）：データベースと設定を保存する
		/// </summary>
		public void tsbtnSave_Click(object sender, EventArgs e)
		{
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
				// FilterCheck reads Owner.Name.
				fReadDrive.Owner = this;
				return fReadDrive.DataSet_AddDirectries(DiscNumber, Path, Level);
			}
		}

		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// 作業用のコピーを削除する
			db.Close();
		}
	}
}
