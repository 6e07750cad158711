/*
 * Builds and queries tab pages on a Windows Forms TabControl, where each page holds a
 * SplitContainer with a TreeView in its left panel and a ListView in its right. AddTabPage creates
 * that layout. The Get methods find those controls again by walking the page's Controls by type
 * instead of keeping references. The Add methods use those lookups to insert tree nodes or list
 * items. The TabControl must be supplied through the constructor or the property before any other
 * call, since every method dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace D_Manager
{
    /// <summary>
    /// Holds no state besides the wrapped TabControl, so several instances over the same control
    /// see and change the same pages.
    /// </summary>
    public class DiscTabCtrl
    {
        //--------------------------------------------------
        // フィールド
        //--------------------------------------------------
        //タブコントロールを取得するオブジェクト
        private TabControl tabCtrl;

        //--------------------------------------------------
        // プロパティ
        //--------------------------------------------------
        //タブコントロールを取得するオブジェクト
        public TabControl TabControl
        {
            get
            {
                return this.tabCtrl;
            }
            set
            {
                this.tabCtrl = value;
            }
        }

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public DiscTabCtrl()
        {

        }

        /// <summary>
        /// タブコントロールを持ったオブジェクトを用いて操作するオブジェクトのコンストラクタ
        /// </summary>
        /// <param name="tabCtrl"></param>
        public DiscTabCtrl(TabControl tabCtrl)
        {
            // The control is stored without a null check, so passing null only fails once a method
            // first uses it.
            this.tabCtrl = tabCtrl;
        }

        //--------------------------------------------------
        // タブ系メソッド
        //--------------------------------------------------
        /// <summary>
        /// 新規タブの作成処理
        /// </summary>
        /// <param name="TabName">タブ名</param>
        public void AddTabPage(String TabName)
        {
            //タブ数が250個に達した場合
            if (this.tabCtrl.TabCount >= 250)
            {
                // The cap is checked before anything is built, so at 250 pages no controls are
                // created and the call returns after the message.
                MessageBox.Show("タブの追加は250個までです。", "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }


            //タブオブジェクトを作成
            TabPage tpg = new TabPage(TabName);
            // Name is set to the tab name so that IndexOfKey in AddTreeNode(TreeNode, String) can
            // find the page; duplicate names are not rejected, and the lookup then takes the first
            // matching page.
            tpg.Name = TabName;
            tpg.Text = TabName;

            //スプリットコンテナを作成
            SplitContainer sContainer = new SplitContainer();
            // These control names repeat on every page; the lookups below match controls by type,
            // not by these names.
            sContainer.Name = "sContainer";
            sContainer.Dock = DockStyle.Fill;

            //左右コントロール作成
            //左コントロール
            TreeView tView = new TreeView();
            tView.Name = "tView";
            tView.FullRowSelect = true;
            tView.Dock = DockStyle.Fill;
            tView.ShowRootLines = false;
            // The TreeView must sit in Panel1 and the ListView in Panel2, because GetTreeView and
            // GetListView search only those panels; swapping them makes both lookups return null.
            sContainer.Panel1.Controls.Add(tView);

            //右コントロール
            ListView lView = new ListView();
            lView.Name = "lView";
            lView.Dock = DockStyle.Fill;
            lView.View = View.Details;
            lView.FullRowSelect = true;
            sContainer.Panel2.Controls.Add(lView);


            //タブオブジェクトの貼り付け
            tpg.Controls.Add(sContainer);

            //タブページの追加
            this.TabControl.TabPages.Add(tpg);

        }

        /// <summary>
        /// Returns the first SplitContainer placed directly on the page, or null when there is
        /// none; an invalid TabIndex such as -1 or TabCount throws inside the try and is also
        /// turned into null.
        /// </summary>
        public SplitContainer GetSplitContainer(int TabIndex)
        {
            try
            {
                //該当するタブコントロールのコントロールを捉える
                foreach (Control control in TabControl.TabPages[TabIndex].Controls)
                {
                    //打ち込まれたコントロールがスプリットコンテナの時
                    if (control is SplitContainer)
                    {
                        return (SplitContainer)control;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// タブコントロール上のTreeViewコントロールを取得するメソッド
        /// </summary>
        /// <returns>戻り値はTabControlから取得したTreeView</returns>
        public TreeView GetTreeView(int TabIndex)
        {
            // Unlike GetSplitContainer, this lookup has no try, so an out-of-range TabIndex throws
            // to the caller. It returns null when the tab has no SplitContainer or no TreeView in
            // Panel1.
            //該当タブコントロールが持つコントロールを全て捉える
            foreach (Control control in TabControl.TabPages[TabIndex].Controls)
            {
                //打ち込まれたコントロールがスプリットコンテナの時
                if (control is SplitContainer)
                {
                    //該当するタブコントロールのツリービューを捉える
                    foreach (Control panelControl in ((SplitContainer)control).Panel1.Controls)
                    {
                        //打ち込まれたコントロールがツリービューの時
                        if (panelControl is TreeView)
                        {
                            // Returns on the first match, so if a page held several
                            // SplitContainers, the earliest one with a TreeView in Panel1 wins.
                            return (TreeView)panelControl;
                        }
                    }
                }
            }

            return null;
        }

        public ListView GetListView(int TabIndex)
        {
            // An out-of-range TabIndex throws to the caller. It returns null when the tab has no
            // SplitContainer or no ListView in Panel2.
            //該当タブコントロールが持つコントロールを全て捉える
            foreach (Control control in TabControl.TabPages[TabIndex].Controls)
            {
                //打ち込まれたコントロールがスプリットコンテナの時
                if (control is SplitContainer)
                {
                    //該当するタブコントロールのリストビューを捉える
                    foreach (Control panelControl in ((SplitContainer)control).Panel2.Controls)
                    {
                        //打ち込まれたコントロールがリストビューの時
                        if (panelControl is ListView)
                        {
                            return (ListView)panelControl;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A null result or an exception from GetTreeView ends in the catch below, so a bad index
        /// or a page without a TreeView shows a message and adds nothing.
        /// </summary>
        public void AddTreeNode(TreeNode[] tNodes, int TabIndex)
        {
            try
            {
                //指定したタブのツリービューコントロールを取得
                TreeView tView = this.GetTreeView(TabIndex);

                //ツリービューの挿入を開始
                tView.BeginUpdate();

                //ノードの追加
                tView.Nodes.AddRange(tNodes);

                //ツリービューの挿入を終了
                tView.EndUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ツリービューにノードを追加することが出来ませんでした。\r\n\r\n" + ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void AddTreeNode(TreeNode tNode, String CategoryName)
        {
            try
            {
                int tabIndex; //追加対象のインデックス

                // IndexOfKey matches the page Name set in AddTabPage and gives -1 when no page has
                // it, so the method warns and returns before touching any view.
                if ((tabIndex = this.TabControl.TabPages.IndexOfKey(CategoryName)) < 0)
                {
                    MessageBox.Show("追加先のカテゴリタブがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //ツリービューの取得
                TreeView tView = this.GetTreeView(tabIndex);

                //ノードの追加
                tView.Nodes.Add(tNode);
            }
            catch (Exception ex)
            {
                // Unlike the array overload, this one adds a single node without BeginUpdate, and
                // any failure from the lookup or the add is reported here.
                MessageBox.Show("ツリービューにノードを追加することが出来ませんでした。\r\n\r\n" + ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same pattern as the array overload of AddTreeNode, but targets the ListView
        /// in Panel2; a bad index or a missing view ends in the error message below.
        /// </summary>
        public void AddListViewItem(ListViewItem[] lItems, int TabIndex)
        {
            try
            {
                //指定したタブのリストビューコントロールを取得
                ListView lView = this.GetListView(TabIndex);

                //リストビューの挿入を開始
                lView.BeginUpdate();

                //アイテムの追加
                lView.Items.AddRange(lItems);

                //リストビューの挿入を終了
                lView.EndUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show("リストビューにアイテムを追加することが出来ませんでした。\r\n\r\n" + ex.Message, "エラー報告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
