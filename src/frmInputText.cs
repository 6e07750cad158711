/*
 * Asks for one line of text: Caption becomes the window title and label, and InputText fills the
 * box on Load and holds the accepted text afterwards. The text is accepted and the dialog closes
 * with OK only when cfg.CheckProhibitCharacter returns true; otherwise every entry of
 * cfg.ProhibitCharacter is listed in an error message and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager
{
	public class frmInputText : Form
	{
		// 必要なデザイナ変数です。
		private System.ComponentModel.IContainer components;
		private TextBox textBox1;
		private void InitializeComponent() {
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(14, 24);
			this.textBox1.MaxLength = 127;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(170, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 12);
			this.label1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(190, 24);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(44, 19);
			this.button1.TabIndex = 1;
			this.button1.Text = "決定";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// frmInputText
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 59);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputText";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmInputText_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		protected override void Dispose(bool disposing){
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region 独自変数宣言
		public string InputText = "";
		public string Caption = "";
		
		public frmInputText(SettingData cfg) {
			InitializeComponent();
			
			this.cfg = cfg;
		}
		public frmInputText(SettingData cfg, string Caption):base(){
			InitializeComponent();
			
			this.cfg = cfg;
			this.Caption = Caption;
		}
		public frmInputText(SettingData cfg, string Caption, string InputText):base(){
			InitializeComponent();
			
			this.cfg = cfg;
			this.Caption = Caption;
			this.InputText = InputText;
		}
		#endregion
		
		private void textBox1_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the box acts like the 決定 button.
			if (e.KeyCode == Keys.Return) {
				button1_Click(sender, e);
			}
		}
		
		private Label label1;
		private Button button1;
		private SettingData cfg;
		
		private void button1_Click(object sender, EventArgs e)
		{
			if (cfg.CheckProhibitCharacter(textBox1.Text)) {
				this.InputText = textBox1.Text;
				DialogResult = DialogResult.OK;
				Close();
				return;
			} else {
				string s = "";
				for (int i  = 0; i < cfg.ProhibitCharacter.GetLength(0); i++)
					s += cfg.ProhibitCharacter[i] + " ";
				
				MessageBox.Show(s+"の入力はできません。","入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		void frmInputText_Load(object sender, EventArgs e)
		{
			this.Text = Caption;
			label1.Text = this.Caption;
			textBox1.Text = InputText;
		}
	}
}
