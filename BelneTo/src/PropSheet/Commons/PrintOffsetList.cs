/*
 * A modal dialog lists print-position settings in a read-only grid bound to lstData, which the
 * caller fills with setData before the form is shown. When the form loads, it binds the grid and
 * selects the stored unit. That selection runs the unit handler, which converts each row's raw
 * m_ptOffset into the displayed offsets. The unit handler and the apply-all button both walk the
 * document pages by switching ItiApp.MainFrame.CurrentPage, and both restore the original page
 * afterward. After the dialog closes, the caller can read DialogResult, getAllSet and
 * m_nUnitIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Properties;

namespace BelneTo.PropSheet.Commons
{
    public class PrintOffsetList : Form
    {
        /// <summary>
        /// Rows shown in the grid, in order of the pages that have a background image;
        /// cmbUnit_SelectedIndexChanged advances its row index only on such pages, so this order
        /// must match.
        /// </summary>
        private List<OffsetData> lstData;

        /// <summary>
        /// Index into the unit combo, cast to ItiUnit for conversion. setData sets it, Load applies
        /// it to the combo, and each combo change updates it.
        /// </summary>
        public int m_nUnitIndex = 0;

        /// <summary>
        /// Set to true after a confirmed apply-all and never cleared, so the caller can tell
        /// whether other pages' documents were overwritten.
        /// </summary>
        private bool m_bAllSet = false;

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private ComboBox cmbUnit;
        private DataGridView gridMain;
        private Button btnOK;
        private Button btnCancel;
        private Button btnSettingAll;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnUnit;
        private DataGridViewTextBoxColumn columnUnit2;
        private DataGridViewTextBoxColumn columnDirection1;
        private DataGridViewTextBoxColumn columnDirection2;
        private DataGridViewCheckBoxColumn columnStretch;
        private DataGridViewCheckBoxColumn columnLock;

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintOffsetList()
        {
            InitializeComponent();

            BelneToLib.ResetControlFont(this);

            // Created once; setData refills this same instance, and Load binds it to the grid, so
            // setData must run before the form is shown.
            lstData = new List<OffsetData>();
        }

        /// <summary>
        /// Returns the selected row index, or -1 when nothing is selected; MultiSelect is off, so
        /// at most one row is selected.
        /// </summary>
        public int getCurSel()
        {
            if(gridMain.SelectedRows.Count == 0)
                return -1;
            return gridMain.SelectedRows[0].Index;
        }

        public bool getAllSet()
        {
            return m_bAllSet;
        }

        /// <summary>
        /// Copies only the references, so the handlers here change the caller's OffsetData objects
        /// directly.
        /// </summary>
        public void setData(List<OffsetData> lstDataArg, int unitIndex)
        {
            lstData.Clear();
            lstData.AddRange(lstDataArg);
            m_nUnitIndex = unitIndex;
        }

        /// <summary>
        /// ComboBox - 単位
        /// </summary>
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstData == null)
                return;

            m_nUnitIndex = cmbUnit.SelectedIndex;

            int curPage = ItiApp.MainFrame.CurrentPage;
            int index = 0;
            // Visits every page, but only pages with a background image consume a row, so index
            // and i drift apart when some pages are skipped.
            for (int i = 0; i < ItiApp.MainFrame.PageCount; i++)
            {
                ItiApp.MainFrame.CurrentPage = i;
                if (ItiApp.MainFrame.Document.BackgroundImage != null)
                {
                    // 現在の単位を一時保存
                    ItiUnit tempUnit = ItiApp.MainFrame._iti6document.m_enumUnit;

                    // 単位を変更
                    ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)cmbUnit.SelectedIndex;

                    //refresh attribute
                    PointF ptLocation;
                    // In pixel display mode the raw offset is first scaled by resolution/72; for
                    // example, at 96 dpi an X of 36 becomes 96*36/72 = 48 before conversion.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        ptLocation = ItiDocument.GetValueInCurrentUnit(lstData[index].m_ptOffset, false);
                    }
                    else
                    {
                        PointF ptResolution = ItiApp.ScreenResolution;
                        PointF ptTmpLocation = new PointF();
                        ptTmpLocation.X = (ptResolution.X * lstData[index].m_ptOffset.X) / 72;
                        ptTmpLocation.Y = (ItiApp.ScreenResolution.Y * lstData[index].m_ptOffset.Y) / 72;
                        ptLocation = ItiDocument.GetValueInCurrentUnit(ptTmpLocation, false);
                    }
                    // Only the displayed values are rewritten; m_ptOffset stays unchanged, so
                    // switching units back and forth does not compound rounding.
                    lstData[index].HorizontalOffset = ptLocation.X;
                    lstData[index].VerticalOffset = ptLocation.Y;

                    // 単位を元に戻す
                    ItiApp.MainFrame._iti6document.m_enumUnit = tempUnit;
                    
                    index++;
                }
            }
            // A plain List raises no change events, so the grid must be refreshed to show the new
            // values.
            this.gridMain.Refresh();
            ItiApp.MainFrame.CurrentPage = curPage;
        }

        /// <summary>
        /// Click - 全体設定
        /// </summary>
        private void btnSettingAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmApplyAll, @"", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            // Checked after the confirmation, so with no selected row the user confirms and
            // nothing happens.
            if (gridMain.SelectedRows.Count == 0)
                return;

            // 現在表示していたページを保存
            int curPage = ItiApp.MainFrame.CurrentPage;

            // 設定値をコピーするページが属しているページのインデックスを取得
            int nIndex = gridMain.SelectedRows[0].Index;
            // The page number can differ from the row index when pages without a background image
            // are skipped, so the reference page is taken from PageIndex.
            int nRefIndex = lstData[nIndex].PageIndex; 

            // For each other page, the reference page and the target page must both have a
            // background image before anything is copied.
            for (int j = 0; j < ItiApp.MainFrame.PageCount; j++)
            {
                if (j != nRefIndex)
                {
                    // 現在のページを、設定値コピーするページが属するページにする
                    ItiApp.MainFrame.CurrentPage = nRefIndex; 

                    if (ItiApp.MainFrame.Document.BackgroundImage != null)
                    {
                        // 設定値をコピーするページにする
                        ItiApp.MainFrame.CurrentPage = j;

                        if (ItiApp.MainFrame.Document.BackgroundImage != null)
                        {
                            // 現在のページに設定値を取得
                            ItiApp.MainFrame.CurrentPage = nRefIndex;

                            // 現在のページから設定値を取得
                            float fHoriLocation = lstData[nIndex].m_ptOffset.X;
                            float fVertLocation = lstData[nIndex].m_ptOffset.Y;
                            float fWidth = ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                            float fHeight = ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                            bool bStretch = ItiApp.MainFrame.Document.m_bStretchToPage;
                            bool bKeepAspect = ItiApp.MainFrame.Document.SetLockRate;

                            // ページのインデックスセット　設定値コピー
                            ItiApp.MainFrame.CurrentPage = j;
                            // The values are written only after CurrentPage is set to j, so they
                            // land in the target page's document.
                            ItiApp.MainFrame.Document.m_ptCoordinate.X = fHoriLocation;
                            ItiApp.MainFrame.Document.m_ptCoordinate.Y = fVertLocation;
                            ItiApp.MainFrame.Document.m_szfPrintScale.Width = fWidth;
                            ItiApp.MainFrame.Document.m_szfPrintScale.Height = fHeight;
                            ItiApp.MainFrame.Document.m_bStretchToPage = bStretch;
                            ItiApp.MainFrame.Document.SetLockRate = bKeepAspect;
                        }
                    }
                }
            }

            // The same values are mirrored into every other row so that the grid matches the
            // documents without re-reading them.
            for (int i = 0; i < lstData.Count; i++)
            {
                if (i != nIndex)
                {
                    // PointF is a struct, so each row receives its own copy of the offset.
                    lstData[i].m_ptOffset = lstData[nIndex].m_ptOffset;
                    lstData[i].VerticalOffset = lstData[nIndex].VerticalOffset;
                    lstData[i].HorizontalOffset = lstData[nIndex].HorizontalOffset;
                    lstData[i].VerticalDirection = lstData[nIndex].VerticalDirection;
                    lstData[i].HorizontalDirection = lstData[nIndex].HorizontalDirection;
                    lstData[i].Stretch = lstData[nIndex].Stretch;
                    lstData[i].KeepAspect = lstData[nIndex].KeepAspect;
                }
            }

            // もともとのページにする
            ItiApp.MainFrame.CurrentPage = curPage;
            
            m_bAllSet = true;

            this.gridMain.Refresh();
        }

        /// <summary>
        /// Click - キャンセル
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel. Any changes already made by apply-all remain in the
            // documents.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Click - OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        private void PrintOffsetList_Load(object sender, EventArgs e)
        {
            ItiApp.RescaleControlFont(this);

            // Binding happens here rather than in the constructor, so that the rows given by
            // setData are present.
            gridMain.DataSource = lstData;

            // 書類が複数ない場合は、設定値全部適用ボタンを使用不能にする
            if (lstData.Count == 1)
            {
                btnSettingAll.Enabled = false;
            }
            else
            {
                btnSettingAll.Enabled = true;
            }

            // The designer's unit entries are replaced with ItiDocument.UNIT_TEXT_JAPAN, so the
            // combo's indexes follow that array.
            cmbUnit.Items.Clear();

            for (int i = 0; i < ItiDocument.UNIT_TEXT_JAPAN.Length; i++ )
            {
                cmbUnit.Items.Add(ItiDocument.UNIT_TEXT_JAPAN[i]);
            }

            // Changing the selection from -1 raises SelectedIndexChanged, which converts every
            // row's displayed offset into this unit. An index outside the item range throws.
            cmbUnit.SelectedIndex = m_nUnitIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind by DataPropertyName to OffsetData properties; the grid is read-only with
        /// single full-row selection, and offsets are formatted N1 while directions are formatted
        /// N4.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmbUnit = new ComboBox();
            this.gridMain = new DataGridView();
            this.columnName = new DataGridViewTextBoxColumn();
            this.columnUnit = new DataGridViewTextBoxColumn();
            this.columnUnit2 = new DataGridViewTextBoxColumn();
            this.columnDirection1 = new DataGridViewTextBoxColumn();
            this.columnDirection2 = new DataGridViewTextBoxColumn();
            this.columnStretch = new DataGridViewCheckBoxColumn();
            this.columnLock = new DataGridViewCheckBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnSettingAll = new Button();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(259, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "印刷位置調整を行う書類を選択してください。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(539, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "単位";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "インチ（inch）",
            "ミリ（mm）"});
            this.cmbUnit.Location = new Point(576, 27);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new Size(121, 21);
            this.cmbUnit.TabIndex = 2;
            this.cmbUnit.SelectedIndexChanged += new EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.AllowUserToResizeColumns = false;
            this.gridMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gridMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.gridMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Columns.AddRange(new DataGridViewColumn[] {
            this.columnName,
            this.columnUnit,
            this.columnUnit2,
            this.columnDirection1,
            this.columnDirection2,
            this.columnStretch,
            this.columnLock});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.gridMain.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridMain.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gridMain.Location = new Point(15, 64);
            this.gridMain.MultiSelect = false;
            this.gridMain.Name = "gridMain";
            this.gridMain.ReadOnly = true;
            this.gridMain.RowHeadersVisible = false;
            this.gridMain.ScrollBars = ScrollBars.Vertical;
            this.gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.Size = new Size(682, 265);
            this.gridMain.TabIndex = 3;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.DataPropertyName = "SheetName";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.columnName.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnName.FillWeight = 2F;
            this.columnName.HeaderText = "書類";
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            this.columnName.Resizable = DataGridViewTriState.False;
            this.columnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // columnUnit
            // 
            this.columnUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnUnit.DataPropertyName = "HorizontalOffset";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "N1";
            dataGridViewCellStyle5.NullValue = "0";
            this.columnUnit.DefaultCellStyle = dataGridViewCellStyle5;
            this.columnUnit.FillWeight = 1F;
            this.columnUnit.HeaderText = "水平位置";
            this.columnUnit.Name = "columnUnit";
            this.columnUnit.ReadOnly = true;
            // 
            // columnUnit2
            // 
            this.columnUnit2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnUnit2.DataPropertyName = "VerticalOffset";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "N1";
            dataGridViewCellStyle6.NullValue = "0";
            this.columnUnit2.DefaultCellStyle = dataGridViewCellStyle6;
            this.columnUnit2.FillWeight = 1F;
            this.columnUnit2.HeaderText = "垂直位置";
            this.columnUnit2.Name = "columnUnit2";
            this.columnUnit2.ReadOnly = true;
            // 
            // columnDirection1
            // 
            this.columnDirection1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnDirection1.DataPropertyName = "HorizontalDirection";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N4";
            dataGridViewCellStyle7.NullValue = "0";
            this.columnDirection1.DefaultCellStyle = dataGridViewCellStyle7;
            this.columnDirection1.FillWeight = 1F;
            this.columnDirection1.HeaderText = "水平方向";
            this.columnDirection1.Name = "columnDirection1";
            this.columnDirection1.ReadOnly = true;
            // 
            // columnDirection2
            // 
            this.columnDirection2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnDirection2.DataPropertyName = "VerticalDirection";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "N4";
            dataGridViewCellStyle8.NullValue = "0";
            this.columnDirection2.DefaultCellStyle = dataGridViewCellStyle8;
            this.columnDirection2.FillWeight = 1F;
            this.columnDirection2.HeaderText = "垂直方向";
            this.columnDirection2.Name = "columnDirection2";
            this.columnDirection2.ReadOnly = true;
            // 
            // columnStretch
            // 
            this.columnStretch.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnStretch.DataPropertyName = "Stretch";
            this.columnStretch.FillWeight = 1F;
            this.columnStretch.HeaderText = "ストレッチ";
            this.columnStretch.Name = "columnStretch";
            this.columnStretch.ReadOnly = true;
            // 
            // columnLock
            // 
            this.columnLock.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnLock.DataPropertyName = "KeepAspect";
            this.columnLock.FillWeight = 1F;
            this.columnLock.HeaderText = "縦横比保護";
            this.columnLock.Name = "columnLock";
            this.columnLock.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(541, 369);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(622, 369);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSettingAll
            // 
            this.btnSettingAll.Location = new Point(457, 335);
            this.btnSettingAll.Name = "btnSettingAll";
            this.btnSettingAll.Size = new Size(240, 23);
            this.btnSettingAll.TabIndex = 6;
            this.btnSettingAll.Text = "現在の書類の設定を全書類に適用する";
            this.btnSettingAll.UseVisualStyleBackColor = true;
            this.btnSettingAll.Click += new EventHandler(this.btnSettingAll_Click);
            // 
            // PrintOffsetList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(709, 402);
            this.ControlBox = false;
            this.Controls.Add(this.btnSettingAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintOffsetList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "印刷位置調整一覧";
            this.Load += new EventHandler(this.PrintOffsetList_Load);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One grid row; the properties are bound columns, and PageIndex and m_ptOffset are used
        /// only by the handlers.
        /// </summary>
        public class OffsetData
        {
            /// <summary>
            /// The MainFrame page that this row describes; apply-all uses it to locate the
            /// reference page.
            /// </summary>
            public int PageIndex;

            private string m_strSheetName;
            
            private float m_fHorizontalOffset;
            
            /// <summary>
            /// Raw offset from which HorizontalOffset and VerticalOffset are derived, and which
            /// apply-all writes into other documents.
            /// </summary>
            public PointF m_ptOffset;

            private float m_fVerticalOffset;
            
            private float m_fHorizontalDirection;
            
            private float m_fVerticalDirection;
            
            private bool m_bStretch;
            
            private bool m_bKeepAspect;


            public string SheetName
            {
                get { return m_strSheetName; }
                set { m_strSheetName = value; }
            }

            public float HorizontalOffset
            {
                get { return m_fHorizontalOffset; }
                set { m_fHorizontalOffset = value; }
            }

            public float VerticalOffset
            {
                get { return m_fVerticalOffset; }
                set { m_fVerticalOffset = value; }
            }

            public float HorizontalDirection
            {
                get { return m_fHorizontalDirection; }
                set { m_fHorizontalDirection = value; }
            }

            public float VerticalDirection
            {
                get { return m_fVerticalDirection; }
                set { m_fVerticalDirection = value; }
            }

            public bool Stretch
            {
                get { return m_bStretch; }
                set { m_bStretch = value; }
            }

            public bool KeepAspect
            {
                get { return m_bKeepAspect; }
                set { m_bKeepAspect = value; }
            }
        }
    }
}
