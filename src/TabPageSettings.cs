/*
 * Keeps the ordered list of tabs as tpData entries, whose Type string marks a tab as a category
 * tab ("カテゴリ") or a search tab ("検索"). Tabs are found by name or position. The counts and name
 * lists per type are recomputed from the list on every call, so they match its current content. A
 * tab whose Type is null or any other string is counted in Count but in neither type count nor
 * name list.
 */
using System;
using System.Collections;

namespace D_Manager
{
    public class TabPageSettings
    {
        /// <summary>
        /// Scratch field that each read of CategoryCount overwrites; it keeps nothing between
        /// calls.
        /// </summary>
        private int cateCount = 0;
        /// <summary>
        /// カテゴリ情報を格納するリスト
        /// </summary>
        private System.Collections.ArrayList tpList = new System.Collections.ArrayList();
        public int CategoryCount
        {
            get
            {
                // Reset before counting so that repeated reads do not accumulate.
                cateCount = 0;
                foreach (tpData data in tpList){
                    if (data.Type == "カテゴリ") cateCount++;
                }
                return cateCount;
            }
        }
        private int searchCount = 0;
        public int SearchCount
        {
            get
            {
                searchCount = 0;
                foreach (tpData data in tpList)
                {
                    if (data.Type == "検索") searchCount++;
                }
                return searchCount;
            }
        }
        /// <summary>
        /// 格納リスト要素(tpData)の取得
        /// </summary>
        /// <param name="Name">取得したいタブの名前</param>
        public tpData this[string Name]
        {
            get
            {
                foreach (tpData data in tpList)
                {
                    // == compares string values and accepts null on either side, so a null Name
                    // here does not throw.
                    if (data.Name == Name)
                        return data;
                }
                return null;
            }
        }
        /// <summary>
        /// 格納リスト要素(tpData)の取得
        /// </summary>
        /// <param name="Index">要素番号</param>
        public tpData this[int Index]
        {
            get
            {
                //要素番号指定
                //要素番号が登録数を超えた場合はnull
                if (Index < this.tpList.Count)
                {
                    return (tpData)tpList[Index];
                }
                return null;
            }
        }
        /// <summary>
        /// カテゴリリスト要素の数
        /// </summary>
        public int Count
        {
            get
            {
                return this.tpList.Count;
            }
        }

        /// <summary>
        /// カテゴリ情報をリストに追加する
        /// </summary>
        /// <param name="TabName">カテゴリ名</param>
        public void Add(string TabName)
        {
            // The one-argument tpData constructor leaves Type null, so this tab appears in neither
            // CategoryCount nor SearchCount.
            tpList.Add(new tpData(TabName));
        }
        /// <summary>
        /// カテゴリ情報をリストに追加する
        /// </summary>
        /// <param name="TabName">カテゴリ名</param>
        /// <param name="Type">タブの種類</param>
        public void Add(string TabName,string Type)
        {
            tpList.Add(new tpData(TabName,Type));
        }
        /// <summary>
        /// カテゴリ情報をリストに追加する
        /// </summary>
        /// <param name="TabPageData">カテゴリ情報</param>
        public void Add(tpData TabPageData)
        {
            tpList.Add(TabPageData);
        }
        /// <summary>
        /// カテゴリ情報をリストに指定した位置に挿入する
        /// </summary>
        /// <param name="Index">挿入する位置</param>
        /// <param name="TabPageData">カテゴリ情報</param>
        public void Insert(int Index, tpData TabPageData)
        {
            tpList.Insert(Index, TabPageData);
        }
        /// <summary>
        /// カテゴリ情報をリストから削除する
        /// </summary>
        /// <param name="TabName">削除するカテゴリ名</param>
        public void RemoveAt(string TabName)
        {
            // Removes only the first tab with this name and stops at once; an unknown name does
            // nothing.
            for (int i = 0; i < tpList.Count; i++)
            {
                if (((tpData)tpList[i]).Name == TabName)
                {
                    tpList.RemoveAt(i);
                    break;
                }
            }
        }
        /// <summary>
        /// カテゴリ情報をリストから削除する
        /// </summary>
        /// <param name="Index">削除する位置</param>
        public void RemoveAt(int Index)
        {
            tpList.RemoveAt(Index);
        }
        /// <summary>
        /// カテゴリ情報を検索し、結果を返す
        /// </summary>
        /// <param name="TabName">検索する名前</param>
        /// <returns>-1以外 : 見つかった位置, -1 : 指定した名前がなかった</returns>
        public int IndexOf(string TabName)
        {
            int SearchIndex = 0;
            foreach (tpData TabPageData in tpList)
            {
                if (TabPageData.Name == TabName) return SearchIndex;
                SearchIndex++;
            }
            return -1;
        }
        public string[] GetCategoryTabNameList()
        {
            // The array is sized by CategoryCount, which uses the same Type test as the loop
            // below, so every slot is filled in list order. For example, tabs A, B, C with types
            // [カテゴリ, 検索, カテゴリ] give {A, C}. With no category tabs the result is an empty array.
            String[] outputList = new String[CategoryCount];
            int i = 0;
            foreach (tpData TabPageData in tpList)
            {
                if (TabPageData.Type == "カテゴリ")
                {
                    outputList[i] = TabPageData.Name;
                    i++;
                }
            }
            return outputList;
        }
        public string[] GetSearchTabNameList()
        {
            // Same pattern for search tabs, so the array length equals SearchCount.
            String[] outputList = new String[SearchCount];
            int i = 0;
            foreach (tpData TabPageData in tpList)
            {
                if (TabPageData.Type == "検索")
                {
                    outputList[i] = TabPageData.Name;
                    i++;
                }
            }
            return outputList;
        }
    }
}
