/*
 * Sorts TreeView nodes by one of three node properties, chosen by a Japanese key string. Strings
 * are compared with LVSort.CompareString, and the sign is flipped for descending order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/// <summary> TreeView のノードをソートするための IComparer </summary>
public class TVSort : IComparer
{
    private SortOrder mOrder = SortOrder.Ascending;
    private string oName = "";

    /// <summary>
    /// インスタンスを初期化
    /// </summary>
    /// <param name="OrderName">ソートする項目</param>
    /// <param name="Sort">true:昇順 false:降順</param>
    public TVSort(string OrderName, bool Sort)
    {
        oName = OrderName;
        mOrder = Sort ? SortOrder.Ascending : SortOrder.Descending;
    }

    /// <summary>
    /// ディスクのノードは Name がディスク番号、Tag がトラック番号、Text がディスク名
    /// </summary>
    public int Compare(object x, object y)
    {
        TreeNode nx = (TreeNode)x;
        TreeNode ny = (TreeNode)y;
        int result;
        // Any key other than the two listed falls through to comparing Text, so an empty or
        // unknown key sorts by the displayed name.
        switch (oName)
        {
            case "トラック番号":
                result = LVSort.CompareString(Convert.ToString(nx.Tag), Convert.ToString(ny.Tag));
                break;
            case "ディスク番号":
                result = LVSort.CompareString(nx.Name, ny.Name);
                break;
            default:
                result = LVSort.CompareString(nx.Text, ny.Text);
                break;
        }
        // Negating turns, for example, 1 into -1, so the same comparison yields the reverse order.
        if (mOrder == SortOrder.Descending) result = -result;
        return result;
    }
}
