/*
 * Stores splitter distances per name. scData pairs a name with a distance, and
 * SplitContainerSettings keeps scData entries in a list searched by exact name, where the first
 * match wins. Unlike the other settings lists, Set updates the distance of an existing entry in
 * place instead of replacing the object. Distances set through the property are positive or -1,
 * and lookups also return -1 for a missing name.
 */
using System;
using System.Collections;

namespace D_Manager
{
    /// <summary>
    /// スプリットコンテナーの設定データを格納するクラス
    /// </summary>
    public class scData
    {
        /// <summary>
        /// Starting distance used by the first two constructors.
        /// </summary>
        private int defaultSplitterDistance = 120;
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private int splitterDistance;
        public int SplitterDistance
        {
            get { return splitterDistance; }
            // Any value of 0 or below is stored as -1: 0 and -5 both become -1, while 200 stays
            // 200.
            set
            {
                if (value > 0) splitterDistance = value;
                else splitterDistance = -1;
            }
        }


        public scData()
        {
            this.name = null;
            this.splitterDistance = defaultSplitterDistance;
        }
        public scData(String CategoryName)
        {
            this.name = CategoryName;
            this.splitterDistance = defaultSplitterDistance;
        }
        /// <summary>
        /// The field is assigned directly, so the setter's positive-or-minus-one rule is not
        /// applied; new scData("x", 0) keeps 0.
        /// </summary>
        public scData(String CategoryName, int SplitterDistance)
        {
            this.name = CategoryName;
            this.splitterDistance = SplitterDistance;
        }
    }
    public class SplitContainerSettings
    {
        private System.Collections.ArrayList scList;
        public int Count
        {
            get { return this.scList.Count; }
        }
        ///<summary>
        ///スプリットコンテナー設定リスト
        ///</summary>
        public SplitContainerSettings()
        {
            scList = new System.Collections.ArrayList();
        }
        /// <summary>
        /// 格納リスト要素(SplitContainerSettings)の取得
        /// </summary>
        public scData this[String Name]
        {
            get
            {
                foreach (scData data in scList)
                {
                    // Equals is called on each stored Name, so entries need a non-null Name. The
                    // first match is returned, and null otherwise.
                    if (data.Name.Equals(Name))
                    {
                        return data;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// 格納リスト要素(SplitContainerSettings)の取得
        /// </summary>
        public scData this[int Index]
        {
            get
            {
                //要素番号指定
                //要素番号が登録数を超えた場合はnull
                if (Index < this.scList.Count)
                {
                    return (scData)scList[Index];
                }
                return null;
            }
        }
        /// <summary>
        /// スプリットコンテナー設定情報をリストに追加する
        /// </summary>
        /// <param name="scData">スプリットコンテナー設定データ</param>
        public void Add(scData scData)
        {
            scList.Add(scData);
        }
        /// <summary>
        /// スプリットコンテナー設定情報をリストに追加する
        /// </summary>
        /// <param name="Name">カテゴリ名</param>
        public void Add(string Name)
        {
            scList.Add(new scData(Name));
        }
        /// <summary>
        /// スプリットコンテナー設定情報をリストに追加する
        /// </summary>
        /// <param name="Name">カテゴリ名</param>
        /// <param name="SplitterDistance">分割幅</param>
        public void Add(string Name, int SplitterDistance)
        {
            scList.Add(new scData(Name, SplitterDistance));
        }
        /// <summary>
        /// スプリットコンテナー設定情報をリストの重複要素を上書きする
        /// 重複要素がない場合は末尾に追加する
        /// </summary>
        /// <param name="scData">スプリットコンテナー設定情報</param>
        public void Set(scData scData)
        {
            string SearchTag = scData.Name;
            for (int i = 0; i < scList.Count; i++)
            {
                scData Data = (scData)scList[i];
                if (SearchTag == Data.Name)
                {
                    // Only the distance is copied, through the setter, into the existing object.
                    // The passed scData is not stored, and any holder of the old object sees the
                    // change.
                    Data.SplitterDistance = scData.SplitterDistance;
                    return;
                }
            }
            // No entry has this name yet, so the passed object itself is appended.
            this.Add(scData);
        }
        /// <summary>
        /// 格納リストから指定した名前の要素を削除する
        /// </summary>
        /// <param name="Name">削除する名前</param>
        public bool RemoveAt(string Name)
        {
            try
            {
                int i = 0;
                foreach (scData scData in scList)
                {
                    if (scData.Name.Equals(Name))
                    {
                        // Returning right after RemoveAt keeps the foreach from advancing over the
                        // changed list, which would throw.
                        scList.RemoveAt(i);
                        return true;
                    }
                    i++;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 分割幅を取得する
        /// </summary>
        /// <param name="Name">カテゴリ名</param>
        public int GetSplitterDistance(string Name)
        {
            try
            {
                foreach (scData scData in scList)
                {
                    // The setter also stores -1 for non-positive distances, so -1 alone does not
                    // tell a missing name from such a distance. Any exception also yields -1.
                    if (scData.Name.Equals(Name)) return scData.SplitterDistance;
                }
                return -1;
            }
            catch { return -1; }
        }
        /// <returns>-1以外 : 見つかった位置, -1 : 指定した名前がなかった</returns>
        public int IndexOf(String Name)
        {
            // Returns the first position whose Name equals the argument.
            for (int i = 0; i < scList.Count; i++)
            {
                scData Data = (scData)scList[i];
                if (Data.Name.Equals(Name)) return i;
            }
            return -1;
        }
    }
}
