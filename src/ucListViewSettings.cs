/*
 * Builds a two-tab panel of search and category list display options, docks itself to fill its
 * container, and keeps the given settings object.
 */
using System.Windows.Forms;

namespace D_Manager
{
	public partial class ucListViewSettings : UserControl
	{
		private SettingData cfg;
		
		public ucListViewSettings(SettingData settings)
		{
			//
			// コンストラクタ
			//
			InitializeComponent();

			//
			// ctl の初期化
			//
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			
			//
			// settingData 変数格納
			//
			this.cfg = settings;
		}
		
		void Initialization()
		{
			
		}

		public void UpdateSettings()
		{
		
		}
	}
}
