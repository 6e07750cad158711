/*
 * Shows a settings dialog in which the list on the left picks which page control fills the panel
 * on the right. The constructor builds each page through AddPage, which keeps the list entries,
 * pages and updates in the same order, so a list index picks both the page and its update action.
 * Pressing OK runs every update action in that order, saves the SettingData and closes with OK.
 * Cancel closes without running them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager
{
	/// <summary>
	/// 設定画面：左の一覧で選んだ設定ページを右に表示する
	/// </summary>
	public class frmSettings : Form
	{
		private ListBox lboxPages;
		private Panel panelPage;
		private Button btnOK;
		private Button btnCancel;
		private SettingData cfg;
		/// <summary>一覧の順のページ</summary>
		private List<Control> pages = new List<Control>();
		/// <summary>ページごとの設定の反映</summary>
		private List<Action> updates = new List<Action>();

		private void InitializeComponent() {
			this.lboxPages = new System.Windows.Forms.ListBox();
			this.panelPage = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lboxPages
			// 
			this.lboxPages.FormattingEnabled = true;
			this.lboxPages.IntegralHeight = false;
			this.lboxPages.ItemHeight = 12;
			this.lboxPages.Location = new System.Drawing.Point(12, 12);
			this.lboxPages.Name = "lboxPages";
			this.lboxPages.Size = new System.Drawing.Size(130, 420);
			this.lboxPages.TabIndex = 0;
			this.lboxPages.SelectedIndexChanged += new System.EventHandler(this.lboxPages_SelectedIndexChanged);
			// 
			// panelPage
			// 
			this.panelPage.Location = new System.Drawing.Point(148, 12);
			this.panelPage.Name = "panelPage";
			this.panelPage.Size = new System.Drawing.Size(460, 420);
			this.panelPage.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(452, 440);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(533, 440);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取り消し";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(620, 472);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panelPage);
			this.Controls.Add(this.lboxPages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 設定にあるものだけページを作る：読み込み設定、デフォルトと各カテゴリのタブ、検索タブ
		/// </summary>
		public frmSettings(SettingData cfg) {
			InitializeComponent();

			this.cfg = cfg;
			ucReadSettings read = new ucReadSettings(cfg);
			AddPage("読み込み設定", read, read.UpdateSettings);
			ucCategoryTabSettings defaultTab = new ucCategoryTabSettings(cfg, "デフォルト");
			AddPage("デフォルト", defaultTab, defaultTab.UpdateSettings);
			foreach (string name in cfg.TabPageSettings.GetCategoryTabNameList())
			{
				ucCategoryTabSettings category = new ucCategoryTabSettings(cfg, name);
				AddPage(name, category, category.UpdateSettings);
			}
			if (cfg.TabPageSettings["検索"] != null)
			{
				ucSearchTabSettings search = new ucSearchTabSettings(cfg, "検索");
				AddPage("検索", search, search.UpdateSettings);
			}
			// Setting index 0 raises SelectedIndexChanged, so the first page is in the panel as
			// soon as the form is shown.
			lboxPages.SelectedIndex = 0;
		}

		private void AddPage(string Name, Control Page, Action Update)
		{
			lboxPages.Items.Add(Name);
			pages.Add(Page);
			updates.Add(Update);
		}

		private void lboxPages_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lboxPages.SelectedIndex < 0) return;
			panelPage.Controls.Clear();
			// The panel holds one page at a time. Pages taken out by Clear are not disposed, which
			// keeps their entered values until OK.
			panelPage.Controls.Add(pages[lboxPages.SelectedIndex]);
		}

		/// <summary>
		/// すべてのページの設定を反映して保存する
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			foreach (Action update in updates) update();
			cfg.Save();
			this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Pages not in panelPage at this point are no longer children of the form, so
				// base.Dispose would not reach them.
				foreach (Control page in pages) page.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
