/*
 * Keeps an ordered list of tvData entries and finds them by Name with a linear scan. The Add
 * overloads always append, while Set replaces the first entry with a matching Name or appends.
 * Entries with the same Name can therefore exist after repeated Add calls, and then only the first
 * is returned by name.
 */
using System;
using System.Collections;
using System.Drawing;

namespace D_Manager
{
    /// <summary>
    /// Holds one tvData per tree view, looked up by its Name, such as ディスク or 検索.
    /// </summary>
    public class TreeViewSettings
    {
        private System.Collections.ArrayList tvList = new ArrayList();

        public int Count
        {
            get { return this.tvList.Count; }
        }

        public TreeViewSettings()
        {
        }

        public tvData this[string Name]
        {
            get
            {
                foreach (tvData tvData in tvList)
                {
                    // Returns the first entry whose Name is exactly equal, so case and spacing
                    // must match. Returns null when no entry matches.
                    if (tvData.Name == Name) return tvData;
                }
                return null;
            }
        }
        public tvData this[int Index]
        {
            get
            {
                //要素番号が登録数を超えた場合はnull
                if (Index < this.tvList.Count) return (tvData)tvList[Index];
                return null;
            }
        }

        /// <summary>
        /// ツリービュー情報をリストに追加する
        /// </summary>
        public void Add(tvData tvData)
        {
            tvList.Add(tvData);
        }
        public void Add(string Name, string OrderName, Boolean OrderSort, Font Font, Color FontColor)
        {
            tvList.Add(new tvData(Name, OrderName, OrderSort, Font, FontColor));
        }
        public void Add(string Name)
        {
            tvList.Add(new tvData(Name));
        }
        /// <summary>
        /// ツリービュー情報をリストの重複要素を上書きする
        /// 重複要素がない場合は末尾に追加する
        /// </summary>
        public void Set(tvData tvData)
        {
            for (int i = 0; i < tvList.Count; i++)
            {
                // Only the first matching entry is replaced, and the loop stops there.
                if (tvData.Name == ((tvData)tvList[i]).Name)
                {
                    tvList[i] = tvData;
                    return;
                }
            }
            // No entry with this Name exists, so the new entry is appended and the name indexer
            // finds it afterwards.
            this.Add(tvData);
        }
    }
}
