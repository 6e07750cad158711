/*
 * Edits one disc row in place. The constructor finds the row by disc number and fills the category
 * choices. Load copies the row's columns into the controls. The OK handler validates the input,
 * writes the controls back into the same DataRow, passes the row to SetDiscDataToFiles and adds a
 * category tab when the typed category has none. Cancel writes nothing, because the row is changed
 * only in the OK handler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace D_Manager
{
	/// <summary>
	/// ディスクの編集：ディスク名、トラック番号、カテゴリ、作成日時、コメント
	/// </summary>
	public partial class frmDiscDataEdit : Form
	{
		/// <summary>編集するディスクの行</summary>
		private DataRow drDisc;
		/// <summary>カテゴリのタブを追加するため</summary>
		private DiscTabCtrlEx dtc;
		/// <summary>設定データ</summary>
		private SettingData cfg;

		public frmDiscDataEdit(DataSet DataSet, DiscTabCtrlEx DiscTabCtrl, SettingData cfg, long DiscNumber)
		{
			InitializeComponent();

			this.dtc = DiscTabCtrl;
			this.cfg = cfg;
			// The disc number must exist in the ディスク table: an empty Select result makes [0]
			// throw.
			this.drDisc = DataSet.Tables["ディスク"].Select("ディスク番号=" + DiscNumber)[0];
			this.cboxCategory.Items.AddRange(cfg.TabPageSettings.GetCategoryTabNameList());
		}

		/// <summary>
		/// フォーム読み込み時処理
		/// </summary>
		private void frmDiscDataEdit_Load(object sender, EventArgs e)
		{
			tboxDiscName.Text = drDisc["ディスク名"].ToString();
			long track;
			// When the track number is empty or not an integer, the control keeps its default of
			// 0.
			if (long.TryParse(drDisc["トラック番号"].ToString(), out track)) nudTrackNumber.Value = track;
			cboxCategory.Text = drDisc["カテゴリ"].ToString();
			// When the date is empty, the picker keeps the value it had when the form was created.
			if (drDisc["作成日時"].ToString() != "") dtpCreateDate.Text = drDisc["作成日時"].ToString();
			tboxComment.Text = drDisc["コメント"].ToString();
		}

		/// <summary>
		/// OKボタンクリック時処理
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (tboxDiscName.Text.Trim() == "" || cboxCategory.Text.Trim() == "")
			{
				MessageBox.Show("ディスク名とカテゴリを入力してください。", "未入力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!cfg.CheckProhibitCharacter(tboxDiscName.Text) || !cfg.CheckProhibitCharacter(cboxCategory.Text)
				|| !cfg.CheckProhibitCharacter(tboxComment.Text))
			{
				string s = "";
				for (int i = 0; i < cfg.ProhibitCharacter.GetLength(0); i++)
					s += cfg.ProhibitCharacter[i] + " ";
				MessageBox.Show(s + "の入力はできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			drDisc["ディスク名"] = tboxDiscName.Text;
			drDisc["トラック番号"] = nudTrackNumber.Value;
			drDisc["カテゴリ"] = cboxCategory.Text;
			drDisc["作成日時"] = dtpCreateDate.Text;
			drDisc["コメント"] = tboxComment.Text;
			dtc.SetDiscDataToFiles(drDisc);
			// The caller rebuilds the tree of the row's category, so that category needs its tab.
			if (!dtc.TabControl.TabPages.ContainsKey(cboxCategory.Text))
			{
				// The tabs are measured again when the new tab is drawn.
				dtc.ChangedTabItemSize = true;
				dtc.AddCategoryTabPage(cboxCategory.Text);
			}

			this.DialogResult = DialogResult.OK;
		}
	}
}
