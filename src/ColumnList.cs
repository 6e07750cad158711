/*
 * Keeps an ordered list of colData column entries for one list view and can seed it with default
 * column names for the three modes "ディスク", "ファイル" and "検索", each at width 80. Entries are looked
 * up by position or by exact, case-sensitive name, and lookups, IndexOf and Set all act on the
 * first match. Only Set keeps names unique, since Add, AddRange and Insert append duplicates
 * freely. The per-mode count properties report the length of the default name arrays, not how many
 * entries are stored.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace D_Manager
{
    #region ColumnList：カラムの設定データを格納するクラス
    /// <summary>
    /// カラムの設定データを格納するクラス
    /// </summary>
    public class ColumnList
    {
        /// <summary>
        /// colData格納Listオブジェクト
        /// </summary>
        private System.Collections.ArrayList colList = new System.Collections.ArrayList();

        /// <summary>
        /// Width given to each column seeded by the mode constructor; Add(string) does not use it
        /// and leaves colData's own default of 160.
        /// </summary>
        private int defaultWidth = 80;
        /// <summary>
        /// ディスクモード初期カラム名の配列
        /// </summary>
        private String[] DiscColumns = { "ディスク名", "トラック番号", "カテゴリ", "作成日時", "コメント" };

        /// <summary>
        ///  ディスクモード(カテゴリ) 数を取得する
        /// </summary>
        public int DiscCount
        {
            get
            {
                if (DiscColumns == null) return 0;
                // This reads the default name array, so DiscCount is 5 whatever Count holds.
                return DiscColumns.GetLength(0);
            }
        }
        /// <summary>
        /// ファイルモード初期カラム名の配列
        /// </summary>
        private String[] FileColumns = { "ファイル名", "サイズ", "種類", "作成日時", 
                                      "タグ", "クオリティ", "コメント" };

        /// <summary>
        ///  ファイルモード(ファイル) 数を取得する
        /// </summary>
        public int FileCount
        {
            get
            {
                if (FileColumns == null) return 0;
                return FileColumns.GetLength(0);
            }
        }
        /// <summary>
        /// 検索モード初期カラム名の配列
        /// </summary>
        private String[] SearchColumns = { "ディスク名", "ファイル名", "サイズ", "種類", "作成日時", "タグ", 
                                        "クオリティ", "コメント" };

        /// <summary>
        ///  検索モード 数を取得する
        /// </summary>
        public int SearchCount
        {
            get
            {
                // Reports 8, the number of default search-mode names, the same value
                // GetCount("検索") returns.
                if (SearchColumns == null) return 0;
                return SearchColumns.GetLength(0);
            }
        }

        /// <summary>
        /// Leaves the list empty; entries come only from later Add, AddRange, Insert or Set calls.
        /// </summary>
        public ColumnList()
        {

        }
        public ColumnList(string Mode)
        {
            // Mode must match a key exactly, and any other string, including null, falls through
            // and leaves the list empty. For example, ColumnList("ファイル") holds seven entries of
            // width 80 in array order.
            switch (Mode)
            {
                case "ディスク" :
                    foreach (String s in DiscColumns)
                    {
                        Add(new colData(s , defaultWidth));
                    }
                    return;
                case "ファイル" :
                    foreach (String s in FileColumns)
                    {
                        Add(new colData(s, defaultWidth));
                    }
                    return;
                case "検索" :
                    foreach (String s in SearchColumns)
                    {
                        Add(new colData(s, defaultWidth));
                    }
                    return;
            }
        }
        /// <summary>
        /// 格納リスト要素(colData)の取得
        /// </summary>
        /// <param name="ColumnName">カラム名</param>
        public colData this[string ColumnName]
        {
            get
            {
                // Linear scan that returns the first entry whose name equals ColumnName ordinally,
                // or null. Each stored entry needs a non-null ColumnName, because Equals is called
                // on it.
                for (int i = 0; i < this.colList.Count; i++)
                {
                    colData colData = (colData)colList[i];
                    if (colData.ColumnName.Equals(ColumnName))
                    {
                        return colData;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// 格納リスト要素(colData)の取得
        /// </summary>
        /// <param name="Index">要素番号</param>
        public colData this[int Index]
        {
            get
            {
                //要素番号指定
                //要素番号が登録数を超えた場合はnull
                if (Index < this.colList.Count)
                {
                    // Only the upper bound is checked above, so a negative Index reaches
                    // ArrayList, which throws ArgumentOutOfRangeException.
                    return (colData)colList[Index];
                }
                return null;
            }
        }
        /// <summary>
        /// 格納リスト要素の数取得
        /// </summary>
        public int Count
        {
            get
            {
                return this.colList.Count;
            }
        }
        /// <summary>
        /// カラム情報をリストに追加する
        /// </summary>
        /// <param name="ColumnData">カラム情報</param>
        public void Add(colData ColumnData)
        {
            colList.Add(ColumnData);
        }
        /// <summary>
        /// カラム名情報をリストに追加する
        /// </summary>
        /// <param name="ColumnName">カラム情報</param>
        public void Add(string ColumnName)
        {
            colList.Add(new colData(ColumnName));
        }
        /// <summary>
        /// 複数のカラム情報を一度にリストへ追加する
        /// </summary>
        /// <param name="ColumnData">カラム情報</param>
        public void AddRange(colData[] ColumnData)
        {
            // A null array is ignored, and null elements inside it are appended as they are.
            if (ColumnData == null) return;

            for (int i = 0; i < ColumnData.GetLength(0); ++i)
            {
                this.colList.Add(ColumnData[i]);
            }
        }
        /// <summary>
        /// カラム情報をリストに指定した位置に挿入する
        /// </summary>
        /// <param name="Index">挿入する位置</param>
        /// <param name="colData">カラム情報</param>
        public void Insert(int Index, colData colData)
        {
            // ArrayList.Insert accepts 0 through Count, and Index equal to Count appends.
            colList.Insert(Index, colData);
        }
        /// <summary>
        /// カラム情報をリストの重複要素を上書きする
        /// 重複要素がない場合は末尾に追加する
        /// </summary>
        /// <param name="colData">カラム情報</param>
        public void Set(colData colData)
        {
            // Replaces the first same-named entry in place so its position is kept, and otherwise
            // appends. With [A, B], Set(B') gives [A, B'] and Set(C) gives [A, B, C]. colData must
            // not be null, since its name is read first.
            string SearchName = colData.ColumnName;
            for (int i = 0; i < colList.Count; i++)
            {
                colData Data = (colData)colList[i];
                if (SearchName == Data.ColumnName)
                {
                    colList[i] = colData;
                    return;
                }
            }
            this.Add(colData);
        }
        /// <summary>
        /// 指定したカラム情報を格納リストから削除する
        /// </summary>
        /// <param name="ColumnData">削除するカラム情報</param>
        public void RemoveAt(colData ColumnData)
        {
            // ArrayList.Remove drops the first element equal to ColumnData. colData does not
            // override Equals, so this is a reference match, and an absent entry is a no-op.
            colList.Remove(ColumnData);
        }
        /// <summary>
        /// 格納リストの指定した位置を削除する
        /// </summary>
        /// <param name="Index">削除する位置</param>
        public void RemoveAt(int Index)
        {
            // ArrayList throws ArgumentOutOfRangeException when Index is negative or not below
            // Count.
            colList.RemoveAt(Index);
        }
        /// <summary>
        /// 格納リストの指定した位置を検索し、結果を返す
        /// </summary>
        /// <param name="ColumnName">検索する名前</param>
        /// <returns>-1以外 : 見つかった位置, -1 : 指定した名前がなかった</returns>
        public int IndexOf(string ColumnName)
        {
            // The position is counted alongside the foreach, so with [A, B, C], IndexOf("C")
            // returns 2.
            int SearchIndex = 0;
            foreach (colData colData in colList)
            {
                if (colData.ColumnName.Equals(ColumnName)) return SearchIndex;
                SearchIndex++;
            }
            return -1;
        }

        public int GetCount(string Mode)
        {
            // Gives the default array lengths 5, 7 and 8, matching DiscCount, FileCount and
            // SearchCount; an unknown mode gives 0.
            switch (Mode)
            {
                case "ディスク":
                    if (DiscColumns == null) return 0;
                    return DiscColumns.GetLength(0);
                case "ファイル":
                    if (FileColumns == null) return 0;
                    return FileColumns.GetLength(0);
                case "検索":
                    if (SearchColumns == null) return 0;
                    return SearchColumns.GetLength(0);
            }
            return 0;
        }
    }
    #endregion
}
