/*
 * A modal list of per-page print position adjustments, shown in a read-only grid bound to a list
 * of OffsetData. The caller fills the list with setData before showing the form. Load then binds
 * the grid and selects the stored unit, which runs the unit handler to convert every offset into
 * that unit. The apply-all button copies the selected row's settings into every other page's
 * document and list entry, and sets a flag. After the form closes the caller reads getCurSel,
 * getAllSet and m_nUnitIndex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// =======================================================
// PrintOffsetList
// 印刷位置調整情報リスト表示用画面
// =======================================================
namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// 印刷位置調整情報リスト
    /// </summary>
    public class PrintOffsetList : System.Windows.Forms.Form
    {
        /// <summary>
        /// One grid row. The grid columns bind to the public properties by name through
        /// DataPropertyName, so renaming a property breaks its column; the public fields PageIndex
        /// and m_ptOffset are not shown in the grid.
        /// </summary>
        public class OffsetData
        {
            public int PageIndex;               //ページ番号
            private string m_strSheetName;      //書類名
            private float m_fHorizontalOffset;  //印刷位置・水平方向
            /// <summary>
            /// Offset before unit conversion; the unit handler derives HorizontalOffset and
            /// VerticalOffset from it.
            /// </summary>
            public PointF m_ptOffset;
            private float m_fVerticalOffset;    //印刷位置・垂直方向
            private float m_fHorizontalDirection;//拡大縮小率・水平方向
            private float m_fVerticalDirection; //拡大縮小率・垂直方向
            private bool m_bStretch;             //用紙一杯に表示する
            private bool m_bKeepAspect;          //フィルムの縦横を保護する

            public string SheetName
            {
                set { m_strSheetName = value; }
                get { return m_strSheetName; }
            }
            public float HorizontalOffset
            {
                set { m_fHorizontalOffset = value; }
                get { return m_fHorizontalOffset; }
            }
            public float VerticalOffset
            {
                set { m_fVerticalOffset = value; }
                get { return m_fVerticalOffset; }
            }
            public float HorizontalDirection
            {
                set { m_fHorizontalDirection = value; }
                get { return m_fHorizontalDirection; }
            }
            public float VerticalDirection
            {
                set { m_fVerticalDirection = value; }
                get { return m_fVerticalDirection; }
            }
            public bool Stretch
            {
                set { m_bStretch = value; }
                get { return m_bStretch; }
            }
            public bool KeepAspect
            {
                set { m_bKeepAspect = value; }
                get { return m_bKeepAspect; }
            }
        };

        //データ
        private List<OffsetData> lstData;

        //コントロール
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
        /// Index into the unit combo, cast to ItiUnit. It is set by setData, updated when the unit
        /// changes, and read by the caller after close.
        /// </summary>
        public int m_nUnitIndex = 0;

        //書類全体に印刷位置調整を反映させたかのフェイルセーフフラグ
        private bool m_bAllSet = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 現在選択中のページ番号を取得します
        /// </summary>
        /// <returns>ページ番号</returns>
        public int getCurSel()
        {
            // Returns the row index, which is the list index and not PageIndex; MultiSelect is
            // off, so at most one row is selected.
            if ( gridMain.SelectedRows.Count==0 )
                return -1;
            else
                return gridMain.SelectedRows[0].Index;
        }

        /// <summary>
        /// 現在書類を表示した際の印刷位置調整が全ページに反映されているかを返します
        /// </summary>
        /// <returns>反映済みならTrue</returns>
        public bool getAllSet()
        {
            return m_bAllSet;
        }

        /// <summary>
        /// 印刷位置調整情報リスト
        /// </summary>
        public PrintOffsetList()
        {
            InitializeComponent();
            // ページ設定画面のフォント設定を、印刷プレビュー画面、印刷位置調整情報リストにも適用する
            MainClasses.BelneToLib.ResetControlFont(this);
            lstData = new List<OffsetData>();
        }

        /// <summary>
        /// 印刷位置調整情報リストをセットします
        /// </summary>
        /// <param name="lstDataArg"></param>
        public void setData(List<OffsetData> lstDataArg, int unitIndex)
        {
            // Clear and AddRange keep the same List instance that Load binds to the grid. Entries
            // are references, so apply-all changes the caller's OffsetData objects as well.
            lstData.Clear();
            lstData.AddRange(lstDataArg);

            m_nUnitIndex = unitIndex;
        }

        //
        // イベントハンドラ
        //
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ( lstData==null)
                return;
            m_nUnitIndex = cmbUnit.SelectedIndex;

            // The loop switches CurrentPage to reach each page's document, so the original page is
            // saved here and restored at the end.
            int nStoredCurrentPage = ItiApp.MainFrame.CurrentPage;
            int nIndex = 0;

            for ( int i=0; i<ItiApp.MainFrame.PageCount; i++ )
            {
                ItiApp.MainFrame.CurrentPage = i;
                // Only pages with a background image consume a list entry, so the list must hold
                // one entry per such page, in page order, for nIndex to line up.
                if ( ItiApp.MainFrame.Document.BackgroundImage!=null )
                {
                    // The document's unit is switched to the chosen one only so
                    // GetValueInCurrentUnit converts into it, and it is put back afterward.
                    ItiUnit enumOldUnit = ItiApp.MainFrame._iti6document.m_enumUnit;
                    ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)cmbUnit.SelectedIndex;

                    //単位)
                    PointF fConvert;
                    // In pixel display mode the offset is first scaled by screen DPI over 72; for
                    // example, X = 72 at 96 DPI becomes 96 before conversion.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        fConvert = ItiDocument.GetValueInCurrentUnit(lstData[nIndex].m_ptOffset, false);
                    else
                        fConvert = ItiDocument.GetValueInCurrentUnit(new PointF(ItiApp.ScreenResolution.X * lstData[nIndex].m_ptOffset.X / 72.0f, ItiApp.ScreenResolution.Y * lstData[nIndex].m_ptOffset.Y / 72.0f), false);

                    lstData[nIndex].HorizontalOffset = fConvert.X;
                    lstData[nIndex].VerticalOffset = fConvert.Y;
                    ItiApp.MainFrame._iti6document.m_enumUnit = enumOldUnit;

                    nIndex++;
                }
            }
            // The bound List does not raise change notifications, so the grid must be redrawn to
            // show the new values.
            gridMain.Refresh();
            ItiApp.MainFrame.CurrentPage = nStoredCurrentPage;
        }

        private void btnSettingAll_Click(object sender, EventArgs e)
        {
            if ( this.gridMain.SelectedRows.Count==0 )
                return;

            //同じ設定を全書類に適用するかの確認
            if( System.Windows.Forms.MessageBox.Show(BelneTo.Properties.Resources.ConfirmApplyAll,"",System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK )
                return; // 処理のキャンセル

            //内部データの対象設定
            int nOrgCurrentPage = ItiApp.MainFrame.CurrentPage;
            // nPage indexes the list, while nCurrentPageNumber is the page number used with
            // CurrentPage; a row 1 with PageIndex 3 makes page 3 the source and skips i == 3.
            int nPage = this.gridMain.SelectedRows[0].Index;
            int nCurrentPageNumber = lstData[ nPage ].PageIndex;
            for ( int i=0; i<ItiApp.MainFrame.PageCount; i++ )
            {
                //カレントページは除外する
                if ( i==nCurrentPageNumber )
                    continue;

                // The source page's background is rechecked on every pass; if it has none, every
                // target is skipped.
                ItiApp.MainFrame.CurrentPage = nCurrentPageNumber;
                if ( ItiApp.MainFrame.Document.BackgroundImage==null )
                    continue;

                ItiApp.MainFrame.CurrentPage = i;
                if ( ItiApp.MainFrame.Document.BackgroundImage==null )
                    continue;

                // カレントページに戻し、リストの情報から設定内容を取得する
                ItiApp.MainFrame.CurrentPage = nCurrentPageNumber;

                //--設定内容の取得---------------------------------------------------
                float fMoveX = lstData[nPage].m_ptOffset.X;
                float fMoveY = lstData[nPage].m_ptOffset.Y;
                // Scale, stretch and lock rate are read from the source page's document, so
                // CurrentPage must be the source page at this point; only the offset comes from
                // the list entry.
                float fMoveR = ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                float fMoveS = ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                bool bMoveZ = ItiApp.MainFrame.Document.m_bStretchToPage;
                bool bMoveV = ItiApp.MainFrame.Document.SetLockRate;

                //--設定内容の反映---------------------------------------------------
                // 反映先のページに再度戻し、設定反映する
                ItiApp.MainFrame.CurrentPage = i;

                // CurrentPage is now the target page, so these writes change that page's document.
                ItiApp.MainFrame.Document.m_ptCoordinate.X = fMoveX;
                ItiApp.MainFrame.Document.m_ptCoordinate.Y = fMoveY;
                ItiApp.MainFrame.Document.m_szfPrintScale.Width = fMoveR;
                ItiApp.MainFrame.Document.m_szfPrintScale.Height = fMoveS;
                ItiApp.MainFrame.Document.m_bStretchToPage = bMoveZ;
                ItiApp.MainFrame.Document.SetLockRate = bMoveV;
            }

            // Every other list entry, including pages skipped above, gets the selected row's
            // values, already converted to the current unit, so no reconversion is needed; PointF
            // is a struct and is copied by value.
            for (int i = 0; i < lstData.Count; i++)
            {
                if (i == nPage)
                    continue;
                lstData[i].m_ptOffset = lstData[nPage].m_ptOffset;
                lstData[i].VerticalOffset = lstData[nPage].VerticalOffset;
                lstData[i].HorizontalOffset = lstData[nPage].HorizontalOffset;
                lstData[i].VerticalDirection = lstData[nPage].VerticalDirection;
                lstData[i].HorizontalDirection = lstData[nPage].HorizontalDirection;
                lstData[i].Stretch = lstData[nPage].Stretch;
                lstData[i].KeepAspect = lstData[nPage].KeepAspect;
            }
            ItiApp.MainFrame.CurrentPage = nOrgCurrentPage;
            // This is the only place the flag is set to true; getAllSet reports it to the caller.
            m_bAllSet = true;
            gridMain.Refresh();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is also the form's CancelButton with DialogResult Cancel, so Esc closes with
            // the same result.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void PrintOffsetList_Load(object sender, EventArgs e)
        {
            ItiApp.RescaleControlFont(this);

            // The grid is bound here and not in the constructor, so setData must run before the
            // form loads.
            this.gridMain.DataSource = this.lstData;

            // With a single entry there is nothing to copy to; with none, the handler returns
            // because no row is selected.
            if ( lstData.Count==1 )
                btnSettingAll.Enabled = false;
            else
                btnSettingAll.Enabled = true;

            //単位一覧
            this.cmbUnit.Items.Clear();
            // Replaces the designer's two items with the unit table, so m_nUnitIndex must be a
            // valid index into UNIT_TEXT_JAPAN.
            for ( int i=0; i<ItiDocument.UNIT_TEXT_JAPAN.Length; i++ )
                this.cmbUnit.Items.Add(ItiDocument.UNIT_TEXT_JAPAN[i]);

            // The combo was just cleared to index -1, so this assignment normally raises
            // SelectedIndexChanged and converts the offsets into the stored unit when the form
            // opens.
            this.cmbUnit.SelectedIndex = m_nUnitIndex;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a read-only, single-row, full-row-select grid whose columns bind by
        /// DataPropertyName; offsets are formatted to one decimal place and scales to four.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle styleAlternatingRows = new DataGridViewCellStyle();
            DataGridViewCellStyle styleColumnHeaders = new DataGridViewCellStyle();
            DataGridViewCellStyle styleDefault = new DataGridViewCellStyle();
            DataGridViewCellStyle styleName = new DataGridViewCellStyle();
            DataGridViewCellStyle styleUnit = new DataGridViewCellStyle();
            DataGridViewCellStyle styleUnit2 = new DataGridViewCellStyle();
            DataGridViewCellStyle styleDirection1 = new DataGridViewCellStyle();
            DataGridViewCellStyle styleDirection2 = new DataGridViewCellStyle();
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
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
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
            this.cmbUnit.Items.AddRange(new object[] { "インチ（inch）", "ミリ（mm）" });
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
            styleAlternatingRows.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gridMain.AlternatingRowsDefaultCellStyle = styleAlternatingRows;
            this.gridMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            styleColumnHeaders.Alignment = DataGridViewContentAlignment.MiddleCenter;
            styleColumnHeaders.BackColor = SystemColors.Control;
            styleColumnHeaders.Font = new Font("Meiryo UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            styleColumnHeaders.ForeColor = SystemColors.WindowText;
            styleColumnHeaders.SelectionBackColor = SystemColors.Highlight;
            styleColumnHeaders.SelectionForeColor = SystemColors.HighlightText;
            styleColumnHeaders.WrapMode = DataGridViewTriState.True;
            this.gridMain.ColumnHeadersDefaultCellStyle = styleColumnHeaders;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Columns.AddRange(new DataGridViewColumn[] {
                this.columnName,
                this.columnUnit,
                this.columnUnit2,
                this.columnDirection1,
                this.columnDirection2,
                this.columnStretch,
                this.columnLock});
            styleDefault.Alignment = DataGridViewContentAlignment.MiddleCenter;
            styleDefault.BackColor = SystemColors.Window;
            styleDefault.Font = new Font("Meiryo UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            styleDefault.ForeColor = SystemColors.ControlText;
            styleDefault.SelectionBackColor = SystemColors.Highlight;
            styleDefault.SelectionForeColor = SystemColors.HighlightText;
            styleDefault.WrapMode = DataGridViewTriState.False;
            this.gridMain.DefaultCellStyle = styleDefault;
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
            styleName.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.columnName.DefaultCellStyle = styleName;
            this.columnName.FillWeight = 2f;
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
            styleUnit.Alignment = DataGridViewContentAlignment.MiddleCenter;
            styleUnit.Format = "N1";
            styleUnit.NullValue = "0";
            this.columnUnit.DefaultCellStyle = styleUnit;
            this.columnUnit.FillWeight = 1f;
            this.columnUnit.HeaderText = "水平位置";
            this.columnUnit.Name = "columnUnit";
            this.columnUnit.ReadOnly = true;
            //
            // columnUnit2
            //
            this.columnUnit2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnUnit2.DataPropertyName = "VerticalOffset";
            styleUnit2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            styleUnit2.Format = "N1";
            styleUnit2.NullValue = "0";
            this.columnUnit2.DefaultCellStyle = styleUnit2;
            this.columnUnit2.FillWeight = 1f;
            this.columnUnit2.HeaderText = "垂直位置";
            this.columnUnit2.Name = "columnUnit2";
            this.columnUnit2.ReadOnly = true;
            //
            // columnDirection1
            //
            this.columnDirection1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnDirection1.DataPropertyName = "HorizontalDirection";
            styleDirection1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            styleDirection1.Format = "N4";
            styleDirection1.NullValue = "0";
            this.columnDirection1.DefaultCellStyle = styleDirection1;
            this.columnDirection1.FillWeight = 1f;
            this.columnDirection1.HeaderText = "水平方向";
            this.columnDirection1.Name = "columnDirection1";
            this.columnDirection1.ReadOnly = true;
            //
            // columnDirection2
            //
            this.columnDirection2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnDirection2.DataPropertyName = "VerticalDirection";
            styleDirection2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            styleDirection2.Format = "N4";
            styleDirection2.NullValue = "0";
            this.columnDirection2.DefaultCellStyle = styleDirection2;
            this.columnDirection2.FillWeight = 1f;
            this.columnDirection2.HeaderText = "垂直方向";
            this.columnDirection2.Name = "columnDirection2";
            this.columnDirection2.ReadOnly = true;
            //
            // columnStretch
            //
            this.columnStretch.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnStretch.DataPropertyName = "Stretch";
            this.columnStretch.FillWeight = 1f;
            this.columnStretch.HeaderText = "ストレッチ";
            this.columnStretch.Name = "columnStretch";
            this.columnStretch.ReadOnly = true;
            //
            // columnLock
            //
            this.columnLock.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnLock.DataPropertyName = "KeepAspect";
            this.columnLock.FillWeight = 1f;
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.AutoScaleDimensions = new SizeF(6f, 13f);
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
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
