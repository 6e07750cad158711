/*
 * Imports discs or files from a CSV file into the ディスク or ファイル table of the shared DataSet, in two
 * stages. Picking a file loads its header as list columns and its lines as list items, and checks
 * the required columns for the mode set by the radio buttons; switching the mode reloads the file.
 * Pressing OK turns each list item into a new DataRow of the chosen table, matching list columns
 * to table columns by name. Along the way the user is asked how to handle duplicate numbers, empty
 * categories and unknown discs, and the form closes with OK only when that step succeeds. New
 * numbers are one more than the largest number already stored, and a failure part way removes the
 * rows added in that run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Text;
using System.IO;

namespace D_Manager
{
	public class frmImportCsvFile : Form
	{
		private System.ComponentModel.IContainer components;
		private frmMain frmMain;
		private ListView lView;
		private RadioButton radioAddDisc;
		private RadioButton radioAddFile;
		private Button btnOK;
		private Button btnCancel;
		private Button btnFilePath;
		private OpenFileDialog openFileDialog1;
		private Label label1;
		private ProgressBar pBar;
		
		/// <summary>
		/// Current directory at construction, put back in FormClosing because the file dialog can
		/// move it.
		/// </summary>
		private string prevPath;
		private DataSet dSet;
		private DataTable tblDisc;
		private DataTable tblFile;
		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			this.lView = new System.Windows.Forms.ListView();
			this.radioAddDisc = new System.Windows.Forms.RadioButton();
			this.radioAddFile = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnFilePath = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.pBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lView
			// 
			this.lView.FullRowSelect = true;
			this.lView.Location = new System.Drawing.Point(12, 133);
			this.lView.Name = "lView";
			this.lView.Size = new System.Drawing.Size(389, 166);
			this.lView.TabIndex = 0;
			this.lView.UseCompatibleStateImageBehavior = false;
			this.lView.View = System.Windows.Forms.View.Details;
			// 
			// radioAddDisc
			// 
			this.radioAddDisc.AutoSize = true;
			this.radioAddDisc.Checked = true;
			this.radioAddDisc.Location = new System.Drawing.Point(12, 22);
			this.radioAddDisc.Name = "radioAddDisc";
			this.radioAddDisc.Size = new System.Drawing.Size(266, 16);
			this.radioAddDisc.TabIndex = 1;
			this.radioAddDisc.TabStop = true;
			this.radioAddDisc.Text = "ディスクを追加する (必須カラム：ディスク名、カテゴリ)";
			this.radioAddDisc.UseVisualStyleBackColor = true;
			this.radioAddDisc.CheckedChanged += new System.EventHandler(this.radioAddDisc_CheckedChanged);
			// 
			// radioAddFile
			// 
			this.radioAddFile.AutoSize = true;
			this.radioAddFile.Location = new System.Drawing.Point(12, 44);
			this.radioAddFile.Name = "radioAddFile";
			this.radioAddFile.Size = new System.Drawing.Size(290, 16);
			this.radioAddFile.TabIndex = 2;
			this.radioAddFile.Text = "ファイルを追加する (必須カラム：ファイル名、ディスク番号)";
			this.radioAddFile.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(128, 305);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(209, 305);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取り消し";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnFilePath
			// 
			this.btnFilePath.Location = new System.Drawing.Point(12, 76);
			this.btnFilePath.Name = "btnFilePath";
			this.btnFilePath.Size = new System.Drawing.Size(108, 23);
			this.btnFilePath.TabIndex = 5;
			this.btnFilePath.Text = "ファイルの読み込み";
			this.btnFilePath.UseVisualStyleBackColor = true;
			this.btnFilePath.Click += new System.EventHandler(this.btnFilePath_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "csvファイル (*.csv)|*.csv";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 118);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "以下のファイルを追加します";
			// 
			// pBar
			// 
			this.pBar.Location = new System.Drawing.Point(12, 339);
			this.pBar.Name = "pBar";
			this.pBar.Size = new System.Drawing.Size(389, 23);
			this.pBar.TabIndex = 7;
			// 
			// frmImportCsvFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(413, 374);
			this.Controls.Add(this.pBar);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnFilePath);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.radioAddFile);
			this.Controls.Add(this.radioAddDisc);
			this.Controls.Add(this.lView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmImportCsvFile";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "csvファイルの読み込み";
			this.Load += new System.EventHandler(this.frmImportCsvFile_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportCsvFile_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		public frmMain MainForm {
			get {return frmMain;}
			set {frmMain = value;}
		}
		/// <summary>
		/// Categories from imported disc rows, each kept once, filled while OK is processed and
		/// read by the caller afterwards. A category is collected even when its disc is later
		/// skipped as a duplicate.
		/// </summary>
		public ArrayList AddedCategory {
			set {aryCategory = value;}
			get {return aryCategory;}
		}
		private ArrayList aryCategory = new ArrayList();
		
		public frmImportCsvFile(DataSet dSet) {
			InitializeComponent();
			
			this.dSet = dSet;
			tblDisc = dSet.Tables["ディスク"];
			tblFile = dSet.Tables["ファイル"];
			
			prevPath = Environment.CurrentDirectory;
		}
		
		void frmImportCsvFile_FormClosing(object sender, FormClosingEventArgs e)
		{
			Environment.CurrentDirectory = prevPath;
		}
		
		#region 独自メソッド
		/// <summary>
		/// The first line gives the column headers, and each later line gives one item whose first
		/// value is the item text and whose other values are sub-items. mode is "ディスク" or "ファイル"
		/// and picks which required columns are checked; when one is missing an error is shown and
		/// the list keeps only its headers. Any exception is shown as a message, and finally resets
		/// the bar, the list update and the cursor whichever way the method leaves.
		/// </summary>
		private void ReadCsvFileAndSetList(string FilePath, string mode) {
			StreamReader sReader = null;
			try {
				this.frmMain.Cursor = Cursors.WaitCursor;
			
				// Clear drops columns as well as items, so headers from an earlier file do not
				// linger.
				lView.Clear();
				lView.BeginUpdate();
				
				sReader = new StreamReader(FilePath, System.Text.Encoding.Default);
				
				//列名はコンマ「,」で区切って１行目に記述
		        String[] fieldName = sReader.ReadLine().Split(",".ToCharArray(),
		                StringSplitOptions.RemoveEmptyEntries);

		        int i;
		        // Header names are split with RemoveEmptyEntries but data lines are not, so a
		        // header "a,,b" gives two columns while each line still yields three values.
		        for (i = 0; i < fieldName.GetLength(0); i++) {
		        	ColumnHeader clm = new ColumnHeader(fieldName[i]);
		        	clm.Name = fieldName[i];
		        	clm.Text = fieldName[i];
		            lView.Columns.Add(clm);
		        }
				
		        //プログレスバーの量も計算
				string[] arl = System.IO.File.ReadAllLines(openFileDialog1.FileName);
				// Line count minus the header sets the bar's maximum: a file of 11 lines gives 10
				// steps, one per data line read below. The count comes from the dialog's file
				// name, which both callers also pass as FilePath.
				int lineN = arl.GetLength(0)-1;
				pBar.Maximum = lineN;
				
				if (mode.Equals("ディスク")) {
					// A missing required column ends the read here with headers but no items;
					// because the columns remain, a mode switch reloads the file.
					if (lView.Columns["カテゴリ"]== null) {
						MessageBox.Show("カテゴリのカラムが存在しません","エラー報告",
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if (lView.Columns["ディスク名"]== null) {
						MessageBox.Show("ディスク名のカラムが存在しません","エラー報告",
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					
					while(!sReader.EndOfStream) {
						string[] vals = sReader.ReadLine().Split(",".ToCharArray());
						
						ListViewItem lvi = new ListViewItem();
						lvi.Text = vals[0];
						
						for (i = 0; i < fieldName.GetLength(0); i++) {
							// Column 0 goes into the item text, so only columns from index 1
							// become sub-items, those the table lacks too, so that sub-items stay
							// in step with the columns; a row with fewer values than header names
							// throws and stops the read.
							if (i > 0) {
								string cell = vals[i].Replace("\"", "");
								lvi.SubItems.Add(cell);
							}
						}
						
						lView.Items.Add(lvi);
						pBar.Value += 1;
					}
				} else if (mode.Equals("ファイル")) {
					if (lView.Columns["ディスク番号"]== null) {
						MessageBox.Show("ディスク番号のカラムが存在しません","エラー報告",
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if (lView.Columns["ファイル名"]== null) {
						MessageBox.Show("ファイル名のカラムが存在しません","エラー報告",
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					
					while(!sReader.EndOfStream) {
						string[] vals = sReader.ReadLine().Split(",".ToCharArray());
						
						ListViewItem lvi = new ListViewItem();
						DataRow r = tblFile.NewRow();
						
						lvi.Text = vals[0];
						for(i = 1; i < fieldName.GetLength(0); i++){
							// Values beyond those on the line get no sub-item, so a short line
							// makes an item with fewer sub-items than columns; AddFileToDataSet
							// checks SubItems.Count for this.
							if (vals.GetLength(0) > i) {
								string cell = vals[i].Replace("\"", "");
								lvi.SubItems.Add(cell);
							} else if (tblFile.Columns.Contains(fieldName[i])) {
								r[fieldName[i]] = DBNull.Value;
							}
						}
						
						lView.Items.Add(lvi);
						pBar.Value += 1;
					}
				}
			}
			
			catch(Exception exc) {
				MessageBox.Show(exc.Message,"エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally {
				if (sReader != null) sReader.Close();
				pBar.Value = 0;
				lView.EndUpdate();
				this.frmMain.Cursor = Cursors.Arrow;
			}
		}
		/// <summary>
		/// Returns one more than the largest value in the named column that parses as a long, or 0
		/// when none does: disc numbers 1, 2 and 5 give 6, and a value such as "A1" is ignored.
		/// "ディスク番号" scans tblDisc, the other two names scan tblFile, and any other Mode gives -1.
		/// Rows already added earlier in the same import are counted, so successive calls keep
		/// rising.
		/// </summary>
		private long GetNewNumber(string Mode) {
			DataRow[] dr = null;
			
			long newNum = 0;
			switch (Mode) {
				case "ディスク番号":
					dr = tblDisc.Select();
					foreach (DataRow rows in dr) {
						long num;
						if (long.TryParse(rows["ディスク番号"].ToString(), out num)) {
							if (num >= newNum)
								newNum = num + 1;
						}
					}
					return newNum;
				case "ファイル番号":
					dr = tblFile.Select();
					foreach (DataRow rows in dr) {
						long num;
						if (long.TryParse(rows["ファイル番号"].ToString(), out num)) {
							if (num >= newNum)
								newNum = num + 1;
						}
					}
					return newNum;
				case "トラック番号":
					dr = tblFile.Select();
					foreach (DataRow rows in dr) {
						long num;
						if (long.TryParse(rows["トラック番号"].ToString(), out num)) {
							if (num >= newNum)
								newNum = num + 1;
						}
					}
					return newNum;
			}
			return -1;
		}
		/// <summary>
		/// Returns false when there are no rows, the user cancels or an exception is shown, and the
		/// caller then keeps the dialog open; after an exception the discs added here are removed.
		/// </summary>
		private bool AddDiscToDataSet(ListView lView) {
			if (lView.Items.Count <= 0)
				return false;
			
			bool isAskCategory = false;
			bool isAskDisc = false;
			bool isRenumberDisc = false;
			ArrayList addedRows = new ArrayList();
			
			// Without this column every row is numbered at the check below the column loop.
			if (lView.Columns["ディスク番号"] == null) {
				if (MessageBox.Show("ディスク番号のカラムがありません。\nディスク番号を付与して処理を続けますか？","ディスク番号の確認",
				                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
					return false;
				}
			}
			
			try {
				this.frmMain.Cursor = Cursors.WaitCursor;
				pBar.Maximum = lView.Items.Count;
				
				// Each item becomes one new row, added only when it is not a skipped duplicate and
				// its category is not empty.
				foreach (ListViewItem lvi in lView.Items) {
					DataRow r = tblDisc.NewRow();
					
					bool isExistsDisc = false;
					bool isNoCategory = false;
					
					for (int i = 0; i < lView.Columns.Count; i++) {
						// The string indexer of DataColumnCollection gives null for an unknown
						// name, so list columns the table lacks are ignored. SubItems[i] lines up
						// with column i because sub-item 0 is the item text.
						if (tblDisc.Columns[lView.Columns[i].Text] != null) {
							string clm = lView.Columns[i].Text;
							switch (clm) {
								case "ディスク番号":
									if (tblDisc.Rows.Find(lvi.SubItems[i].Text) != null) {
										isExistsDisc = true;
										
										if (isAskDisc == false) {
											DialogResult dlgRslt = MessageBox.Show("ディスク番号\"" + lvi.SubItems[i].Text + "\"は、既に登録されています。\n\n新しくディスク番号を付与して処理を続けますか？\nいいえ を選択すると、このディスクを登録しないで処理を続行します。","報告",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
											switch (dlgRslt) {
												case DialogResult.Cancel:
													return false;
												case DialogResult.Yes:
													r[clm] = GetNewNumber("ディスク番号"); //ディスク番号を設定
													isExistsDisc = false;
													isRenumberDisc = true;
													break;
												case DialogResult.No:
													isRenumberDisc = false;
													isExistsDisc = true;
													break;
											}
											// Once the user answers Yes here, isAskDisc stays
											// true, and later duplicates get the same answer
											// with no dialog: renumbered after Yes, skipped
											// after No.
											if(MessageBox.Show("以降のディスクも同じように処理しますか？","確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
												isAskDisc = true;
											else
												isAskDisc = false;
										} else if (isRenumberDisc) {
											r[clm] = GetNewNumber("ディスク番号");
											isExistsDisc = false;
										}
									} else {
										r[clm] = lvi.SubItems[i].Text;
									}
									break;
								case "作成日時":
									DateTime time;
									// A date that fails to parse leaves the column unset instead
									// of failing the row.
									if (DateTime.TryParse(lvi.SubItems[i].Text, out time))
										r[clm] = time;
									break;
								case "カテゴリ":
									if (lvi.SubItems[i].Text != "") {
										r[clm] = lvi.SubItems[i].Text;
										if (!aryCategory.Contains(lvi.SubItems[i].Text))
											aryCategory.Add(lvi.SubItems[i].Text);
									} else {
										isNoCategory = true;
										if (isAskCategory == false) {
											// The disc is named by its ディスク名 cell, a column the
											// reader requires in disc mode.
											MessageBox.Show("\""+lvi.SubItems[lView.Columns["ディスク名"].Index].Text+"\" のカテゴリに値がありません。\n\nこのディスクはスキップされます。","報告",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
											if(MessageBox.Show("以降のディスクで、このメッセージを表示しないようにしますか？","確認",
											                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
												isAskCategory = true;
											else
												isAskCategory = false;
										}
									}
									break;
								default:
									r[clm] = lvi.SubItems[i].Text;
									break;
							}
						}
					}
					
					// A row still without a number gets the next free one; since each accepted row
					// enters tblDisc at once, three unnumbered rows after existing discs 1 to 5
					// get 6, 7 and 8.
					if (r["ディスク番号"] == null || r["ディスク番号"] is DBNull)
						r["ディスク番号"] = GetNewNumber("ディスク番号");
					
					if (!isExistsDisc && !isNoCategory) {
						tblDisc.Rows.Add(r);
						addedRows.Add(r);
					}
					
					pBar.Value += 1;
				}
			} catch (Exception exc) {
				MessageBox.Show(exc.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
				//途中まで追加したディスクを取り除く
				foreach (DataRow added in addedRows) tblDisc.Rows.Remove(added);
				return false;
			} finally {
				this.frmMain.Cursor = Cursors.Arrow;
				pBar.Value = 0;
			}
			return true;
		}
		/// <summary>
		/// Adds list items to tblFile, only for those whose disc number is already in tblDisc,
		/// copying that disc's name and category into each file row. A file number already used on
		/// the same disc is renumbered, skipped or cancels the import, with an option to reuse the
		/// answer. Returns false for an empty list, Cancel or an exception, and after an exception
		/// the rows added here are removed.
		/// </summary>
		private bool AddFileToDataSet(ListView lView) {
			if (lView.Items.Count <= 0)
				return false;
			ArrayList addedRows = new ArrayList();

			try {
				this.frmMain.Cursor = Cursors.WaitCursor;
				pBar.Maximum = lView.Items.Count;
				
				bool isAskNotAddedDisc = false;
				bool isAskExistsFile = false;
				// Starts true but is read only once isAskExistsFile is true, which needs an answer
				// to the dialog first, so the first duplicate always asks.
				bool isRenumberFile = true;
				
				foreach (ListViewItem lvi in lView.Items) {
					string[] skey = new string[2];
					DataRow r = tblFile.NewRow();
					
					if (lView.Columns["ディスク番号"] != null) {
						skey[0] = lvi.SubItems[lView.Columns["ディスク番号"].Index].Text;
						// Single quotes are doubled so the number stays one string literal in the
						// Select filter.
						DataRow[] _dr = tblDisc.Select("ディスク番号='" + skey[0].Replace("'", "''") + "'");
						if (_dr.GetLength(0) > 0) {
							r["ディスク名"] = _dr[0]["ディスク名"];
							r["カテゴリ"] = _dr[0]["カテゴリ"];
						}
					}
					if (lView.Columns["ファイル番号"] != null) {
						skey[1] = lvi.SubItems[lView.Columns["ファイル番号"].Index].Text;
					}
					
					bool isExistsDiscNum = true;
					if (!tblDisc.Rows.Contains(skey[0])) {
						isExistsDiscNum = false;
						if (isAskNotAddedDisc == false) {
							MessageBox.Show("\""+lvi.SubItems[lView.Columns["ファイル名"].Index].Text+"\"が属するディスクが未登録です。\n\nこのファイルは無視されます。","確認",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							if (MessageBox.Show("以降のファイルで、このメッセージを表示しないようにしますか？","確認",
							                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								isAskNotAddedDisc = true;
							else
								isAskNotAddedDisc = false;
						}
					}
					
					if (isExistsDiscNum) {
						bool isExistsFileNum = false;
						
						for (int i = 0; i < lView.Columns.Count; i++) {
							string clm = lView.Columns[i].Text;
							if (tblFile.Columns[clm] != null && i < lvi.SubItems.Count) {
								switch (clm) {
									case "ファイル番号":
										// skey holds the disc number and the file number, so Find
										// matches the two-part key; a new number from GetNewNumber
										// is one more than the largest file number over all discs.
										if (tblFile.Rows.Find(skey) != null) {
											isExistsFileNum = true;
											// After No with the answer reused, neither branch
											// runs, isExistsFileNum stays true and the row is
											// skipped.
											if (isAskExistsFile == true && isRenumberFile == true) {
												r[clm] = GetNewNumber("ファイル番号");
												isExistsFileNum = false;
											} else if (isAskExistsFile == false) {
												DialogResult dlgRslt = MessageBox.Show("ファイル番号\""+skey[1]+"\"は、既にこのディスクで登録されています。\n\n新しくファイル番号を付与して処理を続けますか？\nいいえ を選択すると、このファイルを登録しないで処理を続行します。", "報告",
																					   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
												switch (dlgRslt) {
													case DialogResult.Yes:
														r[clm] = GetNewNumber("ファイル番号");
														isRenumberFile = true;
														isExistsFileNum = false;
														break;
													case DialogResult.No:
														isRenumberFile = false;
														break;
													case DialogResult.Cancel:
														return false;
												}
												if(MessageBox.Show("以降のファイルも同じように処理しますか？","確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
													isAskExistsFile = true;
												else
													isAskExistsFile = false;
											}
										} else {
											r[clm] = lvi.SubItems[i].Text;
										}
										break;
									case "作成日時":
										DateTime time;
										if (DateTime.TryParse(lvi.SubItems[i].Text, out time))
											r[clm] = time;
										break;
									default:
										r[clm] = lvi.SubItems[i].Text;
										break;
								}
							}
						}
						if (!isExistsFileNum) {
							tblFile.Rows.Add(r);
							addedRows.Add(r);
						}
					}
					pBar.Value += 1;
				}
			} catch (Exception exc) {
				MessageBox.Show(exc.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
				//途中まで追加したファイルを取り除く
				foreach (DataRow added in addedRows) tblFile.Rows.Remove(added);
				return false;
			} finally {
				this.frmMain.Cursor = Cursors.Arrow;
				pBar.Value = 0;
			}
			return true;
		}
		#endregion
		
		#region コントロールイベント関係
		/// <summary>
		/// Canceling the dialog leaves the current list as it is.
		/// </summary>
		void btnFilePath_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog(this) == DialogResult.Cancel)
				return;

			if (radioAddDisc.Checked) {
				ReadCsvFileAndSetList(openFileDialog1.FileName, "ディスク");
			} else if (radioAddFile.Checked) {
				ReadCsvFileAndSetList(openFileDialog1.FileName, "ファイル");
			}
		}
		void frmImportCsvFile_Load(object sender, EventArgs e)
		{
			// The owner is taken as frmMain before any button can be pressed; the read and add
			// methods set its cursor.
			this.frmMain = (frmMain)this.Owner;
			openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
		}
		/// <summary>
		/// Only this radio button has a handler, but checking the other one unchecks this one, so
		/// the handler runs on either switch.
		/// </summary>
		void radioAddDisc_CheckedChanged(object sender, EventArgs e)
		{
			// 読み込んだファイルを選んだモードで読み直し、そのモードの必須カラムを確かめる
			if (lView.Columns.Count > 0)
				ReadCsvFileAndSetList(openFileDialog1.FileName, radioAddDisc.Checked ? "ディスク" : "ファイル");
		}
		/// <summary>
		/// An empty list makes OK do nothing, and a false result from the add method keeps the
		/// dialog open for another try or Cancel.
		/// </summary>
		void btnOK_Click(object sender, EventArgs e)
		{
			if (lView.Items.Count > 0) {
				if (radioAddDisc.Checked) {
					if (!AddDiscToDataSet(lView)) return;
				} else if (radioAddFile.Checked) {
					if (!AddFileToDataSet(lView)) return;
				}
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}
		#endregion
	}
}
