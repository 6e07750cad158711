using System;
using System.Collections;
using System.Windows.Forms;

/// <summary> ListView で指定された列をソートするための IComparer </summary>
public class LVSort : IComparer
{
    private SortOrder mOrder = System.Windows.Forms.SortOrder.Ascending; //昇順か？
    private int mKey; //ソートキー
    private string oName = "";

    /// <summary>現在のソート順</summary>
    public SortOrder Order
    {
        get { return mOrder; }
        set { mOrder = value; }
    }
    /// <summary>ソートのキー</summary>
    public int Key
    {
        get { return mKey; }
        set { mKey = value; }
    }
    /// <summary>
    /// インスタンスを初期化
    /// </summary>
    /// <param name="Sort">true:昇順 false:降順</param>
    /// <param name="ColumnIndex">ソートキーにする列</param>
    public LVSort(string OrderName, bool Sort, int ColumnIndex)
    {
        // The column header text picks the comparison; only "サイズ" switches to the hidden key held
        // in each subitem's Name.
        oName = OrderName;
        if (Sort)
        {
            mOrder = System.Windows.Forms.SortOrder.Ascending;
        }
        else
        {
            mOrder = System.Windows.Forms.SortOrder.Descending;
        }
        // An item with no subitem at ColumnIndex is compared as an empty string.
        mKey = ColumnIndex;
    }
    /// <summary>
    /// x が y より小さいときは負の数
    /// x と y が等しいときは 0
    /// x が y より大きいときは正の数
    /// </summary>
    /// <param name="x">比較するオブジェクト</param>
    /// <param name="y">比較するオブジェクト</param>
    public int Compare(object x, object y)
    {
        int result = 0;
        try
        {
            System.Windows.Forms.ListViewItem.ListViewSubItemCollection subX = ((System.Windows.Forms.ListViewItem)x).SubItems;
            System.Windows.Forms.ListViewItem.ListViewSubItemCollection subY = ((System.Windows.Forms.ListViewItem)y).SubItems;
            System.Windows.Forms.ListViewItem.ListViewSubItem itemX = (mKey < subX.Count) ? subX[mKey] : new System.Windows.Forms.ListViewItem.ListViewSubItem();
            System.Windows.Forms.ListViewItem.ListViewSubItem itemY = (mKey < subY.Count) ? subY[mKey] : new System.Windows.Forms.ListViewItem.ListViewSubItem();
            switch (oName)
            {
                case "サイズ":
                    // Size columns compare SubItem.Name rather than the displayed Text, so the
                    // shown wording of a size does not decide the order.
                    result = CompareString(itemX.Name, itemY.Name);
                    break;

                default: result = CompareString(itemX.Text, itemY.Text);
                    break;
            }



            // Negating after the comparison makes descending the exact mirror of ascending,
            // including the number-aware rules.
            if (mOrder == System.Windows.Forms.SortOrder.Descending)
            {
                result = -result;
            }
        }
        catch (Exception ex)
        {
            // Any failure, such as a bad cast, shows a message and counts the pair as equal (0),
            // so the sort goes on.
            MessageBox.Show(ex.Message);
        }
        return result;
    }

