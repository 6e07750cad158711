/*
 * A dialog that lists the machine's drives and records the chosen drive's folders and files into
 * the shared DataSet's "ディスク" and "ファイル" tables. In new-disc mode (Mode null) the OK or continue
 * button calls DataSet_AddDisc, which adds a disc row and then walks the drive through
 * DataSet_AddDirectories and DataSet_AddFiles. Every file row goes through AddFileRow. In "追加"
 * mode the rows are added under an existing disc number instead, and two checkboxes control how
 * duplicate names are handled. The preview button runs a parallel walk (GetDirectories/GetFiles)
 * that only builds text. Both walks skip paths for which FilterCheck returns true, and the depth
 * comes from cfg.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;


namespace D_Manager
{
	public class frmReadDrive : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ListView lvDriveList;
		private System.Windows.Forms.ColumnHeader ボリューム名;
		private System.Windows.Forms.ColumnHeader 名前;
		private System.Windows.Forms.ColumnHeader 種類;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ColumnHeader 合計サイズ;
		private System.Windows.Forms.ColumnHeader ファイルシステム;
		private System.Windows.Forms.TextBox tboxFileList;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
		private System.Windows.Forms.Button btnReadDirectory;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ProgressBar pBar;
		private System.Windows.Forms.Label lblProcess;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.ComboBox cboxCategoryList;
		private System.Windows.Forms.Label lblAddCategory;
		/// <summary>
		/// Set in Load from Owner, so the form must be shown with an owner of type frmMain or the
		/// cast throws into Load's catch.
		/// </summary>
		private frmMain mainForm;
		private SettingData cfg;

		/// <summary>
		/// Target category; in new-disc mode DataSet_AddDisc overwrites it with the combo box text,
		/// and in "追加" mode with the existing disc's category.
		/// </summary>
		private string CategoryName = "";

		private DataSet dsDataSet;
		/// <summary>
		/// Output for callers: the name given to the new disc, or the existing disc's name in "追加"
		/// mode.
		/// </summary>
		public string DiscName = "";
		/// <summary>
		/// Input in "追加" mode (parsed as long); in new-disc mode it is overwritten with the newly
		/// assigned number after each add.
		/// </summary>
		public string DiscNumber;
		/// <summary>
		/// Only placed on the form in "追加" mode; otherwise it stays unchecked, so AddFileRow always
		/// adds rows.
		/// </summary>
		private CheckBox chkIgnoreAddedFile = new CheckBox();
		private CheckBox chkAddUpdatedFile = new CheckBox();
		/// <summary>
		/// Null for a new disc; "追加" means files are added to the disc given by DiscNumber.
		/// </summary>
		private string Mode;

		private System.Collections.ArrayList addedList = new System.Collections.ArrayList();//ディスク追加のみでつかいます

		public System.Collections.ArrayList AddedList
		{
			get { return addedList; }
		}

		/// <summary>
		/// Set only when a new disc row has been added, not in "追加" mode.
		/// </summary>
		public bool Edited = false;

		/// <summary>
		/// New-disc mode; CategoryName preselects the target in the combo box if it names a
		/// category tab.
		/// </summary>
		public frmReadDrive(DataSet DataSet, string CategoryName, SettingData Settings)
		{
			InitializeComponent();

			dsDataSet = DataSet;
			this.CategoryName = CategoryName;
			this.cfg = Settings;
		}

		/// <summary>
		/// Adds files to an existing disc; Mode is expected to be "追加".
		/// </summary>
		public frmReadDrive(DataSet DataSet, string DiscNumber, SettingData Settings, string Mode)
		{
			InitializeComponent();
			dsDataSet = DataSet;
			this.DiscNumber = DiscNumber;
			cfg = Settings;
			this.Mode = Mode;
		}

		private void frmReadDrive_Load(object sender, System.EventArgs e)
		{
			try
			{
				mainForm = (frmMain)Owner;

				//ドライブの読み込みを行う
				lvDriveList.Items.Clear();
				foreach (DriveInfo di in DriveInfo.GetDrives())
				{
					// Image indices follow the key order in imageList1: 0 unknown, 1 HDD, 2
					// removable, 3 disc, 4 network.
					ListViewItem tmpLVI = new ListViewItem(di.RootDirectory.ToString());
					switch (di.DriveType)
					{
						case DriveType.Fixed:
							tmpLVI.ImageIndex = 1;
							break;
						case DriveType.Removable:
							tmpLVI.ImageIndex = 2;
							break;
						case DriveType.CDRom:
							tmpLVI.ImageIndex = 3;
							break;
						case DriveType.Network:
							tmpLVI.ImageIndex = 4;
							break;
						default:
							tmpLVI.ImageIndex = 0;
							break;
					}

					// A drive that is not ready shows only its root path, since VolumeLabel and
					// TotalSize need a mounted volume.
					if (di.IsReady)
					{
						tmpLVI.SubItems.Add(di.VolumeLabel);
						tmpLVI.SubItems.Add(di.DriveType.ToString());
						tmpLVI.SubItems.Add(cfg.FileSizeConvert(di.TotalSize.ToString()));
						tmpLVI.SubItems.Add(di.DriveFormat);
					}
					lvDriveList.Items.Add(tmpLVI);
				}

				// In "追加" mode the category comes from the existing disc, so the picker is hidden
				// and the checkboxes take its place, the second 20 pixels lower.
				if (Mode != null && Mode == "追加")
				{
					lblAddCategory.Visible = false;
					cboxCategoryList.Visible = false;
					chkIgnoreAddedFile.AutoSize = true;
					chkIgnoreAddedFile.Location = lblAddCategory.Location;
					chkIgnoreAddedFile.Text = "すでに登録されているファイル名のファイルは追加しない";
					this.Controls.Add(chkIgnoreAddedFile);

					chkAddUpdatedFile.AutoSize = true;
					chkAddUpdatedFile.Location = chkIgnoreAddedFile.Location;
					chkAddUpdatedFile.Top += 20;
					chkAddUpdatedFile.Text = "更新日時が変更されているファイルは更新する";
					this.Controls.Add(chkAddUpdatedFile);
				
				}
				else
				{
					lblAddCategory.Visible = true;
					cboxCategoryList.Visible = true;
					///カテゴリのタブを追加先の選抜肢に入れる
					cboxCategoryList.Items.Clear();
					for (int i = 0; i < cfg.TabPageSettings.Count; i++)
						if (cfg.TabPageSettings[i].Type == "カテゴリ")
						cboxCategoryList.Items.Add(cfg.TabPageSettings[i].Name);

					// If CategoryName is not a category tab, nothing is selected and the combo box
					// text stays empty.
					int index = cboxCategoryList.Items.IndexOf(CategoryName);
					if (index >= 0)
						cboxCategoryList.SelectedIndex = index;
				}

			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// コードエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReadDrive));
			this.btnOK = new System.Windows.Forms.Button();
			this.lvDriveList = new System.Windows.Forms.ListView();
			this.ボリューム名 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.名前 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.種類 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.合計サイズ = new System.Windows.Forms.ColumnHeader();
			this.ファイルシステム = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tboxFileList = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnReadDirectory = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pBar = new System.Windows.Forms.ProgressBar();
			this.lblProcess = new System.Windows.Forms.Label();
			this.btnContinue = new System.Windows.Forms.Button();
			this.cboxCategoryList = new System.Windows.Forms.ComboBox();
			this.lblAddCategory = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(353, 435);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "追加";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lvDriveList
			// 
			this.lvDriveList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ボリューム名,
            this.名前,
            this.種類,
            this.合計サイズ,
            this.ファイルシステム});
			this.lvDriveList.FullRowSelect = true;
			this.lvDriveList.Location = new System.Drawing.Point(12, 43);
			this.lvDriveList.MultiSelect = false;
			this.lvDriveList.Name = "lvDriveList";
			this.lvDriveList.Size = new System.Drawing.Size(497, 135);
			this.lvDriveList.SmallImageList = this.imageList1;
			this.lvDriveList.TabIndex = 1;
			this.lvDriveList.UseCompatibleStateImageBehavior = false;
			this.lvDriveList.View = System.Windows.Forms.View.Details;
			this.lvDriveList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvDriveList_MouseClick);
			// 
			// ボリューム名
			// 
			this.ボリューム名.Text = "ボリューム";
			this.ボリューム名.Width = 62;
			// 
			// 名前
			// 
			this.名前.Text = "名前";
			this.名前.Width = 116;
			// 
			// 種類
			// 
			this.種類.Text = "種類";
			this.種類.Width = 115;
			// 
			// 合計サイズ
			// 
			this.合計サイズ.Text = "合計サイズ";
			this.合計サイズ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.合計サイズ.Width = 80;
			// 
			// ファイルシステム
			// 
			this.ファイルシステム.Text = "ファイルシステム";
			this.ファイルシステム.Width = 98;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Unknown.ico");
			this.imageList1.Images.SetKeyName(1, "HDD.ico");
			this.imageList1.Images.SetKeyName(2, "Removable.ico");
			this.imageList1.Images.SetKeyName(3, "Disc.ico");
			this.imageList1.Images.SetKeyName(4, "NetWork.ico");
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定ToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(521, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// 設定ToolStripMenuItem
			// 
			this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
			this.設定ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.設定ToolStripMenuItem.Text = "設定";
			this.設定ToolStripMenuItem.Click += new System.EventHandler(this.設定ToolStripMenuItem_Click);
			// 
			// tboxFileList
			// 
			this.tboxFileList.Location = new System.Drawing.Point(6, 18);
			this.tboxFileList.Multiline = true;
			this.tboxFileList.Name = "tboxFileList";
			this.tboxFileList.ReadOnly = true;
			this.tboxFileList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tboxFileList.Size = new System.Drawing.Size(485, 109);
			this.tboxFileList.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tboxFileList);
			this.groupBox1.Location = new System.Drawing.Point(12, 226);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(497, 139);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "追加されるファイル";
			// 
			// btnReadDirectory
			// 
			this.btnReadDirectory.Location = new System.Drawing.Point(12, 184);
			this.btnReadDirectory.Name = "btnReadDirectory";
			this.btnReadDirectory.Size = new System.Drawing.Size(149, 23);
			this.btnReadDirectory.TabIndex = 2;
			this.btnReadDirectory.Text = "取得するファイルをプレビュー";
			this.btnReadDirectory.UseVisualStyleBackColor = true;
			this.btnReadDirectory.Click += new System.EventHandler(this.btnReadDirectory_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(434, 435);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取り消し";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pBar
			// 
			this.pBar.Location = new System.Drawing.Point(12, 488);
			this.pBar.Name = "pBar";
			this.pBar.Size = new System.Drawing.Size(497, 23);
			this.pBar.TabIndex = 7;
			// 
			// lblProcess
			// 
			this.lblProcess.Location = new System.Drawing.Point(10, 465);
			this.lblProcess.Name = "lblProcess";
			this.lblProcess.Size = new System.Drawing.Size(499, 20);
			this.lblProcess.TabIndex = 8;
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(206, 435);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(141, 23);
			this.btnContinue.TabIndex = 9;
			this.btnContinue.Text = "ディスクを追加して続ける";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// cboxCategoryList
			// 
			this.cboxCategoryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxCategoryList.FormattingEnabled = true;
			this.cboxCategoryList.Location = new System.Drawing.Point(14, 392);
			this.cboxCategoryList.Name = "cboxCategoryList";
			this.cboxCategoryList.Size = new System.Drawing.Size(177, 20);
			this.cboxCategoryList.TabIndex = 10;
			// 
			// lblAddCategory
			// 
			this.lblAddCategory.AutoSize = true;
			this.lblAddCategory.Location = new System.Drawing.Point(12, 377);
			this.lblAddCategory.Name = "lblAddCategory";
			this.lblAddCategory.Size = new System.Drawing.Size(41, 12);
			this.lblAddCategory.TabIndex = 11;
			this.lblAddCategory.Text = "追加先";
			// 
			// frmReadDrive
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(521, 515);
			this.Controls.Add(this.lblAddCategory);
			this.Controls.Add(this.cboxCategoryList);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.lblProcess);
			this.Controls.Add(this.pBar);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnReadDirectory);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lvDriveList);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReadDrive";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ドライブから読み込み";
			this.Load += new System.EventHandler(this.frmReadDrive_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void lvDriveList_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Right:
					break;
			}
		}

		private void 設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the same cfg object that supplies the filters, depth and
			// disc-name rule used here.
			using (frmSettings fs = new frmSettings(cfg))
			{
				if (fs.ShowDialog(this.Owner) == DialogResult.OK)//設定画面を実行させ、OK なら
				{
					// Load is run again to rebuild the drive list. The combo box is cleared there
					// first, so the category names are not added again.
					frmReadDrive_Load(sender, e);//ドライブをリロードする
				}
			}
		}

		/// <summary>
		/// Returns the text after the last dot only if it is ASCII letters and digits. For example,
		/// "report.PDF" gives "PDF", "a.tar.gz" gives "gz", "a.b c" gives null because of the
		/// space, and "readme" gives null.
		/// </summary>
		private string GetFileExt(string FileName)
		{
			if (FileName.LastIndexOf('.') == -1) 
				return null;
			string ext = FileName.Substring(FileName.LastIndexOf('.') + 1);
			string regFilter = @"^[a-zA-Z0-9]+$";
			if (Regex.IsMatch(ext, regFilter)) 
				return ext; 
			return null;
		}
		
		/// <summary>
		/// ファイル名からタグを抽出する
		/// </summary>
		/// <param name="FileName"></param>
		/// <returns></returns>
		private string ExtractionTag(string FileName)
		{
			// Brackets do not nest: "[a[b]c]" yields "a[b", because the search for the next '['
			// starts at the first ']'.
			StringBuilder ExtractionTag = new StringBuilder();
			int startIndex = 0, endIndex = 0;
			// Tags come from the text inside [ ], 【 】, ( ) and （ ） pairs, joined by spaces. If a
			// closing bracket is missing, the tag runs to the end of the name. Each bracket kind is
			// searched from the start of the name, so "(a)[b]" gives "b a".
			while ((startIndex = FileName.IndexOf('[', endIndex)) != -1)
			{
				endIndex = FileName.IndexOf(']', startIndex);
				if (endIndex == -1) endIndex = FileName.Length;

				ExtractionTag.Append(FileName.Substring(startIndex+1, endIndex - startIndex-1) + " ");
			}
			endIndex = 0;
			while ((startIndex = FileName.IndexOf('【', endIndex)) != -1)
			{
				endIndex = FileName.IndexOf('】', startIndex);
				if (endIndex == -1) endIndex = FileName.Length;

				ExtractionTag.Append(FileName.Substring(startIndex + 1, endIndex - startIndex - 1) + " ");
			}
			endIndex = 0;
			while ((startIndex = FileName.IndexOf('(', endIndex)) != -1)
			{
				endIndex = FileName.IndexOf(')', startIndex);
				if (endIndex == -1) endIndex = FileName.Length;

				ExtractionTag.Append(FileName.Substring(startIndex + 1, endIndex - startIndex - 1) + " ");
			}
			endIndex = 0;
			while ((startIndex = FileName.IndexOf('（', endIndex)) != -1)
			{
				endIndex = FileName.IndexOf('）', startIndex);
				if (endIndex == -1) endIndex = FileName.Length;

				ExtractionTag.Append(FileName.Substring(startIndex + 1, endIndex - startIndex - 1) + " ");
			}
			return ExtractionTag.ToString().Trim();
		}

		/// <summary>
		/// Returns true when the path should be skipped. Folders are checked only against the
		/// folder setting; files are checked against the system, hidden and extension settings.
		/// </summary>
		private bool FilterCheck(string Path)
		{
			try
			{
				// A path ending in a half-width or full-width space gets a trailing backslash
				// before the attribute lookup.
				if (Path[Path.Length - 1] == ' ' || Path[Path.Length - 1] == '　')
					Path += @"\";

				System.IO.FileAttributes attr = System.IO.File.GetAttributes(Path);

				//ディレクトリチェック
				if ((attr & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
				{
					if (cfg.FilterOfFileRead_Folder) return true;
				}
				else
				{
					//システムファイル
					if ((attr & System.IO.FileAttributes.System) == System.IO.FileAttributes.System)
						if (cfg.FilterOfFileRead_SystemFile) return true;

					//隠しファイル
					if ((attr & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
						if (cfg.FilterOfFileRead_HiddenFile) return true;

					//クエリにあるかどうかの検索
					if (cfg.FilterOfFileRead_FileExtension)
					{
						// With no dot, DotIndex is -1 and the whole trimmed path is compared
						// against the extension list.
						int DotIndex = Path.LastIndexOf('.');
						string Extension = Path.Substring(DotIndex + 1).Trim();
						if (cfg.FilterOfFileRead_FileExtensionList.Contains(Extension))
							return true;
					}
				}


				return false;
			}
			catch (Exception ex)
			{
				// On failure the path is treated as not filtered, so it is still listed or added.
				MessageBox.Show(ex.Message + "\r\n\r\n" + "名前の先頭か末尾が空白だった可能性があります" + "\r\n" + "このファイルにはフィルタリングできません", "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Builds the preview text, one name per line. Level is the remaining depth: 1 lists Path's
		/// subfolders and files, and each deeper call lowers it until 0 returns an empty string.
		/// For each subfolder, its name is followed by its own contents, and Path's files come
		/// last.
		/// </summary>
		private string GetDirectories(string Path, int Level)
		{
			try
			{
				StringBuilder Directories = new StringBuilder();

				// An empty path gives null, and appending null to a StringBuilder adds nothing.
				if (Path == "")
					return null;
				if (Level > 0)
				{
					//「 」や「　」で終わるパスは末尾に「\」を付ける
					if (Path[Path.Length - 1] == ' ' || Path[Path.Length - 1] == '　')
						Path += @"\";

					if (System.IO.Directory.Exists(Path))
					{
						// Recursion runs even for a filtered folder, so its name is omitted but
						// its contents can still appear.
						foreach (string dirPath in System.IO.Directory.GetDirectories(Path))
						{
							//フィルタリング
							if (!FilterCheck(dirPath))
							{
								//サブディレクトリを追加する
								int index;
								string dirName;
								index = dirPath.LastIndexOf('\\') + 1;
								dirName = dirPath.Substring(index);
								// Every entry of cfg.ProhibitCharacter is removed from the shown
								// name. For example, if it holds "?", then "a?b" shows as "ab".
								for (int i = 0; i < cfg.ProhibitCharacter.GetLength(0); i++) 
									dirName = dirName.Replace(cfg.ProhibitCharacter[i], "");
								Directories.Append(dirName + System.Environment.NewLine);
							}

							//再帰処理を行う
							Directories.Append(GetDirectories(dirPath, Level - 1));
						}
						// Files are listed only for levels above 0, so a depth of N lists files in
						// N levels of folders.
						Directories.Append(GetFiles(Path));
					}
				}
				return Directories.ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return null;
		}

		/// <summary>
		/// Lists the unfiltered file names directly in Path, without recursion, with the same
		/// character removal as GetDirectories.
		/// </summary>
		private string GetFiles(string Path)
		{
			StringBuilder Files = new StringBuilder();
			if (System.IO.Directory.Exists(Path))
			{
				/*ファイル追加*/
				foreach (string filePath in System.IO.Directory.GetFiles(Path))
				{
					//フィルタリング
					if (!FilterCheck(filePath))
					{
						//ファイルを追加する
						int index;
						string dirName;
						index = filePath.LastIndexOf('\\') + 1;
						dirName = filePath.Substring(index);
						for (int i = 0; i < cfg.ProhibitCharacter.GetLength(0); i++)
							dirName = dirName.Replace(cfg.ProhibitCharacter[i], "");
						Files.Append(dirName + System.Environment.NewLine);
					}
				}
			}
			return Files.ToString();
		}

		/// <summary>
		/// DataSetにドライブの情報を追加する
		/// </summary>
		/// <param name="Path">ドライブパス</param>
		/// <param name="Level">掘下げ階層のレベル</param>
		/// <param name="DiscNumber">ディスク番号</param>
		internal bool DataSet_AddDirectories(long DiscNumber, string Path, int Level)
		{
			// Mirrors GetDirectories but writes rows: a folder row for each unfiltered subfolder,
			// then recursion with Level - 1, then this folder's files via DataSet_AddFiles. Errors
			// are shown in a message box and the method still returns true.
			try
			{
				if (Path == "") return false;
				if (Level > 0)
				{
					//「 」や「　」で終わるパスは末尾に「\」を付ける
					if (Path[Path.Length - 1] == ' ' || Path[Path.Length - 1] == '　')
						Path += @"\";

					if (System.IO.Directory.Exists(Path))
					{
						foreach (string dirPath in System.IO.Directory.GetDirectories(Path))
						{
							//フィルタリング
							if (!FilterCheck(dirPath))
							{
								System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dirPath);

								DataRow dRow = dsDataSet.Tables["ファイル"].NewRow();

								// The new file number is one more than the highest number already
								// on this disc, or 0 if there is none. For example, numbers 0, 1
								// and 5 give 6. It is recomputed for each row because the previous
								// row has just been added.
								DataRow[] rowsTmp = dsDataSet.Tables["ファイル"].Select("ディスク番号=" + DiscNumber);
								long newFileNum = 0, fileNum;
								if (rowsTmp.Length > 0)
								{
									for (int i = 0; i < rowsTmp.Length; i++)
									{
										long.TryParse(rowsTmp[i]["ファイル番号"].ToString(), out fileNum);
										if (newFileNum <= fileNum)
											newFileNum = fileNum + 1;
									}
								}
								else
								{
									newFileNum = 0;
								}

								// The disc row must already exist, because its name and category
								// are copied into each file row; DataSet_AddDisc therefore adds
								// the disc row before walking the folders.
								DataRow[] dRows = dsDataSet.Tables["ディスク"].Select("ディスク番号=" + DiscNumber);

								dRow["ディスク名"] = dRows[0]["ディスク名"];
								dRow["カテゴリ"] = dRows[0]["カテゴリ"];
								dRow["ディスク番号"] = DiscNumber;
								dRow["ファイル番号"] = newFileNum;

								dRow["ファイル名"] = di.Name;
								dRow["種類"] = "フォルダ";
								dRow["作成日時"] = di.CreationTime;
								dRow["タグ"] = ExtractionTag(di.Name);
								AddFileRow(dRow);
							}
							
							//再帰処理を行う
							DataSet_AddDirectories(DiscNumber, dirPath, Level - 1);
						}

						//ファイル追加
						DataSet_AddFiles(DiscNumber, Path);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return true;
			
		}

		/// <summary>
		/// DataSetにドライブの情報を追加する
		/// </summary>
		/// <param name="Path">ファイルが格納されているフォルダ</param>
		/// <param name="DiscNumber">ディスク番号</param>
		/// <returns></returns>
		private bool DataSet_AddFiles(long DiscNumber, string Path)
		{
			// Adds one row per unfiltered file directly in Path, with size, the extension from
			// GetFileExt as 種類, creation time and tags from the file name.
			if (!System.IO.Directory.Exists(Path)) return false;
			{
				/*ファイル追加*/
				foreach (string filePath in System.IO.Directory.GetFiles(Path))
				{
					//フィルタリング
					if (!FilterCheck(filePath))
					{
						System.IO.FileInfo fi = new System.IO.FileInfo(filePath);

						DataRow dRow = dsDataSet.Tables["ファイル"].NewRow();

						// The same max-plus-one numbering as for folder rows, over all file rows
						// of this disc.
						DataRow[] rowsTmp = dsDataSet.Tables["ファイル"].Select("ディスク番号=" + DiscNumber);
						long newFileNum = 0, fileNum;
						if (rowsTmp.Length > 0)
						{
							for (int i = 0; i < rowsTmp.Length; i++)
							{
								long.TryParse(rowsTmp[i]["ファイル番号"].ToString(), out fileNum);
								if (newFileNum <= fileNum)
									newFileNum = fileNum + 1;
							}
						}
						else
						{
							newFileNum = 0;
						}

						DataRow[] dRows = dsDataSet.Tables["ディスク"].Select("ディスク番号=" + DiscNumber);

						dRow["ディスク名"] = dRows[0]["ディスク名"];
						dRow["カテゴリ"] = dRows[0]["カテゴリ"];
						dRow["ディスク番号"] = DiscNumber;
						dRow["ファイル番号"] = newFileNum;

						dRow["ファイル名"] = fi.Name;
						dRow["種類"] = GetFileExt(fi.Name);
						dRow["サイズ"] = fi.Length;
						dRow["作成日時"] = fi.CreationTime;
						dRow["タグ"] = ExtractionTag(fi.Name);

						AddFileRow(dRow);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Adds the row to the file table unless duplicate handling is on and a row with the same
		/// disc number and file name exists. In that case, the existing row is updated if the
		/// second checkbox is checked, and the new row is dropped otherwise.
		/// </summary>
		private void AddFileRow(DataRow dRow)
		{
			string tabName = "ファイル";
			if (dRow == null) return;
			if (!this.chkIgnoreAddedFile.Checked)
			{
				dsDataSet.Tables[tabName].Rows.Add(dRow);
				return;
			}

			//同一ディスク、同一ファイル名で検索
			string tmpDiscNumber = dRow["ディスク番号"].ToString();
			// Single quotes are doubled so that a name like "it's" stays a valid literal in the
			// Select expression.
			string tmpFileName = dRow["ファイル名"].ToString().Replace("'", "''");
			DataRow[] rowsTmp = dsDataSet.Tables[tabName].Select("ディスク番号=" + tmpDiscNumber + " AND ファイル名='" + tmpFileName + "'");
			if (rowsTmp.GetLength(0) == 0)
			{
				dsDataSet.Tables[tabName].Rows.Add(dRow);
				return;
			}

			// Only the first match is changed; its file number and tags are kept.
			if (this.chkAddUpdatedFile.Checked)
			{
				rowsTmp[0]["ファイル名"] = dRow["ファイル名"];
				rowsTmp[0]["サイズ"] = dRow["サイズ"];
				rowsTmp[0]["種類"] = dRow["種類"];
				rowsTmp[0]["作成日時"] = dRow["作成日時"];
			}
			return;
		}



		/// <summary>
		/// Returns false if Path is not an existing directory, the number in "追加" mode does not
		/// parse, or an exception is caught. In "追加" mode it reads the existing disc's category and
		/// name, adds the files and returns without creating a disc row. Otherwise it assigns new
		/// disc and track numbers, adds the disc row, and then adds the files.
		/// </summary>
		private bool DataSet_AddDisc(string Path)
		{


			DirectoryInfo di = new DirectoryInfo(Path);
			if (!di.Exists) return false;

			try
			{
				// Read before the mode check; "追加" mode replaces it with the existing disc's
				// category when that disc is found.
				CategoryName = cboxCategoryList.Text;

				long DiscNumber = 0;
				if (Mode != null)
				{
					switch (Mode)
					{
						case "追加":
							// The files are added under this number even when no disc row matches,
							// but the file-row code then fails on dRows[0] and reports the error
							// itself.
							if (!long.TryParse(this.DiscNumber, out DiscNumber)) return false;
							DataRow[] rowsTmpCt = dsDataSet.Tables["ディスク"].Select("ディスク番号=" + DiscNumber);
							if (rowsTmpCt.Length > 0)
							{
								CategoryName = rowsTmpCt[0]["カテゴリ"].ToString();
								DiscName = rowsTmpCt[0]["ディスク名"].ToString();
							}
							
							if (cfg.ReadSubDirectory)
							{
								DataSet_AddDirectories(DiscNumber, Path, cfg.ReadSubDirectoryLevel);//指定したフォルダを読み込む
							}
							else
							{
								DataSet_AddDirectories(DiscNumber, Path, 1);//親フォルダだけ
							}
							return true;
					}

				}
				else
				{
					//ディスク番号
					if (dsDataSet.Tables["ディスク"].Rows.Count > 0)
					{
						// The new disc number is one more than the highest number among rows that
						// are not deleted, or 0 for an empty table. For example, rows 0 and 3 give
						// 4.
						for (int CountUp = 0; CountUp < dsDataSet.Tables["ディスク"].Rows.Count; CountUp++)
						{
							if (dsDataSet.Tables["ディスク"].Rows[CountUp].RowState != DataRowState.Deleted)
							{
								long tmp;
								long.TryParse(dsDataSet.Tables["ディスク"].Rows[CountUp]["ディスク番号"].ToString(), out tmp);
								if (DiscNumber <= tmp)
									DiscNumber = tmp + 1;
							}
						}
					}
					else
					{
						DiscNumber = 0;
					}
					this.DiscNumber = DiscNumber.ToString();
				}

				//トラック番号(カテゴリディスク一致)
				long TrackNumber = 1;

				// The track number counts within the category: one more than the highest track
				// among its discs, starting at 1. For example, tracks 1 and 2 in "Music" give 3.
				DataRow[] rowsTmp = dsDataSet.Tables["ディスク"].Select("カテゴリ='" + CategoryName.Replace("'", "''") + "'");
				long tmp2;
				foreach (DataRow dr in rowsTmp)
				{
					if (long.TryParse(dr["トラック番号"].ToString(), out tmp2))
						if (TrackNumber <= tmp2)
							TrackNumber = tmp2 + 1;
				}
				var dRow = dsDataSet.Tables["ディスク"].NewRow();
				dRow["ディスク番号"] = DiscNumber;
				dRow["トラック番号"] = TrackNumber;
				dRow["カテゴリ"] = CategoryName;
				dRow["作成日時"] = di.CreationTime;

				//ディスク名
				string tmpDiscName = "無題";
				// "[カテゴリ] [トラック番号]" gives, for example, "Music 3". A blank volume label, or a
				// drive that is not ready, leaves "無題". Any other setting is passed to
				// cfg.GetDiscName with the row, which already holds the number, track, category
				// and creation time.
				switch (cfg.DefaultDiscName)
				{
					case "[カテゴリ] [トラック番号]":
						tmpDiscName = CategoryName + " " + TrackNumber;
						break;
					case "ボリューム名":
						//ディスクの場合
						DriveInfo drive = new DriveInfo(Path);
						if (!drive.IsReady) break;

						if (drive == null || drive.VolumeLabel.Trim() == "")
						{
							tmpDiscName = "無題";
						}
						else
						{
							tmpDiscName = drive.VolumeLabel;
						}
						break;
					default:
						tmpDiscName = cfg.GetDiscName(dRow);
						break;
				}

				// Also stored in DiscName so that the button handlers can include it in their
				// report message.
				dRow["ディスク名"] = DiscName = tmpDiscName;

				// The disc row is added before the folder walk because each file row looks up this
				// row by disc number.
				dsDataSet.Tables["ディスク"].Rows.Add(dRow);

				//指定したフォルダ以下を追加する
				if (cfg.ReadSubDirectory)
				{
					DataSet_AddDirectories(DiscNumber, Path, cfg.ReadSubDirectoryLevel);//指定したフォルダを読み込む
				}
				else
				{
					DataSet_AddDirectories(DiscNumber, Path, 1);//親フォルダだけ
				}

				// Only disc rows created in this mode are collected; "追加" mode returns before this
				// point.
				addedList.Add(dRow);
				Edited = true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Preview only: fills the text box from the selected drive without touching the DataSet.
		/// Because MultiSelect is off, the loop handles at most one drive.
		/// </summary>
		private void btnReadDirectory_Click(object sender, System.EventArgs e)
		{
			//フォルダのリストビューを表示する
			tboxFileList.Clear();
			for (int i = 0; i < lvDriveList.SelectedItems.Count; i++)
			{
				// Only existence is checked here, whereas the add buttons require
				// DriveInfo.IsReady.
				DirectoryInfo driveInfo = new DirectoryInfo(lvDriveList.SelectedItems[i].Text);
				if (!driveInfo.Exists)
				{
					MessageBox.Show("ドライブが存在しないか、追加するファイルがありません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if (cfg.ReadSubDirectory)
				{
					tboxFileList.Text += GetDirectories(lvDriveList.SelectedItems[i].Text, cfg.ReadSubDirectoryLevel);
				}
				else
				{
					tboxFileList.Text += GetDirectories(lvDriveList.SelectedItems[i].Text, 1);
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				//選んでいなかったら
				if (lvDriveList.SelectedItems.Count <= 0)
				{
					MessageBox.Show("ドライブが選択されていません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				//存在しないドライブだった場合
				DriveInfo driveInfo = new DriveInfo(lvDriveList.SelectedItems[0].Text);
				// A selected drive that is not ready, such as an empty optical drive, is rejected
				// before anything is written.
				if (!driveInfo.IsReady)
				{
					MessageBox.Show("ドライブが存在しないか、追加するファイルがありません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The first selected item's text is the drive root, which is passed as the
				// starting folder.
				if (DataSet_AddDisc(lvDriveList.SelectedItems[0].Text))
				{
					if (Mode == "追加")
					{
						MessageBox.Show(CategoryName + " の " + DiscName + " にファイルを追加しました。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						MessageBox.Show(CategoryName + " に " + DiscName + " を追加しました。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}


					// Setting DialogResult lets the caller that used ShowDialog see OK and read
					// AddedList, DiscName and Edited.
					this.DialogResult = DialogResult.OK;
					Close();
				}
				else
				{
					MessageBox.Show("ドライブが存在しないか、追加するファイルがありません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same as btnOK_Click but the dialog stays open, so another drive or disc can be added.
		/// Each successful click in new-disc mode adds another disc row; in "追加" mode it adds files
		/// to the same disc again.
		/// </summary>
		private void btnContinue_Click(object sender, System.EventArgs e)
		{

			try
			{
				//選んでいなかったら
				if (lvDriveList.SelectedItems.Count <= 0)
				{
					MessageBox.Show("ドライブが選択されていません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				//存在しないドライブだった場合
				DriveInfo driveInfo = new DriveInfo(lvDriveList.SelectedItems[0].Text);
				if (!driveInfo.IsReady)
				{
					MessageBox.Show("ドライブが存在しないか、追加するファイルがありません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The category and disc-name rules are evaluated again on each click, so switching
				// the disc between clicks gives a new track number and name.
				if (DataSet_AddDisc(lvDriveList.SelectedItems[0].Text))
				{
					if (Mode == "追加")
					{
						MessageBox.Show(CategoryName + " の " + DiscName + " にファイルを追加しました。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						MessageBox.Show(CategoryName + " に " + DiscName + " を追加しました。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					MessageBox.Show("ドライブが存在しないか、追加するファイルがありません。", "報告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

	}

}
