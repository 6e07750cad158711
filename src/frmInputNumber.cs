/*
 * Number dialog: the constructor sets the caption and start value, and the caller reads Number
 * after OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager
{
	/// <summary>
	/// 番号を入力するダイアログ
	/// </summary>
	public class frmInputNumber : Form
	{
		private NumericUpDown nudNumber;
		private Button button1;

		/// <summary>入力した番号</summary>
		public decimal Number
		{
			get { return nudNumber.Value; }
		}

		private void InitializeComponent() {
			this.nudNumber = new System.Windows.Forms.NumericUpDown();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// nudNumber
			// 
			this.nudNumber.Location = new System.Drawing.Point(14, 12);
			this.nudNumber.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.nudNumber.Name = "nudNumber";
			this.nudNumber.Size = new System.Drawing.Size(170, 19);
			this.nudNumber.TabIndex = 0;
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
			// frmInputNumber
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 45);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.nudNumber);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputNumber";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
			this.ResumeLayout(false);
		}

		public frmInputNumber(string Caption, decimal Start) {
			InitializeComponent();

			this.Text = Caption;
			// Start must be between 0 and 999999999, or the Value setter throws.
			this.nudNumber.Value = Start;
		}
	}
}