    /// <summary>
    /// 数字を数値として評価して、文字列を比較するメソッド
    /// </summary>
    /// <param name=”string_left”>比較する文字列</param>
    /// <param name=”string_right”>比較する文字列</param>
    /// <returns>
    /// 比較した結果。
    /// ２つ比較してデフォルトの比較メソッドよりも
    /// 数値が大きい場合は１、小さい場合は−１、等しい場合は0を返す。
    /// </returns>
    internal static int CompareString(string str1, string str2)
    {
        // Only ASCII digits count as numbers, so full-width digits are compared as ordinary text.
        char[] numbers = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        //現在の値
        int start_pos = 0;
        // Stays 0 when the digit run reaches the end of the string, so 0 means nothing follows the
        // number.
        int length_pos = 0;
        //比較結果
        int result = 0;
        //次の値
        int _start_pos = 0;
        int _length_pos = 0;

        //探索終了判定用変数
        int flag, str1_pos, str2_pos;

        //初期値として-1をセット
        long digit = -1;
        long _digit = -1;

        //最初に数値があるかを検索
        str1_pos = str1.IndexOfAny(numbers);

        //数値が見つかった時の処理
        if (str1_pos != -1)
        {
            //数値の先頭の位置を退避
            start_pos = str1_pos;

            //数値の長さ
            int length = 1;

            // Extends the first digit run one character at a time. In "ab123cd" the run starts at
            // 2 with length 3, so digit is 123 and length_pos is 5.
            for (int j = str1_pos + 1; j <= str1.Length - 1; j++)
            {
                //一文字ずつ走査して数値部分を取得
                flag = str1.Substring(j, 1).IndexOfAny(numbers);

                //検索対象文字列の終端に達し、数値ではない
                if (flag == -1)
                {
                    break;
                }

                //数値だったら数値の幅を+1する
                length++;
            }


            //数値の部分をsubstringで取得、比較用の数値に変換する。
            // A digit run too long for a long stays -1 and is not compared as a number.
            if (!long.TryParse(str1.Substring(start_pos, length), out digit)) digit = -1;

            //文字列の長さと数値の長さが違う場合
            if (start_pos + length != str1.Length)
            {
                length_pos = start_pos + length;
            }
        }

        //2番目の文字列について、同様の処理を行う。
        str2_pos = str2.IndexOfAny(numbers);

        if (str2_pos != -1)
        {
            _start_pos = str2_pos;

            int length = 1;

            for (int j = str2_pos + 1; j <= str2.Length - 1; j++)
            {
                flag = str2.Substring(j, 1).IndexOfAny(numbers);

                if (flag == -1)
                {
                    break;
                }

                length++;
            }

            if (!long.TryParse(str2.Substring(_start_pos, length), out _digit)) _digit = -1;

            if (_start_pos + length != str2.Length)
            {
                _length_pos = _start_pos + length;
            }
        }

        //文字列のどちらかに数値がない場合は、辞書順に比較
        if (str1_pos == -1 || str2_pos == -1 || str1_pos != str2_pos)
        {
            // Numbers are compared by value only when both strings have their first digit at the
            // same index. Otherwise ordinary culture-sensitive string order applies.
            result = string.Compare(str1, str2);
        }
        else
        {
            //先頭に数字がある場合。頭にゼロが来る文字列のはない前提。
            if ((str1_pos == 0 && str2_pos == 0) ||
                str1.Substring(0, str1.Length - (str1.Length - str1_pos)) == str2.Substring(0, str2.Length - (str2.Length - str2_pos)))
            {
                //数字の部分が大きい場合
                if (digit != -1 && _digit != -1 && digit > _digit)
                {
                    result = 1;
                }
                //数字の部分が小さい場合
                else if (digit != -1 && _digit != -1 && digit < _digit)
                {
                    result = -1;
                }
                //数値の後ろに続く文字列を比較
                else if (length_pos != 0 && _length_pos != 0)
                {
                    // If the numbers are equal and both strings continue, the rest is compared
                    // again with the same rules. For example, "v1.2" against "v1.10" goes on with
                    // ".2" against ".10".
                    result = CompareString(str1.Substring(length_pos), str2.Substring(_length_pos));
                }
                else
                {
                    // This is reached when the numbers are equal and at least one string ends
                    // right after its number: the strings themselves decide, so "a1" comes before
                    // "a1b" and equal strings are equal.
                    result = string.Compare(str1, str2);
                }
            }
            else
            {
                //文字列の先頭に数値がないなら、辞書順に比較
                result = string.Compare(str1, str2);
            }
        }

        return result;
    }
}
