/*
 * Shows a print preview of the current document on a page-sized bitmap and lets the user print,
 * cancel or skip. Load negates Document.m_ptCoordinate and builds the bitmap at the background
 * image's resolution. UpdateImage then paints the background and the objects onto it, and Zoom
 * fits the picture into its frame. Every closing button negates the coordinate back, and so does
 * the failure path of Load. The choice is returned as DialogResult OK, Cancel or Ignore.
 */
using System;
using System.Windows.Forms;
using BelneTo;
using BelneTo.Objects;
using System.Drawing;
using System.Drawing.Printing;
using BelneTo.MainClasses;
using System.Collections.Generic;
using BelneTo.Properties;


namespace BelneTo.PropSheet.Commons
{
	/// <summary>
	/// Summary description for ConfirmPrint.
	/// </summary>
	internal class ConfirmPrint : Form
	{
		ItiDocument Document;
		ItiObjectView m_itiObjVeiw;
		PointF m_ptCoordinateOld = new PointF();
		Bitmap m_bmpPrint;
		SizeF m_szfPrintScaleOld = new SizeF();
		PointF m_ptCoordinateNew = new PointF();
		/// <summary>
		/// Page width and height, swapped for landscape. The bitmap size divides them by 100 and
		/// multiplies by dpi, so they are read as hundredths of an inch.
		/// </summary>
		PointF ptPageSize = new PointF();
		Point ptPicLoc = Point.Empty;
		Point ptLBtn = Point.Empty;	// left button mouse down position.
		[NonSerialized]
		private bool m_bHorScaleInvalid, m_bVerScaleInvalid, m_bVerMoveInvalid, m_bHorMoveInvalid;
		Cursor m_cursorHandHold;
		Cursor m_cursorHandUnhold;
		ItiUnit unitOld = ItiUnit.Centimeter;
		List<float> listZoom = new List<float>();
		int m_nMaxZoom = 5;
		decimal decNumVerScale;
		decimal decNumHorScale;
		public bool m_bReset = false;
		private bool m_bStretchToPageOld = false;
		private bool m_bFixRateOld = false;
		private bool bIsLoading = false;
		private AdjustBackImageExt.PAGE_OFFSET_MOUSE_DOWN_EVENT m_enum_direction;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnSkip;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picture;

		public ConfirmPrint(ItiDocument itiDoc, ItiObjectView itiObjectView)
		{
			InitializeComponent();
			BelneToLib.ResetControlFont(this);
			Document = itiDoc;
			m_itiObjVeiw = itiObjectView;
			// Both hand cursors are loaded from files under the Resources folder beside the
			// executable; the open hand shows until the mouse is pressed.
			m_cursorHandHold = new Cursor(Application.StartupPath + @"\Resources\cursor_hand_hold.cur");
			m_cursorHandUnhold = new Cursor(Application.StartupPath + @"\Resources\cursor_hand_unhold.cur");
			picture.Cursor = m_cursorHandUnhold;
			// Zoom mode scales the bitmap into whatever size Zoom gives the picture box, keeping
			// its aspect ratio.
			picture.SizeMode = PictureBoxSizeMode.Zoom;
		}
		
