/*
 * Edits the settings of the shape objects selected in the main view. RestoreProperties gathers the
 * selected ItiShape objects, LoadInfo keeps them in m_itilistShape, and UpdateControls fills each
 * control from that list: it shows a shared value, blanks a mixed one and enables controls by the
 * kinds of shape present. Most change handlers write the new value into every listed shape, store
 * it as the default for new shapes, repaint the workspace and mark the document modified. The
 * shared IsLoading flag makes the handlers return early while the panel sets its own controls.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Extension;
using BelneTo.Objects;
using BelneTo.PropSheet;
using System.Linq;
using System.Drawing.Drawing2D;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// パネル図形プロパティシートフォームクラスコード
    /// </summary>

    internal class ItiPrpShape : Form4Prop, InterfaceObjectProperty
    {
        //テキスト変更前の名称テキスト
        private string strTxtName;


        /// <summary>
        /// 選択されている図形オブジェクトのリストビュー
        /// </summary>
        public List<ItiShape> m_itilistShape = null;

        /// <summary>
        /// Holds the components created with a container, such as the tooltip. Dispose releases
        /// them together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region プロパティフォームデザイナー

        /// <summary>
        /// The angle box lives on the fixsub form. This returns null when that form does not exist.
        /// </summary>
        private NumericUpDownEx num_curl
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.num_curl;
                else
                    return null;
            }
        }
        /// <summary>
        /// Corner radius box, in whole pixels from 1 in the designer. UpdateControls lowers its
        /// Maximum to the shortest side of the selection every time it runs, so the upper limit
        /// changes with the selection.
        /// </summary>
        private NumericUpDownEx numRoundRectSize;
        /// <summary>
        /// Star point count, a whole number from 5 to 20 as set in the designer. UpdateControls
        /// clamps a stored count into that range before showing it.
        /// </summary>
        private NumericUpDownEx numericNumberOfBorn;
        /// <summary>
        /// Gap between dashes, shown in the document unit with one decimal from 1 to 50. The
        /// handlers convert it to pixels with convertResolution before storing it on the shapes,
        /// and UpdateControls converts it back for display.
        /// </summary>
        private NumericUpDownEx numericDistance;
        /// <summary>
        /// Dash length, with the same range and the same unit conversion as numericDistance.
        /// </summary>
        private NumericUpDownEx numericLengthOfBreakLine;
        /// <summary>
        /// Pen width from 1.0 to 20 with one decimal. Unlike the dash boxes, its value is stored on
        /// the shapes as it is, without unit conversion.
        /// </summary>
        private NumericUpDownEx numericSizeOfPen;
        /// <summary>
        /// Pen colour swatch. It shows the shared pen colour, or InactiveBorder when the selected
        /// shapes differ or the pen controls are disabled.
        /// </summary>
        private System.Windows.Forms.Label labelColorOfPen;
        /// <summary>
        /// Lock toggle, hidden in the designer. LoadInfo sets it to Indeterminate when the selected
        /// shapes disagree, and its handler writes SetLockRegion.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_fix;
        private System.Windows.Forms.CheckBox chk_print;
        private ToolTipEx toolTip;
        /// <summary>
        /// Row of nine shape-creation buttons. Its ItemClicked goes straight to the main frame's
        /// handler, and ctrl_MouseMove uses the strip's screen position as the pointer position for
        /// its items.
        /// </summary>
        private BelneTo.MainClasses.CustomToolStrip toolStripCreateShape;
        public ItiToolStripButton tool_shape_line;
        public ItiToolStripButton tool_shape_rect;
        public ItiToolStripButton tool_shape_ellipse;
        public ItiToolStripButton tool_shape_round;
        public ItiToolStripButton tool_shape_star;
        public ItiToolStripButton tool_shape_diamond;
        public ItiToolStripButton tool_shape_heart;
        public ItiToolStripButton tool_shape_check;
        public ItiToolStripButton tool_shape_cross;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picAngle;
        private System.Windows.Forms.PictureBox picAngle2;
        /// <summary>
        /// Fill colour swatch, the counterpart of labelColorOfPen. It is greyed to InactiveBorder
        /// whenever it is disabled or the closed shapes' fill colours differ.
        /// </summary>
        private System.Windows.Forms.Label labelColorOfBrush;
        /// <summary>
        /// Fill pattern list with seven designer entries. The selected index is stored on each
        /// shape as m_nFillPattern and read back into SelectedIndex by UpdateControls.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPatternOfBrush;
        /// <summary>
        /// End and begin arrow sizes, 0 to 100 in steps of 0.1. They are stored on the shapes
        /// without unit conversion and are enabled only when a line is selected.
        /// </summary>
        private NumericUpDownEx numericSizeOfEndArrow;
        private NumericUpDownEx numericSizeOfBeginArrow;
        /// <summary>
        /// Owner-drawn lists limited to their items, whose six entries are painted as arrow samples
        /// by the two DrawItem handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxStyleOfBeginArrow;
        private System.Windows.Forms.ComboBox comboBoxStyleOfEndArrow;
        /// <summary>
        /// Root panel docked to fill the form. PropertyContainer hands it to the caller.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Scrolling host of tmpPanelMain.
        /// </summary>
        private PanelEx panel2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel3;
        private Itipro.extension.LabelEx tabStyle;
        /// <summary>
        /// Panel that holds the editable controls. Its name is passed to InitForm, its Enter and
        /// Leave set the main frame's focus flags, and ctrl_MouseMove uses it as the coordinate
        /// space for hit tests.
        /// </summary>
        private System.Windows.Forms.Panel tmpPanelMain;
        private Itipro.extension.LabelEx labelEx6;
        private Itipro.extension.LabelEx1 labelEx5;
        private Itipro.extension.LabelEx labelEx8;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Fill toggle. Its selectionChanged event runs checkBoxBrush_CheckedChanged.
        /// </summary>
        private Itipro.extension.TransButton checkBoxBrush;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Outline toggle, wired the same way to checkBoxLineOutside_CheckedChanged.
        /// </summary>
        private Itipro.extension.TransButton checkBoxLineOutside;
        private System.Windows.Forms.Panel panel33;
        /// <summary>
        /// Dash toggle, wired to checkBoxBreakLine_CheckedChanged.
        /// </summary>
        private Itipro.extension.TransButton checkBoxBreakLine;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Pen colour button. Its Click runs labelColorOfPen_Click, and UpdateControls enables it
        /// together with the other pen controls.
        /// </summary>
        private Itipro.extension.TransButton button1;
        private System.Windows.Forms.Panel panel13;
        /// <summary>
        /// Fill colour button. Its Click runs labelColorOfBrush_Click, and it is enabled from the
        /// fill toggle's state.
        /// </summary>
        private Itipro.extension.TransButton button2;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Clockwise rotate button, read from the fixsub form in the same way as num_curl. It is
        /// null when that form does not exist.
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_CW
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.btn_rotate_CW;
                else
                    return null;
            }
        }
        /// <summary>
        /// Same lookup as btn_rotate_CW, for btn_rotate_W. It is also null without the fixsub form.
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_W
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.btn_rotate_W;
                else
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// パネル図形プロパティシートフォームのコンストラクター
        /// </summary>
        public ItiPrpShape()
            : base()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();
            // Called after InitializeComponent, which creates the panel named here.
            base.InitForm("tmpPanelMain");

            //フォント変更対象
            BelneToLib.ResetControlFont(this);
            //表示対象
            BelneToLib.ResetControlPosition(this);

            // The designer items are replaced by exactly six blank entries per box, so indices
            // 0..5 match the styles drawn in DrawItem. A shape's arrow style must stay within
            // 0..5.
            comboBoxStyleOfBeginArrow.Items.Clear();
            // The begin box starts with seven designer entries and the end box with none, so both
            // are cleared before the same six entries are added.
            comboBoxStyleOfEndArrow.Items.Clear();
            for (int i = 0; i < 6; i++)
                comboBoxStyleOfBeginArrow.Items.Add("");
            for (int i = 0; i < 6; i++)
                comboBoxStyleOfEndArrow.Items.Add("");
        }

        /// <summary>
        /// Draws a sample line with the arrow style of this item as its start cap. Index 0 has no
        /// cap and draws a plain line.
        /// </summary>
        private void comboBoxStyleOfBeginArrow_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Items requested while loading are left blank until the next repaint.
            if (this.IsLoading)
                return;
            // -1 arrives when the box paints with nothing selected, which happens after
            // UpdateControls sets SelectedIndex to -1 for a mixed or line-free selection. Nothing
            // is drawn then.
            if (e.Index < 0)
                return;

            // Widens each cap relative to the pen. Style 2 keeps the pen width.
            float widthScale = 1;
            // Index 0 keeps the default scale of 1 but gets no cap in the next switch, so the
            // value is not used for it.
            switch (e.Index)
            {
                case 1:
                    widthScale = 2.3f;
                    break;
                case 2:
                    widthScale = 1f;
                    break;
                case 3:
                    widthScale = 2.4f;
                    break;
                case 4:
                    widthScale = 2.2f;
                    break;
                case 5:
                    widthScale = 2f;
                    break;
            }
            // Cap paths are measured in pen widths. Example: style 1's base spans 2 units, so it
            // is drawn 2 × 3 × 2.3 = 13.8 px wide.
            Pen LinePen = new Pen(Color.Black, 3);
            // Any index without a case, including 0, leaves the pen with its default flat ends.
            switch (e.Index)
            {
                case 1:
                    {
                        // Filled triangle with its tip at the origin and its base at y = -2.
                        // baseInset 2 shortens the line by the same two units.
                        Point[] points = new Point[] { new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(-1, -2) };
                        GraphicsPath arrowPath1 = new GraphicsPath();
                        arrowPath1.AddPolygon(points);
                        CustomLineCap great_arrow1 = new CustomLineCap(arrowPath1, null, LineCap.Custom, 2);
                        great_arrow1.WidthScale = widthScale;
                        // A start cap sits at the first point of the line, which is x = 10, so in
                        // this list the arrow appears at the left end of the sample.
                        LinePen.CustomStartCap = great_arrow1;

                        break;
                    }
                case 2:
                    {
                        // An open V is drawn as a stroke path instead of a fill, so this style has
                        // an outlined head.
                        PointF[] points = new PointF[] { new PointF(-2, -4), new PointF(0f, -0.75f), new PointF(2, -4) };
                        GraphicsPath arrowPath2 = new GraphicsPath();
                        arrowPath2.AddLines(points);
                        // This cap has no fill path, only a stroke path. Its base cap is Triangle
                        // and its inset is 0, so the line is not pulled back. The V spans 4 units,
                        // giving 4 × 3 × 1 = 12 px at this pen.
                        CustomLineCap great_arrow2 = new CustomLineCap(null, arrowPath2, LineCap.Triangle, 0);
                        great_arrow2.WidthScale = widthScale;
                        LinePen.CustomStartCap = great_arrow2;
                        break;
                    }
                case 3:
                    {
                        // Arrowhead with its tip at the origin and a notch at (0, -1).
                        Point[] points = new Point[] { new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(0, -1), new Point(-1, -2) };
                        GraphicsPath arrowPath3 = new GraphicsPath();
                        arrowPath3.AddPolygon(points);
                        arrowPath3.AddPolygon(points);
                        // Inset 1 pulls the line end back one unit, to the notch. The head is 2
                        // units wide: 2 × 3 × 2.4 = 14.4 px.
                        CustomLineCap great_arrow3 = new CustomLineCap(arrowPath3, null, LineCap.Custom, 1);
                        great_arrow3.WidthScale = widthScale;
                        LinePen.CustomStartCap = great_arrow3;
                        break;
                    }
                case 4:
                    {
                        // Diamond with its tip at the origin and its far corner at (0, -2).
                        Point[] points = new Point[] { new Point(-1, -1), new Point(0, 0), new Point(1, -1), new Point(0, -2), new Point(-1, -1) };
                        GraphicsPath arrowPath4 = new GraphicsPath();
                        arrowPath4.AddPolygon(points);
                        arrowPath4.AddPolygon(points);
                        // Inset 1 ends the line at the middle of the diamond. The diamond is 2 × 3
                        // × 2.2 = 13.2 px wide.
                        CustomLineCap great_arrow4 = new CustomLineCap(arrowPath4, null, LineCap.Custom, 1);
                        great_arrow4.WidthScale = widthScale;
                        LinePen.CustomStartCap = great_arrow4;
                        break;
                    }
                case 5:
                    {
                        //円出力
                        GraphicsPath arrowPath5 = new GraphicsPath();
                        // Circle with a diameter of 2 units, spanning y -2..0 so that it touches
                        // the line end.
                        arrowPath5.AddEllipse(-1, -2, 2, 2);
                        // Inset 1 ends the line at the centre of the circle. The circle is 2 × 3 ×
                        // 2 = 12 px across.
                        CustomLineCap great_arrow5 = new CustomLineCap(arrowPath5, null, LineCap.Custom, 1);
                        great_arrow5.WidthScale = widthScale;
                        LinePen.CustomStartCap = great_arrow5;
                        break;
                    }
            }

            // The background, including the selection highlight, is painted first so that the
            // sample line is drawn on top of it.
            e.DrawBackground();
            // The sample line runs through the item's vertical centre with a 10 px margin on each
            // side.
            e.Graphics.DrawLine(LinePen, 10, (e.Bounds.Bottom + e.Bounds.Top) / 2, e.Bounds.Right - 10, (e.Bounds.Bottom + e.Bounds.Top) / 2);
            // The focus rectangle is drawn last, over the line, when the item has focus.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Same drawing as the start-arrow box, but the cap is applied to the end of the line.
        /// </summary>
        private void comboBoxStyleOfEndArrow_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Same guards as the start box: nothing is drawn while loading or for index -1.
            if (this.IsLoading)
                return;
            if (e.Index < 0)
                return;

            // The scale and shape tables repeat the start box case for case. If one is changed
            // without the other, the two lists show different arrows for the same stored index.
            float widthScale = 1;
            switch (e.Index)
            {
                case 1:
                    widthScale = 2.3f;
                    break;
                case 2:
                    widthScale = 1f;
                    break;
                case 3:
                    widthScale = 2.4f;
                    break;
                case 4:
                    widthScale = 2.2f;
                    break;
                case 5:
                    widthScale = 2f;
                    break;
            }
            Pen LinePen = new Pen(Color.Black, 3);
            switch (e.Index)
            {
                case 1:
                    {
                        Point[] points = new Point[] { new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(-1, -2) };
                        GraphicsPath arrowPath1 = new GraphicsPath();
                        arrowPath1.AddPolygon(points);
                        CustomLineCap great_arrow1 = new CustomLineCap(arrowPath1, null, LineCap.Custom, 2);
                        great_arrow1.WidthScale = widthScale;
                        // An end cap sits at the last point, x = Right - 10, so in this list the
                        // arrow appears at the right of the sample.
                        LinePen.CustomEndCap = great_arrow1;

                        break;
                    }
                case 2:
                    {
                        PointF[] points = new PointF[] { new PointF(-2, -4), new PointF(0f, -0.75f), new PointF(2, -4) };
                        GraphicsPath arrowPath2 = new GraphicsPath();
                        arrowPath2.AddLines(points);
                        CustomLineCap great_arrow2 = new CustomLineCap(null, arrowPath2, LineCap.Triangle, 0);
                        great_arrow2.WidthScale = widthScale;
                        LinePen.CustomEndCap = great_arrow2;
                        break;
                    }
                case 3:
                    {
                        Point[] points = new Point[] { new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(0, -1), new Point(-1, -2) };
                        GraphicsPath arrowPath3 = new GraphicsPath();
                        arrowPath3.AddPolygon(points);
                        arrowPath3.AddPolygon(points);
                        CustomLineCap great_arrow3 = new CustomLineCap(arrowPath3, null, LineCap.Custom, 1);
                        great_arrow3.WidthScale = widthScale;
                        LinePen.CustomEndCap = great_arrow3;
                        break;
                    }
                case 4:
                    {
                        Point[] points = new Point[] { new Point(-1, -1), new Point(0, 0), new Point(1, -1), new Point(0, -2), new Point(-1, -1) };
                        GraphicsPath arrowPath4 = new GraphicsPath();
                        arrowPath4.AddPolygon(points);
                        arrowPath4.AddPolygon(points);
                        CustomLineCap great_arrow4 = new CustomLineCap(arrowPath4, null, LineCap.Custom, 1);
                        great_arrow4.WidthScale = widthScale;
                        LinePen.CustomEndCap = great_arrow4;
                        break;
                    }
                case 5:
                    {
                        //円出力
                        GraphicsPath arrowPath5 = new GraphicsPath();
                        arrowPath5.AddEllipse(-1, -2, 2, 2);
                        CustomLineCap great_arrow5 = new CustomLineCap(arrowPath5, null, LineCap.Custom, 1);
                        great_arrow5.WidthScale = widthScale;
                        LinePen.CustomEndCap = great_arrow5;
                        break;
                    }
            }

            e.DrawBackground();
            e.Graphics.DrawLine(LinePen, 10, (e.Bounds.Bottom + e.Bounds.Top) / 2, e.Bounds.Right - 10, (e.Bounds.Bottom + e.Bounds.Top) / 2);
            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Normalises the selected shapes after a change of shape kind. It then reloads the arrow
        /// boxes and the angle box from the first shape and rebuilds the whole panel.
        /// </summary>
        private void comboBoxTypeOfStyle_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;

            // The undo step is recorded before any shape changes, so undo restores the earlier
            // state. It is not recorded while the preview object panel is active.
            if (!ItiApp.IsPreviewObjectPanel)
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            ItiShape shape = null;
            // Handlers assume m_itilistShape was set by LoadInfo.
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;

                ItiKindShape beforkindShape = shape.m_shape;



                if (shape.m_shape != ItiKindShape.line)
                {
                    // Writing the unchanged Region back goes through the Region setter once more
                    // for every non-line shape. Removing it would skip whatever that setter does.
                    RectangleF region = shape.Region;
                    shape.Region = (region);
                }

                // Lines and check marks have no area to fill, so their outline must always be
                // drawn or they would vanish.
                if (shape.m_shape == ItiKindShape.line || shape.m_shape == ItiKindShape.check1 || shape.m_shape == ItiKindShape.check2) //線の場合,チェックの場合は線だけ表示する
                    shape.m_bEdged = true;

                //表示サイズをフォームサイズに合わせる
                if (shape.m_shape == ItiKindShape.line)
                {
                    // Puts every line's rectangle into one form: X is the smaller horizontal edge,
                    // Y is the lower edge, and Height is negative. Example: a Region of (40, 30,
                    // -30, 20) has edges x 10..40 and y 30..50, and becomes (10, 50, 30, -20).
                    // (10, 50, 30, -20) already has that form and stays the same.
                    RectangleF newRect = new RectangleF(Math.Min(shape.Region.Left, shape.Region.Right), Math.Abs(shape.Region.Height) + Math.Min(shape.Region.Top, shape.Region.Bottom), Math.Abs(shape.Region.Width), -Math.Abs(shape.Region.Height));

                    // The Region setter runs a second time for lines, now with the normalised
                    // rectangle.
                    shape.Region = newRect;
                }
            }

            // The arrow boxes follow the first selected shape, so the list must not be empty here.
            shape = m_itilistShape[0];
            // SelectionChangeCommitted is raised only by a user's choice, so setting SelectedIndex
            // here does not run the arrow handlers. The stored styles must lie within 0..5 for the
            // assignment to succeed.
            if (shape.m_shape == ItiKindShape.line)
            {
                comboBoxStyleOfBeginArrow.SelectedIndex = shape.m_nLineStyleBegin;
                comboBoxStyleOfEndArrow.SelectedIndex = shape.m_nLineStyleEnd;
            }

            // Raised so that setting num_curl here returns early in numericAngle_ValueChanged
            // instead of writing the angle back into every shape.
            this.IsLoading = true;
            // Maps the first shape's Curl into 0..359 for the angle box. Example: -90 becomes (360
            // - 90) % 360 = 270, and 450 becomes 810 % 360 = 90. Decimal % keeps the sign of the
            // dividend, so a Curl of -360 or below would stay negative.
            num_curl.Value = (Convert.ToDecimal(360) + Convert.ToDecimal(m_itilistShape[0].Curl)) % Convert.ToDecimal(360);
            // Cleared again before UpdateControls, which sets and clears the flag on its own.
            this.IsLoading = false;


            this.UpdateView();
            // The shape kinds may now differ, so the enabling of the fill, outline and arrow
            // controls is worked out again.
            this.UpdateControls();

            // The document is marked modified before the tool strip is refreshed, so the refresh
            // sees the new state.
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// The pattern is written to every selected shape, lines and check marks included, although
        /// UpdateControls builds the pattern display from closed shapes only.
        /// </summary>
        private void comboBoxPatternOfBrush_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;

            if (!ItiApp.IsPreviewObjectPanel)
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                shape.m_nFillPattern = this.comboBoxPatternOfBrush.SelectedIndex;
            }
            // Each change is also stored as the default for new shapes.
            ItiRegistry.AutoValue.ItiShapeNFillPattern = this.comboBoxPatternOfBrush.SelectedIndex;

            this.UpdateView();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void comboBoxStyleOfBeginArrow_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;

            // -1 means no style is shown (mixed selection), so nothing is applied.
            if (comboBoxStyleOfBeginArrow.SelectedIndex == -1)
                return;
            ItiShape shape = null;


            // The undo step comes after the -1 check, so an early return that changes nothing
            // pushes no undo step.
            if (!ItiApp.IsPreviewObjectPanel)
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // The style is written to every selected shape, closed ones included, although the
                // panel shows it for lines only.
                shape.m_nLineStyleBegin = this.comboBoxStyleOfBeginArrow.SelectedIndex;
            }

            this.UpdateView();
            ItiRegistry.AutoValue.ItiShapeLineStyleBegin = this.comboBoxStyleOfBeginArrow.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;

            ItiApp.MainFrame.UpdateToolStrip();

            // Operation log entries are written for the begin and end arrow choices and for
            // switching dashes on.
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_GRAPHIC_start_point_shape);
        }

        private void comboBoxStyleOfEndArrow_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;

            if (comboBoxStyleOfEndArrow.SelectedIndex == -1)
                return;

            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // Same rule as the begin box: every selected shape gets the value, and the choice
                // becomes the default for new shapes.
                shape.m_nLineStyleEnd = this.comboBoxStyleOfEndArrow.SelectedIndex;
            }

            this.UpdateView();
            ItiRegistry.AutoValue.ItiShapeLineStyleEnd = this.comboBoxStyleOfEndArrow.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            ItiApp.SetOpLogs(ItiEnumOpLog.TB_GRAPHIC_end_point_shape);
        }

        private void checkBoxLineOutside_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            if (!ItiApp.IsPreviewObjectPanel)
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;

                // Lines and check marks are skipped because they must stay edged (see the
                // type-change handler).
                if (shape.m_shape != ItiKindShape.line && shape.m_shape != ItiKindShape.check1 && shape.m_shape != ItiKindShape.check2)
                {
                    // A closed shape must keep either fill or outline. Turning the outline off on
                    // a shape that is also unfilled switches it to filled instead of leaving it
                    // invisible.
                    if (!shape.m_bFilled && !checkBoxLineOutside.Checked)
                    {
                        shape.m_bEdged = false;
                        shape.m_bFilled = true;
                    }
                    else
                    {
                        shape.m_bEdged = checkBoxLineOutside.Checked;
                    }
                }
            }
            // The default follows the checkbox, even where a shape was switched to filled instead
            // of losing its outline.
            ItiRegistry.AutoValue.ItiShapeIsEdged = this.checkBoxLineOutside.Checked;
            this.UpdateView();
            // UpdateControls runs again because whether fill or outline may be turned off depends
            // on the flags just changed.
            this.UpdateControls();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void checkBoxBreakLine_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            if (!ItiApp.IsPreviewObjectPanel)
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                shape.m_bDashLine = checkBoxBreakLine.Checked;
                // Both dash lengths are converted from the document unit to pixels and copied even
                // when dashing is switched off, so the shape keeps them for a later switch on.
                shape.m_fDash1 = convertResolution(Convert.ToSingle(numericLengthOfBreakLine.Value));
                shape.m_fDash2 = convertResolution(Convert.ToSingle(numericDistance.Value));
            }
            ItiRegistry.AutoValue.ItiShapeIsDashLine = this.checkBoxBreakLine.Checked;
            this.UpdateView();
            this.UpdateControls();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            // Only switching dashes on is logged. Switching them off writes no entry.
            if (checkBoxBreakLine.Checked)
            {
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_GRAPHIC_make_dashed);
            }
        }

        private void checkBoxBrush_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            if (!ItiApp.IsPreviewObjectPanel)
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;

                // Mirror of the outline rule: removing the fill from a shape that has no outline
                // gives it an outline, so it never ends up neither filled nor edged.
                if (!shape.m_bEdged && !checkBoxBrush.Checked)
                {
                    shape.m_bFilled = false;
                    shape.m_bEdged = true;
                }
                else
                {
                    shape.m_bFilled = checkBoxBrush.Checked;
                }

            }
            // As with the outline default, the checkbox state is stored, whatever was done to each
            // individual shape.
            ItiRegistry.AutoValue.ItiShapeIsFilled = this.checkBoxBrush.Checked;
            this.UpdateView();
            // Fill and outline enabling depend on each other, so the panel is rebuilt after the
            // change.
            this.UpdateControls();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Sets the lock flag on every selected shape, then refreshes the objects and fixsub views
        /// and rebuilds the property display.
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, System.EventArgs e)
        {
            // No undo step and no registry default are written for the lock flag, unlike the style
            // handlers.
            if (this.IsLoading)
                return;
            foreach (ItiShape shape in m_itilistShape)
                shape.SetLockRegion = chk_fix.Checked;

            // num_curl is enabled only when chk_fix is off, so the controls are refreshed after
            // the flag changes.
            this.UpdateControls();
            if (ItiApp.MainFrame.form_view_objects != null)
                ItiApp.MainFrame.form_view_objects.Restore();

            if (ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.Restore();

            ItiApp.MainFrame.Workspace.Invalidate();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            ItiApp.MainFrame.ShowProperty();
        }
        /// <summary>
        /// The star point count is stored as a whole number within the control's range.
        /// </summary>
        private void numericNumberOfBorn_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // DecimalPlaces 0 keeps the value whole. Every selected shape gets it, although
                // the box is enabled only when a star is among them.
                shape.m_nNumberOfBorn = Convert.ToInt32(numericNumberOfBorn.Value);
            }
            ItiRegistry.AutoValue.ItiShapeNumOfBorn = Convert.ToInt32(numericNumberOfBorn.Value);
            this.UpdateView();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void numericLengthOfBreakLine_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // Only the length is written. m_bDashLine is left untouched, so a solid shape
                // keeps the number for a later switch to dashes.
                shape.m_fDash1 = convertResolution(Convert.ToSingle(numericLengthOfBreakLine.Value));
            }
            // The default is stored in pixels, the same unit as the shape field.
            ItiRegistry.AutoValue.ItiShapeFDash1 = convertResolution(Convert.ToSingle(numericLengthOfBreakLine.Value));

            this.UpdateView();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// numericAngle_ValueChangedイベント
        /// </summary>
        public void numericAngle_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;

            // Wraps the angle once into 0..359. Example: 360 becomes 0 and -15 becomes 345.
            if (num_curl.Value >= 360)
                num_curl.Value -= 360;

            if (num_curl.Value < 0)
                num_curl.Value = 360 + num_curl.Value;

            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // Every selected shape gets the same angle, so a mixed selection becomes uniform
                // after one edit.
                shape.Curl = Convert.ToSingle(num_curl.Value);
            }

            this.UpdateView();
            // This handler updates the save button directly instead of setting IsModified.
            ItiApp.MainFrame.UpdateSaveBtn(true);
            //プロパティシートを再描画
            ItiApp.MainFrame.RefreshProperty();
            // Focus is put back on the angle box after the property refresh.
            num_curl.Focus();
        }

        private void numericDistance_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // Same handling as the dash length, for the gap. The value is converted to pixels
                // before it is stored on the shapes and as the default.
                shape.m_fDash2 = convertResolution(Convert.ToSingle(numericDistance.Value));
            }
            ItiRegistry.AutoValue.ItiShapeFDash2 = convertResolution(Convert.ToSingle(numericDistance.Value));
            this.UpdateView();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
        private void numericSizeOfPen_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;

            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // The width is stored as the control value, with no call to convertResolution.
                shape.m_fPenWidth = Convert.ToSingle(numericSizeOfPen.Value);
            }
            ItiRegistry.AutoValue.ItiShapeFPenWidth = Convert.ToSingle(numericSizeOfPen.Value);

            this.UpdateView();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
        private void numericSizeOfBeginArrow_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // The size is written to every selected shape, closed ones included, although only
                // lines show it in the panel.
                shape.m_fSizeBeginPt = Convert.ToSingle(numericSizeOfBeginArrow.Value);
            }
            this.UpdateView();
            ItiRegistry.AutoValue.ItiShapeSizeBeginPt = Convert.ToSingle(numericSizeOfBeginArrow.Value);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
        private void numericSizeOfEndArrow_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // Counterpart of the begin-arrow size handler, for the end arrow.
                shape.m_fSizeEndPt = Convert.ToSingle(numericSizeOfEndArrow.Value);
            }
            this.UpdateView();
            ItiRegistry.AutoValue.ItiShapeSizeEndPt = Convert.ToSingle(numericSizeOfEndArrow.Value);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void numRoundRectSize_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.IsLoading)
                return;
            ItiShape shape = null;
            foreach (var t in m_itilistShape)
            {
                shape = (ItiShape)t;
                // Convert.ToInt32 on a box with no decimals gives the whole number shown. Every
                // selected shape gets it, although the box is enabled only when a rounded
                // rectangle is selected.
                shape.m_nRoundedSize = Convert.ToInt32(numRoundRectSize.Value);
            }
            ItiRegistry.AutoValue.ItiShapeRoundedSize = Convert.ToInt32(numRoundRectSize.Value);
            this.UpdateView();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void numericLengthOfBreakLine_KeyUp(object sender, KeyEventArgs e)
        {
            // Refills a blank box after any key, unlike numericNumberOfBorn_KeyUp, which waits for
            // Return.
            if (((Control)sender).Text == "")
            {
                ((Control)sender).Text = Convert.ToString(((NumericUpDown)sender).Value);
            }
        }

        /// <summary>
        /// Pressing Return in an empty box puts back the current Value.
        /// </summary>
        private void numericNumberOfBorn_KeyUp(object sender, KeyEventArgs e)
        {
            // The designer wires this KeyUp to all seven numeric boxes, so the rule holds for
            // every one of them.
            if (e.KeyCode == Keys.Return && ((Control)sender).Text == "")
                ((Control)sender).Text = Convert.ToString(((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// Refills a blank box when it loses focus. Assigning Text here leaves Value unchanged, so
        /// the shapes are not touched.
        /// </summary>
        private void numericSizeOfEndArrow_LostFocus(object sender, System.EventArgs e)
        {
            // Shared in the same way by all seven numeric boxes through LostFocus.
            if (((Control)sender).Text == "")
                ((Control)sender).Text = Convert.ToString(((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// The dialog starts from the first selected shape's colour, and the chosen colour goes to
        /// all of them.
        /// </summary>
        private void labelColorOfBrush_Click(object sender, System.EventArgs e)
        {
            ColorDialog dlgColor = new ColorDialog();

            ItiShape shape = null;
            shape = m_itilistShape[0];
            dlgColor.Color = shape.m_colorBrush;
            // Custom colours come from the main frame, so both colour dialogs in this panel share
            // one palette.
            dlgColor.CustomColors = ItiApp.MainFrame.userCustomColors;
            // The main frame is the dialog's owner, so the dialog opens as a modal window over it.
            if (dlgColor.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                if (!ItiApp.IsPreviewObjectPanel)
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

                foreach (var t in m_itilistShape)
                {
                    shape = (ItiShape)t;
                    shape.m_colorBrush = dlgColor.Color;
                }
                // The swatch is set directly because UpdateControls is not called after a colour
                // change.
                labelColorOfBrush.BackColor = dlgColor.Color;
                ItiRegistry.AutoValue.ItiShapeBrushColor = labelColorOfBrush.BackColor;
                this.UpdateView();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }

            // Custom colours are saved back even on Cancel, so colours defined in the dialog are
            // kept for the next one.
            ItiApp.MainFrame.userCustomColors = dlgColor.CustomColors;
        }

        private void labelColorOfPen_Click(object sender, System.EventArgs e)
        {
            // Returns without opening a dialog when no shapes are loaded.
            if (m_itilistShape == null || m_itilistShape.Count < 1) return;
            ColorDialog dlgColor = new ColorDialog();
            ItiShape shape = null;

            //色指定
            shape = m_itilistShape[0];
            // Reached from button1. The dialog starts from the first shape's pen colour.
            dlgColor.Color = shape.m_colorPen;
            dlgColor.CustomColors = ItiApp.MainFrame.userCustomColors;
            if (dlgColor.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                if (!ItiApp.IsPreviewObjectPanel)
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

                //選択されているオブジェクトに全部処理する
                foreach (var t in m_itilistShape)
                {
                    shape = (ItiShape)t;
                    shape.m_colorPen = dlgColor.Color;
                }
                labelColorOfPen.BackColor = dlgColor.Color;
                ItiRegistry.AutoValue.ItiShapePenColor = labelColorOfPen.BackColor;
                this.UpdateView();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }

            ItiApp.MainFrame.userCustomColors = dlgColor.CustomColors;
        }

        /// <summary>
        /// テキストの変更による、フォームを表示更新する
        /// </summary>
        public void txt_name_TextChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// オブジェクト・名前テキストボックスをフォーカスする直前のイベント
        /// </summary>
        public void txt_name_GotFocus(object sender, System.EventArgs e)
        {
            // Remembers the name so that it can be restored if the new one is rejected.
            if (ItiApp.MainFrame.form_view_fixsub != null)
                strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
        }
        /// <summary>
        /// オブジェクト・名前テキストボックスから離れるイベント
        /// </summary>

        public void txt_name_LostFocus(object sender, System.EventArgs e)
        {
            // ウインドウタイトルでアプリケーション起動直後、ウィンドウのClosedイベントが発生するので回避(※2014/7/16公開版・改善点)
            if (ItiApp.MainFrame == null) return;

            // The name box lives on the fixsub form, so there is nothing to check without it.
            if (ItiApp.MainFrame.form_view_fixsub == null) return;



            // IsNameChangableで同名の場合
            bool bRet = ItiApp.MainFrame.Document.IsNameChangable(this.m_itilistShape[0], ItiApp.MainFrame.form_view_fixsub.txt_name.Text);

            // フォーム再描画
            if (!bRet)
                ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
        }

        public void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Leaves Return unhandled so that it goes on to default processing. Other keys are
                // not touched.
                e.Handled = false;
            }
        }

        /// <summary>
        /// 属性(プロパティ)タブからフォーカスが外れたとき
        /// </summary>
        private void tabPage1_Leave(object sender, System.EventArgs e)
        {
            // Runs when focus leaves tmpPanelMain, and clears both focus flags together.
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        /// <summary>
        /// 属性(プロパティ)タブがフォーカスされたとき
        /// </summary>
        private void tabPage1_Enter(object sender, System.EventArgs e)
        {
            // Runs when focus enters tmpPanelMain, and sets both flags.
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = true;
        }
        /// <summary>
        /// 画面項目が切り替わる
        /// </summary>
        public void UpdateControls()
        {
            // Nothing is shown for an empty or unset list, and IsLoading is not changed on that
            // return.
            if (m_itilistShape == null || m_itilistShape.Count < 1) return;
            //複数オブジェクトを操作していたらオブジェクト名は変更できない 
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = false;
            }
            else
            {
                // Renaming is allowed only for a single selection.
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = (m_itilistShape.Count == 1);
            }
            // 回転角度
            num_curl.Enabled = (!chk_fix.Checked && !m_itilistShape[0].m_bIsGroupMember);

            bool result;

            // Three groups are built. listShape holds closed shapes only. listShape_straight holds
            // lines and both check marks. listShape_line holds lines only, and arrow settings are
            // offered only when that group is non-empty.
            List<ItiShape> listShape = new List<ItiShape>(); //線以外の図形
            List<ItiShape> listShape_straight = new List<ItiShape>(); //線を含めた図形
            List<ItiShape> listShape_line = new List<ItiShape>(); //線の図形

            // Each shape lands in exactly one of listShape and listShape_straight. Lines are also
            // added to listShape_line.
            foreach (ItiShape s in this.m_itilistShape)
            {
                if (s.m_shape != ItiKindShape.line && s.m_shape != ItiKindShape.check1 && s.m_shape != ItiKindShape.check2)
                {
                    listShape.Add(s);
                }
                else
                {
                    listShape_straight.Add(s);
                    if (s.m_shape == ItiKindShape.line)
                        listShape_line.Add(s);
                }
            }


            // IsLoading must be true before any control is set. Every change handler returns early
            // while it is set, so filling the controls does not write values back into the shapes
            // or the registry defaults. It stays true through all later steps until the end of the
            // method.
            this.IsLoading = true;
            // 塗りつぶし
            result = true;
            // Fill checkbox: if all closed shapes agree, it takes their state. With no closed
            // shapes it is off, and with mixed states it is on.
            for (int i = 1; i < listShape.Count; i++)
            {
                // Neighbour comparison: the list is uniform when each item equals the one before
                // it. With one shape or none, the loop does not run and result stays true.
                if (listShape[i].m_bFilled != listShape[i - 1].m_bFilled)
                {
                    result = false;
                    break;
                }
            }
            if (result && listShape.Count > 0)
            {
                this.checkBoxBrush.Selected = listShape[0].m_bFilled == true ? true : false;
            }
            else if (listShape.Count == 0)
            {
                this.checkBoxBrush.Selected = false;
            }
            else
            {
                this.checkBoxBrush.Selected = true;
            }

            // The fill checkbox is disabled when there are no closed shapes, or when every closed
            // shape is filled and has no outline. Fill is then the only visible part and must
            // stay.
            result = true;
            for (int i = 0; i < listShape.Count; i++)
            {
                if (listShape[i].m_bFilled == false || listShape[i].m_bEdged == true)
                {
                    result = false;
                    break;
                }
            }
            this.checkBoxBrush.Enabled = this.labelColorOfBrush.Enabled = this.comboBoxPatternOfBrush.Enabled = (listShape.Count > 0 && !result);
            // This assignment decides the colour button, colour swatch and pattern list: they
            // follow the fill checkbox's state. Only checkBoxBrush.Enabled keeps the value from
            // the line above.
            this.labelColorOfBrush.Enabled = this.button2.Enabled = this.comboBoxPatternOfBrush.Enabled = this.checkBoxBrush.Selected;

            // 塗りつぶし色
            this.labelColorOfBrush.BackColor = this.labelColorOfBrush.Enabled ? this.labelColorOfBrush.BackColor : SystemColors.InactiveBorder;
            // The colour is worked out only while the swatch is enabled. Otherwise it stays
            // InactiveBorder from the previous line.
            if (this.labelColorOfBrush.Enabled)
            {
                result = true;
                for (int i = 1; i < listShape.Count; i++)
                {
                    // Color equality also compares whether a colour is a named one, so Color.Red
                    // and Color.FromArgb(255, 0, 0) count as different and show as mixed.
                    if (listShape[i].m_colorBrush != listShape[i - 1].m_colorBrush)
                    {
                        result = false;
                        break;
                    }
                }
                if (result && listShape.Count > 0)
                {
                    this.labelColorOfBrush.BackColor = listShape[0].m_colorBrush;
                }
                else
                {
                    this.labelColorOfBrush.BackColor = SystemColors.InactiveBorder;
                }
            }
            // 塗りつぶしスタイル
            result = true;
            for (int i = 1; i < listShape.Count; i++)
            {
                if (listShape[i].m_nFillPattern != listShape[i - 1].m_nFillPattern)
                {
                    result = false;
                    break;
                }
            }
            // SelectedIndex -1 shows an empty list for mixed patterns. A stored pattern must lie
            // within the seven list entries, or the assignment throws.
            if (result && listShape.Count > 0)
            {
                this.comboBoxPatternOfBrush.SelectedIndex = listShape[0].m_nFillPattern;
            }
            else
            {
                this.comboBoxPatternOfBrush.SelectedIndex = -1;
            }
            this.IsLoading = true;

            // オブジェクトの線
            result = true;
            // The outline state is compared over closed shapes only. Lines and check marks are
            // kept edged by the type handler.
            for (int i = 1; i < listShape.Count; i++)
            {
                if (listShape[i].m_bEdged != listShape[i - 1].m_bEdged)
                {
                    result = false;
                    break;
                }
            }
            // Outline checkbox: a uniform state is shown as is. Mixed states, or a selection with
            // no closed shapes, show it on.
            if (result && listShape.Count > 0)
            {
                this.checkBoxLineOutside.Selected = listShape[0].m_bEdged == true ? true : false;
            }
            else if (!result && listShape.Count > 0)
            {
                this.checkBoxLineOutside.Selected = true;
            }
            else if (listShape.Count == 0)
            {
                this.checkBoxLineOutside.Selected = true;
            }

            // 色
            result = true;
            // The pen colour is compared over every selected shape, lines and check marks
            // included.
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                if (m_itilistShape[i].m_colorPen != m_itilistShape[i - 1].m_colorPen)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                // The shared pen colour is shown here. The swatch may still be greyed afterwards
                // if the pen controls end up disabled.
                this.labelColorOfPen.BackColor = this.m_itilistShape[0].m_colorPen;
            }
            else
            {
                this.labelColorOfPen.BackColor = SystemColors.InactiveBorder;
            }
            // 線の太さ
            result = true;
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                if (m_itilistShape[i].m_fPenWidth != m_itilistShape[i - 1].m_fPenWidth)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                // Raised to the control's Minimum so a stored width below it does not make the
                // Value assignment throw.
                this.numericSizeOfPen.Value = Math.Max(this.numericSizeOfPen.Minimum, Convert.ToDecimal(this.m_itilistShape[0].m_fPenWidth));
            }
            else
            {
                // A blank box means the selected shapes differ. Value is left unchanged, and the
                // handler does not fire because IsLoading is set.
                this.numericSizeOfPen.Text = "";
            }
            // 破線
            result = true;
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                if (m_itilistShape[i].m_bDashLine != m_itilistShape[i - 1].m_bDashLine)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                this.checkBoxBreakLine.Selected = m_itilistShape[0].m_bDashLine == true ? true : false;
            }
            else
            {
                // Mixed dash states show the toggle on, as the fill and outline toggles do.
                this.checkBoxBreakLine.Selected = true;
            }
            // 間隔
            result = true;
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                // Dash values are compared as stored floats, so two lengths that display alike but
                // differ in pixels still show as mixed.
                if (m_itilistShape[i].m_fDash1 != m_itilistShape[i - 1].m_fDash1)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                // Dash lengths are stored in pixels and converted back to the document unit for
                // display, after raising them to Minimum. Example in millimetres at 96 dpi: 18.9
                // px shows as 18.9 × 25.4 / 96 ≈ 5.0.
                this.numericLengthOfBreakLine.Value = Math.Max(this.numericLengthOfBreakLine.Minimum, Convert.ToDecimal(convertResolution(this.m_itilistShape[0].m_fDash1, true)));
            }
            else
            {
                // The box is blank for mixed lengths, and Value keeps its previous number.
                this.numericLengthOfBreakLine.Text = "";
            }
            // 間隔
            result = true;
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                if (m_itilistShape[i].m_fDash2 != m_itilistShape[i - 1].m_fDash2)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                // The gap is shown the same way as the dash length above: converted back to the
                // document unit and raised to Minimum.
                this.numericDistance.Value = Math.Max(this.numericDistance.Minimum, Convert.ToDecimal(convertResolution(this.m_itilistShape[0].m_fDash2, true)));
            }
            else
            {
                this.numericDistance.Text = "";
            }

            //オブジェクトの線ありでオブジェクト(線も)が不塗りだった場合は外枠の設定は固定(オブジェクトの線なしで不塗り線ありの場合はいじれる)
            result = true;
            // The outline checkbox is locked when every closed shape has an outline and no fill,
            // because the outline is then the only thing drawn.
            for (int i = 0; i < listShape.Count; i++)
            {
                if (listShape[i].m_bFilled == true || listShape[i].m_bEdged == false)
                {
                    result = false;
                    break;
                }
            }
            this.checkBoxLineOutside.Enabled = (listShape.Count > 0 && !result);

            // && binds before ||. Pen controls are enabled when closed shapes and lines are mixed,
            // or when the outline is on. Example: with only lines selected, the outline shows on
            // (set above), so pen colour and width stay editable.
            this.button1.Enabled = this.labelColorOfPen.Enabled = this.numericSizeOfPen.Enabled = this.checkBoxBreakLine.Enabled = listShape.Count > 0 && listShape_straight.Count > 0 || checkBoxLineOutside.Selected;
            // Example: with only closed shapes selected and the outline off, the dash toggle was
            // just disabled, so both length boxes are disabled too, even if the shapes are dashed.
            this.numericLengthOfBreakLine.Enabled = this.numericDistance.Enabled = listShape.Count > 0 && listShape_straight.Count > 0 || this.checkBoxBreakLine.Enabled && this.checkBoxBreakLine.Selected;

            // 背景色
            this.labelColorOfPen.BackColor = this.labelColorOfPen.Enabled ? this.labelColorOfPen.BackColor : SystemColors.InactiveBorder;

            this.IsLoading = true;
            //始点と終点の指定は線のオブジェクトだけで行う
            if (listShape_line.Count > 0)
            {
                // The arrow controls are enabled when at least one line is selected, and their
                // values are compared over lines only.
                this.comboBoxStyleOfBeginArrow.Enabled = true;
                this.comboBoxStyleOfEndArrow.Enabled = true;
                this.numericSizeOfBeginArrow.Enabled = true;



                this.numericSizeOfEndArrow.Enabled = true;
                result = true;
                for (int i = 1; i < listShape_line.Count; i++)
                {
                    if (listShape_line[i].m_nLineStyleBegin != listShape_line[i - 1].m_nLineStyleBegin)
                    {
                        result = false;
                        break;
                    }
                }
                if (result && listShape_line.Count > 0)
                {
                    this.comboBoxStyleOfBeginArrow.SelectedIndex = listShape_line[0].m_nLineStyleBegin;
                }
                else
                {
                    this.comboBoxStyleOfBeginArrow.SelectedIndex = -1;
                }

                result = true;
                for (int i = 1; i < listShape_line.Count; i++)
                {
                    if (listShape_line[i].m_fSizeBeginPt != listShape_line[i - 1].m_fSizeBeginPt)
                    {
                        result = false;
                        break;
                    }
                }
                if (result && listShape_line.Count > 0)
                {
                    // Same Value-then-Text order as the corner radius, so a previously blanked box
                    // shows the number again.
                    this.numericSizeOfBeginArrow.Value = Math.Max(this.numericSizeOfBeginArrow.Minimum, Convert.ToDecimal(listShape_line[0].m_fSizeBeginPt));
                    this.numericSizeOfBeginArrow.Text = Convert.ToString(this.numericSizeOfBeginArrow.Value);
                }
                else
                {
                    // The box is blank for mixed sizes, and Value keeps its previous number.
                    this.numericSizeOfBeginArrow.Text = "";

                }
                result = true;
                for (int i = 1; i < listShape_line.Count; i++)
                {
                    if (listShape_line[i].m_nLineStyleEnd != listShape_line[i - 1].m_nLineStyleEnd)
                    {
                        result = false;
                        break;
                    }
                }
                if (result && listShape_line.Count > 0)
                {
                    this.comboBoxStyleOfEndArrow.SelectedIndex = listShape_line[0].m_nLineStyleEnd;
                }
                else
                {
                    this.comboBoxStyleOfEndArrow.SelectedIndex = -1;
                }

                result = true;
                for (int i = 1; i < listShape_line.Count; i++)
                {
                    if (listShape_line[i].m_fSizeEndPt != listShape_line[i - 1].m_fSizeEndPt)
                    {
                        result = false;
                        break;
                    }
                }
                if (result && listShape_line.Count > 0)
                {
                    // Same Value-then-Text order as the begin arrow size, for the end arrow.
                    this.numericSizeOfEndArrow.Value = Math.Max(this.numericSizeOfEndArrow.Minimum, Convert.ToDecimal(listShape_line[0].m_fSizeEndPt));
                    this.numericSizeOfEndArrow.Text = Convert.ToString(this.numericSizeOfEndArrow.Value);
                }
                else
                {
                    this.numericSizeOfEndArrow.Text = "";

                }
            }
            else
            {
                // With no lines selected, all four arrow controls are disabled and cleared.
                this.comboBoxStyleOfBeginArrow.Enabled = false;
                this.comboBoxStyleOfEndArrow.Enabled = false;
                this.numericSizeOfBeginArrow.Enabled = false;
                this.numericSizeOfEndArrow.Enabled = false;
                // -1 clears both lists, so their DrawItem handlers draw nothing in the edit area.
                this.comboBoxStyleOfBeginArrow.SelectedIndex = -1;
                this.comboBoxStyleOfEndArrow.SelectedIndex = -1;
                this.numericSizeOfBeginArrow.Text = "";
                this.numericSizeOfEndArrow.Text = "";
            }
            this.IsLoading = true;

            //角の丸みの設定の有効性
            result = false;
            // The box is enabled when any closed shape is a rounded rectangle, even if the others
            // are not.
            for (int i = 0; i < listShape.Count; i++)
            {
                if (listShape[i].m_shape == ItiKindShape.roundedrectangle)
                {
                    result = true;
                    break;
                }
            }
            this.numRoundRectSize.Enabled = result;

            this.IsLoading = true;
            // The corner radius may not exceed the shortest side of any selected shape, so Maximum
            // becomes the smallest width or height across the selection. Example: shapes of 40×25
            // and 30×60 give 25. Sides are rounded by Convert.ToInt32, which sends .5 to the even
            // neighbour, so 24.5 counts as 24.
            int small = Convert.ToInt32(m_itilistShape[0].Size.Width) < Convert.ToInt32(m_itilistShape[0].Size.Height) ? Convert.ToInt32(m_itilistShape[0].Size.Width) : Convert.ToInt32(m_itilistShape[0].Size.Height);
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                // Keeps the smallest of the running minimum, this shape's width and this shape's
                // height.
                small = small < Convert.ToInt32(m_itilistShape[i].Size.Width) ? (small < Convert.ToInt32(m_itilistShape[i].Size.Height) ? small : Convert.ToInt32(m_itilistShape[i].Size.Height)) : (Convert.ToInt32(m_itilistShape[i].Size.Width) < Convert.ToInt32(m_itilistShape[i].Size.Height) ? Convert.ToInt32(m_itilistShape[i].Size.Width) : Convert.ToInt32(m_itilistShape[i].Size.Height));
            }
            // Set before Value below, so the clamp there uses the new limit.
            numRoundRectSize.Maximum = small;

            this.IsLoading = true;
            result = true;
            //角の丸みに関する内容はすべてのオブジェクトが同一の設定を持つ場合のみ値を表示
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                // Compared over every selected shape, not only the rounded rectangles.
                if (m_itilistShape[i].m_nRoundedSize != m_itilistShape[i - 1].m_nRoundedSize)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                // Clamped into [Minimum, Maximum] because Maximum was just lowered to the shortest
                // side. NumericUpDown throws when Value is set outside that range.
                numRoundRectSize.Value = Math.Max(this.numRoundRectSize.Minimum, Math.Min(this.numRoundRectSize.Maximum, m_itilistShape[0].m_nRoundedSize));
                // Text is written after Value on purpose. If the box was blanked for a mixed
                // selection and Value already equals the new number, the Value setter does not
                // refresh the text and the box would stay empty.
                this.numRoundRectSize.Text = Convert.ToString(numRoundRectSize.Value);
            }
            else
            {
                this.numRoundRectSize.Text = "";
            }

            this.IsLoading = true;
            //オブジェクトの頂点を描画するオブジェクトの設定の有効性
            result = false;
            for (int i = 0; i < listShape.Count; i++)
            {
                // The box is enabled when any selected shape is a star.
                if (listShape[i].m_shape == ItiKindShape.star)
                {
                    result = true;
                    break;
                }
            }
            this.numericNumberOfBorn.Enabled = result;

            this.IsLoading = true;
            //オブジェクトの角の数は選択オブジェクトのすべてのオブジェクトが同一設定値を持っていない限り表示しない
            result = true;
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                // Compared over every selected shape, not only the stars.
                if (m_itilistShape[i].m_nNumberOfBorn != m_itilistShape[i - 1].m_nNumberOfBorn)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                // Clamped to the control's range before assignment, for the same reason as the
                // corner radius.
                numericNumberOfBorn.Value = Math.Max(this.numericNumberOfBorn.Minimum, Math.Min(this.numericNumberOfBorn.Maximum, m_itilistShape[0].m_nNumberOfBorn));
            }
            else
            {
                // The box is blank for mixed counts.
                this.numericNumberOfBorn.Text = "";
            }


            this.IsLoading = true;
            //オブジェクトの角度を指定できるのは選択オブジェクトのすべてのオブジェクトが同一設定値を持っていない限り表示しない
            result = true;
            for (int i = 1; i < m_itilistShape.Count; i++)
            {
                // Angles are compared as exact floats.
                if (m_itilistShape[i].Curl != m_itilistShape[i - 1].Curl)
                {
                    result = false;
                    break;
                }
            }
            if (result)
            {
                // Fractional angles are shown rounded to whole degrees.
                num_curl.Value = Convert.ToInt32(Math.Max(this.num_curl.Minimum, Convert.ToDecimal(m_itilistShape[0].Curl)));
                // Text is written after Value, as for the corner radius, so a blanked box shows
                // the angle again.
                this.num_curl.Text = Convert.ToString(num_curl.Value);
            }
            else
            {
                // The box is blank for mixed angles.
                this.num_curl.Text = "";
            }

            // Cleared only here, once every control holds the selection's values, so user edits
            // are applied again.
            this.IsLoading = false;
        }
        /// <summary>
        /// ビューを更新する
        /// </summary>
        private void UpdateView()
        {
            // Each property change repaints the whole workspace, not a single shape.
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        /// <summary>
        /// 図形情報をフォームに表示する
        /// </summary>
        private void LoadInfo(List<ItiShape> listshap)
        {
            // Any error is only logged, which can leave the panel partly filled.
            try
            {
                // Raised first so that setting the name box and the lock box does not run their
                // handlers.
                this.IsLoading = true;

                // The list is kept by reference, and the handlers change exactly these shape
                // objects.
                m_itilistShape = listshap;


                // The name box exists only on the fixsub form, so it is filled only when that form
                // is present.
                if (ItiApp.MainFrame.form_view_fixsub != null)
                {
                    // A multiple selection shows no name.
                    if (m_itilistShape.Count > 1)
                    {
                        if (ItiApp.MainFrame.form_view_fixsub != null)
                            ItiApp.MainFrame.form_view_fixsub.txt_name.Text = "";
                    }
                    else
                    {
                        // For a single shape, its name is shown for editing in the fixsub name
                        // box.
                        if (ItiApp.MainFrame.form_view_fixsub != null)
                            ItiApp.MainFrame.form_view_fixsub.txt_name.Text = m_itilistShape[0].Name;
                    }
                }

                this.IsLoading = true;
                bool result = true;
                for (int i = 1; i < m_itilistShape.Count; i++)
                {
                    if (m_itilistShape[i].SetLockRegion != m_itilistShape[i - 1].SetLockRegion)
                    {
                        result = false;
                        break;
                    }
                }
                // Lock state: uniform values check or clear the box, and mixed values show it as
                // indeterminate. CheckedChanged returns early because IsLoading is set.
                if (result)
                {
                    chk_fix.CheckState = m_itilistShape[0].SetLockRegion == true ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                }
                else
                {
                    chk_fix.CheckState = CheckState.Indeterminate;
                }






                // UpdateControls ends by clearing IsLoading, so the handlers are live again once
                // it returns.
                UpdateControls();
            }
            catch (Exception er)
            {
                // The full exception text, with its stack trace, goes to the log.
                ItiApp.WriteBJYLogFile(er.ToString());
            }
            finally
            {
            }
        }
        /// <summary>
        /// ビューに合わせてpixel数を切換える（Viewの表示単位-controlコンポーネント用-定義対象）
        /// </summary>
        /// <param name="fHRes">表示単位pixel数</param>
        /// <returns>指定された解像度の表示単位pixel数</returns>
        public float convertResolution(float fHRes, bool bPrev = false)
        {
            // Converts between the document unit and pixels. bPrev false turns a unit value into
            // pixels, and true turns pixels back into the unit. The resolution is the mean of the
            // horizontal and vertical screen resolution, used as dots per inch. Example at 96: 5
            // mm → 5 / 25.4 × 96 ≈ 18.90 px, and 12 pt → 16 px. Pixel values pass through
            // unchanged, and a unit not listed yields 0.
            float val = 0;
            // Example: an X of 120 and a Y of 96 give (120 + 96) / 2 = 108.
            float fScreanRes = (ItiApp.ScreenResolution.X + ItiApp.ScreenResolution.Y) / 2f;

            // The unit is read from the current document on every call.
            switch (ItiApp.MainFrame._iti6document.m_enumPUnit)
            {
                case BelneTo.ItiUnit.Centimeter:
                    // Example at 96: 1 cm becomes 1 / 2.54 × 96 ≈ 37.80 px, and 37.8 px becomes
                    // 37.8 × 2.54 / 96 ≈ 1.0 cm.
                    val = bPrev ? (fHRes * 2.54f / fScreanRes) : (fHRes / 2.54f * fScreanRes);
                    break;
                case BelneTo.ItiUnit.Inch:
                    // Example at 96: 1 in becomes 96 px, and 48 px becomes 0.5 in.
                    val = bPrev ? (fHRes / fScreanRes) : (fHRes * fScreanRes);
                    break;
                case BelneTo.ItiUnit.Milimeter:
                    val = bPrev ? (fHRes * 25.4f / fScreanRes) : (fHRes / 25.4f * fScreanRes);
                    break;
                case BelneTo.ItiUnit.Pixel:
                    // Pixels are returned as given, in both directions.
                    val = fHRes;
                    break;
                case BelneTo.ItiUnit.Point:
                    // Reverse example at 96: 16 px becomes 16 × 72 / 96 = 12 pt.
                    val = bPrev ? (fHRes * 72 / fScreanRes) : (fHRes / 72 * fScreanRes);
                    break;
            }

            // Rounded to two decimals, so a round trip can drift slightly. Example: 18.9 px gives
            // back 5.0 mm, not exactly 5.
            return Convert.ToSingle(Math.Round(val, 2));
        }


        /// <summary>読み込み中フラグ</summary>
        public bool IsLoading { get; set; }


        /// <summary>プロパティ情報の取得</summary>
        public void RestoreProperties()
        {
            // Log markers bracket the steps, so the log shows how far a call got.
            ItiApp.WriteBJYLogFile("<< IPS-2(S)");
            try
            {
                IsLoading = true;

                ItiApp.WriteBJYLogFile("<< IPS-2-1(S)");
                MainFrame mainfr = ItiApp.MainFrame;

                List<ItiShape> listShape = new List<ItiShape>();
                ItiApp.WriteBJYLogFile("<< IPS-2-2(S)");
                // Other kinds of selected object are ignored by this panel.
                foreach (ItiDrawObject it in mainfr.View.SelctedObjectAll)
                {
                    // Only ItiShape objects are collected. GetOwnerItiDrawObjectType reports the
                    // same type.
                    if (it is ItiShape)
                        listShape.Add(it as ItiShape);
                }
                ItiApp.WriteBJYLogFile("<< IPS-2-3(S)");
                // The arrow indices are taken before reloading, so the owner-drawn boxes are
                // repainted only when the shown style actually changed.
                int iStyleOfBeginArrowIndex = this.comboBoxStyleOfBeginArrow.SelectedIndex;
                int iStyleOfEndArrowIndex = this.comboBoxStyleOfEndArrow.SelectedIndex;
                // With no shapes in the selection the controls keep their previous values.
                if (listShape.Count > 0)
                    LoadInfo(listShape);
                ItiApp.WriteBJYLogFile("<< IPS-2-4(S)");

                // Disabled boxes are not repainted, even when their index changed.
                if (this.comboBoxStyleOfBeginArrow.Enabled && this.comboBoxStyleOfBeginArrow.SelectedIndex != iStyleOfBeginArrowIndex)
                {
                    // Invalidate only queues a repaint, which runs after IsLoading is cleared
                    // below. DrawItem therefore draws the arrow instead of returning early.
                    this.comboBoxStyleOfBeginArrow.Invalidate();
                }

                // Same check for the end-arrow box.
                if (this.comboBoxStyleOfEndArrow.Enabled && this.comboBoxStyleOfEndArrow.SelectedIndex != iStyleOfEndArrowIndex)
                {
                    this.comboBoxStyleOfEndArrow.Invalidate();
                }

                this.IsLoading = false;
            }
            catch (Exception er)
            {
                // Only the exception message is logged here.
                ItiApp.WriteBJYLogFile(er.Message);
            }
            // The end marker is written whether or not an error was logged.
            ItiApp.WriteBJYLogFile(">> IPS-2(E)");
        }
        /// <summary>対象となる描画オブジェクトの型の取得: ItiShape</summary>
        public Type GetOwnerItiDrawObjectType()
        {
            // Tells the caller which type of drawing object this panel edits.
            return typeof(ItiShape);
        }





        /// <summary>パネルの取得: panel1</summary>
        public Control PropertyContainer
        {
            // The root panel is returned to the caller as the container of the property controls.
            get { return panel1; }
        }
        /// <summary>見る、見えないの切換え時</summary>
        public void VisibleChanged(bool bShow)
        {
        }
        /// <summary>
        /// Override of the base form's handler. It works on lstLabel, which comes from the base
        /// form.
        /// </summary>
        public override void ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Returns when tmpPanelMain has not been created.
                if (tmpPanelMain == null)
                    return;

                Component ctrl = sender as Component;

                Point pt;
                // ToolStripItem is not a Control, so the tool strip's top-left corner is used as
                // the pointer position.
                if (ctrl is ToolStripItem)
                    pt = tmpPanelMain.PointToClient(toolStripCreateShape.PointToScreen(new Point(0, 0)));
                else
                    pt = tmpPanelMain.PointToClient(((Control)ctrl).PointToScreen(e.Location));

                // Highlights the label under the pointer and clears the others. Errors are ignored
                // so that a mouse move never interrupts the UI.
                foreach (Control c in lstLabel)
                {
                    // Each label's client area is mapped through screen coordinates into
                    // tmpPanelMain coordinates, so labels inside nested panels are compared with
                    // the same point.
                    if (tmpPanelMain.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Contains(pt))
                        ((Itipro.extension.LabelEx)c).LabelEx_MouseHover(sender, e);
                    else
                    {
                        // LabelEx1 items use their own leave method, and the rest are cast to
                        // LabelEx.
                        if (c is Itipro.extension.LabelEx1)
                            ((Itipro.extension.LabelEx1)c).LabelEx_MouseLeave(sender, e);
                        else
                            ((Itipro.extension.LabelEx)c).LabelEx_MouseLeave(sender, e);
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Standard form disposal: releases components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpShape));
            this.numericSizeOfEndArrow = new BelneTo.Extension.NumericUpDownEx();
            this.numericSizeOfBeginArrow = new BelneTo.Extension.NumericUpDownEx();
            this.comboBoxStyleOfBeginArrow = new System.Windows.Forms.ComboBox();
            this.comboBoxStyleOfEndArrow = new System.Windows.Forms.ComboBox();
            this.labelColorOfBrush = new System.Windows.Forms.Label();
            this.comboBoxPatternOfBrush = new System.Windows.Forms.ComboBox();
            this.numRoundRectSize = new BelneTo.Extension.NumericUpDownEx();
            this.numericDistance = new BelneTo.Extension.NumericUpDownEx();
            this.numericNumberOfBorn = new BelneTo.Extension.NumericUpDownEx();
            this.numericLengthOfBreakLine = new BelneTo.Extension.NumericUpDownEx();
            this.numericSizeOfPen = new BelneTo.Extension.NumericUpDownEx();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            this.toolStripCreateShape = new BelneTo.MainClasses.CustomToolStrip(false);
            this.toolStripCreateShape.GradientBack = false;
            this.tool_shape_line = new BelneTo.ItiToolStripButton();
            this.tool_shape_rect = new BelneTo.ItiToolStripButton();
            this.tool_shape_ellipse = new BelneTo.ItiToolStripButton();
            this.tool_shape_round = new BelneTo.ItiToolStripButton();
            this.tool_shape_star = new BelneTo.ItiToolStripButton();
            this.tool_shape_diamond = new BelneTo.ItiToolStripButton();
            this.tool_shape_heart = new BelneTo.ItiToolStripButton();
            this.tool_shape_check = new BelneTo.ItiToolStripButton();
            this.tool_shape_cross = new BelneTo.ItiToolStripButton();
            this.labelColorOfPen = new System.Windows.Forms.Label();
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picAngle2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picAngle = new System.Windows.Forms.PictureBox();
            this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
            this.checkBoxBreakLine = new Itipro.extension.TransButton();
            this.checkBoxLineOutside = new Itipro.extension.TransButton();
            this.checkBoxBrush = new Itipro.extension.TransButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new BelneTo.Extension.PanelEx();
            this.tmpPanelMain = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button1 = new Itipro.extension.TransButton();
            this.panel13 = new System.Windows.Forms.Panel();
            this.button2 = new Itipro.extension.TransButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.labelEx6 = new Itipro.extension.LabelEx();
            this.labelEx5 = new Itipro.extension.LabelEx1();
            this.labelEx8 = new Itipro.extension.LabelEx();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabStyle = new Itipro.extension.LabelEx();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeOfEndArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeOfBeginArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRoundRectSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumberOfBorn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLengthOfBreakLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeOfPen)).BeginInit();
            this.toolStripCreateShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngle)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tmpPanelMain.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericSizeOfEndArrow
            // 
            this.numericSizeOfEndArrow.DecimalPlaces = 1;
            this.numericSizeOfEndArrow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericSizeOfEndArrow.Location = new System.Drawing.Point(291, 455);
            this.numericSizeOfEndArrow.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericSizeOfEndArrow.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericSizeOfEndArrow.Name = "numericSizeOfEndArrow";
            this.numericSizeOfEndArrow.Size = new System.Drawing.Size(60, 20);
            this.numericSizeOfEndArrow.TabIndex = 60;
            this.numericSizeOfEndArrow.Text = "0";
            this.toolTip.SetToolTip(this.numericSizeOfEndArrow, "終点形状のサイズを設定します");
            this.numericSizeOfEndArrow.UnitString = "px";
            this.numericSizeOfEndArrow.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericSizeOfEndArrow.ValueChanged += new System.EventHandler(this.numericSizeOfEndArrow_ValueChanged);
            this.numericSizeOfEndArrow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNumberOfBorn_KeyUp);
            this.numericSizeOfEndArrow.LostFocus += new System.EventHandler(this.numericSizeOfEndArrow_LostFocus);
            //
            // numericSizeOfBeginArrow
            // 
            this.numericSizeOfBeginArrow.DecimalPlaces = 1;
            this.numericSizeOfBeginArrow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericSizeOfBeginArrow.Location = new System.Drawing.Point(291, 399);
            this.numericSizeOfBeginArrow.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericSizeOfBeginArrow.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericSizeOfBeginArrow.Name = "numericSizeOfBeginArrow";
            this.numericSizeOfBeginArrow.Size = new System.Drawing.Size(60, 20);
            this.numericSizeOfBeginArrow.TabIndex = 58;
            this.numericSizeOfBeginArrow.Text = "0";
            this.toolTip.SetToolTip(this.numericSizeOfBeginArrow, "始点形状のサイズを設定します");
            this.numericSizeOfBeginArrow.UnitString = "px";
            this.numericSizeOfBeginArrow.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericSizeOfBeginArrow.ValueChanged += new System.EventHandler(this.numericSizeOfBeginArrow_ValueChanged);
            this.numericSizeOfBeginArrow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNumberOfBorn_KeyUp);
            this.numericSizeOfBeginArrow.LostFocus += new System.EventHandler(this.numericSizeOfEndArrow_LostFocus);
            // 
            // comboBoxStyleOfBeginArrow
            // 
            this.comboBoxStyleOfBeginArrow.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxStyleOfBeginArrow.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxStyleOfBeginArrow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStyleOfBeginArrow.Items.AddRange(new object[] {
            "　",
            "　",
            "　",
            "　",
            "　",
            "　",
            "　"});
            this.comboBoxStyleOfBeginArrow.Location = new System.Drawing.Point(127, 399);
            this.comboBoxStyleOfBeginArrow.Name = "comboBoxStyleOfBeginArrow";
            this.comboBoxStyleOfBeginArrow.Size = new System.Drawing.Size(118, 21);
            this.comboBoxStyleOfBeginArrow.TabIndex = 57;
            this.toolTip.SetToolTip(this.comboBoxStyleOfBeginArrow, "直線の始点の形状を設定します");
            this.comboBoxStyleOfBeginArrow.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxStyleOfBeginArrow_DrawItem);
            this.comboBoxStyleOfBeginArrow.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStyleOfBeginArrow_SelectionChangeCommitted);
            // 
            // comboBoxStyleOfEndArrow
            // 
            this.comboBoxStyleOfEndArrow.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxStyleOfEndArrow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStyleOfEndArrow.Location = new System.Drawing.Point(127, 455);
            this.comboBoxStyleOfEndArrow.Name = "comboBoxStyleOfEndArrow";
            this.comboBoxStyleOfEndArrow.Size = new System.Drawing.Size(118, 21);
            this.comboBoxStyleOfEndArrow.TabIndex = 59;
            this.toolTip.SetToolTip(this.comboBoxStyleOfEndArrow, "直線の終点の形状を設定します");
            this.comboBoxStyleOfEndArrow.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxStyleOfEndArrow_DrawItem);
            this.comboBoxStyleOfEndArrow.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStyleOfEndArrow_SelectionChangeCommitted);
            // 
            // labelColorOfBrush
            // 
            this.labelColorOfBrush.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColorOfBrush.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelColorOfBrush.Location = new System.Drawing.Point(154, 124);
            this.labelColorOfBrush.Name = "labelColorOfBrush";
            this.labelColorOfBrush.Size = new System.Drawing.Size(39, 24);
            this.labelColorOfBrush.TabIndex = 50;
            this.labelColorOfBrush.Text = "          ";
            this.toolTip.SetToolTip(this.labelColorOfBrush, "塗りつぶしの色");
            // 
            // comboBoxPatternOfBrush
            // 
            this.comboBoxPatternOfBrush.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPatternOfBrush.FormattingEnabled = true;
            this.comboBoxPatternOfBrush.Items.AddRange(new object[] {
            "純色",
            "水平のハッチ",
            "垂直のハッチ",
            "左上から右下への45度のハッチ",
            "左下から右上への45度のハッチ",
            "水平、垂直の格子状のハッチ",
            "45 度の格子状のハッチ"});
            this.comboBoxPatternOfBrush.Location = new System.Drawing.Point(192, 154);
            this.comboBoxPatternOfBrush.Name = "comboBoxPatternOfBrush";
            this.comboBoxPatternOfBrush.Size = new System.Drawing.Size(160, 21);
            this.comboBoxPatternOfBrush.TabIndex = 52;
            this.toolTip.SetToolTip(this.comboBoxPatternOfBrush, "塗りつぶしのスタイルを設定します");
            this.comboBoxPatternOfBrush.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPatternOfBrush_SelectionChangeCommitted);
            // 
            // numRoundRectSize
            // 
            this.numRoundRectSize.DecimalPlaces = 0;
            this.numRoundRectSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRoundRectSize.Location = new System.Drawing.Point(266, 52);
            this.numRoundRectSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numRoundRectSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRoundRectSize.Name = "numRoundRectSize";
            this.numRoundRectSize.Size = new System.Drawing.Size(40, 20);
            this.numRoundRectSize.TabIndex = 4;
            this.numRoundRectSize.Text = "1";
            this.toolTip.SetToolTip(this.numRoundRectSize, "角丸四角形の丸みを設定します");
            this.numRoundRectSize.UnitString = "px";
            this.numRoundRectSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRoundRectSize.ValueChanged += new System.EventHandler(this.numRoundRectSize_ValueChanged);
            this.numRoundRectSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNumberOfBorn_KeyUp);
            this.numRoundRectSize.LostFocus += new System.EventHandler(this.numericSizeOfEndArrow_LostFocus);
            // 
            // numericDistance
            // 
            this.numericDistance.DecimalPlaces = 1;
            this.numericDistance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDistance.Location = new System.Drawing.Point(271, 327);
            this.numericDistance.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDistance.Name = "numericDistance";
            this.numericDistance.Size = new System.Drawing.Size(40, 20);
            this.numericDistance.TabIndex = 11;
            this.numericDistance.Text = "1";
            this.toolTip.SetToolTip(this.numericDistance, "破線の間隔を設定します");
            this.numericDistance.UnitString = "px";
            this.numericDistance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDistance.ValueChanged += new System.EventHandler(this.numericDistance_ValueChanged);
            this.numericDistance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNumberOfBorn_KeyUp);
            this.numericDistance.LostFocus += new System.EventHandler(this.numericSizeOfEndArrow_LostFocus);
            // 
            // numericNumberOfBorn
            // 
            this.numericNumberOfBorn.DecimalPlaces = 0;
            this.numericNumberOfBorn.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericNumberOfBorn.Location = new System.Drawing.Point(160, 52);
            this.numericNumberOfBorn.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericNumberOfBorn.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericNumberOfBorn.Name = "numericNumberOfBorn";
            this.numericNumberOfBorn.Size = new System.Drawing.Size(40, 20);
            this.numericNumberOfBorn.TabIndex = 3;
            this.numericNumberOfBorn.Text = "5";
            this.toolTip.SetToolTip(this.numericNumberOfBorn, "星形の角数を設定します");
            this.numericNumberOfBorn.UnitString = "px";
            this.numericNumberOfBorn.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericNumberOfBorn.ValueChanged += new System.EventHandler(this.numericNumberOfBorn_ValueChanged);
            this.numericNumberOfBorn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNumberOfBorn_KeyUp);
            this.numericNumberOfBorn.LostFocus += new System.EventHandler(this.numericSizeOfEndArrow_LostFocus);
            // 
            // numericLengthOfBreakLine
            // 
            this.numericLengthOfBreakLine.DecimalPlaces = 1;
            this.numericLengthOfBreakLine.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericLengthOfBreakLine.Location = new System.Drawing.Point(168, 327);
            this.numericLengthOfBreakLine.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericLengthOfBreakLine.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericLengthOfBreakLine.Name = "numericLengthOfBreakLine";
            this.numericLengthOfBreakLine.Size = new System.Drawing.Size(40, 20);
            this.numericLengthOfBreakLine.TabIndex = 10;
            this.numericLengthOfBreakLine.Text = "1";
            this.toolTip.SetToolTip(this.numericLengthOfBreakLine, "破線の長さを設定します");
            this.numericLengthOfBreakLine.UnitString = "px";
            this.numericLengthOfBreakLine.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericLengthOfBreakLine.ValueChanged += new System.EventHandler(this.numericLengthOfBreakLine_ValueChanged);
            this.numericLengthOfBreakLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNumberOfBorn_KeyUp);
            this.numericLengthOfBreakLine.LostFocus += new System.EventHandler(this.numericSizeOfEndArrow_LostFocus);
            // 
            // numericSizeOfPen
            // 
            this.numericSizeOfPen.DecimalPlaces = 1;
            this.numericSizeOfPen.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSizeOfPen.Location = new System.Drawing.Point(197, 256);
            this.numericSizeOfPen.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericSizeOfPen.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericSizeOfPen.Name = "numericSizeOfPen";
            this.numericSizeOfPen.Size = new System.Drawing.Size(40, 20);
            this.numericSizeOfPen.TabIndex = 8;
            this.numericSizeOfPen.Text = "1";
            this.toolTip.SetToolTip(this.numericSizeOfPen, "線の太さ");
            this.numericSizeOfPen.UnitString = "px";
            this.numericSizeOfPen.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericSizeOfPen.ValueChanged += new System.EventHandler(this.numericSizeOfPen_ValueChanged);
            this.numericSizeOfPen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNumberOfBorn_KeyUp);
            this.numericSizeOfPen.LostFocus += new System.EventHandler(this.numericSizeOfEndArrow_LostFocus);
            // 
            // chk_fix
            // 
            this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_fix.Image = ((System.Drawing.Image)(resources.GetObject("chk_fix.Image")));
            this.chk_fix.Location = new System.Drawing.Point(316, 369);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Size = new System.Drawing.Size(24, 24);
            this.chk_fix.TabIndex = 2;
            this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
            this.chk_fix.UseVisualStyleBackColor = true;
            this.chk_fix.Visible = false;
            this.chk_fix.CheckedChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
            // 
            // toolStripCreateShape
            // 
            this.toolStripCreateShape.AutoSize = false;
            this.toolStripCreateShape.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.toolStripCreateShape.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripCreateShape.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripCreateShape.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCreateShape.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripCreateShape.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_shape_line,
            this.tool_shape_rect,
            this.tool_shape_ellipse,
            this.tool_shape_round,
            this.tool_shape_star,
            this.tool_shape_diamond,
            this.tool_shape_heart,
            this.tool_shape_check,
            this.tool_shape_cross});
            this.toolStripCreateShape.Location = new System.Drawing.Point(125, 16);
            this.toolStripCreateShape.Name = "toolStripCreateShape";
            this.toolStripCreateShape.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripCreateShape.Size = new System.Drawing.Size(234, 32);
            this.toolStripCreateShape.TabIndex = 1;
            this.toolStripCreateShape.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(BelneTo.ItiApp.MainFrame.toolStripCreateShape_ItemClicked);
            // 
            // tool_shape_line
            // 
            this.tool_shape_line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_line.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_line.Image")));
            this.tool_shape_line.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_line.Name = "tool_shape_line";
            this.tool_shape_line.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_line.Text = "直線";
            this.tool_shape_line.ToolTipText = "新規に図形オブジェクト（直線）を作成します。";
            // 
            // tool_shape_rect
            // 
            this.tool_shape_rect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_rect.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_rect.Image")));
            this.tool_shape_rect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_rect.Name = "tool_shape_rect";
            this.tool_shape_rect.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_rect.Text = "四角形";
            this.tool_shape_rect.ToolTipText = "新規に図形オブジェクト（四角形）を作成します。";
            // 
            // tool_shape_ellipse
            // 
            this.tool_shape_ellipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_ellipse.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_ellipse.Image")));
            this.tool_shape_ellipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_ellipse.Name = "tool_shape_ellipse";
            this.tool_shape_ellipse.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_ellipse.Text = "楕円";
            this.tool_shape_ellipse.ToolTipText = "新規に図形オブジェクト（楕円）を作成します。";
            // 
            // tool_shape_round
            // 
            this.tool_shape_round.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_round.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_round.Image")));
            this.tool_shape_round.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_round.Name = "tool_shape_round";
            this.tool_shape_round.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_round.Text = "角丸四角形";
            this.tool_shape_round.ToolTipText = "新規に図形オブジェクト（角丸四角形）を作成します。";
            // 
            // tool_shape_star
            // 
            this.tool_shape_star.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_star.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_star.Image")));
            this.tool_shape_star.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_star.Name = "tool_shape_star";
            this.tool_shape_star.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_star.Text = "星形";
            this.tool_shape_star.ToolTipText = "新規に図形オブジェクト（星形）を作成します。";
            // 
            // tool_shape_diamond
            // 
            this.tool_shape_diamond.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_diamond.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_diamond.Image")));
            this.tool_shape_diamond.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_diamond.Name = "tool_shape_diamond";
            this.tool_shape_diamond.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_diamond.Text = "菱形";
            this.tool_shape_diamond.ToolTipText = "新規に図形オブジェクト（菱形）を作成します。";
            // 
            // tool_shape_heart
            // 
            this.tool_shape_heart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_heart.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_heart.Image")));
            this.tool_shape_heart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_heart.Name = "tool_shape_heart";
            this.tool_shape_heart.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_heart.Text = "ハート形";
            this.tool_shape_heart.ToolTipText = "新規に図形オブジェクト（ハート形）を作成します。";
            // 
            // tool_shape_check
            // 
            this.tool_shape_check.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_check.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_check.Image")));
            this.tool_shape_check.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_check.Name = "tool_shape_check";
            this.tool_shape_check.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_check.Text = "チェックマーク１";
            this.tool_shape_check.ToolTipText = "新規に図形オブジェクト（チェックマーク１）を作成します。";
            // 
            // tool_shape_cross
            // 
            this.tool_shape_cross.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_shape_cross.Image = ((System.Drawing.Image)(resources.GetObject("tool_shape_cross.Image")));
            this.tool_shape_cross.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_shape_cross.Name = "tool_shape_cross";
            this.tool_shape_cross.Size = new System.Drawing.Size(24, 29);
            this.tool_shape_cross.Text = "新規に図形オブジェクト（チェックマーク２）を作成します。";
            //
            // labelColorOfPen
            //
            this.labelColorOfPen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColorOfPen.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelColorOfPen.Location = new System.Drawing.Point(154, 223);
            this.labelColorOfPen.Margin = new System.Windows.Forms.Padding(0);
            this.labelColorOfPen.Name = "labelColorOfPen";
            this.labelColorOfPen.Size = new System.Drawing.Size(39, 24);
            this.labelColorOfPen.TabIndex = 6;
            this.labelColorOfPen.Text = "          ";
            this.toolTip.SetToolTip(this.labelColorOfPen, "塗りつぶしの色");
            // 
            // chk_print
            // 
            this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_print.Enabled = false;
            this.chk_print.Image = ((System.Drawing.Image)(resources.GetObject("chk_print.Image")));
            this.chk_print.Location = new System.Drawing.Point(291, 369);
            this.chk_print.Name = "chk_print";
            this.chk_print.Size = new System.Drawing.Size(24, 24);
            this.chk_print.TabIndex = 1;
            this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
            this.chk_print.UseVisualStyleBackColor = true;
            this.chk_print.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BelneTo.Properties.Resources.property_label_background2;
            this.pictureBox2.Location = new System.Drawing.Point(139, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(65, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 43;
            this.pictureBox2.TabStop = false;
            // 
            // picAngle2
            // 
            this.picAngle2.Image = global::BelneTo.Properties.Resources.property_label_background3;
            this.picAngle2.Location = new System.Drawing.Point(204, 1);
            this.picAngle2.Name = "picAngle2";
            this.picAngle2.Size = new System.Drawing.Size(5, 24);
            this.picAngle2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAngle2.TabIndex = 41;
            this.picAngle2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BelneTo.Properties.Resources.property_label_background2;
            this.pictureBox1.Location = new System.Drawing.Point(0, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // picAngle
            // 
            this.picAngle.Image = global::BelneTo.Properties.Resources.property_label_background3;
            this.picAngle.Location = new System.Drawing.Point(65, 2);
            this.picAngle.Name = "picAngle";
            this.picAngle.Size = new System.Drawing.Size(5, 24);
            this.picAngle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAngle.TabIndex = 41;
            this.picAngle.TabStop = false;
            // 
            // checkBoxBreakLine
            // 
            this.checkBoxBreakLine.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.checkBoxBreakLine.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxBreakLine.Checkable = true;
            this.checkBoxBreakLine.Checked = false;
            this.checkBoxBreakLine.Image = global::BelneTo.Properties.Resources.check1;
            this.checkBoxBreakLine.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.checkBoxBreakLine.ImageDisabledSelected = global::BelneTo.Properties.Resources.check8;
            this.checkBoxBreakLine.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.checkBoxBreakLine.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.checkBoxBreakLine.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.checkBoxBreakLine.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.checkBoxBreakLine.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.checkBoxBreakLine.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.checkBoxBreakLine.Location = new System.Drawing.Point(0, 2);
            this.checkBoxBreakLine.Name = "checkBoxBreakLine";
            this.checkBoxBreakLine.Selectable = true;
            this.checkBoxBreakLine.Selected = false;
            this.checkBoxBreakLine.Size = new System.Drawing.Size(68, 25);
            this.checkBoxBreakLine.TabIndex = 46;
            this.toolTip.SetToolTip(this.checkBoxBreakLine, "描画する線を破線にします");
            this.checkBoxBreakLine.UseVisualStyleBackColor = false;
            this.checkBoxBreakLine.selectionChanged += new System.EventHandler(this.checkBoxBreakLine_CheckedChanged);
            // 
            // checkBoxLineOutside
            // 
            this.checkBoxLineOutside.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.checkBoxLineOutside.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxLineOutside.Checkable = true;
            this.checkBoxLineOutside.Checked = false;
            this.checkBoxLineOutside.Image = global::BelneTo.Properties.Resources.check1;
            this.checkBoxLineOutside.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.checkBoxLineOutside.ImageDisabledSelected = global::BelneTo.Properties.Resources.check8;
            this.checkBoxLineOutside.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.checkBoxLineOutside.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.checkBoxLineOutside.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.checkBoxLineOutside.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.checkBoxLineOutside.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.checkBoxLineOutside.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.checkBoxLineOutside.Location = new System.Drawing.Point(0, 2);
            this.checkBoxLineOutside.Name = "checkBoxLineOutside";
            this.checkBoxLineOutside.Selectable = true;
            this.checkBoxLineOutside.Selected = false;
            this.checkBoxLineOutside.Size = new System.Drawing.Size(68, 25);
            this.checkBoxLineOutside.TabIndex = 46;
            this.toolTip.SetToolTip(this.checkBoxLineOutside, "図形の線を描画します");
            this.checkBoxLineOutside.UseVisualStyleBackColor = false;
            this.checkBoxLineOutside.selectionChanged += new System.EventHandler(this.checkBoxLineOutside_CheckedChanged);
            // 
            // checkBoxBrush
            // 
            this.checkBoxBrush.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.checkBoxBrush.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxBrush.Checkable = true;
            this.checkBoxBrush.Checked = false;
            this.checkBoxBrush.Image = global::BelneTo.Properties.Resources.check1;
            this.checkBoxBrush.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.checkBoxBrush.ImageDisabledSelected = global::BelneTo.Properties.Resources.check8;
            this.checkBoxBrush.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.checkBoxBrush.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.checkBoxBrush.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.checkBoxBrush.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.checkBoxBrush.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.checkBoxBrush.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.checkBoxBrush.Location = new System.Drawing.Point(0, 2);
            this.checkBoxBrush.Name = "checkBoxBrush";
            this.checkBoxBrush.Selectable = true;
            this.checkBoxBrush.Selected = false;
            this.checkBoxBrush.Size = new System.Drawing.Size(68, 25);
            this.checkBoxBrush.TabIndex = 46;
            this.toolTip.SetToolTip(this.checkBoxBrush, "図形を塗りつぶします");
            this.checkBoxBrush.UseVisualStyleBackColor = false;
            this.checkBoxBrush.selectionChanged += new System.EventHandler(this.checkBoxBrush_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 590);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.tmpPanelMain);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(10, 33);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(392, 557);
            this.panel2.TabIndex = 13;
            // 
            // tmpPanelMain
            // 
            this.tmpPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tmpPanelMain.BackColor = System.Drawing.Color.White;
            this.tmpPanelMain.Controls.Add(this.label2);
            this.tmpPanelMain.Controls.Add(this.panel6);
            this.tmpPanelMain.Controls.Add(this.panel13);
            this.tmpPanelMain.Controls.Add(this.panel5);
            this.tmpPanelMain.Controls.Add(this.panel4);
            this.tmpPanelMain.Controls.Add(this.panel33);
            this.tmpPanelMain.Controls.Add(this.numericSizeOfEndArrow);
            this.tmpPanelMain.Controls.Add(this.numericSizeOfBeginArrow);
            this.tmpPanelMain.Controls.Add(this.toolStripCreateShape);
            this.tmpPanelMain.Controls.Add(this.comboBoxStyleOfBeginArrow);
            this.tmpPanelMain.Controls.Add(this.chk_print);
            this.tmpPanelMain.Controls.Add(this.comboBoxStyleOfEndArrow);
            this.tmpPanelMain.Controls.Add(this.labelColorOfPen);
            this.tmpPanelMain.Controls.Add(this.chk_fix);
            this.tmpPanelMain.Controls.Add(this.numericSizeOfPen);
            this.tmpPanelMain.Controls.Add(this.labelColorOfBrush);
            this.tmpPanelMain.Controls.Add(this.comboBoxPatternOfBrush);
            this.tmpPanelMain.Controls.Add(this.numericLengthOfBreakLine);
            this.tmpPanelMain.Controls.Add(this.numRoundRectSize);
            this.tmpPanelMain.Controls.Add(this.numericNumberOfBorn);
            this.tmpPanelMain.Controls.Add(this.numericDistance);
            this.tmpPanelMain.Controls.Add(this.labelEx6);
            this.tmpPanelMain.Controls.Add(this.labelEx5);
            this.tmpPanelMain.Controls.Add(this.labelEx8);
            this.tmpPanelMain.Enter += new System.EventHandler(this.tabPage1_Enter);
            this.tmpPanelMain.Leave += new System.EventHandler(this.tabPage1_Leave);
            this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelMain.Name = "tmpPanelMain";
            this.tmpPanelMain.Size = new System.Drawing.Size(491, 506);
            this.tmpPanelMain.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(112, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 2);
            this.label2.TabIndex = 63;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel6.Controls.Add(this.button1);
            this.panel6.Location = new System.Drawing.Point(196, 221);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(130, 28);
            this.panel6.TabIndex = 62;
            // 
            // button1
            // 
            this.button1.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Checkable = false;
            this.button1.Checked = false;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageDisabled = null;
            this.button1.ImageDisabledSelected = null;
            this.button1.ImageDown = ((System.Drawing.Image)(resources.GetObject("button1.ImageDown")));
            this.button1.ImageDownChecked = null;
            this.button1.ImageHover = ((System.Drawing.Image)(resources.GetObject("button1.ImageHover")));
            this.button1.ImageHoverChecked = null;
            this.button1.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button1.ImageNormal")));
            this.button1.ImageNormalChecked = null;
            this.button1.Location = new System.Drawing.Point(1, 1);
            this.button1.Name = "button1";
            this.button1.Selectable = false;
            this.button1.Selected = false;
            this.button1.Size = new System.Drawing.Size(72, 26);
            this.button1.TabIndex = 51;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.labelColorOfPen_Click);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel13.Controls.Add(this.button2);
            this.panel13.Location = new System.Drawing.Point(196, 122);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(130, 28);
            this.panel13.TabIndex = 62;
            // 
            // button2
            // 
            this.button2.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.Checkable = false;
            this.button2.Checked = false;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageDisabled = null;
            this.button2.ImageDisabledSelected = null;
            this.button2.ImageDown = ((System.Drawing.Image)(resources.GetObject("button2.ImageDown")));
            this.button2.ImageDownChecked = null;
            this.button2.ImageHover = ((System.Drawing.Image)(resources.GetObject("button2.ImageHover")));
            this.button2.ImageHoverChecked = null;
            this.button2.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button2.ImageNormal")));
            this.button2.ImageNormalChecked = null;
            this.button2.Location = new System.Drawing.Point(1, 1);
            this.button2.Name = "button2";
            this.button2.Selectable = false;
            this.button2.Selected = false;
            this.button2.Size = new System.Drawing.Size(72, 26);
            this.button2.TabIndex = 51;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.labelColorOfBrush_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.checkBoxBrush);
            this.panel5.Location = new System.Drawing.Point(286, 90);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(70, 29);
            this.panel5.TabIndex = 61;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel4.Controls.Add(this.checkBoxLineOutside);
            this.panel4.Location = new System.Drawing.Point(286, 190);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(70, 29);
            this.panel4.TabIndex = 61;
            // 
            // panel33
            // 
            this.panel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel33.Controls.Add(this.checkBoxBreakLine);
            this.panel33.Location = new System.Drawing.Point(286, 290);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(70, 29);
            this.panel33.TabIndex = 61;
            // 
            // labelEx6
            // 
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Checkable = false;
            this.labelEx6.Checked = false;
            this.labelEx6.Image = ((System.Drawing.Image)(resources.GetObject("labelEx6.Image")));
            this.labelEx6.ImageDisabled = null;
            this.labelEx6.ImageDown = null;
            this.labelEx6.ImageDownChecked = null;
            this.labelEx6.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageHover")));
            this.labelEx6.ImageHoverChecked = null;
            this.labelEx6.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageNormal")));
            this.labelEx6.ImageNormalChecked = null;
            this.labelEx6.Location = new System.Drawing.Point(10, 84);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Selectable = false;
            this.labelEx6.Selected = false;
            this.labelEx6.Size = new System.Drawing.Size(353, 275);
            this.labelEx6.TabIndex = 47;
            // 
            // labelEx5
            // 
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Checkable = false;
            this.labelEx5.Checked = false;
            this.labelEx5.Image = ((System.Drawing.Image)(resources.GetObject("labelEx5.Image")));
            this.labelEx5.ImageDisabled = null;
            this.labelEx5.ImageDown = null;
            this.labelEx5.ImageDownChecked = null;
            this.labelEx5.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageHover")));
            this.labelEx5.ImageHoverChecked = null;
            this.labelEx5.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageNormal")));
            this.labelEx5.ImageNormalChecked = null;
            this.labelEx5.Location = new System.Drawing.Point(10, 10);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Selectable = false;
            this.labelEx5.Selected = false;
            this.labelEx5.Size = new System.Drawing.Size(353, 71);
            this.labelEx5.TabIndex = 47;
            // 
            // labelEx8
            // 
            this.labelEx8.BackColor = System.Drawing.Color.Transparent;
            this.labelEx8.Checkable = false;
            this.labelEx8.Checked = false;
            this.labelEx8.Image = ((System.Drawing.Image)(resources.GetObject("labelEx8.Image")));
            this.labelEx8.ImageDisabled = null;
            this.labelEx8.ImageDown = null;
            this.labelEx8.ImageDownChecked = null;
            this.labelEx8.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx8.ImageHover")));
            this.labelEx8.ImageHoverChecked = null;
            this.labelEx8.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx8.ImageNormal")));
            this.labelEx8.ImageNormalChecked = null;
            this.labelEx8.Location = new System.Drawing.Point(10, 362);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Selectable = false;
            this.labelEx8.Selected = false;
            this.labelEx8.Size = new System.Drawing.Size(353, 135);
            this.labelEx8.TabIndex = 47;
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Right;
            this.label23.Location = new System.Drawing.Point(402, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 557);
            this.label23.TabIndex = 15;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Location = new System.Drawing.Point(0, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 557);
            this.label24.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabStyle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(412, 33);
            this.panel3.TabIndex = 12;
            //
            // tabStyle
            //
            this.tabStyle.BackColor = System.Drawing.Color.Transparent;
            this.tabStyle.Checkable = false;
            this.tabStyle.Checked = true;
            this.tabStyle.Image = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageDisabled = null;
            this.tabStyle.ImageDown = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageDownChecked = null;
            this.tabStyle.ImageHover = global::BelneTo.Properties.Resources.propTabSet2;
            this.tabStyle.ImageHoverChecked = null;
            this.tabStyle.ImageNormal = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabStyle.ImageNormalChecked = null;
            this.tabStyle.Location = new System.Drawing.Point(14, 0);
            this.tabStyle.Name = "tabStyle";
            this.tabStyle.Selectable = true;
            this.tabStyle.Selected = true;
            this.tabStyle.Size = new System.Drawing.Size(70, 33);
            this.tabStyle.TabIndex = 8;
            // 
            // ItiPrpShape
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 590);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiPrpShape";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "図形";
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeOfEndArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeOfBeginArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRoundRectSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumberOfBorn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLengthOfBreakLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeOfPen)).EndInit();
            this.toolStripCreateShape.ResumeLayout(false);
            this.toolStripCreateShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngle)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tmpPanelMain.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
