/*
 * Dialog where the caller picks a target file and an insert position for a tab, plus whether to
 * copy it. The caller fills it with setSheetList and setWindowList before showing it and reads
 * getInsertFileId, getInsertPos and getCheckCopy after OK. Picking another process sends that
 * process's window a message carrying this process's main window handle, and picking the new-file
 * entry empties the position list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.Commons {
    public partial class TabMoveCopy:Form {
        /// <summary>
        /// Keeps cmb_Window_SelectedIndexChanged from sending a message while setWindowList sets
        /// the first selection.
        /// </summary>
        private bool isLoading = false;
        public TabMoveCopy() {
            InitializeComponent();
            BelneToLib.ResetControlFont(this);
            cmb_Window.Format += cmb_Window_Format;
        }

        /// <summary>
        /// A trailing end entry is appended, so with three sheets indices 0 to 2 are the sheets and
        /// 3 is the end entry.
        /// </summary>
        public void setSheetList( List<string> lstSheetString ) {
            lstSheet.Items.Clear();
            for( int i = 0; i<lstSheetString.Count; ++i ) {
                lstSheet.Items.Add(lstSheetString[i]);
            }
            lstSheet.Items.Add("  (末尾へ移動)");
            lstSheet.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 0 is the new-file entry and each process follows it; the list must hold at least
        /// one process, since index 1 is selected.
        /// </summary>
        public void setWindowList(List<Process> lstWindowString) {
            cmb_Window.Items.Clear();
            cmb_Window.Items.Add("(新しいファイル)");
            for (int i = 0; i < lstWindowString.Count; ++i) {
                cmb_Window.Items.Add(lstWindowString[i]);
            }
            cmb_Window.DisplayMember = "MainWindowTitle";
            // Mono draws an entry only if its text fits the row, and Japanese glyphs come from a taller font.
            cmb_Window.ItemHeight = Math.Max(cmb_Window.ItemHeight, TextRenderer.MeasureText(cmb_Window.GetItemText(cmb_Window.Items[0]), cmb_Window.Font).Height);
            isLoading = true;
            cmb_Window.SelectedIndex = 1;
            isLoading = false;
        }

        public bool getCheckCopy() {
            return checkCopy.Checked;
        }

        public int getInsertFileId() {
            if( cmb_Window.SelectedIndex == 0 ) return 0;
            else return (cmb_Window.SelectedItem as Process).Id;
        }

        /// <summary>
        /// This is -1 after the new-file entry has emptied the list.
        /// </summary>
        public int getInsertPos() {
            return lstSheet.SelectedIndex;
        }

        private void btnOK_Click( object sender, EventArgs e ) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click( object sender, EventArgs e ) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Overrides setSheetList's choice of index 0 so the end entry starts selected.
        /// </summary>
        private void TabMoveCopy_Shown( object sender, EventArgs e ) {
            lstSheet.SelectedIndex = lstSheet.Items.Count-1;

        }

        // Mono's Process.MainWindowTitle is "null": this process's entry shows its main window's title.
        private void cmb_Window_Format(object sender, ListControlConvertEventArgs e) {
            Process file = e.ListItem as Process;
            if (file != null && file.Id == Process.GetCurrentProcess().Id && ItiApp.MainFrame != null)
                e.Value = ItiApp.MainFrame.Text;
        }

        private void cmb_Window_SelectedIndexChanged(object sender, EventArgs e) {
            if (isLoading) return;
            if (cmb_Window.SelectedIndex == 0) {
                lstSheet.Items.Clear();
            } else {
                Process file = cmb_Window.SelectedItem as Process;
                Process curFile = Process.GetCurrentProcess();
                Crownwood.Magic.Win32.User32.SendMessage(file.MainWindowHandle, 1029, 0, (uint)(int)curFile.MainWindowHandle);
            }
        }
    }
}
