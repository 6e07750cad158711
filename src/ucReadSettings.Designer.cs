namespace D_Manager
{
    partial class ucReadSettings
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnDeleteReadFolderPath = new System.Windows.Forms.Button();
            this.btnAddReadFolderPath = new System.Windows.Forms.Button();
            this.btnReadFolder_Down = new System.Windows.Forms.Button();
            this.btnReadFolder_Up = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbReadFolderList = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudReadSubDirectory = new System.Windows.Forms.NumericUpDown();
            this.chkBoxReadSubDirectory = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tboxIgnoreFileExtension = new System.Windows.Forms.TextBox();
            this.chkBoxIgnoreFileExtension = new System.Windows.Forms.CheckBox();
            this.chkBoxIgnoreHiddenFile = new System.Windows.Forms.CheckBox();
            this.chkBoxIgnoreSystemFile = new System.Windows.Forms.CheckBox();
            this.chkBoxIgnoreFolder = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tboxDefaultDiscName_Custom = new System.Windows.Forms.TextBox();
            this.radioDefaultDiscName_Custom = new System.Windows.Forms.RadioButton();
            this.radioDefaultDiscName_VolumeName = new System.Windows.Forms.RadioButton();
            this.radioDefaultDiscName_CategoryAndTrackNumber = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadSubDirectory)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(450, 350);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(442, 325);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "読み込み設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnDeleteReadFolderPath);
            this.groupBox4.Controls.Add(this.btnAddReadFolderPath);
            this.groupBox4.Controls.Add(this.btnReadFolder_Down);
            this.groupBox4.Controls.Add(this.btnReadFolder_Up);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.lbReadFolderList);
            this.groupBox4.Location = new System.Drawing.Point(241, 87);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(194, 184);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "登録されているパス";
            // 
            // btnDeleteReadFolderPath
            // 
            this.btnDeleteReadFolderPath.Location = new System.Drawing.Point(137, 133);
            this.btnDeleteReadFolderPath.Name = "btnDeleteReadFolderPath";
            this.btnDeleteReadFolderPath.Size = new System.Drawing.Size(43, 23);
            this.btnDeleteReadFolderPath.TabIndex = 5;
            this.btnDeleteReadFolderPath.Text = "削除";
            this.btnDeleteReadFolderPath.UseVisualStyleBackColor = true;
            this.btnDeleteReadFolderPath.Click += new System.EventHandler(this.btnDeleteReadFolderPath_Click);
            // 
            // btnAddReadFolderPath
            // 
            this.btnAddReadFolderPath.Location = new System.Drawing.Point(88, 133);
            this.btnAddReadFolderPath.Name = "btnAddReadFolderPath";
            this.btnAddReadFolderPath.Size = new System.Drawing.Size(43, 23);
            this.btnAddReadFolderPath.TabIndex = 4;
            this.btnAddReadFolderPath.Text = "追加...";
            this.btnAddReadFolderPath.UseVisualStyleBackColor = true;
            this.btnAddReadFolderPath.Click += new System.EventHandler(this.btnAddReadFolderPath_Click);
            // 
            // btnReadFolder_Down
            // 
            this.btnReadFolder_Down.Location = new System.Drawing.Point(34, 133);
            this.btnReadFolder_Down.Name = "btnReadFolder_Down";
            this.btnReadFolder_Down.Size = new System.Drawing.Size(20, 23);
            this.btnReadFolder_Down.TabIndex = 3;
            this.btnReadFolder_Down.Text = "↓";
            this.btnReadFolder_Down.UseVisualStyleBackColor = true;
            this.btnReadFolder_Down.Click += new System.EventHandler(this.btnReadFolder_Down_Click);
            // 
            // btnReadFolder_Up
            // 
            this.btnReadFolder_Up.Location = new System.Drawing.Point(8, 133);
            this.btnReadFolder_Up.Name = "btnReadFolder_Up";
            this.btnReadFolder_Up.Size = new System.Drawing.Size(20, 23);
            this.btnReadFolder_Up.TabIndex = 2;
            this.btnReadFolder_Up.Text = "↑";
            this.btnReadFolder_Up.UseVisualStyleBackColor = true;
            this.btnReadFolder_Up.Click += new System.EventHandler(this.btnReadFolder_Up_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ドラッグ＆ドロップでパスを追加できます";
            // 
            // lbReadFolderList
            // 
            this.lbReadFolderList.AllowDrop = true;
            this.lbReadFolderList.FormattingEnabled = true;
            this.lbReadFolderList.ItemHeight = 12;
            this.lbReadFolderList.Location = new System.Drawing.Point(6, 39);
            this.lbReadFolderList.Name = "lbReadFolderList";
            this.lbReadFolderList.Size = new System.Drawing.Size(182, 88);
            this.lbReadFolderList.TabIndex = 0;
            this.lbReadFolderList.DragOver += new System.Windows.Forms.DragEventHandler(this.lbReadFolderList_DragOver);
            this.lbReadFolderList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbReadFolderList_DragDrop);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nudReadSubDirectory);
            this.groupBox3.Controls.Add(this.chkBoxReadSubDirectory);
            this.groupBox3.Location = new System.Drawing.Point(241, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(172, 58);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "フォルダの読み込み";
            // 
            // nudReadSubDirectory
            // 
            this.nudReadSubDirectory.Enabled = false;
            this.nudReadSubDirectory.Location = new System.Drawing.Point(114, 26);
            this.nudReadSubDirectory.Name = "nudReadSubDirectory";
            this.nudReadSubDirectory.Size = new System.Drawing.Size(44, 19);
            this.nudReadSubDirectory.TabIndex = 1;
            // 
            // chkBoxReadSubDirectory
            // 
            this.chkBoxReadSubDirectory.AutoSize = true;
            this.chkBoxReadSubDirectory.Location = new System.Drawing.Point(15, 27);
            this.chkBoxReadSubDirectory.Name = "chkBoxReadSubDirectory";
            this.chkBoxReadSubDirectory.Size = new System.Drawing.Size(93, 16);
            this.chkBoxReadSubDirectory.TabIndex = 0;
            this.chkBoxReadSubDirectory.Text = "読み込む階層";
            this.chkBoxReadSubDirectory.UseVisualStyleBackColor = true;
            this.chkBoxReadSubDirectory.CheckedChanged += new System.EventHandler(this.chkBoxReadSubDirectory_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tboxIgnoreFileExtension);
            this.groupBox2.Controls.Add(this.chkBoxIgnoreFileExtension);
            this.groupBox2.Controls.Add(this.chkBoxIgnoreHiddenFile);
            this.groupBox2.Controls.Add(this.chkBoxIgnoreSystemFile);
            this.groupBox2.Controls.Add(this.chkBoxIgnoreFolder);
            this.groupBox2.Location = new System.Drawing.Point(16, 157);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(210, 147);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "無視するファイル";
            // 
            // tboxIgnoreFileExtension
            // 
            this.tboxIgnoreFileExtension.Enabled = false;
            this.tboxIgnoreFileExtension.Location = new System.Drawing.Point(33, 115);
            this.tboxIgnoreFileExtension.Name = "tboxIgnoreFileExtension";
            this.tboxIgnoreFileExtension.Size = new System.Drawing.Size(167, 19);
            this.tboxIgnoreFileExtension.TabIndex = 4;
            // 
            // chkBoxIgnoreFileExtension
            // 
            this.chkBoxIgnoreFileExtension.AutoSize = true;
            this.chkBoxIgnoreFileExtension.Location = new System.Drawing.Point(16, 93);
            this.chkBoxIgnoreFileExtension.Name = "chkBoxIgnoreFileExtension";
            this.chkBoxIgnoreFileExtension.Size = new System.Drawing.Size(103, 16);
            this.chkBoxIgnoreFileExtension.TabIndex = 3;
            this.chkBoxIgnoreFileExtension.Text = "無視する拡張子";
            this.chkBoxIgnoreFileExtension.UseVisualStyleBackColor = true;
            this.chkBoxIgnoreFileExtension.CheckedChanged += new System.EventHandler(this.chkBoxIgnoreFileExtension_CheckedChanged);
            // 
            // chkBoxIgnoreHiddenFile
            // 
            this.chkBoxIgnoreHiddenFile.AutoSize = true;
            this.chkBoxIgnoreHiddenFile.Location = new System.Drawing.Point(16, 71);
            this.chkBoxIgnoreHiddenFile.Name = "chkBoxIgnoreHiddenFile";
            this.chkBoxIgnoreHiddenFile.Size = new System.Drawing.Size(79, 16);
            this.chkBoxIgnoreHiddenFile.TabIndex = 2;
            this.chkBoxIgnoreHiddenFile.Text = "隠しファイル";
            this.chkBoxIgnoreHiddenFile.UseVisualStyleBackColor = true;
            // 
            // chkBoxIgnoreSystemFile
            // 
            this.chkBoxIgnoreSystemFile.AutoSize = true;
            this.chkBoxIgnoreSystemFile.Location = new System.Drawing.Point(16, 49);
            this.chkBoxIgnoreSystemFile.Name = "chkBoxIgnoreSystemFile";
            this.chkBoxIgnoreSystemFile.Size = new System.Drawing.Size(96, 16);
            this.chkBoxIgnoreSystemFile.TabIndex = 1;
            this.chkBoxIgnoreSystemFile.Text = "システムファイル";
            this.chkBoxIgnoreSystemFile.UseVisualStyleBackColor = true;
            // 
            // chkBoxIgnoreFolder
            // 
            this.chkBoxIgnoreFolder.AutoSize = true;
            this.chkBoxIgnoreFolder.Location = new System.Drawing.Point(16, 27);
            this.chkBoxIgnoreFolder.Name = "chkBoxIgnoreFolder";
            this.chkBoxIgnoreFolder.Size = new System.Drawing.Size(59, 16);
            this.chkBoxIgnoreFolder.TabIndex = 0;
            this.chkBoxIgnoreFolder.Text = "フォルダ";
            this.chkBoxIgnoreFolder.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tboxDefaultDiscName_Custom);
            this.groupBox1.Controls.Add(this.radioDefaultDiscName_Custom);
            this.groupBox1.Controls.Add(this.radioDefaultDiscName_VolumeName);
            this.groupBox1.Controls.Add(this.radioDefaultDiscName_CategoryAndTrackNumber);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "デフォルトのディスク名";
            // 
            // tboxDefaultDiscName_Custom
            // 
            this.tboxDefaultDiscName_Custom.Enabled = false;
            this.tboxDefaultDiscName_Custom.Location = new System.Drawing.Point(33, 93);
            this.tboxDefaultDiscName_Custom.Name = "tboxDefaultDiscName_Custom";
            this.tboxDefaultDiscName_Custom.Size = new System.Drawing.Size(167, 19);
            this.tboxDefaultDiscName_Custom.TabIndex = 3;
            this.tboxDefaultDiscName_Custom.Visible = false;
            // 
            // radioDefaultDiscName_Custom
            // 
            this.radioDefaultDiscName_Custom.AutoSize = true;
            this.radioDefaultDiscName_Custom.Location = new System.Drawing.Point(16, 71);
            this.radioDefaultDiscName_Custom.Name = "radioDefaultDiscName_Custom";
            this.radioDefaultDiscName_Custom.Size = new System.Drawing.Size(160, 16);
            this.radioDefaultDiscName_Custom.TabIndex = 2;
            this.radioDefaultDiscName_Custom.TabStop = true;
            this.radioDefaultDiscName_Custom.Text = "カスタム (カラム名は[]で囲む)";
            this.radioDefaultDiscName_Custom.UseVisualStyleBackColor = true;
            this.radioDefaultDiscName_Custom.Visible = false;
            this.radioDefaultDiscName_Custom.CheckedChanged += new System.EventHandler(this.radioDefaultDiscName_Custom_CheckedChanged);
            // 
            // radioDefaultDiscName_VolumeName
            // 
            this.radioDefaultDiscName_VolumeName.AutoSize = true;
            this.radioDefaultDiscName_VolumeName.Location = new System.Drawing.Point(16, 49);
            this.radioDefaultDiscName_VolumeName.Name = "radioDefaultDiscName_VolumeName";
            this.radioDefaultDiscName_VolumeName.Size = new System.Drawing.Size(80, 16);
            this.radioDefaultDiscName_VolumeName.TabIndex = 1;
            this.radioDefaultDiscName_VolumeName.TabStop = true;
            this.radioDefaultDiscName_VolumeName.Text = "ボリューム名";
            this.radioDefaultDiscName_VolumeName.UseVisualStyleBackColor = true;
            // 
            // radioDefaultDiscName_CategoryAndTrackNumber
            // 
            this.radioDefaultDiscName_CategoryAndTrackNumber.AutoSize = true;
            this.radioDefaultDiscName_CategoryAndTrackNumber.Location = new System.Drawing.Point(16, 27);
            this.radioDefaultDiscName_CategoryAndTrackNumber.Name = "radioDefaultDiscName_CategoryAndTrackNumber";
            this.radioDefaultDiscName_CategoryAndTrackNumber.Size = new System.Drawing.Size(126, 16);
            this.radioDefaultDiscName_CategoryAndTrackNumber.TabIndex = 0;
            this.radioDefaultDiscName_CategoryAndTrackNumber.TabStop = true;
            this.radioDefaultDiscName_CategoryAndTrackNumber.Text = "カテゴリ + トラック番号";
            this.radioDefaultDiscName_CategoryAndTrackNumber.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ucReadSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "ucReadSettings";
            this.Size = new System.Drawing.Size(450, 350);
            this.Load += new System.EventHandler(this.ucReadSettings_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadSubDirectory)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnReadFolder_Down;
        private System.Windows.Forms.Button btnReadFolder_Up;
        private System.Windows.Forms.Button btnDeleteReadFolderPath;
        private System.Windows.Forms.Button btnAddReadFolderPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.RadioButton radioDefaultDiscName_Custom;
        public System.Windows.Forms.RadioButton radioDefaultDiscName_VolumeName;
        public System.Windows.Forms.RadioButton radioDefaultDiscName_CategoryAndTrackNumber;
        public System.Windows.Forms.TextBox tboxDefaultDiscName_Custom;
        public System.Windows.Forms.TextBox tboxIgnoreFileExtension;
        public System.Windows.Forms.CheckBox chkBoxIgnoreFileExtension;
        public System.Windows.Forms.CheckBox chkBoxIgnoreHiddenFile;
        public System.Windows.Forms.CheckBox chkBoxIgnoreSystemFile;
        public System.Windows.Forms.CheckBox chkBoxIgnoreFolder;
        public System.Windows.Forms.NumericUpDown nudReadSubDirectory;
        public System.Windows.Forms.CheckBox chkBoxReadSubDirectory;
        public System.Windows.Forms.ListBox lbReadFolderList;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
