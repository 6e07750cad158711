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
        public static string SettingsPath { get { return Path.Combine(Application.StartupPath, "Settings.xml"); } }
        public readonly frmMain Form;
        public readonly string Database;

        public App(string sql = "", Action<SettingData> settings = null)
        {
            Database = Catalogue.Create(Catalogue.NewFolder(), sql);
            File.Delete(SettingsPath);
            SettingData cfg = new SettingData(SettingsPath);
            cfg.Load();
            cfg.DatabaseFilePath = Database;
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

        public TreeView Tree(string tab) { return Tabs.GetTreeView(TabControl.TabPages.IndexOfKey(tab)); }
        public ListView List(string tab) { return Tabs.GetListView(TabControl.TabPages.IndexOfKey(tab)); }

        public static object Get(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Calls a private method, such as an event handler, of the target.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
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
