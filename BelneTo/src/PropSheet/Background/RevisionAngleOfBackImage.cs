/*
 * Builds a preview dialog for turning the background image, with all controls created in code. The
 * constructor makes a reduced copy of the image and records errCode 1 if that fails. The numeric
 * box and the track bar mirror each other in tenths of a degree. Each change repaints the preview
 * box, whose Paint handler turns the reduced copy by Angle and overlays a fixed grid.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.Background
{
    /// <summary>
    /// Straightens the background image: shows a reduced copy turned by the chosen angle over a
    /// grid of straight lines. The image itself is not changed; the caller keeps Angle on OK.
    /// errCode is 1 when the reduced copy could not be made because the image is too large; the
    /// dialog then closes at once with Cancel.
    /// </summary>
    public class RevisionAngleOfBackImage : Form
    {
        /// <summary>
        /// Caps the longer side of the reduced copy; images already smaller are copied at their own
        /// size.
        /// </summary>
        private const int PreviewMaxSide = 1000;
        /// <summary>
        /// Both controls are limited to plus or minus this value; the track bar counts it in
        /// tenths, so from -450 to 450.
        /// </summary>
        private const float MaxAngle = 45f;

        /// <summary>
        /// Set by the constructor and read in OnLoad.
        /// </summary>
        public int errCode = 0;
        /// <summary>Size and location from the last time; empty means the default.</summary>
        public Size LastSize = Size.Empty;
        public Point LastLocation = Point.Empty;

        private Bitmap m_bmpPreview = null;
        private PictureBox pictureBoxPreview = new PictureBox();
        private NumericUpDown numericAngle = new NumericUpDown();
        private TrackBar trackBarAngle = new TrackBar();
        /// <summary>
        /// Set while one angle control writes the other, so the second control's ValueChanged
        /// returns at once instead of writing back.
        /// </summary>
        private bool m_bSyncing = false;

        public RevisionAngleOfBackImage(Bitmap image)
        {
            try
            {
                // For a 4000 by 3000 image the scale is 1000 / 4000 = 0.25; for 800 by 600 it is
                // Math.Min(1, 1.25) = 1.
                float fScale = Math.Min(1f, (float)PreviewMaxSide / Math.Max(image.Width, image.Height));
                // Math.Max keeps each side at least 1 pixel: 10000 by 5 scales by 0.1 to a height
                // of 0.5, which truncates to 0 and is raised to 1.
                m_bmpPreview = new Bitmap(image, Math.Max(1, (int)(image.Width * fScale)), Math.Max(1, (int)(image.Height * fScale)));
            }
            catch (Exception ex)
            {
                // Only out-of-memory and argument errors become errCode 1; any other exception
                // propagates out of the constructor.
                if (!(ex is OutOfMemoryException || ex is ArgumentException)) throw;
                errCode = 1;
            }

            Label labelAngle = new Label();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();
            pictureBoxPreview.Bounds = new Rectangle(12, 12, 460, 400);
            pictureBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBoxPreview.BackColor = Color.Gray;
            pictureBoxPreview.Paint += new PaintEventHandler(pictureBoxPreview_Paint);
            pictureBoxPreview.Resize += delegate { pictureBoxPreview.Invalidate(); };
            labelAngle.Text = "角度(度)";
            labelAngle.Bounds = new Rectangle(12, 426, 70, 20);
            labelAngle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            numericAngle.Bounds = new Rectangle(84, 424, 70, 24);
            numericAngle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            numericAngle.DecimalPlaces = 1;
            // A step of 0.1 with one decimal place matches the track bar's tenths.
            numericAngle.Increment = 0.1m;
            numericAngle.Minimum = -(decimal)MaxAngle;
            numericAngle.Maximum = (decimal)MaxAngle;
            numericAngle.ValueChanged += new EventHandler(numericAngle_ValueChanged);
            trackBarAngle.Bounds = new Rectangle(160, 420, 312, 32);
            trackBarAngle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            trackBarAngle.Minimum = -(int)(MaxAngle * 10);
            trackBarAngle.Maximum = (int)(MaxAngle * 10);
            // 50 tenths puts a tick every 5 degrees.
            trackBarAngle.TickFrequency = 50;
            trackBarAngle.ValueChanged += new EventHandler(trackBarAngle_ValueChanged);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Bounds = new Rectangle(316, 460, 75, 26);
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Bounds = new Rectangle(397, 460, 75, 26);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The size comes before the controls, so the anchored ones keep their places.
            ClientSize = new Size(484, 498);
            Controls.AddRange(new Control[] { pictureBoxPreview, labelAngle, numericAngle, trackBarAngle, buttonOK, buttonCancel });

            Text = "背景の傾き補正";
            MinimumSize = new Size(400, 300);
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            BelneToLib.ResetControlFont(this);
        }

        /// <summary>The turn in degrees, clockwise, from -45 to 45.</summary>
        public float Angle
        {
            get { return (float)numericAngle.Value; }
            // Clamps and rounds so the value fits numericAngle's range and precision: 50 becomes
            // 45, and 1.234 becomes 1.2. Through ValueChanged this also moves the track bar and
            // repaints.
            set { numericAngle.Value = (decimal)Math.Round(Math.Max(-MaxAngle, Math.Min(MaxAngle, value)), 1); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (errCode != 0)
            {
                // Setting DialogResult during load closes the modal dialog before the user can
                // act.
                DialogResult = DialogResult.Cancel;
                return;
            }
            // A saved size means the saved location is used as well, so the position is set
            // manually instead of centred.
            if (!LastSize.IsEmpty)
            {
                StartPosition = FormStartPosition.Manual;
                Size = LastSize;
                Location = LastLocation;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_bmpPreview != null)
            {
                // The reduced copy belongs to this form and is released with it.
                m_bmpPreview.Dispose();
                m_bmpPreview = null;
            }
            base.Dispose(disposing);
        }

        private void numericAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bSyncing) return;
            m_bSyncing = true;
            // The box holds one decimal place, so times 10 is exact: 12.3 becomes 123.
            trackBarAngle.Value = (int)(numericAngle.Value * 10);
            m_bSyncing = false;
            pictureBoxPreview.Invalidate();
        }

        private void trackBarAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bSyncing) return;
            m_bSyncing = true;
            // The reverse step: 123 / 10m gives 12.3.
            numericAngle.Value = trackBarAngle.Value / 10m;
            m_bSyncing = false;
            pictureBoxPreview.Invalidate();
        }

        /// <summary>
        /// Draws the reduced image turned about its centre, fitted to the box, then a grid of
        /// straight lines to line the image up against.
        /// </summary>
        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            Size szBox = pictureBoxPreview.ClientSize;
            if (m_bmpPreview != null)
            {
                // The fit uses the unturned size, so corners of a turned image can fall outside
                // the box and be clipped. For a 460 by 400 box and a 1000 by 750 copy the scale is
                // 0.46.
                float fScale = Math.Min((float)szBox.Width / m_bmpPreview.Width, (float)szBox.Height / m_bmpPreview.Height);
                // Save and Restore return the grid to untransformed box coordinates.
                GraphicsState state = e.Graphics.Save();
                e.Graphics.InterpolationMode = InterpolationMode.Bilinear;
                // Applied to each point in reverse order: the image is centred on the origin,
                // scaled, turned, then moved to the box centre. Because y grows downward, a
                // positive angle turns it clockwise on screen.
                e.Graphics.TranslateTransform(szBox.Width / 2f, szBox.Height / 2f);
                e.Graphics.RotateTransform(Angle);
                e.Graphics.ScaleTransform(fScale, fScale);
                e.Graphics.DrawImage(m_bmpPreview, -m_bmpPreview.Width / 2f, -m_bmpPreview.Height / 2f, m_bmpPreview.Width, m_bmpPreview.Height);
                e.Graphics.Restore(state);
            }
            // The grid is half-transparent red, one line every 20 pixels, with no line on the top
            // or left edge.
            using (Pen pen = new Pen(Color.FromArgb(128, Color.Red)))
            {
                for (int x = 20; x < szBox.Width; x += 20)
                    e.Graphics.DrawLine(pen, x, 0, x, szBox.Height);
                for (int y = 20; y < szBox.Height; y += 20)
                    e.Graphics.DrawLine(pen, 0, y, szBox.Width, y);
            }
        }
    }
}
