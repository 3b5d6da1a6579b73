using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// The start-up dialog: a modeless window over the main frame that offers what to start the
    /// blank document with. The first tab takes a background image from a file or the scanner, or
    /// opens a file, a recent file or a template; the second tab starts an OCR template or reads
    /// OCR form data. Each choice runs the main frame's own job through ProcessReqireOfStartUpDlg;
    /// the main frame closes the dialog once the document has a background. The main frame takes
    /// no input while the dialog is visible.
    /// </summary>
    public class StartUpDialog : Form
    {
        /// <summary>Set once the dialog has been shown.</summary>
        public bool bFirstShown = false;

        private TabControl tabs = new TabControl();
        private TabPage tabStart = new TabPage("はじめる");
        private TabPage tabTemplateData = new TabPage("OCR帳票");
        private ListBox lstRecent = new ListBox();
        private ListBox lstTemplates = new ListBox();
        private CheckBox chkShowAtStart = new CheckBox();
        private Button btnOpen, btnOcrTemplate, btnOcrData;

        public StartUpDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            // Text first: with no control box the caption exists only with a title, and
            // ClientSize counts the caption in the window height.
            Text = Application.ProductName;
            ClientSize = new Size(500, 360);

            tabs.SetBounds(8, 8, 484, 306);
            tabs.TabPages.Add(tabStart);
            tabs.TabPages.Add(tabTemplateData);
            Controls.Add(tabs);

            AddButton(tabStart, "画像ファイルから背景を開く", 8, 8, delegate { RunJob(ItiStartUpReqire.ImageFromFile, ""); });
            AddButton(tabStart, "スキャナから背景を読み込む", 240, 8, delegate { RunJob(ItiStartUpReqire.ImageFromScanner, ""); });
            btnOpen = AddButton(tabStart, "ファイルを開く...", 8, 46, delegate { RunJob(ItiStartUpReqire.FileOpen, ""); });
            AddList(tabStart, "最近使ったファイル", lstRecent, 8, new EventHandler(lstRecent_DoubleClick));
            AddList(tabStart, "テンプレート", lstTemplates, 240, new EventHandler(lstTemplates_DoubleClick));

            btnOcrTemplate = AddButton(tabTemplateData, "OCRテンプレートを作成する", 8, 8, new EventHandler(btnOcrTemplate_Click));
            btnOcrData = AddButton(tabTemplateData, "OCR帳票データを読み取る", 8, 46, new EventHandler(btnOcrData_Click));

            chkShowAtStart.Text = "起動時に表示する";
            chkShowAtStart.SetBounds(12, 326, 300, 24);
            chkShowAtStart.CheckedChanged += delegate { ItiRegistry.AutoValue.ShowStartUpDialog = chkShowAtStart.Checked; };
            Controls.Add(chkShowAtStart);
            AddButton(this, "閉じる", 392, 322, new EventHandler(btnClose_Click)).Width = 100;

            UpdateControls();
        }

        private static Button AddButton(Control parent, string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, y, 224, 32);
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        private static void AddList(Control parent, string title, ListBox list, int x, EventHandler open)
        {
            Label label = new Label();
            label.Text = title;
            label.SetBounds(x, 88, 224, 18);
            list.SetBounds(x, 108, 224, 160);
            list.HorizontalScrollbar = true;
            list.DoubleClick += open;
            parent.Controls.Add(label);
            parent.Controls.Add(list);
        }

        /// <summary>
        /// Mode 1 adds a page to the open document, so only a background for the new page can be
        /// chosen; mode 3 opens on the OCR tab; other modes start a whole document.
        /// </summary>
        public void UpdateMode(int nMode)
        {
            bool bWholeDocument = nMode != 1;
            btnOpen.Enabled = bWholeDocument;
            lstRecent.Enabled = bWholeDocument;
            lstTemplates.Enabled = bWholeDocument;
            btnOcrTemplate.Enabled = bWholeDocument;
            btnOcrData.Enabled = bWholeDocument;
            tabs.SelectedTab = nMode == 3 ? tabTemplateData : tabStart;
        }

        /// <summary>
        /// Refills the recent files (newest first) and templates, and the show-at-start setting.
        /// </summary>
        public void UpdateControls()
        {
            chkShowAtStart.Checked = ItiRegistry.AutoValue.ShowStartUpDialog;

            lstRecent.Items.Clear();
            StringCollection list = ItiRegistry.AutoValue.RecentFileList;
            for (int i = list.Count - 1; i >= 0; i--)
                lstRecent.Items.Add(list[i]);

            lstTemplates.Items.Clear();
            foreach (string file in Directory.GetFiles(ItiApp.TemplatePath, "*.tpx"))
                lstTemplates.Items.Add(Path.GetFileNameWithoutExtension(file));
        }

        public void showTemplateDataTab()
        {
            tabs.SelectedTab = tabTemplateData;
        }

        protected override void OnShown(EventArgs e)
        {
            bFirstShown = true;
            base.OnShown(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Owner != null)
                Owner.Enabled = !Visible;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (Owner != null)
                Owner.Enabled = true;
        }

        /// <summary>
        /// Runs the main frame's job; the job may close the dialog, so the dialog stays enabled
        /// (Mono ignores closing a disabled form).
        /// </summary>
        private void RunJob(ItiStartUpReqire require, string filename)
        {
            ItiApp.MainFrame.ProcessReqireOfStartUpDlg(require, filename, !chkShowAtStart.Checked);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ClosedByUser, "", !chkShowAtStart.Checked);
        }

        private void lstRecent_DoubleClick(object sender, EventArgs e)
        {
            string file = lstRecent.SelectedItem as string;
            if (file == null)
                return;
            // A file that is gone is dropped from the recent list, as the File menu does.
            if (!File.Exists(file))
            {
                MessageBox.Show(string.Format(Properties.Resources.FileNoFile, file), Application.ProductName);
                StringCollection list = ItiRegistry.AutoValue.RecentFileList;
                list.Remove(file);
                ItiRegistry.AutoValue.RecentFileList = list;
                ItiApp.MainFrame.UpdateRecentFileList("");
                UpdateControls();
                return;
            }
            RunJob(ItiStartUpReqire.FileOpen, file);
        }

        /// <summary>
        /// A template opens as an untitled document, so saving asks for a name and the template
        /// stays as it is.
        /// </summary>
        private void lstTemplates_DoubleClick(object sender, EventArgs e)
        {
            if (lstTemplates.SelectedItem == null)
                return;
            string file = ItiApp.TemplatePath + lstTemplates.SelectedItem + ".tpx";
            RunJob(ItiStartUpReqire.FileOpen, file);
            if (ItiApp.MainFrame._iti6document.m_strFileName == file)
                ItiApp.MainFrame._iti6document.m_strFileName = Properties.Resources.NoTitle;
        }

        /// <summary>
        /// The template picker reads bFirstShown from this dialog, so the dialog is only hidden;
        /// the picker's close button brings it back on the OCR tab.
        /// </summary>
        private void btnOcrTemplate_Click(object sender, EventArgs e)
        {
            Hide();
            MainFrame frame = ItiApp.MainFrame;
            frame.ocrTemplateWindow = new OcrTemplateSelect();
            frame.ocrTemplateWindow.Show(frame);
            frame.Enabled = false;
        }

        /// <summary>
        /// The form data panel takes the place of the main frame's left panels, which the main
        /// frame's own handler hides after checking that OCR can run. When the panel is closed the
        /// main frame shows its tabs again, and the panel is removed.
        /// </summary>
        private void btnOcrData_Click(object sender, EventArgs e)
        {
            MainFrame frame = ItiApp.MainFrame;
            frame.lblOcrTemplateDataShow_Click();
            if (!frame.tabControl.stateOCRMain)
                return;
            Close();

            OCRTemplateData panel = new OCRTemplateData();
            SplitterPanel host = frame.splitContainerView.Panel1;
            frame.splitContainerView.Panel1Collapsed = false;
            panel.Dock = DockStyle.Fill;
            host.Controls.Add(panel);
            panel.BringToFront();
            EventHandler remove = null;
            remove = delegate
            {
                if (!frame.tabControl.Visible)
                    return;
                frame.tabControl.VisibleChanged -= remove;
                host.Controls.Remove(panel);
                panel.Dispose();
            };
            frame.tabControl.VisibleChanged += remove;
            panel.ShowMe();
        }
    }
}
