namespace D_Manager
{
	partial class frmFileDataEdit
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
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.dtpCreateDate = new System.Windows.Forms.DateTimePicker();
			this.tboxComment = new System.Windows.Forms.TextBox();
			this.tboxFileName = new System.Windows.Forms.TextBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.lblTag = new System.Windows.Forms.Label();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.tboxFileTag = new System.Windows.Forms.TextBox();
			this.tboxFileSize = new System.Windows.Forms.TextBox();
			this.tboxQuality = new System.Windows.Forms.TextBox();
			this.lblQuality = new System.Windows.Forms.Label();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.ttHint = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lblFileType = new System.Windows.Forms.Label();
			this.tboxFileType = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(299, 349);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取り消し";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(218, 349);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// dtpCreateDate
			// 
			this.dtpCreateDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
			this.dtpCreateDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpCreateDate.Location = new System.Drawing.Point(96, 167);
			this.dtpCreateDate.Name = "dtpCreateDate";
			this.dtpCreateDate.Size = new System.Drawing.Size(146, 19);
			this.dtpCreateDate.TabIndex = 5;
			this.ttHint.SetToolTip(this.dtpCreateDate, "このファイルが作成された日時");
			this.dtpCreateDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpCreateDate_KeyDown);
			// 
			// tboxComment
			// 
			this.tboxComment.Location = new System.Drawing.Point(96, 197);
			this.tboxComment.Multiline = true;
			this.tboxComment.Name = "tboxComment";
			this.tboxComment.Size = new System.Drawing.Size(251, 98);
			this.tboxComment.TabIndex = 6;
			this.ttHint.SetToolTip(this.tboxComment, "このファイルに関するコメントを入力します");
			this.tboxComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxComment_KeyDown);
			// 
			// tboxFileName
			// 
			this.tboxFileName.Location = new System.Drawing.Point(96, 20);
			this.tboxFileName.Name = "tboxFileName";
			this.tboxFileName.Size = new System.Drawing.Size(251, 19);
			this.tboxFileName.TabIndex = 0;
			this.ttHint.SetToolTip(this.tboxFileName, "ファイルの名前を入力します");
			this.tboxFileName.TextChanged += new System.EventHandler(this.tboxFileName_TextChanged);
			this.tboxFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxFileName_KeyDown);
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(52, 240);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(38, 12);
			this.lblComment.TabIndex = 0;
			this.lblComment.Text = "コメント";
			// 
			// lblTag
			// 
			this.lblTag.AutoSize = true;
			this.lblTag.Location = new System.Drawing.Point(68, 112);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(22, 12);
			this.lblTag.TabIndex = 0;
			this.lblTag.Text = "タグ";
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.AutoSize = true;
			this.lblCreateDate.Location = new System.Drawing.Point(37, 170);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(53, 12);
			this.lblCreateDate.TabIndex = 0;
			this.lblCreateDate.Text = "作成日時";
			// 
			// lblSize
			// 
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(56, 82);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(34, 12);
			this.lblSize.TabIndex = 0;
			this.lblSize.Text = "サイズ";
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSize = true;
			this.lblFileName.Location = new System.Drawing.Point(39, 23);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(51, 12);
			this.lblFileName.TabIndex = 0;
			this.lblFileName.Text = "ファイル名";
			// 
			// tboxFileTag
			// 
			this.tboxFileTag.Location = new System.Drawing.Point(96, 109);
			this.tboxFileTag.Name = "tboxFileTag";
			this.tboxFileTag.Size = new System.Drawing.Size(251, 19);
			this.tboxFileTag.TabIndex = 3;
			this.ttHint.SetToolTip(this.tboxFileTag, "検索などが行いやすいようにタグを設定します\r\n複数登録する場合は、それぞれのタグ名を\r\n半角スペースで区切ってください\r\n\r\n例：映画 DVD アニメ");
			this.tboxFileTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxFileTag_KeyDown);
			// 
			// tboxFileSize
			// 
			this.tboxFileSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tboxFileSize.Location = new System.Drawing.Point(96, 79);
			this.tboxFileSize.MaxLength = 16;
			this.tboxFileSize.Name = "tboxFileSize";
			this.tboxFileSize.Size = new System.Drawing.Size(113, 19);
			this.tboxFileSize.TabIndex = 2;
			this.tboxFileSize.Text = "0";
			this.tboxFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttHint.SetToolTip(this.tboxFileSize, "ファイルの容量を入力します");
			this.tboxFileSize.TextChanged += new System.EventHandler(this.tboxFileSize_TextChanged);
			this.tboxFileSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxFileSize_KeyDown);
			this.tboxFileSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tboxFileSize_KeyPress);
			// 
			// tboxQuality
			// 
			this.tboxQuality.Location = new System.Drawing.Point(96, 138);
			this.tboxQuality.MaxLength = 127;
			this.tboxQuality.Name = "tboxQuality";
			this.tboxQuality.Size = new System.Drawing.Size(113, 19);
			this.tboxQuality.TabIndex = 4;
			this.ttHint.SetToolTip(this.tboxQuality, "ファイルに対する評価・品質を入力します");
			this.tboxQuality.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxQuality_KeyDown);
			// 
			// lblQuality
			// 
			this.lblQuality.AutoSize = true;
			this.lblQuality.Location = new System.Drawing.Point(45, 141);
			this.lblQuality.Name = "lblQuality";
			this.lblQuality.Size = new System.Drawing.Size(45, 12);
			this.lblQuality.TabIndex = 0;
			this.lblQuality.Text = "クオリティ";
			// 
			// lblFileSize
			// 
			this.lblFileSize.Location = new System.Drawing.Point(225, 82);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(100, 12);
			this.lblFileSize.TabIndex = 0;
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(2, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(372, 340);
			this.tabControl1.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.lblFileType);
			this.tabPage1.Controls.Add(this.tboxFileType);
			this.tabPage1.Controls.Add(this.tboxFileName);
			this.tabPage1.Controls.Add(this.lblFileSize);
			this.tabPage1.Controls.Add(this.lblFileName);
			this.tabPage1.Controls.Add(this.lblSize);
			this.tabPage1.Controls.Add(this.lblQuality);
			this.tabPage1.Controls.Add(this.lblCreateDate);
			this.tabPage1.Controls.Add(this.tboxQuality);
			this.tabPage1.Controls.Add(this.lblTag);
			this.tabPage1.Controls.Add(this.tboxFileSize);
			this.tabPage1.Controls.Add(this.lblComment);
			this.tabPage1.Controls.Add(this.tboxFileTag);
			this.tabPage1.Controls.Add(this.tboxComment);
			this.tabPage1.Controls.Add(this.dtpCreateDate);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(364, 315);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// lblFileType
			// 
			this.lblFileType.AutoSize = true;
			this.lblFileType.Location = new System.Drawing.Point(17, 52);
			this.lblFileType.Name = "lblFileType";
			this.lblFileType.Size = new System.Drawing.Size(73, 12);
			this.lblFileType.TabIndex = 7;
			this.lblFileType.Text = "ファイルの種類";
			// 
			// tboxFileType
			// 
			this.tboxFileType.Location = new System.Drawing.Point(96, 49);
			this.tboxFileType.MaxLength = 127;
			this.tboxFileType.Name = "tboxFileType";
			this.tboxFileType.Size = new System.Drawing.Size(100, 19);
			this.tboxFileType.TabIndex = 1;
			this.tboxFileType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxFileType_KeyDown);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(137, 349);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "適用";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// frmFileDataEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(376, 378);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFileDataEdit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ファイルの追加・編集";
			this.Load += new System.EventHandler(this.frmFileDataEdit_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.DateTimePicker dtpCreateDate;
		private System.Windows.Forms.TextBox tboxComment;
		private System.Windows.Forms.TextBox tboxFileName;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.TextBox tboxFileTag;
		private System.Windows.Forms.TextBox tboxFileSize;
		private System.Windows.Forms.TextBox tboxQuality;
		private System.Windows.Forms.Label lblQuality;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.ToolTip ttHint;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lblFileType;
		private System.Windows.Forms.TextBox tboxFileType;
	}
}