		private void ConfirmPrint_Load(object sender, System.EventArgs e)
		{
			bool bCoordinateFlipped = false;
			try
			{
        bIsLoading = true;

        unitOld = ItiApp.MainFrame._iti6document.m_enumUnit;

        // The coordinate stays negated while the dialog is open. OK, Cancel, Skip and the catch
        // below each negate it again, so any new way of closing must do the same or the document
        // keeps the flipped sign.
        Document.m_ptCoordinate = new PointF(-Document.m_ptCoordinate.X, -Document.m_ptCoordinate.Y);
        bCoordinateFlipped = true;

        if(!Document.m_bPrintPortrait)
        {
          ptPageSize.X = (float)Document.m_PaperSize.Height;
          ptPageSize.Y = (float)Document.m_PaperSize.Width;
        }
        else
        {
          ptPageSize.X = (float)Document.m_PaperSize.Width;
          ptPageSize.Y = (float)Document.m_PaperSize.Height;
        }
        float fAdjustBGResolution_X = Document.BackgroundImage.HorizontalResolution;
        float fAdjustBGResolution_Y = Document.BackgroundImage.VerticalResolution;

        // For example, a page of 850 × 1100 hundredths at 200 dpi gives a bitmap of 1700 × 2200
        // pixels.
        m_bmpPrint = new Bitmap(Convert.ToInt32(ptPageSize.X * fAdjustBGResolution_X / 100.0f),
                                Convert.ToInt32(ptPageSize.Y * fAdjustBGResolution_Y / 100));
        m_bmpPrint.SetResolution(fAdjustBGResolution_X, fAdjustBGResolution_Y);

        m_bStretchToPageOld = Document.m_bStretchToPage;
        if(!ItiDocument.DisplaySystemPixelUnit)
        {
          ItiDocument.GetValueInCurrentUnit(Document.m_ptCoordinate, false);
        }
        else
        {
          ItiDocument.GetValueInCurrentUnit(
            new PointF(ItiApp.ScreenResolution.X * Document.m_ptCoordinate.X / 72.0f,
                        ItiApp.ScreenResolution.Y * Document.m_ptCoordinate.Y / 72.0f), false);
        }
        // Records the coordinate, scale, stretch and lock settings as they stood when the dialog
        // loaded.
        m_ptCoordinateOld = Document.m_ptCoordinate;
        m_szfPrintScaleOld = Document.m_szfPrintScale;
        m_bFixRateOld = Document.SetLockRate;

        picture.Invalidate();
        UpdateImage();

        // Portrait or square pages fit the preview by height and wider ones by width: a picture
        // 400 high and a bitmap 2200 high gives a zoom of about 18.2 percent.
        if((float)m_bmpPrint.Width / (float)m_bmpPrint.Height <= 1)
        {
          Zoom((float)picture.Height / (float)m_bmpPrint.Height * 100.0f);
        }
        else
        {
          Zoom((float)picture.Width / (float)m_bmpPrint.Width * 100.0f);
        }
        
        UpdateControl();
        bIsLoading = false;
			}
			catch(Exception ex)
			{
        ItiApp.WriteEVNETECLogFile(ex.ToString());
        // The negation is undone only if it had already happened before the exception.
        if(bCoordinateFlipped)
        {
          Document.m_ptCoordinate = new PointF(-Document.m_ptCoordinate.X, -Document.m_ptCoordinate.Y);
        }
        bIsLoading = false;
        Close();
			}
		}
    /// <summary>
    ///  to zoom the preview image.
    /// </summary>
    /// <param name="fZoom">zoom ratio(percent).</param>
    private void Zoom(float fZoom)
    {
      if(m_bmpPrint == null)
        return;

      // The picture box is resized to the zoom percentage and centred inside pictureBox1, which
      // serves as its frame.
      System.Drawing.Size szfTemp = new Size(Convert.ToInt32(Convert.ToSingle(m_bmpPrint.Width) * fZoom / 100),
                                              Convert.ToInt32(Convert.ToSingle(m_bmpPrint.Height) * fZoom / 100));
      picture.Width = szfTemp.Width;
      picture.Height = szfTemp.Height;
      picture.Left = pictureBox1.Left + (pictureBox1.Width - picture.Width) / 2; 
      picture.Top = pictureBox1.Top + (pictureBox1.Height - picture.Height) / 2;   
      this.Invalidate(true);
    }
		private void UpdateImage()
		{
			// Each render starts from a light-gray fill over the whole bitmap, so nothing from a
			// previous render remains.
			Graphics graphics = Graphics.FromImage(m_bmpPrint);
			graphics.FillRectangle(new SolidBrush(Color.LightGray), 
				new Rectangle(0, 0, m_bmpPrint.Width, m_bmpPrint.Height));
			SizeF szf;
			if(!ItiDocument.DisplaySystemPixelUnit)
			{
				// In points the page measures hundredths × 72 / 100; in pixels it measures
				// hundredths × the background resolution / 100.
				graphics.PageUnit = GraphicsUnit.Point;
				szf = new SizeF(ptPageSize.X * 72.0f / 100.0f,
					ptPageSize.Y  * 72.0f / 100.0f);
			}
			else
			{
				graphics.PageUnit = GraphicsUnit.Pixel;
        szf = new SizeF(ptPageSize.X * Document.BackgroundImage.HorizontalResolution / 100.0f,
                ptPageSize.Y * Document.BackgroundImage.VerticalResolution / 100.0f);
			}
			// Draw background: a background that prints is drawn by Paint below, moved with the
			// offset; one that does not print is drawn here, in place, to show the form.
			if(!Document.m_bPrintBackImage)
			{
				// The container confines the scaling below to the background; EndContainer
				// restores the transform so objects are drawn unscaled.
				System.Drawing.Drawing2D.GraphicsContainer gc = graphics.BeginContainer();
				if (ItiDocument.DisplaySystemPixelUnit)
				{
          graphics.ScaleTransform(graphics.DpiX / Document.BackgroundImage.HorizontalResolution,
            graphics.DpiY / Document.BackgroundImage.VerticalResolution, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
				if(Document.m_bStretchToPage)
				{
					Bitmap bmp = Document.BackgroundImage;
					SizeF szfImage;
					if (!ItiDocument.DisplaySystemPixelUnit)
					{
						szfImage = new SizeF(72.0f * bmp.Width / bmp.HorizontalResolution
							, 72.0f * bmp.Height / bmp.VerticalResolution);
					}
					else
						szfImage = bmp.Size;
					if(Document.SetLockRate)
					{
						// With the aspect ratio locked, one factor scales both axes, taken from
						// the tighter side. A page of 612 × 792 and an image of 600 × 600 gives
						// 792/612 > 1, so the ratio is 612/600 = 1.02 and the image fills the
						// width.
						if(szf.Height / szf.Width > szfImage.Height / szfImage.Width)//stretch to fit by X axis
						{
							float ratio =szf.Width/szfImage.Width;
              graphics.ScaleTransform(ratio, 
                ratio, System.Drawing.Drawing2D.MatrixOrder.Append);
						}
						else
						{
							float ratio =szf.Height/szfImage.Height;
              graphics.ScaleTransform(ratio,
                ratio, System.Drawing.Drawing2D.MatrixOrder.Append);
						}
					}
					else
					{
            // Unlocked, each axis is stretched on its own, which can change the image's
            // proportions.
            graphics.ScaleTransform(szf.Width/ szfImage.Width, szf.Height / szfImage.Height
              , System.Drawing.Drawing2D.MatrixOrder.Append);
					}
				}
        m_itiObjVeiw.DrawBackImage(picture, graphics, true, false);
				graphics.EndContainer(gc);
			}

      // When ApplyPrint is on, the stored move values from the registry are added to the
      // coordinate used for drawing; Document.m_ptCoordinate itself is left as it is.
      if(ItiRegistry.AutoValue.ApplyPrint)
      {
        m_ptCoordinateNew = new PointF(Document.m_ptCoordinate.X + ItiRegistry.AutoValue.ApplyVerzMove,
          Document.m_ptCoordinate.Y + ItiRegistry.AutoValue.ApplyHorzMove);
      }
      else
      {
        m_ptCoordinateNew = new PointF(Document.m_ptCoordinate.X, Document.m_ptCoordinate.Y);
      }

      // Draw Objects
      m_itiObjVeiw.Paint(picture, graphics, true, true, 
        new PointF(0,0), m_ptCoordinateNew);

			// The bitmap stays in use as the picture's image after the graphics is disposed, and
			// the next render draws onto it again.
			picture.Image = m_bmpPrint;

			graphics.Dispose();

			picture.Invalidate();
		}
		private void ShowError()
		{
			MessageBox.Show(Resources.PrintScaleInvalid, Application.ProductName);
		}
		private void UpdateControl()
		{
		}

    private void picture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // A press swaps in the closed-hand cursor and records the picture's location and the press
      // point in screen coordinates.
      picture.Cursor = m_cursorHandHold;
      // record picture box's location.
      ptPicLoc = picture.Location;
      // record the position when user press left button.
      ptLBtn = picture.PointToScreen(e.Location);
    }

    private void picture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      picture.Cursor = m_cursorHandUnhold;
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      Document.m_ptCoordinate = new PointF(-Document.m_ptCoordinate.X, -Document.m_ptCoordinate.Y);
      // OK, Cancel and Skip differ only in the DialogResult they set; Skip reports Ignore.
      DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      Document.m_ptCoordinate = new PointF(-Document.m_ptCoordinate.X, -Document.m_ptCoordinate.Y);
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Close();
    }

    private void btnSkip_Click(object sender, System.EventArgs e)
    {
      Document.m_ptCoordinate = new PointF(-Document.m_ptCoordinate.X, -Document.m_ptCoordinate.Y);
      DialogResult = System.Windows.Forms.DialogResult.Ignore;
      Close();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmPrint));
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.btnSkip = new System.Windows.Forms.Button();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.picture = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // btnSkip
      // 
      resources.ApplyResources(this.btnSkip, "btnSkip");
      this.btnSkip.Name = "btnSkip";
      this.btnSkip.UseVisualStyleBackColor = true;
      this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.LightGray;
      this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // picture
      // 
      this.picture.BackColor = System.Drawing.Color.LightGray;
      this.picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.picture, "picture");
      this.picture.Name = "picture";
      this.picture.TabStop = false;
      // 
      // ConfirmPrint
      // 
      this.AcceptButton = this.btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.CancelButton = this.btnCancel;
      this.ControlBox = false;
      this.Controls.Add(this.picture);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.btnSkip);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConfirmPrint";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.ConfirmPrint_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
