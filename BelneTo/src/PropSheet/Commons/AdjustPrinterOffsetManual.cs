/*
 * Edits a document's print offset, print scale, stretch-to-page and aspect-lock settings, and
 * previews them on a bitmap sized to the paper. Before a sheet's settings are first changed, its
 * original values are saved in four dictionaries keyed by page index. When the dialog closes with
 * Cancel, ProcessCancel writes those values back. btnOK_Click compares them with the edited values
 * and sets each page's m_bUpdate flag. Each control handler writes its value straight into
 * Document, redraws through UpdateImage and refreshes the reset button through UpdateControl. It
 * also copies the value into ItiRegistry.AutoValue. The bIsLoading flag makes the handlers return
 * early while the code itself is setting control values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BelneTo.MainClasses;
using BelneTo.Properties;
using Jalrelin.dialogs;
using static BelneTo.PropSheet.Commons.AdjustBackImageExt;

namespace BelneTo.PropSheet.Commons
{
	/// <summary>
	/// Dialog that edits one sheet at a time. The sheet is chosen in cmbSheet, and the edits are
	/// written straight into that sheet's document object.
	/// </summary>
	internal class AdjustPrinterOffsetManual : Form
    {
		/// <summary>
		/// The document being edited. cmbSheet_SelectedIndexChanged replaces it, so it can differ
		/// from the main frame's current document after that handler restores CurrentPage.
		/// </summary>
		private ItiDocument Document;
		/// <summary>
		/// View used by UpdateImage to paint the background image and the page objects into the
		/// preview bitmap.
		/// </summary>
		private ItiObjectView m_itiObjVeiw;
		/// <summary>
		/// Preview bitmap sized to the paper at the background image's resolution. It is rebuilt
		/// whenever a sheet is loaded and is shown in the picture box.
		/// </summary>
		private Bitmap m_bmpPrint;
		/// <summary>
		/// Keyed by page index. The first value saved for a page is kept, because the code adds a
		/// key only when it is missing.
		/// </summary>
		private Dictionary<int, bool> dic_bStretchToPageOld = new Dictionary<int, bool>(); //拉伸的前选项
		private Dictionary<int, bool> dic_bFixRateOld = new Dictionary<int, bool>(); //长宽比保护的前选项
		private Dictionary<int, SizeF> dic_szfPrintScaleOld = new Dictionary<int, SizeF>(); //缩放比例老的属性
		/// <summary>
		/// The point saved here has the sign that Document.m_ptCoordinate holds while the dialog is
		/// open. btnOK_Click and ProcessCancel negate the live value before comparing or restoring.
		/// </summary>
		private Dictionary<int, PointF> dic_ptCoordinateOld = new Dictionary<int, PointF>(); //位置老的属性
		/// <summary>
		/// Page index of the sheet last loaded. btnOK_Click reads its saved values to fill the
		/// AutoValue stretch and lock settings.
		/// </summary>
		private int m_nPageSelect;
		/// <summary>
		/// Maps positions in cmbSheet to page indexes in the main frame. It is filled by
		/// setSheetList.
		/// </summary>
		private List<int> lstIndex;

		/// <summary>
		/// Offset actually passed to Paint. It is the document coordinate plus the applied registry
		/// moves when ApplyPrint is set.
		/// </summary>
		PointF m_ptCoordinateNew = new PointF();
		/// <summary>
		/// Paper size, with orientation applied: X is the width and Y is the height. The arithmetic
		/// below treats both as hundredths of an inch.
		/// </summary>
		PointF ptPageSize = new PointF();
		/// <summary>
		/// Picture box location at the moment the mouse was pressed. In the scrolling panel it is
		/// the negative of the scroll position.
		/// </summary>
		Point ptPicLoc = Point.Empty;
		/// <summary>
		/// Screen point where the drag started. The drag distance is measured from here.
		/// </summary>
		Point ptLBtn = Point.Empty;
		/// <summary>
		/// The four flags below are set while an out-of-range entry is being reverted. They are
		/// cleared when a value is accepted.
		/// </summary>
		[NonSerialized]
		private bool m_bHorScaleInvalid = false;
		[NonSerialized]
		private bool m_bVerScaleInvalid = false;
		[NonSerialized]
		private bool m_bVerMoveInvalid = false;
		[NonSerialized]
		private bool m_bHorMoveInvalid = false;

		/// <summary>
		/// Cursors for the drag-to-scroll picture. picture_MouseMove scrolls only while the hold
		/// cursor is set, so the cursor doubles as the "dragging" state.
		/// </summary>
		Cursor m_cursorHandHold = null;
		Cursor m_cursorHandUnhold = null;

        /// <summary>
        /// Last scale values that were accepted, as shown in the controls. Invalid or empty entries
        /// are reverted to these.
        /// </summary>
        private Decimal decNumVerScale;
        private Decimal decNumHorScale;

        #region 属性
        /// <summary>
        /// 重置状态
        /// </summary>
        public bool m_bReset = false;
        /// <summary>
        /// 加载状态
        /// </summary>
        private bool bIsLoading = false;
        /// <summary>
        /// Direction that timer_value repeats while an arrow button is held down. NONE makes the
        /// tick do nothing.
        /// </summary>
        private PAGE_OFFSET_MOUSE_DOWN_EVENT m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.NONE;
        /// <summary>
        /// Unit that was in effect when the sheet was loaded. ProcessCancel puts it back on the
        /// main document.
        /// </summary>
        private ItiUnit unitOld = ItiUnit.Centimeter;
        /// <summary>
        /// Zoom percentages offered in cmb_zoom. Item indexes match the combo box, and the first
        /// and last entries bound the trackbar.
        /// </summary>
        private List<float> listZoom = new List<float>();
        private int m_nMaxZoom = 5;
        #endregion

        private System.ComponentModel.IContainer components;
        private Panel panel;
        private GroupBox grpMove;
        private NumericUpDown numVer;
        private NumericUpDown numHor;
        private Label label3;
        private Label label2;
        private GroupBox grpScale;
        private CheckBox chkStretch;
        private CheckBox chkFixRelation;
        private NumericUpDown numVerScale;
        private NumericUpDown numHorScale;
        private Label label5;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel;
        private ComboBox cmb_zoom;
        private TrackBar track_zoom;
        private Panel panel7;
        private Button btn_move_left;
        private Button btn_move_right;
        private Button btn_move_down;
        private Button btn_move_up;
        private Button btn_reset;
        private Timer timer_value;
        private PictureBox picture;
        private Panel panel1;
        private Label label1;
        private ComboBox cmbUnit;
        private Panel panel5;
        private Button btn_help;
        private Button btnOK;
        private Button btnCancel;
        private Button btnShowList;
        private ComboBox cmbSheet;
        private Label label6;

        /// <summary>
        /// Sets up the controls before Load runs. It loads the two hand cursors from files under
        /// the application's Resources folder, fills the unit list from UNIT_TEXT_JAPAN and fills
        /// the zoom list with 12, 50, 100, 150 and 200 percent.
        /// </summary>
        public AdjustPrinterOffsetManual(ItiDocument itiDoc, ItiObjectView itiObjectView)
        {
            InitializeComponent();
            BelneToLib.ResetControlFont(this);

            Document = itiDoc;
            m_nPageSelect = ItiApp.MainFrame.CurrentPage;
            m_itiObjVeiw = itiObjectView;

            // The Cursor constructor throws if either file is missing, which would stop the dialog
            // from being created.
            m_cursorHandHold = new Cursor(Application.StartupPath + @"\Resources\cursor_hand_hold.cur");
            m_cursorHandUnhold = new Cursor(Application.StartupPath + @"\Resources\cursor_hand_unhold.cur");
            picture.Cursor = m_cursorHandUnhold;
			picture.SizeMode = PictureBoxSizeMode.Zoom;

			// Clears the items the designer added, so the unit list indexes line up with the
			// UNIT_TEXT_JAPAN array and with ItiUnit values.
			cmbUnit.Items.Clear();
			for (int nIndex = 0; nIndex < ItiDocument.UNIT_TEXT_JAPAN.Length; ++ nIndex)
			{
				cmbUnit.Items.Add(ItiDocument.UNIT_TEXT_JAPAN[nIndex]);
			}

            listZoom.Add(12);
            listZoom.Add(50);
            listZoom.Add(100);
            listZoom.Add(150);
            listZoom.Add(200);

            cmb_zoom.Items.Clear();
            foreach (float fZoom in listZoom)
            {
                int nZoom = (int) fZoom;
                cmb_zoom.Items.Add(Convert.ToString(nZoom) + "%");
            }
            // Trackbar range is 12 to 200, taken from the first and last list entries. Values
            // between the presets can be chosen there but not in the combo box.
            track_zoom.Minimum = (int)listZoom[0];
            track_zoom.Maximum = (int)listZoom[listZoom.Count - 1];
            track_zoom.LargeChange = 50;
		}

		/// <summary>
		/// Fills the controls from Document while bIsLoading is set, so their change handlers
		/// return early. It also saves the page's original values and draws the first preview. Any
		/// exception is logged and the dialog closes.
		/// </summary>
		private void AdjustPrinterOffsetManual_Load(object sender, EventArgs e)
        {
			try
			{
				bIsLoading = true;

				// Kept so that Cancel can restore the unit even if the user changes it here.
				unitOld = ItiApp.MainFrame._iti6document.m_enumUnit;

				Document.m_ptCoordinate = new PointF(Document.m_ptCoordinate.X, Document.m_ptCoordinate.Y);

				// A landscape page swaps the paper's width and height.
				if (!Document.m_bPrintPortrait)
				{
					ptPageSize.X = Document.m_PaperSize.Height;
					ptPageSize.Y = Document.m_PaperSize.Width;
				}
				else
				{
					ptPageSize.X = Document.m_PaperSize.Width;
					ptPageSize.Y = Document.m_PaperSize.Height;
				}

				float fHorzRes = Document.BackgroundImage.HorizontalResolution;
				float fVertRes = Document.BackgroundImage.VerticalResolution;
				// Pixel size is (hundredths × DPI ÷ 100). For example, 827 hundredths at 200 DPI
				// gives a 1654-pixel-wide bitmap.
				m_bmpPrint = new Bitmap(Convert.ToInt32(ptPageSize.X * fHorzRes / 100f), Convert.ToInt32(ptPageSize.Y * fVertRes / 100f));
				m_bmpPrint.SetResolution(fHorzRes, fVertRes);

                // Saves the stretch flag only the first time this page is seen, so a reload keeps
                // the true original.
                if (!dic_bStretchToPageOld.ContainsKey(ItiApp.MainFrame.CurrentPage))
                {
                    dic_bStretchToPageOld.Add(ItiApp.MainFrame.CurrentPage, Document.m_bStretchToPage);
                }
                chkStretch.Checked = Document.m_bStretchToPage;

                PointF ptCoordinate;
                // Coordinates are stored in points. In pixel display mode they are scaled by
                // screen DPI ÷ 72 before conversion: 72 points at 96 DPI becomes 96.
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    ptCoordinate = ItiDocument.GetValueInCurrentUnit(Document.m_ptCoordinate);
                }
                else
                {
                    ptCoordinate = ItiDocument.GetValueInCurrentUnit(new PointF(ItiApp.ScreenResolution.X * Document.m_ptCoordinate.X / 72, ItiApp.ScreenResolution.Y * Document.m_ptCoordinate.Y / 72));
                }
                numHor.Value = Convert.ToDecimal(ptCoordinate.X);
                numVer.Value = Convert.ToDecimal(ptCoordinate.Y);
                if (!dic_ptCoordinateOld.ContainsKey(ItiApp.MainFrame.CurrentPage))
                {
                    dic_ptCoordinateOld.Add(ItiApp.MainFrame.CurrentPage, Document.m_ptCoordinate);
                }

                // When the back image is printed, the document stores the reciprocal of the scale.
                // A stored 0.5 is therefore shown as 2.000.
                if (Document.m_bPrintBackImage)
				{
					numHorScale.Value = Convert.ToDecimal(1 / Document.m_szfPrintScale.Width);
					numVerScale.Value = Convert.ToDecimal(1 / Document.m_szfPrintScale.Height);
				}
				else
				{
					numHorScale.Value = Convert.ToDecimal(Document.m_szfPrintScale.Width);
					numVerScale.Value = Convert.ToDecimal(Document.m_szfPrintScale.Height);
				}
                // Starts the "last accepted" values that the scale handlers revert to.
                decNumHorScale = numHorScale.Value;
                decNumVerScale = numVerScale.Value;
                if (!dic_szfPrintScaleOld.ContainsKey(ItiApp.MainFrame.CurrentPage))
                {
                    dic_szfPrintScaleOld.Add(ItiApp.MainFrame.CurrentPage, Document.m_szfPrintScale);
                }

                if (!dic_bFixRateOld.ContainsKey(ItiApp.MainFrame.CurrentPage))
                {
                    dic_bFixRateOld.Add(ItiApp.MainFrame.CurrentPage, Document.SetLockRate);
                }
                chkFixRelation.Checked = Document.SetLockRate;
                // The cast assumes the unit combo items follow the ItiUnit order.
                cmbUnit.SelectedIndex = (int)ItiApp.MainFrame._iti6document.m_enumUnit;
                float fRatePaper = Convert.ToSingle(m_bmpPrint.Height) / Convert.ToSingle(m_bmpPrint.Width);
                float fRaterPanel = Convert.ToSingle(panel.Height) / Convert.ToSingle(panel.Width);

                // Index 2 is 100%. Setting the index does not trigger zooming because bIsLoading
                // is set, so Zoom is called explicitly below.
                cmb_zoom.SelectedIndex = 2;
                track_zoom.Value = (int)listZoom[2];
                this.picture.Invalidate();
                // Draws the page before Zoom sizes the picture box to the bitmap.
                UpdateImage();
                Zoom(listZoom[2]);
                UpdateControl();

                bIsLoading = false;
			}
			catch (Exception ep)
			{
				ItiApp.WriteBJYLogFile(ep.ToString());
				bIsLoading = false;

				this.Close();
			}
        }
        /// <summary>
        /// 表档号列表设置
        /// </summary>
        /// <param name="lstSheetString">清单</param>
        /// <param name="lstIndex">下标</param>
        /// <param name="nCur">当前选择默认0</param>
        public void setSheetList(List<string> lstSheetString, System.Collections.Generic.List<int> lstIndex, int nCur = 0)
        {
            // Copies the index list before adding items, because setting SelectedIndex below runs
            // cmbSheet_SelectedIndexChanged, which reads lstIndex.
            this.lstIndex = new List<int>();
            this.lstIndex.AddRange(lstIndex);
            for (int i = 0; i < lstSheetString.Count; i++)
            {
                this.cmbSheet.Items.Add(lstSheetString[i]);
            }
            // Changing the selection from nothing to nCur loads that sheet through the
            // selection-changed handler. nCur must be a valid item index.
            this.cmbSheet.SelectedIndex = nCur;
        }

		/// <summary>
		/// Reapplies the trackbar's zoom so the picture box keeps its size relative to the bitmap
		/// after the form is resized.
		/// </summary>
		private void AdjustPrinterOffsetManual_Resize(object sender, EventArgs e)
		{
            track_zoom_ValueChanged(sender, e);
		}

		/// <summary>
		/// Sizes the picture box to the bitmap times the zoom percentage; the Zoom size mode then
		/// scales the image into it. For example, a 1654×2339 bitmap at 50% gives an 827×1170 box.
		/// It returns without change if no bitmap has been built yet.
		/// </summary>
		private void Zoom(float fZoom)
        {
			if (m_bmpPrint == null)
			{
				return;
			}

			Size panelSize = new Size(Convert.ToInt32(Convert.ToSingle(m_bmpPrint.Width) * fZoom / 100f), Convert.ToInt32(Convert.ToSingle(m_bmpPrint.Height) * fZoom / 100f));

            picture.Width = panelSize.Width;
			picture.Height = panelSize.Height;

            this.Invalidate(true);
        }
		
		/// <summary>
		/// Redraws the whole preview from scratch: white page, then the background image (unless it
		/// is printed), then the page objects at the current offset. The background is drawn inside
		/// a graphics container so that its scale transforms do not apply to the objects drawn
		/// later.
		/// </summary>
		private void UpdateImage()
		{
			Graphics g = Graphics.FromImage(m_bmpPrint);
			g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, m_bmpPrint.Width, m_bmpPrint.Height));

			// Page size in the graphics unit chosen below. Hundredths of an inch become points
			// (×72÷100) or image pixels (×DPI÷100).
			SizeF szfPageSize; // ポイント、またはピクセル
			if (!ItiDocument.DisplaySystemPixelUnit)
			{
				g.PageUnit = GraphicsUnit.Point;
				szfPageSize = new SizeF(ptPageSize.X * 72 / 100, ptPageSize.Y * 72 / 100);
			}
			else
			{
				g.PageUnit = GraphicsUnit.Pixel;
				szfPageSize = new SizeF(ptPageSize.X * Document.BackgroundImage.HorizontalResolution / 100, ptPageSize.Y * Document.BackgroundImage.VerticalResolution / 100);
			}

			if (!Document.m_bPrintBackImage)
			{
				GraphicsContainer gContainer = g.BeginContainer();

				// In pixel mode, scales from the image's resolution to the graphics DPI so that
				// one image pixel maps correctly.
				if (ItiDocument.DisplaySystemPixelUnit)
				{
					g.ScaleTransform(g.DpiX / Document.BackgroundImage.HorizontalResolution, g.DpiY / Document.BackgroundImage.VerticalResolution, MatrixOrder.Append);
				}

				if (Document.m_bStretchToPage)
				{
					Bitmap bmpOriginal = Document.BackgroundImage;

					SizeF szfOriginal;
					if (!ItiDocument.DisplaySystemPixelUnit)
					{
						szfOriginal = new SizeF(72 * bmpOriginal.Width / bmpOriginal.HorizontalResolution, 72 * bmpOriginal.Height / bmpOriginal.VerticalResolution);
					}
					else
					{
						szfOriginal = bmpOriginal.Size;
					}

					// With the aspect ratio locked, one factor fits the side that is tighter. For
					// a 612×792-point page and a 1000×1000 image, 1.29 > 1, so the factor is
					// 612÷1000 = 0.612, which fits the width and leaves space vertically.
					if (Document.SetLockRate)
					{
						if ((szfPageSize.Height / szfPageSize.Width) > (szfOriginal.Height / szfOriginal.Width))
						{
							float fRate = szfPageSize.Width / szfOriginal.Width;
							g.ScaleTransform(fRate, fRate, MatrixOrder.Append);
						}
						else
						{
							float fRate = szfPageSize.Height / szfOriginal.Height;
							g.ScaleTransform(fRate, fRate, MatrixOrder.Append);
						}
					}
					else
					{
						// Without the lock, width and height stretch on their own to fill the page
						// exactly.
						g.ScaleTransform(szfPageSize.Width / szfOriginal.Width, szfPageSize.Height / szfOriginal.Height, MatrixOrder.Append);
					}
				}
                m_itiObjVeiw.DrawBackImage(picture, g, true, false);
                g.EndContainer(gContainer);
            }

            // When applied moves are active, they are added on top of the document coordinate for
            // the preview: ApplyVerzMove goes to X and ApplyHorzMove to Y.
            if (ItiRegistry.AutoValue.ApplyPrint)
            {
                m_ptCoordinateNew = new PointF(Document.m_ptCoordinate.X + ItiRegistry.AutoValue.ApplyVerzMove, Document.m_ptCoordinate.Y + ItiRegistry.AutoValue.ApplyHorzMove);
            }
            else
            {
                m_ptCoordinateNew = new PointF(Document.m_ptCoordinate.X, Document.m_ptCoordinate.Y);
            }

            m_itiObjVeiw.Paint(picture, g, true, false, new PointF(), m_ptCoordinateNew);
			// Reassigns the same bitmap so the picture box shows the new contents. The Graphics
			// object is released only after all drawing is done.
			picture.Image = m_bmpPrint;
			g.Dispose();
            picture.Invalidate();
        }

        /// <summary>
        /// Deferred through BeginInvoke by the scale handlers, so the message box appears after the
        /// current change event has finished.
        /// </summary>
        private void ShowError()
        {
            MessageBox.Show(Resources.PrintScaleInvalid, Application.ProductName);
        }

        /// <summary>
        /// Scale boxes are editable only when stretch is off, and the aspect lock only when stretch
        /// is on. Reset is enabled if any value differs from neutral after rounding offsets to 1
        /// decimal and scales to 3. For example, an offset of 0.04 rounds to 0.0 and counts as
        /// neutral.
        /// </summary>
        private void UpdateControl()
        {
			numHorScale.Enabled = numVerScale.Enabled = !chkStretch.Checked;
			chkFixRelation.Enabled = chkStretch.Checked;

            btn_reset.Enabled = !Math.Round(numHor.Value, 1).Equals(0m) || !Math.Round(numVer.Value, 1).Equals(0m) || !Math.Round(numHorScale.Value, 3).Equals(1m) || !Math.Round(numVerScale.Value, 3).Equals(1m);
		}
        #region 偏移
		/// <summary>
		/// Shared ValueChanged handler for both offset boxes. Values above 100000 in absolute size
		/// are rejected by showing the document's coordinate again. Otherwise the pair is converted
		/// to points, stored in Document and redrawn. It returns early while loading or when either
		/// box's text is empty.
		/// </summary>
		private void numHor_TextChanged(object sender, EventArgs e)
		{
			if (bIsLoading || Document == null)
			{
				return;
			}

			if (numHor.Text.Length == 0 || numVer.Text.Length == 0)
			{
				return;
			}

            try
            {
                // Reverting sets both boxes, which raises this handler again. The flag stops that
                // nested call from reverting a second time.
                if (Math.Abs(Convert.ToSingle(numHor.Value)) > 100000 && !m_bHorMoveInvalid)
                {
                    m_bHorMoveInvalid = true;
                    PointF ptCoordinate = new PointF();

                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        ptCoordinate = ItiDocument.GetValueInCurrentUnit(Document.m_ptCoordinate);
                    }
                    else
                    {
                        ptCoordinate = ItiDocument.GetValueInCurrentUnit(new PointF(ItiApp.ScreenResolution.X * Document.m_ptCoordinate.X / 72, ItiApp.ScreenResolution.Y * Document.m_ptCoordinate.Y / 72));
                    }

                    numHor.Value = Convert.ToDecimal(ptCoordinate.X);
                    numVer.Value = Convert.ToDecimal(ptCoordinate.Y);
                }
                else if (Math.Abs(Convert.ToSingle(numVer.Value)) > 100000 && !m_bHorMoveInvalid)
                {
                    m_bHorMoveInvalid = true;
                    PointF ptCoordinate = new PointF();
                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        ptCoordinate = ItiDocument.GetValueInCurrentUnit(Document.m_ptCoordinate);
                    }
                    else
                    {
                        ptCoordinate = ItiDocument.GetValueInCurrentUnit(new PointF(ItiApp.ScreenResolution.X * Document.m_ptCoordinate.X / 72, ItiApp.ScreenResolution.Y * Document.m_ptCoordinate.Y / 72));
                    }

                    numHor.Value = Convert.ToDecimal(ptCoordinate.X);
                    numVer.Value = Convert.ToDecimal(ptCoordinate.Y);
                }
                else
                {
                    m_bHorMoveInvalid = false;

                    // Both boxes are read together, so a change to either one rewrites the full
                    // coordinate.
                    Document.m_ptCoordinate = ItiDocument.GetValueInPoint(new PointF(Convert.ToSingle(numHor.Value), Convert.ToSingle(numVer.Value)));
                    UpdateImage();
                }
                UpdateControl();
            }
            catch (Exception ep)
            {
                ItiApp.WriteBJYLogFile(ep.ToString());
            }

            // AutoValue
            ItiRegistry.AutoValue.PrintHorizMove = -Document.m_ptCoordinate.Y;
			ItiRegistry.AutoValue.PrintVertMove = -Document.m_ptCoordinate.X;
		}
        #endregion
        #region 水平方向
        /// <summary>
        /// Accepts a new horizontal scale. A negative value shows the error and reverts; a value
        /// above the control's Maximum (100 by NumericUpDown default, since the designer sets none)
        /// reverts silently. Otherwise it stores the value, inverting it when the back image is
        /// printed. Zero is stored without redrawing and without becoming the last accepted value;
        /// numHorScale_LostFocus then rejects it.
        /// </summary>
        private void numHorScale_TextChanged(object sender, EventArgs e)
        {
			if (bIsLoading || Document == null)
			{
				return;
			}

            try
            {
                try
                {
                    // Parsing Text can throw on partial input. The inner catch then clears the
                    // box, and numHorScale_LostFocus restores the last accepted value.
                    if (Convert.ToSingle(numHorScale.Text) < 0 && !m_bHorScaleInvalid)
                    { 
                        m_bHorScaleInvalid = true;

                        this.BeginInvoke(new MethodInvoker(this.ShowError));
                        numHorScale.Text = Convert.ToString(decNumHorScale);
                    }
                    else if (Math.Abs(Convert.ToSingle(numHorScale.Text)) > Convert.ToSingle(numHorScale.Maximum) && !m_bHorScaleInvalid)
                    {
                        m_bHorScaleInvalid = true;
                        numHorScale.Text = Convert.ToString(decNumHorScale);
                    }
                    else
                    {
                        m_bHorScaleInvalid = false;

                        // The new width replaces only the horizontal scale. The height is kept
                        // from the current document value.
                        Document.m_szfPrintScale = new SizeF(Convert.ToSingle(numHorScale.Value), Document.m_szfPrintScale.Height);
                        if (Document.m_szfPrintScale.Width != 0)
                        {
                            if (Document.m_bPrintBackImage)
                            {
                                // Stored as a reciprocal to match how Load displays it: an entry
                                // of 2 is stored as 0.5.
                                Document.m_szfPrintScale.Width = 1 / Document.m_szfPrintScale.Width;
                            }

                            if (Convert.ToSingle(numHorScale.Text) > 0)
                            {
                                decNumHorScale = Convert.ToDecimal(numHorScale.Text);
                                UpdateImage();
                            }
                        }
                    }
                    UpdateControl();
                }
                catch (Exception)
                {
                    numHorScale.Text = "";
                    return;
                }
            }
            catch (Exception ep)
            {
                ItiApp.WriteBJYLogFile(ep.ToString());
            }
            // AutoValue
            ItiRegistry.AutoValue.PrintWidthRate = Document.m_szfPrintScale.Width;

		}
		/// <summary>
		/// Runs when the box loses focus. Empty text goes back to the last accepted value, and a
		/// zero or negative value shows the error and reverts. This catches the zero that the
		/// change handler lets through.
		/// </summary>
		private void numHorScale_LostFocus(object sender, EventArgs e)
		{
			if (numHorScale.Text.Equals(""))
			{
                numHorScale.Text = Convert.ToString(decNumHorScale);
			}
			else
			{
				if (Convert.ToSingle(numHorScale.Text) <= 0)
				{
					this.BeginInvoke(new MethodInvoker(this.ShowError));
                    numHorScale.Text = Convert.ToString(decNumHorScale);
				}
            }
		}
        #endregion
        #region 垂直方向
        /// <summary>
        /// Vertical counterpart of numHorScale_TextChanged, with the same rules. The new value
        /// replaces only the height, is inverted when the back image is printed, and is copied to
        /// PrintHeightRate.
        /// </summary>
        private void numVerScale_TextChanged(object sender, EventArgs e)
        {
			if (bIsLoading || Document == null)
			{
				return;
			}

            try
            {
                try
                {
                    if (Convert.ToSingle(numVerScale.Text) < 0 && !m_bVerScaleInvalid)
                    {
                        m_bVerScaleInvalid = true;     
                        this.BeginInvoke(new MethodInvoker(this.ShowError));
                        numVerScale.Text = Convert.ToString(decNumVerScale);
                    }
                    else if (Math.Abs(Convert.ToSingle(numVerScale.Text)) > Convert.ToSingle(numVerScale.Maximum) && !m_bVerScaleInvalid)
                    {
                        m_bVerScaleInvalid = true;
                        numVerScale.Text = Convert.ToString(decNumVerScale);
                    }
                    else
                    {
                        m_bVerScaleInvalid = false;

                        Document.m_szfPrintScale = new SizeF(Document.m_szfPrintScale.Width, Convert.ToSingle(numVerScale.Value));
                        if (Document.m_szfPrintScale.Height != 0)
                        {
                            if (Document.m_bPrintBackImage)
                            {
                                Document.m_szfPrintScale.Height = 1 / Document.m_szfPrintScale.Height;
                            }

                            if (Convert.ToSingle(numVerScale.Text) > 0)
                            {
                                decNumVerScale = Convert.ToDecimal(numVerScale.Text);
                                UpdateImage();
                            }
                        }
                    }
                    UpdateControl();
                }
                catch (Exception)
                {
                    numVerScale.Text = "";
                    return;
                }
            }
            catch (Exception ep)
            {
                ItiApp.WriteBJYLogFile(ep.ToString());
            }

            // AutoValue
            ItiRegistry.AutoValue.PrintHeightRate = Document.m_szfPrintScale.Height;
        }

		/// <summary>
		/// Vertical counterpart of numHorScale_LostFocus: restores the last accepted value when the
		/// box is empty, zero or negative.
		/// </summary>
		private void numVerScale_LostFocus(object sender, EventArgs e)
		{
			if (numVerScale.Text.Equals(""))
			{
                numVerScale.Text = Convert.ToString(decNumVerScale);
			}
			else
			{
				if (Convert.ToSingle(numVerScale.Text) <= 0)
				{
					this.BeginInvoke(new MethodInvoker(this.ShowError));
                    numVerScale.Text = Convert.ToString(decNumVerScale);
				}
			}
		}
        #endregion

        /// <summary>
        /// The lock only affects drawing while stretch is on, but the flag is stored and the
        /// preview redrawn either way.
        /// </summary>
        private void chkFixRelation_CheckedChanged(object sender, EventArgs e)
        {
			if (bIsLoading)
			{
				return;
			}

			Document.SetLockRate = chkFixRelation.Checked;
            UpdateImage();
        }

        /// <summary>
        /// Turning stretch on disables the manual scale boxes through UpdateControl, because the
        /// stretch scaling replaces them.
        /// </summary>
        private void chkStretch_CheckedChanged(object sender, EventArgs e)
        {
			if (bIsLoading)
			{
				return;
			}

			Document.m_bStretchToPage = chkStretch.Checked;
			UpdateImage();
            UpdateControl();
		}
		
		/// <summary>
		/// Switches the display unit for the whole application, stores the choice in the registry
		/// and shows the stored point coordinate again in the new unit.
		/// </summary>
		private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bIsLoading)
			{
				return;
			}

			// Set while the boxes are reassigned, so numHor_TextChanged does not write the rounded
			// display value back into the document.
			bIsLoading = true;
			
            try
			{
                ItiRegistry.AutoValue.PrintAdjustUnit = cmbUnit.SelectedIndex;
                ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)cmbUnit.SelectedIndex;

                PointF ptCoordinate;
				if (!ItiDocument.DisplaySystemPixelUnit)
				{
					ptCoordinate = ItiDocument.GetValueInCurrentUnit(Document.m_ptCoordinate);
				}
				else
				{
					ptCoordinate = ItiDocument.GetValueInCurrentUnit(new PointF(ItiApp.ScreenResolution.X * Document.m_ptCoordinate.X / 72, ItiApp.ScreenResolution.Y * Document.m_ptCoordinate.Y / 72));
				}
				numHor.Value = Convert.ToDecimal(ptCoordinate.X);
				numVer.Value = Convert.ToDecimal(ptCoordinate.Y);

				UpdateControl();
			}
			catch (Exception ep)
			{
				ItiApp.WriteBJYLogFile(ep.ToString());
			}
			finally
			{
				bIsLoading = false;
			}
		}

        /// <summary>
        /// Keeps the trackbar in step with the chosen preset and applies the zoom. bIsLoading stops
        /// the trackbar's handler from running again in response.
        /// </summary>
        private void cmb_zoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bIsLoading)
            {
                return;
            }

            bIsLoading = true;

            cmb_zoom.Text = listZoom[cmb_zoom.SelectedIndex].ToString() + "%";
            track_zoom.Value = (int)listZoom[cmb_zoom.SelectedIndex];
            Zoom(listZoom[cmb_zoom.SelectedIndex]);

            bIsLoading = false;
        }

        /// <summary>
        /// Shows the trackbar value as a percentage in the combo box and resizes the picture.
        /// Update forces both to repaint at once, so they follow the trackbar while it is being
        /// dragged.
        /// </summary>
        private void track_zoom_ValueChanged(object sender, EventArgs e)
        {
            if (bIsLoading)
            {
                return;
            }

            bIsLoading = true;

            cmb_zoom.Text = track_zoom.Value.ToString() + "%";
            cmb_zoom.Invalidate();
            cmb_zoom.Update();

            Zoom(track_zoom.Value);
            this.picture.Invalidate();
            this.picture.Update();

            bIsLoading = false;
        }

        /// <summary>
        /// The up arrow lowers the vertical value and the down arrow raises it. The left and right
        /// arrows lower and raise the horizontal value.
        /// </summary>
        private void btn_move_up_Click(object sender, EventArgs e)
        {
            numVer.DownButton();
        }

        /// <summary>
        /// Starts repeat stepping while the button is held. The first repeat waits one second;
        /// timer_value_Tick then speeds it up.
        /// </summary>
        private void btn_move_up_MouseDown(object sender, MouseEventArgs e)
        {
            timer_value.Enabled = true;
            timer_value.Interval = 1000;
            m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.UP;
        }

        /// <summary>
        /// All four arrow buttons share this MouseUp handler. It stops the repeat and resets the
        /// delay for the next press.
        /// </summary>
        private void btn_move_up_MouseUp(object sender, MouseEventArgs e)
        {
            timer_value.Enabled = false;
            timer_value.Interval = 1000;
            m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.NONE;
        }

        private void btn_move_down_Click(object sender, EventArgs e)
        {
            numVer.UpButton();
        }

        private void btn_move_down_MouseDown(object sender, MouseEventArgs e)
        {
            timer_value.Enabled = true;
            timer_value.Interval = 1000;
            m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.DOWN;
        }

        private void btn_move_right_Click(object sender, EventArgs e)
        {
            numHor.UpButton();
        }

        private void btn_move_right_MouseDown(object sender, MouseEventArgs e)
        {
            timer_value.Enabled = true;
            timer_value.Interval = 1000;
            m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.RIGHT;
        }

        private void btn_move_left_Click(object sender, EventArgs e)
        {
            numHor.DownButton();
        }

        private void btn_move_left_MouseDown(object sender, MouseEventArgs e)
        {
            timer_value.Enabled = true;
            timer_value.Interval = 1000;
            m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.LEFT;
        }

        /// <summary>
        /// After confirmation, sets the offsets to 0 and the scales to 1, saves through the OK path
        /// and then clears every applied and stored print adjustment in the registry and the
        /// document. It closes with OK, so ProcessCancel does not run.
        /// </summary>
        private void btn_reset_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult = MessageBox.Show(Resources.ResetPrintOffset, Application.ProductName, MessageBoxButtons.OKCancel);
            if (dlgResult == DialogResult.Cancel)
            {
                return;
            }

            // These assignments raise the change handlers, which write the zero offset and unit
            // scales into the document before the explicit call below.
            numHor.Value = numVer.Value = 0;
            numHorScale.Value = numVerScale.Value = 1;
            numHor_TextChanged(sender, e);

            // リセットする場合
            m_bReset = true;
            // The OK path puts back the sign of the other sheets visited; the reset sheet keeps
            // its update flag, as the applied offsets are reset below.
            bool bUpdate = Document.m_bUpdate;
            btnOK_Click(sender, e);
            Document.m_bUpdate = bUpdate;

            // AutoValue
            ItiRegistry.AutoValue.ApplyVerzMove = 0;
            ItiRegistry.AutoValue.ApplyHorzMove = 0;
            ItiRegistry.AutoValue.PrevPrintAdjustUnit = (int)ItiApp.MainFrame._iti6document.m_prevenumUnit;
            Document.m_ptPrivCoordinate.X = 0;
            Document.m_ptPrivCoordinate.Y = 0;
            ItiRegistry.AutoValue.ApplyPrint = true;

            ItiRegistry.AutoValue.PrintAdjustUnit = (int)ItiApp.MainFrame._iti6document.m_enumUnit;
            ItiRegistry.AutoValue.PrintStretch = false;
            ItiRegistry.AutoValue.PrintWidthRate = 1.0f;
            ItiRegistry.AutoValue.PrintHeightRate = 1.0f;
            ItiRegistry.AutoValue.PrintHorizMove = 0;
            ItiRegistry.AutoValue.PrintVertMove = 0;
            ItiRegistry.AutoValue.PrintLock = false;

            Document.m_szfPrintScale = new SizeF(1, 1);
            Document.m_bStretchToPage = false;
            Document.SetLockRate = false;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Sets bIsLoading for the rest of the dialog's life, because the page switches below move
        /// the main frame through every page. On each page that was visited, it flips the
        /// coordinate sign back and sets m_bUpdate if the coordinate differs from the saved
        /// original or any setting differs from the registry. It then fills the stretch and lock
        /// registry values from the saved originals of the selected page.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
		{
            this.bIsLoading = true;
			//属性指を保存
            PointF ptCoordinateOld = new PointF();
			# region 修改前保存原属性
            int curPage = ItiApp.MainFrame.CurrentPage;
            for (int i = 0; i < ItiApp.MainFrame.PageCount; i++)
            {
                ItiApp.MainFrame.CurrentPage = i;
                ItiApp.MainFrame.Document.m_bUpdate = false;
                if (dic_ptCoordinateOld.ContainsKey(i))
                {
                    // Visited pages hold the negated coordinate while the dialog is open; this
                    // brings back the stored sign before comparing.
                    ItiApp.MainFrame.Document.m_ptCoordinate = new PointF(-ItiApp.MainFrame.Document.m_ptCoordinate.X, -ItiApp.MainFrame.Document.m_ptCoordinate.Y);
                    dic_ptCoordinateOld.TryGetValue(i, out ptCoordinateOld);
                    // The chain stops at the first difference it finds. Any single difference is
                    // enough to mark the page as updated.
                    if (ptCoordinateOld.X != ItiApp.MainFrame.Document.m_ptCoordinate.X)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ptCoordinateOld.Y != ItiApp.MainFrame.Document.m_ptCoordinate.Y)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ItiRegistry.AutoValue.PrintAdjustUnit != (int)ItiApp.MainFrame._iti6document.m_enumUnit)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ItiRegistry.AutoValue.PrintStretch != ItiApp.MainFrame.Document.m_bStretchToPage)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ItiRegistry.AutoValue.PrintWidthRate != ItiApp.MainFrame.Document.m_szfPrintScale.Width)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ItiRegistry.AutoValue.PrintHeightRate != ItiApp.MainFrame.Document.m_szfPrintScale.Height)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ItiRegistry.AutoValue.PrintHorizMove != ItiApp.MainFrame.Document.m_ptCoordinate.Y)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ItiRegistry.AutoValue.PrintVertMove != ItiApp.MainFrame.Document.m_ptCoordinate.X)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                    else if (ItiRegistry.AutoValue.PrintLock != ItiApp.MainFrame.Document.SetLockRate)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = true;
                    }
                }
            }
  
            ItiRegistry.AutoValue.PrintAdjustUnit = (int)ItiApp.MainFrame._iti6document.m_enumUnit;

            bool bValue;
            this.dic_bStretchToPageOld.TryGetValue(m_nPageSelect, out bValue);
            ItiRegistry.AutoValue.PrintStretch = bValue;

            SizeF sizePrintScale = new SizeF();
            this.dic_szfPrintScaleOld.TryGetValue(m_nPageSelect, out sizePrintScale);

            this.dic_ptCoordinateOld.TryGetValue(m_nPageSelect, out ptCoordinateOld);

            this.dic_bFixRateOld.TryGetValue(m_nPageSelect, out bValue);
            ItiRegistry.AutoValue.PrintLock = bValue;

            // Restores the page that was current before the loop. If that page changed, the
            // workspace background is marked for refresh.
            ItiApp.MainFrame.CurrentPage = curPage;
            if (ItiApp.MainFrame.Document.m_bUpdate) {
                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
            }
            #endregion

        }

        /// <summary>
        /// Runs on Cancel. For each page with saved values, it writes back the original stretch,
        /// lock, scale and coordinate, flipping the coordinate's sign the same way btnOK_Click
        /// does. If the restored coordinate equals the applied registry moves, the page's m_bUpdate
        /// flag is cleared.
        /// </summary>
        private void ProcessCancel()
		{
            int printIndex = cmbSheet.SelectedIndex;
            int curPage = ItiApp.MainFrame.CurrentPage;
            for (int i = 0; i < ItiApp.MainFrame.PageCount; i++)
            {
                ItiApp.MainFrame.CurrentPage = i;
                if (dic_bStretchToPageOld.ContainsKey(i))
                {
                    bool bStretchOld;
                    dic_bStretchToPageOld.TryGetValue(i, out bStretchOld);
                    ItiApp.MainFrame.Document.m_bStretchToPage = bStretchOld;
                }
                if (dic_bFixRateOld.ContainsKey(i))
                {
                    bool bfixOld;
                    dic_bFixRateOld.TryGetValue(i, out bfixOld);
                    ItiApp.MainFrame.Document.SetLockRate = bfixOld;
                }
                if (dic_szfPrintScaleOld.ContainsKey(i))
                {
                    SizeF getsize = new SizeF();
                    dic_szfPrintScaleOld.TryGetValue(i, out getsize);
                    ItiApp.MainFrame.Document.m_szfPrintScale = getsize;
                }
                if (dic_ptCoordinateOld.ContainsKey(i))
                {
                    PointF getcoor = new PointF();
                    dic_ptCoordinateOld.TryGetValue(i, out getcoor);
                    ItiApp.MainFrame.Document.m_ptCoordinate = getcoor;

                    ItiApp.MainFrame.Document.m_ptCoordinate = new PointF(-ItiApp.MainFrame.Document.m_ptCoordinate.X, -ItiApp.MainFrame.Document.m_ptCoordinate.Y);
                    if (ItiApp.MainFrame.Document.m_ptCoordinate.X == ItiRegistry.AutoValue.ApplyVerzMove && ItiApp.MainFrame.Document.m_ptCoordinate.Y == ItiRegistry.AutoValue.ApplyHorzMove)
                    {
                        ItiApp.MainFrame.Document.m_bUpdate = false;
                    }
                }
            }
            // Blocks the handlers for the remaining page and unit changes, so nothing is written
            // back while the dialog closes.
            bIsLoading = true;
            ItiApp.MainFrame.CurrentPage = curPage;

            ItiApp.MainFrame._iti6document.m_enumUnit = unitOld;
		}

		/// <summary>
		/// Shows the three help images in a non-modal window owned by this dialog.
		/// </summary>
		private void btn_help_Click(object sender, EventArgs e)
        {
			//　調整方法を表示
			JalrelinHelpWnd dlgHowto = new JalrelinHelpWnd(this);
			List<Image> arrImages = new List<Image>();

			Image my_img = Jalrelin.resources.Properties.Resources.Help_1;
			arrImages.Add(my_img);
			my_img = Jalrelin.resources.Properties.Resources.Help_2;
			arrImages.Add(my_img);
			my_img = Jalrelin.resources.Properties.Resources.Help_3;
			arrImages.Add(my_img);

			dlgHowto.ImageList = arrImages;
			dlgHowto.Show(this);
		}

        /// <summary>
        /// Repeats the step of the held arrow button, then halves the delay down to a floor of 50
        /// ms. The delays run 1000, 500, 250, 125, 62 and then stay at 50, since 62 ÷ 2 = 31 is
        /// below the floor.
        /// </summary>
        private void timer_value_Tick(object sender, EventArgs e)
        {
            switch (m_enum_direction)
            {
                case PAGE_OFFSET_MOUSE_DOWN_EVENT.UP:
                    numVer.DownButton();
                    break;
                case PAGE_OFFSET_MOUSE_DOWN_EVENT.DOWN:
                    numVer.UpButton();
                    break;
                case PAGE_OFFSET_MOUSE_DOWN_EVENT.RIGHT:
                    numHor.UpButton();
                    break;
                case PAGE_OFFSET_MOUSE_DOWN_EVENT.LEFT:
                    numHor.DownButton();
                    break;
                default:
                    break;
            }
            timer_value.Interval = Math.Max(50, timer_value.Interval / 2);
        }

        /// <summary>
        /// Starts a drag by recording the picture's location and the press point in screen
        /// coordinates. Screen coordinates stay fixed while the picture itself moves under the
        /// mouse.
        /// </summary>
        private void picture_MouseDown(object sender, MouseEventArgs e)
        {
            picture.Cursor = m_cursorHandHold;
            ptPicLoc = picture.Location;

            ptLBtn = picture.PointToScreen(e.Location);
        }

        private void picture_MouseUp(object sender, MouseEventArgs e)
        {
            picture.Cursor = m_cursorHandUnhold;
        }

        /// <summary>
        /// Scrolls the panel by the drag distance. The start scroll position is −picture.X, and
        /// moving the mouse left by d raises it by d. For example, if the picture is at −100 and
        /// the mouse moves 30 pixels left, the position becomes 130. The position is clamped
        /// between 0 and Maximum − LargeChange, and an axis with no scroll bar stays at 0.
        /// </summary>
        private void picture_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && picture.Cursor == m_cursorHandHold)
            {
                Point ptMove = picture.PointToScreen(e.Location);
                Point ptDiff = new Point(-ptMove.X + ptLBtn.X, -ptMove.Y + ptLBtn.Y);

                Point ptValue = new Point();

                if (panel.HorizontalScroll.Visible) // Scroll barが表示されている場合
                {
                    ptValue.X = Math.Min(panel.HorizontalScroll.Maximum - panel.HorizontalScroll.LargeChange, Math.Max(0, -(ptPicLoc.X - ptDiff.X)));
                }
                else // Scroll barが表示されていない場合
                {
                    ptValue.X = 0;
                }

                if (panel.VerticalScroll.Visible) // Scroll barが表示されている場合
                {
                    ptValue.Y = Math.Min(panel.VerticalScroll.Maximum - panel.VerticalScroll.LargeChange, Math.Max(0, -(ptPicLoc.Y - ptDiff.Y)));
                }
                else // Scroll barが表示されていない場合
                {
                    ptValue.Y = 0;
                }

                panel.AutoScrollPosition = ptValue;
                picture.Invalidate();
            }
        }

        /// <summary>
        /// Attached to the form. One notch (Delta 120) with 3 wheel lines moves 15×120×3÷60 = 90
        /// pixels. A positive delta scrolls up, and the result is clamped to the scroll bar's
        /// range.
        /// </summary>
        private void picture_MouseWheel(object sender, MouseEventArgs e)
        {
            if (panel.VerticalScroll.Visible)
            {
                panel.VerticalScroll.Value = Math.Max(panel.VerticalScroll.Minimum, Math.Min(panel.VerticalScroll.Maximum - panel.VerticalScroll.LargeChange, panel.VerticalScroll.Value - (15 * e.Delta * SystemInformation.MouseWheelScrollLines / 60)));
            }
        }

        private void picture_Click(object sender, EventArgs e)
        {
            // 自動スクロールを起こさせない為にphotoboxでフォーカス与えない
            panel.Focus();
        }
        /// <summary>
        /// Cancel covers both the Cancel button and the window's close button, since either leaves
        /// DialogResult set to Cancel. The window's position and size are saved in every case.
        /// </summary>
        private void AdjustPrinterOffsetManual_FormClosing(object sender, FormClosingEventArgs e)
        {
			if (this.DialogResult == DialogResult.Cancel)
			{
				ProcessCancel();
			}
            //remember Location and size
            ItiApp.MainFrame.m_ptPrinterOffsetWindow = this.Location;
            ItiApp.MainFrame.m_szPrinterOffsetWindow = this.Size;
        }

        /// <summary>
        /// Font rescaling runs before the saved bounds are applied. An empty saved location means
        /// the dialog has not been closed before, so the CenterParent position is kept.
        /// </summary>
        private void AdjustPrinterOffsetManual_Shown(object sender, EventArgs e)
        {
            ItiApp.RescaleControlFont(this);
            if (ItiApp.MainFrame.m_ptPrinterOffsetWindow != Point.Empty)
            {
                this.Location = ItiApp.MainFrame.m_ptPrinterOffsetWindow;
                this.Size = ItiApp.MainFrame.m_szPrinterOffsetWindow;
            }
        }

        /// <summary>
        /// Builds a list of every page that has a background image, including those not yet
        /// visited. The offsets are given in one sign convention: visited pages already hold the
        /// flipped value, and the others are negated here. The list dialog is shown modally. If it
        /// reports that it applied settings to all pages, the current values of every page become
        /// the new originals.
        /// </summary>
        private void btnShowList_Click(object sender, EventArgs e)
        {
            PrintOffsetList printoffsetlist = new PrintOffsetList();
            List<PrintOffsetList.OffsetData> oflist = new List<PrintOffsetList.OffsetData>();
            int curpage = ItiApp.MainFrame.CurrentPage;
            for (int i = 0; i < ItiApp.MainFrame.PageCount; i++)
            {
                ItiApp.MainFrame.CurrentPage = i;
                if (ItiApp.MainFrame.Document.BackgroundImage != null)
                {
                    PrintOffsetList.OffsetData odata = new PrintOffsetList.OffsetData();
                    odata.PageIndex = i;
                    odata.SheetName = ItiApp.MainFrame.tabControl.TabPages[i].Title;

                    if (dic_ptCoordinateOld.ContainsKey(i))
                        odata.m_ptOffset = new PointF(ItiApp.MainFrame.Document.m_ptCoordinate.X, ItiApp.MainFrame.Document.m_ptCoordinate.Y);
                    else
                        odata.m_ptOffset = new PointF(-ItiApp.MainFrame.Document.m_ptCoordinate.X, -ItiApp.MainFrame.Document.m_ptCoordinate.Y);
                    odata.HorizontalDirection = ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    odata.VerticalDirection = ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    odata.Stretch = ItiApp.MainFrame.Document.m_bStretchToPage;
                    odata.KeepAspect = ItiApp.MainFrame.Document.SetLockRate;
                    oflist.Add(odata);
                }
            }
            ItiApp.MainFrame.CurrentPage = curpage;
            printoffsetlist.setData(oflist,cmbUnit.SelectedIndex);
            printoffsetlist.ShowDialog(this);
            if (printoffsetlist.getAllSet())
            {
                // The old originals are dropped, so a later Cancel restores the values applied
                // from the list rather than those from before the dialog opened.
                dic_bStretchToPageOld.Clear();
                dic_bFixRateOld.Clear();
                dic_szfPrintScaleOld.Clear();
                dic_ptCoordinateOld.Clear();
                int curPage = ItiApp.MainFrame.CurrentPage;
                for (int i = 0; i < ItiApp.MainFrame.PageCount; i++)
                {
                    ItiApp.MainFrame.CurrentPage = i;
                    dic_bFixRateOld.Add(i, ItiApp.MainFrame.Document.SetLockRate);
                    dic_bStretchToPageOld.Add(i, ItiApp.MainFrame.Document.m_bStretchToPage);
                    dic_szfPrintScaleOld.Add(i, ItiApp.MainFrame.Document.m_szfPrintScale);
                    dic_ptCoordinateOld.Add(i, ItiApp.MainFrame.Document.m_ptCoordinate);
                }
                ItiApp.MainFrame.CurrentPage = curPage;
            }

            if (printoffsetlist.DialogResult == DialogResult.OK)
            {
                int index = printoffsetlist.getCurSel();
                // A negative selection means nothing is chosen in the list, so the current sheet
                // stays loaded.
                if (index < 0) return;
                this.cmbSheet.SelectedIndex = index;
                this.cmbUnit.SelectedIndex = printoffsetlist.m_nUnitIndex;
            }
        }

        /// <summary>
        /// Loads the chosen sheet. It switches the main frame to that page, takes its document and
        /// view, flips the coordinate sign on the first visit, rebuilds the preview bitmap and
        /// fills the controls. It then switches the main frame back to the page it was on.
        /// bIsLoading is not set here, so the control assignments below run their change handlers
        /// against the newly chosen Document.
        /// </summary>
        private void cmbSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.cmbSheet.SelectedIndex;
            // The selected position is translated to a page index; lstIndex must hold an entry for
            // every item.
            index = this.lstIndex[index];
            int curPage = ItiApp.MainFrame.CurrentPage;
            ItiApp.MainFrame.CurrentPage = index;
            m_nPageSelect = index;
            Document = ItiApp.MainFrame.Document;
            m_itiObjVeiw = ItiApp.MainFrame.View;
            unitOld = ItiApp.MainFrame._iti6document.m_enumUnit;



            // A page already in the dictionary was flipped on an earlier visit. Only a first visit
            // negates the coordinate.
            if (dic_ptCoordinateOld.ContainsKey(index))
                Document.m_ptCoordinate = new PointF(Document.m_ptCoordinate.X, Document.m_ptCoordinate.Y);
            else
                Document.m_ptCoordinate = new PointF(-Document.m_ptCoordinate.X, -Document.m_ptCoordinate.Y);

            if (!Document.m_bPrintPortrait)
            {
                ptPageSize.X = Document.m_PaperSize.Height;
                ptPageSize.Y = Document.m_PaperSize.Width;
            }
            else
            {
                ptPageSize.X = Document.m_PaperSize.Width;
                ptPageSize.Y = Document.m_PaperSize.Height;
            }

            float fHorzRes = Document.BackgroundImage.HorizontalResolution;
            float fVertRes = Document.BackgroundImage.VerticalResolution;
            m_bmpPrint = new Bitmap(Convert.ToInt32(ptPageSize.X * fHorzRes / 100f), Convert.ToInt32(ptPageSize.Y * fVertRes / 100f));
            m_bmpPrint.SetResolution(fHorzRes, fVertRes);

            picture.Cursor = m_cursorHandUnhold;
            picture.SizeMode = PictureBoxSizeMode.Zoom;

            if (!dic_bStretchToPageOld.ContainsKey(index))
            {
                dic_bStretchToPageOld.Add(index, Document.m_bStretchToPage);
            }
            chkStretch.Checked = Document.m_bStretchToPage;

            PointF ptCoordinate;
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                ptCoordinate = ItiDocument.GetValueInCurrentUnit(Document.m_ptCoordinate);
            }
            else
            {
                ptCoordinate = ItiDocument.GetValueInCurrentUnit(new PointF(ItiApp.ScreenResolution.X * Document.m_ptCoordinate.X / 72, ItiApp.ScreenResolution.Y * Document.m_ptCoordinate.Y / 72));
            }
            numHor.Value = Convert.ToDecimal(ptCoordinate.X);
            numVer.Value = Convert.ToDecimal(ptCoordinate.Y);
            // The original is saved after the sign flip, matching the convention that btnOK_Click
            // and ProcessCancel expect.
            if (!dic_ptCoordinateOld.ContainsKey(index))
            {
                dic_ptCoordinateOld.Add(index, Document.m_ptCoordinate);
            }

            if (Document.m_bPrintBackImage)
            {
                numHorScale.Value = Convert.ToDecimal(1 / Document.m_szfPrintScale.Width);
                numVerScale.Value = Convert.ToDecimal(1 / Document.m_szfPrintScale.Height);
            }
            else
            {
                numHorScale.Value = Convert.ToDecimal(Document.m_szfPrintScale.Width);
                numVerScale.Value = Convert.ToDecimal(Document.m_szfPrintScale.Height);
            }
            decNumHorScale = numHorScale.Value;
            decNumVerScale = numVerScale.Value;
            if (!dic_szfPrintScaleOld.ContainsKey(index))
            {
                dic_szfPrintScaleOld.Add(index, Document.m_szfPrintScale);
            }

            if (!dic_bFixRateOld.ContainsKey(index))
            {
                dic_bFixRateOld.Add(index, Document.SetLockRate);
            }
            chkFixRelation.Checked = Document.SetLockRate;
            cmbUnit.SelectedIndex = (int)ItiApp.MainFrame._iti6document.m_enumUnit;
            float fRatePaper = Convert.ToSingle(m_bmpPrint.Height) / Convert.ToSingle(m_bmpPrint.Width);
            float fRaterPanel = Convert.ToSingle(panel.Height) / Convert.ToSingle(panel.Width);

            cmb_zoom.SelectedIndex = 2;
            track_zoom.Value = (int)listZoom[2];
            Zoom(listZoom[2]);
            this.picture.Invalidate();
            UpdateImage();
            UpdateControl();
            // The main frame returns to its previous page, but Document and m_itiObjVeiw keep
            // pointing at the chosen sheet.
            ItiApp.MainFrame.CurrentPage = curPage;
        }

        /// <summary>
        /// Releases the designer components, including timer_value, before the base Form cleanup.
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
        /// Builds the layout: zoom controls and help button in the top row, the scrolling preview
        /// on the left and the settings column on the right. Both offset boxes share
        /// numHor_TextChanged, the four arrow buttons share one MouseUp handler, and the mouse
        /// wheel is attached to the form rather than the picture.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Panel panel4;
            Panel panel6;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustPrinterOffsetManual));
            this.cmb_zoom = new ComboBox();
            this.track_zoom = new TrackBar();
            this.btn_help = new Button();
            this.panel = new Panel();
            this.picture = new PictureBox();
            this.grpMove = new GroupBox();
            this.btn_move_left = new Button();
            this.btn_move_right = new Button();
            this.btn_move_down = new Button();
            this.btn_move_up = new Button();
            this.numVer = new NumericUpDown();
            this.numHor = new NumericUpDown();
            this.label3 = new Label();
            this.label2 = new Label();
            this.grpScale = new GroupBox();
            this.chkStretch = new CheckBox();
            this.chkFixRelation = new CheckBox();
            this.numVerScale = new NumericUpDown();
            this.numHorScale = new NumericUpDown();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.panel7 = new Panel();
            this.btnShowList = new Button();
            this.cmbSheet = new ComboBox();
            this.label6 = new Label();
            this.panel5 = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.label1 = new Label();
            this.cmbUnit = new ComboBox();
            this.btn_reset = new Button();
            this.panel1 = new Panel();
            this.timer_value = new Timer(this.components);
            panel4 = new Panel();
            panel6 = new Panel();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.track_zoom)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.grpMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHor)).BeginInit();
            this.grpScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVerScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorScale)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            panel4.Controls.Add(this.cmb_zoom);
            panel4.Controls.Add(this.track_zoom);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(3, 3);
            panel4.Name = "panel4";
            panel4.Size = new Size(404, 44);
            panel4.TabIndex = 13;
            // 
            // cmb_zoom
            // 
            this.cmb_zoom.FormattingEnabled = true;
            this.cmb_zoom.Location = new Point(3, 11);
            this.cmb_zoom.Name = "cmb_zoom";
            this.cmb_zoom.Size = new Size(87, 21);
            this.cmb_zoom.TabIndex = 0;
            this.cmb_zoom.SelectedIndexChanged += new EventHandler(this.cmb_zoom_SelectedIndexChanged);
            // 
            // track_zoom
            // 
            this.track_zoom.AutoSize = false;
            this.track_zoom.ImeMode = ImeMode.NoControl;
            this.track_zoom.Location = new Point(96, 11);
            this.track_zoom.Name = "track_zoom";
            this.track_zoom.Size = new Size(212, 23);
            this.track_zoom.TabIndex = 1;
            this.track_zoom.TickStyle = TickStyle.None;
            this.track_zoom.ValueChanged += new EventHandler(this.track_zoom_ValueChanged);
            // 
            // panel6
            // 
            panel6.Controls.Add(this.btn_help);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new Point(410, 0);
            panel6.Margin = new Padding(0);
            panel6.Name = "panel6";
            panel6.Size = new Size(193, 50);
            panel6.TabIndex = 19;
            // 
            // btn_help
            // 
            this.btn_help.AutoSize = true;
            this.btn_help.ImeMode = ImeMode.NoControl;
            this.btn_help.Location = new Point(56, 8);
            this.btn_help.Name = "btn_help";
            this.btn_help.Size = new Size(137, 30);
            this.btn_help.TabIndex = 0;
            this.btn_help.Text = "印刷位置調整について";
            this.btn_help.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btn_help.UseVisualStyleBackColor = true;
            this.btn_help.Click += new EventHandler(this.btn_help_Click);
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.picture);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(402, 476);
            this.panel.TabIndex = 3;
            // 
            // picture
            // 
            this.picture.BackColor = SystemColors.Window;
            this.picture.ImeMode = ImeMode.NoControl;
            this.picture.Location = new Point(-1, -1);
            this.picture.Margin = new Padding(0);
            this.picture.Name = "picture";
            this.picture.Size = new Size(286, 279);
            this.picture.TabIndex = 2;
            this.picture.TabStop = false;
            this.picture.Click += new EventHandler(this.picture_Click);
            this.picture.MouseDown += new MouseEventHandler(this.picture_MouseDown);
            this.picture.MouseMove += new MouseEventHandler(this.picture_MouseMove);
            this.picture.MouseUp += new MouseEventHandler(this.picture_MouseUp);
            // 
            // grpMove
            // 
            this.grpMove.Controls.Add(this.btn_move_left);
            this.grpMove.Controls.Add(this.btn_move_right);
            this.grpMove.Controls.Add(this.btn_move_down);
            this.grpMove.Controls.Add(this.btn_move_up);
            this.grpMove.Controls.Add(this.numVer);
            this.grpMove.Controls.Add(this.numHor);
            this.grpMove.Controls.Add(this.label3);
            this.grpMove.Controls.Add(this.label2);
            this.grpMove.Location = new Point(7, 103);
            this.grpMove.Name = "grpMove";
            this.grpMove.Size = new Size(172, 153);
            this.grpMove.TabIndex = 7;
            this.grpMove.TabStop = false;
            this.grpMove.Text = "位置調整";
            // 
            // btn_move_left
            // 
            this.btn_move_left.Image = ((Image)(resources.GetObject("btn_move_left.Image")));
            this.btn_move_left.ImeMode = ImeMode.NoControl;
            this.btn_move_left.Location = new Point(39, 93);
            this.btn_move_left.Name = "btn_move_left";
            this.btn_move_left.Size = new Size(31, 23);
            this.btn_move_left.TabIndex = 9;
            this.btn_move_left.UseVisualStyleBackColor = true;
            this.btn_move_left.Click += new EventHandler(this.btn_move_left_Click);
            this.btn_move_left.MouseDown += new MouseEventHandler(this.btn_move_left_MouseDown);
            this.btn_move_left.MouseUp += new MouseEventHandler(this.btn_move_up_MouseUp);
            // 
            // btn_move_right
            // 
            this.btn_move_right.Image = ((Image)(resources.GetObject("btn_move_right.Image")));
            this.btn_move_right.ImeMode = ImeMode.NoControl;
            this.btn_move_right.Location = new Point(99, 93);
            this.btn_move_right.Name = "btn_move_right";
            this.btn_move_right.Size = new Size(31, 23);
            this.btn_move_right.TabIndex = 10;
            this.btn_move_right.UseVisualStyleBackColor = true;
            this.btn_move_right.Click += new EventHandler(this.btn_move_right_Click);
            this.btn_move_right.MouseDown += new MouseEventHandler(this.btn_move_right_MouseDown);
            this.btn_move_right.MouseUp += new MouseEventHandler(this.btn_move_up_MouseUp);
            // 
            // btn_move_down
            // 
            this.btn_move_down.Image = ((Image)(resources.GetObject("btn_move_down.Image")));
            this.btn_move_down.ImeMode = ImeMode.NoControl;
            this.btn_move_down.Location = new Point(69, 115);
            this.btn_move_down.Name = "btn_move_down";
            this.btn_move_down.Size = new Size(31, 23);
            this.btn_move_down.TabIndex = 12;
            this.btn_move_down.UseVisualStyleBackColor = true;
            this.btn_move_down.Click += new EventHandler(this.btn_move_down_Click);
            this.btn_move_down.MouseDown += new MouseEventHandler(this.btn_move_down_MouseDown);
            this.btn_move_down.MouseUp += new MouseEventHandler(this.btn_move_up_MouseUp);
            // 
            // btn_move_up
            // 
            this.btn_move_up.Image = ((Image)(resources.GetObject("btn_move_up.Image")));
            this.btn_move_up.ImeMode = ImeMode.NoControl;
            this.btn_move_up.Location = new Point(69, 72);
            this.btn_move_up.Name = "btn_move_up";
            this.btn_move_up.Size = new Size(31, 23);
            this.btn_move_up.TabIndex = 11;
            this.btn_move_up.UseVisualStyleBackColor = true;
            this.btn_move_up.Click += new EventHandler(this.btn_move_up_Click);
            this.btn_move_up.MouseDown += new MouseEventHandler(this.btn_move_up_MouseDown);
            this.btn_move_up.MouseUp += new MouseEventHandler(this.btn_move_up_MouseUp);
            // 
            // numVer
            // 
            this.numVer.DecimalPlaces = 1;
            this.numVer.ImeMode = ImeMode.NoControl;
            this.numVer.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numVer.Location = new Point(69, 46);
            this.numVer.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numVer.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
            this.numVer.Name = "numVer";
            this.numVer.Size = new Size(91, 20);
            this.numVer.TabIndex = 8;
            this.numVer.ValueChanged += new EventHandler(this.numHor_TextChanged);
            // 
            // numHor
            // 
            this.numHor.DecimalPlaces = 1;
            this.numHor.ImeMode = ImeMode.NoControl;
            this.numHor.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numHor.Location = new Point(69, 21);
            this.numHor.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numHor.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
            this.numHor.Name = "numHor";
            this.numHor.Size = new Size(91, 20);
            this.numHor.TabIndex = 7;
            this.numHor.ValueChanged += new EventHandler(this.numHor_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = ImeMode.NoControl;
            this.label3.Location = new Point(6, 50);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "垂直位置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "水平位置";
            // 
            // grpScale
            // 
            this.grpScale.Controls.Add(this.chkStretch);
            this.grpScale.Controls.Add(this.chkFixRelation);
            this.grpScale.Controls.Add(this.numVerScale);
            this.grpScale.Controls.Add(this.numHorScale);
            this.grpScale.Controls.Add(this.label5);
            this.grpScale.Controls.Add(this.label4);
            this.grpScale.Location = new Point(7, 262);
            this.grpScale.Name = "grpScale";
            this.grpScale.Size = new Size(172, 125);
            this.grpScale.TabIndex = 13;
            this.grpScale.TabStop = false;
            this.grpScale.Text = "拡大・縮小調整";
            // 
            // chkStretch
            // 
            this.chkStretch.AutoSize = true;
            this.chkStretch.BackColor = SystemColors.Control;
            this.chkStretch.ImeMode = ImeMode.NoControl;
            this.chkStretch.Location = new Point(9, 78);
            this.chkStretch.Name = "chkStretch";
            this.chkStretch.Size = new Size(146, 17);
            this.chkStretch.TabIndex = 15;
            this.chkStretch.Text = "ストレッチ印刷を行う";
            this.chkStretch.UseVisualStyleBackColor = false;
            this.chkStretch.CheckedChanged += new EventHandler(this.chkStretch_CheckedChanged);
            // 
            // chkFixRelation
            // 
            this.chkFixRelation.AutoSize = true;
            this.chkFixRelation.ImeMode = ImeMode.NoControl;
            this.chkFixRelation.Location = new Point(9, 101);
            this.chkFixRelation.Name = "chkFixRelation";
            this.chkFixRelation.Size = new Size(98, 17);
            this.chkFixRelation.TabIndex = 16;
            this.chkFixRelation.Text = "縦横比を保護";
            this.chkFixRelation.UseVisualStyleBackColor = true;
            this.chkFixRelation.CheckedChanged += new EventHandler(this.chkFixRelation_CheckedChanged);
            // 
            // numVerScale
            // 
            this.numVerScale.DecimalPlaces = 3;
            this.numVerScale.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numVerScale.Location = new Point(69, 44);
            this.numVerScale.Name = "numVerScale";
            this.numVerScale.Size = new Size(91, 20);
            this.numVerScale.TabIndex = 14;
            this.numVerScale.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.numVerScale.ValueChanged += new EventHandler(this.numVerScale_TextChanged);
            this.numVerScale.LostFocus += new EventHandler(this.numVerScale_LostFocus);
            // 
            // numHorScale
            // 
            this.numHorScale.DecimalPlaces = 3;
            this.numHorScale.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numHorScale.Location = new Point(69, 19);
            this.numHorScale.Name = "numHorScale";
            this.numHorScale.Size = new Size(91, 20);
            this.numHorScale.TabIndex = 13;
            this.numHorScale.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.numHorScale.ValueChanged += new EventHandler(this.numHorScale_TextChanged);
            this.numHorScale.LostFocus += new EventHandler(this.numHorScale_LostFocus);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = ImeMode.NoControl;
            this.label5.Location = new Point(8, 46);
            this.label5.Name = "label5";
            this.label5.Size = new Size(55, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "垂直方向";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = ImeMode.NoControl;
            this.label4.Location = new Point(8, 21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(55, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "水平方向";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Controls.Add(panel6, 1, 0);
            this.tableLayoutPanel.Controls.Add(panel4, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel7, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(10, 10);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new Size(603, 534);
            this.tableLayoutPanel.TabIndex = 10;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnShowList);
            this.panel7.Controls.Add(this.cmbSheet);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.panel5);
            this.panel7.Controls.Add(this.label1);
            this.panel7.Controls.Add(this.cmbUnit);
            this.panel7.Controls.Add(this.btn_reset);
            this.panel7.Controls.Add(this.grpMove);
            this.panel7.Controls.Add(this.grpScale);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(413, 53);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(187, 478);
            this.panel7.TabIndex = 20;
            // 
            // btnShowList
            // 
            this.btnShowList.Location = new Point(104, 35);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new Size(75, 23);
            this.btnShowList.TabIndex = 5;
            this.btnShowList.Text = "一覧表示";
            this.btnShowList.UseVisualStyleBackColor = true;
            this.btnShowList.Click += new EventHandler(this.btnShowList_Click);
            // 
            // cmbSheet
            // 
            this.cmbSheet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSheet.FormattingEnabled = true;
            this.cmbSheet.Location = new Point(80, 8);
            this.cmbSheet.Name = "cmbSheet";
            this.cmbSheet.Size = new Size(99, 21);
            this.cmbSheet.TabIndex = 4;
            this.cmbSheet.SelectedIndexChanged += new EventHandler(this.cmbSheet_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(13, 11);
            this.label6.Name = "label6";
            this.label6.Size = new Size(55, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "書類選択";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnOK);
            this.panel5.Controls.Add(this.btnCancel);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(0, 432);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(187, 46);
            this.panel5.TabIndex = 22;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.ImeMode = ImeMode.NoControl;
            this.btnOK.Location = new Point(7, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 32);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(104, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 32);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(13, 79);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "単位";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "インチ（inch）",
            "ミリ（mm）"});
            this.cmbUnit.Location = new Point(80, 76);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new Size(99, 21);
            this.cmbUnit.TabIndex = 6;
            this.cmbUnit.SelectedIndexChanged += new EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // btn_reset
            // 
            this.btn_reset.ImeMode = ImeMode.NoControl;
            this.btn_reset.Location = new Point(7, 393);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new Size(172, 24);
            this.btn_reset.TabIndex = 17;
            this.btn_reset.Text = "印刷位置調整をリセット";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new EventHandler(this.btn_reset_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(404, 478);
            this.panel1.TabIndex = 21;
            // 
            // timer_value
            // 
            this.timer_value.Tick += new EventHandler(this.timer_value_Tick);
            // 
            // AdjustPrinterOffsetManual
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(623, 559);
            this.Controls.Add(this.tableLayoutPanel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdjustPrinterOffsetManual";
            this.Padding = new Padding(10, 10, 10, 15);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "印刷位置調整";
            this.FormClosing += new FormClosingEventHandler(this.AdjustPrinterOffsetManual_FormClosing);
            this.Load += new EventHandler(this.AdjustPrinterOffsetManual_Load);
            this.Shown += new EventHandler(this.AdjustPrinterOffsetManual_Shown);
            this.MouseWheel += new MouseEventHandler(this.picture_MouseWheel);
            this.Resize += new EventHandler(this.AdjustPrinterOffsetManual_Resize);
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.track_zoom)).EndInit();
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.grpMove.ResumeLayout(false);
            this.grpMove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHor)).EndInit();
            this.grpScale.ResumeLayout(false);
            this.grpScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVerScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorScale)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
