/*
 * Loads the read settings from a SettingData into the controls built by InitializeComponent, keeps
 * dependent inputs enabled only while their checkbox or radio button is on, and lets the user edit
 * the ordered folder list by dialog, drag and drop, deletion and up/down moves. Nothing is written
 * back while the user edits; UpdateSettings copies the control state into cfg in one pass when
 * called. The constructor must run InitializeComponent before Initialization, because
 * Initialization needs the controls to exist and the CheckedChanged handlers to be attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace D_Manager
{
    public partial class ucReadSettings : UserControl
    {
        /// <summary>
        /// Read by Initialization and written only by UpdateSettings; the event handlers change
        /// only the controls.
        /// </summary>
        private SettingData cfg;

        private void Initialization()
        {
            // Only the two fixed strings that UpdateSettings writes choose a preset radio button.
            // Any other value, including an empty string, is treated as a custom name and copied
            // into the text box, even though the designer hides the custom radio button and text
            // box.
            switch (cfg.DefaultDiscName)
            {
                case "[カテゴリ] [トラック番号]":
                    this.radioDefaultDiscName_CategoryAndTrackNumber.Checked = true;
                    this.tboxDefaultDiscName_Custom.Enabled = false;
                    break;
                case "ボリューム名":
                    this.radioDefaultDiscName_VolumeName.Checked = true;
                    this.tboxDefaultDiscName_Custom.Enabled = false;
                    break;
                default: 
                    this.radioDefaultDiscName_Custom.Checked = true;
                    this.tboxDefaultDiscName_Custom.Enabled = true;
                    this.tboxDefaultDiscName_Custom.Text = cfg.DefaultDiscName;
                    break;

            }
            this.chkBoxIgnoreFolder.Checked               = cfg.FilterOfFileRead_Folder;
            this.chkBoxIgnoreSystemFile.Checked           = cfg.FilterOfFileRead_SystemFile;
            this.chkBoxIgnoreHiddenFile.Checked           = cfg.FilterOfFileRead_HiddenFile;
            this.tboxIgnoreFileExtension.Text             = cfg.GetIgnoreFileExtensions(" ");
            // Setting Checked raises chkBoxIgnoreFileExtension_CheckedChanged when the value
            // changes, so the text box's enabled state also follows the event handler.
            this.chkBoxIgnoreFileExtension.Checked        = cfg.FilterOfFileRead_FileExtension;
            if (this.chkBoxIgnoreFileExtension.Checked)
            {
                this.tboxIgnoreFileExtension.Enabled = true;
            }
            this.chkBoxReadSubDirectory.Checked = cfg.ReadSubDirectory;
            // NumericUpDown throws ArgumentOutOfRangeException when the value is outside
            // Minimum..Maximum, which the designer leaves at the defaults of 0..100.
            this.nudReadSubDirectory.Value      = cfg.ReadSubDirectoryLevel;
            foreach(string path in cfg.ReadFolder)
            {
                this.lbReadFolderList.Items.Add(path);
            }
        }

        /// <summary>
        /// Replaces cfg's values with the current control state. Nothing is validated, and the
        /// extension text is saved even when its checkbox is off.
        /// </summary>
        public void UpdateSettings()
        {
            if (this.radioDefaultDiscName_VolumeName.Checked)
            {
                cfg.DefaultDiscName = "ボリューム名";
            }
            else if (this.radioDefaultDiscName_Custom.Checked)
            {
                cfg.DefaultDiscName = this.tboxDefaultDiscName_Custom.Text;
            }
            else
            {
                cfg.DefaultDiscName = "[カテゴリ] [トラック番号]";
            }
            

            cfg.FilterOfFileRead_Folder        = this.chkBoxIgnoreFolder.Checked;
            cfg.FilterOfFileRead_SystemFile    = this.chkBoxIgnoreSystemFile.Checked;
            cfg.FilterOfFileRead_HiddenFile    = this.chkBoxIgnoreHiddenFile.Checked;
            cfg.FilterOfFileRead_FileExtension = this.chkBoxIgnoreFileExtension.Checked;
            // Splits on spaces and drops empty pieces, so "mp3  wav " becomes ["mp3", "wav"] and a
            // blank box gives an empty list.
            string[] extensions = this.tboxIgnoreFileExtension.Text.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Clears the list first so the stored extensions replace the old ones rather than
            // being appended to them.
            cfg.FilterOfFileRead_FileExtensionList.RemoveRange(0,cfg.FilterOfFileRead_FileExtensionList.Count);
            for (int i = 0; i<extensions.GetLength(0); i++)
            {
                cfg.FilterOfFileRead_FileExtensionList.Add(extensions[i]);
            }
            cfg.ReadSubDirectory      = this.chkBoxReadSubDirectory.Checked;
            // The cast drops any fraction; the designer leaves DecimalPlaces at 0, so the value is
            // normally whole.
            cfg.ReadSubDirectoryLevel = (int)nudReadSubDirectory.Value;
            // Rebuilt in list box order, so the order set with the up/down buttons is the stored
            // order.
            cfg.ReadFolder.RemoveRange(0, cfg.ReadFolder.Count);
            if (this.lbReadFolderList.Items.Count > 0)
            {
                for (int i = 0; i < this.lbReadFolderList.Items.Count; i++)
                {
                    cfg.ReadFolder.Add(this.lbReadFolderList.Items[i]);
                }
            }
        }

        public ucReadSettings(SettingData settings)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            cfg = settings;
            Initialization();
        }

        private void ucReadSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The custom text box accepts input only while the custom radio button is selected;
        /// Initialization also relies on this handler when it checks that radio button.
        /// </summary>
        private void radioDefaultDiscName_Custom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioDefaultDiscName_Custom.Checked)
            {
                this.tboxDefaultDiscName_Custom.Enabled = true;
            }
            else
            {
                this.tboxDefaultDiscName_Custom.Enabled = false;
            }
        }

        private void chkBoxReadSubDirectory_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBoxReadSubDirectory.Checked)
            {
                this.nudReadSubDirectory.Enabled = true;
            }
            else
            {
                this.nudReadSubDirectory.Enabled = false;
            }
        }

        private void chkBoxIgnoreFileExtension_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBoxIgnoreFileExtension.Checked)
            {
                this.tboxIgnoreFileExtension.Enabled = true;
            }
            else
            {
                this.tboxIgnoreFileExtension.Enabled = false;
            }
        }

        private void btnReadFolder_Up_Click(object sender, EventArgs e)
        {
            if (this.lbReadFolderList.SelectedItem != null)
            {
                int selectedIndex = this.lbReadFolderList.SelectedIndex;
                // Skips index 0, the top item. For example, with index 2 selected, items 2 and 1
                // swap and the selection follows to index 1.
                if(0 < selectedIndex){
                    string temp = this.lbReadFolderList.Items[selectedIndex].ToString();
                    this.lbReadFolderList.Items[selectedIndex] = this.lbReadFolderList.Items[selectedIndex - 1];
                    this.lbReadFolderList.Items[selectedIndex - 1] = temp;
                    this.lbReadFolderList.SelectedItem = this.lbReadFolderList.Items[selectedIndex - 1];
                }
            }
        }

        private void btnReadFolder_Down_Click(object sender, EventArgs e)
        {
            if (this.lbReadFolderList.SelectedItem != null)
            {
                int selectedIndex = this.lbReadFolderList.SelectedIndex;
                // The last index (Count - 1) cannot move down; otherwise the item swaps with the
                // next one and the selection follows it.
                if (selectedIndex < (this.lbReadFolderList.Items.Count)-1)
                {
                    string temp = this.lbReadFolderList.Items[selectedIndex].ToString();
                    this.lbReadFolderList.Items[selectedIndex] = this.lbReadFolderList.Items[selectedIndex + 1];
                    this.lbReadFolderList.Items[selectedIndex + 1] = temp;
                    this.lbReadFolderList.SelectedItem = this.lbReadFolderList.Items[selectedIndex + 1];
                }
            }
        }

        private void btnAddReadFolderPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "登録するフォルダを選択してください。";
            // Cancelling the dialog leaves the list unchanged. An OK result appends the path
            // without checking for duplicates.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                //アイテムを追加する
                lbReadFolderList.Items.Add(folderBrowserDialog1.SelectedPath);
            }
        }

        private void btnDeleteReadFolderPath_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbReadFolderList.SelectedItems.Count; i++)
            {
                lbReadFolderList.Items.Remove(lbReadFolderList.SelectedItems[i]);
            }
        }

        private void lbReadFolderList_DragDrop(object sender, DragEventArgs e)
        {
            //ドロップされたすべてのファイル名を取得する
            string[] fileName =
                (string[])e.Data.GetData(DataFormats.FileDrop);
            // GetData returns null when the drop is not file data, such as plain text, so nothing
            // is added.
            if (fileName == null)
            {
                return;
            }

            int max = fileName.Length;
            // Each dropped path, whether a file or a folder, is appended in the order given.
            for (int i = 0; i < max; i++)
            {
                //ListBoxにファイル名を追加する
                lbReadFolderList.Items.Add(fileName[i]);
            }
        }

        private void lbReadFolderList_DragOver(object sender, DragEventArgs e)
        {
            // Copy is shown for any drag, whatever it holds; non-file data is filtered out only in
            // lbReadFolderList_DragDrop.
            e.Effect = DragDropEffects.Copy;
        }

    }
}
