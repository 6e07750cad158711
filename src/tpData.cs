/*
 * Holds everything about one tab: its name, its Type string, two flags, and its own
 * split-container, tree-view, list-view and search-word settings collections, each created along
 * with the object. The constructors that take a name also seed defaults. These are one splitter
 * entry named after the tab with distance 120, tree-view entries "ディスク" and "検索", and list-view
 * entries "ディスク", "ファイル" and "検索", all with a null font and Color.Empty.
 */
using System;
using System.Drawing;

namespace D_Manager
{
    public class tpData
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string type;
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// No constructor sets this, so it starts false.
        /// </summary>
        private bool enabled;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        /// <summary>
        /// Starts true; only the three-argument constructor changes it.
        /// </summary>
        private bool putDiscListWhenCategoryTabClick = true;
        public bool PutDiscListWhenCategoryTabClick
        {
            get { return putDiscListWhenCategoryTabClick; }
            set { putDiscListWhenCategoryTabClick = value; }
        }
        private SplitContainerSettings scSettings = new SplitContainerSettings();
        public SplitContainerSettings SplitContainerSettings
        {
            get { return scSettings;}
            set { scSettings = value;}
        }

        private TreeViewSettings tvSettings = new TreeViewSettings();
        public TreeViewSettings TreeViewSettings
        {
            get { return tvSettings; }
            set { tvSettings = value; }
        }

        private ListViewSettings lvSettings = new ListViewSettings();
        public ListViewSettings ListViewSettings
        {
            get { return lvSettings; }
            set { lvSettings = value; }
        }

        private SearchWordSettings swSettings = new SearchWordSettings();
        public SearchWordSettings SearchWordSettings
        {
            get { return swSettings; }
            set { swSettings = value; }
        }

        /// <summary>
        /// Leaves all four settings collections empty, with no default entries.
        /// </summary>
        public tpData()
        {

        }
        public tpData(string Name)
        {
            // Type stays null with this constructor, so TabPageSettings counts this tab as neither
            // a category nor a search tab.
            this.Name = Name;

            scSettings.Add(Name);

            tvSettings.Add("ディスク", "ディスク名", true, null, Color.Empty);
            tvSettings.Add("検索", "カテゴリ", true, null, Color.Empty);

            // Each list-view entry gets its mode's default columns, because lvData passes the name
            // to ColumnList.
            lvSettings.Add("ディスク", "ディスク名", true, null, Color.Empty);
            lvSettings.Add("ファイル", "ファイル名", true, null, Color.Empty);
            lvSettings.Add("検索", "ファイル名", true, null, Color.Empty);
        }
        public tpData(string Name, string Type)
        {
            this.Name = Name;
            this.Type = Type;

            scSettings.Add(Name);

            tvSettings.Add("ディスク", "ディスク名", true, null, Color.Empty);
            tvSettings.Add("検索", "カテゴリ", true, null, Color.Empty);

            lvSettings.Add("ディスク", "ディスク名", true, null, Color.Empty);
            lvSettings.Add("ファイル", "ファイル名", true, null, Color.Empty);
            lvSettings.Add("検索", "ファイル名", true, null, Color.Empty);
        }
        public tpData(string Name, string Type, Boolean PutDiscListWhenCategoryTabClick)
        {
            this.Name = Name;
            this.Type = Type;
            this.putDiscListWhenCategoryTabClick = PutDiscListWhenCategoryTabClick;

            scSettings.Add(Name);

            tvSettings.Add("ディスク", "ディスク名", true, null, Color.Empty);
            tvSettings.Add("検索", "カテゴリ", true, null, Color.Empty);

            lvSettings.Add("ディスク", "ディスク名", true, null, Color.Empty);
            lvSettings.Add("ファイル", "ファイル名", true, null, Color.Empty);
            lvSettings.Add("検索", "ファイル名", true, null, Color.Empty);
        }
    }
}
