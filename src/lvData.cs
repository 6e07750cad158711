/*
 * Holds display settings for one list view: its name, sort column and flag, font and colour, grid
 * lines, tooltip, alternating row colours, and a ColumnList. The Name also acts as a mode key. The
 * two constructors that take a name pass it to ColumnList, so "ディスク", "ファイル" and "検索" start with
 * that mode's default columns and any other name starts with none. Colours start as Color.Empty.
 */
using System;
using System.Drawing;

namespace D_Manager
{
    #region lvData：リストビューの設定データを格納するクラス
    /// <summary>
    /// リストビューの設定データを格納するクラス
    /// </summary>
    public class lvData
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
        private bool gridLines;
        public bool GridLines
        {
            get { return gridLines; }
            set { gridLines = value; }
        }
        private bool putToolTipOfFileInfo;
        public bool PutToolTipOfFileInfo
        {
            get { return putToolTipOfFileInfo; }
            set { putToolTipOfFileInfo = value; }
        }
        private bool changeRowColor;
        public bool ChangeRowColor
        {
            get { return changeRowColor; }
            set { changeRowColor = value; }
        }
        private Color oddRowColor;
        public Color OddRowColor
        {
            get { return oddRowColor; }
            set { oddRowColor = value; }
        }
        private Color evenRowColor;
        public Color EvenRowColor
        {
            get { return evenRowColor; }
            set { evenRowColor = value; }
        }
        private ColumnList columnList;
        public ColumnList ColumnList
        {
            get { return columnList; }
            set { columnList = value; }
        }
        public lvData()
        {
            Name = null;
            OrderName = null;
            OrderSort = true;
            // Each instance creates its own Font, and this constructor gets an empty ColumnList
            // instead of mode defaults.
            this.font = new System.Drawing.Font("ＭＳ ゴシック", 9.0F, System.Drawing.FontStyle.Regular);
            FontColor = Color.Empty;
            this.gridLines = false;
            this.putToolTipOfFileInfo = true;
            this.changeRowColor = false;
            this.oddRowColor = Color.Empty;
            this.evenRowColor = Color.Empty;
            this.ColumnList = new ColumnList();
        }
        // フォント情報付きコンストラクタ
        public lvData(string Name, string OrderName, Boolean OrderSort, Font Font, Color FontColor)
        {
            this.Name = Name;
            this.OrderName = OrderName;
            this.OrderSort = OrderSort;
            // Font is stored as passed and may be null, as tpData passes. OrderName is taken as
            // given rather than chosen from Name.
            this.font = Font;
            this.FontColor = FontColor;
            this.gridLines = false;
            this.putToolTipOfFileInfo = true;
            this.changeRowColor = false;
            this.oddRowColor = Color.Empty;
            this.evenRowColor = Color.Empty;
            // Columns are seeded only for the three mode names; for example, Name "検索" gives eight
            // columns of width 80.
            this.ColumnList = new ColumnList(Name);
        }
        // 設定データ取得済みコンストラクタ
        public lvData(string Name)
        {
            this.name = Name;
            // The sort column is chosen below from Name, and other names leave orderName null.
            this.orderSort = true;
            this.font = new System.Drawing.Font("ＭＳ ゴシック", 9.0F, System.Drawing.FontStyle.Regular);
            this.fontColor = Color.Empty;
            this.gridLines = false;
            this.putToolTipOfFileInfo = true;
            this.changeRowColor = false;
            this.oddRowColor = Color.Empty;
            this.evenRowColor = Color.Empty;
            this.ColumnList = new ColumnList(Name);
            // "ディスク" sorts by ディスク名, while "ファイル" and "検索" sort by ファイル名, all with orderSort true.
            switch (Name)
            {
                case "ディスク":
                    {
                        orderName = "ディスク名";
                        orderSort = true;
                    }
                    break;
                case "ファイル":
                    {
                        orderName = "ファイル名";
                        orderSort = true;
                    }
                    break;
                case "検索":
                    {
                        orderName = "ファイル名";
                        orderSort = true;
                    }
                    break;
            }
        }
    }
    #endregion
}
