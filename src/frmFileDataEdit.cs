/*
 * Runs a dialog that either adds one row to the ファイル table of a caller-supplied DataSet or edits
 * one or more existing rows in it. The chosen constructor sets the mode and fills aryFile with
 * disc/file number pairs. Load then builds one tab per pair, cloning the first tab's controls
 * through AddTab, and fills each tab from its matching row. OK, Apply and Enter in most
 * single-line boxes all go through UpdateFile, which checks every tab before writing and sets
 * EditedData. Controls on every tab are looked up by the designer controls' Name strings, so
 * copies must keep those names.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace D_Manager
{
	public partial class frmFileDataEdit : Form
	{
		/// <summary>新規追加かどうか</summary>
		private bool blAdd = true;

		/// <summary><see cref="DataSet"/>を取得</summary>
		private DataSet dsDataSet;
		/// <summary>設定データ</summary>
		private SettingData cfg;
		/// <summary>ファイル選択時、ディスク番号とファイル番号を取得</summary>
		private string[,] aryFile;
		/// <summary>何かしら編集したらtrue</summary>
		public bool EditedData = false;

		/// <summary>新規追加時初期化</summary>
		/// <param name="DataSet"><see cref="DataSet"/></param>
		/// <param name="DiscNumber">ディスク番号</param>
		public frmFileDataEdit(DataSet DataSet, SettingData cfg, string DiscNumber)
		{
			InitializeComponent();

			this.dsDataSet = DataSet;
			this.cfg = cfg;
			blAdd = true;

			// Each aryFile row holds a disc number in column 0 and a file number in column 1; in
			// add mode the file number stays null because UpdateFile assigns it.
			aryFile = new string[1, 2];
			aryFile[0, 0] = DiscNumber;
			aryFile[0, 1] = null;

			// With Apply hidden in add mode, adding a row is done through OK, which sets
			// DialogResult once UpdateFile succeeds.
			btnApply.Visible = false;
		}

		/// <summary>ファイル単一編集時初期化</summary>
		/// <param name="DataSet"><see cref="DataSet"/></param>
		/// <param name="DiscNumber">ディスク番号</param>
		/// <param name="FileNumber">ファイル番号</param>
		public frmFileDataEdit(DataSet DataSet, SettingData cfg, string DiscNumber, string FileNumber)
		{
			InitializeComponent();

			this.dsDataSet = DataSet;
			this.cfg = cfg;
			blAdd = false;

			aryFile = new string[1, 2];
			aryFile[0, 0] = DiscNumber;
			aryFile[0, 1] = FileNumber;
		}

		/// <summary>ファイル複数編集時初期化</summary>
		/// <param name="DataSet"><see cref="DataSet"/></param>
		/// <param name="aryFileList">ディスク番号とファイル番号の一覧</param>
		public frmFileDataEdit(DataSet DataSet, SettingData cfg, string[,] aryFileList)
		{
			InitializeComponent();

			this.dsDataSet = DataSet;
			this.cfg = cfg;
			blAdd = false;

			// The caller's array is shared, not copied.
			aryFile = aryFileList;
		}

		/// <summary>
		/// フォーム読み込み時処理
		/// </summary>
		private void frmFileDataEdit_Load(object sender, EventArgs e)
		{
			try
			{
				//編集時
				if (aryFile != null)
				{
					// In add mode Load does nothing, so the single tab keeps the designer
					// defaults: size "0" and the picker's initial date.
					if (blAdd == false)
					{
						for (int indexTab = 0; indexTab < aryFile.GetLength(0); indexTab++)
						{
							// The first tab already exists from the designer; each further pair
							// gets a cloned tab, so tab index always equals the aryFile row index,
							// which UpdateFile relies on.
							if (indexTab > 0) { AddTab(); }

							TabPage tabPage = tabControl1.TabPages[indexTab];
							// If no row matches, the tab stays blank; if several match, the loop
							// below leaves the last row's values on the tab.
							DataRow[] dr = dsDataSet.Tables["ファイル"].Select("ディスク番号=" + aryFile[indexTab, 0] + " AND ファイル番号=" + aryFile[indexTab, 1]);

							for (int indexDataRow = 0; indexDataRow < dr.Length; indexDataRow++)
							{
								tabPage.Text = dr[indexDataRow]["ファイル名"].ToString();
								tabPage.Controls[tboxFileName.Name].Text = dr[indexDataRow]["ファイル名"].ToString();
								tabPage.Controls[tboxFileType.Name].Text = dr[indexDataRow]["種類"].ToString();
								tabPage.Controls[tboxFileTag.Name].Text = dr[indexDataRow]["タグ"].ToString();
								tabPage.Controls[tboxComment.Name].Text = dr[indexDataRow]["コメント"].ToString();
								tabPage.Controls[tboxQuality.Name].Text = dr[indexDataRow]["クオリティ"].ToString();
								// An empty date is skipped, so the picker keeps its current value
								// instead of being given text it cannot parse.
								if (dr[indexDataRow]["作成日時"].ToString() != "")
								{
									tabPage.Controls[dtpCreateDate.Name].Text = dr[indexDataRow]["作成日時"].ToString();
								}
								tabPage.Controls[tboxFileSize.Name].Text = dr[indexDataRow]["サイズ"].ToString();

								string ss = tabPage.Controls[tboxFileSize.Name].Text;
								if ((ss != null) && (ss != ""))
								{
									// For example, a stored size of 2500000 shows "2 MB" beside
									// the box.
									tabPage.Controls[lblFileSize.Name].Text = ConvertFileSizeForInputAssist(long.Parse(ss));
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Closing after the error leaves DialogResult unset, so the caller does not see an
				// OK result.
				MessageBox.Show("ディスクの追加・編集でエラーが起きました。\r\n\r\n" + ex.Message, @"エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
			}
		}

		/// <summary>容量フォームでキーを準備する毎に値を変えていく</summary>
		private string ConvertFileSizeForInputAssist(long FileSize)
		{
			// Units step by 1000, not 1024, and integer division drops the remainder: 1999999999
			// gives "1 GB" and 999 gives "999 Byte". A negative size matches no branch and returns
			// null, which leaves the label blank.
			long keyFileSize = FileSize;
			string lblText = null;

			// This check reads the designer's own size box, which is on the first tab, whatever
			// tab FileSize came from.
			if (tboxFileSize.Text.Length > 0)
			{
				if (keyFileSize >= 1000000000000)
				{
					keyFileSize = keyFileSize / 1000000000000;
					lblText = keyFileSize.ToString();
					lblText += " TB";
				}
				else if (keyFileSize >= 1000000000)
				{
					keyFileSize = keyFileSize / 1000000000;
					lblText = keyFileSize.ToString();
					lblText += " GB";
				}
				else if (keyFileSize >= 1000000)
				{
					keyFileSize = FileSize / 1000000;
					lblText = keyFileSize.ToString();
					lblText += " MB";
				}
				else if (keyFileSize >= 1000)
				{
					keyFileSize = FileSize / 1000;
					lblText = keyFileSize.ToString();
					lblText += " KB";
				}
				else if (keyFileSize >= 0)
				{
					keyFileSize = FileSize;
					lblText = keyFileSize.ToString();
					lblText += " Byte";
				}
			}

			return lblText;
		}

		/// <summary>
		/// タブを追加
		/// </summary>
		private void AddTab()
		{
			TabPage tabPage = new TabPage();
			//WindowsフォームではnewでコントロールをTabControl1に追加するとき、
			//特定のコントロールは動的にコントロールを追加した時、値が反映されないので反映されるように設定
			Label lbl;
			TextBox tbox;
			DateTimePicker dteTimePiker;

			// Only Label, TextBox and DateTimePicker children are copied, and each copy keeps the
			// original's Name so that Controls[name] lookups find it on every tab. Tooltips,
			// ImeMode and KeyDown handlers are not copied, so Enter does not trigger OK on a
			// cloned tab.
			foreach (Control ctl in tabControl1.TabPages[0].Controls)
			{
				if (ctl is Label)
				{
					lbl = new Label();
					lbl.Name = ((Label)ctl).Name;
					lbl.Location = ((Label)ctl).Location;
					lbl.Size = ((Label)ctl).Size;
					lbl.Text = ((Label)ctl).Text;
					lbl.TextAlign = ((Label)ctl).TextAlign;
					tabPage.Controls.Add(lbl);
				}
				else if (ctl is TextBox)
				{
					tbox = new TextBox();
					tbox.Name = ((TextBox)ctl).Name;
					tbox.Location = ((TextBox)ctl).Location;
					tbox.Size = ((TextBox)ctl).Size;
					tbox.TextAlign = ((TextBox)ctl).TextAlign;
					tbox.Multiline = ((TextBox)ctl).Multiline;
					tbox.MinimumSize = ((TextBox)ctl).MinimumSize;
					tbox.MaximumSize = ((TextBox)ctl).MaximumSize;
					tbox.MaxLength = ((TextBox)ctl).MaxLength;
					// Only the size box's copy gets handlers: KeyPress for filtering digits and
					// TextChanged for updating the unit label.
					if (tbox.Name== tboxFileSize.Name)
					{
						tbox.KeyPress += new KeyPressEventHandler(tboxFileSize_KeyPress);
						tbox.TextChanged += new EventHandler(tboxFileSize_TextChanged);
					}
					tabPage.Controls.Add(tbox);
				}
				else if (ctl is DateTimePicker)
				{
					dteTimePiker = new DateTimePicker();
					dteTimePiker.Name = ((DateTimePicker)ctl).Name;
					dteTimePiker.Location = ((DateTimePicker)ctl).Location;
					dteTimePiker.Size = ((DateTimePicker)ctl).Size;
					dteTimePiker.Format = ((DateTimePicker)ctl).Format;
					dteTimePiker.CustomFormat = ((DateTimePicker)ctl).CustomFormat;
					tabPage.Controls.Add(dteTimePiker);
				}
			}

			// The new tab has no Text yet; Load sets it to the file name after filling the tab.
			tabControl1.TabPages.Add(tabPage);
		}

		/// <summary>
		/// (ファイル拡張子)追加時処理
		/// </summary>
		private string GetFileExt(string FileName)
		{
			///<remarks>
			///ファイル名.zip.XXX.001 のような作業環境によって、拡張子が001となったりする場合が発生するため、
			///ファイルの種類としては使えないので除外
			///</remarks>
			string fileExtension = null;
			//拡張子かどうか"."がそもそもあるかどうか
			if (FileName.LastIndexOf('.') == -1) { return null; } 
			// Only the part after the last dot counts: "a.zip.001" yields "001", and "a." yields
			// an empty string, which the next pattern rejects because it requires at least one
			// character.
			fileExtension = FileName.Substring(FileName.LastIndexOf('.') + 1);

			//半角英数字か「0から9の数字が繰り返されるか」などのチェック
			string regexStr = @"^[a-z0-9]+$";
			// The pattern is lowercase only, so "MOVIE.MP4" returns null while "movie.mp4" returns
			// "mp4"; an all-digit part such as "001" is also rejected.
			if (System.Text.RegularExpressions.Regex.IsMatch(fileExtension, regexStr))
			{
				if (!System.Text.RegularExpressions.Regex.IsMatch(fileExtension, @"^[0-9]+$"))
				{
					return fileExtension;
				}
			}
			return null;
		}

		/// <summary>
		/// ファイル更新処理
		/// </summary>
		/// <returns><see cref="bool"/></returns>
		private bool UpdateFile()
		{
			//どのタブの入力も確かめる
			for (int indexPage = 0; indexPage < tabControl1.TabPages.Count; indexPage++)
			{
				// Every tab is checked before anything is written, so a blank name or a prohibited
				// character on any tab stops the save without changing any row.
				Control.ControlCollection page = tabControl1.TabPages[indexPage].Controls;
				if (page[tboxFileName.Name].Text.Trim() == "")
				{
					MessageBox.Show("ファイル名が入力されていません。\r\n" + "名前を入力してください。", "ファイル名が未入力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				else
				{
					//入力禁止チェック
					if (   cfg.CheckProhibitCharacter(page[tboxFileName.Name].Text) == false
						|| cfg.CheckProhibitCharacter(page[tboxFileType.Name].Text) == false
						|| cfg.CheckProhibitCharacter(page[tboxFileTag.Name].Text) == false
						|| cfg.CheckProhibitCharacter(page[tboxQuality.Name].Text) == false
						|| cfg.CheckProhibitCharacter(page[tboxComment.Name].Text) == false
					)
					{
						// The message lists every prohibited character separated by spaces, not
						// only the ones that were found.
						string s = "";
						for (int i = 0; i < cfg.ProhibitCharacter.GetLength(0); i++)
						{
							s += cfg.ProhibitCharacter[i] + " ";
						}
						MessageBox.Show(s + "の入力はできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

						return false;
					}
				}
			}
			try
			{
				//新規追加時処理
				if (blAdd == true)
				{
					// Add mode reads only the designer controls, which are on the single first
					// tab.
					string DiscNumber = aryFile[0, 0];
					DataRow[] drFile = dsDataSet.Tables["ファイル"].Select("ディスク番号=" + DiscNumber);

					long MaxNumber;
					if (drFile.Length > 0)
					{
						// The result is one more than the largest file number on the disc:
						// MaxNumber starts at the first row's value, and any value at or above it
						// raises it to that value plus one. For example, numbers 1, 3, 2 give 2,
						// then 4, then 4 stays. A disc with no files starts at 0.
						long.TryParse(drFile[0]["ファイル番号"].ToString(), out MaxNumber);
						for (int I = 0; I < drFile.Length; I++)
						{
							long FileNumberCompare;
							long.TryParse(drFile[I]["ファイル番号"].ToString(), out FileNumberCompare);
							//最大ファイル番号の取得
							if (MaxNumber <= FileNumberCompare)
							{
								MaxNumber = FileNumberCompare + 1;
							}
						}
					}
					else
					{
						MaxNumber = 0;
					}

					DataRow myRow;
					myRow = dsDataSet.Tables["ファイル"].NewRow();

					myRow["ディスク番号"] = DiscNumber;
					myRow["ファイル番号"] = MaxNumber;
					myRow["ファイル名"] = tboxFileName.Text;
					myRow["種類"] = tboxFileType.Text;
					myRow["タグ"] = tboxFileTag.Text;
					myRow["クオリティ"] = tboxQuality.Text;
					myRow["作成日時"] = dtpCreateDate.Value;
					myRow["コメント"] = tboxComment.Text;

					// If the disc row is missing, disc[0] throws and the catch below returns false
					// without adding the row.
					DataRow[] disc = dsDataSet.Tables["ディスク"].Select("ディスク番号=" + DiscNumber);
					myRow["ディスク名"] = disc[0]["ディスク名"];
					myRow["カテゴリ"] = disc[0]["カテゴリ"];

					//サイズがあったら入れる
					if (tboxFileSize.Text != "")
					{
						myRow["サイズ"] = decimal.Parse(tboxFileSize.Text);
					}
					else
					{
						myRow["サイズ"] = "";
					}

					dsDataSet.Tables["ファイル"].Rows.Add(myRow);

					EditedData = true;
				}
				//編集時処理
				else
				{
					// The edit branch writes the picker's Text, not its Value, so the stored date
					// uses the picker's display format.
					for (int indexTab = 0; indexTab < aryFile.GetLength(0); indexTab++)
					{
						DataRow[] drFile = dsDataSet.Tables["ファイル"].Select("ディスク番号=" + aryFile[indexTab, 0] + " AND ファイル番号=" + aryFile[indexTab, 1]);

						drFile[0]["ファイル名"] = tabControl1.TabPages[indexTab].Controls[tboxFileName.Name].Text;
						drFile[0]["種類"] = tabControl1.TabPages[indexTab].Controls[tboxFileType.Name].Text;
						drFile[0]["タグ"] = tabControl1.TabPages[indexTab].Controls[tboxFileTag.Name].Text;
						drFile[0]["クオリティ"] = tabControl1.TabPages[indexTab].Controls[tboxQuality.Name].Text;
						drFile[0]["作成日時"] = tabControl1.TabPages[indexTab].Controls[dtpCreateDate.Name].Text;
						drFile[0]["コメント"] = tabControl1.TabPages[indexTab].Controls[tboxComment.Name].Text;

						//サイズがあったら入れる
						if (tabControl1.TabPages[indexTab].Controls[tboxFileSize.Name].Text != "")
						{
							string regexStr = @"^[0-9]+$";
							// A size that is not all digits, for example pasted text, is left out
							// and the row keeps its previous size.
							if (System.Text.RegularExpressions.Regex.IsMatch(tabControl1.TabPages[indexTab].Controls[tboxFileSize.Name].Text, regexStr))
							{
								drFile[0]["サイズ"] = decimal.Parse(tabControl1.TabPages[indexTab].Controls[tboxFileSize.Name].Text);
							}
						}
						else
						{
							drFile[0]["サイズ"] = "";
						}

						// EditedData stays true even if a later save fails, since rows written
						// before the failure are already changed.
						EditedData = true;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, @"エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After an error the dialog stays open.
				return false;
			}
			return true;
		}

		/// <summary>
		/// 数字(半角のみ)か制御文字(Backspace)以外の場合、入力をキャンセルする
		/// </summary>
		private void tboxFileSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			//0~9以外で、制御文字（Backspace）でもない場合
			if ((e.KeyChar < 48 || 57 < e.KeyChar) && e.KeyChar != 0x8)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// サイズをKB、MBと数値変換した時に変換後のサイズを表示する
		/// </summary>
		private void tboxFileSize_TextChanged(object sender, EventArgs e)
		{
			// This reads the size box on the selected tab rather than the sender, which works
			// because the user can only type on the visible tab.
			if (tabControl1.SelectedTab.Controls[tboxFileSize.Name].Text.Length > 0)
			{
				// MaxLength 16 keeps typed digits within long range; pasted text that is no number
				// leaves the label as it is.
				long FileSize;
				if (!long.TryParse(tabControl1.SelectedTab.Controls[tboxFileSize.Name].Text, out FileSize)) return;
				Label lbl = (Label)tabControl1.SelectedTab.Controls[lblFileSize.Name];
				lbl.Text = ConvertFileSizeForInputAssist(FileSize);
			}
		}

		/// <summary>
		/// OKボタンクリック時処理
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (UpdateFile() == true)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("ファイルの追加・更新でエラーが起きました。\r\n\r\n" + ex.Message, @"エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 適用ボタンクリック時処理
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			try
			{
				// The result is ignored, so a successful Apply leaves the dialog open for further
				// edits.
				UpdateFile();
			}
			catch (Exception ex)
			{
				MessageBox.Show("ファイルの適用でエラーが起きました。\r\n\r\n" + ex.Message, @"エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Enterキー押下時、OKボタンを押したこととする
		/// </summary>
		private void tboxFileName_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					// Calling the OK handler directly gives Enter the same validation and save,
					// and on success it sets DialogResult to OK.
					btnOK_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// Enterキー押下時、OKボタンを押したこととする
		/// </summary>
		private void tboxFileTag_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					btnOK_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// Enterキー押下時、OKボタンを押したこととする
		/// </summary>
		private void tboxFileSize_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					btnOK_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// Enterキー押下時、OKボタンを押したこととする
		/// </summary>
		private void tboxQuality_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					btnOK_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// Enterキー押下時、OKボタンを押したこととする
		/// </summary>
		private void dtpCreateDate_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					btnOK_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// コメントはMultiLine=TrueなのでEnterキーでは決定しない
		/// </summary>
		private void tboxComment_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Enterキー押下時、OKボタンを押したこととする
		/// </summary>
		private void tboxFileType_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					btnOK_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// This handler is wired only to the first tab's name box, so typing a name on a cloned tab
		/// does not fill its type.
		/// </summary>
		private void tboxFileName_TextChanged(object sender, EventArgs e)
		{
			//ファイルの拡張子が無いなら待機
			if (tboxFileName.Text.LastIndexOf(".") == -1)
			{
				return;
			}

			//ファイルの拡張子(ファイルタイプ)。GetFileExt が数字だけなどの拡張子を除く
			string ext = GetFileExt(tboxFileName.Text);
			// A rejected extension returns null, and setting Text to null empties the box, so an
			// earlier type is cleared.
			tboxFileType.Text = ext;
		}
    }
}
