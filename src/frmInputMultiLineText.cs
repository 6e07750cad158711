/*
 * Multi-line text dialog. OK accepts the text only when CheckProhibitCharacter passes; otherwise
 * it lists the prohibited characters and stays open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager
{
	/// <summary>
	/// 複数行の文字列を入力するダイアログ（Enterキーは改行）
	/// </summary>
	public class frmInputMultiLineText : Form
	{
		private TextBox textBox1;
		private Button button1;
		private SettingData cfg;
		public string InputText = "";

		private void InitializeComponent() {
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.AcceptsReturn = true;
			this.textBox1.Location = new System.Drawing.Point(12, 12);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(272, 98);
			this.textBox1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(240, 116);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(44, 19);
			this.button1.TabIndex = 1;
			this.button1.Text = "決定";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// frmInputMultiLineText
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(296, 145);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputMultiLineText";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public frmInputMultiLineText(SettingData cfg, string Caption) {
			InitializeComponent();

			this.cfg = cfg;
			this.Text = Caption;
		}

		/// <summary>
		/// 使用禁止文字がなければ OK で閉じる
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (cfg.CheckProhibitCharacter(textBox1.Text)) {
				this.InputText = textBox1.Text;
				// InputText is set before DialogResult, so the text is ready when ShowDialog
				// returns to the caller.
				DialogResult = DialogResult.OK;
				return;
			}
			string s = "";
			for (int i = 0; i < cfg.ProhibitCharacter.GetLength(0); i++)
				s += cfg.ProhibitCharacter[i] + " ";
			MessageBox.Show(s + "の入力はできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
