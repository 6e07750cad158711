namespace D_Manager
{
	partial class frmDiscDataEdit
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblDiscName = new System.Windows.Forms.Label();
			this.tboxDiscName = new System.Windows.Forms.TextBox();
			this.lblTrackNumber = new System.Windows.Forms.Label();
			this.nudTrackNumber = new System.Windows.Forms.NumericUpDown();
			this.lblCategory = new System.Windows.Forms.Label();
			this.cboxCategory = new System.Windows.Forms.ComboBox();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.dtpCreateDate = new System.Windows.Forms.DateTimePicker();
			this.lblComment = new System.Windows.Forms.Label();
			this.tboxComment = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudTrackNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDiscName
			// 
			this.lblDiscName.AutoSize = true;
			this.lblDiscName.Location = new System.Drawing.Point(39, 15);
			this.lblDiscName.Name = "lblDiscName";
			this.lblDiscName.Size = new System.Drawing.Size(51, 12);
			this.lblDiscName.Text = "ディスク名";
			// 
			// tboxDiscName
			// 
			this.tboxDiscName.Location = new System.Drawing.Point(96, 12);
			this.tboxDiscName.MaxLength = 127;
			this.tboxDiscName.Name = "tboxDiscName";
			this.tboxDiscName.Size = new System.Drawing.Size(251, 19);
			this.tboxDiscName.TabIndex = 0;
			// 
			// lblTrackNumber
			// 
			this.lblTrackNumber.AutoSize = true;
			this.lblTrackNumber.Location = new System.Drawing.Point(25, 44);
			this.lblTrackNumber.Name = "lblTrackNumber";
			this.lblTrackNumber.Size = new System.Drawing.Size(65, 12);
			this.lblTrackNumber.Text = "トラック番号";
			// 
			// nudTrackNumber
			// 
			this.nudTrackNumber.Location = new System.Drawing.Point(96, 41);
			this.nudTrackNumber.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.nudTrackNumber.Name = "nudTrackNumber";
			this.nudTrackNumber.Size = new System.Drawing.Size(113, 19);
			this.nudTrackNumber.TabIndex = 1;
			// 
			// lblCategory
			// 
			this.lblCategory.AutoSize = true;
			this.lblCategory.Location = new System.Drawing.Point(47, 73);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(43, 12);
			this.lblCategory.Text = "カテゴリ";
			// 
			// cboxCategory
			// 
			this.cboxCategory.FormattingEnabled = true;
			this.cboxCategory.Location = new System.Drawing.Point(96, 70);
			this.cboxCategory.MaxLength = 127;
			this.cboxCategory.Name = "cboxCategory";
			this.cboxCategory.Size = new System.Drawing.Size(177, 20);
			this.cboxCategory.TabIndex = 2;
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.AutoSize = true;
			this.lblCreateDate.Location = new System.Drawing.Point(37, 102);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(53, 12);
			this.lblCreateDate.Text = "作成日時";
			// 
			// dtpCreateDate
			// 
			this.dtpCreateDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
			this.dtpCreateDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpCreateDate.Location = new System.Drawing.Point(96, 99);
			this.dtpCreateDate.Name = "dtpCreateDate";
			this.dtpCreateDate.Size = new System.Drawing.Size(146, 19);
			this.dtpCreateDate.TabIndex = 3;
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(52, 131);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(38, 12);
			this.lblComment.Text = "コメント";
			// 
			// tboxComment
			// 
			this.tboxComment.Location = new System.Drawing.Point(96, 128);
			this.tboxComment.Multiline = true;
			this.tboxComment.Name = "tboxComment";
			this.tboxComment.Size = new System.Drawing.Size(251, 98);
			this.tboxComment.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(191, 236);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(272, 236);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "取り消し";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmDiscDataEdit
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(362, 271);
			this.Controls.Add(this.lblDiscName);
			this.Controls.Add(this.tboxDiscName);
			this.Controls.Add(this.lblTrackNumber);
			this.Controls.Add(this.nudTrackNumber);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.cboxCategory);
			this.Controls.Add(this.lblCreateDate);
			this.Controls.Add(this.dtpCreateDate);
			this.Controls.Add(this.lblComment);
			this.Controls.Add(this.tboxComment);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDiscDataEdit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ディスクの編集";
			this.Load += new System.EventHandler(this.frmDiscDataEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudTrackNumber)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblDiscName;
		private System.Windows.Forms.TextBox tboxDiscName;
		private System.Windows.Forms.Label lblTrackNumber;
		private System.Windows.Forms.NumericUpDown nudTrackNumber;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.ComboBox cboxCategory;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.DateTimePicker dtpCreateDate;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.TextBox tboxComment;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
