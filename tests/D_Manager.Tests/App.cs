/*
 * Drives the program's main form for UI tests. The constructor makes a fresh catalogue with
 * optional extra SQL, deletes Settings.xml beside the program, loads a SettingData, points it at
 * that catalogue, lets the caller change it, saves it, and then shows frmMain, which starts from
 * those settings. The helpers reach private fields and methods through reflection and raise
 * control events directly. After each action they pump messages with Application.DoEvents, so
 * handlers have run before the test checks state.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace D_Manager.Tests
{
    using File = System.IO.File;

    /// <summary>
    /// The program as Program.Main starts it: a Settings.xml beside the program that points at a
    /// catalogue of the test's own, then frmMain shown.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>Two discs in 音楽 and one in 映画, with their files.</summary>
        public const string Sample =
            "INSERT INTO [ディスク] VALUES (0,'アルバム 1',1,'音楽','2024/01/02 03:04:05','一枚目');" +
            "INSERT INTO [ディスク] VALUES (1,'アルバム 2',2,'音楽','','');" +
            "INSERT INTO [ディスク] VALUES (2,'映画 1',1,'映画','','');" +
            "INSERT INTO [ファイル] VALUES (0,0,'アルバム 1','音楽','song [live].mp3','mp3','1234567','2024/01/02 03:04:05','live','','');" +
            "INSERT INTO [ファイル] VALUES (0,1,'アルバム 1','音楽','other.mp3','mp3','2345','','','','');" +
            "INSERT INTO [ファイル] VALUES (1,0,'アルバム 2','音楽','live take.flac','flac','99','','','','');" +
            "INSERT INTO [ファイル] VALUES (2,0,'映画 1','映画','movie live.avi','avi','5','','','','');";

        public static string SettingsPath { get { return Path.Combine(Application.StartupPath, "Settings.xml"); } }
        public readonly frmMain Form;
        public readonly string Database;

        public App(string sql = "", Action<SettingData> settings = null)
        {
            Database = Catalogue.Create(Catalogue.NewFolder(), sql);
            // The file is deleted before Load, so settings saved by an earlier test are not
            // carried into this one.
            File.Delete(SettingsPath);
            SettingData cfg = new SettingData(SettingsPath);
            cfg.Load();
            cfg.DatabaseFilePath = Database;
            // The callback runs after DatabaseFilePath is set and before Save, so anything it
            // adds, such as the 音楽 tab in SortingAndLayoutAreKept, is on disk when frmMain starts.
            if (settings != null) settings(cfg);
            cfg.Save();
            Form = Show();
        }

        public static frmMain Show()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public DiscTabCtrlEx Tabs { get { return (DiscTabCtrlEx)Get(Form, "dtc"); } }
        public SettingData Cfg { get { return (SettingData)Get(Form, "cfg"); } }
        public DataTable Discs { get { return Tabs.DiscTable; } }
        public DataTable Files { get { return Tabs.FileTable; } }
        public TabControl TabControl { get { return Tabs.TabControl; } }

        public void Click(string button)
        {
            ((ToolStripButton)Get(Form, button)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Selects the tab, as a click on it does.</summary>
        public void Select(string tab)
        {
            // Tab pages are looked up by their Name key, which the tests give as the category
            // name, such as 音楽.
            TabControl.SelectedIndex = TabControl.TabPages.IndexOfKey(tab);
            Application.DoEvents();
        }

        public TreeView Tree(string tab) { return Tabs.GetTreeView(TabControl.TabPages.IndexOfKey(tab)); }
        public ListView List(string tab) { return Tabs.GetListView(TabControl.TabPages.IndexOfKey(tab)); }

        public static object Get(object target, string field)
        {
            // Only non-public instance fields are searched. A wrong name makes GetField return
            // null, and GetValue then throws NullReferenceException.
            return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Raises a control's event the way the control itself does, such as OnMouseUp.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            Call(control, method, args);
            Application.DoEvents();
        }

        public static string[] Texts(TreeView tView)
        {
            string[] texts = new string[tView.Nodes.Count];
            for (int i = 0; i < texts.Length; i++) texts[i] = tView.Nodes[i].Text;
            return texts;
        }

        public static string[] Texts(ListView lView)
        {
            string[] texts = new string[lView.Items.Count];
            for (int i = 0; i < texts.Length; i++) texts[i] = lView.Items[i].Text;
            return texts;
        }

        /// <summary>Clicks a node with the given mouse button, as the user does.</summary>
        public static void ClickNode(TreeView tView, string text, MouseButtons button = MouseButtons.Left)
        {
            TreeNode node = null;
            // The last node whose text matches is kept. With no match, node stays null and
            // node.Bounds throws.
            foreach (TreeNode n in tView.Nodes) if (n.Text == text) node = n;
            // The tree view sits three parents below its TabPage. That page is selected first, as
            // a user can only click a tree on the visible tab.
            TabPage page = (TabPage)tView.Parent.Parent.Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            tView.Focus();
            // The point is 2 pixels inside the node's top-left corner, so it falls on that node as
            // a real click would.
            Raise(tView, "OnMouseUp", new MouseEventArgs(button, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
        }

        /// <summary>Clicks an item of a context menu, looking through its sub-menus too.</summary>
        public static void ClickMenu(ToolStrip menu, string text)
        {
            foreach (ToolStripItem item in menu.Items)
            {
                // Only one level of sub-menus is searched. A deeper or missing item ends in
                // ArgumentException.
                if (item.Text == text) { item.PerformClick(); Application.DoEvents(); return; }
                ToolStripMenuItem parent = item as ToolStripMenuItem;
                if (parent != null && parent.HasDropDownItems)
                {
                    foreach (ToolStripItem sub in parent.DropDownItems)
                        if (sub.Text == text) { sub.PerformClick(); Application.DoEvents(); return; }
                }
            }
            throw new ArgumentException(text);
        }

        /// <summary>Calls a private method, such as an event handler, of the target.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                MethodInfo info = null;
                // With DeclaredOnly each pass looks at one class, walking up BaseType from the
                // runtime type until some level declares the name, so the most derived declaration
                // wins. If no level declares it, type becomes null and the call throws.
                for (Type type = target.GetType(); info == null; type = type.BaseType)
                    info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public void Dispose()
        {
            Form.EditedData = false;
            Form.Close();
            Form.Dispose();
        }
    }
}
