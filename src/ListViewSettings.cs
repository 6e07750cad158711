/*
 * Holds list-view settings as lvData entries found by name or position, and lookup, Set and Remove
 * all act on the first match. Add appends without checking names, so only Set keeps one entry per
 * name.
 */
using System;
using System.Collections;
using System.Drawing;

namespace D_Manager
{
    public class ListViewSettings
    {
        private System.Collections.ArrayList lvList = new ArrayList();

        public int Count
        {
            get { return this.lvList.Count; }
        }

        public ListViewSettings()
        {
        }

        public lvData this[string Name]
        {
            get
            {
                // Returns the first entry whose Name equals the argument, or null. Each entry
                // scanned needs a non-null Name, because Equals is called on it.
                foreach(lvData lvData in lvList)
                {
                    if (lvData.Name.Equals(Name))
                    {
                        return lvData;
                    }
                }
                return null;
            }
        }
        public lvData this[int Index]
        {
            get
            {
                //要素番号指定
                //要素番号が登録数を超えた場合はnull
                if (Index < this.lvList.Count)
                {
                    return (lvData)lvList[Index];
                }
                return null;
            }
        }

        /// <summary>
        /// リストビュー情報をリストに追加する
        /// </summary>
        /// <param name="lvData">リストビュー情報</param>
        public void Add(lvData lvData)
        {
            lvList.Add(lvData);
        }
        /// <summary>
        /// リストビュー情報をリストに追加する
        /// </summary>
        /// <param name="Name">リストビュー名</param>
        public void Add(string Name, string OrderName, Boolean OrderSort, Font Font, Color FontColor)
        {
            // Font may be null, as tpData passes, and lvData seeds the entry's columns from Name.
            lvList.Add(new lvData(Name, OrderName, OrderSort, Font, FontColor));
        }
        /// <summary>
        /// リストビュー情報をリストに追加する
        /// </summary>
        /// <param name="Name">リストビュー名</param>
        public void Add(string Name)
        {
            lvList.Add(new lvData(Name));
        }
        /// <summary>
        /// リストビュー情報をリストの重複要素を上書きする
        /// 重複要素がない場合は末尾に追加する
        /// </summary>
        /// <param name="lvData">リストビュー情報</param>
        public void Set(lvData lvData)
        {
            // Replaces the first same-named entry at its position, and otherwise appends. It uses
            // ==, so a null Name matches only a null Name.
            string SearchName = lvData.Name;
            for (int i = 0; i < lvList.Count; i++)
            {
                lvData Data = (lvData)lvList[i];
                if (SearchName == Data.Name)
                {
                    lvList[i] = lvData;
                    return;
                }
            }
            this.Add(lvData);
        }
        /// <summary>
        /// 格納リストから指定した名前の要素を削除する
        /// </summary>
        /// <param name="Name">削除する名前</param>
        public bool Remove(string Name)
        {
            try
            {
                int i = 0;
                foreach (lvData lvData in lvList)
                {
                    if (lvData.Name.Equals(Name))
                    {
                        // Removing during the foreach works only because the method returns before
                        // the enumerator advances again; continuing the loop would throw
                        // InvalidOperationException.
                        lvList.RemoveAt(i);
                        return true;
                    }
                    i++;
                }
                return false;
            }
            catch
            {
                // Any exception, such as one from a stored null Name, turns into false, the same
                // result as not found.
                return false;
            }
        }
    }
}
