/*
 * Holds one column's name and width, and the starting width depends on which constructor is used.
 */
namespace D_Manager
{
    #region colData：リストビューカラムの設定データを格納するクラス
    /// <summary>
    /// リストビューカラムの設定データを格納するクラス
    /// </summary>
    public class colData
    {
        /// <summary>
        /// Only the name-only constructor keeps this default of 160; the parameterless one sets 60.
        /// </summary>
        private int width = 160;
        private string columnName;
        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public colData()
        {
            this.columnName = null;
            this.width = 60;
        }
        public colData(string ColumnName, int Width)
        {
            this.columnName = ColumnName;
            this.width = Width;
        }
        public colData(string ColumnName)
        {
            this.columnName = ColumnName;
        }
    }
    #endregion
}
