/*
 * Holds one tree view's setting values: a name, the column to order by, a sort-direction flag, a
 * font and a font color. The parameterless constructor sets the defaults. The one-string
 * constructor chains to it and then picks the ordering column for two known names.
 */
using System;
using System.Drawing;

namespace D_Manager
{
    #region tvData：ツリービューの設定データを格納するクラス
    /// <summary>
    /// ツリービューの設定データを格納するクラス
    /// </summary>
    public class tvData
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string orderName;
        public string OrderName
        {
            get { return orderName; }
            set { orderName = value; }
        }
        private bool orderSort;
        public bool OrderSort
        {
            get { return orderSort; }
            set { orderSort = value; }
        }
        private Font font;
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }
        private Color fontColor;
        public Color FontColor
        {
            get { return fontColor; }
            set { fontColor = value; }
        }
        public tvData()
        {
            this.orderSort = true;
            this.font = new System.Drawing.Font("ＭＳ ゴシック", 9.0F, System.Drawing.FontStyle.Regular);
            // Color.Empty leaves the color unset, and OrderSort starts true.
            this.fontColor = Color.Empty;
        }
        // フォント情報付きコンストラクタ
        public tvData(string Name, string OrderName, Boolean OrderSort, Font Font, Color FontColor)
        {
            this.name = Name;
            this.orderName = OrderName;
            this.orderSort = OrderSort;
            // The font is stored as given, so a null passes through; SortingAndLayoutAreKept
            // passes null here.
            this.font = Font;
            this.fontColor = FontColor;
        }
        // 設定データ取得済みコンストラクタ
        public tvData(string Name) : this()
        {
            this.name = Name;
            // Any name other than the two cases keeps orderName null, because the parameterless
            // constructor never sets it.
            switch (Name)
            {
                case "ディスク": orderName = "ディスク名"; break;
                case "検索": orderName = "カテゴリ"; break;
            }
        }
    }
    #endregion
}
