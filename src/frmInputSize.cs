/*
 * Byte-count dialog: keystrokes are limited to ASCII digits and Backspace, and FileSize parses the
 * text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager
{
	/// <summary>
	/// ファイルサイズ（バイト数）を入力するダイアログ
	/// </summary>
	public class frmInputSize : Form
	{
		private TextBox tboxFileSize;
		private Button button1;

		/// <summary>入力したサイズ。空なら0</summary>
		public long FileSize
		{
			get
			{
				long size;
				// TryParse leaves size at 0 on failure. Empty text, and pasted non-digits that the
				// key filter never sees, therefore give 0.
				long.TryParse(tboxFileSize.Text, out size);
				return size;
			}
		}

		private void InitializeComponent() {
			this.tboxFileSize = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tboxFileSize
			// 
			this.tboxFileSize.Location = new System.Drawing.Point(14, 12);
			this.tboxFileSize.MaxLength = 16;
			this.tboxFileSize.Name = "tboxFileSize";
			this.tboxFileSize.Size = new System.Drawing.Size(170, 19);
			this.tboxFileSize.TabIndex = 0;
			this.tboxFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tboxFileSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tboxFileSize_KeyPress);
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(190, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(44, 19);
			this.button1.TabIndex = 1;
			this.button1.Text = "決定";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// frmInputSize
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 45);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.tboxFileSize);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputSize";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public frmInputSize(string Caption) {
			InitializeComponent();

			this.Text = Caption;
		}

		/// <summary>
		/// 数字(半角のみ)か制御文字(Backspace)以外の場合、入力をキャンセルする
		/// </summary>
		private void tboxFileSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < 48 || 57 < e.KeyChar) && e.KeyChar != 0x8)
			{
				e.Handled = true;
			}
		}
	}
}
