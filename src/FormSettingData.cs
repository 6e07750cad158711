/*
 * Holds named sets of window layout settings and a list that stores them in insertion order.
 * FormSettingData groups split-container, tree-view, list-view and search-word settings under one
 * setting name; its named constructor fills default entries, while the parameterless one leaves
 * the collections empty and the name null. FormSettingList keeps these objects in an ArrayList and
 * finds them by position or by exact name match. Add does not check for an existing name, so
 * duplicates can be stored, and every lookup by name finds the first match. Set replaces an entry
 * by name or appends, and Remove relies on IndexOf.
 */
#region using

using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace D_Manager
{
    /// <summary>
    /// Form設定用
    /// </summary>
    public class FormSettingData
    {
        /// <summary>SplitContainer</summary>
        private SplitContainerSettings splitContainerList = new SplitContainerSettings();
        /// <summary>ツリービュー</summary>
        private TreeViewSettings treeViewList = new TreeViewSettings();
        /// <summary>リストビュー</summary>
        private ListViewSettings listViewList = new ListViewSettings();
        /// <summary>設定名</summary>
        private string settingName;
        /// <summary>検索文字リスト</summary>
        private SearchWordSettings searchWordList = new SearchWordSettings();

        /// <summary> SplitContainerへのアクセス用 </summary>
        public SplitContainerSettings SplitContainerList
        {
            get { return splitContainerList; }
            set { splitContainerList = value; }
        }

        /// <summary> TreeViewへのアクセス用 </summary>
        public TreeViewSettings TreeViewList
        {
            get { return treeViewList; }
            set { treeViewList = value; }
        }

        /// <summary> ListViewへのアクセス用 </summary>
        public ListViewSettings ListViewList
        {
            get { return listViewList; }
            set { listViewList = value; }
        }

        /// <summary> 設定名をアクセス用 </summary>
        public string SettingName
        {
            get { return settingName; }
            set { settingName = value; }
        }

        /// <summary> 検索用ワードリスト(格納用) </summary>
        public SearchWordSettings SearchWordData
        {
            get { return searchWordList; }
            set { searchWordList = value; }
        }

        /// <summary>コンストラクタ</summary>
        public FormSettingData() { }

        /// <summary> リスト作成用</summary>
        /// <param name="SettingName">設定名</param>
        public FormSettingData(string SettingName)
        {
            // The default layout has one split-container entry, two tree-view entries and three
            // list-view entries, all built from literal keys.
            this.splitContainerList.Add(new scData(SettingName));

            this.treeViewList.Add(new tvData("ディスク", "ディスク名", true, null, Color.Empty));
            this.treeViewList.Add(new tvData("検索", "ディスク名", true, null, Color.Empty));

            this.listViewList.Add(new lvData("ディスク", "ディスク名", true, null, Color.Empty));
            this.listViewList.Add(new lvData("ファイル", "ファイル名", true, null, Color.Empty));
            this.listViewList.Add(new lvData("検索", "ディスク名", true, null, Color.Empty));

            // The column lists are attached only after the Add calls above, by looking up the same
            // keys, so each key here must match one used in a list-view Add call.
            this.listViewList["ディスク"].ColumnList = new ColumnList("ディスク");
            this.listViewList["ファイル"].ColumnList = new ColumnList("ファイル");
            this.listViewList["検索"].ColumnList = new ColumnList("検索");

            this.settingName = SettingName;
        }
    }

    /// <summary>FormSettingData用のListクラス</summary>
    public class FormSettingList
    {
        private ArrayList fsList = new ArrayList();

        /// <summary>リストの要素数</summary>
        public int Count
        {
            get { return fsList.Count; }
        }

        /// <summary>リストから設定名を指定して取得します</summary>
        public FormSettingData this[string SettingName]
        {
            get
            {
                // The scan calls Equals on each stored name, so every stored entry needs a
                // non-null name for this lookup; IndexOf uses == instead and accepts null.
                for (int i = 0; i < fsList.Count; i++)
                {
                    FormSettingData forSettingData = (FormSettingData)fsList[i];
                    if (forSettingData.SettingName.Equals(SettingName))
                    {
                        // Returns the first entry with that name, so a later duplicate added
                        // through Add is never reached here.
                        return forSettingData;
                    }
                }
                return null;
            }
        }

        /// <summary>リストからインデックス指定して取得します</summary>
        public FormSettingData this[int Index]
        {
            get
            {
                // An index at or past Count gives null; only this upper bound is checked, and a
                // negative index goes straight to the ArrayList, which throws.
                if (Index < fsList.Count)
                {
                    return ((FormSettingData)fsList[Index]);
                }
                return null;
            }
        }

        /// <summary>リストに格納用</summary>
        /// <param name="SettingName">設定名</param>
        public void Add(string SettingName)
        {
            try
            {
                // If building or adding fails, the error is only shown in a message box and the
                // list stays unchanged.
                fsList.Add(new FormSettingData(SettingName));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>リストに格納用</summary>
        /// <param name="fsData">格納する設定データ</param>
        public void Add(FormSettingData fsData)
        {
            try
            {
                // No null or duplicate-name check is made before storing.
                fsList.Add(fsData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Set(FormSettingData fsData)
        {
            string settingName = fsData.SettingName;

            // For example, on a list holding "A" then "B", setting an object named "A" replaces
            // index 0 in place and keeps the order; an object named "C" is appended at index 2.
            for (int i = 0; i < this.fsList.Count; i++)
            {
                FormSettingData element = (FormSettingData)this.fsList[i];
                if (settingName == element.SettingName)
                {
                    // Only the first entry with the same name is replaced; any later duplicates
                    // stay as they are.
                    this.fsList[i] = fsData;
                    return;
                }
            }

            // When no entry has that name, the given settings are appended.
            this.Add(fsData);
        }


        /// <summary>リストから削除</summary>
        /// <param name="SettingName">設定名</param>
        public void Remove(string SettingName)
        {
            try
            {
                // Only the first matching entry is removed; an unknown name leaves the list
                // unchanged.
                int index = this.IndexOf(SettingName);
                if (index != -1)
                {
                    fsList.RemoveAt(index);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>指定された設定名と一致する最初の要素のインデックスを返す</summary>
        /// <param name="SettingName">設定名</param>
        public int IndexOf(string SettingName)
        {
            // String == compares by value, so the first entry whose name equals SettingName is
            // returned, or -1 when none does or the list is empty.
            for (int i = 0; i < this.fsList.Count; i++)
            {
                if (((FormSettingData)this.fsList[i]).SettingName == SettingName)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
