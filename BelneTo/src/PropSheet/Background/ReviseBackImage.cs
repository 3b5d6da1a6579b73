/*
 * Edits pictureBox.Image in place, so the image has to be set before the form loads; Load returns
 * early when it is null. The mouse handlers on pictureBox act on the checked tool. Select records
 * a rectangle that Delete in KeyDown fills, Eraser paints squares into the bitmap, and PickColor
 * reads a pixel into labelColor, whose BackColor is the fill colour for both painting tools.
 * Holding Space switches every mouse handler to panning, which moves the scroll panel instead of
 * the image. Every conversion between client and image pixels reads m_fZoom, and the zoom combo
 * box and trackbar keep it in step, with IsLoading stopping their handlers from re-entering each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalrelin.dialogs;
using Jalrelin.resources.Properties;
using BelneTo.MainClasses;
using BelneTo.PropSheet.Commons;
using Graphics = System.Drawing.Graphics;
using BelneToLib = BelneTo.MainClasses.BelneToLib;
using Point = System.Drawing.Point;
using Program = BelneTo.PropSheet.Commons.Program;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace BelneTo.PropSheet.Background;

/// <summary>
/// Modal editor that paints straight into pictureBox.Image. The image must be a Bitmap, because
/// colour picking casts it. Selections and eraser marks are mapped from client pixels to image
/// pixels through the screen DPI, the image DPI and m_fZoom.
/// </summary>
public class ReviseBackImage : Form
{
    private Cursor cursorPickColor;
    private Cursor cursorEraser;
    /// <summary>
    /// True from Space KeyDown until Space KeyUp. While it is set, all three mouse handlers pan
    /// instead of editing.
    /// </summary>
    private bool bIsMovingByHand;
    /// <summary>
    /// Set on MouseDown and cleared on MouseUp, but only while in hand mode.
    /// </summary>
    private bool bIsMovingNow;
    private Cursor m_cursorHandHold;
    private Cursor m_cursorHandUnhold;
    private Cursor tempCursor;
    /// <summary>
    /// Current zoom factor. At 1, one image inch fills one screen inch. The box size from ZoomImage
    /// and the pixel mapping in GetImageRectangle and GetClientRectangle both read it, so they only
    /// agree after ZoomImage runs with the new value.
    /// </summary>
    private float m_fZoom = 1f;
    /// <summary>
    /// Step that the zoom-in and zoom-out handlers add or subtract, one whole zoom level.
    /// </summary>
    private float m_fZoomRate = 1f;
    /// <summary>
    /// Together with m_fMaxZoom, this sets the clamp in ZoomImage, the entries of cmb_zoom and the
    /// trackbar range of 100 to 400.
    /// </summary>
    private float m_fMinZoom = 1f;
    private float m_fMaxZoom = 4f;
    /// <summary>
    /// Spacing, in client pixels, between interpolated eraser squares. MouseMove also uses it as
    /// the distance a sample must exceed before gaps are filled.
    /// </summary>
    private int distErase = 2;
    /// <summary>
    /// Side of the eraser square in client pixels. It stays 0 until radioButtonSmall_CheckedChanged
    /// runs.
    /// </summary>
    private int m_nEraserCursor;
    /// <summary>
    /// Kept in image pixels after MouseUp. Empty means there is no selection, so Delete and Paint
    /// do nothing with it.
    /// </summary>
    private Rectangle m_rtSelected = new Rectangle();
    /// <summary>
    /// Read only in Load, so it must be set before the form is shown.
    /// </summary>
    public bool bIsOnlyPickColor = false;
    private RadioButton radioButtonSelect;
    private RadioButton radioButtonEraser;
    private RadioButton radioButtonPickColor;
    private RadioButton radioButtonLargest;
    private RadioButton radioButtonLarge;
    private RadioButton radioButtonMiddle;
    private RadioButton radioButtonSmall;
    private Label labelB;
    private Label labelG;
    private Label labelR;
    /// <summary>
    /// Its BackColor is the fill colour. Load passes it to SetColor, so a colour set from outside
    /// before showing also reaches the R, G and B labels.
    /// </summary>
    public Label labelColor;
    private Button buttonOK;
    private Button buttonCancel;
    public PictureBox pictureBox;
    private Panel panelForScroll;
    private Panel paneSelectCursor;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel1;
    private ComboBox cmb_zoom;
    private TrackBar track_zoom;
    private Button btn_help;
    private GroupBox groupBox3;
    private GroupBox groupBox4;
    private GroupBox groupBox5;
    /// <summary>
    /// Re-entrancy guard shared by the zoom handlers and the three tool handlers. Setting a control
    /// inside a handler raises that control's own event, which then sees the flag and returns.
    /// </summary>
    private bool IsLoading = false;

    /// <summary>
    /// Holds client coordinates for a Select drag and screen coordinates for a pan. MouseUp and
    /// KeyUp reset it.
    /// </summary>
    private Point ptLBtn = Point.Empty;
    /// <summary>
    /// Location of the picture box at the start of a pan. Inside an AutoScroll panel this is minus
    /// the scroll offset.
    /// </summary>
    private Point ptPicLoc = Point.Empty;
    private Point temp = Point.Empty;
    /// <summary>
    /// Last eraser sample in client pixels. Point.Empty means no earlier sample in this stroke.
    /// </summary>
    private Point ptLast = new Point();
    private IContainer components = null;

    public ReviseBackImage()
    {
        InitializeComponent();
        BelneToLib.ResetControlFont(this);
        // If the picker cursor file is missing, the default cursor is used instead of failing the
        // dialog.
        try
        {
            cursorPickColor = new Cursor(Application.StartupPath + "\\Resources\\cursor_pick_color.cur");
        }
        catch (Exception ex)
        {
            cursorPickColor = Cursors.Default;
            var str = ex.Message;
        }
    }

    /// <summary>
    /// Sizes the picture box so one image inch shows as one screen inch times the zoom. A 600 px
    /// wide image at 300 dpi on a 96 dpi screen at zoom 1 gives 600 / 300 × 96 = 192 px. The zoom
    /// is clamped to [m_fMinZoom, m_fMaxZoom], 1 to 4.
    /// </summary>
    private void ZoomImage(float fZoom)
    {
        // For example, a request of 5 becomes 4 and one of 0 becomes 1. Only the local copy is
        // clamped.
        fZoom = Math.Max(m_fMinZoom, Math.Min(m_fMaxZoom, fZoom));
        var size = new Size();
        size.Width = Convert.ToInt32(
            Convert.ToSingle(pictureBox.Image.Width) / pictureBox.Image.HorizontalResolution *
            AdjustBackImageExt.ScreenResolution.X * fZoom);
        size.Height = Convert.ToInt32(
            Convert.ToSingle(pictureBox.Image.Height) / pictureBox.Image.VerticalResolution *
            AdjustBackImageExt.ScreenResolution.Y * fZoom);
        pictureBox.Size = size;
        // Invalidate repaints the picture at the new size.
        pictureBox.Invalidate();
    }

    private void ReviseBackImage_Load(object sender, EventArgs e)
    {
        Program.RescaleControlFont(this);

        // Without an image there is nothing to edit. The rest of Load, including the zoom setup,
        // is skipped.
        if (pictureBox.Image == null)
            return;

        // Colour-only mode hides the selection and eraser tools, moves the colour group to the top
        // and forces the picker.
        if (!bIsOnlyPickColor)
        {
            // Sets m_nEraserCursor and cursorEraser from the size that is checked by default. The
            // eraser cannot paint a correct size until this has run.
            radioButtonSmall_CheckedChanged(sender, e);
            // Restores the colour group to its layout position below the eraser group.
            groupBox5.Location = new Point(3, 163);
        }
        else
        {
            radioButtonPickColor.Visible = false;
            groupBox3.Visible = false;
            groupBox4.Visible = false;
            groupBox5.Location = new Point(3, 4);
            // Checking the picker runs radioButtonPickColor_Click, which clears the other tools.
            radioButtonPickColor.Checked = true;
        }

        bIsMovingByHand = false;
        bIsMovingNow = false;
        m_cursorHandHold = new Cursor(Application.StartupPath + "\\Resources\\cursor_hand_hold.cur");
        m_cursorHandUnhold = new Cursor(Application.StartupPath + "\\Resources\\cursor_hand_unhold.cur");
        cmb_zoom.Items.Clear();
        // One entry per whole zoom step, from 100% to 400%. The combo box handler relies on index
        // i meaning zoom i + 1.
        for (var num = m_fMinZoom; num <= (double)m_fMaxZoom; num++)
            cmb_zoom.Items.Add((num * 100f).ToString() + "%");
        // IsLoading keeps the SelectedIndex and Value assignments from firing the zoom handlers
        // before the first ZoomImage call.
        IsLoading = true;
        // Index 0 is 100% and trackbar value 100 is zoom 1, matching the initial m_fZoom.
        cmb_zoom.SelectedIndex = 0;
        track_zoom.Minimum = (int)(m_fMinZoom * 100f);
        track_zoom.Maximum = (int)(m_fMaxZoom * 100f);
        track_zoom.Value = 100;
        IsLoading = false;
        // Sizes the box only after IsLoading is cleared, so this is the only resize during Load.
        ZoomImage(m_fZoom);
        // Replaces the placeholder label texts with the starting colour's components. The default
        // starting colour is SystemColors.Window.
        SetColor(labelColor.BackColor);
        // Applies the cursor of the tool checked by default and enables the size buttons to match.
        UpdateControl();
        pictureBox.Focus();
    }

    /// <summary>
    /// Converts a rectangle in pictureBox client pixels to image pixels: divide by (screen DPI ×
    /// zoom), then multiply by image DPI. With a 300 dpi image, a 96 dpi screen and zoom 2, client
    /// x = 192 gives 192 / (96 × 2) × 300 = 300.
    /// </summary>
    private Rectangle GetImageRectangle(Rectangle rtMouse)
    {
        // The size is scaled the same way. An 8 px eraser at zoom 2 over a 300 dpi image on a 96
        // dpi screen gives 8 / 192 × 300 = 12.5. Convert.ToInt32 rounds that half to even, 12.
        return new Rectangle(new Point(
            Convert.ToInt32(Convert.ToSingle(rtMouse.Left) /
                            (AdjustBackImageExt.ScreenResolution.X * m_fZoom) *
                            pictureBox.Image.HorizontalResolution),
            Convert.ToInt32(Convert.ToSingle(rtMouse.Top) / (AdjustBackImageExt.ScreenResolution.Y * m_fZoom) *
                            pictureBox.Image.VerticalResolution)),
            new Size(
                Convert.ToInt32(Convert.ToSingle(rtMouse.Width) / (AdjustBackImageExt.ScreenResolution.X * m_fZoom) *
                                pictureBox.Image.HorizontalResolution),
                Convert.ToInt32(Convert.ToSingle(rtMouse.Height) / (AdjustBackImageExt.ScreenResolution.Y * m_fZoom) *
                                pictureBox.Image.VerticalResolution)));
    }

    /// <summary>
    /// Inverse of GetImageRectangle. It maps a rectangle in image pixels back to client pixels for
    /// drawing. Rounding in each direction means a round trip can be off by a pixel.
    /// </summary>
    private Rectangle GetClientRectangle(Rectangle rtImage)
    {
        return new Rectangle(new Point(
            Convert.ToInt32(Convert.ToSingle(rtImage.Left) / pictureBox.Image.HorizontalResolution *
                            AdjustBackImageExt.ScreenResolution.X * m_fZoom),
            Convert.ToInt32(Convert.ToSingle(rtImage.Top) / pictureBox.Image.VerticalResolution *
                            AdjustBackImageExt.ScreenResolution.Y * m_fZoom)),
            new Size(
                Convert.ToInt32(Convert.ToSingle(rtImage.Width) / pictureBox.Image.HorizontalResolution *
                                AdjustBackImageExt.ScreenResolution.X * m_fZoom),
                Convert.ToInt32(Convert.ToSingle(rtImage.Height) / pictureBox.Image.VerticalResolution *
                                AdjustBackImageExt.ScreenResolution.Y * m_fZoom)));
    }

    private void pictureBox_MouseDown(object sender, MouseEventArgs e)
    {
        // In hand mode a press only records where the pan starts. The image is left untouched.
        if (bIsMovingByHand)
        {
            bIsMovingNow = true;
            pictureBox.Cursor = m_cursorHandHold;
            // These two values are the fixed reference that MouseMove measures each pan step
            // against.
            ptPicLoc = pictureBox.Location;
            ptLBtn = pictureBox.PointToScreen(e.Location);
        }
        else
        {
            if (radioButtonSelect.Checked)
            {
                // Clears the old selection and repaints at once, so its outline is gone before the
                // new rubber band is drawn.
                m_rtSelected = Rectangle.Empty;
                pictureBox.Invalidate();
                pictureBox.Update();
                // The anchor is kept in client pixels. MouseMove and MouseUp build the rectangle
                // from it.
                ptLBtn = e.Location;
            }
            else if (radioButtonEraser.Checked)
            {
                // Only the left button paints. Other buttons still move focus off the picture box.
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    ptLBtn = pictureBox.PointToScreen(e.Location);
                    // The square's top-left corner is at the cursor, not its centre. The press
                    // paints one square, and ptLast stays empty, so the first drag sample is not
                    // joined to it.
                    var graphics = Graphics.FromImage(pictureBox.Image);
                    graphics.FillRectangle(new SolidBrush(labelColor.BackColor),
                        GetImageRectangle(new Rectangle(e.Location, new Size(m_nEraserCursor, m_nEraserCursor))));
                    graphics.Dispose();
                    // Invalidate followed by Update repaints right away, so the mark shows before
                    // the next mouse event.
                    pictureBox.Invalidate();
                    pictureBox.Update();
                }
            }
            else if (radioButtonPickColor.Checked)
            {
                // Only the top-left of the mapped 1×1 rectangle is used, as the image pixel under
                // the cursor.
                var imageRectangle = GetImageRectangle(new Rectangle(e.Location, new Size(1, 1)));
                if (imageRectangle.Left >= 0 && imageRectangle.Top >= 0 &&
                    imageRectangle.Left < pictureBox.Image.Width && imageRectangle.Top < pictureBox.Image.Height)
                {
                    // GetPixel needs a Bitmap. Any other Image type makes this cast throw.
                    var pixel = ((Bitmap)pictureBox.Image).GetPixel(imageRectangle.Left, imageRectangle.Top);
                    SetColor(pixel);
                }
            }

            // Focus goes to the scroll panel so the wheel scrolls and key handling stays on the
            // form.
            panelForScroll.Focus();
        }
    }

    private void SetColor(Color colorpixel)
    {
        // Fill colour and RGB labels change together here. Eraser and Delete read
        // labelColor.BackColor when they paint.
        labelColor.BackColor = colorpixel;
        labelR.Text = Convert.ToString(colorpixel.R);
        labelG.Text = Convert.ToString(colorpixel.G);
        labelB.Text = Convert.ToString(colorpixel.B);
    }

    /// <summary>
    /// Fills eraser squares between two mouse samples, so a fast drag leaves no gaps. The spacing
    /// is about distErase client pixels. For a 10 px move with distErase 2 there are 5 squares, at
    /// 1/6 to 5/6 of the way. The endpoints are excluded; the caller paints the end point itself.
    /// </summary>
    private void DrawSmooth(Point ptStart, Point ptStop)
    {
        // Straight-line distance between the two samples, in client pixels.
        var num = Math.Sqrt(Math.Pow(ptStart.X - ptStop.X, 2.0) + Math.Pow(ptStart.Y - ptStop.Y, 2.0));
        // Number of inner squares, rounded half to even. A move of 3 px gives 3 / 2 = 1.5, which
        // becomes 2.
        var num2 = Convert.ToInt32(num / distErase);
        var empty = Point.Empty;
        var graphics = Graphics.FromImage(pictureBox.Image);
        for (var i = 0; i < num2; i++)
        {
            // Divides the segment into num2 + 1 equal steps and takes step i + 1. For a 10 px move
            // in x with 5 squares, the offsets are 2, 3, 5, 7 and 8 after rounding.
            empty.X = ptStart.X + Convert.ToInt32(Convert.ToSingle(ptStop.X - ptStart.X) /
                                                  Convert.ToSingle(num2 + 1) * (i + 1));
            empty.Y = ptStart.Y + Convert.ToInt32(Convert.ToSingle(ptStop.Y - ptStart.Y) /
                                                  Convert.ToSingle(num2 + 1) * (i + 1));
            // Each inner square is mapped to image pixels the same way as the end square, so the
            // size matches at any zoom.
            graphics.FillRectangle(new SolidBrush(labelColor.BackColor),
                GetImageRectangle(new Rectangle(empty, new Size(m_nEraserCursor, m_nEraserCursor))));
        }

        graphics.Dispose();
    }

    private void pictureBox_MouseMove(object sender, MouseEventArgs e)
    {
        // A pan step needs the left button held as well as hand mode. Moving in hand mode with no
        // button does nothing.
        if (e.Button == MouseButtons.Left && bIsMovingByHand)
        {
            // ptLBtn and ptPicLoc hold screen coordinates from MouseDown. The picture box moves
            // while panning, so client coordinates would shift under the cursor.
            var point = pictureBox.PointToScreen(e.Location);
            // How far the cursor has moved since the press, as start minus current. A drag 50 px
            // to the left gives +50.
            var point2 = new Point(-point.X + ptLBtn.X, -point.Y + ptLBtn.Y);
            var location = new Point();
            // Keeps the scroll offset within 0 to Maximum − LargeChange, the furthest position
            // that still fills the view. Without a scrollbar the offset stays 0.
            if (panelForScroll.HorizontalScroll.Visible)
                location.X = Math.Min(
                    panelForScroll.HorizontalScroll.Maximum - panelForScroll.HorizontalScroll.LargeChange,
                    Math.Max(0, -(ptPicLoc.X - point2.X)));
            else
                location.X = 0;
            if (panelForScroll.VerticalScroll.Visible)
                location.Y = Math.Min(
                    panelForScroll.VerticalScroll.Maximum - panelForScroll.VerticalScroll.LargeChange,
                    Math.Max(0, -(ptPicLoc.Y - point2.Y)));
            else
                location.Y = 0;
            // Setting AutoScrollPosition moves the picture box. That is why ptPicLoc is only
            // re-read outside a pan.
            panelForScroll.AutoScrollPosition = location;
            pictureBox.Invalidate();
        }
        else if (!bIsMovingByHand)
        {
            if (radioButtonSelect.Checked && Control.MouseButtons == MouseButtons.Left && !bIsMovingByHand)
            {
                // Repaints first to erase the previous rubber band. The next paint clears the new
                // one as well.
                pictureBox.Invalidate();
                pictureBox.Update();
                // Orders the corners so a drag up or to the left still gives a positive width and
                // height.
                var rectangle = new Rectangle(
                    new Point(Math.Min(ptLBtn.X, e.Location.X), Math.Min(ptLBtn.Y, e.Location.Y)),
                    new Size(Math.Abs(ptLBtn.X - e.Location.X), Math.Abs(ptLBtn.Y - e.Location.Y)));
                var pen = new Pen(Color.Black);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                // Draws on the control surface, not into the bitmap, so the rubber band never
                // changes the image.
                var graphics = pictureBox.CreateGraphics();
                graphics.DrawRectangle(pen, rectangle);
            }
            else if (radioButtonEraser.Checked && !bIsMovingByHand)
            {
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    // Distance from the previous sample. Below distErase the squares already
                    // touch, so no filling is done.
                    var num = Math.Sqrt(Math.Pow(ptLast.X - e.Location.X, 2.0) +
                                        Math.Pow(ptLast.Y - e.Location.Y, 2.0));
                    // Point.Empty marks the start of a stroke, so the first sample of a drag is
                    // not joined to the previous stroke. MouseUp resets it.
                    if (ptLast != Point.Empty && num > distErase)
                        DrawSmooth(ptLast, e.Location);

                    // Paints the square at the current sample, which DrawSmooth leaves out.
                    var graphics2 = Graphics.FromImage(pictureBox.Image);
                    graphics2.FillRectangle(new SolidBrush(labelColor.BackColor),
                        GetImageRectangle(new Rectangle(e.Location, new Size(m_nEraserCursor, m_nEraserCursor))));
                    graphics2.Dispose();
                    pictureBox.Invalidate();
                    pictureBox.Update();
                    // Stores the sample so the next move is joined to it.
                    ptLast = e.Location;
                }
            }
            else if (radioButtonPickColor.Checked && Control.MouseButtons == MouseButtons.Left)
            {
                var imageRectangle2 = GetImageRectangle(new Rectangle(e.Location, new Size(1, 1)));
                // A drag can leave the picture, and GetPixel throws outside the bitmap, so the
                // point is bounds-checked first.
                if (imageRectangle2.Left >= 0 && imageRectangle2.Top >= 0 &&
                    imageRectangle2.Left < pictureBox.Image.Width && imageRectangle2.Top < pictureBox.Image.Height)
                {
                    var pixel2 = ((Bitmap)pictureBox.Image).GetPixel(imageRectangle2.Left, imageRectangle2.Top);
                    SetColor(pixel2);
                }
            }

            if (e.Button == MouseButtons.None)
                panelForScroll.Focus();
            // Keeps the pan reference in step with scrolling by scrollbar or wheel between pans.
            ptPicLoc = pictureBox.Location;
        }
    }

    private void pictureBox_MouseUp(object sender, MouseEventArgs e)
    {
        if (bIsMovingByHand)
        {
            // The grab ends but hand mode stays on until Space is released.
            bIsMovingNow = false;
            pictureBox.Cursor = m_cursorHandUnhold;
        }
        else if (radioButtonEraser.Checked)
        {
            // Ends the eraser stroke so the next press starts a new one and is not interpolated
            // from here.
            ptLast = Point.Empty;
        }
        else if (radioButtonSelect.Checked)
        {
            // The selection is kept in image pixels, so it stays on the same area after zooming.
            // Paint converts it back, and Delete fills it directly.
            m_rtSelected = new Rectangle(new Point(Math.Min(ptLBtn.X, e.Location.X), Math.Min(ptLBtn.Y, e.Location.Y)),
                new Size(Math.Abs(ptLBtn.X - e.Location.X), Math.Abs(ptLBtn.Y - e.Location.Y)));
            // For example, a 96 px client drag at zoom 1 over a 300 dpi image becomes a 300 px
            // wide image rectangle.
            m_rtSelected = GetImageRectangle(m_rtSelected);
            // Clears the anchor so a later move without a fresh press starts from the origin.
            ptLBtn = new Point();
            pictureBox.Invalidate();
            pictureBox.Update();
        }
    }

    private void pictureBox_Paint(object sender, PaintEventArgs e)
    {
        // The selection outline is redrawn on every paint only while the Select tool is active and
        // not panning.
        if (!m_rtSelected.IsEmpty && radioButtonSelect.Checked && !bIsMovingByHand)
        {
            var pen = new Pen(Color.Black);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // Converted back on every paint, so the outline follows the image area at any zoom.
            e.Graphics.DrawRectangle(pen, GetClientRectangle(m_rtSelected));
        }
    }

    private void ReviseBackImage_KeyDown(object sender, KeyEventArgs e)
    {
        // Every key is marked handled because KeyPreview routes keys to the form first. Space
        // would otherwise also press the focused button.
        e.Handled = true;
        // Delete fills the stored rectangle in the bitmap with the current fill colour.
        if (e.KeyCode == Keys.Delete)
        {
            // With no selection, Delete does nothing.
            if (m_rtSelected.IsEmpty)
                return;

            var graphics = Graphics.FromImage(pictureBox.Image);
            // m_rtSelected is already in image pixels, so it goes to the image Graphics without
            // conversion.
            graphics.FillRectangle(new SolidBrush(labelColor.BackColor), m_rtSelected);
            // Clears the selection, so the next paint draws no outline and a second Delete does
            // nothing.
            m_rtSelected = new Rectangle();
            pictureBox.Invalidate();
        }

        // Holding Space switches to hand panning. The current cursor is saved so KeyUp can restore
        // it. The !bIsMovingByHand check ignores key auto-repeat.
        if (e.KeyCode == Keys.Space && !bIsMovingByHand)
        {
            // The saved cursor is restored by KeyUp.
            tempCursor = pictureBox.Cursor;
            bIsMovingByHand = true;
            bIsMovingNow = false;
            pictureBox.Cursor = m_cursorHandUnhold;
            // If the button is already down, the dashed rubber band drawn with CreateGraphics is
            // repainted away.
            if (Control.MouseButtons == MouseButtons.Left)
            {
                pictureBox.Invalidate();
                pictureBox.Update();
            }
        }
    }

    private void buttonZoomIn_Click(object sender, EventArgs e)
    {
        // Moves one whole zoom level. ZoomImage then clamps what it applies.
        m_fZoom += m_fZoomRate;
        ZoomImage(m_fZoom);
        // Re-applies the eraser cursor after the zoom change. The eraser size in client pixels
        // stays the same.
        radioButtonSmall_CheckedChanged(sender, e);
        UpdateControl();
    }

    private void buttonZoomOut_Click(object sender, EventArgs e)
    {
        m_fZoom -= m_fZoomRate;
        ZoomImage(m_fZoom);
        radioButtonSmall_CheckedChanged(sender, e);
        UpdateControl();
    }

    /// <summary>
    /// Puts cursor, selection and size-button state in line with the checked tool. Normally one
    /// tool is checked, so one cursor assignment wins.
    /// </summary>
    private void UpdateControl()
    {
        if (radioButtonSelect.Checked)
        {
            pictureBox.Cursor = Cursors.Cross;
        }
        else
        {
            // Any tool other than Select drops the selection, so Delete cannot fill a rectangle
            // that is no longer shown.
            m_rtSelected = new Rectangle();
            pictureBox.Invalidate();
        }

        if (radioButtonEraser.Checked)
        {
            pictureBox.Cursor = cursorEraser;
        }

        // The size buttons only affect the eraser, so they are enabled only while it is active.
        radioButtonSmall.Enabled = radioButtonEraser.Checked;
        radioButtonMiddle.Enabled = radioButtonEraser.Checked;
        radioButtonLarge.Enabled = radioButtonEraser.Checked;
        radioButtonLargest.Enabled = radioButtonEraser.Checked;
        if (radioButtonPickColor.Checked)
        {
            pictureBox.Cursor = cursorPickColor;
        }

        panelForScroll.Focus();
    }

    /// <summary>
    /// Shared handler for all four size buttons and for zoom changes. The size is in client pixels
    /// (8, 12, 16, 20), so the area painted in the image shrinks as the zoom grows.
    /// </summary>
    private void radioButtonSmall_CheckedChanged(object sender, EventArgs e)
    {
        // All four size buttons and the zoom handlers call this. When a size changes, it runs for
        // both the unchecked and the checked button, and both calls find the same checked button.
        if (radioButtonSmall.Checked)
        {
            m_nEraserCursor = 8;
            // The cursor file is loaded again on every call.
            cursorEraser = new Cursor(Application.StartupPath + "\\Resources\\cursor_rect_small.cur");
        }

        if (radioButtonMiddle.Checked)
        {
            m_nEraserCursor = 12;
            cursorEraser = new Cursor(Application.StartupPath + "\\Resources\\cursor_rect_mediam.cur");
        }

        if (radioButtonLarge.Checked)
        {
            m_nEraserCursor = 16;
            cursorEraser = new Cursor(Application.StartupPath + "\\Resources\\cursor_rect_big.cur");
        }

        if (radioButtonLargest.Checked)
        {
            m_nEraserCursor = 20;
            cursorEraser = new Cursor(Application.StartupPath + "\\Resources\\cursor_rect_large.cur");
        }

        // The cursor is only switched while the eraser is active, so a zoom change keeps the
        // Select or picker cursor.
        if (radioButtonEraser.Checked)
            pictureBox.Cursor = cursorEraser;

        panelForScroll.Focus();
    }

    private void labelColor_Click(object sender, EventArgs e)
    {
        // The dialog opens on the current fill colour. Cancel leaves it unchanged.
        var colorDialog = new ColorDialog();
        colorDialog.Color = labelColor.BackColor;
        if (colorDialog.ShowDialog(this) == DialogResult.OK)
            SetColor(colorDialog.Color);
    }

    private void ReviseBackImage_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Space)
        {
            // Leaving hand mode clears the pan anchor. UpdateControl then re-applies the cursor
            // for the active tool.
            bIsMovingByHand = false;
            pictureBox.Cursor = tempCursor;
            ptLBtn = Point.Empty;
            UpdateControl();
        }
    }

    private void btn_help_Click(object sender, EventArgs e)
    {
        // Shows the three help images in order in a window owned by this form. Show returns at
        // once.
        var jalrelinHelpWnd = new JalrelinHelpWnd(this);
        var list = new List<Image>();
        Image help_ = Resources.Help_1;
        list.Add(help_);
        help_ = Resources.Help_2;
        list.Add(help_);
        help_ = Resources.Help_3;
        list.Add(help_);
        jalrelinHelpWnd.ImageList = list;
        jalrelinHelpWnd.Show(this);
    }

    /// <summary>
    /// IsLoading breaks the loop between the combo box and the trackbar, since each one sets the
    /// other. Items start at 100% in steps of 100%, so index + 1 is the zoom factor.
    /// </summary>
    private void cmb_zoom_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (IsLoading)
            return;

        IsLoading = true;
        // For example, index 2 gives zoom 3 and trackbar value 300.
        m_fZoom = cmb_zoom.SelectedIndex + 1;
        track_zoom.Value = (int)(m_fZoom * 100);
        ZoomImage(m_fZoom);
        // Re-applies the eraser cursor after the zoom change.
        radioButtonSmall_CheckedChanged(sender, e);
        UpdateControl();
        IsLoading = false;
    }

    private void track_zoom_ValueChanged(object sender, EventArgs e)
    {
        if (IsLoading)
            return;

        IsLoading = true;
        // The trackbar works in percent, 100 to 400. Writing cmb_zoom.Text does not change
        // SelectedIndex, so the combo box's handler is not triggered here.
        m_fZoom = track_zoom.Value / 100f;
        cmb_zoom.Text = track_zoom.Value + "%";
        cmb_zoom.Invalidate();
        cmb_zoom.Update();
        // Resizes for the new zoom. The selection in image pixels keeps its image area.
        ZoomImage(m_fZoom);
        radioButtonSmall_CheckedChanged(sender, e);
        IsLoading = false;
    }

    /// <summary>
    /// These handlers are attached to CheckedChanged. Unchecking the other tools raises their
    /// handlers again, and IsLoading makes those calls return at once.
    /// </summary>
    private void radioButtonSelect_Click(object sender, EventArgs e)
    {
        if (IsLoading)
            return;

        IsLoading = true;
        if (radioButtonSelect.Checked)
        {
            // The three tools sit in different group boxes. WinForms only unchecks radio buttons
            // that share a container, so the others are cleared here.
            radioButtonEraser.Checked = radioButtonPickColor.Checked = false;
        }

        // Runs on both checking and unchecking, so cursor and selection follow the tool that is
        // now checked.
        UpdateControl();
        IsLoading = false;
    }

    private void radioButtonEraser_Click(object sender, EventArgs e)
    {
        if (IsLoading)
            return;

        IsLoading = true;
        if (radioButtonEraser.Checked)
        {
            // Same reason as in radioButtonSelect_Click: the tools sit in different group boxes,
            // so they are not unchecked automatically.
            radioButtonSelect.Checked = radioButtonPickColor.Checked = false;
        }

        UpdateControl();
        IsLoading = false;
    }

    private void radioButtonPickColor_Click(object sender, EventArgs e)
    {
        if (IsLoading)
            return;

        IsLoading = true;
        if (radioButtonPickColor.Checked)
        {
            // Same reason as in radioButtonSelect_Click: the tools sit in different group boxes,
            // so they are not unchecked automatically.
            radioButtonSelect.Checked = radioButtonEraser.Checked = false;
        }

        UpdateControl();
        IsLoading = false;
    }

    protected override void Dispose(bool disposing)
    {
        // Only disposes the components container. The cursors and the image are not disposed here.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires events. Each tool's CheckedChanged goes to its *_Click handler,
    /// and all four size buttons share radioButtonSmall_CheckedChanged. KeyPreview is on, so the
    /// form's key handlers see keys first. Select and the small size start checked, and OK and
    /// Cancel close the dialog with their DialogResult.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviseBackImage));
        buttonCancel = new System.Windows.Forms.Button();
        buttonOK = new System.Windows.Forms.Button();
        cmb_zoom = new System.Windows.Forms.ComboBox();
        track_zoom = new System.Windows.Forms.TrackBar();
        btn_help = new System.Windows.Forms.Button();
        groupBox5 = new System.Windows.Forms.GroupBox();
        labelColor = new System.Windows.Forms.Label();
        radioButtonPickColor = new System.Windows.Forms.RadioButton();
        labelB = new System.Windows.Forms.Label();
        labelG = new System.Windows.Forms.Label();
        labelR = new System.Windows.Forms.Label();
        groupBox3 = new System.Windows.Forms.GroupBox();
        radioButtonSelect = new System.Windows.Forms.RadioButton();
        groupBox4 = new System.Windows.Forms.GroupBox();
        radioButtonEraser = new System.Windows.Forms.RadioButton();
        paneSelectCursor = new System.Windows.Forms.Panel();
        radioButtonLargest = new System.Windows.Forms.RadioButton();
        radioButtonLarge = new System.Windows.Forms.RadioButton();
        radioButtonMiddle = new System.Windows.Forms.RadioButton();
        radioButtonSmall = new System.Windows.Forms.RadioButton();
        panelForScroll = new System.Windows.Forms.Panel();
        pictureBox = new System.Windows.Forms.PictureBox();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        panel1 = new System.Windows.Forms.Panel();
        var label = new System.Windows.Forms.Label();
        var label2 = new System.Windows.Forms.Label();
        var label3 = new System.Windows.Forms.Label();
        var panel = new System.Windows.Forms.Panel();
        var panel2 = new System.Windows.Forms.Panel();
        var panel3 = new System.Windows.Forms.Panel();
        panel.SuspendLayout();
        panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)track_zoom).BeginInit();
        panel3.SuspendLayout();
        groupBox5.SuspendLayout();
        groupBox3.SuspendLayout();
        groupBox4.SuspendLayout();
        paneSelectCursor.SuspendLayout();
        panelForScroll.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        label.AutoSize = true;
        label.Location = new System.Drawing.Point(11, 82);
        label.Name = "label3";
        label.Size = new System.Drawing.Size(17, 13);
        label.TabIndex = 0;
        label.Text = "B:";
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(11, 65);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(18, 13);
        label2.TabIndex = 0;
        label2.Text = "G:";
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(11, 48);
        label3.Name = "label1";
        label3.Size = new System.Drawing.Size(18, 13);
        label3.TabIndex = 0;
        label3.Text = "R:";
        panel.Controls.Add(buttonCancel);
        panel.Controls.Add(buttonOK);
        panel.Location = new System.Drawing.Point(400, 447);
        panel.Name = "panel3";
        panel.Size = new System.Drawing.Size(172, 39);
        panel.TabIndex = 3;
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(91, 3);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(75, 32);
        buttonCancel.TabIndex = 12;
        buttonCancel.Text = "キャンセル";
        buttonCancel.UseVisualStyleBackColor = true;
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(3, 3);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(75, 32);
        buttonOK.TabIndex = 11;
        buttonOK.Text = "OK";
        buttonOK.UseVisualStyleBackColor = true;
        panel2.Controls.Add(cmb_zoom);
        panel2.Controls.Add(track_zoom);
        panel2.Location = new System.Drawing.Point(3, 3);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(311, 30);
        panel2.TabIndex = 0;
        cmb_zoom.FormattingEnabled = true;
        cmb_zoom.Location = new System.Drawing.Point(0, 5);
        cmb_zoom.Name = "cmb_zoom";
        cmb_zoom.Size = new System.Drawing.Size(87, 21);
        cmb_zoom.TabIndex = 0;
        cmb_zoom.SelectedIndexChanged += new System.EventHandler(cmb_zoom_SelectedIndexChanged);
        track_zoom.AutoSize = false;
        track_zoom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        track_zoom.Location = new System.Drawing.Point(93, 5);
        track_zoom.Name = "track_zoom";
        track_zoom.Size = new System.Drawing.Size(212, 23);
        track_zoom.TabIndex = 1;
        track_zoom.TickStyle = System.Windows.Forms.TickStyle.None;
        track_zoom.ValueChanged += new System.EventHandler(track_zoom_ValueChanged);
        panel3.Controls.Add(btn_help);
        panel3.Location = new System.Drawing.Point(397, 0);
        panel3.Margin = new System.Windows.Forms.Padding(0);
        panel3.Name = "panel5";
        panel3.Size = new System.Drawing.Size(169, 36);
        panel3.TabIndex = 1;
        btn_help.AutoSize = true;
        btn_help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        btn_help.Image = (System.Drawing.Image)resources.GetObject("btn_help.Image");
        btn_help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        btn_help.Location = new System.Drawing.Point(89, 0);
        btn_help.Name = "btn_help";
        btn_help.Size = new System.Drawing.Size(77, 30);
        btn_help.TabIndex = 2;
        btn_help.Text = "ヘルプ";
        btn_help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        btn_help.UseVisualStyleBackColor = true;
        btn_help.Visible = false;
        btn_help.Click += new System.EventHandler(btn_help_Click);
        groupBox5.Controls.Add(labelColor);
        groupBox5.Controls.Add(radioButtonPickColor);
        groupBox5.Controls.Add(labelB);
        groupBox5.Controls.Add(label3);
        groupBox5.Controls.Add(labelG);
        groupBox5.Controls.Add(label2);
        groupBox5.Controls.Add(labelR);
        groupBox5.Controls.Add(label);
        groupBox5.Location = new System.Drawing.Point(3, 163);
        groupBox5.Name = "groupBox5";
        groupBox5.Size = new System.Drawing.Size(161, 133);
        groupBox5.TabIndex = 10;
        groupBox5.TabStop = false;
        groupBox5.Text = "塗りつぶし色設定";
        labelColor.BackColor = System.Drawing.SystemColors.Window;
        labelColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        labelColor.Cursor = System.Windows.Forms.Cursors.Hand;
        labelColor.Location = new System.Drawing.Point(14, 99);
        labelColor.Name = "labelColor";
        labelColor.Size = new System.Drawing.Size(56, 23);
        labelColor.TabIndex = 10;
        labelColor.Click += new System.EventHandler(labelColor_Click);
        radioButtonPickColor.Appearance = System.Windows.Forms.Appearance.Button;
        radioButtonPickColor.Image = (System.Drawing.Image)resources.GetObject("radioButtonPickColor.Image");
        radioButtonPickColor.Location = new System.Drawing.Point(6, 19);
        radioButtonPickColor.Name = "radioButtonPickColor";
        radioButtonPickColor.Size = new System.Drawing.Size(24, 24);
        radioButtonPickColor.TabIndex = 10;
        radioButtonPickColor.TabStop = true;
        radioButtonPickColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        radioButtonPickColor.UseVisualStyleBackColor = true;
        radioButtonPickColor.CheckedChanged += new System.EventHandler(radioButtonPickColor_Click);
        labelB.AutoSize = true;
        labelB.Location = new System.Drawing.Point(35, 82);
        labelB.Name = "labelB";
        labelB.Size = new System.Drawing.Size(35, 13);
        labelB.TabIndex = 1;
        labelB.Text = "label4";
        labelG.AutoSize = true;
        labelG.Location = new System.Drawing.Point(35, 65);
        labelG.Name = "labelG";
        labelG.Size = new System.Drawing.Size(35, 13);
        labelG.TabIndex = 1;
        labelG.Text = "label4";
        labelR.AutoSize = true;
        labelR.Location = new System.Drawing.Point(35, 48);
        labelR.Name = "labelR";
        labelR.Size = new System.Drawing.Size(35, 13);
        labelR.TabIndex = 1;
        labelR.Text = "label4";
        groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        groupBox3.Controls.Add(radioButtonSelect);
        groupBox3.Location = new System.Drawing.Point(3, 4);
        groupBox3.Name = "groupBox3";
        groupBox3.Size = new System.Drawing.Size(161, 48);
        groupBox3.TabIndex = 4;
        groupBox3.TabStop = false;
        groupBox3.Text = "矩形選択ツール";
        radioButtonSelect.Appearance = System.Windows.Forms.Appearance.Button;
        radioButtonSelect.Checked = true;
        radioButtonSelect.Image = (System.Drawing.Image)resources.GetObject("radioButtonSelect.Image");
        radioButtonSelect.Location = new System.Drawing.Point(6, 19);
        radioButtonSelect.Name = "radioButtonSelect";
        radioButtonSelect.Size = new System.Drawing.Size(24, 24);
        radioButtonSelect.TabIndex = 4;
        radioButtonSelect.TabStop = true;
        radioButtonSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        radioButtonSelect.UseVisualStyleBackColor = true;
        radioButtonSelect.CheckedChanged += new System.EventHandler(radioButtonSelect_Click);
        groupBox4.Controls.Add(radioButtonEraser);
        groupBox4.Controls.Add(paneSelectCursor);
        groupBox4.Location = new System.Drawing.Point(3, 58);
        groupBox4.Name = "groupBox4";
        groupBox4.Size = new System.Drawing.Size(161, 99);
        groupBox4.TabIndex = 5;
        groupBox4.TabStop = false;
        groupBox4.Text = "消しゴムツール";
        radioButtonEraser.Appearance = System.Windows.Forms.Appearance.Button;
        radioButtonEraser.Image = (System.Drawing.Image)resources.GetObject("radioButtonEraser.Image");
        radioButtonEraser.Location = new System.Drawing.Point(6, 19);
        radioButtonEraser.Name = "radioButtonEraser";
        radioButtonEraser.Size = new System.Drawing.Size(24, 24);
        radioButtonEraser.TabIndex = 5;
        radioButtonEraser.TabStop = true;
        radioButtonEraser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        radioButtonEraser.UseVisualStyleBackColor = true;
        radioButtonEraser.CheckedChanged += new System.EventHandler(radioButtonEraser_Click);
        paneSelectCursor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        paneSelectCursor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        paneSelectCursor.Controls.Add(radioButtonLargest);
        paneSelectCursor.Controls.Add(radioButtonLarge);
        paneSelectCursor.Controls.Add(radioButtonMiddle);
        paneSelectCursor.Controls.Add(radioButtonSmall);
        paneSelectCursor.Location = new System.Drawing.Point(6, 46);
        paneSelectCursor.Name = "paneSelectCursor";
        paneSelectCursor.Size = new System.Drawing.Size(149, 45);
        paneSelectCursor.TabIndex = 6;
        radioButtonLargest.Appearance = System.Windows.Forms.Appearance.Button;
        radioButtonLargest.BackColor = System.Drawing.SystemColors.Control;
        radioButtonLargest.FlatAppearance.BorderSize = 0;
        radioButtonLargest.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
        radioButtonLargest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))),
            ((int)(((byte)(192)))), ((int)(((byte)(255)))));
        radioButtonLargest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),
            ((int)(((byte)(128)))), ((int)(((byte)(255)))));
        radioButtonLargest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        radioButtonLargest.Image = (System.Drawing.Image)resources.GetObject("radioButtonLargest.Image");
        radioButtonLargest.Location = new System.Drawing.Point(115, 7);
        radioButtonLargest.Name = "radioButtonLargest";
        radioButtonLargest.Size = new System.Drawing.Size(30, 30);
        radioButtonLargest.TabIndex = 9;
        radioButtonLargest.TabStop = true;
        radioButtonLargest.UseVisualStyleBackColor = false;
        radioButtonLargest.CheckedChanged += new System.EventHandler(radioButtonSmall_CheckedChanged);
        radioButtonLarge.Appearance = System.Windows.Forms.Appearance.Button;
        radioButtonLarge.BackColor = System.Drawing.SystemColors.Control;
        radioButtonLarge.FlatAppearance.BorderSize = 0;
        radioButtonLarge.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
        radioButtonLarge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))),
            ((int)(((byte)(192)))), ((int)(((byte)(255)))));
        radioButtonLarge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),
            ((int)(((byte)(128)))), ((int)(((byte)(255)))));
        radioButtonLarge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        radioButtonLarge.Image = (System.Drawing.Image)resources.GetObject("radioButtonLarge.Image");
        radioButtonLarge.Location = new System.Drawing.Point(79, 7);
        radioButtonLarge.Name = "radioButtonLarge";
        radioButtonLarge.Size = new System.Drawing.Size(30, 30);
        radioButtonLarge.TabIndex = 8;
        radioButtonLarge.TabStop = true;
        radioButtonLarge.UseVisualStyleBackColor = false;
        radioButtonLarge.CheckedChanged += new System.EventHandler(radioButtonSmall_CheckedChanged);
        radioButtonMiddle.Appearance = System.Windows.Forms.Appearance.Button;
        radioButtonMiddle.BackColor = System.Drawing.SystemColors.Control;
        radioButtonMiddle.FlatAppearance.BorderSize = 0;
        radioButtonMiddle.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
        radioButtonMiddle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))),
            ((int)(((byte)(192)))), ((int)(((byte)(255)))));
        radioButtonMiddle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),
            ((int)(((byte)(128)))), ((int)(((byte)(255)))));
        radioButtonMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        radioButtonMiddle.Image = (System.Drawing.Image)resources.GetObject("radioButtonMiddle.Image");
        radioButtonMiddle.Location = new System.Drawing.Point(43, 7);
        radioButtonMiddle.Name = "radioButtonMiddle";
        radioButtonMiddle.Size = new System.Drawing.Size(30, 30);
        radioButtonMiddle.TabIndex = 7;
        radioButtonMiddle.TabStop = true;
        radioButtonMiddle.UseVisualStyleBackColor = false;
        radioButtonMiddle.CheckedChanged += new System.EventHandler(radioButtonSmall_CheckedChanged);
        radioButtonSmall.Appearance = System.Windows.Forms.Appearance.Button;
        radioButtonSmall.BackColor = System.Drawing.SystemColors.Control;
        radioButtonSmall.Checked = true;
        radioButtonSmall.FlatAppearance.BorderSize = 0;
        radioButtonSmall.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
        radioButtonSmall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))),
            ((int)(((byte)(192)))), ((int)(((byte)(255)))));
        radioButtonSmall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),
            ((int)(((byte)(128)))), ((int)(((byte)(255)))));
        radioButtonSmall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        radioButtonSmall.Image = (System.Drawing.Image)resources.GetObject("radioButtonSmall.Image");
        radioButtonSmall.Location = new System.Drawing.Point(7, 7);
        radioButtonSmall.Name = "radioButtonSmall";
        radioButtonSmall.Size = new System.Drawing.Size(30, 30);
        radioButtonSmall.TabIndex = 6;
        radioButtonSmall.TabStop = true;
        radioButtonSmall.UseVisualStyleBackColor = false;
        radioButtonSmall.CheckedChanged += new System.EventHandler(radioButtonSmall_CheckedChanged);
        panelForScroll.AutoScroll = true;
        panelForScroll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        panelForScroll.BackColor = System.Drawing.SystemColors.ControlDark;
        panelForScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        panelForScroll.Controls.Add(pictureBox);
        panelForScroll.Dock = System.Windows.Forms.DockStyle.Fill;
        panelForScroll.Location = new System.Drawing.Point(3, 39);
        panelForScroll.Name = "panelForScroll";
        tableLayoutPanel1.SetRowSpan(panelForScroll, 2);
        panelForScroll.Size = new System.Drawing.Size(391, 447);
        panelForScroll.TabIndex = 3;
        pictureBox.BackColor = System.Drawing.SystemColors.ActiveCaption;
        pictureBox.Location = new System.Drawing.Point(0, 0);
        pictureBox.Name = "pictureBox";
        pictureBox.Size = new System.Drawing.Size(337, 381);
        pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        pictureBox.TabIndex = 0;
        pictureBox.TabStop = false;
        pictureBox.MouseMove +=
            new System.Windows.Forms.MouseEventHandler(pictureBox_MouseMove);
        pictureBox.MouseDown +=
            new System.Windows.Forms.MouseEventHandler(pictureBox_MouseDown);
        pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(pictureBox_Paint);
        pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(pictureBox_MouseUp);
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.Controls.Add(panel3, 1, 0);
        tableLayoutPanel1.Controls.Add(panelForScroll, 0, 1);
        tableLayoutPanel1.Controls.Add(panel2, 0, 0);
        tableLayoutPanel1.Controls.Add(panel, 1, 2);
        tableLayoutPanel1.Controls.Add(panel1, 1, 1);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(575, 489);
        tableLayoutPanel1.TabIndex = 9;
        panel1.Controls.Add(groupBox5);
        panel1.Controls.Add(groupBox4);
        panel1.Controls.Add(groupBox3);
        panel1.Location = new System.Drawing.Point(400, 39);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(169, 309);
        panel1.TabIndex = 2;
        AutoScaleMode = AutoScaleMode.None;
        CancelButton = buttonCancel;
        ClientSize = new System.Drawing.Size(595, 514);
        Controls.Add(tableLayoutPanel1);
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ReviseBackImage";
        Padding = new System.Windows.Forms.Padding(10, 10, 10, 15);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        Text = "背景画像の修正";
        Load += new System.EventHandler(ReviseBackImage_Load);
        KeyDown += new System.Windows.Forms.KeyEventHandler(
            ReviseBackImage_KeyDown);
        KeyUp += new System.Windows.Forms.KeyEventHandler(
            ReviseBackImage_KeyUp);
        panel.ResumeLayout(false);
        panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)track_zoom).EndInit();
        panel3.ResumeLayout(false);
        panel3.PerformLayout();
        groupBox5.ResumeLayout(false);
        groupBox5.PerformLayout();
        groupBox3.ResumeLayout(false);
        groupBox4.ResumeLayout(false);
        paneSelectCursor.ResumeLayout(false);
        panelForScroll.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        panel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
