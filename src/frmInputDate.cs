/*
 * Date and time dialog. The caller sets the caption, shows it modally, and after the OK button
 * closes it reads DateTime, which formats the picker's Value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager
{
	/// <summary>
	/// 日時を入力するダイアログ
	/// </summary>
	public class frmInputDate : Form
	{
		private DateTimePicker dtpDate;
		private Button button1;

		/// <summary>選んだ日時（"yyyy/MM/dd HH:mm:ss"）。閉じた後でも読めるよう Value から作る</summary>
		public string DateTime
		{
			get { return dtpDate.Value.ToString(dtpDate.CustomFormat); }
		}

		private void InitializeComponent() {
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dtpDate
			// 
			this.dtpDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point(14, 12);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(170, 19);
			this.dtpDate.TabIndex = 0;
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
			// frmInputDate
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 45);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.dtpDate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputDate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		public frmInputDate(string Caption) {
			InitializeComponent();

			this.Text = Caption;
		}
	}
}
