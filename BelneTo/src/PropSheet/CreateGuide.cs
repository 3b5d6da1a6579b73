using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// Asks the direction of a new guide and its position in the document's unit, measured on the
    /// background image, and hands the position back in the form the caller turns into a guide.
    /// </summary>
    internal class CreateGuide : Form
    {
        private static readonly string[] UnitNames = { "mm", "inch", "pt", "cm", "pixel" };

        /// <summary>The document unit, an ItiUnit value.</summary>
        public int UNIT = 0;
        public Size BackGroundSize = Size.Empty;
        /// <summary>The background image's dots per inch, X and Y.</summary>
        public PointF BackgroundResolution = new PointF(96, 96);

        public RadioButton radioButtonVertical = new RadioButton();
        private RadioButton radioButtonHorizontal = new RadioButton();
        private NumericUpDown numericPosition = new NumericUpDown();
        private Label labelUnit = new Label();

        public CreateGuide()
        {
            Label labelPosition = new Label();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();
            radioButtonVertical.Text = "垂直";
            radioButtonVertical.Bounds = new Rectangle(16, 12, 90, 24);
            radioButtonVertical.Checked = true;
            radioButtonVertical.CheckedChanged += delegate { UpdateMaximum(); };
            radioButtonHorizontal.Text = "水平";
            radioButtonHorizontal.Bounds = new Rectangle(110, 12, 90, 24);
            labelPosition.Text = "位置";
            labelPosition.Bounds = new Rectangle(16, 48, 50, 20);
            numericPosition.Bounds = new Rectangle(70, 46, 90, 24);
            numericPosition.DecimalPlaces = 1;
            labelUnit.Bounds = new Rectangle(166, 48, 50, 20);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Bounds = new Rectangle(40, 84, 75, 26);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Bounds = new Rectangle(125, 84, 75, 26);
            Controls.AddRange(new Control[] { radioButtonVertical, radioButtonHorizontal, labelPosition, numericPosition, labelUnit, buttonOK, buttonCancel });

            BelneToLib.SetDialogStyle(this, "ガイドの作成", new Size(220, 124), buttonOK, buttonCancel);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            labelUnit.Text = UnitNames[Math.Max(0, Math.Min(UnitNames.Length - 1, UNIT))];
            UpdateMaximum();
        }

        /// <summary>Image pixels in one unit, along the axis the guide's position runs.</summary>
        private float PixelsPerUnit()
        {
            float fDPI = radioButtonVertical.Checked ? BackgroundResolution.X : BackgroundResolution.Y;
            switch ((ItiUnit)UNIT)
            {
                case ItiUnit.Inch: return fDPI;
                case ItiUnit.Point: return fDPI / 72f;
                case ItiUnit.Centimeter: return fDPI / 2.54f;
                case ItiUnit.Pixel: return 1f;
                default: return fDPI / 25.4f;
            }
        }

        /// <summary>A guide may lie anywhere across the image: its width or height in the unit.</summary>
        private void UpdateMaximum()
        {
            int nPixels = radioButtonVertical.Checked ? BackGroundSize.Width : BackGroundSize.Height;
            numericPosition.Maximum = Math.Max(1m, (decimal)Math.Round(nPixels / PixelsPerUnit(), 1));
        }

        /// <summary>
        /// The typed position for the caller: image pixels when the document works in pixels,
        /// otherwise screen pixels at the current zoom, which the caller turns into points.
        /// </summary>
        public float GetPointValue()
        {
            float fImagePixels = (float)numericPosition.Value * PixelsPerUnit();
            if (ItiDocument.DisplaySystemPixelUnit)
                return fImagePixels;
            float fDPI = radioButtonVertical.Checked ? BackgroundResolution.X : BackgroundResolution.Y;
            // The caller converts Y for a vertical guide and X for a horizontal one.
            float fScreenDPI = radioButtonVertical.Checked ? ItiApp.ScreenResolution.Y : ItiApp.ScreenResolution.X;
            return fImagePixels / fDPI * fScreenDPI * ItiApp.MainFrame.Document.m_fZoom;
        }
    }
}
